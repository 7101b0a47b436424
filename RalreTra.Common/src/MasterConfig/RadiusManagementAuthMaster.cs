/*
 * Lists the RADIUS management-authentication settings that can be copied from a master
 * configuration to a switch configuration. The constructor binds to the "radiusmanagementauth"
 * table of the shared DataSet, adding it when absent, then builds nine MasterObject entries with
 * Ids 0 to 8 and calls the inherited Init_Values. Copying goes through the protected
 * CopyMaster2Switch override, which maps an Id to one field, or to an IPv4 field plus the matching
 * ipv6_radius_mgmt_auth_servers slot. It reads masterConfigFile and configFile from inherited
 * fields.
 */
using System.Collections;
using System.Data;
using RalreTra.Controller.IO;
using RalreTra.Controller;
using RalreTra.Common;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// Because the class is sealed, no subclass can change the mapping from entry Id to copied
    /// field. The Id assigned in Init_Object and the case number in CopyMaster2Switch must stay in
    /// step.
    /// </summary>
    public sealed class RadiusManagementAuthMaster : Master
    {
        /// <summary>
        /// Changes the passed DataSet in place: a missing table is added by name and fetched back,
        /// so dt is the instance held by ds.
        /// </summary>
        public RadiusManagementAuthMaster(ref DataSet ds)
        {
            this.ds = ds;

            dt = ds.Tables["radiusmanagementauth"];
            if (dt == null)
            {
                ds.Tables.Add("radiusmanagementauth");
                dt = ds.Tables["radiusmanagementauth"];
            }

            // Init_Object fills masterObjects before the inherited Init_Values is called.
            Init_Object();
            Init_Values();
        }

        private void Init_Object()
        {
            // Starts at -1 because each entry uses counter += 1, which increments first and yields
            // the new value. The first entry therefore gets Id 0 and the ninth gets 8.
            int counter = -1;
            masterObjects = new ArrayList(11);

            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_mode";
            mo.GuiObjectName = "comboBox_radius_mgmt_auth_mode";
            mo.DisplayText = "RADIUS Management Auth. -> Management  Auth. Mode";

            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_server_ip_1";
            mo.GuiObjectName = "ipAddressControl_radius_mgmt_auth_server_ip_1";
            mo.DisplayText = "RADIUS Management Auth. -> Server 1 IPv4 Address / IPv6 Suffix";

            // Id 1. Case 1 copies server 1's IPv4 field together with slot 0 of
            // ipv6_radius_mgmt_auth_servers.
            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_server_ip_2";
            mo.GuiObjectName = "nb_radius_mgmt_auth_port";

            mo.DisplayText = "RADIUS Management Auth. -> Server 2 IPv4 Address / IPv6 Suffix";

            // Id 2 selects case 2, which copies server 2's addresses. The next entry, Id 3,
            // selects the authentication port in case 3.
            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_port";
            mo.GuiObjectName = "ipAddressControl_radius_mgmt_auth_server_ip_2";

            mo.DisplayText = "RADIUS Management Auth. -> Authentication UDP Port";

            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_shared_secret";
            mo.GuiObjectName = "tb_radius_mgmt_auth_shared_secret";

            mo.DisplayText = "RADIUS Management Auth. -> Shared secret";

            // Id 4 maps to the shared secret, Id 5 to the request timeout and Id 6 to the request
            // retries.
            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_request_timeout";
            mo.GuiObjectName = "label_radius_mgmt_auth_request_timeout";

            mo.DisplayText = "RADIUS Management Auth. -> Request timeout";

            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_request_retries";
            mo.GuiObjectName = "nb_radius_mgmt_auth_request_retries";

            mo.DisplayText = "RADIUS Management Auth. -> Request retries";

            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_server_ip_3";
            mo.GuiObjectName = "ipAddressControl_radius_mgmt_auth_server_ip_3";
            mo.DisplayText = "Server 3 Address:";

            // Servers 3 and 4 come last with Ids 7 and 8, and their cases copy IPv6 slots 2 and 3.
            mo.Id = counter += 1;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_mgmt_auth_server_ip_4";
            mo.GuiObjectName = "ipAddressControl_radius_mgmt_auth_server_ip_4";
            mo.DisplayText = "Server 4 Address:";

            mo.Id = counter += 1;
            masterObjects.Add(mo);
        }

        /// <summary>
        /// Copies one field from masterConfigFile to configFile, chosen by Id. As an override of
        /// the base class member, the Ids it handles must match those assigned in Init_Object. Ids
        /// outside 0 to 8 reach the default case and copy nothing.
        /// </summary>
        protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_mode = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_mode;
                    break;
                case 1:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_1 = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_1;
                    // Each server case pairs the IPv4 field with the same server's IPv6 slot, at
                    // the index one below the server number, so both address forms move together.
                    configFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[0] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[0];
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_2 = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_2;
                    configFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[1] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[1];
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_port = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_port;
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_shared_secret = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_shared_secret;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_request_timeout = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_request_timeout;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_request_retries = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_request_retries;
                    break;
                case 7:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_3 = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_3;
                    configFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[2] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[2];
                    break;
                case 8:
                    configFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_4 = masterConfigFile.Cfg.cfg_Ext.radius_mgmt_auth_server_ip_4;
                    configFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[3] = masterConfigFile.Cfg.cfg_Ext.ipv6_radius_mgmt_auth_servers[3];
                    break;
                default:
                    break;
            }
        }
    }
}
