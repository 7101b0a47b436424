using System.Data;
using System.Collections;
using RalreTra.Controller.IO;


namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// The class IGMPMaster defines the objects, which will  be individual of each Switch configuration.
    /// This class is derived from the class Master.
    /// </summary>
    public class IGMPMaster : Master
    {
        #region Constructor

        /// <summary>
        /// Gets or creates the "igmp" table and builds the multicast snooping settings from it.
        /// </summary>
        public IGMPMaster( ref DataSet ds  ) 
        {        
	        // Data Set of variables
            this.ds = ds;
            dt = ds.Tables["igmp"];
            if (dt == null)
            {
                ds.Tables.Add("igmp");
                dt = ds.Tables["igmp"];
            }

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
            // The pre-increment starting from -1 produces Ids 0 to 9 for the ten entries below.
            int i = -1;
            masterObjects = new ArrayList(10);
            MasterObject tmpMasterObject;

            //IGMPSetup
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_Snooping_mode";
            tmpMasterObject.GuiObjectName = "cb_IGMP_Snooping_mode";
            tmpMasterObject.DisplayText = "IGMP -> Snooping enable"; 
            // Ids follow the order of insertion, and copyMaster2Switch(int) depends on that order:
            // 0 is snooping mode and 9 is MLD version 2.
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_ageing_timeout";
            tmpMasterObject.GuiObjectName = "nb_IGMP_ageing_timeout";
            tmpMasterObject.DisplayText = "IGMP -> Snoop Table Ageing Time";             
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_accept_V1";
            tmpMasterObject.GuiObjectName = "cb_IGMP_accept_V1";    
            tmpMasterObject.DisplayText = "IGMP -> Accept  IGMP Version 1";   
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_accept_V2";
            tmpMasterObject.GuiObjectName = "cb_IGMP_accept_V2";
            tmpMasterObject.DisplayText = "IGMP -> Accept  IGMP Version 2";   
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_accept_V3";
            tmpMasterObject.GuiObjectName = "cb_IGMP_accept_V3";
            tmpMasterObject.DisplayText = "IGMP -> Accept  IGMP Version 3";   
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_Querier_mode";
            tmpMasterObject.GuiObjectName = "cb_IGMP_Querier_mode";
            tmpMasterObject.DisplayText = "IGMP -> IGMP Querier enable";   
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_Query_Interval";
            tmpMasterObject.GuiObjectName = "nb_IGMP_Query_Interval";
            tmpMasterObject.DisplayText = "IGMP -> Query Interval ";    
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_IGMP_leave_msg_mode";
            tmpMasterObject.GuiObjectName = "comboBox_IGMP_leave_msg_mode";
            tmpMasterObject.DisplayText = "IGMP -> Immediate Leave Mode";   
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            // The MLD version settings sit in the IGMP group; they get Ids 8 and 9.
            tmpMasterObject.MasterCheckBoxName = "master_MLD_accept_V1";
            tmpMasterObject.GuiObjectName = "cb_MLD_accept_V1"; 
            tmpMasterObject.DisplayText = "IGMP -> Accept MLD Version 1";    
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_MLD_accept_V2";
            tmpMasterObject.GuiObjectName = "cb_MLD_accept_V2";
            tmpMasterObject.DisplayText = "IGMP -> Accept MLD Version 2";    
            tmpMasterObject.Id = ++i;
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
            // Every case copies exactly one cfg_Ext field, and an Id without a matching case
            // copies nothing.
            switch (id)
            {
                    // IGMP Setup->IGMP Snooping Setup->Snooping Mode
                case 0:
                    configFile.Cfg.cfg_Ext.
                        IGMP_Snooping_mode = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_Snooping_mode;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Snoop Table Aging Time
                case 1:
                    configFile.Cfg.cfg_Ext.
                        IGMP_ageing_timeout = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_ageing_timeout;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Accept IGMP Version 1
                case 2:
                     configFile.Cfg.cfg_Ext.
                        IGMP_accept_V1 = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_accept_V1;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Accept IGMP Version 2
                case 3: 
                    configFile.Cfg.cfg_Ext.
                        IGMP_accept_V2 = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_accept_V2;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Accept IGMP Version 3
                case 4:
                     configFile.Cfg.cfg_Ext.
                        IGMP_accept_V3 = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_accept_V3;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->IGMP Querier Mode
                case 5: 
                    configFile.Cfg.cfg_Ext.
                        IGMP_Querier_mode = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_Querier_mode;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Query Interval
                case 6: 
                    configFile.Cfg.cfg_Ext.
                        IGMP_Query_Interval = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_Query_Interval;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Immediate Leave Mode
                case 7: 
                    configFile.Cfg.cfg_Ext.
                        IGMP_leave_msg_mode = masterConfigFile.Cfg.cfg_Ext.
                                                                    IGMP_leave_msg_mode;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Accept MLD Version 1
                case 8:
                    configFile.Cfg.cfg_Ext.
                        MLD_accept_V1 = masterConfigFile.Cfg.cfg_Ext.
                                                                    MLD_accept_V1;
                    break;
                    // IGMP Setup->IGMP Snooping Setup->Accept MLD Version 2
                case 9: 
                    configFile.Cfg.cfg_Ext.
                        MLD_accept_V2 = masterConfigFile.Cfg.cfg_Ext.
                                                                    MLD_accept_V2;
                    break;
            }//switch
        }
        /// <summary>
        /// Copies single master object to switch configuration.
        /// </summary>
        /// <param name="masterConfigFile">Master configuration</param>
        /// <param name="configFile">Switch configuration</param>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            //set reference on masterfile
            this.masterConfigFile = masterConfigFile;
            //set reference on configFile
            this.configFile = configFile;   
            //copy all selected master objects to switch configuration
            for (int i = 0; i < masterObjects.Count; i++)
            {
                // Only settings whose checkbox is checked are copied to the switch configuration.
                if (((MasterObject)masterObjects[i]).CheckedObject)      
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }

    }//class
}//namespace
