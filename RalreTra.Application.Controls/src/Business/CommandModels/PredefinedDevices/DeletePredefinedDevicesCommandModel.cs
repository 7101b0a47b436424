/*
 * Carries a list of PredefinedDevice entities to delete and adds no state of its own. Its three
 * constructors differ only in whether origin and callServer are passed on to
 * EntitiesListCommandModel or left to that base class.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.PredefinedDevices
{
  public class DeletePredefinedDevicesCommandModel : EntitiesListCommandModel<PredefinedDevice>
  {
    public DeletePredefinedDevicesCommandModel(object origin, IEnumerable<PredefinedDevice> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public DeletePredefinedDevicesCommandModel(IEnumerable<PredefinedDevice> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public DeletePredefinedDevicesCommandModel(IEnumerable<PredefinedDevice> entities)
      : base(entities)
    {
    }
  }
}
