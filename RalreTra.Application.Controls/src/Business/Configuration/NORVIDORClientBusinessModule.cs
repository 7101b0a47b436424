/*
 * Wires the client business layer into a SimpleIoc container. Load first checks the AutoMapper
 * configuration, then registers the shared command bundle and the command dispatcher, and last
 * binds each command model type to the concrete command that handles it. The dispatcher is built
 * with the container, and commands run by looking up the handler registered for a model's closed
 * ICommandBase type. Because of that, a command needs a registration here before it can be
 * dispatched.
 */
using GalaSoft.MvvmLight.Ioc;
using RalreTra.Application.Controls.Business.CommandModels;
using RalreTra.Application.Controls.Business.CommandModels.ControllerMessages;
using RalreTra.Application.Controls.Business.CommandModels.SnmpTrapMessages;
using RalreTra.Application.Controls.Business.CommandModels.SyslogMessages;
using RalreTra.Application.Controls.Business.CommandModels.ZeroTouchConfigMessages;
using RalreTra.Application.Controls.Business.Commands;
using RalreTra.Application.Controls.Business.Commands.Base;
using RalreTra.Application.Controls.Business.Commands.ControllerMessages;
using RalreTra.Application.Controls.Business.Commands.PredefinedDevices;
using RalreTra.Application.Controls.Business.Commands.SnmpTrapMessages;
using RalreTra.Application.Controls.Business.Commands.SwitchObjects;
using RalreTra.Application.Controls.Business.Commands.SyslogMessages;
using RalreTra.Application.Controls.Business.Commands.TimeScheduledConfigurations;
using RalreTra.Application.Controls.Business.Commands.Users;
using RalreTra.Application.Controls.Business.Commands.ZeroTouchConfigMessages;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SnmpDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Domain.Domain.ZeroTouchConfig;

namespace RalreTra.Application.Controls.Business.Configuration
{
    public class NORVIDORClientBusinessModule
    {
        /// <summary>
        /// This container gets all registrations and is also passed into the dispatcher for
        /// resolving commands later.
        /// </summary>
        private SimpleIoc _simpleIoC;
        public NORVIDORClientBusinessModule(SimpleIoc simpleIoC)
        {
            _simpleIoC = simpleIoC;
        }

        public void Load()
        {
            // Mapping validation runs first, so a broken map stops startup before any service is
            // registered. It relies on the static mapper having been initialized beforehand.
            MappingConfiguration.CreateMappingConfiguration();

            // Every command constructor takes this bundle, so it must be registered before any
            // command is resolved.
            _simpleIoC.Register<CommonCommandInjectionBundle>();
            // The factory closes over the container, so the dispatcher can find commands that are
            // registered after this line, once BindCommands has run.
            _simpleIoC.Register<ICommandDispatcher>(() => new CommandDispatcher(_simpleIoC));
            BindCommands();
        }

        /// <summary>
        /// Each registration keys on ICommandBase&lt;model type, int&gt;, and the model type
        /// chooses the command. The single-entity commands use InsertEntityCommandModel&lt;T&gt;,
        /// UpdateEntityCommandModel&lt;T&gt; or DeleteEntityCommandModel&lt;T&gt;. Bulk and special
        /// actions have their own model classes.
        /// </summary>
        private void BindCommands()
        {
            #region Device

            // DeleteDevicesCommand sends each device's local delete through the dispatcher with a
            // single Device, which matches this registration.
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<Device>, int>, DeleteDeviceCommand>();
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<Device>, int>, InsertDeviceCommand>();
            _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<Device>, int>, UpdateDeviceCommand>();
            // The bulk delete makes one server call for the whole batch and then deletes each
            // device locally through the single-device command.
            _simpleIoC.Register<ICommandBase<DeleteDevicesCommandModel, int>, DeleteDevicesCommand>();
            _simpleIoC.Register<ICommandBase<InsertDevicesCommandModel, int>, InsertDevicesCommand>();

            #endregion

            #region SwitchList

            // SwitchlistObject, SwitchList and UserSwitchLists each get their own insert, update
            // and delete commands. Switches also have bulk insert and delete models.
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<SwitchlistObject>, int>, DeleteSwitchlistObjectCommand>();
            _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<SwitchlistObject>, int>, UpdateSwitchlistObjectCommand>();
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<SwitchlistObject>, int>, InsertSwitchlistObjectCommand>();
            _simpleIoC.Register<ICommandBase<InsertSwitchesCommandModel, int>, InsertSwitchesCommand>();
            _simpleIoC.Register<ICommandBase<DeleteSwitchesCommandModel, int>, DeleteSwitchesCommand>();
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<SwitchList>, int>, InsertSwitchListCommand>();
            _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<SwitchList>, int>, UpdateSwitchListCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<SwitchList>, int>, DeleteSwitchListCommand>();
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<UserSwitchLists>, int>, InsertUserSwitchListsCommand>();
            _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<UserSwitchLists>, int>, UpdateUserSwitchListsCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<UserSwitchLists>, int>, DeleteUserSwitchListsCommand>();
            #endregion

            #region Category

            // When DeleteCategoryCommand sends its child categories to the dispatcher, they come
            // back to the delete command registered here, so deleting a category removes its whole
            // subtree.
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<Category>, int>, InsertCategoryCommand>();
            _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<Category>, int>, UpdateCategoryCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<Category>, int>, DeleteCategoryCommand>();
            // Moving a category has its own model. UpdateCategoryCommand copies only the name and
            // position index.
            _simpleIoC.Register<ICommandBase<MoveCategoryCommandModel, int>, MoveCategoryCommand>();

            #endregion

            #region DeviceToCategory

            // The links between devices and categories have their own commands. Moving devices to
            // a category or removing them from one is done in batches through separate models.
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<DeviceToCategory>, int>, InsertDeviceToCategoryCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<DeviceToCategory>, int>, DeleteDeviceToCategoryCommand>();
            _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<DeviceToCategory>, int>, UpdateDeviceToCategoryCommand>();
	        _simpleIoC.Register<ICommandBase<MoveDevicesToCategoryCommandModel, int>, MoveDevicesToCategoryCommand>();
	        _simpleIoC.Register<ICommandBase<RemoveDevicesFromCategoryCommandModel, int>, RemoveDevicesFromCategoryCommand>();
            #endregion

            #region Users

			// Users have update, insert and delete commands only; no bulk model is registered for
			// them.
			_simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<User>, int>, UpdateUserCommand>();
	        _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<User>, int>, InsertUserCommand>();
	        _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<User>, int>, DeleteUserCommand>();

			#endregion

            #region SnmpTrapMessages

            // Each message family (SNMP trap, syslog, zero-touch config, controller) follows the
            // same pattern: single insert, single delete, and a bulk delete with its own model.
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<SnmpTrapMessage>, int>, InsertSnmpTrapMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<SnmpTrapMessage>, int>, DeleteSnmpTrapMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteSnmpTrapMessagesCommandModel, int>, DeleteSnmpTrapMessagesCommand>();

            #endregion

            #region SyslogMessages

            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<SyslogMessage>, int>, InsertSyslogMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<SyslogMessage>, int>, DeleteSyslogMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteSyslogMessagesCommandModel, int>, DeleteSyslogMessagesCommand>();

            #endregion

            #region ZeroTouchConfigMessages

            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<ZeroTouchConfigMessage>, int>, InsertZeroTouchConfigMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<ZeroTouchConfigMessage>, int>, DeleteZeroTouchConfigMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteZeroTouchConfigMessagesCommandModel, int>, DeleteZeroTouchConfigMessagesCommand>();

	        #endregion

            #region ControllerMessages

            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<ControllerMessage>, int>, InsertControllerMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<ControllerMessage>, int>, DeleteControllerMessageCommand>();
            _simpleIoC.Register<ICommandBase<DeleteControllerMessagesCommandModel, int>, DeleteControllerMessagesCommand>();

            #endregion

            #region Common

            // One bulk delete model, DeleteILogMessagesCommandModel, is bound to
            // DeleteILogMessageCommand.
            _simpleIoC.Register<ICommandBase<DeleteILogMessagesCommandModel, int>, DeleteILogMessageCommand>();

            #endregion

            #region PredefinedDevice

            // Predefined devices, switch locks and time-scheduled configurations each get the
            // three single-entity commands and no bulk model.
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<PredefinedDevice>, int>, InsertPredefinedDeviceCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<PredefinedDevice>, int>, DeletePredefinedDeviceCommand>();
	        _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<PredefinedDevice>, int>, UpdatePredefinedDeviceCommand>();

	        #endregion

            #region Switchlock

	        _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<SwitchLock>, int>, UpdateSwitchlockCommand>();
            _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<SwitchLock>, int>, InsertSwitchlockCommand>();
            _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<SwitchLock>, int>, DeleteSwitchlockCommand>();
            #endregion

            #region Time scheduled configuration

	        _simpleIoC.Register<ICommandBase<InsertEntityCommandModel<TimeScheduledConfiguration>, int>, InsertTimeScheduledConfigurationCommand>();
	        _simpleIoC.Register<ICommandBase<DeleteEntityCommandModel<TimeScheduledConfiguration>, int>, DeleteTimeScheduledConfigurationCommand>();
	        _simpleIoC.Register<ICommandBase<UpdateEntityCommandModel<TimeScheduledConfiguration>, int>, UpdateTimeScheduledConfigurationCommand>();
	        #endregion
		}
    }
}
