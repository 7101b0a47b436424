using System.ServiceModel;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Interfaces;

namespace RalreTra.Application.Controls.Business.Commands.PredefinedDevices
{
  /// <summary>
  /// Creates a new entity of type <see cref="PredefinedDevice"/> on the server database store.
  /// </summary>
  internal class InsertPredefinedDeviceCommand : InsertEntityCommand<PredefinedDevice>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly ISettingsFacade _settingsSerivce;

    #endregion

    public InsertPredefinedDeviceCommand(CommonCommandInjectionBundle commanInjectionBundle, ISettingsFacade settingsSerivce)
      : base(commanInjectionBundle)
    {
      _settingsSerivce = settingsSerivce;
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    /// <returns></returns>
    protected override int ExecuteInner(InsertEntityCommandModel<PredefinedDevice> model)
    {
      // A null entity returns zero before any server request is built.
      if (model.Entity == null)
      {
        return 0;
      }

      // Without CallServer nothing is saved, yet one is still returned.
      if (model.CallServer)
      {
        _settingsSerivce.SavePredefinedDevice(new RequestSavePredefinedDeviceMessage
        {
          PredefinedDevice = model.Entity
        });
      }

      // One does not confirm the save, because the service result is not checked.
      return 1;
    }
  }
}
