/*
 * A device configuration editor form that builds one tab page for each feature the device's
 * capability bits allow, lists them in a tree grouped by area, and runs a page's load code each
 * time it is shown. The constructor takes the configuration, a separate runtime copy and, for the
 * master editor, the master data set, then sets the delegates, builds the pages and lays out the
 * controls. Save takes the values of every page shown so far into the configuration file, the
 * master XML or the device database file. Write to Device saves first, hands a temporary copy to
 * InteractSwitch and closes with Retry so the host reopens on that file. While a state page is on
 * screen, a timer reads the device state in the background and passes it to the state pages.
 */
namespace NORVIDOR.gui.Editor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using NORVIDOR.common;
    using NORVIDOR.gui.common;
    using NORVIDOR.gui.Editor.subs;
    using NORVIDOR.IO;
    using NORVIDOR.net;
    using RalreTra.Common.MasterConfig;
    using RalreTra.Common.MasterConfig.Action;
    using RalreTra.Controller.Configuration;
    using RalreTra.Controller.Enums;
    using RalreTra.Controller.IO;
    using RalreTra.Controller.Net;
    using RalreTra.Controller.Resources;
    using RalreTra.Controller.Utils;

    /// <summary>
    /// Carries no data; DeviceConfigUpdated is raised with it only after a write to the device
    /// succeeds, just before the editor closes with Retry.
    /// </summary>
    public class DeviceConfigUpdatedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The device editor: a tree of the tab pages the device's capabilities allow on the left, the
    /// selected page on the right. Save writes the tabs' values into the configuration file (and the
    /// master check boxes into the master XML); Write sends the file to the device. Hosted in a dock
    /// window (not top level) or shown with ShowDialog.
    /// </summary>
    public class Editor : Form
    {
        /// <summary>Device, Normal, StandardEditor, EditorNormal and Undefined all name the device editor.</summary>
        public enum EditorTypeValues
        {
            Normal,
            Device = Normal,
            StandardEditor = Normal,
            EditorNormal = Normal,
            Undefined = Normal,
            /// <summary>
            /// Undefined has Normal's value 0, so Master follows as 1 and Bootp as 2. A test
            /// against Normal therefore also matches Device, StandardEditor, EditorNormal and
            /// Undefined.
            /// </summary>
            Master,
            Bootp
        }

        /// <summary>
        /// The constructor sets each delegate field below to this editor's own method, so code that
        /// holds the editor can switch tabs, look up pages and refresh master marks and states
        /// through them.
        /// </summary>
        public delegate TabPage DelegateGetTabPage(string title);
        public delegate void DelegateSwitchTab(string title);
        public delegate void DelegateUpdateMasterCheckbox(int numChecked);
        public delegate void DelegateUpdateTreeviewWithMasterCheckboxes(bool allPages, string title);
        public delegate void DelegateUpdateAllResponseStates();

        public DelegateGetTabPage delegateGetTabPage;
        public DelegateSwitchTab delegateSwitchTab;
        public DelegateUpdateMasterCheckbox delegateUpdateMasterCheckbox;
        public DelegateUpdateTreeviewWithMasterCheckboxes delegateUpdateTreeviewWithMasterCheckboxes;
        public DelegateUpdateAllResponseStates delegateUpdateAllResponseStates;
        /// <summary>Hands polled state responses to the state tabs.</summary>
        public MyTabPage.DelegateRefreshState delegateRefreshState;

        /// <summary>
        /// Raised only from WriteToSwitch, after the device accepted the configuration and the
        /// database copy was tried.
        /// </summary>
        public event EventHandler<DeviceConfigUpdatedEventArgs> DeviceConfigUpdated;

        private readonly IPAddress ipAddress;
        private readonly string editorName;
        /// <summary>
        /// Its Filename is replaced by the temporary file after a successful write, which the host
        /// reopens.
        /// </summary>
        private readonly ConfigFile cfgFile;
        /// <summary>
        /// The configuration every page is built on (passed by ref); SaveConfig writes it out
        /// through cfgFile.
        /// </summary>
        private Cfg cfg;
        private NorvoNia norvoNia;
        private readonly EditorTypeValues editorType;
        /// <summary>
        /// Stays an empty DataSet unless the master editor loads the master XML; every master
        /// object is built on it.
        /// </summary>
        private DataSet masterDs = new DataSet();
        /// <summary>
        /// Kept in creation order, which is also the order of the tree nodes and of the tabs.
        /// </summary>
        private readonly List<MyTabPage> pages = new List<MyTabPage>();
        private TreeView tree;
        private TabControl tabs;
        private ToolStripMenuItem menuWrite;
        private ToolStripStatusLabel statusLabel;

        /// <summary>
        /// Starts docked and borderless for a dock window; ShowDialog turns it into a window of its
        /// own. With no configuration it only sets CloseEditorImmediately and returns, before any
        /// page or control exists, so the host checks that flag first.
        /// </summary>
        public Editor(IPAddress ipAddress, string editorName, ref ConfigFile cfgFile, EditorTypeValues editorType, ref NorvoNia norvoNia, string switchName)
        {
            this.ipAddress = ipAddress;
            this.editorName = editorName;
            this.cfgFile = cfgFile;
            this.editorType = editorType;
            this.norvoNia = norvoNia;
            SwitchName = switchName;
            LastSelectedTabPage = string.Empty;
            TopLevel = false;
            Dock = DockStyle.Fill;
            FormBorderStyle = FormBorderStyle.None;
            Text = editorName;

            if (cfgFile?.Cfg == null)
            {
                CloseEditorImmediately = true;
                return;
            }
            cfg = cfgFile.Cfg;

            // The runtime copy is read from the same file, so the tabs' policy changes (password
            // encryption, access policy) stay apart from the values being edited.
            try
            {
                var runTime = new ConfigFile { Filename = cfgFile.Filename, CheckSumV2 = cfgFile.CheckSumV2 };
                runTime.ReadConfigFile();
                CfgRunTimeData = runTime.Cfg;
            }
            catch (Exception)
            {
                // When the file cannot be read a second time, the runtime data is the edited
                // configuration itself, so policy changes then land in the values being edited.
                CfgRunTimeData = cfg;
            }

            if (editorType == EditorTypeValues.Master)
            {
                try
                {
                    // A master file that cannot be read only gets traced, and the pages are then
                    // built on the empty data set.
                    masterDs = MasterConfigActions.GetMasterModeDataSet(MasterXmlFilename);
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                }
            }

            delegateGetTabPage = GetTabPage;
            delegateSwitchTab = SwitchTab;
            delegateUpdateMasterCheckbox = UpdateMasterCheckbox;
            delegateUpdateTreeviewWithMasterCheckboxes = UpdateTreeviewWithMasterCheckboxes;
            delegateUpdateAllResponseStates = UpdateAllResponseStates;
            delegateRefreshState = RefreshState;

            // Must run before InitializeComponent, which places the pages built here into the tree
            // and the tab control.
            CreateTabPages();
            InitializeComponent();
        }

        #region Members read by the hosts
        public Cfg CfgRunTimeData { get; private set; }
        public string SwitchName { get; private set; }
        public bool CloseEditorImmediately { get; private set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string LastSelectedTabPage { get; set; }
        public bool bReopenWithTempFile { get; set; }
        public bool RunRegisteredMode { get; set; }
        public bool DisableWriteMenuAfterWriteToFixIp { get; set; }
        public bool IPAddrHasChanged { get; private set; }
        public IPAddress NewIPAddress { get; private set; }
        /// <summary>Set while the editor closes itself, so its dock window does not close it twice.</summary>
        public bool IsClosing { get; set; }

        /// <summary>Unsaved changes; shown as " *" after the title.</summary>
        public bool EditorValuesChanged
        {
            // True when the title already carries the marker or any page has flagged an edit since
            // the last save.
            get { return Text.EndsWith(" *") || pages.Any(p => p.bEditorValuesChanged); }
            // Setting true appends " *" once (editor "sw1" becomes "sw1 *"); setting false strips
            // it again and clears the flag of every page.
            set
            {
                if (value && !Text.EndsWith(" *"))
                    Text += " *";
                else if (!value)
                {
                    if (Text.EndsWith(" *"))
                        Text = Text.Substring(0, Text.Length - 2);
                    pages.ForEach(p => p.bEditorValuesChanged = false);
                }
            }
        }
        #endregion

        private string MasterXmlFilename
        {
            // Swaps the last three characters of the configuration file name for "xml", so
            // "sw1.cfg" gives "sw1.xml".
            get { return cfgFile.Filename.Remove(cfgFile.Filename.Length - 3, 3) + "xml"; }
        }

        private string DatabaseFilename(IPAddress ip)
        {
            return norvoNia.dbPath + ip.ToString().Replace(":", "_").Replace(".", "_") + ".dat";
        }

        /// <summary>A modal editor is a window of its own.</summary>
        public new DialogResult ShowDialog()
        {
            TopLevel = true;
            Dock = DockStyle.None;
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1100, 760);
            // A window of its own keeps its size and place, as the docked one's floating window does.
            if (norvoNia.saveWindowSize)
            {
                // An empty stored size keeps the 1100 by 760 default.
                Size size = UtilFuncs.String2Size(norvoNia.editorWinSize);
                if (!size.IsEmpty)
                    Size = size;
                // A stored location text holding '-' anywhere is not used, and the window stays
                // centered on the screen.
                if (norvoNia.editorLocation.IndexOf('-') == -1)
                {
                    StartPosition = FormStartPosition.Manual;
                    Location = UtilFuncs.String2Point(norvoNia.editorLocation);
                }
                if (norvoNia.editorWinMaximize)
                    WindowState = FormWindowState.Maximized;
            }
            return base.ShowDialog();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopped first, so no timer tick starts another state read once the form is closed.
            stateTimer?.Stop();
            // Only a window of its own stores its placement; a docked editor leaves these settings
            // alone.
            if (TopLevel && norvoNia.saveWindowSize)
            {
                norvoNia.editorWinMaximize = WindowState == FormWindowState.Maximized;
                // Size and location are taken only from a normal window, so a maximized or
                // minimized close keeps the last normal placement while the maximize flag is still
                // stored.
                if (WindowState == FormWindowState.Normal)
                {
                    norvoNia.editorWinSize = UtilFuncs.Size2String(Size);
                    norvoNia.editorLocation = UtilFuncs.Point2String(Location);
                }
                norvoNia.saveConfig();
            }
            base.OnFormClosed(e);
        }

        #region Tab pages
        /// <summary>
        /// Each page is tagged with its group title, which InitializeComponent turns into a tree
        /// group. Pages that depend on a capability bit or on the editor type are only built when
        /// it allows them; the state pages and Scripting exist only in the device editor.
        /// </summary>
        private void CreateTabPages()
        {
            var c = cfg.cfg_Cap;
            bool device = editorType == EditorTypeValues.Normal;
            bool master = editorType == EditorTypeValues.Master;
            var ds = masterDs;
            // The number of active ports, which sizes the VLAN setup, industrial alarm and SFP
            // limit masters; active bits on ports 0 to 7 give 8.
            int ports = Enumerable.Range(0, Cfg.NUM_PORTS_MAX).Count(i => IsPort(i));

            string mgmt = ResourcesGlobal.EditorNaviMmgt, portSetup = ResourcesGlobal.EditorNaviPortSetup, vlan = ResourcesGlobal.EditorNaviVLAN,
                security = ResourcesGlobal.EditorNaviSecurity, redundancy = ResourcesGlobal.EditorRedundancy,
                alarms = ResourcesGlobal.EditorNaviAlarms, state = ResourcesGlobal.EditorNaviState;

            // The page is made by the factory only when show is true, so pages the device cannot
            // use are never constructed and never appear in the tree.
            void Add(string group, string title, bool show, Func<MyTabPage> make)
            {
                if (!show)
                    return;
                MyTabPage page = make();
                page.Text = title;
                page.Tag = group;
                page.EditorType = editorType;
                page.IPAddress4Net = ipAddress;
                pages.Add(page);
            }

            Add(mgmt, ResourcesGlobal.EditorTabAgent, true, () => { var m = new AgentMaster(ref ds); return new TabPage_Agent(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabIP_Setup, true, () => { var m = new IPSetupMaster(ref ds); return new TabPage_IP_Setup(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabAccounts, true, () => { var m = new AccountsMaster(ref ds); return new TabPage_Accounts(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabAccess, true, () => { var m = new AccessMaster(ref ds); return new TabPage_Access(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabSNMPAccess, true, () => { var m = new SNMPAccessMaster(ref ds); return new TabPage_SNMPAccess(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabIEC61850Access, true, () => { var m = new IEC61850AccessMaster(ref ds); return new TabPage_IEC61850Access(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabSNTPSetup, true, () => { var m = new SNTPSetupMaster(ref ds); return new TabPage_SNTPSetup(ref cfg, ref norvoNia, this, ref m); });
            Add(mgmt, ResourcesGlobal.EditorTabZeroTouchConfig, true, () => { var m = new ZeroTouchConfigurationMaster(ref ds); return new TabPage_ZeroTouchConfiguration(ref cfg, ref norvoNia, this, ref m); });
            // Scripting has no master object, so it takes part in neither master marks nor the
            // master XML.
            Add(mgmt, ResourcesGlobal.EditorTabScripting, device, () => new TabPage_Scripting(ref cfg, ref norvoNia, this));

            Add(portSetup, ResourcesGlobal.EditorTabGlobal, true, () => { var m = new GlobalMaster(ref ds); return new TabPage_Global(ref cfg, ref norvoNia, this, ref m); });
            for (int i = 0; i < Cfg.NUM_PORTS_MAX; i++)
            {
                int pos = i;
                string name = Converter.CharArr2String(c.Port_Name_Cap[pos].Name);
                // One page per active port; the title is formatted from the port index and the
                // port name the capability block reports.
                Add(portSetup, string.Format(ResourcesGlobal.EditorTabPorts, pos, name), IsPort(pos),
                    () => { var m = new PortMaster(ref ds, pos, name); return new TabPage_Port(ref cfg, ref norvoNia, this, ref m, pos); });
            }
            Add(portSetup, ResourcesGlobal.EditorTabPrioritisation, true, () => { var m = new PrioritisationMaster(ref ds); return new TabPage_Priorisation(ref cfg, ref norvoNia, this, ref m); });
            Add(portSetup, ResourcesGlobal.EditorTabDiscovery, true, () => { var m = new DiscoveryMaster(ref ds); return new TabPage_Discovery(ref cfg, ref norvoNia, this, ref m); });
            Add(portSetup, ResourcesGlobal.EditorTabIGMPMuticasts, true, () => { var m = new IGMPMaster(ref ds); return new TabPage_IGMP(ref cfg, ref norvoNia, this, ref m); });
            Add(portSetup, ResourcesGlobal.EditorLinkAggregation, Checks.IsInBit(c.Global_Cap_10, 0x8000u), () => { var m = new LinkAggregationMaster(ref ds); return new TabPage_Link_Aggregation(ref cfg, ref norvoNia, this, ref m); });
            Add(portSetup, ResourcesGlobal.EditorTabDHCPRelayAgent, Checks.IsInBit(c.Global_Cap_5, 0x08u), () => { var m = new DHCPRelayAgentMaster(ref ds); return new TabPage_DHCPRelayAgent(ref cfg, ref norvoNia, this, ref m); });

            Add(vlan, ResourcesGlobal.EditorTabVLANSetup, true, () => { var m = new VLANSetupMaster(ref ds, ports); return new TabPage_VLANSetup(ref cfg, ref norvoNia, this, ref m); });
            Add(vlan, ResourcesGlobal.EditorTabVLANTable, true, () => { var m = new VLANTableMaster(ref ds); return new TabPage_VLANTable(ref cfg, ref norvoNia, this, ref m); });

            Add(security, ResourcesGlobal.EditorTabSecuritySetup, true, () => { var m = new SecuritySetupMaster(ref ds); return new TabPage_SecuritySetup(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabIEEE802_1X, Checks.IsInBit(c.Global_Cap, (uint)Global_Cap.Dot1x), () => { var m = new X802_1Master(ref ds); return new TabPage_802_1X(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabRadiusGlobalAuth, true, () => { var m = new RadiusGlobalAuthMaster(ref ds); return new TabPage_RadiusGlobalAuth(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabRADIUSAccounting, true, () => { var m = new RadiusAccMaster(ref ds); return new TabPage_RadiusAcc(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabRadiusManagementAuthMaster, true, () => { var m = new RadiusManagementAuthMaster(ref ds); return new TabPage_RadiusManagementAuth(ref cfg, ref norvoNia, this, ref m); });
            // One capability bit decides the three TACACS configuration pages and, in the device
            // editor, the TACACS state page.
            bool tacacs = Checks.IsInBit(c.Global_Cap_2, (uint)Cfg.GC2.TacacsAuthentication);
            Add(security, ResourcesGlobal.EditorTabTACACSAuthentication, tacacs, () => { var m = new TACACS_Authentication_Master(ref ds); return new TabPage_TACACS_Authentication(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabTACACSAuthorization, tacacs, () => { var m = new TACACS_Authorization_Master(ref ds); return new TabPage_TACACS_Authorization(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabTACACSAccounting, tacacs, () => { var m = new TACACS_Accounting_Master(ref ds); return new TabPage_TACACS_Accounting(ref cfg, ref norvoNia, this, ref m); });
            Add(security, ResourcesGlobal.EditorTabACL, Checks.IsInBit(c.Global_Cap_12, 0x0100u), () => { var m = new ACL_Master(ref ds); return new TabPage_ACL(ref cfg, ref norvoNia, this, ref m); });

            Add(redundancy, ResourcesGlobal.EditorTabSpanningTree, true, () => { var m = new SpanningTreeMaster(ref ds); return new TabPage_SpanningTree(ref cfg, ref norvoNia, this, ref m); });
            Add(redundancy, ResourcesGlobal.EditorTabMultipleSpanningTree, true, () => { var m = new MultipleSpanningTreeMaster(ref ds); return new TabPage_MultipleSpanningTree(ref cfg, ref norvoNia, this, ref m); });
            Add(redundancy, ResourcesGlobal.EditorTabMRP, Checks.IsInBit(c.Global_Cap_5, 0x1000u), () => { var m = new MRPMaster(ref ds); return new TabPage_MRP(ref cfg, ref norvoNia, this, ref m); });
            // Shown when any one of the three capability bits is set.
            Add(redundancy, ResourcesGlobal.EditorTabZeroloss, Checks.IsInBit(c.Global_Cap_6, 0x10u) || Checks.IsInBit(c.Global_Cap_11, 0x20u) || Checks.IsInBit(c.Global_Cap_12, 0x0200u),
                () => { var m = new ZerolosseMaster(ref ds); return new TabPage_Zeroloss(ref cfg, ref norvoNia, this, ref m); });

            Add(alarms, ResourcesGlobal.EditorTabDestinationTable, true, () => { var m = new DestinationTableMaster(ref ds); return new TabPage_DestinationTable(ref cfg, ref norvoNia, this, ref m); });
            Add(alarms, ResourcesGlobal.EditorTabGlobalAlarms, true, () => { var m = new GlobalAlarmsMaster(ref ds); return new TabPage_GlobalAlarms(ref cfg, ref norvoNia, this, ref m); });
            Add(alarms, ResourcesGlobal.EditorTabIndustrialAlarms, Checks.IsInBit(c.Global_Cap, 0x20u), () => { var m = new IndustrialAlarmsMaster(ref ds, ports); return new TabPage_IndustrialAlarms(ref cfg, ref norvoNia, this, ref m); });
            Add(alarms, ResourcesGlobal.EditorTabIndustrialFunctionInputAlarms,
                Checks.IsInBit(c.Global_Cap_3, (uint)Converter.Bits.Bit3) || Checks.IsInBit(c.Global_Cap_9, (uint)Converter.Bits.Bit3) || Checks.IsInBit(c.Global_Cap_11, (uint)Converter.Bits.Bit11),
                () => { var m = new IndustrialFunktionInputMaster(ref ds); return new TabPage_IndustrialFunktionInput(ref cfg, ref norvoNia, this, ref m); });
            Add(alarms, ResourcesGlobal.EditorTabSFPAlarms, Checks.IsInBit(c.Global_Cap_3, 0x8000u), () => { var m = new SFPLimitsMaster(ref ds, ports); return new TabPage_SFPLimits(ref cfg, ref norvoNia, this, ref m); });

            // The state pages show what the device reports, so only the device editor has them.
            Add(state, ResourcesGlobal.EditorTabInputOutputState, device, () => new TabPage_InputOutputState(ref cfg, ref norvoNia, this));
            Add(state, ResourcesGlobal.EditorTabPoEState, device && Checks.IsInBit(c.Global_Cap, (uint)Global_Cap.NT_GLOB_CAP_POE_INFO), () => new TabPage_PoEState(ref cfg, ref norvoNia, this));
            Add(state, ResourcesGlobal.EditorTabMACSecurityState, device, () => new TabPage_SecurityState(ref cfg, ref norvoNia, this));
            Add(state, ResourcesGlobal.EditorTabRadiusState, device, () => new TabPage_RadiusState(ref cfg, ref norvoNia, this));
            Add(state, ResourcesGlobal.EditorTabTACACSState, device && tacacs, () => new TabPage_TACACS_State(ref cfg, ref norvoNia, this));
        }

        /// <summary>
        /// A port counts when its active bit is set in the port capability word; the port pages and
        /// the port count both use this test.
        /// </summary>
        private bool IsPort(int i)
        {
            return Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[i], (uint)Port_Global_Cap.NT_PORT_CAP_ACTIVE);
        }

        /// <summary>
        /// The first page whose title matches, or null when none does.
        /// </summary>
        private TabPage GetTabPage(string title)
        {
            return pages.FirstOrDefault(p => p.Text == title);
        }

        /// <summary>
        /// An unknown title is ignored; selecting a tab raises SelectedIndexChanged, which runs
        /// ShowPage.
        /// </summary>
        private void SwitchTab(string title)
        {
            TabPage page = GetTabPage(title);
            if (page != null)
                tabs.SelectedTab = page;
        }

        /// <summary>Loads a page the first time it is shown and keeps the tree in step.</summary>
        private void ShowPage(MyTabPage page)
        {
            if (page == null)
                return;
            // Taken before the page's load code runs, so the first-time steps below run only on a
            // page's first showing.
            bool firstTime = !page.TabDisplayed;
            Cursor = Cursors.WaitCursor;
            try
            {
                // A load error is traced and shown, and the page is still selected in the tree and
                // remembered as the last page.
                page.MyTabPage_Load();
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (firstTime)
            {
                if (editorType == EditorTypeValues.Master)
                    page.SetNumCheckedMasters(page.GetCheckedEnabledMasters(page.Controls));
                // Loading fills the controls, which marks the page changed; only a user's edit counts.
                page.bEditorValuesChanged = false;
                // Recomputed after the page flag is cleared; initialChanged keeps a change the
                // editor already had when it loaded, so loading a page cannot hide it.
                EditorValuesChanged = pages.Any(p => p.bEditorValuesChanged) || initialChanged;
                // The device is asked for its state when the first state page is shown.
                if (page.delegateRefreshState != null && !statesRead)
                {
                    // Set before the read, so later state pages take the stored responses through
                    // RefreshState rather than asking the device again.
                    statesRead = true;
                    UpdateAllResponseStates();
                }
            }
            LastSelectedTabPage = page.Text;
            // Pages are the children of the group nodes, so both tree levels are searched for the
            // node tagged with this page.
            TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Tag == page);
            // Selecting a node raises AfterSelect, which selects the tab again; the check keeps
            // that round trip from repeating.
            if (node != null && tree.SelectedNode != node)
                tree.SelectedNode = node;
            UpdateMasterCheckbox(0);
        }

        /// <summary>
        /// initialChanged is the changed state found at load time; statesRead turns true once the
        /// first state page has asked the device.
        /// </summary>
        private bool initialChanged, statesRead;
        #endregion

        #region Master check boxes
        private void UpdateMasterCheckbox(int numChecked)
        {
            if (editorType != EditorTypeValues.Master)
                return;
            // Sums the checked, enabled master boxes over the pages shown so far; pages never
            // shown add nothing. Outside the master editor the label is left as it is.
            statusLabel.Text = string.Format("Checked master parameters: {0}", pages.Where(p => p.TabDisplayed).Sum(p => p.GetCheckedEnabledMasters(p.Controls)));
        }

        /// <summary>A page with checked master boxes is shown bold in the tree.</summary>
        private void UpdateTreeviewWithMasterCheckboxes(bool allPages, string title)
        {
            foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()))
            {
                var page = (MyTabPage)node.Tag;
                // Only pages already shown are updated: all of them, the one whose title matches,
                // or with an empty title the page on screen.
                if (!page.TabDisplayed || !(allPages || page.Text == title || (title.Length == 0 && page == tabs.SelectedTab)))
                    continue;
                node.NodeFont = page.GetCheckedEnabledMasters(page.Controls) > 0 ? new Font(tree.Font, FontStyle.Bold) : tree.Font;
            }
        }

        private void CheckAllMasters(bool check)
        {
            // Acts on the selected page only and then refreshes its count, its tree font and the
            // status text.
            if (tabs.SelectedTab is MyTabPage page)
            {
                page.Master_CheckAll(check);
                page.SetNumCheckedMasters(page.GetCheckedEnabledMasters(page.Controls));
                UpdateTreeviewWithMasterCheckboxes(false, page.Text);
                UpdateMasterCheckbox(0);
            }
        }
        #endregion

        #region State
        /// <summary>Reads both state blocks from the device and hands them to the state pages.</summary>
        private void UpdateAllResponseStates()
        {
            // The device is only read in the device editor; the read runs on the UI thread under
            // the wait cursor.
            if (editorType != EditorTypeValues.Normal)
                return;
            Cursor = Cursors.WaitCursor;
            List<object> responses = ReadStates();
            Cursor = Cursors.Default;
            RefreshState(responses);
        }

        private List<object> ReadStates()
        {
            try
            {
                var udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                    TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
                return udp.GetBothStates(ipAddress, 1000, 100, 2, DateTime.Now.AddSeconds(10));
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                // A failed read still hands over a list of two entries, both null, as the state
                // pages expect two responses.
                return new List<object> { null, null };
            }
        }

        /// <summary>
        /// Every refreshStateInterval seconds the state is read again while a state page is on
        /// screen; the device is asked in the background, so a device that does not answer does
        /// not stop the editor.
        /// </summary>
        private void PollStates()
        {
            // Skipped while a read is under way or when the page on screen is not a state page.
            if (polling || !(tabs.SelectedTab is MyTabPage page) || page.delegateRefreshState == null)
                return;
            // Cleared only inside the BeginInvoke call on the UI thread, so at most one background
            // read runs at a time.
            polling = true;
            System.Threading.ThreadPool.QueueUserWorkItem(_ =>
            {
                List<object> responses = ReadStates();
                // A form closed during the read gets no callback.
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new Action(() => { polling = false; RefreshState(responses); }));
            });
        }

        private Timer stateTimer;
        private bool polling;

        /// <summary>
        /// Pages already shown get the responses at once; the others keep them in ResponseToLoad
        /// until they are first shown.
        /// </summary>
        private void RefreshState(List<object> responses)
        {
            foreach (MyTabPage page in pages.Where(p => p.delegateRefreshState != null))
            {
                if (page.TabDisplayed)
                    page.delegateRefreshState(responses);
                else
                    page.ResponseToLoad = responses;
            }
        }
        #endregion

        #region Save, write, close
        /// <summary>
        /// Takes the values of every page shown so far into the configuration and writes the
        /// file; a device file is also stored in the database. False when a page holds a bad entry.
        /// </summary>
        private bool SaveConfig()
        {
            // A menu click takes no focus, so the fields of the page on screen are checked here.
            if (!ValidateChildren())
                return false;
            // A page with a bad entry is brought on screen and nothing is written.
            MyTabPage invalid = pages.FirstOrDefault(p => p.TabDisplayed && !p.bEditorValuesValid);
            if (invalid != null)
            {
                tabs.SelectedTab = invalid;
                return false;
            }
            try
            {
                // Only pages that were shown save values; the rest of the configuration keeps what
                // the file held.
                foreach (MyTabPage page in pages.Where(p => p.TabDisplayed))
                    page.SaveValues();
                cfgFile.WriteConfigFile();
                if (editorType == EditorTypeValues.Master)
                    masterDs.WriteXml(MasterXmlFilename);
                // The database copy is made only by the device editor and only for a device with
                // an address.
                if (editorType == EditorTypeValues.Normal && !Checks.IsEmptyIPAddress(ipAddress))
                {
                    string dbFile = DatabaseFilename(ipAddress);
                    // When the editor is working on the database file itself, copying it onto
                    // itself is skipped; the path compare ignores case.
                    if (!string.Equals(Path.GetFullPath(dbFile), Path.GetFullPath(cfgFile.Filename), StringComparison.OrdinalIgnoreCase))
                    {
                        // The old database file goes into the history (up to maxHistoryEntries)
                        // before it is overwritten.
                        FileUtils.BackupConfigHistory(dbFile, norvoNia.maxHistoryEntries);
                        File.Copy(cfgFile.Filename, dbFile, true);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(ex.Message);
                return false;
            }
            // Cleared only after everything was written, so a failed save keeps the " *" marker.
            initialChanged = false;
            EditorValuesChanged = false;
            return true;
        }

        /// <summary>
        /// Saves, then writes the configuration to the device through InteractSwitch (login dialog,
        /// transfer, read back). On success the editor reopens (Retry) on the file read back from the
        /// device, which is also stored in the database.
        /// </summary>
        private void WriteToSwitch()
        {
            if (!SaveConfig())
                return;

            IPAddress newIp = null;
            if (ipAddress.AddressFamily == AddressFamily.InterNetwork && cfg.cfg_All.IPCfg.use_dhcp == 0)
            {
                newIp = Converter.IPAddressFromUint(cfg.cfg_All.IPCfg.IP_Addr);
                if (newIp.Equals(ipAddress))
                    newIp = null;
            }
            // tempPath, the address with '.' and ':' as '_', a dash and the current time as
            // yyyyMMddHHmmss, ending in ".tmp".
            string tempFilename = string.Format("{0}{1}-{2}.tmp", norvoNia.tempPath,
                ipAddress.ToString().Replace(":", "_").Replace(".", "_"), DateTime.Now.ToString("yyyyMMddHHmmss"));
            var interactSwitch = new InteractSwitch(ipAddress, this)
            {
                Filename = tempFilename,
                Username = Username,
                Password = Password,
                WaitAndClose = true,
                NorvoNia = norvoNia,
                DeviceName = SwitchName ?? Converter.CharArr2String(cfg.cfg_All.SwIdent.Name),
                NewIPAddress = newIp,
                CheckSumV2 = cfgFile.CheckSumV2,
                // The login dialog checks the accounts being written against the password policy.
                DeviceWriteData = new DeviceWriteData
                {
                    AdminUsername = Converter.ByteArr2String(cfg.cfg_All.AdminIdent.Username),
                    AdminPassword = Converter.ByteArr2String(cfg.cfg_All.AdminIdent.Password),
                    AdminPasswordHash = Converter.ByteArr2String(cfg.cfg_Ext.admin_password_hash),
                    UserPassword = Converter.ByteArr2String(cfg.cfg_All.UserIdent.Password),
                    StrengthChecker = cfg.cfg_Ext.password_strength_checker == 1,
                    PasswordEncryptionMode = cfg.cfg_Ext.password_encryption_mode,
                    MinLength = cfg.cfg_Ext.password_length_strength_checker,
                    GlobalAccessPolicy = cfg.cfg_Ext.global_access_policy,
                    ManagerAuthenticationMode = cfg.cfg_Ext.radius_nscm_authentication_mode,
                    UseData = true
                }
            };
            bool success;
            try
            {
                // The device gets a copy, so the configuration file on disk is not touched by the
                // transfer.
                File.Copy(cfgFile.Filename, tempFilename, true);
                success = interactSwitch.DoInteractSwitch((int)InteractSwitchType.WriteConfig);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(ex.Message);
                success = false;
            }
            // The account from the login dialog is kept even after a failure, so the next write
            // offers it again.
            Username = interactSwitch.Username;
            Password = interactSwitch.Password;
            if (!success)
            {
                // A failed write leaves no temporary file behind, and the editor stays open.
                if (File.Exists(tempFilename))
                    File.Delete(tempFilename);
                return;
            }

            // After a write to the fixed IP address the Write menu is disabled on reopen, and no
            // address change is reported.
            DisableWriteMenuAfterWriteToFixIp = ipAddress.ToString() == Resources.FixedIPAddress;
            if (newIp != null && !DisableWriteMenuAfterWriteToFixIp)
            {
                IPAddrHasChanged = true;
                NewIPAddress = newIp;
            }
            try
            {
                // The database file is named by the new address when the write changed it, so the
                // device's next entry finds its configuration.
                string dbFile = DatabaseFilename(IPAddrHasChanged ? NewIPAddress : ipAddress);
                FileUtils.BackupConfigHistory(dbFile, norvoNia.maxHistoryEntries);
                File.Copy(tempFilename, dbFile, true);
            }
            catch (Exception ex)
            {
                // A failed database copy is only traced; the write still counts as done and the
                // editor still reopens.
                TraceHelper.Write(ex);
            }
            DeviceConfigUpdated?.Invoke(this, new DeviceConfigUpdatedEventArgs());
            // The host reopens on the temporary file, since the editor closes with Retry and
            // bReopenWithTempFile set.
            cfgFile.Filename = tempFilename;
            bReopenWithTempFile = true;
            CloseWith(DialogResult.Retry);
        }

        /// <summary>
        /// Checks the fields of the page on screen. (Closing a form checks its children too; the
        /// pages not shown yet hold no values to check.)
        /// </summary>
        public override bool ValidateChildren()
        {
            // Only enabled and visible controls are checked, which means the fields of the page on
            // screen.
            return ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
        }

        /// <summary>
        /// A modal editor closes by having DialogResult set; a docked one needs an explicit Close.
        /// </summary>
        private void CloseWith(DialogResult result)
        {
            DialogResult = result;
            if (!Modal)
                Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Retry comes only from a successful write, which has already saved, so no question is
            // asked then.
            if (DialogResult != DialogResult.Retry && EditorValuesChanged)
            {
                var answer = MessageBox.Show(ResourcesMessageBox.mbtSaveChangesDatabase, ResourcesMessageBox.mbTitelQuestion,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel, or a save that fails, keeps the editor open.
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !SaveConfig()))
                {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnFormClosing(e);
            // Set after the base handlers ran, so a close cancelled there does not count as
            // closing.
            IsClosing = !e.Cancel;
        }
        #endregion

        #region Layout
        /// <summary>
        /// Groups the pages in the tree in first-seen order and adds them to the tab control in the
        /// same order; selecting a node selects its tab, and a tab change runs ShowPage. The Write
        /// item is created for every type, as OnLoad sets its Enabled state, but is only added to
        /// the menu in the device editor; the Bootp editor gets Save and Close only.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            var menu = new MenuStrip();
            var menuFile = new ToolStripMenuItem("&File");
            menuFile.DropDownItems.Add(new ToolStripMenuItem("&Save", null, (s, e) => SaveConfig(), Keys.Control | Keys.S));
            menuWrite = new ToolStripMenuItem("&Write to Device", null, (s, e) => WriteToSwitch(), Keys.Control | Keys.W);
            if (editorType == EditorTypeValues.Normal)
                menuFile.DropDownItems.Add(menuWrite);
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add(new ToolStripMenuItem("&Close", null, (s, e) => CloseWith(DialogResult.OK)));
            menu.Items.Add(menuFile);

            if (editorType == EditorTypeValues.Master)
            {
                var menuMaster = new ToolStripMenuItem("&Master");
                menuMaster.DropDownItems.Add(new ToolStripMenuItem("Check all on this page", null, (s, e) => CheckAllMasters(true)));
                menuMaster.DropDownItems.Add(new ToolStripMenuItem("Uncheck all on this page", null, (s, e) => CheckAllMasters(false)));
                menu.Items.Add(menuMaster);
            }
            else if (editorType == EditorTypeValues.Normal)
                menu.Items.Add(CreateToolsMenu());

            tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            // The tree is the page list, so the tab headers are hidden.
            tabs = new TabControl { Dock = DockStyle.Fill, Appearance = TabAppearance.FlatButtons, ItemSize = new Size(0, 1), SizeMode = TabSizeMode.Fixed };
            foreach (var group in pages.GroupBy(p => (string)p.Tag))
            {
                var groupNode = tree.Nodes.Add(group.Key);
                foreach (MyTabPage page in group)
                {
                    groupNode.Nodes.Add(new TreeNode(page.Text) { Tag = page });
                    tabs.TabPages.Add(page);
                }
            }
            tree.ExpandAll();
            tree.AfterSelect += (s, e) =>
            {
                if (e.Node.Tag is TabPage page)
                    tabs.SelectedTab = page;
            };
            tabs.SelectedIndexChanged += (s, e) => ShowPage(tabs.SelectedTab as MyTabPage);

            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(tabs);

            var status = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            status.Items.Add(statusLabel);

            Controls.Add(split);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;
            ClientSize = new Size(1100, 740);
            split.SplitterDistance = 230;
            ResumeLayout(true);
        }

        /// <summary>The device tools ShowActions offers, each enabled as the device allows.</summary>
        private ToolStripMenuItem CreateToolsMenu()
        {
            // Whether each tool is enabled is asked once, when the menu is built, from this
            // editor's configuration and address.
            var actions = new ShowActions(ref cfg, ref norvoNia) { IpAddress = ipAddress };
            var menuTools = new ToolStripMenuItem("&Tools");
            void Add(string text, bool enabled, Action action)
            {
                menuTools.DropDownItems.Add(new ToolStripMenuItem(text, null, (s, e) => action()) { Enabled = enabled });
            }
            Add("Refresh State", true, UpdateAllResponseStates);
            Add("Local Log", actions.GetEnableLocalLog(), actions.ActionLocalLog);
            Add("Port Statistic Counter", actions.GetEnableCounter(), () => actions.ActionCounter());
            Add("Reset Port Counters", actions.GetEnableResetPortCounters(), () => actions.ActionResetPortCounters());
            Add("MAC Table", actions.GetEnableMACTable(), actions.ActionMACTable);
            Add("Neighbors", actions.GetEnableNeighbors(), actions.ActionNeighbors);
            Add("SFP Info", actions.GetEnableSFPInfo(), actions.ActionSFPInfo);
            Add("IGMP State", actions.GetEnableIGMPState(), actions.ActionIGMPState);
            Add("RSTP State", actions.GetEnableSTPState(), actions.ActionSTPState);
            Add("MRP State", actions.GetEnableMRPState(), actions.ActionMRPState);
            Add("ACL State", actions.GetEnableACLState(), actions.ActionACLState);
            Add("HSR / PRP State", actions.GetEnableHSRPRPState(), actions.ActionHSRPRPState);
            Add("Link Aggregation State", actions.GetEnableLinkAggregationState(), actions.ActionLinkAggregationState);
            Add("Zeroloss State", actions.GetEnableZerolossState(), actions.ActionZerolossState);
            Add("DHCP Relay Agent State", actions.GetEnableDHCPRelayAgentState(), actions.ActionDHCPRelayAgentState);
            Add("Ping from Device", actions.GetEnablePingFromDevice(), actions.ActionPingFromDevice);
            return menuTools;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Taken before any page is shown, so a change present at load outlasts the flag
            // clearing in ShowPage.
            initialChanged = EditorValuesChanged;
            menuWrite.Enabled = !DisableWriteMenuAfterWriteToFixIp;
            // Only the device editor polls, and only with a positive interval; an interval of 5
            // gives a 5000 ms timer.
            if (editorType == EditorTypeValues.Normal && norvoNia.refreshStateInterval > 0)
            {
                stateTimer = new Timer { Interval = norvoNia.refreshStateInterval * 1000 };
                stateTimer.Tick += (s, a) => PollStates();
                stateTimer.Start();
            }
            // Reopens on the page that was last on screen, found by its title, or else on the
            // first page.
            var last = pages.FirstOrDefault(p => p.Text == LastSelectedTabPage) ?? pages.FirstOrDefault();
            // Selecting the tab already selected raises no SelectedIndexChanged, so ShowPage is
            // then called directly.
            if (last != null && tabs.SelectedTab != last)
                tabs.SelectedTab = last;
            else
                ShowPage(last);
        }
        #endregion
    }
}
