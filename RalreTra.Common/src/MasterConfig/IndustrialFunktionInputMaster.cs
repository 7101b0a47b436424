/*
 * Maps ten master checkboxes to the industrial function input settings of the extended
 * configuration block. These are one remote alarm mode and one name for the single industrial
 * function input, then a name and a remote alarm mode for each of four I/O function inputs. The
 * constructor binds to the "industrialfunktioninput" table of the shared DataSet, creating it if
 * needed, registers the entries with Ids 0 to 9 and restores their checked states from row 0
 * through the base class. When the base class copies a master configuration onto a device
 * configuration, each checked Id selects one case of CopyMaster2Switch.
 */
using RalreTra.Controller.IO;
using System.Data;

namespace RalreTra.Common.MasterConfig
{
    public class IndustrialFunktionInputMaster : Master
    {
        /// <summary>
        /// Shared by the constructor and RemoveFromDataSet, so both address the same table.
        /// </summary>
        private const string tableName = "industrialfunktioninput";

        /// <summary>
        /// The list is built before Init_Values because the base loader finds entries by checkbox
        /// name and ignores columns it cannot match.
        /// </summary>
        public IndustrialFunktionInputMaster(ref DataSet ds)
        {
            this.ds = ds;

            dt = ds.Tables[tableName];
            if (dt == null)
            {
                // Creating the table keeps dt non-null, so the base methods also work on a
                // configuration that never stored this section.
                ds.Tables.Add(tableName);
                dt = ds.Tables[tableName];
            }

            Init_Object();
            Init_Values();
        }

        /// <summary>
        /// Drops the whole table, including saved checkbox states, and does nothing if the table is
        /// absent. A later constructor call on the same DataSet then starts with an empty table and
        /// every entry unchecked.
        /// </summary>
        public static void RemoveFromDataSet(ref DataSet ds)
        {
            if (ds.Tables.Contains(tableName))
            {
                ds.Tables.Remove(tableName);
            }
        }

        private void Init_Object()
        {
            int id = -1;
            // Capacity 2 only presizes the list, which grows to hold all ten entries. Ids follow
            // the order added: 0 and 1 are the function input. For input n (1 to 4), the name gets
            // Id 2n and the alarm mode gets Id 2n+1.
            this.masterObjects = new System.Collections.ArrayList(2);
            //
            MasterObject masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_industrial_function_input_remote_alarm_mode";
            masterObject.GuiObjectName = "comboBox_input_remote_alarm_mode";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Input Setup -> Remote Alarm Mode";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_industrial_function_input_name";
            masterObject.GuiObjectName = "tb_industrial_function_input_name";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Input Setup -> Input Name";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_1_name";
            masterObject.GuiObjectName = "tb_input_1_name";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Input 1 Name";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_1_remote_alarm_mode";
            masterObject.GuiObjectName = "cb_input_1_remote_alarm_mode";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Remote Alarm Mode 1";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_2_name";
            masterObject.GuiObjectName = "tb_input_2_name";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Input 2 Name";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_2_remote_alarm_mode";
            masterObject.GuiObjectName = "cb_input_2_remote_alarm_mode";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Remote Alarm Mode 2";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_3_name";
            masterObject.GuiObjectName = "tb_input_3_name";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Input 3 Name";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_3_remote_alarm_mode";
            masterObject.GuiObjectName = "cb_input_3_remote_alarm_mode";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Remote Alarm Mode 3";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_4_name";
            masterObject.GuiObjectName = "tb_input_4_name";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Input 4 Name";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_industrialalarms_input_4_remote_alarm_mode";
            masterObject.GuiObjectName = "cb_input_4_remote_alarm_mode";
            masterObject.DisplayText = "Industrial Alarm Setup -> Industrial Function Inputs Setup -> Remote Alarm Mode 4";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);
        }

        /// <summary>
        /// Array indices start at 0 while input numbers start at 1. For example, Id 5 is input 2's
        /// alarm mode (5 = 2*2+1) and uses index 2-1 = 1. Only the selected element is assigned, so
        /// the other inputs in the device configuration stay as they were.
        /// </summary>
        protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    // The alarm mode is copied together with its destination group, so one
                    // checkbox transfers both. Cases 3, 5, 7 and 9 pair them the same way.
                    configFile.Cfg.cfg_Ext.industrial_function_input_remote_alarm_mode = masterConfigFile.Cfg.cfg_Ext.industrial_function_input_remote_alarm_mode;
                    configFile.Cfg.cfg_Ext.industrial_function_input_destination_group = masterConfigFile.Cfg.cfg_Ext.industrial_function_input_destination_group;
                    break;
                case 1:
                    configFile.Cfg.cfg_Ext.funktion_input_name = masterConfigFile.Cfg.cfg_Ext.funktion_input_name;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.io_function_input_name[0] = masterConfigFile.Cfg.cfg_Ext.io_function_input_name[0];
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[0] = masterConfigFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[0];
                    configFile.Cfg.cfg_Ext.io_function_input_destination_group[0] = masterConfigFile.Cfg.cfg_Ext.io_function_input_destination_group[0];
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.io_function_input_name[1] = masterConfigFile.Cfg.cfg_Ext.io_function_input_name[1];
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[1] = masterConfigFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[1];
                    configFile.Cfg.cfg_Ext.io_function_input_destination_group[1] = masterConfigFile.Cfg.cfg_Ext.io_function_input_destination_group[1];
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.io_function_input_name[2] = masterConfigFile.Cfg.cfg_Ext.io_function_input_name[2];
                    break;
                case 7:
                    configFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[2] = masterConfigFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[2];
                    configFile.Cfg.cfg_Ext.io_function_input_destination_group[2] = masterConfigFile.Cfg.cfg_Ext.io_function_input_destination_group[2];
                    break;
                case 8:
                    configFile.Cfg.cfg_Ext.io_function_input_name[3] = masterConfigFile.Cfg.cfg_Ext.io_function_input_name[3];
                    break;
                case 9:
                    configFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[3] = masterConfigFile.Cfg.cfg_Ext.io_function_input_remote_alarm_mode[3];
                    configFile.Cfg.cfg_Ext.io_function_input_destination_group[3] = masterConfigFile.Cfg.cfg_Ext.io_function_input_destination_group[3];
                    break;
            }
        }
    }
}
