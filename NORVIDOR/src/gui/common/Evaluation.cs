using System.Windows.Forms;
using NORVIDOR.common;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Shown at start when the copy is not registered. OK hands the entered registration data to
    /// the caller, which checks the key; Cancel continues the evaluation and hands back empty
    /// entries. Either way the program goes on, in evaluation mode unless the caller's check passes.
    /// </summary>
    public class Evaluation : Register
    {
        public Evaluation(ref NorvoNia norvoNia)
            : base(ResourcesGlobal.RegistrationLabel2 + "\n" + string.Format(ResourcesGlobal.RegistrationLabelTooltip, 5))
        {
            Text = string.Format(" Evaluation - {0}", Resources.ToolName);
            buttonCancel.Text = "Evaluation";
            User = norvoNia.registerUser;
            Company = norvoNia.registerCompany;
            RegisterKey = norvoNia.registerKey;
        }

        /// <summary>
        /// The key is not checked here; the caller checks it after the dialog has closed.
        /// </summary>
        protected override bool AcceptEntries()
        {
            return true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                User = string.Empty;
                Company = string.Empty;
                RegisterKey = string.Empty;
            }
            base.OnFormClosed(e);
        }
    }
}
