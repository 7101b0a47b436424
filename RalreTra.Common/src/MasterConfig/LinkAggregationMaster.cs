/*
 * Registers three link aggregation checkboxes with Ids 0 to 2 against the "linkagg" table of the
 * shared DataSet, creating the table if needed. For each checked box, it copies the matching
 * settings from a master configuration to a device configuration.
 */
using RalreTra.Controller.IO;
using System.Data;

namespace RalreTra.Common.MasterConfig
{
    public sealed class LinkAggregationMaster : Master
    {
        public LinkAggregationMaster(ref DataSet ds)
        {
            this.ds = ds;

            dt = ds.Tables["linkagg"];
            if (dt == null)
            {
                ds.Tables.Add("linkagg");
                dt = ds.Tables["linkagg"];
            }

            InitObject();
            Init_Values();
        }

        private void InitObject()
        {
            int id = -1;
            // Ids 0, 1 and 2 follow the order added and match the cases in CopyMaster2Switch.
            this.masterObjects = new System.Collections.ArrayList(3);
            //
            MasterObject masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_LAG_Global";
            masterObject.GuiObjectName = "checkBox_Global_Mode";
            masterObject.DisplayText = "Link Aggregation -> LAG global Setup";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_LAG_Instances";
            masterObject.GuiObjectName = "gridLinkAggregation";
            masterObject.DisplayText = "Link Aggregation -> LAG  Setup";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);

            masterObject = new MasterObject();
            masterObject.MasterCheckBoxName = "master_LAG_Timeout";
            masterObject.GuiObjectName = "comboBox_Link_Link_Aggr_Timeout";
            masterObject.DisplayText = "Link Aggregation -> LAG Timeout";
            masterObject.Id = ++id;
            this.masterObjects.Add(masterObject);
        }
        protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.LINK_AGGR_u8GlobalMode = masterConfigFile.Cfg.cfg_Ext.LINK_AGGR_u8GlobalMode;
                    break;
                // The single "LAG Setup" checkbox covers member ports, descriptions and per-LAG
                // mode, so the three always move together.
                case 1:
                    configFile.Cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts = masterConfigFile.Cfg.cfg_Ext.LINK_AGGR_au8LagMemberPorts;
                    configFile.Cfg.cfg_Ext.LINK_AGGR_stLagDescr_t = masterConfigFile.Cfg.cfg_Ext.LINK_AGGR_stLagDescr_t;
                    configFile.Cfg.cfg_Ext.LINK_AGGR_u8LagMode = masterConfigFile.Cfg.cfg_Ext.LINK_AGGR_u8LagMode;
                    break;
                case 2:
                    // The timeout lives in the cfg_Ext_2 block, unlike the other two settings,
                    // which are in cfg_Ext.
                    configFile.Cfg.cfg_Ext_2.LINK_AGGR_timeout = masterConfigFile.Cfg.cfg_Ext_2.LINK_AGGR_timeout;
                    break;
                // Any other Id is ignored and changes nothing.
                default:
                    break;
            }
        }
    }
}
