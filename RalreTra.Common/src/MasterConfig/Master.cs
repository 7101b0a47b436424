using RalreTra.Controller.IO;
using System;
using System.Collections;
using System.Data;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// Master class definition
    /// </summary>
    public class Master
    {
        /// <summary>
        /// every master object needs to be stored in this arraylist
        /// </summary>
        public ArrayList masterObjects;

        /// <summary>
        /// Shared data set owned by the caller. Each subclass keeps its own named table in it.
        /// </summary>
        protected DataSet ds;
        /// <summary>
        /// Holds one row, row 0, with one string column per check box name and any extra columns a
        /// subclass adds.
        /// </summary>
        protected DataTable dt;

        /// <summary>
        /// Configfile contains the values to be taken on master
        /// </summary>
        protected ConfigFile masterConfigFile;
        /// <summary>
        /// Configfile contains the values to be written
        /// </summary>
        protected ConfigFile configFile;

        /// <summary>
        /// Load Master Values from File
        /// </summary>
        protected virtual void Init_Values()
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName.StartsWith("master_"))
                {
                    MasterObject masterObject = getObjectByCheckBoxName(dt.Columns[i].ColumnName);
                    if (masterObject != null)
                    {
                        masterObject.CheckedObject = bool.Parse((string)dt.Rows[0][i]);
                        // Entries are looked up by name rather than list position, because
                        // setObjectByCheckBoxName moves the updated entry to the end of the list.
                        setObjectByCheckBoxName(dt.Columns[i].ColumnName, masterObject);
                    }
                }
            }
        }

        /// <summary>
        /// Reset all Master Values
        /// </summary>
        public virtual void Reset_Values()
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName.StartsWith("master_"))
                {
                    MasterObject masterObject = getObjectByCheckBoxName(dt.Columns[i].ColumnName);
                    if (masterObject != null)
                    {
                        masterObject.CheckedObject = false;
                        setObjectByCheckBoxName(dt.Columns[i].ColumnName, masterObject);
                    }
                }
            }
        }

        /// <summary>
        /// Save Master values to DataTable and copy the whole DataTable to Master DataSet
        /// </summary>
        public virtual void Save_Values()
        {
            for (int i = 0; i < masterObjects.Count; i++)
            {
                MasterObject masterObject = (MasterObject)masterObjects[i];

                // Columns are created on first save, so older tables pick up entries added later
                // with the unchecked default.
                if (dt.Columns[masterObject.MasterCheckBoxName] == null)
                {
                    dt.Columns.Add(masterObject.MasterCheckBoxName);
                }

                if (dt.Rows.Count == 0)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                // The column is untyped, so the bool is stored as the text "True" or "False".
                // Init_Values parses it back.
                dt.Rows[0][masterObject.MasterCheckBoxName] = masterObject.CheckedObject;
            }

            dt.AcceptChanges();
        }

        /// <summary>
        /// Get Master-Object by CheckBox-Name
        /// </summary>
        /// <param name="checkBoxName">Checkbox name</param>
        /// <returns>Master-Object</returns>
        public MasterObject getObjectByCheckBoxName(string checkBoxName)
        {
            for (int i = 0; i < masterObjects.Count; i++)
            {
                // Names are compared case-insensitively, so a column whose name differs only in
                // case still maps to its entry. Returns null when nothing matches.
                if (((MasterObject)masterObjects[i]).MasterCheckBoxName.ToLower().Equals(checkBoxName.ToLower()))
                {
                    return (MasterObject)masterObjects[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Get Master-Object by GUI-Name (TextBox, CheckBox, Chart,...)
        /// </summary>
        /// <param name="guiObjectName">GUI Element (e.g. TextBox)</param>
        /// <returns>Master-Object</returns>
        public MasterObject getObjectByGuiObjectName(string guiObjectName)
        {
            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).GuiObjectName.ToLower().Equals(guiObjectName.ToLower()))
                {
                    return (MasterObject)masterObjects[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Set Master-Object by CheckBox-Name
        /// </summary>
        /// <param name="checkBoxName">Name of CheckBox</param>
        /// <param name="masterObject">Master-Object to save</param>
        public void setObjectByCheckBoxName(string checkBoxName, MasterObject masterObject)
        {
            // Replaces the first entry with this name and appends the new one at the end. If
            // nothing matches, it only appends. After a call, the list order no longer follows the
            // Ids.
            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).MasterCheckBoxName.ToLower().Equals(checkBoxName.ToLower()))
                {
                    masterObjects.RemoveAt(i);
                    break;
                }
            }

            this.masterObjects.Add(masterObject);
        }

        /// <summary>
        /// Set Master-Object by GUI-Name (TextBox, CheckBox, Chart,...)
        /// </summary>
        /// <param name="guiObjectName">Name of GUI-Object</param>
        /// <param name="masterObject">Master-Object to save</param>
        public void setObjectByGuiObjectName(string guiObjectName, MasterObject masterObject)
        {
            // Follows the same replace-then-append rule, but matches on the GUI name.
            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).GuiObjectName.ToLower().Equals(guiObjectName.ToLower()))
                {
                    masterObjects.RemoveAt(i);
                    break;
                }
            }

            this.masterObjects.Add(masterObject);
        }

        /// <summary>
        /// get count of checked master objects
        /// </summary>
        /// <returns>count of checked Master-Objects</returns>
        public int getNumberCheckedObjects()
        {
            int counter = 0;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    counter++;
                }
            }

            return counter;
        }

        /// <summary>
        /// Copy one master configuration-value to GUI (used by form GenerateConfig)
        /// </summary>
        /// <param name="id"></param>
        protected virtual void CopyMaster2Switch(int id)
        {
        }

        /// <summary>
        /// Copy master data to form values
        /// </summary>
        /// <param name="masterConfigFile"></param>
        /// <param name="configFile"></param>
        public void CopyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    // The copy is dispatched by Id, not by list index, because reordering by
                    // setObjectByCheckBoxName does not change an entry's Id.
                    CopyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }

    /// <summary>
    /// Master Object with all elements to save
    /// </summary>
    public class MasterObject
    {
        /// <summary>
        /// A new entry starts unchecked, so nothing is copied until it is checked or loaded as
        /// checked.
        /// </summary>
        public MasterObject()
        {
            // set default values
            this.CheckedObject = false;
        }

        /// <summary>
        /// Save Master Checkbox Name to Master XML File
        /// </summary>
        public string MasterCheckBoxName { get; set; }

        /// <summary>
        /// Save Name of GUI Object (TextBox, ...)
        /// </summary>
        public string GuiObjectName { get; set; }

        /// <summary>
        /// Save Display name for LogFile
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Save ID for element, used to get element to save (see Master inherited class)
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Save Value if this Checkbox is checked
        /// </summary>
        public bool CheckedObject { get; set; }
    }
}
