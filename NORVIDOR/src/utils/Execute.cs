using System.Diagnostics;
using NORVIDOR.common;
using RalreTra.Controller.Resources;

namespace NORVIDOR.utils
{
    /// <summary>
    /// Opens files and device web pages outside the main window.
    /// </summary>
    public static class Execute
    {
        public enum BrowserProtocol
        {
            Http,
            Https
        }

        /// <summary>
        /// Shows a text file (CLI configuration, log, CSV list) in the program's log window; a
        /// missing file shows an empty window.
        /// </summary>
        public static void StartNotepadOrLogwindowViaFilename(string filename, ref NorvoNia norvoNia, string title)
        {
            var logwindow = new gui.Logwindow.Logwindow(ref norvoNia);
            logwindow.Text = string.Format(" {0} - {1} - {2}", title, filename, Resources.ToolName);
            logwindow.LoadLogMessage(filename);
            logwindow.ShowOnlyCloseButton();
            logwindow.Show();
        }

        /// <summary>
        /// Opens the device's web page (address: IPv4 or bracketed IPv6) in the default browser.
        /// </summary>
        public static void StartWebBrowser(string address, BrowserProtocol protocol, int port)
        {
            Process.Start(string.Format("{0}://{1}:{2}/", protocol == BrowserProtocol.Https ? "https" : "http", address, port));
        }
    }
}
