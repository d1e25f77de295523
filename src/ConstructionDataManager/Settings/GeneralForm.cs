/*
 * A settings dialog that edits a General object in place. The constructor copies its coordinate
 * order, the height and descriptor flags, and the display unit into radio buttons and check boxes.
 * OK writes the control states back onto the same object and closes with OK. Cancel closes through
 * the designer's DialogResult without writing anything. GeneralSettings hands back the very
 * instance that was passed in.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.Settings
{
	/// <summary>
	/// The GeneralForm Form.
	/// </summary>
	public class GeneralForm : Form
	{
		/// <summary>
		/// Radio buttons in the same group box are mutually exclusive, so the coordinate order and
		/// the unit are chosen independently.
		/// </summary>
		private GroupBox grpCoordOrder;
		private GroupBox grpDisplayUnit;
		private Button btnOk;
		private Button btnCancel;
		private RadioButton rdoEastNorth;
		private RadioButton rdoNorthEast;
		private CheckBox chkShowHeight;
		private CheckBox chkShowDescriptor;
		private RadioButton rdoMillimetre;
		private RadioButton rdoMetre;
		private RadioButton rdoIntFeetDecimal;
		private RadioButton rdoUSInch16;
		private RadioButton rdoUSInchDecimal;
		private RadioButton rdoUSFeetInch16;
		private RadioButton rdoUSFeetDecimal;
		private RadioButton rdoLineOffset;
		/// <summary>
		/// Dispose checks this for null because InitializeComponent never assigns it.
		/// </summary>
		private Container components;

		// General settings
		private General generalSettings;

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof (GeneralForm));
			this.grpCoordOrder = new GroupBox();
			this.rdoLineOffset = new RadioButton();
			this.rdoNorthEast = new RadioButton();
			this.rdoEastNorth = new RadioButton();
			this.chkShowHeight = new CheckBox();
			this.chkShowDescriptor = new CheckBox();
			this.grpDisplayUnit = new GroupBox();
			this.rdoMillimetre = new RadioButton();
			this.rdoMetre = new RadioButton();
			this.rdoIntFeetDecimal = new RadioButton();
			this.rdoUSInchDecimal = new RadioButton();
			this.rdoUSInch16 = new RadioButton();
			this.rdoUSFeetInch16 = new RadioButton();
			this.rdoUSFeetDecimal = new RadioButton();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.grpCoordOrder.SuspendLayout();
			this.grpDisplayUnit.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpCoordOrder
			// 
			this.grpCoordOrder.Controls.Add((Control) this.rdoLineOffset);
			this.grpCoordOrder.Controls.Add((Control) this.rdoNorthEast);
			this.grpCoordOrder.Controls.Add((Control) this.rdoEastNorth);
			this.grpCoordOrder.Controls.Add((Control) this.chkShowHeight);
			this.grpCoordOrder.Controls.Add((Control) this.chkShowDescriptor);
			this.grpCoordOrder.Location = new Point(16, 16);
			this.grpCoordOrder.Name = "grpCoordOrder";
			this.grpCoordOrder.Size = new Size(200, 159);
			this.grpCoordOrder.TabIndex = 0;
			this.grpCoordOrder.TabStop = false;
			this.grpCoordOrder.Text = "Coordinates";
			// 
			// rdoLineOffset
			// 
			this.rdoLineOffset.Location = new Point(16, 72);
			this.rdoLineOffset.Name = "rdoLineOffset";
			this.rdoLineOffset.Size = new Size(152, 16);
			this.rdoLineOffset.TabIndex = 2;
			this.rdoLineOffset.Text = "Line / Offset";
			// 
			// rdoNorthEast
			// 
			this.rdoNorthEast.Location = new Point(16, 48);
			this.rdoNorthEast.Name = "rdoNorthEast";
			this.rdoNorthEast.Size = new Size(152, 16);
			this.rdoNorthEast.TabIndex = 1;
			this.rdoNorthEast.Text = "North / East";
			// 
			// rdoEastNorth
			// 
			this.rdoEastNorth.Location = new Point(16, 24);
			this.rdoEastNorth.Name = "rdoEastNorth";
			this.rdoEastNorth.Size = new Size(152, 16);
			this.rdoEastNorth.TabIndex = 0;
			this.rdoEastNorth.Text = "East / North";
			// 
			// chkShowHeight
			// 
			this.chkShowHeight.Location = new Point(16, 98);
			this.chkShowHeight.Name = "chkShowHeight";
			this.chkShowHeight.Size = new Size(104, 24);
			this.chkShowHeight.TabIndex = 3;
			this.chkShowHeight.Text = "Show Height";
			// 
			// chkShowDescriptor
			// 
			this.chkShowDescriptor.AutoSize = true;
			this.chkShowDescriptor.Location = new Point(16, 129);
			this.chkShowDescriptor.Name = "chkShowDescriptor";
			this.chkShowDescriptor.Size = new Size(104, 17);
			this.chkShowDescriptor.TabIndex = 4;
			this.chkShowDescriptor.Text = "Show Descriptor";
			this.chkShowDescriptor.UseVisualStyleBackColor = true;
			// 
			// grpDisplayUnit
			// 
			this.grpDisplayUnit.Controls.Add((Control) this.rdoUSInchDecimal);
			this.grpDisplayUnit.Controls.Add((Control) this.rdoUSInch16);
			this.grpDisplayUnit.Controls.Add((Control) this.rdoMillimetre);
			this.grpDisplayUnit.Controls.Add((Control) this.rdoUSFeetInch16);
			this.grpDisplayUnit.Controls.Add((Control) this.rdoIntFeetDecimal);
			this.grpDisplayUnit.Controls.Add((Control) this.rdoMetre);
			this.grpDisplayUnit.Controls.Add((Control) this.rdoUSFeetDecimal);
			this.grpDisplayUnit.Location = new Point(232, 16);
			this.grpDisplayUnit.Name = "grpDisplayUnit";
			this.grpDisplayUnit.Size = new Size(216, 217);
			this.grpDisplayUnit.TabIndex = 2;
			this.grpDisplayUnit.TabStop = false;
			this.grpDisplayUnit.Text = "Unit";
			// 
			// rdoUSInchDecimal
			// 
			this.rdoUSInchDecimal.Location = new Point(16, 132);
			this.rdoUSInchDecimal.Name = "rdoUSInchDecimal";
			this.rdoUSInchDecimal.Size = new Size(192, 16);
			this.rdoUSInchDecimal.TabIndex = 4;
			this.rdoUSInchDecimal.Text = "US Inch (decimal)";
			// 
			// rdoUSInch16
			// 
			this.rdoUSInch16.Location = new Point(16, 105);
			this.rdoUSInch16.Name = "rdoUSInch16";
			this.rdoUSInch16.Size = new Size(192, 16);
			this.rdoUSInch16.TabIndex = 3;
			this.rdoUSInch16.Text = "US Inch - 1/16";
			// 
			// rdoMillimetre
			// 
			this.rdoMillimetre.Location = new Point(16, 24);
			this.rdoMillimetre.Name = "rdoMillimetre";
			this.rdoMillimetre.Size = new Size(192, 16);
			this.rdoMillimetre.TabIndex = 0;
			this.rdoMillimetre.Text = "Millimetre";
			// 
			// rdoUSFeetInch16
			// 
			this.rdoUSFeetInch16.Location = new Point(16, 159);
			this.rdoUSFeetInch16.Name = "rdoUSFeetInch16";
			this.rdoUSFeetInch16.Size = new Size(192, 16);
			this.rdoUSFeetInch16.TabIndex = 4;
			this.rdoUSFeetInch16.Text = "US Feet - Inch - 1/16";
			// 
			// rdoIntFeetDecimal
			// 
			this.rdoIntFeetDecimal.Location = new Point(16, 78);
			this.rdoIntFeetDecimal.Name = "rdoIntFeetDecimal";
			this.rdoIntFeetDecimal.Size = new Size(192, 16);
			this.rdoIntFeetDecimal.TabIndex = 2;
			this.rdoIntFeetDecimal.Text = "International Feet (decimal)";
			// 
			// rdoMetre
			// 
			this.rdoMetre.Location = new Point(16, 51);
			this.rdoMetre.Name = "rdoMetre";
			this.rdoMetre.Size = new Size(192, 16);
			this.rdoMetre.TabIndex = 1;
			this.rdoMetre.Text = "Metre";
			// 
			// rdoUSFeetDecimal
			// 
			this.rdoUSFeetDecimal.Location = new Point(16, 186);
			this.rdoUSFeetDecimal.Name = "rdoUSFeetDecimal";
			this.rdoUSFeetDecimal.Size = new Size(192, 16);
			this.rdoUSFeetDecimal.TabIndex = 5;
			this.rdoUSFeetDecimal.Text = "US Feet (decimal)";
			// 
			// btnOk
			// 
			this.btnOk.Location = new Point(296, 262);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(72, 24);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(376, 262);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(72, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// GeneralForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(458, 297);
			this.Controls.Add((Control) this.btnCancel);
			this.Controls.Add((Control) this.btnOk);
			this.Controls.Add((Control) this.grpDisplayUnit);
			this.Controls.Add((Control) this.grpCoordOrder);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
			this.Name = "GeneralForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.grpCoordOrder.ResumeLayout(false);
			this.grpCoordOrder.PerformLayout();
			this.grpDisplayUnit.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		// Constructor
		public GeneralForm(General generalSettings)
		{
			// This must run first, because the lines below set Checked on the controls it creates.
			this.InitializeComponent();
			// 
			this.generalSettings = generalSettings;
			// Set CoordOrder
			switch (generalSettings.CoordOrder)
			{
				// If CoordOrder matches no case, no radio button starts checked. Pressing OK then
				// stores LineOffset through the final else.
				case CoordOrder.EastNorth:
					this.rdoEastNorth.Checked = true;
					break;
				case CoordOrder.NorthEast:
					this.rdoNorthEast.Checked = true;
					break;
				case CoordOrder.LineOffset:
					this.rdoLineOffset.Checked = true;
					break;
			}
			// Set ShowHeight
			this.chkShowHeight.Checked = generalSettings.ShowHeight;
			// Set ShowDescriptor
			this.chkShowDescriptor.Checked = generalSettings.ShowDescriptor;
			// Set DisplayUnit
			switch (generalSettings.DisplayUnit)
			{
				// An unmatched DisplayUnit also leaves every unit radio button unchecked, and OK
				// would then store USFeetDecimal.
				case DisplayUnit.Millimetre:
					this.rdoMillimetre.Checked = true;
					break;
				case DisplayUnit.Metre:
					this.rdoMetre.Checked = true;
					break;
				case DisplayUnit.IntFeetDecimal:
					this.rdoIntFeetDecimal.Checked = true;
					break;
				case DisplayUnit.USInch16:
					this.rdoUSInch16.Checked = true;
					break;
				case DisplayUnit.USInchDecimal:
					this.rdoUSInchDecimal.Checked = true;
					break;
				case DisplayUnit.USFeetInch16:
					this.rdoUSFeetInch16.Checked = true;
					break;
				case DisplayUnit.USFeetDecimal:
					this.rdoUSFeetDecimal.Checked = true;
					break;
			}
			// Change language
			this.ChangeLanguage();
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="GeneralForm"/> is reclaimed by garbage collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This is the same instance the constructor received, so after OK it already holds the
		/// edited values.
		/// </summary>
		public General GeneralSettings
		{
			get
			{
				return this.generalSettings;
			}
		}

		/// <summary>
		/// Each group is read as an if/else chain whose last branch is the default. Because the
		/// radio buttons are exclusive, the order of the tests matters only when nothing in a group
		/// is checked.
		/// </summary>
		private void btnOk_Click(object sender,EventArgs e)
		{
			// Set CoordOrder
			if (this.rdoEastNorth.Checked)
			{
				this.generalSettings.CoordOrder = CoordOrder.EastNorth;
			}
			else if (this.rdoNorthEast.Checked)
			{
				this.generalSettings.CoordOrder = CoordOrder.NorthEast;
			}
			else
			{
				// This branch is reached when Line / Offset is checked, and also when none of the
				// three is checked.
				this.generalSettings.CoordOrder = CoordOrder.LineOffset;
			}
			// Set ShowHeight
			this.generalSettings.ShowHeight = this.chkShowHeight.Checked;
			// Set ShowDescriptor
			this.generalSettings.ShowDescriptor = this.chkShowDescriptor.Checked;
			// Set DisplayUnit
			if (this.rdoMetre.Checked)
			{
				// The tests run in a different order from the constructor's switch, but with
				// exclusive radio buttons at most one of them can be true.
				this.generalSettings.DisplayUnit = DisplayUnit.Metre;
			}
			else if (this.rdoMillimetre.Checked)
			{
				this.generalSettings.DisplayUnit = DisplayUnit.Millimetre;
			}
			else if (this.rdoIntFeetDecimal.Checked)
			{
				this.generalSettings.DisplayUnit = DisplayUnit.IntFeetDecimal;
			}
			else if (this.rdoUSInch16.Checked)
			{
				this.generalSettings.DisplayUnit = DisplayUnit.USInch16;
			}
			else if (this.rdoUSInchDecimal.Checked)
			{
				this.generalSettings.DisplayUnit = DisplayUnit.USInchDecimal;
			}
			else if (this.rdoUSFeetInch16.Checked)
			{
				this.generalSettings.DisplayUnit = DisplayUnit.USFeetInch16;
			}
			else
			{
				// This branch covers US Feet (decimal) and the case where no unit is selected.
				this.generalSettings.DisplayUnit = DisplayUnit.USFeetDecimal;
			}
			// Return result
			this.DialogResult = DialogResult.OK;
			// DialogResult is set to OK before closing, which tells the caller that
			// generalSettings was rewritten.
			this.Close();
		}

		// Change language
		private void ChangeLanguage()
		{
			// Title
			this.Text = Language.GetText("SET_HEADER", this.Text);

			// Coordinates
			this.grpCoordOrder.Text = Language.GetText("SET_COORD_ORDER", this.grpCoordOrder.Text);
			// Each text is looked up by its key, and the control's current designer text is passed
			// as the second argument.
			this.rdoEastNorth.Text = Language.GetText("SET_EAST_NORTH", this.rdoEastNorth.Text);
			this.rdoNorthEast.Text = Language.GetText("SET_NORTH_EAST", this.rdoNorthEast.Text);
			this.rdoLineOffset.Text = Language.GetText("SET_LINE_OFFSET", this.rdoLineOffset.Text);
			this.chkShowHeight.Text = Language.GetText("SET_HEIGHT", this.chkShowHeight.Text);
			this.chkShowDescriptor.Text = Language.GetText("SET_DESCRIPTOR", this.chkShowDescriptor.Text);

			// Unit
			this.grpDisplayUnit.Text = Language.GetText("SET_UNIT", this.grpDisplayUnit.Text);
			this.rdoMillimetre.Text = Language.GetText("SET_MILLIMETRE", this.rdoMillimetre.Text);
			this.rdoMetre.Text = Language.GetText("SET_METRE", this.rdoMetre.Text);
			this.rdoIntFeetDecimal.Text = Language.GetText("SET_INT_FEET_DEC", this.rdoIntFeetDecimal.Text);
			this.rdoUSInch16.Text = Language.GetText("SET_US_INCH", this.rdoUSInch16.Text);
			this.rdoUSInchDecimal.Text = Language.GetText("SET_US_INCH_DEC", this.rdoUSInchDecimal.Text);
			this.rdoUSFeetInch16.Text = Language.GetText("SET_US_FEET_INCH", this.rdoUSFeetInch16.Text);
			this.rdoUSFeetDecimal.Text = Language.GetText("SET_US_FEET_DEC", this.rdoUSFeetDecimal.Text);

			// Buttons
			this.btnOk.Text = Language.GetText("SET_OK", this.btnOk.Text);
			// The buttons use the SET_ keys rather than a shared button key.
			this.btnCancel.Text = Language.GetText("SET_CANCEL", this.btnCancel.Text);
		}
	}
}
