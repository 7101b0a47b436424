/*
 * Groups TimeScheduledConfiguration entities for a single insert request and adds nothing to
 * EntitiesListCommandModel. The overloads without origin or callServer rely on the base
 * constructor for those values.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.TimeScheduledConfigurations
{
  public class InsertTimeScheduledConfigurationsCommandModel : EntitiesListCommandModel<TimeScheduledConfiguration>
  {
    public InsertTimeScheduledConfigurationsCommandModel(object origin, IEnumerable<TimeScheduledConfiguration> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public InsertTimeScheduledConfigurationsCommandModel(IEnumerable<TimeScheduledConfiguration> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    /// <summary>
    /// Passing only the entities leaves the server-call flag at the base class's default.
    /// </summary>
    public InsertTimeScheduledConfigurationsCommandModel(IEnumerable<TimeScheduledConfiguration> entities)
      : base(entities)
    {
    }
  }
}
