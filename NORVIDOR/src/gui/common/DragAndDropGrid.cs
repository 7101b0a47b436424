using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using NORVIDOR.common;
using RalreTra.Application.Controls.Helpers.Behaviours.DragDropHelpers;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Globals;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// The device grids: a RadGridView with the project's default settings, whose selected rows
    /// can be dragged out (e.g. onto the category tree) when SetDragNDrop is on. The drag carries
    /// the grid itself (DataFormats name: typeof(DragAndDropGrid).FullName); the drop target reads
    /// its SelectedRows. In client-server mode it also carries a DragDropLocal of the selected
    /// rows' switches as the client domain holds them, for the hosted WPF category view.
    /// </summary>
    public class DragAndDropGrid : RadGridView
    {
        private bool dragNDrop;
        private bool fitLastColumnToMaxWidth;
        private Rectangle dragBox = Rectangle.Empty;

        public DragAndDropGrid()
        {
            ControlAdded += (sender, e) => HookMouse(e.Control);
            foreach (Control control in Controls)
                HookMouse(control);
            Resize += (sender, e) => FitLastColumn();
        }

        /// <summary>
        /// Read-only rows, several selectable; no new-row line, no row header, no grouping.
        /// </summary>
        public void SetDefaultSettings()
        {
            MasterTemplate.AllowAddNewRow = false;
            MasterTemplate.AllowDeleteRow = false;
            MasterTemplate.AllowEditRow = true;
            MasterTemplate.AllowRowResize = false;
            MasterTemplate.AutoGenerateColumns = false;
            MasterTemplate.ShowRowHeaderColumn = false;
            MultiSelect = true;
            ReadOnly = true;
            EnableGrouping = false;
            ShowGroupPanel = false;
            EnableSorting = true;
            EnableAlternatingRowColor = true;
            AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Lets the selected rows be dragged out of the grid.
        /// </summary>
        public void SetDragNDrop(bool enable)
        {
            dragNDrop = enable;
        }

        /// <summary>
        /// When on, the last visible column takes the width the other columns leave free.
        /// </summary>
        public void EnableFitLastColumnToMaxWidth(bool enable)
        {
            fitLastColumnToMaxWidth = enable;
            FitLastColumn();
        }

        public void EnableGridFiltering(bool enable)
        {
            MasterTemplate.EnableFiltering = enable;
            ShowFilteringRow = enable;
        }

        /// <summary>
        /// Sizes the columns to their content (autoSize) and fits the last column if that is on.
        /// </summary>
        public void AutoSizeGridViewColumns(bool autoSize)
        {
            if (autoSize)
                BestFitColumns();
            FitLastColumn();
        }

        /// <summary>
        /// Shows the rows again after their data changed.
        /// </summary>
        public void StaticRefreshGrid()
        {
            MasterTemplate.Refresh();
        }

        private void FitLastColumn()
        {
            if (!fitLastColumnToMaxWidth)
                return;
            var visible = Columns.Where(c => c.IsVisible).ToList();
            if (visible.Count == 0)
                return;
            int free = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - visible.Take(visible.Count - 1).Sum(c => c.Width);
            if (free > visible.Last().MinWidth)
                visible.Last().Width = free;
        }

        private void HookMouse(Control control)
        {
            control.MouseDown += (sender, e) =>
            {
                var size = SystemInformation.DragSize;
                dragBox = dragNDrop && e.Button == MouseButtons.Left
                    ? new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), size)
                    : Rectangle.Empty;
            };
            control.MouseUp += (sender, e) => dragBox = Rectangle.Empty;
            control.MouseMove += (sender, e) =>
            {
                if (dragBox == Rectangle.Empty || e.Button != MouseButtons.Left || dragBox.Contains(e.X, e.Y))
                    return;
                dragBox = Rectangle.Empty;
                if (SelectedRows.Count > 0)
                    DoDragDrop(DragData(), DragDropEffects.Move);
            };
        }

        private DataObject DragData()
        {
            var data = new DataObject(typeof(DragAndDropGrid).FullName, this);
            if (Globals.ClientServer)
            {
                var ids = this.GetSelectedViewModelsFromGrid().Select(vm => vm.Id).ToList();
                data.SetData(new DragDropLocal(ServiceLocator.Current.GetInstance<IApplicationState>().Domain.Switches.Where(s => ids.Contains(s.Id)).ToArray()));
            }
            return data;
        }
    }
}
