using System.Data;
using System.Collections;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// The class GlobalMaster defines the objects, which will  be individual of each Switch configuration.
    /// This class is derived from the class Master.
    /// </summary>
    public class GlobalMaster : Master
    {
        #region Constructor

        /// <summary>
        /// Gets or creates the "global" table, then builds the selectable general switch settings.
        /// </summary>
        public GlobalMaster( ref DataSet ds  ) 
        {        
	        // Data Set of variables
            this.ds = ds;
            dt = ds.Tables["global"];
            if (dt == null)
            {
                ds.Tables.Add("global");
                dt = ds.Tables["global"];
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
            int i = 0;
            // Only five entries are added, Ids 0 to 4; the capacity of 9 is just an initial size
            // and not a count.
            masterObjects = new ArrayList(9);
            MasterObject tmpMasterObject;
            
           
            tmpMasterObject = new MasterObject();
            // Only the second instance is kept and used; the first one is replaced before anything
            // is set on it.
            tmpMasterObject = new MasterObject();

            //Packet Flooting
            tmpMasterObject.MasterCheckBoxName = "master_global_Packet_Flooting";
            tmpMasterObject.GuiObjectName = "comboBox_Packet_Flooting";
            // The display text reads "VLAN Portmirror", but the field copied for this entry is
            // Packet_Flooting.
            tmpMasterObject.DisplayText = "Global -> VLAN Portmirror";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);

            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_global_ATU_Ageing";
            tmpMasterObject.GuiObjectName = "tb_ATU_Ageing";
            tmpMasterObject.DisplayText = "Global -> Address Aging Time";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);

            //Portmonitor
            tmpMasterObject = new MasterObject();            
            // The checkbox name says Portmirror while the GUI object is the Portmonitor combo box,
            // and Id 2 copies all three port monitor fields.
            tmpMasterObject.MasterCheckBoxName = "master_global_Portmirror";
            tmpMasterObject.GuiObjectName = "comboBox_Portmonitor";
            tmpMasterObject.DisplayText = "Global -> Portmonitor";             
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);

            //Flow Control Mode
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_global_Flow_Control_Mode";
            tmpMasterObject.GuiObjectName = "comboBox_Flow_Control_Mode";
            tmpMasterObject.DisplayText = "Global -> Flow Control Mode";  
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);

            //LED Setup
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_LED_Setup";
            tmpMasterObject.GuiObjectName = "comboBox_LED_Setup";
            tmpMasterObject.DisplayText = "Global -> LED_Setup";  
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
              switch (id)
              {
                  // Global->VLAN Portmirror
                case 0: configFile.Cfg.cfg_Ext.
                    Packet_Flooting = masterConfigFile.Cfg.cfg_Ext.
                                                            Packet_Flooting;

                    break;
                // Global->Address Aging Time
                case 1: configFile.Cfg.cfg_All.ATU_Ageing.Time = masterConfigFile.Cfg.cfg_All.ATU_Ageing.Time;
                    break;
                // Global->Portmonitor
                case 2: configFile.Cfg.cfg_Ext.
                                Port_Monitor_State = masterConfigFile.Cfg.cfg_Ext.
                                                            Port_Monitor_State;
                        // Source and destination ports are copied together with the monitor state,
                        // so one checkbox moves a complete port monitor setup.
                        configFile.Cfg.cfg_Ext.
                                Port_Monitor_Src_Port = masterConfigFile.Cfg.cfg_Ext.
                                                            Port_Monitor_Src_Port;
                        configFile.Cfg.cfg_Ext.
                                Port_Monitor_Des_Port = masterConfigFile.Cfg.cfg_Ext.
                                                            Port_Monitor_Des_Port;
                        break;
                // Global->Flow Control Mode
                case 3: configFile.Cfg.cfg_Ext.
                   Flow_Control_Mode = masterConfigFile.Cfg.cfg_Ext.
                                                            Flow_Control_Mode;
                    break;

                // Global->LED Setup
                case 4: configFile.Cfg.cfg_Ext.
                   led_setup = masterConfigFile.Cfg.cfg_Ext.
                                                            led_setup;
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
              for (int i=0; i < masterObjects.Count; i++)
              {
                  // Only checked entries are copied; the Id selects the case in the private
                  // overload.
                  if (((MasterObject)masterObjects[i]).CheckedObject ) 
                  {
                      copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                  }
              }
          }

    }//class
}//namespace
