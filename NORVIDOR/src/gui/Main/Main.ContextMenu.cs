/*
 * Handles the main window's context-menu commands for the checked devices in the grid: copying
 * templates by SCP, reading configurations, logs or script files at the same time, scheduled
 * configuration download, and searching for a MAC address. Each command first checks that devices
 * are checked and that an unregistered copy has at most five. It then switches the grid actions
 * off, starts a background worker, and shows the firmware-progress column. Login credentials go
 * into NorvoNia.username and NorvoNia.password, so the next login dialog opens already filled in.
 * The stop handlers and the UpdatesFinished handlers restore the UI in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.net;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    // BEGIN: Context menu
    partial class Main
    {
        ////////////////////////////////
        // BEGIN: Firmware udate /////////

        // update firmware schedule button
        private void copyTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            // The selection is taken once here and handed to the transfer, so devices checked or
            // unchecked later do not change the running job.
            var _selectedSwitchListViewModels = _switchListViewModels.Where(vm => vm.Check).ToList();
            if (CheckedSwitchesCount == 0)
            {
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtNoDeviceChecked);
                return;
            }

            // An unregistered copy stops here before any state changes. With six devices checked
            // it shows the message with 5 and returns.
            if (!_isRegisteredVersion && _selectedSwitchListViewModels.Count > 5)
            {
                MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceUpdateFirmware, 5));
                return;
            }

            // _currentDevice and _checkedCount are shared with the progress reporting. The status
            // strip starts at 0 of the checked count, for example "0 of 4".
            _currentDevice = 0;
            _checkedCount = _selectedSwitchListViewModels.Count;

            ShowStatusInStatusStrip(true, string.Format(ResourcesGlobal.Finished_Devices, _currentDevice.ToString(), _checkedCount.ToString()),
                                    true, 0, 100, CalcCurrentProgressBarStatusPercent(_currentDevice, _checkedCount), true);
            // Grid actions are switched off while the transfer runs. Only the fourth flag stays
            // on, and the other calls in this file pass it only here.
            EnableSimultaneousGridActions(false, false, false, true);
            EnableSingleGridActions(false);

            // The transfer gets the selected view models, the settings object and the schedule by
            // ref. UpdateViewModelInGrid and ReportStatusToProgressBar let it write per-device
            // results and progress back into this form.
            _scpfiletransfer = new SCP_file_transfere(_selectedSwitchListViewModels, NorvoNia, ref _dateTimeSchedule,
                                                      UpdateViewModelInGrid, ReportStatusToProgressBar);
            // The handlers are attached before Start, so they are in place whenever the finish
            // event is raised. They restore the UI in the same order as the stop handler.
            _scpfiletransfer.UpdatesFinished += (o, args) => EnableSimultaneousGridActions(true, false, false, false);
            _scpfiletransfer.UpdatesFinished += (o, args) => EnableSingleGridActions(true);
            _scpfiletransfer.UpdatesFinished += (o, args) => ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);
            _scpfiletransfer.UpdatesFinished += (o, args) => UpdateLabelNumCheckSwitches();
            _scpfiletransfer.UpdatesFinished += (o, args) => FitFirmwareProgressColumn();
            _scpfiletransfer.UpdatesFinished += (o, args) => ClearRadGridViewSelectionForCheckedColumnUpdate();

            // Old progress text of the checked devices is cleared before the new run, so stale
            // results are not mixed with new ones.
            ClearFirmwareUpdateColumnOfCheckedDevices();
            // The column is shown and the credentials are stored only when Start returns true. On
            // false the grid actions stay as set above until UpdatesFinished or Stop restores
            // them.
            if (_scpfiletransfer.Start())
            {
                // make firmware column visible + bring it to forground
                GridViewDataColumn firmwareProgess = radGridViewMain.Columns["columnFirmwareProgress"];
                ((GridViewColumn)firmwareProgess).IsVisible = true;
                ((GridViewColumn)firmwareProgess).PinPosition = PinnedColumnPosition.Left;
    
                // The credentials are taken from the transfer object, which holds what was used
                // for this run, so the next login dialog opens with them.
                NorvoNia.username = _scpfiletransfer.UserName;
                NorvoNia.password = _scpfiletransfer.Password;
            }
        }

       
        // stop button for copy templates
        private void stopCopyTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            // This stops the transfer created by the copy-templates handler. The following calls
            // are the same restore steps that its UpdatesFinished handlers run.
            _scpfiletransfer.Stop();
            EnableSimultaneousGridActions(true, false, false, false);
            EnableSingleGridActions(true);
            UpdateLabelNumCheckSwitches();
            ShowStatusInStatusStrip(false, string.Empty, false, 0, 0, 0, true);
            FitFirmwareProgressColumn();
            ClearRadGridViewSelectionForCheckedColumnUpdate();
        }

        // END: Firmware udate   //////////
        ///////////////////////////////////


        ////////////////////////////////////////
        // BEGIN: Save configuration schedule

        private void readConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each read handler only chooses a RemoteRequests value; checks, login and start are
            // shared in StartSimultaneousConfigRead.
            StartSimultaneousConfigRead(RemoteRequests.none);
        }

        private void readCLIConfigOfCheckedDevicesIntoDatabaseonlyWithParametersChangedFromFactoryDefaultSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSimultaneousConfigRead(RemoteRequests.changed_config);
        }
        
        private void readCLIConfigOfCheckedDevicesIntoDatabasewithAllParametersSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSimultaneousConfigRead(RemoteRequests.all_config);
        }

        private void readLocalLoggingMessagesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSimultaneousConfigRead(RemoteRequests.get_logging_logging_logging);
        }

        private void readScriptFilesOfCheckedDevicesIntoDatabaseviaSCPSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSimultaneousConfigRead(RemoteRequests.read_script_files);
        }

        private void stopSimultaneousReadingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
            SaveConfig_Stop();
        }

        private void readRebootCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSimultaneousConfigRead(RemoteRequests.rebooted_config);
        }

        private void readDefaultCLIConfigOfCheckedDevicesIntoDatabaseSimultaneouslyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSimultaneousConfigRead(RemoteRequests.default_config);
        }

        /// <summary>
        /// The order is: the device and evaluation checks, then the login dialog, then disabling
        /// the grid, storing credentials, clearing progress, starting the read and showing the
        /// progress column. Cancelling the dialog leaves everything unchanged.
        /// </summary>
        private void StartSimultaneousConfigRead(RemoteRequests remoteRequest)
        {
            BringDeviceListToFront();

            if (CheckedSwitchesCount == 0)
            {
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtNoDeviceChecked);
                return;
            }

            // This uses CheckedSwitchesCount for the five-device evaluation limit, so with six
            // checked it shows the message with 5 and no dialog opens.
            if (!_isRegisteredVersion && CheckedSwitchesCount > 5)
            {
                MessageBoxes.ShowInfo(string.Format(ResourcesMessageBox.mbtEvaluationOnlyXDeviceConfigRead, 5));
                return;
            }

            // The dialog is filled with the last stored credentials and also supplies Max_Threads,
            // the thread limit passed to SaveConfig_Start.
            var frmUserLogin = new UserLoginConfigRead();
            frmUserLogin.Message = "Please enter Name and Password for Admin or User Account.";
            frmUserLogin.Username = NorvoNia.username;
            frmUserLogin.Password = NorvoNia.password;

            if (frmUserLogin.ShowDialog() == DialogResult.OK)
            {
                EnableSimultaneousGridActions(false, false, true, false);
                EnableSingleGridActions(false);

                // The entered credentials are stored before the read starts, so they fill the next
                // dialog even if this read fails.
                NorvoNia.username = frmUserLogin.Username;
                NorvoNia.password = frmUserLogin.Password;

                ClearFirmwareUpdateColumnOfCheckedDevices();

                SaveConfig_Start(NorvoNia.username, NorvoNia.password, frmUserLogin.Max_Threads, remoteRequest);

                // make firmware column visible + bring it to forground
                GridViewDataColumn firmwareProgess = radGridViewMain.Columns["columnFirmwareProgress"];
                ((GridViewColumn)firmwareProgess).IsVisible = true;
                ((GridViewColumn)firmwareProgess).PinPosition = PinnedColumnPosition.Left;
            }
        }

        /// <summary>
        /// Unlike the simultaneous reads, this handler does not check how many devices are checked
        /// and has no evaluation limit.
        /// </summary>
        private void enableScheduledConfigurationDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmUserLogin = new UserLogin();
            frmUserLogin.Message = "Please enter Name and Password for Admin or User Account.";
            frmUserLogin.OkButtonText = "Start";
            frmUserLogin.Username = NorvoNia.username;
            frmUserLogin.Password = NorvoNia.password;

            if (frmUserLogin.ShowDialog() == DialogResult.OK)
            {
                toolStripStatusLabel1.Visible = true;
                string minutes;
                // Minutes below 10 get a leading zero and hours are left as they are, so hour 7
                // and minute 5 give 7 and "05" to the label format.
                if (NorvoNia.dateTimeSaveConfigMinutes < 10)
                {
                    minutes = "0" + NorvoNia.dateTimeSaveConfigMinutes.ToString();
                }
                else
                {
                    minutes = NorvoNia.dateTimeSaveConfigMinutes.ToString();
                }
   
                toolStripStatusLabel1.Text = string.Format(ResourcesGlobal.StatusLabelText, NorvoNia.dateTimeSaveConfigHours, minutes);

                // The two schedule menu items are toggled so that only the matching action is
                // enabled while the schedule runs.
                disableScheduledConfigurationDownloadToolStripMenuItem.Enabled = true;
                enableScheduledConfigurationDownloadToolStripMenuItem.Enabled = false;

                NorvoNia.username = frmUserLogin.Username;
                NorvoNia.password = frmUserLogin.Password;

                // Scheduled downloads always ask for changed_config, the parameters changed from
                // factory default.
                SaveConfigScheduled_Start(NorvoNia.username, NorvoNia.password, RemoteRequests.changed_config);
            }
        }

        private void disableScheduledConfigurationDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Visible = false;
            disableScheduledConfigurationDownloadToolStripMenuItem.Enabled = false;
            // Enabling again is allowed only when NorvoNia.saveConfigFiles is set; otherwise both
            // schedule items stay disabled.
            enableScheduledConfigurationDownloadToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles;

            SaveConfigScheduled_Stop();
        }
        // END: Save configuration schedule
        //////////////////////////////////////

        
        private void ClearRadGridViewSelectionForCheckedColumnUpdate()
        {
            // Clearing the selection and the current row leaves no row highlighted after a run
            // ends or stops.
            radGridViewMain.ClearSelection();
            radGridViewMain.CurrentRow = null;
        }

        // MAC-Address Search

        private void SearchMACAddress()
        {
            // sb collects the output of every entry in one prompt. If ConfirmAction never appends
            // to it, the check at the end shows no message box.
            var sb = new System.Text.StringBuilder();
            bool macFound = false;
            Prompt.ShowDialog(
                new PromptParams()
                {
                    Caption = "Search MAC Address",
                    Label = "Enter MAC Address(es) to search for (separate multiple addresses with '|',\r\nallowed formats: 'xx:xx:xx:xx:xx:xx', 'xx-xx-xx-xx-xx-xx', 'xxxxxxxxxxxx'):",
                    ConfirmAction =
                        promptResult =>
                            {
                                string[] macsToCheck;
                                // Multiple addresses are split on '|', so "a|b" gives two entries.
                                // Input without '|' is searched as a single entry.
                                if (promptResult.Contains("|"))
                                {
                                    macsToCheck = promptResult.Split('|');
                                }
                                else
                                {
                                    macsToCheck = new string[] { promptResult };
                                }

                                foreach (var macToCheck in macsToCheck)
                                {
                                    // An invalid entry adds one line and is skipped. The other
                                    // entries are still searched.
                                    if (!Checks.IsMacAddress(macToCheck.Trim()))
                                    {
                                        sb.AppendLine("Please enter a valid MAC Address!");
                                    }
                                    else
                                    {
                                        // The flag is reset per entry, so each address gets its
                                        // own "not found" line.
                                        macFound = false;
                                        var formattedMac = Converter.MacAddrWithoutSeparator(macToCheck);
                                        sb.AppendLine(@"Searching for " + macToCheck.Trim());
                                        foreach (SwitchListViewModel switchListViewModel in _switchListViewModels)
                                        {
                                            // MacAddresses is indexed first by i, which is printed
                                            // as the port, and then by j for each address on that
                                            // port. A hit at [3][1] reports Port 3.
                                            for (int i = 0; i < switchListViewModel.SwitchlistObject.MacAddresses.Length; i++)
                                            {
                                                for (int j = 0; j < switchListViewModel.SwitchlistObject.MacAddresses[i].Length; j++)
                                                {
                                                    // The stored address and the searched one go through
                                                    // the same conversion before string Equals, which is
                                                    // ordinal and case-sensitive. Every hit is listed,
                                                    // so one address seen on several ports or devices
                                                    // gives several lines.
                                                    if (Converter.MacAddrWithoutSeparator(switchListViewModel.SwitchlistObject.MacAddresses[i][j]).Equals(formattedMac))
                                                    {
                                                        // The device's IP address is shown in the form
                                                        // chosen by managerInternetProtocolVersion.
                                                        sb.AppendLine(string.Format("    MAC Address found on device {0}, {1}, Port {2}", switchListViewModel.IPAddressVX(NorvoNia.managerInternetProtocolVersion), switchListViewModel.ActiveMacAddress, i));
                                                        macFound = true;
                                                    }
                                                }
                                            }
                                        }

                                        if (!macFound)
                                        {
                                            sb.AppendLine("    MAC Address not found in current Device-List!");
                                        }
                                    }
                                }
                            }
                });

            if (sb.Length > 0)
            {
                MessageBoxes.ShowInfo(sb.ToString());
            }
        }

        //////TESTMETHODE
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dt = DateTime.MinValue;
            }
            catch (Exception e1)
            {
                _logger.Error("DEBUG AAAAAHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH");
                _logger.Error(e1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only when called with disposing true, not during
            // finalization. base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    // END: Context menu
}
