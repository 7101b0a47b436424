using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Makes a label (e.g. "switch offline") blink every half second while EnableBlinking is on;
    /// switched off, the label is hidden.
    /// </summary>
    public class TickBlinking
    {
        private readonly Timer timer = new Timer { Interval = 500 };
        private bool enableBlinking;

        public TickBlinking()
        {
            timer.Tick += (sender, e) =>
            {
                if (Label2Blink != null)
                    Label2Blink.Visible = !Label2Blink.Visible;
            };
        }

        public Label Label2Blink { get; set; }

        public bool EnableBlinking
        {
            get { return enableBlinking; }
            set
            {
                enableBlinking = value;
                timer.Enabled = value;
                if (Label2Blink != null)
                    Label2Blink.Visible = value;
            }
        }
    }
}
