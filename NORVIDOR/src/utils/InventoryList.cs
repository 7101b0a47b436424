/*
 * Collects identity, addressing, hardware, PoE and memory-card details for a set of switches into
 * a typed Inventory DataSet. It then exports that data as XML, as rows in a copied Excel template,
 * or as CSV files keyed by MAC address. BuildInventory must run first: it reads each device's
 * cached .dat file under NorvoNia.dbPath and adds one Device row with one linked Agent row and one
 * Info row, and every writer works from those rows. The SFP and MAC/LLDP Excel writers also query
 * each device live over UDP, using instance arrays as scratch space for one device at a time. Rows
 * are never removed, so a second BuildInventory call adds every device again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.IO;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;

namespace NORVIDOR.utils
{
    /// <summary>
    /// Holds a single Inventory for its whole life and nothing clears it, so each export sees every
    /// row built so far. The SFP, MAC and LLDP arrays are per-instance scratch buffers that are
    /// overwritten device by device, so two exports should not run on one instance at the same
    /// time.
    /// </summary>
    public class InventoryList
    {
        #region Static Fields And Constants

        /// <summary>
        /// Number of SFP slots per device in the SFP export. It sizes the four SFP arrays and has
        /// to equal the twelve SFP(n) column groups and the 48 SFP values in
        /// WriteExcelInventoryWithSFP, because columns and values are paired by index.
        /// </summary>
        private const int _sfpCount = 12;

        #endregion

        #region Fields

        /// <summary>
        /// Devices to inventory. Only the values are used: each one is asked for its address in the
        /// manager's IP version, which locates its cached .dat file. The list order becomes the row
        /// order of the XML and Excel exports.
        /// </summary>
        private readonly SortedList<String, SwitchlistObject> ActionList;
        /// <summary>
        /// Typed DataSet with Device, Agent and Info tables. Agent and Info rows hang off a Device
        /// row, and the writers reach them through GetAgentRows and GetInfoRows, using only the
        /// first of each.
        /// </summary>
        private readonly Inventory Inventory;
        /// <summary>
        /// Supplies dbPath, managerInternetProtocolVersion and pollingStatusSeconds to the methods
        /// below; every file path and IP-version choice here depends on it.
        /// </summary>
        private readonly NorvoNia NorvoNia;
        /// <summary>
        /// SFP scratch for one device: slot k holds the k-th SFP port found, not port k. All four
        /// arrays are emptied before and after each device, so one device's modules never appear in
        /// the next device's row.
        /// </summary>
        private string[] SFP_Port_Description = new string[_sfpCount];
        private string[] SFP_Vendor_Name = new string[_sfpCount];
        private string[] SFP_Part_Number = new string[_sfpCount];
        private string[] SFP_Serial_Number = new string[_sfpCount];
        /// <summary>
        /// MAC/LLDP scratch for one device, with index 0 to 3 standing for ports 1 to 4. Every
        /// device pass rewrites all four entries, either in the port loop or in the failure
        /// handler.
        /// </summary>
        private string[] Mac_Addresses = new string[4];
        private string[] LLDP_Info = new string[4];

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the references and creates an empty Inventory; no file is read and no device
        /// is contacted until BuildInventory runs.
        /// </summary>
        public InventoryList(SortedList<String, SwitchlistObject> actionList, ref NorvoNia norvoNia)
        {
            ActionList = actionList;
            NorvoNia = norvoNia;

            Inventory = new Inventory();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the inventory from the data files of the devices
        /// </summary>
        public void BuildInventory(BackgroundWorker reportProgress = null)
        {
            // Each entry yields one Device row with its Agent and Info rows. The file read and the
            // field reads below are not guarded, so an exception leaves BuildInventory and stops
            // the build at that device, keeping the devices already added.
            foreach (var row in ActionList)
            {
                // Reports 0 percent once per device, so a listener learns only how many devices
                // have been started, not a real percentage.
                if (reportProgress != null)
                {
                    reportProgress.ReportProgress(0);
                }
                // The file name is the address text with dots and colons replaced by underscores:
                // a.b.c.d becomes dbPath + a_b_c_d.dat, and an IPv6 address loses its colons the
                // same way. The SFP and MAC/LLDP exports rebuild this name from the agent address,
                // so both derivations must give the same name for a device.
                String dataFile = NorvoNia.dbPath +
                                  (row.Value.IPAddressVX(NorvoNia.managerInternetProtocolVersion)).ToString().Replace(".", "_")
                                                                                                    .Replace(":", "_") +
                                  ".dat";
                var device = new ConfigFile();
                device.ReadConfigFile(dataFile);

                // All three rows are created from the same Inventory, which lets the Agent and
                // Info rows point at the new Device row through the generated relation.
                Inventory.DeviceRow deviceRow = Inventory.Device.NewDeviceRow();
                Inventory.AgentRow agentRow = Inventory.Agent.NewAgentRow();
                Inventory.InfoRow infoRow = Inventory.Info.NewInfoRow();

                // Linking each child to its device is what makes GetAgentRows and GetInfoRows
                // return these rows in the writers.
                agentRow.DeviceRow = deviceRow;
                infoRow.DeviceRow = deviceRow;

                // The device row is added at once, but the agent and info rows only after every
                // column is filled. If a read below throws, the Inventory keeps a device without
                // children, and every writer passes over such a device.
                Inventory.Device.AddDeviceRow(deviceRow);

                #region Agent

                // Name, location, contact and domain come from fixed-size char arrays in the
                // config and are turned into strings by Converter.CharArr2String.
                agentRow.Name = Converter.CharArr2String(device.Cfg.cfg_All.SwIdent.Name);
                agentRow.Location = Converter.CharArr2String(device.Cfg.cfg_All.SwIdent.Location);
                agentRow.Contact = Converter.CharArr2String(device.Cfg.cfg_All.SwIdent.Contact);
                agentRow.Domain = Converter.CharArr2String(device.Cfg.cfg_Ext.domain_name);

                // The DHCP state is stored as the text Yes or No, not as a bool, and reaches the
                // Excel export as that text.
                agentRow.DHCP_Enabled = Converter.IsByteValueTrue(device.Cfg.cfg_All.IPCfg.use_dhcp) ? "Yes" : "No";
                agentRow.IP_Address = Converter.IPAddress2String(device.Cfg.cfg_All.IPCfg.IP_Addr);
                agentRow.Netmask = Converter.IPAddress2String(device.Cfg.cfg_All.IPCfg.SN_Mask);
                agentRow.Gateway = Converter.IPAddress2String(device.Cfg.cfg_All.IPCfg.IP_Dfgw);

                // IPv6 values are copied exactly as the config holds them, and the prefix length
                // becomes its decimal text. An empty or invalid IPv6 address is kept here; the SFP
                // and MAC/LLDP exports test it again before choosing an address.
                agentRow.IPv6_Address = device.Cfg.cfg_Ext.IPv6AgentIP;
                agentRow.IPv6_PrefixLength = device.Cfg.cfg_Ext.ipv6_prefix_length.ToString();
                agentRow.IPv6_Gateway = device.Cfg.cfg_Ext.IPv6GatewayIP;

                #endregion

                #region Info

                // A sub-version is appended only when the device declares the capability and
                // reports a non-zero sub-version, padded to two digits. HWVers 3 with HWSubVersion
                // 5 gives 3.05; without a sub-version the plain HWVers text, here 3, is stored.
                if (Checks.IsInBit((uint)device.Cfg_Cap.Global_Cap_7, (uint)Global_Cap_7.NT_AGT_CAP_MAN_HWVERSUB) &&
                    device.Cfg_HW.HWSubVersion != 0)
                {
                    infoRow.Management_Hardware_Version = String.Format("{0}.{1:D2}", device.Cfg_Version.HWVers,
                                                                        device.Cfg_HW.HWSubVersion);
                }
                else
                {
                    infoRow.Management_Hardware_Version = device.Cfg_Version.HWVers.ToString().Trim();
                }
                infoRow.Management_Firmware_Version = device.Cfg_Version.SWVers.Trim();

                // EEPROM text fields go through CharArr2String, while the MAC uses
                // MacAddrChar2String, the same converter used later for the memory-card MAC.
                infoRow.Device_Description = Converter.CharArr2String(device.Cfg_EEPROM.GBez);
                infoRow.Device_Type = Converter.CharArr2String(device.Cfg_EEPROM.GType);

                infoRow.Device_MAC_Address = Converter.MacAddrChar2String(device.Cfg_EEPROM.MacAdr);
                infoRow.Device_Part_Number = Converter.CharArr2String(device.Cfg_EEPROM.EZNum);
                infoRow.Device_Hardware_Version = Converter.CharArr2String(device.Cfg_EEPROM.Astd);
                // DType is compared with the ASCII characters 0 and 1, that is the byte values
                // 0x30 and 0x31, not with the numbers 0 and 1. These two types read the serial
                // from Num; every other type reads it from Num6.
                if (device.Cfg_EEPROM.DType == (byte)System.Text.Encoding.ASCII.GetBytes("0")[0] || device.Cfg_EEPROM.DType == (byte)System.Text.Encoding.ASCII.GetBytes("1")[0])
                {
                    infoRow.Device_Serial_Number = Converter.CharArr2String(device.Cfg_EEPROM.Num);
                }
                else
                {
                    infoRow.Device_Serial_Number = Converter.CharArr2String(device.Cfg_EEPROM.Num6);
                    // Only the Num6 path replaces an empty serial with six zeros; an empty Num
                    // serial stays empty.
                    if (infoRow.Device_Serial_Number == String.Empty)
                    {
                        infoRow.Device_Serial_Number = "000000";
                    }
                }
                // After trailing whitespace is trimmed, the EEPROM date must be exactly two-digit
                // day, two-digit month and four-digit year separated by dots. Anything else,
                // including a blank field, throws and is stored as DateTime.MinValue. The Excel
                // export still prints that MinValue as a date, unlike the PoE date.
                try
                {
                    infoRow.Device_Manufacturing_Date = DateTime.ParseExact(new String(device.Cfg_EEPROM.Date).TrimEnd(),
                                                                            "dd.MM.yyyy",
                                                                            CultureInfo.InvariantCulture);
                }
                catch
                {
                    infoRow.Device_Manufacturing_Date = DateTime.MinValue;
                }

                // PoE columns are filled only when the device reports PoE info; otherwise they
                // stay DBNull. The Excel writers replace DBNull with empty values before reading
                // these columns.
                if (Checks.IsInBit((uint)device.Cfg_Cap.Global_Cap, (uint)Global_Cap.NT_GLOB_CAP_POE_INFO))
                {
                    infoRow.PoE_Description = Converter.CharArr2String(device.Cfg_PoEInfo.GBez);
                    infoRow.PoE_Part_Number = Converter.CharArr2String(device.Cfg_PoEInfo.EZNum);
                    infoRow.PoE_Adapter_Hardware_Version = Converter.CharArr2String(device.Cfg_PoEInfo.Astd);
                    infoRow.PoE_Production_Lot = Converter.CharArr2String(device.Cfg_PoEInfo.Serie);

                    // Same DType rule as the device serial, but here an empty Num6 serial is kept
                    // empty.
                    if (device.Cfg_PoEInfo.DType == (byte)System.Text.Encoding.ASCII.GetBytes("0")[0] || device.Cfg_PoEInfo.DType == (byte)System.Text.Encoding.ASCII.GetBytes("1")[0])
                    {
                        infoRow.PoE_Serial_Number = Converter.CharArr2String(device.Cfg_PoEInfo.Num);
                    }
                    else
                    {
                        infoRow.PoE_Serial_Number = Converter.CharArr2String(device.Cfg_PoEInfo.Num6);
                    }
                    // This date goes through CharArr2String rather than the trimmed char array. A
                    // failed parse again gives DateTime.MinValue, which the Excel export turns
                    // into an empty cell.
                    try
                    {
                        infoRow.PoE_Manufacturing_Date =
                            DateTime.ParseExact(Converter.CharArr2String(device.Cfg_PoEInfo.Date), "dd.MM.yyyy",
                                                CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        infoRow.PoE_Manufacturing_Date = DateTime.MinValue;
                    }
                }

                // Memory-card details are filled only when the SD-card info capability is set. A
                // Size of 1 is reported as SD and any other size as MMC with that size, so 32
                // gives MMC (32 MB).
                if (Checks.IsInBit((uint)device.Cfg_Cap.Global_Cap, (uint)Global_Cap.NT_GLOB_CAP_SDCARD_INFO))
                {
                    infoRow.MMC_Type = device.Cfg_MMCInfo.Size == 1 ? "SD" : String.Format("MMC ({0} MB)", device.Cfg_MMCInfo.Size);
                    // The card MAC is taken only when its first byte is non-zero. Otherwise the
                    // column stays DBNull even though MMC_Type is set, which is why the Excel
                    // writers test MMC_MAC_Address on its own.
                    if (device.Cfg_MMCInfo.MacAdr[0] != 0)
                    {
                        infoRow.MMC_MAC_Address = Converter.MacAddrChar2String(device.Cfg_MMCInfo.MacAdr);
                    }
                }

                #endregion

                Inventory.Agent.AddAgentRow(agentRow);
                Inventory.Info.AddInfoRow(infoRow);
            }
        }

        public void WriteXmlInventory(String filename)
        {
            this.WriteXmlInventory(filename, false);
        }

        /// <summary>
        /// Creates or overwrites the file as UTF-8 with four-space indentation, and
        /// WriteStartDocument(true) marks the XML declaration as standalone. With withSchema the
        /// DataSet's XSD is written inline, so a reader can restore the tables and relations;
        /// without it only the row data is written.
        /// </summary>
        public void WriteXmlInventory(String filename, Boolean withSchema)
        {
            // The using block closes the writer and the file even when WriteXml throws.
            using (var xmlTextWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8))
            {
                xmlTextWriter.Formatting = Formatting.Indented;
                xmlTextWriter.Indentation = 4;
                xmlTextWriter.WriteStartDocument(true);
                if (withSchema)
                {
                    Inventory.WriteXml(xmlTextWriter, XmlWriteMode.WriteSchema);
                }
                else
                {
                    Inventory.WriteXml(xmlTextWriter);
                }
            }
        }

        /// <summary>
        /// Writes the Excel Inventory.
        /// </summary>
        /// <param name="templateFile">Inventory Template File</param>
        /// <param name="filename">Inventory File</param>
        public void WriteExcelInventory(String templateFile, String filename)
        {
            // The template is checked before anything else, so a missing template leaves the
            // target file untouched.
            if (!File.Exists(templateFile))
            {
                throw new FileNotFoundException(String.Format(ResourcesMessageBox.mbtErrorExcelExportTemplateMissing,
                                                              templateFile));
            }
            // The template is copied over any existing target, and all inserts go into the copy. A
            // copy failure of any kind, such as a locked target, is rethrown as a plain Exception
            // whose text names both files, without the original exception attached.
            try
            {
                File.Copy(templateFile, filename, true);
            }
            catch
            {
                throw new Exception(String.Format(ResourcesMessageBox.mbtErrorExcelExportCopyTemplate, templateFile,
                                                  filename));
            }

            using (var connection = new OleDbConnection())
            {
                // Jet 4.0 with Excel 8.0 opens the copy as a .xls workbook, and this provider is
                // available only to 32-bit processes. Without an HDR setting Jet treats the first
                // sheet row as column headers, so the template's header cells must match the
                // bracketed names below exactly.
                connection.ConnectionString = "Data Source=" + filename +
                                              ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0";

                connection.Open();
                // The restriction array filters on TABLE_TYPE = TABLE, which lists the workbook's
                // sheets and named ranges. Only the first listed name receives inserts. If nothing
                // is listed, no row is inserted, but the copied template stays in place.
                DataTable dataTable = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                                                     new object[] { null, null, null, "TABLE" });
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Each device that has both an Agent and an Info row becomes one appended
                    // sheet row; a device lacking either is skipped without notice.
                    foreach (Inventory.DeviceRow row in Inventory.Device)
                    {
                        Inventory.AgentRow agentRow = null;
                        Inventory.InfoRow infoRow = null;
                        // Only the first related row of each kind is exported.
                        if (row.GetAgentRows().Length != 0)
                        {
                            agentRow = row.GetAgentRows()[0];
                        }
                        if (row.GetInfoRows().Length != 0)
                        {
                            infoRow = row.GetInfoRows()[0];
                        }
                        if (agentRow != null && infoRow != null)
                        {
                            #region Fix missing data

                            // Typed row getters throw on DBNull, so columns BuildInventory may
                            // leave unset are filled before the value array reads them.
                            // PoE_Description stands for the whole PoE group because
                            // BuildInventory sets all PoE fields together. These writes change the
                            // Inventory itself, so a later XML export contains the empty values.
                            if (Convert.IsDBNull(infoRow["PoE_Description"]))
                            {
                                infoRow.PoE_Description = String.Empty;
                                infoRow.PoE_Part_Number = String.Empty;
                                infoRow.PoE_Adapter_Hardware_Version = String.Empty;
                                infoRow.PoE_Production_Lot = String.Empty;
                                infoRow.PoE_Serial_Number = String.Empty;
                                infoRow.PoE_Manufacturing_Date = DateTime.MinValue;
                            }
                            if (Convert.IsDBNull(infoRow["MMC_Type"]))
                            {
                                infoRow.MMC_Type = String.Empty;
                            }
                            // Tested on its own because BuildInventory can set MMC_Type while
                            // leaving MMC_MAC_Address unset.
                            if (Convert.IsDBNull(infoRow["MMC_MAC_Address"]))
                            {
                                infoRow.MMC_MAC_Address = String.Empty;
                            }

                            #endregion

                            // Looked up again for each device, but it is always the name from the
                            // first schema row.
                            String tableName = dataTable.Rows[0]["Table_Name"].ToString();

                            // Header names of the target sheet. Position i here must match
                            // position i in the value array, because values are bound by index.
                            String[] InventoryColumns = new String[]
                                {
                                    "Agent - Name",
                                    "Agent - Location",
                                    "Agent - Contact",
                                    "Agent - DHCP Enable",
                                    "Agent - IP Address",
                                    "Agent - Netmask",
                                    "Agent - Gateway",
                                    "Agent - IPv6 Address",
                                    "Agent - IPv6 PrefixLength",
                                    "Agent - IPv6 Gateway",

                                    "Device - Description",
                                    "Device - Type",
                                    "Device - MAC Address",
                                    "Device - Part Number (P/N)",
                                    "Device - Hardware Version",
                                    "Device - Serial Number (S/N)",
                                    "Device - Manufacturing Date",

                                    "PoE Adapter - Description",
                                    "PoE Adapter - Part Number (P/N)",
                                    "PoE Adapter - Adapter Hardware Version",
                                    "PoE Adapter - Production Lot",
                                    "PoE Adapter - Serial Number (S/N)",
                                    "PoE Adapter - Manufacturing Date",

                                    "Management - Hardware Version",
                                    "Management - Firmware Version",

                                    "Memory Card - Type",
                                    "Memory Card - MAC Address"
                                };

                            // Builds the column list and an equal number of positional
                            // placeholders, with a comma after every entry except the last. Names
                            // A, B and C give [A], [B], [C] and ?, ?, ?.
                            var columns = new System.Text.StringBuilder();
                            var values = new System.Text.StringBuilder();
                            for (int i = 0; i < InventoryColumns.Length; i++)
                            {
                                columns.Append(String.Format("[{0}]{1}", InventoryColumns[i],
                                                           (i < InventoryColumns.Length - 1) ? ", " : ""));
                                values.Append(String.Format("?{0}", (i < InventoryColumns.Length - 1) ? ", " : ""));
                            }

                            // Only the sheet and header names are placed into the SQL text; every
                            // cell value is passed as a parameter.
                            String sqlInsert = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2});", tableName, columns, values);

                            // Values in the same order as InventoryColumns. The device date is
                            // printed with ToShortDateString in the current culture even when it
                            // is MinValue, whereas a MinValue PoE date becomes an empty cell.
                            object[] parameters = new object[]
                                {
                                    agentRow.Name,
                                    agentRow.Location,
                                    agentRow.Contact,
                                    agentRow.DHCP_Enabled.ToString(),
                                    agentRow.IP_Address,
                                    agentRow.Netmask,
                                    agentRow.Gateway,
                                    agentRow.IPv6_Address,
                                    agentRow.IPv6_PrefixLength,
                                    agentRow.IPv6_Gateway,

                                    infoRow.Device_Description,
                                    infoRow.Device_Type,
                                    infoRow.Device_MAC_Address,
                                    infoRow.Device_Part_Number,
                                    infoRow.Device_Hardware_Version,
                                    infoRow.Device_Serial_Number,
                                    infoRow.Device_Manufacturing_Date.ToShortDateString(),

                                    infoRow.PoE_Description,
                                    infoRow.PoE_Part_Number,
                                    infoRow.PoE_Adapter_Hardware_Version,
                                    infoRow.PoE_Production_Lot,
                                    infoRow.PoE_Serial_Number,
                                    infoRow.PoE_Manufacturing_Date == DateTime.MinValue
                                        ? ""
                                        : infoRow.PoE_Manufacturing_Date.ToShortDateString(),

                                    infoRow.Management_Hardware_Version,
                                    infoRow.Management_Firmware_Version,

                                    infoRow.MMC_Type,
                                    infoRow.MMC_MAC_Address
                                };

                            // OLE DB binds ? placeholders by position, so the names given to
                            // AddWithValue are only labels. The loop order pairs each value with
                            // its column, and it reads parameters[i] for every column index.
                            var sqlCommand = new OleDbCommand(sqlInsert, connection);
                            for (int i = 0; i < InventoryColumns.Length; i++)
                            {
                                sqlCommand.Parameters.AddWithValue(String.Format("[{0}]", InventoryColumns[i]),
                                                                   parameters[i]);
                            }
                            // A failed insert is rethrown with the provider message inside the
                            // localized text, which ends the export at this device; the command is
                            // disposed in either case.
                            try
                            {
                                sqlCommand.ExecuteNonQuery();
                            }
                            catch (Exception exception)
                            {
                                throw new Exception(
                                    String.Format(ResourcesMessageBox.mbtErrorExcelExportFailed, exception.Message));
                            }
                            finally
                            {
                                sqlCommand.Dispose();
                            }
                        }
                    }
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Write the Excel Inventory with SFPs.
        /// </summary>
        /// <param name="templateFile">Inventory Template File</param>
        /// <param name="filename">Inventory File</param>
        public void WriteExcelInventoryWithSFP(String templateFile, String filename)
        {
            // Template check, copy and Jet connection work as in WriteExcelInventory. Here the
            // target sheet needs the 27 standard headers plus the 48 SFP headers, 75 columns in
            // all.
            if (!File.Exists(templateFile))
            {
                throw new FileNotFoundException(String.Format(ResourcesMessageBox.mbtErrorExcelExportTemplateMissing,
                                                              templateFile));
            }
            try
            {
                File.Copy(templateFile, filename, true);
            }
            catch
            {
                throw new Exception(String.Format(ResourcesMessageBox.mbtErrorExcelExportCopyTemplate, templateFile,
                                                  filename));
            }

            using (var connection = new OleDbConnection())
            {
                connection.ConnectionString = "Data Source=" + filename +
                                              ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0";

                connection.Open();
                DataTable dataTable = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                                                     new object[] { null, null, null, "TABLE" });
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    foreach (Inventory.DeviceRow row in Inventory.Device)
                    {
                        Inventory.AgentRow agentRow = null;
                        Inventory.InfoRow infoRow = null;
                        if (row.GetAgentRows().Length != 0)
                        {
                            agentRow = row.GetAgentRows()[0];
                        }
                        if (row.GetInfoRows().Length != 0)
                        {
                            infoRow = row.GetInfoRows()[0];
                        }
                        if (agentRow != null && infoRow != null)
                        {
                            #region Fix missing data

                            if (Convert.IsDBNull(infoRow["PoE_Description"]))
                            {
                                infoRow.PoE_Description = String.Empty;
                                infoRow.PoE_Part_Number = String.Empty;
                                infoRow.PoE_Adapter_Hardware_Version = String.Empty;
                                infoRow.PoE_Production_Lot = String.Empty;
                                infoRow.PoE_Serial_Number = String.Empty;
                                infoRow.PoE_Manufacturing_Date = DateTime.MinValue;
                            }
                            if (Convert.IsDBNull(infoRow["MMC_Type"]))
                            {
                                infoRow.MMC_Type = String.Empty;
                            }
                            if (Convert.IsDBNull(infoRow["MMC_MAC_Address"]))
                            {
                                infoRow.MMC_MAC_Address = String.Empty;
                            }

                            #endregion

                            String tableName = dataTable.Rows[0]["Table_Name"].ToString();

                            // Picks the address used both for the live SFP query and for finding
                            // the cached .dat file. Automatic prefers the IPv6 address when it is
                            // non-empty and valid, falling back to IPv4. IPv6 mode takes the IPv6
                            // address as it is, and every other mode takes IPv4.
                            String agentIPAddress;
                            Internet_Protocol_Version_Values requestedInternetProtocolVersion = NorvoNia.managerInternetProtocolVersion;
                            if (requestedInternetProtocolVersion == Internet_Protocol_Version_Values.Internet_Protocol_Version_Values_Automatic)
                            {
                                if (!Checks.IsEmptyOrInvalidIPAddress(agentRow.IPv6_Address))
                                {
                                    agentIPAddress = agentRow.IPv6_Address;
                                }
                                else
                                {
                                    agentIPAddress = agentRow.IP_Address;
                                }
                            }
                            else if (requestedInternetProtocolVersion == Internet_Protocol_Version_Values.Internet_Protocol_Version_Values_IPv6)
                            {
                                agentIPAddress = agentRow.IPv6_Address;
                            }
                            else
                            {
                                agentIPAddress = agentRow.IP_Address;
                            }

                            #region Retrieve SFP Information

                            // Every failure in this block, whether reading the cached file,
                            // parsing the address or a UDP request, is handled as one. The SFP
                            // data for this device is dropped, but its row is still inserted.
                            try
                            {
                                /* Am besten hier nicht out_IP_Version=1 verwenden (= Automatic),
                                 * denn wenn agentRow.IPv6_Address im DeviceOverview aktuell korrekt ist, dann müsste man unter gegebenenfalls
                                 * auf die IPv4 eines Dualstack-Gerätes zugreifen, so dass man wiederum die IPv6 auswerten könnte.
                                 * Alternativ könnte man unter DeviceOverview immer die IPv4, wenn eine vorhanden ist, verwenden.
                                 * Im Falle eines Dualstack-Gerätes kann die IPv6 somit nicht verwendet werden,
                                 * da die Dualstack-Routine besagt, dass automatisch immer die IPv4 verwendet wird.
                                 * Am Besten ist es also, wenn man unter DeviceOverview immer die tatsächlich aktuell
                                 * benutzte IPv4- oder IPv6-Adresse ablegt. Idealerweise also immer die IPv6, wenn out_IP_Version=1 ist.
                                 * Dann können alle Funktionen ungehindert auf die IPv6 zugreifen.
                                 **/
                                var udp_client = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), NorvoNia.managerInternetProtocolVersion);
                                // Port capabilities are read again from the cached file, found by
                                // the address chosen above; this is the same file BuildInventory
                                // read only when both give the same name.
                                var configFile = new ConfigFile { Filename = NorvoNia.dbPath + agentIPAddress.Replace('.', '_').Replace(':', '_') + ".dat" };
                                configFile.ReadConfigFile();
                                Cfg configuration =
                                    configFile.Cfg;

                                // Scans port positions 0 to 19 and keeps, in ascending order,
                                // those whose capabilities mark them as both fiber and SFP.
                                var indicesOfSFP = new ArrayList();
                                for (int portPosition = 0; portPosition < 20; portPosition++)
                                {
                                    if (Checks.IsInBit(configuration.cfg_Cap.Port_Global_Cap[portPosition], (uint)Port_Global_Cap.NT_PORT_CAP_FIBER)
                                        && Checks.IsInBit(configuration.cfg_Cap.Port_Global_Cap[portPosition], (uint)Port_Global_Cap.NT_PORT_CAP_SFP))
                                    {
                                        indicesOfSFP.Add(portPosition);
                                    }
                                }
                                // Emptying every slot first means a device with fewer SFP ports
                                // leaves the remaining SFP(n) cells blank instead of repeating the
                                // previous device's values.
                                for (int k = 0; k < _sfpCount; ++k)
                                {
                                    SFP_Port_Description[k] = String.Empty;
                                    SFP_Vendor_Name[k] = String.Empty;
                                    SFP_Part_Number[k] = String.Empty;
                                    SFP_Serial_Number[k] = String.Empty;
                                }
                                // Found ports are packed into slots in scan order, so SFP ports at
                                // positions 3 and 7 fill SFP(1) and SFP(2). The port name from
                                // Port_Name_Cap records which port each slot belongs to. One UDP
                                // request is made per found port.
                                for (int i = 0; i < indicesOfSFP.Count; ++i)
                                {
                                    UDP_SFP_Info_Values userRequestedSfpInfo = udp_client.GetSFPInfo(IPAddress.Parse(agentIPAddress),
                                                                                                          (int) indicesOfSFP[i], 1);

                                    SFP_Port_Description[i] = Converter.CharArr2String(configuration.cfg_Cap.Port_Name_Cap[(int)indicesOfSFP[i]].Name);
                                    // Of the returned values, entries 0, 1 and 3 become vendor
                                    // name, part number and serial number.
                                    SFP_Vendor_Name[i] = userRequestedSfpInfo.SFP_Info_Values[0].Value_string;
                                    SFP_Part_Number[i] = userRequestedSfpInfo.SFP_Info_Values[1].Value_string;
                                    SFP_Serial_Number[i] = userRequestedSfpInfo.SFP_Info_Values[3].Value_string;
                                }
                            }
                            catch (Exception)
                            {
                                // The warning names the address once per failing device. Then the
                                // partly filled arrays are emptied, so the row carries no SFP data
                                // rather than a mix of old and new values.
                                MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorNotReachableSfp,
                                                                       agentIPAddress));
                                for (int k = 0; k < _sfpCount; ++k)
                                {
                                    SFP_Port_Description[k] = String.Empty;
                                    SFP_Vendor_Name[k] = String.Empty;
                                    SFP_Part_Number[k] = String.Empty;
                                    SFP_Serial_Number[k] = String.Empty;
                                }
                            }

                            #endregion

                            // The first 27 names repeat the standard inventory layout. The SFP(n)
                            // groups follow with four columns each, and slot n-1 of the arrays
                            // feeds SFP(n).
                            String[] InventoryColumns = new String[]
                                {
                                    #region Standard Inventory Columns

                                    "Agent - Name",
                                    "Agent - Location",
                                    "Agent - Contact",
                                    "Agent - DHCP Enable",
                                    "Agent - IP Address",
                                    "Agent - Netmask",
                                    "Agent - Gateway",
                                    "Agent - IPv6 Address",
                                    "Agent - IPv6 PrefixLength",
                                    "Agent - IPv6 Gateway",

                                    "Device - Description",
                                    "Device - Type",
                                    "Device - MAC Address",
                                    "Device - Part Number (P/N)",
                                    "Device - Hardware Version",
                                    "Device - Serial Number (S/N)",
                                    "Device - Manufacturing Date",

                                    "PoE Adapter - Description",
                                    "PoE Adapter - Part Number (P/N)",
                                    "PoE Adapter - Adapter Hardware Version",
                                    "PoE Adapter - Production Lot",
                                    "PoE Adapter - Serial Number (S/N)",
                                    "PoE Adapter - Manufacturing Date",

                                    "Management - Hardware Version",
                                    "Management - Firmware Version",

                                    "Memory Card - Type",
                                    "Memory Card - MAC Address",

                                    #endregion

                                    "SFP(1) - Port Description",
                                    "SFP(1) - Vendor Name",
                                    "SFP(1) - Part Number",
                                    "SFP(1) - Serial Number",
                                    "SFP(2) - Port Description",
                                    "SFP(2) - Vendor Name",
                                    "SFP(2) - Part Number",
                                    "SFP(2) - Serial Number",
                                    "SFP(3) - Port Description",
                                    "SFP(3) - Vendor Name",
                                    "SFP(3) - Part Number",
                                    "SFP(3) - Serial Number",
                                    "SFP(4) - Port Description",
                                    "SFP(4) - Vendor Name",
                                    "SFP(4) - Part Number",
                                    "SFP(4) - Serial Number",
                                    "SFP(5) - Port Description",
                                    "SFP(5) - Vendor Name",
                                    "SFP(5) - Part Number",
                                    "SFP(5) - Serial Number",
                                    "SFP(6) - Port Description",
                                    "SFP(6) - Vendor Name",
                                    "SFP(6) - Part Number",
                                    "SFP(6) - Serial Number",
                                    "SFP(7) - Port Description",
                                    "SFP(7) - Vendor Name",
                                    "SFP(7) - Part Number",
                                    "SFP(7) - Serial Number",
                                    "SFP(8) - Port Description",
                                    "SFP(8) - Vendor Name",
                                    "SFP(8) - Part Number",
                                    "SFP(8) - Serial Number",
                                    "SFP(9) - Port Description",
                                    "SFP(9) - Vendor Name",
                                    "SFP(9) - Part Number",
                                    "SFP(9) - Serial Number",
                                    "SFP(10) - Port Description",
                                    "SFP(10) - Vendor Name",
                                    "SFP(10) - Part Number",
                                    "SFP(10) - Serial Number",
                                    "SFP(11) - Port Description",
                                    "SFP(11) - Vendor Name",
                                    "SFP(11) - Part Number",
                                    "SFP(11) - Serial Number",
                                    "SFP(12) - Port Description",
                                    "SFP(12) - Vendor Name",
                                    "SFP(12) - Part Number",
                                    "SFP(12) - Serial Number"
                                };

                            // Placeholders are built as in WriteExcelInventory, 75 of them here.
                            var columns = new System.Text.StringBuilder();
                            var values = new System.Text.StringBuilder();
                            for (int i = 0; i < InventoryColumns.Length; i++)
                            {
                                columns.Append(String.Format("[{0}]{1}", InventoryColumns[i],
                                                           (i < InventoryColumns.Length - 1) ? ", " : ""));
                                values.Append(String.Format("?{0}", (i < InventoryColumns.Length - 1) ? ", " : ""));
                            }

                            String sqlInsert = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2});", tableName, columns, values);

                            // Must hold exactly one value per name in InventoryColumns, in the
                            // same order, because the parameter loop reads userRequestedValues[i]
                            // for each column index.
                            object[] userRequestedValues = new object[]
                                {
                                    #region Standard Inventory Values

                                    agentRow.Name,
                                    agentRow.Location,
                                    agentRow.Contact,
                                    agentRow.DHCP_Enabled.ToString(),
                                    agentRow.IP_Address,
                                    agentRow.Netmask,
                                    agentRow.Gateway,
                                    agentRow.IPv6_Address,
                                    agentRow.IPv6_PrefixLength,
                                    agentRow.IPv6_Gateway,

                                    infoRow.Device_Description,
                                    infoRow.Device_Type,
                                    infoRow.Device_MAC_Address,
                                    infoRow.Device_Part_Number,
                                    infoRow.Device_Hardware_Version,
                                    infoRow.Device_Serial_Number,
                                    infoRow.Device_Manufacturing_Date.ToShortDateString(),

                                    infoRow.PoE_Description,
                                    infoRow.PoE_Part_Number,
                                    infoRow.PoE_Adapter_Hardware_Version,
                                    infoRow.PoE_Production_Lot,
                                    infoRow.PoE_Serial_Number,
                                    infoRow.PoE_Manufacturing_Date == DateTime.MinValue
                                        ? ""
                                        : infoRow.PoE_Manufacturing_Date.ToShortDateString(),

                                    infoRow.Management_Hardware_Version,
                                    infoRow.Management_Firmware_Version,

                                    infoRow.MMC_Type,
                                    infoRow.MMC_MAC_Address,

                                    #endregion

                                    SFP_Port_Description[0],
                                    SFP_Vendor_Name[0],
                                    SFP_Part_Number[0],
                                    SFP_Serial_Number[0],
                                    SFP_Port_Description[1],
                                    SFP_Vendor_Name[1],
                                    SFP_Part_Number[1],
                                    SFP_Serial_Number[1],
                                    SFP_Port_Description[2],
                                    SFP_Vendor_Name[2],
                                    SFP_Part_Number[2],
                                    SFP_Serial_Number[2],
                                    SFP_Port_Description[3],
                                    SFP_Vendor_Name[3],
                                    SFP_Part_Number[3],
                                    SFP_Serial_Number[3],
                                    SFP_Port_Description[4],
                                    SFP_Vendor_Name[4],
                                    SFP_Part_Number[4],
                                    SFP_Serial_Number[4],
                                    SFP_Port_Description[5],
                                    SFP_Vendor_Name[5],
                                    SFP_Part_Number[5],
                                    SFP_Serial_Number[5],
                                    SFP_Port_Description[6],
                                    SFP_Vendor_Name[6],
                                    SFP_Part_Number[6],
                                    SFP_Serial_Number[6],
                                    SFP_Port_Description[7],
                                    SFP_Vendor_Name[7],
                                    SFP_Part_Number[7],
                                    SFP_Serial_Number[7],
                                    SFP_Port_Description[8],
                                    SFP_Vendor_Name[8],
                                    SFP_Part_Number[8],
                                    SFP_Serial_Number[8],
                                    SFP_Port_Description[9],
                                    SFP_Vendor_Name[9],
                                    SFP_Part_Number[9],
                                    SFP_Serial_Number[9],
                                    SFP_Port_Description[10],
                                    SFP_Vendor_Name[10],
                                    SFP_Part_Number[10],
                                    SFP_Serial_Number[10],
                                    SFP_Port_Description[11],
                                    SFP_Vendor_Name[11],
                                    SFP_Part_Number[11],
                                    SFP_Serial_Number[11]
                                };

                            // Bound by position as in WriteExcelInventory. A failed insert ends
                            // the export and skips the clearing below; the next device pass would
                            // empty the arrays before filling them anyway.
                            var sqlCommand = new OleDbCommand(sqlInsert, connection);
                            for (int i = 0; i < InventoryColumns.Length; i++)
                            {
                                sqlCommand.Parameters.AddWithValue(String.Format("[{0}]", InventoryColumns[i]),
                                                                   userRequestedValues[i]);
                            }
                            try
                            {
                                sqlCommand.ExecuteNonQuery();
                            }
                            catch (Exception exception)
                            {
                                throw new Exception(
                                    String.Format(ResourcesMessageBox.mbtErrorExcelExportFailed, exception.Message));
                            }
                            finally
                            {
                                sqlCommand.Dispose();
                            }
                            // Leaves the shared arrays empty after each device's insert.
                            for (int i = 0; i < _sfpCount; ++i)
                            {
                                SFP_Port_Description[i] = String.Empty;
                                SFP_Vendor_Name[i] = String.Empty;
                                SFP_Part_Number[i] = String.Empty;
                                SFP_Serial_Number[i] = String.Empty;
                            }
                        }
                    }
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Write the Excel Inventory with Mac and LLDP Entries.
        /// </summary>
        /// <param name="templateFile">Inventory Template File</param>
        /// <param name="filename">Inventory File</param>
        public void WriteExcelInventoryWithMacAndLldp(String templateFile, String filename)
        {
            // Uses Excel through COM automation (late bound) instead of Jet, so Excel must be installed. Values are written
            // straight into worksheet cells.
            if (!File.Exists(templateFile))
            {
                throw new FileNotFoundException(String.Format(
                    ResourcesMessageBox.mbtErrorExcelExportTemplateMissing,
                    templateFile));
            }
            // Template checks and copy work as in the other Excel writers, but this workbook is
            // then opened and edited by Excel itself.
            try
            {
                File.Copy(templateFile, filename, true);
            }
            catch
            {
                throw new Exception(String.Format(ResourcesMessageBox.mbtErrorExcelExportCopyTemplate,
                                                  templateFile, filename));
            }

            // Open Excel document:
            dynamic excelApplication = Activator.CreateInstance(
                Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            try
            {
                // With alerts off, Excel shows no dialogs, which would otherwise block a hidden
                // instance; this includes any save prompt at Quit. Visible false keeps the
                // instance off screen.
                excelApplication.DisplayAlerts = false;
                excelApplication.Visible = false;
                // Only the file name is passed; Type.Missing leaves every other Open argument at
                // Excel's default.
                dynamic excelWorkbook = excelApplication.Workbooks.Open(filename,
                                                                        Type.Missing, Type.Missing, Type.Missing,
                                                                        Type.Missing, Type.Missing, Type.Missing,
                                                                        Type.Missing, Type.Missing, Type.Missing,
                                                                        Type.Missing, Type.Missing, Type.Missing,
                                                                        Type.Missing, Type.Missing);
                // COM collections are 1-based, so index 1 is the first worksheet. Values go
                // directly into its cells rather than into a named table as with Jet.
                var excelWorksheet = excelWorkbook.Worksheets[1];
                if (excelWorksheet != null)
                {
                    if (excelWorksheet.Rows.Count > 0)
                    {
                        Inventory.AgentRow agentRow;
                        Inventory.InfoRow infoRow;
                        // position is the sheet row and is incremented before each device, so the
                        // first device lands on row 2 and row 1 is never written. A device without
                        // agent or info rows still uses up its row, leaving it blank, so sheet
                        // rows follow Inventory.Device order one to one.
                        int position = 1;
                        foreach (Inventory.DeviceRow row in Inventory.Device)
                        {
                            position++;
                            agentRow = null;
                            infoRow = null;
                            if (row.GetAgentRows().Length != 0)
                            {
                                agentRow = row.GetAgentRows()[0];
                            }
                            if (row.GetInfoRows().Length != 0)
                            {
                                infoRow = row.GetInfoRows()[0];
                            }
                            if (agentRow != null && infoRow != null)
                            {
                                // The address is chosen by the same rule as in
                                // WriteExcelInventoryWithSFP: Automatic prefers a valid IPv6
                                // address, IPv6 mode takes IPv6, and any other mode takes IPv4.
                                String agentIPAddress;
                                Internet_Protocol_Version_Values requestedInternetProtocolVersion = NorvoNia.managerInternetProtocolVersion;
                                if (requestedInternetProtocolVersion == Internet_Protocol_Version_Values.Internet_Protocol_Version_Values_Automatic)
                                {
                                    if (!Checks.IsEmptyOrInvalidIPAddress(agentRow.IPv6_Address))
                                    {
                                        agentIPAddress = agentRow.IPv6_Address;
                                    }
                                    else
                                    {
                                        agentIPAddress = agentRow.IP_Address;
                                    }
                                }
                                else if (requestedInternetProtocolVersion == Internet_Protocol_Version_Values.Internet_Protocol_Version_Values_IPv6)
                                {
                                    agentIPAddress = agentRow.IPv6_Address;
                                }
                                else
                                {
                                    agentIPAddress = agentRow.IP_Address;
                                }

                                #region Retrieve MAC and LLDP Information

                                // Any failure in this block, whether the status request, the
                                // cached file or a port query, is handled for the device as a
                                // whole; the row is still written, with blank MAC and LLDP cells.
                                try
                                {
                                    #region Retrieve agent mac addresses and LLDP port description
                                    /* Am besten hier nicht out_IP_Version=1 verwenden (= Automatic),
                                    * denn wenn agentRow.IPv6_Address im DeviceOverview aktuell korrekt ist, dann müsste man unter gegebenenfalls
                                    * auf die IPv4 eines Dualstack-Gerätes zugreifen, so dass man wiederum die IPv6 auswerten könnte.
                                    * Alternativ könnte man unter DeviceOverview immer die IPv4, wenn eine vorhanden ist, verwenden.
                                    * Im Falle eines Dualstack-Gerätes kann die IPv6 somit nicht verwendet werden,
                                    * da die Dualstack-Routine besagt, dass automatisch immer die IPv4 verwendet wird.
                                    * Am Besten ist es also, wenn man unter DeviceOverview immer die tatsächlich aktuell
                                    * benutzte IPv4- oder IPv6-Adresse ablegt. Idealerweise also immer die IPv6, wenn out_IP_Version=1 ist.
                                    * Dann können alle Funktionen ungehindert auf die IPv6 zugreifen.
                                    **/
                                    var udp_client = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine,
                                                                       TimeSpan.FromMilliseconds(1000), 2,
                                                                       TimeSpan.FromMilliseconds(3000),
                                                                       NorvoNia.managerInternetProtocolVersion);
                                    // One status request returns a list whose first element is the
                                    // port state used below. Its timeout is derived from the
                                    // polling interval through Converter.CalcTimeoutInMs.
                                    var rawUdpResult = udp_client.GetBothStates(IPAddress.Parse(agentIPAddress), Converter.CalcTimeoutInMs(NorvoNia.pollingStatusSeconds), 1000, 2, NscmUDPClient.defaultOperationDeadLine);
                                    UDP_Response_State udp_Response_State = null;
                                    udp_Response_State = (UDP_Response_State)rawUdpResult[0];
                                    if (rawUdpResult.Count > 1 && rawUdpResult[1] != null)
                                    {
                                        var udp_Response_State_2 = (UDP_Response_State_2_t)rawUdpResult[1];
                                    }

                                    var configFile = new ConfigFile { Filename = NorvoNia.dbPath + agentIPAddress.Replace('.', '_').Replace(':', '_') + ".dat" };
                                    configFile.ReadConfigFile();
                                    Cfg configuration = configFile.Cfg;

                                    // Only ports 1 to 4 are reported, matching the four MAC and
                                    // the four LLDP columns. The capability and state arrays are
                                    // indexed by port number, while the output arrays use port -
                                    // 1.
                                    for (int portPosition = 1; portPosition <= 4; portPosition++)
                                    {
                                        //if they have a mac and are connected/active, let's retrieve the mac addresses and the lldp ports
                                        if (((configuration.cfg_Cap.Port_Global_Cap[portPosition] & (uint)Port_Global_Cap.NT_PORT_CAP_ACTIVE) == (uint)Port_Global_Cap.NT_PORT_CAP_ACTIVE)
                                            && (configuration.cfg_Cap.Port_Type_Cap[portPosition] != 0))
                                        {
                                            #region mac addresses

                                            // An overflow flag of 1 replaces the list with a fixed
                                            // text. Otherwise up to three learned MACs, slots 0 to
                                            // 2, are joined with a vertical bar. All-zero slots
                                            // are skipped, and a MAC already in the text is not
                                            // added twice.
                                            if (udp_Response_State.mac_addr_overflow[portPosition] == 1)
                                            {
                                                Mac_Addresses[portPosition - 1] = "More than 3 MAC's";
                                            }
                                            else
                                            {
                                                Mac_Addresses[portPosition - 1] = String.Empty;

                                                for (int macPositionInThePort = 0; macPositionInThePort <= 2; macPositionInThePort++)
                                                {
                                                    // BitConverter gives hyphen-separated hex pairs,
                                                    // such as 0A-1B for two bytes, which the Replace
                                                    // turns into 0A:1B.
                                                    String currentMacAddress = BitConverter.ToString(udp_Response_State.sec_mac_addr[portPosition][macPositionInThePort].Value).Replace("-", ":");
                                                    if (currentMacAddress != "00:00:00:00:00:00" && !Mac_Addresses[portPosition - 1].Contains(currentMacAddress))
                                                    {
                                                        if (macPositionInThePort != 0)
                                                        {
                                                            Mac_Addresses[portPosition - 1] += " | " + currentMacAddress;
                                                        }
                                                        else
                                                        {
                                                            Mac_Addresses[portPosition - 1] += currentMacAddress;
                                                        }
                                                    }
                                                }
                                            }

                                            #endregion

                                            #region lldp port

                                            UDP_CharInfo_State lldpInfo = null;
                                            // One port-info request is made per active port. A
                                            // response without text leaves that port's LLDP cell
                                            // empty.
                                            lldpInfo = udp_client.GetCharInfoState(IPAddress.Parse(agentIPAddress), UDP_Request.request_type_Type.REQT_GetPortInfo, UDP_Request.response_type_Type.ANSWT_GetPortInfo, (byte)portPosition, Converter.CalcTimeoutInMs(NorvoNia.pollingStatusSeconds), -1);
                                            if (lldpInfo.text != null)
                                            {
                                                LLDP_Info[portPosition - 1] = lldpInfo.text;
                                            }
                                            else
                                            {
                                                LLDP_Info[portPosition - 1] = String.Empty;
                                            }

                                            #endregion
                                        }
                                        else
                                        {
                                            // Ports that are inactive or have no type get empty
                                            // entries, so no value from the previous device
                                            // remains.
                                            Mac_Addresses[portPosition - 1] = String.Empty;
                                            LLDP_Info[portPosition - 1] = String.Empty;
                                        }
                                    }
                                    #endregion
                                }
                                catch (Exception)
                                {
                                    // After the warning, all four MAC and LLDP entries are
                                    // emptied, discarding any ports filled before the failure.
                                    MessageBoxes.ShowWarning(String.Format(ResourcesMessageBox.mbtErrorNotReachableMacLldp,
                                                                           agentIPAddress));
                                    for (var i = 0; i <= 3; ++i)
                                    {
                                        Mac_Addresses[i] = String.Empty;
                                        LLDP_Info[i] = String.Empty;
                                    }
                                }

                                #endregion
                                // Eleven cells per row: the IPv4 address, IPv6 address and device
                                // MAC in columns 1 to 3, the port 1 to 4 MACs in columns 4 to 7,
                                // and their LLDP texts in columns 8 to 11.
                                object[] userRequestedValues = new object[]
                                    {
                                        agentRow.IP_Address,
                                        agentRow.IPv6_Address,
                                        infoRow.Device_MAC_Address,
                                        Mac_Addresses[0],
                                        Mac_Addresses[1],
                                        Mac_Addresses[2],
                                        Mac_Addresses[3],
                                        LLDP_Info[0],
                                        LLDP_Info[1],
                                        LLDP_Info[2],
                                        LLDP_Info[3]
                                    };
                                // Cells are 1-based, so value i - 1 goes to column i; each
                                // assignment is a separate late-bound call into Excel.
                                for (int i = 1; i <= userRequestedValues.Length; i++)
                                {
                                    excelWorksheet.Rows.Cells[position, i] = userRequestedValues[i - 1];
                                }
                            }
                        }
                        // Column widths are fitted only after all rows are written, and Save
                        // writes back to the copied file opened above.
                        excelWorksheet.UsedRange.EntireColumn.AutoFit();
                        excelWorkbook.Save();
                    }
                }
                // Returning inside try still runs the finally block, so Excel is quit on success
                // as well as on failure.
                return;
            }
            catch (Exception exception)
            {
                // Any error, including one raised by Excel, is rethrown with its message inside
                // the localized export-failed text. Because alerts are off, the Quit in finally
                // does not prompt to save.
                throw new Exception(String.Format(ResourcesMessageBox.mbtErrorExcelExportFailed, exception.Message));
            }
            finally
            {
                // Clean up:
                // The Quit is to really release the server. (Excel.exe)
                // GC calls are needed to make sure the release of the Excel.exe is done flawlessly
                excelApplication.Quit();
                GC.Collect(); // non-deterministic, but works in a simple WinForms-app 
                GC.WaitForPendingFinalizers();
                GC.Collect(); // non-deterministic, but works in a simple WinForms-app
            }
        }

        /// <summary>
        /// Write a Mac Csv Inventory-Based on the Inventory-List using :
        ///  - Mac Addr
        ///  - Host Name
        /// </summary>
        /// <param name="filename">Csv File</param>
        public void WriteCsvMacAdressInventoryForName(String filename)
        {
            // Keys are device MAC strings in a SortedList, so entries come out ordered by MAC
            // under the default string comparer; the capacity is only a size hint.
            var list = new SortedList<String, IList<String>>(Inventory.Device.Count);
            foreach (Inventory.DeviceRow row in Inventory.Device)
            {
                // Devices lacking an agent row or an info row are left out.
                if (row.GetAgentRows().Length != 0 && row.GetInfoRows().Length != 0)
                {
                    Inventory.AgentRow agentRow = row.GetAgentRows()[0];
                    Inventory.InfoRow infoRow = row.GetInfoRows()[0];

                    // When two devices report the same MAC, the first one in Inventory order is
                    // kept and later ones are dropped without notice.
                    if (!list.ContainsKey(infoRow.Device_MAC_Address))
                    {
                        IList<String> stringList = new List<String>(1);
                        stringList.Add(agentRow.Name);
                        list.Add(infoRow.Device_MAC_Address, stringList);
                    }
                }
            }
            // The MAC-keyed list is handed to CSVMacFile with ';' as separator; here each MAC
            // carries only the agent name.
            CSVMacFile.WriteMacAdressToFile(filename, list, ';');
        }

        /// <summary>
        /// Write a Mac Csv Inventory-Based on the Inventory-List using:
        ///  - Mac Addr
        ///  - Host Name
        ///  - Location
        /// </summary>
        /// <param name="filename">Csv File</param>
        public void WriteCsvMacAdressInventoryForNameLocation(String filename)
        {
            // Same MAC-keyed collection, where the first device wins, as in
            // WriteCsvMacAdressInventoryForName, with the location as a second value per MAC.
            var list = new SortedList<String, IList<String>>(Inventory.Device.Count);
            foreach (Inventory.DeviceRow row in Inventory.Device)
            {
                if (row.GetAgentRows().Length != 0 && row.GetInfoRows().Length != 0)
                {
                    Inventory.AgentRow agentRow = row.GetAgentRows()[0];
                    Inventory.InfoRow infoRow = row.GetInfoRows()[0];

                    if (!list.ContainsKey(infoRow.Device_MAC_Address))
                    {
                        IList<String> stringList = new List<String>(1);
                        stringList.Add(agentRow.Name);
                        stringList.Add(agentRow.Location);
                        list.Add(infoRow.Device_MAC_Address, stringList);
                    }
                }
            }
            CSVMacFile.WriteMacAdressToFile(filename, list, ';');
        }

        /// <summary>
        /// Write a Mac Csv Inventory-Based on the Inventory-List using:
        ///  - Mac Addr
        ///  - Host Name
        ///  - Location
        ///  - Contact
        /// </summary>
        /// <param name="filename">Csv File</param>
        public void WriteCsvMacAdressInventoryForNameLocationContact(String filename)
        {
            // Same collection again, with name, location and contact per MAC in that order.
            var list = new SortedList<String, IList<String>>(Inventory.Device.Count);
            foreach (Inventory.DeviceRow row in Inventory.Device)
            {
                if (row.GetAgentRows().Length != 0 && row.GetInfoRows().Length != 0)
                {
                    Inventory.AgentRow agentRow = row.GetAgentRows()[0];
                    Inventory.InfoRow infoRow = row.GetInfoRows()[0];

                    if (!list.ContainsKey(infoRow.Device_MAC_Address))
                    {
                        IList<String> stringList = new List<String>(1);
                        stringList.Add(agentRow.Name);
                        stringList.Add(agentRow.Location);
                        stringList.Add(agentRow.Contact);
                        list.Add(infoRow.Device_MAC_Address, stringList);
                    }
                }
            }
            CSVMacFile.WriteMacAdressToFile(filename, list, ';');
        }

        /// <summary>
        /// Write a Mac Csv Inventory-Based on the Inventory-List using: 
        ///  - Mac Addr 
        ///  - Host Name 
        ///  - Location 
        ///  - Contact
        ///  - Domain
        /// </summary>
        /// <param name="filename">Csv File</param>
        public void WriteCsvMacAdressInventoryForNameLocationContactDomain(String filename)
        {
            // Adds the domain as a fourth value after name, location and contact. The domain comes
            // from the extended config read in BuildInventory.
            var list = new SortedList<String, IList<String>>(Inventory.Device.Count);
            foreach (Inventory.DeviceRow row in Inventory.Device)
            {
                if (row.GetAgentRows().Length != 0 && row.GetInfoRows().Length != 0)
                {
                    Inventory.AgentRow agentRow = row.GetAgentRows()[0];
                    Inventory.InfoRow infoRow = row.GetInfoRows()[0];

                    if (!list.ContainsKey(infoRow.Device_MAC_Address))
                    {
                        IList<String> stringList = new List<String>(1);
                        stringList.Add(agentRow.Name);
                        stringList.Add(agentRow.Location);
                        stringList.Add(agentRow.Contact);
                        stringList.Add(agentRow.Domain);
                        list.Add(infoRow.Device_MAC_Address, stringList);
                    }
                }
            }
            CSVMacFile.WriteMacAdressToFile(filename, list, ';');
        }
        #endregion
    }
}
