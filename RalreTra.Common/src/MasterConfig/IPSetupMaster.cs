/*
 * Lets a stored master configuration decide which IP settings are copied onto a device
 * configuration, and can instead read the IPv4 address, netmask and gateway, or the IPv6 address,
 * prefix length and gateway, from a semicolon-separated CSV file keyed by the device's MAC
 * address. The constructor binds to the "ipsetup" table of the shared DataSet and registers ten
 * checkbox entries with Ids 0 to 9. It then loads the checkbox states and four extra file settings
 * from row 0. The base class's CopyMaster2Switch(ref, ref) calls the Id switch here once per
 * checked entry, and the file flags decide whether netmask, gateway and IPv6 values come from the
 * master or from the CSV file.
 */
using RalreTra.Common.Exceptions;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// Besides the checkbox states held by the base class, it keeps four file settings as extra
    /// columns in the same table row. Their names start with "value_", so the base Init_Values loop
    /// skips them, because it only parses "master_" columns as booleans.
    /// </summary>
    public class IPSetupMaster : Master
    {
        /// <summary>
        /// HashTable-Key and filename for Value IP_GET_FROM_FILE
        /// </summary>
        public const string VALUE_IP_GET_FROM_FILE = "value_ip_GetFromFile";
        /// <summary>
        /// HashTable-Key and filename for Value IPv6_GET_FROM_FILE
        /// </summary>
        public const string VALUE_IPv6_GET_FROM_FILE = "value_ipv6_GetFromFile";
        /// <summary>
        /// HashTable-Key and filename for Value IP_FILE
        /// </summary>
        public const string VALUE_IP_FILE = "value_ip_File";
        /// <summary>
        /// HashTable-Key and filename for Value IPv6_FILE
        /// </summary>
        public const string VALUE_IPv6_FILE = "value_ipv6_File";

        /// <summary>
        /// Get/set for Form-Editor "Return Message"-String (Textbox)
        /// </summary>
        public string ReturnMessageEditorName { get; set; }

        /// <summary>
        /// Hashtable configuration values for master: get IP address, IPv6 address, IP file and IPv6 file
        /// </summary>
        public Hashtable MasterConfigValues;

        /// <summary>
        /// Order matters here. MasterConfigValues must exist and masterObjects must be filled
        /// before Init_Values runs, because that method looks entries up by checkbox name and
        /// writes the file settings into the hashtable.
        /// </summary>
        public IPSetupMaster(ref DataSet ds)
        {
            // init values
            MasterConfigValues = new Hashtable();
            // Starts empty; only cases 7 and 9 of CopyMaster2Switch fill it, with a readable log
            // of the changed addresses.
            ReturnMessageEditorName = string.Empty;

            this.ds = ds;

            dt = ds.Tables["ipsetup"];
            // A DataSet without this table gets an empty "ipsetup" table, so dt is never null
            // afterwards. With no columns, Init_Values leaves every checkbox unchecked and the
            // hashtable empty.
            if (dt == null)
            {
                ds.Tables.Add("ipsetup");
                dt = ds.Tables["ipsetup"];
            }

            InitObject();
            Init_Values();
        }

        /// <summary>
        /// Init all masterobjects
        /// </summary>
        private void InitObject()
        {
            int id = -1;
            // Ids are assigned 0 to 9 in the order below and must match the case labels in
            // CopyMaster2Switch. The switch keys on Id, not on list position, because
            // setObjectByCheckBoxName moves a replaced entry to the end of the list. The capacity
            // argument only presizes the list, which grows to hold all ten entries.
            this.masterObjects = new ArrayList(9);
            //
            MasterObject masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_ipv4_dhcp";
            masterObject.GuiObjectName = "cb_Use_dhcp";
            masterObject.DisplayText = "IP Setup -> DHCP enable";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_ipv4_netmask";
            masterObject.GuiObjectName = "ipAddressControl_SN_Mask";
            masterObject.DisplayText = "IP Setup -> Netmask";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_ipv4_gateway";
            masterObject.GuiObjectName = "ipAddressControl_IP_Dfgw";
            masterObject.DisplayText = "IP Setup -> Gateway Address";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_ipv6_access_mode";
            masterObject.GuiObjectName = "cb_ipv6_access_mode";
            masterObject.DisplayText = "IP Setup -> IPv6 Access Mode";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_ipv6_subnet_prefix";
            masterObject.GuiObjectName = "nb_ipv6_subnet_prefix";
            masterObject.DisplayText = "IP Setup -> Subnet Prefix Length";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_ipv6_gateway";
            masterObject.GuiObjectName = "tb_ipv6_gateway_address";
            masterObject.DisplayText = "IP Setup -> Gateway Address";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_bootp_tftp";
            masterObject.GuiObjectName = "cb_bootp_tftp";
            masterObject.DisplayText = "IP Setup -> BOOTP SETUP";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_IPv4Address";
            masterObject.GuiObjectName = "tb_editor_IpAddress";
            masterObject.DisplayText = "IP Setup -> IPv4 Address";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_IPv4_Access_Mode";
            masterObject.GuiObjectName = "cb_IPv4_Access_Mode";
            masterObject.DisplayText = "IP Setup -> IPv4 Access Mode";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_ip_setup_IPv6Address";
            masterObject.GuiObjectName = "tb_editor_Ipv6Address";
            masterObject.DisplayText = "IP Setup -> IPv6 Address";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);
        }

        /// <summary>
        /// Copy one master configuration-value to GUI (used by form GenerateConfig)
        /// </summary>
        /// <param name="id"></param>
        protected override void CopyMaster2Switch(int id)
        {
            // Both flags default to false. A missing key gives null and skips parsing, and a
            // DBNull cell becomes an empty string that TryParse rejects. Only text such as "True"
            // or "false", in any letter case, sets a flag.
            bool getFromIpAddressFile = false;
            if (MasterConfigValues[VALUE_IP_GET_FROM_FILE] != null)
            {
                Boolean.TryParse(MasterConfigValues[VALUE_IP_GET_FROM_FILE].ToString(), out getFromIpAddressFile);
            }

            bool getFromIpv6AddressFile = false;
            if (MasterConfigValues[VALUE_IPv6_GET_FROM_FILE] != null)
            {
                Boolean.TryParse(MasterConfigValues[VALUE_IPv6_GET_FROM_FILE].ToString(), out getFromIpv6AddressFile);
            }

            // Called once per checked entry, in list order.
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_All.IPCfg.use_dhcp = masterConfigFile.Cfg.cfg_All.IPCfg.use_dhcp;
                    break;
                // When IPv4 values come from the file, netmask and gateway are not copied from the
                // master, because case 7 writes them from the CSV row. If entry 7 is unchecked
                // while the flag is set, neither source changes them.
                case 1:
                    if (!getFromIpAddressFile)
                    {
                        configFile.Cfg.cfg_All.IPCfg.SN_Mask = masterConfigFile.Cfg.cfg_All.IPCfg.SN_Mask;
                    }
                    break;
                case 2:
                    if (!getFromIpAddressFile)
                    {
                        configFile.Cfg.cfg_All.IPCfg.IP_Dfgw = masterConfigFile.Cfg.cfg_All.IPCfg.IP_Dfgw;
                    }
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.ipv6_address_mode = masterConfigFile.Cfg.cfg_Ext.ipv6_address_mode;
                    break;
                // The same rule applies to the IPv6 prefix length and gateway, which case 9
                // supplies from the file instead.
                case 4:
                    if (!getFromIpv6AddressFile)
                    {
                        configFile.Cfg.cfg_Ext.ipv6_prefix_length = masterConfigFile.Cfg.cfg_Ext.ipv6_prefix_length;
                    }
                    break;
                case 5:
                    if (!getFromIpv6AddressFile)
                    {
                        configFile.Cfg.cfg_Ext.ipv6_gateway_ip = masterConfigFile.Cfg.cfg_Ext.ipv6_gateway_ip;
                    }
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.bootp_tftp_download_mode = masterConfigFile.Cfg.cfg_Ext.bootp_tftp_download_mode;
                    break;
                // Acts only when the IPv4 file flag is set; otherwise entry 7 copies nothing from
                // the master. The message is rebuilt from the resource text and the file name,
                // replacing any earlier text, and each change below is appended as its own line.
                case 7: //"master_ip_setup_IPv4Address"
                    if (getFromIpAddressFile)
                    {
                        ReturnMessageEditorName = string.Format(ResourcesGlobal.MessageReadingIpNetmaskGateway, (string)MasterConfigValues[VALUE_IP_FILE]);

                        // Can throw FileNotFoundException before any configuration value is
                        // changed.
                        IList<string> values = GetValuesFromExternal((string)MasterConfigValues[VALUE_IP_FILE]);

                        // checks
                        if (values.Count == 0)
                        {
                            // The error names the MAC from the EEPROM block, although
                            // GetValuesFromExternal also tried the device MAC as a fallback.
                            string mac = Converter.MacAddrChar2String(configFile.Cfg.cfg_EEPROM.MacAdr);
                            throw new NotFoundException("MAC Address " + mac + " not found in file!");
                        }
                        // Three fields are needed, in the order address, netmask, gateway; any
                        // extra fields are ignored. Both checks throw before anything is written,
                        // so the configuration stays unchanged.
                        if (values.Count < 3)
                        {
                            throw new NotFoundException("CSV file not in valid format!");
                        }
                        // write to configuration
                        ReturnMessageEditorName = string.Format("{0}Change IPv4 Address from '{1}' to '{2}'\r\n", ReturnMessageEditorName, Converter.IPAddress2String(configFile.Cfg.cfg_All.IPCfg.IP_Addr), values[0]);
                        // Each string is converted with Converter.IPAddress2Number. The log line
                        // above reads the old value before it is overwritten, so the order
                        // log-then-assign must be kept.
                        configFile.Cfg.cfg_All.IPCfg.IP_Addr = Converter.IPAddress2Number(values[0]);
                        ReturnMessageEditorName = string.Format("{0}Change Subnetmask from '{1}' to '{2}'\r\n", ReturnMessageEditorName, Converter.IPAddress2String(configFile.Cfg.cfg_All.IPCfg.SN_Mask), values[1]);
                        configFile.Cfg.cfg_All.IPCfg.SN_Mask = Converter.IPAddress2Number(values[1]);
                        ReturnMessageEditorName = string.Format("{0}Change Gateway from '{1}' to '{2}'\r\n", ReturnMessageEditorName, Converter.IPAddress2String(configFile.Cfg.cfg_All.IPCfg.IP_Dfgw), values[2]);
                        configFile.Cfg.cfg_All.IPCfg.IP_Dfgw = Converter.IPAddress2Number(values[2]);
                    }
                    break;
                case 8:
                    configFile.Cfg.cfg_Ext.ipv4_mode = masterConfigFile.Cfg.cfg_Ext.ipv4_mode;
                    break;
                case 9: //"master_ip_setup_IPv6Address"
                    // IPv6 counterpart of case 7: address and gateway are stored as text and only
                    // the prefix length is converted. It also restarts ReturnMessageEditorName, so
                    // if entries 7 and 9 both run, only the IPv6 lines remain.
                    if (getFromIpv6AddressFile)
                    {
                        ReturnMessageEditorName = string.Format(ResourcesGlobal.MessageReadingIPv6PrefixGateway, (string)MasterConfigValues[VALUE_IPv6_FILE]);

                        IList<string> values = GetValuesFromExternal((string)MasterConfigValues[VALUE_IPv6_FILE]);

                        // checks
                        if (values.Count == 0)
                        {
                            string mac = Converter.MacAddrChar2String(configFile.Cfg.cfg_EEPROM.MacAdr);
                            throw new NotFoundException("MAC Address " + mac + " not found in file!");
                        }
                        if (values.Count < 3)
                        {
                            throw new NotFoundException("CSV file not in valid format!");
                        }
                        // write to configuration
                        ReturnMessageEditorName = string.Format("{0}Change IPv6 Address from '{1}' to '{2}'\r\n", ReturnMessageEditorName, configFile.Cfg.cfg_Ext.IPv6AgentIP, values[0]);
                        configFile.Cfg.cfg_Ext.IPv6AgentIP = values[0];
                        ReturnMessageEditorName = string.Format("{0}Change Subnet Prefix Length from '{1}' to '{2}'\r\n", ReturnMessageEditorName, configFile.Cfg.cfg_Ext.ipv6_prefix_length.ToString(), values[1]);
                        // byte.Parse accepts plain decimal from 0 to 255, so "64" gives 64. Text
                        // such as "/64" throws FormatException and "300" throws OverflowException,
                        // and by then the address on the line above has already been changed.
                        configFile.Cfg.cfg_Ext.ipv6_prefix_length = byte.Parse(values[1]);
                        ReturnMessageEditorName = string.Format("{0}Change IPv6 Gateway from '{1}' to '{2}'\r\n", ReturnMessageEditorName, configFile.Cfg.cfg_Ext.IPv6GatewayIP, values[2]);
                        configFile.Cfg.cfg_Ext.IPv6GatewayIP = values[2];
                    }
                    break;

            }
        }

        /// <summary>
        /// Liest die IP-Adresse, Subnetmask und Gateway anhand der Seriennummer aus einer CSV-Datei
        /// </summary>
        /// <param name="filename">Zu durchsuchende Quelldaten (CSV-Datei mit ";"-Seperatoren)</param>
        /// <returns>IList<string>: string[3] mit Ip-Adresse(n), Subnetmask und Gateway</returns>
        private IList<string> GetValuesFromExternal(string filename)
        {
            // check parameters
            if (!File.Exists(filename))
            {
                // A missing file, or a null or empty path, throws here instead of inside the CSV
                // reader.
                throw new FileNotFoundException("File not found");
            }

            // First use user defined mac address from configfile
            string mac = Converter.MacAddrChar2String(configFile.Cfg.cfg_EEPROM.MacAdr);

            // Looks the file up by the MAC from the configuration's EEPROM block, with ';' as the
            // separator; an empty list means no row matched.
            IList<string> values = CSVMacFile.GetValuesAfterMacAdressFromFile(filename, mac, ';');

            if (values.Count == 0)
            {
                // Second if no values found take MAC address from selected device in ToolStripStatusLabel_SelectedDevice
                string mac_device = Converter.MacAddrChar2String(configFile.Cfg.cfg_MMCInfo.MacAdr);
                // The second MAC, from the MMC info block, is tried only when it is well formed.
                // Otherwise the result stays empty and the caller reports the MAC as not found.
                if (Checks.IsMacAddress(mac_device))
                {
                    values = CSVMacFile.GetValuesAfterMacAdressFromFile(filename, mac_device, ';');
                }
            }

            // return
            return values;
        }

        /// <summary>
        /// Save all values to Hashtable-Object (cloned from Master-Object)
        /// </summary>
        public override void Save_Values()
        {
            // Each setting is written only if its key is in the hashtable, so a setting that was
            // never set keeps its current column value. The column and row 0 are created on demand
            // because the table may be new and empty.
            if (MasterConfigValues.ContainsKey(VALUE_IP_GET_FROM_FILE))
            {
                if (!dt.Columns.Contains(VALUE_IP_GET_FROM_FILE))
                {
                    dt.Columns.Add(VALUE_IP_GET_FROM_FILE);
                }

                if (dt.Rows.Count == 0)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                dt.Rows[0][VALUE_IP_GET_FROM_FILE] = MasterConfigValues[VALUE_IP_GET_FROM_FILE];
            }
            if (MasterConfigValues.ContainsKey(VALUE_IP_FILE))
            {
                if (!dt.Columns.Contains(VALUE_IP_FILE))
                {
                    dt.Columns.Add(VALUE_IP_FILE);
                }

                if (dt.Rows.Count == 0)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                dt.Rows[0][VALUE_IP_FILE] = MasterConfigValues[VALUE_IP_FILE];
            }

            if (MasterConfigValues.ContainsKey(VALUE_IPv6_GET_FROM_FILE))
            {
                if (!dt.Columns.Contains(VALUE_IPv6_GET_FROM_FILE))
                {
                    dt.Columns.Add(VALUE_IPv6_GET_FROM_FILE);
                }

                if (dt.Rows.Count == 0)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                dt.Rows[0][VALUE_IPv6_GET_FROM_FILE] = MasterConfigValues[VALUE_IPv6_GET_FROM_FILE];
            }
            if (MasterConfigValues.ContainsKey(VALUE_IPv6_FILE))
            {
                if (!dt.Columns.Contains(VALUE_IPv6_FILE))
                {
                    dt.Columns.Add(VALUE_IPv6_FILE);
                }

                if (dt.Rows.Count == 0)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                dt.Rows[0][VALUE_IPv6_FILE] = MasterConfigValues[VALUE_IPv6_FILE];
            }

            // Called last, so that when the base class runs AcceptChanges after adding the
            // checkbox columns, these cells are committed too.
            base.Save_Values();
        }

        /// <summary>
        /// Read all values from CloneTable-Object to Master-Object
        /// </summary>
        protected override void Init_Values()
        {
            // The base class runs first to restore the checkbox states from the "master_" columns,
            // and the file settings then follow from the same row 0.
            base.Init_Values();

            // Only existing columns are read. The cell is stored as is: a string such as "True", a
            // path, or DBNull if the cell was never set, which CopyMaster2Switch treats as false.
            if (dt.Columns.Contains(VALUE_IP_GET_FROM_FILE))
            {
                if (!MasterConfigValues.ContainsKey(VALUE_IP_GET_FROM_FILE))
                {
                    MasterConfigValues.Add(VALUE_IP_GET_FROM_FILE, dt.Rows[0][VALUE_IP_GET_FROM_FILE]);
                }
                else
                {
                    MasterConfigValues[VALUE_IP_GET_FROM_FILE] = dt.Rows[0][VALUE_IP_GET_FROM_FILE];
                }
            }
            if (dt.Columns.Contains(VALUE_IP_FILE))
            {
                if (!MasterConfigValues.ContainsKey(VALUE_IP_FILE))
                {
                    MasterConfigValues.Add(VALUE_IP_FILE, dt.Rows[0][VALUE_IP_FILE]);
                }
                else
                {
                    MasterConfigValues[VALUE_IP_FILE] = dt.Rows[0][VALUE_IP_FILE];
                }
            }

            if (dt.Columns.Contains(VALUE_IPv6_GET_FROM_FILE))
            {
                if (!MasterConfigValues.ContainsKey(VALUE_IPv6_GET_FROM_FILE))
                {
                    MasterConfigValues.Add(VALUE_IPv6_GET_FROM_FILE, dt.Rows[0][VALUE_IPv6_GET_FROM_FILE]);
                }
                else
                {
                    MasterConfigValues[VALUE_IPv6_GET_FROM_FILE] = dt.Rows[0][VALUE_IPv6_GET_FROM_FILE];
                }
            }
            if (dt.Columns.Contains(VALUE_IPv6_FILE))
            {
                if (!MasterConfigValues.ContainsKey(VALUE_IPv6_FILE))
                {
                    MasterConfigValues.Add(VALUE_IPv6_FILE, dt.Rows[0][VALUE_IPv6_FILE]);
                }
                else
                {
                    MasterConfigValues[VALUE_IPv6_FILE] = dt.Rows[0][VALUE_IPv6_FILE];
                }
            }
        }
    }
}
