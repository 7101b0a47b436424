using System.ServiceModel;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Business.Commands.PredefinedDevices
{
  /// <summary>
  /// Deletes the existing predefined device on the server store
  /// </summary>
  internal class DeletePredefinedDeviceCommand : DeleteEntityCommand<PredefinedDevice>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly ISettingsFacade _settingsService;

    #endregion

    public DeletePredefinedDeviceCommand(CommonCommandInjectionBundle commanInjectionBundle, ISettingsFacade settingsService)
      : base(commanInjectionBundle)
    {
      _settingsService = settingsService;
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    /// <returns></returns>
    protected override int ExecuteInner(DeleteEntityCommandModel<PredefinedDevice> model)
    {
      // Zero stands for success or a skipped server call; no local event is sent either way.
      int result = 0;

      if (model.CallServer)
      {
        // The server reports whether the template was deleted; false turns into a result of minus
        // one.
        if (_settingsService.DeletePredefinedDevice(new RequestDeletePredefinedDeviceMessage
        {
          PredefinedDevice = model.Entity,
        }) == false)
        {
          result = -1;
        }
      }

      // Callers can tell a refused server delete apart, since it returns minus one.
      return result;
    }
  }
}
