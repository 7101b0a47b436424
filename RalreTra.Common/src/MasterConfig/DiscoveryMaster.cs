/*
 * Registers thirteen discovery settings (LLDP and CDP modes and timers, layer-2 and DSCP
 * priorities with their signaling variants, and LLDP-MED location fields) as master objects, and
 * copies the checked ones from a master configuration into a switch configuration. The constructor
 * binds the "discovery" table of the caller's DataSet, adding it if it is missing, then builds the
 * object list and afterwards calls Init_Values. The public copy method first stores both
 * configuration references in fields, then walks the list and hands each checked object's Id to
 * the private switch. The Ids given out in Init_Object must therefore match that switch's case
 * labels one for one.
 */
using System;
using System.Data;
using System.Collections;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// The class DiscoveryMaster defines the objects, which will  be individual of each Switch configuration.
    /// This class is derived from the class Master.
    /// </summary>
    public class DiscoveryMaster : Master
    {
        #region Constructor

        /// <summary>
        /// The DataSet is a reference type, so adding a table changes the caller's DataSet object
        /// itself. A second construction on the same DataSet finds the existing table and does not
        /// add a duplicate.
        /// </summary>
        public DiscoveryMaster( ref DataSet ds )
        {
            // Data Set of variables
            this.ds = ds;
            // The DataTableCollection name indexer returns null when no table of that name exists,
            // which is what triggers the add below.
            dt = ds.Tables["discovery"];
            if (dt == null)
            {
                // Add(string) creates an empty table under that name; the indexer is read again so
                // that dt refers to the table now held in the collection.
                ds.Tables.Add("discovery");
                dt = ds.Tables["discovery"];
            }

            // The two calls must stay in this order: Init_Object fills masterObjects before
            // Init_Values is called.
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
            // i starts at 0 and is post-incremented, so the thirteen rows get Ids 0 through 12 in
            // the order they are added. Those Ids are the case labels of copyMaster2Switch(int).
            // Inserting, removing or reordering a row here shifts every later Id, so the switch
            // must be changed to match.
            int i = 0;
            // The capacity of 13 equals the number of rows added below. It is only a starting
            // size, and the ArrayList grows if more rows are added.
            masterObjects = new ArrayList(13);
            MasterObject tmpMasterObject;

            //first row
            tmpMasterObject = new MasterObject();
            // Each row ties three plain strings together: the master checkbox name, the name of
            // the GUI control it covers, and the label shown to the user. Nothing here checks that
            // controls with these names exist.
            tmpMasterObject.MasterCheckBoxName = "master_discovery_lldp_mode";
            tmpMasterObject.GuiObjectName = "comboBox_lldp_mode";
            tmpMasterObject.DisplayText = "Discovery -> LLDP Mode";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //second row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_discovery_lldp_Message_Tx_Interval";
            tmpMasterObject.GuiObjectName = "nb_lldp_Message_Tx_Interval";
            tmpMasterObject.DisplayText = "Discovery -> LLDP TX Message Interval";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //3th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_discovery_lldp_Message_Tx_Holdtime_Multiplier";
            tmpMasterObject.GuiObjectName = "nb_lldp_Message_Tx_Holdtime_Multiplier";
            tmpMasterObject.DisplayText = "Discovery -> LLDP TX Holdtime Multiplier";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //4th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_discovery_cdp_mode";
            tmpMasterObject.GuiObjectName = "comboBox_cdp_mode";
            tmpMasterObject.DisplayText = "Discovery -> CDP Mode";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //5th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_discovery_cdp_Message_Tx_Interval";
            tmpMasterObject.GuiObjectName = "nb_cdp_Message_Tx_Interval";
            tmpMasterObject.DisplayText = "Discovery -> CDP TX Message Interval ";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //6th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_discovery_cdp_Message_Tx_Holdtime";
            tmpMasterObject.GuiObjectName = "nb_cdp_Message_Tx_Holdtime";
            tmpMasterObject.DisplayText = "Discovery -> CDP TX Holdtime";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //7th row
            tmpMasterObject = new MasterObject();
            // Rows 7 and 9 carry the same DisplayText, and so do rows 8 and 10. Only the _sig
            // suffix on the names and the *_signaling fields copied in cases 8 and 9 tell them
            // apart, so the labels alone do not identify a row.
            tmpMasterObject.MasterCheckBoxName = "master_802_priority";
            tmpMasterObject.GuiObjectName = "comboBox_Prio_Dot1q";
            tmpMasterObject.DisplayText = "Discovery -> IEEE802.1p Priorityvalue";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //8th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_dscp_priority";
            tmpMasterObject.GuiObjectName = "nb_dscp_value";
            tmpMasterObject.DisplayText = "Discovery -> IPv4/IPv6 DSCP Priorityvalue";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //9th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_802_priority_sig";
            tmpMasterObject.GuiObjectName = "comboBox_Prio_Dot1q_sig";
            tmpMasterObject.DisplayText = "Discovery -> IEEE802.1p Priorityvalue";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //10th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_dscp_priority_sig";
            tmpMasterObject.GuiObjectName = "nb_dscp_value_sig";
            tmpMasterObject.DisplayText = "Discovery -> IPv4/IPv6 DSCP Priorityvalue";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //11th row
            tmpMasterObject = new MasterObject();
            // The last three rows (Ids 10 to 12) cover the LLDP-MED location building, unit and
            // place type. Each is copied on its own, so any subset of them can be taken from the
            // master.
            tmpMasterObject.MasterCheckBoxName = "master_lldp_med_location_building";
            tmpMasterObject.GuiObjectName = "tb_lldp_med_location_building";
            tmpMasterObject.DisplayText = "Discovery -> LLDP MED Location ID Building";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //12th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_lldp_med_location_unit";
            tmpMasterObject.GuiObjectName = "tb_lldp_med_location_unit";
            tmpMasterObject.DisplayText = "Discovery -> LLDP MED Location ID Unit";
            tmpMasterObject.Id = i++;
            masterObjects.Add(tmpMasterObject);
            //13th row
            tmpMasterObject = new MasterObject();
            tmpMasterObject.MasterCheckBoxName = "master_lldp_med_location_place_type";
            tmpMasterObject.GuiObjectName = "tb_lldp_med_location_place_type";
            tmpMasterObject.DisplayText = "Discovery -> LLDP MED Location ID Place Type";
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
            // Each case copies one cfg_Ext field of the same name from the master configuration to
            // the switch configuration. An Id outside 0 to 12 matches no case and changes nothing.
            // The body only assigns fields and does not read or write ds or dt.
            switch (id)
            {
                // Discovery->LLDP Mode
                case 0: configFile.Cfg.cfg_Ext.lldp_mode = masterConfigFile.Cfg.cfg_Ext.
                                                             lldp_mode;
                    break;
                // Discovery->LLDP TX Message Interval
                case 1: configFile.Cfg.cfg_Ext.lldp_Message_Tx_Interval = masterConfigFile.Cfg.cfg_Ext.
                                                                            lldp_Message_Tx_Interval;
                    break;
                // Discovery->LLDP TX Holdtime Multiplier
                case 2: configFile.Cfg.cfg_Ext.lldp_Message_Tx_Holdtime_Multiplier = masterConfigFile.Cfg.cfg_Ext.
                                                                                       lldp_Message_Tx_Holdtime_Multiplier;
                    break;
                // Discovery->CDP Mode
                case 3: configFile.Cfg.cfg_Ext.cdp_mode = masterConfigFile.Cfg.cfg_Ext.
                                                            cdp_mode;
                    break;
                // Discovery->CDP TX Message Interval
                case 4: configFile.Cfg.cfg_Ext.cdp_Message_Tx_Interval = masterConfigFile.Cfg.cfg_Ext.
                                                                           cdp_Message_Tx_Interval;
                    break;
                // Discovery->CDP TX Holdtime
                case 5: configFile.Cfg.cfg_Ext.cdp_Message_Tx_Holdtime = masterConfigFile.Cfg.cfg_Ext.
                                                                           cdp_Message_Tx_Holdtime;
                    break;
                // Discovery->IEEE802.1p Priorityvalue
                case 6: configFile.Cfg.cfg_Ext.lldp_med_l2_priority = masterConfigFile.Cfg.cfg_Ext.
                                                                        lldp_med_l2_priority;
                    break;
                // Discovery->IPv4/IPv6 DSCP Priorityvalue
                case 7: configFile.Cfg.cfg_Ext.lldp_med_dscp_priority = masterConfigFile.Cfg.cfg_Ext.
                                                                          lldp_med_dscp_priority;
                    break;
                // Discovery->IEEE802.1p Priorityvalue
                case 8: configFile.Cfg.cfg_Ext.lldp_med_l2_priority_signaling = masterConfigFile.Cfg.cfg_Ext.
                                                                                  lldp_med_l2_priority_signaling;
                    break;
                // Discovery->IPv4/IPv6 DSCP Priorityvalue
                case 9: configFile.Cfg.cfg_Ext.lldp_med_dscp_priority_signaling = masterConfigFile.Cfg.cfg_Ext.
                                                                                    lldp_med_dscp_priority_signaling;
                    break;
                // Discovery->LLDP MED Location ID Building
                case 10: configFile.Cfg.cfg_Ext.lldp_med_location_id_building = masterConfigFile.Cfg.cfg_Ext.
                                                                                   lldp_med_location_id_building;
                    break;
                // Discovery->LLDP MED Location ID Unit
                case 11: configFile.Cfg.cfg_Ext.lldp_med_location_id_unit = masterConfigFile.Cfg.cfg_Ext.
                                                                              lldp_med_location_id_unit;
                    break;
                // Discovery->LLDP MED Location ID Place Type
                case 12: configFile.Cfg.cfg_Ext.lldp_med_location_id_place_type = masterConfigFile.Cfg.cfg_Ext.
                                                                                    lldp_med_location_id_place_type;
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
                // Both fields are set before this loop because the private overload reads them;
                // they keep these references after the call returns. Only entries whose
                // CheckedObject is true are copied, and every other setting keeps the switch's
                // current value. For example, if only Ids 3 and 5 are checked, cdp_mode and
                // cdp_Message_Tx_Holdtime are overwritten and the other eleven fields stay as they
                // were.
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    // The dispatch uses the stored Id, not the list index i. The two are equal
                    // here only because Init_Object gives out Ids in insertion order starting at
                    // zero.
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }

    }//class
}//namespace
