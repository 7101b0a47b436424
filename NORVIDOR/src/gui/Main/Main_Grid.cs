/*
 * Runs the main switch grid: its context menus, checking all rows in a group, filter upkeep,
 * opening the editor on double-click, and saving and restoring column layout and sort. Column
 * order, pinning, visibility and the first sort go into NorvoNia.GridConfiguration through
 * SaveGridConfiguration and come back through LoadGridConfiguration. BuildOriginalColumnIndex must
 * run before RestoreOriginalColumnIndex, because the latter reads the dictionary the former fills.
 * The first column is treated as fixed: ColumnsCollectionChanging cancels moves out of or into
 * index 0, and RestoreOriginalColumnIndex pins it left. The nested classes carry arguments for
 * background work, and the static objects are locks shared by the partial class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        /// <summary>
        /// Carries the switch list and the hashtable of list full paths as one argument object;
        /// both are set only in the constructor and cannot be replaced from outside, since the
        /// setters are private.
        /// </summary>
        private class LoadSwitchlistBackgroundWorkerArguments
        {
            public LoadSwitchlistBackgroundWorkerArguments(ArrayList switches, Hashtable listFullPathes)
            {
                Switches = switches;
                ListFullPathes = listFullPathes;
            }

            public ArrayList Switches { get; private set; }
            public Hashtable ListFullPathes { get; private set; }
        }

        /// <summary>
        /// Bundles the switches, their categories and the list name for an import into the
        /// database; all three are fixed at construction.
        /// </summary>
        private class ImportSwitchlistIntoDatabaseBackgroundWorkerArguments
        {
            public ImportSwitchlistIntoDatabaseBackgroundWorkerArguments(ArrayList switches, List<string> categories, string switchListName)
            {
                Switches = switches;
                Categories = categories;
                SwitchListName = switchListName;
            }

            public ArrayList Switches { get; private set; }
            public List<string> Categories { get; private set; }
            public string SwitchListName { get; private set; }
        }

        /// <summary>
        /// Only InteractSwitchType is fixed at construction; the action list, flags and task count
        /// have public setters and are filled in after the object is created.
        /// </summary>
        private class InteractSwitchBackgroundWorkerArguments
        {
            public InteractSwitchBackgroundWorkerArguments(InteractSwitchType interactSwitchType)
            {
                InteractSwitchType = interactSwitchType;
            }

            public InteractSwitchType InteractSwitchType { get; private set; }
            public SortedList<string, SwitchlistObject> ActionList { get; set; }
            public bool UncheckSuccessful { get; set; }
            public bool IPDiscoverSkipDevicesInList { get; set; }
            public bool IPDiscoverCheckNewDevices { get; set; }
            public int NumberOfTasks { get; set; }
        }

        /// <summary>
        /// Each export format has an explicit numeric value, so code that stores or compares these
        /// numbers depends on them staying the same.
        /// </summary>
        public enum ExportInventoryTypes
        {
            XML = 0,
            Excel = 1,
            CSVMacName = 2,
            CSVMacNameLocation = 3,
            CSVMacNameLocationContact = 4,
            CSVMacNameLocationContactDomain = 5
        };

        public delegate void DelegateResizeForm2DefaultSize();

        /// <summary>
        /// Static lock objects, so one lock is shared by every Main instance rather than one per
        /// form.
        /// </summary>
        private static object _messageBoxLocker = new object();
        private static object _locker = new object();
        private static object _lockerStatus = new object();
        private static object _pollingCounterLocker = new object();

        /// <summary>
        /// Its parameters describe one status-strip update: whether to show the status, its text,
        /// whether to show progress, the progress minimum, maximum and current value, and whether
        /// to force a GUI refresh.
        /// </summary>
        private delegate void ShowStatusInStatusStripDelegate(bool showStatus, string statusText, bool showProgress,
            int progressMin, int progressMax, int progressCurrent, bool forceGuiRefresh);

        /// <summary>
        /// The menu item's Tag must hold the group's child row collection; if Tag holds anything
        /// else, the cast gives null and CheckGroupRows returns without doing anything.
        /// </summary>
        private void CheckAllGroupItemsOnClick(object sender, EventArgs eventArgs)
        {
            var mi = sender as RadMenuItem;
            if (mi == null)
                return;

            var childRows = mi.Tag as GridViewChildRowCollection;
            CheckGroupRows(childRows, true);
        }
        /// <summary>
        /// Rows with no bound item but with child rows are treated as group rows and descended
        /// into, so nested groupings are covered at any depth. Rows bound to something other than
        /// SwitchListViewModel are skipped. Each changed model is passed to
        /// UpdateSwitchListViewModelInGrid so the grid shows the new check state.
        /// </summary>
        private void CheckGroupRows(IEnumerable<GridViewRowInfo> rows, bool check)
        {
            if (rows == null)
                return;

            foreach (var childRow in rows)
            {
                if (childRow.DataBoundItem == null && childRow.ChildRows != null && childRow.ChildRows.Count > 0)
                {
                    CheckGroupRows(childRow.ChildRows, check);
                    continue;
                }
                var dataBoundItem = childRow.DataBoundItem as SwitchListViewModel;
                if (dataBoundItem != null)
                {
                    dataBoundItem.Check = check;
                    UpdateSwitchListViewModelInGrid(dataBoundItem);
                }
            }
        }

        /// <summary>
        /// For the "Check" header, only the first two menu items are kept. For any other header,
        /// three items are removed at index 2; each RemoveAt shifts later items down, so original
        /// items 2, 3 and 4 go, for example [a,b,c,d,e,f] becomes [a,b,f]. This assumes the menu
        /// has at least five items, since RemoveAt throws on a missing index.
        /// </summary>
        private void InitializeContextMenuForColumnHeader(ContextMenuOpeningEventArgs e)
        {
            var gridHeader = e.ContextMenuProvider as GridHeaderCellElement;

            if (gridHeader == null)
                return;

            if (gridHeader.Value.ToString() == "Check")
            {
                // Removes from the end backwards, so a removal never shifts an item the loop has
                // yet to visit.
                for (var i = e.ContextMenu.Items.Count - 1; i >= 2; i--)
                {
                    e.ContextMenu.Items.RemoveAt(i);
                }
                return;
            }
            
            e.ContextMenu.Items.RemoveAt(2);
            e.ContextMenu.Items.RemoveAt(2);
            e.ContextMenu.Items.RemoveAt(2);
        }

        private void InitializeContextMenuForMultiSelection(ContextMenuOpeningEventArgs e)
        {
            // Puts five entries ahead of the grid's own menu items at indices 0 to 4: check,
            // uncheck, separator, maintenance mode, separator.
            e.ContextMenu.Items.Insert(0, checkSelectedSwitchesMenuItem);
            e.ContextMenu.Items.Insert(1, uncheckSelectedSwitchesMenuItem);
            e.ContextMenu.Items.Insert(2, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(3, setMaintenanceModeMenuItem);
            e.ContextMenu.Items.Insert(4, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            // The grid's built-in copy item is found by its AccessibleDescription "Copy" and
            // relabelled, because with several rows selected it copies rows, not one cell value.
            var copyRowMenuItem = e.ContextMenu.Items.FirstOrDefault(m => m.AccessibleDescription == @"Copy");
            if (copyRowMenuItem != null && radGridViewMain.CurrentCell != null)
                copyRowMenuItem.Text = @"Copy selected rows to clipboard";

            // When the current cell is editable, every item after the copy item is removed;
            // starting at IndexOf + 1 keeps the copy item itself.
            if (radGridViewMain.CurrentCell != null && radGridViewMain.CurrentCell.IsEditable && copyRowMenuItem != null)
            {
                var index = e.ContextMenu.Items.IndexOf(copyRowMenuItem) + 1;
                while (index < e.ContextMenu.Items.Count)
                {
                    e.ContextMenu.Items.RemoveAt(index);
                }
            }
        }

        private void InitializeContextMenuForSingleSelection(ContextMenuOpeningEventArgs e)
        {
            // Each insert uses index++, so the items appear at the top of the menu in the order
            // written, ahead of the grid's default items.
            var index = 0;
            e.ContextMenu.Items.Insert(index++, openSwitcheditorFromSwitchMenuItem);
            e.ContextMenu.Items.Insert(index++, openSwitcheditorFromDatabaseMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());
            
            e.ContextMenu.Items.Insert(index++, openWEBBrowserMenuItem);
            e.ContextMenu.Items.Insert(index++, openWEBBrowserHTTPSMenuItem);
            e.ContextMenu.Items.Insert(index++, openTelnetClientMenuItem);
            e.ContextMenu.Items.Insert(index++, openSSHClientMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, showLocalLogMenuItem);
            e.ContextMenu.Items.Insert(index++, readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, readCLIConfigFromDeviceMenuItem);
            e.ContextMenu.Items.Insert(index++, readCLIConfigFromDevicewithAllParametersMenuItem);
            e.ContextMenu.Items.Insert(index++, readCLIConfigFromDatabaseMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, MenuItemOpenBasicConfiguratorMacMode);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, copyIPAddressToClipboardXxxxxxxxxxxxMenuItem);
            e.ContextMenu.Items.Insert(index++, copyActiveMACToClipboardXXXXXXXXXXXXMenuItem);
            e.ContextMenu.Items.Insert(index++, copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1);
            e.ContextMenu.Items.Insert(index++, copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, updateFirmwareMenuItem);
            e.ContextMenu.Items.Insert(index++, setMaintenanceModeMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, deviceCategoryMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());

            e.ContextMenu.Items.Insert(index++, checkSelectedSwitchesMenuItem);
            e.ContextMenu.Items.Insert(index++, uncheckSelectedSwitchesMenuItem);
            e.ContextMenu.Items.Insert(index++, new Telerik.WinControls.UI.RadMenuSeparatorItem());
            
            var copyRowMenuItem = e.ContextMenu.Items.FirstOrDefault(m => m.AccessibleDescription == @"Copy");
            if (copyRowMenuItem != null && radGridViewMain.CurrentCell != null)
                copyRowMenuItem.Text = String.Format("Copy '{0}' to clipboard", radGridViewMain.CurrentCell.Value);

            if (radGridViewMain.CurrentCell != null && radGridViewMain.CurrentCell.IsEditable && copyRowMenuItem != null)
            {
                // Unlike the multi-selection menu, removal starts at the copy item's own index, so
                // with an editable cell the copy item is removed along with everything after it.
                var index2 = e.ContextMenu.Items.IndexOf(copyRowMenuItem);
                while (index2 < e.ContextMenu.Items.Count)
                {
                    e.ContextMenu.Items.RemoveAt(index2);
                }
            }
        }

        /// <summary>
        /// When a column is hidden or shown, any filter on that column is removed, so a hidden
        /// column cannot go on filtering rows out unseen. The category column is exempt, and its
        /// filter stays. Only the first matching descriptor is removed per change.
        /// </summary>
        private void column_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible" && sender is GridViewColumn)
            {
                var column = sender as GridViewColumn;
                if (column.Name.Equals(ColumnCategoryName))
                    return;

                var filterDescriptor = radGridViewMain.FilterDescriptors.FirstOrDefault(f => f.PropertyName.Equals(column.Name));
                if (filterDescriptor == null)
                    return;

                radGridViewMain.FilterDescriptors.Remove(filterDescriptor);
            }
        }

        void radGridViewMain_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Header and filter rows report a negative RowIndex and are ignored.
            if (e.RowIndex < 0)
                return;

            // The handler unsubscribes itself while the editor opens, so a further double-click
            // during that work cannot run it again, and then subscribes again.
            radGridViewMain.CellDoubleClick -= radGridViewMain_CellDoubleClick;
            SelectedSwitchObject = GetSwitchlistObjectFromSelectedSwitch();
            if (SelectedSwitchObject != null)
            {
                openSwitcheditorFromSwitchToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            radGridViewMain.CellDoubleClick += radGridViewMain_CellDoubleClick;
        }

        /// <summary>
        /// Collapses the filter cell of the category column so users cannot edit its filter, which
        /// matches the other handlers that leave the category filter alone.
        /// </summary>
        private void radGridViewMain_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            var filterCell = e.CellElement as GridFilterCellElement;

            if (filterCell == null)
                return;

            filterCell.Visibility = filterCell.ColumnInfo.Name.Equals(ColumnCategoryName) 
                ? Telerik.WinControls.ElementVisibility.Collapsed 
                : Telerik.WinControls.ElementVisibility.Visible;
        }

        private void radGridViewMain_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            UpdateLabelNumCheckSwitches();

            // Clearing filters is offered only when a filter exists on a column other than the
            // category column; the menu item follows the toolbar button's state.
            toolStripButtonClearFilter.Enabled = radGridViewMain.FilterDescriptors.Any(f => f.PropertyName != ColumnCategoryName);
            clearCustomFiltersToolStripMenuItem.Enabled = toolStripButtonClearFilter.Enabled;
        }

        /// <summary>
        /// Builds a new configuration on every call, with one entry per column in the grid's
        /// current column order. Only the first sort descriptor is stored; with no sort, the sort
        /// fields keep whatever a new GridConfiguration holds. The configuration is assigned before
        /// the loop, so an exception leaves it partly filled; the exception is logged and not
        /// rethrown.
        /// </summary>
        private void SaveGridConfiguration()
        {
            try
            {
                NorvoNia.GridConfiguration = new GridConfiguration();
                foreach (var column in radGridViewMain.Columns)
                {
                    NorvoNia.GridConfiguration.Columns.Add(new ColumnConfiguration()
                    {
                        Name = column.Name,
                        IsPinned = column.IsPinned,
                        PinPosition = column.PinPosition,
                        IsVisible = column.IsVisible
                    });
                }

                if (radGridViewMain.SortDescriptors != null && radGridViewMain.SortDescriptors.Any())
                {
                    NorvoNia.GridConfiguration.SortColumnName =  radGridViewMain.SortDescriptors[0].PropertyName;
                    NorvoNia.GridConfiguration.SortDirection = radGridViewMain.SortDescriptors[0].Direction;
                }

            }
            catch (Exception exception)
            {
                NORVIDOR.common.TraceHelper.Write(exception);
                _logger.Error("[Main_Grid]SaveGridConfiguration failed. Message:{0}, StackTrace:{1}", exception.Message, exception.StackTrace);
            }
        }

        /// <summary>
        /// Records each column under its current index as the layout to return to later;
        /// RestoreOriginalColumnIndex reads this dictionary and fails if it has not been built.
        /// </summary>
        private void BuildOriginalColumnIndex()
        {
            _originalColumnsIndex = new Dictionary<int, GridViewColumn>();
            foreach (var column in radGridViewMain.Columns)
            {
                _originalColumnsIndex.Add(column.Index, column);
            }
        }

        /// <summary>
        /// Makes every recorded column visible, pins only the column recorded at index 0 to the
        /// left, unpins all the others, and moves each one back to its recorded index.
        /// </summary>
        public void RestoreOriginalColumnIndex()
        {
            foreach (var originalColumn in _originalColumnsIndex)
            {
                var index = originalColumn.Key;
                var column = originalColumn.Value;
                if (column != null)
                {
                    if (index == 0)
                    {
                        column.IsPinned = true;
                        column.PinPosition = PinnedColumnPosition.Left;
                    }
                    else
                    {
                        column.IsPinned = false;
                        column.PinPosition = PinnedColumnPosition.None;
                    }
                    originalColumn.Value.IsVisible = true;
                    // The column's live Index is used as the source, because earlier moves in this
                    // loop may already have shifted it.
                    radGridViewMain.Columns.Move(originalColumn.Value.Index, originalColumn.Key);
                }  
            }
        }

        /// <summary>
        /// Does nothing when no configuration or no saved columns exist. Visible saved columns are
        /// moved, in saved order, to positions 0, 1, 2 and so on, with their saved pinning. Hidden
        /// ones are only hidden and do not use up a position. For example, saved [A shown, B
        /// hidden, C shown] puts A at 0 and C at 1 and hides B. Saved names with no matching column
        /// are ignored.
        /// </summary>
        private void LoadGridConfiguration()
        {
            try
            {
                if (NorvoNia == null || NorvoNia.GridConfiguration == null ||
                    NorvoNia.GridConfiguration.Columns == null ||
                    !NorvoNia.GridConfiguration.Columns.Any())
                    return;

                var remaining = new List<GridViewColumn>();
                remaining.AddRange(radGridViewMain.Columns);
                var i = 0;
                foreach (var columnConfiguration in NorvoNia.GridConfiguration.Columns)
                {
                    var column = radGridViewMain.Columns.FirstOrDefault(c => c.Name.Equals(columnConfiguration.Name));
                    if (column != null)
                    {
                        remaining.Remove(column);
                        if (!columnConfiguration.IsVisible)
                        {
                            column.IsVisible = false;
                        }
                        else
                        {
                            column.IsPinned = columnConfiguration.IsPinned;
                            column.PinPosition = columnConfiguration.PinPosition;
                            radGridViewMain.Columns.Move(column.Index, i++);
                        }
                    }
                }

                // Grid columns not named in the configuration are placed after the restored ones
                // and made visible, so they are never lost from view.
                foreach (var gridItem in remaining)
                {
                    radGridViewMain.Columns.Move(gridItem.Index, i++);
                    gridItem.IsVisible = true;
                }

                // A sort is restored only when a column name and a direction were saved and that
                // column still exists; it replaces any current sort.
                if (!String.IsNullOrEmpty(NorvoNia.GridConfiguration.SortColumnName) )
                {
                    if (NorvoNia.GridConfiguration.SortDirection.HasValue && radGridViewMain.Columns.FirstOrDefault(c => c.Name.Equals(NorvoNia.GridConfiguration.SortColumnName)) != null)
                    {
                        radGridViewMain.SortDescriptors.Clear();
                        radGridViewMain.SortDescriptors.Add(NorvoNia.GridConfiguration.SortColumnName, NorvoNia.GridConfiguration.SortDirection.Value);
                    }
                }
            }
            catch (Exception exception)
            {
                NORVIDOR.common.TraceHelper.Write(exception);
                _logger.Error("[Main_Grid]SaveGridConfiguration failed. Message:{0}, StackTrace:{1}", exception.Message, exception.StackTrace);
            }
        }

        /// <summary>
        /// Only Move actions are checked, so adding or removing columns passes through unchanged.
        /// </summary>
        private void ColumnsCollectionChanging(object sender, NotifyCollectionChangingEventArgs e)
        {
            //e.OldStartingIndex == 0 - the column is fixed and should not be moved
            //e.NewStartingIndex == 0 - a non-fixed column cannot be moved to the position of a fixed one
            if (e.Action != NotifyCollectionChangedAction.Move) 
                return;
            if (e.OldStartingIndex == 0 || e.NewStartingIndex == 0)
            {
                e.Cancel = true; 
            }
        }
    }
}
