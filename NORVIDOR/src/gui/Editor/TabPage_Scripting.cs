/*
 * Provides an editor tab page where the user reads a CLI script from a device into a text box,
 * edits it, and writes it back to the device or removes it. Both transfers run on one
 * BackgroundWorker, which calls InteractSwitch with a GetScript or PutScript type. The local file
 * at _fileName is the hand-off point: a read fills that file and the completion handler loads it
 * into the text box, while a write first saves the text box to the file and then uploads it. A
 * capability bit decides whether the page is usable, and in client-server mode so do the user's
 * page rights. _logMessages is shared by the worker and the transfer helpers, so that a failed
 * run's log stays open until the user closes it.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.IO;
using NORVIDOR.net;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.Application.Controls.ViewModel.User;
using CommonServiceLocator;

#endregion

namespace NORVIDOR.gui.Editor
{
    public class TabPage_Scripting : MyTabPage
    {
        /// <summary>
        /// Local script path built from the device IP and norvoNia. It is set only by InitValues,
        /// and only when the capability bit and the user right allow it.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Both reads and writes share this one worker. Each click handler checks IsBusy first, so
        /// only one transfer can run at a time.
        /// </summary>
        private readonly BackgroundWorker _interactSwitchBackgroundWorker;
        /// <summary>
        /// Log dialog of the latest InteractSwitch run. GetScriptFile and PutScriptFile store it on
        /// the worker thread, and DoWork clears it before each run and inspects it afterwards.
        /// </summary>
        private BackgroundThreadLogDialog _logMessages;

        /// <summary>
        /// Prompt shown in the watermark label after load, asking the user to read the script
        /// first.
        /// </summary>
        private string WaterMarkMessage
        {
            get
            {
                return _pleaseReadScript;
            }
        }

        //If user has no right, disable controls
        private bool _userEnabled = true;

        /// <summary>
        /// Wires the worker's three events once. cfg and norvoNia are passed by ref to the base
        /// page.
        /// </summary>
        public TabPage_Scripting(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();
            _interactSwitchBackgroundWorker = new BackgroundWorker
                                                  {WorkerReportsProgress = true, WorkerSupportsCancellation = true};
            _interactSwitchBackgroundWorker.DoWork += InteractSwitchBackgroundWorkerOnDoWork;
            _interactSwitchBackgroundWorker.ProgressChanged += InteractSwitchBackgroundWorkerProgressChanged;
            _interactSwitchBackgroundWorker.RunWorkerCompleted += InteractSwitchBackgroundWorkerRunWorkerCompleted;
        }

        /// <summary>
        /// Checks rights on every call, but runs the one-time setup only while TabDisplayed is
        /// false. If InitValues throws, the method shows an error and returns false, skipping
        /// InitEvents and the base load.
        /// </summary>
        public override bool MyTabPage_Load()
        {
            if (Globals.ClientServer)
            {
                IApplicationState appState = ServiceLocator.Current.GetInstance<IApplicationState>();
                // Access is granted if the current user's DeviceEditorPages include the code
                // "Scripting" or the user is an admin. Outside client-server mode, _userEnabled
                // keeps its default of true.
                _userEnabled = appState.CurrentUser.DeviceEditorPages.Any(d => d.Code == "Scripting") ||
                               CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!_userEnabled)
                {
                    EnableControlsToUser(Controls, _userEnabled);
                }
            }
            if (!TabDisplayed)
            {
                // Runs before InitValues, so the group box's enabled state is already set even if
                // InitValues throws.
                InitRules();
                try
                {
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }
                InitEvents();
            }
            return base.MyTabPage_Load();
        }


        #region Init

        /// <summary>
        /// Resets the page to its unread state. The write, delete and database buttons stay
        /// disabled until a worker run calls EnableActions(true).
        /// </summary>
        private void InitValues()
        {
            //   Cap 13 + 0x8000 Script Konfiguration
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_13, 0x8000) && _userEnabled)
            {
                // The name depends on the device IP, so each device has its own script file.
                _fileName = FileUtils.GetScriptFilename(this.ipAddress4Net.ToString(), norvoNia);
                tb_script_file.Clear();
                lbl_watermark.Text = WaterMarkMessage;
                lbl_watermark.Cursor = Cursors.IBeam;
                lbl_watermark.Visible = true;
                Btn_Write_To_Device.Enabled = false;
                Btn_DeleteScript.Enabled = false;
                Btn_Write_to_Database.Enabled = false;
            }
        }

        /// <summary>
        /// When the gate fails, disabling the group box makes every script control inside it inert.
        /// </summary>
        private void InitRules()
        {
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_13, 0x8000) && _userEnabled)
            {
                gb_Script.Enabled = true;
            }
            else
            {
                gb_Script.Enabled = false;
            }
        }

        private void InitEvents()
        {
            RecursiveAddEvents(Controls);
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the text box to the local file only; nothing is sent to the device. Does nothing
        /// when the gate is off.
        /// </summary>
        public override void SaveValues()
        {
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_13, 0x8000) && _userEnabled)
            {
                WriteScript(false);
            }
        }

        #endregion

        #region Core

        //   read Script file
        private bool ReadScript()
        {
            // A failed download shows its exception message and returns false, so the worker still
            // produces a result.
            try
            {
                return GetScriptFile();
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowError(ex.Message);
            }
            return false;
        }

        //Use instance of InteractSwitch for read and write config
        private InteractSwitch GetInteractSwitchInstance()
        {
            // Builds a fresh instance for each transfer, using the current credentials. Filename
            // is _fileName, the same path WriteScript writes and the completion handler reads.
            var interactSwitch = new InteractSwitch(ipAddress4Net, editorForm)
            {
                FirmwareFilename = String.Empty,
                Filename = _fileName,
                Username = norvoNia.username,
                Password = norvoNia.password,
                NorvoNia = norvoNia,
                DeviceName = Converter.CharArr2String(cfg.cfg_All.SwIdent.Name),
                DeviceWriteData = null,
                CurrentFirmwareVersion = cfg.cfg_Version.SWVers,
                SuppressBackReadingOfConfig = true,
                EnableCancelButton = true,
                NoGetAndCheckAfterWrite = false,
                ShowLoginDialog = false,
                UseScheduler = false,
                ShowAutoCloseCheckBox = true,
                // Use SCP
                UseSCP = true
            };
            return interactSwitch;
        }

        private bool GetScriptFile()
        {
            InteractSwitch interactSwitch = GetInteractSwitchInstance();
            bool result = interactSwitch.DoInteractSwitch((byte) InteractSwitchType.GetScript);
            // The log dialog is captured whatever the result, so DoWork can search it and keep it
            // open on failure.
            _logMessages = interactSwitch.LogDialog;
            return result;
        }


        #endregion

        #region WriteScript

        //Write script from form into file and on device
        private bool WriteScript(bool writeToDevice)
        {
            // Called from the worker for PutScript, and with false from SaveValues and the
            // database button. On any exception it shows the message and returns false, so no
            // upload is attempted after a failed file write.
            try
            {
                //open script file and write content from form
                // The worker thread calls this too; the text box is read on the UI thread.
                string scriptText = InvokeRequired
                                        ? (string) Invoke(new Func<string>(() => tb_script_file.Text))
                                        : tb_script_file.Text;
                // Overwrites the file with ASCII encoding, so characters outside ASCII are saved
                // as '?'.
                using (var sw = new StreamWriter(_fileName, false, Encoding.ASCII))
                {
                    sw.Write(scriptText);
                    sw.Close();
                }
                if (writeToDevice)
                {
                    return PutScriptFile();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowError(ex.Message);
            }
            return false;
        }

        private bool PutScriptFile()
        {
            InteractSwitch interactSwitch = GetInteractSwitchInstance();
            bool result = interactSwitch.DoInteractSwitch((byte) InteractSwitchType.PutScript);
            _logMessages = interactSwitch.LogDialog;
            return result;
        }

        #endregion

        #region Events

        /// <summary>
        /// Placeholder texts. The write handler treats a text box holding any of them as an empty
        /// script.
        /// </summary>
        private const string _pleaseReadScript = "Please click 'Read Script from Device'-Button...";
        private const string _noScriptset = "CLI Script not set";
        private const string _noScriptPresent = "No CLI Script present";

        //Call a background thread 
        private void Btn_Request_Script_Click(object sender, EventArgs e)
        {
            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                // The argument is cast back to InteractSwitchType in DoWork to choose between
                // reading and writing.
                _interactSwitchBackgroundWorker.RunWorkerAsync(InteractSwitchType.GetScript);
            }
            else
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        //Call a background thread 
        private void Btn_Write_To_Device_Click(object sender, EventArgs e)
        {
            // Compares the trimmed text against the placeholders and the empty string.
            if (tb_script_file.Text.Trim().Equals(_noScriptset) ||
                tb_script_file.Text.Trim().Equals(_noScriptPresent) ||
                tb_script_file.Text.Trim().Equals(_pleaseReadScript) ||
                String.IsNullOrEmpty(tb_script_file.Text.Trim()))
            {
                // Answering Yes clears the box, so an empty file is uploaded. Any other answer
                // cancels the write.
                if (MessageBoxes.ShowQuestion(ResourcesMessageBox.mbtWarningScriptIsEmpty) == DialogResult.Yes)
                {
                    tb_script_file.Clear();
                }
                else
                {
                    return;
                }
            }
            if (!_interactSwitchBackgroundWorker.IsBusy)
            {
                _interactSwitchBackgroundWorker.RunWorkerAsync(InteractSwitchType.PutScript);
            }
            else
            {
                MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void Btn_Write_to_Database_Click(object sender, EventArgs e)
        {
            // Saves the local file only. The designer hides this button.
            WriteScript(false);
        }


        private void Btn_DeleteScript_Click(object sender, EventArgs e)
        {
            if (MessageBoxes.ShowQuestion(ResourcesMessageBox.mbtQuestionDeleteScript) == DialogResult.Yes)
            {
                // Clearing the box first means WriteScript, run by the worker, saves and uploads
                // an empty file.
                tb_script_file.Clear();
                if (!_interactSwitchBackgroundWorker.IsBusy)
                {
                    //send empty file to device
                    _interactSwitchBackgroundWorker.RunWorkerAsync(InteractSwitchType.PutScript);
                }
                else
                {
                    MessageBoxes.ShowWarning(ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
                }
            }
        }

        #endregion
            
        #region Background Worker

        private void InteractSwitchBackgroundWorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            bool pResult;
            bool isScriptPresent = true;
            //initiate according to desired CurrentUICulture for the background worker thread
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(norvoNia.GuiLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(norvoNia.GuiLanguage);
            // EnableActions marshals itself onto the UI thread.
            EnableActions(false); //Do not allow to use toolbar/buttons
            _logMessages = null; //a dialog from an earlier run must not be reused
            if ((InteractSwitchType) e.Argument == InteractSwitchType.PutScript)
            {
                pResult = WriteScript(true);
            }
            else
            {
                pResult = ReadScript();
            }
            // A device reporting no configured script is recognised from the log text.
            // isScriptPresent false later lets the completion handler clear the box.
            if (_logMessages != null && _logMessages.LogMessage.Contains("CLI Script Configuration not set"))
            {
                isScriptPresent = false;
            }
            // On failure with a log dialog, the method appends an empty row or "User Abort" and
            // resets IsCanceled so it can serve as the close signal. It then saves the log and
            // enables Close, and polls every 200 ms until IsCanceled is set again. This blocks the
            // worker thread, not the UI thread.
            if (!pResult && _logMessages != null)
            {
                if (!_logMessages.IsCanceled)
                {
                    _logMessages.AppendLogText("", true, true, true); //append an empty row
                }
                else
                {
                    _logMessages.AppendLogText("User Abort", true, true, true); //return from unplanned interrupt
                }
                _logMessages.IsCanceled = false; //reset the canceled property
                _logMessages.SaveLogMessage(norvoNia.globalLogfile);
                _logMessages.EnableCloseButton = true;

                //wait for close button hit
                while (!_logMessages.IsCanceled)
                {
                    Thread.Sleep(200);
                }
                _logMessages.Close();
                _logMessages = null;
            }
            // Element 0 is the transfer result and element 1 is whether a script was present. The
            // completion handler reads both.
            e.Result = new object[] {pResult, isScriptPresent};
        }

        private void InteractSwitchBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Skips all work if the page is already being disposed.
            if (Disposing || IsDisposed)
            {
                return;
            }
            var pResult = (object[]) e.Result;
            EnableActions(true);
            try
            {
                if ((bool) pResult[0])
                {
                    // Reads the file back only after a successful transfer. This happens after a
                    // write as well, so the box shows what was saved.
                    if (File.Exists(_fileName))
                    {
                        using (var strRead = new StreamReader(_fileName, Encoding.ASCII))
                        {
                            var scriptText = new StringBuilder();
                            while (!strRead.EndOfStream)
                            {
                                // ReadLine followed by AppendLine turns every line ending into
                                // Environment.NewLine, which the multiline box needs to break
                                // lines.
                                scriptText.AppendLine(strRead.ReadLine());
                            }
                            // Trim drops the trailing newline that AppendLine left. For example, a
                            // file holding "a\nb" becomes "a\r\nb\r\n" and then "a\r\nb".
                            tb_script_file.Text = scriptText.ToString().Trim();
                            tb_script_file.SelectionStart = 0;
                            tb_script_file.SelectionLength = 0;
                            tb_script_file.ScrollToCaret();

                            strRead.Close();
                        }
                    }
                    else if (!(bool) pResult[1])
                    {
                        // Succeeded, but no file exists and the log reported no script, so the box
                        // is emptied.
                        tb_script_file.Clear();
                    }
                }
                // The watermark is hidden after every completed run, including failed ones.
                lbl_watermark.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowError(ex.Message);
            }
        }

        private void InteractSwitchBackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        //Syncronized method for thread safe cross reference calls on UI-controls
        private void EnableActions(bool enabled)
        {
            // Checking disposal first means Invoke is never attempted on a destroyed control.
            if (Disposing || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // A call from the worker re-enters on the UI thread and waits until the buttons
                // are updated.
                Invoke(new MethodInvoker(() => EnableActions(enabled)));
                return;
            }
            Btn_Request_Script.Enabled = enabled;
            Btn_Write_To_Device.Enabled = enabled;
            Btn_DeleteScript.Enabled = enabled;
            Btn_Write_to_Database.Enabled = enabled;
        }

        #endregion

        #region Designer

        private IContainer components;
        private GroupBox gb_Script;
        private UnifiedTextbox tb_script_file;
        private Button Btn_Request_Script;
        private Button Btn_Write_To_Device;
        private Button Btn_Write_to_Database;
        private Button Btn_DeleteScript;
        private Label lbl_watermark;

        /// <summary>
        /// components is null-checked because only designer-created components need disposing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The watermark label sits over the text box's top-left corner with the window back
        /// colour. Its initial text is replaced by InitValues when the gate allows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            gb_Script = new GroupBox();
            lbl_watermark = new Label();
            Btn_DeleteScript = new Button();
            Btn_Write_to_Database = new Button();
            Btn_Write_To_Device = new Button();
            tb_script_file = new UnifiedTextbox(components);
            Btn_Request_Script = new Button();
            gb_Script.SuspendLayout();
            SuspendLayout();
            // 
            // gb_Script
            // 
            gb_Script.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gb_Script.Controls.Add(lbl_watermark);
            gb_Script.Controls.Add(Btn_DeleteScript);
            gb_Script.Controls.Add(Btn_Write_to_Database);
            gb_Script.Controls.Add(Btn_Write_To_Device);
            gb_Script.Controls.Add(tb_script_file);
            gb_Script.Controls.Add(Btn_Request_Script);
            gb_Script.Location = new Point(3, 3);
            gb_Script.Name = "gb_Script";
            gb_Script.Size = new Size(666, 548);
            gb_Script.TabIndex = 1;
            gb_Script.TabStop = false;
            gb_Script.Text = "Script File Content";
            // 
            // lbl_watermark
            // 
            lbl_watermark.AutoSize = true;
            lbl_watermark.BackColor = SystemColors.Window;
            lbl_watermark.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_watermark.ForeColor = SystemColors.ActiveCaption;
            lbl_watermark.Location = new Point(6, 19);
            lbl_watermark.Name = "lbl_watermark";
            lbl_watermark.Size = new Size(115, 17);
            lbl_watermark.TabIndex = 23;
            lbl_watermark.Text = _noScriptset;
            lbl_watermark.Visible = false;
            // 
            // Btn_DeleteScript
            // 
            Btn_DeleteScript.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_DeleteScript.Location = new Point(496, 517);
            Btn_DeleteScript.Name = "Btn_DeleteScript";
            Btn_DeleteScript.Size = new Size(164, 25);
            Btn_DeleteScript.TabIndex = 22;
            Btn_DeleteScript.Text = "Remove Script from Device";
            Btn_DeleteScript.UseVisualStyleBackColor = true;
            Btn_DeleteScript.Click += Btn_DeleteScript_Click;
            // 
            // Btn_Write_to_Database
            // 
            Btn_Write_to_Database.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Btn_Write_to_Database.Location = new Point(298, 517);
            Btn_Write_to_Database.Name = "Btn_Write_to_Database";
            Btn_Write_to_Database.Size = new Size(160, 25);
            Btn_Write_to_Database.TabIndex = 21;
            Btn_Write_to_Database.Text = "Write Script to Database file";
            Btn_Write_to_Database.UseVisualStyleBackColor = true;
            Btn_Write_to_Database.Visible = false;
            Btn_Write_to_Database.Click += Btn_Write_to_Database_Click;
            // 
            // Btn_Write_To_Device
            // 
            Btn_Write_To_Device.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Btn_Write_To_Device.Location = new Point(152, 517);
            Btn_Write_To_Device.Name = "Btn_Write_To_Device";
            Btn_Write_To_Device.Size = new Size(140, 25);
            Btn_Write_To_Device.TabIndex = 7;
            Btn_Write_To_Device.Text = "Write Script to Device";
            Btn_Write_To_Device.UseVisualStyleBackColor = true;
            Btn_Write_To_Device.Click += Btn_Write_To_Device_Click;
            // 
            // tb_script_file
            // 
            tb_script_file.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tb_script_file.HEXonly = false;
            tb_script_file.IsEmptyAllowed = true;
            tb_script_file.IsPassword = false;
            tb_script_file.IsSpaceAllowed = true;
            tb_script_file.Location = new Point(3, 16);
            tb_script_file.Multiline = true;
            tb_script_file.Name = "tb_script_file";
            tb_script_file.ScrollBars = ScrollBars.Both;
            tb_script_file.ShowToolTip = false;
            tb_script_file.Size = new Size(660, 495);
            tb_script_file.TabIndex = 20;
            tb_script_file.ToolTipText = ". , ; ! \" ' % # $ & ^ ~ @ * : + - = _ / \\ | ( ) [ ] { } < >";
            tb_script_file.ValidateOnTextChanged = false;
            tb_script_file.WordWrap = false;
            // 
            // Btn_Request_Script
            // 
            Btn_Request_Script.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Btn_Request_Script.Location = new Point(6, 517);
            Btn_Request_Script.Name = "Btn_Request_Script";
            Btn_Request_Script.Size = new Size(140, 25);
            Btn_Request_Script.TabIndex = 6;
            Btn_Request_Script.Text = "Read Script from Device";
            Btn_Request_Script.UseVisualStyleBackColor = true;
            Btn_Request_Script.Click += Btn_Request_Script_Click;
            // 
            // TabPage_Scripting
            // 
            AutoScroll = true;
            Controls.Add(gb_Script);
            Name = "TabPage_Scripting";
            Size = new Size(672, 554);
            gb_Script.ResumeLayout(false);
            gb_Script.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
