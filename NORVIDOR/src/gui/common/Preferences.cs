/*
 * Shows and edits the application settings held in a NorvoNia object in a modal dialog, where a
 * list on the left picks one tab page at a time. PreferencesLoad sets NumberBox ranges, copies
 * each setting into its control, and shows either the stand-alone device-list controls or the
 * client-server controller controls depending on Globals.ClientServer. BtnSaveClick checks the
 * telnet path, calls SetNorvoNiaValues to copy the controls back, runs norvoNia.createPaths and
 * closes with OK. Combo positions are tied to enum values by matching switches in Load and
 * SetNorvoNiaValues, and the index constants must follow the item order set in the constructor.
 * Some controls act at once rather than on Save: the theme combo previews themes live, the
 * error-logging checkbox updates norvoNia and logging immediately, and the delete, restore-size
 * and restore-grid buttons run straight away; closing without an OK result reverts only the theme.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NORVIDOR.gui.Main;
using NORVIDOR.common;
using NORVIDOR.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using Telerik.WinControls;
using Telerik.WinControls.Themes;

namespace NORVIDOR.gui.common
{
    public partial class Preferences : Form
    {
        /// <summary>
        /// The dialog edits the NorvoNia passed in directly, so any value it writes is visible
        /// to the caller even without Save.
        /// </summary>
        private readonly Main.Main MainForm;
        /// <summary>
        /// Snapshot of the TabPage objects taken in the constructor.
        /// ListBoxTabPagesNavigatorSelectedIndexChanged clears tabControl1.TabPages and re-adds one
        /// page from here, so without this array the removed pages could not be shown again.
        /// </summary>
        private readonly object[] TabPages;
        /// <summary>
        /// Set true while Load assigns checkBoxErrorLogging in code.
        /// checkBoxErrorLogging_CheckedChanged still writes norvoNia and calls TraceHelper, but
        /// skips the warning box while this is true.
        /// </summary>
        private bool _checkBoxErrorLoggingIgnoreCheckedChanged;
        /// <summary>
        /// Set true while the theme combo is filled or its index is set from norvoNia, so
        /// comboBoxNORVIDORTheme_SelectedIndexChanged does not switch the application theme during
        /// setup.
        /// </summary>
        private bool _comboBoxThemeIgnoreIndexChanged;
        /// <summary>
        /// Theme name active when the dialog was built. Preferences_FormClosing puts it back when
        /// the dialog closes without OK, undoing any live preview.
        /// </summary>
        private string _themeOnStartup;
        private bool devicelistColumnsDefaultSortHasChanged;
        private readonly NorvoNia norvoNia;
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Positions of the items the constructor adds to comboBoxTelnetClient: 0 is the tool's own
        /// client, 1 the Windows default, 2 a user-chosen executable. Changing the item order
        /// requires changing these values.
        /// </summary>
        private const int DefaultNORVIDORTelnetClientIndex = 0;
        private const int DefaultWindowsTelnetClientIndex = 1;
        private const int UserDefinedTelnetClientIndex = 2;

        /// <summary>
        /// Same for comboBoxSSHClient, which has only two items: 0 is the tool's client, 1 a
        /// user-chosen executable.
        /// </summary>
        private const int DefaultNEXMANSSHClientIndex = 0;
        private const int UserDefinedSSHClientIndex = 1;

        /// <summary>
        /// Builds the controls, fills the combos whose text depends on Resources.ToolName, keeps
        /// the main form and the settings object, and snapshots the tab pages. Control values are
        /// not loaded here but in PreferencesLoad.
        /// </summary>
        public Preferences(Main.Main mainForm, NorvoNia norvoNia)
        {
            InitializeComponent();
            // Wraps the title set in InitializeComponent, e.g. "Preferences" becomes " Preferences
            // - " followed by the tool name.
            Text = string.Format(@" {0} - {1}", Text, Resources.ToolName);
            labelTheme.Text = Resources.ToolName + @" Theme";
            // Cleared first so the list holds exactly the entries the index constants describe.
            comboBoxTelnetClient.Items.Clear();
            comboBoxTelnetClient.Items.AddRange(new object[] {
                Resources.ToolName + @" default client",
                (@"Windows default client"),
                (@"User defined client")});
            comboBoxSSHClient.Items.Clear();
            comboBoxSSHClient.Items.AddRange(new object[] {
                Resources.ToolName + @" default client",
                (@"User defined client")});

            Icon = Resources.StandardIcon;

            labelExecute.Text = String.Format(ResourcesGlobal.ExecuteSetupChangeFolder, Resources.ToolName);
            MainForm = mainForm;
            this.norvoNia = norvoNia;

            // Length equals TabCount, and the order follows the TabControl, which matches the
            // order of the navigator list items.
            TabPages = new object[tabControl1.TabCount];
            for (var i = 0; i < tabControl1.TabCount; i++)
            {
                TabPages[i] = tabControl1.TabPages[i];
            }

            // Raised while the list is filled so no theme switch can be triggered from the
            // constructor.
            _comboBoxThemeIgnoreIndexChanged = true;

            foreach (var item in EnumExtension.GetDescriptions(typeof(NorvoNia.Themes)))
            {
                comboBoxNORVIDORTheme.Items.Add(item);
            }

            _comboBoxThemeIgnoreIndexChanged = false;
            // Read from Telerik after construction, so it is the theme actually in use when the
            // dialog opened, not necessarily norvoNia.norviDorTheme.
            _themeOnStartup = ThemeResolutionService.ApplicationThemeName;
        }

        /// <summary>
        /// Forwards to Form.Text. The constructor assigns Text, and sealing stops any subclass from
        /// overriding the setter that runs during construction.
        /// </summary>
        public override sealed string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Readable and writable by the caller; this class only stores and returns the flag.
        /// </summary>
        public bool DevicelistColumnsDefaultSortHasChanged
        {
            get
            {
                return devicelistColumnsDefaultSortHasChanged;
            }
            set
            {
                devicelistColumnsDefaultSortHasChanged = value;
            }
        }

        /// <summary>
        /// Returns the same settings object passed to the constructor, so after an OK result the
        /// caller can read what SetNorvoNiaValues wrote.
        /// </summary>
        public NorvoNia NorvoNia
        {
            get
            {
                return norvoNia;
            }
        }

        /// <summary>
        /// Runs when the form is first shown. It sets NumberBox ranges, copies every setting from
        /// norvoNia into controls, and shows or hides groups of controls depending on
        /// Globals.ClientServer. Range limits are set before the values are assigned.
        /// </summary>
        private void PreferencesLoad(object sender, EventArgs e)
        {
            // Replaces the "(1...5)" text from InitializeComponent with a label for 1..10,
            // matching the bounds given to nb_PollingStatusSec below.
            label_pollingStatus2.Text = UtilFuncs.RangeLabel(1, 10);
            // Fills the "({0}...{1}) [{2}]" template from InitializeComponent, giving "(1...65535)
            // [80]" here and "(1...65535) [443]" for HTTPS.
            label_WebBrowserPort.Text = string.Format(label_WebBrowserPort.Text, 1, 65535, 80);
            label_WebBrowserHttpsPort.Text = string.Format(label_WebBrowserHttpsPort.Text, 1, 65535, 443);

            // Setting the index fires ListBoxTabPagesNavigatorSelectedIndexChanged, which leaves
            // only the Global page in tabControl1.
            listBoxTabPagesNavigator.SelectedIndex = 0;

            // The NumberBox bounds in InitializeComponent are mostly 0/0. The real ranges are set
            // here, e.g. 0..100 history entries, 30..120 s config timeout, 3..100 min firmware
            // timeout.
            nb_MaxHistoryEntries.MinValue = 0;
            nb_MaxHistoryEntries.MaxValue = 100;

            nb_SecWait.MinValue = 30;
            nb_SecWait.MaxValue = 120;
            nb_FirmwarMin.MinValue = 3;
            nb_FirmwarMin.MaxValue = 100;
            nb_PingSwitchListIntervall.MinValue = 0;
            // Interval fields take 0 up to Int32.MaxValue; per their labels, 0 turns the feature
            // off.
            nb_PingSwitchListIntervall.MaxValue = Int32.MaxValue;

            nb_RefreshStateInterval.MinValue = 0;
            nb_RefreshStateInterval.MaxValue = Int32.MaxValue;

            nb_RefreshInfoButtonsState.MinValue = 0;
            nb_RefreshInfoButtonsState.MaxValue = Int32.MaxValue;

            nb_WebBrowserPort.MinValue = 1;
            nb_WebBrowserPort.MaxValue = 65535;

            nb_AutoSaveDeviceListIntervall.MinValue = 0;
            nb_AutoSaveDeviceListIntervall.MaxValue = Int32.MaxValue;

            nb_PollingStatusSec.MinValue = 1;
            nb_PollingStatusSec.MaxValue = 10;

            nb_WebBrowserHttpsPort.MinValue = 1;
            nb_WebBrowserHttpsPort.MaxValue = 65535;

            nb_SimulRetries.MinValue = 1;
            nb_SimulRetries.MaxValue = 10;
            cb_EditorDockingState.Checked = norvoNia.saveEditorDockingState;
            //model controller
            nb_PollController.MinValue = 0;
            nb_PollController.MaxValue = Int32.MaxValue;
            nb_LiveInformationRefreshInterval.MinValue = 0;
            nb_LiveInformationRefreshInterval.MaxValue = Int32.MaxValue;

            // From here settings are copied into controls. Numbers go through ToString, so each
            // NumberBox holds plain decimal text that SetNorvoNiaValues later parses back with
            // Int32.Parse.
            nb_SimulRetries.Text = norvoNia.simulActionRetries.ToString();
            // Path.GetDirectoryName keeps everything before the last separator: "C:\a\db\x.mdb"
            // becomes "C:\a\db", and "C:\a\db\" also becomes "C:\a\db". The application-data box
            // is read-only and is never written back.
            tb_ApplicationData.Text = Path.GetDirectoryName(norvoNia.applPath);
            tb_DBPath.Text = Path.GetDirectoryName(norvoNia.dbPath);
            tb_MasterConfigPath.Text = Path.GetDirectoryName(norvoNia.masterPath);

            // In client-server mode the device-list box stays empty, and SetNorvoNiaValues
            // does not save it.
            if (!Globals.ClientServer)
            {
                tb_SwitchListPath.Text = Path.GetDirectoryName(norvoNia.listPath);
            }

            tb_FirmwarePath.Text = Path.GetDirectoryName(norvoNia.firmwarePath);
            tb_InventoryPath.Text = Path.GetDirectoryName(norvoNia.inventoryPath);
            tb_BasicConfigPath.Text = Path.GetDirectoryName(norvoNia.basicConfigPath);
            nb_MaxHistoryEntries.Text = norvoNia.maxHistoryEntries.ToString();
            nb_SecWait.Text = norvoNia.maxWaitAfterWrite.ToString();
            nb_FirmwarMin.Text = norvoNia.maxWaitAfterFirmwareWrite.ToString();

            // Stand-alone mode loads the device-list ping settings; client-server mode loads the
            // controller poll and live-information intervals instead. Only the active pair is
            // loaded, and SetNorvoNiaValues saves only that pair.
            if (!Globals.ClientServer)
            {
                nb_PingSwitchListIntervall.Text = norvoNia.pingSwitchListIntervall.ToString();
                nb_PingSwitchListSimultaneouslyCount.Text = norvoNia.pingSwitchListSimultaneouslyCount.ToString();
            }
            else
            {
                nb_PollController.Text = norvoNia.pollControllerInterval.ToString();
                nb_LiveInformationRefreshInterval.Text = norvoNia.liveInformationRefreshInterval.ToString();
            }

            // The guard only hides the warning box. The change handler still runs and re-applies
            // norvoNia.errorLoggingActivated through TraceHelper.
            _checkBoxErrorLoggingIgnoreCheckedChanged = true;
            checkBoxErrorLogging.Checked = norvoNia.errorLoggingActivated;
            _checkBoxErrorLoggingIgnoreCheckedChanged = false;

            cb_SaveWindowSize.Checked = norvoNia.saveWindowSize;
            nb_RefreshStateInterval.Text = norvoNia.refreshStateInterval.ToString();
            nb_RefreshInfoButtonsState.Text = norvoNia.refreshInfoButtonsState.ToString();
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
            // here 0..23 hours and 0..59 minutes, so the stored values must lie in those ranges.
            numericUpDown1.Value = norvoNia.dateTimeSaveConfigHours;
            numericUpDown2.Value = norvoNia.dateTimeSaveConfigMinutes;

            // When flags overlap, the Windows client wins over the tool's client, then a non-empty
            // stored path selects user-defined. With no flag and no path the tool's client is
            // chosen. Each assignment fires ComboBoxTelnetClientSelectedIndexChanged.
            if (norvoNia.useDefaultWinTelnetClient)
            {
                comboBoxTelnetClient.SelectedIndex = DefaultWindowsTelnetClientIndex;
            }
            else if (norvoNia.usePuttyTelnetClient)
            {
                comboBoxTelnetClient.SelectedIndex = DefaultNORVIDORTelnetClientIndex;
            }
            else if (!string.IsNullOrEmpty(norvoNia.telnetClient))
            {
                comboBoxTelnetClient.SelectedIndex = UserDefinedTelnetClientIndex;
            }
            else
            {
                comboBoxTelnetClient.SelectedIndex = DefaultNORVIDORTelnetClientIndex;
            }

            // SSH has no Windows option: it is the tool's client unless the flag is clear and a
            // path is stored.
            if (norvoNia.usePuttySshClient)
            {
                comboBoxSSHClient.SelectedIndex = DefaultNEXMANSSHClientIndex;
            }
            else if (!string.IsNullOrEmpty(norvoNia.sshClient))
            {
                comboBoxSSHClient.SelectedIndex = UserDefinedSSHClientIndex;
            }
            else
            {
                comboBoxSSHClient.SelectedIndex = DefaultNEXMANSSHClientIndex;
            }

            // Assigned after the combos because the SelectedIndexChanged handlers empty these
            // boxes for the built-in choices. A telnet path is shown only when neither built-in
            // option is flagged.
            tb_Telnet_Client.Text = norvoNia.usePuttyTelnetClient || norvoNia.useDefaultWinTelnetClient
                                        ? string.Empty
                                        : norvoNia.telnetClient;
            tb_SSH_Client.Text = norvoNia.usePuttySshClient ? string.Empty : norvoNia.sshClient;

            nb_WebBrowserPort.Text = norvoNia.webBrowserPort.ToString();

            if (!Globals.ClientServer)
            {
                nb_AutoSaveDeviceListIntervall.Text = norvoNia.autoSaveDeviceListIntervall.ToString();
                cb_SaveUptimeLastSeen.Checked = norvoNia.saveUptimeLastSeen;
            }

            cb_AdjustColumnSizeOnCategoryChange.Checked = norvoNia.adjustColumnSizeOnCategoryChange;
            nb_PollingStatusSec.Text = norvoNia.pollingStatusSeconds.ToString();
            cb_NoSaveConfig.Checked = !norvoNia.saveConfigFiles;
            nb_WebBrowserHttpsPort.Text = norvoNia.webBrowserHttpsPort.ToString();

            // Recomputed from the final combo index, so the enabled state holds whichever change
            // events ran above.
            tb_Telnet_Client.Enabled = comboBoxTelnetClient.SelectedIndex == UserDefinedTelnetClientIndex;
            btn_Telnet_Client.Enabled = comboBoxTelnetClient.SelectedIndex == UserDefinedTelnetClientIndex;
            tb_SSH_Client.Enabled = comboBoxSSHClient.SelectedIndex == UserDefinedSSHClientIndex;
            btn_SSH_Client.Enabled = comboBoxSSHClient.SelectedIndex == UserDefinedSSHClientIndex;

            // Same guarded assignment as above; a CheckBox raises CheckedChanged only when Checked
            // actually changes, so an equal value runs no handler.
            _checkBoxErrorLoggingIgnoreCheckedChanged = true;
            checkBoxErrorLogging.Checked = norvoNia.errorLoggingActivated;
            _checkBoxErrorLoggingIgnoreCheckedChanged = false;

            // Maps the stored enum to the combo positions set in InitializeComponent: 1 is SCP
            // only, 2 is UDP/TFTP only, and anything else is 0 (UDP/TFTP first, then SCP).
            // SetNorvoNiaValues maps back the same way.
            switch (norvoNia.managerAccessMode)
            {
                case NorvoNia.ManagerAccessMode_Values.SCPOnly:
                    cb_ManagerAccessMode.SelectedIndex = 1;
                    break;
                case NorvoNia.ManagerAccessMode_Values.UdpTftpOnly:
                    cb_ManagerAccessMode.SelectedIndex = 2;
                    break;
                default:
                    cb_ManagerAccessMode.SelectedIndex = 0;
                    break;
            }

            // Positions are 0 IPv6 first, 1 IPv4 only, 2 IPv6 only. An unrecognised value shows as
            // IPv4 only (1) and is then saved as IPv4_Only, whereas SetNorvoNiaValues turns an
            // unknown index into IPv6 first.
            switch (norvoNia.managerInternetProtocolVersion)
            {
                case Internet_Protocol_Version_Values.IPv4_Only:
                    cb_Manager_Inter_Protocol_Access.SelectedIndex = 1;
                    break;
                case Internet_Protocol_Version_Values.IPv6_Only:
                    cb_Manager_Inter_Protocol_Access.SelectedIndex = 2;
                    break;
                case Internet_Protocol_Version_Values.IPv6_first_IPv4:
                    cb_Manager_Inter_Protocol_Access.SelectedIndex = 0;
                    break;
                default:
                    cb_Manager_Inter_Protocol_Access.SelectedIndex = 1;
                    break;
            }

            // Language
            comboBoxGuiLanguage.DataSource = new BindingSource(norvoNia.GuiLanguages, null);
            // Name the Value and Key properties of each KeyValuePair in GuiLanguages, so the combo
            // displays each Value and SelectedValue matches the stored key.
            comboBoxGuiLanguage.DisplayMember = "Value";
            comboBoxGuiLanguage.ValueMember = "Key";
            comboBoxGuiLanguage.SelectedValue = norvoNia.GuiLanguage;

            cb_EnableGridFiltering.Checked = norvoNia.enableGridFilters;
            cb_EnableSearchInGrid.Checked = norvoNia.enableGridSearch;
            cb_UseFastScrolling.Checked = norvoNia.useFastScrolling;

            _comboBoxThemeIgnoreIndexChanged = true;

            // The index mapping here must match the save switch in SetNorvoNiaValues, the
            // switch in comboBoxNORVIDORTheme_SelectedIndexChanged and the order GetDescriptions
            // returns. Unknown values show as index 0.
            switch (norvoNia.norviDorTheme)
            {
                case NorvoNia.Themes.WindowsSeven:
                    comboBoxNORVIDORTheme.SelectedIndex = 1;
                    break;
                case NorvoNia.Themes.Desert:
                    comboBoxNORVIDORTheme.SelectedIndex = 2;
                    break;
                case NorvoNia.Themes.MetroBlue:
                    comboBoxNORVIDORTheme.SelectedIndex = 3;
                    break;
                case NorvoNia.Themes.Metro:
                    comboBoxNORVIDORTheme.SelectedIndex = 4;
                    break;
                default:
                    comboBoxNORVIDORTheme.SelectedIndex = 0;
                    break;
            }

            // Cleared only after the index is set, so loading the stored theme never triggers a
            // live theme switch.
            _comboBoxThemeIgnoreIndexChanged = false;

            // only server controls polling, so in client mode
            // these settings are not required.
            tb_SwitchListPath.Enabled = !Globals.ClientServer;
            nb_AutoSaveDeviceListIntervall.Enabled = !Globals.ClientServer;
            nb_PingSwitchListSimultaneouslyCount.Enabled = !Globals.ClientServer;
            nb_PingSwitchListIntervall.Enabled = !Globals.ClientServer;
            cb_SaveUptimeLastSeen.Enabled = !Globals.ClientServer;

            // Hidden as well as disabled. The controller controls below sit at the same positions
            // (y 121 and about 145), so only one set is visible at a time.
            tb_SwitchListPath.Visible = !Globals.ClientServer;
            nb_AutoSaveDeviceListIntervall.Visible = !Globals.ClientServer;
            nb_PingSwitchListSimultaneouslyCount.Visible = !Globals.ClientServer;
            cb_SaveUptimeLastSeen.Visible = !Globals.ClientServer;
            nb_PingSwitchListIntervall.Visible = !Globals.ClientServer;
            label_PollInterval.Visible = !Globals.ClientServer;
            label_PollIntervalDisable.Visible = !Globals.ClientServer;
            label_SimultaneouslyPolls.Visible = !Globals.ClientServer;
            label14.Visible = !Globals.ClientServer;
            label_SimultaneouslyDisable.Visible = !Globals.ClientServer;
            label23.Visible = !Globals.ClientServer;
            btn_SwitchListPath.Enabled = !Globals.ClientServer;
            btn_SwitchListPath.Visible = !Globals.ClientServer;
            label19.Visible = !Globals.ClientServer;

            // for model controller features.
            label_PollController.Visible = Globals.ClientServer;
            nb_PollController.Visible = Globals.ClientServer;
            label_PollConntrollerDisable.Visible = Globals.ClientServer;
            label_RefreshLiveInformation.Visible = Globals.ClientServer;
            nb_LiveInformationRefreshInterval.Visible = Globals.ClientServer;
            label_LiveInformationDisable.Visible = Globals.ClientServer;

            // hide unused features.
            labelBOOTPCOnfig.Visible = false;
            btn_BootpPath.Visible = false;
            tb_BootpPath.Visible = false;

            // Restores the "(*)" marker that ties this folder to labelExecute's note, whose text
            // the constructor built from ResourcesGlobal.ExecuteSetupChangeFolder.
            labelApplicationDataFolder.Text = @"Application data folder (*):";
            labelExecute.Visible = true;
        }

        /// <summary>
        /// Copies every control back into norvoNia, the inverse of PreferencesLoad. It writes
        /// straight into the shared object with no rollback, so it runs only after the check in
        /// BtnSaveClick. Int32.Parse throws FormatException on empty or non-digit text, so every
        /// NumberBox read here must hold a number.
        /// </summary>
        private void SetNorvoNiaValues()
        {
            // Folder text boxes are stored exactly as typed; no separator or file name is added.
            norvoNia.dbPath = tb_DBPath.Text;
            norvoNia.masterPath = tb_MasterConfigPath.Text;

            if (!Globals.ClientServer)
            {
                norvoNia.listPath = tb_SwitchListPath.Text;
            }

            norvoNia.firmwarePath = tb_FirmwarePath.Text;
            norvoNia.inventoryPath = tb_InventoryPath.Text;
            norvoNia.basicConfigPath = tb_BasicConfigPath.Text;
            norvoNia.maxHistoryEntries = Int32.Parse(nb_MaxHistoryEntries.Text);
            norvoNia.maxWaitAfterWrite = Int32.Parse(nb_SecWait.Text);
            norvoNia.maxWaitAfterFirmwareWrite = Int32.Parse(nb_FirmwarMin.Text);
            norvoNia.simulActionRetries = Int32.Parse(nb_SimulRetries.Text);
            norvoNia.saveEditorDockingState = cb_EditorDockingState.Checked;

            if (!Globals.ClientServer)
            {
                // Compares the text rather than the parsed number: "0" switches pinging off, and
                // any other text, e.g. "30", switches it on with a 30 s interval.
                norvoNia.pingSwitchList = nb_PingSwitchListIntervall.Text!="0";
                norvoNia.pingSwitchListIntervall = Int32.Parse(nb_PingSwitchListIntervall.Text);
                norvoNia.pingSwitchListSimultaneouslyCount = Int32.Parse(nb_PingSwitchListSimultaneouslyCount.Text);
            }
            else
            {
                norvoNia.pollControllerInterval = Int32.Parse(nb_PollController.Text);
                norvoNia.liveInformationRefreshInterval = Int32.Parse(nb_LiveInformationRefreshInterval.Text);
            }


            norvoNia.errorLoggingActivated = checkBoxErrorLogging.Checked;
            norvoNia.saveWindowSize = cb_SaveWindowSize.Checked;
            norvoNia.refreshStateInterval = Int32.Parse(nb_RefreshStateInterval.Text);
            norvoNia.refreshInfoButtonsState = Int32.Parse(nb_RefreshInfoButtonsState.Text);
            // Index 0 sets usePuttyTelnetClient, index 1 sets useDefaultWinTelnetClient, and index
            // 2 clears both so telnetClient's path is used. Load reads these flags back with the
            // Windows flag first.
            norvoNia.useDefaultWinTelnetClient = (comboBoxTelnetClient.SelectedIndex == DefaultWindowsTelnetClientIndex);
            norvoNia.usePuttyTelnetClient = (comboBoxTelnetClient.SelectedIndex == DefaultNORVIDORTelnetClientIndex);
            norvoNia.usePuttySshClient = (comboBoxSSHClient.SelectedIndex == DefaultNEXMANSSHClientIndex);
            // Empty for the built-in choices because the change handler cleared the box when one
            // of them was picked.
            norvoNia.telnetClient = tb_Telnet_Client.Text;
            norvoNia.webBrowserPort = Int32.Parse(nb_WebBrowserPort.Text);

            if (!Globals.ClientServer)
            {
                norvoNia.autoSaveDeviceListIntervall = Int32.Parse(nb_AutoSaveDeviceListIntervall.Text);
                norvoNia.saveUptimeLastSeen = cb_SaveUptimeLastSeen.Checked;
            }

            // Decimal to int cast; the controls already bound the values to 0..23 and 0..59.
            norvoNia.dateTimeSaveConfigHours = (int)numericUpDown1.Value;
            norvoNia.dateTimeSaveConfigMinutes = (int)numericUpDown2.Value;
            norvoNia.adjustColumnSizeOnCategoryChange = cb_AdjustColumnSizeOnCategoryChange.Checked;
            norvoNia.pollingStatusSeconds = Int32.Parse(nb_PollingStatusSec.Text);
            norvoNia.webBrowserHttpsPort = Int32.Parse(nb_WebBrowserHttpsPort.Text);
            // There is no separate user-defined SSH flag. Index 1 only clears usePuttySshClient,
            // and the path comes from this text, which may be empty because TbSshClientValidated
            // accepts an empty box.
            norvoNia.sshClient = tb_SSH_Client.Text;
            norvoNia.saveConfigFiles = !cb_NoSaveConfig.Checked;
            // Unboxes the selected KeyValuePair<string,string>. This needs a selected item, since
            // unboxing a null SelectedItem throws NullReferenceException.
            norvoNia.GuiLanguage = ((KeyValuePair<String, String>)comboBoxGuiLanguage.SelectedItem).Key;
            norvoNia.useFastScrolling = cb_UseFastScrolling.Checked;
            norvoNia.enableGridFilters = cb_EnableGridFiltering.Checked;
            norvoNia.enableGridSearch = cb_EnableSearchInGrid.Checked;

            // Inverse of the Load mapping. Any index but 1 or 2, including -1 when nothing is
            // selected, saves UdpTftpFirstThenSCP.
            switch (cb_ManagerAccessMode.SelectedIndex)
            {
                case 1:
                    norvoNia.managerAccessMode = NorvoNia.ManagerAccessMode_Values.SCPOnly;
                    break;
                case 2:
                    norvoNia.managerAccessMode = NorvoNia.ManagerAccessMode_Values.UdpTftpOnly;
                    break;
                default:
                    norvoNia.managerAccessMode = NorvoNia.ManagerAccessMode_Values.UdpTftpFirstThenSCP;
                    break;
            }

            switch (cb_Manager_Inter_Protocol_Access.SelectedIndex)
            {
                case 1:
                    norvoNia.managerInternetProtocolVersion = Internet_Protocol_Version_Values.IPv4_Only;
                    break;
                case 2:
                    norvoNia.managerInternetProtocolVersion = Internet_Protocol_Version_Values.IPv6_Only;
                    break;
                default:
                    norvoNia.managerInternetProtocolVersion = Internet_Protocol_Version_Values.IPv6_first_IPv4;
                    break;
            }

            // Index 0 and any unexpected index store NORVIDORSilver, which the change handler
            // applies as Office2010Silver.
            switch (comboBoxNORVIDORTheme.SelectedIndex)
            {
                case 1:
                    norvoNia.norviDorTheme = NorvoNia.Themes.WindowsSeven;
                    break;
                case 2:
                    norvoNia.norviDorTheme = NorvoNia.Themes.Desert;
                    break;
                case 3:
                    norvoNia.norviDorTheme = NorvoNia.Themes.MetroBlue;
                    break;
                case 4:
                    norvoNia.norviDorTheme = NorvoNia.Themes.Metro;
                    break;
                default:
                    norvoNia.norviDorTheme = NorvoNia.Themes.NORVIDORSilver;
                    break;
            }
        }

        /// <summary>
        /// Checks the telnet path, writes the values, creates folders, and only then closes with
        /// OK. An early return keeps the dialog open with all edits intact.
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e)
        {
            // Only the user-defined telnet choice is checked: its path must be non-empty and pass
            // ProcessHelper.CheckFileExists. Navigator index 3 is the Access page, which is
            // brought to front before the warning. The SSH path is not checked here.
            if ((comboBoxTelnetClient.SelectedIndex == UserDefinedTelnetClientIndex)
                 && ((tb_Telnet_Client.Text == string.Empty) || !ProcessHelper.CheckFileExists(tb_Telnet_Client.Text)))
            {
                listBoxTabPagesNavigator.SelectedIndex = 3;
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtSelectTelnetClient);
                return;
            }

            // Values are copied into norvoNia before the folders are created. If createPaths
            // throws, the dialog stays open but the shared config object already holds the new
            // values.
            SetNorvoNiaValues();
            try
            {
                // Works on the values just written. On failure the error box includes the
                // exception message and the dialog stays open.
                norvoNia.createPaths();
            }
            catch (Exception excep)
            {
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCantCreateAllFolders, excep.Message));
                return;
            }
            // Setting OK before Close lets Preferences_FormClosing keep the previewed theme; every
            // other way of closing restores _themeOnStartup.
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Resets the main window size at once, whether the dialog is later saved or cancelled.
        /// Control.Invoke runs the delegate on MainForm's UI thread and waits for it. Any
        /// exception, including one from a null MainForm, is only logged.
        /// </summary>
        private void BtnRestoreWinSizeClick(object sender, EventArgs e)
        {
            try
            {
                MainForm.Invoke(MainForm.delegateResizeForm2DefaultSize);
            }
            catch (Exception excep)
            {
                Logger.Error("[Preferences]BtnRestoreWinSizeClick failed. Message: {0}", excep.Message);
            }
        }

        /// <summary>
        /// Opens a file picker in the Program Files folder. CheckFileExists makes the picker refuse
        /// names that don't exist, and the text box changes only on OK.
        /// </summary>
        private void BtnTelnetClientClick(object sender, EventArgs e)
        {
            var oFD =
                new OpenFileDialog
                    {
                        AddExtension = true,
                        CheckFileExists = true,
                        DefaultExt = ".exe",
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                        Filter = @"Telnet Client (*.exe)|*.exe|All files (*.*)|*.*"
                    };
            if (oFD.ShowDialog() == DialogResult.OK)
            {
                tb_Telnet_Client.Text = oFD.FileName;
            }
        }

        /// <summary>
        /// Same picker for the SSH client; cancelling leaves tb_SSH_Client unchanged.
        /// </summary>
        private void BtnSshClientClick(object sender, EventArgs e)
        {
            var oFD =
                new OpenFileDialog
                {
                    AddExtension = true,
                    CheckFileExists = true,
                    DefaultExt = ".exe",
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Filter = @"SSH Client (*.exe)|*.exe|All files (*.*)|*.*"
                };
            if (oFD.ShowDialog() == DialogResult.OK)
            {
                tb_SSH_Client.Text = oFD.FileName;
            }
        }

        /// <summary>
        /// Leaving the user-defined entry empties and disables the path box and its Browse button,
        /// so SetNorvoNiaValues stores an empty telnetClient for the built-in choices.
        /// </summary>
        private void ComboBoxTelnetClientSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTelnetClient.SelectedIndex != UserDefinedTelnetClientIndex)
            {
                tb_Telnet_Client.Enabled = false;
                tb_Telnet_Client.Text = string.Empty;
                btn_Telnet_Client.Enabled = false;
            }
            else
            {
                tb_Telnet_Client.Enabled = true;
                btn_Telnet_Client.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for SSH with its two entries.
        /// </summary>
        private void ComboBoxSSHClientSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSSHClient.SelectedIndex != UserDefinedSSHClientIndex)
            {
                tb_SSH_Client.Enabled = false;
                tb_SSH_Client.Text = string.Empty;
                btn_SSH_Client.Enabled = false;
            }
            else
            {
                tb_SSH_Client.Enabled = true;
                btn_SSH_Client.Enabled = true;
            }
        }

        /// <summary>
        /// Shows one page at a time: all pages are removed and the one at the list's index is
        /// re-added from the TabPages snapshot. The list order must match the snapshot: 0 Global, 1
        /// Device-List, 2 Device-Editor, 3 Access, 4 Folders.
        /// </summary>
        private void ListBoxTabPagesNavigatorSelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add((TabPage)TabPages[listBoxTabPagesNavigator.SelectedIndex]);
        }

        /// <summary>
        /// Opens a folder picker preset to path. It returns the chosen folder on OK and the
        /// unchanged path on cancel, so callers can assign the result without checking.
        /// </summary>
        private static String SelectFolder(String description, String path)
        {
            var folderBrowser = new FolderBrowserDialog { Description = description, SelectedPath = path };
            folderBrowser.ShowNewFolderButton = true;
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                return folderBrowser.SelectedPath;
            }
            return path;
        }

        /// <summary>
        /// Each Browse handler writes SelectFolder's result back into its own text box; the value
        /// reaches norvoNia only through Save.
        /// </summary>
        private void BtnDbPathClick(object sender, EventArgs e)
        {
            tb_DBPath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.Database), tb_DBPath.Text);
        }

        private void BtnSwitchListPathClick(object sender, EventArgs e)
        {
            tb_SwitchListPath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.DeviceLists), tb_SwitchListPath.Text);
        }

        private void BtnMasterConfigPathClick(object sender, EventArgs e)
        {
            tb_MasterConfigPath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.MasterConfigs), tb_MasterConfigPath.Text);
        }

        private void BtnFirmwarePathClick(object sender, EventArgs e)
        {
            tb_FirmwarePath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.FirmwareImages), tb_FirmwarePath.Text);
        }

        private void BtnBootpPathClick(object sender, EventArgs e)
        {
            tb_BootpPath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.BootpConfigs), tb_BootpPath.Text);
        }

        private void BtnInventoryPathClick(object sender, EventArgs e)
        {
            tb_InventoryPath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.InventoryLists), tb_InventoryPath.Text);
        }

        private void BtnBasicConfigPathClick(object sender, EventArgs e)
        {
            tb_BasicConfigPath.Text = SelectFolder(String.Format(ResourcesGlobal.SelectXYZPath, ResourcesGlobal.BasicConfigs), tb_BasicConfigPath.Text);
        }

        /// <summary>
        /// Null or empty input returns empytValid; any other input is checked with
        /// ProcessHelper.CheckFileExists. E.g. ("", false) gives false and ("", true) gives true.
        /// </summary>
        private static bool CheckFileOrPath(string filename, bool empytValid)
        {
            return !String.IsNullOrEmpty(filename) ? ProcessHelper.CheckFileExists(filename) : empytValid;
        }

        /// <summary>
        /// Runs after the telnet path box loses focus. An empty box counts as invalid, so clearing
        /// it shows the warning, empties the box and switches the combo back to the tool's client,
        /// which disables the box again.
        /// </summary>
        private void TbTelnetClientValidated(object sender, EventArgs e)
        {
            if (CheckFileOrPath(((TextBox)sender).Text, false))
            {
                return;
            }

            MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorTelnetClientNotExist);
            ((TextBox)sender).Text = string.Empty;
            comboBoxTelnetClient.SelectedIndex = DefaultNORVIDORTelnetClientIndex;
        }

        /// <summary>
        /// Same flow for SSH, except an empty box is accepted and left as it is.
        /// </summary>
        private void TbSshClientValidated(object sender, EventArgs e)
        {
            if (CheckFileOrPath(((TextBox)sender).Text, true))
            {
                return;
            }

            MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorSSHClientNotExist);
            ((TextBox)sender).Text = string.Empty;
            comboBoxSSHClient.SelectedIndex = DefaultNEXMANSSHClientIndex;
        }

        /// <summary>
        /// Deletes right after confirmation, using norvoNia.dbPath as stored rather than
        /// tb_DBPath's unsaved text. Cancel does not undo it.
        /// </summary>
        private void BtnDeleteDatabaseClick(object sender, EventArgs e)
        {
            if (MessageBoxes.ShowQuestion(ResourcesMessageBox.mbtDeleteDatabaseAndHistoryFiles) == DialogResult.Yes)
            {
                FileUtils.DeleteFilesInDirectories(norvoNia.dbPath, true);
            }
        }

        /// <summary>
        /// Takes effect at once: norvoNia is updated and TraceHelper is called before the guard
        /// check, so the change survives Cancel. The warning appears only when a user turns logging
        /// on, not when Load sets the box.
        /// </summary>
        private void checkBoxErrorLogging_CheckedChanged(object sender, EventArgs e)
        {
            norvoNia.errorLoggingActivated = checkBoxErrorLogging.Checked;
            TraceHelper.ActivateErrorLoggingIfNecessary(norvoNia, true);

            if (_checkBoxErrorLoggingIgnoreCheckedChanged || !checkBoxErrorLogging.Checked)
            {
                return;
            }

            MessageBox.Show(this, ResourcesMessageBox.mbtErrorLoggingActivatedWarning,
                ResourcesMessageBox.mbTitelWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Builds the log path from norvoNia.applPath. If the file is absent an info box is shown;
        /// otherwise Process.Start hands the path to the system to open.
        /// </summary>
        private void buttonOpenErrorLog_Click(object sender, EventArgs e)
        {
            var logFile = new FileInfo(TraceHelper.BuildLogFileName(norvoNia.applPath));

            if (!logFile.Exists)
            {
                MessageBox.Show(this, ResourcesMessageBox.mbtErrorLoggingNoLogfileFound,
                    ResourcesMessageBox.mbTitelInfo,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Process.Start(logFile.FullName);
        }

        /// <summary>
        /// Checks that the file exists, then asks for confirmation. A failing Delete shows the
        /// exception message as a warning instead of letting it propagate.
        /// </summary>
        private void buttonDeleteErrorLog_Click(object sender, EventArgs e)
        {
            var logFile = new FileInfo(TraceHelper.BuildLogFileName(norvoNia.applPath));

            if (!logFile.Exists)
            {
                MessageBox.Show(this, ResourcesMessageBox.mbtErrorLoggingNoLogfileFound,
                    ResourcesMessageBox.mbTitelInfo,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show(this, ResourcesMessageBox.mbtErrorLoggingDeleteLogfileQuestion,
                ResourcesMessageBox.mbtErrorLoggingDeleteLogfile,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    logFile.Delete();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message,
                        ResourcesMessageBox.mbTitelWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Live preview: each choice applies its Telerik theme at once. Creating the theme object
        /// makes it available under the name assigned next. The handler does nothing while the
        /// constructor or Load holds the guard flag.
        /// </summary>
        private void comboBoxNORVIDORTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboBoxThemeIgnoreIndexChanged)
            {
                return;
            }

            switch (comboBoxNORVIDORTheme.SelectedIndex)
            {
                case 1:
                    new Windows7Theme();
                    ThemeResolutionService.ApplicationThemeName = "Windows7";
                    break;
                case 2:
                    new DesertTheme();
                    ThemeResolutionService.ApplicationThemeName = "Desert";
                    break;
                case 3:
                    new TelerikMetroBlueTheme();
                    ThemeResolutionService.ApplicationThemeName = "TelerikMetroBlue";
                    break;
                case 4:
                    new TelerikMetroTheme();
                    ThemeResolutionService.ApplicationThemeName = "TelerikMetro";
                    break;
                default:
                    new Office2010SilverTheme();
                    ThemeResolutionService.ApplicationThemeName = "Office2010Silver";
                    break;
            }
        }

        /// <summary>
        /// Runs on every close. Without OK (Cancel, Escape through CancelButton, or the title-bar
        /// close) the theme preview is reverted; other values written during the session, such as
        /// error logging, are kept.
        /// </summary>
        private void Preferences_FormClosing(object sender, FormClosingEventArgs e)
        {
            //restore theme on close if cancel button pressed
            if (DialogResult != DialogResult.OK)
            {
                ThemeResolutionService.ApplicationThemeName = _themeOnStartup;
            }
        }

        /// <summary>
        /// Restores the main window's grid column order at once, and does nothing when no main form
        /// was passed in.
        /// </summary>
        private void buttonRestoreGridConfiguration_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.RestoreOriginalColumnIndex();
            }
        }
    }
}
