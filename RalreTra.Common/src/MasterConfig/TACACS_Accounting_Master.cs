/*
 * Holds the selectable TACACS accounting settings of a master configuration and copies the chosen
 * ones from a master ConfigFile into a target ConfigFile. The constructor binds to the
 * "tacacs_accounting" table of the shared DataSet, adding the table when it is missing, and then
 * builds nine MasterObject entries with Ids 0 to 8. The class has no selection loop of its own. It
 * overrides CopyMaster2Switch(int) from Master, so the per-Id copy is reached through that base
 * type. Every copied field lives under Cfg.cfg_Ext_2.
 */
using System.Data;
using System.Collections;
using RalreTra.Controller.IO;


//*******************************************
// TACACS Account master functions 
//*******************************************


namespace RalreTra.Common.MasterConfig
{
    public sealed class TACACS_Accounting_Master : Master
    {
        public TACACS_Accounting_Master(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["tacacs_accounting"];

            // The indexer gives null for an absent table, so an empty "tacacs_accounting" table is
            // added and looked up again before dt is used.
            if (dt == null)
            {
                ds.Tables.Add("tacacs_accounting");
                dt = ds.Tables["tacacs_accounting"];
            }
            // The entry list is built before the inherited Init_Values is called.
            InitObject();
            Init_Values();
        }

        private void InitObject()
        {
            // Pre-increment from -1 makes the first Id 0, so the nine entries get Ids 0 to 8,
            // matching the override's cases.
            int index = -1;

            masterObjects = new ArrayList(9);

            MasterObject master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_author_mode";
            master.GuiObjectName = "comboBox_tacacs_accounting_acct_mode";
            master.DisplayText = "TACACS accounting -> accounting Mode";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            // The four server entries get Ids 1 to 4, and the override maps Id n to array slot n -
            // 1.
            master.MasterCheckBoxName = "master_tacacs_accounting_server_ip_1";
            master.GuiObjectName = "ipAddressControl_tacacs_accounting_server_ip_1";
            master.DisplayText = "TACACS accounting -> Server 1 IPv4 Address / IPv6 Suffix";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_server_ip_2";
            master.GuiObjectName = "ipAddressControl_tacacs_accounting_server_ip_2";
            master.DisplayText = "TACACS accounting -> Server 2 IPv4 Address / IPv6 Suffix";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_server_ip_3";
            master.GuiObjectName = "ipAddressControl_tacacs_accounting_server_ip_3";
            master.DisplayText = "TACACS accounting -> Server 3 IPv4 Address / IPv6 Suffix";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_server_ip_4";
            master.GuiObjectName = "ipAddressControl_tacacs_accounting_server_ip_4";
            master.DisplayText = "TACACS accounting -> Server 4 IPv4 Address / IPv6 Suffix";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_port";
            master.GuiObjectName = "nb_tacacs_accounting_port";
            master.DisplayText = "TACACS accounting -> accounting TCP Port";
            master.Id = ++index;

            masterObjects.Add(master);

            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_shared_secret";
            master.GuiObjectName = "tb_tacacs_accounting_shared_secret";
            master.DisplayText = "TACACS accounting -> Shared secret";
            master.Id = ++index;

            masterObjects.Add(master);


            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_request_timeout";
            master.GuiObjectName = "nb_tacacs_accounting_request_timeout";
            master.DisplayText = "TACACS accounting -> Request timeout";
            master.Id = ++index;

            masterObjects.Add(master);


            master = new MasterObject();

            master.MasterCheckBoxName = "master_tacacs_accounting_server_request_algorithm";
            master.GuiObjectName = "comboBox_tacacs_accounting_request_algorithm";
            master.DisplayText = "TACACS accounting -> Server Request Algorithm";
            master.Id = ++index;

            masterObjects.Add(master);

        }

       
        /// <summary>
        /// Copies the field or fields of one Id from masterConfigFile to configFile. Both inherited
        /// fields must already be set, because reading through a null one throws
        /// NullReferenceException. An Id without a case, such as 9, changes nothing.
        /// </summary>
        protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_mode = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_mode;
                    break;
                // Each server Id copies the IPv4 slot and the IPv6 slot with the same index.
                // Example: Id 3 (server 3) copies tacplus_acct_server_ipv4[2] and
                // tacplus_acct_server_ipv6[2], and slots 0, 1 and 3 on the target stay unchanged.
                case 1:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[0] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[0];
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[0] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[0];
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[1] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[1];
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[1] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[1];
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[2] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[2];
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[2] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[2];
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[3] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv4[3];
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[3] = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_server_ipv6[3];
                    break;
                // Ids 5 to 8 each copy one value: the port, the secret, the timeout and the
                // request algorithm.
                case 5:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_port = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_port;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext_2.Tacplus_acct_secret = masterConfigFile.Cfg.cfg_Ext_2.Tacplus_acct_secret;
                    break;
                case 7:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_timeout = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_timeout;
                    break;
                case 8:
                    configFile.Cfg.cfg_Ext_2.tacplus_acct_algorithm = masterConfigFile.Cfg.cfg_Ext_2.tacplus_acct_algorithm;
                    break;
            }

        }
    }
}
