using System;
using System.Drawing;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.JobPick
{
	/// <summary>
	/// Modal choice of a job on the instrument. OK with a job selected sets JobNumber and leaves
	/// NewJob empty; for a point upload (fixpoint) a name typed under "New job" is returned in
	/// NewJob instead. JobPickDnlForm is the download side.
	/// </summary>
	public class JobPickForm : Form
	{
		private Label lblJobname;
		private ListBox lstJobs;
		private Label lblNewJob;
		private TextBox txtNewJob;
		private Button btnOK;
		private Button btnCancel;

		private JobPickData jobPickData;
		private int[] jobNumbers;

		public JobPickForm(JobPickData data, string[] jobNames, int[] jobNumbers, bool fixpoint)
		{
			this.jobPickData = data;
			this.jobNumbers = jobNumbers;
			this.jobPickData.FixPoint = fixpoint;
			this.jobPickData.NewJob = "";

			this.lblJobname = new Label();
			this.lblJobname.Location = new Point(16, 12);
			this.lblJobname.Size = new Size(200, 16);
			this.lblJobname.Text = Language.GetText("JPD_JOBNAME", "JobName");
			this.lstJobs = new ListBox();
			this.lstJobs.Location = new Point(16, 32);
			this.lstJobs.Size = new Size(200, 160);
			this.lstJobs.DoubleClick += new EventHandler(this.btnOK_Click);
			this.lblNewJob = new Label();
			this.lblNewJob.Location = new Point(16, 200);
			this.lblNewJob.Size = new Size(200, 16);
			this.lblNewJob.Text = "New job";
			this.txtNewJob = new TextBox();
			this.txtNewJob.Location = new Point(16, 220);
			this.txtNewJob.Size = new Size(200, 20);
			this.txtNewJob.MaxLength = 16;
			this.lblNewJob.Visible = this.txtNewJob.Visible = fixpoint;
			this.btnOK = new Button();
			this.btnOK.Location = new Point(232, 32);
			this.btnOK.Size = new Size(75, 24);
			this.btnOK.Text = Language.GetText("BTN_OK", "OK");
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(232, 64);
			this.btnCancel.Size = new Size(75, 24);
			this.btnCancel.Text = Language.GetText("BTN_CANCEL", "Cancel");

			for (int i = 0; i < jobNames.Length; i++)
			{
				if (jobNames[i].Length > 0)
					this.lstJobs.Items.Add(new JobItem(jobNames[i], i));
			}

			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(324, fixpoint ? 252 : 204);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Language.GetText("JPD_HEADER", "Pick up a Job for Download");
			this.Controls.AddRange(new Control[] { this.lblJobname, this.lstJobs, this.lblNewJob, this.txtNewJob, this.btnOK, this.btnCancel });
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string newJob = this.txtNewJob.Text.Trim();
			if (this.txtNewJob.Visible && newJob.Length > 0)
			{
				this.jobPickData.NewJob = newJob;
			}
			else if (this.lstJobs.SelectedItem != null)
			{
				this.jobPickData.NewJob = "";
				this.jobPickData.JobNumber = this.jobNumbers[((JobItem)this.lstJobs.SelectedItem).Index];
			}
			else
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private class JobItem
		{
			public readonly string Name;
			public readonly int Index;

			public JobItem(string name, int index)
			{
				this.Name = name;
				this.Index = index;
			}

			public override string ToString()
			{
				return this.Name;
			}
		}
	}
}
