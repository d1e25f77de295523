/*
 * A borderless inline editor form that lets the user enter a distance as feet, inches and
 * sixteenths, or in inch-only mode as inches and sixteenths, and stores it in a DistanceValue. The
 * constructor builds one of two layouts, chosen by the bInchOnly flag. The DistanceValue setter
 * pushes the value into the text boxes through RefreshEditText, and SaveValueFromEditText parses
 * the boxes back, returning the first box that fails. Tab out of the last box, back-tab out of the
 * first, OK and deactivation each save first and then raise TabClicked, BackTabClicked, OKClick or
 * SaveValue. Cancel sets a flag that stops the save on deactivation, and a deactivated form hides
 * itself through a posted call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ConstructionDataManager.Interop;

namespace ConstructionDataManager
{
	/// <summary>
	/// The OK and Cancel buttons sit at y=48, below the 24-pixel client height, but as AcceptButton
	/// and CancelButton they still answer Enter and Escape.
	/// </summary>
	public class InlineEditFeetInch16Form : System.Windows.Forms.Form, IInlineEditForm
	{
		private System.Windows.Forms.TextBox tbFeet;
		private System.Windows.Forms.TextBox tbInch;
		private System.Windows.Forms.TextBox tbInch16;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by the Cancel button; while true, deactivation hides the form without saving.
		/// </summary>
		private bool cancelClicked;
		/// <summary>
		/// True after a tab or back-tab save succeeded, so the Deactivate handler does not parse
		/// and save the same text a second time.
		/// </summary>
		private bool saved;

		/// <summary>
		/// Created once in the constructor and posted with BeginInvoke, so Hide runs after the
		/// Deactivate handler has returned.
		/// </summary>
		private System.EventHandler postFormDeactivate;
		/// <summary>
		/// In inch-only mode tbFeet and label2 are never created, so any code that touches them
		/// must check this flag first.
		/// </summary>
		private bool bInchOnly;

		public event System.EventHandler SaveValue;

		public event System.EventHandler OKClick;
		public event System.EventHandler CancelClick;

		public event System.EventHandler TabClicked;
		public event System.EventHandler BackTabClicked;
		/// <summary>
		/// Starts as a fresh instance; the property setter rejects null, so the save path can
		/// always mutate it in place.
		/// </summary>
		private ConstructionDataManager.DistanceValue distanceValue = new DistanceValue();

		/// <summary>
		/// bInchOnly fixes the layout for the form's whole life; nothing switches it later.
		/// </summary>
		public InlineEditFeetInch16Form(bool bInchOnly)
		{
			this.bInchOnly = bInchOnly;

			//
			// Required for Windows Form Designer support
			//
			if (!bInchOnly)
			{
				InitializeComponent();
			}
			else
			{
				InitializeComponentInchOnly();
			}

			postFormDeactivate = new System.EventHandler(PostFormDeactivate);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The getter returns the same instance that saving mutates through SetValue and IsNull, so
		/// a caller holding it sees each save.
		/// </summary>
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

		/// <summary>
		/// tbInch16 is the last text box in both layouts.
		/// </summary>
		public void FocusLastControl()
		{
			tbInch16.Focus();
		}

		/// <summary>
		/// A null value shows "0" in the first box and blanks the others, which
		/// SaveValueFromEditText reads back as null.
		/// </summary>
		private void RefreshEditText()
		{
			if (! bInchOnly)
			{
				// Initialize controls to 0.

				if (distanceValue.IsNull)
				{
					tbFeet.Text = "0";
					tbInch.Text = String.Empty;
					tbInch16.Text = String.Empty;
				}
				else
				{
					// Now that the controls have been initialized, get the new
					// display values.

					int feet = 0, inch = 0, inch16 = 0;
					bool negativeZero = false;
					distanceValue.ToUSFeetInch16(ref feet, ref inch, ref inch16, ref negativeZero);
					// An int cannot hold -0, so for a value such as minus 0 ft 6 in the flag
					// restores the "-" that feet.ToString() would drop.
					if (negativeZero)
					{
						tbFeet.Text = "-" + (feet).ToString();
					}
					else
					{
						tbFeet.Text = (feet).ToString();
					}
					tbInch.Text = (inch).ToString();
					tbInch16.Text = (inch16).ToString();
				}
			}
			else
			{
				// Initialize controls to 0.
				if (distanceValue.IsNull)
				{
					tbInch.Text = "0";
					tbInch16.Text = String.Empty;
				}
				else
				{
					// Now that the controls have been initialized, get the new
					// display values.

					int inch = 0, inch16 = 0;
					bool negativeZero = false;
					distanceValue.ToUSInch16(ref inch, ref inch16, ref negativeZero);
					if (negativeZero)
					{
						tbInch.Text = "-" + (inch).ToString();
					}
					else
					{
						tbInch.Text = (inch).ToString();
					}
					tbInch16.Text = (inch16).ToString();
				}
			}
		}


		/// <summary>
		/// Returns null on success or when the value was set to null, otherwise the text box to
		/// refocus. Boxes are checked in display order and it stops at the first failure; SetValue
		/// runs only after all pass, so a failed parse leaves distanceValue unchanged.
		/// </summary>
		private System.Windows.Forms.TextBox SaveValueFromEditText()
		{

			if (! bInchOnly)
			{
				string feet = tbFeet.Text.Trim();
				// The other boxes are compared untrimmed: "0", "", "" gives null, while "0", "0",
				// "" stores a real zero distance.
				if (feet.Length == 0 || (feet == "0" && tbInch.Text == String.Empty && tbInch16.Text == String.Empty))
				{
					distanceValue.IsNull = true;
					return(null);
				}

				int ifeet = 0, inch = 0, inch16 = 0;
				bool negativeZero = false;

				if (! SaveValueFromFeetText(ref ifeet, ref negativeZero))
				{
					return(tbFeet);
				}
				if (! SaveValueFromInchText(ref inch))
				{
					return(tbInch);
				}
				if (! SaveValueFromInch16Text(ref inch16))
				{
					return(tbInch16);
				}

				distanceValue.SetValue(
					DisplayUnit.USFeetInch16,
					ifeet, inch, inch16, negativeZero);
			}
			else
			{
				string inch = tbInch.Text.Trim();
				if (inch.Length == 0 || (inch == "0" && tbInch16.Text == String.Empty))
				{
					distanceValue.IsNull = true;
					return(null);
				}

				int iinch = 0, inch16 = 0;
				bool negativeZero = false;

				if (! SaveValueFromInchOnlyText(ref iinch, ref negativeZero))
				{
					return(tbInch);
				}
				if (! SaveValueFromInch16Text(ref inch16))
				{
					return(tbInch16);
				}

				distanceValue.SetValue(
					DisplayUnit.USInch16,
					iinch, inch16, negativeZero);
			}

			return(null);
		}

		/// <summary>
		/// Any '-' anywhere in the text makes the result negative and is stripped from the digits,
		/// so "-12" and "12-" both give -12.
		/// </summary>
		private bool SaveValueFromFeetText(ref int feet, ref bool negativeZero)
		{
			// Extract sign and number string.

			string feetText = tbFeet.Text.Trim();
			string numberText = String.Empty;
			int sign = 1;
			foreach (char c in feetText)
			{
				if (c == '-')
				{
					sign = -1;
				}
				else
				{
					numberText += c;
				}
			}

			// Convert to int.
			try
			{
				// Reset first so that empty text, or text that is only "-", yields 0.
				feet = 0;
				if (numberText.Length > 0)
				{
					feet = System.Convert.ToInt32(numberText);
				}

				feet *= sign;

				// "-0" or "-" gives feet 0 with sign -1, so negativeZero is true and the sign is
				// kept for the inch part.
				negativeZero = ((feet == 0) && (sign == -1));

				if ((feet >= DistanceValue.MinFeet16) && (feet <= DistanceValue.MaxFeet16))
				{
					// valid.
					return(true);
				}
			}
			catch (System.FormatException)
			{
			}


			return(false);

		}

		/// <summary>
		/// No sign handling here, because the key filter on this box admits digits only; empty text
		/// counts as 0 inches.
		/// </summary>
		private bool SaveValueFromInchText(ref int inch)
		{
			string inchText = tbInch.Text.Trim();
			try
			{
				inch = 0;
				if (inchText.Length > 0)
				{
					inch = System.Convert.ToInt32(inchText);
				}

				if ((inch >= DistanceValue.MinInch) && (inch <= DistanceValue.MaxInch))
				{
					// valid.
					return(true);
				}
			}
			catch (System.FormatException)
			{
			}

			return(false);
		}

		/// <summary>
		/// Inch-only counterpart of SaveValueFromFeetText: same sign stripping and negative-zero
		/// rule, but checked against MinInch2..MaxInch2.
		/// </summary>
		private bool SaveValueFromInchOnlyText(ref int inch, ref bool negativeZero)
		{
			// Extract sign and number string.

			string inchText = tbInch.Text.Trim();
			string numberText = String.Empty;
			int sign = 1;
			foreach (char c in inchText)
			{
				if (c == '-')
				{
					sign = -1;
				}
				else
				{
					numberText += c;
				}
			}

			// Convert to int.
			try
			{
				inch = 0;
				if (numberText.Length > 0)
				{
					inch = System.Convert.ToInt32(numberText);
				}

				inch *= sign;

				negativeZero = ((inch == 0) && (sign == -1));

				if ((inch >= DistanceValue.MinInch2) && (inch <= DistanceValue.MaxInch2))
				{
					// valid.
					return(true);
				}
			}
			catch (System.FormatException)
			{
			}


			return(false);
		}

		/// <summary>
		/// Empty text counts as 0 sixteenths; the range is MinInch16..MaxInch16.
		/// </summary>
		private bool SaveValueFromInch16Text(ref int inch16)
		{
			string inch16Text = tbInch16.Text.Trim();
			try
			{
				inch16 = 0;
				if (inch16Text.Length > 0)
				{
					inch16 = System.Convert.ToInt32(inch16Text);
				}

				if ((inch16 >= DistanceValue.MinInch16) && (inch16 <= DistanceValue.MaxInch16))
				{
					// valid.
					return(true);
				}
			}
			catch (System.FormatException)
			{
			}

			return(false);
		}

		/// <summary>
		/// Only Tab out of tbInch16 and Shift+Tab out of the first box leave the editor; every
		/// other tab moves focus inside it through the base class.
		/// </summary>
		protected override bool ProcessTabKey(bool forward)
		{
			if (forward && tbInch16.Focused)
			{
				System.Windows.Forms.TextBox problemWindow = SaveValueFromEditText();
				// Recorded so that the deactivation which follows the controller's handling does
				// not save again.
				saved = (problemWindow == null);
				if (problemWindow != null)
				{
					// Error - refocus on problem text box.
					User32.MessageBeep(uint.MaxValue);
					problemWindow.SelectAll();
					problemWindow.Focus();
					// Returning true consumes the key, so focus stays on the bad box instead of
					// moving on.
					return(true);
				}

				// Forward TabClicked event to the controller.
				if (TabClicked != null)
				{
					TabClicked(this, System.EventArgs.Empty);
				}

				return(true);


			}

			// The first box is tbFeet in the full layout and tbInch in the inch-only one.
			bool wFocus = false;
			if (! bInchOnly)
			{
				wFocus = tbFeet.Focused;
			}
			else
			{
				wFocus = tbInch.Focused;
			}

			if ((! forward) && wFocus)
			{
				System.Windows.Forms.TextBox problemWindow = SaveValueFromEditText();
				saved = (problemWindow == null);
				if (problemWindow != null)
				{
					// Error - refocus on problem text box.
					User32.MessageBeep(uint.MaxValue);
					problemWindow.SelectAll();
					problemWindow.Focus();
					return(true);
				}

				// Forward BackTabClicked event to the controller.
				if (BackTabClicked != null)
				{
					BackTabClicked(this, System.EventArgs.Empty);
				}

				return(true);
			}

			return(base.ProcessTabKey (forward));
		}

		/// <summary>
		/// When cancel was not clicked and no tab save happened, it saves; SaveValue is raised only
		/// if parsing succeeded, and a parse error only beeps because the window is already losing
		/// activation.
		/// </summary>
		private void InlineEditFeetInch16Form_Deactivate(object sender, System.EventArgs e)
		{
			if (this.Visible == true)
			{
				if (! cancelClicked && ! saved)
				{
					System.Windows.Forms.TextBox problemWindow = SaveValueFromEditText();
					if (problemWindow != null)
					{
						// Error - refocus on problem text box.
						User32.MessageBeep(uint.MaxValue);
					}
					else
					{
						if (SaveValue != null)
						{
							SaveValue(this, System.EventArgs.Empty);
						}
					}
				}
				// The hide is posted even after a parse error, so the form always closes once it
				// is deactivated while visible.
				BeginInvoke(postFormDeactivate, new object[] { this, null });
			}
		}

		/// <summary>
		/// Runs later through the message queue, after the Deactivate handler has returned.
		/// </summary>
		private void PostFormDeactivate(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Checks the range only and does not write to distanceValue. In inch-only mode the box
		/// accepts '-', so text Convert.ToInt32 cannot parse, such as "-" or "5-", lands in the
		/// FormatException branch.
		/// </summary>
		private void tbInch_Leave(object sender, System.EventArgs e)
		{
			// Verify the editText value is within a valid range.

			string inchText = tbInch.Text.Trim();

			int min = 0, max = 0;
			if (!bInchOnly)
			{
				min = DistanceValue.MinInch;
				max = DistanceValue.MaxInch;
			}
			else
			{
				min = DistanceValue.MinInch2;
				max = DistanceValue.MaxInch2;
			}

			try
			{
				int inch = 0;
				if (inchText.Length > 0)
				{
					inch = System.Convert.ToInt32(inchText);
				}

				if (inch < min)
				{
					// Error - refocus on problem text box.
					User32.MessageBeep(uint.MaxValue);
					tbInch.SelectAll();
					tbInch.Focus();
				}
				else if (inch > max)
				{
					// Error - refocus on problem text box.
					User32.MessageBeep(uint.MaxValue);
					tbInch.SelectAll();
					tbInch.Focus();
				}
			}
			catch (System.FormatException)
			{
				// Error - refocus on problem text box.
				User32.MessageBeep(uint.MaxValue);
				tbInch.SelectAll();
				tbInch.Focus();
			}
		}

		/// <summary>
		/// Same check as tbInch_Leave against MinInch16..MaxInch16; failure beeps, selects the text
		/// and pulls focus back.
		/// </summary>
		private void tbInch16_Leave(object sender, System.EventArgs e)
		{
			// Verify the editText value is within a valid range.

			string inchText = tbInch16.Text.Trim();
			try
			{
				int inch = 0;
				if (inchText.Length > 0)
				{
					inch = System.Convert.ToInt32(inchText);
				}

				if (inch < DistanceValue.MinInch16)
				{
					// Error - refocus on problem text box.
					User32.MessageBeep(uint.MaxValue);
					tbInch16.SelectAll();
					tbInch16.Focus();
				}
				else if (inch > DistanceValue.MaxInch16)
				{
					// Error - refocus on problem text box.
					User32.MessageBeep(uint.MaxValue);
					tbInch16.SelectAll();
					tbInch16.Focus();
				}
			}
			catch (System.FormatException)
			{
				// Error - refocus on problem text box.
				User32.MessageBeep(uint.MaxValue);
				tbInch16.SelectAll();
				tbInch16.Focus();
			}
		}

		/// <summary>
		/// OKClick is raised only after every box has parsed and the value has been stored.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox problemWindow = SaveValueFromEditText();
			if (problemWindow != null)
			{
				// Error - refocus on problem text box.
				User32.MessageBeep(uint.MaxValue);
				problemWindow.SelectAll();
				problemWindow.Focus();
				return;
			}

			// Forward Click event to the controller.
			if (OKClick != null)
			{
				OKClick(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Nothing is saved here; the flag makes the Deactivate handler skip its save.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			cancelClicked = true;

			// Forward CancelClick event to the controller.
			if (CancelClick != null)
			{
				CancelClick(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Control characters such as Backspace pass, '+' is dropped silently, other non-digits are
		/// dropped with a beep; '-' may be typed at any position.
		/// </summary>
		private void KeyPress_AllowNumericAndMinus(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Char.IsControl(e.KeyChar))
			{
				return;
			}
			if (e.KeyChar == '+')
			{
				e.Handled = true;
				return;
			}
			if (! Char.IsDigit(e.KeyChar) && (e.KeyChar != '-'))
			{
				User32.MessageBeep(uint.MaxValue);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Used for the inch and sixteenths boxes, which never carry the sign in the full layout.
		/// </summary>
		private void KeyPress_AllowDigits(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Char.IsControl(e.KeyChar))
			{
				return;
			}
			if (! Char.IsDigit(e.KeyChar))
			{
				User32.MessageBeep(uint.MaxValue);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Full layout, left to right: feet box, "ft", inch box, "in", sixteenths box, "/16", all
		/// drawn over the white bordered picture box.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbFeet = new System.Windows.Forms.TextBox();
			this.tbInch = new System.Windows.Forms.TextBox();
			this.tbInch16 = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// tbFeet
			//
			this.tbFeet.Location = new Point(2, 2);
			this.tbFeet.BorderStyle = BorderStyle.None;
			this.tbFeet.MaxLength = 9;
			this.tbFeet.Name = "tbFeet";
			this.tbFeet.Size = new Size(57, 13);
			this.tbFeet.TabIndex = 0;
			this.tbFeet.Text = "";
			this.tbFeet.KeyPress += new KeyPressEventHandler(KeyPress_AllowNumericAndMinus);

			// tbInch
			//
			this.tbInch.Location = new Point(82, 2);
			this.tbInch.BorderStyle = BorderStyle.None;
			this.tbInch.MaxLength = 2;
			this.tbInch.Name = "tbInch";
			this.tbInch.Size = new Size(14, 13);
			this.tbInch.TabIndex = 0;
			this.tbInch.Text = "";
			this.tbInch.KeyPress += new KeyPressEventHandler(KeyPress_AllowDigits);
			this.tbInch.Leave += new System.EventHandler(tbInch_Leave);

			// tbInch16
			//
			this.tbInch16.Location = new Point(128, 2);
			this.tbInch16.BorderStyle = BorderStyle.None;
			this.tbInch16.MaxLength = 2;
			this.tbInch16.Name = "tbInch16";
			this.tbInch16.Size = new Size(14, 13);
			this.tbInch16.TabIndex = 0;
			this.tbInch16.Text = "";
			this.tbInch16.KeyPress += new KeyPressEventHandler(KeyPress_AllowDigits);
			this.tbInch16.Leave += new System.EventHandler(tbInch16_Leave);

			// btnOK
			//
			this.btnOK.Location = new Point(24, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(btnOK_Click);

			// btnCancel
			//
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(104, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);

			// label1
			//
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(98, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "in";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(170, 17);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;

			// label2
			//
			this.label2.BackColor = System.Drawing.SystemColors.Window;
			this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(58, 1);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "ft";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// label4
			//
			this.label4.BackColor = System.Drawing.SystemColors.Window;
			this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(144, 1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 15);
			this.label4.TabIndex = 2;
			this.label4.Text = "/16";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// InlineEditFeetInch16Form
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Yellow;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(176, 24);
			this.ControlBox = false;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tbFeet);
			this.Controls.Add(this.tbInch);
			this.Controls.Add(this.tbInch16);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InlineEditFeetInch16Form";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "InlineEditFeetInch16Form";
			this.TransparencyKey = System.Drawing.Color.Yellow;
			this.Deactivate += new System.EventHandler(this.InlineEditFeetInch16Form_Deactivate);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Inch-only layout: the inch box moves into the feet box's place and tbFeet and label2 are
		/// never created.
		/// </summary>
		private void InitializeComponentInchOnly()
		{
			this.tbInch = new System.Windows.Forms.TextBox();
			this.tbInch16 = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// tbInch
			//
			this.tbInch.Location = new Point(2, 2);
			this.tbInch.BorderStyle = BorderStyle.None;
			// Takes the feet box's width and length limit, because this box now holds the whole
			// signed number of inches.
			this.tbInch.MaxLength = 9;
			this.tbInch.Name = "tbInch";
			this.tbInch.Size = new Size(57, 13);
			this.tbInch.TabIndex = 0;
			this.tbInch.Text = "";
			// The sign lives on this box in inch-only mode, so it uses the minus-allowing filter.
			this.tbInch.KeyPress += new KeyPressEventHandler(KeyPress_AllowNumericAndMinus);
			// tbInch_Leave sees bInchOnly and checks against MinInch2..MaxInch2.
			this.tbInch.Leave += new System.EventHandler(tbInch_Leave);

			// tbInch16
			//
			this.tbInch16.Location = new Point(82, 2);
			this.tbInch16.BorderStyle = BorderStyle.None;
			this.tbInch16.MaxLength = 2;
			this.tbInch16.Name = "tbInch16";
			this.tbInch16.Size = new Size(14, 13);
			this.tbInch16.TabIndex = 0;
			this.tbInch16.Text = "";
			this.tbInch16.KeyPress += new KeyPressEventHandler(KeyPress_AllowDigits);
			this.tbInch16.Leave += new System.EventHandler(tbInch16_Leave);

			// btnOK
			//
			this.btnOK.Location = new Point(24, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(btnOK_Click);

			// btnCancel
			//
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(104, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);

			// label1
			//
			this.label1.BackColor = System.Drawing.SystemColors.Window;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// The "in" label moves to x=58, where "ft" sits in the full layout.
			this.label1.Location = new System.Drawing.Point(58, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "in";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(170, 17);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;

			// label4
			//
			this.label4.BackColor = System.Drawing.SystemColors.Window;
			this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// "/16" moves to x=98 to follow the sixteenths box, which starts at x=82.
			this.label4.Location = new System.Drawing.Point(98, 1);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 15);
			this.label4.TabIndex = 2;
			this.label4.Text = "/16";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// InlineEditFeetInch16Form
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Yellow;
			// Escape clicks btnCancel, which sets cancelClicked before the form loses activation.
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(176, 24);
			this.ControlBox = false;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tbInch);
			this.Controls.Add(this.tbInch16);
			this.Controls.Add(this.btnCancel);
			// Added last, so it is lowest in z-order and the text boxes and labels draw over it.
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InlineEditFeetInch16Form";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "InlineEditFeetInch16Form";
			// Matches BackColor, so the yellow form background is transparent and only the
			// controls show.
			this.TransparencyKey = System.Drawing.Color.Yellow;
			// Deactivation drives the save-and-hide path in both layouts.
			this.Deactivate += new System.EventHandler(this.InlineEditFeetInch16Form_Deactivate);
			this.ResumeLayout(false);
		}
	}
}
