/*
 * Handles the main window's help, menu, toolbar and grid context-menu commands for the device
 * list. Most device commands first resolve the selected or checked devices through shared helpers.
 * They then either open a dialog or external program for one device, or hand a list of devices to
 * the shared interaction background worker, which they refuse to start while it is busy. For
 * browser, Telnet and SSH, the address follows the manager's Internet Protocol mode held in
 * NorvoNia, preferring an IPv6 literal where the mode and firmware allow. The check and uncheck
 * commands change view models, push each change back into the grid and set _gridHasChanges, while
 * the context menu sets its enabled items from the first selected row each time it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.utils;
using NORVIDOR.IO;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Domain.SwitchDomain;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region *** Button Events ***
        
        #region *** Help Menu ***

        private void releaseNotesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The path is built by plain string concatenation, so startUpPath must already end
            // with a directory separator for the release notes file to be found; the same holds
            // for License.txt below.
            OpenPDFHelpFile(NorvoNia.startUpPath+Resources.NEXMANV3ReleaseNotesEnglish);
        }

        private void licenseAgreementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Existence is checked first so a missing file gives a specific error message instead
            // of an exception from FileStream; the file could still disappear between this check
            // and the open.
            if (!File.Exists(NorvoNia.startUpPath + "License.txt"))
            {
                MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorLicenseFileMissing);
                return;
            }
            var licenseForm = new License();

            // The whole file is read into the form's LicenseText before the dialog is shown, and
            // both streams are disposed when the using blocks end, so the file is not held open
            // while the modal dialog is up.
            using (var fstream = new FileStream(NorvoNia.startUpPath + "License.txt", FileMode.Open, FileAccess.Read))
            {
                using (var streamReader = new StreamReader(fstream))
                {
                    licenseForm.LicenseText = streamReader.ReadToEnd();
                }
            }
            licenseForm.ShowDialog();

        }

        private void nortavelHomepageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start with a URL lets the shell open it in the default browser; any
                // failure is traced and its message shown rather than escaping the click handler.
                Process.Start(Resources.CompanyWebURL);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(ex.Message);
            }
        }

        private void nortavelSupportPortalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Resources.SupportPortalWebURL);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(ex.Message);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The registration text is copied from the status bar label, so the dialog shows
            // whatever that label says at the moment of the click.
            var aboutDialog = new About {RegisterText = toolStripStatusLabelRegistration.Text};
            aboutDialog.ShowDialog();
        }
        #endregion

        #region *** Menu Events ***
        private void openMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty string from GetMasterConfigFile means there is no file to open, and the
            // handler then does nothing.
            string masterFilename = GetMasterConfigFile();
            if ( masterFilename != string.Empty )
            {
                // IPAddress.Any is passed in place of a device address, and the editor title is
                // the file name without extension, e.g. a path ending in "master.cfg" gives
                // "master".
                OpenEditor(System.Net.IPAddress.Any, Path.GetFileNameWithoutExtension(masterFilename), masterFilename, false, Editor.Editor.EditorTypeValues.Master, string.Empty);
            }
        }
        private void copyMasterToCheckedSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            bool uncheckSuccessful = true;
            // A null list stops the command here; the uncheckSuccessful value filled in by the
            // grid helper is passed through unchanged to the worker arguments.
            var switchActionList = GetCheckSwitchFromGrid(out uncheckSuccessful);
            if ( switchActionList == null )
            {
                return;
            }
            // An unregistered copy may act on at most 5 devices: with 6 checked devices the info
            // message shows and nothing starts, with exactly 5 it proceeds.
            if ( !_isRegisteredVersion && switchActionList.Count > 5 )
            {
                MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceCopyMaster, 5));
                return;
            }
            // The master file is resolved again and stored in the shared field before the run is
            // queued, so the field holds the file current at the moment of the click.
            _masterConfigFilename = GetMasterConfigFile();

            var args = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.CopyMasterToSelectedSwitches);
            args.ActionList = switchActionList;
            args.UncheckSuccessful = uncheckSuccessful;
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException when the worker is
            // already running, so the IsBusy check turns that case into a warning instead.
            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                _interactSwitchBackgroundWorker.RunWorkerAsync(args);
            }
            else
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void copyMasterToCheckedSwitchedScheduledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            ScheduleTime scheduleTime = new ScheduleTime();
            scheduleTime.Headline = "Schedule 'Copy Master-Config to selected Devices'";
            // The schedule dialog is seeded with the current time, so confirming it untouched
            // schedules the copy for now.
            _dateTimeSchedule = DateTime.Now;
            scheduleTime.ScheduledDateTime = _dateTimeSchedule;
            DialogResult dialogResult = scheduleTime.ShowDialog();
            // Only Cancel aborts; any other dialog result is taken as confirmation and the chosen
            // time is read back from the dialog.
            if ( dialogResult == DialogResult.Cancel )
            {
                _useScheduler = false;
                return;
            }
            // The scheduler flag is set before the device checks. If one of the later guards
            // returns, the flag is cleared again.
            _useScheduler = true;
            _dateTimeSchedule = scheduleTime.ScheduledDateTime;
            bool uncheckSuccessful = true;
            var switchActionList = GetCheckSwitchFromGrid(out uncheckSuccessful);
            if ( switchActionList == null )
            {
                _useScheduler = false;
                return;
            }
            if ( !_isRegisteredVersion && switchActionList.Count > 5 )
            {
                MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceCopyMaster, 5));
                _useScheduler = false;
                return;
            }
            // From here the flow matches the immediate copy, with _useScheduler and
            // _dateTimeSchedule left set when the worker is started.
            _masterConfigFilename = GetMasterConfigFile();

            var args = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.CopyMasterToSelectedSwitches);
            args.ActionList = switchActionList;
            args.UncheckSuccessful = uncheckSuccessful;
            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                _interactSwitchBackgroundWorker.RunWorkerAsync(args);
            }
            else
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void acknowledgeChangesOfCheckedSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            // The wait cursor covers the whole loop, and the finally block restores the default
            // cursor even if a grid update throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Only checked view models are acknowledged; each one has its change tooltips
                // cleared and its saved values refreshed before its grid row is updated.
                foreach (var viewModel in _switchListViewModels.Where(vm => vm.Check))
                {
                    viewModel.ClearValueChangeTooltips();
                    viewModel.RefreshSavedValues();
                    UpdateSwitchListViewModelInGrid(viewModel);
                }
                // The template is refreshed once after the loop instead of once per row.
                radGridViewMain.MasterTemplate.Refresh();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void openBOOTPConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the master file: an empty name means nothing is opened, and the
            // editor opens as the Bootp type with no device address.
            string bootpFilename = GetBootpConfigFile();
            if ( bootpFilename != string.Empty )
            {
                OpenEditor(System.Net.IPAddress.Any, Path.GetFileNameWithoutExtension(bootpFilename), bootpFilename, false, Editor.Editor.EditorTypeValues.Bootp, string.Empty);
            }
        }

        private void openWEBBrowserHTTPSToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // The helper shows a warning and returns null when nothing is selected, and also
            // returns null without its own message when CheckHasSwitchlistChanged reports true.
            SwitchlistObject switchlistObject = GetSwitchlistObjectFromSelectedSwitch();
            if (switchlistObject != null)
            {
                try
                {
                    // IPv6_only mode requires a usable IPv6 address and never falls back to the
                    // IPv4 address.
                    if (NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                    {
                        string switchIPv6Address = GetSwitchIPv6Address();
                        // IPv6 literals are written in square brackets in a URL so their colons
                        // are not read as a port separator, e.g. fe80::1 becomes [fe80::1] before
                        // the HTTPS port is added.
                        string completeIPv6AddressString = "[" + switchIPv6Address + "]";

                        // "::" is the unspecified IPv6 address, and Text_Not_supported_by_FW is
                        // the marker GetSwitchIPv6Address returns for firmware without IPv6, so
                        // either one means there is no address to browse to.
                        if (switchIPv6Address != "::" &&
                            switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW)
                        {
                            NORVIDOR.utils.Execute.StartWebBrowser(completeIPv6AddressString,
                                NORVIDOR.utils.Execute.BrowserProtocol.Https, NorvoNia.webBrowserHttpsPort);

                        }
                        else
                        {
                            // Both thrown messages are caught below, traced and shown to the user,
                            // so they serve as error reporting and do not leave the handler.
                            if (switchIPv6Address == "::")
                            {
                                throw new Exception("No Valid IPv6 Address");
                            }

                            throw new Exception("IPv6 not supported by FW");
                        }
                    }
                    else if (NorvoNia.managerInternetProtocolVersion ==
                             Internet_Protocol_Version_Values.IPv4_only_then_IPv6)
                    {
                        // In IPv4_only_then_IPv6 mode a usable IPv6 address is tried first, and
                        // the device's IpAddress is used only when the firmware lacks IPv6 or the
                        // address is "::".
                        string switchIPv6Address = GetSwitchIPv6Address();
                        string completeIPv6AddressString = "[" + switchIPv6Address + "]";
                        if (switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW && switchIPv6Address != "::")
                        {
                            NORVIDOR.utils.Execute.StartWebBrowser(completeIPv6AddressString,
                                NORVIDOR.utils.Execute.BrowserProtocol.Https, NorvoNia.webBrowserHttpsPort);
                        }
                        else
                        {
                            NORVIDOR.utils.Execute.StartWebBrowser(switchlistObject.IpAddress,
                                NORVIDOR.utils.Execute.BrowserProtocol.Https, NorvoNia.webBrowserHttpsPort);
                        }
                    }
                    else
                    {
                        // Every other mode goes straight to IpAddress over HTTPS on the configured
                        // HTTPS port.
                        NORVIDOR.utils.Execute.StartWebBrowser(switchlistObject.IpAddress,
                            NORVIDOR.utils.Execute.BrowserProtocol.Https, NorvoNia.webBrowserHttpsPort);
                    }
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    MessageBoxes.ShowError(ex.Message);
                }

            }
        }

        private void openBasicConfiguratorLocalModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The local-mode configurator receives NorvoNia and opens modally over this form, with
            // no device bound to it.
            NORVIDOR.gui.BasicConfigurator.NexConMainForm nexConMainForm = new NORVIDOR.gui.BasicConfigurator.NexConMainForm(NorvoNia);
            nexConMainForm.ShowDialog(this);
        }

        private void openBasicConfiguratorFromDeviceMACAddressModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The warning text is formatted with the tool name, so a missing selection names the
            // configurator in the message.
            SwitchlistObject switchlistObject =
                GetSwitchlistObjectFromSelectedSwitch(
                    string.Format(ResourcesMessageBox.mbtSelectDeviceBeforeOpenNexCon,
                        ResourcesGlobal.NexCon_ToolName));
            if (switchlistObject != null)
            {
                var nexConMainForm = new NORVIDOR.gui.BasicConfigurator.NexConMainForm(NorvoNia);
                // Macadress is assigned before ShowDialog so the form already has the device's MAC
                // when it opens.
                nexConMainForm.Macadress = switchlistObject.MacAddress;
                nexConMainForm.ShowDialog(this);
            }
        }

        private void MenuStrip_MenuActivate(object sender, EventArgs e)
        {
            // Only a MenuStrip sender is focused; any other sender leaves focus unchanged.
            if (sender is MenuStrip)
            {
                (sender as MenuStrip).Focus();
            }
        }
        #endregion

        #region *** Toolbar Events ***
        private void SearchMACtoolStripButton_Click(object sender, EventArgs e)
        {
            SearchMACAddress();
        }

        #endregion

        #region *** Grid Events ***
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool enable = false;
            List<SwitchlistObject> selectedSwitchlistObjects = radGridViewMain.GetSelectedSwitchlistObjectsFromGrid();
            // Device items are enabled only when at least one row is selected and no single-grid
            // action is running, so they stay disabled while _singleGridActionRunning is set.
            if (selectedSwitchlistObjects != null && selectedSwitchlistObjects.Any() && !_singleGridActionRunning)
            {
                enable = true;
                // With several rows selected, the first one decides the per-device enabled states
                // below.
                SwitchlistObject switchlistObject = selectedSwitchlistObjects.First();
                // The database editor and the stored CLI config items depend on files keyed by the
                // device's address string for the current protocol mode, so they are enabled only
                // when those files already exist.
                openSwitcheditorFromDatabaseToolStripMenuItem.Enabled = DBFileExists(switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString());
                // The MAC mode of the configurator is enabled only for a MAC address that
                // Checks.IsMacAddress accepts.
                toolStripMenuItemOpenBasicConfiguratorMacMode.Enabled = Checks.IsMacAddress(switchlistObject.MacAddress);
                readCLIConfigFromDatabaseToolStripMenuItem.Enabled = File.Exists(FileUtils.GetCLIConfigFilename(switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));

                // Reading local logs is disabled when the device's active IPv6 value is the
                // not-supported marker.
                readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1.Enabled = switchlistObject.ActiveIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW;

            }
            else
            {
                openSwitcheditorFromDatabaseToolStripMenuItem.Enabled = false;
                toolStripMenuItemOpenBasicConfiguratorMacMode.Enabled = false;
                readCLIConfigFromDatabaseToolStripMenuItem.Enabled = false;
                readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1.Enabled = false;
            }
            // These items follow only the selection and the running state, with no per-device
            // test.
            openSwitcheditorFromSwitchToolStripMenuItem.Enabled = enable;
            openTelnetConsoleToolStripMenuItem.Enabled = enable;
            openWEBBrowserToolStripMenuItem.Enabled = enable;
            openWEBBrowserHTTPSToolStripMenuItem1.Enabled = enable;
            updateFirmwareToolStripMenuItem.Enabled = enable;
            openSSHClientnoClientDefinedToolStripMenuItem1.Enabled = enable;

            // When saveConfigFiles is false, the two read-config items are not touched here and
            // keep whatever enabled state they already had.
            if (NorvoNia.saveConfigFiles)
            {
                readCLIConfigFromDeviceToolStripMenuItem.Enabled = enable;
                readCLIConfigFromDevicewithAllParametersToolStripMenuItem.Enabled = enable;
            }
            showLocalLogToolStripMenuItem.Enabled = enable;


            // The client names in the Telnet and SSH items are refreshed on every opening, so a
            // changed setting shows the next time the menu opens.
            RenameToolStripMenu();
        }

        private void RenameToolStripMenu()
        {
            // If either menu item is null, neither one is renamed.
            if (openTelnetClientMenuItem == null || openSSHClientMenuItem == null)
            {
                return;
            }

            // Telnet label precedence is the Windows default client first, then the built-in PuTTY
            // default, else the file name of the configured client path.
            if (NorvoNia.useDefaultWinTelnetClient)
            {
                openTelnetClientMenuItem.Text = String.Format(ResourcesGlobal.TextTelnetClient,
                    ResourcesGlobal.TextWindowsDefaultClient);
            }
            else if (NorvoNia.usePuttyTelnetClient)
            {
                openTelnetClientMenuItem.Text = String.Format(ResourcesGlobal.TextTelnetClient,
                    Resources.ToolName + " default client");
            }
            else
            {
                openTelnetClientMenuItem.Text = String.Format(ResourcesGlobal.TextTelnetClient,
                    NORVIDOR.IO.FileUtils.Filename(NorvoNia.telnetClient));
            }
            

            // SSH precedence differs from Telnet: a configured SSH client path whose file exists
            // wins over the PuTTY flag, and with neither the item reads "no client defined" and is
            // disabled.
            if (NorvoNia.sshClient != String.Empty && ProcessHelper.CheckFileExists(NorvoNia.sshClient))
            {
                openSSHClientMenuItem.Text = String.Format(ResourcesGlobal.TextOpenSSHClient, NORVIDOR.IO.FileUtils.Filename(NorvoNia.sshClient));
                openSSHClientMenuItem.Enabled = true;
                
            }
            else if (NorvoNia.usePuttySshClient)
            {
                openSSHClientMenuItem.Text = String.Format(ResourcesGlobal.TextOpenSSHClient, Resources.ToolName + " default client");
                openSSHClientMenuItem.Enabled = true;
            }
            else
            {
                openSSHClientMenuItem.Text = String.Format(ResourcesGlobal.TextOpenSSHClient, ResourcesGlobal.TextNoClientDefined);
                openSSHClientMenuItem.Enabled = false;
            }
            
        }
        
        private SwitchlistObject GetSwitchlistObjectFromSelectedSwitch()
        {
            // The result is also stored in SelectedSwitchObject, which becomes null when nothing
            // usable is selected.
            SelectedSwitchObject = GetSwitchlistObjectFromSelectedSwitch(ResourcesMessageBox.mbtSelectDeviceBeforeOpenDevice);
            return SelectedSwitchObject;
        }

        private SwitchlistObject GetSwitchlistObjectFromSelectedSwitch(string message)
        {
            // When CheckHasSwitchlistChanged reports true, the lookup stops with null and this
            // method shows no warning.
            if (CheckHasSwitchlistChanged())
            {
                return null;
            }

            List<SwitchlistObject> selectedSwitchlistObjects = radGridViewMain.GetSelectedSwitchlistObjectsFromGrid();
            if (selectedSwitchlistObjects != null && selectedSwitchlistObjects.Any())
            {
                // Only the first selected row is returned, even when several are selected.
                return selectedSwitchlistObjects.First();
            }
            else
            {
                MessageBoxes.ShowWarning(message);
                return null;
            }
        }

        /// <summary>
        /// Returns null when no device is selected, the not-supported marker when the firmware
        /// lacks IPv6, and otherwise the active IPv6 address.
        /// </summary>
        private string GetSwitchIPv6Address()
        {
            // This re-runs the selection lookup, so it can show the selection warning itself and
            // it reassigns SelectedSwitchObject.
            var selectedSwitchObject = GetSwitchlistObjectFromSelectedSwitch();
            if (selectedSwitchObject == null)
            {
                return null;
            }

            // IPv6 support is compared by its string form, so only a value whose ToString is
            // exactly "1" counts as supported.
            if (selectedSwitchObject.IPv6_Support.ToString() != "1")
            {
                return ResourcesGlobal.Text_Not_supported_by_FW;
            }
            return selectedSwitchObject.ActiveIPv6Address;
        }

        private void openSwitcheditorFromSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SwitchlistObject switchlistObject = GetSwitchlistObjectFromSelectedSwitch();
            if (switchlistObject != null)
            {
                // The two editor handlers differ only in the boolean passed to OpenEditor; both
                // pass the address that IPAddressVX picks for the current protocol mode, plus the
                // device name.
                OpenEditor(switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion), true, switchlistObject.SwitchName);
            }
        }

        private void openSwitcheditorFromDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SwitchlistObject switchlistObject = GetSwitchlistObjectFromSelectedSwitch();
            if (switchlistObject != null)
            {
                OpenEditor(switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion), false, switchlistObject.SwitchName);
            }
        }

        private void openWEBBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SwitchlistObject switchlistObject = GetSwitchlistObjectFromSelectedSwitch();
            if (switchlistObject != null)
            {
                try
                {

                    // The address choice is the same as in the HTTPS handler, but with plain HTTP
                    // and webBrowserPort.
                    if (NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                    {
                        string switchIPv6Address = GetSwitchIPv6Address();
                        string completeIPv6AddressString = "[" + switchIPv6Address + "]";

                        if ( switchIPv6Address != "::" && switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW )
                        {
                            NORVIDOR.utils.Execute.StartWebBrowser(
                                completeIPv6AddressString,
                                NORVIDOR.utils.Execute.BrowserProtocol.Http, NorvoNia.webBrowserPort);

                        }
                        else
                        {
                            if (switchIPv6Address == "::")
                            {
                                throw new Exception("No valid IPv6 Address");
                            }
                            throw new Exception("IPv6 not supported by FW");
                        }
                    }
                    else if (NorvoNia.managerInternetProtocolVersion ==
                             Internet_Protocol_Version_Values.IPv4_only_then_IPv6)
                    {
                        string switchIPv6Address = GetSwitchIPv6Address();
                        string completeIPv6AddressString = "[" + switchIPv6Address + "]";
                        if (switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW && switchIPv6Address != "::")
                        {
                            NORVIDOR.utils.Execute.StartWebBrowser(completeIPv6AddressString,
                                NORVIDOR.utils.Execute.BrowserProtocol.Http, NorvoNia.webBrowserPort);
                        }
                        else
                        {
                            NORVIDOR.utils.Execute.StartWebBrowser(switchlistObject.IpAddress,
                                NORVIDOR.utils.Execute.BrowserProtocol.Http, NorvoNia.webBrowserPort);
                        }
                    }
                    else
                    {
                        NORVIDOR.utils.Execute.StartWebBrowser(switchlistObject.IpAddress,
                            NORVIDOR.utils.Execute.BrowserProtocol.Http, NorvoNia.webBrowserPort);
                    }
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    MessageBoxes.ShowError(ex.Message);
                }
            }
        }

        private void openTelnetConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Starts from the configured client path; the value is replaced below when PuTTY is
            // selected.
            var telnetCient = NorvoNia.telnetClient;
            SwitchlistObject switchlistObject = GetSwitchlistObjectFromSelectedSwitch();
            if (switchlistObject != null)
            {
                try
                {
                    bool useDefaultWinTelnetClient = false;

                    // With the PuTTY flag set, Checks.CheckOldPutty picks between two PuTTY builds
                    // from the device firmware version, and the -telnet option is carried inside
                    // the client string.
                    if (NorvoNia.usePuttyTelnetClient)
                    {
                        if (Checks.CheckOldPutty(switchlistObject.FirmwareVersion))
                        {
                            telnetCient = "putty_063.exe -telnet";
                        }
                        else
                        {
                            telnetCient = "putty.exe -telnet";
                        }
                    }
                    else
                    {
                        // Without PuTTY, the Windows client is used when it is selected in the
                        // settings or when the configured client file does not exist, so a stale
                        // path falls back to the Windows client rather than failing.
                        if (NorvoNia.useDefaultWinTelnetClient || !ProcessHelper.CheckFileExists(telnetCient))
                        {
                            useDefaultWinTelnetClient = true;
                        }
                    }

                    // Start Telnet client client
                    if (NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                    {
                        string switchIPv6Address = GetSwitchIPv6Address();

                        if (switchIPv6Address != "::" && switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW)
                        {
                            // In the IPv6 branches the Windows fallback is started as telnet.exe
                            // with the bare address; no brackets are added for Telnet.
                            ProcessHelper.StartProcess(useDefaultWinTelnetClient ? "telnet.exe" : telnetCient,
                                switchIPv6Address);
                        }
                        else
                        {
                            if (switchIPv6Address == "::")
                            {
                                throw new Exception("No valid IPv6 Address");
                            }
                            throw new Exception("IPv6 not supported by FW");
                        }
                    }
                    else if (NorvoNia.managerInternetProtocolVersion ==
                             Internet_Protocol_Version_Values.IPv4_only_then_IPv6)
                    {
                        string switchIPv6Address = GetSwitchIPv6Address();
                        // As with the browser, a usable IPv6 address wins, and only otherwise is
                        // the IPv4 address used.
                        if (switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW && switchIPv6Address != "::")
                        {
                            ProcessHelper.StartProcess(useDefaultWinTelnetClient ? "telnet.exe" : telnetCient,
                                switchIPv6Address);
                        }
                        else if (useDefaultWinTelnetClient)
                        {
                            ProcessHelper.StartProcess(string.Format("telnet://{0}", switchlistObject.IpAddress), null);
                        }
                        else
                        {
                            // A named client gets the IPv4 address as its argument.
                            ProcessHelper.StartProcess(telnetCient, switchlistObject.IpAddress);
                        }
                    }
                    else
                    {
                        if (useDefaultWinTelnetClient)
                        {
                            ProcessHelper.StartProcess(string.Format("telnet://{0}", switchlistObject.IpAddress), null);
                        }
                        else
                        {
                            ProcessHelper.StartProcess(telnetCient, switchlistObject.IpAddress);
                        }
                    }
                }
                catch (Exception ex)
                {

                    TraceHelper.Write(ex);
                    MessageBoxes.ShowError(ex.Message);
                }
            }
        }

        private void openSSHClientnoClientDefinedToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // SSH has no Windows fallback: the configured client string is used as it is, unless
            // the PuTTY flag swaps in a PuTTY build.
            var sshClient = NorvoNia.sshClient;
            SwitchlistObject switchlistObject = GetSwitchlistObjectFromSelectedSwitch();
            if (NorvoNia.usePuttySshClient && switchlistObject != null)
            {
                // As for Telnet, the firmware version decides between the two PuTTY builds, with
                // -ssh carried inside the client string.
                if (Checks.CheckOldPutty(switchlistObject.FirmwareVersion))
                {
                    sshClient = "putty_063.exe -ssh";
                }
                else
                {
                    sshClient = "putty.exe -ssh";
                }
            }
            
            if (switchlistObject != null)
            {
                try
                {
                    // Start SSH client client
                    if (NorvoNia.managerInternetProtocolVersion == Internet_Protocol_Version_Values.IPv6_only)
                    {
                        // The same IPv6-only rules as Telnet apply: "::" or the not-supported
                        // marker raises an error that is shown to the user.
                        string switchIPv6Address = GetSwitchIPv6Address();

                        if (switchIPv6Address != "::" && switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW)
                        {
                            ProcessHelper.StartProcess(sshClient, switchIPv6Address);
                        }
                        else
                        {
                            if (switchIPv6Address == "::")
                            {
                                throw new Exception("No valid IPv6 Address");
                            }
                            throw new Exception("IPv6 not supported by FW");
                        }
                    }
                    else if (NorvoNia.managerInternetProtocolVersion ==
                             Internet_Protocol_Version_Values.IPv4_only_then_IPv6)
                    {
                        string switchIPv6Address = GetSwitchIPv6Address();

                        // A usable IPv6 address is preferred, and the IPv4 address is used
                        // otherwise.
                        if (switchIPv6Address != ResourcesGlobal.Text_Not_supported_by_FW && switchIPv6Address != "::" )
                        {
                            ProcessHelper.StartProcess(sshClient, switchIPv6Address);
                        }
                        else
                        {
                            ProcessHelper.StartProcess(sshClient, switchlistObject.IpAddress);
                        }
                    }
                    else
                    {
                        ProcessHelper.StartProcess(sshClient, switchlistObject.IpAddress);
                    }
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    MessageBoxes.ShowError(ex.Message);
                }
            }
        }

        private void readConfigOfCheckedSwitchesAndUpdateSwitchlistDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            
            // The worker arguments carry only the ReadDeviceInformation type and no action list.
            if (CheckHasSwitchlistChanged())
            {
                return;
            }
            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                _interactSwitchBackgroundWorker.RunWorkerAsync(new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.ReadDeviceInformation));
            }
            else
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void checkAllSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            if (CheckHasSwitchlistChanged())
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            // BeginUpdate and EndUpdate bracket the changes so the grid does not redraw per row,
            // and the finally block ends the update and restores the cursor even on an exception.
            radGridViewMain.BeginUpdate();
            try
            {
                // Check-all walks the grid's rows recursively, while uncheck-all below walks the
                // view-model list directly.
                SetCheckedStateForChildRowsRecursive(radGridViewMain.ChildRows, true);

            }
            finally
            {
                radGridViewMain.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        private void uncheckAllSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            if (CheckHasSwitchlistChanged())
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            radGridViewMain.BeginUpdate();
            try
            {
                foreach (var switchListViewModel in _switchListViewModels)
                {

                    // This sets the view models directly, updating changed rows and marking
                    // _gridHasChanges.
                    if (switchListViewModel.Check)
                    {
                        // Only models that are currently checked are touched, so _gridHasChanges
                        // turns true only if at least one model was really unchecked.
                        switchListViewModel.Check = false;
                        UpdateSwitchListViewModelInGrid(switchListViewModel);
                        _gridHasChanges = true;
                    }
                }
            }
            finally
            {
                radGridViewMain.EndUpdate();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Sets the check state of every row under childRows, descending into nested rows at any
        /// depth.
        /// </summary>
        private void SetCheckedStateForChildRowsRecursive(GridViewChildRowCollection childRows, bool checkState)
        {
            if (childRows == null)
            {
                // A null collection ends this level at once.
                return;
            }
            
            foreach (GridViewRowInfo childRow in childRows)
            {
                var viewModel = childRow.GetViewModel();
                // Rows without a view model are skipped, but their children are still visited;
                // rows already in the target state are not updated, so _gridHasChanges turns true
                // only when at least one row really changes.
                if (viewModel != null && viewModel.Check != checkState)
                {
                    viewModel.Check = checkState;
                    UpdateSwitchListViewModelInGrid(viewModel);
                    _gridHasChanges = true;
                }

                // Recursion continues only into rows that have child rows.
                if (childRow.ChildRows != null && childRow.ChildRows.Any())
                {
                    SetCheckedStateForChildRowsRecursive(childRow.ChildRows, checkState);
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Counts the checked view models and returns 0 when the list is null; e.g. 3 checked out
        /// of 10 gives 3.
        /// </summary>
        private int CheckedSwitchesCount
        {
            get
            {
                if (_switchListViewModels != null)
                {
                    return _switchListViewModels.Count(vm => vm.Check);
                }
                return 0;
            }
        }
    }
}
