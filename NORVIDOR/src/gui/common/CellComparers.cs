using System;
using System.Collections;
using SourceGrid.Cells;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Sorts grid cells by their text (culture order); nulls first.
    /// </summary>
    internal class StringComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(x == null ? null : x.ToString(), y == null ? null : y.ToString(), StringComparison.CurrentCulture);
        }
    }

    /// <summary>
    /// Sorts grid cells by their Tag, or their value where the cell has no tag, as text.
    /// </summary>
    public class StringCellTagComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(Key(x), Key(y), StringComparison.CurrentCulture);
        }

        internal static string Key(object cell)
        {
            var c = cell as ICell;
            var key = c == null ? cell : c.Tag ?? c.Value;
            return key == null ? null : key.ToString();
        }
    }

    /// <summary>
    /// Sorts grid cells by their Tag (or value) as a number; cells that hold no number come first,
    /// ordered as text.
    /// </summary>
    public class NumericCellTagComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            string a = StringCellTagComparer.Key(x), b = StringCellTagComparer.Key(y);
            double numberA, numberB;
            bool isNumberA = double.TryParse(a, out numberA), isNumberB = double.TryParse(b, out numberB);
            if (isNumberA && isNumberB)
                return numberA.CompareTo(numberB);
            if (isNumberA != isNumberB)
                return isNumberA ? 1 : -1;
            return string.Compare(a, b, StringComparison.CurrentCulture);
        }
    }
}
