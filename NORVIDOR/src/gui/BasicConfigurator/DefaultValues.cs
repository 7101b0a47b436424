/*
 * Holds a basic-configuration defaults file as a DataSet named DefaultValues with one table,
 * UserDefaults, whose rows expose each value as a string property. The table's columns come from
 * the row class's own declared properties, so adding a property here also adds its column. Reading
 * a column with no value throws, so callers test the matching Is...Null method before reading.
 */
using System.Data;
using NORVIDOR.common;

namespace NORVIDOR.gui.BasicConfigurator
{
    /// <summary>
    /// Typed DataSet of a basic-configuration defaults file: one UserDefaults row, every value as
    /// text (booleans as True/False, list choices as their index).
    /// </summary>
    public class DefaultValues : DataSet
    {
        public DefaultValues() : base("DefaultValues")
        {
            // Created and added in the constructor, so UserDefaults is set before the data set is
            // filled or read.
            UserDefaults = new UserDefaultsDataTable();
            Tables.Add(UserDefaults);
        }

        public UserDefaultsDataTable UserDefaults { get; private set; }

        public class UserDefaultsDataTable : TypedDataTable<UserDefaultsRow>
        {
            /// <summary>
            /// The factory lets the base table build a UserDefaultsRow from a builder. The base
            /// constructor reads the 14 string properties UserDefaultsRow declares and adds one
            /// string column for each.
            /// </summary>
            public UserDefaultsDataTable() : base("UserDefaults", builder => new UserDefaultsRow(builder)) { }

            /// <summary>
            /// NewRow builds its row through NewRowFromBuilder and the factory, so the cast holds.
            /// The row joins the table only when it is passed to AddUserDefaultsRow.
            /// </summary>
            public UserDefaultsRow NewUserDefaultsRow() { return (UserDefaultsRow)NewRow(); }
            public void AddUserDefaultsRow(UserDefaultsRow row) { Rows.Add(row); }
        }

        public class UserDefaultsRow : TypedDataRow
        {
            internal UserDefaultsRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Get and Set take the property's own name as the column name, so renaming a property
            /// renames its column, and a file written with the old name no longer fills it.
            /// </summary>
            public string Name { get { return Get<string>(); } set { Set(value); } }
            public string Location { get { return Get<string>(); } set { Set(value); } }
            public string Contact { get { return Get<string>(); } set { Set(value); } }
            public string IPv4Access { get { return Get<string>(); } set { Set(value); } }
            public string DHCPENabled { get { return Get<string>(); } set { Set(value); } }
            public string IpAddress { get { return Get<string>(); } set { Set(value); } }
            public string Netmask { get { return Get<string>(); } set { Set(value); } }
            public string Gateway { get { return Get<string>(); } set { Set(value); } }
            public string TrunkPort { get { return Get<string>(); } set { Set(value); } }
            public string MgmtVlanId { get { return Get<string>(); } set { Set(value); } }
            public string IPv6AddressMode { get { return Get<string>(); } set { Set(value); } }
            public string IPv6Address { get { return Get<string>(); } set { Set(value); } }
            public string IPv6Gateway { get { return Get<string>(); } set { Set(value); } }
            public string PrefixLength { get { return Get<string>(); } set { Set(value); } }

            /// <summary>
            /// The column names here are written out and must match the property names above;
            /// IsNull is true for a column never set.
            /// </summary>
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsLocationNull() { return IsNull("Location"); }
            public bool IsContactNull() { return IsNull("Contact"); }
            public bool IsIPv4AccessNull() { return IsNull("IPv4Access"); }
            public bool IsDHCPENabledNull() { return IsNull("DHCPENabled"); }
            public bool IsIpAddressNull() { return IsNull("IpAddress"); }
            public bool IsNetmaskNull() { return IsNull("Netmask"); }
            public bool IsGatewayNull() { return IsNull("Gateway"); }
            public bool IsTrunkPortNull() { return IsNull("TrunkPort"); }
            public bool IsMgmtVlanIdNull() { return IsNull("MgmtVlanId"); }
            public bool IsIPv6AddressModeNull() { return IsNull("IPv6AddressMode"); }
            public bool IsIPv6AddressNull() { return IsNull("IPv6Address"); }
            public bool IsIPv6GatewayNull() { return IsNull("IPv6Gateway"); }
            public bool IsPrefixLengthNull() { return IsNull("PrefixLength"); }
        }
    }
}
