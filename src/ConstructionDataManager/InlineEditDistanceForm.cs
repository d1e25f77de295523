using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ConstructionDataManager.Interop;

namespace ConstructionDataManager
{
	/// <summary>
	/// Borderless editor laid over a distance cell for the decimal display units (Metre,
	/// Millimetre, IntFeetDecimal, USFeetDecimal, USInchDecimal). It works like
	/// InlineEditFeetInch16Form: Enter = OK, Esc = Cancel, Tab/Shift+Tab save and move on, losing
	/// focus saves silently. An empty box means no value.
	/// </summary>
	public class InlineEditDistanceForm : System.Windows.Forms.Form, IInlineEditForm
	{
		private System.Windows.Forms.TextBox tbValue;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private bool cancelClicked;
		private bool saved;
		private System.EventHandler postFormDeactivate;

		public event System.EventHandler SaveValue;
		public event System.EventHandler OKClick;
		public event System.EventHandler CancelClick;
		public event System.EventHandler TabClicked;
		public event System.EventHandler BackTabClicked;

		private ConstructionDataManager.DistanceValue distanceValue = new DistanceValue();
		private DisplayUnit displayUnit = DisplayUnit.Metre;

		public InlineEditDistanceForm()
		{
			InitializeComponent();
			postFormDeactivate = new System.EventHandler(PostFormDeactivate);
		}

		public ConstructionDataManager.DistanceValue DistanceValue
		{
			get
			{
				return distanceValue;
			}
			set
			{
				if (value == null)
				{
					throw new System.ArgumentNullException("DistanceValue", "DistanceValue must not be null");
				}
				distanceValue = value;
				RefreshEditText();
			}
		}

		public DisplayUnit DisplayUnit
		{
			set
			{
				displayUnit = value;
				RefreshEditText();
			}
		}

		public void FocusLastControl()
		{
			tbValue.Focus();
		}

		private void RefreshEditText()
		{
			if (distanceValue.IsNull)
			{
				tbValue.Text = String.Empty;
				return;
			}
			switch (displayUnit)
			{
				case DisplayUnit.Millimetre: tbValue.Text = distanceValue.ToMillimetreStringRaw(); break;
				case DisplayUnit.IntFeetDecimal: tbValue.Text = distanceValue.ToIntFeetStringRaw(); break;
				case DisplayUnit.USFeetDecimal: tbValue.Text = distanceValue.ToUSFeetStringRaw(); break;
				case DisplayUnit.USInchDecimal: tbValue.Text = distanceValue.ToUSInchStringRaw(); break;
				default: tbValue.Text = distanceValue.ToMetreStringRaw(); break;
			}
		}

		/// <summary>
		/// Stores the box into distanceValue. Returns false, leaving distanceValue as it was, when
		/// the text is no number or lies outside the unit's range. Both "." and "," are taken as
		/// the decimal separator.
		/// </summary>
		private bool SaveValueFromEditText()
		{
			string text = tbValue.Text.Trim();
			if (text.Length == 0)
			{
				distanceValue.IsNull = true;
				return true;
			}
			double value;
			if (!Double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value)
				|| !DistanceValue.CheckRange(displayUnit, value))
			{
				return false;
			}
			distanceValue.SetValue(displayUnit, value);
			return true;
		}

		private bool SaveOrBeep()
		{
			saved = SaveValueFromEditText();
			if (!saved)
			{
				User32.MessageBeep(uint.MaxValue);
				tbValue.SelectAll();
				tbValue.Focus();
			}
			return saved;
		}

		/// <summary>
		/// The box is the only field, so Tab and Shift+Tab always save and hand focus back to the
		/// host; on bad input the box keeps focus.
		/// </summary>
		protected override bool ProcessTabKey(bool forward)
		{
			if (SaveOrBeep())
			{
				System.EventHandler handler = forward ? TabClicked : BackTabClicked;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
			return true;
		}

		private void InlineEditDistanceForm_Deactivate(object sender, System.EventArgs e)
		{
			if (this.Visible == true)
			{
				if (!cancelClicked && !saved)
				{
					if (!SaveValueFromEditText())
					{
						User32.MessageBeep(uint.MaxValue);
					}
					else if (SaveValue != null)
					{
						SaveValue(this, System.EventArgs.Empty);
					}
				}
				BeginInvoke(postFormDeactivate, new object[] { this, null });
			}
		}

		private void PostFormDeactivate(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (SaveOrBeep() && OKClick != null)
			{
				OKClick(this, System.EventArgs.Empty);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			cancelClicked = true;
			if (CancelClick != null)
			{
				CancelClick(this, System.EventArgs.Empty);
			}
		}

		private void KeyPress_AllowDecimal(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Char.IsControl(e.KeyChar))
			{
				return;
			}
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ',')
			{
				User32.MessageBeep(uint.MaxValue);
				e.Handled = true;
			}
		}

		private void InitializeComponent()
		{
			this.tbValue = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// Value box; the buttons lie below the visible area and serve Enter and Esc.
			this.tbValue.Location = new Point(2, 2);
			this.tbValue.BorderStyle = BorderStyle.None;
			this.tbValue.MaxLength = 16;
			this.tbValue.Name = "tbValue";
			this.tbValue.Size = new Size(120, 13);
			this.tbValue.TabIndex = 0;
			this.tbValue.KeyPress += new KeyPressEventHandler(KeyPress_AllowDecimal);
			this.btnOK.Location = new Point(24, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(104, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(124, 24);
			this.ControlBox = false;
			this.Controls.Add(this.tbValue);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InlineEditDistanceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "InlineEditDistanceForm";
			this.Deactivate += new System.EventHandler(this.InlineEditDistanceForm_Deactivate);
			this.ResumeLayout(false);
		}
	}
}
