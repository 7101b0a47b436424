// Stand-in for Telerik UI for WPF: the grid base, rows, sort descriptors and grid event arguments that RalreTra.Application.Controls uses,
// built on the WPF MultiSelector. Written from those uses only.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls.GridView
{
	/// <summary>Items control behind RadGridView and RadTreeListView; each item gets a row container.</summary>
	public class GridViewDataControl : MultiSelector
	{
		public GridViewDataControl() { CanSelectMultipleItems = true; }

		public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
		public GridViewColumn CurrentColumn { get; set; }
		public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();

		/// <summary>
		/// These four events are never raised in this stub, though Telerik's grid raises them while
		/// sorting, adding and editing rows.
		/// </summary>
		public event EventHandler<GridViewSortingEventArgs> Sorting;
		public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;
		public event EventHandler<GridViewRowValidatingEventArgs> RowValidating;
		public event EventHandler<GridViewRowEditEndedEventArgs> RowEditEnded;

		/// <summary>Telerik's selection event, with its own arguments, in place of the Selector's.</summary>
		public new event EventHandler<SelectionChangeEventArgs> SelectionChanged;

		public SelectionMode SelectionMode
		{
			get { return CanSelectMultipleItems ? SelectionMode.Extended : SelectionMode.Single; }
			set { CanSelectMultipleItems = value != SelectionMode.Single; }
		}

		public void Rebind() { Items.Refresh(); }

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			SelectionChanged?.Invoke(this, new SelectionChangeEventArgs(e.AddedItems.Cast<object>().ToList(), e.RemovedItems.Cast<object>().ToList()));
		}

		protected override DependencyObject GetContainerForItemOverride() { return new GridViewRow(); }
		protected override bool IsItemItsOwnContainerOverride(object item) { return item is GridViewRow; }

		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);
			((GridViewRow)element).Item = item;
		}
	}

	public class GridViewRow : ContentControl
	{
		public object Item { get; set; }
	}

	public class ColumnSortDescriptor
	{
		public GridViewColumn Column { get; set; }
		public ListSortDirection SortDirection { get; set; }
	}

	public enum GridViewEditAction { Commit, Cancel }

	public class GridViewAddingNewEventArgs : EventArgs
	{
		public object NewObject { get; set; }
		public GridViewDataControl OwnerGridViewItemsControl { get; set; }
	}
}

namespace Telerik.Windows.Controls.TreeListView
{
	public class TreeListViewRow : Telerik.Windows.Controls.GridView.GridViewRow { }
}

namespace Telerik.Windows.Data
{
	public class SortDescriptorCollection : ObservableCollection<Telerik.Windows.Controls.GridView.ColumnSortDescriptor> { }
}
