namespace RalreTra.Common.MasterConfig
{
    using System.Data;
    using System.Collections;
    /// <summary>
    /// Holds the ten TACACS+ authorization settings. Mode and types come first at Ids 0 and 1, so
    /// server slot n has Id n+2. This order differs from the authentication class.
    /// </summary>
    public sealed class TACACS_Authorization_Master : Master
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds"></param>
        public TACACS_Authorization_Master(ref DataSet ds)
        {

            // The caller's DataSet is kept, so a table added below becomes part of that shared
            // DataSet.
            this.ds = ds;
            // set dt to the node type "tacacs_authorization"
            dt = ds.Tables["tacacs_authorization"];
            // A DataSet without the table gets an empty one, so dt is never null for the base
            // class.
            if (null == dt)
            {
                ds.Tables.Add("tacacs_authorization");
                dt = ds.Tables["tacacs_authorization"];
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
        /// all controls of TACACS_authorization must to stored in the list this.masterObjects
        /// including the checkbox name, gui object name, display text
        /// </summary>
        private void InitObject()
        {
            // The pre-increment makes the Ids run from 0 to 9. Reordering the entries below would
            // change which field each checkbox copies.
            int id = -1;
            // The capacity of 10 matches the ten entries added below.
            this.masterObjects = new ArrayList(10);
            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_author_mode";
            mo.GuiObjectName = "comboBox_tacacs_authorization_author_mode";
            mo.DisplayText = "TACACS authorization -> authorization Mode";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_author_type";
            mo.GuiObjectName = "CheckBox_tacacs_authorization_author_type";
            mo.DisplayText = "TACACS authorization -> authorization Types";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_server_ip_1";
            mo.GuiObjectName = "ipAddressControl_tacacs_authorization_server_ip_1";
            mo.DisplayText = "TACACS authorization -> Server 1 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_server_ip_2";
            mo.GuiObjectName = "ipAddressControl_tacacs_authorization_server_ip_2";
            mo.DisplayText = "TACACS authorization -> Server 2 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_server_ip_3";
            mo.GuiObjectName = "ipAddressControl_tacacs_authorization_server_ip_3";
            mo.DisplayText = "TACACS authorization -> Server 3 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_server_ip_4";
            mo.GuiObjectName = "ipAddressControl_tacacs_authorization_server_ip_4";
            mo.DisplayText = "TACACS authorization -> Server 4 IPv4 Address / IPv6 Suffix";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_port";
            mo.GuiObjectName = "nb_tacacs_authorization_port";
            mo.DisplayText = "TACACS authorization -> authorization TCP Port";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_shared_secret";
            mo.GuiObjectName = "tb_tacacs_authorization_shared_secret";
            mo.DisplayText = "TACACS authorization -> Shared secret";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_request_timeout";
            mo.GuiObjectName = "nb_tacacs_authorization_request_timeout";
            mo.DisplayText = "TACACS authorization -> Request timeout";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_tacacs_authorization_server_request_algorithm";
            mo.GuiObjectName = "comboBox_tacacs_authorization_request_algorithm";
            mo.DisplayText = "TACACS authorization -> Server Request Algorithm";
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
                case 0:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_mode = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_mode;
                    break;
                case 1:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_types = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_types;
                    break;
                // Id 2 maps to server array index 0, because Ids 0 and 1 are used by mode and
                // types.
                case 2:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[0] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[0];
                    // The IPv6 suffix is copied together with the IPv4 address of the same slot,
                    // so the slot stays consistent.
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[0] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[0];
                    break;
                case 3:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[1] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[1];
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[1] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[1];
                    break;
                case 4:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[2] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[2];
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[2] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[2];
                    break;
                case 5:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[3] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv4[3];
                    configFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[3] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_server_ipv6[3];
                    break;
                case 6:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_port = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_port;
                    break;
                case 7:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.Tacplus_author_secret = masterConfigFile.Cfg.cfg_Ext_2.Tacplus_author_secret;
                    break;
                case 8:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_timeout = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_timeout;
                    break;
                case 9:
                    // copy configfile from master to new one
                    configFile.Cfg.cfg_Ext_2.tacplus_author_algorithm = masterConfigFile.Cfg.cfg_Ext_2.tacplus_author_algorithm;
                    break;

            }
        }
    }
}
