namespace RalreTra.Common.MasterConfig
{
    using System.Data;
    using System.Collections;
    /// <summary>
    /// Holds the eight TACACS+ authentication settings that can be copied from a master
    /// configuration. The position of each entry in masterObjects is its Id, and CopyMaster2Switch
    /// maps each Id to one field.
    /// </summary>
    public sealed class TACACS_Authentication_Master : Master
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds"></param>
        public TACACS_Authentication_Master(ref DataSet ds)
        {

            // The caller's DataSet is kept, so a table added below becomes part of that shared
            // DataSet.
            this.ds = ds;
            // set dt to the node type "tacacs_authentication"
            dt = ds.Tables["tacacs_authentication"];
            // A DataSet without the table gets an empty one, so dt is never null for the base
            // class.
            if (null == dt)
            {
                ds.Tables.Add("tacacs_authentication");
                dt = ds.Tables["tacacs_authentication"];
            }
            // call van method to init objects
            InitObject();
            // this method reads the global master from dataset "admin"
            // and sets the masterObjects to checked or not
            //
            // must be called after InitObject and after fill of dataset is finished
            Init_Values();
        }

        /// <summary>
        /// Since NEXUS.data is more dynamic configurated than the dataset nexus
        /// the checked checkboxes must computed in an object orientated fashion
        /// all controls of TACACS_Authentication must to stored in the list this.masterObjects
        /// including the checkbox name, gui object name, display text
        /// </summary>
        private void InitObject()
        {
            // The pre-increment makes the first Id 0. The Ids then run from 0 to 7 and must match
            // the case labels in CopyMaster2Switch.
            int id = -1;
            // The capacity of 8 matches the eight entries added below.
            this.masterObjects = new ArrayList(8);

            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_server_ip_1";
            mo.GuiObjectName = "ipAddressControl_tacacs_authentication_server_ip_1";
            mo.DisplayText = "TACACS Authentication -> Server 1 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_server_ip_2";
            mo.GuiObjectName = "ipAddressControl_tacacs_authentication_server_ip_2";
            mo.DisplayText = "TACACS Authentication -> Server 2 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_server_ip_3";
            mo.GuiObjectName = "ipAddressControl_tacacs_authentication_server_ip_3";
            mo.DisplayText = "TACACS Authentication -> Server 3 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_server_ip_4";
            mo.GuiObjectName = "ipAddressControl_tacacs_authentication_server_ip_4";
            mo.DisplayText = "TACACS Authentication -> Server 4 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_port";
            mo.GuiObjectName = "nb_tacacs_authentication_port";
            mo.DisplayText = "TACACS Authentication -> Authentication TCP Port";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_shared_secret";
            mo.GuiObjectName = "tb_tacacs_authentication_shared_secret";
            mo.DisplayText = "TACACS Authentication -> Shared secret";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_request_timeout";
            mo.GuiObjectName = "nb_tacacs_authentication_request_timeout";
            mo.DisplayText = "TACACS Authentication -> Request timeout";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authentication_server_request_algorithm";
            mo.GuiObjectName = "comboBox_tacacs_authentication_request_algorithm";
            mo.DisplayText = "TACACS Authentication -> Server Request Algorithm";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
        }
        /// <summary>
        /// copyMaster2Switch(int id)
        /// </summary>
        /// <param name="id"></param>
        protected override void CopyMaster2Switch(int id)
        {
            // An id with no case label falls through and copies nothing.
            switch (id)
            {
                // A server slot holds both an IPv4 address and an IPv6 suffix. Both are copied
                // together so the target never mixes the master's IPv4 address with its own IPv6
                // suffix.
                case 0:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[0] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[0];
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[0] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[0];
                    break;
                case 1:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[1] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[1];
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[1] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[1];
                    break;
                case 2:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[2] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[2];
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[2] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[2];
                    break;
                case 3:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[3] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv4[3];
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[3] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_server_ipv6[3];
                    break;
                case 4:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_port = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_port;
                    break;
                case 5:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.Tacplus_authen_secret = masterConfigFile.Cfg.cfg_Ext_2.Tacplus_authen_secret;
                    break;
                case 6:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_timeout = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_timeout;
                    break;
                case 7:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_authen_algorithm = masterConfigFile.Cfg.cfg_Ext_2.tacplus_authen_algorithm;
                    break;

            }
        }
    }
}
