/*
 * Carries a list of PredefinedDevice entities to insert and declares no members beyond its
 * constructors. Each constructor hands origin, entities and callServer, in whichever combination
 * the caller supplies, straight to EntitiesListCommandModel.
 */
using System.Collections.Generic;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.CommandModels.PredefinedDevices
{
  public class InsertPredefinedDevicesCommandModel : EntitiesListCommandModel<PredefinedDevice>
  {
    public InsertPredefinedDevicesCommandModel(object origin, IEnumerable<PredefinedDevice> entities, bool callServer)
      : base(origin, entities, callServer)
    {
    }

    public InsertPredefinedDevicesCommandModel(IEnumerable<PredefinedDevice> entities, bool callServer)
      : base(entities, callServer)
    {
    }

    public InsertPredefinedDevicesCommandModel(IEnumerable<PredefinedDevice> entities)
      : base(entities)
    {
    }
  }
}
