// Stand-in for Telerik UI for WPF: the controls, themes and event arguments that RalreTra.Application.Controls's code and XAML use,
// built on the plain WPF controls. Written from those uses only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TreeListView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows
{
	public class RadRoutedEventArgs : RoutedEventArgs { }
}

namespace Telerik.Windows.Controls
{
	public abstract class Theme { }
	public class Office_SilverTheme : Theme { }
	public static class StyleManager
	{
		/// <summary>
		/// In this stub the theme is only stored and nothing is restyled; Telerik's StyleManager
		/// applies the theme to its controls.
		/// </summary>
		public static Theme ApplicationTheme { get; set; }
	}

	public enum SortingState { None, Ascending, Descending }
	public enum DropPosition { Before, Inside, After }

	public class GridViewColumn
	{
		public string UniqueName { get; set; }
	}

	public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
	{
		public GridViewColumn this[string uniqueName]
		{
			get { foreach (var c in this) if (c.UniqueName == uniqueName) return c; return null; }
		}
	}

	public class GridViewSortingEventArgs : CancelEventArgs
	{
		public GridViewColumn Column { get; set; }
		public SortingState OldSortingState { get; set; }
		public SortingState NewSortingState { get; set; }
	}

	public class GridViewRowValidatingEventArgs : EventArgs { }

	public class GridViewRowEditEndedEventArgs : EventArgs
	{
		public GridViewEditAction EditAction { get; set; }
		public IList<object> UserDefinedErrors { get; } = new List<object>();
	}

	public class SelectionChangeEventArgs : EventArgs
	{
		public SelectionChangeEventArgs(IList<object> addedItems, IList<object> removedItems)
		{
			AddedItems = addedItems;
			RemovedItems = removedItems;
		}
		public IList<object> AddedItems { get; }
		public IList<object> RemovedItems { get; }
	}

	public class RadGridView : GridViewDataControl { }

	public class RadTreeListView : GridViewDataControl
	{
		public Collection<TreeListViewTableDefinition> ChildTableDefinitions { get; } = new Collection<TreeListViewTableDefinition>();

		public event EventHandler<RadRoutedEventArgs> PreviewSelected;
		public event EventHandler<RadRoutedEventArgs> Selected;

		protected override DependencyObject GetContainerForItemOverride() { return new TreeListViewRow(); }

		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			PreviewSelected?.Invoke(this, new RadRoutedEventArgs());
			base.OnPreviewMouseLeftButtonDown(e);
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			Selected?.Invoke(this, new RadRoutedEventArgs());
		}
	}

	/// <summary>Names the child collection of each tree row (the stand-in shows the first level only).</summary>
	public class TreeListViewTableDefinition : DependencyObject
	{
		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register("ItemsSource", typeof(object), typeof(TreeListViewTableDefinition));

		public object ItemsSource
		{
			get { return GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
	}

	public class RadComboBox : ComboBox { }

	public class RadTabItem : TabItem { }

	public class RadContextMenu : ContextMenu
	{
		/// <summary>The element of type T under the mouse on the element the menu was opened for.</summary>
		public T GetClickedElement<T>() where T : FrameworkElement
		{
			var hit = PlacementTarget?.InputHitTest(Mouse.GetPosition(PlacementTarget)) as DependencyObject;
			return hit as T ?? hit.ParentOfType<T>();
		}
	}

	public static class ParentOfTypeExtensions
	{
		/// <summary>The nearest ancestor of type T in the visual (else logical) tree, or null.</summary>
		public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
		{
			while (element != null)
			{
				element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
				if (element is T found)
					return found;
			}
			return null;
		}
	}
}
