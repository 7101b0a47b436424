/*
 * Extension methods that link rows of a Telerik RadGridView to the switch-list view models bound
 * to them, and that colour single cells. Lookups go from a cell to its row's DataBoundItem, or
 * from a view model back to the row bound to that same instance. The refresh and selection helpers
 * build on that reverse lookup and do nothing when it gives null. There are two parallel sets, one
 * for SwitchListViewModel and one for SwitchListDiscoveryViewModel, and the casting helpers need a
 * row's bound item to be of the type asked for. Cell colouring maps a CellColors value to a
 * back/fore colour pair, then either writes that pair to the cell or clears the locally set
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls.UI;
using NORVIDOR.gui.common;
using System.Windows;
using System.Windows.Controls;

namespace NORVIDOR.common
{
    public static class RadGridViewHelper
    {
        #region Extensions
        /// <summary>
        /// Walks from cell to row element to row info and returns null if any link is missing, so a
        /// header or detached cell gives null instead of an exception; the row overload does the
        /// cast.
        /// </summary>
        public static SwitchListViewModel GetViewModel(this GridCellElement cell)
        {
            SwitchListViewModel rc = null;
            if (cell != null &&  cell.RowElement != null && cell.RowElement.RowInfo != null)
            {
                rc = cell.RowElement.RowInfo.GetViewModel();
            }
            return rc;
        }
        /// <summary>
        /// Does the same null-guarded walk as GetViewModel but for discovery rows, so a row bound
        /// to a SwitchListViewModel gives null here.
        /// </summary>
        public static SwitchListDiscoveryViewModel GetDiscoveryViewModel(this GridCellElement cell)
        {
            SwitchListDiscoveryViewModel rc = null;
            if (cell != null && cell.RowElement != null && cell.RowElement.RowInfo != null)
            {
                rc = cell.RowElement.RowInfo.GetDiscoveryViewModel();
            }
            return rc;
        }
        public static SwitchListViewModel GetViewModel(this GridViewRowInfo row)
        {
            SwitchListViewModel rc = null;
            if (row != null && row.DataBoundItem != null)
            {
                // "as" gives null when the row is bound to another type, so callers get null
                // instead of an InvalidCastException.
                rc = row.DataBoundItem as SwitchListViewModel;
            }
            return rc;
        }
        public static SwitchListDiscoveryViewModel GetDiscoveryViewModel(this GridViewRowInfo row)
        {
            SwitchListDiscoveryViewModel rc = null;
            if (row != null && row.DataBoundItem != null)
            {
                rc = row.DataBoundItem as SwitchListDiscoveryViewModel;
            }
            return rc;
        }
        /// <summary>
        /// Matches by reference first; only when no row holds this exact instance does it fall back
        /// to matching the underlying SwitchlistObject.
        /// </summary>
        public static GridViewRowInfo GetRowInfoFromGrid(this SwitchListViewModel viewModel, RadGridView grid)
        {
            if (grid == null || grid.Rows == null)
            {
                return null;
            }
            GridViewRowInfo info = grid.Rows.FirstOrDefault(r => r.DataBoundItem == viewModel);
            if (info == null)
            {
                try
                {
                    // The fallback casts every row's item to SwitchListViewModel. On a match it
                    // refreshes that row's view model from the passed one, using the SwitchListId
                    // of the object's first device, so this lookup also changes the bound data.
                    info = grid.Rows.FirstOrDefault(r => ((SwitchListViewModel)r.DataBoundItem).SwitchlistObject == viewModel.SwitchlistObject);
                    (info.DataBoundItem as SwitchListViewModel).UpdateFromSwitchListObject(viewModel.SwitchlistObject, viewModel.IsOnline, viewModel.SwitchlistObject.Devices.FirstOrDefault().SwitchListId);
                }
                catch
                {
                    // Any exception in the fallback becomes a null result: no match leaving info
                    // null, a row bound to another type, or an object whose Devices is empty.
                    info = null;
                }
            }
            return info;
        }
        /// <summary>
        /// Discovery rows are matched by reference only, with no fallback by object.
        /// </summary>
        public static GridViewRowInfo GetRowInfoFromGrid(this SwitchListDiscoveryViewModel viewModel, RadGridView grid)
        {
            if (grid == null || grid.Rows == null)
            {
                return null;
            }
            return grid.Rows.FirstOrDefault(r => r.DataBoundItem == viewModel);
        }
        /// <summary>
        /// InvalidateRow asks the grid's current view to redraw the row so that changed view-model
        /// values show; a view model with no row in the grid changes nothing.
        /// </summary>
        public static void UpdateRowInGrid(this SwitchListViewModel viewModel, RadGridView grid)
        {
            GridViewRowInfo info = viewModel.GetRowInfoFromGrid(grid);
            if (info != null)
            {
                grid.CurrentView.InvalidateRow(info);
            }
        }
        public static void UpdateRowInGrid(this SwitchListDiscoveryViewModel viewModel, RadGridView grid)
        {
            GridViewRowInfo info = viewModel.GetRowInfoFromGrid(grid);
            if (info != null)
            {
                grid.CurrentView.InvalidateRow(info);
            }
        }
        /// <summary>
        /// Returns null, not an empty list, when nothing is selected, so callers must check for
        /// null before using the result.
        /// </summary>
        public static List<SwitchlistObject> GetSelectedSwitchlistObjectsFromGrid(this RadGridView radGridView)
        {
            List<SwitchListViewModel> viewModels = GetSelectedViewModelsFromGrid(radGridView);
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            return viewModels.Select(vm => vm.SwitchlistObject).ToList();
        }
        public static List<SwitchListViewModel> GetSelectedViewModelsFromGrid(this RadGridView radGridView)
        {
            if (radGridView.SelectedRows == null || radGridView.SelectedRows.Count == 0)
            {
                return null;
            }
            // Cast throws InvalidCastException if any selected row is bound to something other
            // than a SwitchListViewModel; a null bound item passes through as null.
            return radGridView.SelectedRows.Select(r => r.DataBoundItem).Cast<SwitchListViewModel>().ToList();
        }
        public static List<SwitchListDiscoveryViewModel> GetSelectedDiscoveryViewModelsFromGrid(this RadGridView radGridView)
        {
            if (radGridView.SelectedRows == null || radGridView.SelectedRows.Count == 0)
            {
                return null;
            }
            // Same rule as the SwitchListViewModel version: null when nothing is selected, and a
            // throw if a selected row holds another type.
            return radGridView.SelectedRows.Select(r => r.DataBoundItem).Cast<SwitchListDiscoveryViewModel>().ToList();
        }
        /// <summary>
        /// Makes the matching row the grid's current row (IsCurrent) instead of adding it to the
        /// selection; because it goes through GetRowInfoFromGrid, the fallback match may also
        /// update that row's view model.
        /// </summary>
        public static void SetSelectedViewModelInGrid(this RadGridView radGridView, SwitchListViewModel viewModel)
        {
            GridViewRowInfo row = viewModel.GetRowInfoFromGrid(radGridView);
            if (row != null)
            {
                row.IsCurrent = true;
            }
        }
        public static void SetSelectedDiscoveryViewModelInGrid(this RadGridView radGridView, SwitchListDiscoveryViewModel viewModel)
        {
            GridViewRowInfo row = viewModel.GetRowInfoFromGrid(radGridView);
            if (row != null)
            {
                row.IsCurrent = true;
            }
        }
        /// <summary>
        /// Sets IsSelected on each matching row without clearing rows selected earlier, so the
        /// selection grows; view models with no row are skipped, and a null list throws.
        /// </summary>
        public static void SetSelectedDiscoveryViewModelsInGrid(this RadGridView radGridView, List<SwitchListDiscoveryViewModel> viewModels)
        {
            foreach (var viewModel in viewModels)
            {
                GridViewRowInfo row = viewModel.GetRowInfoFromGrid(radGridView);
                if (row != null)
                {
                    row.IsSelected = true;
                }
            }
        }
        /// <summary>
        /// ChildRows holds the rows the view shows after filtering, sorting or grouping, so
        /// ChildRows[0] is the first displayed row, which is made current and scrolled into view;
        /// an empty grid or a filter that hides every row leaves the grid unchanged.
        /// </summary>
        public static void FocusOnFirstRow(this RadGridView radGridView)
        {
            if (radGridView.Rows.Count > 0 && radGridView.ChildRows.Count > 0)
            {
                radGridView.ChildRows[0].IsCurrent = true;
                radGridView.ChildRows[0].EnsureVisible();
            }
        }

        #endregion Extensions
        #region Methods
        private static object _locker = new object();
        /// <summary>
        /// Row and col index Rows and Cells directly; negative values are ignored, while an index
        /// past the end throws ArgumentOutOfRangeException.
        /// </summary>
        public static void SetCellColor(this RadGridView radGridView, int row, int col, CellColors color)
        {
            if(row>=0 && col>=0){
            // CustomizeFill is switched on before either branch, so it stays on even after a
            // Reset.
            radGridView.Rows[row].Cells[col].Style.CustomizeFill = true;
            var colors = GetCellColors(color);
            if (color == CellColors.Reset)
            {
                // Reset clears the four locally set values so the theme's fill and colours apply
                // again; the default pair that GetCellColors returns for Reset is not used.
                radGridView.Rows[row].Cells[col].Style.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                radGridView.Rows[row].Cells[col].Style.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                radGridView.Rows[row].Cells[col].Style.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
                radGridView.Rows[row].Cells[col].Style.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
            else
            {
                // DrawFill with a single colour gives a solid fill of colors[0], with colors[1] as
                // the text colour.
                radGridView.Rows[row].Cells[col].Style.DrawFill = true;
                radGridView.Rows[row].Cells[col].Style.NumberOfColors = 1;
                radGridView.Rows[row].Cells[col].Style.BackColor = colors[0];
                radGridView.Rows[row].Cells[col].Style.ForeColor = colors[1];
            }
            }
        }
        /// <summary>
        /// Returns a two-element array with the back colour at index 0 and the fore colour at index
        /// 1. Header gets the same pair as Blue, and Reset and any unlisted value both get the
        /// default pair.
        /// </summary>
        public static System.Drawing.Color[] GetCellColors(CellColors color)
        {
            var rc = new System.Drawing.Color[2];
            switch (color)
            {
                case CellColors.Green:
                    rc[0] = Colors.BackColorGreen;
                    rc[1] = Colors.ForeColorGreen;
                    break;
                case CellColors.Gray:
                    rc[0] = Colors.BackColorGray;
                    rc[1] = Colors.ForeColorGray;
                    break;
                case CellColors.Blue:
                    rc[0] = Colors.BackColorBlue;
                    rc[1] = Colors.ForeColorBlue;
                    break;
                case CellColors.Red:
                    rc[0] = Colors.BackColorRed;
                    rc[1] = Colors.ForeColorRed;
                    break;
                case CellColors.White:
                    rc[0] = System.Drawing.Color.White;
                    rc[1] = System.Drawing.Color.MidnightBlue;
                    break;
                case CellColors.Yellow:
                    rc[0] = Colors.BackColorYellow;
                    rc[1] = Colors.ForeColorYellow;
                    break;
                case CellColors.Orange:
                    rc[0] = Colors.BackColorOrange;
                    rc[1] = Colors.ForeColorOrange;
                    break;
                case CellColors.LightGreen:
                    rc[0] = Colors.BackColorLightGreen;
                    rc[1] = Colors.ForeColorLightGreen;
                    break;
                case CellColors.ViewRow:
                    rc[0] = System.Drawing.Color.WhiteSmoke;
                    rc[1] = System.Drawing.Color.MidnightBlue;
                    break;
                case CellColors.ViewRowAlternate:
                    rc[0] = System.Drawing.Color.Lavender;
                    rc[1] = System.Drawing.Color.MidnightBlue;
                    break;
                case CellColors.Header:
                    rc[0] = Colors.BackColorBlue;
                    rc[1] = Colors.ForeColorBlue;
                    break;
                case CellColors.Reset:
                    rc[0] = Colors.BackColorDefault;
                    rc[1] = Colors.ForeColorDefault;
                    break;
                default:
                    rc[0] = Colors.BackColorDefault;
                    rc[1] = Colors.ForeColorDefault;
                    break;
            }
            return rc;
        }
        /// <summary>
        /// Applies the same mapping as the grid overload, but sets the values on the cell element
        /// itself instead of on the cell's Style.
        /// </summary>
        public static void SetCellColor(this GridCellElement cellElement, CellColors color)
        {
            var colors = GetCellColors(color);
            if (color == CellColors.Reset)
            {
                cellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                cellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                cellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
                cellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
            else
            {
                cellElement.DrawFill = true;
                cellElement.NumberOfColors = 1;
                cellElement.BackColor = colors[0];
                cellElement.ForeColor = colors[1];
            }
        }

        /// <summary>
        /// Stripes by row index: even rows get ViewRow (WhiteSmoke back, MidnightBlue text) and odd
        /// rows get ViewRowAlternate (Lavender back); e.g. row 3 gives 3 % 2 = 1, so Lavender.
        /// </summary>
        public static void AlternateColor(this RadGridView radGridView, int row, int col)
        {
            if (row % 2 == 0)
            {
                radGridView.SetCellColor(row, col, CellColors.ViewRow);
            }
            else
            {
                radGridView.SetCellColor(row, col, CellColors.ViewRowAlternate);
            }
        }
        /// <summary>
        /// Uses the element's RowIndex with the same parity rule, so a cell in row 4 gets
        /// WhiteSmoke.
        /// </summary>
        public static void AlternateColor(this GridCellElement cellElement)
        {
            if (cellElement.RowIndex % 2 == 0)
            {
                cellElement.SetCellColor(CellColors.ViewRow);
            }
            else
            {
                cellElement.SetCellColor(CellColors.ViewRowAlternate);
            }
        }
        /// <summary>
        /// Tooltip handler whose sender is expected to be a data cell; it shows the cell's value as
        /// text, and leaves the tooltip unchanged for any other sender or a null value.
        /// </summary>
        public static void radGridView_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement gcell = sender as GridDataCellElement;
            if (gcell != null && gcell.Value != null)
            {
                e.ToolTipText = gcell.Value.ToString();
            }
        }
        /// <summary>
        /// Header shares Blue's colours, and Reset means clearing local settings instead of
        /// applying a colour.
        /// </summary>
        public enum CellColors { Green, Gray, Blue, Red, White, Yellow, Orange, LightGreen, ViewRow, ViewRowAlternate, Header, Reset };
        #endregion Methods
    }
}
