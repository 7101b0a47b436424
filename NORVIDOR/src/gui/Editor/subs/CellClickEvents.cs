/*
 * SourceGrid cell controllers for an editor grid. Two of them open IP address dialogs on click and
 * write the result back into the clicked cell. The other two work as a pair on a single row: when
 * a role cell changes, the Ethertype cell in that row is rebuilt as either a fixed "n/a" cell or
 * an editable hex cell. The Ethertype value travels in each cell's Tag, so it survives these swaps
 * and is updated from hex text typed by the user.
 */
using System;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using NORVIDOR.gui.common;
using System.Net;
using Color = System.Drawing.Color;
using NORVIDOR.common;
using RalreTra.Controller.Configuration;
using NORVIDOR.gui.Editor.subs;
using SourceGrid.Cells.Models;
using System.Windows.Forms;
using RalreTra.Controller;
using SourceGrid.Cells.Editors;
using NORVIDOR.gui.Editor;
using RalreTra.Controller.Utils;
using SourceGrid;
using TextBox = SourceGrid.Cells.Editors.TextBox;

namespace NORVIDOR.gui.Editor.subs
{
    //###################################################################################

    #region Cell Event ControllerBase Classes

    public class CellClickEventIpv6AdressForm : ControllerBase
    {
        public bool Clicked = false;
        public Cfg cfg;

        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);

            // The dialog gets the configuration by reference and is seeded with the text the cell
            // currently shows.
            IP_v4_v6_Address_Form ipaddress = new IP_v4_v6_Address_Form(ref cfg, sender.DisplayText.ToString());
            ipaddress.ShowDialog();

            // The dialog's ip_address is written back however the dialog was closed, so the cell
            // always takes whatever value the form holds.
            sender.Cell.Model.ValueModel.SetValue(sender, ipaddress.ip_address);
           
            Clicked = true;   // --> Zeitlicher Abstand zwischen <Enter> Event und <Mouseposition setzen> muss zwischendrinn festgestellt werden → ist aber ein Hack!
        }
    }

    public class CellClickEventIpAdressForm : ControllerBase
    {
        public bool Clicked = false;
        public Cfg cfg;

        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);

            IPAddressForm ipaddress = new IPAddressForm();
            // The cell's display text must be a valid IPv4 or IPv6 address, because
            // IPAddress.Parse throws on anything else.
            ipaddress.IPAddress = IPAddress.Parse(sender.DisplayText);

            // Only a non-empty address gets the delete button.
            if (!Checks.IsEmptyIPAddress(ipaddress.IPAddress))
            {
                ipaddress.DeleteButton = true;
            }

            DialogResult result = ipaddress.ShowDialog();

            if (result == DialogResult.OK)
            {
                sender.Cell.Model.ValueModel.SetValue(sender, ipaddress.IPAddress);
            }
            else if (result == DialogResult.No)
            {
                sender.Cell.Model.ValueModel.SetValue(sender, "0.0.0.0");
            }

            Clicked = true;   // --> Zeitlicher Abstand zwischen <Enter> Event und <Mouseposition setzen> muss zwischendrinn festgestellt werden → ist aber ein Hack!
        }
   }

    public class CellRoleEventValidated : ControllerBase
    {
        private readonly ComboBoxValues CbvRole;
        private FWFGrid Grid;
        private readonly TextBox TextBoxEthertype;
        private readonly Int32 ColPosEthertype;

        /// <summary>
        /// Stores the role lookup, the grid, the shared hex TextBox editor and the column index of
        /// the Ethertype cell that this controller rebuilds.
        /// </summary>
        public CellRoleEventValidated(ref ComboBoxValues cbvRole, ref FWFGrid grid, ref TextBox textBox, Int32 colPosEthertype)
        {
            CbvRole = cbvRole;
            Grid = grid;
            TextBoxEthertype = textBox;
            ColPosEthertype = colPosEthertype;
        }

        public override void OnValueChanged(CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);

            // The role text is mapped to a byte, and the old cell's Tag is unboxed as UInt16, so
            // that Tag must hold a UInt16. The new cell replaces the old one at the same row.
            Grid[sender.Position.Row, ColPosEthertype] = GetNewCell(CbvRole.getValue(sender.Value.ToString()), (UInt16)Grid[sender.Position.Row, ColPosEthertype].Tag);

            Grid.RefreshGrid();
        }

        public Cell GetNewCell(Byte selectedValue, UInt16 ethertypeValue)
        {
            Cell cellContext;

            // Role values 0 and 1 get a display-only "n/a" cell. The Ethertype stays in Tag so it
            // can come back if another role is chosen later.
            if (selectedValue == 0 || selectedValue == 1)
            {
                cellContext = new Cell("n/a");
                cellContext.Tag = ethertypeValue;
                cellContext.View = Grid.ViewRow;
            }
            else
            {
                // The value is shown as four hex digits, e.g. 2048 gives "0800". The cell gets its
                // own validator, so edits update Tag.
                cellContext = new Cell(ethertypeValue.ToString("X4").ToUpper(), TextBoxEthertype);
                cellContext.Tag = ethertypeValue;
                cellContext.AddController(new CellEthertypeEventValidated(ref Grid));
                cellContext.View = Grid.ViewCellWhite;

            }

            return cellContext;
        }
    }

    public class CellEthertypeEventValidated : ControllerBase
    {
        private readonly FWFGrid Grid;

        public CellEthertypeEventValidated(ref FWFGrid grid)
        {
            Grid = grid;
        }

        public override void OnValueChanged(CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
           
            // Parses the typed text as hex into Tag, e.g. "86DD" becomes 34525. Text that is not
            // hex, or is above FFFF, is rejected: Tag keeps the last Ethertype.
            UInt16 ethertype;
            if (UInt16.TryParse(sender.Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out ethertype))
                Grid[sender.Position.Row, sender.Position.Column].Tag = ethertype;
             // The grid is refreshed even when parsing fails.
             Grid.RefreshGrid();
        }
    }

  

    #endregion

    //#####################################################################################
}
