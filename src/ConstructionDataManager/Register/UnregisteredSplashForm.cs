using System;
using System.Drawing;
using System.Windows.Forms;
using ConstructionDataManager.Helper;
using ConstructionDataManager.Settings;

namespace ConstructionDataManager.Register
{
	/// <summary>
	/// Modal notice shown once on the first activation of an unregistered copy: what the copy
	/// limits, and a button that opens RegisterApplicationHelpForm.
	/// </summary>
	public class UnregisteredSplashForm : Form
	{
		private Label lblNotice;
		private Button btnRegisterHelp;
		private Button btnOK;

		public UnregisteredSplashForm()
		{
			this.lblNotice = new Label();
			this.lblNotice.Location = new Point(16, 16);
			this.lblNotice.Size = new Size(340, 72);
			this.lblNotice.Text = "This copy of the Construction Data Manager is not registered.\n\n"
				+ "A point list holds at most 20 points, and the field report downloads are not available.";
			this.btnRegisterHelp = new Button();
			this.btnRegisterHelp.Location = new Point(16, 100);
			this.btnRegisterHelp.Size = new Size(120, 24);
			this.btnRegisterHelp.Text = Language.GetText("REG_HELP_HEADER", "Register Help");
			this.btnRegisterHelp.Click += new EventHandler(this.btnRegisterHelp_Click);
			this.btnOK = new Button();
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(281, 100);
			this.btnOK.Size = new Size(75, 24);
			this.btnOK.Text = Language.GetText("BTN_OK", "OK");

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(372, 140);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Language.GetText("B_LBL_HEADER", "Construction Data Manager");
			this.Controls.AddRange(new Control[] { this.lblNotice, this.btnRegisterHelp, this.btnOK });
			this.ActiveControl = this.btnOK;
		}

		public bool AppIsRegistered
		{
			get { return RegistryAccess.GetAppIsRegistered(); }
		}

		private void btnRegisterHelp_Click(object sender, EventArgs e)
		{
			using (RegisterApplicationHelpForm help = new RegisterApplicationHelpForm())
			{
				help.ShowDialog(this);
			}
		}
	}
}
