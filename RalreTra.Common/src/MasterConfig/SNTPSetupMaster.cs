/*
 * Holds the selectable SNTP client settings of a master configuration and copies the chosen ones
 * from a master ConfigFile into a target ConfigFile. The constructor binds to the "sntp" table of
 * the shared DataSet, adding the table when it is missing, and builds eight MasterObject entries
 * with Ids 0 to 7. The two-argument copyMaster2Switch stores both files in inherited fields and,
 * for each checked entry, runs the case that matches its Id. Every copied field sits under
 * Cfg.cfg_Ext.
 */
using System.Data;
using System.Collections;
using RalreTra.Controller.IO;


//*******************************************
// SNTP client master functions 
//*******************************************


namespace RalreTra.Common.MasterConfig
{
    public class SNTPSetupMaster : Master
    {

        public SNTPSetupMaster(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["sntp"];

            // A missing table gives null from the indexer, so an empty "sntp" table is created on
            // first use and fetched again.
            if (dt == null)
            {
                ds.Tables.Add("sntp");
                dt = ds.Tables["sntp"];
            }

            this.Init_Object();

            Init_Values();
        }

        private void Init_Object()
        {
            // With index++ the value is used before it is incremented, so Ids run from 0 to 7 in
            // add order, the numbers the copy switch expects.
            int index = 0;

            masterObjects = new ArrayList(7);

            MasterObject master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Client_State";
            master.GuiObjectName = "cb_SNTP_Client_State";
            master.DisplayText = "SNTP Client -> Client enable";
            master.Id = index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Server_IP_Addr";
            master.GuiObjectName = "ipAddressControl_SNTP_Server_IP_Addr";
            master.DisplayText = "SNTP Client -> Time server IPv4 address / IPv6 suffix";
            master.Id = index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Client_request_interval";
            master.GuiObjectName = "nb_SNTP_Client_request_interval";
            master.DisplayText = "SNTP Client -> Server request interval";
            master.Id = index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Protocol_Version";
            master.GuiObjectName = "nb_SNTP_Protocol_Version";
            master.DisplayText = "SNTP Client -> SNTP protocoll version";
            master.Id = index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Accept_Broadcast";
            master.GuiObjectName = "cb_SNTP_Accept_Broadcast";
            master.DisplayText = "SNTP Client -> Accept SNTP broadcasts";
            master.Id = index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Local_Offset";
            master.GuiObjectName = "nb_SNTP_Local_Offset";
            master.DisplayText = "SNTP Client -> UTC local offset";
            master.Id = index++;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_summertime_correction";
            master.GuiObjectName = "comboBox_SNTP_summertime_correction";
            master.DisplayText = "SNTP Client -> Summer time correction";
            master.Id = index++;

            masterObjects.Add(master);

            // The second time server entry (Id 7) shows the same DisplayText as Id 1. Only its
            // checkbox name and GUI control name tell the two apart.
            master = new MasterObject();

            master.MasterCheckBoxName = "master_SNTP_Server_IP_Addr_2";
            master.GuiObjectName = "ipAddressControl_SNTP_Server_2_IP_Addr";
            master.DisplayText = "SNTP Client -> Time server IPv4 address / IPv6 suffix";
            master.Id = index++;

            masterObjects.Add(master);
        }

        /// <summary>
        /// Copies the field or fields of one Id through the inherited masterConfigFile and
        /// configFile fields. Ids outside 0 to 7 fall through and change nothing.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.SNTP_Client_State = masterConfigFile.Cfg.cfg_Ext.SNTP_Client_State;
                    break;
                // An address entry copies both its IPv4 address and its IPv6 value, so checking it
                // replaces both values on the target.
                case 1:
                    configFile.Cfg.cfg_Ext.SNTP_Server_IP_Addr = masterConfigFile.Cfg.cfg_Ext.SNTP_Server_IP_Addr;
                    configFile.Cfg.cfg_Ext.SNTP_Server_IPv6_Addr = masterConfigFile.Cfg.cfg_Ext.SNTP_Server_IPv6_Addr;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.SNTP_Client_request_interval = masterConfigFile.Cfg.cfg_Ext.SNTP_Client_request_interval;
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.SNTP_Protocol_Version = masterConfigFile.Cfg.cfg_Ext.SNTP_Protocol_Version;
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.SNTP_Accept_Broadcast = masterConfigFile.Cfg.cfg_Ext.SNTP_Accept_Broadcast;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.SNTP_Local_Offset = masterConfigFile.Cfg.cfg_Ext.SNTP_Local_Offset;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.SNTP_summertime_correction = masterConfigFile.Cfg.cfg_Ext.SNTP_summertime_correction;
                    break;
                // The second server uses the same IPv4 and IPv6 pairing.
                case 7:
                    configFile.Cfg.cfg_Ext.SNTP_Server_IP_Addr_2 = masterConfigFile.Cfg.cfg_Ext.SNTP_Server_IP_Addr_2;
                    configFile.Cfg.cfg_Ext.SNTP_Server_IPv6_Addr_2 = masterConfigFile.Cfg.cfg_Ext.SNTP_Server_IPv6_Addr_2;
                    break;
            }
        }

        /// <summary>
        /// Both references have to be stored before the loop, because the private overload reads
        /// them from the fields. Example: with entries 0 and 7 checked, the client state and the
        /// second server's IPv4 and IPv6 values are copied, and the rest of configFile is left as
        /// it was.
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
