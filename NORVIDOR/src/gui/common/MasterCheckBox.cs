using System.Windows.Forms;
using RalreTra.Controller;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
	/// <summary>
	/// Extends the Windows.Forms CheckBox to mark a parameter for copying to other devices
	/// </summary>
	public class MasterCheckBox : CheckBox
	{
	    private ToolTip tooltip;
		public MasterCheckBox() : base()
		{
			this.FlatStyle = FlatStyle.Flat;
            this.Size = new System.Drawing.Size(16, 24);
            this.Text = "";
            // Starts hidden; RecursiveInitMaster or InitMasterSpecialObjects make it visible only
            // when the master config knows this box's name.
            this.Visible = false;

            this.tooltip = new ToolTip();
            // The ToolTip instance is kept in a field so the tooltip stays attached for the life
            // of the box.
            tooltip.SetToolTip(this, ResourcesGlobal.CheckBox2CopyParam2Devices);
		}

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }


	}
}
