// Stand-in for Telerik UI for WinForms: the filter and sort descriptors of the grid.
using System;
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator { IsEqualTo }

    /// <summary>Keeps the rows whose value in the column named PropertyName equals Value (compared as text).</summary>
    public class FilterDescriptor
    {
        internal Action Changed;
        object value;
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public bool IsFilterEditor { get; set; }
        public object Value { get => value; set { this.value = value; Changed?.Invoke(); } }
        /// <summary>
        /// Matches ignores Operator. The enum here has only IsEqualTo, while Telerik's
        /// FilterOperator has many more, such as IsLike and IsGreaterThan.
        /// </summary>
        internal bool Matches(object cellValue) => Convert.ToString(cellValue) == Convert.ToString(value);
    }

    public class SortDescriptor
    {
        public SortDescriptor() { }
        public SortDescriptor(string propertyName, ListSortDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public enum NotifyCollectionChangedAction { Add, Remove, Move, Reset }

    public class NotifyCollectionChangingEventArgs : CancelEventArgs
    {
        public NotifyCollectionChangingEventArgs(NotifyCollectionChangedAction action, int oldStartingIndex, int newStartingIndex)
        { Action = action; OldStartingIndex = oldStartingIndex; NewStartingIndex = newStartingIndex; }
        public NotifyCollectionChangedAction Action { get; }
        public int OldStartingIndex { get; }
        public int NewStartingIndex { get; }
    }
}
