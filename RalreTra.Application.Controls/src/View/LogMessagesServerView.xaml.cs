/*
 * Code-behind that initializes the log view model whenever the view loads and sorts the log grid
 * by a single column, cycling that column through three states.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for LogMessagesServerView
    /// </summary>
    public partial class LogMessagesServerView : UserControl
    {
        private ViewModelLocator Locator
        {
            get { return ViewModelLocator.Current; }
        }

        public LogMessagesServerView()
        {
            InitializeComponent();
            Loaded += LogMessagesServerView_Loaded;
            LogMessagesGridView.Sorting += LogMessagesGridView_Sorting;
        }

        void LogMessagesServerView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded runs each time the control joins the visual tree, so Initialize can run more
            // than once over the view's lifetime.
            ViewModelLocator.Current.LogMessagesServerViewModel.Initialize();
        }

        private void LogMessagesGridView_Sorting(object sender, Telerik.Windows.Controls.GridViewSortingEventArgs e)
        {
            //Reset column sorting direction
            LogMessagesGridView.SortDescriptors.Clear();

            //Define new direction
            if (e.OldSortingState == SortingState.Descending)
                e.NewSortingState = SortingState.None;
            else if (e.OldSortingState == SortingState.None)
                e.NewSortingState = SortingState.Ascending;
            else
                e.NewSortingState = SortingState.Descending;

            //Apply sorting
            if (e.NewSortingState != SortingState.None)
            {
                // Example: clicking a column whose old state is None yields Ascending and adds an
                // ascending descriptor. Clicking it again when Descending yields None, no
                // descriptor is added, and the grid stays unsorted.
                var newSortDescriptor = new Telerik.Windows.Controls.GridView.ColumnSortDescriptor { Column = LogMessagesGridView.Columns[e.Column.UniqueName], SortDirection = e.NewSortingState == SortingState.Ascending ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending };
                LogMessagesGridView.SortDescriptors.Add(newSortDescriptor);
            }

            //Cancel default sorting
            e.Cancel = true;
        }
    }
}
