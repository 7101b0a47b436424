/*
 * Lists the RADIUS global settings that can be copied from a master configuration to a switch
 * configuration, and copies the selected ones. The constructor binds to the "radius" table of the
 * shared DataSet, adding it if absent, then builds the list of MasterObject entries and calls the
 * inherited Init_Values. Each entry pairs a master checkbox name and a GUI control name with a
 * sequential Id. The public copyMaster2Switch stores both ConfigFile references in inherited
 * fields, walks the list in order, and passes each checked entry's Id to the private switch, which
 * copies one setting from master to target.
 */
using System.Collections;
using System.Data;
using RalreTra.Controller.IO;
using RalreTra.Controller;
using RalreTra.Common;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// Holds eighteen entries with Ids 0 to 17. The Id is the only link between an entry built in
    /// Init_Object and its case in the private copyMaster2Switch switch, so entries and cases must
    /// be kept in the same order.
    /// </summary>
    public class RadiusGlobalAuthMaster : Master
    {
        /// <summary>
        /// The passed DataSet is changed in place. The DataTableCollection indexer returns null for
        /// a missing name, and in that case an empty "radius" table is added, so later
        /// constructions find this table and do not add a second one.
        /// </summary>
        public RadiusGlobalAuthMaster(ref DataSet ds)
        {
            this.ds = ds;

            dt = ds.Tables["radius"];
            if (dt == null)
            {
                // Adding by name creates an empty DataTable, and fetching it back by name makes dt
                // refer to the instance now held by ds.
                ds.Tables.Add("radius");
                dt = ds.Tables["radius"];
            }

            // Init_Object fills masterObjects before the inherited Init_Values is called.
            Init_Object();
            Init_Values();
        }

        private void Init_Object()
        {
            // counter++ hands out Ids from 0 in the order entries are added, so the first entry
            // gets 0 and the eighteenth gets 17.
            int counter = 0;
            masterObjects = new ArrayList(19);

            // Each entry names the master checkbox that selects it and the GUI control that holds
            // its value; DisplayText is its descriptive label.
            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_server_ip_1";
            mo.GuiObjectName = "ipAddressControl_radius_server_ip_1";
            mo.DisplayText = "adius -> Server 1 IP Address";

            // Id 0. Case 0 of the switch copies both the IPv4 server 1 field and slot 0 of
            // ipv6_radius_servers.
            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_server_ip_2";
            mo.GuiObjectName = "ipAddressControl_radius_server_ip_2";
            mo.DisplayText = "adius -> Server 2 IP Address";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_auth_port";
            mo.GuiObjectName = "nb_radius_auth_port";

            mo.DisplayText = "Radius -> Authentication UDP Port";

            // Id 2, which maps to radius_auth_port in case 2.
            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_request_timeout";
            mo.GuiObjectName = "nb_radius_request_timeout";

            mo.DisplayText = "Radius -> Request timeout (seconds)";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_request_retries";
            mo.GuiObjectName = "nb_radius_request_retries";

            mo.DisplayText = "Radius -> Request retries";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_shared_secret";
            mo.GuiObjectName = "tb_radius_shared_secret";

            mo.DisplayText = "Radius -> Shared secret";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_port_sec_password";
            mo.GuiObjectName = "tb_radius_port_sec_password";

            mo.DisplayText = "Radius -> Portsecurity password";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_sec_realm";
            mo.GuiObjectName = "tb_radius_sec_realm";

            mo.DisplayText = "Radius -> Portsecurity realm";

            // Id 7 maps to radius_sec_realm, and Id 8 below maps to radius_mgmt_realm.
            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_mgmt_realm";
            mo.GuiObjectName = "tb_radius_mgmt_realm";

            mo.DisplayText = "Radius -> Management realm";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_realm_position";
            mo.GuiObjectName = "comboBox_radius_realm_position";

            mo.DisplayText = "Radius -> Realm location";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_realm_separator";
            mo.GuiObjectName = "tb_radius_realm_separator";

            mo.DisplayText = "Radius -> Realm separator";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_mac_address_separator";
            mo.GuiObjectName = "tb_radius_mac_address_separator";

            mo.DisplayText = "Radius -> MAC address separator";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_startup_vlan";
            mo.GuiObjectName = "comboBox_radius_startup_vlan";

            mo.DisplayText = "Radius -> Startup VLAN-ID";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_used_vlan_attribute";
            mo.GuiObjectName = "comboBox_radius_used_vlan_attribute";

            mo.DisplayText = "Radius -> VLAN attribute";

            mo.Id = counter++;
            masterObjects.Add(mo);

            // Servers 3 and 4 are added after the VLAN settings, so they get Ids 14 and 15 rather
            // than 2 and 3. Their cases copy ipv6_radius_servers slots 2 and 3 along with the IPv4
            // field.
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_server_ip_3";
            mo.GuiObjectName = "ipAddressControl_radius_server_ip_3";
            mo.DisplayText = "Radius -> Server 3 IP Address";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_server_ip_4";
            mo.GuiObjectName = "ipAddressControl_radius_server_ip_4";
            mo.DisplayText = "Radius -> Server 4 IP Address";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_algorithm";
            mo.GuiObjectName = "comboBox_radius_algorithm";

            mo.DisplayText = "Radius -> Radius algorithm";

            mo.Id = counter++;
            masterObjects.Add(mo);

            // Last entry, Id 17. Its checkbox and GUI names differ from the config field
            // radius_cisco_traffic_class_mode, so only the Id ties them to case 17.
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_radius_cisco";
            mo.GuiObjectName = "comboBox_radius_cisco_traffic_class";

            mo.DisplayText = "Radius -> Cisco device-traffic-class mode";

            mo.Id = counter++;
            masterObjects.Add(mo);
        }

        /// <summary>
        /// Copies one setting from masterConfigFile to configFile, chosen by Id. It reads those
        /// inherited fields rather than parameters, so it works only after the public overload has
        /// stored both references.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.radius_server_ip_1 = masterConfigFile.Cfg.cfg_Ext.radius_server_ip_1;
                    // Each server case copies the IPv4 field together with the matching index of
                    // ipv6_radius_servers, so selecting one server entry carries over both address
                    // forms. Servers 1 to 4 use indexes 0 to 3.
                    configFile.Cfg.cfg_Ext.ipv6_radius_servers[0] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_servers[0];
                    break;
                case 1:
                    configFile.Cfg.cfg_Ext.radius_server_ip_2 = masterConfigFile.Cfg.cfg_Ext.radius_server_ip_2;
                    configFile.Cfg.cfg_Ext.ipv6_radius_servers[1] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_servers[1];
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.radius_auth_port = masterConfigFile.Cfg.cfg_Ext.radius_auth_port;
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.radius_request_timeout = masterConfigFile.Cfg.cfg_Ext.radius_request_timeout;
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.radius_request_retries = masterConfigFile.Cfg.cfg_Ext.radius_request_retries;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.radius_shared_secret = masterConfigFile.Cfg.cfg_Ext.radius_shared_secret;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.radius_port_sec_password = masterConfigFile.Cfg.cfg_Ext.radius_port_sec_password;
                    break;
                case 7:
                    configFile.Cfg.cfg_Ext.radius_sec_realm = masterConfigFile.Cfg.cfg_Ext.radius_sec_realm;
                    break;
                case 8:
                    configFile.Cfg.cfg_Ext.radius_mgmt_realm = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_realm;
                    break;
                case 9:
                    configFile.Cfg.cfg_Ext.radius_realm_position = masterConfigFile.Cfg.cfg_Ext.radius_realm_position;
                    break;
                case 10:
                    configFile.Cfg.cfg_Ext.radius_realm_separator = masterConfigFile.Cfg.cfg_Ext.radius_realm_separator;
                    break;
                case 11:
                    configFile.Cfg.cfg_Ext.radius_mac_address_separator = masterConfigFile.Cfg.cfg_Ext.radius_mac_address_separator;
                    break;
                case 12:
                    configFile.Cfg.cfg_Ext.radius_startup_vlan = masterConfigFile.Cfg.cfg_Ext.radius_startup_vlan;
                    break;
                case 13:
                    configFile.Cfg.cfg_Ext.radius_used_vlan_attribute = masterConfigFile.Cfg.cfg_Ext.radius_used_vlan_attribute;
                    break;
                case 14:
                    configFile.Cfg.cfg_Ext.radius_server_ip_3 = masterConfigFile.Cfg.cfg_Ext.radius_server_ip_3;
                    configFile.Cfg.cfg_Ext.ipv6_radius_servers[2] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_servers[2];
                    break;
                case 15:
                    configFile.Cfg.cfg_Ext.radius_server_ip_4 = masterConfigFile.Cfg.cfg_Ext.radius_server_ip_4;
                    configFile.Cfg.cfg_Ext.ipv6_radius_servers[3] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_servers[3];
                    break;
                case 16:
                    configFile.Cfg.cfg_Ext.radius_algorithm = masterConfigFile.Cfg.cfg_Ext.radius_algorithm;
                    break;
                case 17:
                    configFile.Cfg.cfg_Ext.radius_cisco_traffic_class_mode = masterConfigFile.Cfg.cfg_Ext.radius_cisco_traffic_class_mode;
                    break;
                // Ids outside 0 to 17 fall through without copying anything.
                default:
                    break;
            }
        }

        /// <summary>
        /// Entry point for copying. It stores the two ConfigFile references in inherited fields,
        /// then walks masterObjects in list order and copies only the entries whose CheckedObject
        /// is true.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            // These assignments must come before the loop, because the private overload reads
            // masterConfigFile and configFile from these fields.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // With no entry checked, the loop does nothing and configFile is left unchanged.
            // Example: if only the entries with Ids 0 and 12 are checked, server 1's IPv4 and IPv6
            // addresses and radius_startup_vlan are copied, and nothing else.
            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }
}
