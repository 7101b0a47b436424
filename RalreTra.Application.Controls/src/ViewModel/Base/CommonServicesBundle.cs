/*
 * Groups the four shared services a view model needs into one constructor argument, which
 * BaseViewModel unpacks into its protected properties and its messenger. The constructor stores
 * each argument without checks, and the property setters are private.
 */
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Common.Interfaces;

namespace RalreTra.Application.Controls.ViewModel.Base
{
	public class CommonServicesBundle
	{
		#region Constructors
		public CommonServicesBundle(IApplicationState applicationState, IMessenger messenger, ICommandDispatcher commandDispatcher, BusyIndicator busyIndicator)
		{
			ApplicationState = applicationState;
			Messenger = messenger;
			CommandDispatcher = commandDispatcher;
			BusyIndicator = busyIndicator;
		}

		#endregion


		#region Properties
		public BusyIndicator BusyIndicator { get; private set; }
		public IApplicationState ApplicationState { get; private set; }

		public IMessenger Messenger { get; private set; }

		public ICommandDispatcher CommandDispatcher { get; private set; }

		#endregion
	}
}
