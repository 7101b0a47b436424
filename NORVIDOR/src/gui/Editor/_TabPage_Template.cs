/*
 * Editor tab page bound to an AgentMaster. On first load it wires change events across all its
 * controls and, in master-editor mode, fills them from the master passed to the constructor. On
 * save in master mode it copies the control values back into that same master and persists them.
 * In client-server mode the controls are disabled unless the current user has the "Agent" editor
 * page or is an administrator.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Common.MasterConfig;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Domain.Domain.UserDomain;
using Telerik.WinControls.UI;
using CommonServiceLocator;
using DiscoveryMaster = RalreTra.Common.MasterConfig.DiscoveryMaster;

namespace NORVIDOR.gui.Editor
{
	public class _TabPage_Template : MyTabPage
	{

		/// <summary>
		/// Shared by load and save, so values shown are written back into the same object.
		/// </summary>
		readonly AgentMaster Master;

		public _TabPage_Template(ref Cfg cfg, ref NorvoNia norvoNia, Editor editorForm, ref AgentMaster master) : base(editorForm, ref cfg, ref norvoNia)
		{
			InitializeComponent();
			Master = master;
		}

		public override bool MyTabPage_Load()
		{
			if (TabDisplayed == false)
			{
				InitRules();
				// If InitValues throws, an error box is shown and load returns false before events
				// are wired, master values are loaded or the base load runs.
				try { InitValues(); }
				catch
				{
					MessageBoxes.ShowError(ResourcesMessageBox.mbtErrorCatchSaveInit);
					return false;
				}
				InitEvents();
				InitMaster();
			}
			if (Globals.ClientServer)
			{
				// Access is granted if any device-editor page of the current user has code
				// "Agent", or if the user is an administrator.
				var res = ServiceLocator.Current.GetInstance<IApplicationState>().CurrentUser.DeviceEditorPages.Any(
					d => d.Code == "Agent") ||	ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
				if (res == false) EnableControlsToUser(Controls, res);
			} 

			return base.MyTabPage_Load();
		}

		void InitValues()
		{

		}

		void InitRules()
		{
		}

		void InitEvents()
		{
			RecursiveAddEvents(Controls);
		}

		void InitMaster()
		{
			if (EditorType== Editor.EditorTypeValues.Master)
			{
				RecursiveInitMaster(Controls, Master);
			}
		}

		void SaveMasterValues()
		{
			// Control values are copied into the master first, so Save_Values persists the current
			// edits.
			RecursiveSaveMasterValues(Controls, Master);
			((RalreTra.Common.MasterConfig.Master)Master).Save_Values();
		}

		public override void SaveValues()
		{
			// For any editor type other than Master, this page saves nothing.
			if (EditorType == Editor.EditorTypeValues.Master)
				SaveMasterValues();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TabPage_Discovery
			// 
			this.Name = "TabPage_Discovery";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(752, 608);
			this.ResumeLayout(false);

		}

		#endregion




	}


}
