/*
 * Finds switches that share the same Lfd.Nr. and Erz.Nr. pair, collects their MAC addresses and
 * reports them as returned text and in a message box. CheckForDoubleLfdNr fills the shared
 * _doubleLfdNr map through AddDoubleLfdNrWarningIfNecessary, then
 * CreateDoubleLfdNrErrorIfNecessary formats the map and may start the dialog thread. The map and
 * the shown-once flag persist across checks until Reset clears them, and Dispose aborts a dialog
 * thread that is still running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using RalreTra.Controller.Resources;
using NORVIDOR.common;

namespace NORVIDOR.gui.Main
{
    public class KlimatestDoubleLfdNrCheck:IDisposable
    {
        /// <summary>
        /// Keyed by "LfdNr;ErzNr", each list holds the distinct MAC addresses found with that pair;
        /// entries accumulate over calls until Reset.
        /// </summary>
        private readonly Dictionary<string,List<string>> _doubleLfdNr = new Dictionary<string, List<string>>();
        private bool _doubleLfdNrWarningShowedOnce;
        /// <summary>
        /// Thread showing the current dialog, kept so a later dialog or Dispose can abort it.
        /// </summary>
        private Thread _messageBoxThread;

        public string CheckForDoubleLfdNr(List<SwitchListDiscoveryViewModel> switchlistDiscoveryViewModels)
        {
            var dict = new Dictionary<string, string>();
            foreach (SwitchListDiscoveryViewModel model in switchlistDiscoveryViewModels)
            {
                // Models missing a MAC, Lfd.Nr. or Erz.Nr. are skipped, so they never count as
                // duplicates.
                if (!String.IsNullOrEmpty(model.ActiveMACAddress) && 
                    !String.IsNullOrEmpty(model.LfdNr) && 
                    !String.IsNullOrEmpty(model.ErzNr))
                {
                    var key = String.Format("{0};{1}", model.LfdNr, model.ErzNr);
                    // Example: m1, m2 and m3 all have Lfd.Nr. 5 and Erz.Nr. 7. m1 is stored under
                    // "5;7", m2 creates the list [m2, m1], and m3 is appended to give [m2, m1, m3]
                    // because m1 is already present.
                    if (dict.ContainsKey(key))
                    {
                        AddDoubleLfdNrWarningIfNecessary(model.ActiveMACAddress,dict[key],model.LfdNr,model.ErzNr);
                    }
                    else
                    {
                        dict.Add(key,model.ActiveMACAddress);
                    }
                }
            }
            // The result covers every duplicate gathered since the last Reset, not only those in
            // this list.
            return CreateDoubleLfdNrErrorIfNecessary();
        }

        private void AddDoubleLfdNrWarningIfNecessary(string macAddress, string secondMacAddress,string lfdNr,string erzNr)
        {
            var key = String.Format("{0};{1}", lfdNr, erzNr);
            if(_doubleLfdNr.ContainsKey(key))
            {
                List<string> list = _doubleLfdNr[key];
                if (!list.Contains(macAddress))
                {
                    list.Add(macAddress);
                }
                if (!list.Contains(secondMacAddress))
                {
                    list.Add(secondMacAddress);
                }
            }
            else
            {
                // The two MACs are equal when one device appears twice in the input, and the list
                // then holds it once.
                var list = new List<string>(){macAddress};
                if (!list.Contains(secondMacAddress))
                {
                    list.Add(secondMacAddress);
                }
                _doubleLfdNr.Add(key,list);
            }
        }

        private string CreateDoubleLfdNrErrorIfNecessary()
        {
            if (_doubleLfdNr.Count > 0)
            {
                var sb = new StringBuilder();
                foreach (var kvp in _doubleLfdNr)
                {
                    var tempLfdNrErzNr = kvp.Key.Split(new char[] {';'});
                    List<string> macList = kvp.Value;
                    // Each pair gives one line listing its MACs separated by spaces with a
                    // trailing space, e.g. "... Lfd.Nr. 5 and Erz. Nr. 7: m2 m1 m3 ".
                    var output = String.Format("The following Mac Addresses have the same combination of Lfd.Nr. {0} and Erz. Nr. {1}: ", tempLfdNrErzNr[0], tempLfdNrErzNr[1]);
                    foreach (string macAddress in macList)
                    {
                        output += macAddress + " ";
                    }
                    sb.AppendLine(output);
                }

                // The dialog appears at most once between Resets, while the text is returned on
                // every call that finds duplicates.
                if (_doubleLfdNrWarningShowedOnce == false)
                {
                    _doubleLfdNrWarningShowedOnce = true;
                    // A dialog thread still open from before the last Reset is aborted so that
                    // only the newest dialog remains.
                    if (_messageBoxThread != null && _messageBoxThread.IsAlive)
                    {
                        try
                        {
                            _messageBoxThread.Abort();
                        }
                        catch (ThreadAbortException)
                        {
                            //alles gut, dad über det Thread jedes mal niggesn wird ist gewollt
                        }
                    }

                    // The dialog runs on its own thread so this call returns without waiting for
                    // OK; the full report is passed as the dialog's details text.
                    _messageBoxThread = new Thread(() =>
                                                       {
                                                           RadMessageBox.Show(
                                                            "At least two switches were detected sharing the same Lfd. Nr. and Erz. Nr., see Details for more information",
                                                            "Double Lfd.Nr. found", MessageBoxButtons.OK,
                                                            RadMessageIcon.Error, sb.ToString());
                                                       });
                    _messageBoxThread.Start();
                }
                return sb.ToString();
            }
            return String.Empty;
        }

        public void Reset()
        {
            _doubleLfdNr.Clear();
            // Clearing the flag lets the next detected duplicate show a dialog again.
            _doubleLfdNrWarningShowedOnce = false;
        }

        public void Dispose()
        {
            if (_messageBoxThread != null && _messageBoxThread.IsAlive)
            {
                _messageBoxThread.Abort();
            }
        }
    }
}
