/*
 * Runs the main window's lifecycle and hosts the configuration editors. On load it restores the
 * saved window size, picks the controls that suit standalone or client-server mode
 * (`Globals.ClientServer`), loads the last switch list and starts the background workers. On
 * closing it stops those workers and offers to save a changed standalone list. If the close is
 * cancelled it restarts the workers; otherwise it closes the editors and saves the layout and
 * settings. `OpenEditor` checks a request and builds the device data, then hands it to
 * `ShowEditor`, which locks the database file, reads the config file and hosts an `Editor` in a
 * `DocumentWindow` keyed by editor name in `_openEditors`. The editor's `Closed` handler may call
 * `ShowEditor` again to reopen it in the same window, and the dock handlers route window closes
 * through the editor.
 */
using RalreTra.Controller;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using NORVIDOR.common;
using NORVIDOR.gui.Editor;
using RalreTra.Controller.Globals;
using System.Net.Sockets;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using RalreTra.Controller.IO;
using RalreTra.Controller.IO.Exceptions;
using RalreTra.Controller.Resources;
using RalreTra.Domain;
using DevAge.Drawing;
using DevAge.Windows.Forms;
using NORVIDOR.gui.common;
using NORVIDOR.IO;
using RalreTra.Application.Controls;
using System.ComponentModel;
using NLog;
using Quartz;
using Quartz.Impl;
using CommonServiceLocator;

namespace NORVIDOR.gui.Main
{
    public partial class Main : Telerik.WinControls.UI.RadForm, NORVIDOR.gui.common.IMessageBoxInvokableForm
    {
        /// <summary>
        /// Runs when the form first loads. The restored size and location are applied before
        /// `SizeChanged` is subscribed, and the UI mode is set before the switch list is loaded and
        /// the workers start.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            BringDeviceListToFront();


            if (Globals.ClientServer)
            {
                // `BeginInvoke` queues the busy indicator onto the UI thread's message queue, so
                // it is shown only after this Load handler has returned.
                BeginInvoke(new Action(() =>
                {
                    var busyIndicator = ServiceLocator.Current.GetInstance<RalreTra.Application.Controls.Dialogs.BusyIndicator>();
                    busyIndicator.Mode = RalreTra.Application.Controls.Dialogs.BusyIndicator.BusyIndicatorMode.Startup;
                    busyIndicator.IsBusy = true;
                }));
            }

            if (NorvoNia.saveWindowSize)
            {
                // Geometry is restored only when saving it is enabled. `_currentWindowState`
                // starts from the restored state and is then kept up to date by
                // `Main_SizeChanged`.
                WindowState = NorvoNia.mainWinMaximize ? FormWindowState.Maximized : FormWindowState.Normal;
                _currentWindowState = WindowState;

                Size = NORVIDOR.gui.common.UtilFuncs.String2Size(NorvoNia.mainWinSize);
                // A stored location containing any minus sign, such as a negative coordinate, is
                // ignored, and the form keeps its default location.
                if (NorvoNia.mainWinLocation.IndexOf('-') == -1)
                {
                    Location = common.UtilFuncs.String2Point(NorvoNia.mainWinLocation);
                }
            }

            // Subscribing only after the restore keeps the restore itself from writing size values
            // back into the settings.
            SizeChanged += Main_SizeChanged;

            // The Klimatest discovery item needs the `KlimaTest` flag and is hidden in
            // client-server mode whatever that flag is.
            autodisoverKlimatestToolStripMenuItem.Visible = KlimaTest && !RalreTra.Controller.Globals.Globals.ClientServer;

            elementHostCategoryView.Visible = Globals.ClientServer;

            btnGetLiveInformation.Visible = Globals.ClientServer;

            // Standalone mode uses the WinForms category tool window and offers add and remove.
            // Client-server mode uses the WPF window and offers remove only.
            if (!Globals.ClientServer)
            {
                toolWindowCategories.Show();
                toolWindowCategoriesWPF.Hide();
                addSwitchesToolStripMenuItem.Text = ResourcesGlobal.TextAddRemove;
            }
            else
            {

                // The saved dock layout is read only in client-server mode, from the same file
                // that `Main_FormClosing` writes. A failed read is logged and startup continues
                // with the layout the form already has.
                try
                {
                    string filename = NorvoNia.applPath;
                    if (File.Exists(Path.Combine(filename, _layoutFile)))
                    {
                        radDockMain.LoadFromXml(Path.Combine(filename, _layoutFile));
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("[Main]Main_FormClosing Could not save raddock layout. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                }


                toolWindowCategories.Hide();
                toolWindowCategoriesWPF.Show();
                addSwitchesToolStripMenuItem.Text = ResourcesGlobal.TextRemove;

            }

            // The file-based list commands, discovery and manual adding are standalone only.
            // Client-server mode gets the XML export and log off instead.
            treeViewCategory.Visible = !Globals.ClientServer;
            openSwitchlistToolStripMenuItem.Visible = !Globals.ClientServer;
            saveSwitchlistToolStripMenuItem.Visible = !Globals.ClientServer;
            saveSwitchlistAsXMLToolStripMenuItem.Visible = Globals.ClientServer;
            newSwitchlistToolStripMenuItem.Visible = !Globals.ClientServer;
            saveAsSwitchlistToolStripMenuItem.Visible = !Globals.ClientServer;
            saveCheckedDevicesAsToolStripMenuItem.Visible = !Globals.ClientServer;
            autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem.Visible = !Globals.ClientServer;
            autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem.Visible = !Globals.ClientServer;
            manualAddSingleSwitchToolStripMenuItem.Visible = !Globals.ClientServer;
            manualAddRangeOfSwitchesToolStripMenuItem.Visible = !Globals.ClientServer;
            addFixedIP1722344111ToolStripMenuItem.Visible = !Globals.ClientServer;

            saveToolStripButton.Visible = !Globals.ClientServer;
            saveAsXMLToolStripButton.Visible = Globals.ClientServer;
            openToolStripButton.Visible = !Globals.ClientServer;
            newToolStripButton.Visible = !Globals.ClientServer;
            toolStripSeparator28.Visible = !Globals.ClientServer;
            autodiscoverSwitchesOnLocalSegmentsLayer2toolStripButton.Visible = !Globals.ClientServer;
            autodiscoverSwitchesOnLocalSegmentsLayer3toolStripButton.Visible = !Globals.ClientServer;
            addSingleDeviceToolStripButton.Visible = !Globals.ClientServer;
            manualAddRangeToolStripButton.Visible = !Globals.ClientServer;
            toolStripSeparator1.Visible = !Globals.ClientServer;

            toolStripSeparator27.Visible = !Globals.ClientServer;
            toolStripSeparator26.Visible = !Globals.ClientServer;
            toolStripStatusLabelPollInterval.Visible = !Globals.ClientServer;
            removeCheckedDevicesFromCategoryToolStripMenuItem.Visible = !Globals.ClientServer;
            toolStripMenuItem1.Visible = !Globals.ClientServer;
            LogOfftoolStripMenuItem.Visible = Globals.ClientServer;

            // The change flag is cleared before loading. `Main_FormClosing` offers to save only
            // when this flag is set.
            _gridHasChanges = false;
            LoadSwitchlist(_openSwitchlistFilename);
            // Records the value `UpdateLastWriteSwitchlist` returns for the opened list file.
            _dateTimeSwitchList = UpdateLastWriteSwitchlist(_openSwitchlistFilename);

            //Start background worker to save switchlist
            if (NorvoNia.autoSaveDeviceListIntervall > 0)
            {
                // The interval is passed as the worker's argument. A value of zero or less leaves
                // auto-save off.
                backgroundWorkerAutoSaveDeviceList.RunWorkerAsync(NorvoNia.autoSaveDeviceListIntervall);
            }

            UpdateDefaultCategoryCounters();


            //handle adding/changing values of grid columns
            foreach (var c in radGridViewMain.Columns)
            {
                // Unsubscribing first means a column never ends up with the handler attached
                // twice, even if it was already attached.
                c.PropertyChanged -= column_PropertyChanged;
                c.PropertyChanged += column_PropertyChanged;
            }

            NORVIDOR.common.TraceHelper.ActivateErrorLoggingIfNecessary(NorvoNia, true);

            // Client-server mode fetches live information. Standalone mode starts the alarm icon
            // worker, but only if it isn't already running, because `RunWorkerAsync` throws on a
            // busy worker.
            if (Globals.ClientServer)
            {
                GetLiveInformation();
            }
            else
            {
                if (!this.bwAlarmIconTreeview.IsBusy)
                    this.bwAlarmIconTreeview.RunWorkerAsync();
            }
            InitBlinkingTimer();

        }

        /// <summary>
        /// A minimized state is never stored in `_currentWindowState`, so it always holds the last
        /// normal or maximized state. With saving enabled, every size change updates the maximized
        /// flag and the size string, but not the location.
        /// </summary>
        private void Main_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                _currentWindowState = WindowState;
            }

            if (NorvoNia.saveWindowSize)
            {
                NorvoNia.mainWinMaximize = (WindowState == FormWindowState.Maximized);
                NorvoNia.mainWinSize = UtilFuncs.Size2String(Size);
            }
        }


        /// <summary>
        /// On a task manager close or Windows shutdown, only background work is stopped. Any other
        /// close asks for confirmation, stops the workers and offers to save a changed standalone
        /// list. It then either undoes the stop, if the close was cancelled, or tears down the
        /// editors and saves the state.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.TaskManagerClosing || e.CloseReason == CloseReason.WindowsShutDown)
                {
                    try
                    {
                        // Failures here are only logged. The early return skips the `_closing`
                        // flag, the prompts and all saving of settings and layout.
                        CancelPingSwitchlistBackgroundWorker();
                        backgroundWorkerAutoSaveDeviceList.CancelAsync();
                        bwAlarmIconTreeview.CancelAsync();

                        KillRunningDiscoveryTasks();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("[Main]Main_FormClosing failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                    }

                    return;
                }

                // Set before any prompt and cleared again further down if the close ends up
                // cancelled.
                _closing = true;

                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // Only a close started by the user asks for confirmation. Other reasons, such
                    // as an application exit call, go straight on.
                    var result = MessageBox.Show(this,
                        ResourcesMessageBox.mbtQuestionCloseApplication,
                        ResourcesGlobal.Text_CloseApplication,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    
                    if (result != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                  
                }

                this.Cursor = Cursors.WaitCursor;
                // The `finally` restores the cursor even if stopping a worker throws. The outer
                // `finally` restores it again for the rest of this method.
                try
                {
                    CancelPingSwitchlistBackgroundWorker();
                    backgroundWorkerAutoSaveDeviceList.CancelAsync();
                    bwAlarmIconTreeview.CancelAsync();

                    KillRunningDiscoveryTasks();

                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                // A save is offered only in standalone mode and only when the grid has unsaved
                // changes.
                if (!Globals.ClientServer && _gridHasChanges)
                {
                    // A list that was never saved has no file name, so the save goes through
                    // `SaveAsSwitchList`.
                    if (string.IsNullOrEmpty(_openSwitchlistFilename))
                    {

                        DialogResult result =
                            MessageBox.Show(ResourcesMessageBox.mbtSaveChangesToList,
                            ResourcesMessageBox.mbTitelInfo,
                            MessageBoxButtons.YesNoCancel);
                        // Cancel keeps the form open, Yes saves, and No closes without saving.
                        if (result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            try
                            {
                                SaveAsSwitchList("");
                            }
                            catch (Exception ex)
                            {
                                // A save failure is reported and cancels the close only in the
                                // registered version. Otherwise the exception is caught silently
                                // and closing goes on.
                                if (_isRegisteredVersion)
                                {
                                    NORVIDOR.common.TraceHelper.Write(ex);
                                    NORVIDOR.gui.common.MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorSaveDeviceList, string.Empty, ex.InnerException));
                                    e.Cancel = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        FileInfo fileInfo = new FileInfo(_openSwitchlistFilename);

                        // A list that already has a file shows its name in the prompt, and a
                        // failure to save it always cancels the close.
                        DialogResult result = RadMessageBox.Show(String.Format(ResourcesMessageBox.mbtSaveChangesToListFilex, fileInfo.Name),
                            ResourcesMessageBox.mbTitelInfo,
                            MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else if (result == DialogResult.Yes)
                        {
                            try
                            {
                                SaveSwitchList(_openSwitchlistFilename);
                            }
                            catch (Exception ex)
                            {
                                NORVIDOR.common.TraceHelper.Write(ex);
                                _logger.Error("[Main]Main_FormClosing failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);

                                NORVIDOR.gui.common.MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorSaveDeviceList, _openSwitchlistFilename, ex.InnerException));
                                e.Cancel = true;
                            }
                        }
                    }
                }

                // A cancelled close undoes the shutdown. Each worker is restarted under the same
                // condition used on load. `CancelAsync` only asks a worker to stop, so one that is
                // still busy is skipped by the `IsBusy` checks rather than started twice.
                if (e.Cancel)
                {
                    _closing = false;
                    if (NorvoNia.pingSwitchList)
                    {
                        RestartPingSwitchlistBackgroundWorker();
                    }

                    if (NorvoNia.autoSaveDeviceListIntervall > 0)
                    {
                        if (!backgroundWorkerAutoSaveDeviceList.IsBusy)
                        {
                            backgroundWorkerAutoSaveDeviceList.RunWorkerAsync(NorvoNia.autoSaveDeviceListIntervall);
                        }

                    }

                    if (!this.bwAlarmIconTreeview.IsBusy)
                        this.bwAlarmIconTreeview.RunWorkerAsync();

                }
                else
                {
                    //get all opene editors and close them
                    if (EditorIsOpen)
                    {
                        //Close Editors
                        List<NORVIDOR.gui.Editor.Editor> editorsToClose = new List<Editor.Editor>();
                        // Editors are gathered first and closed in a separate loop. Each close
                        // runs the editor's `Closed` handler, which clears window controls and
                        // removes `_openEditors` entries, and that cannot happen during
                        // enumeration.
                        foreach (var dw in _openEditors.Values)
                        {
                            foreach (Control cc in dw.Controls)
                            {
                                if (cc is Editor.Editor)
                                {
                                    editorsToClose.Add(cc as Editor.Editor);
                                }
                            }
                        }
                        foreach (var editor in editorsToClose)
                        {
                            editor.Close();
                        }

                    }

                    try
                    {
                        if (Globals.ClientServer)
                        {
                            // Only client-server mode stops the scheduler, and a failure there is
                            // logged so the rest of the shutdown still runs.
                            Locator.StopScheduler();
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("[Main]Main_FormClosing failed. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                    }

                    try
                    {
                        if (Globals.ClientServer)
                        {
                            string filename = NorvoNia.applPath;
                            // Writes the dock layout to the file that `Main_Load` reads in
                            // client-server mode.
                            radDockMain.SaveToXml(Path.Combine(filename, _layoutFile));
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("[Main]Main_FormClosing Could not save raddock layout. Message:{0}, StackTrace:{1}", ex.Message, ex.StackTrace);
                    }


                    // Saves the grid setup and the name of the open list so the next start can
                    // reload it, then writes the settings.
                    SaveGridConfiguration();
                    NorvoNia.lastOpenList = _openSwitchlistFilename;
                    NorvoNia.saveConfig();
                }
            }
            catch (Exception ex)
            {
                // Any other exception is shown as an error. `e.Cancel` is left unchanged, so the
                // form still closes unless the close was already cancelled.
                NORVIDOR.common.TraceHelper.Write(ex);
                NORVIDOR.gui.common.MessageBoxes.ShowError(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void RadGridViewMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every grid row, with a wait cursor shown while a large grid is
            // selecting.
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.Cursor = Cursors.WaitCursor;
                radGridViewMain.SelectAll();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks the request in order and returns early on the first failure: a device editor
        /// needs an address, an editor already open is focused, and at most four editors may be
        /// open. It then looks up the device, optionally reads its config and passes everything to
        /// `ShowEditor`.
        /// </summary>
        private void OpenEditor(IPAddress ipAddress, string editorName, string filename,
            bool bLoadFromSwitch, NORVIDOR.gui.Editor.Editor.EditorTypeValues editorType, string deviceName)
        {
           
            if (editorType == Editor.Editor.EditorTypeValues.Device && Checks.IsEmptyIPAddress(ipAddress))
                return;

            // `editorName` is the key in `_openEditors`, so a second request for the same name
            // only brings the existing window forward.
            if (_openEditors.ContainsKey(editorName))
            {
                _openEditors[editorName].Focus();
                _openEditors[editorName].Select();
                return;
            }

            if (_openEditors.Count >= 4)
            {
                NORVIDOR.gui.common.MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorTooManyEditors);
                return;
            }

            string switchName = null;

            // Looks up the list entry whose address, in the configured IP version, equals
            // `ipAddress`. If no entry matches, `switchName` stays null.
            SwitchListViewModel selectedSw = _switchListViewModels.FirstOrDefault(x => ipAddress.Equals(x.IPAddressVX(NorvoNia.managerInternetProtocolVersion)));
            if (selectedSw != null)
            {
                switchName = selectedSw.Name;
            }

            // The config file must already exist unless the config is being loaded from the
            // device.
            if (!File.Exists(filename) && !bLoadFromSwitch)
            {
                NORVIDOR.gui.common.MessageBoxes.ShowWarning(ResourcesMessageBox.mbtErrorDatabaseFileMissing);
                return;
            }

            SwitchlistObject switchlistObject;
            if (selectedSw != null)
            {
                // A list entry is cloned for the editor. Otherwise a device editor gets a new
                // object for the address and any other editor type gets an empty one.
                switchlistObject = (SwitchlistObject)selectedSw.SwitchlistObject.Clone();
            }
            else if (editorType == Editor.Editor.EditorTypeValues.Device)
            {
                switchlistObject = new SwitchlistObject(ipAddress);
            }
            else
            {
                switchlistObject = new SwitchlistObject();
            }
            bool bIPAddrHasChanged = false;
            // `GetConfig` may replace `switchlistObject` and report an address change. A false
            // result aborts the open.
            if (bLoadFromSwitch && !GetConfig(ref switchlistObject, deviceName, ref bIPAddrHasChanged))
                return;


            string configFilename = filename;
            // The temp file from an earlier reopen is used only when loading from the device. Any
            // other open clears both values so a stale temp name isn't carried into a later open.
            if (_bReopenWithTempFile && bLoadFromSwitch)
            {
                configFilename = _getConfigFilename;
            }
            else
            {
                _getConfigFilename = string.Empty;
                _bReopenWithTempFile = false;
            }

            IPAddress ipAddress1 = ipAddress;

            // When the device's address changed, the editor is opened on the new IPv4 address
            // taken from `switchlistObject`.
            if (bIPAddrHasChanged)
            {
                ipAddress1 = switchlistObject.IPAddressVX(AddressFamily.InterNetwork);
            }


            // A Master editor starts marked as changed. `oldEditorName` equals `editorName`
            // because this is a first open, and no ping after closing is requested yet.
            ShowEditor(ipAddress1, editorName, editorType, switchName, switchlistObject, configFilename, string.Empty,
                editorType == NORVIDOR.gui.Editor.Editor.EditorTypeValues.Master, false, editorName);
        }

        /// <summary>
        /// Called from `OpenEditor` and again from the editor's `Closed` handler to reopen it. On a
        /// reopen, `oldEditorName` is the previous key, so the same `DocumentWindow` is reused and
        /// re-keyed.
        /// </summary>
        private void ShowEditor(IPAddress ipAddress, string editorName, NORVIDOR.gui.Editor.Editor.EditorTypeValues editorType, string switchName,
            SwitchlistObject switchlistObject, string editorFilename, string lastSelectedTabPage, bool bEditorValuesChanged, bool pingDeviceAfterEditorClosed,
            string oldEditorName)
        {
            //LockDatabaseFile
            if (editorType != Editor.Editor.EditorTypeValues.Master)
            {
                // A non-Master editor locks in `dbPath`. A Master editor locks in its own file's
                // directory, with a trailing backslash. If the lock fails, no editor is shown.
                if (!NORVIDOR.gui.common.UtilFuncs.LockDatabaseFile(editorName, switchlistObject, NorvoNia.dbPath, editorType))
                    return;
            }
            else
            {
                if (!NORVIDOR.gui.common.UtilFuncs.LockDatabaseFile(editorName, switchlistObject, System.IO.Path.GetDirectoryName(editorFilename) + "\\", editorType))
                    return;
            }


            ConfigFile workConfigFile = new ConfigFile();
            workConfigFile.Filename = editorFilename;
            try
            {
                // If the read fails, the lock is released at once, because no editor will exist to
                // release it later.
                workConfigFile.ReadConfigFile();
            }
            catch (ChecksumException ex)
            {
                NORVIDOR.common.TraceHelper.Write(ex);
                NORVIDOR.gui.common.MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorFirmwareVersion, FileUtils.Filename(workConfigFile.Filename)));
                RemoveEditorLock(editorName, switchlistObject, editorFilename, editorType);
                return;
            }
            catch (Exception ex)
            {
                NORVIDOR.common.TraceHelper.Write(ex);
                NORVIDOR.gui.common.MessageBoxes.ShowWarning(ex.Message);
                RemoveEditorLock(editorName, switchlistObject, editorFilename, editorType);
                return;
            }

            bool bRun = true;
            // The editor works on a copy of the settings. Only the user name and password are
            // copied back, in the `Closed` handler.
            NorvoNia norvoNia = NorvoNia.Copy(NorvoNia);
            Editor.Editor editor = new Editor.Editor(ipAddress, editorName, ref workConfigFile, editorType, ref norvoNia, switchName);

            // An editor that asks to close immediately is dropped at once: its lock is released
            // and the temp-file reopen is cancelled.
            if (editor.CloseEditorImmediately)
            {
                _bReopenWithTempFile = false;
                RemoveEditorLock(editorName, switchlistObject, editorFilename, editorType);
                return;
            }

            DocumentWindow docWindow = null;
            editor.ShowIcon = true;
            editor.Icon = Resources.EditorIcon;
            editor.Username = NorvoNia.username;
            editor.Password = NorvoNia.password;
            editor.LastSelectedTabPage = lastSelectedTabPage;
            editor.bReopenWithTempFile = _bReopenWithTempFile;
            editor.EditorValuesChanged = bEditorValuesChanged;
            editor.RunRegisteredMode = _isRegisteredVersion;
            editor.DisableWriteMenuAfterWriteToFixIp = false; ;


            string documentWinowText;
            if (editorType == Editor.Editor.EditorTypeValues.Master)
            {
                documentWinowText = string.Format(" Master-Config [{0}]",
                    Path.GetFileNameWithoutExtension(workConfigFile.Filename));
            }
            else if (editorType == Editor.Editor.EditorTypeValues.Bootp)
            {
                documentWinowText = string.Format(" BOOTP-Config [{0}]",
                    Path.GetFileNameWithoutExtension(workConfigFile.Filename));
            }
            else
            {
                documentWinowText = string.Format("[{0}] [{1}]",
                    Converter.CharArr2String(workConfigFile.Cfg_All.SwIdent.Name), ipAddress.ToString());
            }

            // Sets the captured parameter, so the device is pinged once this editor closes and the
            // flag carries into any reopen.
            editor.DeviceConfigUpdated += (object o, DeviceConfigUpdatedEventArgs e) =>
            {
                pingDeviceAfterEditorClosed = true;
            };

            // Runs when the editor closes. It updates the captured parameters of this `ShowEditor`
            // call and then either reopens the editor with them or removes its window.
            editor.Closed += (object sender, EventArgs args) =>
            {
                var dr = editor.DialogResult;
                lastSelectedTabPage = editor.LastSelectedTabPage;

                string prevEditorName = editorName;
                // A changed address renames the key for device and BOOTP editors. A Master editor
                // keeps its name.
                if (editor.IPAddrHasChanged)
                {
                    ipAddress = editor.NewIPAddress;

                    if (editorType != Editor.Editor.EditorTypeValues.Master)
                    {
                        editorName = ipAddress.ToString();
                    }
                }


                // The new address goes into the IPv4 or the IPv6 field, depending on its address
                // family.
                if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    switchlistObject.IpAddress = ipAddress.ToString();
                }
                else
                {
                    switchlistObject.ActiveIPv6Address = ipAddress.ToString();
                }

                NorvoNia.username = editor.Username;
                NorvoNia.password = editor.Password;
                // The settings, including the credentials just copied back, are written only when
                // window size or docking state saving is enabled.
                if (NorvoNia.saveWindowSize || NorvoNia.saveEditorDockingState)
                {
                    NorvoNia.saveConfig();
                }


                _bReopenWithTempFile = editor.bReopenWithTempFile;

                // Retry or No reopens the editor, and any other result ends the session. Only No
                // marks the values as unchanged for the reopen.
                if (dr == DialogResult.Retry || dr == DialogResult.No)
                {

                }
                else
                {
                    bRun = false;
                }

                bEditorValuesChanged = !(dr == DialogResult.No);

                // A config file under the temp path is deleted once its editor closes. The reopen
                // then uses whatever file the editor holds now.
                if (editorFilename.StartsWith(NorvoNia.tempPath))
                    File.Delete(editorFilename);
                editorFilename = workConfigFile.Filename;

                if (pingDeviceAfterEditorClosed)
                {
                    PingSingleDeviceAsync(ipAddress);
                }

                // The lock is released under the old key, because a reopen takes a new lock under
                // the possibly renamed key.
                RemoveEditorLock(prevEditorName, switchlistObject, editorFilename, editorType);


                // The window's controls are cleared in every case, but it is closed and
                // unregistered only when there is no reopen, so a reopen can put the new editor in
                // the same window. Because the window is already empty when it is closed,
                // `radDock1_DockWindowClosing` does not cancel that close.
                if (_openEditors.ContainsKey(prevEditorName))
                {
                    _openEditors[prevEditorName].Controls.Clear();
                    if (!bRun)
                    {
                        _openEditors[prevEditorName].Close();
                        _openEditors.Remove(prevEditorName);
                    }
                }

                if (bRun)
                {
                    // `prevEditorName` becomes `oldEditorName`, so `ShowEditor` can find and
                    // re-key the window after a rename.
                    ShowEditor(ipAddress, editorName, editorType, switchName, switchlistObject, editorFilename, lastSelectedTabPage, bEditorValuesChanged,
                     pingDeviceAfterEditorClosed, prevEditorName);

                    // A reopen that did not place an editor leaves the window empty, so it is
                    // closed and unregistered here.
                    if (_openEditors.ContainsKey(prevEditorName) && _openEditors[prevEditorName].Controls.Count == 0)
                    {
                        _openEditors[prevEditorName].Close();
                        _openEditors.Remove(prevEditorName);
                        BringDeviceListToFront();
                    }
                }
                else
                {
                    BringDeviceListToFront();
                }

                // The old instance is disposed only after any reopen has created its replacement.
                editor.Dispose();
            };


            if (_openEditors.ContainsKey(editorName))
            {
                docWindow = _openEditors.FirstOrDefault(dw => dw.Key == editorName).Value;
                docWindow.Controls.Add(editor);
            }
            else if (_openEditors.ContainsKey(oldEditorName))
            {
                docWindow = _openEditors.FirstOrDefault(dw => dw.Key == oldEditorName).Value;
                docWindow.Controls.Add(editor);

                _openEditors.Remove(oldEditorName);
                _openEditors.Add(editorName, docWindow);

            }
            else
            {
                docWindow = new DocumentWindow();
                _openEditors.Add(editorName, docWindow);
                docWindow.Controls.Add(editor);
                docWindow.Name = ipAddress.ToString();
                radDockMain.AddDocument(docWindow);
                if (NorvoNia.saveEditorDockingState)
                {
                    // With docking state saving enabled and "Floating" as the stored state, a new
                    // window is floated. The stored value is the `DockState` name written by
                    // `radDock1_DockStateChanged`.
                    if (NorvoNia.editorDockingState == DockState.Floating.ToString())
                    {
                        radDockMain.FloatWindow(docWindow, new System.Drawing.Rectangle());
                    }

                }
            }

            docWindow.Text = documentWinowText;

            // Mirrors the editor's trailing "*" change marker onto the window title: it adds at
            // most one "*" and removes it once the editor's marker is gone.
            editor.TextChanged += (object sender, EventArgs e) =>
            {
                if (editor.Text.EndsWith("*"))
                {
                    if (!docWindow.Text.EndsWith("*"))
                    {
                        docWindow.Text += "*";
                    }
                }
                else if (docWindow.Text.EndsWith("*"))
                {
                    docWindow.Text = docWindow.Text.Substring(0, docWindow.Text.Length - 1);
                }
            };

            // The window carries the device object in `Tag`, and its name is set to the editor
            // key.
            docWindow.Tag = switchlistObject;
            docWindow.Name = editorName;
            editor.Show();

            radDockMain.ActiveWindow = docWindow;


        }



        /// <summary>
        /// Releases the lock in the same place `ShowEditor` took it. For a Master editor, the lock
        /// name passed is the file name without extension, and the directory is the file's own,
        /// with a trailing backslash.
        /// </summary>
        private void RemoveEditorLock(string editorName, SwitchlistObject switchlistObject, string editorFilename, NORVIDOR.gui.Editor.Editor.EditorTypeValues editorType)
        {
            if (editorType != Editor.Editor.EditorTypeValues.Master)
            {
                NORVIDOR.gui.common.UtilFuncs.LockDatabaseFileRemove(editorName, switchlistObject, NorvoNia.dbPath, editorType);
            }
            else
            {
                NORVIDOR.gui.common.UtilFuncs.LockDatabaseFileRemove(Path.GetFileNameWithoutExtension(editorFilename), switchlistObject, System.IO.Path.GetDirectoryName(editorFilename) + "\\", editorType);
            }
        }

        /// <summary>
        /// Windows titled "Device-Editor" are left out of the saved layout.
        /// </summary>
        private void radDock1_DockWindowSerializing(object sender, DockWindowCancelEventArgs e)
        {
            if (e.NewWindow.Text == "Device-Editor")
            {
                e.Cancel = true;

            }
        }

        /// <summary>
        /// The dock never closes a window that holds an editor. If the editor is already closing,
        /// its flag is just reset; otherwise it is asked to close, and its `Closed` handler then
        /// removes the window itself.
        /// </summary>
        private void radDock1_DockWindowClosing(object sender, DockWindowCancelEventArgs e)
        {
            DockWindow docWindow = e.NewWindow;

            if (docWindow != null && docWindow.Controls.Count > 0)
            {

                Editor.Editor editor = docWindow.Controls[0] as Editor.Editor;
                if (editor != null)
                {
                    if (editor.IsClosing)
                    {
                        editor.IsClosing = false;
                    }
                    else
                    {
                        editor.Close();
                    }

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Stores the dock state only for windows that have content. The log messages window always
        /// saves its state, while any other window saves it only when editor docking state saving
        /// is enabled.
        /// </summary>
        private void radDock1_DockStateChanged(object sender, DockWindowEventArgs e)
        {
            DockWindow docWindow = e.DockWindow;


            if (docWindow != null)
            {
                if (docWindow.Controls.Count > 0)
                {
                    if (docWindow == documentWindowLogMessages)
                    {
                        NorvoNia.logMessagesDockingState = docWindow.DockState.ToString();
                    }
                    else if (NorvoNia.saveEditorDockingState)
                    {
                        NorvoNia.editorDockingState = docWindow.DockState.ToString();
                    }
                }
            }
        }
    }
}
