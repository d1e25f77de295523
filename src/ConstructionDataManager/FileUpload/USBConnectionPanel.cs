/*
 * A user control for a file upload wizard with a test button, a status label and a rich text box
 * for output. TestActiveSync opens a RAPI session, asks ActiveSync to connect now as a guest
 * without auto-connect, and reports whether a device is present. The Log overloads append each
 * message as its own line, coloured by severity.
 */
using System;
using System.Windows.Forms;

using OpenNETCF.Desktop.Communication;

namespace ConstructionDataManager.FileUpload
{
	public class USBConnectionPanel : UserControl
	{
		private const string ActiveSync = "ActiveSync";
		private const string USB = "USB";

		private System.ComponentModel.IContainer components = null;
		private Button button_TestConnection;
		private Label label_test;
		private RichTextBox richTextBoxOutput;
		private FileUploadWizard m_Parent;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_TestConnection = new System.Windows.Forms.Button();
			this.label_test = new System.Windows.Forms.Label();
			this.richTextBoxOutput = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// button_TestConnection
			// 
			this.button_TestConnection.Location = new System.Drawing.Point(82, 71);
			this.button_TestConnection.Name = "button_TestConnection";
			this.button_TestConnection.Size = new System.Drawing.Size(101, 23);
			this.button_TestConnection.TabIndex = 0;
			this.button_TestConnection.Text = "Test Connection";
			this.button_TestConnection.UseVisualStyleBackColor = true;
			this.button_TestConnection.Click += new System.EventHandler(this.button_TestConnection_Click);
			// 
			// label_test
			// 
			this.label_test.AutoSize = true;
			this.label_test.Location = new System.Drawing.Point(221, 80);
			this.label_test.Name = "label_test";
			this.label_test.Size = new System.Drawing.Size(35, 13);
			this.label_test.TabIndex = 1;
			this.label_test.Text = "label1";
			// 
			// richTextBoxOutput
			// 
			this.richTextBoxOutput.Location = new System.Drawing.Point(56, 130);
			this.richTextBoxOutput.Name = "richTextBoxOutput";
			this.richTextBoxOutput.Size = new System.Drawing.Size(217, 199);
			this.richTextBoxOutput.TabIndex = 2;
			this.richTextBoxOutput.Text = "";
			// 
			// USBConnectionPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.richTextBoxOutput);
			this.Controls.Add(this.label_test);
			this.Controls.Add(this.button_TestConnection);
			this.Name = "USBConnectionPanel";
			this.Size = new System.Drawing.Size(310, 360);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public USBConnectionPanel(FileUploadWizard parent)
		{
			m_Parent = parent;
			InitializeComponent();
		}

		private void button_TestConnection_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Returns true only when RAPI sees a device after the connect request. It returns false
		/// when no device is found or the native library cannot be loaded, and any other exception
		/// reaches the caller.
		/// </summary>
		private bool TestActiveSync()
		{
			try
			{
				using (RAPI rapi = new RAPI())
				{
					if(rapi != null)
					{
						// These options are set before ConnectNow so that the single connect
						// attempt uses them.
						rapi.ActiveSync.AutoConnect = false;
						rapi.ActiveSync.ConnectAsGuestOnly = true;
						rapi.ActiveSync.ConnectNow();
						if(rapi.DevicePresent)
						{
							// The session is closed before returning true, and the using block
							// then disposes the RAPI object.
							rapi.Disconnect();
							return true;
						}
					}
				}
			}
			catch(DllNotFoundException dllex)
			{
				// A missing native library is reported in the output box instead of being thrown,
				// so the method falls through to false.
				richTextBoxOutput.AppendText(dllex.ToString() + Environment.NewLine);
			}
			return false;
		}
		private void Log(string message)
		{
			Log(message, false);
		}

		private void Log(string message, bool isError)
		{
			// The colour is set before appending, so the new text is red for errors and black
			// otherwise.
			richTextBoxOutput.SelectionColor = isError ? System.Drawing.Color.Red : System.Drawing.Color.Black;
			richTextBoxOutput.AppendText(message);
			richTextBoxOutput.AppendText(Environment.NewLine);
		}
	}
}
