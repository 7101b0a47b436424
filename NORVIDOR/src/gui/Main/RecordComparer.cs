/*
 * Compare walks the grid's SortDescriptors in their order and hands each descriptor's two cell
 * values to CompareValues. The first descriptor whose values differ decides, with its sign flipped
 * for a descending sort. Descriptors and columns are read from AssociatedGrid on every call, so a
 * changed sort applies without a new comparer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using NORVIDOR.gui.common;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    /// <summary>
    /// Sorts the device grid's rows by its SortDescriptors in turn: address texts by their
    /// address (IPComparerGeneric), other values by their own order, text in culture order;
    /// empty values first.
    /// </summary>
    public class RecordComparer : IComparer<GridViewRowInfo>
    {
        private static readonly IPComparerGeneric IpComparer = new IPComparerGeneric();

        public RecordComparer(RadGridView associatedGrid)
        {
            AssociatedGrid = associatedGrid;
        }

        public RadGridView AssociatedGrid { get; private set; }

        public int Compare(GridViewRowInfo x, GridViewRowInfo y)
        {
            if (x == null || y == null)
                return 0;
            foreach (var sort in AssociatedGrid.SortDescriptors)
            {
                // A descriptor may give the column's name or its FieldName. A descriptor that
                // matches neither is skipped.
                var column = AssociatedGrid.Columns[sort.PropertyName] ?? AssociatedGrid.Columns.FirstOrDefault(c => c.FieldName == sort.PropertyName);
                if (column == null)
                    continue;
                int result = CompareValues(x.Cells[column.Name].Value, y.Cells[column.Name].Value);
                if (result != 0)
                    return sort.Direction == ListSortDirection.Ascending ? result : -result;
            }
            return 0;
        }

        private static int CompareValues(object a, object b)
        {
            string textA = a == null ? string.Empty : a.ToString(), textB = b == null ? string.Empty : b.ToString();
            // When either text is empty, the lengths decide: 0 against 3 gives -1, so the empty
            // value sorts first, and two empty values tie.
            if (textA.Length == 0 || textB.Length == 0)
                return textA.Length.CompareTo(textB.Length);
            IPAddress ip;
            if (a is string && b is string && IPAddress.TryParse(textA, out ip) && IPAddress.TryParse(textB, out ip))
                return IpComparer.Compare(textA, textB);
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(textA, textB, StringComparison.CurrentCulture);
        }
    }
}
