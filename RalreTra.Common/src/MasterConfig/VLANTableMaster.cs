namespace RalreTra.Common.MasterConfig
{
    using System.Collections;
    using System.Data;

    using RalreTra.Controller.Configuration;
    using RalreTra.Controller.IO;
    using RalreTra.Controller.Utils;


    /// <summary>
    /// Holds the VLAN table, table mode, tagging ethertype and Fabric Attach key, at Ids 0 to 3.
    /// </summary>
    public sealed class VLANTableMaster : Master
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds"></param>
        public VLANTableMaster(ref DataSet ds)
        {
            // The caller's DataSet is kept, so a table added below becomes part of that shared
            // DataSet.
            this.ds = ds;
            // set dt to the node type "vlantable"
            this.dt = ds.Tables["vlantable"];
            // A DataSet without the table gets an empty one, so dt is never null for the base
            // class.
            if (null == this.dt)
            {
                ds.Tables.Add("vlantable");
                this.dt = ds.Tables["vlantable"];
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
        /// all controls of VLANTable must to stored in the list this.masterObjects
        /// including the checkbox name, gui object name, display text
        /// </summary>
        private void InitObject()
        {
            int id = -1;
            // The capacity is 3 but four entries are added. The ArrayList grows on the fourth Add.
            this.masterObjects = new ArrayList(3);
            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlantable_table";
            mo.GuiObjectName = "gridVLANTable";
            mo.DisplayText = "VLAN-Table -> Table";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlantable_table_VLAN_Table_Mode";
            mo.GuiObjectName = "comboBox_VLAN_Table_Mode";
            mo.DisplayText = "VLAN-Table -> Table Mode";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlantable_Tagging_Ethertype";
            mo.GuiObjectName = "comboBox_VLAN_Ethertype";
            mo.DisplayText = "VLAN-Table -> Tagging Ethertype";
            mo.Id = ++id;
            this.masterObjects.Add(mo);
            mo = new MasterObject();
			mo.MasterCheckBoxName = "master_vlantable_table_Fabric_Attach_Key";
			mo.GuiObjectName = "tb_Fabric_Attach_authentication_key";
			mo.DisplayText = "VLAN-Table -> Fabric Attach Authentication Key";
			mo.Id = ++id;
			this.masterObjects.Add(mo);
        }
        /// <summary>
        /// copyMaster2Switch
        /// </summary>
        /// <param name="id"></param>
        private void copyMaster2Switch(int id)
        {

            switch (id)
            {
                case 0:
                    // The basic table copies 16 description and ID entries. Both arrays must hold
                    // at least 16 elements.
                    for (int index = 0; index < 16; index++)
                    {
                        // copy configfile from master to new one
                        VLAN_ID_Descr_t temp = masterConfigFile.Cfg.cfg_Ext.VLAN_Table_Descr[index];
                        configFile.Cfg.cfg_Ext.VLAN_Table_Descr[index] = temp;
                        configFile.Cfg.cfg_All.VLAN_Table.VLAN_ID[index] = masterConfigFile.Cfg.cfg_All.VLAN_Table.VLAN_ID[index];
                    }

                    // copy configfile from master to new one
                    for (int index = 0; index < 64; index++)
                    {
                        VLAN_ID_Descr_Enhanced_t temp = masterConfigFile.Cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[index];
                        configFile.Cfg.cfg_Ext.VLAN_Table_Enhanced_Descr[index] = temp;
                        configFile.Cfg.cfg_Ext.VLAN_Table_Enhanced_ID[index] = masterConfigFile.Cfg.cfg_Ext.VLAN_Table_Enhanced_ID[index];
                        configFile.Cfg.cfg_Ext.vlan_priority_override[index] = masterConfigFile.Cfg.cfg_Ext.vlan_priority_override[index];
                    }
					// The 256-entry table is copied only when the target reports capability bit
					// 512 in Global_Cap_11 and both configurations have the array. Otherwise it
					// stays as it was.
					if (Checks.IsInBit((uint)configFile.Cfg.cfg_Cap.Global_Cap_11, 512u) && masterConfigFile.Cfg.cfg_Ext_2.VLAN_256_Descr != null && configFile.Cfg.cfg_Ext_2.VLAN_256_Descr != null)
					{
					    // copy configfile from master to new one
					    for (int index = 0; index < 256; index++)
					    {
					        VLAN_256_ID_Descr_t temp = masterConfigFile.Cfg.cfg_Ext_2.VLAN_256_Descr[index];
					        configFile.Cfg.cfg_Ext_2.VLAN_256_Descr[index] = temp;
					        configFile.Cfg.cfg_Ext_2.VLAN_256_ID[index] = masterConfigFile.Cfg.cfg_Ext_2.VLAN_256_ID[index];
					        configFile.Cfg.cfg_Ext_2.vlan_256_priority_override[index] = masterConfigFile.Cfg.cfg_Ext_2.vlan_256_priority_override[index];
					        configFile.Cfg.cfg_Ext_2.VLAN_256_port_members[index] = masterConfigFile.Cfg.cfg_Ext_2.VLAN_256_port_members[index];
					        configFile.Cfg.cfg_Ext_2.VLAN_256_port_untagged[index] = masterConfigFile.Cfg.cfg_Ext_2.VLAN_256_port_untagged[index];
					        // The I-SID is copied only when the target also reports bit 32 in
					        // Global_Cap_4. Both capability checks test the target, not the
					        // master.
					        if (Checks.IsInBit((uint)configFile.Cfg.cfg_Cap.Global_Cap_4, 32u))
					        {
					            configFile.Cfg.cfg_Ext_2.vlan_256_isid[index] = masterConfigFile.Cfg.cfg_Ext_2.vlan_256_isid[index];
					        }
					    }
					}
                    break;
                case 1:
                    configFile.Cfg.cfg_Ext.VLAN_Table_Mode = masterConfigFile.Cfg.cfg_Ext.VLAN_Table_Mode;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.Tagging_Ethertype = masterConfigFile.Cfg.cfg_Ext.Tagging_Ethertype;
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.VlanAvayaFaAuthKey = masterConfigFile.Cfg.cfg_Ext.VlanAvayaFaAuthKey;
                    break;
            }
        }
        /// <summary>
        /// copyMaster2Switch
        /// </summary>
        /// <param name="masterConfigFile"></param>
        /// <param name="configFile"></param>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile,
            ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // Entries are copied in list order. Each checked entry overwrites only its own fields.
            for (int i = 0; i < this.masterObjects.Count; i++)
            {
                if (((MasterObject)(masterObjects[i])).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)(masterObjects[i])).Id);
                }
            }
        }
    }
}
