using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConstructionDataManager.JobPick
{
	/// <summary>
	/// Modeless window that shows a message while the instrument is busy. Show(owner, text) may be
	/// called again while it is open, to update the text.
	/// </summary>
	public class WaitMessageForm : Form
	{
		private Label lblMessage;

		public WaitMessageForm()
		{
			this.lblMessage = new Label();
			this.lblMessage.Dock = DockStyle.Fill;
			this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			this.ClientSize = new Size(320, 80);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.Controls.Add(this.lblMessage);
		}

		public WaitMessageForm(string text) : this()
		{
			this.MessageText = text;
		}

		public string MessageText
		{
			get { return this.lblMessage.Text; }
			set { this.lblMessage.Text = value; }
		}

		public void Show(Form owner, string text)
		{
			this.MessageText = text;
			if (!this.Visible)
				this.Show(owner);
			this.Refresh();
		}
	}
}
