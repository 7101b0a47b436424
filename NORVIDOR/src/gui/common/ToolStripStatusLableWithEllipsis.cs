using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Limits designer availability to StatusStrip, where Spring takes effect.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripStatusLableWithEllipsis : ToolStripStatusLabel
    {
        private System.ComponentModel.IContainer components;

        public ToolStripStatusLableWithEllipsis()
        {
            InitializeComponent();
            
            //super important to set this property to true in order to let the status strip boss width
            Spring = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // EndEllipsis trims text that does not fit the label's width and ends it with "...",
            // rather than clipping it mid-character.
            var teFlags = TextFormatFlags.EndEllipsis;
            // Drawing is in item-local coordinates, so the origin is 0,0 and only the size of
            // Bounds is used.
            var rect = new Rectangle(0, 0, Bounds.Width, Bounds.Height);
            
            // The base paint is not called, so this is the only text drawn; calling it would draw
            // the text twice.
            TextRenderer.DrawText(e.Graphics, Text, Font, rect, ForeColor, teFlags);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
