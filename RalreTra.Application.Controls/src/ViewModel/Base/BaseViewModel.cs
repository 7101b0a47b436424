/*
 * Base for the application's view models. It takes a CommonServicesBundle, exposes that bundle's
 * application state, command dispatcher and busy indicator to subclasses, and points MVVM Light's
 * MessengerInstance at the bundle's messenger. It also records the dispatcher of the thread that
 * constructs it. Initialize is an empty hook for subclasses to override.
 */
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.Base;
using NLog;

namespace RalreTra.Application.Controls.ViewModel.Base
{
	public class BaseViewModel : ViewModelBase, IInitializedViewModel
	{
		#region Fields
		public static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		private readonly CommonServicesBundle _commonServicesBundle;
		private bool _isBusy;
		#endregion

		protected Dispatcher Dispatcher { get; private set; }

		protected IApplicationState ApplicationState
		{
			get { return _commonServicesBundle.ApplicationState; }
		}

		protected ICommandDispatcher CommandDispatcher
		{
			get { return _commonServicesBundle.CommandDispatcher; }
		}

		protected BusyIndicator BusyIndicator
		{
			get { return _commonServicesBundle.BusyIndicator; }
		}

		#region Constructor
		public BaseViewModel(CommonServicesBundle commonServices)
		{
			_commonServicesBundle = commonServices;
			MessengerInstance = _commonServicesBundle.Messenger;
			// Captures the dispatcher of whichever thread runs the constructor, so a view model
			// built on a different thread gets that thread's dispatcher.
			Dispatcher = Dispatcher.CurrentDispatcher;
		}

		#endregion

		public bool IsBusy
		{
			get { return BusyIndicator.IsBusy; }
			set
			{
				BusyIndicator.IsBusy = value;
				// The real state lives in the shared busy indicator; _isBusy only gives Set a
				// value to compare, so PropertyChanged fires when the value differs from the last
				// one set through this model.
				Set(() => IsBusy, ref  _isBusy, value);
			}
		}

		public ViewModelLocator Locator { get { return ViewModelLocator.Current; } }

		public virtual void Initialize()
		{
		}

	}
}
