using System.ServiceModel;
using RalreTra.Application.Controls.Business.CommandModels.Base;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Settings;
using RalreTra.Domain.Domain.SettingsDomain;

namespace RalreTra.Application.Controls.Business.Commands.PredefinedDevices
{
  /// <summary>
  /// Updates an PredefinedDevice entity to the database store
  /// </summary>
  internal class UpdatePredefinedDeviceCommand : UpdateEntityCommand<PredefinedDevice>
  {
    #region Private Members

    /// <summary>
    /// Reference of the client service communicator
    /// </summary>
    private readonly ISettingsFacade _settingsSerivce;

    #endregion

    public UpdatePredefinedDeviceCommand(CommonCommandInjectionBundle commanInjectionBundle, ISettingsFacade settingsSerivce)
      : base(commanInjectionBundle)
    {
      _settingsSerivce = settingsSerivce;
    }

    /// <summary>
    /// Executes the Command
    /// </summary>
    /// <param name="model">Command specific parameters</param>
    protected override int ExecuteInner(UpdateEntityCommandModel<PredefinedDevice> model)
    {
      // Update reuses the save request, so the server side decides between insert and overwrite.
      if (model.CallServer)
      {
        _settingsSerivce.SavePredefinedDevice(new RequestSavePredefinedDeviceMessage
        {
          PredefinedDevice = model.Entity
        });
      }

      // Zero is returned even after a save, so callers cannot read success from this value.
      return 0;
    }
  }
}
