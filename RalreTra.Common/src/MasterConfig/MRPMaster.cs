/*
 * Records which MRP settings are selected for master copying, and copies each selected one from a
 * master configuration into a switch configuration. The constructor binds the shared DataSet and
 * reuses or creates its "mrp" table. It then builds the selectable entries and calls the base
 * Init_Values. Each entry's Id is the case number CopyMaster2Switch handles, so the order of the
 * entries and the switch cases must stay in step.
 */
using System.Data;

namespace RalreTra.Common.MasterConfig
{
	public sealed class MRPMaster : Master
	{
        /// <summary>
        /// The DataSet is shared with the caller, and this instance keeps a reference to it in ds.
        /// </summary>
        public MRPMaster( ref DataSet ds )
		{
            this.ds = ds;
            //create table
            dt = ds.Tables["mrp"];
            // The DataTableCollection name indexer returns null when no table has that name. So
            // the first construction on a DataSet adds "mrp", and later constructions on the same
            // DataSet reuse that table.
            if ( dt == null )
            {
                ds.Tables.Add( "mrp" );
                dt = ds.Tables["mrp"];
            }
			
			// Init_Object runs first, so masterObjects is already filled when the base-class
			// Init_Values is called.
			Init_Object();
			Init_Values();
		}

 		private void Init_Object()
		{
			// count starts at -1 and is pre-incremented, so the five entries get Ids 0 to 4 in the
			// order they are added.
			int count = -1;


			masterObjects = new System.Collections.ArrayList(5);

			MasterObject m;
			
			m = new MasterObject();
			m.MasterCheckBoxName = "master_mrp_global_enabled";
			m.GuiObjectName = "cb_mrp_global_enabled";
			m.DisplayText = "MRP -> MRP global enable";
			m.Id = ++count;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_mrp_max_recovery_time";
			m.GuiObjectName = "comboBox_mrp_max_recovery_time";
			m.DisplayText = "MRP -> MRP Max. Recovery Time";
			m.Id = ++count;
			masterObjects.Add(m);

	 		// This third entry gets Id 2; case 2 copies three fields (admin role, ring port, VLAN
	 		// id) for this one grid.
	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_mrp_configtable";
			m.GuiObjectName = "gridMrpConfigTable";
			m.DisplayText = "MRP -> Media Ring Redundany - Instance Setup";
			m.Id = ++count;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_mode_selection";
			m.GuiObjectName = "comboBox_MRP_STP_Coupling_Mode";
			m.DisplayText = "MRP -> Media Ring Redundancy – MRP to Spanning Tree network coupling";
			m.Id = ++count;
			masterObjects.Add(m);

	 		// This entry shares its display text with the previous one but has its own Id 4, so
	 		// coupling mode and coupling port are selected and copied separately.
	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_port_selection";
			m.GuiObjectName = "comboBox_Port_Selection";
			m.DisplayText = "MRP -> Media Ring Redundancy – MRP to Spanning Tree network coupling";
			m.Id = ++count;
			masterObjects.Add(m);
		}

		/// <summary>
		/// id is a MasterObject Id; a value outside 0 to 4 matches no case and leaves the switch
		/// configuration unchanged.
		/// </summary>
		protected override void CopyMaster2Switch( int id )
		{
			switch ( id )
			{
				//copy cb_mrp_global_enabled masterConfigFile.Cfg.cfg_Ext.mrp_global_enabled --> configFile.Cfg.cfg_Ext.mrp_global_enabled 
				case 0:	
					configFile.Cfg.cfg_Ext.mrp_global_enabled = masterConfigFile.Cfg.cfg_Ext.mrp_global_enabled;
					break;
				
				//copy comboBox_mrp_max_recovery_time masterConfigFile.Cfg.cfg_Ext.mrp_max_recovery_time --> configFile.Cfg.cfg_Ext.mrp_max_recovery_time 
				case 1:	
					configFile.Cfg.cfg_Ext.mrp_max_recovery_time = masterConfigFile.Cfg.cfg_Ext.mrp_max_recovery_time;
					break;
				
				//copy gridMrpConfigTable masterConfigFile.Cfg.cfg_Ext.mrp_domain_admin_role --> configFile.Cfg.cfg_Ext.mrp_domain_admin_role 
				//copy gridMrpConfigTable masterConfigFile.Cfg.cfg_Ext.mrp_ring_port --> configFile.Cfg.cfg_Ext.mrp_ring_port 
				//copy gridMrpConfigTable masterConfigFile.Cfg.cfg_Ext.mrp_vlan_id --> configFile.Cfg.cfg_Ext.mrp_vlan_id 
				case 2:	
					configFile.Cfg.cfg_Ext.mrp_domain_admin_role = masterConfigFile.Cfg.cfg_Ext.mrp_domain_admin_role;
					configFile.Cfg.cfg_Ext.mrp_ring_port = masterConfigFile.Cfg.cfg_Ext.mrp_ring_port;
					configFile.Cfg.cfg_Ext.mrp_vlan_id = masterConfigFile.Cfg.cfg_Ext.mrp_vlan_id;
					break;
				
				//copy comboBox_MRP_STP_Coupling_Mode masterConfigFile.Cfg.cfg_Ext.mrp_to_stp_coupling_mode --> configFile.Cfg.cfg_Ext.mrp_to_stp_coupling_mode 
				case 3:	
					configFile.Cfg.cfg_Ext.mrp_to_stp_coupling_mode = masterConfigFile.Cfg.cfg_Ext.mrp_to_stp_coupling_mode;
					break;
				
				//copy comboBox_Port_Selection masterConfigFile.Cfg.cfg_Ext.mrp_to_stp_coupling_port --> configFile.Cfg.cfg_Ext.mrp_to_stp_coupling_port 
				case 4:	
					configFile.Cfg.cfg_Ext.mrp_to_stp_coupling_port = masterConfigFile.Cfg.cfg_Ext.mrp_to_stp_coupling_port;
					break;
			}
		}
	}

}
