/*
 * Copies Zeroloss and HSR/PRP settings from a master configuration to a local one. The constructor
 * uses the "zeroless" table of the shared DataSet, adding it when absent, then builds four
 * MasterObject entries with Ids 0 to 3 before calling Init_Values. The CopyMaster2Switch override
 * maps each Id to the cfg_Ext field or fields it copies; an Id without a case copies nothing.
 */
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Configuration;

namespace RalreTra.Common.MasterConfig
{
    public sealed class ZerolosseMaster : Master
    {
        public ZerolosseMaster(ref System.Data.DataSet ds)
        {
            this.ds = ds;
            this.dt = ds.Tables["zeroless"];
            if (this.dt == null)
			{
                ds.Tables.Add("zeroless");
                this.dt = ds.Tables["zeroless"];
			}
            this.InitObject();
            Init_Values();
        }

        private void InitObject()
        {
            // Pre-increment from -1 gives the entries Ids 0, 1, 2 and 3 in the order added; the
            // case labels below follow that order.
            int i = -1;

            this.masterObjects = new System.Collections.ArrayList(4);

            MasterObject currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_zeroloss_zpacket_loss_global_enabled";
            currentMasterObject.GuiObjectName = "cb_zeroloss_zpacket_loss_global_enabled";
            currentMasterObject.DisplayText = "Zeroloss -> Zeroloss global enable";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);


            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_zeroloss_ZerolossPortSetup";
            currentMasterObject.GuiObjectName = "gridZerolossPortSetup";
            currentMasterObject.DisplayText = "Zeroloss -> Port Setup";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);


            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_hsr_prp_global_enabled";
            currentMasterObject.GuiObjectName = "cb_hsr_prp_global_enabled";
            currentMasterObject.DisplayText = "Zeroloss -> HSR / PRP Setup";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);

            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_hsr_prp_protocol_version";
            currentMasterObject.GuiObjectName = "comboBox__hsr_prp_protocol_version";
            currentMasterObject.DisplayText = "Zeroloss -> HSR / PRP Setup";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);
        }

        protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case (0):
                    this.configFile.Cfg.cfg_Ext.zpacket_loss_global_enabled = this.masterConfigFile.Cfg.cfg_Ext.zpacket_loss_global_enabled;
                    break;
                case (1):
                    // Assigns entries 1 to 19 of zpacket_loss_port_cfg one at a time. Index 0 and
                    // any index from 20 up are not touched, and both arrays need at least 20
                    // entries.
                    for (int c = 1; c < 20; c++)
                    {
                        Zpacket_loss_port_conf_t tmp_zeroloss_port_z = this.masterConfigFile.Cfg.cfg_Ext.zpacket_loss_port_cfg[c];
                        this.configFile.Cfg.cfg_Ext.zpacket_loss_port_cfg[c] = tmp_zeroloss_port_z;
                    }
                    break;
                case (2):
                    // Ids 2 and 3 copy the HSR/PRP global mode and the protocol separately, so
                    // either one can be applied without the other.
                    this.configFile.Cfg.cfg_Ext.hsr_prp_global_mode = this.masterConfigFile.Cfg.cfg_Ext.hsr_prp_global_mode;
                    break;
                case (3):
                    this.configFile.Cfg.cfg_Ext.hsr_prp_protocol = this.masterConfigFile.Cfg.cfg_Ext.hsr_prp_protocol;
                    break;
            }
        }

    }
}
