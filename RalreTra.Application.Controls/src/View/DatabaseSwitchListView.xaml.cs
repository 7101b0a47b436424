/*
 * Links a Telerik grid of switches to the messenger and to its view model. Select-all and
 * deselect-all messages act on the grid, and rebind requests act on it only when they come from
 * this view's DataContext. Selection changes are copied into the view model. The view takes over
 * sorting: header clicks cycle None, Ascending, Descending, and each new state goes out as a
 * message.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.View
{
	/// <summary>
	/// Interaction logic for DatabaseSwitchListView.xaml
	/// </summary>
	public partial class DatabaseSwitchListView : UserControl
	{
		/// <summary>
		/// This time is set at construction, so rebind requests in the first two seconds are
		/// dropped as well.
		/// </summary>
		DateTime _lastUpdate = DateTime.Now;
		public DatabaseSwitchListView()
		{
			this.InitializeComponent();

			Messenger.Default.Register<GridViewSelectAllItemsMessage>(
				this,
				(e) =>
				{
					this.SwitchGridView.SelectAll();
				});
			Messenger.Default.Register<GridViewDeselectAllItemsMessage>(
				this,
				(e) =>
				{
					this.SwitchGridView.SelectedItem = null;
				});
			Messenger.Default.Register<CallRebindMessage>(this, (e) =>
			{
				if (this.DataContext == e.Sender)
				{
					// A request within two seconds of the last rebind is ignored. For example,
					// with the last rebind at t=0s, a request at 1.5s is dropped, and one at 2.5s
					// rebinds and resets the time.
					if (_lastUpdate.AddSeconds(2) > DateTime.Now)
					{
						return;
					}
					this.SwitchGridView.Rebind();
					_lastUpdate = DateTime.Now;
				}
			});
			this.SwitchGridView.Sorting += SwitchGridView_Sorting;
			// The view model reads the grid's selection from SelectedSwitches, which no binding can fill.
			this.SwitchGridView.SelectionChanged += (s, e) =>
			{
				((DatabaseSwitchListViewModel)this.DataContext).SelectedSwitches = new ObservableCollection<SwitchModel>(this.SwitchGridView.SelectedItems.Cast<SwitchModel>());
			};
		}

		private void SwitchGridView_Sorting(object sender, GridViewSortingEventArgs e)
		{
			if (e.OldSortingState == Telerik.Windows.Controls.SortingState.Descending)
			{
				e.NewSortingState = Telerik.Windows.Controls.SortingState.None;
			}
			else if (e.OldSortingState == Telerik.Windows.Controls.SortingState.None)
			{
				e.NewSortingState = Telerik.Windows.Controls.SortingState.Ascending;
			}
			else
			{
				e.NewSortingState = Telerik.Windows.Controls.SortingState.Descending;
			}

			Messenger.Default.Send<GridViewCustomSortMessage>(new GridViewCustomSortMessage(this, e.NewSortingState, e.Column.UniqueName));
			// Cancelling stops the grid from sorting its items itself, so the message's receiver
			// can apply the order.
			e.Cancel = true;
		}

	}
}
