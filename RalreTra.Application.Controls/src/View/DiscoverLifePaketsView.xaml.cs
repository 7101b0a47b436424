/*
 * Code-behind whose grid replaces the built-in column sorting with a three-state cycle that it
 * hands to the view model by message.
 */
using System.Windows;
using System.Windows.Controls;

using GalaSoft.MvvmLight.Messaging;

using RalreTra.Application.Controls.Communication.MvvmMessages;
using NLog;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for DiscoverLifePaketsView
    /// </summary>
    public partial class DiscoverLifePaketsView : UserControl
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private ViewModelLocator Locator
        {
            get { return ViewModelLocator.Current; }
        }

        public DiscoverLifePaketsView()
        {
            InitializeComponent();
            Loaded += DiscoverLifePaketsView_Loaded;
            Unloaded += DiscoverLifePaketsView_Unloaded;
            RadGridView.Sorting += RadGridView_Sorting;
        }

        /// <summary>
        /// Each click moves a column through Ascending, then Descending, then None, and back to
        /// Ascending, and sends the new state with the column's unique name. Setting Cancel stops
        /// the grid from sorting its own rows, so the view model's handler of
        /// GridViewCustomSortMessage does all ordering. If nothing handles that message, clicks
        /// change no order.
        /// </summary>
        private void RadGridView_Sorting(object sender, GridViewSortingEventArgs e)
        {
            //Define new direction
            if (e.OldSortingState == SortingState.Descending)
                e.NewSortingState = SortingState.None;
            else if (e.OldSortingState == SortingState.None)
                e.NewSortingState = SortingState.Ascending;
            else
                e.NewSortingState = SortingState.Descending;
            
            //Send message to Viewmodel to apply sorting
            Messenger.Default.Send(new GridViewCustomSortMessage(this, e.NewSortingState, e.Column.UniqueName));

            //Cancel default sorting
            e.Cancel = true;
        }

        private void DiscoverLifePaketsView_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void DiscoverLifePaketsView_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
