/*
 * Builds and runs the editor tab for zero-loss and HSR/PRP settings, shown only for the parts the
 * device's capability bits allow. The constructor works out TabDisabled from three capability bits
 * and hooks RefreshState into the base page's state refresh. On first display MyTabPage_Load
 * builds the port grid and HSR/PRP combo (InitGrid), fills them from cfg (InitValues,
 * InitZerolossGridValues), then wires change events and master checkboxes. SaveValues walks ports
 * in the same order as the grid loader, so grid row N maps back to the Nth capable port.
 * RefreshState blinks two red labels while the device reports a zero-loss configuration deviation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using DevAge.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor.subs;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.UserDomain;
using CfgExtensions = NORVIDOR.common.CfgExtensions;

namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_Zeroloss : MyTabPage
    {
        /// <summary>
        /// Grid column indices; the order must match ColumnsNames, since cells are placed and read
        /// back by these values.
        /// </summary>
        public enum ColumnOrder
        {
            No = 0,
            Description,
            Name,
            Role,
            Ethertype
        }

        private readonly string[] ColumnsNames = {"No", "Description", "Name", "Zeroloss Role", "Ethertype (8800…FFFF) [Note 1]"};

        /// <summary>
        /// Lowest ethertype accepted by the editor; stored values at or below it are shown as this
        /// value.
        /// </summary>
        private const ushort EthertypeDefault = 0x8800;
        private const ushort EthertypeMax = 0xFFFF;

        /// <summary>
        /// Role codes stored in zpacket_loss_port_cfg[].role and used as the values of the role
        /// combo.
        /// </summary>
        private const int RoleDisabled = 0;
        private const int RoleRingPort = 1;
        private const int RoleUserPort = 2;

        private SourceGrid.Cells.Editors.TextBox TextBoxEthertype;
        private ComboBoxValues CbvFeature;
        private ComboBoxValues CbvRole;
        /// <summary>
        /// Capability checks read cfg.cfg_Cap, so cfg must already hold the device capabilities
        /// when the page is built.
        /// </summary>
        public TabPage_Zeroloss(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref ZerolosseMaster master) 
            : base(editorForm, ref cfg, ref norvoNia)
        {
            InitializeComponent();

            Master = master;

            // True when any one of the zero-loss, HSR/PRP or HSR/PRP single-unit-profile
            // capability bits is set; load, event handlers and RefreshState only do their work
            // when it is true.
            TabDisabled = (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_ZEROLOSS_EXT)) ||
                          (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_HSR_PRP)) ||
                          (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_HSR_PRP_single_unit_profile));
            // Lets the base page pass device state responses to RefreshState.
            delegateRefreshState = RefreshState;

            // One blinker per label, so the text and the symbol label blink together when
            // RefreshState turns both on.
            TickBlinking = new TickBlinking { Label2Blink = label_errorstate };
            TickBlinking2 = new TickBlinking { Label2Blink = label_errorstate2 };

            tabPageChangedController = new TabPageChangedController(this);

            if (TabDisabled)
            {
                // Reset_Values runs on the master settings whenever the tab has any of the three
                // capabilities.
                Master.Reset_Values();
            }
        }

        public override bool MyTabPage_Load() 
        {
            // Grid, values, events and masters are built only on the first display; the user
            // access check below runs on every load.
            if (!TabDisplayed) 
            {
                // Init
                InitGrid();
                if (TabDisabled) 
                {
                    try
                    {
                        // An exception here shows an error and returns false, so the base load is
                        // skipped and events and masters stay unwired.
                        InitValues();
                        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_ZEROLOSS_EXT)) 
                        {
                            // The port grid is filled only when the zero-loss capability is
                            // present, because only then did InitGrid create its columns and
                            // editors.
                            InitZerolossGridValues();
                        }
                    }
                    catch
                    {
                        MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }

                    // Events
                    InitEvents();

                    // Masters
                    InitMaster();
                }
            }
            //UserSetup
            if (Globals.ClientServer)
            {
                var userSettings = ServiceLocator.Current.GetInstance<IApplicationState>();
                // Access is granted when the user's page list contains the code "HSRPRPZeroloss"
                // or the user is an admin; otherwise every control is passed to
                // EnableControlsToUser with false.
                var isAdmin = userSettings.CurrentUser.DeviceEditorPages.Any(d => d.Code == "HSRPRPZeroloss") || ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!isAdmin)
                {
                    EnableControlsToUser(Controls, isAdmin);
                }
          
            }
            return base.MyTabPage_Load();
        }

        private void InitGrid() 
        {
            // The designer leaves both zero-loss group boxes disabled; enabling them here is what
            // later lets InitValues and SaveValues see their child controls as enabled.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_ZEROLOSS_EXT)) 
            {
                groupBox2.Enabled = true;
                groupBox1.Enabled = true;
                //CBV
                CbvFeature = new ComboBoxValues();
                CbvFeature.Add("None", 0);
                CbvFeature.Add("Ethertype", 1);
                CbvFeature.Add("MAC Address", 2);
                // The role and feature editors share ComboBoxValues lists, so display text in a
                // cell converts to a stored number through the same list.
                ComboBoxFeature = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvFeature.getDisplayText(), true);
                ComboBoxFeature.EditableMode = SourceGrid.EditableMode.F2Key | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick;
                ((System.Windows.Forms.ComboBox) ComboBoxFeature.Control).DropDownStyle = ComboBoxStyle.DropDownList;
                ComboBoxFeature.Control.Validated += FeatureValidated;

                CbvRole = new ComboBoxValues();
                CbvRole.Add("Disabled", RoleDisabled);
                CbvRole.Add("Ring Port", RoleRingPort);
                CbvRole.Add("User Port", RoleUserPort);
                ComboBoxRole = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvRole.getDisplayText(), true);
                ComboBoxRole.EditableMode = SourceGrid.EditableMode.F2Key | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.SingleClick;
                ((System.Windows.Forms.ComboBox)ComboBoxRole.Control).DropDownStyle = ComboBoxStyle.DropDownList;
                ComboBoxRole.Control.Validated += RoleValidated;

                TextBoxEthertype = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                TextBoxEthertype.AllowNull = false;
                // Validating (not Validated) is used so a bad hex value can cancel the edit and
                // keep focus in the cell.
                TextBoxEthertype.Control.Validating += EthertypeValidating;

                // Columns are created from ColumnsNames, giving five columns indexed by
                // ColumnOrder.
                gridZerolossPortSetup.InitGrid(ColumnsNames);

                gridZerolossPortSetup.SelectionMode = SourceGrid.GridSelectionMode.Cell;
                gridZerolossPortSetup.Selection.EnableMultiSelection = false;

                gridZerolossPortSetup.Rows[0].Height = 29;

                gridZerolossPortSetup.Columns[0].Width = ColumnWidthNumber;
                gridZerolossPortSetup.Columns[1].Width = ColumnWidthDescription;
                // The first three columns are fixed width and never auto-sized; Role and Ethertype
                // keep the grid defaults.
                gridZerolossPortSetup.Columns[2].Width = 74;

                gridZerolossPortSetup.Columns[0].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                gridZerolossPortSetup.Columns[1].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                gridZerolossPortSetup.Columns[2].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            }

            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_HSR_PRP) || Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_HSR_PRP_single_unit_profile)) 
            {
                // Builds the protocol version list with HSR stored as 0 and PRP as 1.
                var comboBoxDataTableObject1 = new ComboBoxDataTableObject("Protocol_Version", ref comboBox__hsr_prp_protocol_version);
                comboBoxDataTableObject1.AddValue("HSR", 0);
                comboBoxDataTableObject1.AddValue("PRP", 1);
            }

        }

        private void InitValues() 
        {
            // Control.Enabled is false while the parent group box is disabled, so this only loads
            // the value when InitGrid found the zero-loss capability.
            if (cb_zeroloss_zpacket_loss_global_enabled.Enabled) 
            {
                cb_zeroloss_zpacket_loss_global_enabled.Checked = (cfg.cfg_Ext.zpacket_loss_global_enabled == 1);
            }
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_HSR_PRP) || Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_HSR_PRP_single_unit_profile)) 
            {
                hsr_prp_gb.Enabled = true;
                cb_hsr_prp_global_enabled.Checked = (cfg.cfg_Ext.hsr_prp_global_mode == 1);
                // The HSR/PRP group is enabled only here, and SaveValues writes the HSR/PRP fields
                // back only while it is enabled.
                comboBox__hsr_prp_protocol_version.SelectedValue = cfg.cfg_Ext.hsr_prp_protocol;
            }
               
        }

        private void InitZerolossGridValues() 
        {
            // The role controller receives the role list, the grid, the ethertype editor and the
            // Ethertype column index, so a role edit in a row can act on that row's ethertype
            // cell.
            CellRoleEventValidated cellZerolossRoleEventValidated = new CellRoleEventValidated(ref CbvRole,
                ref gridZerolossPortSetup, ref TextBoxEthertype, (int) ColumnOrder.Ethertype);

            SourceGrid.Cells.Cell Cell;

            CellEthertypeEventValidated cellEthertypeEventValidated = new CellEthertypeEventValidated(ref gridZerolossPortSetup);

            int countColumns = 0;

            // Port index 0 is never listed; each port from 1 up to MAX_PORT_CNT - 1 whose
            // CAP_PORT_ZEROLOSS_EXT bits are all set gets one row.
            for (int iPortIdx = 1; iPortIdx < TcpTypes.MAX_PORT_CNT; iPortIdx++)
            {
                if ((cfg.cfg_Cap.Port_Global_Cap[iPortIdx] & (uint)RalreTra.Controller.Configuration.Cap_Zeroloss_Types.CAP_PORT_ZEROLOSS_EXT) == (uint)RalreTra.Controller.Configuration.Cap_Zeroloss_Types.CAP_PORT_ZEROLOSS_EXT)
                {
                    // countColumns is the grid row counter: the first capable port goes to row 1,
                    // the next to row 2, and so on.
                    gridZerolossPortSetup.Rows.Insert(++countColumns);

                    // --- Column No.
                    Cell = new SourceGrid.Cells.Cell(countColumns);
                    Cell.View = gridZerolossPortSetup.ViewRow;
                    // The No cell keeps the real port index in Tag, since row numbers skip ports
                    // without the capability.
                    Cell.Tag = iPortIdx;
                    Cell.AddController(tabPageChangedController);
                    gridZerolossPortSetup[countColumns, (int)ColumnOrder.No] = Cell;

                    // --- Column "Description"
                    Cell = new SourceGrid.Cells.Cell(Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[iPortIdx].Name));
                    Cell.View = gridZerolossPortSetup.ViewRow;
                    Cell.AddController(tabPageChangedController);
                    gridZerolossPortSetup[countColumns, (int)ColumnOrder.Description] = Cell;

                    // --- Column "Name"
                    var portName = cfg.GetPortName(iPortIdx);

                    if (string.IsNullOrEmpty(portName)) 
                    { 
                        portName = "<none>";
                    }

                    Cell = new SourceGrid.Cells.Cell(portName);
                    Cell.View = gridZerolossPortSetup.ViewRow;
                    Cell.AddController(tabPageChangedController);
                    gridZerolossPortSetup[countColumns, (int)ColumnOrder.Name] = Cell;

                    // Column "Role"
                    Cell = new SourceGrid.Cells.Cell(CbvRole.getDisplayText(cfg.cfg_Ext.zpacket_loss_port_cfg[iPortIdx].role), ComboBoxRole);
                    Cell.View = gridZerolossPortSetup.ViewRowComboBoxWhite;
                    Cell.AddController(cellZerolossRoleEventValidated);
                    gridZerolossPortSetup[countColumns, (int)ColumnOrder.Role] = Cell;

                    // Column Ethertype
                    ushort ethertype;
                    // Stored values at or below 0x8800, including 0, are shown as 8800; for
                    // example 0x0000 becomes 8800 while 0x88B8 stays 88B8.
                    if (cfg.cfg_Ext.zpacket_loss_port_cfg[iPortIdx].ethertype <= EthertypeDefault)
                    {
                        ethertype = EthertypeDefault;
                    }
                    else
                    {
                        ethertype = cfg.cfg_Ext.zpacket_loss_port_cfg[iPortIdx].ethertype;
                    }

                    // Disabled and ring ports get a read-only "n/a" cell with no editor, but Tag
                    // still carries the effective ethertype.
                    if (cfg.cfg_Ext.zpacket_loss_port_cfg[iPortIdx].role == RoleDisabled
                        || cfg.cfg_Ext.zpacket_loss_port_cfg[iPortIdx].role == RoleRingPort)
                    {
                        Cell = new SourceGrid.Cells.Cell("n/a");
                        Cell.Tag = ethertype;
                        Cell.View = gridZerolossPortSetup.ViewRow;
                    }
                    else
                    {
                        // User ports get an editable cell with the value as four upper-case hex
                        // digits, e.g. 0x88BA gives "88BA".
                        Cell = new SourceGrid.Cells.Cell(ethertype.ToString("X4").ToUpper(), TextBoxEthertype);
                        Cell.Tag = ethertype;
                        Cell.AddController(cellEthertypeEventValidated);
                        Cell.View = gridZerolossPortSetup.ViewCellWhite;
                    }

                    gridZerolossPortSetup[countColumns, (int)ColumnOrder.Ethertype] = Cell;
                }
            }

            // Restriction on the grid to hide some ports that are not seen by the UserSetup
            if (Globals.ClientServer)
            {
                var userSettings = ServiceLocator.Current.GetInstance<IApplicationState>();

                // For non-admin client-server users, rows whose ports are not in the user's port
                // list are passed to ShowHideUserPortsInGrid.
                if (!ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin)
                {
                    ShowHideUserPortsInGrid(gridZerolossPortSetup, userSettings.CurrentUser.Ports.Select(p => p.Number).ToList());   
                }
            }

        }

        /// <summary>
        /// Marks the page changed after a feature combo edit, but only when TabDisabled is true.
        /// </summary>
        private void FeatureValidated(object sender, EventArgs e) 
        {
            if (TabDisabled) 
            {
                TabPageChanged(sender, e);
            }
        }

        /// <summary>
        /// Same as FeatureValidated, for the role combo.
        /// </summary>
        private void RoleValidated(object sender, EventArgs e) 
        {
            if (TabDisabled) 
            {
                TabPageChanged(sender, e);
            }
        }

        private void EthertypeValidating(object sender, CancelEventArgs e) 
        {
            var dtb = (DevAgeTextBox)sender;

            // The page-wide valid flag is set true first and only cleared again if this value
            // fails the check below.
            bEditorValuesValid = true;

            TabPageChanged(sender, e);

            if (!e.Cancel && dtb.Value is string) 
            {
                ushort value;
                // The text is read as hex: "88b8" gives 0x88B8 and passes; "7FFF" is below 0x8800
                // and fails; "10000" overflows ushort so TryParse fails, which is why the upper
                // bound check alone never triggers.
                if (!ushort.TryParse((string)dtb.Value, NumberStyles.HexNumber, null, out value) || (value < EthertypeDefault || value > EthertypeMax)) 
                {
                    MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorWrongValueRangeWithPrefix,
                        "Ethertype",
                        ((Cfg_Ext.zpacket_loss_port_cfg_ethertype_values)EthertypeDefault).ToString("X"),
                        ((Cfg_Ext.zpacket_loss_port_cfg_ethertype_values)EthertypeMax).ToString("X")));
                    bEditorValuesValid = false;
                    dtb.SelectAll();
                    // Cancelling keeps the editor open with its text selected so the user can
                    // retype.
                    e.Cancel = true;
                }
                else 
                {
                    // Normalises accepted input to four upper-case hex digits, so "88b8" is stored
                    // in the cell as "88B8".
                    dtb.Value = value.ToString("X4");

                    dtb.Update();
                }
            }
        }

        private void InitEvents() 
        {
            RecursiveAddEvents(Controls);
        }


        private void InitMaster() 
        {
            // Master checkboxes are only set up in the master editor type; SaveValues uses the
            // same test before saving them.
            if (EditorType == Editor.EditorTypeValues.Master) 
            {
                RecursiveInitMaster(Controls, Master);
            }
        }


        private void SaveMasterValues() 
        {
            RecursiveSaveMasterValues(Controls, Master);
            // Control states are collected into Master first, then Master persists them.
            Master.Save_Values();
        }

        public override void SaveValues()
        {
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_6, RalreTra.Controller.Configuration.Cap_Types.CAP_GLOBAL_ZEROLOSS_EXT))
            {
                // Only written when groupBox1 was enabled by InitGrid; otherwise the stored flag
                // is left untouched.
                if (cb_zeroloss_zpacket_loss_global_enabled.Enabled)
                {
                    cfg.cfg_Ext.zpacket_loss_global_enabled = cb_zeroloss_zpacket_loss_global_enabled.Checked
                        ? (byte)1
                        : (byte)0;
                }

                if (gridZerolossPortSetup.Enabled)
                {
                    int row = 0;
                    // Uses the same port loop and capability test as InitZerolossGridValues, so
                    // row counts up in step with the rows it inserted.
                    for (int cIdx = 1; cIdx < TcpTypes.MAX_PORT_CNT; cIdx++)
                    {
                        if ((cfg.cfg_Cap.Port_Global_Cap[cIdx] & (uint)RalreTra.Controller.Configuration.Cap_Zeroloss_Types.CAP_PORT_ZEROLOSS_EXT) == (uint)RalreTra.Controller.Configuration.Cap_Zeroloss_Types.CAP_PORT_ZEROLOSS_EXT)
                        {
                            row++;
                            var value = cfg.cfg_Ext.zpacket_loss_port_cfg[cIdx];
                            value.role = CbvRole.getValue(gridZerolossPortSetup[row, (int)ColumnOrder.Role].Value.ToString());
                            // The TryParse result is not checked: text that is not hex, such as
                            // "n/a", leaves ethertype at 0, which the loader shows as 8800 again.
                            ushort.TryParse(gridZerolossPortSetup[row, (int)ColumnOrder.Ethertype].Value.ToString(), NumberStyles.HexNumber, null, out value.ethertype);
                            cfg.cfg_Ext.zpacket_loss_port_cfg[cIdx] = value;
                        }
                    }
                }
            }

            // Enabled only when InitValues found an HSR/PRP capability, so devices without it keep
            // their stored HSR/PRP fields.
            if (hsr_prp_gb.Enabled) 
            {
                cfg.cfg_Ext.hsr_prp_global_mode = (cb_hsr_prp_global_enabled.Checked ? (byte)1 : (byte)0);
                // SelectedValue holds the number from the list built in InitGrid: 0 for HSR, 1 for
                // PRP.
                cfg.cfg_Ext.hsr_prp_protocol = (byte)comboBox__hsr_prp_protocol_version.SelectedValue;
            }

            if (EditorType == Editor.EditorTypeValues.Master) 
            {
                SaveMasterValues();
            }
        }


        private void BtnShowZerolossStateClick(object sender, EventArgs e)
        {
            // Passes the request to the shared showActions helper.
            showActions.ActionZerolossState();
        }

        private void RefreshState(List<object> responses)
        {
            // A null list or a null first entry counts as no response, which hides both error
            // labels.
            bool hasResponse = (responses != null) && (responses[0] != null);

            if (!TabDisabled || !hasResponse)
            {
                label_errorstate.Visible = false;
                label_errorstate2.Visible = false;
            }
            else
            {
                var response = (UDP_Response_State)responses[0];
                if (responses.Count > 1)
                {
                    if (responses[1] != null)
                    {
                        var Response_2 = (UDP_Response_State_2_t)responses[1];
                    }
                }

                // Update every device response refresh cycle
                bool bError = Checks.IsInBit(response.status_flags, RalreTra.Controller.Configuration.Global_Device_Flags_values.Global_Flags_zpacket_loss_config_deviation);
                label_errorstate.Visible = bError;
                label_errorstate2.Visible = bError;

                TickBlinking.EnableBlinking = bError;
                TickBlinking2.EnableBlinking = bError;
            }
        }

        private void btn_ShowHSRPRP_Click(object sender, EventArgs e)
        {
            // Opens a modal State dialog that requests and shows the device's HSR/PRP state with
            // this page's cfg and address.
            new State(ref cfg, ipAddress4Net, ref norvoNia, true)
            {
                Title = "HSR / PRP",
                RequestType = RalreTra.Controller.Configuration.UDP_Request.request_type_Type.REQUEST_STATE_HSR_PRP,
                ResponseType = RalreTra.Controller.Configuration.UDP_Request.response_type_Type.RESPONSE_STATE_HSR_PRP,
            }
            .ShowDialog();
        }
    }
}
