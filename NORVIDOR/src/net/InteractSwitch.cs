/*
 * Runs operations against a managed device on the network. These are reading or writing its
 * configuration, updating firmware, fetching CLI configurations, the local log or a script file,
 * resetting counters or clearing events, asking the device to ping an address, and polling many
 * devices in parallel for their state. DoInteractSwitch takes one request through a fixed
 * sequence: a lock check and login dialog, a background log dialog, then authentication over UDP,
 * SNMPv3 or SCP as NorvoNia.managerAccessMode selects. After that come a transfer through an
 * IClient, a wait until the device answers again, a second login, a read-back with Get and a parse
 * of the read file. Callers set the properties first, NorvoNia being used by every public method,
 * and read ReturnCode, ConfigFile and WarningsExists afterwards. One log dialog field is shared by
 * all methods of an instance, and parallel SearchSwitch tasks write to it under a static lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.net.Exceptions;
using RalreTra.Application.Controls;
using RalreTra.Common.Managers;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Exceptions;
using RalreTra.Controller.Globals;
using RalreTra.Controller.IO;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using NLog;

namespace NORVIDOR.net
{
    /// <summary>
    /// Each instance carries the settings of one device in its properties and keeps per-run state
    /// in fields. Some of that state survives between calls: credentials, the warning flag, the
    /// saved credentials and the log dialog when it isn't closed. So reusing an instance for a
    /// second run starts from what the first run left behind.
    /// </summary>
    public class InteractSwitch
    {
        /// <summary>
        /// Stored as an int in returnCode. Several codes cover more than their names suggest.
        /// LocalLog is used for all four SCP-only read requests refused without SCP. TFTPFailed is
        /// used for every transfer failure, including user aborts during Put, and for read-back
        /// errors over any transport. SSHError is used for a lost socket during Put and for a
        /// failed SCP read-back.
        /// </summary>
        public enum ReturnCodeType
        {
            /// <summary>
            /// OK is 0, the same as returnCode's initial value, so a new object reports OK before
            /// any call has run.
            /// </summary>
            OK = 0,
            PingFailed,
            TFTPFailed,
            VerifyConfigFailed,
            VerifyReleaseFailed,
            AuthFailed,
            EmptyFirmwareFile,
            UserCanceled,
            ResetCounterFailed,
            ClearEventsFailed,
            CliConfigNotAvailable,
            CliTimeout,
            Scheduled_Update,
            SSHTimeout,
            SSHError,
            LocalLog
        }

        /// <summary>
        /// NLog logger for this class. In the code shown it receives only the details of an
        /// AggregateException raised by a failed transfer; everything else goes to the log dialog
        /// or TraceHelper.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Raw device name; the DeviceName getter substitutes a dash when it is empty, and that
        /// form is what appears in log lines.
        /// </summary>
        private string deviceName;
        private IPAddress ipaddress;
        /// <summary>
        /// Target address for a configuration write. It is applied only after a successful
        /// WriteConfig transfer. From then on it replaces ipaddress for polling, the second login
        /// and the read-back, and it stays in IPAddress after the call returns.
        /// </summary>
        private IPAddress newIPAddress;
        /// <summary>
        /// Local path used as the transfer file for every operation except the firmware Put. Reads
        /// save into it, config writes send it, and after any read-back ConfigFile parses it.
        /// </summary>
        private String filename;
        /// <summary>
        /// Path of the firmware image. The firmware operation refuses an empty string before login,
        /// and the image's size and name later set the reboot wait time and request type.
        /// </summary>
        private String firmwareFilename;

        /// <summary>
        /// Background log dialog, created on demand by the methods that log. DoInteractSwitch sets
        /// it to null after closing it on success with waitandclose. Otherwise it stays assigned,
        /// and the next call on this object reuses the same window.
        /// </summary>
        private BackgroundThreadLogDialog _logMessages;
        /// <summary>
        /// Static, so it serializes log writes across the discovery tasks of every instance, not
        /// just this one.
        /// </summary>
        private static object _logLocker = new object();

        /// <summary>
        /// Current login name. The dialogs prefill from it and write the typed value back, even on
        /// Cancel, so a repeated attempt starts with what the user typed last.
        /// </summary>
        private string username;
        private string save_username;
        /// <summary>
        /// Save_username and save_password keep the original login while the new credentials are
        /// active after a write. They are restored near the end of DoInteractSwitch and are not
        /// cleared afterwards.
        /// </summary>
        private string save_password;
        private string password;
        /// <summary>
        /// New credentials to be active on the device after a write; only the two-field login
        /// dialog or the properties set them.
        /// </summary>
        private string newUsername;
        private string newPassword;
        /// <summary>
        /// When true, the second login, the rebuilt client and the read-back use NewUsername and
        /// NewPassword. It is set only by a two-field dialog that returned both new fields
        /// non-blank, or by the ChangeAfterWrite property.
        /// </summary>
        private bool bChangeAfterWrite = false;
        private bool bCancelButtonEnable = false;
        /// <summary>
        /// Set when a UDP login ends in a warning and cleared when a UDP refusal hands over to
        /// SNMPv3 or SCP. It is not reset at the start of DoInteractSwitch, so it can carry a value
        /// from an earlier call.
        /// </summary>
        private bool bWarningsExists = false;
        /// <summary>
        /// Parsed result of the read-back; see the ConfigFile property for when it is set.
        /// </summary>
        private ConfigFile configFile;
        private string displayFilename;

        private Form _parentForm;
        /// <summary>
        /// When true, each successful end of DoInteractSwitch saves the log to
        /// norvoNia.globalLogfile, enables the close button, blocks until the dialog is marked
        /// closed and then drops it. Failure returns skip all of this and leave the dialog open.
        /// </summary>
        private bool waitandclose = true;
        private bool waitWarnings = true; //Don't close window when warnings exists if waitandclose = true
        /// <summary>
        /// Controls both the login dialogs and the schedule wait dialog; with false, the current
        /// Username and Password are used as they are.
        /// </summary>
        private bool bShowLoginDialog = true;
        private bool bShowAutoCloseCheckBox = true;
        /// <summary>
        /// When false, DoInteractSwitch skips both login phases, so the transfer and read-back use
        /// TFTP. The SCP-only requests then fail with the LocalLog code.
        /// </summary>
        private bool bAuthUser = true;
        /// <summary>
        /// UseScheduler, dateTimeSchedule and scheduleHeadline feed the ScheduleWait dialog shown
        /// after login. Time_scheduled is a separate mechanism that is passed to the SCP client.
        /// </summary>
        private bool useScheduler = false;
        private DateTime dateTimeSchedule;
        private string scheduleHeadline;
        /// <summary>
        /// Shared settings object: access mode, IP version, wait limits and the global log file.
        /// Nothing in this class checks it for null, so it must be set before any public method
        /// runs.
        /// </summary>
        private NorvoNia norvoNia;
        /// <summary>
        /// Holds a ReturnCodeType value as an int. Each failing branch sets it just before
        /// returning false.
        /// </summary>
        private int returnCode = 0;
        /// <summary>
        /// Selects both the reachability check after a write (ping only when true, UDP state
        /// polling when false) and the checksum rules ConfigFile uses when parsing the read-back.
        /// </summary>
        private bool bCheckSumV2;
        /// <summary>
        /// A non-null value marks a scheduled firmware update. The firmware dialog then forces
        /// NoGetAndCheckAfterWrite on, the SCP client receives it as Updatetime, and a write over
        /// any other transport fails with Scheduled_Update.
        /// </summary>
        private string time_scheduled;

        private Type type = MethodBase.GetCurrentMethod().DeclaringType;

        /// <summary>
        /// With this constructor IPAddress must be set separately before a run, since every network
        /// call below uses ipaddress.
        /// </summary>
        public InteractSwitch(Form form)
        {
            ParentForm = form;
            SuppressBackReadingOfConfig = false;
        }

        public InteractSwitch(IPAddress ipaddress, Form form)
        {
            this.ipaddress = ipaddress;
            ParentForm = form;
            SuppressBackReadingOfConfig = false;
        }

        public string DeviceName
        {
            // An empty or null name is shown as "-" in log lines.
            get { return !String.IsNullOrEmpty(deviceName) ? deviceName : "-"; }
            set { deviceName = value; }
        }

        /// <summary>
        /// Used only in client-server mode, to ask the switch list whether this device is locked by
        /// another user.
        /// </summary>
        public int SwitchId { get; set; }

        public IPAddress IPAddress
        {
            get { return ipaddress; }
            set { ipaddress = value; }
        }

        /// <summary>
        /// Passed to every SCPClient created here. After a firmware transfer it is replaced by the
        /// version read from the image file, so clients built later in the same run get the new
        /// version.
        /// </summary>
        public string CurrentFirmwareVersion { get; set; }

        public IPAddress NewIPAddress
        {
            get { return newIPAddress; }
            set { newIPAddress = value; }
        }

        public String Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public string FirmwareFilename
        {
            get { return firmwareFilename; }
            set { firmwareFilename = value; }
        }

        /// <summary>
        /// The same object as _logMessages. It is null before the first run and after a successful
        /// run with WaitAndClose, so callers must check it before use.
        /// </summary>
        public BackgroundThreadLogDialog LogDialog
        {
            get { return _logMessages; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Save_username
        {
            get { return save_username; }
            set { save_username = value; }
        }

        public string Save_password
        {
            get { return save_password; }
            set { save_password = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string NewUsername
        {
            get { return newUsername; }
            set { newUsername = value; }
        }

        public string NewPassword
        {
            get { return newPassword; }
            set { newPassword = value; }
        }

        public bool ChangeAfterWrite
        {
            get { return bChangeAfterWrite; }
            set { bChangeAfterWrite = value; }
        }

        public bool WaitAndClose
        {
            get { return waitandclose; }
            set { waitandclose = value; }
        }

        public bool WaitWarnings
        {
            get { return waitWarnings; }
            set { waitWarnings = value; }
        }

        /// <summary>
        /// Turning this off skips the login dialogs and the schedule wait; authentication over the
        /// network still runs while AuthUser is true.
        /// </summary>
        public bool ShowLoginDialog
        {
            get { return bShowLoginDialog; }
            set { bShowLoginDialog = value; }
        }

        public bool ShowAutoCloseCheckBox
        {
            get { return bShowAutoCloseCheckBox; }
            set { bShowAutoCloseCheckBox = value; }
        }

        /// <summary>
        /// Copied to the log dialog at the start of DoInteractSwitch and IPDiscoverLayer3. The Put
        /// loop and the polling loops react to IsCanceled, which this button feeds.
        /// </summary>
        public bool EnableCancelButton
        {
            get { return bCancelButtonEnable; }
            set { bCancelButtonEnable = value; }
        }

        /// <summary>
        /// Read-only view of bWarningsExists, which can keep a value from an earlier run on this
        /// object.
        /// </summary>
        public bool WarningsExists
        {
            get { return bWarningsExists; }
        }

        /// <summary>
        /// Assigned just before the read-back file is parsed, so it can be non-null even when
        /// verification failed. It stays null after runs that skip verification, such as CLI, log
        /// or script requests.
        /// </summary>
        public ConfigFile ConfigFile
        {
            get { return configFile; }
        }

        public string DisplayFilename
        {
            get { return displayFilename; }
            set { displayFilename = value; }
        }

        /// <summary>
        /// The setter is private, so the parent is fixed by the constructor. It is used to place
        /// dialogs when it is hidden and, when it implements IMessageBoxInvokableForm, to show
        /// error boxes.
        /// </summary>
        public Form ParentForm
        {
            get { return _parentForm; }
            private set { _parentForm = value; }
        }

        public bool UseScheduler
        {
            get { return useScheduler; }
            set { useScheduler = value; }
        }

        public DateTime DateTimeSchedule
        {
            get { return dateTimeSchedule; }
            set { dateTimeSchedule = value; }
        }

        public string ScheduleHeadline
        {
            get { return scheduleHeadline; }
            set { scheduleHeadline = value; }
        }

        /// <summary>
        /// Write-only; the object is kept in norvoNia and passed by ref to each
        /// BackgroundThreadLogDialog constructor.
        /// </summary>
        public NorvoNia NorvoNia
        {
            set { norvoNia = value; }
        }

        public int ReturnCode
        {
            get { return returnCode; }
            set { returnCode = value; }
        }

        /// <summary>
        /// Also decides whether the post-write login and client rebuild in DoInteractSwitch run at
        /// all.
        /// </summary>
        public bool AuthUser
        {
            get { return bAuthUser; }
            // Turning authentication off also turns off the login dialog. Turning it back on
            // leaves ShowLoginDialog unchanged.
            set
            {
                bAuthUser = value;
                if (value == false)
                {
                    ShowLoginDialog = value;
                }
            }
        }

        public bool CheckSumV2
        {
            get { return bCheckSumV2; }
            set { bCheckSumV2 = value; }
        }

        /// <summary>
        /// When true, DoInteractSwitch pings the device before authenticating and fails with
        /// PingFailed if none of the attempts answers.
        /// </summary>
        public bool IsCommandLineUpdate { get; set; }

        /// <summary>
        /// For config writes, true ends the run right after the transfer. For firmware writes, true
        /// ends it once flashing has started. The login dialogs can overwrite it with the user's
        /// choice.
        /// </summary>
        public bool NoGetAndCheckAfterWrite { get; set; }

        /// <summary>
        /// Sent with the UDP CLI build request. The value Default_CLI_Config_V5 also switches the
        /// SNMPv3 build to the backup object and the SCP read-back to RemoteRequests.Backup.
        /// </summary>
        public UDP_Request.request_type_Type CLIConfigRequestType { get; set; }

        public bool UseSCP { get; set; }

        public string Time_scheduled
        {
            get { return time_scheduled; }
            set { time_scheduled = value; }
        }

        /// <summary>
        /// Handed only to the two-field login dialog, and only for type 1.
        /// </summary>
        public DeviceWriteData DeviceWriteData { get; set; }

        /// <summary>
        /// Passed to the two-field dialog. When NoGetAndCheckAfterWrite ends a config write early,
        /// it only chooses which message is logged.
        /// </summary>
        public bool SuppressBackReadingOfConfig { get; set; }


        public bool DoInteractSwitch(int interactSwitchType)
        {
            // Uses 3 send retries for the client.
            return DoInteractSwitch(interactSwitchType, 3);
        }

        /// <summary>
        /// Runs one full device operation chosen by interactSwitchType: login, optional schedule
        /// wait, transfer, activation check, read-back and verification. Returns false with
        /// returnCode set on failure; SCP failures in the transfer and change phase may leave
        /// returnCode unchanged.
        /// </summary>
        public bool DoInteractSwitch(int interactSwitchType, int tftClientRetries)
        {
            // Chosen after the first login from usev3 and usescp. It can be replaced by a new
            // client after a write when the second login picks another transport or the
            // credentials change.
            IClient tftClient;
            // Set twice: once for the transfer and again before the read-back, where script files
            // switch from Configfile to ScriptFile.
            RemoteRequests remoteRequests;
            // Unlike bWarningsExists, this starts false on every run. Together with waitWarnings,
            // it alone decides whether the window stays open at the end.
            bool bWarning = false;

            // Clears the previous run's result, so ConfigFile reflects only this run's
            // verification.
            configFile = null;
            // Decided once before login. It is applied only after a WriteConfig transfer, and not
            // when the current address equals Resources.FixedIPAddress.
            bool bWriteNewIPAddress = false;

            // Write only
            if ((newIPAddress != null) &&
                (!newIPAddress.Equals(ipaddress)) &&
                !Checks.IsEmptyOrInvalidIPAddress(newIPAddress.ToString()))
            {
                bWriteNewIPAddress = true;
            }

            // One UDP client serves the first CheckAccess, the GetState polling after a write and
            // the second CheckAccess. Every NscmUDPClient in this class is built with these same
            // parameters.
            NscmUDPClient udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);

            // In client-server mode, a device locked by another user is refused before any dialog
            // is shown.
            if (RalreTra.Controller.Globals.Globals.ClientServer)
            {
                // Asks the shared view model for the lock holder of SwitchId. The check happens
                // only in client-server mode.
                var lockDto = ViewModelLocator.Current.SwitchListCategoryViewModel.IsSwitchIsLocked(SwitchId);
                // A device locked by the current user passes; only a lock held by a different user
                // id stops the run. This return leaves returnCode unchanged.
                if (lockDto.IsLocked && lockDto.User.Id != ViewModelLocator.Current.LoginViewModel.CurrentUser.Id)
                {
                    // When the parent form doesn't implement IMessageBoxInvokableForm, no box is
                    // shown and the refusal only goes to the trace.
                    var window = _parentForm as IMessageBoxInvokableForm;
                    string message = string.Format("Device is locked by : {0}!\n You can not connect to selected device.", lockDto.User.Username);
                    window?.InvokeMessageBox(MessageBoxes.ShowError, message);
                    TraceHelper.Write(message);
                    return false;
                }
            }

            // Type 2 with an empty firmware path fails before login. A null firmwareFilename would
            // throw here instead.
            if (interactSwitchType == 2 && firmwareFilename.Equals(String.Empty))
            {
                var window = _parentForm as IMessageBoxInvokableForm;
                window?.InvokeMessageBox(MessageBoxes.ShowError, ResourcesMessageBox.mbtErrorFirmwareFileEmpty);
                TraceHelper.Write(ResourcesMessageBox.mbtErrorFirmwareFileEmpty);
                returnCode = (int)ReturnCodeType.EmptyFirmwareFile;
                return false;
            }

            #region LoginDialog

            // The dialog type follows the numeric operation type: 1 and 3 get the two-field dialog
            // with a credential change option, 2 gets the firmware dialog, and every other value
            // gets the plain login.
            if (bShowLoginDialog)
            {
                switch (interactSwitchType)
                {
                    case 1:
                    case 3:
                        {
                            UserLogin2Fields loginDialog = new UserLogin2Fields();
                            // When the parent exists but is hidden, the dialog opens at the
                            // Windows default location instead of its own start position; the same
                            // rule is used for every dialog below.
                            if (_parentForm != null && !_parentForm.Visible)
                            {
                                loginDialog.StartPosition = FormStartPosition.WindowsDefaultLocation;
                            }

                            if (interactSwitchType == 1)
                            {
                                loginDialog.Message = "Please enter Name and Password for Admin Account.";
                                loginDialog.OkButtonText = "Write";
                            }
                            else if (interactSwitchType == 3)
                            {
                                loginDialog.Message = "Please enter Name and Password for Admin Account.";
                                loginDialog.OkButtonText = "Copy Master";
                            }

                            // The dialog gets the current flags as defaults, and on OK
                            // NoGetAndCheckAfterWrite is read back from it, so the user's choice
                            // replaces the caller's setting.
                            loginDialog.NoGetAndCheckAfterWrite = NoGetAndCheckAfterWrite;
                            loginDialog.SuppressGetAndCheckAfterWrite = SuppressBackReadingOfConfig;
                            loginDialog.Username = username; loginDialog.Password = password;
                            if (interactSwitchType == 1)
                                loginDialog.DeviceWriteData = DeviceWriteData;
                            loginDialog.TopMost = true;

                            // A No result means the dialog's own login check failed, so it is
                            // reported as AuthFailed rather than UserCanceled.
                            if (loginDialog.ShowDialog() == DialogResult.No)
                            {
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                            else if (loginDialog.DialogResult == DialogResult.Cancel)
                            {
                                Username = loginDialog.Username;
                                Password = loginDialog.Password;
                                returnCode = (int)ReturnCodeType.UserCanceled;
                                return false;
                            }
                            else
                            {
                                Username = loginDialog.Username;
                                Password = loginDialog.Password;
                                NoGetAndCheckAfterWrite = loginDialog.NoGetAndCheckAfterWrite;

                                // New credentials are taken only when the dialog asked for a
                                // change and both new fields are non-blank after trimming.
                                // Otherwise ChangeAfterWrite keeps its previous value.
                                if (loginDialog.ChangeAfterWrite && !loginDialog.NewUsername.Trim().Equals("") && !loginDialog.NewPassword.Trim().Equals(""))
                                {
                                    NewUsername = loginDialog.NewUsername;
                                    NewPassword = loginDialog.NewPassword;
                                    bChangeAfterWrite = true;
                                }
                            }

                            break;
                        }
                    // The firmware dialog has no separate No result; anything other than Cancel
                    // proceeds.
                    case 2:
                        {
                            var userLogin = new UserLoginFirmware();
                            userLogin.Username = username; userLogin.Password = password;
                            userLogin.NoGetAndCheckAfterWrite = NoGetAndCheckAfterWrite;
                            if (_parentForm != null && !_parentForm.Visible)
                            {
                                userLogin.StartPosition = FormStartPosition.WindowsDefaultLocation;
                            }
                            // Cancel returns UserCanceled before any log dialog exists, so nothing
                            // is written to the log for this case.
                            if (userLogin.ShowDialog() == DialogResult.Cancel)
                            {
                                Username = userLogin.Username;
                                Password = userLogin.Password;
                                returnCode = (int)ReturnCodeType.UserCanceled;
                                return false;
                            }
                            else
                            {
                                Username = userLogin.Username;
                                Password = userLogin.Password;

                                // A scheduled update can't be checked now, so back-reading is
                                // always switched off, whatever the dialog set.
                                if (time_scheduled == null)
                                {
                                    NoGetAndCheckAfterWrite = userLogin.NoGetAndCheckAfterWrite;
                                }
                                else
                                {
                                    NoGetAndCheckAfterWrite = true;
                                }
                            }

                            break;
                        }
                    default:
                        {
                            var userLogin = new UserLogin();
                            // Read-style types get Read labels, and GetAll gets Start Discover
                            // just below; any other value keeps the dialog's default texts.
                            switch (interactSwitchType)
                            {
                                case 0:
                                case (int)InteractSwitchType.DetailedCliConfigRequest:
                                case (int)InteractSwitchType.RebootCliConfigRequest:
                                case (int)InteractSwitchType.DefaultCliConfigRequest:
                                case (int)InteractSwitchType.ReadLocalLog:
                                case (int)InteractSwitchType.ReadScriptFile:
                                    userLogin.Message = "Please enter Name and Password for Admin or User Account.";
                                    userLogin.OkButtonText = "Read";
                                    break;
                            }

                            if (interactSwitchType == (int)InteractSwitchType.GetAll)
                            {
                                userLogin.Message = "Please enter Name and Password for Admin or User Account.";
                                userLogin.OkButtonText = "Start Discover";
                            }

                            userLogin.Username = username; userLogin.Password = password;
                            if (_parentForm != null && !_parentForm.Visible)
                            {
                                userLogin.StartPosition = FormStartPosition.WindowsDefaultLocation;
                            }
                            if (userLogin.ShowDialog() == DialogResult.Cancel)
                            {
                                Username = userLogin.Username;
                                Password = userLogin.Password;
                                returnCode = (int)ReturnCodeType.UserCanceled;
                                return false;
                            }
                            else
                            {
                                Username = userLogin.Username;
                                Password = userLogin.Password;
                            }

                            break;
                        }
                }
            }

            #endregion

            #region ScheduleActions

            // The schedule wait dialog is shown only together with the login dialog. With
            // ShowLoginDialog off, UseScheduler has no effect here.
            if (UseScheduler && bShowLoginDialog)
            {
                // Only a Cancel result stops the run; any other dialog result continues straight
                // to the log dialog and the operation.
                ScheduleWait sw = new ScheduleWait(dateTimeSchedule);
                sw.Headline = ScheduleHeadline;
                if (_parentForm != null && !_parentForm.Visible)
                {
                    sw.StartPosition = FormStartPosition.WindowsDefaultLocation;
                }
                if (sw.ShowDialog() == DialogResult.Cancel)
                {
                    returnCode = (int)ReturnCodeType.UserCanceled;
                    return false;
                }
            }
            #endregion

            #region LogDialog

            // Blocks until the background dialog reports itself visible, so AppendLogText calls
            // are not lost or raced.
            while (_logMessages == null)
            {
                // A new expression never yields null, so this body runs at most once. When a
                // dialog is still assigned from an earlier call without waitandclose, it is reused
                // and no new window opens.
                _logMessages = new BackgroundThreadLogDialog(ref norvoNia, true);
            }

            while (!_logMessages.IsDialogVisible)
            {
                Thread.Sleep(200);
            }
            // These two settings are applied on every run, so a reused dialog picks up the current
            // property values.
            _logMessages.AutoCloseCheckBoxVisible = bShowAutoCloseCheckBox;
            _logMessages.EnableCancelButton = bCancelButtonEnable;
            #endregion

            #region MasterSwitch
            if (interactSwitchType == (int)InteractSwitchType.WriteConfigMasterSwitch)
            {
                // Only the master copy gets the hash separator line before the ordinary dashed
                // separator below.
                _logMessages.AppendLogText("#############################################################################");
                _logMessages.AppendLogText(string.Format(ResourcesGlobal.Text_LogCopyMaster, displayFilename, DeviceName, ipaddress));
                // The master copy is logged here and then continues as an ordinary ReadConfig.
                // Every later branch sees ReadConfig, not the master-switch value.
                interactSwitchType = (int)InteractSwitchType.ReadConfig;
            }
            #endregion

            #region EditAction

            _logMessages.AppendLogText("-----------------------------------------------------------------------------");
            // GetAll is logged as a read, and a master copy already counts as ReadConfig here.
            // Type values not listed get only the separator line.
            if (interactSwitchType == (int)InteractSwitchType.ReadConfig || interactSwitchType == (int)InteractSwitchType.GetAll)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogReadingDevice, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.WriteConfig)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogWritingDevice, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogFirmwareUpdate, DeviceName, ipaddress, firmwareFilename));
            }
            else if (interactSwitchType == (int)InteractSwitchType.DetailedCliConfigRequest)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogReadingCLI, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.RebootCliConfigRequest)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogRebootReadingCLI, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.DefaultCliConfigRequest)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogDefaultReadingCLI, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.ReadLocalLog)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogReadingLocalLog, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.WriteScriptFile)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogWritingScript, DeviceName, ipaddress));
            }
            else if (interactSwitchType == (int)InteractSwitchType.ReadScriptFile)
            {
                _logMessages.AppendLogText(string.Format(RalreTra.Controller.Resources.ResourcesGlobal.Text_LogReadingScript, DeviceName, ipaddress));
            }
            #endregion

            #region PingBlock

            // Only command-line updates check reachability first: 10 pings with a 1000 ms timeout
            // each, stopping at the first reply.
            if (IsCommandLineUpdate)
            {
                bool success = false;
                // The boolean arguments of AppendLogText are newline, bold and red, in that order,
                // as the status handler further down passes them. False here keeps the result on
                // the same line.
                _logMessages.AppendLogText("    Ping Device: ", false);
                for (int i = 0; i < 10; i++) // try ping 10 times
                {
                    success = NscmPing.SimplePing(ipaddress, 1000);
                    if (success)
                    {
                        _logMessages.AppendLogText("ok", true);
                        break;
                    }
                }

                if (!success)
                {
                    // Failures are written as a red detail line followed by a bold red FAILED
                    // line; every failure branch below follows this pattern.
                    _logMessages.AppendLogText("FAILED", true, false, true);
                    _logMessages.AppendLogText("FAILED", true, true, true);
                    returnCode = (int)ReturnCodeType.PingFailed;
                    return false;
                }
            }
            #endregion

            #region authUser

            // These two flags, set by the login below, decide the transport: both false means
            // TFTP, usev3 means SNMPv3, and usescp means SCP.
            bool usev3 = false;
            bool usescp = false;
            String retvals = null;
            if (bAuthUser)
            {
                // Cleared whenever UDP ended with a warning or handed over to another login. It
                // then suppresses the result line that a clean UDP login prints.
                bool bSuccess = true;
                bool showInLogWindow = true;
                // Starts false. It stays false only when this run has no UDP step, or a UDP
                // refusal passes control to SNMPv3 or SCP, and only then can those two blocks run.
                bool CheckFirmware = false;
                // Default retry count and timeout for CheckAccess; discovery lowers both below.
                int TFTP_Retries = 2;
                int TFTP_Timeout = 3000;

                if ((interactSwitchType == (int)InteractSwitchType.GetAll))
                {
                    showInLogWindow = false;
                    // Discovery reuses the ReadConfig path with one UDP retry and a 500 ms
                    // timeout. An unreachable device then fails fast, and its per-step output
                    // stays out of the log window.
                    interactSwitchType = (int)InteractSwitchType.ReadConfig;
                    TFTP_Retries = 1;
                    TFTP_Timeout = 500;
                }
                else if (interactSwitchType == (int)InteractSwitchType.ReadConfig ||
                         interactSwitchType == (int)InteractSwitchType.DetailedCliConfigRequest ||
                         interactSwitchType == (int)InteractSwitchType.RebootCliConfigRequest ||
                         interactSwitchType == (int)InteractSwitchType.DefaultCliConfigRequest)
                {
                    // Read and CLI requests authenticate quietly. Only writes show the UDP access
                    // details in the log window.
                    showInLogWindow = false;
                }

                if (interactSwitchType == (int)InteractSwitchType.ReadLocalLog ||
                    interactSwitchType == (int)InteractSwitchType.DefaultCliConfigRequest ||
                    interactSwitchType == (int)InteractSwitchType.RebootCliConfigRequest ||
                    interactSwitchType == (int)InteractSwitchType.ReadScriptFile ||
                    interactSwitchType == (int)InteractSwitchType.WriteScriptFile)
                {

                    // These requests skip the UDP/SNMPv3 login here and always go over SCP.
                    // CheckFirmware = true keeps the SNMPv3 and SCP blocks below from running.
                    usescp = true;
                    CheckFirmware = true;
                }
                else
                {
                    // Only the three UDP-first modes try UDP; Snmpv3Only and SCPOnly go straight
                    // to their blocks below with CheckFirmware still false.
                    if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly ||
                        norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3 ||
                        norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP)
                    {
                        _logMessages.AppendLogText("    Authenticating User via UDP: ", false);
                        StringBuilder returnmessage = new StringBuilder();
                        try
                        {
                            // The returned text is printed later only on a clean login.
                            // returnmessage is appended without a line break, so that text
                            // continues the same log line.
                            retvals = udp.CheckAccess(ipaddress, TFTP_Timeout, TFTP_Retries, 1000, showInLogWindow, Username, Password, ref returnmessage);
                            _logMessages.AppendLogText(returnmessage.ToString(), false);
                            // CheckFirmware = true marks UDP as settled. The SNMPv3 and SCP
                            // fallback blocks below run only while it is still false.
                            CheckFirmware = true;
                        }
                        catch (UDPResponseTypeAccessAcceptV2Exception e)
                        {
                            // An answer from a V2 device, or one with authentication disabled,
                            // still counts as reached. It is logged as a warning, and the warning
                            // keeps the log window open at the end.
                            CheckFirmware = true;
                            _logMessages.AppendLogText(e.Message, true, true);
                            bSuccess = false;
                            bWarning = true;
                            bWarningsExists = true;
                        }
                        catch (UDPResponseTypeAccessAcceptAuthDisabledException e)
                        {
                            CheckFirmware = true;
                            _logMessages.AppendLogText(e.Message, true, true);
                            bSuccess = false;
                            bWarning = true;
                            bWarningsExists = true;
                        }
                        catch (UDPCheckAccessException)
                        {
                            // For a firmware write, a silent device is only a warning, so the
                            // update can still be attempted. Every other operation stops here with
                            // AuthFailed.
                            if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                            {
                                CheckFirmware = true;
                                _logMessages.AppendLogText("WARNING - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)", true, true);
                                bSuccess = false;
                                bWarning = true;
                                bWarningsExists = true;
                            }
                            else
                            {
                                _logMessages.AppendLogText("FAILED - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)", true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                        }
                        catch (TFTPClientOnlySNMPException ex)
                        {
                            if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly)
                            {
                                _logMessages.AppendLogText(ex.Message, true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                            else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3)
                            {
                                _logMessages.AppendLogText("UDP authentication not allowed. Retrying with SNMPv3 authentication...", true, false, false);
                                // bSuccess = false suppresses the UDP result line. CheckFirmware
                                // stays false, so the SNMPv3 block below takes over.
                                bSuccess = false;
                                bWarning = false;
                                bWarningsExists = false;
                            }
                            else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP)
                            {
                                _logMessages.AppendLogText("FAILED (Switch accepts only SNMP authentication. Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode'", true, false, true);
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                            else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.SCPOnly)
                            {
                                _logMessages.AppendLogText("FAILED (Switch accepts only SNMP authentication. Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode'", true, false, true);
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                        }
                        catch (TFTPClientOnlySCPException ex)
                        {
                            if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly)
                            {
                                _logMessages.AppendLogText(ex.Message, true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                            else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP)
                            {
                                _logMessages.AppendLogText("UDP authentication not allowed. Retrying with SCP authentication...", true, false, false);
                                // CheckFirmware stays false here, so the SCP block below becomes
                                // the login path.
                                bSuccess = false;
                                bWarning = false;
                                bWarningsExists = false;
                            }
                            else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3)
                            {
                                _logMessages.AppendLogText("FAILED (Switch accepts only SCP authentication. Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode')", true, false, true);
                                returnCode = (int)ReturnCodeType.AuthFailed;
                                return false;
                            }
                        }
                        catch (Exception e)
                        {
                            _logMessages.AppendLogText(e.Message, true, false, true);
                            _logMessages.AppendLogText("FAILED", true, true, true);
                            returnCode = (int)ReturnCodeType.AuthFailed;
                            return false;
                        }
                        // retvals holds the text returned by CheckAccess and is printed only when
                        // UDP access succeeded without a warning.
                        if (bSuccess) { _logMessages.AppendLogText(retvals, true); }
                    }

                    // SNMPv3 (only)
                    if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.Snmpv3Only ||
                        (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3 && CheckFirmware == false))
                    {
                        bool bSuccessV3 = false;
                        _logMessages.AppendLogText("    Authenticating User via SNMPv3: ", false);
                        try
                        {
                            // False means the device answered but rejected the credentials. An
                            // exception means no answer at all, and each case gets its own message
                            // below.
                            bSuccessV3 = NEXMANV3SnmpClient.Authentication(ipaddress, Username, Password, showInLogWindow);
                        }
                        catch
                        {
                            _logMessages.AppendLogText("FAILED - No Response: (Device Down) or (SNMPv3 blocked by firewall) or (Manager authentication mode is not set to SNMPv3)", true, false, true);
                            _logMessages.AppendLogText("FAILED", true, true, true);
                            returnCode = (int)ReturnCodeType.AuthFailed;
                            return false;
                        }
                        if (bSuccessV3)
                        {
                            _logMessages.AppendLogText("ok (Local account found)", true);
                            // Selects the SNMPv3 client for the transfer and for the CLI build
                            // step below.
                            usev3 = true;
                        }
                        else
                        {
                            _logMessages.AppendLogText("FAILED (Wrong Name/Password)", true, false, true);
                            _logMessages.AppendLogText("FAILED", true, true, true);
                            returnCode = (int)ReturnCodeType.AuthFailed;
                            return false;
                        }
                    }

                    // SCPv2 (only)
                    if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.SCPOnly ||
                        (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP && CheckFirmware == false))
                    {
                        // SCP login needs a non-empty name and password. This check only rejects
                        // empty values; the credentials are proven by the first SCP transfer.
                        if (Username.ToString() == String.Empty || Password.ToString() == String.Empty)
                        {
                            _logMessages.AppendLogText("FAILED (Empty Username or Password not allowed)", true, false, true);
                            _logMessages.AppendLogText("FAILED", true, true, true);
                            returnCode = (int)ReturnCodeType.AuthFailed;
                            return false;
                        }
                        // No network check happens here. The SCP client chosen below is the first
                        // thing that uses these credentials on the device.
                        usescp = true;
                    }
                }
            }
            #endregion

            // Prepares the CLI, log and script requests before any transfer. The CLI config is
            // built on the device by SNMPv3 or UDP, while SCP requests need no preparation and
            // pass straight through.
            switch (interactSwitchType)
            {
                case (int)InteractSwitchType.DetailedCliConfigRequest:
                case (int)InteractSwitchType.RebootCliConfigRequest:
                case (int)InteractSwitchType.DefaultCliConfigRequest:
                case (int)InteractSwitchType.ReadLocalLog:
                case (int)InteractSwitchType.ReadScriptFile:
                case (int)InteractSwitchType.WriteScriptFile:
                    {
                        // Of the SCP-group requests, only DetailedCliConfigRequest and
                        // WriteScriptFile reach this SNMPv3 build step, and only after an SNMPv3
                        // login.
                        if (usev3 && interactSwitchType != (int)InteractSwitchType.ReadLocalLog &&
                            interactSwitchType != (int)InteractSwitchType.RebootCliConfigRequest &&
                            interactSwitchType != (int)InteractSwitchType.DefaultCliConfigRequest &&
                            interactSwitchType != (int)InteractSwitchType.ReadScriptFile)
                        {
                            _logMessages.AppendLogText("    Building Configuration via SNMPv3: ", false);

                            try
                            {
                                // A Default_CLI_Config_V5 request asks the device for its backup
                                // config object. Any other type asks it to build the CLI config.
                                NEXMANV3SnmpClient.NEXMANV3OID oid = CLIConfigRequestType == UDP_Request.request_type_Type.Default_CLI_Config_V5 ?
                                    NEXMANV3SnmpClient.NEXMANV3OID.BackupConfig : NEXMANV3SnmpClient.NEXMANV3OID.BuildCliConfig;

                                // A false result means the device did not confirm the build and
                                // ends as CliTimeout, the same code an exception gets.
                                if (NEXMANV3SnmpClient.RequestBuildCliConfig(ipaddress, username, password, oid, ref _logMessages))
                                {
                                    _logMessages.AppendLogText("ok", true);
                                }
                                else
                                {
                                    _logMessages.AppendLogText("FAILED (No response from Device: Please retry later)", true, false, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.CliTimeout;
                                    return false;
                                }
                            }
                            catch (ClientExeptionUserAbort)
                            {
                                _logMessages.AppendLogText("  User Abort", true, false, true);
                                returnCode = (int)ReturnCodeType.UserCanceled;
                                return false;
                            }
                            catch (Exception e)
                            {
                                _logMessages.AppendLogText(e.Message, true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.CliTimeout;
                                return false;
                            }
                        }
                        else if (!usescp)
                        {
                            if (interactSwitchType == (int)InteractSwitchType.ReadLocalLog)
                            {
                                _logMessages.AppendLogText("FAILED (Reading Local-Log not possible because switch is not set to manager authentication mode SCP)", true, true, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.LocalLog;
                                return false;
                            }
                            else if (interactSwitchType == (int)InteractSwitchType.DefaultCliConfigRequest)
                            {
                                _logMessages.AppendLogText("FAILED (Reading Default CLI Config not possible because switch is not set to manager authentication mode SCP)", true, true, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.LocalLog;
                                return false;
                            }
                            else if (interactSwitchType == (int)InteractSwitchType.RebootCliConfigRequest)
                            {
                                _logMessages.AppendLogText("FAILED (Reading Reboot CLI Config not possible because switch is not set to manager authentication mode SCP)", true, true, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.LocalLog;
                                return false;
                            }
                            else if (interactSwitchType == (int)InteractSwitchType.ReadScriptFile)
                            {
                                _logMessages.AppendLogText("FAILED (Reading Script File not possible because switch is not set to manager authentication mode SCP)", true, true, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.LocalLog;
                                return false;
                            }
                            _logMessages.AppendLogText("    Building Configuration via UDP: ", false);
                            // A separate UDP client with the standard parameters is used for the
                            // build request; the login client above is left as it is.
                            NscmUDPClient udpclient = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine,
                            TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
                            try
                            {
                                // Allows 20 for the CLI-config build request. A false result means
                                // the device refused or is busy; an exception means no answer.
                                if (udpclient.RequestCLIConfig(ipaddress, 20, CLIConfigRequestType))
                                {
                                    _logMessages.AppendLogText("ok", true);
                                }
                                else
                                {
                                    _logMessages.AppendLogText("FAILED (Device busy or reading CLI-Config not supported by Device)", true, true, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.CliConfigNotAvailable;
                                    return false;
                                }
                            }
                            catch
                            {
                                _logMessages.AppendLogText("FAILED (No Response: Reading CLI-Config not supported by Device)", true, true, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.CliTimeout;
                                return false;
                            }
                        }
                        // With SCP in use, nothing is prepared here; the SCP request itself is
                        // done by Get further down.
                        break;
                    }
            }

            // Short pauses like this one separate the protocol steps throughout the method.
            Thread.Sleep(100);

            // The transport follows from the login: TFTP when neither SNMPv3 nor SCP was chosen,
            // SNMPv3 next, and SCP otherwise. SCP takes precedence when both flags are set.
            if (!usev3 && !usescp)
            {
                tftClient = new TFTPClient(ipaddress);
            }
            else if (!usescp)
            {
                tftClient = new NEXMANV3SnmpClient(ipaddress, username, password);
            }
            else
            {
                tftClient = new SCPClient(ipaddress, username, password, CurrentFirmwareVersion);
                // The SCP client gets the schedule string. Together with the check further down, a
                // non-null Time_scheduled is only honoured over SCP.
                tftClient.SingleAction = true;
                tftClient.Updatetime = time_scheduled;
            }

            // Config writes don't forward the client's status messages. For every other operation,
            // client progress text goes straight into the log window.
            if (interactSwitchType != (int)InteractSwitchType.WriteConfig)
            {
                tftClient.StatusMessageReceivedEvent += delegate(NetClientDataReceivedEventArgs args)
                {
                    // The null check is needed because this handler may fire after the dialog is
                    // closed and the field is set to null.
                    _logMessages?.AppendLogText(args.Message, args.Newline, args.Bold, args.Red);
                };
            }

            // The retry count is passed to the client itself. It is separate from the 10-attempt
            // loop around Put below.
            tftClient.RetriesSending = tftClientRetries;
            // Picks the transfer object and local file. Every type except the firmware write uses
            // filename. For read-only types the request set here is not sent, because it is chosen
            // again before Get.
            if (interactSwitchType == (int)InteractSwitchType.DetailedCliConfigRequest)
            {
                remoteRequests = RemoteRequests.FALSE;
                tftClient.LocalFile = filename;
            }
            else if (interactSwitchType == (int)InteractSwitchType.RebootCliConfigRequest)
            {
                remoteRequests = RemoteRequests.RebootCliCfg;
                tftClient.LocalFile = filename;
            }
            else if (interactSwitchType == (int)InteractSwitchType.DefaultCliConfigRequest)
            {
                remoteRequests = RemoteRequests.DefaultCliCfg;
                tftClient.LocalFile = filename;
            }
            else if (interactSwitchType == (int)InteractSwitchType.ReadLocalLog)
            {
                remoteRequests = RemoteRequests.LocalLog;
                tftClient.LocalFile = filename;

            }
            else if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
            {
                tftClient.LocalFile = firmwareFilename;
                FileInfo fi = new FileInfo(firmwareFilename);
                // The image type is chosen by file name. A "giga-" prefix takes precedence over
                // the .img extension, and anything else is a plain download.
                if (fi.Name.ToLower().StartsWith("giga-"))
                {
                    remoteRequests = RemoteRequests.ImagNES;
                }
                else if (fi.Extension.ToLower().Equals(".img"))
                {
                    remoteRequests = RemoteRequests.ImagSW;
                }
                else
                {
                    remoteRequests = RemoteRequests.Download;
                }
            }
            else if (interactSwitchType == (int)InteractSwitchType.ReadScriptFile)
            {
                remoteRequests = RemoteRequests.ScriptFile;
                tftClient.LocalFile = filename;
            }
            else if (interactSwitchType == (int)InteractSwitchType.WriteScriptFile)
            {
                remoteRequests = RemoteRequests.Configfile;
                tftClient.LocalFile = filename;
            }
            else
            {
                remoteRequests = RemoteRequests.Upload;
                tftClient.LocalFile = filename;
            }

            // Start time for the transfer duration printed after a firmware Put; it is reset later
            // to time the reboot.
            DateTime d1 = DateTime.Now;


            // Read-only operations skip the whole write, flash and activation phase and go
            // straight to reading back.
            switch (interactSwitchType)
            {
                case (int)InteractSwitchType.ReadConfig:
                    break;
                case (int)InteractSwitchType.DetailedCliConfigRequest:
                    break;
                case (int)InteractSwitchType.DefaultCliConfigRequest:
                    break;
                case (int)InteractSwitchType.RebootCliConfigRequest:
                    break;
                case (int)InteractSwitchType.ReadLocalLog:
                    break;
                case (int)InteractSwitchType.ReadScriptFile:
                    break;
                // Every type not listed above takes the write path: transfer, wait for the device,
                // second login and possibly a new client.
                default:
                    {
                        #region Transfer-Start

                        // Only the log line uses this text. It checks SNMPv3 first, while the
                        // client choice above checks SCP first.
                        string protocol;
                        if (usev3)
                        {
                            protocol = "SNMPV3";
                        }
                        else if (usescp)
                        {
                            protocol = "SCP";
                        }
                        else
                        {
                            protocol = "TFTP";
                        }

                        // A scheduled firmware update is only supported over SCP. Other transports
                        // stop before anything is sent.
                        if (!usescp && Time_scheduled != null)
                        {
                            _logMessages.AppendLogText("    Time scheduled firmware update not possible because switch is not set to manager authentication mode SCP", true, false, true);
                            _logMessages.AppendLogText("FAILED", true, true, true);
                            returnCode = (int)ReturnCodeType.Scheduled_Update;
                            return false;
                        }


                        // Every write other than a script file or WriteConfig is labelled as
                        // firmware here.
                        if (interactSwitchType == (int)InteractSwitchType.WriteScriptFile)
                        {
                            _logMessages.AppendLogText(string.Format("    Writing Script File via {0}: ", protocol), false);
                        }
                        else
                        {
                            _logMessages.AppendLogText(string.Format("    Writing {0} via {1}: ", (interactSwitchType == (int) InteractSwitchType.WriteConfig ? "Config" : "firmware"), protocol), false);
                        }
                        
                        // Try 10 times
                        for (int i = 0; i < 10; i++)
                        {
                            // Only an exception reaching the general Exception handler causes
                            // another attempt. Success breaks out, and every other handler returns
                            // at once, so at most 10 Put calls are made with no pause between
                            // them.
                            try
                            {
                                // A new source per attempt; its token gates the start of the task
                                // and is also handed to Put, so cancelling it reaches the running
                                // transfer.
                                var tokenSource = new CancellationTokenSource();
                                // Put runs on a worker task so this thread can poll the log
                                // dialog's cancel flag every 200 ms.
                                var task = Task.Factory.StartNew(() =>
                                {
                                    tftClient.Put(remoteRequests, tokenSource);

                                }, tokenSource.Token);

                                // The worker task is polled every 200 ms instead of waited on, so
                                // the cancel flag of the log dialog can be acted on while Put
                                // runs.
                                var taskDone = false;
                                while (!taskDone)
                                {
                                    Thread.Sleep(200);
                                    // On cancel, the token is signalled and the client is killed
                                    // so the blocked Put returns. The wait then lets the task
                                    // finish before its state is checked.
                                    if (_logMessages.IsCanceled)
                                    {
                                        tokenSource.Cancel();
                                        tftClient.Kill();
                                        task.Wait();
                                    }

                                    // Task.IsCompleted is also true for faulted and canceled
                                    // tasks. A faulted task therefore sets taskDone here and is
                                    // still rethrown by the check below in the same pass.
                                    if (task.IsCanceled || task.IsCompleted)
                                    {
                                        taskDone = true;
                                    }

                                    if (task.IsFaulted)
                                    {
                                        // A faulted task rethrows its AggregateException. It is
                                        // handled by the AggregateException catch below and is not
                                        // retried.
                                        throw task.Exception;
                                    }
                                }
                            }
                            catch (AggregateException e)
                            {
                                // If every inner exception is a cancellation, the fault counts as
                                // a user abort. Otherwise each inner exception is written to the
                                // NLog log, and the first message is shown.
                                if (e.InnerExceptions.Any(t => !(t is TaskCanceledException)))
                                {
                                    Logger.Error("[InteractSwitch]DoInteractSwitch failed (AggregateException).\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}",
                                        e.Message, e.Source, e.StackTrace);

                                    for (int j = 0; j < e.InnerExceptions.Count; j++)
                                    {
                                        Logger.Error("\r\n-------------------------------------------------\r\n{0}", e.InnerExceptions[j].ToString());
                                    }
                                    // Shows the first inner exception's message, while the NLog
                                    // entries above record every inner exception in full.
                                    _logMessages.AppendLogText(e.InnerException.Message, true, false, true);
                                }
                                else
                                {
                                    _logMessages.AppendLogText("  User Abort", true, false, true);
                                }
                                // Both a real fault and a user abort through this handler end as
                                // TFTPFailed, not UserCanceled.
                                returnCode = (int)ReturnCodeType.TFTPFailed;
                                return false;
                            }
                            catch (TaskCanceledException)
                            {
                                // This handler and the two after it give an unwrapped cancel or
                                // abort the same result as a cancelled aggregate: User Abort in
                                // the log and TFTPFailed.
                                _logMessages.AppendLogText("  User Abort", true, false, true);
                                returnCode = (int)ReturnCodeType.TFTPFailed;
                                return false;
                            }
                            catch (OperationCanceledException)
                            {
                                _logMessages.AppendLogText("  User Abort", true, false, true);
                                returnCode = (int)ReturnCodeType.TFTPFailed;
                                return false;
                            }
                            catch (ClientExeptionUserAbort)
                            {
                                _logMessages.AppendLogText("  User Abort", true, false, true);
                                returnCode = (int)ReturnCodeType.TFTPFailed;
                                return false;
                            }
                            catch (TFTP_Client_Exception ex)
                            {
                                // Client errors end the run at once without another attempt, with
                                // the client's message above the FAILED line.
                                _logMessages.AppendLogText(ex.Message, true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.TFTPFailed;
                                return false;
                            }
                            catch (ClientException ex)
                            {
                                _logMessages.AppendLogText(ex.Message, true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.TFTPFailed;
                                return false;
                            }
                            catch (SocketException)
                            {
                                // A dropped connection is the only transfer failure reported as
                                // SSHError.
                                _logMessages.AppendLogText("Connection lost", true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.SSHError;
                                return false;
                            }
                            catch (Exception)
                            {
                                // On the last attempt, the message depends on the transport. For
                                // SCP the client's own error text is shown, and returnCode is left
                                // unchanged.
                                if (i == 9)
                                {
                                    if (!usescp)
                                    {
                                        _logMessages.AppendLogText(ResourcesGlobal.ErrorTransferBroken, true, false, true);
                                        _logMessages.AppendLogText("FAILED", true, true, true);
                                        returnCode = (int)ReturnCodeType.TFTPFailed;
                                        return false;
                                    }
                                    else
                                    {
                                        _logMessages.AppendLogText(tftClient.Error, true, false, true);
                                        _logMessages.AppendLogText("FAILED", true, true, true);
                                        return false;
                                    }
                                }

                                // Any unexpected exception before the tenth attempt is retried
                                // silently, with nothing written to the log.
                                continue;
                            }
                            // Reached only after Put returned without an exception, so no further
                            // attempt is made.
                            break;
                        }

                        // SCP reports failure through its Error string rather than an exception.
                        // Anything other than "ok" ends the operation here.
                        if (usescp && (tftClient.Error != "ok"))
                        {
                            _logMessages.AppendLogText(tftClient.Error, true, false, true);
                            // After a user cancel, only the client's Error text is shown, without
                            // the FAILED line.
                            if (!_logMessages.IsCanceled)
                            {
                                _logMessages.AppendLogText("FAILED", true, true, true);
                            }
                            return false;
                        }

                        // A firmware Put used the image path. LocalFile is pointed back at the
                        // config file so that the later Get writes the read-back config there.
                        tftClient.LocalFile = filename;
                        #endregion
                        #region Transfer Successful

                        if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                        {
                            FileInfo fileInfo = new FileInfo(firmwareFilename);
                            // The "#" format rounds and prints zero as empty: 12.4 seconds shows
                            // as "12 secs", and 0.3 seconds as " secs".
                            _logMessages.AppendLogText(string.Format(" ok <{0} bytes in {1} secs>",
                                fileInfo.Length, (DateTime.Now - d1).TotalSeconds.ToString("#")), true);
                            // Later SCP clients in this run are built with this version, as if the
                            // device already runs the new image.
                            CurrentFirmwareVersion = Checks.ReadFirmwareVersionFromImageFile(firmwareFilename);
                        }
                        else
                        {
                            _logMessages.AppendLogText(" ok", true);
                        }
                        Thread.Sleep(100);
                        #endregion

                        #region No Backreading after write

                        // With NoGetAndCheckAfterWrite set, a config write ends right after the
                        // transfer. No activation wait, no read-back and no verify happen.
                        if (interactSwitchType == (int)InteractSwitchType.WriteConfig
                            || interactSwitchType == (int)InteractSwitchType.WriteConfigMasterSwitch)
                        {
                            if (NoGetAndCheckAfterWrite)
                            {
                                // NoGetAndCheckAfterWrite is already true here, so the choice of
                                // message depends only on SuppressBackReadingOfConfig.
                                if (SuppressBackReadingOfConfig && NoGetAndCheckAfterWrite)
                                {
                                    _logMessages.AppendLogText("    Don't wait for activation of new Config.", true);
                                }
                                else
                                {
                                    _logMessages.AppendLogText("    No check of activating.", true);
                                }
                                _logMessages.AppendLogText("Success");
                                // Same end-of-run sequence as the two other successful exits: save
                                // the log, enable closing, then wait.
                                if (waitandclose)
                                {
                                    _logMessages.SaveLogMessage(norvoNia.globalLogfile);
                                    _logMessages.EnableCloseButton = true;
                                    // Keep the window open when warnings exist
                                    if (_logMessages.AutoCloseWindow && !(bWarning && waitWarnings))
                                    {
                                        _logMessages.IsCanceled = true;
                                    }
                                    // Waits until IsCanceled is true, set either by the auto-close
                                    // line above or from outside this thread.
                                    while (!_logMessages.IsCanceled)
                                    {
                                        Thread.Sleep(200);
                                    }
                                    _logMessages.Close();
                                    // Dropping the dialog makes the next call on this object
                                    // create a new window.
                                    _logMessages = null;
                                }
                                returnCode = (int)ReturnCodeType.OK;
                                return true;
                            }
                        }

                        #endregion

                        // d1 is restarted so the minute counter in the state loop measures the
                        // flash and reboot time, not the transfer time.
                        d1 = DateTime.Now;
                        DateTime d2;
                        #region Flashing

                        if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                        {
                            // Image size in bytes drives the reboot estimate below.
                            FileInfo fileInfo = new FileInfo(firmwareFilename);

                            int waitTimeForReboot;
                            // Expected reboot time in minutes, at 2.5 MB of image per minute,
                            // rounded half away from zero. For example, a 25,000,000-byte image
                            // gives 25 / 2.5 = 10 minutes, and a 3,750,000-byte image gives 1.5,
                            // which rounds to 2.
                            int expWaitTimeForReboot = (int)Math.Round(fileInfo.Length / 1000f / 1000f / 2.5f, MidpointRounding.AwayFromZero);

                            // The exported waitTimeForReboot gets incremented if the device runs under hardware 5. The
                            // incremented waitTimeForReboot is finally returned and logged.
                            waitTimeForReboot = expWaitTimeForReboot;

                            string swFirmware;
                            // A .swu image is taken as HW5 without reading the file. Other images
                            // are parsed for their management firmware string.
                            if (Path.GetExtension(firmwareFilename) == ".swu")
                            {
                                swFirmware = "HW5";
                            }
                            else
                            {
                                // Reads the management firmware string from the image file; it is
                                // searched for the HW5 marker below.
                                swFirmware = Checks.ReadFullMgmtFirmwareFromImageFile(firmwareFilename);
                            }
                            // An image whose management firmware can't be read (empty string) is
                            // handled like HW5. Both get four times the expected time, so a
                            // 10-minute estimate becomes a 40-minute deadline.
                            if (swFirmware.ToUpper().Contains("HW5") || String.IsNullOrEmpty(swFirmware))
                            {
                                waitTimeForReboot = expWaitTimeForReboot * 4;
                            }

                            // The configured minimum is a floor. A small image never gets a
                            // shorter deadline than maxWaitAfterFirmwareWrite minutes.
                            if (waitTimeForReboot < norvoNia.maxWaitAfterFirmwareWrite)
                            {
                                waitTimeForReboot = norvoNia.maxWaitAfterFirmwareWrite;
                            }

                            // d2 is the absolute deadline for the device to answer again after
                            // flashing. The state loop below stops polling once it passes.
                            d2 = DateTime.Now.AddMinutes(waitTimeForReboot);

                            // With NoGetAndCheckAfterWrite set, no wait message is written,
                            // because the run ends once flashing starts.
                            if (!NoGetAndCheckAfterWrite)
                            {
                                // The message shows a range only when the HW5 factor or the
                                // configured floor raised the wait above the plain estimate.
                                if (waitTimeForReboot > expWaitTimeForReboot)
                                {
                                    // For a 1,000,000-byte image without the HW5 marker, the
                                    // estimate is 0.4, which rounds to 0. With
                                    // maxWaitAfterFirmwareWrite at 5, the message reads "from 0 up
                                    // to 5 minutes".
                                    _logMessages.AppendLogText("    Flashing firmware and rebooting Device (can take from " + expWaitTimeForReboot.ToString() + " up to " + waitTimeForReboot.ToString() + " minutes): ", false);
                                }
                                else
                                {
                                    _logMessages.AppendLogText("    Flashing firmware and rebooting Device (can take up to " + waitTimeForReboot.ToString() + " minutes): ", false);
                                }
                            }
                        }
                        else
                        {
                            // Non-firmware writes use maxWaitAfterWrite, which is added as
                            // seconds. The firmware deadline above uses minutes.
                            d2 = DateTime.Now.AddSeconds(norvoNia.maxWaitAfterWrite);
                        }
                        #endregion

                        // Write new IP
                        if ((interactSwitchType == (int)InteractSwitchType.WriteConfig) && bWriteNewIPAddress &&
                            (ipaddress.ToString() != Resources.FixedIPAddress))
                        {
                            // Logged only when the address really changes. From here on ipaddress
                            // holds the new address, so the polling, the second login and the
                            // read-back all go to it.
                            _logMessages.AppendLogText("    IP Address changed from " + ipaddress?.ToString() + " to " + newIPAddress?.ToString(), true);
                            ipaddress = newIPAddress;
                            // The transfer client is pointed at the new address too, so a Get on
                            // the unchanged client reaches the device under its new address.
                            tftClient.Server = newIPAddress;
                        }

                        #region Flashing successful
                        // A firmware write without back-checking ends here once the transfer has
                        // started the flash. The device's reboot is not awaited.
                        if ((interactSwitchType == (int)InteractSwitchType.WriteFirmware) && NoGetAndCheckAfterWrite)
                        {
                            // Unlike the config case, the transfer has already succeeded and the
                            // deadline has been computed, but nothing waits on it.
                            _logMessages.AppendLogText("    Flashing firmware and rebooting Device has been started: Don't wait for reboot to be finished. ", true);
                            _logMessages.AppendLogText("Success");
                            if (waitandclose)
                            {
                                _logMessages.SaveLogMessage(norvoNia.globalLogfile);
                                _logMessages.EnableCloseButton = true;
                                // Keep the window open when warnings exist
                                if (_logMessages.AutoCloseWindow && !(bWarning && waitWarnings))
                                {
                                    _logMessages.IsCanceled = true;
                                }
                                while (!_logMessages.IsCanceled)
                                {
                                    Thread.Sleep(200);
                                }
                                _logMessages.Close();
                                _logMessages = null;
                            }
                            returnCode = (int)ReturnCodeType.OK;
                            return true;
                        }
                        #endregion

                        // Only config-style writes print the activation line and pause a second;
                        // firmware and script writes skip it.
                        switch (interactSwitchType)
                        {
                            case (int)InteractSwitchType.WriteFirmware:
                                break;
                            case (int)InteractSwitchType.WriteScriptFile:
                                break;
                            default:
                                _logMessages.AppendLogText("    Activating new Config: ", false);
                                Thread.Sleep(1000);
                                break;
                        }

                        DateTime dt;
                        if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                        {
                            // Gives the device 10 seconds after a firmware transfer before polling
                            // starts. Cancel is checked once per second.
                            dt = DateTime.Now.AddSeconds(10);
                            while (DateTime.Now < dt)
                            {
                                // Cancel is honoured here as UserCanceled, unlike a cancel during
                                // Put.
                                if (LogDialog.IsCanceled)
                                {
                                    _logMessages.AppendLogText("User Abort", true, false, true);
                                    returnCode = (int)ReturnCodeType.UserCanceled;
                                    return false;
                                }
                                Thread.Sleep(1000);
                            }
                        }

                        // A script file write skips the reachability wait entirely and goes on to
                        // the second login.
                        if (interactSwitchType != (int)InteractSwitchType.WriteScriptFile)
                        {
                            // Stays true only if the ping or state loop below confirms the device
                            // answers; any failure or deadline leaves it false.
                            bool success = true;

                            try
                            {
                                #region Ping

                                // For V2 checksum firmware, reachability is checked by ping only,
                                // up to NscmPing.Retries times. The state-flag checks are V3-only.
                                if (bCheckSumV2) // Firmware V2
                                {
                                    // The ping loop has no deadline and no cancel check, and stops
                                    // at the first reply.
                                    for (int i = 0; i < NscmPing.Retries; i++) // try Ping 
                                    {
                                        success = NscmPing.Ping(ipaddress);
                                        if (success)
                                            break;
                                    }

                                }
                                #endregion
                                // Firmware V3
                                else
                                {

                                    // The per-call deadline for GetState is 10 seconds. The outer
                                    // loop keeps calling it until success, d2, or cancel.
                                    DateTime endGetState = DateTime.Now.AddSeconds(10);
                                    // Duration at the last printed minute mark; starting at zero
                                    // keeps minute 0 from being printed.
                                    TimeSpan timeBack2PositionOne = TimeSpan.Zero;
                                    while (true)
                                    {
                                        UDP_Response_State state = null;
                                        try
                                        {
                                            // The state answer tells the device's condition after
                                            // the write. Any exception counts as no answer and the
                                            // loop keeps polling until d2.
                                            state = udp.GetState(ipaddress, 2000, 100, 1000, endGetState);
                                            // The device counts as back once it answers with bit
                                            // 0x40 of status_flags clear.
                                            success = (state != null) && !Checks.IsInBit((uint)state.status_flags, 0x40u);
                                        }
                                        catch
                                        {
                                            success = false;
                                        }

                                        // Bit 0x10 on an answering device means the new config was
                                        // refused over its passwords. No retry helps, so the
                                        // operation ends as AuthFailed.
                                        if (success && Checks.IsInBit((uint)state.status_flags, 0x10u))
                                        {
                                            _logMessages.AppendLogText("FAILED (New Config rejected because new Admin or User Password was unsecure)", true, false, true);
                                            _logMessages.AppendLogText("FAILED", true, true, true);
                                            returnCode = (int)ReturnCodeType.AuthFailed;
                                            return false;
                                        }

                                        if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                                        {
                                            TimeSpan temp = DateTime.Now - d1;
                                            // Progress is printed once per new whole minute since
                                            // d1. Up to minute 1 it prints as "N min"; after that,
                                            // as "| N". A zero minute formats as an empty string.
                                            if (temp.Minutes > timeBack2PositionOne.Minutes)
                                            {
                                                // Example: after 1 min 5 s the log gets " 1 min ",
                                                // after 2 min 3 s "| 2 ", and later "| 3 ", building
                                                // a line such as " 1 min | 2 | 3 ".
                                                timeBack2PositionOne = (DateTime.Now - d1);
                                                if (timeBack2PositionOne.Minutes <= 1)
                                                {
                                                    _logMessages.AppendLogText(" " + timeBack2PositionOne.Minutes.ToString("#") + " min ", false);
                                                }
                                                else
                                                {
                                                    _logMessages.AppendLogText("| " + timeBack2PositionOne.Minutes.ToString("#") + " ", false);
                                                }
                                            }
                                        }

                                        // The loop ends on an answer with bit 0x40 clear, on
                                        // reaching the d2 deadline, or on cancel. Reaching d2
                                        // without an answer leaves success false.
                                        if (success || DateTime.Now >= d2 || LogDialog.IsCanceled)
                                        {
                                            break;
                                        }
                                        Thread.Sleep(1000);
                                    }
                                    // Cancel is checked after the loop ends, so it wins even if
                                    // the device answered in the same pass.
                                    if (LogDialog.IsCanceled)
                                    {
                                        _logMessages.AppendLogText("User Abort", true, false, true);
                                        returnCode = (int)ReturnCodeType.UserCanceled;
                                        return false;
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception outside the inner state call, including from the
                                // ping path, counts as no answer.
                                success = false;
                            }

                            // Both a ping that never answered and a state loop that hit d2 end
                            // here as PingFailed.
                            if (!success)
                            {
                                _logMessages.AppendLogText("FAILED (No response: Please check network connection)", true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.PingFailed;
                                return false;
                            }

                            if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                            {
                                // Waits about 5 more seconds after the device answers before it is
                                // logged in again and read back. Cancel is checked every second.
                                for (int i = 0; i < 5; i++)
                                {
                                    if (LogDialog.IsCanceled)
                                    {
                                        _logMessages.AppendLogText("User Abort", true, false, true);
                                        returnCode = (int)ReturnCodeType.UserCanceled;
                                        return false;
                                    }
                                    Thread.Sleep(999);
                                }
                            }
                            if ((interactSwitchType == (int)InteractSwitchType.WriteFirmware) && !NoGetAndCheckAfterWrite)
                            {
                                TimeSpan timeSpan = DateTime.Now - d1;
                                // Both parts use "#", so a zero minute or second value prints as
                                // empty, for example "| ok < min, 7 secs>".
                                _logMessages.AppendLogText(string.Format("| ok <{0} min, {1} secs>", timeSpan.Minutes.ToString("#"), timeSpan.Seconds.ToString("#")), true);
                            }
                            else
                            {
                                _logMessages.AppendLogText("ok", true);
                            }
                        }

                        Thread.Sleep(100);

                        #region Change Password

                        // The second login decides which transport the read-back uses. A device
                        // that rebooted or now holds new credentials may need a different client
                        // than the one that did the transfer.
                        if (bAuthUser)
                        {
                            bool success1 = true;
                            // Receives the text from the second UDP CheckAccess, printed only on a
                            // clean login.
                            var firmVersion = string.Empty;
                            bool showInLogWindow = true;
                            // After a credential change, the SNMPv3 login below must use the new
                            // account, because the written config now holds it. The UDP check
                            // still uses the current Username and Password.
                            string username1 = (bChangeAfterWrite ? NewUsername : Username);
                            string password1 = (bChangeAfterWrite ? NewPassword : Password);

                            // Transport flags of the second login. Comparing them with usev3 and
                            // usescp decides below whether a new client is built.
                            bool change3 = false;
                            bool changescp = false;
                            bool CheckFirmware = false;

                            if (interactSwitchType == (int)InteractSwitchType.ReadConfig)
                            {
                                showInLogWindow = false;
                            }

                            if (interactSwitchType == (int)InteractSwitchType.ReadScriptFile ||
                                interactSwitchType == (int)InteractSwitchType.WriteScriptFile)
                            {
                                // Script files always continue over SCP, so no new login is done
                                // here.
                                usescp = true; changescp = true; CheckFirmware = true;
                            }
                            else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly ||
                                     norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3 ||
                                     norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP)
                            {
                                // The handlers of this second UDP login give the same warnings,
                                // fallbacks and AuthFailed results as the first login.
                                _logMessages.AppendLogText("    Authenticating User via UDP: ", false);
                                StringBuilder returnmessage = new StringBuilder();
                                try
                                {
                                    // Allows 10 retries with a 3000 ms timeout. This is wider than
                                    // the first login because the device may have just rebooted.
                                    firmVersion = udp.CheckAccess(ipaddress, 3000, 10, 1000, showInLogWindow, Username, Password, ref returnmessage);
                                    _logMessages.AppendLogText(returnmessage.ToString(), false);
                                    CheckFirmware = true;
                                }
                                catch (UDPResponseTypeAccessAcceptV2Exception e)
                                {
                                    CheckFirmware = true;
                                    _logMessages.AppendLogText(e.Message, true, true);
                                    success1 = false;
                                    bWarning = true;
                                    bWarningsExists = true;
                                }
                                catch (UDPResponseTypeAccessAcceptAuthDisabledException ex)
                                {
                                    CheckFirmware = true;
                                    _logMessages.AppendLogText(ex.Message, true, true);
                                    success1 = false;
                                    bWarning = true;
                                    bWarningsExists = true;
                                }
                                catch (UDPCheckAccessException)
                                {
                                    if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                                    {
                                        CheckFirmware = true;
                                        _logMessages.AppendLogText("WARNING - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)", true, true);
                                        success1 = false;
                                        bWarning = true;
                                        bWarningsExists = true;
                                    }
                                    else
                                    {
                                        _logMessages.AppendLogText("FAILED - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)", true, false, true);
                                        _logMessages.AppendLogText("FAILED", true, true, true);
                                        returnCode = (int)ReturnCodeType.AuthFailed;
                                        return false;
                                    }
                                }
                                catch (TFTPClientOnlySNMPException ex)
                                {
                                    if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly)
                                    {
                                        _logMessages.AppendLogText(ex.Message, true, false, true);
                                        _logMessages.AppendLogText("FAILED", true, true, true);
                                        returnCode = (int)ReturnCodeType.AuthFailed;
                                        return false;
                                    }
                                    else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3)
                                    {
                                        _logMessages.AppendLogText("UDP authentication not allowed. Retrying with SNMPv3 authentication...", true, false, false);
                                        success1 = false;
                                        bWarning = false;
                                        bWarningsExists = false;
                                    }
                                    else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP)
                                    {
                                        _logMessages.AppendLogText("FAILED (Switch accepts only SCP authentication. Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode'", true, false, true);
                                        returnCode = (int)ReturnCodeType.AuthFailed;
                                        return false;
                                    }
                                }
                                catch (TFTPClientOnlySCPException ex)
                                {
                                    if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpOnly)
                                    {
                                        _logMessages.AppendLogText(ex.Message, true, false, true);
                                        _logMessages.AppendLogText("FAILED", true, true, true);
                                        returnCode = (int)ReturnCodeType.AuthFailed;
                                        return false;
                                    }
                                    else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP)
                                    {
                                        _logMessages.AppendLogText("UDP authentication not allowed. Retrying with SCP authentication...", true, false, false);
                                        success1 = false;
                                        bWarning = false;
                                        bWarningsExists = false;
                                    }
                                    else if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3)
                                    {
                                        _logMessages.AppendLogText("FAILED (Switch accepts only SCP authentication.  Please select menu 'Edit > Preferences > Access' and configure correct 'Manager access mode')", true, false, true);
                                        returnCode = (int)ReturnCodeType.AuthFailed;
                                        return false;
                                    }
                                }
                                catch (Exception e)
                                {
                                    _logMessages.AppendLogText(e.Message, true, false, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.AuthFailed;
                                    return false;
                                }
                                if (success1) { _logMessages.AppendLogText(firmVersion, true); }
                            }

                            // SNMPv3 (only)
                            if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.Snmpv3Only ||
                                (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3 && CheckFirmware == false))
                            {
                                bool success3;

                                _logMessages.AppendLogText("    Authenticating User via SNMPv3: ", false);
                                try
                                {
                                    // Uses username1 and password1, so after a credential change
                                    // the SNMPv3 check proves the new account exists on the
                                    // device.
                                    success3 = NEXMANV3SnmpClient.Authentication(ipaddress, username1, password1, showInLogWindow);
                                }
                                catch
                                {
                                    _logMessages.AppendLogText("FAILED - No Response: (Device Down) or (SNMPv3 blocked by firewall) or (Manager authentication mode is not set to SNMPv3)", true, false, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.AuthFailed;
                                    return false;
                                }
                                if (success3)
                                {
                                    _logMessages.AppendLogText("ok (Local account found)", true);
                                    change3 = true;
                                }
                                else
                                {
                                    _logMessages.AppendLogText("FAILED (Wrong Name/Password)", true, false, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.AuthFailed;
                                    return false;
                                }
                            }

                            // SCPv2 (only)
                            if (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.SCPOnly ||
                                (norvoNia.managerAccessMode == NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP && CheckFirmware == false))
                            {
                                bool bChangeSCP = false;
                                try
                                {
                                    // The SCP check uses the current Username and Password, which
                                    // the swap below has not changed yet.
                                    var client = new SCPClient(ipaddress, Username, Password, CurrentFirmwareVersion);
                                    client.SingleAction = true; 
                                    // Any exception here leaves bChangeSCP false and is reported
                                    // below as no response.
                                    bChangeSCP = client.CheckAccess();
                                }
                                catch (Exception) { }

                                // Any failure, including an exception swallowed above, ends the
                                // run as AuthFailed.
                                if (bChangeSCP)
                                {
                                    changescp = true;
                                }
                                else
                                {
                                    _logMessages.AppendLogText("FAILED - No Response: (Device Down) or (SCP blocked by firewall) or (Manager authentication mode is not set to SCP)", true, false, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.AuthFailed;
                                    return false;
                                }
                            }

                            // Change username && password
                            if (bChangeAfterWrite)
                            {
                                // Saves the original login and makes the new credentials current,
                                // so the rebuilt client and the read-back use them; they are
                                // swapped back after Get.
                                Save_username = Username;
                                Save_password = Password;
                                Username = NewUsername;
                                Password = NewPassword;
                            }
                            // Change User?
                            if ((usev3 != change3) || (usescp != changescp) || (changescp && interactSwitchType == (int)InteractSwitchType.WriteFirmware) || (change3 && interactSwitchType == (int)InteractSwitchType.WriteFirmware) || bChangeAfterWrite)
                            {
                                // A new client is built when the transport changed, after a
                                // firmware write over SNMPv3 or SCP, or when credentials changed.
                                // The local file and retry count carry over, and SNMPv3 wins over
                                // SCP.
                                string name = tftClient.LocalFile;
                                int retries = tftClient.RetriesSending;
                                if (change3)
                                {
                                    tftClient = new NEXMANV3SnmpClient(ipaddress, Username, Password);
                                }
                                else if (changescp)
                                {
                                    tftClient = new SCPClient(ipaddress, Username, Password, CurrentFirmwareVersion);
                                    tftClient.SingleAction = true;
                                }
                                else
                                {
                                    tftClient = new TFTPClient(ipaddress);
                                }
                                tftClient.LocalFile = name;
                                tftClient.RetriesSending = retries;

                                // Updates the transport flags so the read-back log line names the
                                // client now in use.
                                usev3 = change3;
                                usescp = changescp;

                            }
                        }

                        #endregion

                        // All write paths reach the shared read-back below from here; read-only
                        // types skipped straight past this block.
                        break;
                    }
            }

            #region Re-Authenticate User

            // For script files, the read-back always fetches the ScriptFile object, even after a
            // write that used Configfile.
            switch (interactSwitchType)
            {
                // DetailedCliConfigRequest reads the FALSE object, the same value used for its
                // transfer setup.
                case (int)InteractSwitchType.DetailedCliConfigRequest:
                    remoteRequests = RemoteRequests.FALSE;
                    break;
                case (int)InteractSwitchType.DefaultCliConfigRequest:
                    remoteRequests = RemoteRequests.DefaultCliCfg;
                    break;
                case (int)InteractSwitchType.RebootCliConfigRequest:
                    remoteRequests = RemoteRequests.RebootCliCfg;
                    break;
                case (int)InteractSwitchType.ReadLocalLog:
                    remoteRequests = RemoteRequests.LocalLog;
                    break;
                case (int)InteractSwitchType.ReadScriptFile:
                case (int)InteractSwitchType.WriteScriptFile:
                    remoteRequests = RemoteRequests.ScriptFile;
                    break;
                default:
                    // ReadConfig, WriteConfig and WriteFirmware read back the Upload object. A
                    // firmware update is therefore checked through the configuration the device
                    // returns.
                    remoteRequests = RemoteRequests.Upload;
                    break;
            }

            Thread.Sleep(100);
            // The label follows the current transport flags, which the second login may have
            // changed.
            if (usev3)
            {
                _logMessages.AppendLogText("    Reading Config via SNMPv3: ", false);
            }
            else if (usescp)
            {
                if (interactSwitchType == (int)InteractSwitchType.ReadLocalLog)
                {
                    _logMessages.AppendLogText("    Reading Local Log via SCP: ", false);
                }
                else if (interactSwitchType == (int)InteractSwitchType.ReadScriptFile ||
                         interactSwitchType == (int)InteractSwitchType.WriteScriptFile)
                {
                    _logMessages.AppendLogText("    Reading Script File via SCP: ", false);
                }
                else
                {
                    _logMessages.AppendLogText("    Reading Config via SCP: ", false);
                }
                // Over SCP, a Default_CLI_Config_V5 request reads the backup object instead of the
                // request chosen above.
                if ((CLIConfigRequestType == UDP_Request.request_type_Type.Default_CLI_Config_V5))
                {
                    remoteRequests = RemoteRequests.Backup;
                }
            }
            else
            {
                _logMessages.AppendLogText("    Reading Config via TFTP: ", false);
            }

            try
            {
                // Writes into tftClient.LocalFile, which is filename for every type at this point.
                // It was reset after a firmware Put or copied into any rebuilt client.
                tftClient.Get(remoteRequests);
            }
            catch (ClientException ex)
            {
                // Read-back errors are reported as TFTPFailed for all transports, including SNMPv3
                // and SCP.
                _logMessages.AppendLogText(ex.Message, true, false, true);
                _logMessages.AppendLogText("FAILED", true, true, true);
                returnCode = (int)ReturnCodeType.TFTPFailed;
                return false;
            }
            catch (TFTP_Client_Exception ex)
            {
                _logMessages.AppendLogText(ex.Message, true, false, true);
                _logMessages.AppendLogText("FAILED", true, true, true);
                returnCode = (int)ReturnCodeType.TFTPFailed;
                return false;
            }
            catch (Exception)
            {
                // Any other error is shown as a broken transfer.
                _logMessages.AppendLogText(ResourcesGlobal.ErrorTransferBroken, true, false, true);
                _logMessages.AppendLogText("FAILED", true, true, true);
                returnCode = (int)ReturnCodeType.TFTPFailed;
                return false;
            }

            if (usescp)
            {
                // Over SCP the outcome is read from Error rather than from an exception.
                if (tftClient.Error == "ok")
                {
                    _logMessages.AppendLogText("ok");
                }

                else if ((tftClient.Error.Contains("CLI Script Configuration not set")) &&
                         (interactSwitchType == (int)InteractSwitchType.ReadScriptFile ||
                          interactSwitchType == (int)InteractSwitchType.WriteScriptFile))
                {
                    // The "not set" replies for script, default and reboot requests are shown in
                    // normal colour, and the run goes on to end with Success and OK.
                    _logMessages.AppendLogText(tftClient.Error, true, false, false);
                }
                else if ((tftClient.Error.Contains("Customer Default Configuration not set")) &&
                           (interactSwitchType == (int)InteractSwitchType.DefaultCliConfigRequest))
                {
                    _logMessages.AppendLogText(tftClient.Error, true, false, false);
                }
                else if ((tftClient.Error.Contains("Customer Reboot Configuration not set")) &&
                           (interactSwitchType == (int)InteractSwitchType.RebootCliConfigRequest))
                {
                    _logMessages.AppendLogText(tftClient.Error, true, false, false);
                }
                else
                {
                    _logMessages.AppendLogText(tftClient.Error, true, false, true);
                    _logMessages.AppendLogText("FAILED", true, true, true);
                    returnCode = (int)ReturnCodeType.SSHError;
                    return false;
                }

            }
            else
            {
                // Without SCP, Get returning normally is taken as success.
                _logMessages.AppendLogText("ok");
            }
            #endregion

            #region Change Username and password after Write

            // Puts the original credentials back after a change, so the object holds the login
            // used before this run.
            if (bChangeAfterWrite && Save_password != null && Save_username != null)
            {
                // Save_username and Save_password keep their values after this restore.
                Username = Save_username;
                Password = Save_password;
            }
            Thread.Sleep(100);
            #endregion

            // CLI, log and script results are not configuration files, so they skip parsing and
            // firmware verification and go straight to Success.
            switch (interactSwitchType)
            {
                case (int)InteractSwitchType.DetailedCliConfigRequest:
                    break;
                case (int)InteractSwitchType.DefaultCliConfigRequest:
                    break;
                case (int)InteractSwitchType.RebootCliConfigRequest:
                    break;
                case (int)InteractSwitchType.ReadLocalLog:
                    break;
                case (int)InteractSwitchType.ReadScriptFile:
                case (int)InteractSwitchType.WriteScriptFile:
                    break;
                default:
                    {
                        #region verifyConfig
                        // ReadConfig and all configuration and firmware writes parse the file that
                        // Get just wrote.
                        _logMessages.AppendLogText("    Verify Config: ", false);

                        try
                        {
                            // Assigned before parsing, so ConfigFile is non-null even when the
                            // parse below fails.
                            configFile = new ConfigFile();
                            configFile.CheckSumV2 = bCheckSumV2;
                            // The read-back file must parse and pass its checksum; V2 or V3 rules
                            // follow bCheckSumV2. Any exception is reported as a corrupt config.
                            configFile.ReadConfigFile(filename);

                        }
                        catch
                        {
                            // Every parse exception is reported as a checksum or corruption error
                            // with VerifyConfigFailed.
                            _logMessages.AppendLogText(ResourcesGlobal.ErrorWrongChecksumConfigCorrupt, true, false, true);
                            _logMessages.AppendLogText("FAILED", true, true, true);
                            returnCode = (int)ReturnCodeType.VerifyConfigFailed;
                            return false;
                        }
                        #endregion
                        _logMessages.AppendLogText("ok");
                        Thread.Sleep(100);

                        #region FirmwareCheck
                        if (interactSwitchType == (int)InteractSwitchType.WriteFirmware)
                        {
                            // Runs only after a firmware write, using the software version from
                            // the parsed read-back.
                            _logMessages.AppendLogText("    Verify new Firmware Version: ", false);
                            try
                            {
                                // After a firmware write, the version the device reports in the
                                // read-back config must match the image file. Both a mismatch and
                                // an exception end as VerifyReleaseFailed.
                                if (!Checks.VerifyFirmware(firmwareFilename, configFile.Cfg_Version.SWVers))
                                {
                                    _logMessages.AppendLogText("FAILED (Wrong firmware: Image-File " + Path.GetFileNameWithoutExtension(firmwareFilename)
                                        + ", Firmware-Version " + configFile.Cfg_Version.SWVers
                                        + ". Please contact manufactor support)", true, false, true);
                                    _logMessages.AppendLogText("FAILED", true, true, true);
                                    returnCode = (int)ReturnCodeType.VerifyReleaseFailed;
                                    return false;
                                }
                            }
                            catch
                            {
                                _logMessages.AppendLogText("FAILED (Wrong firmware: Image-File " + Path.GetFileNameWithoutExtension(firmwareFilename)
                                    + ", Firmware-Version " + configFile.Cfg_Version.SWVers + ". Please contact manufactor support)", true, false, true);
                                _logMessages.AppendLogText("FAILED", true, true, true);
                                returnCode = (int)ReturnCodeType.VerifyReleaseFailed;
                                return false;
                            }
                            // Avoids double parentheses when the version text already starts with
                            // one.
                            if (configFile.Cfg_Version.SWVers.StartsWith("("))
                            {
                                _logMessages.AppendLogText("ok " + configFile.Cfg_Version.SWVers);
                            }
                            else
                            {
                                _logMessages.AppendLogText("ok (" + configFile.Cfg_Version.SWVers + ")");
                            }
                            Thread.Sleep(100);
                        }
                        #endregion
                        break;
                    }
            }
            // Reached by every type that passed its checks, including CLI, log and script
            // requests.
            _logMessages.AppendLogText("Success");

            #region Close log window

            if (waitandclose)
            {
                // Saves the whole log text of this run to the global log file before the close
                // wait.
                _logMessages.SaveLogMessage(norvoNia.globalLogfile);
                _logMessages.EnableCloseButton = true;
                // Keep the window open when warnings exist
                if (_logMessages.AutoCloseWindow && !(bWarning && waitWarnings))
                {
                    _logMessages.IsCanceled = true;
                }
                while (!_logMessages.IsCanceled)
                {
                    Thread.Sleep(200);
                }
                _logMessages.Close();
                _logMessages = null;
            }
            // The final exit shared by all operations that run through the read-back.
            returnCode = (int)ReturnCodeType.OK;
            return true;
            #endregion
        }

        #region ResetCounter and clear log-events

        /// <summary>
        /// Sends one UDP request to reset counters or clear events. Any action other than
        /// ResetSwitchCounter is treated as Clear Events. The log dialog is optional, and without
        /// it only the return value and returnCode report the result.
        /// </summary>
        public bool ResetCounterOrClearEvents(bool bDisplayLogDialog, InteractSwitchType action)
        {
            // errormessage is used as the log label and, upper-cased, in the header;
            // request_counter_event is the UDP request byte.
            string errormessage; byte request_counter_event;


            // Any action other than ResetSwitchCounter sends Clear_Events.
            if (action == InteractSwitchType.ResetSwitchCounter)
            {
                errormessage = "Reset Counter";
                request_counter_event = (byte)UDP_Request.request_type_Type.Reset_Counter;
            }
            else
            {
                errormessage = "Clear Events";
                request_counter_event = (byte)UDP_Request.request_type_Type.Clear_Events;
            }

            // A new UDP client per call, with the same parameters as in DoInteractSwitch.
            NscmUDPClient udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);

            if (bDisplayLogDialog)
            {
                // Same reuse rule as in DoInteractSwitch, but this method never closes or saves
                // the dialog, so the window stays open after the call.
                while (_logMessages == null)
                {
                    _logMessages = new BackgroundThreadLogDialog(ref norvoNia, true);
                }

                while (!_logMessages.IsDialogVisible)
                {
                    Thread.Sleep(200);
                }
                // The auto-close checkbox and the cancel button are both off, since this is a
                // single request with no wait loop.
                _logMessages.AutoCloseCheckBoxVisible = false;
                _logMessages.EnableCancelButton = false;
                _logMessages.AppendLogText("#############################################################################");
                // The header shows the device as [name][address], with a dash when no name is set.
                _logMessages.AppendLogText(string.Format("{0} of Device [{1}][{2}]", errormessage.ToUpper(), DeviceName, ipaddress));
            }

            // Every log write is guarded by the flag, because without the dialog _logMessages may
            // be null.
            if (bDisplayLogDialog) { _logMessages.AppendLogText("    " + errormessage + ": ", false); }
            try
            {
                // Only an exception counts as failure; the response returned by the call is not
                // inspected.
                udp.SendRequestGetState(ipaddress, request_counter_event);
            }
            catch
            {
                if (bDisplayLogDialog)
                {
                    _logMessages.AppendLogText("FAILED - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)", true, false, true);
                    _logMessages.AppendLogText("FAILED", true, true, true);
                }
                // The failure code follows the requested action.
                returnCode = (action == InteractSwitchType.ResetSwitchCounter ? (int)ReturnCodeType.ResetCounterFailed : (int)ReturnCodeType.ClearEventsFailed);
                return false;
            }
            if (bDisplayLogDialog)
            {
                _logMessages.AppendLogText("ok");
                _logMessages.AppendLogText("Success");
            }
            // Success also updates returnCode, so a previous failure code is cleared.
            returnCode = (int)ReturnCodeType.OK;
            return true;
        }

        #endregion

        #region Ping to Device
        /// <summary>
        /// Asks the managed device, not this PC, to ping the given address. Any send error or
        /// unknown response type gives the FAILED TO SEND text.
        /// </summary>
        public string PingFromDevice(IPAddress ipadress2Ping)
        {
            // Uses a fresh UDP client and no log dialog; the result is only the returned text.
            NscmUDPClient udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
            UDP_Response_State response = null;
            try
            {
                // The device at IPAddress sends the ping to ipadress2Ping. Any exception leaves
                // response null and leads to the FAILED TO SEND text.
                response = udp.SendRequestPing((byte)20, IPAddress, ipadress2Ping);
            }
            catch (Exception) { }

            // Only the two ping response types give OK or TIMEOUT; any other response type counts
            // as a send failure.
            if (response != null && response.response_type == (byte)UDP_Response.response_type_Type.Response_Ping_OK)
            {
                return string.Format("OK (Response received from {0})", ipadress2Ping);
            }
            if (response != null && response.response_type == (byte)UDP_Response.response_type_Type.Response_Ping_Timeout)
            {
                return string.Format("TIMEOUT (No response received from {0})", ipadress2Ping);
            }
            return "FAILED TO SEND PING (Device offline or old firmware)";
        }
        #endregion

        #region search Switches via IP-Address

        /// <summary>
        /// Reads the state of every listed switch in batches of numberOfTasks parallel tasks,
        /// storing the result in each SwitchlistObject. It always returns true; per-device outcome
        /// is in ActionSuccess.
        /// </summary>
        public bool IPDiscoverLayer3(int numberOfTasks, ref SortedList<string, SwitchlistObject> actionList)
        {
            #region Log-Window
            // Same dialog setup as DoInteractSwitch; the dialog is left open when discovery ends.
            while (_logMessages == null)
            {
                _logMessages = new BackgroundThreadLogDialog(ref norvoNia, true);
            }

            while (!_logMessages.IsDialogVisible)
            {
                Thread.Sleep(200);
            }
            _logMessages.AutoCloseCheckBoxVisible = bShowAutoCloseCheckBox;
            _logMessages.EnableCancelButton = bCancelButtonEnable;
            #endregion

            // Tasks run in batches. With numberOfTasks 4 and 10 switches, 4 start, all 4 are
            // awaited, 4 more start, then the last 2 are awaited at the end.
            Task[] tasksArray = new Task[numberOfTasks];
            var taskId = 0;

            // Bold header line written once before any per-device blocks.
            _logMessages.AppendLogText("Sending device requests...", true, true, false);
            foreach (var kvp in actionList)
            {
                // When the batch array is full, it waits for all running tasks before reusing the
                // slots. numberOfTasks must be at least 1.
                if (taskId >= tasksArray.Length)
                {
                    // Slots are overwritten only after every task in the batch has finished, so no
                    // running task is lost from the wait.
                    Task.WaitAll(tasksArray.Where(t => t != null).ToArray());
                    taskId = 0;
                }

                // In C# 5 and later each foreach iteration has its own kvp, so each task reads its
                // own list entry.
                tasksArray[taskId] = Task.Factory.StartNew(() => SearchSwitch(kvp.Value), TaskCreationOptions.PreferFairness);
                taskId++;

                // Cancel stops new requests, but requests already started still run to completion.
                // The flag is reset so the dialog can be used again.
                if (_logMessages.IsCanceled)
                {
                    Task.WaitAll(tasksArray.Where(t => t != null).ToArray());
                    _logMessages.IsCanceled = false;
                    _logMessages.AppendLogText("User Abort", true, true, true);
                    _logMessages.EnableCancelButton = false;
                    break;
                }
            }

            // Null slots occur when there were fewer entries than slots; slots left from an
            // earlier batch hold finished tasks and return at once.
            Task.WaitAll(tasksArray.Where(t => t != null).ToArray());
            // Per-device results are in each SwitchlistObject; the return value carries no status.
            return true;
        }
        
        /// <summary>
        /// Runs on a worker task. It changes only the given SwitchlistObject and writes its lines
        /// to the shared dialog under the static lock.
        /// </summary>
        private void SearchSwitch(SwitchlistObject switchObj)
        {
            // The address used first is the one for the manager's configured IP version.
            string sendtext = "READING Config from Device " + switchObj.IPAddressVX(norvoNia.managerInternetProtocolVersion).ToString() + ":";
            string logmessage = string.Empty;
            NscmUDPClient udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
            try
            {
                // No answer gives null rather than an exception, which leads to the IPv4 retry and
                // then the no-response message.
                UDP_Response_State state = udp.GetState(switchObj.IPAddressVX(norvoNia.managerInternetProtocolVersion), 3000, 2, 1000, NscmUDPClient.defaultOperationDeadLine);
                // If an IPv6 query gets no answer and the switch also has a non-empty IPv4
                // address, the IPv4 address is tried once, and the log line names that address
                // instead.
                if (state == null && !_logMessages.IsCanceled && norvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.v6 &&
                    switchObj.IPAddressVX(norvoNia.managerInternetProtocolVersion).AddressFamily == AddressFamily.InterNetworkV6 &&
                    !Checks.IsEmptyIPAddress(switchObj.IPAddressVX(AddressFamily.InterNetwork)))
                {
                    // The header is rewritten so the log names the IPv4 address that was actually
                    // queried.
                    sendtext = "READING Config from Device " + switchObj.IPAddressVX(AddressFamily.InterNetwork).ToString() + ":";
                    state = udp.GetState(switchObj.IPAddressVX(AddressFamily.InterNetwork), 3000, 2, 1000, NscmUDPClient.defaultOperationDeadLine);
                }

                if (state != null)
                {
                    // Copies the state answer into the switch object, and only then marks it
                    // successful.
                    UdpResponse2SwitchObjMapper.MapStateResponseToSwitchObj(state, switchObj);
                    switchObj.ActionSuccess = true;
                    logmessage = "    Success";
                }
                else
                {
                    // The same no-response text as the UDP login failure in DoInteractSwitch.
                    logmessage = "    FAILED - No Response: (Device Down) or (UDP Port 50266 blocked by firewall) or (Device runs not V3 firmware)";
                    switchObj.ActionSuccess = false;
                }
            }
            catch (Exception ex)
            {
                // Exception.ToString includes the type, message and stack trace, so the log gets
                // the full details in red.
                logmessage = ex.ToString();
                switchObj.ActionSuccess = false;

            }
            // Tasks run in parallel, so the lock keeps each device's separator, header and result
            // lines together in the log.
            lock (_logLocker)
            {
                // Each device's block is written at once, after its query finished, so blocks
                // appear in completion order, not list order.
                _logMessages.AppendLogText("-----------------------------------------------------------------------------");
                _logMessages.AppendLogText(sendtext, true, false, false);
                if (switchObj.ActionSuccess)
                {
                    _logMessages.AppendLogText(logmessage, true, false, false);
                    _logMessages.AppendLogText("OK", true, true, false);
                }
                else
                {
                    _logMessages.AppendLogText(logmessage, true, false, true);
                    _logMessages.AppendLogText("FAILED", true, true, true);
                }
            }
        }

        #endregion
    }
}
