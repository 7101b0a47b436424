/*
 * Provides the editor tab for link aggregation: a global enable checkbox, a protocol timeout
 * choice and a grid of eight LAG rows, each with a mode, a name of up to 15 characters and up to
 * four member ports. MyTabPage_Load builds the mode list and grid once, then fills the controls
 * from cfg.cfg_Ext and cfg.cfg_Ext_2, and SaveValues writes the checkbox, combobox and every grid
 * row back into the same structures. The Edit and Delete row buttons work on cfg directly: Delete
 * clears a row's member ports in cfg at once, and Edit computes free ports from cfg, opens a
 * port-selection dialog and then calls SaveValues so cfg matches the grid before the next edit.
 * Grid row N (1 to 8) maps to cfg array index N-1 because row 0 is the header. RefreshState,
 * registered as the base page's refresh delegate, shows and blinks the error labels when the
 * device reports a link aggregation configuration error.
 */
namespace NORVIDOR.gui.Editor
{
    using NORVIDOR.common;
    using NORVIDOR.gui.common;
    using NORVIDOR.gui.Editor.subs;
    using RalreTra.Common;
    using RalreTra.Common.MasterConfig;
    using RalreTra.Controller.Configuration;
    using RalreTra.Controller.Globals;
    using RalreTra.Controller.Resources;
    using RalreTra.Controller.Utils;
    using RalreTra.Domain.Domain.UserDomain;
    using SourceGrid;
    using SourceGrid.Cells;
    using SourceGrid.Cells.Controllers;
    using SourceGrid.Cells.Editors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public class TabPage_Link_Aggregation : MyTabPage
    {
        /// <summary>
        /// Click controllers shared by every Edit and Delete button cell; they are created in
        /// InitGrid, which must run before InitLinkAggregationGridValues attaches them to each row.
        /// </summary>
        private SourceGrid.Cells.Controllers.Button ButtonEditRowClickEvent;
        private SourceGrid.Cells.Controllers.Button ButtonDeleteRowClickEvent;
        /// <summary>
        /// True when the device lacks the link aggregation capability bit; set once in the
        /// constructor, it disables the controls, skips loading and saving values, and hides the
        /// error labels.
        /// </summary>
        private readonly bool TabDisabled;
        /// <summary>
        /// Maps mode display text to the byte stored in LINK_AGGR_u8LagMode (Deleted 0, Static 1,
        /// LACP 2, Disabled 3); filled in InitGrid.
        /// </summary>
        private ComboBoxValues CbvModes;
        private SourceGrid.Cells.Editors.ComboBox ComboBoxMode;
        private TabPageChangedController tabPageChangedController;
        /// <summary>
        /// Header texts in ColumnOrder order; "Edit" sits at index 7, which ColumnOrder names
        /// Member_Ports.
        /// </summary>
        private readonly string[] ColumnsNames = new string[] { "LAG-ID", "Mode", "Name (0...15 chars)", "Member Port 1", "Member Port 2", "Member Port 3", "Member Port 4", "Edit", "Delete" };
        /// <summary>
        /// Fill counters for ports_available and lag_id_ports inside CellButtonEditRowStateClick;
        /// they are reset to 0 at its end so the next click fills from index 0.
        /// </summary>
        private int ct_available_ports;
        private int lag_ports;
        /// <summary>
        /// Scratch lists for the port dialog: ports in no LAG, and ports of the row being edited,
        /// each as text "N (name)"; sized for port numbers below 20 and four member slots.
        /// </summary>
        private string[] ports_available = new string[20];
        private string[] lag_id_ports = new string[4];
        /// <summary>
        /// Master-config holder from the editor; it is reset when the tab is disabled and saved
        /// from the master checkboxes in master mode.
        /// </summary>
        private readonly LinkAggregationMaster Master;
        private readonly TickBlinking TickBlinking;
        private readonly TickBlinking TickBlinking2;
        private IContainer components;
        private GroupBox groupBox_Global_Setup;
        private HelpProvider helpProvider1;
        private Label lb_global_mode;
        private System.Windows.Forms.CheckBox checkBox_Global_Mode;
        private GroupBox groupBox1;
        private FWFGrid gridLinkAggregation;
        private System.Windows.Forms.Button button1;
        private MasterCheckBox master_LAG_Global;
        private MasterCheckBox master_LAG_Instances;
        private Label label_errorstate;
        private Label label_errorstate2;
        private Label lbl_Link_Aggr_Timeout;
        private System.Windows.Forms.ComboBox comboBox_Link_Link_Aggr_Timeout;
        private MasterCheckBox master_LAG_Timeout;

        public TabPage_Link_Aggregation(
            ref RalreTra.Controller.Configuration.Cfg cfg,
            ref NORVIDOR.common.NorvoNia norvoNia,
            Editor editorForm,
            ref LinkAggregationMaster master) 
            : base(editorForm, ref cfg, ref norvoNia)
        {

            InitializeComponent();

            Master = master;

            // The tab is disabled unless Global_Cap_10 has the link aggregation bit set.
            TabDisabled = !Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, (uint)FWF_Global_Cap_0a.GLOBAL_CAP_10_LINK_AGGREGATION);

            // The base page calls RefreshState with device state responses.
            base.delegateRefreshState = RefreshState;
            TickBlinking = new TickBlinking();
            TickBlinking.Label2Blink = label_errorstate;
            TickBlinking2 = new TickBlinking();
            TickBlinking2.Label2Blink = label_errorstate2;
            tabPageChangedController = new TabPageChangedController(this);
            // A disabled tab never loads values, so the master holder is reset instead; SaveValues
            // still saves master values in master mode before its TabDisabled return.
            if (TabDisabled)
            {
                ((RalreTra.Common.MasterConfig.Master)master).Reset_Values();
            }
        }

        /// <summary>
        /// Column indexes into gridLinkAggregation; Member_Ports is the Edit button column, not a
        /// port value.
        /// </summary>
        public enum ColumnOrder : int
        {
            ID = 0,
            Mode = 1,
            Name = 2,
            Member_Ports_1 = 3,
            Member_Ports_2 = 4,
            Member_Ports_3 = 5,
            Member_Ports_4 = 6,
            Member_Ports = 7,
            Delete = 8
        }
        public override bool MyTabPage_Load()
        {
            groupBox_Global_Setup.Enabled = !TabDisabled;
            groupBox1.Enabled = !TabDisabled;
            button1.Enabled = !TabDisabled;
            lb_global_mode.Enabled = !TabDisabled;
            if (!TabDisplayed)
            {
                // Setup runs only while TabDisplayed is false, but the Enabled lines above run on
                // every call. InitGrid must precede InitLinkAggregationGridValues because it
                // creates CbvModes, ComboBoxMode and the button controllers the rows use.
                InitRules();
                InitGrid();
                if (!TabDisabled)
                {
                    // A failure reading cfg shows an error and returns false, so InitEvents,
                    // InitMaster and the base load are skipped.
                    try
                    {
                        InitValues();
                        InitLinkAggregationGridValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }
                    InitEvents();
                    InitMaster();
                }
            }

            // In client-server mode the page stays editable only if the current user has the
            // LinkAggregation editor page or is an admin; otherwise the controls under the page
            // are disabled.
            if (Globals.ClientServer)
            {
                bool bSet = (from d in CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Common.Interfaces.IApplicationState>().CurrentUser.DeviceEditorPages where d.Code == "LinkAggregation" select d).Any() || CommonServiceLocator.ServiceLocator.Current.GetInstance<RalreTra.Application.Controls.ViewModel.User.LoginViewModel>().CurrentUserIsAdmin;
                if (!bSet)
                {
                    this.EnableControlsToUser(this.Controls, bSet);
                }
            }

            return base.MyTabPage_Load();
        }

        /// <summary>
        /// Rebuilds eight grid rows (1 to 8) from cfg.cfg_Ext, row N showing LAG index N-1. A
        /// member slot holds a port number, 0 meaning empty; a non-zero port p is shown as "p
        /// (name)" from Port_Name_Cap[p], the text SaveValues parses back, e.g. port 12 named X
        /// becomes "12 (X)".
        /// </summary>
        private void InitLinkAggregationGridValues()
        {
            gridLinkAggregation.RemoveAllRows();
            gridLinkAggregation.Rows.InsertRange(1, 8);
            for (int i = 0; i < 8; i++)
            {
                int iRow = i + 1;

                // LAG-ID
                SourceGrid.Cells.Cell cell_Dummy = new Cell(i);
                // Stripes the rows: even rows get ViewRow, odd rows ViewRowAlternate.
                cell_Dummy.View = iRow % 2 == 0 ? gridLinkAggregation.ViewRow : gridLinkAggregation.ViewRowAlternate;
                gridLinkAggregation[iRow, (int)ColumnOrder.ID] = cell_Dummy;
                gridLinkAggregation[iRow, (int)ColumnOrder.ID].AddController(tabPageChangedController);
                // The ID column shows 1 to 8, one more than the cfg index.
                gridLinkAggregation[iRow, (int)ColumnOrder.ID].Value = iRow.ToString();

                // Mode
                cell_Dummy = new SourceGrid.Cells.Cell(CbvModes.getDisplayText(cfg.cfg_Ext.LINK_AGGR_u8LagMode[i]), ComboBoxMode);
                cell_Dummy.View = gridLinkAggregation.ViewRowComboBoxWhite;
                // The mode byte is shown as CbvModes text; a committed change in the shared
                // ComboBoxMode editor marks the tab as changed.
                cell_Dummy.Editor.Validating += new SourceGrid.ValidatingCellEventHandler(ModeValueChanged);
                gridLinkAggregation[iRow, (int)ColumnOrder.Mode] = cell_Dummy;

                // Name
                cell_Dummy = new Cell(Converter.CharArr2String(cfg.cfg_Ext.LINK_AGGR_stLagDescr_t[i].Descr), typeof(System.String));
                cell_Dummy.View = gridLinkAggregation.ViewCellWhite;
                // Name edits go through NameValueChanged, which can cancel them.
                cell_Dummy.Editor.Validating += new SourceGrid.ValidatingCellEventHandler(NameValueChanged);
                cell_Dummy.AddController(tabPageChangedController);
                gridLinkAggregation[iRow, (int)ColumnOrder.Name] = cell_Dummy;

                //Port 1
                if (cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[0] != 0)
                {
                    int port_nr_1 = cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[0];
                    cell_Dummy = new Cell((port_nr_1.ToString() + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[port_nr_1].Name) + ")"), typeof(System.String));
                }
                else
                {
                    cell_Dummy = new Cell("", typeof(System.String));
                }
                // Member port cells are read-only; they change only through the Edit dialog or the
                // Delete button.
                cell_Dummy.View = gridLinkAggregation.ViewCellWhite;
                cell_Dummy.Editor.EnableEdit = false;
                gridLinkAggregation[iRow, (int)ColumnOrder.Member_Ports_1] = cell_Dummy;

                //Port 2
                if (cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[1] != 0)
                {
                    int port_nr_2 = cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[1];
                    cell_Dummy = new Cell((port_nr_2.ToString() + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[port_nr_2].Name) + ")"), typeof(System.String));
                }
                else
                {
                    cell_Dummy = new Cell("", typeof(System.String));
                }
                cell_Dummy.View = gridLinkAggregation.ViewCellWhite;
                cell_Dummy.Editor.EnableEdit = false;
                gridLinkAggregation[iRow, (int)ColumnOrder.Member_Ports_2] = cell_Dummy;

                //Port 3
                if (cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[2] != 0)
                {
                    int port_nr_3 = cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[2];
                    cell_Dummy = new Cell((port_nr_3.ToString() + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[port_nr_3].Name) + ")"), typeof(System.String));
                }
                else
                {
                    cell_Dummy = new Cell("", typeof(System.String));
                }
                cell_Dummy.View = gridLinkAggregation.ViewCellWhite;
                cell_Dummy.Editor.EnableEdit = false;
                gridLinkAggregation[iRow, (int)ColumnOrder.Member_Ports_3] = cell_Dummy;

                //Port 4
                if (cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[3] != 0)
                {
                    int port_nr_4 = cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i].LINK_AGGR_au8LagMemberPorts[3];
                    cell_Dummy = new Cell((port_nr_4.ToString() + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[port_nr_4].Name) + ")"), typeof(System.String));
                }
                else
                {
                    cell_Dummy = new Cell("", typeof(System.String));
                }
                cell_Dummy.View = gridLinkAggregation.ViewCellWhite;
                cell_Dummy.Editor.EnableEdit = false;
                gridLinkAggregation[iRow, (int)ColumnOrder.Member_Ports_4] = cell_Dummy;

                //Edit Member Port Button
                {
                    SourceGrid.Cells.Button cd;
                    cd = new SourceGrid.Cells.Button("Edit Member Ports");
                    cd.View = new SourceGrid.Cells.Views.Button();

                    // Every row's button shares this controller; the handler finds the row from
                    // the CellContext position.
                    cd.Controller.AddController(ButtonEditRowClickEvent);

                    gridLinkAggregation[iRow, (int)ColumnOrder.Member_Ports] = cd;
                }

                //Delete LAG Button
                {
                    SourceGrid.Cells.Button cd;
                    cd = new SourceGrid.Cells.Button("Delete LAG");
                    cd.View = new SourceGrid.Cells.Views.Button();

                    cd.Controller.AddController(ButtonDeleteRowClickEvent);

                    gridLinkAggregation[iRow, (int)ColumnOrder.Delete] = cd;
                }
            }
        }

        /// <summary>
        /// Clears one LAG: empties its four port cells and name, resets the mode cell to value 0
        /// (Deleted), and zeroes its four member ports in cfg at once, so a later Edit click on any
        /// row treats those ports as free even before SaveValues runs.
        /// </summary>
        private void CellButtonDeleteRowClick(object sender, EventArgs e)
        {
            SourceGrid.CellContext cellContext = (SourceGrid.CellContext)sender;
            // Grid row; the cfg index is row - 1 because row 0 is the header, so row 3 clears cfg
            // index 2.
            int uiSrcRowNr = cellContext.Position.Row;
            gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_1].Value = "";
            gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_2].Value = "";
            gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_3].Value = "";
            gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_4].Value = "";

            LINK_AGGR_au8LagMemberPorts_t my_member_port;
            my_member_port = cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[uiSrcRowNr - 1];
            my_member_port.LINK_AGGR_au8LagMemberPorts[0] = 0;
            my_member_port.LINK_AGGR_au8LagMemberPorts[1] = 0;
            my_member_port.LINK_AGGR_au8LagMemberPorts[2] = 0;
            my_member_port.LINK_AGGR_au8LagMemberPorts[3] = 0;
            cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[uiSrcRowNr - 1] = my_member_port;
            // The mode is reset by replacing the cell with a new combo cell showing the display
            // text of value 0.
            SourceGrid.Cells.Cell cell_Dummy = new SourceGrid.Cells.Cell(CbvModes.getDisplayText(0), ComboBoxMode);
            cell_Dummy.View = gridLinkAggregation.ViewRowComboBoxWhite;
            gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Mode] = cell_Dummy;

            gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Name].Value = "";

            // Redraws, then flags the tab as changed so the cleared row is saved.
            gridLinkAggregation.RefreshGrid();
            TabPageChanged(sender, e);
        }

        /// <summary>
        /// Scans ports 1 to 19 against cfg: ports in no LAG with a non-empty capability name go to
        /// ports_available, and ports of the clicked row go to lag_id_ports; ports of other LAGs
        /// appear in neither list. When the dialog reports a change, its four member ports replace
        /// the row's port cells and SaveValues writes them to cfg at once.
        /// </summary>
        private void CellButtonEditRowStateClick(object sender, EventArgs e)
        {
            int col_nr;
            //reset of port array
            for (col_nr = 0; col_nr < 20; col_nr++)
            {
                ports_available[col_nr] = null;
            }
            lag_id_ports = new string[4];
            // Port 0 marks an empty member slot, so the scan starts at 1.
            for (int i = 1; i < 20; i++)
            {
                // Stays true only when port i is in none of the eight LAGs' four slots; e.g. if
                // LAG index 2 holds port 5, it becomes false for i = 5.
                bool used_port = true;
                for (int k = 0; k < 8; k++)
                {
                    if (i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[k].LINK_AGGR_au8LagMemberPorts[0] || i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[k].LINK_AGGR_au8LagMemberPorts[1] || i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[k].LINK_AGGR_au8LagMemberPorts[2] || i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[k].LINK_AGGR_au8LagMemberPorts[3])
                    {
                        used_port = false;
                    }
                }
                if (used_port == true)
                {
                    // Ports with an empty or null name are left out of the free list.
                    if (Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name) != "" && Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name) != null)
                    {
                        ports_available[ct_available_ports] = i + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name) + ")";
                        ct_available_ports++;
                    }
                }
                else
                {
                    // A port already in some LAG is offered as a current member only if it belongs
                    // to the clicked row (cfg index row - 1).
                    if (i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[((CellContext)sender).Position.Row - 1].LINK_AGGR_au8LagMemberPorts[0] || i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[((CellContext)sender).Position.Row - 1].LINK_AGGR_au8LagMemberPorts[1] || i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[((CellContext)sender).Position.Row - 1].LINK_AGGR_au8LagMemberPorts[2] || i == cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[((CellContext)sender).Position.Row - 1].LINK_AGGR_au8LagMemberPorts[3])
                    {
                        lag_id_ports[lag_ports] = i + " (" + Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name) + ")";
                        lag_ports++;
                    }
                }
            }
            int uiSrcRowNr = ((SourceGrid.CellContext)sender).Position.Row;
            Link_Agg_Port_Selection frmGui = new Link_Agg_Port_Selection(ports_available, lag_id_ports, uiSrcRowNr);
            frmGui.ShowDialog();
            // Nothing is written back when the dialog reports no change.
            if (frmGui.settings_changed == true)
            {
                gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_1].Value = frmGui.lag_id_ports[0];
                gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_2].Value = frmGui.lag_id_ports[1];
                gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_3].Value = frmGui.lag_id_ports[2];
                gridLinkAggregation[uiSrcRowNr, (int)ColumnOrder.Member_Ports_4].Value = frmGui.lag_id_ports[3];
                gridLinkAggregation.RefreshGrid();
                TabPageChanged(sender, e);
                // Saving at once makes cfg match the grid, which the next Edit or Delete reads.
                SaveValues();
            }
            // The counters are fields, so they must return to 0 for the next click to fill from
            // index 0.
            ct_available_ports = 0;
            lag_ports = 0;
        }

        /// <summary>
        /// Checks the global box only when the stored mode is exactly 1. It then binds the timeout
        /// combobox to a Text/Value table whose Slow and Fast rows are added only when
        /// Global_Cap_12 has the timeout bit; without it the list stays empty, as InitRules also
        /// disables the box.
        /// </summary>
        private void InitValues()
        {
            checkBox_Global_Mode.Checked = cfg.cfg_Ext.LINK_AGGR_u8GlobalMode == 1 ? true : false;
            DataTable dtData = new DataTable("Link_Setup_Port_Admin_State");
            dtData.Columns.Add("Text");
            dtData.Columns.Add("Value", typeof(byte));
            comboBox_Link_Link_Aggr_Timeout.DataSource = dtData;
            comboBox_Link_Link_Aggr_Timeout.DisplayMember = "Text";
            comboBox_Link_Link_Aggr_Timeout.ValueMember = "Value";
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, (uint)FWF_Global_Cap_0c.GLOBAL_CAP_12_LINK_AGGREGATION_TIMEOUT))
            {
                dtData.Rows.Add(new object[] { "Slow (Timeout 30 sec.)", (byte)Cfg_Ext_2.LINK_AGGR_timeout_Value.Slow });
                dtData.Rows.Add(new object[] { "Fast (Timeout 1 sec.)", (byte)Cfg_Ext_2.LINK_AGGR_timeout_Value.Fast });
                // Any exception from selecting the stored timeout is swallowed, leaving whatever
                // selection the box has.
                try
                {
                    comboBox_Link_Link_Aggr_Timeout.SelectedValue = cfg.cfg_Ext_2.LINK_AGGR_timeout;
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Enables the timeout choice only when the device reports the timeout capability;
        /// SaveValues writes the timeout only while the box is enabled.
        /// </summary>
        private void InitRules()
        {
            comboBox_Link_Link_Aggr_Timeout.Enabled = Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, (uint)FWF_Global_Cap_0c.GLOBAL_CAP_12_LINK_AGGREGATION_TIMEOUT);
        }

        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
        }

        /// <summary>
        /// Master controls are set up only for the Master editor type; Normal returns early and
        /// other types do nothing.
        /// </summary>
        private void InitMaster()
        {
            if (EditorType == Editor.EditorTypeValues.Normal)
                return;
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                RecursiveInitMaster(this.Controls, Master);
            }
        }

        /// <summary>
        /// Collects the master checkbox states from the child controls into Master, then persists
        /// them.
        /// </summary>
        private void SaveMasterValues()
        {
            RecursiveSaveMasterValues(this.Controls, Master);
            ((RalreTra.Common.MasterConfig.Master)Master).Save_Values();
        }

        /// <summary>
        /// Writes the page back into cfg. Master values are saved first, even for a disabled tab;
        /// everything after the TabDisabled check runs only when link aggregation is supported.
        /// </summary>
        public override void SaveValues()
        {
            if (this.EditorType == Editor.EditorTypeValues.Master)
            {
                SaveMasterValues();
            }

            if (TabDisabled)
                return;

            if (checkBox_Global_Mode.Checked) 
            {
                cfg.cfg_Ext.LINK_AGGR_u8GlobalMode = 0x01;
            } 
            else 
            {
                cfg.cfg_Ext.LINK_AGGR_u8GlobalMode = 0x00;
            }
            // The timeout is written only when the box is enabled and has a selection, so an
            // unsupported device keeps its stored value.
            if (comboBox_Link_Link_Aggr_Timeout.Enabled && comboBox_Link_Link_Aggr_Timeout.SelectedValue != null)
                cfg.cfg_Ext_2.LINK_AGGR_timeout = (byte)comboBox_Link_Link_Aggr_Timeout.SelectedValue;

            // Grid rows 1 to 8 map to cfg indexes 0 to 7.
            for (int i = 1; i <= 8; i++)
            {
                LINK_AGGR_stLagDescr_t my_link_name;
                my_link_name = cfg.cfg_Ext.LINK_AGGR_stLagDescr_t[i - 1];
                // The name text becomes a char array with limit 15, the same maximum
                // NameValueChanged enforces.
                my_link_name.Descr = Converter.String2Char(((object)gridLinkAggregation[i, (int)ColumnOrder.Name].Value).ToString(), 15);
                cfg.cfg_Ext.LINK_AGGR_stLagDescr_t[i - 1] = my_link_name;
                // The shown mode text is mapped back to its byte through CbvModes.
                cfg.cfg_Ext.LINK_AGGR_u8LagMode[i - 1] = CbvModes.getValue(((object)gridLinkAggregation[i, (int)ColumnOrder.Mode].Value).ToString());
                LINK_AGGR_au8LagMemberPorts_t my_member_port;
                my_member_port = cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i - 1];
                string lag_port_id1 = ((object)gridLinkAggregation[i, (int)ColumnOrder.Member_Ports_1].Value).ToString();
                string lag_port_id2 = ((object)gridLinkAggregation[i, (int)ColumnOrder.Member_Ports_2].Value).ToString();
                string lag_port_id3 = ((object)gridLinkAggregation[i, (int)ColumnOrder.Member_Ports_3].Value).ToString();
                string lag_port_id4 = ((object)gridLinkAggregation[i, (int)ColumnOrder.Member_Ports_4].Value).ToString();
                // A port cell holds "" or "N (name)", and the first two characters are parsed as
                // the port number: "12 (X)" gives "12", so 12, and "3 (X)" gives "3 ", which
                // Int32.TryParse accepts with trailing whitespace, so 3. An empty cell leaves 0,
                // an empty slot.
                int port1 = 0; int port2 = 0; int port3 = 0; int port4 = 0;
                if (lag_port_id1 != "") { int port_check = 0; if (Int32.TryParse((lag_port_id1[0].ToString() + lag_port_id1[1].ToString()), out port_check)) { port1 = port_check; } else { port1 = Convert.ToInt32(lag_port_id1[0].ToString()); } }
                if (lag_port_id2 != "") { int port_check = 0; if (Int32.TryParse((lag_port_id2[0].ToString() + lag_port_id2[1].ToString()), out port_check)) { port2 = port_check; } else { port2 = Convert.ToInt32(lag_port_id2[0].ToString()); } }
                if (lag_port_id3 != "") { int port_check = 0; if (Int32.TryParse((lag_port_id3[0].ToString() + lag_port_id3[1].ToString()), out port_check)) { port3 = port_check; } else { port3 = Convert.ToInt32(lag_port_id1[0].ToString()); } }
                if (lag_port_id4 != "") { int port_check = 0; if (Int32.TryParse((lag_port_id4[0].ToString() + lag_port_id4[1].ToString()), out port_check)) { port4 = port_check; } else { port4 = Convert.ToInt32(lag_port_id1[0].ToString()); } }
                // Port numbers are stored as bytes in this LAG's four member slots.
                my_member_port.LINK_AGGR_au8LagMemberPorts[0] = (byte)port1;
                my_member_port.LINK_AGGR_au8LagMemberPorts[1] = (byte)port2;
                my_member_port.LINK_AGGR_au8LagMemberPorts[2] = (byte)port3;
                my_member_port.LINK_AGGR_au8LagMemberPorts[3] = (byte)port4;
                cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts[i - 1] = my_member_port;
            }
        }

        /// <summary>
        /// Sets up the mode list, the shared mode editor and the Edit/Delete controllers, then the
        /// grid headers; InitLinkAggregationGridValues uses all of them, so this must run first.
        /// </summary>
        private void InitGrid()
        {

            CbvModes = new ComboBoxValues();
            CbvModes.Add("Deleted", 0);
            CbvModes.Add("Static", 1);
            CbvModes.Add("LACP", 2);
            CbvModes.Add("Disabled", 3);

            // One combobox editor is shared by all eight mode cells, and DropDownList limits input
            // to the four listed modes.
            ComboBoxMode = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvModes.getDisplayText(), true);
            ComboBoxMode.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.F2Key;
            ((System.Windows.Forms.ComboBox)ComboBoxMode.Control).DropDownStyle = ComboBoxStyle.DropDownList;

            //Button Command (Edit Member Ports)
            this.ButtonEditRowClickEvent = new SourceGrid.Cells.Controllers.Button();
            this.ButtonEditRowClickEvent.Executed += new System.EventHandler(this.CellButtonEditRowStateClick);

            //Button Command (Delete LAG)
            this.ButtonDeleteRowClickEvent = new SourceGrid.Cells.Controllers.Button();
            this.ButtonDeleteRowClickEvent.Executed += new System.EventHandler(this.CellButtonDeleteRowClick);

            gridLinkAggregation.InitGrid(ColumnsNames, false);
            gridLinkAggregation.SelectionMode = SourceGrid.GridSelectionMode.Row;
            gridLinkAggregation.Selection.EnableMultiSelection = false;
            gridLinkAggregation.Rows[0].Height = 29;

        }

        /// <summary>
        /// Opens the State dialog, set up with the link aggregation state request and response
        /// types and the page's IP address.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            State frmGui = new State(ref cfg, ipAddress4Net, ref norvoNia);
            frmGui.Title = "Link Aggregation";
            frmGui.RequestType = UDP_Request.request_type_Type.UDP_REQUEST_TYPE_GET_LINK_AGGREGATION_STATE;
            frmGui.ResponseType = UDP_Request.response_type_Type.UDP_RESPONSE_TYPE_STATE_LINK_AGGREGATION;
            frmGui.ShowDialog();
        }

        /// <summary>
        /// A new LAG name must pass Checks.AllowedChars and be at most 15 characters. Each failure
        /// cancels the edit, clears bEditorValuesValid and shows its own prompt, and both checks
        /// run, so a long name with bad characters shows two prompts. The flag is set true first so
        /// a valid entry clears an earlier failure.
        /// </summary>
        private void NameValueChanged(object sender, SourceGrid.ValidatingCellEventArgs e)
        {
            bEditorValuesValid = true;
            string sName = ((object)e.NewValue).ToString();
            if (Checks.AllowedChars(sName, true, true) == false)
            {
                e.Cancel = true;
                bEditorValuesValid = false;
                EntryErrorPrompt.ShowDialog(true, false);
            }
            if (sName.Length > 15)
            {
                e.Cancel = true;
                bEditorValuesValid = false;
                MessageBoxes.ShowEntryError("Wrong value: Max. 15 chars allowed");
            }
        }

        /// <summary>
        /// Any committed mode choice marks the tab as changed.
        /// </summary>
        private void ModeValueChanged(object sender, EventArgs e)
        {
            TabPageChanged(sender, e);
        }

        /// <summary>
        /// Shows and blinks both error labels while status_flags of the first response has the link
        /// aggregation config error bit. With the tab disabled, a null list or a null first
        /// response, the labels are hidden and blinking is left as it was.
        /// </summary>
        void RefreshState(List<object> responses)
        {
            bool bResponses = (responses != null && responses[0] != null);
            if (TabDisabled || bResponses == false)
            {
                label_errorstate.Visible = false;
                label_errorstate2.Visible = false;
                return;
            }
            UDP_Response_State ResponseState_0 = (UDP_Response_State)responses[0];
            UDP_Response_State_2_t ResponseState_1;
            if (responses.Count > 1 && responses[1] != null)
                ResponseState_1 = (UDP_Response_State_2_t)responses[1];

            bool bError = Checks.IsInBit(ResponseState_0.status_flags, (uint)Status_flags.STATUS_LINK_AGGREGATION_CONFIG_ERROR);
            label_errorstate.Visible = bError;
            label_errorstate2.Visible = bError;
            TickBlinking.EnableBlinking = bError;
            TickBlinking2.EnableBlinking = bError;
        }

        /// <summary>
        /// Releases the components container before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the global setup group (enable checkbox, timeout combobox), the group grid, the
        /// state button and two error labels. The master checkboxes and error labels start hidden;
        /// RefreshState toggles the error labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Global_Setup = new System.Windows.Forms.GroupBox();
            this.master_LAG_Timeout = new NORVIDOR.gui.common.MasterCheckBox();
            this.comboBox_Link_Link_Aggr_Timeout = new System.Windows.Forms.ComboBox();
            this.lbl_Link_Aggr_Timeout = new System.Windows.Forms.Label();
            this.master_LAG_Instances = new NORVIDOR.gui.common.MasterCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gridLinkAggregation = new NORVIDOR.gui.common.FWFGrid();
            this.master_LAG_Global = new NORVIDOR.gui.common.MasterCheckBox();
            this.checkBox_Global_Mode = new System.Windows.Forms.CheckBox();
            this.lb_global_mode = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.label_errorstate = new System.Windows.Forms.Label();
            this.label_errorstate2 = new System.Windows.Forms.Label();
            this.groupBox_Global_Setup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Global_Setup
            // 
            this.groupBox_Global_Setup.Controls.Add(this.lbl_Link_Aggr_Timeout);
            this.groupBox_Global_Setup.Controls.Add(this.comboBox_Link_Link_Aggr_Timeout);
            this.groupBox_Global_Setup.Controls.Add(this.master_LAG_Timeout);
            this.groupBox_Global_Setup.Controls.Add(this.master_LAG_Global);
            this.groupBox_Global_Setup.Controls.Add(this.checkBox_Global_Mode);
            this.groupBox_Global_Setup.Controls.Add(this.lb_global_mode);
            this.groupBox_Global_Setup.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Global_Setup.Name = "groupBox_Global_Setup";
            this.groupBox_Global_Setup.Size = new System.Drawing.Size(834, 89);
            this.groupBox_Global_Setup.TabIndex = 33;
            this.groupBox_Global_Setup.TabStop = false;
            this.groupBox_Global_Setup.Text = "Link Aggregation - Global Setup";
            // 
            // master_LAG_Timeout
            // 
            this.master_LAG_Timeout.BackColor = System.Drawing.SystemColors.Control;
            this.master_LAG_Timeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_LAG_Timeout.Location = new System.Drawing.Point(18, 50);
            this.master_LAG_Timeout.Name = "master_LAG_Timeout";
            this.master_LAG_Timeout.Size = new System.Drawing.Size(16, 24);
            this.master_LAG_Timeout.TabIndex = 42;
            this.master_LAG_Timeout.UseVisualStyleBackColor = false;
            this.master_LAG_Timeout.Visible = false;
            // 
            // comboBox_Link_Link_Aggr_Timeout
            // 
            this.comboBox_Link_Link_Aggr_Timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Link_Link_Aggr_Timeout.Location = new System.Drawing.Point(226, 53);
            this.comboBox_Link_Link_Aggr_Timeout.Name = "comboBox_Link_Link_Aggr_Timeout";
            this.comboBox_Link_Link_Aggr_Timeout.Size = new System.Drawing.Size(195, 21);
            this.comboBox_Link_Link_Aggr_Timeout.TabIndex = 43;
            // 
            // lbl_Link_Aggr_Timeout
            // 
            this.lbl_Link_Aggr_Timeout.AutoSize = true;
            this.lbl_Link_Aggr_Timeout.Location = new System.Drawing.Point(40, 56);
            this.lbl_Link_Aggr_Timeout.Name = "lbl_Link_Aggr_Timeout";
            this.lbl_Link_Aggr_Timeout.Size = new System.Drawing.Size(166, 13);
            this.lbl_Link_Aggr_Timeout.TabIndex = 44;
            this.lbl_Link_Aggr_Timeout.Text = "Link Aggregation Protocol timeout";
            // 
            // master_LAG_Instances
            // 
            this.master_LAG_Instances.BackColor = System.Drawing.SystemColors.Control;
            this.master_LAG_Instances.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_LAG_Instances.Location = new System.Drawing.Point(18, 30);
            this.master_LAG_Instances.Name = "master_LAG_Instances";
            this.master_LAG_Instances.Size = new System.Drawing.Size(16, 24);
            this.master_LAG_Instances.TabIndex = 39;
            this.master_LAG_Instances.UseVisualStyleBackColor = false;
            this.master_LAG_Instances.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.master_LAG_Instances);
            this.groupBox1.Controls.Add(this.gridLinkAggregation);
            this.groupBox1.Location = new System.Drawing.Point(8, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(834, 271);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Link Aggregation - Group Setup";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(51, 380);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(165, 23);
            this.button1.TabIndex = 37;
            this.button1.Text = "Show Link Aggregation State";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gridLinkAggregation
            // 
            this.gridLinkAggregation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gridLinkAggregation.DefaultEditCell = false;
            this.gridLinkAggregation.Location = new System.Drawing.Point(43, 30);
            this.gridLinkAggregation.Name = "gridLinkAggregation";
            this.gridLinkAggregation.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridLinkAggregation.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridLinkAggregation.Size = new System.Drawing.Size(755, 232);
            this.gridLinkAggregation.SortedColumnName = "";
            this.gridLinkAggregation.TabIndex = 37;
            this.gridLinkAggregation.TabStop = true;
            this.gridLinkAggregation.ToolTipText = "";
            // 
            // master_LAG_Global
            // 
            this.master_LAG_Global.BackColor = System.Drawing.SystemColors.Control;
            this.master_LAG_Global.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.master_LAG_Global.Location = new System.Drawing.Point(18, 20);
            this.master_LAG_Global.Name = "master_LAG_Global";
            this.master_LAG_Global.Size = new System.Drawing.Size(16, 24);
            this.master_LAG_Global.TabIndex = 38;
            this.master_LAG_Global.UseVisualStyleBackColor = false;
            this.master_LAG_Global.Visible = false;
            // 
            // checkBox_Global_Mode
            // 
            this.checkBox_Global_Mode.AutoSize = true;
            this.checkBox_Global_Mode.Location = new System.Drawing.Point(226, 26);
            this.checkBox_Global_Mode.Name = "checkBox_Global_Mode";
            this.checkBox_Global_Mode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Global_Mode.TabIndex = 35;
            this.checkBox_Global_Mode.UseVisualStyleBackColor = true;
            // 
            // lb_global_mode
            // 
            this.lb_global_mode.AutoSize = true;
            this.lb_global_mode.Location = new System.Drawing.Point(40, 26);
            this.lb_global_mode.Name = "lb_global_mode";
            this.lb_global_mode.Size = new System.Drawing.Size(156, 13);
            this.lb_global_mode.TabIndex = 34;
            this.lb_global_mode.Text = "Link Aggregation global enable:";
            // 
            // label_errorstate
            // 
            this.label_errorstate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_errorstate.ForeColor = System.Drawing.Color.Red;
            this.label_errorstate.Location = new System.Drawing.Point(245, 385);
            this.label_errorstate.Name = "label_errorstate";
            this.label_errorstate.Size = new System.Drawing.Size(494, 13);
            this.label_errorstate.TabIndex = 38;
            this.label_errorstate.Text = "Link Aggregation CONFIGURATION ERROR - Press state button to show details";
            this.label_errorstate.Visible = false;
            // 
            // label_errorstate2
            // 
            this.label_errorstate2.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label_errorstate2.ForeColor = System.Drawing.Color.Red;
            this.label_errorstate2.Location = new System.Drawing.Point(228, 384);
            this.label_errorstate2.Name = "label_errorstate2";
            this.label_errorstate2.Size = new System.Drawing.Size(28, 13);
            this.label_errorstate2.TabIndex = 39;
            this.label_errorstate2.Text = "\uF0AC";
            this.label_errorstate2.Visible = false;
            // 
            // TabPage_Link_Aggregation
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.label_errorstate);
            this.Controls.Add(this.label_errorstate2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_Global_Setup);
            this.Name = "TabPage_Link_Aggregation";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(859, 608);
            this.groupBox_Global_Setup.ResumeLayout(false);
            this.groupBox_Global_Setup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
