/*
 * Holds the selectable RSTP settings of a master configuration and copies the chosen ones from a
 * master ConfigFile into a target ConfigFile. The constructor binds to the "rstp" table of the
 * shared DataSet, creating the table when it is absent, and builds ten MasterObject entries with
 * Ids 0 to 9, which match the cases of the private copy switch. The public copyMaster2Switch
 * stores both files in inherited fields and then, in list order, copies for each checked entry a
 * bridge setting, the per-port table, or the debug or BPDU re-enable value.
 */
using System.Data;
using System.Collections;
using RalreTra.Controller.IO;


//*******************************************
// Spanning tree master functions 
//*******************************************


namespace RalreTra.Common.MasterConfig
{
    public class SpanningTreeMaster : Master
    {

        public SpanningTreeMaster(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["rstp"];

            // Null from the indexer means there is no "rstp" table yet, so an empty one is added
            // and fetched again.
            if (dt == null)
            {
                ds.Tables.Add("rstp");
                dt = ds.Tables["rstp"];
            }

            this.Init_Object();

            Init_Values();
        }

        private void Init_Object()
        {
            // Post-increment gives Ids 0 to 9 in add order. Inserting an entry in the middle would
            // shift every later Id away from its case.
            int master_index = 0;

            masterObjects = new ArrayList(9);

            MasterObject master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_enable_state";
            master.GuiObjectName = "cb_enable_state";
            master.DisplayText = "RSTP -> RSTP global enable";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_protocol_version";
            master.GuiObjectName = "comboBox_protocol_version";
            master.DisplayText = "RSTP -> Protocol version";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_priority";
            master.GuiObjectName = "comboBox_priority";
            master.DisplayText = "RSTP -> Bridge priority";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_hello_time";
            master.GuiObjectName = "nb_hello_time";
            master.DisplayText = "RSTP -> Hello time";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_max_age_time";
            master.GuiObjectName = "nb_max_age_time";
            master.DisplayText = "RSTP -> Max. age time";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_forward_delay";
            master.GuiObjectName = "nb_forward_delay";
            master.DisplayText = "RSTP -> Forward delay";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_transmit_hold_count";
            master.GuiObjectName = "nb_transmit_hold_count";
            master.DisplayText = "RSTP -> Transmit hold count";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            // This one checkbox (Id 7) stands for the whole port grid, not for single ports.
            master.MasterCheckBoxName = "master_rstp_port_configuration";
            master.GuiObjectName = "grid_port_configuration";
            master.DisplayText = "RSTP -> RSTP Port Configuration";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_rstp_debug_enable_state";
            master.GuiObjectName = "comboBox_debugging";
            master.DisplayText = "RSTP -> Debugging";
            master.Id = master_index++;

            masterObjects.Add(master);

            master = new MasterObject();

            // This is the last entry, Id 9. Its DisplayText has no "RSTP ->" prefix.
            master.MasterCheckBoxName = "master_rstp_re_enable_time_for_BPDU_Disable";
            master.GuiObjectName = "nb_re_enable_time_for_BPDU_Disable";
            master.DisplayText = "Re-enable time for BPDU-Disabled ports (seconds)";
            master.Id = master_index++;

            masterObjects.Add(master);
        }

        /// <summary>
        /// Copies the setting or settings of one Id between the inherited file fields. Ids 0 to 6
        /// cover STP_Bridge members, and an Id without a case leaves configFile unchanged.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Enable_state = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Enable_state;
                    break;
                case 1:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Protocol_version = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Protocol_version;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Priority = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Priority;
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Hello_time = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Hello_time;
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Max_age_time = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Max_age_time;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Forward_delay = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Forward_delay;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.STP_Bridge.Transmit_hold_count = masterConfigFile.Cfg.cfg_Ext.STP_Bridge.Transmit_hold_count;
                    break;
                case 7:
                    // Assigns STP_Port entries 1 through 19, which is 19 entries. Entry 0 and any
                    // index of 20 or higher keep the target's own values.
                    for (int i = 1; i < 20; i++)
                    {
                        configFile.Cfg.cfg_Ext.STP_Port[i] = masterConfigFile.Cfg.cfg_Ext.STP_Port[i];
                    }
                    break;

                case 8:
                    configFile.Cfg.cfg_Ext.stp_local_debug = masterConfigFile.Cfg.cfg_Ext.stp_local_debug;
                    break;

                case 9:
                    configFile.Cfg.cfg_Ext.bpdu_error_re_enable_time = masterConfigFile.Cfg.cfg_Ext.bpdu_error_re_enable_time;
                    break;
            }
        }

        /// <summary>
        /// The references go into fields first because the private overload reads them there.
        /// Example: checking only Id 7 replaces port entries 1 to 19 on configFile and leaves every
        /// bridge value as it was.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < this.masterObjects.Count; i++)
            {

                // The cast holds because Init_Object adds only MasterObject instances.
                if (((MasterObject)this.masterObjects[i]).CheckedObject)
                {

                    copyMaster2Switch(((MasterObject)this.masterObjects[i]).Id);
                }
            }
        }


    }
}
