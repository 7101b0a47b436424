/*
 * Maps fourteen 802.1X and RADIUS MAC-bypass settings of a master configuration onto copy steps
 * selected by checkbox. The constructor takes the "802_1x" table from the shared master DataSet,
 * creating an empty one if needed. It then builds a list of MasterObject entries, each tying a
 * checkbox name, a GUI control name and a display text to a numeric Id, and calls Init_Values. At
 * copy time the public copyMaster2Switch stores the master and local ConfigFile and walks the
 * list. For each entry whose CheckedObject is set, it passes the Id to the private overload, whose
 * switch copies the matching field from master to local.
 */
using System;
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;


namespace RalreTra.Common.MasterConfig
{
    public class X802_1Master : Master
    {
        public X802_1Master(ref System.Data.DataSet ds)
        {
            // When the XML had no "802_1x" table, an empty one is added to ds itself, so dt is
            // never null afterwards and other holders of ds see the new table.
            this.ds = ds;
            this.dt = ds.Tables["802_1x"];
            if (this.dt == null)
			{
                ds.Tables.Add("802_1x");
                this.dt = ds.Tables["802_1x"];
			}
            Init_Object();
            Init_Values();
        }

        /// <summary>
        /// Initialize Object
        /// </summary>
        private void Init_Object()
        {
            // Post-increment from 0 gives the entries Ids 0 to 13 in the order added, and the case
            // labels in copyMaster2Switch(int) follow that same order.
            int masterObjectsId = 0;

            // Capacity 14 equals the number of entries added below; it is a starting size, not a
            // limit.
            this.masterObjects = new System.Collections.ArrayList(14);

            // 802.1x Re-Authentication enable
            MasterObject currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_Reauth";
            currentMasterObject.GuiObjectName = "cb_Dot1x_Reauth";
            currentMasterObject.DisplayText = "802.1X -> Re-Authentication enable";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1x Re-Authentication interval
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_Reauth_Interval";
            currentMasterObject.GuiObjectName = "nb_Dot1x_Reauth_Interval";
            currentMasterObject.DisplayText = "802.1X -> Re-Authentication interval";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1x Quiet Time after Authentication fails
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_Quiet_Time";
            currentMasterObject.GuiObjectName = "nb_Dot1x_Quiet_Time";
            currentMasterObject.DisplayText = "802.1X -> Quiet Time after Auth. fails";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1x Client request timeout
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_EAPOL_Timeout";
            currentMasterObject.GuiObjectName = "nb_Dot1x_EAPOL_Timeout";
            currentMasterObject.DisplayText = "802.1X -> Client request timeout";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);
            
            // 802.1x Client request retries
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_EAPOL_Retries";
            currentMasterObject.GuiObjectName = "nb_Dot1x_EAPOL_Retries";
            currentMasterObject.DisplayText = "802.1X -> Client request retries";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1x Max. Authentication retries
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_auth_fail_retries";
            currentMasterObject.GuiObjectName = "nb_Dot1x_auth_fail_retries";
            currentMasterObject.DisplayText = "802.1X -> Max. Authentication retries";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1x transparency enable
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_transparency";
            currentMasterObject.GuiObjectName = "cb_Dot1x_transparency";
            currentMasterObject.DisplayText = "802.1X -> IEEE802.1X transparency enable";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // RADIUS MAC bypass
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_dot1x_mac_bypass";
            currentMasterObject.GuiObjectName = "comboBox_dot1x_mac_bypass";
            currentMasterObject.DisplayText = "802.1X -> RADIUS MAC bypass";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // MD5 name
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_client_name";
            currentMasterObject.GuiObjectName = "tb_Dot1x_client_name";
            currentMasterObject.DisplayText = "802.1X -> MD5 name";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // MD5 password
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_client_password";
            currentMasterObject.GuiObjectName = "tb_Dot1x_client_password";
            currentMasterObject.DisplayText = "802.1X -> MD5 password";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1X voice-VLAN EAP mode 
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_Dot1x_voice_vlan_eap_mode";
            currentMasterObject.GuiObjectName = "comboBox_Dot1x_voice_vlan_eap_mode";
            currentMasterObject.DisplayText = "802.1X -> EAP packets within Voice-VLAN";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            
            // 802.1X bypass quite time after failed MAC authentication 
            currentMasterObject = new MasterObject();
            // Id 11. Its copy step writes radius_mac_reject_quiet_time, a field name that differs
            // from these checkbox and control names.
            currentMasterObject.MasterCheckBoxName = "master_802_1x_bypass_quite";
            currentMasterObject.GuiObjectName = "nb_bypass_quit_time";
            currentMasterObject.DisplayText = "802.1X -> MAC bypass Quiet Time";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1X Re-Authentication delay 
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_Reauth_Delay";
            currentMasterObject.GuiObjectName = "nb_Dot1x_Reauth_Delay";
            currentMasterObject.DisplayText = "802.1X -> Re-Authentication Delay";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

            // 802.1X Re-Authentication Inaccessible VLAN mode
            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_802_1x_Dot1x_reauth_inaccessible_mode";
            currentMasterObject.GuiObjectName = "comboBox_dot1x_reauth_inaccessible_mode";
            currentMasterObject.DisplayText = "802.1X -> Re-Authentication Inaccessible VLAN mode";
            currentMasterObject.Id = masterObjectsId++;
            this.masterObjects.Add(currentMasterObject);

        }

        /// <summary>
        /// Copies one field from masterConfigFile to configFile for the given Id; an Id without a
        /// case does nothing. It is private and not an override, so only the public overload below
        /// calls it, and it works on the fields that overload sets. A new entry in Init_Object
        /// needs a case with the next number, e.g. a fifteenth entry gets Id 14.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                // Ids 0 to 11 copy fields of cfg_Ext.
                case (0):
                    this.configFile.Cfg.cfg_Ext.Dot1x_Reauth = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_Reauth;
                    break;
                case (1):
                    this.configFile.Cfg.cfg_Ext.Dot1x_Reauth_Interval = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_Reauth_Interval;
                    break;
                case (2):
                    this.configFile.Cfg.cfg_Ext.Dot1x_Quiet_Time = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_Quiet_Time;
                    break;
                case (3):
                    this.configFile.Cfg.cfg_Ext.Dot1x_EAPOL_Timeout = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_EAPOL_Timeout;
                    break;
                case (4):
                    this.configFile.Cfg.cfg_Ext.Dot1x_EAPOL_Retries = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_EAPOL_Retries;
                    break;
                case (5):
                    this.configFile.Cfg.cfg_Ext.Dot1x_auth_fail_retries = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_auth_fail_retries;
                    break;
                case (6):
                    this.configFile.Cfg.cfg_Ext.Dot1x_transparency = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_transparency;
                    break;
                case (7):
                    this.configFile.Cfg.cfg_Ext.Dot1x_mac_bypass = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_mac_bypass;
                    break;
                case (8):
                    this.configFile.Cfg.cfg_Ext.Dot1x_client_name = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_client_name;
                    break;
                case (9):
                    this.configFile.Cfg.cfg_Ext.Dot1x_client_password = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_client_password;
                    break;
                case (10):
                    this.configFile.Cfg.cfg_Ext.Dot1x_voice_vlan_eap_mode = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_voice_vlan_eap_mode;
                    break;
                case (11):
                    // Id 11 ("MAC bypass Quiet Time") is stored as radius_mac_reject_quiet_time.
                    this.configFile.Cfg.cfg_Ext.radius_mac_reject_quiet_time = this.masterConfigFile.Cfg.cfg_Ext.radius_mac_reject_quiet_time;
                    break;
                case (12):
                    // Ids 12 and 13 read and write cfg_Ext_2 rather than cfg_Ext.
                    this.configFile.Cfg.cfg_Ext_2.dot1x_reauth_delay = this.masterConfigFile.Cfg.cfg_Ext_2.dot1x_reauth_delay;
                    break;
                case (13):
                    this.configFile.Cfg.cfg_Ext_2.dot1x_reauth_inaccessible_mode = this.masterConfigFile.Cfg.cfg_Ext_2.dot1x_reauth_inaccessible_mode;
                    break;
            }
        }

        /// <summary>
        /// Called by CopyMasterToConfig. Only entries whose CheckedObject is true are copied, in
        /// list order, which is also Id order. The parameters are ref, but neither reference is
        /// reassigned here.
        /// </summary>
        public void copyMaster2Switch(ref RalreTra.Controller.IO.ConfigFile masterConfigFile, ref RalreTra.Controller.IO.ConfigFile configFile)
        {
            // These assignments must come before the loop because copyMaster2Switch(int) reads
            // these fields, not the parameters.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // Example: if only the Re-Authentication interval and MD5 name entries are checked,
            // entries 1 and 8 pass. Only Dot1x_Reauth_Interval and Dot1x_client_name are copied,
            // and every other 802.1X value in the local file stays unchanged.
            for (int i = 0; i < this.masterObjects.Count; i++)
                if (((MasterObject)this.masterObjects[i]).CheckedObject)
                    this.copyMaster2Switch(((MasterObject)this.masterObjects[i]).Id);
        }

    }
}
