/*
 * Maps the DHCP relay agent and DHCP snooping settings in cfg onto checkboxes, a number box, text
 * boxes and a per-port grid, and writes them back. MyTabPage_Load builds the page while
 * TabDisplayed is false, in this order: InitRules, InitGrid, InitValues, InitGridValues,
 * InitEvents, InitMaster. Grid rows exist only for ports whose Port_Global_Cap entry has its top
 * bit set, and SaveValues repeats the same port loop with its own row counter to map rows back to
 * dhcp_relay_port_cfg. When the constructor's capability check marks the tab disabled, values are
 * neither loaded nor saved. RefreshState, stored in delegateRefreshState, shows and blinks the
 * error labels from a state response.
 */
using NORVIDOR.common;
using RalreTra.Common;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using MasterConfig = RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Utils;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Domain.Domain.UserDomain;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor;
using NORVIDOR.gui.Editor.subs;


namespace NORVIDOR.gui.Editor
{
    public partial class TabPage_DHCPRelayAgent : MyTabPage
    {
        /// <summary>
        /// Master-editor store for this page; it is reset in the constructor when the tab is
        /// disabled, and filled and saved through the recursive master helpers.
        /// </summary>
        private readonly MasterConfig.DHCPRelayAgentMaster Master;
        /// <summary>
        /// Set once from a Global_Cap_5 capability check; when true, loading skips values and
        /// events and SaveValues returns before touching cfg.
        /// </summary>
        private readonly bool TabDisabled;
        /// <summary>
        /// Maps the three role display texts to the stored role bytes 0, 1 and 2; created in
        /// InitGrid, so InitGridValues and SaveValues depend on InitGrid having run.
        /// </summary>
        private ComboBoxValues CbvRole;
        private SourceGrid.Cells.Editors.ComboBox ComboBoxRole;
        private subs.TabPageChangedController tabPageChangedController;
        /// <summary>
        /// Shared click controller for the server IP cells; its presence on a ServerIp1 cell is how
        /// ComboBoxRoleValidated tells whether that row's IP cells are editable.
        /// </summary>
        private CellClickEventIpAdressForm ClickController;
        /// <summary>
        /// Drive the blinking of the two error labels; RefreshState switches them on and off.
        /// </summary>
        private readonly TickBlinking TickBlinking;
        private readonly TickBlinking TickBlinking2;

        /// <summary>
        /// Header texts in grid column order; each index must match the ColumnOrder value used to
        /// address that column.
        /// </summary>
        private readonly string[] ColumnsNames = { "No", 
	                                               "Description",
	                                               "Name",
	                                               "Role",
	                                               "Server IP 1",
	                                               "Server IP 2",
	                                               "Server IP 3"  };

        public TabPage_DHCPRelayAgent(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref MasterConfig.DHCPRelayAgentMaster master): base(editorForm, ref cfg, ref norvoNia)
        {
            // Controls must exist before the labels are handed to the TickBlinking instances
            // below.
            InitializeComponent();

            Master = master;
            TabDisabled = !Checks.IsInBit(cfg.cfg_Cap.Global_Cap_5, 8);

            

            delegateRefreshState = RefreshState;
            TickBlinking = new TickBlinking { Label2Blink = label_errorstate };
            TickBlinking2 = new TickBlinking { Label2Blink = label_errorstate2 };

            btnShowState.Enabled = showActions.GetEnableDHCPRelayAgentState();

            if (TabDisabled)
            {
               // A disabled tab clears its master values so the master editor does not keep relay
               // settings this device cannot use.
               Master.Reset_Values();
            }
        }

        public override bool MyTabPage_Load()
        {
            // Fills the {0} placeholder with 15, the same limit InitRules puts on both text boxes.
            label_dhcp_relay_remote_id_user_addon.Text = String.Format(label_dhcp_relay_remote_id_user_addon.Text, 15);
            label_dhcp_relay_circuit_id_user_addon.Text = String.Format(label_dhcp_relay_circuit_id_user_addon.Text, 15);

            btnShowState.Visible = EditorType == Editor.EditorTypeValues.Normal;

            if (!TabDisplayed)
            {
                // InitGrid must come before InitGridValues, because the grid cells use CbvRole and
                // ComboBoxRole.
                InitRules();
                InitGrid();
            
                if (!TabDisabled)
                {
                    try
                    {
                        // If reading cfg into the controls throws, the page reports an error and
                        // returns false, so grid values, events and master setup are skipped.
                        InitValues();
                    }
                    catch
                    {
                        MessageBoxes.ShowError(RalreTra.Controller.Resources.ResourcesMessageBox.mbtErrorCatchSaveInit);
                        return false;
                    }

                    InitGridValues();
                    InitEvents();
                    InitMaster();
                }
                else
                {
                    // With the tab disabled, both relay group boxes stay visible but greyed out
                    // and keep their designer defaults.
                    groupBox1.Enabled = false;
                    groupBox2.Enabled = false;
                }
            }

            if (Globals.ClientServer)
		    {
		    
		        // Access is granted when the current user's editor pages include the code
		        // "DHCPRelaySnooping" or the user is an admin.
		        bool accessPage = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.
		                          DeviceEditorPages.Any(d => d.Code == "DHCPRelaySnooping")

                                    ||  ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
		        
		        if (!accessPage)
		        {
		            // Disables the page's controls when access is denied.
		            EnableControlsToUser(Controls, accessPage);
		        }
		    }
    
		    return base.MyTabPage_Load();
		}

        /// <summary>
        /// Builds one row per capable port, with the port number stored in the No cell's Tag so
        /// later handlers can find the cfg entry again. Row i counts only capable ports, so row 1
        /// is the first port with the capability bit, not port 1. For example, if only ports 2 and
        /// 5 pass, they become rows 1 and 2.
        /// </summary>
        private void InitGridValues()
        {
            ClickController = new CellClickEventIpAdressForm();
            tabPageChangedController = new subs.TabPageChangedController(this);
            Cell cell;

            int i = 0;

            for (int Port = 1; Port < 20; Port++)
            {
                // Only ports with the top bit of their capability word set get a row; SaveValues
                // applies the same test so its rows line up.
                if ((cfg.cfg_Cap.Port_Global_Cap[Port] & 0x80000000) != 0)
                {
		            gridDhcpRelayPortTable.Rows.Insert(++i);

	                cell = new Cell(i);
	                cell.View = gridDhcpRelayPortTable.ViewRow;
	                cell.Tag = Port;
	                cell.AddController(tabPageChangedController);
	                gridDhcpRelayPortTable[i, (int)ColumnOrder.No] = cell;
		
		            cell = new Cell(Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[Port].Name));
		            cell.View = gridDhcpRelayPortTable.ViewRow;
		            cell.AddController(tabPageChangedController);
		            gridDhcpRelayPortTable[i, (int)ColumnOrder.Description] = cell;
		
		            var desc = cfg.GetPortName(Port);
                    if (string.IsNullOrEmpty(desc)) desc = "<none>";
		            cell = new Cell(desc);
		            cell.View = gridDhcpRelayPortTable.ViewRow;
		            cell.AddController(tabPageChangedController);
		            gridDhcpRelayPortTable[i, (int)ColumnOrder.Name] = cell;

		            // The role cell shows the display text for the stored role byte and uses the
		            // drop-down editor; its Validated handler switches the IP cells when the role
		            // changes.
		            cell = new Cell(CbvRole.getDisplayText(cfg.cfg_Ext.dhcp_relay_port_cfg[Port].role), ComboBoxRole);
		            cell.View = gridDhcpRelayPortTable.ViewRowComboBoxWhite;
		            cell.Editor.Validated += ComboBoxRoleValidated;
		            gridDhcpRelayPortTable[i, (int)ColumnOrder.Role] = cell;
	
		
		            if (cfg.cfg_Ext.dhcp_relay_port_cfg[Port].role != 1)
		            { 
			            cell = new Cell(new System.Net.IPAddress(0));
			            cell.View = gridDhcpRelayPortTable.ViewRow;
		            }
		            else
		            { 
			            // The stored uint is turned into dotted text through IPAddress, and the
			            // click controller makes the cell open the IP entry form.
			            cell = new Cell(new System.Net.IPAddress( cfg.cfg_Ext.dhcp_relay_port_cfg[Port].server_ip_1).ToString());
			            if (cell.FindController(typeof(CellClickEventIpAdressForm))==null)
			                cell.AddController(ClickController);
			            cell.View = gridDhcpRelayPortTable.ViewCellWhite;
		            }
		            cell.AddController(tabPageChangedController);
		            gridDhcpRelayPortTable[i, (int)ColumnOrder.ServerIp1] = cell;

		            if (cfg.cfg_Ext.dhcp_relay_port_cfg[Port].role != 1)
		            { 
			            cell = new Cell(new System.Net.IPAddress(0));
			            cell.View = gridDhcpRelayPortTable.ViewRow;
		            }
		            else
		            { 
			            cell = new Cell(new System.Net.IPAddress( cfg.cfg_Ext.dhcp_relay_port_cfg[Port].server_ip_2).ToString());
			            if (cell.FindController(typeof(CellClickEventIpAdressForm)) == null)
                            cell.AddController(ClickController);
			            cell.View = gridDhcpRelayPortTable.ViewCellWhite;
                    }
		            cell.AddController(tabPageChangedController);
		            gridDhcpRelayPortTable[i, (int)ColumnOrder.ServerIp2 ] = cell;

		            if (cfg.cfg_Ext.dhcp_relay_port_cfg[Port].role != 1)
		            { 
			            cell = new Cell(new System.Net.IPAddress(0));
			            cell.View = gridDhcpRelayPortTable.ViewRow;
		            }
		            else
		            { 
			            cell = new Cell(new System.Net.IPAddress( cfg.cfg_Ext.dhcp_relay_port_cfg[Port].server_ip_3).ToString());
			            if (cell.FindController(typeof(CellClickEventIpAdressForm)) == null)
                            cell.AddController(ClickController);
			            cell.View = gridDhcpRelayPortTable.ViewCellWhite;
                    }
		            cell.AddController(tabPageChangedController);
		            gridDhcpRelayPortTable[i, (int)ColumnOrder.ServerIp3 ] = cell;			
		        }
            }

            if (Globals.ClientServer)
            {
                IApplicationState applicationState = CommonServiceLocator.ServiceLocator.Current.GetInstance<IApplicationState>();

                bool isAdmin = CommonServiceLocator.ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;

                // Non-admin users in client-server mode only see rows for the ports assigned to
                // them.
                if (!isAdmin)
                {
		            ShowHideUserPortsInGrid(gridDhcpRelayPortTable, applicationState.CurrentUser.Ports.Select(p => p.Number).ToList());
		        }
		    }
	    }

        private void ComboBoxRoleValidated(object sender, SourceGrid.CellContextEventArgs e)
        {
            // A ServerIp1 cell with the click controller means the row is currently set up for
            // role 1.
            bool serversIpEnabled = ((CellClickEventIpAdressForm)(gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp1].FindController(typeof(CellClickEventIpAdressForm)) )) != null;

            if ((CbvRole.getValue(e.CellContext.Value.ToString()) != 1) && serversIpEnabled)
            {
                Cell cell = new Cell(new System.Net.IPAddress(0));
				cell.View = gridDhcpRelayPortTable.ViewRow;
                gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp1] = cell;
                
                cell = new Cell(new System.Net.IPAddress(0));
				cell.View = gridDhcpRelayPortTable.ViewRow;
                gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp2] = cell;

                cell = new Cell(new System.Net.IPAddress(0));
				cell.View = gridDhcpRelayPortTable.ViewRow;
                gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp3] = cell;                
            }
            else if ((CbvRole.getValue(e.CellContext.Value.ToString()) == 1) && !serversIpEnabled)
            {
   	            // The No column's Tag holds the real port number, which indexes
   	            // dhcp_relay_port_cfg; the grid row number would not.
   	            int Port = (int)gridDhcpRelayPortTable[e.CellContext.Position.Row, 0].Tag;
	
	            Cell cell = new Cell(new System.Net.IPAddress( cfg.cfg_Ext.dhcp_relay_port_cfg[Port].server_ip_1).ToString());
				if (cell.FindController(typeof(CellClickEventIpAdressForm)) == null)
                    cell.AddController(ClickController);
				cell.View = gridDhcpRelayPortTable.ViewCellWhite;
                gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp1] = cell;
                
                cell = new Cell(new System.Net.IPAddress( cfg.cfg_Ext.dhcp_relay_port_cfg[Port].server_ip_2).ToString());
				if (cell.FindController(typeof(CellClickEventIpAdressForm)) == null)
                    cell.AddController(ClickController);
				cell.View = gridDhcpRelayPortTable.ViewCellWhite;
                gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp2] = cell;

                cell = new Cell(new System.Net.IPAddress( cfg.cfg_Ext.dhcp_relay_port_cfg[Port].server_ip_3).ToString());
				if (cell.FindController(typeof(CellClickEventIpAdressForm)) == null)
                    cell.AddController(ClickController);
				cell.View = gridDhcpRelayPortTable.ViewCellWhite;
                gridDhcpRelayPortTable[e.CellContext.Position.Row, (int)ColumnOrder.ServerIp3] = cell;
            }
 
            // Redraws the replaced cells and marks the page as changed, because a role edit alone
            // is a pending change.
            gridDhcpRelayPortTable.RefreshGrid();
            TabPageChanged(sender, e);
        }

        /// <summary>
        /// Defines the role choices and the grid layout; this must run before any cells are
        /// created.
        /// </summary>
        private void InitGrid()
        {
            CbvRole = new ComboBoxValues();
            CbvRole.Add("DHCP Transparent", 0);
            CbvRole.Add("DHCP Option 82 Client", 1);
            CbvRole.Add("DHCP Server Uplink", 2);
            
            // DropDownList keeps the role text limited to the three CbvRole entries, so the lookup
            // in SaveValues normally finds a match.
            ComboBoxRole = new SourceGrid.Cells.Editors.ComboBox(typeof(string), CbvRole.getDisplayText(), true) { EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.F2Key };
            ((System.Windows.Forms.ComboBox)ComboBoxRole.Control).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            
	        gridDhcpRelayPortTable.InitGrid(ColumnsNames, false);
	        gridDhcpRelayPortTable.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            gridDhcpRelayPortTable.Selection.EnableMultiSelection = false;
	        
            // Row 0 is the header row; data rows start at 1.
            gridDhcpRelayPortTable.Rows[0].Height = 29;
	                                        
	        gridDhcpRelayPortTable.Columns[(int)ColumnOrder.No].Width = ColumnWidthNumber;
	        gridDhcpRelayPortTable.Columns[(int)ColumnOrder.Description].Width = ColumnWidthDescription;
	        gridDhcpRelayPortTable.Columns[(int)ColumnOrder.Name].Width = 74;

	        gridDhcpRelayPortTable.Columns[(int)ColumnOrder.No].AutoSizeMode = SourceGrid.AutoSizeMode.None;
	        gridDhcpRelayPortTable.Columns[(int)ColumnOrder.Description].AutoSizeMode = SourceGrid.AutoSizeMode.None;
	        gridDhcpRelayPortTable.Columns[(int)ColumnOrder.Name].AutoSizeMode = SourceGrid.AutoSizeMode.None;
        }

        /// <summary>
        /// Loads global settings from cfg. Each remote ID and circuit ID checkbox reads one flag of
        /// its mask: 0x1 Port No, 0x2 MAC, 0x4 user defined, 0x8 VLAN-ID.
        /// </summary>
        private void InitValues()
	    {
	        cb_dhcp_relay_global_enabled.Checked = cfg.cfg_Ext.dhcp_relay_global_enabled == 1;
	        
	        cb_dhcp_relay_filter.Checked = cfg.cfg_Ext.dhcp_relay_filter == 1;
            
	        cb_dhcp_relay_remote_id_no.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_remote_id, 0x00000001);
	        cb_dhcp_relay_remote_id_mac.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_remote_id, 0x00000002);
            cb_dhcp_relay_remote_id_vlanid.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_remote_id, 0x00000008);
            cb_dhcp_relay_remote_id_user.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_remote_id, 0x00000004);
           	tb_dhcp_relay_remote_id_user_addon.Text = cfg.cfg_Ext.DhcpRelayRemoteIdUserAddon;
            
            cb_dhcp_relay_circuit_id_no.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_circuit_id, 0x00000001);
            cb_dhcp_relay_circuit_id_mac.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_circuit_id, 0x00000002);
            cb_dhcp_relay_circuit_id_vlanid.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_circuit_id, 0x00000008);
            cb_dhcp_relay_circuit_id_user.Checked = Checks.IsInBit(cfg.cfg_Ext.dhcp_relay_circuit_id, 0x00000004);
           	tb_dhcp_relay_circuit_id_user_addon.Text = cfg.cfg_Ext.DhcpRelayCiruitIdUserAddon;

            cb_dhcp_snooping.Checked = cfg.cfg_Ext.dhcp_snooping_global_enabled == 1;

            // This overwrites any text InitRules placed in the box, because InitValues runs after
            // InitRules.
            nb_DCHP_Reenable_seconds.Text = cfg.cfg_Ext_2.dhcp_snoop_re_enable_time.ToString();
        }

        /// <summary>
        /// Applies text length limits and enables or disables the snooping controls according to
        /// the Global_Cap_10 and Global_Cap_11 capabilities.
        /// </summary>
        private void InitRules()
        {
            tb_dhcp_relay_remote_id_user_addon.MaxLength = 15;
            tb_dhcp_relay_circuit_id_user_addon.MaxLength = 15;

            // Without this snooping capability flag the whole snooping group is greyed out;
            // SaveValues checks the same flag before writing dhcp_snooping_global_enabled.
            if (!Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 0x00001000))
            {
                groupBox3.Enabled = false;
                cb_dhcp_snooping.Enabled = false;
                label2.Enabled = false;
            }

            if (Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_11, 1))
            {
                // The 0 to 60000 range matches the hint label, where 0 turns the re-enable
                // function off.
                nb_DCHP_Reenable_seconds.Enabled = true;
                nb_DCHP_Reenable_seconds.MinValue = 0;
                nb_DCHP_Reenable_seconds.MaxValue = 60000;
            }
            else
            {
                nb_DCHP_Reenable_seconds.Enabled = false;
                nb_DCHP_Reenable_seconds.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Must run after InitGridValues, because the Validated handler reads ClickController,
        /// which InitGridValues creates.
        /// </summary>
        private void InitEvents()
        {
            RecursiveAddEvents(this.Controls);
            gridDhcpRelayPortTable.Validated += GridDhcpRelayPortTableValidated;
        }

        /// <summary>
        /// Edits made through the IP entry form count as a page change only if the shared click
        /// controller reports a click.
        /// </summary>
        private void GridDhcpRelayPortTableValidated(object sender, EventArgs e)
        {
            if (ClickController != null && ClickController.Clicked)
                TabPageChanged(sender, e);
        }

        private void InitMaster()
        {
            // Master checkboxes are wired only in the master editor; in other editor types they
            // stay hidden as set by the designer.
            if (EditorType == Editor.EditorTypeValues.Master)
		        RecursiveInitMaster(this.Controls, Master);
        }

        private void SaveMasterValues()
        {
            // Collects master flags from the controls before Master.Save_Values stores them.
            RecursiveSaveMasterValues(this.Controls, Master);
            Master.Save_Values();
            return;
        }

        /// <summary>
        /// Writes the controls back to cfg. Master values are saved even for a disabled tab,
        /// because the TabDisabled check comes after that step.
        /// </summary>
        public override void SaveValues()
        {
            if (EditorType == Editor.EditorTypeValues.Master)
		        SaveMasterValues();

		    if (TabDisabled) return;
		    
		    cfg.cfg_Ext.dhcp_relay_global_enabled = (byte)(cb_dhcp_relay_global_enabled.Checked ? 1 : 0);

            // The re-enable time and snooping flag are written only under the same capability
            // checks InitRules used, so a device without them keeps its cfg values.
            if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 1))
                cfg.cfg_Ext_2.dhcp_snoop_re_enable_time = ushort.Parse(nb_DCHP_Reenable_seconds.Text);
	                        
		    cfg.cfg_Ext.dhcp_relay_filter = (byte)(cb_dhcp_relay_filter.Checked ? 1 : 0);

		    if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_10, 0x1000))
                cfg.cfg_Ext.dhcp_snooping_global_enabled = (byte)(cb_dhcp_snooping.Checked ? 1 : 0);

		    // Each mask is rebuilt from zero, so unchecked boxes clear their flag. For example,
		    // Port No and VLAN-ID checked give 0x1 | 0x8 = 0x9.
		    cfg.cfg_Ext.dhcp_relay_remote_id = 0;
		    if (cb_dhcp_relay_remote_id_no.Checked) cfg.cfg_Ext.dhcp_relay_remote_id |= 0x00000001;
		    if (cb_dhcp_relay_remote_id_mac.Checked) cfg.cfg_Ext.dhcp_relay_remote_id |= 0x00000002;
		    if (cb_dhcp_relay_remote_id_vlanid.Checked) cfg.cfg_Ext.dhcp_relay_remote_id |= 0x00000008;
		    if (cb_dhcp_relay_remote_id_user.Checked) cfg.cfg_Ext.dhcp_relay_remote_id |= 0x00000004;
     		cfg.cfg_Ext.DhcpRelayRemoteIdUserAddon =  tb_dhcp_relay_remote_id_user_addon.Text;
                        
		    cfg.cfg_Ext.dhcp_relay_circuit_id = 0;
		    if (cb_dhcp_relay_circuit_id_no.Checked) cfg.cfg_Ext.dhcp_relay_circuit_id |= 0x00000001;
		    if (cb_dhcp_relay_circuit_id_mac.Checked) cfg.cfg_Ext.dhcp_relay_circuit_id |= 0x00000002;
		    if (cb_dhcp_relay_circuit_id_vlanid.Checked) cfg.cfg_Ext.dhcp_relay_circuit_id |= 0x00000008;
		    if (cb_dhcp_relay_circuit_id_user.Checked) cfg.cfg_Ext.dhcp_relay_circuit_id |= 0x00000004;
     		cfg.cfg_Ext.DhcpRelayCiruitIdUserAddon =  tb_dhcp_relay_circuit_id_user_addon.Text;
		    int Row = 0;
     		
     		
		    // Repeats InitGridValues' loop and filter exactly; the two must stay in step, or rows
		    // would be written to the wrong ports.
		    for (int Port = 1; Port < 20; Port++)
            {
                if ((cfg.cfg_Cap.Port_Global_Cap[Port] & 0x80000000) != 0)
                {
		            // Starts from the stored entry, so any fields of the port entry not set here
		            // keep their values when Buf is written back at the end.
		            Dhcp_relay_port_conf_t Buf = cfg.cfg_Ext.dhcp_relay_port_cfg[Port];
		            Row++;

		            try
		            {
           	            // Grid rows are numbered only for ports that pass the capability check,
           	            // in the same order as this loop, so Row counts them the same way to
           	            // find the grid row of this port.
           	            Buf.role = CbvRole.getValue((string)gridDhcpRelayPortTable[Row, (int)ColumnOrder.Role].Value);
                    }
		            catch
		            {
		                // If the role text is not found, the role falls back to 0, "DHCP
		                // Transparent".
		                Buf.role = 0;
		            }
		            
		            try
		            {
                        Buf.server_ip_1 = Converter.GetIPAddress(System.Net.IPAddress.Parse(gridDhcpRelayPortTable[Row, (int)ColumnOrder.ServerIp1].Value.ToString()).GetAddressBytes());
		            }
		            catch
		            {
		                Buf.server_ip_1 = 0;
		            }
		            
		            try
		            {
                        Buf.server_ip_2 = Converter.GetIPAddress(System.Net.IPAddress.Parse(gridDhcpRelayPortTable[Row, (int)ColumnOrder.ServerIp2].Value.ToString()).GetAddressBytes());
		            }
		            catch
		            {
		                Buf.server_ip_2 = 0;
		            }
		            
		            try
		            {
                        Buf.server_ip_3 = Converter.GetIPAddress(System.Net.IPAddress.Parse(gridDhcpRelayPortTable[Row, (int)ColumnOrder.ServerIp3].Value.ToString()).GetAddressBytes());
		            }
		            catch
		            {
		                Buf.server_ip_3 = 0;
		            }
		            
                    cfg.cfg_Ext.dhcp_relay_port_cfg[Port] = Buf;
		        }  
		    }        
	    }

        /// <summary>
        /// Runs the state request; its answer reaches RefreshState.
        /// </summary>
        private void BtnShowStateClick(object sender, EventArgs e)
        {
            showActions.ActionDHCPRelayAgentState();
        }

        /// <summary>
        /// Only the first response is used; a null list or a null first entry hides both labels, as
        /// does a disabled tab.
        /// </summary>
        void RefreshState(List<object> responses)
        {
            bool responsesOk = responses != null && responses[0] != null;

            if (TabDisabled || !responsesOk )
            {
                label_errorstate.Visible = false;
                label_errorstate2.Visible = false;
                return;
            }

            var state1 = (UDP_Response_State)responses[0];

            // Flag 0x01 in status_flags turns on both labels and their blinking, and a clear flag
            // turns them off.
            bool dhcpErrors = Checks.IsInBit(state1.status_flags, 0x01);

            label_errorstate.Visible = dhcpErrors;
            label_errorstate2.Visible = dhcpErrors;
            
            TickBlinking.EnableBlinking = dhcpErrors;
            TickBlinking2.EnableBlinking = dhcpErrors;
        }
    }
}
