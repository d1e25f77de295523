/*
 * A dialog that lists the jobs passed in, one row per job, each with a name label and two buttons
 * showing the fix point and measurement block counts. Clicking either button records into the
 * supplied JobPickData whether the fix-point button was used, along with that job's number, and
 * closes the dialog with OK. The caller sees the choice through that same object, since the form
 * writes into it instead of returning a copy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.JobPick
{
	/// <summary>
	/// The JobPickDnlForm Form.
	/// </summary>
	public class JobPickDnlForm : Form
	{
		private Label lblJobname;
		private Label lblFixpoint;
		private Label lblMeasblock;
		private Container components;
		private Button btnCancel;

		// General settings
		private JobPickData jobPickData;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobPickDnlForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblFixpoint = new System.Windows.Forms.Label();
			this.lblMeasblock = new System.Windows.Forms.Label();
			this.lblJobname = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(315, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// lblFixpoint
			// 
			this.lblFixpoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFixpoint.Location = new System.Drawing.Point(165, 16);
			this.lblFixpoint.Name = "lblFixpoint";
			this.lblFixpoint.Size = new System.Drawing.Size(64, 16);
			this.lblFixpoint.TabIndex = 2;
			this.lblFixpoint.Text = "FixPoint";
			this.lblFixpoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMeasblock
			// 
			this.lblMeasblock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMeasblock.Location = new System.Drawing.Point(240, 16);
			this.lblMeasblock.Name = "lblMeasblock";
			this.lblMeasblock.Size = new System.Drawing.Size(64, 16);
			this.lblMeasblock.TabIndex = 3;
			this.lblMeasblock.Text = "MeasBlock";
			this.lblMeasblock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblJobname
			// 
			this.lblJobname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblJobname.Location = new System.Drawing.Point(16, 16);
			this.lblJobname.Name = "lblJobname";
			this.lblJobname.Size = new System.Drawing.Size(140, 16);
			this.lblJobname.TabIndex = 4;
			this.lblJobname.Text = "JobName";
			this.lblJobname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// JobPickDnlForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(402, 72);
			this.Controls.Add(this.lblJobname);
			this.Controls.Add(this.lblMeasblock);
			this.Controls.Add(this.lblFixpoint);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "JobPickDnlForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pick up a Job for Download";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The four arrays are parallel and indexed by job slot, and CreateButtons reads slots 0 to
		/// MAXJOBS-1 from each. Every array must therefore hold at least MAXJOBS entries, with no
		/// null job names. ChangeLanguage runs last so it can use the designer texts.
		/// </summary>
		public JobPickDnlForm(JobPickData jobPickData, string[] sJobname, int[] iJobNo, int[] iFixPt, int[] iMeasPt)
		{
            //
            // For Windows Form Designer support
            //
            this.InitializeComponent();

			this.jobPickData = jobPickData;
			// Create buttons
			this.CreateButtons(sJobname, iJobNo, iFixPt, iMeasPt);
			// Change language
			this.ChangeLanguage();
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="JobPickDnlForm"/> is reclaimed by garbage collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Create buttons
		private void CreateButtons(string[] sJobname, int[] iJobNo, int[] iFixPt, int[] iMeasPt)
		{
			// iCount counts only the named slots, so empty slots leave no gap. For example, if
			// slots 0 and 2 are named, they fill rows 0 and 1.
			int iCount = 0;
			Label[] lblJob = new Label[UploadDownload.MAXJOBS];
			Button[] btnFixPt = new Button[UploadDownload.MAXJOBS];
			Button[] btnMeasPt = new Button[UploadDownload.MAXJOBS];
			for (int i = 0; i < UploadDownload.MAXJOBS; i++)
			{
				if (sJobname[i].Length > 0)
				{
					// The form grows with each row; a second row (iCount 1) gives a height of
					// 2*24+80 = 128.
					this.Height = (iCount+1)*24+80;
					// Job name
					lblJob[iCount] = new Label();
					// The +1 places the first row below the header labels at y 16, so row 1 sits
					// at y 2*24+16 = 64.
					lblJob[iCount].Location = new Point(16, (iCount+1)*24+16);
					lblJob[iCount].Size = new Size(140, 20);
					lblJob[iCount].TextAlign = ContentAlignment.MiddleLeft;
					lblJob[iCount].Text = sJobname[i];
					this.Controls.Add(lblJob[iCount]);
					// Fix point
					btnFixPt[iCount] = new Button();
					btnFixPt[iCount].Location = new Point(165, (iCount+1)*24+16);
					btnFixPt[iCount].Size = new Size(64, 20);
					btnFixPt[iCount].Text = iFixPt[i].ToString();
					// The Tag holds the button kind, F or M, followed by the job number from
					// iJobNo rather than the slot index, for example "F3". Button_Clicked parses
					// this tag back.
					btnFixPt[iCount].Tag = "F"+iJobNo[i].ToString();
					btnFixPt[iCount].Click += new EventHandler(this.Button_Clicked);
					this.Controls.Add(btnFixPt[iCount]);
					// Meas. block
					btnMeasPt[iCount] = new Button();
					btnMeasPt[iCount].Location = new Point(240, (iCount+1)*24+16);
					btnMeasPt[iCount].Size = new Size(64, 20);
					btnMeasPt[iCount].Text = iMeasPt[i].ToString();
					btnMeasPt[iCount].Tag = "M"+iJobNo[i].ToString();
					btnMeasPt[iCount].Click += new EventHandler(this.Button_Clicked);
					this.Controls.Add(btnMeasPt[iCount]);
					// Count up
					iCount++;
				}
			}
		}

		// Button
		private void Button_Clicked(object sender,EventArgs e)
		{
			// Only the row buttons are wired to this handler, so the sender is always a Button
			// carrying one of the tags built above.
			Button btn = (Button)sender;
			// Set fix point flag
			if (btn.Tag.ToString().StartsWith("F"))
			{
				this.jobPickData.FixPoint = true;
			}
			else
			{
				this.jobPickData.FixPoint = false;
			}
			// Set job no
			this.jobPickData.JobNumber = Convert.ToInt32(btn.Tag.ToString().Substring(1));
			// Return result
			this.DialogResult = DialogResult.OK;
			// DialogResult is set before Close so that the dialog reports OK to whoever showed it.
			this.Close();
		}

		// Escape Button
		private void btnESC_Click(object sender,EventArgs e)
		{
			// Set unnecessary data
			this.jobPickData.JobNumber = 1;
			this.jobPickData.FixPoint = true;
			// Return result
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		// Change language
		private void ChangeLanguage()
		{
			// Title
			this.Text = Language.GetText("JPD_HEADER", this.Text);

			// Labels
			this.lblJobname.Text = Language.GetText("JPD_JOBNAME", this.lblJobname.Text);
			this.lblFixpoint.Text = Language.GetText("JPD_FIXPOINT", this.lblFixpoint.Text);
			this.lblMeasblock.Text = Language.GetText("JPD_MEASBLOCK", this.lblMeasblock.Text);

			// Buttons
			this.btnCancel.Text = Language.GetText("BTN_CANCEL", this.btnCancel.Text);
		}
	}
}
