using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalreTra.Controller.IO
{
    /// <summary>
    /// Device list as CSV: each line a MAC address followed by its values (name, location, ...).
    /// </summary>
    public static class CSVMacFile
    {
        /// <summary>
        /// The values after the MAC address on the first line that starts with it (case does not
        /// matter); empty when no line does.
        /// </summary>
        public static IList<string> GetValuesAfterMacAdressFromFile(string filename, string macAddress, char separator)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] fields = line.Split(separator);
                if (string.Equals(fields[0].Trim(), macAddress, StringComparison.OrdinalIgnoreCase))
                {
                    return fields.Skip(1).Select(f => f.Trim()).ToList();
                }
            }
            return new List<string>();
        }
    }
}
