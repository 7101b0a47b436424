using System.Data;
using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// The choices of a configuration combo box: a table of display texts ("Text") and the byte
    /// values stored in the configuration ("Value"), bound to the combo box as its data source.
    /// </summary>
    public class ComboBoxDataTableObject
    {
        private readonly ComboBox comboBox;
        private DataTable dataTable;

        public ComboBoxDataTableObject(string name, ref ComboBox comboBox)
        {
            this.comboBox = comboBox;
            var table = new DataTable(name);
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(byte));
            AddDataTable(table, name);
        }

        /// <summary>
        /// Adds a choice; the combo box lists it at once.
        /// </summary>
        public void AddValue(string text, byte value)
        {
            dataTable.Rows.Add(text, value);
        }

        /// <summary>
        /// Binds the combo box to the given table of choices instead.
        /// </summary>
        public void AddDataTable(DataTable table, string name)
        {
            dataTable = table;
            dataTable.TableName = name;
            comboBox.DataSource = null;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = dataTable;
        }

        public DataTable GetCopyDataTable()
        {
            return dataTable.Copy();
        }
    }
}
