/*
 * Builds the application's dependency container and exposes the view models to bindings. A single,
 * lazily created locator's Init registers services, facades, the scheduler, dialogs and view
 * models into SimpleIoc.Default, hooks the unhandled-exception handler and then subscribes to
 * messenger messages. Each property resolves from that same container on every read, so callers
 * share the container's instance. The message handlers turn server session faults and lost
 * connections into an error dialog on the UI thread, followed by DisposingResources, which resets
 * the token and user state and cleans up the view models. The scheduler methods drive one
 * container-held Quartz scheduler, and the stopping, stopped and paused flags decide whether
 * pause, resume and job triggering run.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Configuration;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Interfaces;
using RalreTra.Application.Controls.Tasks;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.CustomExceptions;
using RalreTra.Common.Helper;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Listeners;
using RalreTra.Common.Managers;
using RalreTra.Common.Messaging;
using RalreTra.Domain.PropertiesCalculators;
using RalreTra.WcfServiceClient;
using RalreTra.WcfServiceClient.Facades;
using RalreTra.WcfServiceClient.Messages;
using NLog;
using Telerik.Windows.Controls;
using Quartz;
using Quartz.Impl;
using GeneralSettings = RalreTra.Common.Messaging.GeneralSettings;
using UdpSettings = RalreTra.Common.Messaging.UdpSettings;

namespace RalreTra.Application.Controls
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Holds the one locator returned by Current. It is set only there, under SyncRoot, while
        /// it is still null, and it is never replaced afterwards.
        /// </summary>
        private static volatile ViewModelLocator _instance;
        /// <summary>
        /// Lock object for Current. It is assigned in the static constructor, so it exists before
        /// any thread can reach Current.
        /// </summary>
        public static readonly object SyncRoot;

        // Occurs when scheduler is stopping
        public bool IsStopping { get; private set; }
        // Occurs when scheduler has stopped
        public bool IsStopped { get; private set; }
        // Scheduler paused
        public bool IsPaused { get; private set; }

        /// <summary>
        /// Runs once, before the class is first used. It points CommonServiceLocator at
        /// SimpleIoc.Default, so every ServiceLocator.Current call in this class resolves from the
        /// container that Init fills.
        /// </summary>
        static ViewModelLocator()
        {
            SyncRoot = new object();
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
        }

        /// <summary>
        /// Every read takes the lock, so threads reading at the same moment during startup get the
        /// same instance. The class has no instance constructor of its own and registers nothing on
        /// creation, so Init must still be called before the properties are used.
        /// </summary>
        public static ViewModelLocator Current
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new ViewModelLocator();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// The order of steps matters here. IServerNameProvider is registered before
        /// ServerNameOrganizer resolves it, and SwitchlistObjectCalculator before
        /// SwitchlistObjectCalculation resolves it. Every registration comes before
        /// InitSubscriptions, whose handlers resolve ServerNotificationDialog and
        /// IApplicationState. A registration given as a factory lambda runs that lambda only when
        /// the type is first resolved.
        /// </summary>
        public void Init()
        {
            StyleManager.ApplicationTheme = new Office_SilverTheme();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            IsLegacyApp = false;

            // Each IsRegistered guard keeps a registration that is already present in
            // SimpleIoc.Default instead of registering the type again.
            if (!SimpleIoc.Default.IsRegistered<CommonServicesBundle>())
            {
                SimpleIoc.Default.Register<CommonServicesBundle>();
            }

            if (!SimpleIoc.Default.IsRegistered<IMessenger>())
            {
                // IMessenger resolves to the same static Messenger.Default that InitSubscriptions
                // registers on, so a message sent through an injected IMessenger reaches those
                // handlers.
                SimpleIoc.Default.Register<IMessenger>(() => Messenger.Default);
            }

            if (!SimpleIoc.Default.IsRegistered<IUsersFacade>())
            {
                SimpleIoc.Default.Register<IUsersFacade, UsersServiceFacade>();
            }

            if (!SimpleIoc.Default.IsRegistered<ISwitchListFacade>())
            {
                SimpleIoc.Default.Register<ISwitchListFacade, SwitchListServiceFacade>();
            }

            if (!SimpleIoc.Default.IsRegistered<IDiscoveryFacade>())
            {
                SimpleIoc.Default.Register<IDiscoveryFacade, DiscoveryServiceFacade>();
            }

            if (!SimpleIoc.Default.IsRegistered<ICategoriesFacade>())
            {
                SimpleIoc.Default.Register<ICategoriesFacade, CategoriesServiceFacade>();
            }

            if (!SimpleIoc.Default.IsRegistered<IClientStateManager>())
            {
                SimpleIoc.Default.Register<IClientStateManager, Helpers.ClientStateManager>();
            }

            if (!SimpleIoc.Default.IsRegistered<ISchedulerFactory>())
            {
                SimpleIoc.Default.Register<ISchedulerFactory>(() => new StdSchedulerFactory());
                // IScheduler is registered only inside this branch, so it is added only when
                // ISchedulerFactory was not already registered.
                if (!SimpleIoc.Default.IsRegistered<IScheduler>())
                {
                    // Resolving IScheduler first builds the factory through the container, then
                    // blocks with GetAwaiter().GetResult() on the asynchronous GetScheduler.
                    // SimpleIoc keeps that first scheduler, and each scheduler method below works
                    // on it.
                    SimpleIoc.Default.Register(() => ServiceLocator.Current.GetInstance<ISchedulerFactory>().GetScheduler().GetAwaiter().GetResult());
                }
            }

            if (!SimpleIoc.Default.IsRegistered<ILayer2DeviceListener>())
            {
                SimpleIoc.Default.Register<ILayer2DeviceListener, Layer2DeviceListener>();
            }

            if (!SimpleIoc.Default.IsRegistered<ILogger>())
            {
                SimpleIoc.Default.Register<ILogger>(() => LogManager.GetCurrentClassLogger());
            }

            if (!SimpleIoc.Default.IsRegistered<ISettingsFacade>())
            {
                SimpleIoc.Default.Register<ISettingsFacade, SettingsFacade>();
            }

            if (!SimpleIoc.Default.IsRegistered<IFileServiceFacade>())
            {
                SimpleIoc.Default.Register<IFileServiceFacade, FileServiceFacade>();
            }

            if (!SimpleIoc.Default.IsRegistered<BusyIndicatorViewModel>())
            {
                // View models are registered by type, so SimpleIoc builds each one on first
                // resolution and fills its constructor arguments from the registrations in this
                // method.
                SimpleIoc.Default.Register<BusyIndicatorViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<ConfirmationViewModel>())
            {
                SimpleIoc.Default.Register<ConfirmationViewModel>();
            }
            
            if (!SimpleIoc.Default.IsRegistered<LoginViewModel>())
            {
                SimpleIoc.Default.Register<LoginViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<RibbonMenuViewModel>())
            {
                SimpleIoc.Default.Register<RibbonMenuViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<DiscoverLifePaketsViewModel>())
            {
                SimpleIoc.Default.Register<DiscoverLifePaketsViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<DiscoverL3DialogViewModel>())
            {
                SimpleIoc.Default.Register<DiscoverL3DialogViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<SwitchListViewModel>())
            {
                SimpleIoc.Default.Register<SwitchListViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<SwitchListCategoryViewModel>())
            {
                SimpleIoc.Default.Register<SwitchListCategoryViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<UserManagementViewModel>())
            {
                SimpleIoc.Default.Register<UserManagementViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<UsersViewModel>())
            {
                SimpleIoc.Default.Register<UsersViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<UsersEditViewModel>())
            {
                SimpleIoc.Default.Register<UsersEditViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<ChangePasswordViewModel>())
            {
                SimpleIoc.Default.Register<ChangePasswordViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<DatabaseManagmentViewModel>())
            {
                SimpleIoc.Default.Register<DatabaseManagmentViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<DatabaseSwitchListViewModel>())
            {
                SimpleIoc.Default.Register<DatabaseSwitchListViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<AddSwitchToDatabaseViewModel>())
            {
                SimpleIoc.Default.Register<AddSwitchToDatabaseViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<ServerErrorMessageViewModel>())
            {
                SimpleIoc.Default.Register<ServerErrorMessageViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<SchedulerConfiguration>())
            {
                SimpleIoc.Default.Register<SchedulerConfiguration>();
            }

            if (!SimpleIoc.Default.IsRegistered<IPAddress_Range4AutoConfigurationViewModel>())
            {
                SimpleIoc.Default.Register<IPAddress_Range4AutoConfigurationViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<ServerSettingsViewModel>())
            {
                SimpleIoc.Default.Register<ServerSettingsViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<PredefinedDevicesListViewModel>())
            {
                SimpleIoc.Default.Register<PredefinedDevicesListViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<PredefinedDevicesConfigFilesViewModel>())
            {
                SimpleIoc.Default.Register<PredefinedDevicesConfigFilesViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<SelectInterfacesViewModel>())
            {
                SimpleIoc.Default.Register<SelectInterfacesViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<LogMessagesServerViewModel>())
            {
                SimpleIoc.Default.Register<LogMessagesServerViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<ConfirmationYesToAllViewModel>())
            {
                SimpleIoc.Default.Register<ConfirmationYesToAllViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<TimeScheduledConfigurationViewModel>())
            {
                SimpleIoc.Default.Register<TimeScheduledConfigurationViewModel>();
            }

            if (!SimpleIoc.Default.IsRegistered<IServerNameProvider>())
            {
                SimpleIoc.Default.Register<IServerNameProvider, NorvidorServiceNameProvider>();
            }

            // The provider is resolved right here, so its registration must stay above this line.
            // ServerNameOrganizer receives the instance the container holds.
            ServerNameOrganizer.SetupProvider(ServiceLocator.Current.GetInstance<IServerNameProvider>());

            if (!SimpleIoc.Default.IsRegistered<IApplicationState>())
            {
                SimpleIoc.Default.Register<IApplicationState, ApplicationState>();
            }

            if (!SimpleIoc.Default.IsRegistered<IClientDomain>())
            {
                SimpleIoc.Default.Register<IClientDomain, ClientDomain>();
            }

            if (!SimpleIoc.Default.IsRegistered<IApplicationStateManager>())
            {
                SimpleIoc.Default.Register<IApplicationStateManager, ApplicationStateManager>();
            }

            // UdpSettings and GeneralSettings are not built on their own. The factory reads them
            // from IApplicationState when they are first resolved, and SimpleIoc keeps that
            // object, so they reflect what that state held at that moment.
            if (!SimpleIoc.Default.IsRegistered<UdpSettings>())
            {
                SimpleIoc.Default.Register(
                    () => ServiceLocator.Current.GetInstance<IApplicationState>().UdpSettings);
            }

            if (!SimpleIoc.Default.IsRegistered<GeneralSettings>())
            {
                SimpleIoc.Default.Register(
                    () => ServiceLocator.Current.GetInstance<IApplicationState>().GeneralSettings);
            }

            if (!SimpleIoc.Default.IsRegistered<IDiscoveryManager>())
            {
                SimpleIoc.Default.Register<IDiscoveryManager, DiscoveryManager>();
            }

            if (!SimpleIoc.Default.IsRegistered<SwitchlistObjectCalculator>())
            {
                SimpleIoc.Default.Register<SwitchlistObjectCalculator>();
            }
            // ServerNotificationDialog is the dialog resolved by the ShowServerErrorMessage
            // subscription. BusyIndicator is the object handed out by the BusyIndicator property.
            SimpleIoc.Default.Register<BusyIndicator>();
            SimpleIoc.Default.Register<ServerNotificationDialog>();
            

            if (!SimpleIoc.Default.IsRegistered<AddDeviceQuestionViewModel>())
            {
                SimpleIoc.Default.Register<AddDeviceQuestionViewModel>();
            }
            // The calculator is resolved immediately, so its registration above must come first.
            // SwitchlistObjectCalculation gets the container's shared instance.
            SwitchlistObjectCalculation.SetupCalculator(ServiceLocator.Current.GetInstance<SwitchlistObjectCalculator>());


            AutoMapperConfig.Configure();

            // The business module is given SimpleIoc.Default itself, so whatever its Load
            // registers can be resolved through ServiceLocator.Current like everything above.
            new NORVIDORClientBusinessModule(SimpleIoc.Default).Load();

            if (!SimpleIoc.Default.IsRegistered<DialogRegistrator>())
            {
                // Registering DialogRegistrator and the bulk registration of all dialogs share one
                // guard. The bulk registration therefore happens only on the Init call that first
                // registers DialogRegistrator.
                SimpleIoc.Default.Register<DialogRegistrator>();

                //Register all dialogs and dependencies at once for faster access to dialogs when needed.
                ServiceLocator.Current.GetInstance<DialogRegistrator>().RegisterAllAvailableDialogsAtOnce();
            }

            //delayed FingerPrint initialization for faster server connection after client application has started
            Thread delayfingerprint = new Thread(() => { var x = FingerPrint.Instance.CalculatedValue; });
            // Init does not wait for this thread. The thread only reads CalculatedValue and drops
            // it, so the value is computed away from the calling thread.
            delayfingerprint.Start();

            // Subscriptions are made last so that each handler finds the types it resolves already
            // registered.
            InitSubscriptions();

        }

        /// <summary>
        /// A FaultException is logged and kept out of the message box whether it is the thrown
        /// object itself or that object's direct inner exception. For example, a wrapper whose
        /// InnerException is a FaultException is caught by the second check, but one nested two
        /// levels deep is not. Any other exception is shown in full through its ToString text.
        /// </summary>
        private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            var logger = LogManager.GetCurrentClassLogger();
            var fault = unhandledExceptionEventArgs.ExceptionObject as FaultException;
            if (fault != null)
            {
                logger.Error(fault, "Handled fault Exception: " + fault.Message);
                return;
            }
            fault = ((Exception)unhandledExceptionEventArgs.ExceptionObject).InnerException as FaultException;
            if (fault != null)
            {
                logger.Error(fault, "Handled fault Exception: " + fault.Message);
                return;
            }



            // Invoke is synchronous and MessageBox.Show is modal, so this handler returns only
            // after the user closes the box.
            Dispatcher.CurrentDispatcher.Invoke(() =>
            {
                MessageBox.Show(unhandledExceptionEventArgs.ExceptionObject.ToString(), "Unhandled exception", MessageBoxButton.OK, MessageBoxImage.Error);
            });
        }

        public void InitSubscriptions()
        {
            // Each ShowServerErrorMessage passes its NotificationMessage text to the container's
            // single ServerNotificationDialog.
            Messenger.Default.Register<ShowServerErrorMessage>(this, m => ServiceLocator.Current.GetInstance<ServerNotificationDialog>().Show(m.NotificationMessage));

            // The view models' commands hand an exception of their action on here: the message of
            // a check (CommandValidationException, UserFriendlyException) as a warning, any other as
            // an error.
            Messenger.Default.Register<GenericMessage<Exception>>(this, m =>
            {
                if (m.Content is CommandValidationException || m.Content is UserFriendlyException)
                    WPFMessageBoxes.ShowWarning(m.Content.Message);
                else
                    WPFMessageBoxes.ShowError(m.Content.Message);
            });

            // Only the five listed fault codes end the session: they show the fault message and
            // then call DisposingResources. For example, "SessionTimeoutException" shows its
            // FaultMessage and resets the session, while any other code, or a null one, falls
            // through to the return and does nothing here.
            Messenger.Default.Register<NORVIDORServiceFaultMessage>(this, m =>
            {
                string s = m.FaultCode;
                if (s == "NoAuthenticationTokenException" 
                    || s == "InvalidTokenException"
                    || s == "SessionTimeoutException"
                    || s == "OvertakingSessionException"
                    || s == "KilledSessionException")
                {
                    // Invoke runs on the application's UI dispatcher and waits, and
                    // Messenger.Default delivers messages synchronously. The
                    // ShowServerErrorMessage handler has therefore run before DisposingResources
                    // starts.
                    System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal,
                   new Action(() => Messenger.Default.Send(new ShowServerErrorMessage(this, m.FaultMessage))));
                    DisposingResources();
                    return;
                }

                return;
            });
            // A lost connection is acted on only while IApplicationState holds a token. With a
            // null or empty token the message is ignored, and neither the dialog nor
            // DisposingResources runs.
            Messenger.Default.Register<CommunicationExceptionMessage>(this, m =>
            {
                string token = ServiceLocator.Current.GetInstance<IApplicationState>().Token;
                if (!string.IsNullOrEmpty(token))
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal,
                  new Action(() => Messenger.Default.Send(new ShowServerErrorMessage(this, "Server connection lost!"))));
                    DisposingResources();
                }
            });
        }

        /// <summary>
        /// Ends the client session in this order: the users facade resets its token, the
        /// application state resets its user state, and then Cleanup is called on each view model.
        /// The view models are read through the properties below, so each comes from the container,
        /// and one not yet created is created here just to be cleaned up.
        /// </summary>
        public void DisposingResources()
        {
            IApplicationState state = ServiceLocator.Current.GetInstance<IApplicationState>();
            ServiceLocator.Current.GetInstance<IUsersFacade>().ResetToken();
            state.ResetUserState();

            DiscoverL3DialogViewModel.Cleanup();
            LoginViewModel.Cleanup();
            RibbonMenuViewModel.Cleanup();
            SwitchListViewModel.Cleanup();

            UserManagementViewModel.Cleanup();
            UsersViewModel.Cleanup();
            UsersEditViewModel.Cleanup();
            ChangePasswordViewModel.Cleanup();

            AddDeviceQuestionViewModel.Cleanup();
            AddSwitchToDatabaseViewModel.Cleanup();
            BusyIndicatorViewModel.Cleanup();
            ConfirmationViewModel.Cleanup();
            ConfirmationYesToAllViewModel.Cleanup();
            DatabaseManagmentViewModel.Cleanup();
            DatabaseSwitchListViewModel.Cleanup();
            DiscoverLifePaketsViewModel.Cleanup();
            IPAddress_Range4AutoConfigurationViewModel.Cleanup();
            LogMessagesServerViewModel.Cleanup();
            PredefinedDevicesConfigFilesViewModel.Cleanup();
            PredefinedDevicesListViewModel.Cleanup();
            SelectInterfacesViewModel.Cleanup();
            ServerErrorMessageViewModel.Cleanup();
            ServerSettingsViewModel.Cleanup();
            SwitchListCategoryViewModel.Cleanup();
            TimeScheduledConfigurationViewModel.Cleanup();
            PredefinedDevicesConfigFilesViewModel.Cleanup();
        }

        // Shutdown scheduler. 
        public void StopScheduler()
        {
            // IsStopping is true only while Shutdown runs. The finally block marks the scheduler
            // stopped even if Shutdown throws, which keeps pause, resume and trigger disabled
            // afterwards. IsPaused is left as it was.
            IsStopping = true;
            try
            {
                ServiceLocator.Current.GetInstance<IScheduler>().Shutdown().GetAwaiter().GetResult();
            }
            finally
            {
                IsStopping = false;
                IsStopped = true;
            }
        }

        // Start scheduler and schedule the configured jobs.
        // We assume scheduler always runs so this should be called at startup       
        public void StartScheduler()
        {
            // Start is called only when the scheduler reports that it has not started, so a repeat
            // call skips it. The flags are still cleared and ScheduleConfiguredJobs runs on every
            // call, not only the first.
            IScheduler scheduler = ServiceLocator.Current.GetInstance<IScheduler>();
            if (!scheduler.IsStarted)
            {
                scheduler.Start().GetAwaiter().GetResult();
            }
            IsStopping = false;
            IsStopped = false;
            ServiceLocator.Current.GetInstance<SchedulerConfiguration>().ScheduleConfiguredJobs();
        }

        // Pause scheduler, you can safely call this operation
        public void PauseScheduler()
        {
            IScheduler scheduler = ServiceLocator.Current.GetInstance<IScheduler>();
            // Pausing needs a scheduler that is neither stopping, stopped nor already paused;
            // otherwise nothing happens. Two calls in a row therefore call PauseAll once.
            if (!IsStopping && !IsStopped && !IsPaused)
            {
                scheduler.PauseAll().GetAwaiter().GetResult();
                IsPaused = true;
            }
        }

        // Resume scheduler, you can safely call this operation
        public void ResumeScheduler()
        {
            IScheduler scheduler = ServiceLocator.Current.GetInstance<IScheduler>();
            // Resuming works the other way round: only a paused scheduler that is neither stopping
            // nor stopped is resumed. IsPaused is cleared after ResumeAll returns.
            if (!IsStopping && !IsStopped && IsPaused)
            {
                scheduler.ResumeAll().GetAwaiter().GetResult();
                IsPaused = false;
            }
        }

        //Trigger job by jobKey
        public void TriggerJob(JobKey jobKey)
        {
            IScheduler scheduler = ServiceLocator.Current.GetInstance<IScheduler>();
            // No job is fired while the scheduler is stopping, stopped or paused. In that case the
            // method returns without any error.
            if (!IsStopping && !IsStopped && !IsPaused)
            {
                // A null jobKey falls back to JobNames.SynchUsersListJob, so TriggerJob(null)
                // fires that job.
                scheduler.TriggerJob(jobKey ?? JobNames.SynchUsersListJob).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Each property below resolves from the container on every read. SimpleIoc hands back the
        /// same instance each time, so bindings and DisposingResources work on one shared object
        /// per type.
        /// </summary>
        public BusyIndicator BusyIndicator
        {
            get
            {
                return ServiceLocator.Current.GetInstance<BusyIndicator>();
            }
        }

        public DiscoverLifePaketsViewModel DiscoverLifePaketsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DiscoverLifePaketsViewModel>();
            }
        }

        public RibbonMenuViewModel RibbonMenuViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<RibbonMenuViewModel>();
            }
        }

        public LoginViewModel LoginViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LoginViewModel>();
            }
        }

        public SwitchListCategoryViewModel SwitchListCategoryViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SwitchListCategoryViewModel>();
            }
        }

        public SwitchListViewModel SwitchListViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SwitchListViewModel>();
            }
        }

        public DatabaseSwitchListViewModel DatabaseSwitchListViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DatabaseSwitchListViewModel>();
            }
        }
        public DiscoverL3DialogViewModel DiscoverL3DialogViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DiscoverL3DialogViewModel>();
            }
        }


        public UserManagementViewModel UserManagementViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UserManagementViewModel>();
            }
        }

        public UsersViewModel UsersViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UsersViewModel>();
            }
        }

        public UsersEditViewModel UsersEditViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UsersEditViewModel>();
            }
        }

        public ChangePasswordViewModel ChangePasswordViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChangePasswordViewModel>();
            }
        }

        public DatabaseManagmentViewModel DatabaseManagmentViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DatabaseManagmentViewModel>();
            }
        }

        public AddSwitchToDatabaseViewModel AddSwitchToDatabaseViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AddSwitchToDatabaseViewModel>();
            }
        }

        public ServerErrorMessageViewModel ServerErrorMessageViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ServerErrorMessageViewModel>();
            }
        }

        public BusyIndicatorViewModel BusyIndicatorViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<BusyIndicatorViewModel>();
            }
        }

        public ConfirmationViewModel ConfirmationViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ConfirmationViewModel>();
            }
        }

        public ConfirmationYesToAllViewModel ConfirmationYesToAllViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ConfirmationYesToAllViewModel>();
            }
        }


        public AddDeviceQuestionViewModel AddDeviceQuestionViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AddDeviceQuestionViewModel>();
            }
        }

        public IPAddress_Range4AutoConfigurationViewModel IPAddress_Range4AutoConfigurationViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IPAddress_Range4AutoConfigurationViewModel>();
            }
        }

        public ServerSettingsViewModel ServerSettingsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ServerSettingsViewModel>();
            }
        }

        public SelectInterfacesViewModel SelectInterfacesViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SelectInterfacesViewModel>();
            }
        }

        public PredefinedDevicesConfigFilesViewModel PredefinedDevicesConfigFilesViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PredefinedDevicesConfigFilesViewModel>();
            }
        }

        public PredefinedDevicesListViewModel PredefinedDevicesListViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PredefinedDevicesListViewModel>();
            }
        }

        public LogMessagesServerViewModel LogMessagesServerViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<LogMessagesServerViewModel>();
            }
        }

        public TimeScheduledConfigurationViewModel TimeScheduledConfigurationViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TimeScheduledConfigurationViewModel>();
            }
        }

        /// <summary>
        /// Static, so its value does not depend on the locator instance. Init sets it to false, and
        /// nothing else in this class assigns it.
        /// </summary>
        public static bool IsLegacyApp { get; set; }

        /// <summary>
        /// Clears SimpleIoc.Default, which is also the provider behind ServiceLocator.Current, so
        /// the properties and scheduler methods cannot resolve their types until Init registers
        /// them again. The singleton, its scheduler flags and the Messenger.Default subscriptions
        /// made by InitSubscriptions are left unchanged.
        /// </summary>
        public void Reset()
        {
            SimpleIoc.Default.Reset();
        }
    }
}
