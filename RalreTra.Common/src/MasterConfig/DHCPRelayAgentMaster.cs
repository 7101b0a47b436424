/*
 * Handles the DHCP relay and snooping section of a master configuration. The constructor binds to
 * or creates the "dhcp_relay" table of the shared DataSet, builds seven copyable entries with Ids
 * 0 to 6, then loads stored values through Init_Values. CopyMaster2Switch overrides the Master
 * hook and copies the field group of one Id from masterConfigFile to configFile, so each entry's
 * Id must match its case number.
 */
using System.Collections;
using System.Data;
using RalreTra.Controller;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// This Class Handles the Loading and Saving of  Master Files
    /// </summary>
    public sealed class DHCPRelayAgentMaster : Master
    {
        #region  Constructor

        /// <summary>
        /// Adds an empty "dhcp_relay" table when none exists, so dt is set before Init_Values runs.
        /// </summary>
        public DHCPRelayAgentMaster(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["dhcp_relay"];
            if (dt == null)
            {
                ds.Tables.Add("dhcp_relay");
                dt = ds.Tables["dhcp_relay"];
            }
            Init_Object();
            Init_Values();
        }

        #endregion

        private void Init_Object()
        {
            // Starting at -1 with ++i numbers the entries 0, 1, 2 and so on; the order of the
            // blocks below fixes which switch case each checkbox triggers, so reordering them
            // changes what is copied.
            int i = -1;

            // The initial capacity matches the seven entries added below.
            masterObjects = new ArrayList(7); // ANZAHL;

            #region  master_dhcp_relay_global_enabled

            var m = new MasterObject
            {
                MasterCheckBoxName = "master_dhcp_relay_global_enabled",
                GuiObjectName = "cb_dhcp_relay_global_enabled",
                DisplayText = "DHCP Relay Agent -> Global Setup -> DHCP Relay Agent global enable",
                Id = ++i
            };
            masterObjects.Add(m);

            #endregion

            #region  master_dhcp_relay_remote_id

            m = new MasterObject
            {
                MasterCheckBoxName = "master_dhcp_relay_remote_id",
                GuiObjectName = "cb_dhcp_relay_remote_id_no",
                DisplayText = "DHCP Relay Agent -> Global Setup -> Remote ID",
                Id = ++i
            };
            masterObjects.Add(m);

            #endregion

            #region  master_dhcp_relay_circuit_id

            m = new MasterObject
            {
                MasterCheckBoxName = "master_dhcp_relay_circuit_id",
                GuiObjectName = "cb_dhcp_relay_circuit_id_no",
                DisplayText = "DHCP Relay Agent -> Global Setup -> Circuit ID",
                Id = ++i
            };
            masterObjects.Add(m);

            #endregion

            #region  master_mstp_mstp_config_table

            // Id 3 covers the port setup grid and is handled by the loop in case 3.
            m = new MasterObject
            {
                MasterCheckBoxName = "master_mstp_mstp_config_table",
                GuiObjectName = "gridDhcpRelayPortTable",
                DisplayText = "DHCP Relay Agent -> Port Setup",
                Id = ++i
            };
            masterObjects.Add(m);

            #endregion

            #region  master_dhcp_relay_filter

            m = new MasterObject
            {
                MasterCheckBoxName = "master_dhcp_relay_filter",
                GuiObjectName = "cb_dhcp_relay_filter",
                DisplayText = "DHCP Relay Agent -> Filter original Client DHCP request",
                Id = ++i
            };
            masterObjects.Add(m);

            #endregion

            #region  master_dhcp_snooping

            m = new MasterObject
            {
                MasterCheckBoxName = "master_dhcp_snooping",
                GuiObjectName = "cb_dhcp_snooping",
                DisplayText = "DHCP Relay Agent -> DHCP SNooping",
                Id = ++i
            };
            masterObjects.Add(m);

			#endregion

			#region  master_dhcp_snooping re-enable

			// Id 6 copies a value held in cfg_Ext_2 rather than cfg_Ext.
			m = new MasterObject
			{
				MasterCheckBoxName = "master_dhcp_snoop_re_enable_time",
				GuiObjectName = "nb_DCHP_Reenable_seconds",
				DisplayText = "DHCP Relay Agent -> DHCP Snooping Re-enable time ",
				Id = ++i
			};
			masterObjects.Add(m);

			#endregion

		}

		/// <summary>
		/// masterConfigFile and configFile must both be set before this runs; an Id outside 0 to 6
		/// matches no case and changes nothing.
		/// </summary>
		protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.dhcp_relay_global_enabled = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_global_enabled;
                    break;
                case 1:
                    // Remote ID and circuit ID each have a user addon value that is copied with
                    // them under the same checkbox.
                    configFile.Cfg.cfg_Ext.dhcp_relay_remote_id = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_remote_id;
                    configFile.Cfg.cfg_Ext.dhcp_relay_remote_id_user_addon = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_remote_id_user_addon;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.dhcp_relay_circuit_id = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_circuit_id;
                    configFile.Cfg.cfg_Ext.dhcp_relay_circuit_id_user_addon = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_circuit_id_user_addon;
                    break;
                case 3:
                    // Copies dhcp_relay_port_cfg entries at indexes 1 through 19 element by
                    // element.
                    for (int i = 1; i < 20; i++)
                    {
                        configFile.Cfg.cfg_Ext.dhcp_relay_port_cfg[i] = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_port_cfg[i];
                    }

                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.dhcp_relay_filter = masterConfigFile.Cfg.cfg_Ext.dhcp_relay_filter;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.dhcp_snooping_global_enabled = masterConfigFile.Cfg.cfg_Ext.dhcp_snooping_global_enabled;
                    break;
			   case 6:
				   configFile.Cfg.cfg_Ext_2.dhcp_snoop_re_enable_time = masterConfigFile.Cfg.cfg_Ext_2.dhcp_snoop_re_enable_time;
				   break;
		   }
        }
    }
}
