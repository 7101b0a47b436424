using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace RalreTra.Application.Controls.Helpers
{
    public static class SelectGridViewRowHelper
    {
        /// <summary>
        /// Selects the grid row the event came from, so a command acts on the row the user clicked.
        /// </summary>
        public static void Select(RoutedEventArgs e)
        {
            var source = e == null ? null : e.OriginalSource as DependencyObject;
            var row = source as GridViewRow ?? (source == null ? null : source.ParentOfType<GridViewRow>());
            var grid = row == null ? null : row.ParentOfType<GridViewDataControl>();
            if (grid != null)
            {
                grid.SelectedItem = row.Item;
            }
        }
    }
}
