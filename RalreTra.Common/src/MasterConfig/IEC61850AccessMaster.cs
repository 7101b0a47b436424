namespace RalreTra.Common.MasterConfig
{
    using System.Collections;
    using RalreTra.Controller.IO;
    using System.Data;
    /// <summary>
    ///  The class IEC61850AccessMaster defines the objects, which will  be individual of each Switch configuration.
    ///  This class is derived from the class Master.
    /// </summary>
    public sealed class IEC61850AccessMaster : Master
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IEC61850AccessMaster"/> class.
        /// </summary>
        /// <param name="ds">Data Set of variables</param>
        public IEC61850AccessMaster(ref DataSet ds)
        {
            // Gets or creates the "iec61850access" table in the shared DataSet before the single
            // access mode entry is built.
            this.ds = ds;
            this.dt = ds.Tables["iec61850access"];
            if (this.dt == null)
            {
                ds.Tables.Add("iec61850access");
                this.dt = ds.Tables["iec61850access"];
            }

            this.InitObject(); // initialize all objects to be used in this class
            this.Init_Values(); // initialize objects with values from the comm. or default data set.
        }

        // Initialize
        #region Init Functions

        /// <summary>
        /// This function initializes all objects to be used in this class.
        /// </summary>
        private void InitObject()
        {
            // Starting at -1 with a pre-increment gives the first Id the value 0, which matches
            // case 0 in copyMaster2Switch(int).
            int id = -1;
            this.masterObjects = new ArrayList(1);
            MasterObject tmpMasterObject = new MasterObject();

            // IEC61850 Access -> IEC61850 access mode
            tmpMasterObject.MasterCheckBoxName = "master_iec61850access_iec61850_access_mode";
            tmpMasterObject.GuiObjectName = "comboBox_iec61850_access_mode";
            tmpMasterObject.DisplayText = "IEC61850 Access -> IEC61850 access mode";
            // There is only one entry, so this is the only Id the switch below has to handle.
            tmpMasterObject.Id = ++id;
            this.masterObjects.Add(tmpMasterObject);
        }

        #endregion Init Functions

        /// <summary>
        /// Copies single master object to switch configuration.
        /// </summary>
        /// <param name="masterConfigFile">Master configuration</param>
        /// <param name="configFile">Switch configuration</param>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            // set reference on masterfile
            this.masterConfigFile = masterConfigFile;

            // set reference on configFile
            this.configFile = configFile;

            // copy all selected master objects to switch configuration
            for (int i = 0; i < this.masterObjects.Count; i++)
            {
                // The access mode is copied only when its checkbox is checked.
                if (((MasterObject)this.masterObjects[i]).CheckedObject)
                {
                    this.copyMaster2Switch(((MasterObject)this.masterObjects[i]).Id);
                }
            }
        }

        /// <summary>
        /// This function copies an master entry to the local configuration and sets the flag 
        /// in the dataset for this object.
        /// </summary>
        /// <param name="id">Id of the master object</param>
        private void copyMaster2Switch(int id)
        {
            // Any Id other than 0 is ignored without copying anything.
            switch (id)
            {
				// IEC61850 Access -> IEC61850 access mode
				case 0:
                    {
                        this.configFile.Cfg.cfg_Ext.iec61850_access_mode = this.masterConfigFile.Cfg.cfg_Ext.iec61850_access_mode;
                    }
					break;
            }
        }
    }
}
