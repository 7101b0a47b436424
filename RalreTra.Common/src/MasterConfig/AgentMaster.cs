/*
 * Holds the agent settings of a master configuration: which agent fields can be copied from a
 * master ConfigFile onto a switch ConfigFile, plus two extra values, a name method and a file
 * path, kept in the "agent" table of a shared DataSet. The constructor binds to or creates that
 * table, builds nine MasterObject entries with Ids 0 to 8, then loads the extra values. The public
 * copyMaster2Switch stores both ConfigFiles in fields and, for each checked entry, runs the
 * private overload, whose switch copies one field group by Id. Id 4 instead looks the switch up by
 * MAC address in a semicolon-separated file and writes the values found, recording each change in
 * ReturnMessageEditorName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using RalreTra.Controller;
using static RalreTra.Controller.Classes.TextDefines;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Common.Exceptions;

namespace RalreTra.Common.MasterConfig
{

    /// <summary>
    /// This Class Handles the Loading and Saving of  Master Files
    /// </summary>
    public class AgentMaster : Master
    {

        #region  Public Consts

        /// <summary>
        /// Key of the name method in MasterConfigValues and also the column name Save_Values writes
        /// to the "agent" table; its value must be the name of a MgtAgentGetName_Values member for
        /// Id 4 to do anything.
        /// </summary>
        public const string VALUE_AGENT_NAME_METHOD = "value_agent_Name_Method";
        /// <summary>
        /// Key of the lookup file path, stored and persisted the same way as the method key; Id 4
        /// acts only when both keys are present.
        /// </summary>
        public const string VALUE_AGENT_NAME_FILE = "value_agent_Name_File";

        #endregion

        #region  Public Variables

        /// <summary>
        /// Extra values that are not plain ConfigFile fields, keyed by the two constants above;
        /// Init_Values fills it from row 0 of the table and Save_Values writes it back there.
        /// </summary>
        public Hashtable MasterConfigValues;
        /// <summary>
        /// Starts empty; case 4 of the private copyMaster2Switch may set it to a reading message
        /// and then appends one part per value it replaces, showing the old and the new text.
        /// </summary>
        public String ReturnMessageEditorName;

        #endregion

        #region  Constructor

        /// <summary>
        /// Works on the "agent" table of the shared DataSet, adding an empty one when absent so dt
        /// is never null afterwards.
        /// </summary>
        public AgentMaster(ref DataSet ds)
        {
            // MasterConfigValues must exist before Init_Values runs, because the override below
            // reads and adds to it; created later, that call would throw a NullReferenceException.
            MasterConfigValues = new Hashtable();
            ReturnMessageEditorName = string.Empty;
            this.ds = ds;
            dt = ds.Tables["agent"];
            if (dt == null)
            {
                ds.Tables.Add("agent");
                dt = ds.Tables["agent"];
            }
            Init_Object();
            Init_Values();
        }

        #endregion

        /// <summary>
        /// Builds the nine copyable entries; i++ gives Ids 0 to 8 in the order added, and each Id
        /// is the case number in the private copyMaster2Switch, so inserting or reordering entries
        /// would change which fields each checkbox copies.
        /// </summary>
        private void Init_Object()
        {
            int i = 0;
            // Eight is only the initial capacity; the ArrayList grows to hold the ninth entry.
            masterObjects = new ArrayList(8); // ANZAHL;

            #region  master_agent_reset_action

            var m = new MasterObject
                {
                    MasterCheckBoxName = "master_agent_reset_action",
                    GuiObjectName = "comboBox_reset_action",
                    DisplayText = "Agent -> Reset Action",
                    Id = i++
                };
            masterObjects.Add(m);

            #endregion

            #region  master_agent_Location

            m = new MasterObject
                {
                    MasterCheckBoxName = "master_agent_Location",
                    GuiObjectName = "tb_Location",
                    DisplayText = "Agent -> Device Location",
                    Id = i++
                };
            masterObjects.Add(m);

            #endregion

            #region  master_agent_Contact

            m = new MasterObject
                {
                    MasterCheckBoxName = "master_agent_Contact",
                    GuiObjectName = "tb_Contact",
                    DisplayText = "Agent -> Device Contact",
                    Id = i++
                };
            masterObjects.Add(m);

            #endregion

            #region  comboBox_Life_Paket_Rate

            m = new MasterObject
                {
                    MasterCheckBoxName = "master_agent_Life_Paket_Rate",
                    GuiObjectName = "comboBox_Life_Paket_Rate",
                    DisplayText = "Agent -> Life Packet Rate",
                    Id = i++
                };
            masterObjects.Add(m);

            #endregion

            #region  comboBox_editor_getname

            // Entry with Id 4: unlike the others it does not copy a master value but reads name
            // data from an external file in case 4.
            m = new MasterObject
                {
                    MasterCheckBoxName = "master_agent_Name",
                    GuiObjectName = "comboBox_editor_getname",
                    DisplayText = "Agent -> Name",
                    Id = i++
                };
            masterObjects.Add(m);

            #endregion

            #region  master_domain_name

            m = new MasterObject
                {
                    MasterCheckBoxName = "master_agent_Domain",
                    GuiObjectName = "tb_Domain",
                    DisplayText = "Agent -> Domain",
                    Id = i++
                };
            masterObjects.Add(m);

            #endregion

            #region  comboBox_dip_fixed_ip_mode

            m = new MasterObject
            {
                MasterCheckBoxName = "master_agent_dip_fixed_ip_mode",
                GuiObjectName = "comboBox_dip_fixed_ip_mode",
                DisplayText = "Agent -> Fixed IP",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion

            #region comboBox_dip_factory_reset_mode
            m = new MasterObject
            {
                MasterCheckBoxName = "master_agent_dip_factory_reset_mode",
                GuiObjectName = "comboBox_dip_factory_reset_mode",
                DisplayText = "Agent -> Factory Reset",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion

            #region  comboBox_memory_card_mode

            m = new MasterObject
            {
                MasterCheckBoxName = "master_agent_memory_card_mode",
                GuiObjectName = "comboBox_memory_card_mode",
                DisplayText = "Agent -> Memory Card Mode",
                Id = i++
            };
            masterObjects.Add(m);

            #endregion
        }

        /// <summary>
        /// Copies the field group of one entry Id from masterConfigFile to configFile; both fields
        /// must already be set by the public overload. An Id outside 0 to 8 matches no case and
        /// changes nothing.
        /// </summary>
        private void copyMaster2Switch(int id)
        {

            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.Reset_Action = masterConfigFile.Cfg.cfg_Ext.Reset_Action;
                    break;
                case 1:
                    configFile.Cfg.cfg_All.SwIdent.Location = masterConfigFile.Cfg.cfg_All.SwIdent.Location;
                    break;
                case 2:
                    configFile.Cfg.cfg_All.SwIdent.Contact = masterConfigFile.Cfg.cfg_All.SwIdent.Contact;
                    break;
                case 3:
                    // Life packet rate and basic_configurator_mode are copied together under the
                    // same checkbox.
                    configFile.Cfg.cfg_Ext.Life_Paket_Rate = masterConfigFile.Cfg.cfg_Ext.Life_Paket_Rate;
                    configFile.Cfg.cfg_Ext.basic_configurator_mode =
                        masterConfigFile.Cfg.cfg_Ext.basic_configurator_mode;
                    break;
                case 4:

                    // Both keys must be present or the name entry changes nothing; a value loaded
                    // as DBNull passes this check but fails the string test below.
                    if (MasterConfigValues.ContainsKey(VALUE_AGENT_NAME_FILE) &&
                        MasterConfigValues.ContainsKey(VALUE_AGENT_NAME_METHOD))
                    {
                        // Enum.IsDefined with a string matches member names exactly, case
                        // included, so an unknown or differently cased name skips the whole case
                        // instead of making Enum.Parse throw.
                        if (MasterConfigValues[VALUE_AGENT_NAME_METHOD] is string &&
                            Enum.IsDefined(typeof (MgtAgentGetName_Values),
                                           (string) MasterConfigValues[VALUE_AGENT_NAME_METHOD]))
                        {
                            var getNameMethod =
                                (MgtAgentGetName_Values)
                                Enum.Parse(typeof (MgtAgentGetName_Values),
                                           (string) MasterConfigValues[VALUE_AGENT_NAME_METHOD]);

                            // Only the two plain name methods and the two location methods get a
                            // leading reading message with the file name; the contact and domain
                            // variants build on whatever ReturnMessageEditorName already holds.
                            if ((getNameMethod == MgtAgentGetName_Values.GetName_Method_File_MAC_Name ||
                                 getNameMethod == MgtAgentGetName_Values.GetName_Method_File_Device_Name))
                            {
                                ReturnMessageEditorName = string.Format(ResourcesGlobal.MessageReadingDeviceName,
                                                                        MasterConfigValues[VALUE_AGENT_NAME_FILE]);
                            }
                            else if (
                                (getNameMethod ==
                                 MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location ||
                                 getNameMethod == MgtAgentGetName_Values.GetName_Method_File_Device_Name_Location))
                            {
                                ReturnMessageEditorName = string.Format(ResourcesGlobal.MessageReadingDeviceNameLocation,
                                                                        MasterConfigValues[VALUE_AGENT_NAME_FILE]);
                            }

                            // Throws FileNotFoundException if the path does not exist; otherwise
                            // returns the values found after the matching MAC address, used below
                            // in the order name, location, contact, domain.
                            var valuesFromExternal = GetValuesFromExternal(getNameMethod,
                                                                           (string)
                                                                           MasterConfigValues[VALUE_AGENT_NAME_FILE]);

                            // No matching row for either MAC address ends the copy with
                            // NotFoundException before any field of this entry has been changed.
                            if (valuesFromExternal.Count == 0)
                            {
                                throw new NotFoundException("MAC Address not found");
                            }
                            var converter = new Converter();
                            if (getNameMethod == MgtAgentGetName_Values.GetName_Method_File_MAC_Name ||
                                getNameMethod == MgtAgentGetName_Values.GetName_Method_File_Device_Name)
                            {

                                // The message is formatted before the assignment so it still shows
                                // the old name; the new value is passed to String2Char with a
                                // length of 50.
                                ReturnMessageEditorName =
                                    string.Format("{0}Change Name from'{1}' to '{2}'", ReturnMessageEditorName,
                                                  Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Name),
                                                  valuesFromExternal[0]);
                                configFile.Cfg.cfg_All.SwIdent.Name = Converter.String2Char(valuesFromExternal[0],
                                                                                            50);


                            }
                            else if (getNameMethod ==
                                     MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location ||
                                     getNameMethod == MgtAgentGetName_Values.GetName_Method_File_Device_Name_Location)
                            {
                                // The count is checked before any assignment, so a short row
                                // throws without changing the name either. Example: a row giving
                                // only a name (Count 1) with a location method throws here.
                                if (valuesFromExternal.Count < 2)
                                {
                                    throw new NotFoundException("CSV file not in valid format, no value for Location");
                                }

                                ReturnMessageEditorName =
                                    string.Format("{0}Change Name from'{1}' to '{2}' and Location from '{3}' to '{4}'",
                                                  ReturnMessageEditorName,
                                                  Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Name),
                                                  valuesFromExternal[0],
                                                  Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Location),
                                                  valuesFromExternal[1]);

                                configFile.Cfg.cfg_All.SwIdent.Name = Converter.String2Char(valuesFromExternal[0],
                                                                                            50);
                                configFile.Cfg.cfg_All.SwIdent.Location = Converter.String2Char(valuesFromExternal[1],
                                                                                                50);
                            }
                            else if (getNameMethod == MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location_Contact ||
                                     getNameMethod ==
                                     MgtAgentGetName_Values.GetName_Method_File_Device_Name_Location_Contact)
                            {
                                // Contact variants need three values; each message part ends with
                                // CRLF and captures the old value just before its field is
                                // overwritten.
                                if (valuesFromExternal.Count < 3)
                                {
                                    throw new NotFoundException("CSV file not in valid format, no value for Domain");
                                }

                                ReturnMessageEditorName = string.Format("{0}Change Name from'{1}' to '{2}'\r\n",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Name),
                                             valuesFromExternal[0]);
                                configFile.Cfg.cfg_All.SwIdent.Name = Converter.String2Char(valuesFromExternal[0],
                                                                                            50);


                                ReturnMessageEditorName = string.Format("{0}Change Location from'{1}' to '{2}'\r\n",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Location),
                                             valuesFromExternal[1]);
                                configFile.Cfg.cfg_All.SwIdent.Location = Converter.String2Char(valuesFromExternal[1],
                                                                                50);

                                ReturnMessageEditorName = string.Format("{0}Change Contact from'{1}' to '{2}'\r\n",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Contact),
                                             valuesFromExternal[2]);
                                configFile.Cfg.cfg_All.SwIdent.Contact = Converter.String2Char(valuesFromExternal[2],
                                                                                50);
                            }
                            else if (getNameMethod == MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location_Contact_Domain ||
                                     getNameMethod ==
                                     MgtAgentGetName_Values.GetName_Method_File_Device_Name_Location_Contact_Domain)
                            {
                                // Domain variants need four values; the fourth goes to
                                // Cfg_Ext.domain_name, the same field Id 5 copies from the master,
                                // and since entries run in Id order a checked Id 5 replaces the
                                // domain read from the file.
                                if (valuesFromExternal.Count < 4)
                                {
                                    throw new NotFoundException("CSV file not in valid format, no value for Domain");
                                }

                                ReturnMessageEditorName = string.Format("{0}Change Name from'{1}' to '{2}'\r\n",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Name),
                                             valuesFromExternal[0]);
                                configFile.Cfg.cfg_All.SwIdent.Name = Converter.String2Char(valuesFromExternal[0],
                                                                                50);

                                ReturnMessageEditorName = string.Format("{0}Change Location from'{1}' to '{2}'\r\n",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Location),
                                             valuesFromExternal[1]);
                                configFile.Cfg.cfg_All.SwIdent.Location = Converter.String2Char(valuesFromExternal[1],
                                                                                50);

                                ReturnMessageEditorName = string.Format("{0}Change Contact from'{1}' to '{2}'\r\n",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg.cfg_All.SwIdent.Contact),
                                             valuesFromExternal[2]);
                                configFile.Cfg.cfg_All.SwIdent.Contact = Converter.String2Char(valuesFromExternal[2],
                                                                                50);

                                ReturnMessageEditorName = string.Format("{0}Change Domain from'{1}' to '{2}'",
                                             ReturnMessageEditorName,
                                             Converter.CharArr2String(configFile.Cfg_Ext.domain_name),
                                             valuesFromExternal[3]);
                                configFile.Cfg_Ext.domain_name = Converter.String2Char(valuesFromExternal[3],
                                                                                50);
                            }

                        }

                    }
                    break;

                case 5:
                    configFile.Cfg_Ext.domain_name = masterConfigFile.Cfg_Ext.domain_name;
                    break;

                case 6:
                    configFile.Cfg.cfg_Ext.dip_fixed_ip_mode = masterConfigFile.Cfg.cfg_Ext.dip_fixed_ip_mode;
                    break;

                case 7:
                    configFile.Cfg.cfg_Ext.dip_factory_reset_mode = masterConfigFile.Cfg.cfg_Ext.dip_factory_reset_mode;
                    break;

                case 8:
                    configFile.Cfg.cfg_Ext.memory_card_mode = masterConfigFile.Cfg.cfg_Ext.memory_card_mode;
                    break;

            }
        }


        /// <summary>
        /// Load Device List from CSV File
        /// </summary>
        /// <param name="mgtAgentGetName_Values"></param>
        /// <param name="filename"></param>
        private IList<String> GetValuesFromExternal(MgtAgentGetName_Values mgtAgentGetName_Values, String filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("File not found");
            }


            // The lookup key is the switch MAC from the EEPROM block, converted to a string.
            var mac = Converter.MacAddrChar2String(configFile.Cfg.cfg_EEPROM.MacAdr);

            // Only the four MAC_Name methods strip colons, so a string such as 00:11:22:33:44:55
            // is searched as 001122334455; the Device_Name methods search with the colons kept.
            var withoutColons = mgtAgentGetName_Values == MgtAgentGetName_Values.GetName_Method_File_MAC_Name ||
                mgtAgentGetName_Values == MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location ||
                mgtAgentGetName_Values == MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location_Contact ||
                mgtAgentGetName_Values == MgtAgentGetName_Values.GetName_Method_File_MAC_Name_Location_Contact_Domain;
            if (withoutColons)
            {
                mac = mac.Replace(":", "");
            }

            // Semicolon is the column separator; an empty list means no row matched this MAC.
            var result = CSVMacFile.GetValuesAfterMacAdressFromFile(filename, mac, ';');

            // When the switch MAC is not found, the memory card MAC is tried next. It is passed
            // in the same form as the switch MAC.
            if (result.Count == 0)
            {
                // mc mac
                var mcMac = Converter.MacAddrChar2String(configFile.Cfg.cfg_MMCInfo.MacAdr);
                // Only a string that Checks.IsMacAddress accepts is searched; otherwise the empty
                // result from the switch MAC is returned.
                if (Checks.IsMacAddress(mcMac))
                {
                    if (withoutColons)
                    {
                        mcMac = mcMac.Replace(":", "");
                    }
                    result = CSVMacFile.GetValuesAfterMacAdressFromFile(filename, mcMac, ';');
                }
            }
            return result;
        }

        /// <summary>
        ///  Copy the values from the Master File to the specified Switch Configuration
        /// </summary>
        /// <param name="masterConfigFile">Master File</param>
        /// <param name="configFile">Switch Configuration File</param>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            // Both ConfigFiles are kept in fields because the private overload reads them from
            // there, so they must be set before the loop.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // Entries are visited in list order, so Ids run 0 to 8 ascending; unchecked ones are
            // skipped, and an exception from Id 4 stops the walk with the lower Ids already
            // copied.
            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }


        /// <summary>
        /// Save the Values in the Master File
        /// </summary>
        public override void Save_Values()
        {
            // Each extra value is written only if present in MasterConfigValues; a missing column
            // is added first so the assignment to it does not fail.
            if (MasterConfigValues.ContainsKey(VALUE_AGENT_NAME_METHOD))
            {
                if (!dt.Columns.Contains(VALUE_AGENT_NAME_METHOD))
                {
                    dt.Columns.Add(VALUE_AGENT_NAME_METHOD);
                }

                // Row 0 is the only row used; it is created on demand in both blocks so either key
                // alone can be saved.
                if (dt.Rows.Count == 0)
                {
                    var dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                dt.Rows[0][VALUE_AGENT_NAME_METHOD] = MasterConfigValues[VALUE_AGENT_NAME_METHOD];
            }

            if (MasterConfigValues.ContainsKey(VALUE_AGENT_NAME_FILE))
            {
                if (!dt.Columns.Contains(VALUE_AGENT_NAME_FILE))
                {
                    dt.Columns.Add(VALUE_AGENT_NAME_FILE);
                }

                if (dt.Rows.Count == 0)
                {
                    var dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }

                dt.Rows[0][VALUE_AGENT_NAME_FILE] = MasterConfigValues[VALUE_AGENT_NAME_FILE];
            }

            base.Save_Values();
        }

        /// <summary>
        /// Init the Values from the Master File
        /// </summary>
        protected override void Init_Values()
        {
            // Base loading runs first; then each extra column present in the table is copied from
            // row 0 into MasterConfigValues.
            base.Init_Values();


            if (dt.Columns.Contains(VALUE_AGENT_NAME_METHOD))
            {
                // Hashtable.Add throws on an existing key, so an entry already there is
                // overwritten through the indexer instead.
                if (!MasterConfigValues.ContainsKey(VALUE_AGENT_NAME_METHOD))
                {
                    // The value can be DBNull; copyMaster2Switch then skips the name case, because
                    // the value is not a string.
                    MasterConfigValues.Add(VALUE_AGENT_NAME_METHOD, dt.Rows[0][VALUE_AGENT_NAME_METHOD]);
                }
                else
                {
                    MasterConfigValues[VALUE_AGENT_NAME_METHOD] = dt.Rows[0][VALUE_AGENT_NAME_METHOD];
                }
            }

            if (dt.Columns.Contains(VALUE_AGENT_NAME_FILE))
            {
                if (!MasterConfigValues.ContainsKey(VALUE_AGENT_NAME_FILE))
                {
                    MasterConfigValues.Add(VALUE_AGENT_NAME_FILE, dt.Rows[0][VALUE_AGENT_NAME_FILE]);
                }
                else
                {
                    MasterConfigValues[VALUE_AGENT_NAME_FILE] = dt.Rows[0][VALUE_AGENT_NAME_FILE];
                }
            }
        }
    }

}
