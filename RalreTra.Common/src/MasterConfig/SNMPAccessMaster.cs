/*
 * Holds the selectable SNMP access settings of a master configuration and copies the chosen ones
 * from a master ConfigFile into a target ConfigFile. The constructor binds to the "snmpaccess"
 * table of the shared DataSet, creating the table when it is absent, and then builds sixteen
 * MasterObject entries with Ids 0 to 15, which match the cases of the private copy switch. The
 * public copyMaster2Switch stores both ConfigFile references in inherited fields, walks the entry
 * list in order, and copies the field or field pair behind each entry whose CheckedObject is true.
 * Id is the only link between a checkbox and the field it copies, so the add order in InitObject
 * and the case numbers must stay in step.
 */
using System.Data;
using System.Collections;
using RalreTra.Controller.IO;


//*******************************************
// SNMP access master functions 
//*******************************************


namespace RalreTra.Common.MasterConfig
{
    public sealed class SNMPAccessMaster : Master
    {

        /// <summary>
        /// Keeps the caller's DataSet in the inherited ds field and points the inherited dt at its
        /// "snmpaccess" table.
        /// </summary>
        public SNMPAccessMaster(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["snmpaccess"];

            // The DataTableCollection indexer returns null for a missing name, so on first use an
            // empty table of that name is added and looked up again, and dt is non-null
            // afterwards.
            if (dt == null)
            {
                ds.Tables.Add("snmpaccess");
                dt = ds.Tables["snmpaccess"];
            }

            // Builds masterObjects before the inherited Init_Values is called, so the list is
            // already filled when that call runs.
            InitObject();

            Init_Values();
        }

        /// <summary>
        /// Fills masterObjects with one MasterObject per selectable setting. Each entry pairs a
        /// master checkbox name with a GUI control name and the menu path shown to the user.
        /// </summary>
        private void InitObject()
        {
            // Starts at -1 because each entry uses ++index, so the first Id is 0 and the sixteenth
            // is 15, matching cases 0 to 15 in the copy switch.
            int index = -1;

            // Sixteen entries are added below, so this initial capacity equals the final count.
            masterObjects = new ArrayList(16);

            MasterObject master = new MasterObject();

            master.MasterCheckBoxName = "master_snmpaccess_SnmpCommunity_Read";
            master.GuiObjectName = "tb_SnmpCommunity_Read";
            master.DisplayText = "SNMP Access -> Read/Trap Community";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_snmpaccess_SnmpCommunity_Write";
            master.GuiObjectName = "tb_SnmpCommunity_Write";
            master.DisplayText = "SNMP Access -> Read/Write Community";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_Snmp_access_mode";
            master.GuiObjectName = "comboBox_Snmp_access_mode";
            master.DisplayText = "SNMP Access -> SNMP access mode";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_mac_table_mode";
            master.GuiObjectName = "comboBox_snmp_mac_table_mode";
            master.DisplayText = "SNMP Access -> SNMP MAC table mode";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_protocol_version";
            master.GuiObjectName = "comboBox_snmp_protocol_version";
            master.DisplayText = "SNMP Access -> SNMP protocol version";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_trap_community";
            master.GuiObjectName = "tb_snmp_trap_community";
            master.DisplayText = "SNMP Access -> SNMPv1/v2 Setup -> Trap community";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_ro_username";
            master.GuiObjectName = "tb_snmp_v3_ro_username";
            master.DisplayText = "SNMP Access -> SNMPv3 Setup -> Read/Only username";
            master.Id = ++index;

            masterObjects.Add(master);

            // This GUI control is the auth password box, yet the copy for this Id (case 7) moves
            // both snmp_v3_ro_password and snmp_v3_ro_priv_password. The read/write, flexible and
            // trap password entries work the same way.
            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_ro_password";
            master.GuiObjectName = "tb_snmp_v3_ro_auth_password";
            master.DisplayText = "SNMP Access -> SNMPv3 Setup -> Read/Only password";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_rw_username";
            master.GuiObjectName = "tb_snmp_v3_rw_username";
            master.DisplayText = "SNMP Access -> SNMPv3 Setup -> Read/Write username";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_rw_password";
            master.GuiObjectName = "tb_snmp_v3_rw_auth_password";
            master.DisplayText = "SNMP Access -> SNMPv3 Setup -> Read/Write password";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_flex_access_mode";
            master.GuiObjectName = "comboBox_snmp_v3_flex_access_mode";
            master.DisplayText = "SNMP Access -> SNMPv3 Flexible -> Flexible access mode";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_flex_username";
            master.GuiObjectName = "tb_snmp_v3_flex_username";
            master.DisplayText = "SNMP Access -> SNMPv3 Flexible -> Flexible username";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_flex_password";
            master.GuiObjectName = "tb_snmp_v3_flex_auth_password";
            master.DisplayText = "SNMP Access -> SNMPv3 Flexible -> Flexible password";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_trap_username";
            master.GuiObjectName = "tb_snmp_v3_trap_username";
            master.DisplayText = "SNMP Access -> SNMPv3 Setup -> Trap username";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_trap_password";
            master.GuiObjectName = "tb_snmp_v3_trap_auth_password";
            master.DisplayText = "SNMP Access -> SNMPv3 Setup -> Trap password";
            master.Id = ++index;

            masterObjects.Add(master);

            // This is the last entry, Id 15. A new setting has to be appended after it and given a
            // matching case 16, so that existing Ids keep their fields.
            master = new MasterObject();
            master.MasterCheckBoxName = "master_snmpaccess_snmp_v3_global_engine_id";
            master.GuiObjectName = "tb_snmp_v3_global_engine_id";
            master.DisplayText = "SNMP Access -> SNMPv3 Global Setup -> SNMPv3 Engine ID";
            master.Id = ++index;

            masterObjects.Add(master);
        }

        /// <summary>
        /// Copies the field or fields behind one entry Id from masterConfigFile to configFile. Both
        /// are the inherited fields set by the public overload, not parameters. An Id with no case,
        /// such as 16 or -1, copies nothing.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                // Cases 0 to 2 reach their fields through Cfg.cfg_All or Cfg.cfg_Ext, while the
                // later cases go through the Cfg_Ext and Cfg_Ext_2 members of ConfigFile. Each
                // case reads and writes through the same path on both files.
                case 0:
                    configFile.Cfg.cfg_All.SnmpCommunity.Read = masterConfigFile.Cfg.cfg_All.SnmpCommunity.Read;
                    break;
                case 1:
                    configFile.Cfg.cfg_All.SnmpCommunity.Write = masterConfigFile.Cfg.cfg_All.SnmpCommunity.Write;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.Snmp_access_mode = masterConfigFile.Cfg.cfg_Ext.Snmp_access_mode;
                    break;
                case 3:
                    configFile.Cfg_Ext.Snmp_mac_table_mode = masterConfigFile.Cfg_Ext.Snmp_mac_table_mode;
                    break;

                case 4:
                    configFile.Cfg_Ext.snmp_protocol_version = masterConfigFile.Cfg_Ext.snmp_protocol_version;
                    break;
                case 5:
                    configFile.Cfg_Ext.snmp_trap_community = masterConfigFile.Cfg_Ext.snmp_trap_community;
                    break;
                case 6:
                    configFile.Cfg_Ext.snmp_v3_ro_username = masterConfigFile.Cfg_Ext.snmp_v3_ro_username;
                    break;
                // The auth password and its priv password are moved together, so one checkbox
                // replaces the pair on the target.
                case 7:
                    configFile.Cfg_Ext.snmp_v3_ro_password = masterConfigFile.Cfg_Ext.snmp_v3_ro_password;
                    configFile.Cfg_Ext.snmp_v3_ro_priv_password = masterConfigFile.Cfg_Ext.snmp_v3_ro_priv_password;
                    break;
                case 8:
                    configFile.Cfg_Ext.snmp_v3_rw_username = masterConfigFile.Cfg_Ext.snmp_v3_rw_username;
                    break;
                case 9:
                    configFile.Cfg_Ext.snmp_v3_rw_password = masterConfigFile.Cfg_Ext.snmp_v3_rw_password;
                    configFile.Cfg_Ext.snmp_v3_rw_priv_password = masterConfigFile.Cfg_Ext.snmp_v3_rw_priv_password;
                    break;
                case 10:
                    configFile.Cfg_Ext.snmp_v3_flex_access_mode = masterConfigFile.Cfg_Ext.snmp_v3_flex_access_mode;
                    break;
                case 11:
                    configFile.Cfg_Ext.snmp_v3_flex_username = masterConfigFile.Cfg_Ext.snmp_v3_flex_username;
                    break;
                case 12:
                    configFile.Cfg_Ext.snmp_v3_flex_password = masterConfigFile.Cfg_Ext.snmp_v3_flex_password;
                    configFile.Cfg_Ext.snmp_v3_flex_priv_password = masterConfigFile.Cfg_Ext.snmp_v3_flex_priv_password;
                    break;
                case 13:
                    configFile.Cfg_Ext.snmp_v3_trap_username = masterConfigFile.Cfg_Ext.snmp_v3_trap_username;
                    break;
                case 14:
                    configFile.Cfg_Ext.snmp_v3_trap_password = masterConfigFile.Cfg_Ext.snmp_v3_trap_password;
                    configFile.Cfg_Ext.snmp_v3_trap_priv_password = masterConfigFile.Cfg_Ext.snmp_v3_trap_priv_password;
                    break;
                // The engine ID is the only field here that is taken from Cfg_Ext_2.
                case 15:
                    configFile.Cfg_Ext_2.snmpv3_engine_id = masterConfigFile.Cfg_Ext_2.snmpv3_engine_id;
                    break;
            }

        }

        /// <summary>
        /// The references are stored first because the private overload reads this.masterConfigFile
        /// and this.configFile. Example: with only entries 1 and 9 checked, the Write community and
        /// the read/write password pair are copied, and everything else on configFile keeps its
        /// value.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < this.masterObjects.Count; i++)
            {

                // CheckedObject decides whether an entry is copied. The cast holds because
                // InitObject adds only MasterObject instances.
                if (((MasterObject)this.masterObjects[i]).CheckedObject)
                {

                    copyMaster2Switch(((MasterObject)this.masterObjects[i]).Id);
                }
            }
        }


    }
}
