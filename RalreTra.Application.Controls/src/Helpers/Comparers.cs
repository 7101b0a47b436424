using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using RalreTra.Application.Controls.Model;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.Helpers
{
    /// <summary>
    /// Orders categories by their position in the parent; categories without a position follow, by name.
    /// </summary>
    public class CustomCategoryComparer : IComparer<CategoryModel>
    {
        public int Compare(CategoryModel x, CategoryModel y)
        {
            var byPosition = (x.PositionIndexInParent ?? int.MaxValue).CompareTo(y.PositionIndexInParent ?? int.MaxValue);
            return byPosition != 0 ? byPosition : string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
        }
    }

    /// <summary>
    /// Sorts grid rows by the property a column shows, the way the grids' custom sort asks for it.
    /// </summary>
    public abstract class ColumnComparer : IComparer<object>
    {
        public abstract int Compare(object x, object y);

        protected ObservableCollection<T> SortByColumn<T>(string column, SortingState sortingState, IEnumerable<T> items)
        {
            var property = typeof(T).GetProperty(column ?? string.Empty);
            if (property == null || sortingState == SortingState.None)
                return new ObservableCollection<T>(items);
            Func<T, object> value = item => property.GetValue(item, null);
            return new ObservableCollection<T>(sortingState == SortingState.Ascending ? items.OrderBy(value, this) : items.OrderByDescending(value, this));
        }
    }

    /// <summary>
    /// Compares IP addresses by their value (10.0.0.9 before 10.0.0.10), any other values as usual.
    /// </summary>
    public class CustomIPAddressComparer : ColumnComparer
    {
        public override int Compare(object x, object y)
        {
            IPAddress a, b;
            if (x != null && y != null && IPAddress.TryParse(x.ToString(), out a) && IPAddress.TryParse(y.ToString(), out b))
            {
                byte[] ab = a.GetAddressBytes(), bb = b.GetAddressBytes();
                if (ab.Length != bb.Length)
                    return ab.Length.CompareTo(bb.Length);
                for (var i = 0; i < ab.Length; i++)
                    if (ab[i] != bb[i])
                        return ab[i].CompareTo(bb[i]);
                return 0;
            }
            return Comparer.Default.Compare(x, y);
        }

        public ObservableCollection<SwitchModel> CustomSortingSwitches(string column, SortingState sortingState, ObservableCollection<SwitchModel> switches)
        {
            return SortByColumn(column, sortingState, switches);
        }
    }

    /// <summary>
    /// Compares dates, also when they come as text; any other values as usual.
    /// </summary>
    public class CustomDateComparer : ColumnComparer
    {
        public override int Compare(object x, object y)
        {
            DateTime a, b;
            if (x != null && y != null && DateTime.TryParse(x.ToString(), out a) && DateTime.TryParse(y.ToString(), out b))
                return a.CompareTo(b);
            return Comparer.Default.Compare(x, y);
        }

        public ObservableCollection<LogMessageModel> CustomSortingDates(string column, SortingState sortingState, ObservableCollection<LogMessageModel> messages)
        {
            return SortByColumn(column, sortingState, messages);
        }
    }

    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Sorts the collection in place, by moving its items.
        /// </summary>
        public static void Sort<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector, IComparer<TKey> comparer)
        {
            var sorted = collection.OrderBy(keySelector, comparer).ToList();
            for (var i = 0; i < sorted.Count; i++)
                collection.Move(collection.IndexOf(sorted[i]), i);
        }
    }
}
