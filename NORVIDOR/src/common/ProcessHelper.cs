using System;
using System.Linq;
using System.Diagnostics;
using System.IO;

namespace NORVIDOR.common
{
    /// <summary>
    /// Starts external tools whose configured path may carry "-" separated arguments.
    /// </summary>
    public static class ProcessHelper
    {
        /// <summary>
        /// checks if newer additional parameter string file path or simple excutable path
        /// </summary>
        /// <param name="processToStart">file path or file path with space separated appendix arguments</param>
        /// <returns></returns>
        public static bool CheckFileExists(string processToStart)
        {
            // Text before the first " -" is taken as the file path, e.g. "C:\tool.exe -a" gives
            // "C:\tool.exe". A null or empty input gives false.
            string file = processToStart;
            if (!String.IsNullOrEmpty(file))
            {
                if (file.Contains("-"))
                {
                    var arr = file.Split(new string[] { " -" }, StringSplitOptions.RemoveEmptyEntries);
                    file = arr[0];
                }
            }
            return File.Exists(file);
        }

        public static void StartProcess(string processToStart, string arguments)
        {
            if (String.IsNullOrEmpty(processToStart))
            {
                return;
            }
            if (processToStart.Contains("-"))
            {
                if (arguments == null)
                {
                    arguments = String.Empty;
                }
                // Each piece after the first gets its "-" back and is appended to the arguments,
                // space separated; e.g. "tool.exe -x -y" with empty arguments gives path "tool.exe"
                // and arguments "-x -y".
                var arr = processToStart.Split(new string[] { " -" }, StringSplitOptions.RemoveEmptyEntries);
                processToStart = arr[0];
                for (int i = 1; i < arr.Length; i++)
                {
                    if (!String.IsNullOrEmpty(arguments))
                    {
                        arguments += " ";
                    }
                    arguments += String.Format("-{0}", arr[i]);
                }
            }
            // Throws if the file cannot be started; a " -" inside the path itself also splits it.
            Process.Start(processToStart, arguments);
        }
    }
}
