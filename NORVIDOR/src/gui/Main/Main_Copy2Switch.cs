/*
 * Copies the settings checked in a master configuration onto every device in a list, as part of
 * the main window class. The master's binary config file and its companion XML DataSet are loaded
 * first. One editor per settings area, plus one per active port, is built over that single shared
 * DataSet, and their checked items are summed to decide whether there is anything to copy. Then,
 * for each device in turn, the device's config is read into a temp file, each editor copies its
 * part from the master into it, the result is written back to the device and saved as the stored
 * copy, and the device record is refreshed. One InteractSwitch and its log dialog serve every
 * device, and that dialog is what the method returns.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.IO;
using NORVIDOR.net;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.MasterConfig.Action;
using RalreTra.Controller;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using RalreTra.Controller.IO;
using RalreTra.Controller.IO.Exceptions;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using ClientServerGlobals = RalreTra.Controller.Globals.Globals;

#endregion

namespace NORVIDOR.gui.Main
{
    public partial class Main
    {
        /// <summary>
        /// Returns null when nothing is started: no master file, a master that cannot be read,
        /// nothing checked, or the user declining the confirmation. Otherwise it returns the log
        /// dialog of the shared InteractSwitch. That dialog is still null if the very first read
        /// attempt ended without creating one.
        /// </summary>
        private BackgroundThreadLogDialog CopyMaster2Switches(SortedList<string, SwitchlistObject> actionList,
            bool uncheckSuccess)
        {
            var success = true;

            #region create MasterConfig file

            // Only an empty name is treated as "no master selected".
            if (_masterConfigFilename == string.Empty)
            {
                return null;
            }

            var cfgFile = new ConfigFile();

            try
            {
                // The master is parsed here once to drive the capability checks. It is read again
                // from disk after each device is written.
                cfgFile.ReadConfigFile(_masterConfigFilename);
            }
            catch (ChecksumException cEx)
            {
                TraceHelper.Write(cEx);
                // A checksum failure is reported as a firmware-version mismatch of the master
                // file, naming only its file name.
                InvokeMessageBox(MessageBoxes.ShowWarning,
                    String.Format(ResourcesMessageBox.mbtErrorFirmwareVersion, FileUtils.Filename(_masterConfigFilename)));
                return null;
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                InvokeMessageBox(MessageBoxes.ShowError, ex.Message);
                return null;
            }

            // The mode file is the master's name with its last three characters replaced by "xml",
            // so "master.dat" becomes "master.xml". This assumes a three-character extension and a
            // name of at least three characters.
            var masterModeFilename = _masterConfigFilename.Remove(_masterConfigFilename.Length - 3, 3) + "xml";
            DataSet masterModeDataSet;

            try
            {
                masterModeDataSet = MasterConfigActions.GetMasterModeDataSet(masterModeFilename);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                // When the mode file cannot be loaded, the editors are still built, but over an
                // empty DataSet, instead of the method aborting.
                masterModeDataSet = new DataSet();
            }

            //count up number of established Ports

            var allPortExt = 0;

            // The loop scans a fixed 20 entries of Port_Global_Cap and counts those whose top bit
            // 0x80000000 is set. For example, bits set on entries 0–7 give allPortExt = 8, which
            // is passed to the VLAN setup, SFP limits and industrial alarms editors.
            for (var i = 0; i < 20; i++)
            {
                if ((cfgFile.Cfg_Cap.Port_Global_Cap[i] & 0x80000000u) ==
                    0x80000000u)
                {
                    allPortExt++;
                }
            }

            //prepare Editors
            var agentMaster = new AgentMaster(ref masterModeDataSet);
            // Every editor receives the same DataSet by reference. They all read their checked
            // items from that one in-memory copy of the mode file.
            var accountMaster = new AccountsMaster(ref masterModeDataSet);
            var globalMaster = new GlobalMaster(ref masterModeDataSet);
            var vlanSetupMaster = new VLANSetupMaster(ref masterModeDataSet, allPortExt);
            var vlanTableMaster = new VLANTableMaster(ref masterModeDataSet);
            var discoveryMaster = new DiscoveryMaster(ref masterModeDataSet);
            var accessMaster = new AccessMaster(ref masterModeDataSet);
            var prioMaster = new PrioritisationMaster(ref masterModeDataSet);
            var destTableMaster = new DestinationTableMaster(ref masterModeDataSet);
            var snmpMaster = new SNMPAccessMaster(ref masterModeDataSet);
            var iec61850Master = new IEC61850AccessMaster(ref masterModeDataSet);
            var raGlAuthMaster = new RadiusGlobalAuthMaster(ref masterModeDataSet);
            var raAccMaster = new RadiusAccMaster(ref masterModeDataSet);
            var x8021Master = new X802_1Master(ref masterModeDataSet);
            var iGMPMaster = new IGMPMaster(ref masterModeDataSet);
            var spanningTreeMaster = new SpanningTreeMaster(ref masterModeDataSet);
            var sntpSetupMaster = new SNTPSetupMaster(ref masterModeDataSet);
            var SFPMaster = new SFPLimitsMaster(ref masterModeDataSet, allPortExt);
            var globalAlarmsMaster = new GlobalAlarmsMaster(ref masterModeDataSet);
            var industrialAlarmsMaster = new IndustrialAlarmsMaster(ref masterModeDataSet, allPortExt);
            var securitySetupMaster = new SecuritySetupMaster(ref masterModeDataSet);
            var multipleSpanningTreeMaster = new MultipleSpanningTreeMaster(ref masterModeDataSet);
            var mrpMaster = new MRPMaster(ref masterModeDataSet);
            var zerolosseMaster = new ZerolosseMaster(ref masterModeDataSet);
            var radMaMasterConfig = new RadiusManagementAuthMaster(ref masterModeDataSet);
            var dhcpRelayAgentMasterConfig = new DHCPRelayAgentMaster(ref masterModeDataSet);
            var industrialFunktionInputMasterConfig = new IndustrialFunktionInputMaster(ref masterModeDataSet);
            var ipSetupMaster = new IPSetupMaster(ref masterModeDataSet);
            var bannerMaster = new BannerMaster(ref masterModeDataSet);
            var linkAggregationMaster = new LinkAggregationMaster(ref masterModeDataSet);
            var zeroTouchConfigurationMaster = new ZeroTouchConfigurationMaster(ref masterModeDataSet);
            var tacACSAuthenticationMaster = new TACACS_Authentication_Master(ref masterModeDataSet);
            var tacACSAuthorizationMaster = new TACACS_Authorization_Master(ref masterModeDataSet);
            var tacACSAccountingMaster = new TACACS_Accounting_Master(ref masterModeDataSet);
            var aclMaster = new ACL_Master(ref masterModeDataSet);
            //check if something is selected to copy
            var anzSelected = agentMaster.getNumberCheckedObjects();
            anzSelected += accountMaster.getNumberCheckedObjects();
            anzSelected += globalMaster.getNumberCheckedObjects();
            anzSelected += vlanSetupMaster.getNumberCheckedObjects();
            anzSelected += vlanTableMaster.getNumberCheckedObjects();
            anzSelected += discoveryMaster.getNumberCheckedObjects();
            anzSelected += accessMaster.getNumberCheckedObjects();
            anzSelected += prioMaster.getNumberCheckedObjects();
            anzSelected += destTableMaster.getNumberCheckedObjects();
            anzSelected += snmpMaster.getNumberCheckedObjects();
            anzSelected += raGlAuthMaster.getNumberCheckedObjects();
            anzSelected += raAccMaster.getNumberCheckedObjects();
            anzSelected += x8021Master.getNumberCheckedObjects();
            anzSelected += iGMPMaster.getNumberCheckedObjects();
            anzSelected += spanningTreeMaster.getNumberCheckedObjects();
            anzSelected += sntpSetupMaster.getNumberCheckedObjects();
            anzSelected += securitySetupMaster.getNumberCheckedObjects();
            anzSelected += multipleSpanningTreeMaster.getNumberCheckedObjects();
            anzSelected += mrpMaster.getNumberCheckedObjects();
            anzSelected += zerolosseMaster.getNumberCheckedObjects();
            anzSelected += radMaMasterConfig.getNumberCheckedObjects();
            anzSelected += dhcpRelayAgentMasterConfig.getNumberCheckedObjects();
            anzSelected += industrialFunktionInputMasterConfig.getNumberCheckedObjects();
            anzSelected += ipSetupMaster.getNumberCheckedObjects();
            anzSelected += bannerMaster.getNumberCheckedObjects();
            anzSelected += iec61850Master.getNumberCheckedObjects();
            anzSelected += linkAggregationMaster.getNumberCheckedObjects();
            anzSelected += zeroTouchConfigurationMaster.getNumberCheckedObjects();
            anzSelected += tacACSAuthenticationMaster.getNumberCheckedObjects();
            anzSelected += tacACSAuthorizationMaster.getNumberCheckedObjects();
            anzSelected += tacACSAccountingMaster.getNumberCheckedObjects();
            anzSelected += aclMaster.getNumberCheckedObjects();

            // The SFP limits count only when bit 0x8000 of the master's Global_Cap_3 is set. The
            // same test gates SFPMaster.copyMaster2Switch further down, so the total shown to the
            // user matches what is copied.
            if (Checks.IsInBit(cfgFile.Cfg.cfg_Cap.Global_Cap_3, 0x8000u))
            {
                anzSelected += SFPMaster.getNumberCheckedObjects();
            }

            anzSelected += globalAlarmsMaster.getNumberCheckedObjects();

            // The industrial alarms are gated on bit 0x20 of the master's Global_Cap, both here
            // and again at copy time.
            if (Checks.IsInBit(cfgFile.Cfg.cfg_Cap.Global_Cap, 0x20u))
            {
                anzSelected += industrialAlarmsMaster.getNumberCheckedObjects();
            }

            // Entries stay null for ports whose top capability bit is clear. The copy loop below
            // skips null entries, so the array index always equals the port index in the config.
            var portMaster = new PortMaster[20];

            for (var i = 0; i < portMaster.Length; i++)
            {
                if (((cfgFile.Cfg_Cap.Port_Global_Cap[i]) & 0x80000000u) == 0x80000000u)
                {
                    // The port's display name is taken from the master's capability block, not
                    // from any device.
                    var portName = Converter.CharArr2String(cfgFile.Cfg_Cap.Port_Name_Cap[i].Name);
                    portMaster[i] = new PortMaster(ref masterModeDataSet, i, portName);
                    anzSelected += portMaster[i].getNumberCheckedObjects();
                }
                else
                {
                    portMaster[i] = null;
                }
            }

            // Zero checked items across all editors and ports ends the operation with an info
            // message before any device is contacted.
            if (anzSelected == 0)
            {
                InvokeMessageBox(MessageBoxes.ShowInfo, ResourcesMessageBox.mbtErrorNoParameterForUpdate);
                return null;
            }

            // The confirmation shows the total number of checked items. Declining returns before
            // any device is locked or contacted.
            if (InvokeMessageBox(MessageBoxes.ShowQuestion, String.Format(ResourcesMessageBox.mbtNoCheckParameters,
                anzSelected)) == DialogResult.No)
            {
                return null;
            }

            // This single instance is reused for every device. Per-device fields are overwritten
            // inside the loop, while credentials, the scheduler settings and the log dialog carry
            // over from one device to the next. The headline pluralises by count, so one device
            // gives "…to 1 Device:" and three give "…to 3 Devices:".
            var interactSwitch = new InteractSwitch(this)
            {
                FirmwareFilename = String.Empty,
                Username = NorvoNia.username,
                Password = NorvoNia.password,
                WaitAndClose = false,
                NorvoNia = NorvoNia,
                DisplayFilename = _masterConfigFilename,
                ShowAutoCloseCheckBox = false,
                EnableCancelButton = true,
                UseScheduler = _useScheduler,
                ScheduleHeadline = $"Copy Master-Config to {actionList.Count} Device{(actionList.Count == 1 ? String.Empty : "s")}:",
                DateTimeSchedule = _dateTimeSchedule
            };

            #endregion


            // A SortedList enumerates in key order, so devices are processed in the order of their
            // string keys.
            foreach (var swObject in actionList)
            {
                #region Read Dev File to Filename_temp and Set Values from Master

                // The temp name is tempPath, then the device address with '.' and ':' turned into
                // '_', then "-" and a yyyyMMddHHmmss timestamp, then ".tmp". An IPv4 address
                // a.b.c.d thus becomes "a_b_c_d-<timestamp>.tmp". The address used is the one
                // chosen by the manager's IP version setting.
                var tempFilename = String.Format(@"{0}{1}-{2}.tmp", NorvoNia.tempPath,
                    swObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(":", "_").Replace(".", "_"),
                    DateTime.Now.ToString("yyyyMMddHHmmss"));

                interactSwitch.Filename =
                    tempFilename;
                interactSwitch.SwitchId = swObject.Value.Id;

                interactSwitch.IPAddress = swObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion);
                interactSwitch.DeviceName = swObject.Value.SwitchName;
                interactSwitch.CurrentFirmwareVersion = swObject.Value.FirmwareVersion;
                SelectedSwitchObject = swObject.Value;

                // The flag is cleared up front, so every early exit below leaves the device marked
                // as not successful. Only the final block can set it true again.
                swObject.Value.ActionSuccess = false;

                // In client-server mode the device is locked before it is touched.
                // LockUnlockSwitch is only called when the device is unlocked or already locked by
                // the current user. Every exit path below must release a lock taken here again with
                // the false argument, and only such a lock.
                bool switchLocked = false;
                if (ClientServerGlobals.ClientServer)
                {
                    var lockedObject = ViewModelLocator.Current.SwitchListCategoryViewModel.IsSwitchIsLocked(swObject.Value.Id);

                    // If another user holds the lock, switchLocked stays false. The device is
                    // still processed, and no unlock is ever sent for it.
                    if (!lockedObject.IsLocked || lockedObject.User.Id == ViewModelLocator.Current.LoginViewModel.CurrentUser.Id)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, true);
                        switchLocked = true;
                    }
                }

                // The flag depends only on the master's Reset_Action (values 0, 6, 8, 9, 11 or
                // 12). It is therefore the same for every device in the run.
                interactSwitch.SuppressBackReadingOfConfig = cfgFile.Cfg_Ext.Reset_Action == 0 ||
                    cfgFile.Cfg_Ext.Reset_Action == 12 ||
                    cfgFile.Cfg_Ext.Reset_Action == 6 ||
                    cfgFile.Cfg_Ext.Reset_Action == 8 ||
                    cfgFile.Cfg_Ext.Reset_Action == 9 ||
                    cfgFile.Cfg_Ext.Reset_Action == 11;


                // The ReadConfig interaction fetches the device's current configuration into the
                // temp file set in Filename above.
                var doInteractWithSwitch = interactSwitch.DoInteractSwitch((int) InteractSwitchType.ReadConfig);

                // A second read attempt is made over IPv4, but only when all of these hold: the
                // manager prefers IPv6 then IPv4, the first attempt used an IPv6 address, a log
                // dialog exists and was not cancelled, and the device has a non-empty IPv4
                // address. The login dialog is turned off for the retry, so the credentials from
                // the first attempt are reused.
                if (!doInteractWithSwitch && interactSwitch.LogDialog != null &&
                    !interactSwitch.LogDialog.IsCanceled
                    && NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_first_then_IPv4
                    && interactSwitch.IPAddress.AddressFamily == AddressFamily.InterNetworkV6
                    && !Checks.IsEmptyIPAddress(swObject.Value.IPAddressVX(AddressFamily.InterNetwork)))
                {
                    interactSwitch.ShowLoginDialog = false;
                    interactSwitch.IPAddress = swObject.Value.IPAddressVX(AddressFamily.InterNetwork);
                    doInteractWithSwitch = interactSwitch.DoInteractSwitch((int) InteractSwitchType.ReadConfig);
                }

                // A failure that produced no log dialog stops the whole run, not just this device.
                // Remaining devices are left untouched, and the method returns a null dialog.
                if (!doInteractWithSwitch && interactSwitch.LogDialog == null)
                {
                    if (switchLocked)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                    }

                    break;
                }

                // From here on the login dialog stays off for all later devices. The credentials
                // entered once are kept on the shared object and copied back into NorvoNia.
                interactSwitch.ShowLoginDialog = false;

                NorvoNia.username = interactSwitch.Username;
                NorvoNia.password = interactSwitch.Password;

                // A cancel during the read stops the whole loop. The flag is reset and the cancel
                // button is disabled so the dialog shows a finished state, and the lock is
                // released before leaving.
                if (interactSwitch.LogDialog.IsCanceled)
                {
                    interactSwitch.LogDialog.IsCanceled = false;
                    interactSwitch.LogDialog.AppendLogText("User Abort", true, true, true);
                    interactSwitch.LogDialog.EnableCancelButton = false;

                    if (switchLocked)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                    }

                    break;
                }

                // A plain read failure only skips this device and marks the overall run as failed.
                // Any partial temp file is removed, and a failure to delete it is logged, not
                // raised.
                if (!doInteractWithSwitch)
                {
                    success = false;

                    try
                    {
                        if (File.Exists(tempFilename))
                        {
                            File.Delete(tempFilename);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("[Main]CopyMaster2Switches failed. Message:{0}, StackTrace:{1}", ex.Message,
                            ex.StackTrace);
                    }

                    if (switchLocked)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                    }
                    continue;
                }

                // The fetched temp file is parsed into the device-side ConfigFile that the editors
                // write into.
                var cFile = new ConfigFile();

                try
                {
                    cFile.ReadConfigFile(tempFilename);
                }
                catch (ChecksumException cEx)
                {
                    TraceHelper.Write(cEx);
                    InvokeMessageBox(MessageBoxes.ShowWarning,
                        String.Format(ResourcesMessageBox.mbtErrorFirmwareVersion, FileUtils.Filename(tempFilename)));
                    if (switchLocked)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    InvokeMessageBox(MessageBoxes.ShowError, ex.Message);
                    if (switchLocked)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                    }
                    continue;
                }

                #region Copy in Objects

                // Only this editor and the IP-setup editor are wrapped and logged by name. An
                // exception from any other copy call below is not caught here and leaves the
                // method.
                try
                {
                    agentMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                    interactSwitch.LogDialog.AppendLogText(agentMaster.ReturnMessageEditorName, true);
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    interactSwitch.LogDialog.AppendLogText(agentMaster.ReturnMessageEditorName, false);
                    interactSwitch.LogDialog.AppendLogText(ex.Message, true, true, true);
                }

                // Each editor gets the master and the device config by reference and transfers its
                // checked settings into cFile. The calls run in this fixed order, so a later
                // editor writes over any field an earlier one also set.
                accountMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                globalMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                vlanSetupMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                vlanTableMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                discoveryMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                accessMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                prioMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                destTableMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                snmpMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                iec61850Master.copyMaster2Switch(ref cfgFile, ref cFile);
                raGlAuthMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                raAccMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                x8021Master.copyMaster2Switch(ref cfgFile, ref cFile);
                iGMPMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                spanningTreeMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                sntpSetupMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                securitySetupMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                multipleSpanningTreeMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                mrpMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                zerolosseMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                radMaMasterConfig.CopyMaster2Switch(ref cfgFile, ref cFile);
                dhcpRelayAgentMasterConfig.CopyMaster2Switch(ref cfgFile, ref cFile);
                industrialFunktionInputMasterConfig.CopyMaster2Switch(ref cfgFile, ref cFile);


                // very special: look for ip address
                try
                {
                    // The IP setup may change the device's own address. The finally block below
                    // therefore always records the address the device will have after the write,
                    // even if this copy threw.
                    ipSetupMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                    interactSwitch.LogDialog.AppendLogText(ipSetupMaster.ReturnMessageEditorName, true);
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    interactSwitch.LogDialog.AppendLogText(ipSetupMaster.ReturnMessageEditorName, false);
                    interactSwitch.LogDialog.AppendLogText(ex.Message, true, true, true);
                }
                finally
                {
                    // The family of the address currently used for the connection decides the
                    // source. An IPv4 connection takes the uint IP_Addr field from cFile, while an
                    // IPv6 connection parses the IPv6AgentIP text.
                    if (interactSwitch.IPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        interactSwitch.NewIPAddress = Converter.IPAddressFromUint(cFile.Cfg_All.IPCfg.IP_Addr);
                    }
                    else
                    {
                        interactSwitch.NewIPAddress = IPAddress.Parse(cFile.Cfg_Ext.IPv6AgentIP);
                    }
                }



                bannerMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                linkAggregationMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                // The same capability tests as in the counting step decide whether SFP limits and
                // industrial alarms are copied.
                if (Checks.IsInBit(cfgFile.Cfg.cfg_Cap.Global_Cap_3, 0x8000u))
                {
                    SFPMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                }
                globalAlarmsMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                if (Checks.IsInBit(cfgFile.Cfg.cfg_Cap.Global_Cap, 0x20u))
                {
                    industrialAlarmsMaster.copyMaster2Switch(ref cfgFile, ref cFile);
                }

                // Only ports that exist in the master have an editor. The master's port index i is
                // applied to the same index in the device config.
                for (var i = 0; i < portMaster.Length; i++)
                {
                    if (portMaster[i] != null)
                    {
                        portMaster[i].copyMaster2Switch(ref cfgFile, ref cFile);
                    }
                }

                zeroTouchConfigurationMaster.CopyMaster2Switch(ref cfgFile, ref cFile);

                tacACSAuthenticationMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                tacACSAuthorizationMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                tacACSAccountingMaster.CopyMaster2Switch(ref cfgFile, ref cFile);
                aclMaster.CopyMaster2Switch(ref cfgFile, ref cFile);

                try
                {
                    // The modified device config is saved first. The master is then re-read from
                    // disk so that the next device starts from the stored master, not from an
                    // object the editors could change through ref.
                    cFile.WriteConfigFile();
                    cfgFile.ReadConfigFile(_masterConfigFilename);
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    InvokeMessageBox(MessageBoxes.ShowError, ex.Message);
                    if (switchLocked)
                    {
                        ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                    }
                    continue;
                }

                // The WriteConfig interaction sends the saved config to the device and uses
                // NewIPAddress set above.
                doInteractWithSwitch = interactSwitch.DoInteractSwitch((int) InteractSwitchType.WriteConfig);

                // An IPv4 retry mirrors the read retry, except that it is skipped when ReturnCode
                // is 7. Unlike the read retry, it has no check on the log dialog or on
                // cancellation.
                if (!doInteractWithSwitch && interactSwitch.ReturnCode != 7 &&
                    NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_first_then_IPv4
                    && interactSwitch.IPAddress.AddressFamily == AddressFamily.InterNetworkV6
                    && !Checks.IsEmptyIPAddress(swObject.Value.IPAddressVX(AddressFamily.InterNetwork)))
                {
                    interactSwitch.IPAddress = swObject.Value.IPAddressVX(AddressFamily.InterNetwork);
                    doInteractWithSwitch = interactSwitch.DoInteractSwitch((int) InteractSwitchType.WriteConfig);
                }

                // Both operands are plain bools, so the non-short-circuit & gives the same result
                // as &&. A single failed write makes success false, and it stays false.
                if (!doInteractWithSwitch & success)
                {
                    success = false;
                }

                NorvoNia.username = interactSwitch.Username;
                NorvoNia.password = interactSwitch.Password;

                // The device's stored configuration is named after its address, in the same way as
                // the temp file, but without a timestamp. After a successful write the previous copy
                // is moved into history first, up to maxHistoryEntries, before the temp file replaces
                // it; after a failed write the stored copy stays and the temp file is only removed.
                var devFilename = String.Format(@"{0}{1}.dat", NorvoNia.dbPath,
                    swObject.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString().Replace(".", "_").Replace(":", "_"));

                // The device's own copy is replaced only after a successful write. Its previous
                // version is first kept in history, limited by maxHistoryEntries. Errors here are
                // only traced and do not stop the run.
                try
                {
                    if (File.Exists(tempFilename))
                    {
                        if (doInteractWithSwitch)
                        {
                            FileUtils.BackupConfigHistory(devFilename, NorvoNia.maxHistoryEntries);

                            File.Copy(tempFilename, devFilename, true);
                        }
                        File.Delete(tempFilename);
                    }
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                }

                // Unlocking happens before the cancel check below, so a cancel during the write
                // still releases the lock.
                if (switchLocked)
                {
                    ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(swObject.Value.Id, false);
                }

                // A cancel raised during the write stops the loop after this device has been fully
                // handled and unlocked.
                if (interactSwitch.LogDialog.IsCanceled)
                {
                    interactSwitch.LogDialog.IsCanceled = false;
                    interactSwitch.LogDialog.AppendLogText("User Abort", true, true, true);
                    interactSwitch.LogDialog.EnableCancelButton = false;
                    break;
                }

                // A config read back by the interaction is used to refresh the device record. When
                // there is none, success is judged from the return code alone.
                if (interactSwitch.ConfigFile != null)
                {
                    swObject.Value.ActionSuccess = true;

                    // MacAddress defaults to the device's EEPROM MAC. It is replaced below only by
                    // a non-zero secondary MAC.
                    swObject.Value.DeviceMacAdress =
                        Converter.MacAddrChar2String(interactSwitch.ConfigFile.Cfg.cfg_EEPROM.MacAdr).Trim();
                    swObject.Value.MacAddress = swObject.Value.DeviceMacAdress;

                    if (Checks.IsInBit(interactSwitch.ConfigFile.Cfg.cfg_Cap.Global_Cap, 0x20u) || Checks.IsInBit(interactSwitch.ConfigFile.Cfg.cfg_Cap.Global_Cap_4, 0x100u))
                    {
                        swObject.Value.McMacAddress =
                            Converter.MacAddrChar2String(interactSwitch.ConfigFile.Cfg.cfg_MMCInfo.MacAdr);
                        if (swObject.Value.McMacAddress == "00:00:00:00:00:00")
                        {
                            swObject.Value.McMacAddress = "<none>";
                        }
                        else
                        {
                            swObject.Value.MacAddress = swObject.Value.McMacAddress;
                        }
                    }

                    swObject.Value.SwitchName =
                        Converter.CharArr2String(interactSwitch.ConfigFile.Cfg.cfg_All.SwIdent.Name).Trim();
                    swObject.Value.SwitchLocation =
                        Converter.CharArr2String(interactSwitch.ConfigFile.Cfg.cfg_All.SwIdent.Location).Trim();
                    swObject.Value.SwitchDescription =
                        new string(interactSwitch.ConfigFile.Cfg_EEPROM.GBez).TrimEnd();

                    try
                    {
                        // GType is a fixed char array parsed as an integer after trailing padding
                        // is trimmed. If parsing fails, the error is logged and SwitchType keeps
                        // its previous value.
                        swObject.Value.SwitchType = Int32.Parse(new string(interactSwitch.ConfigFile.Cfg_EEPROM.GType).TrimEnd());
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("[Main]CopyMaster2Switches failed. Message:{0}, StackTrace:{1}", ex.Message,
                            ex.StackTrace);
                    }

                    swObject.Value.FirmwareVersion = interactSwitch.ConfigFile.Cfg.cfg_Version.SWVers.TrimEnd();

                    swObject.Value.MgmtHWVersion = interactSwitch.ConfigFile.Cfg_Version.HWVers;

                    //added HW subversion
                    swObject.Value.MgmtHWSubVersion = interactSwitch.ConfigFile.Cfg_HW.HWSubVersion;
                }
                else
                {
                    // Without a read-back config, a return code of 0 alone counts as success for
                    // this device.
                    if (interactSwitch.ReturnCode == 0)
                    {
                        swObject.Value.ActionSuccess = true;
                    }
                    else
                    {
                        swObject.Value.ActionSuccess = false;
                    }
                }

                #endregion

                #endregion
            }

            // The returned dialog holds the log of every device in the run, since one dialog was
            // shared for all of them.
            return interactSwitch.LogDialog;
        }
    }
}
