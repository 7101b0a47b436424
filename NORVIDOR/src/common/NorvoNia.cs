/*
 * Loads the application's settings from the .NET appSettings configuration into public fields and
 * properties, and writes them back to a settings file. The constructor is the only loading path:
 * it checks the config files and folders, fills every value with a per-key fallback, rejects
 * unusable folders with ConfigFileException, and ends by creating the folders. saveConfig is the
 * reverse path, writing the values under the same key names so the next construction reads them
 * back. Folder properties normalize their value with AddSlash, and the applPath and dbPath setters
 * also recompute the paths derived from them. The Globals.ClientServer flag decides which keys are
 * read, checked and saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using NORVIDOR.gui.common;
using NORVIDOR.IO;
using RalreTra.Common.Exceptions;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Globals;
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Enums;
using System.Net;
using System.Net.NetworkInformation;
using System.ComponentModel;

namespace NORVIDOR.common
{
    /// <summary>
    /// Holds one snapshot of the settings. Fields are public and mutable, so callers change them in
    /// place and call saveConfig to persist them. Copy gives a shallow duplicate.
    /// </summary>
    public class NorvoNia
    {
        /// <summary>
        /// Starts as null. The class only declares it, so whoever builds the instance must assign
        /// it before anything reads it.
        /// </summary>
        public static NorvoNia Current = null;
        //----
        public string globalLogfile;
        /// <summary>
        /// Built from _applPath plus Resources.LogFileNameAutoConfig, both in the constructor and
        /// in the applPath setter.
        /// </summary>
        public string autoConfigLogfile;
        public string backupPath;
        public string tempPath;
        public string lastOpenList;
        public string registerUser;
        public string registerCompany;
        public string registerKey;
        public int maxWaitAfterWrite;
        /// <summary>
        /// Falls back to 3 when the MaxWaitAfterFirmwareWrite key is missing or not an integer.
        /// </summary>
        public int maxWaitAfterFirmwareWrite;
        public int maxHistoryEntries;
        public bool saveWindowSize;
        //
        public bool pingSwitchList;
        /// <summary>
        /// Read only when Globals.ClientServer is false. In client-server mode it keeps its default
        /// of 0 and is not saved.
        /// </summary>
        public int pingSwitchListIntervall;
        /// <summary>
        /// Defaults to 2 when the key is missing or invalid. Like the other ping settings, it is
        /// only read in non-client-server mode.
        /// </summary>
        public int pingSwitchListSimultaneouslyCount;
        /// <summary>
        /// Full path of the NexCon executable: application folder, then the tool folder name, then
        /// the executable name from Resources.
        /// </summary>
        public string nexConExe;
        //
        public bool useDefaultWinTelnetClient;
        /// <summary>
        /// Starts as true in the constructor. When it ends up true, useDefaultWinTelnetClient is
        /// forced off.
        /// </summary>
        public bool usePuttyTelnetClient;
        public bool usePuttySshClient;
        /// <summary>
        /// Empty when no TelnetClient key is set or when the configured file cannot be found.
        /// Otherwise it holds the configured path unchanged.
        /// </summary>
        public string telnetClient;
        public int webBrowserPort;		// port for the webBrowser
        public int webBrowserHttpsPort;		// port for the webBrowser https-version
        /// <summary>
        /// Defaults to 3 when the SimulActionRetries key is missing or not an integer.
        /// </summary>
        public int simulActionRetries;	// retries for simulated actions
        //--
        public bool saveEditorDockingState;
        /// <summary>
        /// Stored and saved as a raw string. SetDefaultWinSizes resets it to "TabbedDocument".
        /// </summary>
        public string editorDockingState;
        public string logMessagesDockingState;
        //--
        public bool checkAutoDiscoverIPRange1;
        public string ipAutoDiscoverIPRangeStart1;
        public string ipAutoDiscoverIPRangeStop1;
        //--
        public bool checkAutoDiscoverIPRange2;
        public string ipAutoDiscoverIPRangeStart2;
        public string ipAutoDiscoverIPRangeStop2;
        //--
        public bool checkAutoDiscoverIPRange3;
        public string ipAutoDiscoverIPRangeStart3;
        public string ipAutoDiscoverIPRangeStop3;
        // size of MainWin:
        public string mainWinSize;
        /// <summary>
        /// Passed through CorrectLocation at load time, so an off-screen position is replaced by
        /// "-1;-1".
        /// </summary>
        public string mainWinLocation;
        public bool mainWinMaximize;
        // size of EditorWin
        public string editorWinSize;
        public string editorLocation;
        public bool editorWinMaximize;
        // size of DiscoverLifePaketWin:
        public string discoverLifePaketWinSize;
        public string discoverLifePaketWinLocation;
        public bool discoverLifePaketWinMaximize;
        // size of LogWin
        public string logWinSize;
        public string logWinLocation;
        public bool logWinMaximize;
        // refreshInterval for Status
        public int refreshStateInterval;
        // refreshInterval for more Status (infoButtons)
        public int refreshInfoButtonsState;
        //--
        public int autoSaveDeviceListIntervall;
        //Time for automatically Save Config
        public int dateTimeSaveConfigHours;
        /// <summary>
        /// Parsed together with dateTimeSaveConfigHours in one try block, so a failure in either
        /// sets both to 0.
        /// </summary>
        public int dateTimeSaveConfigMinutes;

        /// <summary>
        /// Save uptime and lastseen in NORVIDOR database?
        /// </summary>
        public bool saveUptimeLastSeen;
        /// <summary>
        /// Kept in the range 1 to 10 at load time. Any value outside that range, or not an integer,
        /// becomes 1.
        /// </summary>
        public int pollingStatusSeconds;
        //
        public bool errorLoggingActivated;

        /// <summary>
        /// Column will be resized after switching to a new category page (on top of device list)
        /// </summary>
        public bool adjustColumnSizeOnCategoryChange;

        /// <summary>
        /// enable device list search functionality
        /// </summary>
        public bool enableGridSearch;

		/// <summary>
		/// enable filters on each "column header" in device list
		/// WARNING: this can be very memory hungry
		/// </summary>
		public bool enableGridFilters;

        /// <summary>
        /// 'true': enable GUI grid scrolling speed acceleration
        /// 'false': disable GUI grid scrolling speed acceleration
        /// </summary>
        public bool useFastScrolling;
        /// <summary>
        /// _gridConfiguration (extern device list configuration)
        /// </summary>
        public GridConfiguration GridConfiguration;

        /// <summary>
        /// controller interval 
        /// default: 1 second
        /// </summary>
        public Int32 pollControllerInterval;
        /// <summary>
        /// live information refresh interval 
        /// default: 60 seconds
        /// </summary>
        public Int32 liveInformationRefreshInterval;
        /// <summary>
        /// The NORVIDOR Theme.
        /// </summary>
        public Themes norviDorTheme;
        /// <summary>
        /// Not read from or written to the config in this class; callers set it directly.
        /// </summary>
        public string username;
        public string password;

        /// <summary>
        /// Type of access to be used by manager.
        /// </summary>
        public ManagerAccessMode_Values managerAccessMode;

        /// <summary>
        /// Type of ip protocol to be used by manager
        /// </summary>
        public Internet_Protocol_Version_Values managerInternetProtocolVersion;

        /// <summary>
        /// Maps each supported language code to its display name. It is built in the constructor
        /// and used to validate GuiLanguage.
        /// </summary>
        public readonly Dictionary<string, string> GuiLanguages;
        
		/// <summary>
		/// Holds a key of GuiLanguages after construction; unknown codes are replaced by "en".
		/// </summary>
		public string GuiLanguage { get; set; }

        public string ipAddr4PingFromDevice = "0.0.0.0";
        public string ipAddr6PingFromDevice;

        /// <summary>
        /// Points to the startup folder. Read/Write-Access.
        /// </summary>
        private string _startUpPath;
        /// <summary>
        /// Never set by the constructor, so it stays null until a caller assigns it. AddSlash in
        /// the setter would then throw on a null value.
        /// </summary>
        public string startUpPath 
        {
            get { return _startUpPath; }
            // Trims the value and ensures it ends with a backslash, e.g. "C:\Start" becomes
            // "C:\Start\".
            set { _startUpPath = AddSlash(value); }
        }

        /// <summary>
        /// Points to the root-folder of the application. Read/Write-Access.
        /// </summary>
        private string _applPath;
        /// <summary>
        /// Setting this property also recomputes tempPath, globalLogfile, autoConfigLogfile and
        /// nexConExe, so those follow the new root.
        /// </summary>
        public string applPath
        {
            get { return _applPath; }
            set 
            { 
                // Example: assigning "C:\App" gives _applPath "C:\App\" and tempPath "C:\App\tmp\"
                // on Windows. The log and NexCon paths are built the same way.
                _applPath = AddSlash(value);
                tempPath = _applPath + "tmp" + Path.DirectorySeparatorChar;
                globalLogfile = _applPath + Resources.LogFilename;
                autoConfigLogfile = _applPath + Resources.LogFileNameAutoConfig;
                nexConExe = _applPath + Resources.ToolNameNexCon + Path.DirectorySeparatorChar + Resources.ToolNexConExecutable;
            }
        }

        /// <summary>
        /// Points to the database folder. Read/Write-Access.
        /// </summary>
        private string _dbPath;
        /// <summary>
        /// Setting this property also moves backupPath to a "history" subfolder of the new database
        /// folder.
        /// </summary>
        public string dbPath
        {
            get { return _dbPath; }
            set 
            {
                _dbPath = AddSlash(value);
                // Example: dbPath "D:\Db" gives backupPath "D:\Db\history\". Assigning backupPath
                // directly afterwards is not undone by this setter.
                backupPath = _dbPath + "history" + Path.DirectorySeparatorChar;                
            }
        }

        /// <summary>
        /// Points to the masterfolder. Read/Write-Access.
        /// </summary>
        private string _masterPath;
        /// <summary>
        /// Like the other folder properties, the setter normalizes with AddSlash. Because AddSlash
        /// leaves an already slashed path unchanged, reassigning an AddSlash result is harmless.
        /// </summary>
        public string masterPath
        {
            get { return _masterPath; }
            set { _masterPath = AddSlash(value); }
        }
        
        /// <summary>
        /// Points to the scanlistsfolder. Read/Write-Access.
        /// </summary>
        private string _listPath;
        /// <summary>
        /// Only filled and checked when Globals.ClientServer is false. In client-server mode it
        /// stays null.
        /// </summary>
        public string listPath
        {
            get { return _listPath; }
            set { _listPath = AddSlash(value); }
        }
        
        /// <summary>
        /// Points to the firmwarefolder. Read/Write-Access.
        /// </summary>
        private string _firmwarePath;
        public string firmwarePath
        {
            get { return _firmwarePath; }
            set { _firmwarePath = AddSlash(value); }

        }

        /// <summary>
        /// Points to the inventoryfolder. Read/Write-Access.
        /// </summary>
        private string _inventoryPath;
        public string inventoryPath
        {
            get { return _inventoryPath; }
            set { _inventoryPath = AddSlash(value); }
        }

        /// <summary>
        /// Points to the basicConfigPath folder. Read/Write-Access.
        /// </summary>
        private string _basicConfigPath;
        public string basicConfigPath
        {
            get { return _basicConfigPath; }
            set { _basicConfigPath = AddSlash(value); }
        }
        
        /// <summary>
        /// Name of last BasicConfig
        /// </summary>
        public string lastBasicConfigName
        {
            get;
            set;
        }

        /// <summary>
        /// Location of last BasicConfig
        /// </summary>
        public string lastBasicConfigLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Contact of last BasicConfig
        /// </summary>
        public string lastBasicConfigContact
        {
            get;
            set;
        }
	
        /// <summary>
        /// ipAddress of last BasicConfig
        /// </summary>
        public string lastBasicConfigIpAddress
        {
            get;
            set;
        }

        /// <summary>
        /// netMask of last BasicConfig
        /// </summary>
        public string lastBasicConfigNetmask
        {
            get;
            set;
        }

        /// <summary>
        /// Gateway of lastBasicConfigGateway
        /// </summary>
        public string lastBasicConfigGateway
        {
            get;
            set;
        }

        /// <summary>
        /// Ipaddress Mode of last Basic Config IPv6
        /// </summary>
        public byte lastBasicConfigIPv6AddressMode
        {
            // Loaded with GetByteValue: a missing key, non-numeric text or anything above 255
            // gives 0.
            get;
            set;
        }
        
        /// <summary>
        /// Ipaddress of last Basic Config IPv6
        /// </summary>
        public string lastBasicConfigIPv6Address
        {
            get;
            set;
        }

        /// <summary>
        /// Gateway of last Basic Config IPv6
        /// </summary>
        public string lastBasicConfigIPv6Gateway
        {
            get;
            set;
        }

        /// <summary>
        /// Prefix length of last Basic Config IPv6
        /// </summary>
        public byte lastBasicConfigPrefixLength
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to true when the key is missing or not "True"/"False".
        /// lastBasicConfigDhcpEnable defaults to false.
        /// </summary>
        public bool lastBasicConfigIPv4Access;
        public bool lastBasicConfigDhcpEnable;
        /// <summary>
        /// Byte-parsed with a fallback of 0, so "300" or "abc" gives 0.
        /// </summary>
        public byte lastBasicConfigTrunkPortNumber;
        /// <summary>
        /// Parsed as ushort with a fallback of 1. No VLAN range check is applied, so "0" or "5000"
        /// are kept as they are.
        /// </summary>
        public ushort lastBasicConfigMgmtVlanId;
        /// <summary>
        /// Name of Excel-Template of Inventory
        /// </summary>
        public string inventoryPathExcelTemplate
        {
            // The three template names are fixed file names assigned in the constructor. They are
            // neither read from nor written to the settings.
            get;
            set;
        }
        /// <summary>
        /// Name of Excel-Template of SFP-Inventory
        /// </summary>
        public string inventorySFPPathExcelTemplate
        {
            get;
            set;
        }
        /// <summary>
        /// Name of Excel-Template of LLDP/MAC-Inventory
        /// </summary>
        public string inventoryMacAndLLDPPathExcelTemplate
        {
            get;
            set;
        }
        
        public string sshClient
        {
            // Empty when no SSHClient key is set or when the configured file is not found.
            // Otherwise it holds the configured path.
            get;
            set;
        }
        //--
        public string ProductVersion
        {
            // Filled from Converter.NORVIDORVersionString() at construction, not from the config,
            // and written back by saveConfig.
            get;
            set;
        }
        /// <summary>
        /// The initializer is always overwritten by the constructor. A missing or unparseable
        /// SaveConfigFiles key also ends as true.
        /// </summary>
        public bool saveConfigFiles = true;

        /// <summary>
        /// Steps in order: check that both config files exist and can be written, read and
        /// normalize the folder paths, read every other key with its fallback, verify the folders
        /// with UtilFuncs.CheckFolder (throwing ConfigFileException if a check fails), deserialize
        /// the grid configuration, and create the folders. Keys parsed with a bare int.Parse or
        /// bool.Parse have no fallback, so a missing or malformed value stops construction with
        /// that parse exception.
        /// </summary>
        public NorvoNia(string location)
        {
            // AppSettings.File is the external settings file named by the appSettings section of
            // the entry assembly's configuration. Its folder becomes the application path below.
            string applConfigFile = ConfigurationManager.OpenExeConfiguration(
                       Assembly.GetEntryAssembly().Location).AppSettings.File;

            // The file formed from location plus ".config" must exist. For example, a location of
            // "C:\App\Tool.exe" requires "C:\App\Tool.exe.config".
            if (!File.Exists(location + ".config"))
                throw new ConfigFileException(string.Format(
                  "Basic Config file '{0}' not found.\r\nPlease check your filesystem or reinstall {1}.",
                  Assembly.GetExecutingAssembly().Location + ".config", Resources.ToolName));

            // The external appSettings file must exist as well, since saveConfig and the
            // application folder both depend on it.
            if (!File.Exists(applConfigFile))
                throw new ConfigFileException(string.Format(
                     "Config file '{0}' not found.\r\nPlease check your filesystem or reinstall {1}.",
                     applConfigFile, Resources.ToolName));

            FileInfo applConfigInfo = new FileInfo(applConfigFile);
            // Masking the attributes with ReadOnly and casting to int gives a value above 0
            // exactly when the read-only flag is set. saveConfig needs to write this file.
            if ((int)(applConfigInfo.Attributes & FileAttributes.ReadOnly) > 0)
                throw new ConfigFileException(string.Format(
                    "Config file '{0}' is write-protected.\r\nThe file must be writeable.",
                    applConfigInfo.FullName, Resources.ToolName));

            // The folder holding the settings file must not be read-only either, because the temp
            // folder and log files are placed under it.
            if ((int)(applConfigInfo.Directory.Attributes & FileAttributes.ReadOnly) > 0)
                throw new ConfigFileException(string.Format(
                    "Application datafolder '{0}' is write-protected.\r\nThe directory has to be writeable.",
                    applConfigInfo.DirectoryName, Resources.ToolName));

            // Assigns the backing fields directly instead of going through the applPath and dbPath
            // setters, so the derived paths are computed by hand on the following lines. Keep
            // these lines in step with the setters when changing either.
            _applPath = applConfigInfo.DirectoryName + Path.DirectorySeparatorChar;
            // DatabasePath is required: AddSlash trims its argument, so a missing key ends
            // construction with an exception. MasterPath, FirmwarePath, InventoryPath,
            // BasicConfigPath and, outside client-server mode, ListPath are required in the same
            // way.
            _dbPath = AddSlash(ConfigurationManager.AppSettings["DatabasePath"]);
            backupPath = _dbPath + "history" + Path.DirectorySeparatorChar;
            tempPath = _applPath + "tmp" + Path.DirectorySeparatorChar;
            nexConExe = _applPath + Resources.ToolNameNexCon + Path.DirectorySeparatorChar + Resources.ToolNexConExecutable;
            masterPath = AddSlash(ConfigurationManager.AppSettings["MasterPath"]);
            // In client-server mode no device-list folder is read, and listPath stays null for the
            // rest of the object's life.
            if (!Globals.ClientServer)
                listPath = AddSlash(ConfigurationManager.AppSettings["ListPath"]);
            firmwarePath = AddSlash(ConfigurationManager.AppSettings["FirmwarePath"]);
            inventoryPath = AddSlash(ConfigurationManager.AppSettings["InventoryPath"]);
            basicConfigPath = AddSlash(ConfigurationManager.AppSettings["BasicConfigPath"]);
            inventoryPathExcelTemplate = "InventoryTemplate.xls";
            inventorySFPPathExcelTemplate = "InventoryTemplateSFP.xls";
            inventoryMacAndLLDPPathExcelTemplate = "InventoryTemplateMAC_LLDP.xls";
            // May be null when the key is missing; it is stored and saved as read.
            lastOpenList = ConfigurationManager.AppSettings["LastOpenList"];
            globalLogfile = _applPath + Resources.LogFilename;
            autoConfigLogfile = _applPath + Resources.LogFileNameAutoConfig;
            //
            registerUser = ConfigurationManager.AppSettings["RegisterUser"];
            registerCompany = ConfigurationManager.AppSettings["RegisterCompany"];
            registerKey = ConfigurationManager.AppSettings["RegisterKey"];
            // SaveWindowSize and MaxWaitAfterWrite, as well as MaxHistoryEntries further down,
            // have no fallback. A missing key makes Parse throw ArgumentNullException, and text
            // such as "yes" throws FormatException.
            saveWindowSize = bool.Parse(ConfigurationManager.AppSettings["SaveWindowSize"]);
            maxWaitAfterWrite = int.Parse(ConfigurationManager.AppSettings["MaxWaitAfterWrite"]);
            // A missing key passes null to int.Parse, which throws and lands in the catch. So both
            // "missing" and "abc" end as 3.
            try
            {
                maxWaitAfterFirmwareWrite = int.Parse(ConfigurationManager.AppSettings["MaxWaitAfterFirmwareWrite"]);
            }
            catch
            {
                maxWaitAfterFirmwareWrite = 3;
            }
            try
            {
                simulActionRetries = int.Parse(ConfigurationManager.AppSettings["SimulActionRetries"]);
            }
            catch
            {
                simulActionRetries = 3;
            }
            try
            {
                saveEditorDockingState = bool.Parse(ConfigurationManager.AppSettings["SaveEditorDockingState"]);
            }
            catch
            {
                saveEditorDockingState = false;
            }
            // Both docking states are raw strings. saveConfig writes them back unchanged, and
            // SetDefaultWinSizes resets them to "TabbedDocument".
            try
            {
                editorDockingState = ConfigurationManager.AppSettings["EditorDockingState"];
            }
            catch
            {
                editorDockingState = "TabbedDocument";
            }
            try
            {
                logMessagesDockingState = ConfigurationManager.AppSettings["LogMessagesDockingState"];
            }
            catch
            {
                logMessagesDockingState = "TabbedDocument";
            }
            maxHistoryEntries = int.Parse(ConfigurationManager.AppSettings["MaxHistoryEntries"]);
            
            
            // The two modes read disjoint keys. Standalone mode reads the ping settings, and
            // PingSwitchList and PingSwitchListIntervall have no fallback there. Client-server
            // mode reads the controller intervals. saveConfig writes the same split.
            if (!Globals.ClientServer)
            {
                pingSwitchList = bool.Parse(ConfigurationManager.AppSettings["PingSwitchList"]);
                pingSwitchListIntervall = int.Parse(ConfigurationManager.AppSettings["PingSwitchListIntervall"]);
                if (!int.TryParse(ConfigurationManager.AppSettings["PingSwitchListSimultaneouslyCount"], out pingSwitchListSimultaneouslyCount))
                {
                    pingSwitchListSimultaneouslyCount = 2;
                }
            }
            else
            {
                // TryParse leaves 0 in the field on failure, so the fallback must be assigned
                // explicitly: 1 second here and 60 for the live-information refresh.
                if (!int.TryParse(ConfigurationManager.AppSettings["PollControllerInterval"], out pollControllerInterval))
                {
                    pollControllerInterval = 1;
                }
                if (!int.TryParse(ConfigurationManager.AppSettings["LiveInformationRefreshInterval"], out liveInformationRefreshInterval))
                {
                    liveInformationRefreshInterval = 60;
                }
            }
            //errorLogging
            if (!bool.TryParse(ConfigurationManager.AppSettings["ErrorLoggingActivated"], out errorLoggingActivated))
            {
                // A missing key or any text other than "true"/"false" (in any letter case) leaves
                // error logging off.
                errorLoggingActivated = false;
            }
            
            // These are the telnet and SSH defaults whenever the matching keys are absent: PuTTY
            // for both telnet and SSH, and the Windows telnet client off. The key checks below can
            // override them.
            useDefaultWinTelnetClient = false;
            usePuttyTelnetClient = true;
            usePuttySshClient = true;

            //no existing database-folder is fatal
            if (!UtilFuncs.CheckFolder("Databases", ref _dbPath, _applPath))
            {
                // Each folder is passed by ref, so UtilFuncs.CheckFolder can replace the stored
                // path. A false result aborts construction. These checks run before createPaths,
                // so createPaths only sees paths that passed.
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }

            // Device list folder only in non-ClientServerMode
            if (!Globals.ClientServer)
            {
                // The device-list folder is checked only outside client-server mode, which matches
                // listPath only being read there.
                if (!UtilFuncs.CheckFolder("Device-Lists", ref _listPath, _applPath))
                {
                    throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
                }
            }

            // all other folders are fatal too
            if (!UtilFuncs.CheckFolder("Firmware images", ref _firmwarePath, _applPath))
            {
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }

            if (!UtilFuncs.CheckFolder("Master-Configs", ref _masterPath, _applPath))
            {
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }
            
            if (!UtilFuncs.CheckFolder("Basic-Configs", ref _basicConfigPath, _applPath))
            {
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }

            if (!UtilFuncs.CheckFolder("Inventory-List", ref _inventoryPath, _applPath))
            {
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }

            // tempPath and backupPath are plain fields derived from the application and database
            // folders. They are checked here after their parent paths have already passed.
            if (!UtilFuncs.CheckFolder("Temporary", ref tempPath, _applPath))
            {
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }

            if (!UtilFuncs.CheckFolder("Backup", ref backupPath, _applPath))
            {
                throw new ConfigFileException(string.Format("No valid folders, {0} has to quit.", Resources.ToolFullName));
            }


            try
            {
                // Falls back to port 80 when missing or non-numeric, and the HTTPS port falls back
                // to 443. No port range check is applied, so a value such as 70000 is kept.
                webBrowserPort = int.Parse(ConfigurationManager.AppSettings["WebBrowserPort"]);
            }
            catch
            {
                webBrowserPort = 80; // set the default to port 80
            }

            try
            {
                webBrowserHttpsPort = int.Parse(ConfigurationManager.AppSettings["WebBrowserHttpsPort"]);
            }
            catch
            {
                webBrowserHttpsPort = 443; // set the default to port 443
            }

            // Read only when the key exists. A present but unparseable value turns the Windows
            // client on, unlike the PuTTY keys, which fall back to off.
            if (ConfigurationManager.AppSettings["DefaultWinTelnetClient"] != null)
                try
                {
                    useDefaultWinTelnetClient = bool.Parse(ConfigurationManager.AppSettings["DefaultWinTelnetClient"]);
                }
                catch
                {
                    useDefaultWinTelnetClient = true;
                }

            if (ConfigurationManager.AppSettings["PuttyTelnetClient"] != null)
                try
                {
                    usePuttyTelnetClient = bool.Parse(ConfigurationManager.AppSettings["PuttyTelnetClient"]);
                    // This runs after DefaultWinTelnetClient, so PuTTY wins when both keys are
                    // "True". The result is usePuttyTelnetClient true and
                    // useDefaultWinTelnetClient false.
                    if (usePuttyTelnetClient)
                    {
                        useDefaultWinTelnetClient = false;
                    }
                }
                catch
                {
                    usePuttyTelnetClient = false;
                }

            if (ConfigurationManager.AppSettings["PuttySshClient"] != null)
                try
                {
                    usePuttySshClient = bool.Parse(ConfigurationManager.AppSettings["PuttySshClient"]);
                }
                catch
                {
                    usePuttySshClient = false;
                }

            //------
            // Default: No special telnet client
            if (ConfigurationManager.AppSettings["TelnetClient"] != null &&
                ConfigurationManager.AppSettings["TelnetClient"] != "")
            {
                telnetClient = ConfigurationManager.AppSettings["TelnetClient"];
                // A configured client whose file ProcessHelper.CheckFileExists does not find is
                // dropped. The Windows default is then switched on, even if usePuttyTelnetClient
                // is also true.
                if (!ProcessHelper.CheckFileExists(telnetClient))
                {
                    useDefaultWinTelnetClient = true;
                    telnetClient = "";
                }
            }
            else
                telnetClient = "";

            //-----
            // Default: No special SSH client
            if (ConfigurationManager.AppSettings["SSHClient"] != null &&
                ConfigurationManager.AppSettings["SSHClient"] != "")
            {
                sshClient = ConfigurationManager.AppSettings["SSHClient"];
                // A missing SSH client file only clears the path; no other flag changes here.
                if (!ProcessHelper.CheckFileExists(sshClient))
                {
                    sshClient = "";
                }
            }
            else
                sshClient = "";

            // All seven flags share one try block. If one key is missing or invalid, the flags
            // before it keep their parsed values and every later flag stays false. For example, a
            // missing CheckAutoDiscoverIPRange2 leaves range 3 and all four maximize flags false.
            try
            {
                checkAutoDiscoverIPRange1 =
                    bool.Parse(ConfigurationManager.AppSettings["CheckAutoDiscoverIPRange1"]);
                checkAutoDiscoverIPRange2 =
                    bool.Parse(ConfigurationManager.AppSettings["CheckAutoDiscoverIPRange2"]);
                checkAutoDiscoverIPRange3 =
                    bool.Parse(ConfigurationManager.AppSettings["CheckAutoDiscoverIPRange3"]);
                mainWinMaximize =
                    bool.Parse(ConfigurationManager.AppSettings["MainWinMaximize"]);
                editorWinMaximize =
                    bool.Parse(ConfigurationManager.AppSettings["EditorWinMaximize"]);
                discoverLifePaketWinMaximize =
                    bool.Parse(ConfigurationManager.AppSettings["DiscoverLifePaketWinMaximize"]);
                logWinMaximize =
                    bool.Parse(ConfigurationManager.AppSettings["LogWinMaximize"]);
            }
            catch
            {
            }
            ipAutoDiscoverIPRangeStart1 =
                GetStringValue("IpAutoDiscoverIPRangeStart1", "0.0.0.0");
            ipAutoDiscoverIPRangeStop1 =
                GetStringValue("IpAutoDiscoverIPRangeStop1", "0.0.0.0");
            ipAutoDiscoverIPRangeStart2 =
                GetStringValue("IpAutoDiscoverIPRangeStart2", "0.0.0.0");
            ipAutoDiscoverIPRangeStop2 =
                GetStringValue("IpAutoDiscoverIPRangeStop2", "0.0.0.0");
            ipAutoDiscoverIPRangeStart3 =
                GetStringValue("IpAutoDiscoverIPRangeStart3", "0.0.0.0");
            ipAutoDiscoverIPRangeStop3 =
                GetStringValue("IpAutoDiscoverIPRangeStop3", "0.0.0.0");
            // Sizes use GetStringValue, so an empty value is kept rather than replaced by the
            // default size.
            mainWinSize = GetStringValue("MainWinSize", "752;504");
            // The stored location is validated against the primary screen's working area. Its
            // fallback "-1;-1" is the same value CorrectLocation returns for rejected input.
            mainWinLocation = CorrectLocation(GetStringValue("MainWinLocation", "-1;-1"));
            editorWinSize = GetStringValue("EditorWinSize", "1150;863");
            editorLocation = CorrectLocation(GetStringValue("EditorLocation", "-1;-1"));
            discoverLifePaketWinSize = GetStringValue("DiscoverLifePaketWinSize", "568;480");
            discoverLifePaketWinLocation = CorrectLocation(GetStringValue("DiscoverLifePaketWinLocation", "-1;-1"));
            logWinSize = GetStringValue("LogWinSize", "750;360");
            logWinLocation = CorrectLocation(GetStringValue("LogWinLocation", "-1;-1"));
            
            try
            {
                // The state and info-button refresh intervals both fall back to 1 when missing or
                // invalid. No range check is applied.
                refreshStateInterval = int.Parse(ConfigurationManager.AppSettings["RefreshStateInterval"]);
            }
            catch
            {
                refreshStateInterval = 1;
            }           

            try
            {
              refreshInfoButtonsState = int.Parse(ConfigurationManager.AppSettings["RefreshInfoButtonsState"]);
            } 
            catch
            {
                refreshInfoButtonsState = 1;
            }           

            // Joins the device-list column names with ";" and marks each one true in a Hashtable.
            // For {"A","B","C"} the text becomes "A;B;C". A duplicate name would make
            // Hashtable.Add throw ArgumentException.
            StringBuilder columnNames = new StringBuilder();
            Hashtable columnList = new Hashtable();
            for (int i = 0; i < TextDefines.DeviceListColumnNames.Length; i++)
            {
                if (i > 0)
                {
                    columnNames.Append(";");
                }
                columnNames.Append(TextDefines.DeviceListColumnNames[i]);
                columnList.Add(TextDefines.DeviceListColumnNames[i], true);  
            }
            
            //--------------------------
            if (!Globals.ClientServer)
            {
                // The autosave interval ends as 0 in client-server mode, when the key is missing,
                // or when it is not an integer. saveConfig writes it only outside client-server
                // mode.
                if (ConfigurationManager.AppSettings["AutoSaveDeviceListIntervall"] != null)
                {
                    if (!int.TryParse(ConfigurationManager.AppSettings["AutoSaveDeviceListIntervall"], out autoSaveDeviceListIntervall))
                    {
                        autoSaveDeviceListIntervall = 0;
                    }
                }
                else
                {
                    autoSaveDeviceListIntervall = 0;
                }
            }
            else
            {
                autoSaveDeviceListIntervall = 0;
            }
            //--------------------------
            try
            {
                // The pattern "key != null && bool.Parse" gives false for a missing key. The catch
                // value applies only when a present value fails to parse.
                saveUptimeLastSeen = ConfigurationManager.AppSettings["SaveUptimeLastSeen"] != null &&
                                            bool.Parse(ConfigurationManager.AppSettings["SaveUptimeLastSeen"]);
            }
            catch
            {
                saveUptimeLastSeen = false;
            }

            try
            {
                // Missing and invalid values give different results for this flag. A missing key
                // yields false, while text such as "yes" throws inside bool.Parse and yields true.
                // Grid filters and fast scrolling behave the same way, while grid search ends
                // false in both cases.
                adjustColumnSizeOnCategoryChange = ConfigurationManager.AppSettings["AdjustColumnSizeOnCategoryChange"] != null &&
                                                   bool.Parse(ConfigurationManager.AppSettings["AdjustColumnSizeOnCategoryChange"]);
            }
            catch
            {
                adjustColumnSizeOnCategoryChange = true;
            }

            try
            {
                enableGridFilters = ConfigurationManager.AppSettings["EnableGridFilters"] != null &&
                                        bool.Parse(ConfigurationManager.AppSettings["EnableGridFilters"]);
            }
            catch
            {
                enableGridFilters = true;
            }

            try
            {
                enableGridSearch = ConfigurationManager.AppSettings["EnableGridSearch"] != null &&
                                        bool.Parse(ConfigurationManager.AppSettings["EnableGridSearch"]);
            }
            catch
            {
                enableGridSearch = false;
            }

            try
            {
                useFastScrolling = ConfigurationManager.AppSettings["UseFastScrolling"] != null &&
                                        bool.Parse(ConfigurationManager.AppSettings["UseFastScrolling"]);
            }
            catch
            {
                useFastScrolling = true;
            }

            //--------------------------
            if (ConfigurationManager.AppSettings["PollingStatusSeconds"] != null)
            {
                // Example: "5" is kept, "15" fails the 1 to 10 check and becomes 1, "abc" becomes
                // 1, and a missing key also becomes 1. The literals match
                // PollingStatusSeconds_Values Min, Max and Default.
                if (!int.TryParse(ConfigurationManager.AppSettings["PollingStatusSeconds"], out pollingStatusSeconds))
                {
                    pollingStatusSeconds = 1;
                }
                else
                {
                    if (pollingStatusSeconds < 1 || pollingStatusSeconds > 10)
                    {
                        pollingStatusSeconds = 1;
                    }
                }
            }
            else
            {
                pollingStatusSeconds = 1;
            }
            //------------------
            try
            {
                // Reversed from the flags above: a missing key yields true, and only an explicit
                // "False" turns config-file saving off.
                saveConfigFiles = ConfigurationManager.AppSettings["SaveConfigFiles"] == null ||
                                       bool.Parse(ConfigurationManager.AppSettings["SaveConfigFiles"]);
            }
            catch
            {
                saveConfigFiles = true;
            }
            //-----------

            //--------------------------
            lastBasicConfigName = GetStringValueNoEmpty("LastBasicConfigName", ResourcesGlobal.Text_Not_Defined);
            // A missing or empty value becomes ResourcesGlobal.Text_Not_Defined, so these texts
            // are never null after construction.
            lastBasicConfigLocation = GetStringValueNoEmpty("LastBasicConfigLocation", ResourcesGlobal.Text_Not_Defined);
            lastBasicConfigContact = GetStringValueNoEmpty("LastBasicConfigContact", ResourcesGlobal.Text_Not_Defined);
            lastBasicConfigIPv4Access = GetBoolValue("LastBasicConfigIPv4Access", true);
            lastBasicConfigDhcpEnable = GetBoolValue("LastBasicConfigDhcpEnable", false);
            lastBasicConfigIpAddress = GetIpAddrValue("LastBasicConfigIpAddress", "0.0.0.0");
            lastBasicConfigNetmask = GetIpAddrValue("LastBasicConfigNetmask", "0.0.0.0");
            lastBasicConfigGateway = GetIpAddrValue("LastBasicConfigGateway", "0.0.0.0");
            lastBasicConfigTrunkPortNumber = GetByteValue("LastBasicConfigTrunkPortNumber", 0);
            lastBasicConfigMgmtVlanId = GetUshortValue("LastBasicConfigMgmtVlanId", 1);
            // IPAddress.IPv6Any renders as "::", which serves as the IPv6 fallback for both
            // address and gateway.
            lastBasicConfigIPv6Address = GetIpAddrValue("LastBasicConfigIPv6Address", System.Net.IPAddress.IPv6Any.ToString());
            lastBasicConfigIPv6Gateway = GetIpAddrValue("LastBasicConfigIPv6Gateway", System.Net.IPAddress.IPv6Any.ToString());
            lastBasicConfigIPv6AddressMode = GetByteValue("LastBasicConfigIPv6AddressMode", 0);
            lastBasicConfigPrefixLength = GetByteValue("LastBasicConfigPrefixLength", 0);
            //--------------------------

            try
            {
                // The key is parsed twice, and this second block always assigns the field, so the
                // effective fallback is UdpTftpFirstThenSCP. Enum.Parse is case-sensitive here and
                // also accepts numeric text, e.g. "2" gives SCPOnly.
                managerAccessMode = (ManagerAccessMode_Values)Enum.Parse(typeof(ManagerAccessMode_Values), GetStringValueNoEmpty("ManagerAccessMode", "UdpTftpFirstThenSnmpV3"));
            }
            catch
            {
                managerAccessMode = ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3;
            }
            try
            {
                managerAccessMode = (ManagerAccessMode_Values)Enum.Parse(typeof(ManagerAccessMode_Values), GetStringValueNoEmpty("ManagerAccessMode", "UdpTftpFirstThenSCP"));
            }
            catch
            {
                managerAccessMode = ManagerAccessMode_Values.UdpTftpFirstThenSCP;
            }
            //---
            //InternetProtocolVersion
            try
            {
                // The key is spelled "ManagerInternetProtokollVersion", and saveConfig uses the
                // same spelling. Changing one side alone would make every load fall back to
                // IPv4_only.
                managerInternetProtocolVersion = (Internet_Protocol_Version_Values)Enum.Parse(typeof(Internet_Protocol_Version_Values), GetStringValueNoEmpty("ManagerInternetProtokollVersion", "IPv4_only"));
            }
            catch
            {
                managerInternetProtocolVersion = Internet_Protocol_Version_Values.IPv4_only;
            }
            //----
            GuiLanguage = GetStringValueNoEmpty("GuiLanguage", "en");
            //---
            GuiLanguages = new Dictionary<string, string>
                {
                    {"en", "English"},
                    {"de", "Deutsch"},
                    {"fr", "Français"}
                };
            // The dictionary lookup is case-sensitive, so "de" is kept while "DE" or "es" falls
            // back to "en".
            if (!GuiLanguages.ContainsKey(GuiLanguage))
            {
                GuiLanguage = "en";
            }
            try
            {
                // The grid layout is stored as XML text inside one setting. A missing or empty
                // value leaves GridConfiguration null without an error.
                string strGridConf = ConfigurationManager.AppSettings["GridConfiguration"];
                if (!string.IsNullOrEmpty(strGridConf))
                {
                    using (StringReader reader = new StringReader(strGridConf))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(GridConfiguration));
                        // The "as" cast yields null if the XML describes another type. Any
                        // deserialization exception is traced and also leaves the field null, so
                        // readers must handle null.
                        GridConfiguration = serializer.Deserialize(reader) as GridConfiguration;
                    }
                }
            }
            catch (Exception exp)
            {
                TraceHelper.Write(exp);
                GridConfiguration = null;
            }


            //--
            try
            {
                // An unknown or wrongly cased theme name throws inside Enum.Parse and falls back
                // to NORVIDORSilver.
                norviDorTheme = (Themes)Enum.Parse(typeof(Themes), GetStringValueNoEmpty("NORVIDORTheme", "NORVIDORSilver"));
            }
            catch
            {
                norviDorTheme = Themes.NORVIDORSilver;
            }
            // Time to save config for automatic reboot
            try
            {
                // The hour and minute values are not range-checked, so "25" and "70" would be
                // kept.
                dateTimeSaveConfigHours = int.Parse(ConfigurationManager.AppSettings["DateTimeSaveConfigHours"]);
                dateTimeSaveConfigMinutes = int.Parse(ConfigurationManager.AppSettings["DateTimeSaveConfigMinutes"]);
            }
            catch
            {
                dateTimeSaveConfigHours = 0;
                dateTimeSaveConfigMinutes = 0;
            }
            
            // Computed on every construction. A ProductVersion key in the file is overwritten in
            // memory and saved again by saveConfig.
            ProductVersion = Converter.NORVIDORVersionString();
            // Runs last, after all folder checks have passed, so it creates the folders as finally
            // resolved.
            createPaths();
        }

        /// <summary>
        /// Set default window sizes
        /// </summary>
        public void SetDefaultWinSizes()
        {
            // Resets the window geometry and docking strings in memory only; saveConfig must be
            // called to persist them. The discover window size set here, "784;512", is not the
            // same as the constructor's fallback of "568;480".
            mainWinSize = "752;504";
            editorWinSize = "1150;863";
            discoverLifePaketWinSize = "784;512";
            logWinSize = "750;360";
            mainWinLocation = "-1;-1";
            editorLocation = "-1;-1";
            discoverLifePaketWinLocation = "-1;-1";
            logWinLocation = "-1;-1";
            editorDockingState = "TabbedDocument";
            logMessagesDockingState = "TabbedDocument";
        }

        /// <summary>
        /// Returns the default only for a missing key. An empty value is returned as the empty
        /// string.
        /// </summary>
        private static string GetStringValue(string key, string defaulValue)
        {
            if (ConfigurationManager.AppSettings[key] == null)
            {
                return defaulValue;
            }
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Treats null and empty the same and returns the default for both. Whitespace-only text is
        /// returned as is.
        /// </summary>
        private static string GetStringValueNoEmpty(string key, string defaulValue)
        {
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings[key]))
            {
                return defaulValue;
            }
            return ConfigurationManager.AppSettings[key];
        }
        
        /// <summary>
        /// Parses the value as a byte. A missing key, non-numeric text or an out-of-range number
        /// falls back.
        /// </summary>
        private static byte GetByteValue(string key, byte defaulValue)
        {
            if (ConfigurationManager.AppSettings[key] != null)
            {
                byte value;
                // byte.TryParse fails for overflow, so "256" gives the default, while "255" is
                // returned.
                if (!byte.TryParse(ConfigurationManager.AppSettings[key], out value))
                {
                    return defaulValue;
                }
                return value;
            }
            return defaulValue;
        }

        /// <summary>
        /// Same scheme as GetByteValue with the ushort range 0 to 65535. For example, "70000"
        /// returns the default.
        /// </summary>
        private static ushort GetUshortValue(string key, ushort defaulValue)
        {
            if (ConfigurationManager.AppSettings[key] != null)
            {
                ushort value;
                if (!ushort.TryParse(ConfigurationManager.AppSettings[key], out value))
                {
                    return defaulValue;
                }
                return value;
            }
            return defaulValue;
        }

        /// <summary>
        /// Accepts only text bool.TryParse understands ("true"/"false" in any letter case).
        /// Anything else returns the default.
        /// </summary>
        private static bool GetBoolValue(string key, bool defaulValue)
        {
            if (ConfigurationManager.AppSettings[key] != null)
            {
                bool value;
                if (!bool.TryParse(ConfigurationManager.AppSettings[key], out value))
                {
                    return defaulValue;
                }
                return value;
            }
            return defaulValue;
        }

        /// <summary>
        /// Reads the value through GetStringValueNoEmpty, so a missing or empty key arrives as the
        /// default itself.
        /// </summary>
        private static string GetIpAddrValue(string key, string defaulValue)
        {
            string value = GetStringValueNoEmpty(key, defaulValue);
            // A value equal to the default is returned without validation. Any other value must
            // pass Checks.IsIpAddress, or the default is returned.
            if (value != defaulValue)
            {
                if (Checks.IsIpAddress(value))
                {
                    return value;
                }
            }
            return defaulValue;
        }

        /// <summary>
        /// Save current config further use
        /// </summary>
        public void saveConfig()
        {
            // Writes to applPath plus Resources.ToolConfigFile. Values are set one by one on the
            // AppSettings wrapper and reach the file only through Save at the end.
            AppSettings settings = new AppSettings(applPath + Resources.ToolConfigFile);

            // Folder paths are stored without trailing backslashes. The constructor adds them back
            // through AddSlash, so the values round-trip. _dbPath is written directly, which is
            // equivalent to its dbPath getter.
            settings.SetValue("DatabasePath", RemoveSlash(_dbPath));
            settings.SetValue("MasterPath", RemoveSlash(masterPath));
            if (!Globals.ClientServer)
                settings.SetValue("ListPath", RemoveSlash(listPath));
            settings.SetValue("FirmwarePath", RemoveSlash(firmwarePath));
            settings.SetValue("BasicConfigPath", RemoveSlash(basicConfigPath));
            settings.SetValue("InventoryPath", RemoveSlash(inventoryPath));
            settings.SetValue("LastOpenList", lastOpenList);
           
            settings.SetValue("LastBasicConfigName", lastBasicConfigName);
            settings.SetValue("LastBasicConfigLocation", lastBasicConfigLocation);
            settings.SetValue("LastBasicConfigContact", lastBasicConfigContact);
            // Booleans and numbers are written with ToString, which gives "True"/"False" and plain
            // digits. These are forms that bool.Parse, int.Parse and the TryParse helpers read
            // back.
            settings.SetValue("LastBasicConfigIPv4Access", lastBasicConfigIPv4Access.ToString());
            settings.SetValue("LastBasicConfigDhcpEnable", lastBasicConfigDhcpEnable.ToString());
            settings.SetValue("LastBasicConfigIpAddress", lastBasicConfigIpAddress);
            settings.SetValue("LastBasicConfigNetmask", lastBasicConfigNetmask);
            settings.SetValue("LastBasicConfigGateway", lastBasicConfigGateway);
            settings.SetValue("LastBasicConfigTrunkPortNumber", lastBasicConfigTrunkPortNumber.ToString());
            settings.SetValue("LastBasicConfigMgmtVlanId", lastBasicConfigMgmtVlanId.ToString());
            // These fields are already strings; ToString returns the same text.
            settings.SetValue("LastBasicConfigIPv6Address", lastBasicConfigIPv6Address.ToString());
            settings.SetValue("LastBasicConfigIPv6Gateway", lastBasicConfigIPv6Gateway.ToString());
            settings.SetValue("LastBasicConfigIPv6AddressMode", lastBasicConfigIPv6AddressMode.ToString());
            settings.SetValue("LastBasicConfigPrefixLength", lastBasicConfigPrefixLength.ToString());
            
            //--------------------------
            settings.SetValue("RegisterUser", registerUser);
            settings.SetValue("RegisterCompany", registerCompany);
            settings.SetValue("RegisterKey", registerKey);
            settings.SetValue("SaveWindowSize", saveWindowSize.ToString());
            settings.SetValue("MaxWaitAfterWrite", maxWaitAfterWrite.ToString());
            settings.SetValue("MaxWaitAfterFirmwareWrite", maxWaitAfterFirmwareWrite.ToString());
            settings.SetValue("MaxHistoryEntries", maxHistoryEntries.ToString());
            settings.SetValue("SimulActionRetries", simulActionRetries.ToString());
            settings.SetValue("SaveEditorDockingState", saveEditorDockingState.ToString());
            settings.SetValue("EditorDockingState", editorDockingState);
            settings.SetValue("LogMessagesDockingState", logMessagesDockingState);
            
            //---
            if (!Globals.ClientServer)
            {
                // Ping settings are saved only in standalone mode and controller intervals only in
                // client-server mode. This mirrors which keys the constructor reads.
                settings.SetValue("PingSwitchList", pingSwitchList.ToString());
                settings.SetValue("PingSwitchListIntervall", pingSwitchListIntervall.ToString());
                settings.SetValue("PingSwitchListSimultaneouslyCount", pingSwitchListSimultaneouslyCount.ToString());
            }
            else
            {
                settings.SetValue("PollControllerInterval", pollControllerInterval.ToString());
                settings.SetValue("LiveInformationRefreshInterval", liveInformationRefreshInterval.ToString());
            }
            //--
            settings.SetValue("ErrorLoggingActivated", errorLoggingActivated.ToString());

            //--
            settings.SetValue("CheckAutoDiscoverIPRange1", checkAutoDiscoverIPRange1.ToString());
            settings.SetValue("CheckAutoDiscoverIPRange2", checkAutoDiscoverIPRange2.ToString());
            settings.SetValue("CheckAutoDiscoverIPRange3", checkAutoDiscoverIPRange3.ToString());
            settings.SetValue("IpAutoDiscoverIPRangeStart1", ipAutoDiscoverIPRangeStart1);
            settings.SetValue("IpAutoDiscoverIPRangeStop1", ipAutoDiscoverIPRangeStop1);
            settings.SetValue("IpAutoDiscoverIPRangeStart2", ipAutoDiscoverIPRangeStart2);
            settings.SetValue("IpAutoDiscoverIPRangeStop2", ipAutoDiscoverIPRangeStop2);
            settings.SetValue("IpAutoDiscoverIPRangeStart3", ipAutoDiscoverIPRangeStart3);
            settings.SetValue("IpAutoDiscoverIPRangeStop3", ipAutoDiscoverIPRangeStop3);
            //---
            settings.SetValue("MainWinSize", mainWinSize);
            settings.SetValue("EditorWinSize", editorWinSize);
            settings.SetValue("DiscoverLifePaketWinSize", discoverLifePaketWinSize);
            settings.SetValue("LogWinSize", logWinSize);
            // maximized?
            settings.SetValue("MainWinMaximize", mainWinMaximize.ToString());
            settings.SetValue("EditorWinMaximize", editorWinMaximize.ToString());
            settings.SetValue("DiscoverLifePaketWinMaximize", discoverLifePaketWinMaximize.ToString());
            settings.SetValue("LogWinMaximize", logWinMaximize.ToString());

            settings.SetValue("RefreshStateInterval", refreshStateInterval.ToString());
            settings.SetValue("RefreshInfoButtonsState", refreshInfoButtonsState.ToString());
            // positions
            settings.SetValue("MainWinLocation", mainWinLocation);
            settings.SetValue("EditorLocation", editorLocation);
            settings.SetValue("DiscoverLifePaketWinLocation", discoverLifePaketWinLocation);
            settings.SetValue("LogWinLocation", logWinLocation);

            // Telnet and SSH client choices are written as they stand after load-time fallbacks.
            // For example, a missing telnet client file is saved as an empty TelnetClient with the
            // Windows default enabled.
            settings.SetValue("DefaultWinTelnetClient", useDefaultWinTelnetClient.ToString());
            settings.SetValue("PuttyTelnetClient", usePuttyTelnetClient.ToString());
            settings.SetValue("PuttySshClient", usePuttySshClient.ToString());
            settings.SetValue("TelnetClient", telnetClient);
            settings.SetValue("SSHClient", sshClient);
            settings.SetValue("WebBrowserPort", webBrowserPort.ToString());
            settings.SetValue("WebBrowserHttpsPort", webBrowserHttpsPort.ToString());
            if (!Globals.ClientServer)
            {
                // Saved only outside client-server mode, matching the constructor, which forces 0
                // in client-server mode.
                settings.SetValue("AutoSaveDeviceListIntervall", autoSaveDeviceListIntervall.ToString());
            }
            settings.SetValue("SaveUptimeLastSeen", saveUptimeLastSeen.ToString());
            settings.SetValue("AdjustColumnSizeOnCategoryChange", adjustColumnSizeOnCategoryChange.ToString());
            settings.SetValue("PollingStatusSeconds", pollingStatusSeconds.ToString());
            // Enums are stored by member name, e.g. "UdpTftpFirstThenSCP". The constructor reads
            // them back with Enum.Parse.
            settings.SetValue("ManagerAccessMode", managerAccessMode.ToString());
            settings.SetValue("SaveConfigFiles", saveConfigFiles.ToString());
            settings.SetValue("GuiLanguage", GuiLanguage);
            settings.SetValue("ManagerInternetProtokollVersion", managerInternetProtocolVersion.ToString());
            // grid specific settings
            settings.SetValue("EnableGridFilters", enableGridFilters.ToString());
            settings.SetValue("EnableGridSearch", enableGridSearch.ToString());
            settings.SetValue("UseFastScrolling", useFastScrolling.ToString());
            // Manager Theme
            settings.SetValue("NORVIDORTheme", norviDorTheme.ToString());
            // Time for automatic reboot
            settings.SetValue("DateTimeSaveConfigHours", dateTimeSaveConfigHours.ToString());
            settings.SetValue("DateTimeSaveConfigMinutes", dateTimeSaveConfigMinutes.ToString());
            //--------

            if (this.GridConfiguration != null)
            {
                // The grid layout is serialized to XML text and stored in one setting. A
                // serialization error is traced and the previous stored value is left untouched.
                try
                {
                    StringBuilder b = new StringBuilder();
                    using (StringWriter writer = new StringWriter(b))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(GridConfiguration));
                        serializer.Serialize(writer, GridConfiguration);
                        settings.SetValue("GridConfiguration", b.ToString());
                    }
                }
                catch (Exception exp)
                {
                    TraceHelper.Write(exp);
                }
            }

            // Written from the value computed at construction.
            settings.SetValue("ProductVersion", ProductVersion);
            //
            settings.Save();
        }
	    /// <summary>
        /// Creates folders, if not already created
        /// </summary>
        public void createPaths()
        {
            // Folder creation failures are swallowed. The constructor's CheckFolder calls are what
            // reject unusable folders.
            try
            {
                // The client-server list leaves out listPath, which is null in that mode.
                if (!Globals.ClientServer)
                {
                    FileUtils.CreatePaths(new string[]
                                              {
                                                  _dbPath, backupPath, tempPath,
                                                  masterPath, listPath, firmwarePath, inventoryPath, basicConfigPath
                                              });
                }
                else
                {
                    FileUtils.CreatePaths(new string[]
                                              {
                                                  _dbPath, backupPath, tempPath,
                                                  masterPath, firmwarePath, inventoryPath, basicConfigPath
                                              });
                }
            }
            catch
            {
            }
        }

        #region Checks and corrections

        /// <summary>
        /// Helper function to remove a slash from end of a string
        /// </summary>
        /// <param name="str">given string</param>
        /// <returns>String without slash at end</returns>
        private string RemoveSlash(String str)
        {
            // Strips every trailing backslash after trimming, e.g. "D:\Db\\" becomes "D:\Db". A
            // value without a trailing backslash is returned untrimmed, and null throws.
            while (str.Trim().EndsWith("\\"))
            {
                str = str.Trim().Remove(str.Trim().Length - 1, 1);
            }

            return str;
        }

        /// <summary>
        /// Helper function to check, if a slash is at end of a string, and places at slash at string-end, if not already present
        /// </summary>
        /// <param name="str">given string</param>
        /// <returns>String with slash at end</returns>
        private String AddSlash(String str)
        {
            // Always returns trimmed text that ends with one backslash: "D:\Db" becomes "D:\Db\",
            // and " D:\Db\ " becomes "D:\Db\". Null throws NullReferenceException.
            return str.Trim().EndsWith("\\") ? str.Trim() : str.Trim() + "\\";
        }

        /// <summary>
        /// Corrects given Location, if window is not inside desktop area. 
        /// </summary>
        /// <param name="toCheck">Location separated by ';' (e.g. "20;10")</param>
        /// <returns>Correct location</returns>
        private string CorrectLocation(string toCheck)
        {
            // Accepts only "x;y" with two integer parts. Any other shape, or non-numeric parts,
            // returns "-1;-1".
            string[] parts = toCheck.Split(';');
            if (parts.Length == 2)
            {
                try
                {
                    int tempX = int.Parse(parts[0]);
                    int tempy = int.Parse(parts[1]);
                    // X must leave at least 100 pixels of the primary working area visible, and Y
                    // must not exceed its height. With a 1920x1040 area, "1850;10" is rejected
                    // (1850 > 1820), while "100;200" is kept. Negative coordinates are not
                    // checked.
                    if ((Screen.PrimaryScreen.WorkingArea.Width - 100 < tempX) ||
                        (Screen.PrimaryScreen.WorkingArea.Height < tempy))
                    {
                        return "-1;-1";
                    }
                    return toCheck;
                }
                catch
                {
                    return "-1;-1";
                }
            }

            return "-1;-1";
        }
        #endregion

	    public static NorvoNia Copy(NorvoNia norvoNia)
        {
            // MemberwiseClone copies fields one to one. Reference members such as GuiLanguages and
            // GridConfiguration are shared by the original and the copy, so changing their
            // contents affects both.
            return (NorvoNia) norvoNia.MemberwiseClone();
        }

        /// <summary>
        /// Stored in the config by member name through the NORVIDORTheme key. NORVIDORSilver is the
        /// fallback for unknown names.
        /// </summary>
        public enum Themes
        {
            [Description("Manager Silver (Default)")]
            NORVIDORSilver = 0,
            [Description("Windows 7")]
            WindowsSeven = 1,
            [Description("Desert")]
            Desert = 2,
            [Description("Metro Blue")]
            MetroBlue = 3,
            [Description("Metro")]
            Metro = 4
        }

        /// <summary>
        /// Stored in the config by member name. A missing or unparseable value falls back to
        /// UdpTftpFirstThenSCP in the constructor.
        /// </summary>
        public enum ManagerAccessMode_Values : int
        {
            UdpTftpFirstThenSCP = 1,    // first try UDP-Access, if it fails try to use SCP-Access
            SCPOnly = 2,                // use always SCP-Access
            UdpTftpFirstThenSnmpV3 = 3,    // first try UDP-Access, if it fails try to use SNMPv3-Access
            Snmpv3Only = 4,                 // use always SNMPv3-Access
            UdpTftpOnly = 5,                 // use UDP-Access only
        }
        /// <summary>
        /// Describes the 1 to 10 range the constructor enforces for pollingStatusSeconds. Min and
        /// Default share the value 1.
        /// </summary>
        public enum PollingStatusSeconds_Values : int
        {
            Min = 1,    
            Max = 10,
            Default = 1
        }
    }
}
