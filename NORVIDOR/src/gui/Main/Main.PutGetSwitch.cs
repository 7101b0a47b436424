/*
 * Runs transfers between the application and network devices, both for a batch of checked devices
 * and for a single device, and stores what it reads back. The batch method reuses one
 * InteractSwitch for every device and steps through the list in order. In client-server mode it
 * locks each device around its transfer, and when the manager is IP-version agnostic it retries a
 * failed IPv6 transfer over IPv4. Results go into each SwitchlistObject's ActionSuccess and into
 * per-device .dat files under dbPath. The same form also builds inventory and MAC list exports
 * from those .dat files, checks or unchecks grid rows, and holds the related menu handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.IO;
using NORVIDOR.net;
using RalreTra.Application.Controls;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls.UI;
using ConfigFile = RalreTra.Controller.IO.ConfigFile;

namespace NORVIDOR.gui.Main
{
	public partial class Main : RadForm, IMessageBoxInvokableForm
	{
		/// <summary>
		/// Processes every entry of actionList in sorted order with one shared InteractSwitch, so
		/// credentials entered for the first device carry over to later ones. It updates each
		/// SwitchlistObject in place and returns the interaction's log dialog, which is null when a
		/// failure happens before any dialog exists.
		/// </summary>
		private BackgroundThreadLogDialog PutGetSwitch(InteractSwitchType interactSwitchType,
            ref SortedList<string, SwitchlistObject> actionList)
		{
			var interactSwitch = new NORVIDOR.net.InteractSwitch(this);
			interactSwitch.FirmwareFilename = _firmwareFilename;
			interactSwitch.Username = NorvoNia.username;
			interactSwitch.Password = NorvoNia.password;
		    // These settings are made once before the loop and stay the same for every device. The
		    // per-device fields are overwritten inside the loop.
		    interactSwitch.WaitAndClose = false;
			interactSwitch.NorvoNia = NorvoNia;
			interactSwitch.ShowAutoCloseCheckBox = false;
			interactSwitch.EnableCancelButton = true;
			// Scheduler
			interactSwitch.UseScheduler = _useScheduler;
			interactSwitch.DateTimeSchedule = _dateTimeSchedule;
			// The headline counts the whole list and pluralises only above one. For example, 1
			// entry gives "Update Firmware of 1 Device:" and 3 entries give "Update Firmware of 3
			// Devices:".
			interactSwitch.ScheduleHeadline = string.Format("Update Firmware of {0} Device{1}:", actionList.Count, (actionList.Count==1)?string.Empty:"s");
			// The _readcliall flag picks the CLI request type for the whole batch. The three
			// read-CLI menu handlers at the end of this file set it to false, which selects
			// WRITE_CLI_TO_FLASH.
			if (_readcliall==false)
			{
			interactSwitch.CLIConfigRequestType = RalreTra.Controller.Configuration.UDP_Request.request_type_Type.WRITE_CLI_TO_FLASH;
			} else
			{
            interactSwitch.CLIConfigRequestType = RalreTra.Controller.Configuration.UDP_Request.request_type_Type.READ_CLI_Config;           
			}
			if(_updatetime != null)	{
				interactSwitch.Time_scheduled = _updatetime;
			}
			var switchCount = 0;
			foreach (var switchlistObject in actionList)
			{
                string configFilename;

                switchCount++;
                // The flag is reset before each attempt, so a device that fails or is cancelled
                // never keeps a success value left over from an earlier run.
                switchlistObject.Value.ActionSuccess = false;
				// In client-server mode the device is locked unless another user already holds it;
				// only a lock taken here is released after the transfer.
				bool switchLocked = false;
				if (Globals.ClientServer)
				{
				    var isSwitchIsLockedDto = ViewModelLocator.Current.SwitchListCategoryViewModel.IsSwitchIsLocked(((IdentifyableDomain) switchlistObject.Value).Id);
                    // When another user holds the lock, the transfer still runs, but switchLocked
                    // stays false, so nothing is locked or unlocked for that device.
                    if (isSwitchIsLockedDto.IsLocked==false || ((IdentifyableDomain)isSwitchIsLockedDto.User).Id == ((IdentifyableDomain)ViewModelLocator.Current.LoginViewModel.CurrentUser).Id)
                    {
					ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(((IdentifyableDomain)switchlistObject.Value).Id, true);
					switchLocked = true;
				}
				}
                // Picks where the transfer reads from or writes to for this device. The read types
                // and RUN_SCRIPT use the fixed names that FileUtils builds from the device
                // address. Every other type, such as writes, firmware updates and discovery, gets
                // a timestamped .tmp file in tempPath. In that file name, dots and colons are
                // replaced by underscores so that IPv4 and IPv6 addresses both give legal file
                // names.
                if (interactSwitchType==InteractSwitchType.READ_CONFIG)
				{
					configFilename = NORVIDOR.IO.FileUtils.GetCLIConfigFilename(
                        switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia);
				}
				else if (interactSwitchType==InteractSwitchType.READ_DEFAULT_CLI_CONFIG)
				{
					configFilename = NORVIDOR.IO.FileUtils.GetDefaultCLIConfigFilename(
                        switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia);
				}
				else if (interactSwitchType==InteractSwitchType.READ_REBOOT_CLI_CONFIG)
				{
					configFilename = NORVIDOR.IO.FileUtils.GetRebootCLIConfigFilename(
                        switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia);
				}
				else if (interactSwitchType==InteractSwitchType.READ_LOCAL_LOG)
				{
					configFilename = NORVIDOR.IO.FileUtils.GetLocalLogFilename(
                        switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia);
				}
                else if (interactSwitchType == InteractSwitchType.RUN_SCRIPT)
                {
                    configFilename = NORVIDOR.IO.FileUtils.GetScriptFilename(
                        switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia);
                }
                else
				{
					// Store Configuration
					configFilename = string.Format("{0}{1}-{2}.tmp", NorvoNia.tempPath,
                        switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_"),
                        DateTime.Now.ToString("yyyyMMddHHmmss"));
				}
                // The target fields are set again for every device because the interaction object
                // is shared. This also undoes any IPv4 address left behind by the previous
                // device's retry.
                interactSwitch.Filename = configFilename;
                interactSwitch.SwitchId = switchlistObject.Value.Id;
                interactSwitch.IPAddress = switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion);
				interactSwitch.DeviceName = switchlistObject.Value.SwitchName;
                interactSwitch.CurrentFirmwareVersion = switchlistObject.Value.FirmwareVersion;
		        // The current device is published on the form before the transfer starts.
		        SelectedSwitchObject = switchlistObject.Value;
                var success = interactSwitch.DoInteractSwitch((int)interactSwitchType);
                // A retry is tried only when a log dialog exists and the user has not cancelled.
                // This keeps a deliberate abort from being answered with a second connection.
                if (!@success && interactSwitch.LogDialog != null && interactSwitch.LogDialog.IsCanceled == false)
                {
                    // Falls back to IPv4 only when the manager is version agnostic, the failed
                    // attempt used an IPv6 address, and the device also has a non-empty IPv4
                    // address. The retry keeps the same file name and interaction type.
                    if (NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.Version_Agnostic
                        && interactSwitch.IPAddress.AddressFamily == AddressFamily.InterNetworkV6
                        && !Checks.IsEmptyIPAddress(switchlistObject.Value.IPAddressVX(AddressFamily.InterNetwork)))
                    {
                        interactSwitch.ShowLoginDialog = false;
                        interactSwitch.IPAddress = switchlistObject.Value.IPAddressVX(AddressFamily.InterNetwork);
                        success = interactSwitch.DoInteractSwitch((int)interactSwitchType);
                    }   
                }
                // The lock is released only after the retry, so the device stays locked across
                // both attempts.
                if (switchLocked)
				{
                    ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(((IdentifyableDomain)switchlistObject.Value).Id, false);
				}
				// A failure with no log dialog ends the whole batch at once. The return value is
				// then null, and later devices are not visited.
				if (@success == false && interactSwitch.LogDialog == null)
				{
					return interactSwitch.LogDialog;
				}
				// Whatever credentials the login dialog produced are saved back to the shared
				// settings. Turning the dialog off means later devices in the batch reuse them
				// without asking again.
				NorvoNia.username = interactSwitch.Username;
				NorvoNia.password = interactSwitch.Password;
				interactSwitch.ShowLoginDialog = false;
				// On failure, any partial file is removed. An exception from the delete is only
				// traced, so the loop goes on to the cancel check.
				if (@success == false)
				{
					try
					{
						// Delete File if exists
						if (File.Exists(configFilename))
						{
							File.Delete(configFilename);
						}
					}
                    catch (Exception ex)
					{
                        TraceHelper.Write(ex);
					}
					// LogDialog cannot be null here, because the null case returned at 129. A
					// cancel clears the flag, logs the abort, disables the cancel button and stops
					// the loop.
					if (interactSwitch.LogDialog.IsCanceled)
					{
						interactSwitch.LogDialog.IsCanceled = false;
						interactSwitch.LogDialog.AppendLogText(@"User Abort", true, true, true);
						interactSwitch.LogDialog.EnableCancelButton = false;
						break;
					}
				}
				else switch (interactSwitchType)
				{
				    // The three CLI read types share one post-processing step. On success, the
				    // file named by GetCLIConfigFilename for the device is read in full and then
				    // rewritten, with a header line placed before the original content.
				    case InteractSwitchType.READ_CONFIG:
				    case InteractSwitchType.READ_REBOOT_CLI_CONFIG:
				    case InteractSwitchType.READ_DEFAULT_CLI_CONFIG:
                        // place a header line at the top of the cli file.
				        switchlistObject.Value.ActionSuccess = success;
				        if (@success && File.Exists(NORVIDOR.IO.FileUtils.GetCLIConfigFilename(
				            switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
				        {
				            StreamReader sr = new StreamReader(NORVIDOR.IO.FileUtils.GetCLIConfigFilename(
				                switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));
				            string content = sr.ReadToEnd();
				            sr.Close();
				            StreamWriter sw = new StreamWriter(NORVIDOR.IO.FileUtils.GetCLIConfigFilename(
				                switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));
				            // The placeholders are swapped in the format string: {1} is the tool
				            // name and {0} is the timestamp. The leading "!" puts the header on
				            // its own line ahead of the original CLI content.
				            sw.WriteLine(string.Format(@"! Config read via {1} at {0}", DateTime.Now.ToString(LogTimeFormat), Resources.ToolName));
				            sw.Write(content);
				            sw.Close();
				        }
				        break;
				    // The local log file is rewritten the same way as the CLI file: it is read
				    // completely, then rewritten with a header line first.
				    case InteractSwitchType.READ_LOCAL_LOG:
				        switchlistObject.Value.ActionSuccess = @success;
				        if (@success && File.Exists(NORVIDOR.IO.FileUtils.GetLocalLogFilename(
				            switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia)))
				        {
				            StreamReader sr = new StreamReader(NORVIDOR.IO.FileUtils.GetLocalLogFilename(
				                switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));
				            string content = sr.ReadToEnd();
				            sr.Close();
				            StreamWriter sw = new StreamWriter(NORVIDOR.IO.FileUtils.GetLocalLogFilename(
				                switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));
				            sw.WriteLine(string.Format(@"Local Logging messages read via {1} at {0}", DateTime.Now.ToString(LogTimeFormat), Resources.ToolName));
				            sw.Write(content);
				            sw.Close();
				        }
				        break;
                    case InteractSwitchType.RUN_SCRIPT:
				        switchlistObject.Value.ActionSuccess = @success;
				        break;
                    default:
						// For all remaining types, success means the interaction produced a
						// ConfigFile object, not the boolean result alone.
						switchlistObject.Value.ActionSuccess = (interactSwitch.ConfigFile != null);
						// IP discovery copies identity data from the ConfigFile read back into the
						// list entry: MAC address, name, location, description, type, and firmware
						// and hardware versions. It then marks the entry as filled by IP
						// discovery.
						if (interactSwitchType==InteractSwitchType.IP_DISCOVERY && interactSwitch.ConfigFile != null)
						{
                            switchlistObject.Value.DeviceMacAdress = Converter.MacAddrChar2String(interactSwitch.ConfigFile.Cfg.cfg_EEPROM.MacAdr).Trim();
                            switchlistObject.Value.SwitchName = Converter.CharArr2String(interactSwitch.ConfigFile.Cfg.cfg_All.SwIdent.Name).Trim();
                            switchlistObject.Value.SwitchLocation = Converter.CharArr2String(interactSwitch.ConfigFile.Cfg.cfg_All.SwIdent.Location).Trim();
                            switchlistObject.Value.SwitchDescription = new string(interactSwitch.ConfigFile.Cfg_EEPROM.GBez).TrimEnd();
							// If the type text is not a valid integer, int.Parse throws, the
							// exception is swallowed, and SwitchType keeps its previous value.
							try
							{
                                switchlistObject.Value.SwitchType =
                                    int.Parse(new string(interactSwitch.ConfigFile.Cfg_EEPROM.GType).TrimEnd());
							}
							// ReSharper disable once EmptyGeneralCatchClause
							catch (Exception)
							{}
                            switchlistObject.Value.FirmwareVersion = 
                                interactSwitch.ConfigFile.Cfg.cfg_Version.SWVers.TrimEnd();
							switchlistObject.Value.MgmtHWVersion = (int)interactSwitch.ConfigFile.Cfg_Version.HWVers;
							switchlistObject.Value.MgmtHWSubVersion = (int)interactSwitch.ConfigFile.Cfg_HW.HWSubVersion;
                            switchlistObject.Value.FilledBy = FilledByValues.FilledByIPDiscovery;
						}
				        // A write or firmware update that read nothing back (no temporary file)
				        // counts as done, and there is nothing to copy into the database.
				        if ((interactSwitchType==InteractSwitchType.WRITE_CONFIG || interactSwitchType==InteractSwitchType.UpdateFirmware) && !File.Exists(configFilename))
				        {
				            switchlistObject.Value.ActionSuccess = true;
				            break;
				        }
				        // Store Configuration in ordinary directory
				        var dbfilename = string.Format("{0}{1}.dat",
                            NorvoNia.dbPath,
                            switchlistObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_"));
				        // Copies the temporary file over the device's .dat file in dbPath. The
				        // name is the device address with dots and colons turned into underscores,
				        // plus ".dat".
				        try
				        {
				            // BackupConfigHistory runs before File.Copy overwrites dbfilename, so
				            // it still works on the previous database file. History is capped by
				            // maxHistoryEntries.
				            FileUtils.BackupConfigHistory(dbfilename, NorvoNia.maxHistoryEntries);
				            File.Copy(configFilename, dbfilename, true);
				        }
				        catch (Exception ex)
				        {
				            TraceHelper.Write(ex);

				            // A failed copy is always traced. An error box appears only when the
				            // database path's root is not a network drive. It goes through
				            // InvokeMessageBox, which is part of the IMessageBoxInvokableForm
				            // interface this form implements.
				            var saveDriveInfo = new DriveInfo(Path.GetPathRoot(dbfilename));
				            if (saveDriveInfo.DriveType != DriveType.Network)
				            {
				                InvokeMessageBox(MessageBoxes.ShowError, ex.Message);
				            }
				        }
				        break;
				}
				// Cancellation is checked again after every successful device, so a cancel during
				// a transfer stops the batch before the next entry starts.
				if (interactSwitch.LogDialog.IsCanceled)
				{
					interactSwitch.LogDialog.IsCanceled = false;
					interactSwitch.LogDialog.AppendLogText(@"User Abort", true, true, true);
					interactSwitch.LogDialog.EnableCancelButton = false;
					break;
				}
			}	
			return interactSwitch.LogDialog;
		}

		/// <summary>
		/// Hands the whole list and the task count to IPDiscoverLayer3. No credentials, file names
		/// or scheduler settings are set here, and the discovery's log dialog is returned.
		/// </summary>
		private BackgroundThreadLogDialog Layer3IPDiscovery(int numberOfTasks,
            ref SortedList<string, SwitchlistObject> actionList)
		{
			var interactSwitch = new NORVIDOR.net.InteractSwitch(this);
		    interactSwitch.WaitAndClose = false;
		    interactSwitch.ShowAutoCloseCheckBox = false;
		    interactSwitch.EnableCancelButton = true;
		    interactSwitch.NorvoNia = NorvoNia;
			interactSwitch.IPDiscoverLayer3(numberOfTasks, ref actionList);
			return interactSwitch.LogDialog;
		}

		/// <summary>
		/// Single-device variant. It always transfers through a fresh timestamped .tmp file and
		/// uses WaitAndClose set to true. retriedWithIPv4 is written only when the IPv4 fallback
		/// actually runs, and then it holds the retry's result; otherwise the caller's value is
		/// left unchanged.
		/// </summary>
		private bool PutGetSwitch(int interactSwitchType, ref SwitchlistObject switchlistObject, string deviceName, ref bool retriedWithIPv4)
		{
			var tempFilename = string.Format("{0}{1}-{2}.tmp", NorvoNia.tempPath,
                switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(":", "_").Replace(".", "_"),
                        DateTime.Now.ToString("yyyyMMddHHmmss"));
            // This InteractSwitch gets its IP address through the constructor, whereas the batch
            // method sets the IPAddress property for each device.
            var interactSwitch = new NORVIDOR.net.InteractSwitch(switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion), this)
            {
                FirmwareFilename = _firmwareFilename,
                Filename = tempFilename,
                Username = NorvoNia.username,
                Password = NorvoNia.password,
                WaitAndClose = true,
                NorvoNia = NorvoNia,
                DeviceName = deviceName,
                CurrentFirmwareVersion = switchlistObject.FirmwareVersion,
                SwitchId = switchlistObject.Id
            };
            var success = interactSwitch.DoInteractSwitch(interactSwitchType);
		    // Uses the same IPv4 fallback conditions as the batch method, but without the
		    // log-dialog or cancel check, because there is no batch to abort.
		    if (@success==false && NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.Version_Agnostic
                && interactSwitch.IPAddress.AddressFamily == AddressFamily.InterNetworkV6
                && Checks.IsEmptyIPAddress(switchlistObject.IPAddressVX(AddressFamily.InterNetwork)) == false)
            {
                interactSwitch.ShowLoginDialog = false;
                interactSwitch.IPAddress = switchlistObject.IPAddressVX(AddressFamily.InterNetwork);
                success = interactSwitch.DoInteractSwitch(interactSwitchType);
                retriedWithIPv4 = success;
            }
			// The log dialog is kept in _logMessages so that GetConfig can save it and wait on it
			// after a failure.
			_logMessages = interactSwitch.LogDialog;
			NorvoNia.username = interactSwitch.Username;
			NorvoNia.password = interactSwitch.Password;
			// On failure, the temporary file is deleted, any delete error is silently ignored, and
			// the method returns before any window or reopen state is touched.
			if (@success==false)
			{
				try
				{
					// Delete File if exists
					if (File.Exists(tempFilename))
					{
						File.Delete(tempFilename);
					}
				}
                // ReSharper disable once EmptyGeneralCatchClause
				catch (Exception)
				{}
				return @success;
			}

			// Only WRITE_CONFIG copies the temporary file into the database, with history backup
			// first. Other successful types leave the data only in the temporary file.
			if (interactSwitchType == (int)InteractSwitchType.WRITE_CONFIG)
			{
				// Store Configuration in ordinary directory
                var dbfilename = NorvoNia.dbPath + switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + ".dat";
				try
				{
                    FileUtils.BackupConfigHistory(dbfilename, NorvoNia.maxHistoryEntries);
                    File.Copy(tempFilename, dbfilename, true);
				}
				catch (Exception ex)
				{
					TraceHelper.Write(ex);
					var saveDriveInfo = new DriveInfo(Path.GetPathRoot(dbfilename));
					if (saveDriveInfo.DriveType != DriveType.Network)
					{
						// Unlike the batch path, the error box is shown directly with
						// MessageBoxes.ShowError and not through InvokeMessageBox. It is still
						// skipped when the database path's root is a network drive.
						MessageBoxes.ShowError(ex.Message);
					}
				}
			}
			// Every successful single transfer restores the saved window state and brings the form
			// to the front.
			WindowState = _currentWindowState;
			Activate();
			// Reopening with temporary file
			_getConfigFilename = interactSwitch.Filename;
			// The reopen flag, _getConfigFilename and the Retry dialog result are set together
			// after every success, not only after WRITE_CONFIG. DoEvents lets pending window
			// messages be processed before returning.
			_bReopenWithTempFile = true;
            DialogResult = DialogResult.Retry;
			Application.DoEvents();
			return @success;
		}

		/// <summary>
		/// Runs a GET_CONFIG transfer. On failure, it saves the log to the global log file and
		/// blocks this thread, polling every 200 ms until the dialog's IsCanceled becomes true. It
		/// then closes the dialog and clears _logMessages. Both paths restore the window before
		/// returning.
		/// </summary>
		private bool GetConfig(ref SwitchlistObject switchlistObject, string deviceName, ref bool retriedWithIPv4)
		{
            if (!PutGetSwitch((int)InteractSwitchType.GET_CONFIG, ref switchlistObject, deviceName, ref retriedWithIPv4))
			{
				if (_logMessages != null)
				{
				    _logMessages.SaveLogMessage(NorvoNia.globalLogfile);
						_logMessages.EnableCloseButton = true;
						while (_logMessages.IsCanceled==false)
						{
							System.Threading.Thread.Sleep(200);
						}
						_logMessages.Close();
						_logMessages = null;
				}
				// Restore orig if getconfigfailed
				WindowState = _currentWindowState;
				Activate();
				Application.DoEvents();
				return false;
			}
			WindowState = _currentWindowState;
			Activate();
			Application.DoEvents();
			return true;
		}

		/// <summary>
		/// Selects the first grid row whose IPv4 or IPv6 column exactly matches the given text,
		/// clearing any earlier selection. Invalid or empty addresses and addresses with no match
		/// leave the selection as it was.
		/// </summary>
		private void SelectRowInGrid(string ipAddress)
		{
			if (Checks.IsEmptyOrInvalidIPAddress(ipAddress))
			{
				return;
			}
			IPAddress temp;
			// The TryParse result is not checked, because the IsEmptyOrInvalidIPAddress test above
			// has already returned for addresses that would not parse.
			IPAddress.TryParse(ipAddress, out temp);
		    GridViewRowInfo selectedRow;
            // The address family decides which column is compared. The match is a plain string
            // comparison, so the text must be written the same way as the grid value.
            if (temp.AddressFamily == AddressFamily.InterNetwork)
            {
                selectedRow = radGridViewMain.Rows.FirstOrDefault(r => ((SwitchListViewModel)r.DataBoundItem).IPv4Address == ipAddress);
            }
            else
            {
                selectedRow = radGridViewMain.Rows.FirstOrDefault(r => ((SwitchListViewModel)r.DataBoundItem).IPv6Address == ipAddress);
            }
			
			if (selectedRow == null)
			{
				return;
			}
			radGridViewMain.ClearSelection();
			selectedRow.IsSelected = true;
		}

		/// <summary>
		/// When called from another thread, the call is re-run on the UI thread through Invoke, and
		/// the value it returns there is passed back. On the UI thread, SwitchListSorted is
		/// returned directly.
		/// </summary>
		public SortedList<string, SwitchlistObject> GetCurrentSwitchList()
		{
			if (InvokeRequired)
			{
				SortedList<string, SwitchlistObject> currentSwitchlist = null;
				Invoke(new MethodInvoker(() => currentSwitchlist = GetCurrentSwitchList()));
				return currentSwitchlist;
			}
			return SwitchListSorted;
		}

        /// <summary>
        /// Uses the same UI-thread marshalling as GetCurrentSwitchList, but for
        /// SwitchListDictionary.
        /// </summary>
        public Dictionary<string, SwitchlistObject> GetAllDevicesSwitchList()
        {
            if (InvokeRequired)
            {
                Dictionary<string, SwitchlistObject> allDevicesSwitchlist = null;
                Invoke(new MethodInvoker(() => allDevicesSwitchlist = GetAllDevicesSwitchList()));
                return allDevicesSwitchlist;
            }
            return SwitchListDictionary;
        }

		/// <summary>
		/// Checks each checked device's .dat file before exporting. A device counts as missing if
		/// DBFileExists reports no file or if ReadConfigFile throws, and then it is left out and
		/// its ActionSuccess is set to false. The remaining devices go to a background worker after
		/// the user picks a target file.
		/// </summary>
		private void CreateInventoryList(ExportInventoryTypes exportType, bool sfp, bool macAndLldp)
		{
            bool noFileErrors;
		    var checkedSwitchList = GetCheckSwitchFromGrid(out noFileErrors);
			if (checkedSwitchList == null)
			{
				return; // Get checked Devices from grid
			}
			var missingSwitches = new StringBuilder();
			// Check if all DB-Entries exists
            SortedList<string, SwitchlistObject> inventorySwitchList = new SortedList<string, SwitchlistObject>();
            Cursor = Cursors.WaitCursor;
			foreach (var switchPair in checkedSwitchList)
			{
			    var config = new ConfigFile();
                var dbFilename = NorvoNia.dbPath + switchPair.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_") + ".dat";
				bool fileOk;
				try
				{
                    config.ReadConfigFile(dbFilename);
					fileOk = true;
				}
                catch
                {
                    fileOk = false; 
                }
                // Both the parse attempt and the existence check use the same address-derived
                // name, so a file that exists but cannot be read is still reported as missing.
                if (DBFileExists(switchPair.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString()) == false || fileOk == false)
				{
                    missingSwitches.Append(string.Format(@"{0} {1}{2}", switchPair.Value.SwitchName, switchPair.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), Environment.NewLine));
					switchPair.Value.ActionSuccess = false;
				}
				else
				{
				    inventorySwitchList.Add(switchPair.Key, switchPair.Value);
				    switchPair.Value.ActionSuccess = true;
				}
			}
            Cursor = Cursors.Default;
			if (missingSwitches.Length > 0)
			{
                var message = null as string;
			    // The reason text in the error depends on the export type: the two CSV MAC list
			    // types get their own message, and all other types share the inventory message.
			    if ((exportType == ExportInventoryTypes.CSVMacName) || (exportType == ExportInventoryTypes.CSVMacNameLocation))
			    {
                    message = ResourcesMessageBox.mbtErrorReadDevices4CSVMacFailed;
			    }
                else
			    {
                    message = ResourcesMessageBox.mbtErrorReadDevices4InventoryFailed;
			    }
                // Any result other than Cancel goes ahead with the export, using only the devices
                // whose files were valid.
                if (MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtDatabaseEntriesMissing, Environment.NewLine, missingSwitches, message)) == DialogResult.Cancel)
                {
                    return;
                }
			}
			var dlg = new SaveFileDialog
			{
				AddExtension = true,
				Title = ResourcesMessageBox.mbtSaveInventoryList,
				InitialDirectory = NorvoNia.inventoryPath
			};
			// XML and Excel keep the inventory title and folder. The two CSV types switch to the
			// master title, the master folder and a text filter.
			switch (exportType)
			{
				case ExportInventoryTypes.XML:
					dlg.Filter = @"XML file (*.xml)|*.xml|All files (*.*)|*.*";
					break;
				case ExportInventoryTypes.Excel:
					dlg.Filter = @"Excel file (*.xls)|*.xls|All files (*.*)|*.*";
					break;
                case ExportInventoryTypes.CSVMacName:
			    case ExportInventoryTypes.CSVMacNameLocation:
					dlg.Title = ResourcesMessageBox.mbtSaveMacListMaster;
					dlg.InitialDirectory = NorvoNia.masterPath;
					dlg.Filter = @"Text file (*.txt)|*.txt|All files (*.*)|*.*";
					break;
			}
			// When a switch list is open, its name without extension becomes the suggested file
			// name.
			if (string.IsNullOrEmpty(_openSwitchlistFilename) == false)
			{
				dlg.FileName = FileUtils.FilenameWithoutExtention(_openSwitchlistFilename);
			}
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			_currentDevice = 0;
			// The progress count uses all checked devices, including those skipped as missing.
			_checkedCount = checkedSwitchList.Count;
			EnableSingleGridActions(false);
			EnableSimultaneousGridActions(false, false, false, false);

            ShowStatusInStatusStrip(true, "Writing device [" + _currentDevice.ToString() + " / " + _checkedCount.ToString() + "]",
			                        true, 0, 100, CalcCurrentProgressBarStatusPercent(_currentDevice, _checkedCount), true);
			radGridViewMain.BeginUpdate();
		    // BeginUpdate suspends grid refresh while the worker runs. The worker receives one
		    // object array with six items in this order: list, file name, export type, sfp,
		    // noFileErrors and macAndLldp.
		    _writeInventoryListWorker.RunWorkerAsync(new object[] { inventorySwitchList, dlg.FileName, exportType, sfp, noFileErrors, macAndLldp });
		}

		/// <summary>
		/// When CheckHasSwitchlistChanged returns true, the export is abandoned. Otherwise an XML
		/// inventory is built without SFP or MAC/LLDP data.
		/// </summary>
		private void createXMLInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
			if (CheckHasSwitchlistChanged())
			{
				return;
			}
            CreateInventoryList(ExportInventoryTypes.XML, false, false);
		}

		private void createExcelInventoryListForCheckedDevicesFromDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
            if (CheckHasSwitchlistChanged())
            {
                return;
            }
            CreateInventoryList(ExportInventoryTypes.Excel, false, false);
		}

		/// <summary>
		/// Process.Start on a document path opens it with whatever application the shell has
		/// associated with that file type. A failure is traced and reported with the file name.
		/// </summary>
		private void openInventoryListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CheckHasSwitchlistChanged())
			{
				return;
			}
			var dlg = new OpenFileDialog
			{
				Title = @"Open Inventory-List file",
				Filter = @"Inventory-List file (*.xml, *.xls)|*.xml;*.xls|All files (*.*)|*.*",
				InitialDirectory = NorvoNia.inventoryPath
			};
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
			    Process.Start(dlg.FileName);
			}
            catch (Exception ex)
			{
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCouldNotOpen, dlg.FileName));
			}
		}

		/// <summary>
		/// Only view models whose Check differs from the requested value are updated. So
		/// _gridHasChanges becomes true only if at least one row actually changed, and a null
		/// selection does nothing.
		/// </summary>
		private void CheckSelectedDevicesInGrid(bool @select)
		{
            var switchListViewModels = RadGridViewHelper.GetSelectedViewModelsFromGrid(radGridViewMain);
		    if (switchListViewModels==null)
		    {
		        return;
		    }
            foreach (var switchListViewModel in from switchListViewModel in switchListViewModels where switchListViewModel.Check != @select select switchListViewModel)
		    {
		        switchListViewModel.Check = @select;
		        UpdateSwitchListViewModelInGrid(switchListViewModel);
		        _gridHasChanges = true;
		    }
		}

		private void checkSelectedSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CheckSelectedDevicesInGrid(true);
		}

		private void uncheckSelectedSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CheckSelectedDevicesInGrid(false);
		}

		/// <summary>
		/// Builds a CSV MAC list holding the device name only. The next handler is identical except
		/// that it adds the location.
		/// </summary>
		private void createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxDeviceNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
			if (CheckHasSwitchlistChanged())
			{
				return;
			}
            
            CreateInventoryList(ExportInventoryTypes.CSVMacName, false, false);
		}

		private void createCSVMACAddressListForMasterConfigFromDatabasexxxxxxxxxxxxNameLocationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
            if (CheckHasSwitchlistChanged())
            {
                return;
            }
            
            CreateInventoryList(ExportInventoryTypes.CSVMacNameLocation, false, false);
		}

		/// <summary>
		/// The first SaveAsSwitchList call, made with an empty string, yields the target name, and
		/// an empty or null result cancels everything. Unchecked view models are then removed from
		/// the live collection before saving again under that name and reloading it. The reload
		/// clears the change flag.
		/// </summary>
		private void saveCheckedDevicesAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
			var filename = SaveAsSwitchList(string.Empty);
			if (string.IsNullOrEmpty(filename) == false)
			{
				// ToList takes a snapshot first, so removing items does not change the collection
				// while it is being enumerated.
				foreach (var switchListViewModel in (from switchListViewModel in _switchListViewModels where switchListViewModel.Check == false select switchListViewModel).ToList())
				{
                    _switchListViewModels.Remove(switchListViewModel);
				}
				SaveAsSwitchList(filename);
				_openSwitchlistFilename = filename;
				UpdateTitles();
				// refresh view
				LoadSwitchlist(_openSwitchlistFilename);
				// reset _grid changed
				_gridHasChanges = false;
			}
		}

		/// <summary>
		/// Clearing _readcliall makes the next batch PutGetSwitch request WRITE_CLI_TO_FLASH. The
		/// same reset is repeated in the reboot and default CLI handlers below.
		/// </summary>
		private void ReadCurrentCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItemClick(object sender, EventArgs e)
		{
			BringDeviceListToFront();
            _readcliall = false;
			GetCLIConfig(InteractSwitchType.READ_CONFIG);
		}

		private void readRebootCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
            _readcliall = false;
			GetCLIConfig(InteractSwitchType.READ_REBOOT_CLI_CONFIG);
		}

		private void readDefaultCLIConfigOfCheckedDevicesIntoDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BringDeviceListToFront();
            _readcliall = false;
			GetCLIConfig(InteractSwitchType.READ_DEFAULT_CLI_CONFIG);
		}
	}
}
