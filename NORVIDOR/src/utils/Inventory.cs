/*
 * Keeps an in-memory inventory of devices. Each Device row holds the key, and any number of Agent
 * and Info rows sit under it by Device_ID. Callers create a row with the table's New…Row, fill it
 * in, then attach it with Add…Row. Rows can then be walked from a device to its children and back
 * through the two named relations. Because the relations are nested, XML written from this DataSet
 * places each device's Agent and Info elements inside its Device element.
 */
using System;
using System.Data;
using NORVIDOR.common;

namespace NORVIDOR.utils
{
    /// <summary>
    /// Typed DataSet of the inventory lists: per device (Device) its agent settings (Agent) and
    /// its hardware and firmware information (Info), linked by Device_ID.
    /// </summary>
    public class Inventory : DataSet
    {
        public Inventory() : base("Inventory")
        {
            Device = new DeviceDataTable();
            Agent = new AgentDataTable();
            Info = new InfoDataTable();
            // The tables must belong to this DataSet before the relations below are added, because
            // a relation between tables outside it is rejected.
            Tables.Add(Device);
            Tables.Add(Agent);
            Tables.Add(Info);
            // Each relation also puts, by default, a unique constraint on Device.Device_ID and a
            // foreign key on the child's Device_ID. So, while constraints are enforced, adding an
            // Agent or Info row whose Device_ID matches no device throws.
            Relations.Add(new DataRelation("Device_Agent", Device.Columns["Device_ID"], Agent.Columns["Device_ID"]) { Nested = true });
            Relations.Add(new DataRelation("Device_Info", Device.Columns["Device_ID"], Info.Columns["Device_ID"]) { Nested = true });
        }

        public DeviceDataTable Device { get; private set; }
        public AgentDataTable Agent { get; private set; }
        public InfoDataTable Info { get; private set; }

        public class DeviceDataTable : TypedDataTable<DeviceRow>
        {
            public DeviceDataTable() : base("Device", builder => new DeviceRow(builder))
            {
                // With the default seed 0 and step 1, the first device row gets ID 0, the next
                // gets 1, and so on; the value is assigned when NewRow creates the row.
                Columns["Device_ID"].AutoIncrement = true;
                // Adding a row whose Device_ID is already used throws a ConstraintException.
                PrimaryKey = new[] { Columns["Device_ID"] };
            }

            /// <summary>
            /// The row comes back detached: it already has its defaults and its ID, but it stays
            /// out of Rows and out of the relations until AddDeviceRow.
            /// </summary>
            public DeviceRow NewDeviceRow() { return (DeviceRow)NewRow(); }
            public void AddDeviceRow(DeviceRow row) { Rows.Add(row); }
        }

        public class AgentDataTable : TypedDataTable<AgentRow>
        {
            /// <summary>
            /// No primary key here or on Info, so one device may have several Agent or Info rows.
            /// </summary>
            public AgentDataTable() : base("Agent", builder => new AgentRow(builder)) { }

            public AgentRow NewAgentRow() { return (AgentRow)NewRow(); }
            public void AddAgentRow(AgentRow row) { Rows.Add(row); }
        }

        public class InfoDataTable : TypedDataTable<InfoRow>
        {
            public InfoDataTable() : base("Info", builder => new InfoRow(builder)) { }

            public InfoRow NewInfoRow() { return (InfoRow)NewRow(); }
            public void AddInfoRow(InfoRow row) { Rows.Add(row); }
        }

        public class DeviceRow : TypedDataRow
        {
            internal DeviceRow(DataRowBuilder builder) : base(builder) { }

            public int Device_ID { get { return Get<int>(); } set { Set(value); } }

            /// <summary>
            /// Children are found through the relation names given in the Inventory constructor, so
            /// renaming a relation there breaks these lookups. The result is an empty array when no
            /// child row carries this Device_ID.
            /// </summary>
            public AgentRow[] GetAgentRows() { return (AgentRow[])GetChildRows("Device_Agent"); }
            public InfoRow[] GetInfoRows() { return (InfoRow[])GetChildRows("Device_Info"); }
        }

        public class AgentRow : TypedDataRow
        {
            internal AgentRow(DataRowBuilder builder) : base(builder) { }

            public int Device_ID { get { return Get<int>(); } set { Set(value); } }
            public string Name { get { return Get<string>(); } set { Set(value); } }
            public string Location { get { return Get<string>(); } set { Set(value); } }
            public string Contact { get { return Get<string>(); } set { Set(value); } }
            public string Domain { get { return Get<string>(); } set { Set(value); } }
            public string DHCP_Enabled { get { return Get<string>(); } set { Set(value); } }
            public string IP_Address { get { return Get<string>(); } set { Set(value); } }
            public string Netmask { get { return Get<string>(); } set { Set(value); } }
            public string Gateway { get { return Get<string>(); } set { Set(value); } }
            public string IPv6_Address { get { return Get<string>(); } set { Set(value); } }
            public string IPv6_PrefixLength { get { return Get<string>(); } set { Set(value); } }
            public string IPv6_Gateway { get { return Get<string>(); } set { Set(value); } }

            public DeviceRow DeviceRow
            {
                // Null when no device has this row's Device_ID.
                get { return (DeviceRow)GetParentRow("Device_Agent"); }
                // Copies the device's Device_ID into this row; passing null clears the link.
                set { SetParentRow(value, Table.ParentRelations["Device_Agent"]); }
            }
        }

        public class InfoRow : TypedDataRow
        {
            internal InfoRow(DataRowBuilder builder) : base(builder) { }

            public int Device_ID { get { return Get<int>(); } set { Set(value); } }
            public string Device_Description { get { return Get<string>(); } set { Set(value); } }
            public string Device_Type { get { return Get<string>(); } set { Set(value); } }
            public string Device_MAC_Address { get { return Get<string>(); } set { Set(value); } }
            public string Device_Part_Number { get { return Get<string>(); } set { Set(value); } }
            public string Device_Hardware_Version { get { return Get<string>(); } set { Set(value); } }
            public string Device_Serial_Number { get { return Get<string>(); } set { Set(value); } }
            public DateTime Device_Manufacturing_Date { get { return Get<DateTime>(); } set { Set(value); } }
            public string PoE_Description { get { return Get<string>(); } set { Set(value); } }
            public string PoE_Part_Number { get { return Get<string>(); } set { Set(value); } }
            public string PoE_Adapter_Hardware_Version { get { return Get<string>(); } set { Set(value); } }
            public string PoE_Production_Lot { get { return Get<string>(); } set { Set(value); } }
            public string PoE_Serial_Number { get { return Get<string>(); } set { Set(value); } }
            public DateTime PoE_Manufacturing_Date { get { return Get<DateTime>(); } set { Set(value); } }
            public string Management_Hardware_Version { get { return Get<string>(); } set { Set(value); } }
            public string Management_Firmware_Version { get { return Get<string>(); } set { Set(value); } }
            public string MMC_Type { get { return Get<string>(); } set { Set(value); } }
            public string MMC_MAC_Address { get { return Get<string>(); } set { Set(value); } }

            public DeviceRow DeviceRow
            {
                // Looked up like AgentRow.DeviceRow, but through the Device_Info relation.
                get { return (DeviceRow)GetParentRow("Device_Info"); }
                set { SetParentRow(value, Table.ParentRelations["Device_Info"]); }
            }
        }
    }
}
