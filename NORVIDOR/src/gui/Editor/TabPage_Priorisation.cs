/*
 * A Windows Forms tab page for editing the prioritisation settings of a configuration: a priority
 * scheme choice plus two grids that map incoming priority values to queues 0 to 3. The constructor
 * builds the queue value list and the grid editors. The first MyTabPage_Load fills the controls
 * from cfg, hooks change events and prepares master mode. SaveValues writes the controls back into
 * cfg, and in the master editor it also stores the master values. In client-server mode, users
 * without page rights get read-only controls.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace NORVIDOR.gui.Editor
{
    public class TabPage_Priorisation : MyTabPage
    {
        #region Properties

        #region Variablen

        /// <summary>
        /// Maps display text "0" to "3" to byte queue numbers; both grid editors list its texts,
        /// and load and save convert through it.
        /// </summary>
        private readonly ComboBoxValues CbvQueue;

        private readonly Container Components;

        /// <summary>
        ///     Master values.
        /// </summary>
        private readonly RalreTra.Common.MasterConfig.PrioritisationMaster PrioritisationMaster;

        /// <summary>
        /// Scratch field reused while each grid cell is built and placed.
        /// </summary>
        private Cell Cell;

        private SourceGrid.Cells.Editors.ComboBox comboBoxQueueG802P;
        private SourceGrid.Cells.Editors.ComboBox comboBoxQueueGIPv46P;
        private System.Windows.Forms.ComboBox comboBox_Priority_Scheme;

        private FWFGrid gridG802P;

        private FWFGrid gridGIPv46P;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;

        private Label label1;
        private MasterCheckBox master_prioritisation_G802P;

        private MasterCheckBox master_prioritisation_GIPv46P;

        private MasterCheckBox master_prioritisation_Priority_Scheme;

        private ToolTipText ToolTipController;

        #endregion

        #endregion

        #region Init

        public TabPage_Priorisation(ref RalreTra.Controller.Configuration.Cfg cfg,
            ref NorvoNia norvoNia, Editor editorForm,
            ref RalreTra.Common.MasterConfig.PrioritisationMaster prioritisationMaster)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            this.InitializeComponent();

            PrioritisationMaster = prioritisationMaster;

            // Must be filled before the grid init calls below, since their combo editors take its
            // display texts.
            CbvQueue = new ComboBoxValues();
            // Inclusive bound, so four queues, 0 to 3.
            for (int i = 0; i <= 3; i++)
            {
                CbvQueue.Add(i.ToString(), (byte) i);
            }

            InitGridG802P();
            InitGridGiPv46P();
        }

        public override bool MyTabPage_Load()
        {
            // Setup runs only while TabDisplayed is false; the permission check below runs on
            // every load.
            if (!TabDisplayed)
            {
                InitRules();

                try
                {
                    // Any exception while filling shows an error and returns false, so events,
                    // master setup and the base load are skipped.
                    InitValues();
                }
                catch
                {
                    MessageBoxes.ShowError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorCatchSaveInit);
                    return false;
                }

                // Wiring the scheme combo after InitValues keeps its initial SelectedValue
                // assignment from reaching TabPageChanged.
                InitEvents();

                InitMaster();
            }

            if (RalreTra.Controller.Globals.Globals.ClientServer)
            {
                // Editable if the current user has the "PrioritisationCoS" editor page or is an
                // admin; otherwise all controls on the page are disabled.
                bool editable = CommonServiceLocator.ServiceLocator.Current
                    .GetInstance<RalreTra.Common.Interfaces.IApplicationState>().CurrentUser
                    .DeviceEditorPages.Any(d => d.Code == "PrioritisationCoS")
                                || CommonServiceLocator.ServiceLocator.Current
                                    .GetInstance<RalreTra.Application.Controls.ViewModel.User.LoginViewModel
                                    >()
                                    .CurrentUserIsAdmin;

                if (!editable)
                {
                    EnableControlsToUser(Controls, editable);
                }
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// One combo editor is shared by every queue cell of this grid; DropDownList limits input
        /// to the four queue texts, and each change reaches TabPageChanged.
        /// </summary>
        private void InitGridG802P()
        {
            // Queue
            comboBoxQueueG802P = new SourceGrid.Cells.Editors.ComboBox(typeof (string), CbvQueue.getDisplayText(), true)
            {
                EditableMode =
                    SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey |
                    SourceGrid.EditableMode.F2Key
            };
            ((System.Windows.Forms.ComboBox) comboBoxQueueG802P.Control).DropDownStyle = ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.ComboBox) comboBoxQueueG802P.Control).SelectedIndexChanged += TabPageChanged;

            // Two columns, the received priority label and its queue; row 0 holds the headers, so
            // data rows start at 1.
            gridG802P.InitGrid(
                new[]
                {
                    "Received Priorityvalue",
                    "Queue"
                },
                false, new string[] {});
            gridG802P.Selection.EnableMultiSelection = false;
            gridG802P.SelectionMode = SourceGrid.GridSelectionMode.Row;
        }

        /// <summary>
        /// Same editor setup as the 802.1p grid, but this grid has a label column plus eight queue
        /// columns, one per combination of the three lower bits.
        /// </summary>
        private void InitGridGiPv46P()
        {
            // Queue
            comboBoxQueueGIPv46P = new SourceGrid.Cells.Editors.ComboBox(typeof (string), CbvQueue.getDisplayText(), true)
            {
                EditableMode =
                    SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey |
                    SourceGrid.EditableMode.F2Key
            };
            ((System.Windows.Forms.ComboBox) comboBoxQueueGIPv46P.Control).DropDownStyle = ComboBoxStyle.DropDownList;
            ((System.Windows.Forms.ComboBox) comboBoxQueueGIPv46P.Control).SelectedIndexChanged += TabPageChanged;

            string[] headers =
            {
                "Binary value",
                "0/0/0",
                "0/0/1",
                "0/1/0",
                "0/1/1",
                "1/0/0",
                "1/0/1",
                "1/1/0",
                "1/1/1"
            };
            gridGIPv46P.InitGrid(headers, false, new string[] {});
            gridGIPv46P.Selection.EnableMultiSelection = false;
            gridGIPv46P.SelectionMode = SourceGrid.GridSelectionMode.Row;
            // InitValues attaches this controller to every IPv46 cell, so this method must run
            // before it.
            ToolTipController = new ToolTipText();
        }

        private static void InitRules()
        {
        }

        private void InitValues()
        {
            // Priority Scheme
            var priorityScheme = new ComboBoxDataTableObject("Priority_Scheme_Type", ref comboBox_Priority_Scheme);
            priorityScheme.AddValue("Strict", 0);
            priorityScheme.AddValue("Weighted", 1);
            // The two mixed schemes are offered only when IsInBit reports the 512 bit in
            // Global_Cap_7.
            if (RalreTra.Controller.Utils.Checks.IsInBit((uint) cfg.cfg_Cap.Global_Cap_7, 512u))
            {
                priorityScheme.AddValue("Strict for Queue 3 / Weighted for Queues 2,1,0", 2);
                priorityScheme.AddValue(
                    "Strict for Queues 3,2 / Weighted for Queues 1,0", 3);
            }
            // Selection is by value; a stored 2 or 3 matches no item when the mixed schemes were
            // not added.
            comboBox_Priority_Scheme.SelectedValue = cfg.cfg_Ext.Priority_Scheme;

            // Priorization 802.1p
            string[] headersCol0 =
            {
                "0:best-effort",
                "1:background",
                "2:reserved",
                "3:excellent-effort",
                "4:controlled-load",
                "5:video",
                "6:voice",
                "7:network-control"
            };

            // Row j = i + 1 shows priority i; its queue text comes from G802P_Prio[i].
            for (int i = 0; i < 8; i++)
            {
                int j = i + 1;
                gridG802P.Rows.Insert(j);
                Cell = new Cell(headersCol0[i]) {View = gridG802P.ViewRow};
                gridG802P[j, 0] = Cell;
                Cell = new Cell(CbvQueue.getDisplayText(cfg.cfg_All.G802P_Prio[i]), comboBoxQueueG802P) {View = gridG802P.ViewRowComboBoxWhite};
                gridG802P[j, 1] = Cell;
            }

            // Priorization IPv46
            string[] headersCol1 =
            {
                "0/0/0/x/x/x",
                "0/0/1/x/x/x",
                "0/1/0/x/x/x",
                "0/1/1/x/x/x",
                "1/0/0/x/x/x",
                "1/0/1/x/x/x",
                "1/1/0/x/x/x",
                "1/1/1/x/x/x"
            };

            // Counts across all 64 cells, so the cell at row i, column k gets i*8+k; e.g.
            // "0/1/0/x/x/x" (i=2) under "1/0/1" (k=5) shows 21, binary 010101.
            int decimalValue = 0;
            for (int i = 0; i < 8; i++)
            {
                int j = i + 1;
                gridGIPv46P.Rows.Insert(j);
                Cell = new Cell(headersCol1[i]) {View = gridG802P.ViewRow};
                gridGIPv46P[j, 0] = Cell;
                for (int k = 0; k < 8; k++)
                {
                    // GIPv46P[i].Prio[k] holds the queue for upper bits i and lower bits k.
                    Cell = new Cell(CbvQueue.getDisplayText(cfg.cfg_All.GIPv46P[i].Prio[k]), comboBoxQueueGIPv46P)
                    {
                        View = gridGIPv46P.ViewRowComboBoxWhite,
                        ToolTipText = string.Format("Decimal value: {0}", decimalValue++)
                    };
                    Cell.AddController(ToolTipController);
                    gridGIPv46P[j, k + 1] = Cell;
                }
            }
        }

        private void InitEvents()
        {
            comboBox_Priority_Scheme.SelectedIndexChanged += TabPageChanged;
        }

        #endregion

        #region Speichern der Eingabewerte

        public override void SaveValues()
        {
            // Priority Scheme
            if (comboBox_Priority_Scheme.SelectedIndex == 0)
            {
                cfg.cfg_Ext.Priority_Scheme = 0;
            }
            else if (comboBox_Priority_Scheme.SelectedIndex == 1)
            {
                cfg.cfg_Ext.Priority_Scheme = 1;
            }
            else if (comboBox_Priority_Scheme.SelectedIndex == 2)
            {
                cfg.cfg_Ext.Priority_Scheme = 2;
            }
            else if (comboBox_Priority_Scheme.SelectedIndex == 3)
            {
                cfg.cfg_Ext.Priority_Scheme = 3;
            }

            for (int i = 0; i < 8; i++)
            {
                int j = i + 1;
                // The cell value is the display text, converted back to a queue byte through
                // CbvQueue.
                cfg.cfg_All.G802P_Prio[i] = CbvQueue.getValue((string) gridG802P[j, 1].Value);

                // The element is read, changed and written back, which keeps the change in the
                // array even if IPv46Prio_t is a value type.
                RalreTra.Controller.Configuration.IPv46Prio_t prioIPV46 = cfg.cfg_All.GIPv46P[i];
                for (int k = 0; k < 8; k++)
                {
                    prioIPV46.Prio[k] = CbvQueue.getValue((string) gridGIPv46P[j, k + 1].Value);
                }
                cfg.cfg_All.GIPv46P[i] = prioIPV46;
            }

            // Only the master editor stores master values.
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }
        }

        #endregion

        #region Master

        /// <summary>
        /// In the master editor the controls are walked together with PrioritisationMaster; the
        /// designer creates the MasterCheckBoxes hidden.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(Controls, PrioritisationMaster);
            }
        }

        private void SaveMasterValues()
        {
            // Master values are gathered from the controls first, then Save_Values persists them.
            RecursiveSaveMasterValues(Controls, PrioritisationMaster);
            PrioritisationMaster.Save_Values();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes Components when disposing, then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        ///     Erforderliche Methode für die Designerunterstützung.
        ///     Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Priority_Scheme = new System.Windows.Forms.ComboBox();
            this.master_prioritisation_Priority_Scheme = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_prioritisation_G802P = new NORVIDOR.gui.common.MasterCheckBox();
            this.master_prioritisation_GIPv46P = new NORVIDOR.gui.common.MasterCheckBox();
            this.gridG802P = new NORVIDOR.gui.common.FWFGrid();
            this.gridGIPv46P = new NORVIDOR.gui.common.FWFGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Priority Scheme:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Priority_Scheme
            // 
            this.comboBox_Priority_Scheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Priority_Scheme.Location = new System.Drawing.Point(190, 21);
            this.comboBox_Priority_Scheme.Name = "comboBox_Priority_Scheme";
            this.comboBox_Priority_Scheme.Size = new System.Drawing.Size(356, 21);
            this.comboBox_Priority_Scheme.TabIndex = 0;
            // 
            // master_prioritisation_Priority_Scheme
            // 
            this.master_prioritisation_Priority_Scheme.BackColor = System.Drawing.SystemColors.Control;
            this.master_prioritisation_Priority_Scheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_prioritisation_Priority_Scheme.Location = new System.Drawing.Point(6, 19);
            this.master_prioritisation_Priority_Scheme.Name = "master_prioritisation_Priority_Scheme";
            this.master_prioritisation_Priority_Scheme.Size = new System.Drawing.Size(16, 24);
            this.master_prioritisation_Priority_Scheme.TabIndex = 38;
            this.master_prioritisation_Priority_Scheme.UseVisualStyleBackColor = false;
            this.master_prioritisation_Priority_Scheme.Visible = false;
            // 
            // master_prioritisation_G802P
            // 
            this.master_prioritisation_G802P.BackColor = System.Drawing.SystemColors.Control;
            this.master_prioritisation_G802P.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_prioritisation_G802P.Location = new System.Drawing.Point(6, 19);
            this.master_prioritisation_G802P.Name = "master_prioritisation_G802P";
            this.master_prioritisation_G802P.Size = new System.Drawing.Size(16, 24);
            this.master_prioritisation_G802P.TabIndex = 39;
            this.master_prioritisation_G802P.UseVisualStyleBackColor = false;
            this.master_prioritisation_G802P.Visible = false;
            // 
            // master_prioritisation_GIPv46P
            // 
            this.master_prioritisation_GIPv46P.BackColor = System.Drawing.SystemColors.Control;
            this.master_prioritisation_GIPv46P.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_prioritisation_GIPv46P.Location = new System.Drawing.Point(6, 19);
            this.master_prioritisation_GIPv46P.Name = "master_prioritisation_GIPv46P";
            this.master_prioritisation_GIPv46P.Size = new System.Drawing.Size(16, 24);
            this.master_prioritisation_GIPv46P.TabIndex = 40;
            this.master_prioritisation_GIPv46P.UseVisualStyleBackColor = false;
            this.master_prioritisation_GIPv46P.Visible = false;
            // 
            // gridG802P
            // 
            this.gridG802P.DefaultEditCell = false;
            this.gridG802P.Location = new System.Drawing.Point(41, 19);
            this.gridG802P.Name = "gridG802P";
            this.gridG802P.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridG802P.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridG802P.Size = new System.Drawing.Size(505, 182);
            this.gridG802P.SortedColumnName = "";
            this.gridG802P.TabIndex = 41;
            this.gridG802P.TabStop = true;
            this.gridG802P.ToolTipText = "";
            // 
            // gridGIPv46P
            // 
            this.gridGIPv46P.DefaultEditCell = false;
            this.gridGIPv46P.Location = new System.Drawing.Point(41, 24);
            this.gridGIPv46P.Name = "gridGIPv46P";
            this.gridGIPv46P.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridGIPv46P.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridGIPv46P.Size = new System.Drawing.Size(505, 182);
            this.gridGIPv46P.SortedColumnName = "";
            this.gridGIPv46P.TabIndex = 81;
            this.gridGIPv46P.TabStop = true;
            this.gridGIPv46P.ToolTipText = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridG802P);
            this.groupBox1.Controls.Add(this.master_prioritisation_G802P);
            this.groupBox1.Location = new System.Drawing.Point(8, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 215);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Priority Setup: 802.1p";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridGIPv46P);
            this.groupBox2.Controls.Add(this.master_prioritisation_GIPv46P);
            this.groupBox2.Location = new System.Drawing.Point(8, 292);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(570, 215);
            this.groupBox2.TabIndex = 84;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Priority Setup: IPv4-DSCP-DIFFSERV / IPv4-TOS / IPv6-TRAFFIC-CLASS";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.master_prioritisation_Priority_Scheme);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.comboBox_Priority_Scheme);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(570, 57);
            this.groupBox3.TabIndex = 85;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Prioritisation Global Setup";
            // 
            // TabPage_Priorisation
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TabPage_Priorisation";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(594, 630);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
