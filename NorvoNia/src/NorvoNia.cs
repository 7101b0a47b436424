/*
 * Command-line tool that creates or upgrades an application settings XML file through AppSettings.
 * Main takes a command and a file path from the first two arguments. For DoConfig it loads the
 * file, fills a new file with SetDefaultConfig, runs the DoConfig migrations and records the
 * installed version before a single Save; for SetValue it writes one key. Most steps in DoConfig
 * add a key only when it is absent, or rewrite a value only when it matches an old form, so
 * rerunning on an upgraded file changes few entries. Any exception ends the run with an error
 * message on the console, and Main still returns normally.
 */
using System;
using System.IO;

namespace NorvoNia {
	public class NorvoNia
	{
		/// <summary>
		/// Expects at least two arguments, the command and then the config file path; with fewer,
		/// nothing is printed and nothing happens. DoConfig also needs a main and a sub version and
		/// optionally a client-server flag, while SetValue needs a key and a value.
		/// </summary>
		[STAThread]
		static void Main(string[] args) {
			try {
				if(args != null && args.Length>1) {
					System.Console.WriteLine("Begin Config!");

					String command = args[0];
					String configfile = args[1];

					System.Console.WriteLine("Action:\t"+command );
					System.Console.WriteLine("File:\t" + configfile);

					if(command.Equals("DoConfig")) {
						// A missing or non-numeric version argument throws here and is reported by
						// the outer catch before any file is written.
						int mainVer		= Int32.Parse(	args[2]	);
						int subVer		= Int32.Parse(	args[3] );
						bool clientServer;
						// A missing fifth argument, or any text that Boolean.Parse rejects, falls
						// back to false, which selects the standalone set of defaults.
						try {
							clientServer= Boolean.Parse(args[4]	);
						} catch {
							clientServer= false;
						}

						// When the file is missing, the constructor only builds an empty document
						// in memory. The existence check below therefore still sees the disk state
						// and decides whether defaults are needed.
						AppSettings appSettings = new AppSettings(configfile);
						if(!File.Exists(configfile)) {
							// The directory is created so that the final Save can write the new
							// file.
							if(!Directory.Exists(Path.GetDirectoryName(configfile)))
								Directory.CreateDirectory(Path.GetDirectoryName(configfile));
							SetDefaultConfig(ref appSettings, clientServer);
						}

						// Migrations also run on a freshly defaulted file, where most existence
						// checks in DoConfig find their keys already present.
						NorvoNia.DoConfig(ref appSettings, mainVer, subVer, clientServer);
						// Recorded after the migrations as main.sub: for example, 3 and 58 give
						// 3.58. SetValue overwrites an existing entry or appends a new one.
						appSettings.SetValue("InstalledVersion", mainVer.ToString()+"."+subVer.ToString());
						appSettings.Save();

						System.Console.WriteLine("Success!");
					} else if(command.Equals("SetValue")) {
						// SetValue loads, changes and saves the file in one step, and a missing
						// key is appended. A command other than the two handled here is echoed
						// above and then ignored.
						String key = args[2];
						String val = args[3];
						SetValue(key, val, configfile);
					}
				}
			} catch (Exception ex) {
				// Only the message is printed; the stack trace is dropped.
				System.Console.Write("ERROR!\n" + ex.Message);
			}
		}
		/// <summary>
		/// Wraps AppSettings.GetValue, reading the file again on each call and turning a missing
		/// key into an empty string.
		/// </summary>
		private static String GetValue(String key, String configfile) {
			AppSettings appSettings = new AppSettings(configfile);
			String retVal = appSettings.GetValue(key);
			if(retVal != null) return retVal;
			return "";
		
		}
		/// <summary>
		/// Opens the file, overwrites or appends the key, and saves right away. If the file did not
		/// exist, the new file holds only this key, and its directory must already exist for the
		/// save to work.
		/// </summary>
		private static void SetValue(String key, String value, String configfile) {
			AppSettings appSettings = new AppSettings(configfile);
			appSettings.SetValue(key, value);
			appSettings.Save();
		}

		/// <summary>
		/// Complete semicolon-separated list of device list columns. It is written as
		/// AllDevicelistColumns for new files and used by DoConfig to replace an outdated list.
		/// </summary>
		private const string ALLDEVICELISTCOLUMNS = "Check;Device;Alarms;Redundancy;PoE;Power Consumption PoE;Input Voltage PoE;IPv4 Address;Active MAC Address;Name;Location;Description;Type;Mgmt Firmware Vers.;Mgmt Hardware Vers.;Voice VLAN;Def. VLAN;Uptime;Last seen;Serie/No.;Device MAC Address;MC MAC Address;MC Firmware;Customer Reboot Config Size;Customer Reboot Config Checksum;Customer Default Config Size;Customer Default Config Checksum;Total Boots;TP-Head Position;Port Default, Voice VLANs;Port Security Setup;Time scheduled firmware update;IPv6 Address;IPv6 Link Lokal Address;Local Log;Contact;Domain;Redundancy and Loop Protection Details;Active Links;Custom Counter;Backup Firmware Version / Partition;Script File Size;Script File Checksum;Temperature";

		/// <summary>
		/// Key names shared by SetDefaultConfig and DoConfig, so the defaults and the later
		/// backfill use the same spelling.
		/// </summary>
		const string ErrorLoggingActivated =			"ErrorLoggingActivated";
		const string AdjustColumnSizeOnCategoryChange =	"AdjustColumnSizeOnCategoryChange";
		const string EnableGridFilters =				"EnableGridFilters";
		const string EnableGridSearch =					"EnableGridSearch";
		const string UseFastScrolling =					"UseFastScrolling";

		/// <summary>
		/// Appends without checking for existing keys, and its one caller runs it only when the
		/// file did not exist and the document is still empty. On a loaded file it would add
		/// duplicates that GetValue never returns, since GetValue stops at the first match.
		/// </summary>
		private static void SetDefaultConfig(ref AppSettings appSettings, bool clientServer) {
			appSettings.AppendValue("MaxWaitAfterWrite", "30");
			appSettings.AppendValue("MaxWaitAfterFirmwareWrite", "3");
			appSettings.AppendValue("SaveWindowSize", "True");
			appSettings.AppendValue("RegisterUser", "");
			appSettings.AppendValue("RegisterCompany", "");
			appSettings.AppendValue("RegisterKey", "");
			appSettings.AppendValue("LastOpenList", "-1");
			// clientServer picks between two sets. The standalone set gets the list path and the
			// switch-list ping keys; the client-server set gets the service locations and polling
			// keys further down.
			if(!clientServer) {
				appSettings.AppendValue("ListPath", "");
				appSettings.AppendValue("PingSwitchList", "True");
				appSettings.AppendValue("PingSwitchListIntervall", "1");
			}
			appSettings.AppendValue("DatabasePath", "");
			appSettings.AppendValue("MasterPath", "");
			appSettings.AppendValue("FirmwarePath", "");
			appSettings.AppendValue("MaxHistoryEntries", "10");
			// Three auto-discover ranges, each with a start, a stop and an enable flag, all
			// disabled by default.
			appSettings.AppendValue("IpAutoDiscoverIPRangeStart1", "0.0.0.0");
			appSettings.AppendValue("IpAutoDiscoverIPRangeStart2", "0.0.0.0");
			appSettings.AppendValue("IpAutoDiscoverIPRangeStart3", "0.0.0.0");
			appSettings.AppendValue("IpAutoDiscoverIPRangeStop1", "0.0.0.0");
			appSettings.AppendValue("IpAutoDiscoverIPRangeStop2", "0.0.0.0");
			appSettings.AppendValue("IpAutoDiscoverIPRangeStop3", "0.0.0.0");
			appSettings.AppendValue("CheckAutoDiscoverIPRange1", "False");
			appSettings.AppendValue("CheckAutoDiscoverIPRange2", "False");
			appSettings.AppendValue("CheckAutoDiscoverIPRange3", "False");
			// Sizes are stored as width;height and locations as x;y pairs separated by a
			// semicolon.
			appSettings.AppendValue("MainWinSize", "752;504");
			appSettings.AppendValue("EditorWinSize", "1150;863");
			appSettings.AppendValue("DiscoverLifePaketWinSize", "930;512");
			appSettings.AppendValue("LogWinSize", "750;360");
			appSettings.AppendValue("MainWinMaximize", "False");
			appSettings.AppendValue("EditorWinMaximize", "False");
			appSettings.AppendValue("DiscoverLifePaketWinMaximize", "False");
			appSettings.AppendValue("LogWinMaximize", "False");
			appSettings.AppendValue("RefreshStateInterval", "1");
			appSettings.AppendValue("MainWinLocation", "-1;-1");
			appSettings.AppendValue("EditorLocation", "-1;-1");
			appSettings.AppendValue("DiscoverLifePaketWinLocation", "-1;-1");
			appSettings.AppendValue("LogWinLocation", "-1;-1");
			appSettings.AppendValue("PreferencesPath", "");
			appSettings.AppendValue("DefaultWinTelnetClient", "False");
			appSettings.AppendValue("TelnetClient", "");
			appSettings.AppendValue("WebBrowserPort", "80");
			appSettings.AppendValue("RefreshInfoButtonsState", "1");
			appSettings.AppendValue("InventoryPath", "");
			appSettings.AppendValue("BasicConfigPath", "");
			appSettings.AppendValue("AllDevicelistColumns", ALLDEVICELISTCOLUMNS);
			appSettings.AppendValue("ManagerAccessMode", "UdpTftpFirstThenSCP");
			if(!clientServer) {
				appSettings.AppendValue("PingSwitchListSimultaneouslyCount", "2");
			}
			appSettings.AppendValue(ErrorLoggingActivated,			"False");
			appSettings.AppendValue(AdjustColumnSizeOnCategoryChange,"True");
			appSettings.AppendValue("PuttyTelnetClient",			"True");
			appSettings.AppendValue("PuttySshClient",				"True");
			appSettings.AppendValue(EnableGridFilters,				"True");
			appSettings.AppendValue(EnableGridSearch,				"False");
			appSettings.AppendValue(UseFastScrolling,				"True");
			appSettings.AppendValue("DateTimeSaveConfigHours",		"0");
			appSettings.AppendValue("DateTimeSaveConfigMinutes",	"0");
			appSettings.AppendValue("ProductVersion",				string.Empty);
			// Client-server installs point each service at a local address by default.
			if(clientServer) {
				appSettings.AppendValue("usersServiceLocation",		"http://localhost:8080/UsersService/");
				appSettings.AppendValue("discoveryServiceLocation",	"http://localhost:8080/DiscoveryService/");
				appSettings.AppendValue("categoriesServiceLocation","http://localhost:8080/CategoriesService/");
				appSettings.AppendValue("switchListServiceLocation","http://localhost:8080/SwitchListService");
				appSettings.AppendValue("settingsServiceLocation",	"http://localhost:8080/SettingsService");
				appSettings.AppendValue("fileServiceLocation",		"http://localhost:8080/FileService");
			}
			appSettings.AppendValue("SimulActionRetries",			 "3");
			appSettings.AppendValue("EditorDockingState",			"TabbedDocument");
			appSettings.AppendValue("SaveEditorDockingState",		"True");
			appSettings.AppendValue("EnableWindowsFormsHighDpiAutoResizing", "True");
			appSettings.AppendValue("ManagerInternetProtokollVersion", "IPv4_only");
			if(clientServer) {
				appSettings.AppendValue("PollControllerInterval",		"1");
				appSettings.AppendValue("LiveInformationRefreshInterval","60");
				appSettings.AppendValue("LogMessagesDockingState",		"TabbedDocument");
			}
		}
		
		/// <summary>
		/// Upgrades the loaded settings in place and saves nothing; Main saves afterwards. Order
		/// matters here. The Adress spelling is fixed before the column lists are searched for
		/// current names, and the range block runs before the old single-range keys are migrated.
		/// </summary>
		private static void DoConfig(ref AppSettings appSettings, int mainVersion, int subVersion, bool clientServer) {
			// Rewrites Adress in each stored column list, so IPv4 Adress becomes IPv4 Address.
			// This lets the substring checks further down match the current names.
			if (appSettings.GetValue("AllDevicelistColumns") != null) {
				appSettings.SetValue("AllDevicelistColumns", appSettings.GetValue("AllDevicelistColumns").Replace("Adress", "Address"));
			}
			if (appSettings.GetValue("DevicelistColumns") != null) {
				appSettings.SetValue("DevicelistColumns", appSettings.GetValue("DevicelistColumns").Replace("Adress", "Address"));
			}
			if (appSettings.GetValue("DevicelistColumnsDefaultSort") != null) {
				appSettings.SetValue("DevicelistColumnsDefaultSort", appSettings.GetValue("DevicelistColumnsDefaultSort").Replace("Adress", "Address"));
			}

			// Drops the old per-range count keys; RemoveNode does nothing when a key is absent.
			appSettings.RemoveNode("NumIpsAutoDiscoverIPRange1");
			appSettings.RemoveNode("NumIpsAutoDiscoverIPRange2");
			appSettings.RemoveNode("NumIpsAutoDiscoverIPRange3");

			// A file without IpAutoDiscoverIPRangeStart1 is treated as an older layout and gets
			// the range, window and refresh keys appended. SaveWindowSize is forced to True and,
			// for standalone installs, the ping interval is set to 10.
			if(appSettings.GetValue("IpAutoDiscoverIPRangeStart1")==null) {
				appSettings.SetValue("SaveWindowSize", "True");
				if(!clientServer)appSettings.SetValue("PingSwitchListIntervall", "10");
				appSettings.AppendValue("IpAutoDiscoverIPRangeStart1", "0.0.0.0");
				appSettings.AppendValue("IpAutoDiscoverIPRangeStart2", "0.0.0.0");
				appSettings.AppendValue("IpAutoDiscoverIPRangeStart3", "0.0.0.0");
				appSettings.AppendValue("IpAutoDiscoverIPRangeStop1", "0.0.0.0");
				appSettings.AppendValue("IpAutoDiscoverIPRangeStop2", "0.0.0.0");
				appSettings.AppendValue("IpAutoDiscoverIPRangeStop3", "0.0.0.0");
				appSettings.AppendValue("CheckAutoDiscoverIPRange1", "False");
				appSettings.AppendValue("CheckAutoDiscoverIPRange2", "False");
				appSettings.AppendValue("CheckAutoDiscoverIPRange3", "False");
				appSettings.AppendValue("MainWinSize", "752;504");
				appSettings.AppendValue("EditorWinSize", "1150;863");
				appSettings.AppendValue("DiscoverLifePaketWinSize", "930;512");
				appSettings.AppendValue("LogWinSize", "750;360");
				appSettings.AppendValue("MainWinMaximize", "False");
				appSettings.AppendValue("EditorWinMaximize", "False");
				appSettings.AppendValue("DiscoverLifePaketWinMaximize", "False");
				appSettings.AppendValue("LogWinMaximize", "False");
				appSettings.AppendValue("RefreshStateInterval", "1");
			}
			if(appSettings.GetValue("IpAutoDiscoverIPRange1")!=null) {
				if(appSettings.GetValue("IpAutoDiscoverIPRangeStart1")==null)
					appSettings.SetValue("IpAutoDiscoverIPRangeStart1", appSettings.GetValue("IpAutoDiscoverIPRange1"));
				appSettings.RemoveNode("IpAutoDiscoverIPRange1");
			} else appSettings.SetValue("IpAutoDiscoverIPRangeStart1", "0.0.0.0", false);
			if(appSettings.GetValue("IpAutoDiscoverIPRange2")!=null) {
				if(appSettings.GetValue("IpAutoDiscoverIPRangeStart2")==null)
					appSettings.SetValue("IpAutoDiscoverIPRangeStart2", appSettings.GetValue("IpAutoDiscoverIPRange2"));
				appSettings.RemoveNode("IpAutoDiscoverIPRange2");
			} else appSettings.SetValue("IpAutoDiscoverIPRangeStart2", "0.0.0.0", false);
			if(appSettings.GetValue("IpAutoDiscoverIPRange3")!=null) {
				if(appSettings.GetValue("IpAutoDiscoverIPRangeStart3")==null)
					appSettings.SetValue("IpAutoDiscoverIPRangeStart3", appSettings.GetValue("IpAutoDiscoverIPRange3"));
				appSettings.RemoveNode("IpAutoDiscoverIPRange3");
			} else appSettings.SetValue("IpAutoDiscoverIPRangeStart3", "0.0.0.0", false);

			// With overrideValue false, these keys are added when missing and otherwise left as
			// they are.
			appSettings.SetValue("MainWinLocation", "-1;-1", false);
			appSettings.SetValue("EditorLocation", "-1;-1", false);
			appSettings.SetValue("DiscoverLifePaketWinLocation", "-1;-1", false);
			appSettings.SetValue("LogWinLocation", "-1;-1", false);
			// Only the exact old log window size 594;360 is raised, and below only the old history
			// limit 5; any other stored value stays.
			if(appSettings.GetValue("LogWinSize")!=null && appSettings.GetValue("LogWinSize").Equals("594;360"))
				appSettings.SetValue("LogWinSize", "750;360");
			appSettings.SetValue("PreferencesPath", "", false);
			if(appSettings.GetValue("MaxHistoryEntries")!=null && appSettings.GetValue("MaxHistoryEntries")=="5")
				appSettings.SetValue("MaxHistoryEntries", "10");
			// Unlike the steps around it, this always overwrites the stored size.
			appSettings.SetValue("DiscoverLifePaketWinSize", "930;512");
			if(appSettings.GetValue("DefaultWinTelnetClient")==null) {
				appSettings.AppendValue("DefaultWinTelnetClient", "False");
				appSettings.AppendValue("TelnetClient", "");
			}
			// When the Putty keys are first added, the Windows telnet client is switched off and
			// the telnet client path is cleared, even if they were set before. SetValue appends
			// them if they are missing.
			if(appSettings.GetValue("PuttyTelnetClient")==null) {
				appSettings.AppendValue("PuttyTelnetClient", "True");
				appSettings.AppendValue("PuttySshClient", "True");
				appSettings.SetValue("DefaultWinTelnetClient", "False" );
				appSettings.SetValue("TelnetClient", "");
			}
			if(appSettings.GetValue("WebBrowserPort")==null) {
				appSettings.AppendValue("WebBrowserPort", "80");
			}
			if(appSettings.GetValue("RefreshInfoButtonsState")==null) {
				appSettings.AppendValue("RefreshInfoButtonsState", "1");
			}
			// For a main version up to 3 and a sub version below 58, such as 3.57, every
			// DevicelistColumns entry is removed. It is then set to the full list if one exists,
			// or else to a fixed short list. Both numbers are compared separately, so 2.60 does
			// not take this branch.
			if(mainVersion<=3 && subVersion<58 && appSettings.GetValue("DevicelistColumns")!=null) {
				appSettings.RemoveNode("DevicelistColumns", true);
				if(appSettings.GetValue("AllDevicelistColumns")!=null) {
					appSettings.SetValue("DevicelistColumns", appSettings.GetValue("AllDevicelistColumns"));
				} else {
					appSettings.SetValue("DevicelistColumns", "Check;Device;Alarms;Redundancy Overview;PoE;IPv4 Address;Active MAC Address;Name;Location;Description;Type;Mgmt Firmware Vers.;Mgmt Hardware Vers.");
				}
			} else if(appSettings.GetValue("DevicelistColumns")!=null) {
				appSettings.GetValue("DevicelistColumns").Replace("Spannung Tree","Redundancy Overview");
				appSettings.GetValue("DevicelistColumns").Replace("Up time","UpTime");
				// A file lacking the full list gets the constant, and four extra columns are
				// appended to the visible list.
				if(appSettings.GetValue("AllDevicelistColumns")==null) {
					appSettings.AppendValue("AllDevicelistColumns", ALLDEVICELISTCOLUMNS);
					appSettings.SetValue("DevicelistColumns", appSettings.GetValue("DevicelistColumns")+";Last seen;Serie/No.;Device MAC Address;MC MAC Address");
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Total Boots")<0) {
					// The else-if chain stops at the first column name missing from the stored
					// full list and replaces the whole list with ALLDEVICELISTCOLUMNS. For
					// example, a list without Total Boots is replaced, and Total Boots is also
					// appended to the visible list if it is absent there.
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
					if(appSettings.GetValue("DevicelistColumns").IndexOf("Total Boots")<0) 
						appSettings.SetValue("DevicelistColumns",appSettings.GetValue("DevicelistColumns")+";Total Boots");
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("TP-Head Position")<0) {
					// Same as above for TP-Head Position: the full list is replaced, and the
					// visible list gains the column if it lacks it.
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
					if(appSettings.GetValue("DevicelistColumns").IndexOf("TP-Head Position")<0) 
						appSettings.SetValue("DevicelistColumns",appSettings.GetValue("DevicelistColumns")+";TP-Head Position");
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Port Default, Voice VLANs")<0) {
					// From here on only the full list is replaced; the visible DevicelistColumns
					// stays as it is.
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Port Security Setup")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Time scheduled firmware update")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("IPv6 Address")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("IPv6 Link Lokal Address")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Local Log")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Local Log")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Contact")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Domain")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Redundancy Details")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Active Links")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Custom Counter")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Power Consumption PoE")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Input Voltage PoE")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("MC Firmware")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Customer Reboot Config Size")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Customer Reboot Config Checksum")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Customer Default Config Size")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Customer Default Config Checksum")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				}
				// A second chain, independent of the first, checks the newest column names and can
				// replace the full list again even after the first chain did.
				if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Backup Firmware Version")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Redundancy and Loop Protection Details")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Script File Size")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Script File Checksum")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				} else if(appSettings.GetValue("AllDevicelistColumns").IndexOf("Temperature")<0) {
					appSettings.SetValue("AllDevicelistColumns",ALLDEVICELISTCOLUMNS);
				}
			}
			// MaxWaitAfterWrite is raised to at least 30, so 10 becomes 30 and 45 stays. A missing
			// key makes Int32.Parse throw on null and is then appended as 30, while a non-numeric
			// value is left unchanged.
			int check;
			try {
				check = Int32.Parse(appSettings.GetValue("MaxWaitAfterWrite"));
				if(check<30) appSettings.SetValue("MaxWaitAfterWrite", "30");
			} catch {
				if(appSettings.GetValue("MaxWaitAfterWrite")==null) {
					appSettings.AppendValue("MaxWaitAfterWrite", "30");
				}
			}
			if(appSettings.GetValue("LastBasicConfigFile")!=null) {
				appSettings.RemoveNode("LastBasicConfigFile");
			}
			if(appSettings.GetValue("ManagerAccessMode")==null) {
				appSettings.AppendValue("ManagerAccessMode", "UdpTftpFirstThenSCP");
			}
			// Same rule for the firmware wait, with a minimum of 3.
			try {
				check = Int32.Parse(appSettings.GetValue("MaxWaitAfterFirmwareWrite"));
				if(check<3) appSettings.SetValue("MaxWaitAfterFirmwareWrite", "3");
			} catch {
				if(appSettings.GetValue("MaxWaitAfterFirmwareWrite")==null) {
					appSettings.AppendValue("MaxWaitAfterFirmwareWrite", "3");
				}
			}
			// From here on each key is appended only when missing, with the same default as in
			// SetDefaultConfig, so existing values are kept. The simultaneous ping count applies
			// to standalone installs only.
			if(!clientServer) {
				if(appSettings.GetValue("PingSwitchListSimultaneouslyCount")==null) {
					appSettings.AppendValue("PingSwitchListSimultaneouslyCount", "2");
				}
			}
			if(appSettings.GetValue(ErrorLoggingActivated)==null) {
				appSettings.AppendValue(ErrorLoggingActivated, "False");
			}
			if(appSettings.GetValue(AdjustColumnSizeOnCategoryChange)==null) {
				appSettings.AppendValue(AdjustColumnSizeOnCategoryChange, "True");
			}
			if(appSettings.GetValue(EnableGridFilters)==null) {
				appSettings.AppendValue(EnableGridFilters, "True");
			}
			if(appSettings.GetValue(EnableGridSearch)==null) {
				appSettings.AppendValue(EnableGridSearch, "False");
			}
			if(appSettings.GetValue(UseFastScrolling)==null) {
				appSettings.AppendValue(UseFastScrolling, "True");
			}
			if(appSettings.GetValue("DateTimeSaveConfigHours")==null) {
				appSettings.AppendValue("DateTimeSaveConfigHours", "0");
			}
			if(appSettings.GetValue("DateTimeSaveConfigMinutes")==null) {
				appSettings.AppendValue("DateTimeSaveConfigMinutes", "0");
			}
			if(appSettings.GetValue("ProductVersion")==null) {
				appSettings.AppendValue("ProductVersion", string.Empty);
			}
			if(appSettings.GetValue("SimulActionRetries")==null) {
				appSettings.AppendValue("SimulActionRetries", "3");
			}
			if(appSettings.GetValue("SaveEditorDockingState")==null) {
				appSettings.AppendValue("SaveEditorDockingState", "True");
			}
			if(appSettings.GetValue("EditorDockingState")==null) {
				appSettings.AppendValue("EditorDockingState", "TabbedDocument");
			}
			if(appSettings.GetValue("EnableWindowsFormsHighDpiAutoResizing")==null) {
				appSettings.AppendValue("EnableWindowsFormsHighDpiAutoResizing", "True");
			}
			if(appSettings.GetValue("ManagerInternetProtokollVersion")==null) {
				appSettings.AppendValue("ManagerInternetProtokollVersion", "IPv4_only");
			}
			// Polling, live refresh and log docking keys exist only for client-server installs.
			if(clientServer) {
				if(appSettings.GetValue("PollControllerInterval")==null) {
					appSettings.AppendValue("PollControllerInterval", "1");
				}
				if(appSettings.GetValue("LiveInformationRefreshInterval")==null) {
					appSettings.AppendValue("LiveInformationRefreshInterval", "60");
				}
				if(appSettings.GetValue("LogMessagesDockingState")==null) {
					appSettings.AppendValue("LogMessagesDockingState", "TabbedDocument");
				}
			}
		}
	}
}
