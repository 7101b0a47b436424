/*
 * Builds a fixed list of nineteen access options and copies the checked ones from a master
 * configuration onto a switch configuration. The constructor binds to the "access" table of the
 * passed data set, creating it when missing. It then fills the option list and calls the inherited
 * Init_Values last. The public copyMaster2Switch stores the master and target configurations in
 * inherited fields and passes each checked option's Id to the private overload. That overload's
 * switch cases each assign one field, or one array range, from master to target. The Ids handed
 * out while the list is built are the switch case numbers, so both must change together.
 */
using System;
using System.Collections;
using System.Data;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// Holds the access-related options that can be copied from a master configuration to other
    /// switch configurations, each tied to its checkbox, GUI control and display label.
    /// </summary>
    public sealed class AccessMaster : Master
    {
        /// <summary>
        /// The data set is stored and its "access" table is looked up or created before the option
        /// list is built, because Init_Values is called last and works on that list and table.
        /// </summary>
        public AccessMaster(ref DataSet ds)
        {
            // The data set arrives by ref but the parameter is never reassigned in this
            // constructor, so the caller's variable keeps pointing to the same data set; only its
            // table collection may grow.
            this.ds = ds;

            // Looking up a DataSet table by a name that does not exist returns null rather than
            // throwing, which is what the check below relies on.
            dt = ds.Tables["access"];

            // When a second instance is built over the same data set, the table already exists and
            // is reused, so no duplicate "access" table is added.
            if (dt == null)
            {
                // An absent "access" table is added here, so dt is never null after this block.
                ds.Tables.Add("access");
                // Tables.Add creates an empty table under that name, and this second lookup by
                // name picks up the new instance.
                dt = ds.Tables["access"];
            }

            // The inherited list field is replaced with a new list on each construction, so
            // entries held there before are not carried over.
            InitObject();
            Init_Values();
        }

        /// <summary>
        /// Each entry's Id is the case number handled by copyMaster2Switch(int), so the order here
        /// and the case numbers there have to stay in step; inserting an entry in the middle shifts
        /// every later Id.
        /// </summary>
        private void InitObject()
        {
            // Starting at -1 with pre-increment gives the first entry Id 0; 19 entries give Ids 0
            // to 18.
            int id = -1;

            // The capacity of 19 matches the number of entries added below.
            masterObjects = new ArrayList(19);

            // Each entry pairs a checkbox name, a GUI control name and a label with an Id; the
            // copy dispatch switches on the Id, not on the list position, though in this list both
            // agree.
            MasterObject currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_Access_List_Mode";
            currentObject.GuiObjectName = "comboBox_Access_List_Mode";
            currentObject.DisplayText = "Access -> Accesslist Mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            // Id 1 stands for the whole IPv4 access list rather than a single field, so checking
            // it copies all slots at once in case 1.
            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_Accesslist";
            currentObject.GuiObjectName = "bt_Accesslist";
            currentObject.DisplayText = "Access -> Accesslist";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_radius_nscm_authentication_mode";
            currentObject.GuiObjectName = "comboBox_radius_nscm_authentication_mode";
            currentObject.DisplayText = "Access -> Manager authentication mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_telnet_authentication_mode";
            currentObject.GuiObjectName = "comboBox_telnet_authentication_mode";
            currentObject.DisplayText = "Access -> Telnet authentication mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);


            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_Console_password_mode";
            currentObject.GuiObjectName = "comboBox_Console_password_mode";
            currentObject.DisplayText = "Access -> Console password mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_Web_authentication_mode";
            currentObject.GuiObjectName = "comboBox_Web_authentication_mode";
            currentObject.DisplayText = "Access -> WEB authentication mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // Id 6, the refresh interval, is a plain value copy like most entries; only Ids 1 and
            // 17 copy arrays.
            currentObject.MasterCheckBoxName = "master_access_Web_Refresh_Intervall";
            currentObject.GuiObjectName = "comboBox_Web_Refresh_Intervall";
            currentObject.DisplayText = "Access -> WEB Refresh Rate";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_v24_authentication_mode";
            currentObject.GuiObjectName = "comboBox_v24_authentication_mode";
            currentObject.DisplayText = "Access -> V.24 console authen. mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // The HTTP port (Id 8) and HTTPS port (Id 12) are separate entries, so one can be
            // copied without the other.
            currentObject.MasterCheckBoxName = "master_access_HTTP_Server_Port";
            currentObject.GuiObjectName = "nb_HTTP_Server_Port";
            currentObject.DisplayText = "Access -> WEB TCP port";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_Tftp_authentication_via_Snmp";
            currentObject.GuiObjectName = "comboBox_Tftp_authentication_via_Snmp";
            currentObject.DisplayText = "Access -> TFTP authen. via SNMP";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_ssh_authentication_mode";
            currentObject.GuiObjectName = "comboBox_ssh_authentication_mode";
            currentObject.DisplayText = "Access -> SSH authentication mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // This checkbox name, and those of Ids 12 and 18, lack the master_access_ prefix the
            // other entries use, so a search by that prefix would miss these three.
            currentObject.MasterCheckBoxName = "master_HTTPS_authentication_mode";
            currentObject.GuiObjectName = "comboBox_HTTPS_authentication_mode";
            currentObject.DisplayText = "Access -> HTTPS authentication mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_HTTPS_Server_Port";
            currentObject.GuiObjectName = "nb_HTTPS_Server_Port";
            currentObject.DisplayText = "Access -> HTTPS TCP Port";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_global_access_policy";
            currentObject.GuiObjectName = "comboBox_global_access_policy";
            currentObject.DisplayText = "Access -> Global Access -> Access policy";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_encrypt_password_mode";
            currentObject.GuiObjectName = "cb_access_encrypt_password_mode";
            currentObject.DisplayText = "Access -> Encrypt passwords in CLI";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);
            
            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_scp_authentication_mode";
            currentObject.GuiObjectName = "comboBox_scp_authentication_mode";
            currentObject.DisplayText = "Access -> SCP authentication mode";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_access_console_logout_time";
            currentObject.GuiObjectName = "nb_console_logout_time";
            currentObject.DisplayText = "Access -> Console logout time";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);
            
            currentObject = new MasterObject();
            // Id 17 treats the IPv6 access list as one option, copied slot by slot in case 17.
            currentObject.MasterCheckBoxName = "master_access_Accesslist_ipv6";
            currentObject.GuiObjectName = "bt_Accesslist_ipv6";
            currentObject.DisplayText = "Access -> Accesslist IPv6";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);
            
            currentObject = new MasterObject();
            // This is the last entry, Id 18; an option appended after it would take Id 19 and
            // needs a matching case 19, or the default branch skips it without any error.
            currentObject.MasterCheckBoxName = "master_Allowed_TLS_Versions";
            currentObject.GuiObjectName = "comboBox_Allowed_TLS_Versions";
            currentObject.DisplayText = "Access -> Allowed TLS Versions";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);
        }

        /// <summary>
        /// Copies the single setting selected by id from the master configuration to the target
        /// configuration; an id with no case is ignored.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            // Each case writes the master's value into the target over whatever the target held;
            // nothing is checked or converted on the way.
            switch (id)
            {
                case 0:
                    // Example: with only the access list mode checked, the public overload calls
                    // this with id 0, and this one field is the only change made to the target.
                    configFile.Cfg.cfg_Ext.Access_List_Mode = masterConfigFile.Cfg.cfg_Ext.Access_List_Mode;
                    break;
                case 1:
                    // All 16 access list entries are copied, replacing whatever the target held in
                    // those slots.
                    for (int i = 0; i < 16; i++)
                    {
                        // Each slot is read into a local and assigned to the same index of the
                        // target; indexes 0 to 15 require both arrays to hold at least 16
                        // elements.
                        AccessList_t access_list = masterConfigFile.Cfg.cfg_Ext.Access_List[i];
                        configFile.Cfg.cfg_Ext.Access_List[i] = access_list;
                    }
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.radius_nscm_authentication_mode = masterConfigFile.Cfg.cfg_Ext.radius_nscm_authentication_mode;
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.telnet_authentication_mode = masterConfigFile.Cfg.cfg_Ext.telnet_authentication_mode;
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.Console_password_mode = masterConfigFile.Cfg.cfg_Ext.Console_password_mode;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.Web_authentication_mode = masterConfigFile.Cfg.cfg_Ext.Web_authentication_mode;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.Web_Refresh_Intervall = masterConfigFile.Cfg.cfg_Ext.Web_Refresh_Intervall;
                    break;
                case 7:
                    configFile.Cfg.cfg_Ext.V24_authentication_mode = masterConfigFile.Cfg.cfg_Ext.V24_authentication_mode;
                    break;
                case 8:
                    // The port is copied as stored, with no range check on the value.
                    configFile.Cfg.cfg_Ext.HTTP_Server_Port = masterConfigFile.Cfg.cfg_Ext.HTTP_Server_Port;
                    break;
                case 9:
                    configFile.Cfg.cfg_Ext.Tftp_authentication_via_Snmp = masterConfigFile.Cfg.cfg_Ext.Tftp_authentication_via_Snmp;
                    break;
                case 10:
                    configFile.Cfg.cfg_Ext.ssh_authentication_mode = masterConfigFile.Cfg.cfg_Ext.ssh_authentication_mode;
                    break;
                case 11:
                     configFile.Cfg.cfg_Ext.HTTPS_authentication_mode = masterConfigFile.Cfg.cfg_Ext.HTTPS_authentication_mode;
                    break;
                case 12:
                    configFile.Cfg.cfg_Ext.HTTPS_Server_Port = masterConfigFile.Cfg.cfg_Ext.HTTPS_Server_Port;
                    break;
                case 13:
                    configFile.Cfg.cfg_Ext.global_access_policy = masterConfigFile.Cfg.cfg_Ext.global_access_policy;
                    break;
                case 14:
                    configFile.Cfg.cfg_Ext.encrypt_password_mode = masterConfigFile.Cfg.cfg_Ext.encrypt_password_mode;
                    break;
                case 15:
                    configFile.Cfg.cfg_Ext.scp_authentication_mode = masterConfigFile.Cfg.cfg_Ext.scp_authentication_mode;
                    break;
                case 16:
                    configFile.Cfg.cfg_Ext.console_logout_timeout = masterConfigFile.Cfg.cfg_Ext.console_logout_timeout;
                    break;
                case 17:
                    // The 8 IPv6 access list slots are copied as start address, end address and
                    // permission together, so each slot stays a consistent range.
                    for (int i = 0; i < 8; i++)
                    {
                        // The start and end addresses are buffered in locals before being written,
                        // while the permission is assigned straight across.
                        IPv6_Addr_t access_list_start = masterConfigFile.Cfg.cfg_Ext.ipv6_access_list_start[i];
                        IPv6_Addr_t access_list_end = masterConfigFile.Cfg.cfg_Ext.ipv6_access_list_end[i];
                        
                        configFile.Cfg.cfg_Ext.ipv6_access_list_start[i] = access_list_start;
                        configFile.Cfg.cfg_Ext.ipv6_access_list_end[i] = access_list_end;
                        configFile.Cfg.cfg_Ext.ipv6_access_list_permission[i] = masterConfigFile.Cfg.cfg_Ext.ipv6_access_list_permission[i];
                    }
                    break;
                case 18:
                    // The TLS setting lives in cfg_Ext_2, unlike the other access settings, which
                    // live in cfg_Ext.
                    configFile.Cfg.cfg_Ext_2.https_tls_access = masterConfigFile.Cfg.cfg_Ext_2.https_tls_access;
                    break;
                
                // Any id without a case, such as one outside 0 to 18, lands here and leaves the
                // target unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores both configurations in fields for the per-id copy, then copies only the options
        /// whose checkbox is checked, in list order.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            // These fields must be assigned before the loop, because the private overload reads
            // both configurations from the fields rather than from parameters.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // Entries are visited in list order, which here is also Id order; with Ids 1 and 17
            // checked, the IPv4 list is copied before the IPv6 list, and unchecked entries keep
            // the target's current values.
            for (int i = 0; i < masterObjects.Count; i++)
            {
                // The ArrayList holds plain objects, so each entry is cast back to MasterObject to
                // read its checked flag.
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    // The entry's Id, not the loop index i, is passed on, so the dispatch depends
                    // on the Id values set in InitObject.
                    this.copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }
}
