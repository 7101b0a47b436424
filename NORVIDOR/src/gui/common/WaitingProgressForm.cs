namespace NORVIDOR.gui.common
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Description of WaitingForm.
    /// </summary>
    public class WaitingProgressForm : TopMostForm
    {
        /// <summary>
        /// CS For Waiting for DoWork Function in Background Worker
        /// </summary>
        public object DoWorkEventArgs = null;
        
        /// <summary>
        /// CS For Waiting for RunWorkerCompleted Function in Background Worker
        /// </summary>
        public object RunWorkerCompletedEventArgsResult = null;

        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Progress Bar For Waiting Form
        /// </summary>
        public ProgressBar ProgressBar;
        
        /// <summary>
        /// Label for Info like 'Please Wait'
        /// </summary>
        public Label Label;
        
        /// <summary>
        /// Background Worker for Gathering Data
        /// </summary>
        public BackgroundWorker BackgroundWorker;

        /// <summary>
        /// Initializes a new instance of WaitingProgressForm
        /// </summary>
        public WaitingProgressForm()
        {
            InitializeComponent();
            // Completion is wired once here. DoWork must be attached by whoever shows the form,
            // before it loads.
            BackgroundWorker.RunWorkerCompleted += this.BackgroundWorkerRunWorkerCompleted;
            TopLevel = true;
        }

        /// <summary>
        /// On load start Background Worker
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        void WaitingProgressFormLoad(object sender, System.EventArgs e)
        {
            if (DoWorkEventArgs != null)
            {
                // The argument must be set before the form loads. When it is null, DoWork sees a
                // null argument either way.
                this.BackgroundWorker.RunWorkerAsync(this.DoWorkEventArgs);
            }
            else
            {
                this.BackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Call if worker is completed and close this formular.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is stored before closing, so it can still be read after ShowDialog
            // returns. After an error or a cancel it stays null, as reading e.Result would throw.
            this.RunWorkerCompletedEventArgsResult = (e.Error == null && !e.Cancelled) ? e.Result : null;
            this.Close();
        }
        
        /// <summary>
        /// Dispose elements
        /// </summary>
        /// <param name="disposing">true to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Initialize components
        /// </summary>
			private void InitializeComponent()
			{ 
				this.ProgressBar = new System.Windows.Forms.ProgressBar(); 
                this.Label = new System.Windows.Forms.Label();
                this.BackgroundWorker = new System.ComponentModel.BackgroundWorker();
				this.SuspendLayout();
				// ProgressBar 
				this.ProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom; 
				this.ProgressBar.Location = new System.Drawing.Point(0, 108); 
				this.ProgressBar.Name = "ProgressBar"; 
				this.ProgressBar.Size = new System.Drawing.Size(322, 23); 
				this.ProgressBar.Step = 1; 
				this.ProgressBar.TabIndex = 0; 
				this.ProgressBar.UseWaitCursor = true;
				// 
				// Label
				// 
				this.Label.Dock = System.Windows.Forms.DockStyle.Top;
				this.Label.Location = new System.Drawing.Point(0, 0);
				this.Label.Name = "Label";
				this.Label.Size = new System.Drawing.Size(322, 105);
				this.Label.TabIndex = 1;
				this.Label.Text = "Starting ...";
				this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.Label.UseWaitCursor = true;

				// BackgroundWorker 
				this.BackgroundWorker.WorkerReportsProgress = true; 
				this.BackgroundWorker.WorkerSupportsCancellation = true; 
				// WaitingProgressForm 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
				this.ClientSize = new System.Drawing.Size(322, 131); 
				this.ControlBox = false;
				this.Controls.Add(this.Label);
                this.Controls.Add(this.ProgressBar);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;  
				this.Name = "WaitingProgressForm"; 
				this.ShowIcon = false; 
                this.ShowInTaskbar = false; 
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent; 
				this.Text = "WaitingProgressForm"; 
                this.TopMost = true; 
				this.UseWaitCursor = true;
                this.Load += this.WaitingProgressFormLoad;
				this.ResumeLayout(false); 
			} 
    }
}
