using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using NORVIDOR.common;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;

namespace NORVIDOR.IO
{
    /// <summary>
    /// System.IO utils for NORVIDOR.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// Backups the config history.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="maxHistoryEntries">The maximum history entries.</param>
        public static string BackupConfigHistory(string filename, int maxHistoryEntries, string configName = "")
        {
            // if history handling is enabled
            if (maxHistoryEntries > 0 && File.Exists(filename))
            {
                FileInfo fl = new FileInfo(filename);
                string path = fl.DirectoryName + "\\";
                // Base name of the history files, e.g. "C:\db\10_0_0_1.dat" gives "10_0_0_1-", so
                // the search pattern only matches backups of this file.
                string tmp = filename.Replace(path, string.Empty).Replace(".dat", "") + "-";
                path += "history\\";
                string newPath = string.Empty;

                // if path doesn't exist, create directory
                CreatePaths(new string[] { path });

                // read all backup files
                string[] files = Directory.GetFiles(path, tmp + "*.*");

                // sort the files
                Array.Sort(files);

                // delete the files as too many entries are present
                for (int i = 0; i < (files.Length - maxHistoryEntries + 1); ++i)
                {
                    File.Delete(files[i]);
                }

                // if config name is set, generate new filename with config name
                if (!string.IsNullOrEmpty(configName))
                {
                    // The timestamp has one-second resolution, so two backups within the same
                    // second share a name and the later copy overwrites the earlier one.
                    newPath = path + tmp + DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + configName + ".dat";
                }
                else
                {
                    // generate new filename
                    newPath = path + tmp + DateTime.Now.ToString("yyyyMMddHHmmss") + ".dat";
                }

                // backup the file
                File.Copy(filename, newPath, true);

                return newPath;
            }

            // Returned when history is disabled (zero or negative limit) or the source file does
            // not exist; nothing is copied in that case.
            return "";
        }

        /// <summary>
        /// Creates the paths.
        /// </summary>
        /// <param name="paths">The paths.</param>
        public static void CreatePaths(string[] paths)
        {
            for (int i = 0; i < paths.Length; ++i)
            {
                if (!Directory.Exists(paths[i]))
                {
                    Directory.CreateDirectory(paths[i]);
                }
            }
        }

        /// <summary>
        /// Gets the CLI config filename.
        /// </summary>
        /// <param name="ipaddress">The ipaddress.</param>
        /// <param name="norvoNia">The norviDor config.</param>
        public static string GetCLIConfigFilename(String ipaddress, NorvoNia norvoNia)
        {
            return (String.Format("{0}{1}.cfg",  norvoNia.dbPath, ipaddress.Replace(".", "_").Replace(":", "_")));
        }

        /// <summary>
        /// Gets the CLI neu load config filename.
        /// </summary>
        /// <param name="ipaddress">The ipaddress.</param>
        /// <param name="norvoNia">The norviDor config.</param>
        public static string GetRebootCLIConfigFilename(String ipaddress, NorvoNia norvoNia)
        {
            return (String.Format("{0}{1}_reboot.cfg",  norvoNia.dbPath, ipaddress.Replace(".", "_").Replace(":", "_")));
        }

        /// <summary>
        /// Gets the name of the generated NORVIDOR script filename.
        /// </summary>
        /// <param name="ipaddress">The ipaddress.</param>
        /// <param name="norvoNia">The norviDor config.</param>
        public static string GetScriptFilename(string ipaddress, NorvoNia norvoNia)
        {
            return (String.Format("{0}{1}.script",  norvoNia.dbPath, ipaddress.Replace(".", "_").Replace(":", "_")));
        }

        /// <summary>
        /// Gets the default CLI config filename.
        /// </summary>
        /// <param name="ipaddress">The ipaddress.</param>
        /// <param name="norvoNia">The norviDor config.</param>
        public static string GetDefaultCLIConfigFilename(String ipaddress, NorvoNia norvoNia)
        {
            return (String.Format("{0}{1}_default.cfg", norvoNia.dbPath, ipaddress.Replace(".", "_").Replace(":", "_")));
        }

        /// <summary>
        /// Gets the name of the local log filename.
        /// </summary>
        /// <param name="ipaddress">The ipaddress.</param>
        /// <param name="norvoNia">The norviDor config.</param>
        public static string GetLocalLogFilename(String ipaddress, NorvoNia norvoNia)
        {
            // The suffix is appended before the replacement, so the result is e.g.
            // "10_0_0_1_local.log".
            ipaddress += "_local";
            return String.Format("{0}{1}.log", norvoNia.dbPath, ipaddress.Replace(".", "_").Replace(":", "_"));
        }

        /// <summary>
        /// Copies the firmware parts to the masters.
        /// </summary>
        /// <param name="configFile">The configuration file.</param>
        /// <param name="masterFiles">The master files.</param>
        /// <param name="failedMessages">The failed messages.</param>
        public static int CopyFirmwarePartsToMasters(ConfigFile configFile, string[] masterFiles, out string failedMessages)
        {
            // Starts at the number of master files and drops by one per failure, so the return
            // value is the count of masters updated successfully.
            int Ret_val = masterFiles.Length;
            StringBuilder failed_messages_tmp = new StringBuilder();
            bool err_wrong_swvers = false;
            string swvers = string.Empty;

            foreach (string tmpf in masterFiles)
            {
                try
                {

                    ConfigFile configFileTmp = new ConfigFile();
                    configFileTmp.ReadConfigFile(tmpf);
                    // Captured before the comparison so the wrong-device message can name the
                    // version found in the master.
                    swvers = configFileTmp.Cfg_Version.SWVers;

                    if (!CompareSWVers(configFileTmp.Cfg_Version.SWVers, configFile.Cfg_Version.SWVers))
                    {
                        err_wrong_swvers = true;
                        // Thrown only to reach the catch block, which records the failure and
                        // moves on to the next master file.
                        throw new Exception();
                    }
                    
                    // Only the firmware and hardware sections are taken from the source; all other
                    // settings in the master are kept before it is written back.
                    configFileTmp.Cfg_EEPROM = configFile.Cfg_EEPROM;
                    configFileTmp.Cfg_PoEInfo = configFile.Cfg_PoEInfo;
                    configFileTmp.Cfg_MMCInfo = configFile.Cfg_MMCInfo;
                    configFileTmp.Cfg_Version = configFile.Cfg_Version;
                    configFileTmp.Cfg_Cap = configFile.Cfg_Cap;
                    configFileTmp.Cfg_Cap_2 = configFile.Cfg_Cap_2;
                    configFileTmp.Cfg_HW = configFile.Cfg_HW;

                    configFileTmp.WriteConfigFile(tmpf, true);
                }
                catch
                {
                    // generate list of failed messages
                    if (err_wrong_swvers)
                    {
                        failed_messages_tmp.AppendLine(String.Format(ResourcesMessageBox.mbtErrorUpdateConfigFailed
                        + "\r\n    " + ResourcesGlobal.Text_Wrong_Device_Type + " " + swvers, tmpf));
                    }
                    else
                    {
                        failed_messages_tmp.AppendLine(String.Format(ResourcesMessageBox.mbtErrorUpdateConfigFailed, tmpf));
                    }

                    --Ret_val;

                    // Reset so the flag and version from this failure do not leak into the message
                    // of a later master.
                    err_wrong_swvers = false;
                    swvers = string.Empty;
                }
            }

            failedMessages = failed_messages_tmp.ToString();

            return Ret_val;
        }

        /// <summary>
        /// Compares the sw version 1 and version 2 and returns false on different model type.
        /// </summary>
        /// <param name="swVers1">The sw version 1.</param>
        /// <param name="swVers2">The sw version 2.</param>
        private static bool CompareSWVers(string swVers1, string swVers2)
        {
            // Parts are split on '/' if present, otherwise on '-'. The last two parts are ignored,
            // so only the leading model parts must match, case-insensitively.
            string[] arr1 = swVers1.Contains("/") ? swVers1.Split('/') : swVers1.Split('-');
            string[] arr2 = swVers2.Contains("/") ? swVers2.Split('/') : swVers2.Split('-');

            try
            {
                for (int i = 0; i < arr1.Length - 2; ++i)
                {
                    if (arr1[i].ToUpper() != arr2[i].ToUpper())
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // A second version with fewer parts throws on indexing and is treated as a
                // different model type.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the filename only.
        /// </summary>
        /// <param name="file">The file.</param>
        public static string Filename(string file)
        {
            return new FileInfo(file).Name;
        }

        /// <summary>
        /// Returns the filename without extention.
        /// </summary>
        /// <param name="file">The file.</param>
        public static string FilenameWithoutExtention(string file)
        {
            FileInfo fileInfo = new System.IO.FileInfo(file);

            // Replace removes every occurrence of the extension text, not only the trailing one.
            return fileInfo.Extension.Length == 0 ? fileInfo.Name : fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
        }

        /// <summary>
        /// Gets the content blocks of file specified by filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="blocksize">The blocksize.</param>
        public static List<byte[]> GetFilecontentBlocks(String filename, int blocksize)
        {
            // FileShare.Read lets other readers open the file while the blocks are read.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryReader reader = new BinaryReader(fs);
            // One block more than full blocks are needed, so the final short or empty block is
            // included; e.g. 1024 bytes with blocksize 512 gives 3 iterations, the last reading 0
            // bytes.
            int blockcount = (int)(fs.Length / blocksize) + 1;
            List<byte[]> blocks = new List<byte[]>(blockcount);

            for(int i = 0; i < blockcount; ++i)
            {
                byte[] arr = new byte[blocksize];
                int bytesRead = reader.Read(arr, 0, blocksize);

                // unwanted content (zero)
                if (bytesRead > 0)
                {
                    // A short final block is trimmed to the bytes actually read so no zero padding
                    // is sent.
                    if (bytesRead < blocksize)
                    {
                        byte[] arrSmall = new byte[bytesRead];
                        Buffer.BlockCopy(arr, 0, arrSmall, 0, bytesRead);
                        blocks.Add(arrSmall);
                    }
                    else
                    {
                        blocks.Add(arr);
                    }
                }
                else
                {
                    // An empty block marks the end; it is added when the length is an exact
                    // multiple of blocksize or the file is empty, letting the receiver see a
                    // terminating short block.
                    blocks.Add(new byte[0]);
                    break;
                }
            }

            reader.Close();
            fs.Close();

            return blocks;
        }

        /// <summary>
        /// Deletes the files in the specified directory with or without subdirectories.
        /// </summary>
        /// <param name="dir">The dir.</param>
        /// <param name="recursiv">if set to <c>true</c> [recursiv].</param>
        public static void DeleteFilesInDirectories(string dir, bool recursiv)
        {
            // Only files are deleted; directories remain.
            string[] files = Directory.GetFiles(dir, "*.*", recursiv ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                try
                {
                    // Files that cannot be deleted, such as locked ones, are skipped silently.
                    File.Delete(file);
                }
                catch
                {
                }
            }
        }
    }
}
