/*
 * Lists the three ACL settings that can be copied from a master configuration to a switch
 * configuration, and copies each one on request. The constructor binds to the dataset's "acl"
 * table, adding it when absent, and builds the setting list before calling Init_Values. Each
 * setting's Id is its position in the list, and CopyMaster2Switch switches on that Id, so list
 * order and case numbers must stay in step.
 */
using System;
using System.Collections;
using System.Data;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;

namespace RalreTra.Common.MasterConfig
{
    public class ACL_Master : Master
    {
        public ACL_Master(ref DataSet ds)
        {
            this.ds = ds;

            // The table is looked up by name; when it is missing, an empty "acl" table is added to
            // the caller's dataset itself.
            dt = ds.Tables["acl"];

            if (dt == null)
            {
                ds.Tables.Add("acl");
                dt = ds.Tables["acl"];
            }

            // InitObject runs first, so masterObjects is filled by the time Init_Values is called.
            InitObject();
            Init_Values();
        }

        private void InitObject()
        {
            int id = -1;
        
            masterObjects = new ArrayList(3);

            MasterObject currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_acl_cmdText";
            currentObject.GuiObjectName = "tb_acl_cmdText";
            currentObject.DisplayText = "Security -> ACL";
            // Pre-incrementing from -1 gives ids 0, 1 and 2 in insertion order.
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_acl_EnableStatic";
            currentObject.GuiObjectName = "chk_Enable_Static";
            currentObject.DisplayText = "Security -> ACL Static";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_acl_EnableDynamic";
            currentObject.GuiObjectName = "chk_Enable_Dynamic";
            currentObject.DisplayText = "Security -> ACL Dynamic";
            currentObject.Id = ++id;
            masterObjects.Add(currentObject);
        }

        override protected void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext_2.ACL_Region = masterConfigFile.Cfg.cfg_Ext_2.ACL_Region;
                    break;
                case 1:
                    // The master's static-disable bit is the condition passed to
                    // SetBitInValueByCondition, which is given the switch's acl_mode and that same
                    // bit.
                    configFile.Cfg.cfg_Ext_2.acl_mode = Controller.Utils.Converter.SetBitInValueByCondition(Controller.Utils.Checks.IsInBit(masterConfigFile.Cfg.cfg_Ext_2.acl_mode, (uint)acl_mode_bit.ACL_MODE_DISABLE_STATIC), configFile.Cfg.cfg_Ext_2.acl_mode, (uint)acl_mode_bit.ACL_MODE_DISABLE_STATIC);
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext_2.acl_mode = Controller.Utils.Converter.SetBitInValueByCondition(Controller.Utils.Checks.IsInBit(masterConfigFile.Cfg.cfg_Ext_2.acl_mode, (uint)acl_mode_bit.ACL_MODE_DISABLE_DYNAMIC), configFile.Cfg.cfg_Ext_2.acl_mode, (uint)acl_mode_bit.ACL_MODE_DISABLE_DYNAMIC);
                    break;
                // Any id other than 0, 1 or 2 copies nothing.
                default:
                    break;
            }
        }
    }
}
