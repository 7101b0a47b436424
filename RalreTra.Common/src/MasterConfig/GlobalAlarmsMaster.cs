using System;
using System.Data;
using System.Collections;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// The class GlobalAlarmsMaster defines the objects, which will  be individual of each Switch configuration.
    /// This class is derived from the class Master.
    /// </summary>
    public class GlobalAlarmsMaster : Master
    {
        #region Constructor

        /// <summary>
        /// Gets or creates the "globalalarms" table in the shared DataSet, just as the other master
        /// classes do for their own tables.
        /// </summary>
        public GlobalAlarmsMaster(ref DataSet ds) 
        {        
	        // Data Set of variables
            this.ds = ds;
            // Indexing DataTableCollection by a missing name gives null, so the table is created
            // only on the first use.
            dt = ds.Tables["globalalarms"];
            if (dt == null)
            {
                ds.Tables.Add("globalalarms");
                dt = ds.Tables["globalalarms"];
            }
           
	        // The objects are built first, and only then filled with values from the DataSet.
	        Init_Object();	// initialize all objects to be used in this class
	        Init_Values();  // initialize objects with values from the comm. or default data set.
             
        }
        #endregion

        // Initialize
        #region Init Functions
        /// <summary>
        /// This function initializes all objects to be used in this class.
        /// </summary>
        private void Init_Object()
        {
	        int i= 0;
            // Seven entries follow, with Ids 0 to 6, matching cases 0 to 6 in
            // copyMaster2Switch(int).
            masterObjects = new ArrayList(7);
            MasterObject tmpMasterObject;

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_globalalarms_temperature_high_limit";
            tmpMasterObject.GuiObjectName = "nb_temperature_high_limit";
            tmpMasterObject.DisplayText = "Global Alarms -> High Alarm Limit";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_globalalarms_temperature_low_limit";
            tmpMasterObject.GuiObjectName = "nb_temperature_low_limit";
            tmpMasterObject.DisplayText = "Global Alarms -> Low Alarm Limit";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_globalalarms_POE_Power_Limit_Total";
            tmpMasterObject.GuiObjectName = "nb_POE_Power_Limit_Total";
            tmpMasterObject.DisplayText = "Global Alarms -> PoE Input Powerlimit";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            
			//PoE Input Voltage Low Alarm Limit
			tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_globalalarms_poe_input_voltage_lower_limit";
            tmpMasterObject.GuiObjectName = "nb_poe_input_voltage_lower_limit";
            tmpMasterObject.DisplayText = "Global Alarms -> PoE Input Voltage Low Alarm Limit";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
			
			//PoE Input Voltage Upper Alarm Limit
			tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_globalalarms_poe_input_voltage_upper_limit";
            tmpMasterObject.GuiObjectName = "nb_poe_input_voltage_upper_limit";
            tmpMasterObject.DisplayText = "Global Alarms -> PoE Input Voltage Upper Alarm Limit";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
			
			
            // The new instance is created before the comment and the fields are set; the order
            // only matters in that each entry must be a separate object.
            tmpMasterObject = new MasterObject();
            //Overtemperature Action
            tmpMasterObject.MasterCheckBoxName = "master_over_temp_action";
            tmpMasterObject.GuiObjectName = "comboBox_over_temp_action";
            tmpMasterObject.DisplayText = "Global Alarms -> Overtemperature Action";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            tmpMasterObject = new MasterObject();
            //PoE Power Source
            tmpMasterObject.MasterCheckBoxName = "master_poe_power_source"; 
            tmpMasterObject.GuiObjectName = "comboBox_poe_power_source"; 
            tmpMasterObject.DisplayText = "Global Alarms -> PoE Power Source";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            
        }
        #endregion


        /// <summary>
        /// This function copies an master entry to the local configuration and sets the flag 
        /// in the dataset for this object.
        /// </summary>
        /// <param name="id">Id of the master object</param>
        private void copyMaster2Switch(int id)
        {
            // The case numbers must equal the Ids assigned in Init_Object; entry 4 copies the
            // upper PoE input voltage limit.
            switch (id)
            {
                // Global Alarms->Alarms Tab->High Alarm Limit
                case 0: configFile.Cfg.cfg_Ext.
                    temperature_high_limit = masterConfigFile.Cfg.cfg_Ext.
                                                                temperature_high_limit;
                    break;
                // Global Alarms->Alarms Tab->LOW Alarm Limit
                case 1: configFile.Cfg.cfg_Ext.
                    temperature_low_limit = masterConfigFile.Cfg.cfg_Ext.
                                                                temperature_low_limit;
                    break;
                // Global Alarms->Alarms Tab->PoE Input Powerlimit
                case 2: configFile.Cfg.cfg_Ext.
                    POE_Power_Limit_Total = masterConfigFile.Cfg.cfg_Ext.
                                                                POE_Power_Limit_Total;
                    break;
				// Global Alarms->Alarms Tab->PoE Input Voltage Lower Alarm Limit
                case 3: configFile.Cfg.cfg_Ext.
                    poe_input_voltage_lower_limit = masterConfigFile.Cfg.cfg_Ext.
                                                                poe_input_voltage_lower_limit;
                    break;
				// Copies the upper PoE input voltage limit, which belongs to the fifth entry in
				// Init_Object.
				case 4: configFile.Cfg.cfg_Ext.
                    poe_input_voltage_upper_limit = masterConfigFile.Cfg.cfg_Ext.
                                                                poe_input_voltage_upper_limit;
                    break;
                // Global Alarms->Alarms Tab->Overtemperature Action
                case 5: configFile.Cfg.cfg_Ext.
                    over_temp_action = masterConfigFile.Cfg.cfg_Ext.
                                                                over_temp_action;
                    break;
                // Global Alarms->Alarms Tab->PoE Power Source
                case 6: configFile.Cfg.cfg_Ext.
                    poe_power_source = masterConfigFile.Cfg.cfg_Ext.
                                                                poe_power_source;
                    break;

            }//switch
        }
        /// <summary>
        /// Copies single master object to switch configuration.
        /// </summary>
        /// <param name="masterConfigFile">Master configuration</param>
        /// <param name="configFile">Switch configuration</param>
        public void copyMaster2Switch(ref Controller.IO.ConfigFile masterConfigFile, ref Controller.IO.ConfigFile configFile)
        {
            //set reference on masterfile
            this.masterConfigFile = masterConfigFile;
            //set reference on configFile
            this.configFile = configFile;   
            //copy all selected master objects to switch configuration
            for (int i = 0; i < masterObjects.Count; i++)
            {
                // Unchecked settings are skipped, so the switch keeps whatever value it already
                // had for them.
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }

    }//class
}//namespace
