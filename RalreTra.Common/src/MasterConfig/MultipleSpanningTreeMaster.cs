/*
 * Records which MSTP identity and instance settings are selected for master copying, and copies
 * each selected one from a master configuration into a switch configuration. The constructor
 * reuses or creates the "mstp" table in the shared DataSet and builds three entries. It then calls
 * the base Init_Values. Entry Ids must match the cases in CopyMaster2Switch.
 */
using System.Data;

namespace RalreTra.Common.MasterConfig
{
	public sealed class MultipleSpanningTreeMaster : Master
	{
		public MultipleSpanningTreeMaster( ref DataSet ds )
		{
			this.ds = ds;
			//create table
			dt = ds.Tables["mstp"];
			// A missing "mstp" table makes the name indexer return null, so the table is added
			// once and reused by later instances on the same DataSet.
			if ( dt == null )
			{
				ds.Tables.Add( "mstp" );
				dt = ds.Tables["mstp"];
			}
			
 			InitObject();
			Init_Values();
		}

 		private void InitObject()
		{
			// Pre-incrementing from -1 gives the name, revision and table entries Ids 0, 1 and 2.
			int count = -1;


			masterObjects = new System.Collections.ArrayList(2);
			MasterObject m;
			
			
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_mstp_mstp_id_name";
			m.GuiObjectName = "tb_mstp_id_name";
            m.DisplayText = "MSTP ID+Instance Setup -> MSTP Name";

			m.Id = ++count;
			masterObjects.Add(m);
			
		
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_mstp_mstp_id_revision";
			m.GuiObjectName = "nb_mstp_id_revision";
            m.DisplayText = "MSTP ID+Instance Setup -> MSTP Revision";

			m.Id = ++count;
			masterObjects.Add(m);
			
		
 			// Selecting this one grid entry copies four fields together in case 2: the table plus
 			// instance id, priority and id offset.
 			m = new MasterObject();
			m.MasterCheckBoxName = "master_mstp_mstp_config_table";
			m.GuiObjectName = "gridMstpConfigTable";
			m.DisplayText = "MSTP ID+Instance Setup -> MSTP Instance Setup Table";

			m.Id = ++count;
			masterObjects.Add(m);
			
		}

		/// <summary>
		/// An id with no matching case copies nothing.
		/// </summary>
		protected override void CopyMaster2Switch( int id )
		{
			switch ( id )
			{
				//copy tb_mstp_id_name masterConfigFile.Cfg.cfg_Ext.mstp_id_name --> configFile.Cfg.cfg_Ext.mstp_id_name 
				case 0:	
					configFile.Cfg.cfg_Ext.mstp_id_name = masterConfigFile.Cfg.cfg_Ext.mstp_id_name;
					break;

				//copy nb_mstp_id_revision masterConfigFile.Cfg.cfg_Ext.mstp_id_revision --> configFile.Cfg.cfg_Ext.mstp_id_revision 
				case 1:	
					configFile.Cfg.cfg_Ext.mstp_id_revision = masterConfigFile.Cfg.cfg_Ext.mstp_id_revision;
					break;

				//copy gridMstpConfigTable masterConfigFile.Cfg.cfg_Ext.mstp_config_table --> configFile.Cfg.cfg_Ext.mstp_config_table 
				//copy gridMstpConfigTable masterConfigFile.Cfg.cfg_Ext.mstp_instance_id --> configFile.Cfg.cfg_Ext.mstp_instance_id 
				//copy gridMstpConfigTable masterConfigFile.Cfg.cfg_Ext.mstp_instance_priority --> configFile.Cfg.cfg_Ext.mstp_instance_priority 
				//copy gridMstpConfigTable masterConfigFile.Cfg.cfg_Ext.mstp_instance_id_offset --> configFile.Cfg.cfg_Ext.mstp_instance_id_offset 
				case 2:	
					configFile.Cfg.cfg_Ext.mstp_config_table = masterConfigFile.Cfg.cfg_Ext.mstp_config_table;
					configFile.Cfg.cfg_Ext.mstp_instance_id = masterConfigFile.Cfg.cfg_Ext.mstp_instance_id;
					configFile.Cfg.cfg_Ext.mstp_instance_priority = masterConfigFile.Cfg.cfg_Ext.mstp_instance_priority;
					configFile.Cfg.cfg_Ext.mstp_instance_id_offset = masterConfigFile.Cfg.cfg_Ext.mstp_instance_id_offset;
					break;
			}
		}
	}

}
