/*
 * Handles the trap and syslog destination section of a master configuration. The constructor binds
 * to or creates the "destinationtable" table of the shared DataSet, builds four copyable entries
 * with Ids 0 to 3 and loads stored values. The public copyMaster2Switch keeps both ConfigFiles in
 * fields and runs the private overload for each checked entry, whose switch copies the fields for
 * that Id.
 */
using System.Collections;
using System.Linq;
using System.Data;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// This Class Handles the Loading and Saving of  Master Files
    /// </summary>
    public class DestinationTableMaster : Master
    {
        #region  Constructor

        /// <summary>
        /// Adds an empty table when none exists so dt is never null when Init_Values runs.
        /// </summary>
        public DestinationTableMaster(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["destinationtable"];
            if (dt == null)
            {
                ds.Tables.Add("destinationtable");
                dt = ds.Tables["destinationtable"];
            }

            Init_Object();
            Init_Values();
        }

        #endregion

        private void Init_Object()
        {
            // i++ assigns Ids 0 to 3 in the order of addition, matching the switch cases in the
            // private copyMaster2Switch, so reordering the blocks changes what each checkbox
            // copies.
            int i = 0;
            masterObjects = new ArrayList(4); // ANZAHL;

            #region  master_destinationtable_table

            var m = new MasterObject
            {
                MasterCheckBoxName = "master_destinationtable_table",
                GuiObjectName = "trapsGrid",
                DisplayText = "Destination Table -> Trap Destination Table",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion

            #region  master_destinationtable_Test_Traps_Syslog

            m = new MasterObject
            {
                MasterCheckBoxName = "master_destinationtable_Test_Traps_Syslog",
                GuiObjectName = "cb_NORVIDOR_Test_Traps_Syslog",
                DisplayText = "Destination Table -> Test Traps/Syslog",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion

            #region  master_destinationtable_syslog_facility

            m = new MasterObject
            {
                MasterCheckBoxName = "master_destinationtable_syslog_facility",
                GuiObjectName = "nb_destinationtable_syslog_facility",
                DisplayText = "Destination Table -> Syslog Facility",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion

            #region  comboBox_local_log_mode

            m = new MasterObject
            {
                MasterCheckBoxName = "master_local_log_mode",
                GuiObjectName = "comboBox_local_log_mode",
                DisplayText = "Destination Table -> Debugging mode",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion
        }

        /// <summary>
        /// Needs masterConfigFile and configFile set by the public overload; an unknown Id matches
        /// no case and changes nothing.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    // Copies eight destination slots; for each index the destination type, the
                    // Trap_Dest_Table entry and the ipv6_trap_dest entry move together, then
                    // syslog_severity is copied once after the loop.
                    for (int i = 0; i < 8; i++)
                    {
                        configFile.Cfg.cfg_Ext.Trap_Log_Dest_Type[i] = masterConfigFile.Cfg.cfg_Ext.Trap_Log_Dest_Type[i];
                        var temp = masterConfigFile.Cfg.cfg_Ext.Trap_Dest_Table[i];
                        var temp2 = masterConfigFile.Cfg.cfg_Ext.ipv6_trap_dest[i];
                        configFile.Cfg.cfg_Ext.Trap_Dest_Table[i] = temp;
                        configFile.Cfg.cfg_Ext.ipv6_trap_dest[i] = temp2;
                    }
                    configFile.Cfg.cfg_Ext.syslog_severity = masterConfigFile.Cfg.cfg_Ext.syslog_severity;
                    break;

                case 1:
                    configFile.Cfg_Ext.NORVIDOR_Test_Traps_Syslog = masterConfigFile.Cfg_Ext.NORVIDOR_Test_Traps_Syslog;
                    break;
                case 2:
                    configFile.Cfg_Ext.syslog_facility = masterConfigFile.Cfg_Ext.syslog_facility;
                    break;
                case 3:
                    configFile.Cfg_Ext.local_log_mode = masterConfigFile.Cfg_Ext.local_log_mode;
                    break;
            }
        }

        /// <summary>
        ///  Copy the values from the Master File to the specified Switch Configuration
        /// </summary>
        /// <param name="masterConfigFile">Master File</param>
        /// <param name="configFile">Switch Configuration File</param>
        public void copyMaster2Switch(ref RalreTra.Controller.IO.ConfigFile masterConfigFile, ref RalreTra.Controller.IO.ConfigFile configFile)
        {
            // The fields are set first because the private overload reads them from there.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // Entries are visited in list order, so Ids run 0 to 3 ascending, and only checked
            // ones are copied.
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
