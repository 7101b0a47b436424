using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace NORVIDOR.common
{
    /// <summary>
    /// Table of a typed DataSet: its rows are TRow, and it has a column for each string or value
    /// property TRow declares (named like the property).
    /// </summary>
    public class TypedDataTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> createRow;

        public TypedDataTable(string tableName, Func<DataRowBuilder, TRow> createRow) : base(tableName)
        {
            this.createRow = createRow;
            foreach (var property in typeof(TRow).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                         .Where(p => p.PropertyType == typeof(string) || p.PropertyType.IsValueType))
                Columns.Add(property.Name, property.PropertyType);
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return createRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            return Rows.Cast<TRow>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Row of a TypedDataTable; its properties read and write the column of their own name.
    /// Reading a column that holds no value throws.
    /// </summary>
    public class TypedDataRow : DataRow
    {
        protected TypedDataRow(DataRowBuilder builder) : base(builder)
        {
        }

        protected T Get<T>([CallerMemberName] string column = null)
        {
            return (T)this[column];
        }

        protected void Set(object value, [CallerMemberName] string column = null)
        {
            this[column] = value;
        }
    }
}
