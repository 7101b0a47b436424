/*
 * Builds the list of eighteen account options and copies the checked ones from a master
 * configuration to a switch configuration. Construction binds to the "accounts" table of the given
 * data set, creating it when absent, builds the list, and then calls the inherited Init_Values.
 * Copying first stores master and target in inherited fields, then walks the list. It passes each
 * checked entry's Id to a private switch, whose cases write one username, password, policy value
 * or access-rights slot into the target. Password cases also copy the matching hash. Extended
 * admin cases read the target's element, change one member and write the element back.
 */
using System.Collections;
using System.Data;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;

namespace RalreTra.Common.MasterConfig
{
    /// <summary>
    /// Holds the account options that can be copied from a master configuration: admin and user
    /// credentials, password policy, five extended admin accounts and access rights.
    /// </summary>
    public class AccountsMaster : Master
    {
        /// <summary>
        /// The "accounts" table is looked up or created before Init_Values runs, so dt is never
        /// null afterwards.
        /// </summary>
        public AccountsMaster(ref DataSet ds)
        {
            // The ref parameter is not reassigned here, so the caller's variable still refers to
            // the same data set afterwards; only its table collection may gain a table.
            this.ds = ds;

            // A missing "accounts" table makes this lookup return null rather than throw.
            dt = ds.Tables["accounts"];

            if (dt == null)
            {
                // Once added, the table is found by a later AccountsMaster built over the same
                // data set, which then reuses it instead of adding a second one.
                ds.Tables.Add("accounts");
                dt = ds.Tables["accounts"];
            }

            // Init_Object assigns a new list to the inherited field, replacing whatever it held
            // before this instance was built.
            Init_Object();
            Init_Values();

        }

        /// <summary>
        /// Unlike the other masters, this numbering starts at 0 with post-increment; both give the
        /// first entry Id 0. Each Id must match its case in copyMaster2Switch(int): 18 entries give
        /// Ids 0 to 17.
        /// </summary>
        private void Init_Object()
        {
            // Post-increment hands out the current value and then raises it, so after the 18th
            // entry id holds 18 while the last Id used is 17.
            int id = 0;
            // The list grows beyond its initial capacity of 16 because 18 entries are added.
            masterObjects = new ArrayList(16);

            // Ids 0 to 3 cover the main admin and user accounts; the two password entries, Ids 1
            // and 3, also carry their hash when copied.
            MasterObject currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_Username";
            currentObject.GuiObjectName = "tb_Admin_Username";
            currentObject.DisplayText = "Accounts -> Admin Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_Password";
            currentObject.GuiObjectName = "tb_Admin_Password";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_User_Username";
            currentObject.GuiObjectName = "tb_User_Username";
            currentObject.DisplayText = "Accounts -> Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_User_Password";
            currentObject.GuiObjectName = "tb_User_Password";
            currentObject.DisplayText = "Accounts -> User Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // Ids 4 to 6 are password policy values, each copied as a single field.
            currentObject.MasterCheckBoxName = "master_accounts_password_encryption_mode";
            currentObject.GuiObjectName = "comboBox_password_encryption_mode";
            currentObject.DisplayText = "Accounts -> Passwords Encryption Mode";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);
            
            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_password_strength_checker";
            currentObject.GuiObjectName = "comboBox_password_strength_checker";
            // The label repeats the encryption mode text, so it is not unique to this option.
            currentObject.DisplayText = "Accounts -> Passwords Encryption Mode";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_password_length_strength_checker";
            currentObject.GuiObjectName = "nb_password_length_strength_checker";
            currentObject.DisplayText = "Accounts -> Passwords Encryption Mode";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);
            
            currentObject = new MasterObject();
            // Admin_1 in these names refers to index 0 of the extended admin arrays, so Admin_n is
            // index n-1 in the copy cases.
            currentObject.MasterCheckBoxName = "master_accounts_Admin_1_Username";
            currentObject.GuiObjectName = "tb_Admin_1_Username";
            currentObject.DisplayText = "Accounts -> Extended Admin Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // This entry and the other extended admin password entries reuse the label of Id 1,
            // and the rights entry at Id 17 does as well.
            currentObject.MasterCheckBoxName = "master_accounts_Admin_1_Password";
            currentObject.GuiObjectName = "tb_Admin_1_Password";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_2_Username";
            currentObject.GuiObjectName = "tb_Admin_2_Username";
            currentObject.DisplayText = "Accounts -> Extended Admin Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_2_Password";
            currentObject.GuiObjectName = "tb_Admin_2_Password";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_3_Username";
            currentObject.GuiObjectName = "tb_Admin_3_Username";
            currentObject.DisplayText = "Accounts -> Extended Admin Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_3_Password";
            currentObject.GuiObjectName = "tb_Admin_3_Password";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_4_Username";
            currentObject.GuiObjectName = "tb_Admin_4_Username";
            currentObject.DisplayText = "Accounts -> Extended Admin Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_4_Password";
            currentObject.GuiObjectName = "tb_Admin_4_Password";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // Admin_5 is index 4, the highest extended slot copied, with Ids 15 and 16.
            currentObject.MasterCheckBoxName = "master_accounts_Admin_5_Username";
            currentObject.GuiObjectName = "tb_Admin_5_Username";
            currentObject.DisplayText = "Accounts -> Extended Admin Username";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            currentObject.MasterCheckBoxName = "master_accounts_Admin_5_Password";
            currentObject.GuiObjectName = "tb_Admin_5_Password";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);

            currentObject = new MasterObject();
            // The rights entry comes last as Id 17, after all username and password pairs;
            // inserting another pair before it would shift its Id and require renumbering the
            // switch.
            currentObject.MasterCheckBoxName = "master_accounts_Admin_1_Access_Rights";
            currentObject.GuiObjectName = "comboBox_admin_1_access_rights";
            currentObject.DisplayText = "Accounts -> Admin Password";
            currentObject.Id = id++;
            masterObjects.Add(currentObject);
        }

        /// <summary>
        /// Copies the single account setting selected by id; an id with no case is ignored.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            // Each case assigns only into the target configuration and reads the master's value
            // from the same place.
            switch (id)
            {
                case 0:
                    // Only the username changes; the target's admin password and hash stay as they
                    // were unless Id 1 is also checked.
                    configFile.Cfg.cfg_All.AdminIdent.Username = masterConfigFile.Cfg.cfg_All.AdminIdent.Username;
                    break;
                case 1:
                    // Copying a password also copies its stored hash, so the target's password and
                    // hash stay in agreement.
                    configFile.Cfg.cfg_All.AdminIdent.Password = masterConfigFile.Cfg.cfg_All.AdminIdent.Password;
                    // The password sits in cfg_All and its hash in cfg_Ext, so this one option
                    // writes into both sections of the target.
                    configFile.Cfg.cfg_Ext.admin_password_hash = masterConfigFile.Cfg.cfg_Ext.admin_password_hash;
                    break;
                case 2:
                    configFile.Cfg.cfg_All.UserIdent.Username = masterConfigFile.Cfg.cfg_All.UserIdent.Username;
                    break;
                case 3:
                    // This is the same pairing as Id 1, applied to the user account: the cfg_All
                    // password together with the cfg_Ext hash.
                    configFile.Cfg.cfg_All.UserIdent.Password = masterConfigFile.Cfg.cfg_All.UserIdent.Password;
                    configFile.Cfg.cfg_Ext.user_password_hash = masterConfigFile.Cfg.cfg_Ext.user_password_hash;
                    break;
                case 4:
                    // The policy cases, Ids 4 to 6, leave every stored password and hash in the
                    // target as it was.
                    configFile.Cfg.cfg_Ext.password_encryption_mode = masterConfigFile.Cfg.cfg_Ext.password_encryption_mode;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.password_strength_checker = masterConfigFile.Cfg.cfg_Ext.password_strength_checker;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext.password_length_strength_checker = masterConfigFile.Cfg.cfg_Ext.password_length_strength_checker;                    
                    break;
                case 7:
                    // The entry is read from the target, only one field is changed, and the entry
                    // is written back. If it were a value type, a field set directly on the array
                    // element through an intermediate would not stick, and replacing the whole
                    // entry with the master's would overwrite the other field.
                    UserIdent_t tmp1 = configFile.Cfg.cfg_Ext.admin_ext_ident[0];
                    // Example: if the target's slot 0 holds username a with password p, and the
                    // master's slot 0 holds b with q, Id 7 leaves the target slot as b with p.
                    tmp1.Username = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[0].Username;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[0] = tmp1;
                    break;
                case 8:
                    // Id 8 mirrors Id 7 for the password; with both checked, Id 7 runs first in
                    // list order, so slot 0 ends up with the master's username and password.
                    UserIdent_t tmp2 = configFile.Cfg.cfg_Ext.admin_ext_ident[0];
                    tmp2.Password = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[0].Password;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[0] = tmp2;

                    // The extended admin hash is replaced the same way, read, changed and written
                    // back, so only the hash field changes.
                    Admin_ext_Password_Hash_t tmp5 = configFile.Cfg.cfg_Ext.admin_ext_password_hash[0];
                    // Only the Admin_ext_Password_Hash member is taken from the master; any other
                    // members of the target's element keep their values.
                    tmp5.Admin_ext_Password_Hash = masterConfigFile.Cfg.cfg_Ext.admin_ext_password_hash[0].Admin_ext_Password_Hash;
                    configFile.Cfg.cfg_Ext.admin_ext_password_hash[0] = tmp5;
                    break;
                case 9:
                    // Ids 9 and 10 repeat the pattern of Ids 7 and 8 for index 1.
                    UserIdent_t tmp3 = configFile.Cfg.cfg_Ext.admin_ext_ident[1];
                    tmp3.Username = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[1].Username;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[1] = tmp3;
                    break;
                case 10:
                    UserIdent_t tmp4 = configFile.Cfg.cfg_Ext.admin_ext_ident[1];
                    tmp4.Password = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[1].Password;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[1] = tmp4;

                    Admin_ext_Password_Hash_t tmp6 = configFile.Cfg.cfg_Ext.admin_ext_password_hash[1];
                    tmp6.Admin_ext_Password_Hash = masterConfigFile.Cfg.cfg_Ext.admin_ext_password_hash[1].Admin_ext_Password_Hash;
                    configFile.Cfg.cfg_Ext.admin_ext_password_hash[1] = tmp6;
                    break;
                case 11:
                    // Slot n uses Id 7+2n for its username and Id 8+2n for its password with hash,
                    // so index 2 gives Ids 11 and 12.
                    UserIdent_t tmp21 = configFile.Cfg.cfg_Ext.admin_ext_ident[2];
                    tmp21.Username = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[2].Username;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[2] = tmp21;
                    break;
                case 12:
                    UserIdent_t tmp22 = configFile.Cfg.cfg_Ext.admin_ext_ident[2];
                    tmp22.Password = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[2].Password;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[2] = tmp22;

                    Admin_ext_Password_Hash_t tmp23 = configFile.Cfg.cfg_Ext.admin_ext_password_hash[2];
                    tmp23.Admin_ext_Password_Hash = masterConfigFile.Cfg.cfg_Ext.admin_ext_password_hash[2].Admin_ext_Password_Hash;
                    configFile.Cfg.cfg_Ext.admin_ext_password_hash[2] = tmp23;
                    break;
                case 13:
                    // Index 3 follows the same rule with Ids 13 and 14.
                    UserIdent_t tmp31 = configFile.Cfg.cfg_Ext.admin_ext_ident[3];
                    tmp31.Username = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[3].Username;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[3] = tmp31;
                    break;
                case 14:
                    UserIdent_t tmp32 = configFile.Cfg.cfg_Ext.admin_ext_ident[3];
                    tmp32.Password = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[3].Password;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[3] = tmp32;

                    Admin_ext_Password_Hash_t tmp33 = configFile.Cfg.cfg_Ext.admin_ext_password_hash[3];
                    tmp33.Admin_ext_Password_Hash = masterConfigFile.Cfg.cfg_Ext.admin_ext_password_hash[3].Admin_ext_Password_Hash;
                    configFile.Cfg.cfg_Ext.admin_ext_password_hash[3] = tmp33;
                    break;
                case 15:
                    // Extended admin slots 0 to 4 map to Ids 7 to 16: an even Id copies the
                    // username and an odd Id copies the password and hash.
                    UserIdent_t tmp41 = configFile.Cfg.cfg_Ext.admin_ext_ident[4];
                    // By the 7+2n rule, index 4 takes Id 15 for the username and Id 16 for the
                    // password with hash.
                    tmp41.Username = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[4].Username;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[4] = tmp41;
                    break;
                case 16:
                    UserIdent_t tmp42 = configFile.Cfg.cfg_Ext.admin_ext_ident[4];
                    tmp42.Password = masterConfigFile.Cfg.cfg_Ext.admin_ext_ident[4].Password;
                    configFile.Cfg.cfg_Ext.admin_ext_ident[4] = tmp42;

                    // As in the other password cases, the hash is written after the password
                    // within the same case, so both change together.
                    Admin_ext_Password_Hash_t tmp43 = configFile.Cfg.cfg_Ext.admin_ext_password_hash[4];
                    tmp43.Admin_ext_Password_Hash = masterConfigFile.Cfg.cfg_Ext.admin_ext_password_hash[4].Admin_ext_Password_Hash;
                    configFile.Cfg.cfg_Ext.admin_ext_password_hash[4] = tmp43;
                    break;
                case 17:
                    // Only index 1 of the access rights is copied, matching the single admin 1
                    // rights option.
                    configFile.Cfg.cfg_Ext.account_access_rights[1] = masterConfigFile.Cfg.cfg_Ext.account_access_rights[1];
                    break; 
                // An Id without a case lands here and changes nothing, so an entry added to the
                // list without a matching case is ignored at copy time.
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores both configurations and copies only the checked options, in list order.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            // The private overload reads both configurations from these fields, so they must be
            // set before the loop below.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            // List order matches Id order, so for an extended admin with both entries checked, the
            // username is copied before the password and hash.
            for (int i = 0; i < masterObjects.Count; i++)
            {
                // Entries whose checked flag is false are skipped, and the target keeps its own
                // values for them.
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    // Passing the Id rather than i keeps the dispatch tied to the numbering
                    // assigned in Init_Object.
                    this.copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }
}
