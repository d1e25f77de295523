/*
 * A borderless pop-up form edits a string of at most 16 characters in place. Keystrokes other than
 * digits, space, ASCII letters and a fixed set of symbols are refused with a beep. OK, Tab,
 * Shift+Tab or losing focus checks the trimmed text and, if every character is allowed, stores it
 * in upper case. Results go out through events: OKClick, TabClicked and BackTabClicked follow a
 * good save, SaveValue fires only from the focus-loss path, and losing focus then hides the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConstructionDataManager.Interop;

namespace ConstructionDataManager {
	public class InlineEditString16: Form, IInlineEditForm {
		public TextBox tbString16;

		private Button btnOK;
		private Button btnCancel;
		private PictureBox pictureBox1;

		private System.ComponentModel.Container components = null;

		private bool cancelClicked;
		/// <summary>
		/// Together with cancelClicked, this flag stops the deactivate handler from saving again
		/// after Cancel or after an earlier successful save.
		/// </summary>
		private bool saved;

		private EventHandler postFormDeactivate;

		public event System.EventHandler SaveValue;
		public event System.EventHandler OKClick;
		public event System.EventHandler CancelClick;
		public event System.EventHandler TabClicked;
		public event System.EventHandler BackTabClicked;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.tbString16 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // tbString16
            // 
            this.tbString16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbString16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbString16.Location = new System.Drawing.Point(2, 2);
            this.tbString16.MaxLength = 16;
            this.tbString16.Name = "tbPointID";
            this.tbString16.Size = new System.Drawing.Size(102, 13);
            this.tbString16.TabIndex = 0;
            this.tbString16.Text = "";
            this.tbString16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress_AllowedPointIDChars);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(24, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(104, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 17);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // InlineEditPointIDForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Yellow;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(112, 24);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbString16);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InlineEditPointIDForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "InlineEditPointIDForm";
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.Deactivate += new System.EventHandler(this.InlineEditPointIDForm_Deactivate);
            this.ResumeLayout(false);

        }
        #endregion

        private string string16 = string.Empty;

        public InlineEditString16() {
			InitializeComponent();

			// Created once here and reused by every deferred hide in the deactivate handler.
			postFormDeactivate = new EventHandler(this.PostFormDeactivate);
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The string to edit.
		/// Cannot be null but may be string.Empty.
		/// </summary>
		public string String16 {
			get {
				return string16;
			}
			// Null is refused, and both the stored value and the text box are set so they start
			// out equal.
			set {
				if (value == null)
					throw new ArgumentNullException("String16", "String16 must not be null");
				this.string16 = value;
				this.tbString16.Text = this.string16;
			}
		}

		/// <summary>
		/// Sets the input focus to the control responsible of
		/// containing the control's value when it has no content.
		/// </summary>
		public void FocusLastControl() {
			this.tbString16.Focus();
		}

		/// <summary>
		/// Called to save the value of the inline-edited control when
		/// the value requires validation.
		/// </summary>
		private bool SaveValueFromEditText() {
			// Leading and trailing spaces are dropped before checking. One disallowed character,
			// for example from pasted text, rejects the whole string. On success only string16 is
			// upper-cased; the text box keeps what was typed.
			string aString = this.tbString16.Text.Trim();
			foreach (char c in aString)
				if (!PointIDCharAllowed(c))
					return false;
			this.string16 = aString.ToUpper();
			return true;
		}

		/// <summary>
		/// ProcessTabKey
		/// </summary>
		protected override bool ProcessTabKey(bool forward) {
			// Returning true in every case stops the form's own focus movement. Invalid text beeps
			// and keeps the selection in the box, while valid text raises the event for the tab
			// direction.
			this.saved = SaveValueFromEditText();
			if (!this.saved) {
				User32.MessageBeep(0xFFFFFFFF);
				tbString16.SelectAll();
				tbString16.Focus();
				return true /* handled */;
			}

			if (forward) {
				if (this.TabClicked != null)
					this.TabClicked(this, EventArgs.Empty);
			} else {
				if (this.BackTabClicked != null)
					this.BackTabClicked(this, EventArgs.Empty);
			}

			return true /* handled */;
		}
    
		/// <summary>
		/// InlineEditPointIDForm_Deactivate
		/// </summary>
		private void InlineEditPointIDForm_Deactivate(object sender, EventArgs e) {
			if (this.Visible) {
				if (!this.cancelClicked && !this.saved) {
					this.saved = SaveValueFromEditText();
					if (!this.saved) {
						User32.MessageBeep(0xFFFFFFFF);
					} else {
						if (this.SaveValue != null)
							this.SaveValue(this, EventArgs.Empty);
					}
				}
				// Hiding is deferred with BeginInvoke so it runs after this handler returns. It
				// happens whether or not the save passed.
				this.BeginInvoke(this.postFormDeactivate, new object[] { this, null });
			}
		}
		/// <summary>
		/// PostFormDeactivate
		/// </summary>
		private void PostFormDeactivate(object sender, EventArgs e) {
			this.Hide();
		}

		/// <summary>
		/// OKButton_Click
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			this.saved = SaveValueFromEditText();
			if (!this.saved) {
				User32.MessageBeep(0xFFFFFFFF);
				this.tbString16.SelectAll();
				this.tbString16.Focus();
				return;
			}
			if (this.OKClick != null)
				this.OKClick(this, EventArgs.Empty);
		}

		/// <summary>
		/// CancelButton_Click
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			this.cancelClicked = true;
			if (this.CancelClick != null)
				this.CancelClick(this, EventArgs.Empty);
		}

		/// <summary>
		/// KeyPress_AllowedPointIDChars
		/// </summary>
		private void KeyPress_AllowedPointIDChars(object sender, KeyPressEventArgs e) {
			// Control characters such as Backspace pass through so editing keys keep working.
			if (Char.IsControl(e.KeyChar))
				return;
			if (!PointIDCharAllowed(e.KeyChar)) {
				User32.MessageBeep(0xFFFFFFFF);
				e.Handled = true;
			}
		}

		/// <summary>
		/// PointIDCharAllowed
		/// </summary>
		private bool PointIDCharAllowed(char c) {
			// Char.IsDigit also accepts non-ASCII decimal digits, while letters are limited to
			// ASCII A–Z and a–z.
			if (Char.IsDigit(c))
				return true;
			if (c == ' ')
				return true;
			if (c >= 'A' && c <= 'Z')
				return true;
			if (c >= 'a' && c <= 'z')
				return true;
			if ("$%&#@_!?.*/+-".IndexOf(c) >= 0)
				return true;
			return false;
		}
	}
}
