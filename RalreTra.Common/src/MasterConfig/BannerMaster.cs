/*
 * Handles the banner section of a master configuration: binds to or creates the "banner" table in
 * the shared DataSet, registers two copyable entries and loads stored values, then copies the
 * banner lines from the master ConfigFile to the switch ConfigFile when entry Id 0 is chosen.
 */
using System.Collections;
using System.Data;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// This Class Handles the Loading and Saving of  Master Files
    /// </summary>
    public sealed class BannerMaster : Master
    {
        #region  Constructor

        public BannerMaster(ref DataSet ds)
            : base()
        {
            this.ds = ds;
            dt = ds.Tables["banner"];
            if (dt == null)
            {
                ds.Tables.Add("banner");
                dt = ds.Tables["banner"];
            }

            InitObject();
            Init_Values();
        }


        #endregion

        private void InitObject()
        {
            // Starting at -1 with ++i gives the Ids 0 and 1.
            int i = -1;
            masterObjects = new ArrayList(2); // ANZAHL;

            var m = new MasterObject
            {
                MasterCheckBoxName = "master_banner",
                GuiObjectName = "groupBox_Banner",
                DisplayText = "Reboot -> Reboot",
                Id = ++i
            };
            masterObjects.Add(m);

            m = new MasterObject
                    {
                        MasterCheckBoxName = "master_banner_lines",
                        GuiObjectName = "groupBox_Banner",
                        DisplayText = "Reboot -> Reboot",
                        Id = ++i
                    };
            masterObjects.Add(m);
        }



        /// <summary>
        /// Override of the Master hook that maps an entry Id to fields; Id 0 copies the whole
        /// banner text.
        /// </summary>
        protected override void CopyMaster2Switch(int id)
        {
            if (id == 0)
            {
                // Copies banner_line entries 0 to 11 one by one.
                for (int y = 0; y < 12; y++)
                {
                    configFile.Cfg.cfg_Ext.banner_line[y] = masterConfigFile.Cfg.cfg_Ext.banner_line[y];
                }
            }
        }
    }
}
