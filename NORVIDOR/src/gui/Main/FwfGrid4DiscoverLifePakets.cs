/*
 * Grid for discovered devices that sorts the data rows below the header, using the numeric
 * comparer for the order column and the string comparer for all others, and keeps the user's row
 * selection through a sort. OnSortingRangeRows records the selected rows by their active MAC
 * address text, sorts, then reselects the rows whose MAC cell matches, so GetSelectedDevicesInGrid
 * and SelectDevicesInGrid act as a save and restore pair around the reordering.
 */
using System;
using System.Collections.Generic;
using DevAge.Drawing;
using NORVIDOR.gui.common;
using RalreTra.Controller.Resources;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using RalreTra.Controller;

namespace NORVIDOR.gui.Main
{
    public class FwfGrid4DiscoverLifePakets : FWFGrid
    {
        internal override IView GetView(IView view, bool bAlternate)
        {
            // Checkbox cells and the five coloured views are returned unchanged so they keep their
            // own look; every other view goes to the base class together with the alternate-row
            // flag.
            if (view is SourceGrid.Cells.Views.CheckBox || view == ViewCellYellow || view == ViewCellGreen ||
                view == ViewCellRed || view == ViewCellLightGreen || view == ViewCellBlue)
            {
                return view;
            }

            return base.GetView(view, bAlternate);
        }

        public override void Sort(int column, bool ascending)
        {
            // With only the header row or no columns there is nothing to sort, and the range below
            // would otherwise start past its end.
            if ((RowsCount <= 1) || (ColumnsCount == 0))
                return;

            // Row 0 is the header, so the range covers rows 1 to the last row across every column.
            Range range = new Range(1, 0, RowsCount - 1, ColumnsCount - 1);

            if (GetColumnPos(ResourcesGlobal.ColumnOrder) == column)
            {
                SortRangeRows(range, column, ascending, new NumericCellTagComparer());
            }
            else
            {
                SortRangeRows(range, column, ascending, new StringCellTagComparer());
            }
            

            ((SourceGrid.Cells.ColumnHeader)this[0, column]).SortStyle = ascending ? HeaderSortStyle.Ascending : HeaderSortStyle.Descending;
            
            sortedColumn = column;

            ReOrderRowView();
        }

        protected override void OnSortingRangeRows(SortRangeRowsEventArgs e)
        {
            SortedList<string, string> selectedDevices = GetSelectedDevicesInGrid();

            // Without a comparer from the caller, the same column-based choice as in Sort is
            // applied; a supplied comparer is left to the base class.
            if (e.CellComparer == null)
            {
                Range range = new Range(1, 0, RowsCount - 1, ColumnsCount - 1);
                if (GetColumnPos(ResourcesGlobal.ColumnOrder) == e.KeyColumn)
                {
                    SortRangeRows(range, e.KeyColumn, e.Ascending, new NumericCellTagComparer());
                }
                else
                {
                    SortRangeRows(range, e.KeyColumn, e.Ascending, new StringCellTagComparer());
                }
            }
            else
            {
                base.OnSortingRangeRows(e);
            }

            // Rows move during the sort, so the selection is restored by MAC address text rather
            // than by row index.
            SelectDevicesInGrid(selectedDevices);
        }

        public void SelectDevicesInGrid(SortedList<string, string> selectedDevices)
        {
            Selection.ResetSelection(bKeepFocus: false);

            foreach (var device in selectedDevices)
            {
                for (int i = 1; i < RowsCount; i++)
                {
                    // Only the first row whose MAC text matches is selected; a duplicate MAC
                    // further down stays unselected.
                    if (this[i, GetColumnPos(ResourcesGlobal.ColumnActiveMacAddress)].DisplayText == device.Key)
                    {
                        Selection.SelectRow(i, true);
                        break;
                    }
                }
            }
        }

        public SortedList<string, string> GetSelectedDevicesInGrid()
        {
            // The SortedList serves as a set of MAC texts with empty values; its initial capacity
            // is the number of selected ranges, not rows.
            SortedList<string, string> selectedDevices = new SortedList<string, string>(Selection.GetSelectionRegion().Count);
            if (Selection.GetSelectionRegion().Count > 0)
            {
                int[] rowindexes = Selection.GetSelectionRegion().GetRowsIndex();
                string device;
                for (int i = 0; i < rowindexes.Length; i++)
                {
                    device = this[rowindexes[i], GetColumnPos(ResourcesGlobal.ColumnActiveMacAddress)].DisplayText;
                    // Rows sharing the same MAC text are stored once.
                    if (!selectedDevices.ContainsKey(device))
                    {
                        selectedDevices.Add(device, string.Empty);
                    }
                }
            }
            return selectedDevices;
        }
    }
}
