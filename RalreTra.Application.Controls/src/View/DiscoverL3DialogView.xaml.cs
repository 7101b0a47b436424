/*
 * Keeps the discovery results list scrolled to the newest entry by watching its item collection
 * for additions.
 */
using System.Collections.Specialized;
using System.Windows.Controls;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for DiscoverL3DialogView
    /// </summary>
    public partial class DiscoverL3DialogView : UserControl
    {
        public DiscoverL3DialogView()
        {
            InitializeComponent();

            ((INotifyCollectionChanged)DiscoveryResultsListView.Items).CollectionChanged += ListView_CollectionChanged;
        }

        private void ListView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first item of an add is scrolled to, so a batch of several added items
                // shows its first one rather than its last.
                DiscoveryResultsListView.ScrollIntoView(e.NewItems[0]);
            }
        }
    }
}
