using System;
using System.Drawing;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.JobPick
{
	/// <summary>
	/// Modal choice between the short and the long text field report.
	/// </summary>
	public class FieldreportTypeForm : Form
	{
		private RadioButton rbShort;
		private RadioButton rbLong;
		private Button btnOK;
		private Button btnCancel;

		public FieldreportTypeForm()
		{
			this.rbShort = new RadioButton();
			this.rbShort.Location = new Point(16, 16);
			this.rbShort.Size = new Size(180, 20);
			this.rbShort.Text = "Short report";
			this.rbShort.Checked = true;
			this.rbLong = new RadioButton();
			this.rbLong.Location = new Point(16, 44);
			this.rbLong.Size = new Size(180, 20);
			this.rbLong.Text = "Long report";
			this.btnOK = new Button();
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(212, 16);
			this.btnOK.Size = new Size(75, 24);
			this.btnOK.Text = Language.GetText("BTN_OK", "OK");
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(212, 48);
			this.btnCancel.Size = new Size(75, 24);
			this.btnCancel.Text = Language.GetText("BTN_CANCEL", "Cancel");

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(304, 84);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Language.GetText("B_MNU_FIELDREPORT", "Download Field Report");
			this.Controls.AddRange(new Control[] { this.rbShort, this.rbLong, this.btnOK, this.btnCancel });
		}

		public FieldreportType ReportType
		{
			get { return this.rbLong.Checked ? FieldreportType.FR_LONG : FieldreportType.FR_SHORT; }
		}
	}
}
