/*
 * Drives the login dialog: it keeps an editable list of server entries saved through the client
 * state manager, and checks the typed user name and password through the users facade. The login
 * command first records the typed server name, then runs Login on a BackgroundWorker. On success
 * DoLogin stores the user and token in the application state manager and the facade; it can also
 * retry once to take over a session held elsewhere. The add, delete and selection commands each
 * save the whole server list again. CanAddServer and CanDeleteServer are recomputed whenever
 * ServerName changes. The static LoginDialogIsShown flag is shared by all instances and cleared
 * after each login attempt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Interfaces;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel.Base;
using CommonServiceLocator;
using RalreTra.Common.CustomExceptions;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Users;
using RalreTra.Controller.Resources;
using RalreTra.WcfServiceClient.Facades;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Common.Helper;
using System.ComponentModel;
using Quartz;

namespace RalreTra.Application.Controls.ViewModel.User
{
    public class LoginViewModel : ClosableViewModelBase<LoginViewModel>
    {
        //Fields
        private string _errorText;
        private bool _isLoading;
        private readonly IUsersFacade _userFacade;
        private readonly IClientStateManager _clientStateManager;

        /// <summary>
        /// Static, so every instance shares it; the constructor and each finished login attempt set
        /// it back to false. While it is true, the exit button is always visible and a successful
        /// login does not release the user's switch locks.
        /// </summary>
        public static bool LoginDialogIsShown { get; set; }
        
        private Visibility _exitButtonVisibility;
        private ObservableCollection<ServerItemModel> _serverNames;
        private ServerItemModel _selectedServer;
        private string _serverName;
        private bool _canAddServer;
        private bool _canDeleteServer;
        
        private IApplicationStateManager _applicationStateManager;
        /// <summary>
        /// The username to login
        /// </summary>
        public string Username {get; set; }
        
        /// <summary>
        /// The error text to show.
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
            set { if(_errorText != value)
                {
                    _errorText = value; RaisePropertyChanged(() => ErrorText);
                }
            }
        }

        /// <summary>
        /// Flag for indicating is the loading bar have to be shown or not.
        /// </summary>
        public bool IsLoading 
        {
            get { return _isLoading; }
            set
            {
                if(_isLoading != value)
                {
                    _isLoading = value;
                    RaisePropertyChanged(() => IsLoading);
                }
            } 
        }

        public RalreTra.Domain.Domain.UserDomain.User CurrentUser { get; set; }
        public bool CurrentUserIsAdmin
        {
            // Reads CurrentUser.Roles directly, so a granted login must have set CurrentUser
            // first; the user counts as admin if any role has the code "admin".
            get { return CurrentUser.Roles.Any(r => r.Code == "admin"); }
        }
        
        public ObservableCollection<ServerItemModel> ServerNames 
        {
            get { return _serverNames; }
            set { Set(() => ServerNames, ref _serverNames, value); }
        }

        public ServerItemModel SelectedServer
        {
            get { return _selectedServer; }
            set { Set(() => SelectedServer, ref _selectedServer, value); }
        }

        public string ServerName
        {
            get { return _serverName; }
            set
            {
                Set(() => ServerName, ref _serverName, value);
                // Both add/delete flags depend on the typed name, so they are recomputed on every
                // change.
                UpdateAddDeleteServerVisivility();
            }
        }

        /// <summary>
        /// CanAddServer is true when the name is non-empty and matches no entry, ignoring case.
        /// CanDeleteServer is true when the name is non-empty, matches an entry and there is more
        /// than one entry. Example: entries "A","B" with name "a" give CanAdd false and CanDelete
        /// true; a single entry "A" with name "A" gives both false. ServerNames must not be null
        /// here.
        /// </summary>
        private void UpdateAddDeleteServerVisivility()
        {
            CanAddServer = !string.IsNullOrEmpty(ServerName) && ServerNames.All(s => s.Name.ToUpper() != ServerName.ToUpper());
            CanDeleteServer = !string.IsNullOrEmpty(ServerName) && ServerNames.Count > 1 && !CanAddServer;
        }

        public bool CanAddServer
        {
            get { return _canAddServer; }
            set { Set(() => CanAddServer, ref _canAddServer, value); }
        }

        public bool CanDeleteServer
        {
            get { return _canDeleteServer; }
            set { Set(() => CanDeleteServer, ref _canDeleteServer, value); }
        }

        public String ToolName 
        {
            get { return Resources.ToolFullNamePlusShort + " - " + Resources.ToolNameClientExtension + " Version V" + Converter.NORVIDORVersionString(false); }
        }

        public Visibility ExitButtonVisibility
        {
            get
            {
                // Outside the re-login case the stored value is used, which the constructor sets
                // to Hidden.
                if (!LoginDialogIsShown)
                {
                    return _exitButtonVisibility;
                }
                return Visibility.Visible;
            }
            set
            {
                Set(() => ExitButtonVisibility, ref _exitButtonVisibility, value);
            }
        }
        
        public ICommand LoginCommand 
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<object>(parameter =>
                    {
                        // Clears the last error, shows the loading bar and records the typed
                        // server name in the list before authenticating.
                        ErrorText = string.Empty;
                        IsLoading = true;
                        AddServerCommand.Execute(ServerName);
                        
                        var worker = new BackgroundWorker();
                    
                        // Login runs on the worker thread, and RunWorkerCompleted reads its bool
                        // result back.
                        worker.DoWork += (sender, args) =>
                        {
                            args.Result = Login(args.Argument);
                        };
                        worker.RunWorkerCompleted += (sender, args) =>
                        {
                            if (args.Result == null)
                            {
                                throw new Exception("[LoginViewModel]LoginCommand Authorization failed! args.Result == null");
                            }

                            if ((bool) args.Result)
                            {
                                Messenger.Default.Send(new LoginSuccessMessage(this));
                                
                                // The user's switch locks are released only when the dialog was
                                // not opened as a re-login.
                                if (!LoginDialogIsShown)
                                {
                                    var switchListCategoryViewModel = ServiceLocator.Current.GetInstance<SwitchListCategoryViewModel>();
                                    switchListCategoryViewModel.ReleaseAllUserSwitchesLocks();
                                }
                                
                            }
                            // Reset whether the login succeeded or failed, so the next attempt
                            // starts with the stored exit button visibility and the loading bar
                            // hidden.
                            LoginDialogIsShown = false;
                            IsLoading = false;
                        };
                        worker.RunWorkerAsync(parameter);
                    });
            }
        }

        public ICommand AddServerCommand
        {
            get
            {
               return new ExceptionHandlingGenericRelayCommand<object>(parameter =>
                   {
                       string serverName = Convert.ToString(parameter);
                       // Exact, case-sensitive match; if the name already exists, the list is left
                       // unchanged and nothing is saved.
                       if (ServerNames.FirstOrDefault(s => s.Name == serverName) == null)
                       {
                           ServerItemModel serverItemModel = new ServerItemModel()
                           {
                               Name = serverName,
                               IsSelected = false,
                               IsStatic = false
                           };
                           ServerNames.Add(serverItemModel);
                           SelectedServer = serverItemModel;
                           // Leaves the new entry as the only one flagged IsSelected, so
                           // MakeDefaultSelection picks it again once the saved list is reloaded.
                           foreach (var serverItem in ServerNames)
                           {
                               serverItem.IsSelected = false;
                               if (serverItem.Name == serverItemModel.Name)
                               {
                                   serverItem.IsSelected = true;
                               }
                           }
                           _clientStateManager.SaveUserServers(ServerNames.ToList());
                       }
                       // Runs even when nothing was added, so the flags always match the current
                       // name.
                       UpdateAddDeleteServerVisivility();
                   }, 
                   e => CanAddServer);
            }
        }

        public ICommand DeleteServerCommand
        {
            get
            {
                return new ExceptionHandlingGenericRelayCommand<object>(parameter =>
                    {
                        string serverName = Convert.ToString(parameter);
                        ServerItemModel serverItemModel = ServerNames.FirstOrDefault(s => s.Name == serverName);
                        if (serverItemModel == null)
                        {
                            return;
                        }
                        if (serverItemModel.IsStatic)
                        {
                            return; //static items can not be deleted
                        }
                        ServerNames.Remove(serverItemModel);
                        // Picks the entry flagged IsSelected, else the first static one, and
                        // copies its name into ServerName.
                        MakeDefaultSelection();
                        _clientStateManager.SaveUserServers(ServerNames.ToList());
                        UpdateAddDeleteServerVisivility();
                    },
                   e => CanDeleteServer);
            }
        }

        public ICommand SelectionChangedCommand 
        {
            get {
                return new ExceptionHandlingGenericRelayCommand<System.Windows.Controls.SelectionChangedEventArgs>(parameter =>
                    {
                        // Ignores events that only deselect something, and items that are not
                        // ServerItemModel.
                        if (parameter.AddedItems.Count == 0)
                        {
                            return;
                        }

                        if (!(parameter.AddedItems[0] is ServerItemModel eventSelectedServer))
                        {
                            return;
                        }
                        // Flags only the newly picked entry, matched by name, and saves the list,
                        // so the choice survives a restart.
                        foreach (ServerItemModel serverItem in ServerNames)
                        {
                            serverItem.IsSelected = false;
                            if (serverItem.Name == eventSelectedServer.Name)
                            {
                                serverItem.IsSelected = true;
                            }
                        }

                        _clientStateManager.SaveUserServers(ServerNames.ToList());
                    }); 
            }
        }

        public bool Login(object parameter)
        {
            // Returns false without contacting the server when the parameter does not supply a
            // password.
            if (parameter is IHavePassword eventParameter)
            {
                var securePassword = eventParameter.Password;
                var unsecurePassword = SecureStringHandling.ConvertToUnsecureString(securePassword);
                // The password is sent Base64-encoded from Converter.GetBytes. OvertakeSession
                // starts false, so DoLogin may ask once to take over the session.
                var loginRequest = new RequestLoginMessage
                {
                    Username = Username,
                    Password = Convert.ToBase64String(Converter.GetBytes(unsecurePassword)),
                    OvertakeSession = false
                };
                
                return DoLogin(loginRequest);
            }
            
            return false;
        }

        private bool DoLogin(RequestLoginMessage loginRequest)
        {
            try
            {
                
                var result = _userFacade.Authenticate(loginRequest);
                // On success the settings are loaded and the token is handed to both
                // UsersServiceFacade and the application state manager, together with the user.
                if (result.Granted)
                {
                    CurrentUser = result.LoginUser;
                    
                    _applicationStateManager.LoadSettings();  

                    UsersServiceFacade.SetToken(result.UserToken);
                    _applicationStateManager.SetToken(result.UserToken);
                    _applicationStateManager.SetCurrentUser(result.LoginUser);
                    return true;
                }

                // Offered only when the server reports a fingerprint that differs from this
                // machine's and no takeover was requested yet. Answering Yes retries once with
                // OvertakeSession true; because the flag is then set, a second denial falls
                // through to the error text.
                if (result.Fingerprint != null && result.Fingerprint != FingerPrint.Instance.CalculatedValue && !loginRequest.OvertakeSession
                    && MessageBox.Show("User " + loginRequest.Username + " is already logged in. Overtake user session?", "Overtake session?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    loginRequest.OvertakeSession = true;
                    return DoLogin(loginRequest);
                }

                // A denied login shows the server's error text and returns false.
                ErrorText = result.Error;
                Logger.Warn("[LoginViewModel]Login failed result.Error:{0}, ", result.Error);

            }
            catch (Exception e)
            {
                // Any exception, including a failure to reach the service, is logged and shown as
                // a generic connection error.
                Logger.Error("[LoginViewModel]Login failed message:{0}, stacktrace:{1}", e.Message, e.StackTrace);
                ErrorText = "Can not connect to server!";
            }
            return false;
        }

        public void Logout()
        {
            try
            {
                // Takes the user and token from ApplicationState; any exception is logged and not
                // passed on to the caller.
                _userFacade.Logout
                (
                    new RequestLogoutMessage
                    {
                        Username = ApplicationState.CurrentUser.Username,
                        UserToken = ApplicationState.Token
                    });

            }
            catch (Exception e)
            {
                Logger.Error("[LoginViewModel] Logout failed message:{0}, stacktrace:{1}", e.Message, e.StackTrace);
            }
        }

        public LoginViewModel(IApplicationStateManager applicationStateManagerMananger, 
            IUsersFacade userFacade, 
            IClientStateManager clientStateManager, 
            CommonServicesBundle commonServices,
            IScheduler scheduler) : base(commonServices)
        {
            _applicationStateManager = applicationStateManagerMananger;
            _userFacade = userFacade;
            _clientStateManager = clientStateManager;
            _scheduler = scheduler;
            LoginDialogIsShown = false;
            _exitButtonVisibility = Visibility.Hidden;
            // Placeholder only: MakeDefaultSelection overwrites it, with null if no entry is
            // flagged selected or static.
            _selectedServer = new ServerItemModel();
            // ServerNames must be filled before MakeDefaultSelection, because setting ServerName
            // recomputes the add/delete flags over this list.
            ServerNames = new ObservableCollection<ServerItemModel>(_clientStateManager.LoadUserServers());
            MakeDefaultSelection();
        }
        
        private void MakeDefaultSelection()
        {
            var selectedServerItem = ServerNames.FirstOrDefault(s => s.IsSelected);
            // Prefers the entry flagged IsSelected, then the first static one; if there is
            // neither, SelectedServer becomes null and ServerName is left unchanged.
            SelectedServer = selectedServerItem ?? ServerNames.FirstOrDefault(s => s.IsStatic);
            if (SelectedServer != null)
            {
                ServerName = SelectedServer.Name;
            }
        }

        private readonly IScheduler _scheduler;

        public void RestrictUserFromCommandExecution(string exceptionMessage)
        {
            // Checks the LoginViewModel held by ViewModelLocator.Current rather than this
            // instance; a non-admin user gets a UserFriendlyException carrying the given message.
            if (!ViewModelLocator.Current.LoginViewModel.CurrentUserIsAdmin)
            {
                throw new UserFriendlyException(exceptionMessage);
            }
        }
    }
}
