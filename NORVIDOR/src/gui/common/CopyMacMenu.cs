/*
 * Offers a MAC address in three notations (colon, dotted and bare) for copying through a context
 * menu on a Telerik grid. The constructor hooks one click handler to the three caller-supplied
 * items. DisplayCopyMacMenu must then run with the current address before the menu opens, so that
 * each item gets fresh text and a fresh tag. Clicking an item copies its Tag to the clipboard.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RalreTra.Controller;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Telerik.WinControls.UI;

#endregion

namespace NORVIDOR.gui.common
{
    public class CopyMacMenu
    {
        private readonly RadGridView Grid;
        private readonly ContextMenuStrip ContextMenuStrip;
        private readonly ToolStripMenuItem MenuItem1;
        private readonly ToolStripMenuItem MenuItem2;
        private readonly ToolStripMenuItem MenuItem3;

        /// <summary>
        /// When false, DisplayCopyMacMenu only refreshes the item texts and tags and never changes
        /// Grid.ContextMenuStrip.
        /// </summary>
        public bool SetContextMenuToGrid { get; set; }
        public string MenuText { get; set; }

        public CopyMacMenu(RadGridView grid, ContextMenuStrip contextMenuStrip, ToolStripMenuItem menuItem1, ToolStripMenuItem menuItem2, ToolStripMenuItem menuItem3)
        {
            Grid = grid;
            ContextMenuStrip = contextMenuStrip;
            MenuItem1 = menuItem1;
            MenuItem2 = menuItem2;
            MenuItem3 = menuItem3;

            // All three items share one handler, which tells them apart only by the sender's Tag.
            MenuItem1.Click += CopyMACToolStripMenuItemClick;
            MenuItem2.Click += CopyMACToolStripMenuItemClick;
            MenuItem3.Click += CopyMACToolStripMenuItemClick;

            SetContextMenuToGrid = true;
            MenuText = ResourcesGlobal.PrefixContexMenuCopyMac;
        }

        public void DisplayCopyMacMenu(string macAddress)
        {
            if (Checks.IsMacAddress(macAddress))
            {
                // The Substring calls below need at least twelve characters here, taking groups of
                // four at offsets 0, 4 and 8.
                string macWithoutSep = Converter.MacAddrWithoutColon(macAddress);

                // A) MAC address E.g. 00:17:13:47:25:F3  => :
                MenuItem1.Text = string.Format("{0} {1}", MenuText, macAddress);
                MenuItem1.Tag = macAddress;

                // B) MAC address  E.g. 0017.1347.25F3  => .
                MenuItem2.Text = string.Format("{0}  {1}.{2}.{3}", MenuText,
                                               macWithoutSep.Substring(0, 4),
                                               macWithoutSep.Substring(4, 4),
                                               macWithoutSep.Substring(8, 4));
                // Tag holds only the dotted value without the MenuText prefix, so the clipboard
                // receives just the address.
                MenuItem2.Tag = string.Format("{0}.{1}.{2}",
                                              macWithoutSep.Substring(0, 4),
                                              macWithoutSep.Substring(4, 4),
                                              macWithoutSep.Substring(8, 4));

                // C) MAC address E.g. 001747235BA0  => no separator
                MenuItem3.Text = string.Format("{0}  {1}", MenuText, macWithoutSep);
                MenuItem3.Tag = (macWithoutSep);

                // Set new Context menu to grid + suppress grid paste default context menu
                if (SetContextMenuToGrid)                
                    Grid.ContextMenuStrip = ContextMenuStrip;
            }
            // MAC address is invalid -> Build default grid context menu (paste option)
            else if (SetContextMenuToGrid)
                Grid.ContextMenuStrip = null;
        }

        /// <summary>
        /// Copy to clipboard
        /// </summary>    
        static void CopyMACToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // The true argument keeps the data on the clipboard after the application exits;
                // if the clipboard cannot be opened, the ExternalException is caught and the click
                // copies nothing.
                Clipboard.SetDataObject((sender as ToolStripDropDownItem).Tag, true);
            }
            catch (ExternalException ex)
            {
                ex.ToString();
            }
        }
    }
}
