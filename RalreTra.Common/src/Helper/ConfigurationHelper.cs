/*
 * Getters parse the stored "NorviDorDb" string with SqlConnectionStringBuilder and return either
 * the whole string or one part of it. Setters parse it the same way, change some parts, write the
 * rebuilt string back and call Save, and turn any exception into a false result. Setters that take
 * a password encrypt it with Cryptography.EncryptStringAES. Only
 * GetConnectionStringWithDecryptedPassword decrypts it, so every other getter sees the password as
 * stored. No state is kept in this class: every method reopens the executable's configuration.
 */
using RalreTra.Common.Exceptions;
using System.Configuration;
using System.Data.SqlClient;

namespace RalreTra.Common.Helper
{
    /// <summary>
    /// Reads and updates the "NorviDorDb" connection string in the executable's config file. The
    /// password is stored there AES-encrypted.
    /// </summary>
    public static class ConfigurationHelper
    {
        #region Member Variables and Properties

        /// <summary>
        /// Key of the single connection string entry that every method here reads or writes.
        /// </summary>
        private const string _connectionStringName = "NorviDorDb";
        #endregion

        public static string GetConnectionString()
        {
            // Returns the string as stored, so the password is still encrypted. A missing
            // "NorviDorDb" entry throws a NullReferenceException.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString;
        }

        /// <summary>
        /// Returns connectionString
        /// but with decrypted passord
        /// </summary>
        /// <returns></returns>
        public static string GetConnectionStringWithDecryptedPassword()
        {
            // Parsing the stored string isolates the password field, so only that value is
            // decrypted while server, catalog and all other settings stay as they were. A missing
            // "NorviDorDb" entry throws a NullReferenceException here as well.
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString);

            // The stored value goes to Cryptography.DecryptStringAES with null as the second
            // argument, the same null the setters pass to EncryptStringAES.
            string plainNewPassword = Cryptography.DecryptStringAES(connectionString.Password, null);

            // write to connectionsString.connectionstring
            connectionString.Password = plainNewPassword;

            // ToString rebuilds the string from the builder's keys, so the result carries the
            // plain password, and its keyword spelling and order can differ from the text in the
            // file.
            return connectionString.ToString();
        }


        /// <summary>
        /// Replaces only the password part; server, catalog, user and any other keywords are kept
        /// as the builder parsed them. Any exception, such as a missing entry or a failed Save,
        /// yields false instead of propagating.
        /// </summary>
        public static bool SetEncrpytedPasswordToConnectionString(string plainPassword)
        {
            try
            {
                // get config
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(config.ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString);
                connectionString.Password = Cryptography.EncryptStringAES(plainPassword, null);
                // Assigning into the loaded configuration changes nothing on disk until Save runs
                // on the next line.
                config.ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString = connectionString.ToString();
                config.Save();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// SetConnectionString in AppConfig
        /// </summary>
        /// <param name="databasePath">SqlServerName</param>
        /// <param name="plainPassword">plain password to connect SqlServer</param>
        /// <param name="userID">sqlServerLoginId</param>
        /// <param name="databaseName">Name MS SQl database</param>
        /// <returns></returns>
        public static bool SetConnectionString(string databasePath, string plainPassword, string userID, string databaseName)
        {
            try
            {
                // get config
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Four parts are overwritten from the arguments and any other keyword survives.
                // For example, stored "Data Source=A;Initial Catalog=B;User
                // ID=u;Password=enc;Connect Timeout=30" with ("S2","pw","u2","C2") becomes Data
                // Source=S2, Initial Catalog=C2, User ID=u2, the encrypted form of "pw", and
                // Connect Timeout=30.
                SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(config.ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString);
                
                connectionString.DataSource = databasePath;
                connectionString.Password = Cryptography.EncryptStringAES(plainPassword, null);
                connectionString.InitialCatalog = databaseName;
                connectionString.UserID = userID;

                config.ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString = connectionString.ToString();
                config.Save();
                return true;
            }
            catch (System.Exception)
            {
                // False covers any exception from opening, parsing, encrypting or saving; the
                // caller gets no further detail.
                return false;
            }
        }

        /// <summary>
        /// Returns the Data Source part, e.g. "SRV\SQLEXPRESS" from "Data
        /// Source=SRV\SQLEXPRESS;...".
        /// </summary>
        public static string GetDatabasePathFromConnectionString()
        {
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString);

            return connectionString.DataSource;
        }


        /// <summary>
        /// Changes only the Data Source part, so the encrypted password in the string is carried
        /// over without being decrypted or re-encrypted.
        /// </summary>
        public static bool SetDatabasePathToConnectionString(string databasePath)
        {
            try
            {
                // get config
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(config.ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString);
                connectionString.DataSource = databasePath;
                config.ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString = connectionString.ToString();
                config.Save();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        

        /// <summary>
        /// Gets Path where config File is stored
        /// including filename and extension
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFilePath()
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
        }

        /// <summary>
        /// Returns the password exactly as stored, so still encrypted;
        /// GetConnectionStringWithDecryptedPassword gives the plain value.
        /// </summary>
        public static string GetDatabasePasswordFromConfigFile()
        {
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings[_connectionStringName].ConnectionString);

            return connectionString.Password;
        }
    }
}
