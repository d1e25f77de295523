/*
 * Shows a fixed-size About dialog: the constructor builds the designer controls, fills a label
 * with the running assembly's version and localizes the window title. Clicking the picture asks
 * the shell to open a web address and shows any exception in a message box; the Close button and
 * the Esc key both dismiss the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using ConstructionDataManager.Helper;

namespace ConstructionDataManager
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAlrinor;
		private System.Windows.Forms.PictureBox picAlrinor;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.lblAlrinor = new System.Windows.Forms.Label();
			this.picAlrinor = new System.Windows.Forms.PictureBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picAlrinor)).BeginInit();
			this.SuspendLayout();
			// 
			// lblAlrinor
			// 
			this.lblAlrinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAlrinor.Location = new System.Drawing.Point(0, 24);
			this.lblAlrinor.Name = "lblAlrinor";
			this.lblAlrinor.Size = new System.Drawing.Size(264, 16);
			this.lblAlrinor.TabIndex = 0;
			this.lblAlrinor.Text = "© 2013 Alrinor Valleren AG";
			this.lblAlrinor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picAlrinor
			// 
			this.picAlrinor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAlrinor.Image = ((System.Drawing.Image)(resources.GetObject("picAlrinor.Image")));
			this.picAlrinor.Location = new System.Drawing.Point(44, 64);
			this.picAlrinor.Name = "picAlrinor";
			this.picAlrinor.Size = new System.Drawing.Size(178, 114);
			this.picAlrinor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAlrinor.TabIndex = 1;
			this.picAlrinor.TabStop = false;
			this.picAlrinor.Click += new System.EventHandler(this.picAlrinor_Click);
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersion.Location = new System.Drawing.Point(50, 192);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(166, 16);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(184, 264);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// AboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(266, 296);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.picAlrinor);
			this.Controls.Add(this.lblAlrinor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(this.picAlrinor)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public AboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set version
			Version v = Assembly.GetExecutingAssembly().GetName().Version;
			lblVersion.Text = "Version " + v.Major + "." + v.Minor + "." + v.Build;

			// init panels
			ChangeLanguage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void ChangeLanguage(){
			// The current designer title "About" is passed as the second argument, as the other
			// GetText calls pass their English text.
			this.Text = Language.GetText("AB_HEADER", this.Text);
		}


		private void picAlrinor_Click(object sender, System.EventArgs e)
		{
            try {
                System.Diagnostics.Process.Start("http://www.survey-instruments.example/builder");
            } catch (Exception ex) {
				string error = Language.GetText("E_ERROR", "Error");
				MessageBox.Show(this, ex.ToString(), error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnClose_Click(object sender, EventArgs e){
			this.Close();
		}
	}
}
