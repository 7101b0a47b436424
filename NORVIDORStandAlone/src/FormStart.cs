/*
 * Starts the application. Main builds the settings object, applies its GUI language, deletes old
 * temp files and parses command-line options into static fields. It then runs either the main
 * window or a small FormStart whose constructor does the work. In editor mode the constructor
 * checks registration, takes the database lock for the device, can fetch its configuration, and
 * reopens the editor while it returns Retry. In update mode it sends a firmware file to the device
 * and writes a "code#text" result to the clipboard. The static fields set in Main must be filled
 * before any FormStart is built, and PutGetSwitch leaves the fetched file name, credentials and
 * log dialog in instance fields for its callers.
 */
using System;
using RalreTra.Common.Exceptions;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Globals;
using System.IO;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using RalreTra.Controller.IO;
using RalreTra.Domain.Domain.SwitchDomain;
using System.Reflection;
using System.Net;
using NORVIDOR.gui.Editor;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.gui.BasicConfigurator;
using System.Runtime.InteropServices;
using System.Configuration;
using NORVIDOR.utils;
using RalreTra.Domain;
using NORVIDOR.gui.common;
using RalreTra.Controller.Classes;
using System.Diagnostics;
using System.Globalization;
using NORVIDOR.common;
using NORVIDOR.net;
using RalreTra.Controller.Resources;
using Resources = RalreTra.Controller.Resources.Resources;

namespace NORVIDOR_StandAlone
{
	/// <summary>
	/// A small window that only shows "Closing". All the real work runs in the constructor, before
	/// Application.Run shows the form, and the Load handler then closes it at once.
	/// </summary>
	public class FormStart : Form, IMessageBoxInvokableForm
	{
        /// <summary>
        /// Win32 call that marks the process as DPI-aware, so Windows does not bitmap-scale its
        /// windows on high-DPI screens.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        private Converter converter = new Converter();

        /// <summary>
        /// This initializer runs inside the constructor, so DeclaringType here is FormStart.
        /// </summary>
        private Type type = MethodBase.GetCurrentMethod().DeclaringType;

        #region PRIVATE members
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stored as an int in AutoOpen and chosen by -switch/-device, -database or -update; the
        /// constructor and openEditor branch on it.
        /// </summary>
        private enum AutoOpenTypes
        {
            Normal=0,
            Switch=1,
            Database=2,
            Update=3,
        }

        /// <summary>
        /// Interaction type PutGetSwitch receives for a firmware update; PutGetSwitch compares
        /// against it to choose the update call and to copy the result into the database file.
        /// </summary>
        private const int InteractSwitchUpdate = 2;

		/// <summary>
		/// Set by -ip and by the editor when the device IP changes; openEditor and PutGetSwitch
		/// build file names from it with dots replaced by underscores.
		/// </summary>
		private static string ipAddress;

		private static bool bOpenOnlyEditor = false;   // true: open editor with IP
		
		private string Username;
		private string Password;
		private string getConfigFilename;
		/// <summary>
		/// Set to true once PutGetSwitch has fetched a configuration into getConfigFilename;
		/// openEditor then opens that file instead of the database file.
		/// </summary>
		public bool bReopenWithTempFile;
		
		/// <summary>
		/// Log dialog left by the last InteractSwitch run; the failure paths save it, wait until it
		/// is closed, then close it and clear this field.
		/// </summary>
		private BackgroundThreadLogDialog logMessages = null;

        private System.Windows.Forms.Label label_Closing;																							  
		private bool bRunRegisteredMode;

		// paramater for shell (envir: ipAddress, bOpenOnlyEditor)
		private static NorvoNia norvoNia;
		/// <summary>
		/// Non-empty only after -update; Main then insists on an IP address and an existing file.
		/// </summary>
		private static string firmwareFilename;
		private static bool noAuth = false;
		private static int AutoOpen = (int)AutoOpenTypes.Normal;
		/// <summary>
		/// Seconds the update log stays open after a failure before it is closed automatically; 0
		/// means wait for the user.
		/// </summary>
		private static int autoCloseSec = 0;

        private static bool klimaTest = false;
        #endregion 
		
		public FormStart()
		{
            this.InitializeComponent();
            this.Icon = Resources.StandardIcon;
            this.Text = Resources.ToolName;
            this.CenterToScreen();

            // The static norvoNia must already be loaded by Main before any FormStart is
            // built, or this throws.
            if (norvoNia.username != null && !norvoNia.username.Equals(string.Empty))
                this.Username = norvoNia.username;
            else
                this.Username = string.Empty;

            // The password follows the same rule as the username: null or empty becomes
            // string.Empty, so the first values handed to InteractSwitch and the editor are never
            // null.
            if (norvoNia.password != null && !norvoNia.password.Equals(string.Empty))
                this.Password = norvoNia.password;
            else
                this.Password = string.Empty;

            // Load closes the form as soon as it is shown, which ends Application.Run after the
            // constructor's work.
            this.Load += new EventHandler(this.FormStart_Load);
												
			// check for registered tool			
			this.bRunRegisteredMode = FormStart.CheckRegisteredSW();
			// activate evaluation if no registration data exists 		
			if (!this.bRunRegisteredMode)
			{
				// The dialog gets the settings object by ref. Its user, company and key are
				// checked only when all three are non-empty.
				Evaluation evalForm = new Evaluation(ref norvoNia);
				evalForm.ShowDialog();
				if (evalForm.User.Length > 0 && evalForm.Company.Length > 0 && evalForm.RegisterKey.Length > 0)
				{
					this.bRunRegisteredMode = FormStart.CheckRegisteredSW(evalForm.User, evalForm.Company, evalForm.RegisterKey);
					if (!this.bRunRegisteredMode)
					{
						// An extra warning for short entries. For example, a 4-character company
						// name gets this warning as well as the one CheckRegisteredSW has already
						// shown.
						if (evalForm.Company.Length < 5 || evalForm.User.Length < 5)
							MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorWrongKey, Resources.CompanyName, Resources.ToolNameShort));
					}					
				}
				if (this.bRunRegisteredMode)
				{
					// Registration data that passed the check is stored in the settings object and
					// saved.
					norvoNia.registerUser = evalForm.User;
					norvoNia.registerCompany = evalForm.Company;
					norvoNia.registerKey = evalForm.RegisterKey;
					norvoNia.saveConfig();
				}
			}
			// Update mode only runs the firmware update; the return skips the editor.
			if (FormStart.AutoOpen == (int)AutoOpenTypes.Update)
			{
				this.UpdateSwitch();
                return;
			}
            else if (FormStart.bOpenOnlyEditor)    // open Editor with IP address
			{
				//check for existing config file in DB path to use as start file
				this.openEditor();
			}
		}				

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Closing here ends Application.Run, because this form is the one passed to it.
		/// </summary>
		private void FormStart_Load(object sender, System.EventArgs e)
		{			
			this.Close();
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
        static void Main(string[] argv)
		{
            // SetProcessDPIAware exists only on Windows from Vista (major version 6), so older
            // or other systems skip the call rather than fail to find the entry point.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            // This must be called before the first window is created, so it comes before any form
            // is built.
            Application.SetCompatibleTextRenderingDefault(false);            
            
            Form mainForm = null;

            // Client-server mode when the settings name the server's services (NorvoNia's DoConfig ... True).
            Globals globals = new Globals(ConfigurationManager.AppSettings["usersServiceLocation"] != null);

            try
            {                
                // The settings object is built from the executable's path; each failure below ends
                // the program before any window opens.
                norvoNia = new NorvoNia(Assembly.GetExecutingAssembly().Location);
            }
            catch (System.IO.DirectoryNotFoundException dnfe)
            {
                MessageBoxes.ShowError(dnfe.Message);
                return;
            }
            catch (ConfigFileException cfe)
            {
                if (cfe.Message != string.Empty)
                    MessageBoxes.ShowError(cfe.Message);

                return;
            }
            catch
            {
                // Any other failure is treated as a damaged configuration: the file named by the
                // appSettings file attribute of the exe config is reported and then deleted.
                string configFile = ConfigurationManager.OpenExeConfiguration(Assembly.GetEntryAssembly().Location).AppSettings.File;

                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorConfigFileDamaged, configFile, Resources.ToolName));

                try
                {
                    // delete corrupt configfile
                    File.Delete(configFile);
                }
                catch (Exception ex)
                {
                    MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorDeleteConfigFile, configFile, ex.Message));
                }
                return;
            }

            // Both cultures come from the settings, so from here on resource texts and number and
            // date formats follow the chosen GUI language.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(norvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(norvoNia.GuiLanguage);
            
            //now delete old files in temp
            try
            {
                // Files in tempPath last written more than two days ago are deleted. For example,
                // a file written 49 hours ago goes and one written 47 hours ago stays. Any error
                // stops the cleanup without a message.
                string[] filelist = Directory.GetFiles(norvoNia.tempPath);
                foreach (string file in filelist)
                {
                    FileInfo fInfo = new FileInfo(file);
                    if (fInfo.LastWriteTime < DateTime.Now.AddDays(-2))
                        fInfo.Delete();
                }
            }
            catch
            {
            }

			try
			{
                // The statics are reset before parsing, so options from the command line are the
                // only thing that changes their defaults.
                norvoNia.startUpPath = Application.StartupPath;
				bOpenOnlyEditor  = false;
				firmwareFilename = string.Empty;
				noAuth           = false;
                klimaTest = false;
                autoCloseSec = 0;
				// check for commandline options
				if(argv.Length >= 1)
				{
					// Options are matched case-insensitively, in order, and a later option
					// overrides an earlier one; for example, "-switch -database" leaves AutoOpen
					// at Database. An option that needs a value but is last on the line matches no
					// branch and is ignored.
					for (int i=0; i < argv.Length; i++)
					{
						if (argv[i].ToLower().Equals("-ip") && argv.Length > i + 1)
                        {
                            ipAddress = argv[++i].Trim();
							bOpenOnlyEditor = true;
						}
						else if (argv[i].ToLower().Equals("-switch") || argv[i].ToLower().Equals("-device"))
                        {
                            AutoOpen = (int)AutoOpenTypes.Switch;
						}
                        else if (argv[i].ToLower().Equals("-database"))
						{
							AutoOpen = (int)AutoOpenTypes.Database;
						}
						else if (argv[i].ToLower().Equals("-name") && argv.Length > i + 1)
						{
                            norvoNia.username = new string(argv[++i].Trim().ToCharArray());
						}
						else if (argv[i].ToLower().Equals("-password") && argv.Length > i + 1)
						{
                            norvoNia.password = new string(argv[++i].Trim().ToCharArray());
						}
						else if (argv[i].ToLower().Equals("-update") && argv.Length > i + 1)
						{
                            firmwareFilename = new string(argv[++i].Trim().ToCharArray());
                            // -update also switches to Update mode; the matching -ip is checked
                            // only after all options are parsed.
                            AutoOpen = (int)AutoOpenTypes.Update;
						}
						else if (argv[i].ToLower().Equals("-noauth"))
						{
							noAuth = true;
						}
						else if (argv[i].ToLower().Equals("-autoclose") && argv.Length > i + 1)
						{
							try
							{
                                // For example, "-autoclose 5" gives 5 seconds. A value that is not
                                // a number shows an error and ends the program.
                                autoCloseSec = int.Parse(argv[++i].Trim());
							} 
							catch
							{
                                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorParameterAutoclose);
								return;
							}
						}
                       
                        else if (argv[i].ToLower().Equals("-klimatest"))
                        {
                            klimaTest = true;							
                        }
                        else if (argv[i].ToLower().Equals("-basic"))
                        {
                            // The MAC address is optional: the next argument is consumed only if
                            // Checks.IsMacAddress accepts it. The return after the configurator
                            // means any later options are never parsed.
                            string macAddress = null; 

                            if (argv.Length > i +1)
                            {
                                macAddress = new string(argv[i + 1].Trim().ToCharArray());          
                                if (Checks.IsMacAddress(macAddress))
                                {
                                    i++;
                            }
                                else
                                {
                                    // mac address is optional
                                    macAddress = null;
                                }
                            }
                            OpenBasicConfiguratior(macAddress);
                            return;
						}
						else if (argv[i].ToLower().Equals("-h") || argv[i].ToLower().Equals("-help") || argv[i].ToLower().Equals("/?"))
						{
                            // Help shows the usage text and exits without opening any window.
                            MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtUsage, Resources.ToolName, Resources.ToolExecutable));
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBoxes.ShowError(ex.Message);
				return;
			}
            
			try
			{							
				// for Firmware update in commandline mode:
				// check firmware file path and ip address
                if (!firmwareFilename.Equals(string.Empty))
                {
                    // A firmware update is sent to one device, so -update without -ip stops here.
                    if (ipAddress == null || ipAddress.Equals(string.Empty))
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorParameterIpMissing);								
                        return;
                    }
                }
                
                if (!firmwareFilename.Equals(String.Empty) && !File.Exists(firmwareFilename))
                {
                    TextDefines errorMessages = new TextDefines();
					MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorFirmwareFileMissing, firmwareFilename));
					// Besides the message box, the clipboard gets a return code and its text from
					// TextDefines, in the same code#text form UpdateSwitch writes.
					Clipboard.SetDataObject(string.Format("6#{0}",(string)errorMessages.ht_ReturnCodes[6]),true);									
                    return;
                }

                Application.EnableVisualStyles();
                Application.DoEvents();

                // Unhandled exceptions on any thread are only traced here; the handler does not
                // stop the process from ending.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

                // Editor and update modes run through FormStart; every other start opens the main
                // window.
                if (bOpenOnlyEditor || AutoOpen == (int)AutoOpenTypes.Update)
                {
					mainForm = new FormStart();

					Application.Run(mainForm);
				}
				else
				{
					if (Globals.ClientServer)
						// The client's WPF part (RalreTra.Application.Controls) dereferences System.Windows.Application.Current and
						// runs on its view model locator, whose prompts the main window shows (IsLegacyApp).
						// As a lambda this is a method of its own: standalone never loads WPF (Mono has none).
						new Action(() =>
						{
							new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown };
							RalreTra.Application.Controls.ViewModelLocator.Current.Init();
							RalreTra.Application.Controls.ViewModelLocator.IsLegacyApp = true;
						})();
					// The main window takes the settings by ref, and its KlimaTest flag comes from
					// -klimatest.
					mainForm = new NORVIDOR.gui.Main.Main(ref norvoNia);					
					((NORVIDOR.gui.Main.Main)mainForm).KlimaTest = klimaTest;					
					// After the login (in the main window's constructor) the background jobs start:
					// the server's changes, the switches' status.
					if (Globals.ClientServer)
						RalreTra.Application.Controls.ViewModelLocator.Current.StartScheduler();
					Application.Run(mainForm);						
				}
			}
			catch (Exception ex)
			{
                // The exception is traced and then shown together with its inner message when
                // there is one. Abort is called on the main window only when one was created and
                // editor mode is off.
                TraceHelper.Write(ex);
				if (ex.InnerException != null && !String.IsNullOrEmpty(ex.InnerException.Message))
				{
					MessageBoxes.ShowError(ex.Message + " " + ex.InnerException.Message);
				}
				else
				{
					MessageBoxes.ShowError(ex.Message);
				}
				if (mainForm != null && !bOpenOnlyEditor)
                {
                    ((NORVIDOR.gui.Main.Main)mainForm).Abort();
                }
			}
		}

        /// <summary>
        /// Only traces the exception object, whatever its type.
        /// </summary>
        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            TraceHelper.Write(e.ExceptionObject);
        }

        /// <summary>
        /// Shows the basic configurator as a modal dialog and presets the MAC address only when one
        /// was given.
        /// </summary>
        private static void OpenBasicConfiguratior(string macAddr)
		{
            NexConMainForm basicConfig = new NexConMainForm(norvoNia);
            if (!string.IsNullOrEmpty(macAddr))
            {
                basicConfig.Macadress = macAddr;
            }
            basicConfig.ShowDialog();
		}

		private void openEditor()
		{
			// For example, IP a.b.c.d becomes dbPath + "a_b_c_d.dat". dbPath is joined without a
			// separator, so it has to end in one for the file to land inside that folder.
			string dbFile = norvoNia.dbPath + ipAddress.Replace('.','_')+ ".dat";
					
			OpenEditor openEditorDlg = new OpenEditor(ipAddress); // For ip address option ;	

            if (File.Exists(dbFile))
            {
                // An empty database file counts as missing: it is deleted, and the checks below
                // then disable the database button.
                if (new FileInfo(dbFile).Length == 0)
                {
                    File.Delete(dbFile);
                }
            }
			if (!File.Exists(dbFile))
			{
				openEditorDlg.DatabaseButtonEnabled = false;
				// In Database mode the file is the only source, so a missing file ends the
				// program.
				if (AutoOpen == (int)AutoOpenTypes.Database)
				{
					MessageBoxes.ShowError(String.Format(ResourcesMessageBox.mbtErrorDatabaseEntryNotExists,ipAddress));
					Application.Exit();
					return;
				}
			}

            // The lock is taken before any dialog. The exits below that stop before the editor
            // opens remove it again.
            if (!UtilFuncs.LockDatabaseFile(ipAddress, null, norvoNia.dbPath))
            {
                Application.Exit();
                return;
            }

			DialogResult dlgRes;
			// Normal mode asks the user: Cancel quits, Yes fetches from the device, and any other
			// result opens the database file. Switch mode fetches without asking, and Database
			// mode goes straight to the file.
			if (AutoOpen == (int)AutoOpenTypes.Normal)
			{
				dlgRes = openEditorDlg.ShowDialog();

				if (dlgRes == DialogResult.Cancel)
				{
					UtilFuncs.LockDatabaseFileRemove(ipAddress, null, norvoNia.dbPath);
					Application.Exit();
					return;
				}
                else if (dlgRes == DialogResult.Yes)
				{
                    if (!this.getConfig(ipAddress))
					{
						UtilFuncs.LockDatabaseFileRemove(ipAddress, null, norvoNia.dbPath);
						Application.Exit();
						return;
					}
				}
            }
            else if (AutoOpen == (int)AutoOpenTypes.Switch)
            {
                if (!this.getConfig(ipAddress))
                {
                    UtilFuncs.LockDatabaseFileRemove(ipAddress, null, norvoNia.dbPath);
                    Application.Exit();
                    return;
                }
            }

            // open with temp file - Else open with file in Database
            string filename = dbFile;    
			// A successful getConfig sets this flag, so the fetched file replaces the database
			// file for the first pass.
			if (this.bReopenWithTempFile)
			{ filename = this.getConfigFilename; }

			bool reopenEditor = true;
			string lastSelectedTabPage = string.Empty;
			bool bEditorValuesChanged = false;
			bool bDisableWriteMenuAfterWriteToFixIp = false;
			// Each pass reads the file and shows the editor modally. A Retry result starts another
			// pass; a read error, or an editor that closes at once, ends the loop.
			while (reopenEditor)
			{
				ConfigFile config = new ConfigFile();
				config.Filename = filename;
				try
				{
					config.ReadConfigFile();
				}
				catch (RalreTra.Controller.IO.Exceptions.ChecksumException)
				{
					MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorFirmwareVersion, NORVIDOR.IO.FileUtils.Filename(config.Filename)));
					break;
				}
				catch (Exception e)
				{
					MessageBoxes.ShowError(e.Message);
					break;
				}
				// The editor gets the IP stored in the configuration (converted from its uint
				// form) as well as the IP from the command line.
				using (Editor editorForm = new Editor(Converter.IPAddressFromUint(config.Cfg.cfg_All.IPCfg.IP_Addr),
						FormStart.ipAddress, ref config, Editor.EditorTypeValues.EditorNormal,
                        ref norvoNia, null))
				{

					// Tab page, credentials and flags are handed in and read back on each pass, so
					// they carry over when the editor reopens.
					if (!editorForm.CloseEditorImmediately)
					{
						// pass username & password for new window
						editorForm.Username = this.Username;
						editorForm.Password = this.Password;
						editorForm.LastSelectedTabPage = lastSelectedTabPage;
						editorForm.bReopenWithTempFile = this.bReopenWithTempFile;
						editorForm.EditorValuesChanged = bEditorValuesChanged;
						editorForm.RunRegisteredMode = this.bRunRegisteredMode;
						editorForm.ShowInTaskbar = true;
						editorForm.DisableWriteMenuAfterWriteToFixIp = bDisableWriteMenuAfterWriteToFixIp;
						dlgRes = editorForm.ShowDialog();
						// get last selectd settings tabpage after close editor						
						lastSelectedTabPage = editorForm.LastSelectedTabPage;
						// A new IP address from the editor is used for later passes and for the
						// file names derived from it.
						if (editorForm.IPAddrHasChanged)
							FormStart.ipAddress = editorForm.NewIPAddress.ToString();

						// get username & password from last editor
						Username = editorForm.Username;
						Password = editorForm.Password;

						bReopenWithTempFile = editorForm.bReopenWithTempFile;
						bDisableWriteMenuAfterWriteToFixIp = editorForm.DisableWriteMenuAfterWriteToFixIp;

						if (dlgRes != DialogResult.Retry)
						{
							reopenEditor = false;
						}
					}
					else
					{
						reopenEditor = false;
					}
				}
				// delete tempfiles                            
                if (filename.StartsWith(norvoNia.tempPath))
                {
					// Files under tempPath are deleted after each pass; the database file is kept.
					File.Delete(filename);
				}
				// reopen editor with temp config file after get config from switch				
				filename = config.Filename;
				// The next pass opens config.Filename, which may have changed during the editor's
				// run, and starts with the values-changed flag set.
				bEditorValuesChanged = true;
			}
			// In editor mode the application exits once the editor loop ends.
			if (FormStart.bOpenOnlyEditor)
			{
				Application.Exit();
				return;
			}
		}

        private void UpdateSwitch()
        {
            // Chooses checksum V2 for file names ending in "2" plus two digits, an optional "beta"
            // suffix and ".bin", ignoring case. For example, "fw_210.bin" and "FW_201beta3.BIN"
            // match, and "fw_110.bin" does not.
            Regex regex = new Regex(@"2\d\d(beta.*)?\.bin$", RegexOptions.IgnoreCase);

            bool bCheckSumV2 = false;
            if (regex.IsMatch(firmwareFilename))
            {
                bCheckSumV2 = true;
            }

            // Authentication is on unless -noauth was given, and warnings are not waited for.
            int returnCode = this.PutGetSwitch(InteractSwitchUpdate, !noAuth, false, bCheckSumV2);
            if (returnCode != (int)InteractSwitch.ReturnCodeType.OK)
            {
                if (this.logMessages != null)
                {
                    logMessages.SaveLogMessage(norvoNia.globalLogfile);
                    logMessages.EnableCloseButton = true;
                    // With autoclose 0 the loop polls every 200 ms until the user closes the log.
                    // Otherwise it sleeps that many seconds (for example, 5 gives 5000 ms) and
                    // then presses the close button itself.
                    if (autoCloseSec == 0)
                    {
                        while (!logMessages.IsCanceled)
                            Thread.Sleep(200);
                    }
                    else
                    {
                        Thread.Sleep(autoCloseSec * 1000);
                        logMessages.CloseButtonPerfomClick();
                        Thread.Sleep(200);
                    }
                    logMessages.Close();
                    logMessages = null;
                }
                TextDefines errorMessages = new TextDefines();
                // The clipboard gets the numeric return code, "#", and the text that TextDefines
                // maps to that code.
                Clipboard.SetDataObject(string.Concat(returnCode, "#", errorMessages.ht_ReturnCodes[returnCode]), true);
            }

            // read firmware version from config
            ConfigFile config = new ConfigFile();
            // The file is read even after a failure; any read error is swallowed and leaves the
            // clipboard as it was set above.
            config.CheckSumV2 = bCheckSumV2;

            try
            {
                config.ReadConfigFile(getConfigFilename);
                if (bCheckSumV2)
                {
                    // With V2 a version wrapped in parentheses is unwrapped; for example, "(2.1)"
                    // ends up on the clipboard as "0#2.1".
                    Regex regex2 = new Regex(@"^[(](.+)[)]$");
                    Match versionMatch2 = regex2.Match(config.Cfg_Version.SWVers);

                    if (versionMatch2.Success)
                    {
                        Clipboard.SetDataObject(string.Concat("0#", regex2.Replace(config.Cfg_Version.SWVers, versionMatch2.Groups[1].ToString())), true);
                    }
                    else
            {
                        Clipboard.SetDataObject(string.Concat("0#", config.Cfg_Version.SWVers), true);
                    }
                }
                else
                {
                    Clipboard.SetDataObject(string.Concat("0#", config.Cfg_Version.SWVers), true);
                }
            }
            catch
            {
            }
            return;
        }

        public int PutGetSwitch(int interactSwitchType, bool bAuthUser, bool waitWarnings, bool bCheckSumV2)
		{
            // The temp name is built from tempPath, the IP with underscores, a yyyyMMddHHmmss
            // timestamp and ".tmp", so names differ from one second to the next.
            string tempFile = norvoNia.tempPath + ipAddress.Replace('.', '_') + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".tmp";

			// IPAddress.Parse throws on an invalid -ip value; the exception leaves the constructor
			// and reaches Main's catch.
			InteractSwitch interactSwitch = new InteractSwitch(IPAddress.Parse(FormStart.ipAddress),this);
                                            
			interactSwitch.FirmwareFilename = FormStart.firmwareFilename;
            interactSwitch.Filename = tempFile;
			interactSwitch.Username = Username;
			interactSwitch.Password = Password;
			interactSwitch.AuthUser = bAuthUser;
			interactSwitch.NorvoNia = FormStart.norvoNia;
			interactSwitch.WaitWarnings = waitWarnings;
			interactSwitch.CheckSumV2 = bCheckSumV2;
			interactSwitch.IsCommandLineUpdate = false;
			interactSwitch.CurrentFirmwareVersion = string.Empty;

			bool retValue = false;
			// An update also sets IsCommandLineUpdate and uses the overload with the extra
			// argument 1; other interaction types use the single-argument call.
			if (interactSwitchType == InteractSwitchUpdate)
			{				
				interactSwitch.IsCommandLineUpdate = true;
                retValue = interactSwitch.DoInteractSwitch(interactSwitchType, 1);
			}
			else
			{
				retValue = interactSwitch.DoInteractSwitch(interactSwitchType);
			}
			// The return code, log dialog and credentials are read back from InteractSwitch
			// whether or not the run succeeded.
			int returnValue = interactSwitch.ReturnCode;
			
			this.logMessages   = interactSwitch.LogDialog;
			this.Username      = interactSwitch.Username;
			this.Password      = interactSwitch.Password;
						
			// On failure the temp file is removed, errors while deleting are ignored, and the code
			// is returned unchanged.
			if (!retValue)
			{
				try
				{
                    if (File.Exists(tempFile))
                        File.Delete(tempFile);
                }
                catch
                {
                }
				return returnValue;
			}
			if (interactSwitchType == InteractSwitchUpdate)
			{
                //copy temp file to database file
				try
				{
                    // After a successful update, the fetched temp file overwrites the device's
                    // database file.
                    string dbFile = norvoNia.dbPath + ipAddress.Replace('.', '_') + ".dat";
                    File.Copy(tempFile, dbFile, true);
				}
				catch (Exception ex)
				{
					MessageBoxes.ShowError(ex.Message);
				}
			}
			
			this.WindowState = FormWindowState.Normal;
			this.Activate();
			// set file with desired data for reopen edior
            this.getConfigFilename = interactSwitch.Filename;
			// getConfigFilename and this flag tell openEditor and UpdateSwitch which file to read
			// next, and Retry is left as this form's DialogResult.
			this.bReopenWithTempFile = true;
			// reopen editor with config fron Switch
			this.DialogResult = DialogResult.Retry;
            Application.DoEvents();

			return returnValue;
		}

		private bool getConfig(string ipaddr)
		{			
			int returnValue;
			        
			FormStart.ipAddress = ipaddr;
			// Passes AutoOpenTypes.Normal (0) as the interaction type, waits for warnings and
			// skips the V2 checksum. On failure it saves the log and waits with no time limit for
			// the user to close it.
			returnValue = this.PutGetSwitch((int)AutoOpenTypes.Normal, !FormStart.noAuth, true, false);
			if (returnValue != (int)InteractSwitch.ReturnCodeType.OK)
			{
				if (this.logMessages != null)
				{
					this.logMessages.SaveLogMessage(FormStart.norvoNia.globalLogfile);
					this.logMessages.EnableCloseButton = true;																											
					while (!this.logMessages.IsCanceled)
						Thread.Sleep(200);
					this.logMessages.Close();
                    logMessages = null;
				}
				this.WindowState = FormWindowState.Normal;
				this.Activate();
                Application.DoEvents();
				return false;
			}				
			this.WindowState = FormWindowState.Normal;
			this.Activate();
            Application.DoEvents();
			return true;
		}
		
		private static bool CheckRegisteredSW()
		{
			// Reads the registration data from the RegisterUser, RegisterCompany and RegisterKey
			// app settings.
			return FormStart.CheckRegisteredSW(ConfigurationManager.AppSettings["RegisterUser"], ConfigurationManager.AppSettings["RegisterCompany"], ConfigurationManager.AppSettings["RegisterKey"]);
		}

		private static bool CheckRegisteredSW(string user, string company, string registerkey)
		{
			// check for register data
			bool retValue = false;
			try
			{
				// An exception from the key check is shown and counts as not registered. Every
				// false result shows the wrong-key warning.
				retValue = NEXMANV3Key.CheckRegisteredSW(user, company, registerkey);
			}
			catch (Exception ex)
			{
				MessageBoxes.ShowError(ex.Message);
			}
			if (!retValue)
			{
				MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorWrongKey,Resources.CompanyName,Resources.ToolNameShort));
			}
			return retValue;
		}
        #region IMessageBoxInvokableForm Members

        public DialogResult InvokeMessageBox(Func<string, DialogResult> messageBox, string message)
        {
            // Invoke runs the delegate on the thread that owns this form and blocks until it
            // returns, so worker threads can show message boxes through this form.
            return (DialogResult)Invoke(messageBox, new object[] { message });
        }

        #endregion

        #region Code generated by the Windows Forms Designer
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Closing = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_Closing
			// 
			this.label_Closing.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_Closing.Location = new System.Drawing.Point(0, 0);
			this.label_Closing.Name = "label_Closing";
			this.label_Closing.Size = new System.Drawing.Size(128, 45);
			this.label_Closing.TabIndex = 0;
			this.label_Closing.Text = "Closing";
			this.label_Closing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FormStart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(128, 45);
			this.Controls.Add(this.label_Closing);
			this.Name = "FormStart";
			this.ShowInTaskbar = false;
			this.Text = " NorviDor";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
