/*
 * Records which RADIUS accounting settings are selected for master copying, and copies the
 * selected ones from a master configuration into a switch configuration. The constructor reuses or
 * creates the "radiusacc" table in the shared DataSet and builds fourteen entries. It then calls
 * the base Init_Values. The public copyMaster2Switch stores both configurations in inherited
 * fields and passes each checked entry's Id to the private switch. Each case there copies one
 * setting, and each server-address case also copies that server's IPv6 entry.
 */
using RalreTra.Controller.IO;
using System.Collections;
using System.Data;
namespace RalreTra.Common.MasterConfig
{
	public class RadiusAccMaster : Master
	{
		public RadiusAccMaster( ref DataSet ds )
		{
            this.ds = ds;
            //create table
            dt = ds.Tables["radiusacc"];
            // The name indexer yields null for a missing table, so "radiusacc" is created only on
            // first use of a DataSet.
            if ( dt == null )
            {
                ds.Tables.Add( "radiusacc" );
                dt = ds.Tables["radiusacc"];
            }
			
			Init_Object();
			Init_Values();
		}

		private void Init_Object()
		{
			// Post-increment from 0 numbers the fourteen entries 0 to 13 in insertion order. These
			// numbers are the case labels in the private copyMaster2Switch, so the entry order
			// fixes which fields each checkbox copies.
			int count = 0;

			masterObjects = new ArrayList(14);

			MasterObject m;
			
			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_dot1x_accounting";
			m.GuiObjectName = "cb_dot1x_accounting";
			m.DisplayText = "Radius Acc. -> IEEE802.1X accounting enable";
			m.Id = count++;
			masterObjects.Add(m);

			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_mac_based_accounting";
			m.GuiObjectName = "cb_mac_based_accounting";
			m.DisplayText = "Radius Acc. -> MAC based accounting enable"; 
			m.Id = count++;
			masterObjects.Add(m);

	 		// Servers 1 and 2 get Ids 2 and 3. Servers 3 and 4 are added at the end, so they get
	 		// Ids 12 and 13 rather than following server 2.
	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_server_ip_1";
			m.GuiObjectName = "ipAddressControl_radius_acc_server_ip_1";
			m.DisplayText = "Radius Acc. -> Server 1 IPv4 Address / IPv6 Suffix";
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_server_ip_2";
			m.GuiObjectName = "ipAddressControl_radius_acc_server_ip_2";
			m.DisplayText = "Radius Acc. -> Server 2 IPv4 Address / IPv6 Suffix"; 
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_radius_acc_port";
			m.GuiObjectName = "nb_radius_acc_port";
			m.DisplayText = "Radius Acc. -> Accounting UDP Port";
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_shared_secret";
			m.GuiObjectName = "tb_radius_acc_shared_secret";
			m.DisplayText = "Radius Acc. -> Shared secret"; 
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_request_timeout";
			m.GuiObjectName = "nb_radius_acc_request_timeout";
			m.DisplayText = "Radius Acc. -> Request timeout";
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_request_retries";
			m.GuiObjectName = "nb_radius_acc_request_retries";
			m.DisplayText = "Radius Acc. -> Request retries";
			m.Id = count++;
			masterObjects.Add(m);

			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_alive_packets";
			m.GuiObjectName = "cb_radius_acc_alive_packets";
			m.DisplayText = "Radius Acc. -> Alive packets enable";
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_alive_interval";
			m.GuiObjectName = "nb_radius_acc_alive_interval";
			m.DisplayText = "Radius Acc. -> Alive packets interval"; 
			m.Id = count++;
			masterObjects.Add(m);

			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_strip_identity";
			m.GuiObjectName = "comboBox_radius_acc_strip_identity";
			m.DisplayText = "Radius Acc. -> Strip EAP-TTLS inner indentity";
			m.Id = count++;
			masterObjects.Add(m);

			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_strip_ip_address";
			m.GuiObjectName = "comboBox_radius_acc_strip_ip_address";
			m.DisplayText = "Radius Acc. -> Strip IP address";
			m.Id = count++;
			masterObjects.Add(m);

			// Ids 12 and 13 come after the strip options because these entries are appended last.
			// Their IPv6 entries sit at indexes 2 and 3.
			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_server_ip_3";
			m.GuiObjectName = "ipAddressControl_radius_acc_server_ip_3";
			m.DisplayText = "Server 3 Address:";
			m.Id = count++;
			masterObjects.Add(m);

			m = new MasterObject();
			m.MasterCheckBoxName = "master_radius_acc_server_ip_4";
			m.GuiObjectName = "ipAddressControl_radius_acc_server_ip_4";
			m.DisplayText = "Server 4 Address:";
			m.Id = count++;
			masterObjects.Add(m);
		}

		/// <summary>
		/// An id outside 0 to 13 matches no case and copies nothing.
		/// </summary>
		private void copyMaster2Switch( int id )
		{
			switch ( id )
			{
				case 0: configFile.Cfg.cfg_Ext.dot1x_accounting = masterConfigFile.Cfg.cfg_Ext.dot1x_accounting; break;
				case 1: configFile.Cfg.cfg_Ext.mac_based_accounting = masterConfigFile.Cfg.cfg_Ext.mac_based_accounting; break;

				// Each server-address case moves the IPv4 field and the ipv6_radius_acc_servers
				// element for the same server, at index server number minus one. For example, case
				// 12 (server 3) copies index 2. Both arrays need at least four elements for cases
				// up to 13.
				case 2:	
					configFile.Cfg.cfg_Ext.radius_acc_server_ip_1 = masterConfigFile.Cfg.cfg_Ext.radius_acc_server_ip_1;
                    configFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[0] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[0];
				break;
				
				case 3:	
					configFile.Cfg.cfg_Ext.radius_acc_server_ip_2 = masterConfigFile.Cfg.cfg_Ext.radius_acc_server_ip_2;
                    configFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[1] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[1];
				break;

				case 4:	configFile.Cfg.cfg_Ext.radius_acc_port = masterConfigFile.Cfg.cfg_Ext.radius_acc_port;
					break;

				case 5:	
					configFile.Cfg.cfg_Ext.radius_acc_shared_secret = masterConfigFile.Cfg.cfg_Ext.radius_acc_shared_secret;
					break;				

				case 6:	
					configFile.Cfg.cfg_Ext.radius_acc_request_timeout = masterConfigFile.Cfg.cfg_Ext.radius_acc_request_timeout;
					break;
				
				case 7:	
					configFile.Cfg.cfg_Ext.radius_acc_request_retries = masterConfigFile.Cfg.cfg_Ext.radius_acc_request_retries;
					break;

				case 8: configFile.Cfg.cfg_Ext.radius_acc_alive_packets = masterConfigFile.Cfg.cfg_Ext.radius_acc_alive_packets; 
					break;
				
				case 9: configFile.Cfg.cfg_Ext.radius_acc_alive_interval = masterConfigFile.Cfg.cfg_Ext.radius_acc_alive_interval; 
					break;
				
				case 10: configFile.Cfg.cfg_Ext.radius_acc_strip_identity = masterConfigFile.Cfg.cfg_Ext.radius_acc_strip_identity;
					break;

				case 11: configFile.Cfg.cfg_Ext.radius_acc_strip_ip_address = masterConfigFile.Cfg.cfg_Ext.radius_acc_strip_ip_address;
					break;
				case 12: 
					configFile.Cfg.cfg_Ext.radius_acc_server_ip_3 = masterConfigFile.Cfg.cfg_Ext.radius_acc_server_ip_3;
                    configFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[2] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[2];
					break;
					
				case 13: 
					configFile.Cfg.cfg_Ext.radius_acc_server_ip_4 = masterConfigFile.Cfg.cfg_Ext.radius_acc_server_ip_4;
                    configFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[3] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_acc_servers[3];
					break;
			}
		}

        /// <summary>
        /// Configurations are stored before the loop because the private overload reads them from
        /// the fields, not from parameters. Entries with CheckedObject false are skipped.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }

}
