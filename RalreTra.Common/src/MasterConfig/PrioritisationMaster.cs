/*
 * Records which prioritisation settings are selected for master copying, and copies the selected
 * ones from a master configuration into a switch configuration. The constructor reuses or creates
 * the "prioritisation" table and builds three entries, then calls the base Init_Values. The public
 * copyMaster2Switch stores both configurations in inherited fields and dispatches each checked
 * entry by its Id to the private switch.
 */
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;
using System.Collections;
using System.Data;
namespace RalreTra.Common.MasterConfig
{
	public class PrioritisationMaster : Master
	{
		public PrioritisationMaster( ref DataSet ds )
		{
            this.ds = ds;
            //create table
            dt = ds.Tables["prioritisation"];
            // A null result means the DataSet has no such table yet, so it is added once and
            // reused afterwards.
            if ( dt == null )
            {
                ds.Tables.Add( "prioritisation" );
                dt = ds.Tables["prioritisation"];
            }
			
			Init_Object();
			Init_Values();
		}


		private void Init_Object()
		{
			// Starting at 0 with post-increment numbers the entries 0, 1 and 2, the same numbering
			// the other masters reach by pre-incrementing from -1.
			int count = 0;

			masterObjects = new ArrayList(3);

			MasterObject m;
			
			m = new MasterObject();
			m.MasterCheckBoxName = "master_prioritisation_Priority_Scheme";
			m.GuiObjectName = "comboBox_Priority_Scheme";
            m.DisplayText = "Prioritisation -> Priority Scheme";
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_prioritisation_G802P";
			m.GuiObjectName = "gridG802P";
            m.DisplayText = "Prioritisation -> Priority Setup: 802.1p";
			m.Id = count++;
			masterObjects.Add(m);

	 		m = new MasterObject();
			m.MasterCheckBoxName = "master_prioritisation_GIPv46P";
			m.GuiObjectName = "gridGIPv46P";
            m.DisplayText = "Prioritisation -> Priority Setup: IPv4-DSCP-DIFFSERV ...";
			m.Id = count++;
			masterObjects.Add(m);		

		}


		/// <summary>
		/// Case 0 copies the scheme field, while cases 1 and 2 copy whole priority tables from
		/// cfg_All.
		/// </summary>
		private void copyMaster2Switch( int id )
		{
			switch ( id )
			{
				//copy comboBox_Priority_Scheme masterConfigFile.Cfg.cfg_Ext.Priority_Scheme --> configFile.Cfg.cfg_Ext.Priority_Scheme 
				case 0:	
					configFile.Cfg.cfg_Ext.Priority_Scheme = masterConfigFile.Cfg.cfg_Ext.Priority_Scheme;
					break;
				
				//copy gridG802P masterConfigFile.Cfg.cfg_All.G802P_Prio --> configFile.Cfg.cfg_All.G802P_Prio 
				case 1:
                    // A fixed count of eight: both G802P_Prio arrays must hold at least eight
                    // elements, or indexing throws.
                    for (int i = 0; i < 8; i++)
                    {
                        configFile.Cfg.cfg_All.G802P_Prio[i] = masterConfigFile.Cfg.cfg_All.G802P_Prio[i];
                    }
                    break;
				
				//copy gridGIPv46P masterConfigFile.Cfg.cfg_All.GIPv46P --> configFile.Cfg.cfg_All.GIPv46P 
				case 2:
                    // Entries 0 to 7 of GIPv46P are moved one at a time, so both arrays need at
                    // least eight elements.
                    for (int i = 0; i < 8; i++)
                    {
                        IPv46Prio_t prioritisation = masterConfigFile.Cfg.cfg_All.GIPv46P[i];
                        configFile.Cfg.cfg_All.GIPv46P[i] = prioritisation;
                    }
                    break;
			}
		}

        /// <summary>
        /// Only entries with CheckedObject set are copied, in list order; unchecked ones leave the
        /// switch configuration as it was.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }
}
