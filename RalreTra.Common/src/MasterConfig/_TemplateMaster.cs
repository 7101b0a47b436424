/*
 * Pattern for a master editor. It uses the "_template" table of the shared DataSet, adds it when
 * absent, and registers one MasterObject with Id 0. Its CopyMaster2Switch override has no cases,
 * so nothing is copied for any Id.
 */
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;

namespace RalreTra.Common.MasterConfig
{
    public sealed class _TemplateMaster : Master
    { 

        public _TemplateMaster(ref System.Data.DataSet ds)
        {
            this.ds = ds;
            this.dt = ds.Tables["_template"];
            if (this.dt == null)
            {
                ds.Tables.Add("_template");
                this.dt = ds.Tables["_template"];
            }
            InitObject();
            Init_Values();
        }

        private void InitObject()
        {
            int i = -1;

            this.masterObjects = new System.Collections.ArrayList(9);

            MasterObject currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_agent_Reboot_After_Config_Upload";
            currentMasterObject.GuiObjectName = "cb_Reboot_After_Config_Upload";
            currentMasterObject.DisplayText = "Agent -> Reboot";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);
        }


        /// <summary>
        /// Empty body: an editor built from this pattern needs one case here for each Id assigned
        /// in InitObject.
        /// </summary>
        protected override void CopyMaster2Switch(int id)
        {
        }

    }
}
