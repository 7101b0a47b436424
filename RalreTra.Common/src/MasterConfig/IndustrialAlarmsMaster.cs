using System.Text.RegularExpressions;
using System.Data;
using System.Collections;
using RalreTra.Controller.IO;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// The class IndustrialAlarmsMaster defines the objects, which will  be individual of each Switch configuration.
    /// This class is derived from the class Master.
    /// </summary>
    public class IndustrialAlarmsMaster : Master
    {
        #region Constructor
       
        /// <summary>
        /// The table name is shared by the constructor and RemoveFromDataSet, so the two cannot
        /// drift apart.
        /// </summary>
        const string tableName = "industrialalarms";

        /// <summary>
        /// ports sets how many link-down entries are built: two for each port, after the two
        /// alarm-output entries.
        /// </summary>
        public IndustrialAlarmsMaster( ref DataSet ds, int ports) 
        {        
	        // Data Set of variables
            this.ds = ds;
            dt = ds.Tables[tableName];
            if (dt == null)
            {
                ds.Tables.Add(tableName);
                dt = ds.Tables[tableName];
            }
            Init_Object(ports);	// initialize all objects to be used in this class
	        Init_Values();  // initialize objects with values from the comm. or default data set.
             
        }

        /// <summary>
        /// removes the Table from the DataSet (in protocol flash mode)
        /// </summary>
        /// <param name="ds"></param>
        public static void RemoveFromDataSet(ref DataSet ds)
        {
            // Checking with Contains first means a DataSet without this table is left unchanged
            // instead of throwing an exception.
            if (ds.Tables.Contains(tableName))
            {
                ds.Tables.Remove(tableName);
            }
        }

        #endregion

        //Regexer to find port
        Regex regexGetPort = new Regex(@".+_(\d+)$");

        // Initialize
        #region Init Functions
        /// <summary>
        /// This function initializes all objects to be used in this class.
        /// </summary>
        private void Init_Object(int ports)
        {
            int i = -1;
            // The list has no preset capacity, because its size is 2 + 2 × ports; for 8 ports that
            // makes 18 entries.
            masterObjects = new ArrayList();
            MasterObject tmpMasterObject;

            //IndustrialAlarmIOSetupAlarmOutputSetup1
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_industrialalarms_Industrial_Alarm_1_Setup";
            tmpMasterObject.GuiObjectName = "comboBox_Industrial_Alarm_1_Setup";
            tmpMasterObject.DisplayText = "Industrial Alarm Setup -> Industrial Alarm Output Setup -> Alarm Output 1";  
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);

            //IndustrialAlarmIOSetupAlarmOutputSetup2
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_industrialalarms_Industrial_Alarm_2_Setup";
            tmpMasterObject.GuiObjectName = "comboBox_Industrial_Alarm_2_Setup";
            tmpMasterObject.DisplayText = "Industrial Alarm Setup -> Industrial Alarm Output Setup -> Alarm Output 2";   
            tmpMasterObject.Id = ++i;
            masterObjects.Add(tmpMasterObject);


            //Industrial Alarm Setup - Port Alarms
            int nGridColumn;
            //loop
            for (int port = 0; port < ports; port++)
            {
                // radiobutton Alarm 1
                nGridColumn = 3;
                tmpMasterObject = new MasterObject();
                // The checkbox name carries the zero-based port, while the grid name below uses
                // port + 1. Port 0 gives checkbox "…_link_down_0" and grid cell
                // "gridLinkDownAlarms_1_3".
                tmpMasterObject.MasterCheckBoxName = string.Format("master_industrialalarms_port_industrial_alarm_1_link_down_{0}", port);
                tmpMasterObject.GuiObjectName = string.Format("gridLinkDownAlarms_{0}_{1}", port + 1, nGridColumn);
                tmpMasterObject.DisplayText = "Industrial Alarm Setup -> Link Down Alarms -> Industrial Alarm M1"; 
                // Grid entries take Ids from 2 onward, alternating alarm 1 and alarm 2 for each
                // port: port 0 has Ids 2 and 3, port 1 has Ids 4 and 5.
                tmpMasterObject.Id = ++i;
                masterObjects.Add(tmpMasterObject);


                // Radiobutton Alarm 2
                nGridColumn = 5;
                tmpMasterObject = new MasterObject();
                tmpMasterObject.MasterCheckBoxName = string.Format("master_industrialalarms_port_industrial_alarm_2_link_down_{0}", port);
                tmpMasterObject.GuiObjectName = string.Format("gridLinkDownAlarms_{0}_{1}", port + 1, nGridColumn);
                tmpMasterObject.DisplayText = "Industrial Alarm Setup -> Link Down Alarms -> Industrial Alarm M2";
                tmpMasterObject.Id = ++i;
                masterObjects.Add(tmpMasterObject);
            }
        }


        #endregion


        /// <summary>
        /// This function copies an master entry to the local configuration and sets the flag 
        /// in the dataset for this object.
        /// </summary>
        /// <param name="id">Id of the master object</param>
        private void copyMaster2Switch(int id)
        {
          // Only Ids 0 and 1 come here; the per-port entries go through CopyMaster2Switch4Grid.
          switch (id)
          {
              // Industrial Alarm Setup - IO Setup - Alarm Output Setup - Alarm output 1
          case 0:
              {
                  // The alarm name, its setup and its remote alarm group are copied together, so
                  // one checkbox carries the whole alarm output.
                  configFile.Cfg.cfg_Ext.alarm_1_name = masterConfigFile.Cfg.cfg_Ext.alarm_1_name;
                  configFile.Cfg.cfg_Ext.Industrial_Alarm_1_Setup = masterConfigFile.Cfg.cfg_Ext.Industrial_Alarm_1_Setup;
                  configFile.Cfg.cfg_Ext.industrial_alarm_1_remote_alarm_group = masterConfigFile.Cfg.cfg_Ext.industrial_alarm_1_remote_alarm_group;
                  break;
              }

              // Industrial Alarm Setup - IO Setup - Alarm Output Setup - Alarm output 2
          case 1:
              {
                  configFile.Cfg.cfg_Ext.alarm_2_name = masterConfigFile.Cfg.cfg_Ext.alarm_2_name;
                  configFile.Cfg.cfg_Ext.Industrial_Alarm_2_Setup = masterConfigFile.Cfg.cfg_Ext.Industrial_Alarm_2_Setup;
                  configFile.Cfg.cfg_Ext.industrial_alarm_2_remote_alarm_group = masterConfigFile.Cfg.cfg_Ext.industrial_alarm_2_remote_alarm_group;
                  break;
              }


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
                // Unchecked entries are skipped, whether they are alarm outputs or port entries.
                if (((MasterObject)masterObjects[i]).CheckedObject) 
                {
                    //ruft die normale copy-Methoode auf, wenn es eine non-grid Checkbox ist
                    if (((MasterObject)masterObjects[i]).Id < 2)
                    {
                        copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                    }
                    else //ruft eine spezielle copy-Methode auf, wenn es ein Grid ist
                    {
                        CopyMaster2Switch4Grid((MasterObject)masterObjects[i]);
                    }
                                                                                                       
                }
            }
        }
        /// <summary>
        /// Copies one port's link-down flag for alarm 1 or alarm 2. The port number is read from
        /// the checkbox name, not from the Id.
        /// </summary>
        private void CopyMaster2Switch4Grid(MasterObject masterObject)
        {
            // read the port number out of the GUI object name
            int port;
            try
            {
                // The number is taken from MasterCheckBoxName, so it is the zero-based index used
                // by the Link_Down arrays.
                port = int.Parse(regexGetPort.Match(masterObject.MasterCheckBoxName).Groups[1].Value);
            }
            catch
            {
                // If the name has no trailing number, the parse throws and the entry is skipped
                // without copying anything.
                return;
            }
            // Only ports 0 to 20 are copied; entries with a higher port number are ignored.
            if (port >= 0 && port <= 20)
            {
                // The name prefix decides which of the two alarm arrays is written.
                if (masterObject.MasterCheckBoxName.StartsWith("master_industrialalarms_port_industrial_alarm_1_link_down_"))
                {
                    configFile.Cfg.cfg_Ext.Industrial_Alarm_1_Link_Down[port] = masterConfigFile.Cfg.cfg_Ext.Industrial_Alarm_1_Link_Down[port];
                }
                else if (masterObject.MasterCheckBoxName.StartsWith("master_industrialalarms_port_industrial_alarm_2_link_down_"))
                {
                    configFile.Cfg.cfg_Ext.Industrial_Alarm_2_Link_Down[port] = masterConfigFile.Cfg.cfg_Ext.Industrial_Alarm_2_Link_Down[port];
                }
            }
        }


    }//class
}//namespace
