/*
 * Shows the per-port security state of a device in a read-only grid and refreshes it from a status
 * reply. The constructor builds the column list and the HtColPos map from header text to column
 * index. Every later read or write finds its column through that map, so the optional voice VLAN
 * column shifts the columns after it. RefreshState is handed out through delegateRefreshState and
 * takes a reply list whose first item is a UDP_Response_State. Clicking a non-MAC cell asks the
 * editor form to switch tabs, right-clicking a filled MAC cell opens the copy menu, and the manual
 * refresh button queues the editor's update of all response states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using SourceGrid.Cells.Controllers;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Editor
{
    public class TabPage_SecurityState : MyTabPage
    {
        /// <summary>
        /// Maps each header string from the constructor's column list (literal "No", "Description"
        /// and "Name", the rest resource strings) to its zero-based grid column index; filled once
        /// in the constructor and only read afterwards.
        /// </summary>
        private readonly Hashtable HtColPos;
        private readonly TextDefines TextDefines;
        /// <summary>
        /// Blinks label_SwitchOffline; RefreshState turns blinking on when no reply arrives and off
        /// when one does.
        /// </summary>
        private readonly TickBlinking TickBlinking;
        private readonly ToolTipText ToolTipController;
        /// <summary>
        /// Wraps contextMenuStrip1 and its three items; GridState_ContextMenuOpening passes it the
        /// MAC text to offer for copying.
        /// </summary>
        private readonly CopyMacMenu CopyMacMenu;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tb_RefreshInterval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_waitmsg;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Label label_SwitchOffline;
        private System.Windows.Forms.GroupBox groupBoxPortSecurityState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyMAC0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMAC0ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyMAC0ToolStripMenuItem2;

        /// <summary>
        /// Columns are added in the same order as HtColPos, so cell index j in a row is the same
        /// number stored in HtColPos for that header.
        /// </summary>
        private DragAndDropGrid gridState;

        public TabPage_SecurityState(ref Cfg cfg, ref NORVIDOR.common.NorvoNia norvoNia, Editor editorForm)
            : base(editorForm, ref cfg, ref norvoNia)
        {
            // Must run first, because gridState, label_SwitchOffline, contextMenuStrip1 and the
            // menu items used below are created inside it and are null until then.
            InitializeComponent();

            TickBlinking = new TickBlinking
            {
                Label2Blink = label_SwitchOffline,
            };

            // Exposes RefreshState through delegateRefreshState; whoever invokes it must pass a
            // list whose element 0 is either null or a UDP_Response_State.
            delegateRefreshState = RefreshState;

            CopyMacMenu = new CopyMacMenu(gridState, contextMenuStrip1, copyMAC0ToolStripMenuItem,
                copyMAC0ToolStripMenuItem1, copyMAC0ToolStripMenuItem2);

            // The order of the Adds fixes the column indices. With the voice VLAN column, No=0,
            // Description=1, Name=2, link state=3 … voice VLAN=7, overflow address=8, MAC1=9
            // through MAC state 3=14 (15 columns). Without it, everything from the overflow
            // address onwards moves down by one (14 columns).
            var columnListNames = new ArrayList();
            HtColPos = new Hashtable();
            columnListNames.Add("No");
            columnListNames.Add("Description");
            columnListNames.Add("Name");
            columnListNames.Add(ResourcesGlobal.ColumnLinkState);
            columnListNames.Add(ResourcesGlobal.ColumnSecurityMode);
            columnListNames.Add(ResourcesGlobal.ColumnSecurityState);
            columnListNames.Add(ResourcesGlobal.ColumnActiveDefaultVLAN);
            // The voice VLAN column is added only when Checks.IsInBit reports false for mask 4096
            // in Global_Cap_3. Code that writes or colors that column checks HtColPos for its key
            // first.
            if (!Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 4096u))
            {
                columnListNames.Add(ResourcesGlobal.ColumnActiveVoiceVLAN);
            }
            columnListNames.Add(ResourcesGlobal.ColumnAllowedMACsOverflowAddress);
            columnListNames.Add(ResourcesGlobal.ColumnMACAddress1);
            columnListNames.Add(ResourcesGlobal.ColumnMACState1);
            columnListNames.Add(ResourcesGlobal.ColumnMACAddress2);
            columnListNames.Add(ResourcesGlobal.ColumnMACState2);
            columnListNames.Add(ResourcesGlobal.ColumnMACAddress3);
            columnListNames.Add(ResourcesGlobal.ColumnMACState3);

            // HtColPos.Add throws ArgumentException if two headers are equal strings, so all
            // header resources must differ from each other and from the three literal names.
            var columns = new string[columnListNames.Count];
            for (var i = 0; i < columnListNames.Count; i++)
            {
                columns[i] = columnListNames[i] as string;
                HtColPos.Add(columnListNames[i], i);
            }
            foreach (var col in columns)
            {
                // The column's name is the cleaned header with all spaces removed, while the
                // visible header text keeps the spaces.
                gridState.Columns.Add(col.GetColumnNameWithoutLfAndCr().Replace(" ", string.Empty), col.GetColumnNameWithoutLfAndCr());
            }
            gridState.SetDefaultSettings();
            gridState.MultiSelect = false;
            gridState.CellClick += GridState_CellClick;
            gridState.ContextMenuOpening += GridState_ContextMenuOpening;
            gridState.ToolTipTextNeeded += RadGridViewHelper.radGridView_ToolTipTextNeeded;
            gridState.AutoSizeGridViewColumns(false);
            // The fixed widths for the first three columns are applied after auto sizing so they
            // are not overwritten; RefreshState calls this again at its end for the same reason.
            SetStateGridColumnSize();
            gridState.EnableGridFiltering(false);
            gridState.EnableSorting = false;
            gridState.EnableFitLastColumnToMaxWidth(true);

            ToolTipController = new ToolTipText();

            // A refresh interval of 0 is shown as "Disabled" in the blue color pair; any other
            // value shows the number in the default colors. The box is read-only, so it only
            // displays the value.
            tb_RefreshInterval.Text = norvoNia.refreshStateInterval == 0 ? "Disabled" : norvoNia.refreshStateInterval.ToString();
            tb_RefreshInterval.ForeColor = norvoNia.refreshStateInterval == 0 ? Colors.ForeColorBlue : DefaultForeColor;
            tb_RefreshInterval.BackColor = norvoNia.refreshStateInterval == 0 ? Colors.BackColorBlue : DefaultBackColor;

            TextDefines = new TextDefines();

            // Starts the page with no row selected.
            gridState.ClearSelection();
        }

        /// <summary>
        /// Sets the width and the all-cells best-fit mode of the No, Description and Name columns,
        /// looked up through HtColPos.
        /// </summary>
        private void SetStateGridColumnSize()
        {
            gridState.Columns[(int)HtColPos["No"]].Width = ColumnWidthNumber;
            gridState.Columns[(int)HtColPos["No"]].AutoSizeMode = BestFitColumnMode.AllCells;
            gridState.Columns[(int)HtColPos["Description"]].Width = ColumnWidthDescription;
            gridState.Columns[(int)HtColPos["Description"]].AutoSizeMode = BestFitColumnMode.AllCells;
            gridState.Columns[(int)HtColPos["Name"]].Width = ColumnWidthPortName;
            gridState.Columns[(int)HtColPos["Name"]].AutoSizeMode = BestFitColumnMode.AllCells;
        }

        /// <summary>
        /// Collects the indices of the MAC address columns, then switches to the ports tab for a
        /// click on a data row outside those columns. Header clicks give row index -1 and do
        /// nothing except, like every click, leave the grid unselected. For example, with the voice
        /// VLAN column present, clicking row 0 column 5 switches tabs, while clicking column 9
        /// (MAC1) does not.
        /// </summary>
        private void GridState_CellClick(object sender, GridViewCellEventArgs e)
        {
            var rowIndex = e.RowIndex;
            var colIndex = e.ColumnIndex;

            var macColPositions = new List<int>(3);

            if (HtColPos.ContainsKey(ResourcesGlobal.ColumnMACAddress1))
            {
                macColPositions.Add((int)HtColPos[ResourcesGlobal.ColumnMACAddress1]);
            }
            if (HtColPos.ContainsKey(ResourcesGlobal.ColumnMACAddress2))
            {
                macColPositions.Add((int)HtColPos[ResourcesGlobal.ColumnMACAddress2]);
            }
            if (HtColPos.ContainsKey(ResourcesGlobal.ColumnMACAddress3))
            {
                macColPositions.Add((int)HtColPos[ResourcesGlobal.ColumnMACAddress3]);
            }

            // MAC cells are excluded so that clicking them does not leave the page, which keeps
            // the right-click copy menu usable on them.
            if (rowIndex > -1 && !macColPositions.Contains(colIndex))
            {
                gridState.ContextMenuStrip = null;
                // Invoke runs synchronously on the editor form's thread. The tab title is built
                // from cell 0 (the port slot number) and cell 1 (the description), which relies on
                // No and Description being the first two columns.
                editorForm.Invoke(editorForm.delegateSwitchTab, string.Format(ResourcesGlobal.EditorTabPorts, gridState.Rows[rowIndex].Cells[0].Value, gridState.Rows[rowIndex].Cells[1].Value));
            }
            // selectionsettings must be from-control. final all selects must be deselected.
            if (rowIndex >= 0)
            {
                gridState.ClearSelection();
            }
        }

        /// <summary>
        /// Always cancels the grid's own context menu and detaches any strip. The copy menu is
        /// opened only for a data cell in one of the three MAC address columns whose value is a
        /// non-empty string.
        /// </summary>
        private void GridState_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Elements other than data cells (headers, empty grid area) cast to null, so nothing
            // opens for them.
            var cell = e.ContextMenuProvider as GridDataCellElement;
            e.Cancel = true;
            gridState.ContextMenuStrip = null;

            if (cell != null)
            {
                var rowIndex = cell.RowIndex;
                var colIndex = cell.ColumnIndex;

                var macColPositions = new List<int>(3);

                if (HtColPos.ContainsKey(ResourcesGlobal.ColumnMACAddress1))
                {
                    macColPositions.Add((int)HtColPos[ResourcesGlobal.ColumnMACAddress1]);
                }
                if (HtColPos.ContainsKey(ResourcesGlobal.ColumnMACAddress2))
                {
                    macColPositions.Add((int)HtColPos[ResourcesGlobal.ColumnMACAddress2]);
                }
                if (HtColPos.ContainsKey(ResourcesGlobal.ColumnMACAddress3))
                {
                    macColPositions.Add((int)HtColPos[ResourcesGlobal.ColumnMACAddress3]);
                }

                // MAC cells for empty slots hold string.Empty and are skipped. Any other text in a
                // MAC cell, such as the overflow message, is passed on as it is.
                if (rowIndex > -1 && macColPositions.Contains(colIndex) && !string.IsNullOrEmpty(gridState.Rows[rowIndex].Cells[colIndex].Value as string))
                {
                    CopyMacMenu.DisplayCopyMacMenu(gridState.Rows[rowIndex].Cells[colIndex].Value as string);
                }
            }
        }


        /// <summary>
        /// Fills or updates one grid row per qualifying port slot from the reply, then colors the
        /// state cells. With no reply and rows already present, it only shows the blinking offline
        /// label and keeps the old values. With no reply and an empty grid, it still builds the
        /// rows with only No, Description and Name filled, so the port list appears before the
        /// device answers.
        /// </summary>
        private void RefreshState(List<object> responses)
        {
            // A non-null list is read at index 0, so it must have at least one element.
            var haveReplyUDP = responses != null && responses[0] != null;
            // Decides between first fill (rows are added) and later fills (existing rows are
            // overwritten by position). Later fills assume the same ports qualify as on the first
            // fill, since row index-1 must already exist.
            var noRows = gridState.Rows.Count == 0;
            UDP_Response_State rStateUDP = null;

            if (!haveReplyUDP)
            {
                label_SwitchOffline.Visible = true;
                TickBlinking.EnableBlinking = true;
                if (!noRows)
                {
                    return;
                }
            }
            else
            {
                rStateUDP = (UDP_Response_State)responses[0];
                label_SwitchOffline.Visible = false;
                TickBlinking.EnableBlinking = false;
            }
            // The wait message is hidden once any fill takes place, whether or not a reply
            // arrived.
            label_waitmsg.Visible = false;

            // index counts qualifying ports, and row index-1 receives the current port. The row
            // buffer is reused for every port; each branch below writes every cell before the
            // buffer is copied.
            var index = 0;
            var row = new object[gridState.Columns.Count];

            // Scans port slots 0 to 19. A slot qualifies when bit 0x80000000 of Port_Global_Cap is
            // set and its type is not PORT_UNKNOWN. For example, if only slots 0, 1 and 3 qualify,
            // grid rows 0, 1 and 2 get No values 0, 1 and 3.
            for (var i = 0; i < 20; i++)
            {
                if ((cfg.cfg_Cap.Port_Global_Cap[i] & 0x80000000u) == 0x80000000u && cfg.cfg_Cap.Port_Type_Cap[i] != PortType.PORT_UNKNOWN)
                {
                    index++;
                    row[(int)HtColPos["No"]] = i;
                    row[(int)HtColPos["Description"]] = Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[i].Name);
                    if (haveReplyUDP)
                    {
                        var portName = cfg.GetPortName(i);
                        if (string.IsNullOrEmpty(portName))
                        {
                            portName = "<none>";
                        }
                        row[(int)HtColPos["Name"]] = portName;
                        // Link state, security mode and security state are raw codes looked up in
                        // the TextDefines tables and trimmed. A code missing from a table shows
                        // "Unknown: Please Update Manager" instead of throwing.
                        row[(int)HtColPos[ResourcesGlobal.ColumnLinkState]] = TextDefines.ht_Link_State.ContainsKey(rStateUDP.port_state[i]) ? ((string)TextDefines.ht_Link_State[rStateUDP.port_state[i]]).Trim() : "Unknown: Please Update Manager";
                        row[(int)HtColPos[ResourcesGlobal.ColumnSecurityMode]] = TextDefines.ht_Security_Typ_State.ContainsKey(rStateUDP.security_mode[i]) ? ((string)TextDefines.ht_Security_Typ_State[rStateUDP.security_mode[i]]).Trim() : "Unknown: Please Update Manager";
                        row[(int)HtColPos[ResourcesGlobal.ColumnSecurityState]] = TextDefines.ht_forwarding_state.ContainsKey(rStateUDP.forwarding_state[i]) ? ((string)TextDefines.ht_forwarding_state[rStateUDP.forwarding_state[i]]).Trim() : "Unknown: Please Update Manager";
                        // A default VLAN id of 0 shows "Disabled"; otherwise Converter formats the
                        // id together with its state byte.
                        row[(int)HtColPos[ResourcesGlobal.ColumnActiveDefaultVLAN]] = rStateUDP.active_vlan_id[i] == 0 ? "Disabled" : Converter.GetActiveVlanIdPostfix(rStateUDP.active_vlan_id[i], rStateUDP.active_vlan_id_state[i]);
                        // Filled only when the voice VLAN column exists. Firmware below 340 gets
                        // the "FW V3.40 or higher required" text. At 340 or above, id 0 shows
                        // "Disabled" plus the text from GetActiveVoiceVlanState.
                        if (HtColPos.ContainsKey(ResourcesGlobal.ColumnActiveVoiceVLAN))
                        {
                            if (cfg.cfg_Cap.Global_Cap_FW_Version >= 340)
                            {
                                row[(int)HtColPos[ResourcesGlobal.ColumnActiveVoiceVLAN]] = rStateUDP.active_voice_vlan_id[i] == 0 ? "Disabled" + Converter.GetActiveVoiceVlanState(rStateUDP.active_vlan_id_state[i]) : Converter.GetActiveVoiceVlanIdPostfix(rStateUDP.active_voice_vlan_id[i], rStateUDP.active_vlan_id_state[i]);
                            }
                            else
                            {
                                row[(int)HtColPos[ResourcesGlobal.ColumnActiveVoiceVLAN]] = "FW V3.40 or higher required";
                            }
                        }
                        var macFailedAllowed = BitConverter.ToString(rStateUDP.fail_mac_addr[i].Value).Replace("-", ":");
                        row[(int)HtColPos[ResourcesGlobal.ColumnAllowedMACsOverflowAddress]] = macFailedAllowed == "00:00:00:00:00:00" ? "<none>" : macFailedAllowed;
                        // When the overflow flag is 1, all three MAC cells show the overflow text
                        // instead of addresses. Their state cells get the firmware message below
                        // version 340 and are empty otherwise.
                        if (rStateUDP.mac_addr_overflow[i] == 1)
                        {
                            for (var j = 0; j < 3; j++)
                            {
                                int col, col2;
                                // Maps slot j to its address and state columns; default covers j
                                // == 2.
                                switch (j)
                                {
                                    case 0:
                                        col = (int)HtColPos[ResourcesGlobal.ColumnMACAddress1];
                                        col2 = (int)HtColPos[ResourcesGlobal.ColumnMACState1];
                                        break;
                                    case 1:
                                        col = (int)HtColPos[ResourcesGlobal.ColumnMACAddress2];
                                        col2 = (int)HtColPos[ResourcesGlobal.ColumnMACState2];
                                        break;
                                    default:
                                        col = (int)HtColPos[ResourcesGlobal.ColumnMACAddress3];
                                        col2 = (int)HtColPos[ResourcesGlobal.ColumnMACState3];
                                        break;
                                }

                                row[col] = "More than 3 MAC's";
                                row[col2] = cfg.cfg_Cap.Global_Cap_FW_Version < 340 ? "FW V3.40 or higher required" : string.Empty;
                            }
                        }
                        else
                        {
                            for (var j = 0; j < 3; j++)
                            {
                                int col, col2;
                                switch (j)
                                {
                                    case 0:
                                        col = (int)HtColPos[ResourcesGlobal.ColumnMACAddress1];
                                        col2 = (int)HtColPos[ResourcesGlobal.ColumnMACState1];
                                        break;
                                    case 1:
                                        col = (int)HtColPos[ResourcesGlobal.ColumnMACAddress2];
                                        col2 = (int)HtColPos[ResourcesGlobal.ColumnMACState2];
                                        break;
                                    default:
                                        col = (int)HtColPos[ResourcesGlobal.ColumnMACAddress3];
                                        col2 = (int)HtColPos[ResourcesGlobal.ColumnMACState3];
                                        break;
                                }

                                // An all-zero secure MAC leaves both its address and state cells
                                // empty on firmware 340 or above. Below 340 the state cell always
                                // carries the firmware message. Otherwise the status code is
                                // looked up, with the same unknown-code fallback as above.
                                var secMac = BitConverter.ToString(rStateUDP.sec_mac_addr[i][j].Value).Replace("-", ":");
                                row[col] = secMac == "00:00:00:00:00:00" ? string.Empty : secMac;
                                if (cfg.cfg_Cap.Global_Cap_FW_Version < 340)
                                {
                                    row[col2] = "FW V3.40 or higher required";
                                }
                                else if (secMac == "00:00:00:00:00:00")
                                {
                                    row[col2] = string.Empty;
                                }
                                else
                                {
                                    row[col2] = TextDefines.ht_sec_mac_addr_status.ContainsKey(rStateUDP.sec_mac_addr_status[i].Security_MAC_Addr_Status[j]) ? ((string)TextDefines.ht_sec_mac_addr_status[rStateUDP.sec_mac_addr_status[i].Security_MAC_Addr_Status[j]]).Trim() : "Unknown: Please Update Manager";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Clears every column from index 3 on, which relies on No, Description and
                        // Name being columns 0 to 2.
                        row[(int)HtColPos["Name"]] = cfg.GetPortName(i);
                        for (var k = 3; k < row.Length; k++)
                        {
                            row[k] = string.Empty;
                        }
                    }

                    // Rows are added only on the first fill; later fills overwrite the row at
                    // index-1.
                    if (noRows)
                    {
                        gridState.Rows.AddNew();
                    }
                    // Copies each cell and picks its color. Checks.ColPosInHashtable tests column
                    // j against the HtColPos entry of each header. Without a reply every test
                    // fails, and all cells get the alternating row color.
                    for (var j = 0; j < row.Length; j++)
                    {
                        gridState.Rows[index - 1].Cells[j].Value = row[j];
                        if (haveReplyUDP && Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnLinkState, j))
                        {
                            // Link state colors: 0x0000 gray, 0x1002 blue, 0x0040 and 0x100
                            // yellow, and the listed 0x1003 and 0x1006 to 0x100E red. Any other
                            // code, for example 0x1004 or 0x1005, is green.
                            switch (rStateUDP.port_state[i])
                            {
                                case 0x0000:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Gray);
                                    break;
                                case 0x1002:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Blue);
                                    break;
                                case 0x0040:
                                case 0x100:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Yellow);
                                    break;
                                case 0x1003:
                                case 0x1006:
                                case 0x1007:
                                case 0x1008:
                                case 0x1009:
                                case 0x100A:
                                case 0x100B:
                                case 0x100C:
                                case 0x100D:
                                case 0x100E:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Red);
                                    break;
                                default:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Green);
                                    break;
                            }
                        }
                        else if (haveReplyUDP && Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnSecurityMode, j))
                        {
                            // Security mode 1 keeps the alternating row color; every other mode
                            // value is green.
                            if (rStateUDP.security_mode[i] == 1)
                            {
                                RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                            }
                            else
                            {
                                RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Green);
                            }
                        }
                        else if (haveReplyUDP && Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnSecurityState, j))
                        {
                            // Forwarding state colors: 2 blue, 5 green, 11 gray, and 4, 6 to 10
                            // and 12 to 19 red. The remaining values (0, 1, 3 and 20 or above)
                            // keep the alternating color.
                            switch (rStateUDP.forwarding_state[i])
                            {
                                case 2:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Blue);
                                    break;
                                case 4:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                case 17:
                                case 18:
                                case 19:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Red);
                                    break;
                                case 5:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Green);
                                    break;
                                case 11:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Gray);
                                    break;
                                default:
                                    RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                                    break;
                            }
                        }
                        else if (haveReplyUDP && (Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnMACState1, j) || Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnMACState2, j) || Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnMACState3, j)))
                        {
                            // k is the MAC slot (0 to 2) belonging to state column j, matching the
                            // j loop that filled the text.
                            int k;
                            if (Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnMACState1, j))
                            {
                                k = 0;
                            }
                            else if (Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnMACState2, j))
                            {
                                k = 1;
                            }
                            else
                            {
                                k = 2;
                            }

                            var secMac = BitConverter.ToString(rStateUDP.sec_mac_addr[i][k].Value).Replace("-", ":");
                            // Uses neutral coloring in exactly the cases where the state cell
                            // holds the firmware message, is blank for overflow, or belongs to an
                            // empty slot.
                            if (cfg.cfg_Cap.Global_Cap_FW_Version < 340 || rStateUDP.mac_addr_overflow[i] == 1 || secMac == "00:00:00:00:00:00")
                            {
                                RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                            }
                            else
                            {
                                // Status 0 is blue, 2 to 6 red, and 7 to 11 green. Status 1 and
                                // anything above 11 keep the alternating color.
                                switch (rStateUDP.sec_mac_addr_status[i].Security_MAC_Addr_Status[k])
                                {
                                    case 0:
                                        RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Blue);
                                        break;
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                        RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Red);
                                        break;
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                        RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Green);
                                        break;
                                    default:
                                        RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                                        break;
                                }
                            }
                        }
                        else if (haveReplyUDP && Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnAllowedMACsOverflowAddress, j))
                        {
                            // Any non-zero overflow address turns the cell red.
                            var haveMACFailed = BitConverter.ToString(rStateUDP.fail_mac_addr[i].Value).Replace("-", ":");
                            if (haveMACFailed != "00:00:00:00:00:00")
                            {
                                RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Red);
                            }
                            else
                            {
                                RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                            }
                        }
                        else if (haveReplyUDP && Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnActiveDefaultVLAN, j))
                        {
                            // Only the low four bits of the state byte are tested. For example,
                            // 0x37 gives 7, so the cell is yellow.
                            if ((rStateUDP.active_vlan_id_state[i] & 15) == 7)
                            {
                                RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Yellow);
                            }
                            else
                            {
                                RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                            }
                        }
                        else if (haveReplyUDP && Checks.ColPosInHashtable(HtColPos, ResourcesGlobal.ColumnActiveVoiceVLAN, j))
                        {
                            // Only the high four bits are tested: 48 (0x30) yellow, 64 (0x40) red,
                            // 80 (0x50) orange. For example, state 0x47 makes this cell red while
                            // its low bits 7 make the default VLAN cell yellow.
                            switch ((byte)(rStateUDP.active_vlan_id_state[i] & 240))
                            {
                                case 48:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Yellow);
                                    break;
                                case 64:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Red);
                                    break;
                                case 80:
                                    RadGridViewHelper.SetCellColor(gridState, index - 1, j, RadGridViewHelper.CellColors.Orange);
                                    break;
                                default:
                                    RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                                    break;
                            }
                        }
                        else
                        {
                            RadGridViewHelper.AlternateColor(gridState, index - 1, j);
                        }
                    }
                }
            }
            // Runs only on the first fill and only in client-server mode. Non-admin users get the
            // grid limited to the port numbers assigned to the current user; admins see every row.
            if (noRows && Globals.ClientServer)
            {
                var applicationState = ServiceLocator.Current.GetInstance<IApplicationState>();
                var isAdmin = ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
                if (!isAdmin)
                {
                    ShowHideUserPortsInGrid(gridState, applicationState.CurrentUser.Ports.Select(p => p.Number).ToList());
                }
            }

            // Redraws the grid, restores the fixed widths of the first three columns and removes
            // any selection the update created.
            gridState.StaticRefreshGrid();
            SetStateGridColumnSize();
            gridState.ClearSelection();
        }

        /// <summary>
        /// BeginInvoke only queues the editor's update of all response states. The cursor therefore
        /// returns to default right after queuing, not after the update finishes. Any exception
        /// from queuing is ignored, so the column auto sizing and cursor reset still run.
        /// </summary>
        private void BtnRefreshClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                editorForm.BeginInvoke(editorForm.delegateUpdateAllResponseStates);
            }
            catch
            {
            }
            gridState.AutoSizeGridViewColumns(false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns contextMenuStrip1, which was created with this container, so the
            // menu is disposed here; the base call handles the rest of the page.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tb_RefreshInterval = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_waitmsg = new System.Windows.Forms.Label();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.label_SwitchOffline = new System.Windows.Forms.Label();
            this.groupBoxPortSecurityState = new System.Windows.Forms.GroupBox();
            this.gridState = new NORVIDOR.gui.common.DragAndDropGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMAC0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMAC0ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMAC0ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxPortSecurityState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridState.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_RefreshInterval
            // 
            this.tb_RefreshInterval.Location = new System.Drawing.Point(146, 9);
            this.tb_RefreshInterval.Name = "tb_RefreshInterval";
            this.tb_RefreshInterval.ReadOnly = true;
            this.tb_RefreshInterval.Size = new System.Drawing.Size(52, 20);
            this.tb_RefreshInterval.TabIndex = 0;
            this.tb_RefreshInterval.Text = "5";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 23);
            this.label2.TabIndex = 35;
            this.label2.Text = "Refresh interval (seconds):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_waitmsg
            // 
            this.label_waitmsg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_waitmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_waitmsg.Location = new System.Drawing.Point(11, 55);
            this.label_waitmsg.Name = "label_waitmsg";
            this.label_waitmsg.Size = new System.Drawing.Size(272, 56);
            this.label_waitmsg.TabIndex = 33;
            this.label_waitmsg.Text = "Requesting status. Please wait...";
            this.label_waitmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(204, 7);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(109, 23);
            this.btn_Refresh.TabIndex = 1;
            this.btn_Refresh.Text = "Manual Refresh";
            this.btn_Refresh.Click += new System.EventHandler(this.BtnRefreshClick);
            // 
            // label_SwitchOffline
            // 
            this.label_SwitchOffline.AutoSize = true;
            this.label_SwitchOffline.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SwitchOffline.ForeColor = System.Drawing.Color.Red;
            this.label_SwitchOffline.Location = new System.Drawing.Point(195, 0);
            this.label_SwitchOffline.Name = "label_SwitchOffline";
            this.label_SwitchOffline.Size = new System.Drawing.Size(264, 16);
            this.label_SwitchOffline.TabIndex = 46;
            this.label_SwitchOffline.Text = "Offline: No response from Device";
            this.label_SwitchOffline.Visible = false;
            // 
            // groupBoxPortSecurityState
            // 
            this.groupBoxPortSecurityState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPortSecurityState.Controls.Add(this.gridState);
            this.groupBoxPortSecurityState.Controls.Add(this.label_waitmsg);
            this.groupBoxPortSecurityState.Controls.Add(this.label_SwitchOffline);
            this.groupBoxPortSecurityState.Location = new System.Drawing.Point(8, 35);
            this.groupBoxPortSecurityState.Name = "groupBoxPortSecurityState";
            this.groupBoxPortSecurityState.Size = new System.Drawing.Size(662, 420);
            this.groupBoxPortSecurityState.TabIndex = 49;
            this.groupBoxPortSecurityState.TabStop = false;
            this.groupBoxPortSecurityState.Text = "Port Security State";
            // 
            // gridState
            // 
            this.gridState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gridState.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridState.EnableCustomSorting = true;
            this.gridState.Location = new System.Drawing.Point(3, 16);
            this.gridState.MasterTemplate.AllowAddNewRow = false;
            this.gridState.MasterTemplate.AllowColumnReorder = false;
            this.gridState.MasterTemplate.AllowDeleteRow = false;
            this.gridState.MasterTemplate.AllowRowResize = false;
            this.gridState.MasterTemplate.AutoGenerateColumns = false;
            this.gridState.MasterTemplate.EnableAlternatingRowColor = true;
            this.gridState.MasterTemplate.EnableCustomSorting = true;
            this.gridState.MasterTemplate.EnableFiltering = true;
            this.gridState.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridState.Name = "gridState";
            this.gridState.ReadOnly = true;
            this.gridState.ShowGroupPanel = false;
            this.gridState.Size = new System.Drawing.Size(656, 400);
            this.gridState.TabIndex = 47;
            this.gridState.Text = "dummytext";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "Mgmt Authentication Server 2:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMAC0ToolStripMenuItem,
            this.copyMAC0ToolStripMenuItem1,
            this.copyMAC0ToolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(302, 70);
            // 
            // copyMAC0ToolStripMenuItem
            // 
            this.copyMAC0ToolStripMenuItem.Name = "copyMAC0ToolStripMenuItem";
            this.copyMAC0ToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.copyMAC0ToolStripMenuItem.Text = "Copy MAC to clipboard XX:XX:XX:XX:XX:XX";
            // 
            // copyMAC0ToolStripMenuItem1
            // 
            this.copyMAC0ToolStripMenuItem1.Name = "copyMAC0ToolStripMenuItem1";
            this.copyMAC0ToolStripMenuItem1.Size = new System.Drawing.Size(301, 22);
            this.copyMAC0ToolStripMenuItem1.Text = "Copy MAC to clipboard XXXX.XXXX.XXXX";
            // 
            // copyMAC0ToolStripMenuItem2
            // 
            this.copyMAC0ToolStripMenuItem2.Name = "copyMAC0ToolStripMenuItem2";
            this.copyMAC0ToolStripMenuItem2.Size = new System.Drawing.Size(301, 22);
            this.copyMAC0ToolStripMenuItem2.Text = "Copy MAC to clipboard XXXXXXXXXXXX";
            // 
            // TabPage_SecurityState
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxPortSecurityState);
            this.Controls.Add(this.tb_RefreshInterval);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Refresh);
            this.Name = "TabPage_SecurityState";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(672, 664);
            this.groupBoxPortSecurityState.ResumeLayout(false);
            this.groupBoxPortSecurityState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridState.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridState)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
