using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.IO;
using NORVIDOR.utils;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls;

namespace NORVIDOR.gui.Main
{
    public partial class Main
    {
        #region Device list file

        private void BringDeviceListToFront()
        {
            if (radDockMain.ActiveWindow != documentWindowDeviceList)
            {
                radDockMain.ActiveWindow = documentWindowDeviceList;
            }
        }

        /// <summary>
        /// Last write time of the device list file; DateTime.MinValue when there is none.
        /// </summary>
        private static DateTime UpdateLastWriteSwitchlist(string filename)
        {
            return !string.IsNullOrEmpty(filename) && File.Exists(filename) ? File.GetLastWriteTime(filename) : DateTime.MinValue;
        }

        /// <summary>
        /// Checks whether the open device list file was changed outside (e.g. by another instance
        /// on a shared list) since it was loaded or saved. The user may reload it; then the
        /// action that asked returns (true). Keeping the own list lets the action go on (false).
        /// </summary>
        private bool CheckHasSwitchlistChanged()
        {
            if (Globals.ClientServer || string.IsNullOrEmpty(_openSwitchlistFilename) ||
                UpdateLastWriteSwitchlist(_openSwitchlistFilename) == _dateTimeSwitchList)
            {
                return false;
            }

            _dateTimeSwitchList = UpdateLastWriteSwitchlist(_openSwitchlistFilename);
            if (MessageBoxes.ShowQuestion(string.Format(ResourcesMessageBox.mbtDeviceHasChangedOutside, _openSwitchlistFilename)) != DialogResult.Yes)
            {
                return false;
            }

            _gridHasChanges = false;
            LoadSwitchlist(_openSwitchlistFilename);
            return true;
        }

        /// <summary>
        /// Asks whether the changed list is to be saved first. False: the user cancelled, or the
        /// list could not be saved.
        /// </summary>
        private bool AskSaveSwitchlist()
        {
            var message = string.IsNullOrEmpty(_openSwitchlistFilename)
                ? ResourcesMessageBox.mbtSaveChangesToList
                : string.Format(ResourcesMessageBox.mbtSaveChangesToListFilex, Path.GetFileName(_openSwitchlistFilename));
            var result = RadMessageBox.Show(message, ResourcesMessageBox.mbTitelInfo, MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            if (result == DialogResult.Yes)
            {
                try
                {
                    return !string.IsNullOrEmpty(SaveAsSwitchList(_openSwitchlistFilename));
                }
                catch (Exception ex)
                {
                    TraceHelper.Write(ex);
                    MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorSaveDeviceList, _openSwitchlistFilename, ex.InnerException));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the list under the given name; an empty name asks for one first. Returns the
        /// name saved under, or an empty string when the user cancelled.
        /// </summary>
        private string SaveAsSwitchList(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                var dialog = new SaveFileDialog
                {
                    Title = "Save Device-List",
                    InitialDirectory = NorvoNia.listPath,
                    Filter = "Device-List files (*.xml)|*.xml|All files (*.*)|*.*",
                    DefaultExt = "xml",
                    AddExtension = true
                };
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return string.Empty;
                }
                filename = dialog.FileName;
            }

            SaveSwitchList(filename);
            return filename;
        }

        /// <summary>
        /// Writes all devices of the grid and the category tree to the device list file. A
        /// failure is thrown on, its cause as the inner exception.
        /// </summary>
        private void SaveSwitchList(string filename)
        {
            var switchlist = new Switchlist(string.Empty, treeViewCategory, NorvoNia)
            {
                Listname = Path.GetFileNameWithoutExtension(filename),
                SaveUptimeLastSeen = NorvoNia.saveUptimeLastSeen,
                Switches = new System.Collections.ArrayList(_switchListViewModels.Select(vm => vm.SwitchlistObject).ToList())
            };
            try
            {
                switchlist.SaveSwitchlist(filename);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            _gridHasChanges = false;
            _dateTimeSwitchList = UpdateLastWriteSwitchlist(filename);
        }

        /// <summary>
        /// The window and the device list tab show the name of the open list.
        /// </summary>
        private void UpdateTitles()
        {
            var listName = string.IsNullOrEmpty(_openSwitchlistFilename) ? string.Empty : Path.GetFileName(_openSwitchlistFilename);
            Text = TitleWithListName(Text, listName);
            documentWindowDeviceList.Text = TitleWithListName(documentWindowDeviceList.Text, listName);
        }

        private static string TitleWithListName(string title, string listName)
        {
            var index = title.IndexOf(" [", StringComparison.Ordinal);
            if (index >= 0)
            {
                title = title.Substring(0, index);
            }
            return listName.Length == 0 ? title : string.Format("{0} [{1}]", title, listName);
        }

        #endregion

        #region Status strip

        private void UpdateLabelNumCheckSwitches()
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateLabelNumCheckSwitches));
                return;
            }
            toolStripStatusLabelCheckedDevices.Text = string.Format(ResourcesGlobal.CheckedDevices, CheckedSwitchesCount, _switchListViewModels.Count);
        }

        /// <summary>
        /// Shows whether the devices are polled, the interval and how many polls were sent and
        /// answered. Called from the polling tasks too.
        /// </summary>
        private void UpdateLabelPingInterval()
        {
            if (IsDisposed || Disposing)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateLabelPingInterval));
                return;
            }
            toolStripStatusLabelPollInterval.Text = !NorvoNia.pingSwitchList
                ? ResourcesGlobal.PollInterval1
                : string.Format(ResourcesGlobal.PollInterval2, NorvoNia.pingSwitchListIntervall) + " " +
                  string.Format(ResourcesGlobal.PollInterval3, _pollingSendCounter, _pollingReceivedCounter);
        }

        #endregion

        #region Grid

        /// <summary>
        /// The checked devices, keyed by address. Asks whether devices that succeed are
        /// unchecked afterwards; null when none is checked or the user cancelled. Workers call it
        /// too; it runs on the UI thread.
        /// </summary>
        private SortedList<string, SwitchlistObject> GetCheckSwitchFromGrid(out bool uncheckSuccessful)
        {
            if (InvokeRequired)
            {
                var uncheck = true;
                SortedList<string, SwitchlistObject> result = null;
                Invoke(new MethodInvoker(() => result = GetCheckSwitchFromGrid(out uncheck)));
                uncheckSuccessful = uncheck;
                return result;
            }

            uncheckSuccessful = true;
            var checkedSwitches = new SortedList<string, SwitchlistObject>(new IPComparerGeneric());
            foreach (var viewModel in _switchListViewModels.Where(vm => vm.Check))
            {
                checkedSwitches[viewModel.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString()] = viewModel.SwitchlistObject;
            }
            if (checkedSwitches.Count == 0)
            {
                MessageBoxes.ShowInfo(ResourcesMessageBox.mbtNoDeviceChecked);
                return null;
            }

            switch (RadMessageBox.Show(string.Format(ResourcesMessageBox.mbtNumCheckDevices, checkedSwitches.Count),
                ResourcesMessageBox.mbTitelQuestion, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question))
            {
                case DialogResult.Cancel:
                    return null;
                case DialogResult.No:
                    uncheckSuccessful = false;
                    break;
            }
            return checkedSwitches;
        }

        /// <summary>
        /// Shows the check mark of a device a job has (un)checked.
        /// </summary>
        private void UpdateCheckColumnInGridFromSwitchListObjectKeyValuePair(SwitchlistObject switchlistObject)
        {
            var address = switchlistObject.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString();
            var viewModel = _switchListViewModels.FirstOrDefault(vm => vm.SwitchlistObject == switchlistObject) ??
                            _switchListViewModels.FirstOrDefault(vm => vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString() == address);
            if (viewModel == null)
            {
                return;
            }
            viewModel.Check = switchlistObject.Check;
            UpdateSwitchListViewModelInGrid(viewModel);
        }

        private bool DBFileExists(string ipAddress)
        {
            return File.Exists(NorvoNia.dbPath + ipAddress.Replace(".", "_").Replace(":", "_") + ".dat");
        }

        /// <summary>
        /// Reading configurations into the database needs the saving of config files switched on.
        /// </summary>
        private void SetMenuItemsForSaveConfigFiles()
        {
            EnableSingleGridActions(!_singleGridActionRunning);
            readCLIConfigFromDeviceToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles;
            readCLIConfigFromDevicewithAllParametersToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles;
            enableScheduledConfigurationDownloadToolStripMenuItem.Enabled = NorvoNia.saveConfigFiles &&
                                                                          !disableScheduledConfigurationDownloadToolStripMenuItem.Enabled;
        }

        #endregion

        #region Files, help, window

        private string GetMasterConfigFile()
        {
            return SelectConfigFile("Select Master-Config", "Master-Config files (*.dat)|*.dat|All files (*.*)|*.*");
        }

        /// <summary>
        /// BOOTP configurations are kept beside the master configurations.
        /// </summary>
        private string GetBootpConfigFile()
        {
            return SelectConfigFile("Select BOOTP-Config", "BOOTP-Config files (*.dat)|*.dat|All files (*.*)|*.*");
        }

        private string SelectConfigFile(string title, string filter)
        {
            var dialog = new OpenFileDialog { Title = title, InitialDirectory = NorvoNia.masterPath, Filter = filter };
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
        }

        private void OpenPDFHelpFile(string filename)
        {
            if (!File.Exists(filename))
            {
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorHelpFileMissing, filename));
                return;
            }
            try
            {
                Process.Start(filename);
            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorOpenAcrobat, filename));
            }
        }

        /// <summary>
        /// Restores the default window sizes (Preferences) and gives the main window its own.
        /// </summary>
        private void ResizeForm2DefaultSize()
        {
            NorvoNia.SetDefaultWinSizes();
            WindowState = FormWindowState.Normal;
            Size = UtilFuncs.String2Size(NorvoNia.mainWinSize);
            CenterToScreen();
        }

        #endregion

        #region Registration

        /// <summary>
        /// Registration data comes from the appSettings keys RegisterUser, RegisterCompany and
        /// RegisterKey.
        /// </summary>
        private static bool CheckRegisteredSW()
        {
            return CheckRegisteredSW(ConfigurationManager.AppSettings["RegisterUser"], ConfigurationManager.AppSettings["RegisterCompany"], ConfigurationManager.AppSettings["RegisterKey"]);
        }

        private static bool CheckRegisteredSW(string user, string company, string registerkey)
        {
            bool retValue = false;
            try
            {
                retValue = NEXMANV3Key.CheckRegisteredSW(user, company, registerkey);
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowError(ex.Message);
            }
            if (!retValue)
            {
                MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorWrongKey, Resources.CompanyName, Resources.ToolNameShort));
            }
            return retValue;
        }

        #endregion
    }
}
