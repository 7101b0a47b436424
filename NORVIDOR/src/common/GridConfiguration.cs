/*
 * Serializable data for a grid's sort column and sort direction, plus a name, visibility and
 * pinning per column. ToString gives a one-line summary of a column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Telerik.WinControls.UI;

namespace NORVIDOR.common
{
	/// <summary>
	/// Saves the states of a RadGridView. Get the configuration with ConfigurationHelper.GetGridConfiguration
	/// and set with ConfigurationHelper.SetGridConfiguration
	/// </summary>
	[Serializable]
	public class GridConfiguration
	{
		public GridConfiguration()
		{
			// Columns starts as an empty list, so a new configuration can be filled without a null
			// check.
			this.Columns = new List<ColumnConfiguration>();
		}

		public string SortColumnName { get; set; }
		/// <summary>
		/// Nullable, so a configuration can hold a sort column with no direction.
		/// </summary>
		public ListSortDirection? SortDirection { get; set; }
		public List<ColumnConfiguration> Columns { get; set; }
	}

	[Serializable]
	public class ColumnConfiguration
	{
		public string Name { get; set; }
		public bool IsPinned { get; set; }
		public PinnedColumnPosition PinPosition { get; set; }
		public bool IsVisible { get; set; }

		public  override string ToString()
		{
		   return string.Format("{0} IsVisible: {1}, IsPinned: {2}, PinPosition: {3}", Name, IsVisible, IsPinned, PinPosition);
		}
	}
}
