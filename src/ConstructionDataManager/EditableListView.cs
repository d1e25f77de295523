/*
 * Shows survey points in a details list with columns for point ID, two plane coordinates, an
 * optional height and an optional descriptor. Cells are edited in place through floating editor
 * forms, and points can be imported and exported as delimited text, CSV, DXF (through an external
 * converter) and GSI-style lines. Each row's Tag holds a PointData, which is the real data; the
 * cell text is regenerated from it by the Refresh methods, using the display unit from
 * generalSettings and the column indexes that ChangeCoordinates sets. ListViewDictionary records
 * the point IDs already accepted, so IsUnique can reject repeats. maxPoints caps the row count on
 * every path that adds rows, and EnableDisable updates the buttons after each change. The cell
 * being edited (row index, column index and item) must be set, by mouse-down, the insert buttons
 * or Tab navigation, before StartEdit runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Diagnostics;
using ConstructionDataManager.Interop;
using ConstructionDataManager.Settings;
using ConstructionDataManager.Helper;
using ConstructionDataManager.Properties;

namespace ConstructionDataManager
{
	/// <summary>
	/// Summary description for EditableListView.
	/// </summary>
	public class EditableListView : System.Windows.Forms.UserControl
	{
        #region Struct, Enum

        #region DXF return codes

        /// <summary>
        /// Exit codes of the external DXF converter, compared in the switch of
        /// ConvertDxfFileToTextFile; only success returns true, and any exit code not listed here
        /// also counts as failure but shows no message.
        /// </summary>
        private const int ID_DXFCP_ERROR_SUCCESS = 0;
        private const int ID_DXFCP_ERROR_CANCELLED = 1223;
        private const int ID_DXFCP_ERROR_BAD_COMMAND = 22;

        #endregion

        #endregion

        #region Private constrants

        /// <summary>
        /// File Path of the temp outputfile
        /// </summary>
        private const String outputTempFileName = "tempCDM.txt";

        /// <summary>Win32 error codes</summary>
        private const int ID_WIN32_ERROR_FILE_NOT_FOUND = 2;
        /// <summary>
        /// Compared with Win32Exception.NativeErrorCode when Process.Start cannot launch the
        /// converter, so that a missing program or a refused access gets its own message naming the
        /// program.
        /// </summary>
        private const int ID_WIN32_ERROR_ACCESS_DENIED = 5;
        #endregion
        
        #region Generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// ListViewEx adds the LButtonDoubleClick event that the constructor subscribes to; its
        /// handler needs the cell recorded in listView_MouseDown.
        /// </summary>
        private ListViewEx listView;
        /// <summary>
        /// Designer columns in order: ID, two coordinates, Height, Descriptor. ChangeCoordinates
        /// may remove the last two and re-add them later from heightHeader and descriptorHeader, so
        /// position 3 or 4 does not always mean the same column.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
		private System.Windows.Forms.Button btnInsertBefore;
        private Button btnInsertAfter;
        private Button btnAppend;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released when disposing; the base call runs in both
			// cases so the window handle is still freed on finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnAppend = new System.Windows.Forms.Button();
            this.btnInsertBefore = new System.Windows.Forms.Button();
            this.btnInsertAfter = new System.Windows.Forms.Button();
            this.listView = new ConstructionDataManager.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnAppend
            // 
            this.btnAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAppend.Location = new System.Drawing.Point(462, 256);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new System.Drawing.Size(210, 24);
            this.btnAppend.TabIndex = 9;
            this.btnAppend.Text = "Insert point at the end";
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // btnInsertBefore
            // 
            this.btnInsertBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInsertBefore.Location = new System.Drawing.Point(0, 256);
            this.btnInsertBefore.Name = "btnInsertBefore";
            this.btnInsertBefore.Size = new System.Drawing.Size(210, 24);
            this.btnInsertBefore.TabIndex = 7;
            this.btnInsertBefore.Text = "Insert point before selected";
            this.btnInsertBefore.Click += new System.EventHandler(this.btnInsertBefore_Click);
            // 
            // btnInsertAfter
            // 
            this.btnInsertAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInsertAfter.Location = new System.Drawing.Point(231, 256);
            this.btnInsertAfter.Name = "btnInsertAfter";
            this.btnInsertAfter.Size = new System.Drawing.Size(210, 24);
            this.btnInsertAfter.TabIndex = 8;
            this.btnInsertAfter.Text = "Insert point after selected";
            this.btnInsertAfter.Click += new System.EventHandler(this.btnInsertAfter_Click);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(669, 248);
            this.listView.TabIndex = 6;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Point ID";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "North";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 114;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "East";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 114;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Height";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 114;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Descriptor";
            this.columnHeader5.Width = 160;
            // 
            // EditableListView
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.btnAppend);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btnInsertBefore);
            this.Controls.Add(this.btnInsertAfter);
            this.Name = "EditableListView";
            this.Size = new System.Drawing.Size(672, 280);
            this.Load += new System.EventHandler(this.EditableListView_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditableListView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditableListView_DragEnter);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
        #region Events
        #region Dirty Changed event
        /// <summary>
        /// Raised only when IsDirty actually changes value, so the many edit paths that set it to
        /// true again do not fire it repeatedly.
        /// </summary>
        public event EventHandler DirtyChanged;
        #endregion

        #region Selected Index Changed event
        /// <summary>
        /// Re-raised from the inner list with this control as sender, after EnableDisable has
        /// already updated the buttons for the new selection.
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        #endregion
        #endregion

        #region Public functions

        /// <summary>
        /// parentForm is stored first because EnableDisable, which runs on Load and after most
        /// changes, calls Refresh on it.
        /// </summary>
        public EditableListView(Form parentform)
        {
            this.parentForm = parentform;
            InitializeComponent();

            // ListViewEx reports double-clicks itself; the handler casts the event arguments to
            // CancelEventArgs so it can suppress default handling when the click was on empty
            // space.
            this.listView.LButtonDoubleClick +=new EventHandler(this.listView_LButtonDoubleClick);
            // Taken from the five designer columns here, then computed again by ChangeCoordinates
            // once the height and descriptor columns are shown or hidden.
            this.lastColIndex = this.listView.Columns.Count - 1;
            // Until GeneralSettings is assigned, these calls use the default Settings.General
            // instance created by the field initializer.
            this.ChangeCoordinates();
            this.ChangeDisplayUnit();
        }

        #region MaxPoints property
        /// <summary>
        /// The setter calls EnableDisable so the insert buttons turn off at once if the list
        /// already holds that many rows; the default in the field is int.MaxValue.
        /// </summary>
        public int MaxPoints
        {
            get
            {
                return this.maxPoints;
            }
            set
            {
                this.maxPoints = value;
                this.EnableDisable();
            }
        }
        #endregion

        #region IsDirty property
        public bool IsDirty
        {
            get
            {
                return this.isDirty;
            }
            set
            {
                // Comparing first keeps DirtyChanged from firing when nothing changes; a handler
                // may read IsDirty and will see the new value.
                if (isDirty != value)
                {
                    this.isDirty = value;
                    if (this.DirtyChanged != null)
                    {
                        this.DirtyChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        #endregion

        #region GeneralSettings property
        /// <summary>
        /// Assigning new settings rebuilds the coordinate titles and the visible columns, then
        /// rewrites every cell in the new display unit; the setter does not compare against the old
        /// settings.
        /// </summary>
        public Settings.General GeneralSettings
        {
            get
            {
                return this.generalSettings;
            }
            set
            {
                this.generalSettings = value;
                this.ChangeCoordinates();
                this.ChangeDisplayUnit();
            }
        }
        #endregion

        /// <summary>
        /// Returns the rows' PointData objects in display order; the list holds the same objects as
        /// the Tags, so changing them changes the data behind the rows.
        /// </summary>
        public ArrayList GetAllPointData()
        {
            ArrayList pointDataList = new ArrayList(this.listView.Items.Count);

            PointData pointData = null;
            foreach (ListViewItem item in listView.Items)
            {
                pointData = (PointData)item.Tag;
                pointDataList.Add(pointData);
            }

            return pointDataList;
        }

        public void Clear()
        {
            this.listView.Items.Clear();
            this.IsDirty = false;
            // The ID registry must be emptied together with the rows, or IDs from the removed rows
            // would still be rejected as duplicates on the next import or edit.
            this.ListViewDictionary.Clear();
            this.EnableDisable();
        }

        public int ItemsCount
        {
            get
            {
                return this.listView.Items.Count;
            }
        }

        public int SelectedItemsCount
        {
            get
            {
                return this.listView.SelectedIndices.Count;
            }
        }

        public void SelectAll()
        {
            foreach (ListViewItem item in this.listView.Items)
            {
                item.Selected = true;
            }
        }

        public void DeselectAll()
        {
            foreach (ListViewItem item in this.listView.Items)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Puts the selected rows on the clipboard twice: as a UTF-8 CSV stream using the culture's
        /// list separator and as tab-separated Unicode text. Paste and drop read the CSV form
        /// first. The true argument keeps the data on the clipboard after the application exits.
        /// </summary>
        public void CopySelectedItems()
        {
            DataObject data = new DataObject();

            // Set Comma-Separated Text
            CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
            string csvText;
            // Example: en-US has list separator "," and de-DE has ";". A separator longer than one
            // character cannot be passed as a char, so the NUL character is used as the field
            // delimiter instead.
            if (ci.TextInfo.ListSeparator.Length == 1)
            {
                csvText = this.GetPointsAsString(true, ci.TextInfo.ListSeparator[0]);
            }
            else
            {
                csvText = this.GetPointsAsString(true, default(char));
            }
            // The CSV format is placed on the data object as a stream of bytes, not as a string,
            // which is the form Paste tests for with "is Stream".
            byte[] csvData = System.Text.Encoding.UTF8.GetBytes(csvText);
            MemoryStream csvStream = new MemoryStream(csvData);
            data.SetData(DataFormats.CommaSeparatedValue, csvStream);

            // Set tab-separated text
            string tabText = this.GetPointsAsString(true, '\t');
            data.SetData(DataFormats.UnicodeText, tabText);

            Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// Prefers the CSV stream and falls back to Unicode text; any other format is ignored. Both
        /// paths append after the existing rows, clear duplicate IDs to empty, and show a single
        /// message however many were cleared.
        /// </summary>
        public void Paste(IDataObject dataObject)
        {
            if (dataObject.GetData(DataFormats.CommaSeparatedValue) is Stream)
            {
                Stream stream = (Stream)dataObject.GetData(DataFormats.CommaSeparatedValue);
                int duplicatePointIDsCleared = 0;
                this.AppendPointsFromStreamCSV(stream, out duplicatePointIDsCleared);
                if (duplicatePointIDsCleared > 0)
                {
                    this.ShowDuplicatePointIDsClearedMessageBox();
                }
            }
            else if (dataObject.GetData(DataFormats.UnicodeText) is string)
            {
                string txt = (string)dataObject.GetData(DataFormats.UnicodeText);
                int duplicatePointIDsCleared = 0;
                this.AppendPointsFromText(txt, out duplicatePointIDsCleared);
                if (duplicatePointIDsCleared > 0)
                {
                    this.ShowDuplicatePointIDsClearedMessageBox();
                }
            }
        }

        public void DeleteSelectedItems()
        {
            // Walks backwards so that RemoveAt does not shift the indexes of rows not yet visited;
            // walking forwards would skip the row after each removed one.
            for (int i = this.listView.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem item = this.listView.Items[i];
                if (item.Selected)
                {
                    PointData pointData = (PointData)item.Tag;
                    // Releases the removed row's ID so it can be used again; an empty ID was never
                    // registered, so removing it does nothing.
                    this.ListViewDictionary.Remove(pointData.PointID);
                    this.listView.Items.RemoveAt(i);
                    this.IsDirty = true;
                }
            }

            this.EnableDisable();
        }

		/// <summary>
		/// Existing rows are cleared first. Text, CSV and DXF imports report the current display
		/// unit as the preferred unit, while any other format is read as GSI, whose parser picks
		/// the unit by majority. On any exception a message shows the full exception, the partly
		/// filled list is cleared again, and false is returned.
		/// </summary>
		public bool OpenFromFile(string fileName, FileFormat fileFormat, ref DisplayUnit prefferedUnit, bool append)
		{
			this.Clear();

			try
			{
				int duplicatePointIDsCleared = 0;
				if (fileFormat == FileFormat.Text)
				{
					using (StreamReader reader = new StreamReader(fileName))
					{
						string text = reader.ReadToEnd();
						this.AppendPointsFromText(text, out duplicatePointIDsCleared);
						prefferedUnit = this.generalSettings.DisplayUnit;
					}
				}

				else if (fileFormat == FileFormat.CSV)
				{
					using (FileStream stream = new FileStream(fileName, FileMode.Open))
					{
						this.AppendPointsFromStreamCSV(stream, out duplicatePointIDsCleared);
						prefferedUnit = this.generalSettings.DisplayUnit;
					}
				}

				// convert file, if it is DXF
				else if (fileFormat == FileFormat.DXF)
				{
					string dxfFile = fileName;
					// The temporary path is the temp folder plus the source file name plus ".txt";
					// for example "site.dxf" becomes "site.dxf.txt" in the temp folder, which the
					// converter is told to write.
					string txtFile = Path.GetTempPath() + Path.GetFileName(fileName) + ".txt";
					bool convertSuccess = false;
					convertSuccess = this.ConvertDxfFileToTextFile(dxfFile, txtFile);
					// When conversion fails, the converter method has already shown any message;
					// no rows are added and the method still goes on to return true. Before
					// reading, converted lines whose part from the first tab onward repeats an
					// earlier line are removed from the file.
					if (convertSuccess)
					{
						// remove points the converter delivered more than once
						DeleteUniqueEntryFromFile(txtFile);

						string inputTextFile = txtFile;
						using (StreamReader reader = new StreamReader(inputTextFile))
						{
							string text = reader.ReadToEnd();
							this.AppendPointsFromText(text, out duplicatePointIDsCleared);
							prefferedUnit = this.generalSettings.DisplayUnit;
						}
					}
				}

				else
				{
					// GSI input is collected line by line into a list because
					// AppendPointsFromTextGSI needs every line before its two passes begin.
					using (StreamReader reader = new StreamReader(fileName))
					{
						ArrayList lines = new ArrayList();
						string line = null;
						while ((line = reader.ReadLine()) != null)
						{
							lines.Add(line);
						}
						// Here the preferred unit comes from the GSI data itself: Metre or
						// USFeetDecimal, whichever unit flag occurs more often.
						prefferedUnit = this.AppendPointsFromTextGSI(lines, ref duplicatePointIDsCleared);
					}
				}

				// The duplicate count from any of the format branches leads to one message after
				// the import, not one per line.
				if (duplicatePointIDsCleared > 0)
				{
					this.ShowDuplicatePointIDsClearedMessageBox();
				}
			}
			catch (Exception ex)
			{
				string caption = Language.GetText("E_ERR_READ_FILE", "Error while reading from file");
				// ex.ToString() includes the exception type and stack trace, not only the message.
				MessageBox.Show(this, ex.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Clear();
				return false;
			}

			this.EnableDisable();

			return true;
		}

		/// <summary>
		/// Chooses a converter program by the UI language read from the registry, using the English
		/// one for any language not listed, then runs it with "-cdm -r &lt;dxf&gt; -o &lt;txt&gt;"
		/// and waits for it. The program names are relative, so where they are found depends on the
		/// process's working directory and search path. Returns true only for exit code 0; every
		/// failure shows a message except for unknown exit codes.
		/// </summary>
		public bool ConvertDxfFileToTextFile(string dxfFileName, string textFileName)
		{
			// define (serve) path to AutoCAD DXF converter programm
			string dxfConverterProgram;
			// Compared case-insensitively with each language's native name, so a registry value
			// that differs only in letter case still selects that converter.
			string currLanguage = RegistryAccess.ReadLanguage();
			if (currLanguage.Equals(Language.TXT_LANG_NATIVE_NAME_GERMAN, StringComparison.OrdinalIgnoreCase))
			{
				dxfConverterProgram = "DE DXF-Importer.rri";
			}
			else if (currLanguage.Equals(Language.TXT_LANG_NATIVE_NAME_ENGLISH, StringComparison.OrdinalIgnoreCase))
			{
				dxfConverterProgram = "EN DXF-Importer.rri";
			}
			else if (currLanguage.Equals(Language.TXT_LANG_NATIVE_NAME_FRENCH, StringComparison.OrdinalIgnoreCase))
			{
				dxfConverterProgram = "FR DXF-Importer.rri";
			}
			else if (currLanguage.Equals(Language.TXT_LANG_NATIVE_NAME_SPANISH, StringComparison.OrdinalIgnoreCase))
			{
				dxfConverterProgram = "SP DXF-Importer.rri";
			}
			else
			{ // default
				dxfConverterProgram = "EN DXF-Importer.rri";
			}

			// compose cmd-lin arguments
			string arguments = "-cdm -r \"" + dxfFileName + "\" -o \"" + textFileName + "\"";

			// execute the program with the arguments 
			Process p = new Process();
			// The result of Start is overwritten below; only the exit code decides the return
			// value.
			bool ret = false;
			try
			{
				p.StartInfo.UseShellExecute = false;
				p.StartInfo.FileName = dxfConverterProgram;
				p.StartInfo.Arguments = arguments;
				ret = p.Start();
				// Waits with no timeout on the calling thread, so the user interface does not
				// respond until the converter ends.
				p.WaitForExit(); //wait till external program terminates
				
				ret = false;
				switch (p.ExitCode)
				{
					case ID_DXFCP_ERROR_SUCCESS: // DXF converter program terminated successfully
						ret =  true;
						break;
					case ID_DXFCP_ERROR_CANCELLED: // DXF converter program terminated after being cancelled
						String msgTextAborted = Language.GetText("E_DXFCP_EXIT__CANCELLED", "DXF converter program aborted by user");
						String captionInformation = Language.GetText("E_DXFCP_CAPTION__DXF_INFOMSG", "Information Message - DXF Converter Program");
						MessageBox.Show(this, msgTextAborted, captionInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						ret = false;
						break;
					case ID_DXFCP_ERROR_BAD_COMMAND: // DXF converter program terminated bad command line arguments
						String msgTextBadCmdLin = Language.GetText("E_DXFCP_EXIT__BAD_COMMAND", "DXF converter program reported bad command line arguments (system error)");
						String captionSystemError = Language.GetText("E_DXFCP_CAPTION__DXF_SYSERROR", "System Error - DXF Converter Program");
						MessageBox.Show(this, msgTextBadCmdLin, captionSystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						ret = false;
						break;
					default: // any other error code
						ret = false;
						break;
				}
			}
			catch (System.ComponentModel.Win32Exception wex)
			{
				// Start throws Win32Exception when the program cannot be launched; the native code
				// tells a missing file or a refused access apart from other errors.
				switch (wex.NativeErrorCode)
				{
					case ID_WIN32_ERROR_FILE_NOT_FOUND: // external program not found
						String msgTextNotFound = Language.GetText("E_DXFCP_START__NOT_FOUND", "DXF converter program not found (system error)");
						msgTextNotFound += String.Format("\n'{0}'", dxfConverterProgram);
						msgTextNotFound += "\n\n" + wex.ToString();
						String captionSystemError = Language.GetText("E_DXFCP_CAPTION__DXF_SYSERROR", "System Error - DXF Converter Program");
						MessageBox.Show(this, msgTextNotFound, captionSystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					case ID_WIN32_ERROR_ACCESS_DENIED: // access denied to external program
						String msgTextAccsDened = Language.GetText("E_DXFCP_START__ACCESS_DENIED", "DXF converter program access denied (system error)");
						msgTextAccsDened += String.Format("\n'{0}'", dxfConverterProgram);
						msgTextAccsDened += "\n\n" + wex.ToString();
						String captionSystemError2 = Language.GetText("E_DXFCP_CAPTION__DXF_SYSERROR", "System Error - DXF Converter Program");
						MessageBox.Show(this, msgTextAccsDened, captionSystemError2, MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					default: //unknown windows error
						String msgTextUnknownWin32 = Language.GetText("E_DXFCP_SYSERR__UNKNOWN_WIN32_SYSERR", "An unknown windows system error occurred with the DXF converter program (system error)");
						msgTextUnknownWin32 += "\n\n" + wex.ToString();
						String captionSystemError3 = Language.GetText("E_DXFCP_CAPTION__DXF_SYSERROR", "System Error - DXF Converter Program");
						MessageBox.Show(this, msgTextUnknownWin32, captionSystemError3, MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
				}
				ret = false;
			}
			catch (Exception ex)
			{
				String msgTextUnknown = Language.GetText("E_DXFCP_SYSERR__UNKNOWN_SYSERR", "An unknown system error occurred with the DXF converter program (system error)");
				msgTextUnknown += "\n\n" + ex.ToString();
				String captionSystemError = Language.GetText("E_DXFCP_CAPTION__DXF_SYSERROR", "System Error - DXF Converter Program");
				MessageBox.Show(this, msgTextUnknown, captionSystemError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ret = false;
			}
			finally
			{
				// The finally block disposes the Process on every path, including after Start has
				// thrown.
				p.Dispose();
			}
			return ret;
		}

        /// <summary>
        /// Refuses to save while any row has an empty ID, after selecting that row. CSV and Text
        /// write the same layout as the clipboard; any other format writes GSI lines. The file is
        /// overwritten, and any error shows a message and returns false.
        /// </summary>
        public bool SaveToFile(string fileName, FileFormat fileFormat)
        {
            if (!this.ValidateAllPointID())
            {
                return false;
            }
			
			try
            {
                // The ASCII encoding writes every non-ASCII character as '?', so such IDs or
                // descriptors do not survive a save.
                using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.ASCII))
                {
                    if (fileFormat == FileFormat.CSV)
                    {
                        CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
                        string text;
                        if (ci.TextInfo.ListSeparator.Length == 1)
                        {
                            text = this.GetPointsAsString(false, ci.TextInfo.ListSeparator[0]);
                        }
                        else
                        {
                            text = this.GetPointsAsString(false, default(char));
                        }
                        writer.Write(text);
                    }
                    else if (fileFormat == FileFormat.Text)
                    {
                        string text = this.GetPointsAsString(false, '\t');
                        writer.Write(text);
                    }
                    else
                    {
						// US_FT is false, so when the display unit is IntFeetDecimal the values
						// are written in international feet instead of being converted to US feet.
						ArrayList lines = null;
            			lines = this.GetPointsAsStringGSI(false, false);
                        foreach (string line in lines)
                        {
                            writer.WriteLine(line);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string caption = Language.GetText("E_ERR_WRITE_FILE", "Error while saving to file");
                MessageBox.Show(this, ex.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops at the first row with an empty ID, shows a message, makes that row the only
        /// selected one and scrolls it into view; empty IDs are allowed while editing but block
        /// saving.
        /// </summary>
        public bool ValidateAllPointID()
        {
            foreach (ListViewItem item in this.listView.Items)
            {
                PointData pointData = (PointData)item.Tag;
                if (pointData.PointID.Length == 0)
                {
                    String caption = Language.GetText("E_INVALID_POINTID", "Invalid PointID");
                    String msg = Language.GetText("E_POINTID_MUSTNOTBE_EMPTY", "PointID must not be empty.");
                    MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Deselecting first leaves the offending row as the only selection, which also
                    // sets the insert buttons for a single selected row.
                    this.DeselectAll();
                    item.Selected = true;
                    item.EnsureVisible();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shared by paste, drop and file import, each of which calls it once when its count of
        /// cleared duplicates is above zero.
        /// </summary>
        public void ShowDuplicatePointIDsClearedMessageBox()
        {
			String caption = Language.GetText("E_INVALID_POINTID", "Invalid PointID");
			String msg = Language.GetText("E_POINTID_DUPLICATE", "Duplicate PointID's detected. All duplicates set to empty.");
			MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

		#region Event Handlers
		//====================================================================
		//===================  E V E N T   H A N D L E R S ===================
		//====================================================================

        #region EditableListView event handlers

        private void EditableListView_Load(object sender, EventArgs e)
        {
            // Runs again on Load because MaxPoints and the selection may have changed since
            // construction.
            this.EnableDisable();
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisable();
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(this, e);
            }
        }

        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            User32.LVHITTESTINFO lvhti = new User32.LVHITTESTINFO();
            lvhti.pt = new Interop.WinUser.POINT(e.X, e.Y);
            // Records the cell under the mouse with a native sub-item hit test; it returns the row
            // index, or -1 on empty space, and fills iSubItem with the column.
            this.currListViewItemIndex = User32.ListView_SubItemHitTest(this.listView.Handle, ref lvhti);
            if (this.currListViewItemIndex == -1)
            {
                this.currListViewSubItemIndex = -1;
                this.currListViewItem = null;
                return;
            }
            // These three fields are what StartEdit, the double-click handlers and Tab navigation
            // use to know which cell to edit.
            this.currListViewSubItemIndex = lvhti.iSubItem;
            this.currListViewItem = this.listView.Items[this.currListViewItemIndex];
        }

        /// <summary>
        /// Offers the selected rows as a copy drag in the same two formats that CopySelectedItems
        /// puts on the clipboard, so any target that accepts either CSV or Unicode text can take
        /// them.
        /// </summary>
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject data = new DataObject();

            // Set Comma-Separated Text
            CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
            string csvText;
            if (ci.TextInfo.ListSeparator.Length == 1)
            {
                csvText = GetPointsAsString(true, ci.TextInfo.ListSeparator[0]);
            }
            else
            {
                csvText = GetPointsAsString(true, default(char));
            }
            byte[] csvData = System.Text.Encoding.UTF8.GetBytes(csvText);
            MemoryStream csvStream = new MemoryStream(csvData);
            data.SetData(DataFormats.CommaSeparatedValue, csvStream);

            // Set tab-separated text
            string tabText = GetPointsAsString(true, '\t');
            data.SetData(DataFormats.UnicodeText, tabText);

            // DoDragDrop blocks until the drop or cancel; only Copy is offered, so the source rows
            // are never removed.
            this.DoDragDrop(data, DragDropEffects.Copy);
        }

        /// <summary>
        /// A double-click on empty space, where mouse-down recorded no row, cancels the list's own
        /// handling and appends a new row whose ID cell is then edited.
        /// </summary>
        private void listView_LButtonDoubleClick(object sender, EventArgs e)
        {
            if (this.currListViewItem == null)
            {
                // The cast assumes ListViewEx raises this event with CancelEventArgs; other
                // EventArgs would throw InvalidCastException here.
                System.ComponentModel.CancelEventArgs ce = (System.ComponentModel.CancelEventArgs)e;
                ce.Cancel = true;
                btnAppend_Click(null, null);
            }
        }

        /// <summary>
        /// Edits the cell recorded by the preceding mouse-down; forward mode leaves focus on the
        /// editor's first control.
        /// </summary>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            this.StartEdit(true);
        }

        /// <summary>
        /// Saves silently: a duplicate ID is refused without a message and the editor stays open.
        /// </summary>
        private void inlineEditControl_SaveValue(object sender, EventArgs e)
        {
            this.SaveInlineEditValue(sender, true);
        }

        /// <summary>
        /// If saving is refused, a new editor is opened on the same cell and takes the stored value
        /// again, so the rejected input is dropped; on success the editor is closed and the field
        /// cleared.
        /// </summary>
        private void inlineEditControl_OKClick(object sender, EventArgs e)
        {
            if (!this.SaveInlineEditValue(sender, false))
            {
                // The field is not set to null here because StartEdit assigns a new editor to it
                // straight away.
                this.inlineEditControl.Dispose();
                this.StartEdit(true);
            }
            else
            {
                this.inlineEditControl.Dispose();
                this.inlineEditControl = null;
            }
        }

        /// <summary>
        /// Closes the editor without saving; the row's PointData keeps its old values.
        /// </summary>
        private void inlineEditControl_CancelClick(object sender, EventArgs e)
        {
            this.inlineEditControl.Dispose();
            this.inlineEditControl = null;
        }

        /// <summary>
        /// Tab saves and moves to the next cell through StartNextEdit; if saving is refused, the
        /// same cell is opened again instead.
        /// </summary>
        private void inlineEditControl_TabClicked(object sender, EventArgs e)
        {
            if (!this.SaveInlineEditValue(sender, false))
            {
                this.inlineEditControl.Dispose();
                this.StartEdit(true);
            }
            else
            {
                this.inlineEditControl.Dispose();
                this.inlineEditControl = null;
                this.StartNextEdit(true);
            }
        }

        /// <summary>
        /// Shift+Tab saves and moves to the previous cell; a refused save reopens the same cell
        /// with focus on its last control.
        /// </summary>
        private void inlineEditControl_BackTabClicked(object sender, EventArgs e)
        {
            if (!this.SaveInlineEditValue(sender, false))
            {
                this.inlineEditControl.Dispose();
                this.StartEdit(false);
            }
            else
            {
                this.inlineEditControl.Dispose();
                this.inlineEditControl = null;
                this.StartNextEdit(false);
            }
        }

        #endregion

        #region Buttons Editing event handlers

        private void btnInsertBefore_Click(object sender, EventArgs e)
        {
            // Beeps and does nothing at the point limit, the same rule EnableDisable uses to
            // disable the button.
            if (this.listView.Items.Count >= maxPoints)
            {
                User32.MessageBeep(0xFFFFFFFF);
                return;
            }
            // Returns -1 unless exactly one row is selected; otherwise the new row takes that
            // row's index and pushes the selected row down by one.
            int itemIndex = this.InsertItemBeforeSelected();
            if (itemIndex >= 0)
            {
                this.currListViewItemIndex = itemIndex;
                this.currListViewSubItemIndex = 0;
                this.currListViewItem = this.listView.Items[this.currListViewItemIndex];
                this.currListViewItem.EnsureVisible();
                this.StartEdit(true);
            }
        }

        private void btnInsertAfter_Click(object sender, EventArgs e)
        {
            if (this.listView.Items.Count >= maxPoints)
            {
                User32.MessageBeep(0xFFFFFFFF);
                return;
            }
            // With the selected row at index 3, the new row goes to index 4 and editing starts on
            // its ID cell.
            int itemIndex = this.InsertItemAfterSelected();
            if (itemIndex >= 0)
            {
                this.currListViewItemIndex = itemIndex;
                this.currListViewSubItemIndex = 0;
                this.currListViewItem = this.listView.Items[this.currListViewItemIndex];
                this.currListViewItem.EnsureVisible();
                this.StartEdit(true);										
            }
        }

        private void btnAppend_Click(object sender, EventArgs e)
        {
            if (this.listView.Items.Count >= maxPoints)
            {
                User32.MessageBeep(0xFFFFFFFF);
                return;
            }
            // AppendItem builds the next ID from the last row, so the new row is the last one and
            // its index is Count - 1.
            this.AppendItem();
            this.currListViewItemIndex = this.listView.Items.Count - 1;
            this.currListViewSubItemIndex = 0;
            this.currListViewItem = this.listView.Items[this.currListViewItemIndex];
            this.currListViewItem.EnsureVisible();
            this.StartEdit(true);
        }

        #endregion

        /// <summary>
        /// Accepts a drop as a copy only when the list has room and the data offers CSV or Unicode
        /// text, the two formats Paste can read; a full list refuses every drop.
        /// </summary>
        private void EditableListView_DragEnter(object sender, DragEventArgs e)
        {
            if (this.listView.Items.Count >= maxPoints)
            {
                e.Effect = DragDropEffects.None;
            }
            // copy points (csv or tab)
            else if (e.Data.GetDataPresent(DataFormats.CommaSeparatedValue)
                || e.Data.GetDataPresent(DataFormats.UnicodeText))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void EditableListView_DragDrop(object sender, DragEventArgs e)
        {
            this.Paste(e.Data);
        }
        #endregion
        
        #region Privates
        //====================================================================
        //=========================  P R I V A T E S =========================
        //====================================================================

        #region Privates Enable/Disable
        private void EnableDisable()
        {
            // Refreshes the parent form, then sets the buttons: all disabled at the point limit;
            // otherwise inserting before or after needs exactly one selected row, and appending is
            // always allowed.
            this.parentForm.Refresh();

            if (this.listView.Items.Count >= maxPoints)
            {
                this.btnInsertBefore.Enabled = false;
                this.btnInsertAfter.Enabled = false;
                this.btnAppend.Enabled = false;
            }
            else
            {
                this.btnInsertBefore.Enabled = (this.listView.SelectedIndices.Count == 1);
                this.btnInsertAfter.Enabled = this.btnInsertBefore.Enabled;
                this.btnAppend.Enabled = true;
            }
        }
        #endregion

        #region Privates Create new item
        /// <summary>
        /// Builds a row for a new PointData carrying only the given ID; every other field keeps the
        /// value set by the PointData constructor.
        /// </summary>
        private ListViewItem CreateNewItem(string pointID)
        {
            PointData pointData = new PointData();
            pointData.PointID = pointID;
            return CreateNewItem(pointData);
        }

        /// <summary>
        /// The row text is the ID and the Tag is the given PointData object itself, so later edits
        /// through the Tag change this row's data.
        /// </summary>
        private ListViewItem CreateNewItem(PointData pointData)
        {
            // Point ID
            ListViewItem item = new ListViewItem(pointData.PointID.ToString());
            item.Tag = pointData;

			// create 5 items
			item.SubItems.Add(string.Empty);
			// There are always five cells, however many columns are shown, so any index that
			// ChangeCoordinates assigns (1 to 4) is valid for SubItems.
			item.SubItems.Add(string.Empty);
			item.SubItems.Add(string.Empty);
			item.SubItems.Add(string.Empty);

			// Refresh items
			this.RefreshNorth(item);
			// Each Refresh writes its value at the current column index; height and descriptor are
			// skipped while their columns are hidden.
			this.RefreshEast(item);
			this.RefreshHeight(item);
			this.RefreshDescriptor(item);

			// Return item
            return item;
        }
        #endregion

        #region Privates Insert new item
        /// <summary>
        /// A new empty ID is not registered, since empty IDs may occur any number of times.
        /// </summary>
        private int InsertItemBeforeSelected()
        {
            if (this.listView.SelectedIndices.Count != 1)
            {
                return -1;
            }
            int selIndex = this.listView.SelectedIndices[0];
            ListViewItem newItem = this.CreateNewItem(string.Empty);
            // Inserting at the selected index puts the new row above the selected one.
            this.listView.Items.Insert(selIndex, newItem);
            this.IsDirty = true;

            return selIndex;
        }

        private int InsertItemAfterSelected()
        {
            if (this.listView.SelectedIndices.Count != 1)
            {
                return -1;
            }
            int selIndex = this.listView.SelectedIndices[0];
            // One past the selection; if the last row is selected this equals Count, which Insert
            // accepts as appending.
            int newIndex = selIndex + 1;
            ListViewItem newItem = this.CreateNewItem(string.Empty);
            this.listView.Items.Insert(newIndex, newItem);
            this.IsDirty = true;

            return newIndex;
        }
        #endregion

        #region Privates Start Inline Edit
        /// <summary>
        /// Opens a floating editor over the current cell: a 16-character string editor for the ID
        /// and descriptor columns, otherwise a distance editor chosen by display unit. It wires the
        /// editor's events, places it in screen coordinates at least as wide as the cell, and shows
        /// it.
        /// </summary>
        private void StartEdit(bool forward)
        {
            // Clears the selection, so the insert buttons turn off while editing; EnableDisable at
            // the end applies this.
            this.DeselectAll();

            Interop.WinUser.RECT rc = new Interop.WinUser.RECT();
            // Reads the bounds of the current cell in list client coordinates, used below to place
            // and size the editor.
            User32.ListView_GetSubItemRect(this.listView.Handle, this.currListViewItemIndex, this.currListViewSubItemIndex, 2, ref rc);
            PointData pointData = (PointData)this.currListViewItem.Tag;

            // Edits work on a copy: the editor gets the current value, and nothing reaches
            // PointData until SaveInlineEditValue runs.
            if (this.currListViewSubItemIndex == pointidSubItemIndex)
            {
                InlineEditString16 control = new InlineEditString16();
                control.String16 = pointData.PointID;
                this.inlineEditControl = control;
            }
            else if (this.currListViewSubItemIndex == descriptorSubItemIndex)
            {
                InlineEditString16 control = new InlineEditString16();
                control.String16 = pointData.Descriptor;
                this.inlineEditControl = control;
            }
            else
            {
                // Any column other than ID, descriptor, north or east is treated as height.
                DistanceValue distanceValue = null;
                if (this.currListViewSubItemIndex == northSubItemIndex)
                {
                    distanceValue = pointData.North;
                }
                else if (this.currListViewSubItemIndex == eastSubItemIndex)
                {
                    distanceValue = pointData.East;
                }
                else
                {
                    distanceValue = pointData.Height;
                }

                InlineEditDistanceForm editDistance = null;
                // The two sixteenth-fraction units use InlineEditFeetInch16Form, whose constructor
                // flag selects inches only (true) or feet and inches (false); every decimal unit
                // uses InlineEditDistanceForm with the unit passed through.
                switch (this.generalSettings.DisplayUnit)
                {
                    case DisplayUnit.Metre:
                        editDistance = new ConstructionDataManager.InlineEditDistanceForm();
                        editDistance.DistanceValue = distanceValue;
                        editDistance.DisplayUnit = DisplayUnit.Metre;
                        this.inlineEditControl = editDistance;
                        break;

                    case DisplayUnit.IntFeetDecimal:
                        editDistance = new ConstructionDataManager.InlineEditDistanceForm();
                        editDistance.DistanceValue = distanceValue;
                        editDistance.DisplayUnit = DisplayUnit.IntFeetDecimal;
                        this.inlineEditControl = editDistance;
                        break;

                    case DisplayUnit.USFeetInch16:
                        InlineEditFeetInch16Form editDistanceFeetInch16 = new ConstructionDataManager.InlineEditFeetInch16Form(false);
                        editDistanceFeetInch16.DistanceValue = distanceValue;
                        this.inlineEditControl = editDistanceFeetInch16;
                        break;

                    case DisplayUnit.USFeetDecimal:
                        editDistance = new ConstructionDataManager.InlineEditDistanceForm();
                        editDistance.DistanceValue = distanceValue;
                        editDistance.DisplayUnit = DisplayUnit.USFeetDecimal;
                        this.inlineEditControl = editDistance;
                        break;

                    case DisplayUnit.Millimetre:
                        editDistance = new ConstructionDataManager.InlineEditDistanceForm();
                        editDistance.DistanceValue = distanceValue;
                        editDistance.DisplayUnit = DisplayUnit.Millimetre;
                        this.inlineEditControl = editDistance;
                        break;

                    case DisplayUnit.USInchDecimal:
                        editDistance = new ConstructionDataManager.InlineEditDistanceForm();
                        editDistance.DistanceValue = distanceValue;
                        editDistance.DisplayUnit = DisplayUnit.USInchDecimal;
                        this.inlineEditControl = editDistance;
                        break;

                    case DisplayUnit.USInch16:
                        InlineEditFeetInch16Form editDistanceInch16 = new ConstructionDataManager.InlineEditFeetInch16Form(true);
                        editDistanceInch16.DistanceValue = distanceValue;
                        this.inlineEditControl = editDistanceInch16;
                        break;
                }
            }

            // Every editor form must implement IInlineEditForm, or this cast throws; the handlers
            // are subscribed on each new editor.
            IInlineEditForm inlineEditFor = (IInlineEditForm)this.inlineEditControl;
            inlineEditFor.SaveValue += new EventHandler(this.inlineEditControl_SaveValue);
            inlineEditFor.OKClick += new EventHandler(this.inlineEditControl_OKClick);
            inlineEditFor.CancelClick += new EventHandler(this.inlineEditControl_CancelClick);
            inlineEditFor.TabClicked += new EventHandler(this.inlineEditControl_TabClicked);
            inlineEditFor.BackTabClicked += new EventHandler(this.inlineEditControl_BackTabClicked);

            // The ID cell is shifted right by 2 pixels and the other cells by 6, so the editor
            // lines up with the cell text.
            if (this.currListViewSubItemIndex == 0)
            {
                rc.left = rc.left + 2;
            }
            else
            {
                rc.left = rc.left + 6;
            }
            rc.top = rc.top + 2;
            // The width is measured after the left edge has moved; for a cell from 160 to 274 the
            // North editor starts at 166 and is at least 108 pixels wide.
            int rcWidth = Math.Abs(rc.right - rc.left);

            Point ptLocation = this.listView.Location;
            ptLocation.Offset(rc.left, rc.top - 2);
            // Keeps the X position within the control's client area, between 0 and its right edge.
            if (ptLocation.X > this.ClientRectangle.Right)
            {
                ptLocation.X = this.ClientRectangle.Right;
            }
            else if (ptLocation.X < 0)
            {
                ptLocation.X = 0;
            }

            // The editor is its own form, so the position relative to the control is turned into
            // screen coordinates.
            this.inlineEditControl.Location = this.PointToScreen(ptLocation);
            // The editor keeps its own width if that is larger than the cell.
            this.inlineEditControl.Size = new Size(Math.Max(this.inlineEditControl.Width, rcWidth), rc.Height - 10);
            this.inlineEditControl.Show();
            // When moving backwards, focus goes to the editor's last control so that Shift+Tab
            // continues from the end of the cell.
            if (!forward)
            {
                inlineEditFor.FocusLastControl();
            }

            this.EnableDisable();
        }
        #endregion

        #region Privates TAB and BACKTAB while editing
        /// <summary>
        /// Tab moves right; past the last visible column it wraps to column 0 of the next row,
        /// appending a row after the last one while the point limit allows. Shift+Tab moves left;
        /// before column 0 it wraps to the last column of the previous row, and from the first
        /// row to the last row.
        /// </summary>
        private void StartNextEdit(bool forward)
        {
            if (forward)
            {
                // Moving right past lastColIndex, for example from the Descriptor column at index
                // 4, wraps to column 0 of the next row.
                this.currListViewSubItemIndex++;
                if (this.currListViewSubItemIndex > this.lastColIndex)
                {
                    this.currListViewSubItemIndex = 0;
                    this.currListViewItemIndex++;
                    // Past the last row, a new row with the next generated ID is appended and
                    // becomes the target.
                    if (this.currListViewItemIndex >= this.listView.Items.Count)
                    {
                        // The point limit holds here as for the insert buttons.
                        if (this.listView.Items.Count >= maxPoints)
                        {
                            User32.MessageBeep(0xFFFFFFFF);
                            // At the point limit no row is appended and no editor is opened.
                            return;
                        }
                        this.AppendItem();
                    }
                    this.currListViewItem = this.listView.Items[this.currListViewItemIndex];
                    this.currListViewItem.EnsureVisible();
                }
            }
            else
            {
                // Moving left from column 0 wraps to lastColIndex of the previous row.
                this.currListViewSubItemIndex--;
                if (this.currListViewSubItemIndex < 0)
                {
                    this.currListViewSubItemIndex = this.lastColIndex;
                    this.currListViewItemIndex--;
                    if (this.currListViewItemIndex < 0)
                    {
                        // From the first row it wraps to the last: with 5 rows the index goes from
                        // 0 to -1 and then to 4.
                        this.currListViewItemIndex = this.listView.Items.Count - 1;
                    }
                    this.currListViewItem = this.listView.Items[this.currListViewItemIndex];
                    this.currListViewItem.EnsureVisible();
                }
            }

            // StartEdit opens the editor for the cell the indexes above now point to.
            this.StartEdit(forward);
        }
        #endregion

        #region Privates Save Inline Edit Value
        /// <summary>
        /// Copies the value of the editor that raised the event into the current row's PointData
        /// and cell text. Returns false only for a point ID that another row already uses, with a
        /// message unless silent. IsDirty is set at the start of every call, including a refusal.
        /// </summary>
        private bool SaveInlineEditValue(object sender, bool silent)
        {
            this.IsDirty = true;
            PointData pointData = (PointData)currListViewItem.Tag;
            if (this.currListViewSubItemIndex == pointidSubItemIndex)
            {
                InlineEditString16 control = (InlineEditString16)sender;
                // The row's old ID is released before the check, so confirming an unchanged ID is
                // not taken as a duplicate of itself; on refusal it is taken again.
                this.ListViewDictionary.Remove(pointData.PointID);
                if (!this.IsUnique(control.String16, this.currListViewItemIndex))
                {
                    // Registers the row's old ID again, since IsUnique adds a name whenever it
                    // accepts it; an empty old ID is not registered.
                    this.IsUnique(pointData.PointID, this.currListViewItemIndex);
                    if (!silent)
                    {
						String caption = Language.GetText("E_INVALID_POINTID", "Invalid PointID");
						String msg = Language.GetText("E_POINTID_NOT_UNIQUE", "PointID is not unique.");
						MessageBox.Show(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
                // The new ID stays registered from the IsUnique call above.
                pointData.PointID = control.String16;
                this.currListViewItem.Text = pointData.PointID;
            }
            else if (this.currListViewSubItemIndex == descriptorSubItemIndex)
            {
                InlineEditString16 control = (InlineEditString16)sender;
                pointData.Descriptor = control.String16;
                this.currListViewItem.SubItems[descriptorSubItemIndex].Text = pointData.Descriptor;
            }
            else
            {
            	DistanceValue distanceValue = null;
                // The type of the sender shows which editor the value comes from: the feet-inch
                // form for sixteenth units, otherwise the decimal distance form.
                if (sender is InlineEditFeetInch16Form)
                {
                    InlineEditFeetInch16Form feetInchForm = (InlineEditFeetInch16Form)sender;
                    distanceValue = feetInchForm.DistanceValue;
                }
                else
                {
                    InlineEditDistanceForm distanceForm = (InlineEditDistanceForm)sender;
                    distanceValue = distanceForm.DistanceValue;
                }

                if (this.currListViewSubItemIndex == northSubItemIndex)
                {
                	pointData.North = distanceValue;
                	this.RefreshNorth(this.currListViewItem);
                    // North and East are kept as a pair: clearing one also clears the other, so a
                    // point never has only one plane coordinate. Height is independent. The
                    // imports apply the same rule.
                    if (distanceValue.IsNull && ! pointData.East.IsNull)
                    {
                        pointData.East.IsNull = true;
                    	this.RefreshEast(this.currListViewItem);
                    }
                }
                else if (this.currListViewSubItemIndex == eastSubItemIndex)
                {
                    pointData.East = distanceValue;
                    this.RefreshEast(this.currListViewItem);
                    if (distanceValue.IsNull && ! pointData.North.IsNull)
                    {
                        pointData.North.IsNull = true;
                    	this.RefreshNorth(this.currListViewItem);
                    }
                }
                else
                {
                	pointData.Height = distanceValue;
                	this.RefreshHeight(this.currListViewItem);
                }

            }
            return true;
        }
        #endregion

        #region Privates Append Item and helpers
        /// <summary>
        /// AppendItem can add a row with an empty ID when no next ID can be derived from the last
        /// row.
        /// </summary>
        private void AppendItem()
        {
            string pointID = this.CreateNextPointID();
            ListViewItem newItem = this.CreateNewItem(pointID);
            this.listView.Items.Add(newItem);
            this.IsDirty = true;
        }
        #endregion

        #region Privates Change Coordinate labels
        private void ChangeCoordinates()
        {
            if (this.generalSettings.CoordOrder == CoordOrder.NorthEast)
            {
                this.listView.Columns[1].Text = Language.GetText("B_DATA_NORTH", "North");
                this.listView.Columns[2].Text = Language.GetText("B_DATA_EAST", "East");
                this.northSubItemIndex = 1;
                this.eastSubItemIndex = 2;
            }
            else if (this.generalSettings.CoordOrder == CoordOrder.EastNorth)
            {
                this.listView.Columns[1].Text = Language.GetText("B_DATA_EAST", "East");
                this.listView.Columns[2].Text = Language.GetText("B_DATA_NORTH", "North");
                // In EastNorth order column 1 shows East and column 2 shows North; the data fields
                // are unchanged, only the column indexes swap.
                this.northSubItemIndex = 2;
                this.eastSubItemIndex = 1;
            }
            else
            {
                // Any other order relabels the columns Line and Offset but still stores them in
                // North and East.
                this.listView.Columns[1].Text = Language.GetText("B_DATA_LINE", "Line");
                this.listView.Columns[2].Text = Language.GetText("B_DATA_OFFSET", "Offset");
                this.northSubItemIndex = 1;
                this.eastSubItemIndex = 2;
            }

            // Showing height: the descriptor column is removed first, so the height column is
            // added at index 3 and the descriptor is re-added after it below, keeping the
            // descriptor last.
            if (this.generalSettings.ShowHeight && this.heightSubItemIndex == -1)
            {
                this.heightSubItemIndex = 3;
                if (this.descriptorSubItemIndex != -1)
                {
                    this.descriptorHeader = this.listView.Columns[this.descriptorSubItemIndex];
                    this.listView.Columns.RemoveAt(this.descriptorSubItemIndex);
                    this.descriptorSubItemIndex = -1;
                }
                this.listView.Columns.Add(this.heightHeader);
                this.listView.Columns[this.heightSubItemIndex].Text = Language.GetText("B_DATA_HEIGHT", "Height");
            }
            else if (!this.generalSettings.ShowHeight && this.heightSubItemIndex != -1)
            {
                // Hiding height: the descriptor column is removed first so that RemoveAt(3)
                // removes the height column; each removed header is kept so it can be re-added
                // later.
                if (this.descriptorSubItemIndex != -1)
                {
                    this.descriptorHeader = this.listView.Columns[this.descriptorSubItemIndex];
                    this.listView.Columns.RemoveAt(this.descriptorSubItemIndex);
                    this.descriptorSubItemIndex = -1;
                }
                this.heightHeader = this.listView.Columns[this.heightSubItemIndex];
                this.listView.Columns.RemoveAt(this.heightSubItemIndex);
                this.heightSubItemIndex = -1;
            }

            // The descriptor is always added at the end: index 4 with the height column shown, 3
            // without.
            if (this.generalSettings.ShowDescriptor && this.descriptorSubItemIndex == -1)
            {
                this.listView.Columns.Add(this.descriptorHeader);
                this.descriptorSubItemIndex = this.listView.Columns.Count - 1;
                this.listView.Columns[this.descriptorSubItemIndex].Text =
                    Language.GetText("B_DATA_DESCRIPTOR", "Descriptor");
            }
            else if (!this.generalSettings.ShowDescriptor && this.descriptorSubItemIndex != -1)
            {
                this.descriptorHeader = this.listView.Columns[this.descriptorSubItemIndex];
                this.listView.Columns.RemoveAt(this.descriptorSubItemIndex);
                this.descriptorSubItemIndex = -1;
            }

            // The Tab wrap in StartNextEdit depends on this count of visible columns; with both
            // optional columns hidden it is 2.
            this.lastColIndex = this.listView.Columns.Count - 1;
        }
        #endregion

        #region Privates Change Display Unit labels
        /// <summary>
        /// Rewrites every cell of every row in the current display unit and column layout; needed
        /// after either of these settings changes.
        /// </summary>
        private void ChangeDisplayUnit()
        {
			foreach (ListViewItem item in this.listView.Items)
			{
				this.RefreshNorth(item);
				this.RefreshEast(item);
				this.RefreshHeight(item);
				this.RefreshDescriptor(item);
			}
        }
        #endregion

        #region Privates Refresh North, East, Height and Descriptor
        /// <summary>
        /// Writes North into whichever column northSubItemIndex names, formatted for the display
        /// unit; an unlisted unit leaves the text as it is.
        /// </summary>
        private void RefreshNorth(ListViewItem item)
        {
        	PointData pointData = (PointData)item.Tag;
			switch (this.generalSettings.DisplayUnit)
        	{
        		case DisplayUnit.Metre:
					item.SubItems[this.northSubItemIndex].Text = pointData.North.ToMetreString();
        			break;

        		case DisplayUnit.IntFeetDecimal:
					item.SubItems[this.northSubItemIndex].Text = pointData.North.ToIntFeetString();
        			break;

        		case DisplayUnit.USFeetInch16:
					item.SubItems[this.northSubItemIndex].Text = pointData.North.ToUSFeetInch16String();
        			break;

        		case DisplayUnit.USFeetDecimal:
					item.SubItems[this.northSubItemIndex].Text = pointData.North.ToUSFeetString();
        			break;

        		case DisplayUnit.Millimetre:
					item.SubItems[this.northSubItemIndex].Text = pointData.North.ToMillimetreString();
        			break;

        		case DisplayUnit.USInchDecimal:
        			item.SubItems[this.northSubItemIndex].Text = pointData.North.ToUSInchString();
        			break;

        		case DisplayUnit.USInch16:
        			item.SubItems[this.northSubItemIndex].Text = pointData.North.ToUSInch16String();
                    break;
        	}
        }

        private void RefreshEast(ListViewItem item)
        {
			PointData pointData = (PointData)item.Tag;
			switch (this.generalSettings.DisplayUnit)
        	{
        		case DisplayUnit.Metre:
					item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToMetreString();
        			break;

        		case DisplayUnit.IntFeetDecimal:
					item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToIntFeetString();
        			break;

        		case DisplayUnit.USFeetInch16:
					item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToUSFeetInch16String();
        			break;

        		case DisplayUnit.USFeetDecimal:
					item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToUSFeetString();
        			break;

        		case DisplayUnit.Millimetre:
					item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToMillimetreString();
        			break;

        		case DisplayUnit.USInchDecimal:
        			item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToUSInchString();
        			break;

        		case DisplayUnit.USInch16:
        			item.SubItems[this.eastSubItemIndex].Text = pointData.East.ToUSInch16String();
                    break;
        	}
        }

        private void RefreshHeight(ListViewItem item)
        {
			PointData pointData = (PointData)item.Tag;
			// While the height column is hidden, nothing is written and that cell keeps its old
			// text; ChangeDisplayUnit fills it in again later.
			if (this.heightSubItemIndex == -1)
			{
			    return;
			}

			switch (this.generalSettings.DisplayUnit)
        	{
        		case DisplayUnit.Metre:
					item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToMetreString();
        			break;

        		case DisplayUnit.IntFeetDecimal:
					item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToIntFeetString();
        			break;

        		case DisplayUnit.USFeetInch16:
					item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToUSFeetInch16String();
        			break;

        		case DisplayUnit.USFeetDecimal:
					item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToUSFeetString();
        			break;

        		case DisplayUnit.Millimetre:
					item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToMillimetreString();
        			break;

        		case DisplayUnit.USInchDecimal:
        			item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToUSInchString();
        			break;

        		case DisplayUnit.USInch16:
        			item.SubItems[this.heightSubItemIndex].Text = pointData.Height.ToUSInch16String();
                    break;
        	}
        }

        private void RefreshDescriptor(ListViewItem item)
        {
			PointData pointData = (PointData)item.Tag;
			if (this.descriptorSubItemIndex == -1)
			{
				return;
			}

			item.SubItems[this.descriptorSubItemIndex].Text = pointData.Descriptor;
        }
        #endregion

        #region Privates Check for uniqueness
        /// <summary>
        /// Checks an ID and registers it in the same call: a true result for a non-empty ID
        /// reserves it, so a second call with the same ID returns false. Empty IDs are never
        /// registered and always pass.
        /// </summary>
        private bool IsUnique(string pointID, int itemIndex)
        {
            // Empty pointID is allowed more than once so we don't check it.
            if (pointID.Length == 0)
            {
                return true;
            }

            // Keys are compared exactly with the dictionary's default comparer, so "p1" and "P1"
            // are different IDs.
            if (this.ListViewDictionary.ContainsKey(pointID))
            {
                return false;
            }

            this.ListViewDictionary.Add(pointID, pointID);
            return true;
        }
        #endregion

        #region Privates Create next Point ID
        /// <summary>
        /// Derives the next ID from the last row by adding one to its trailing digits while keeping
        /// the prefix and at least as many digits: "A009" gives "A010" and "P99" gives "P100".
        /// Returns empty when the last ID is empty, has no trailing digits, cannot be parsed, is
        /// too large, or the result is already taken.
        /// </summary>
        private string CreateNextPointID()
        {
            if (this.listView.Items.Count == 0)
            {
                // An empty list starts at "1"; this return does not call IsUnique, so "1" is not
                // registered here.
                return "1";
            }
            ListViewItem item = this.listView.Items[this.listView.Items.Count - 1];
            PointData pointData = (PointData)item.Tag;
            
            if (pointData.PointID.Length == 0)
            {
            	return string.Empty;
            }
            int digits = 0;
            char[] chars = pointData.PointID.ToCharArray();
            int first = chars.Length;
            // Scans from the end while characters are digits; for "AB12" this gives first = 2 and
            // digits = 2.
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                if (!Char.IsDigit(chars[i]))
                {
                    break;
                }
                first = i;
                digits++;
            }
            // No trailing digit found (for example "Base"): first still equals the length.
            if (first >= chars.Length)
            {
                return string.Empty;
            }
            long n = -1;
            try
            {
                // A digit run too long for Int64 throws OverflowException, which is caught, so n
                // stays -1 and the result is empty.
                n = Convert.ToInt64(pointData.PointID.Substring(first));
            }
            catch
            {
                // do nothing
            }
            // From sixteen nines upwards no next number is produced.
            if (n >= 9999999999999999)
            {
                return string.Empty;
            }
            if (n == -1)
            {
                return string.Empty;
            }
            string pointID = string.Empty;
            if (first > 0)
            {
                pointID = pointData.PointID.Substring(0, first);
            }
            // For digits = 3 the format is "{0:#000}", which pads n + 1 to at least three digits:
            // 9 + 1 gives "010", and 999 + 1 gives "1000".
            string format = "{0:#";
            for (int i = 0; i < digits; i++)
            {
                format += "0";
            }
            format += "}";
            pointID += string.Format(format, n + 1);
            // IsUnique registers the new ID on success, so the caller does not have to.
            if (this.IsUnique(pointID, -1))
            {
                return pointID;
            }

            return string.Empty;
        }
        #endregion

        #region AppendPointsFromStreamCSV
        /// <summary>
        /// Reads one point per line, splitting at the culture's list separator (NUL if that
        /// separator is longer than one character). Values are read in the display unit, with the
        /// sixteenth units read as their decimal counterpart, since DistanceValueToString writes
        /// those as decimals. Stops with a beep at the point limit, and counts duplicate IDs that
        /// were cleared.
        /// </summary>
        private void AppendPointsFromStreamCSV(Stream stream, out int duplicatePointIDsCleared)
        {
            // note: no unit conversion for CSV format, values are always in current display unit
            duplicatePointIDsCleared = 0;
            Cursor savedCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DisplayUnit displayUnit = DisplayUnit.Metre;
                // Unit mapping
                switch (this.generalSettings.DisplayUnit)
                {
                    case DisplayUnit.Metre:
                    case DisplayUnit.IntFeetDecimal:
                    case DisplayUnit.USFeetDecimal:
                    case DisplayUnit.Millimetre:
                    case DisplayUnit.USInchDecimal:
                        displayUnit = this.generalSettings.DisplayUnit;
                        break;

                    case DisplayUnit.USFeetInch16:
                        // CSV files hold decimal numbers, so feet-and-sixteenths display reads
                        // values as decimal US feet and inch-sixteenths as decimal US inches.
                        displayUnit = DisplayUnit.USFeetDecimal;
                        break;

                    case DisplayUnit.USInch16:
                        displayUnit = DisplayUnit.USInchDecimal;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
                }

                char[] delimiter = null;
                CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
                // The same rule as when writing: a multi-character list separator is replaced by
                // NUL, so files written with it read back the same way.
                if (ci.TextInfo.ListSeparator.Length != 1)
                {
                    delimiter = new char[] { default(char) };
                }
                else
                {
                    delimiter = new char[] { ci.TextInfo.ListSeparator[0] };
                }

                // Disposing the reader also closes the stream passed in, whether it is the file
                // stream or the clipboard stream.
                using (StreamReader reader = new StreamReader(stream))
                {
                    string line = null;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The limit is checked before each line, so a file that fills the list
                        // stops with one beep and the remaining lines are not read.
                        if (this.listView.Items.Count >= maxPoints)
                        {
                            User32.MessageBeep(0xFFFFFFFF);
                            break;
                        }
                        bool duplicatePointIDCleared = false;
                        this.AppendPoint(line, displayUnit, delimiter, out duplicatePointIDCleared);
                        if (duplicatePointIDCleared)
                        {
                            duplicatePointIDsCleared++;
                        }
                    }
                }
            }
            finally
            {
                Cursor.Current = savedCursor;
            }

            this.EnableDisable();
        }
        #endregion

        #region AppendPointsFromText
        /// <summary>
        /// Lines end with CRLF, CR or LF, so text written where Environment.NewLine is LF reads
        /// back line by line. The delimiter is guessed once from the first non-blank line: tab if
        /// it contains one, otherwise space. Blank lines before that line are skipped; later blank
        /// lines yield no row.
        /// </summary>
        private void AppendPointsFromText(string text, out int duplicatePointIDsCleared)
        {
            // note: Mixed units not supported. Each line must have the same units

            duplicatePointIDsCleared = 0;
            Cursor savedCursor = Cursor.Current;
            try
            {
                // The wait cursor is set inside try so that the finally block puts the saved
                // cursor back even if parsing throws.
                Cursor.Current = Cursors.WaitCursor;
                DisplayUnit displayUnit = DisplayUnit.Metre;
                // Unit mapping
                switch (this.generalSettings.DisplayUnit)
                {
                    case DisplayUnit.Metre:
                    case DisplayUnit.IntFeetDecimal:
                    case DisplayUnit.USFeetDecimal:
                    case DisplayUnit.Millimetre:
                    case DisplayUnit.USInchDecimal:
                        displayUnit = this.generalSettings.DisplayUnit;
                        break;

                    // Same unit mapping as the CSV import: sixteenth units are read as decimal
                    // values.
                    case DisplayUnit.USFeetInch16:
                        displayUnit = DisplayUnit.USFeetDecimal;
                        break;

                    case DisplayUnit.USInch16:
                        displayUnit = DisplayUnit.USInchDecimal;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
                }

                char[] delimiter = null;
                // Split at separators
                string[] lines = text.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    if (this.listView.Items.Count >= maxPoints)
                    {
                        User32.MessageBeep(0xFFFFFFFF);
                        break;
                    }
                    // The delimiter is chosen once and kept for the rest of the text; a file whose
                    // first line has a tab is split only at tabs, including lines that use spaces.
                    if (delimiter == null)
                    {
                        if (line.Trim().Length == 0)
                        {
                            continue;
                        }
                        // Guess separator character.
                        if (line.IndexOf('\t') >= 0)
                        {
                            delimiter = new char[] { '\t' };
                        }
                        else
                        {
                            delimiter = new char[] { ' ' };
                        }
                    }
                    bool duplicatePointIDCleared = false;
                    this.AppendPoint(line, displayUnit, delimiter, out duplicatePointIDCleared);
                    if (duplicatePointIDCleared)
                    {
                        duplicatePointIDsCleared++;
                    }
                }
            }
            finally
            {
                Cursor.Current = savedCursor;
            }

            this.EnableDisable();
        }
        #endregion

        #region AppendPointsFromTextGSI
        /// <summary>
        /// Works in two passes. The first parses each line, pairs the null flags of North and East,
        /// and keeps a running descriptor from code blocks: a block of sixteen zeros clears it, and
        /// any other value is given to following data lines that have no descriptor of their own.
        /// It also counts metre and feet flags. The second pass appends rows up to the point limit.
        /// Returns Metre, also on a tie, or USFeetDecimal, whichever the flags favour.
        /// </summary>
        public DisplayUnit AppendPointsFromTextGSI(ArrayList lines, ref int duplicatePointIDsCleared)
        {
            duplicatePointIDsCleared = 0;

            // Adds on important information to untill next hunder entry
            string descriptorString = string.Empty;

            //DefaultUnit
            DisplayUnit prefferedDisplayType = DisplayUnit.Metre;

            // Get the Cursor and set it to an busy state
            Cursor savedCursor = Cursor.Current;
            try
            {
                // Set cursor
                Cursor.Current = Cursors.WaitCursor;

                // Counters which hold how often which unit is used
                int isMetreCount = 0;
                int isFeetCount = 0;

                // List holds valid LineDataGSIs
                ArrayList list = new ArrayList(lines.Count);

                // First iteration of text. Build an list of lines.
                foreach (string line in lines)
                {
                    // parses the line 
                    LineDataGSI lineIn = LineDataGSI.ParseLineGSI(line);

                    // Verify is a valid line
                    if (lineIn == null)
                    {
                        // Not an valid line...go to next
                        continue;
                    }

                    // Checks for inconsistancies with the 'IsNull' attribute
                    if (lineIn.eastIsNull)
                    {
                        // A missing East marks North missing too, and the other way round, so each
                        // point keeps both plane coordinates or neither, as in manual editing.
                        lineIn.northIsNull = true;
                    }
                    else if (lineIn.northIsNull)
                    {
                        lineIn.eastIsNull = true;
                    }

                    // Is an 01 16 block, thus builds the string
                    if (lineIn.bIsCodeBlock == true)
                    {
                        // Checks for an 'Off' state
                        if (lineIn.descMeasure == "0000000000000000")
                        {
                            // Is an off state
                            // Does not add the LineDataGSI to list
                            descriptorString = string.Empty;
                        }
                        else
                        {
                            // Is an on state
                            descriptorString = lineIn.descMeasure;
                        }
                    }

                    // Is a valid data block which needs to be added to the list
                    else
                    {
                        // Verify there was a '0116' in front of the '61..45' code
                        // if yes, prepend to the descriptor
                        //   Only prepeding on data blocks, because '0116' could have been input 
                        //   writing into a previous descriptor
                        if (descriptorString != string.Empty && lineIn.descriptor == string.Empty)
                        {
                            // Has code black and is valid, Write to the current descriptor
                            lineIn.descriptor = descriptorString;
                        }

                        // Add to list
                        list.Add(lineIn);

                        // Counters which hold how often which unit is used
                        if (lineIn.eastIsMeter)
                        {
                            // Each data line adds three votes, one per coordinate, and a
                            // coordinate that is null still votes through its unit flag.
                            isMetreCount++;
                        }
                        else
                        {
                            isFeetCount++;
                        }
                        if (lineIn.northIsMeter)
                        {
                            isMetreCount++;
                        }
                        else
                        {
                            isFeetCount++;
                        }
                        if (lineIn.heightIsMeter)
                        {
                            isMetreCount++;
                        }
                        else
                        {
                            isFeetCount++;
                        }
                    }
                }

                // Example: two lines all in metres (6 votes) and one line in feet (3 votes) give
                // Metre; 3 against 3 also gives Metre.
                if (isMetreCount >= isFeetCount)
                {
                    prefferedDisplayType = DisplayUnit.Metre;
                }
                else
                {
                    prefferedDisplayType = DisplayUnit.USFeetDecimal;
                }

                // Looped through the list and acquired the preffered display type.

                
                // For each touple...add to list and check for duplicates
                foreach (LineDataGSI lineData in list)
                {
                    // The unit vote covers every parsed line, even lines that are not appended
                    // because the limit is reached.
                    if (this.listView.Items.Count >= maxPoints)
                    {
                        User32.MessageBeep(0xFFFFFFFF);
                        break;
                    }
                    bool duplicatePointIDCleared = false;
                    this.AppendPointGSI(lineData, out duplicatePointIDCleared);
                    if (duplicatePointIDCleared)
                    {
                        duplicatePointIDsCleared++;
                    }
                }
            } finally {
                Cursor.Current = savedCursor;
            }

            this.EnableDisable();
            return prefferedDisplayType;
        }
        #region AppendPointGSI
        // Utility/method to append one of the points from the Text file
        private void AppendPointGSI(LineDataGSI lineDataGSI, out bool duplicatePointIDCleared)
        {
            // Duplicate point checking
            duplicatePointIDCleared = false;

            // Trims the GSI ID; an ID made only of spaces becomes empty.
            string pointID = lineDataGSI.pointID.Trim();
            
            int i = 1;
            string basePointID = pointID;
            // Unlike the text imports, a duplicate here is renamed "ID (1)", "ID (2)" and so on
            // until it is free, and the final name is registered by IsUnique. It is not counted,
            // so no duplicate message follows. An empty ID passes at once.
            while (!IsUnique(pointID, -1))
            {
                pointID = basePointID + " (" + i.ToString() + ")";
                i++;
            }

            // Does not attempt to append a point if all values are null
            if (pointID.Length == 0 && lineDataGSI.northIsNull && lineDataGSI.eastIsNull && lineDataGSI.heightIsNull)
            {
                // A line with no ID and no coordinates adds no row.
                return;
            }

            // Verifies North is not Null and is a number, if yes, accociates it with a DistanceValue for conversion
            DistanceValue north = new DistanceValue();
            if (!lineDataGSI.northIsNull)
            {
                // Values not flagged as metres are taken as international feet only while the
                // display unit is IntFeetDecimal, otherwise as US feet.
                if(lineDataGSI.northIsMeter){
                    // Metric Unit Selected
                    north.SetValue(DisplayUnit.Metre, lineDataGSI.north);
                }else{
                    // IntFeet Unit Selected
                    if(generalSettings.DisplayUnit == DisplayUnit.IntFeetDecimal)
                        north.SetValue(DisplayUnit.IntFeetDecimal, lineDataGSI.north);
                    // USFeet Unit Selected
                    else
                        north.SetValue(DisplayUnit.USFeetDecimal, lineDataGSI.north);
                }
                
            }

            // Verifies East is not Null and is a number, if yes, accociates it with a DistanceValue for conversion
            DistanceValue east = new DistanceValue();
            if (!lineDataGSI.eastIsNull)
            {
                if(lineDataGSI.eastIsMeter){
                    // Metric Selected
                    east.SetValue(DisplayUnit.Metre, lineDataGSI.east);
                }else{
                    // INtFeet Selected
                    if(generalSettings.DisplayUnit == DisplayUnit.IntFeetDecimal)
                        east.SetValue(DisplayUnit.IntFeetDecimal, lineDataGSI.east);
                    // USFeet Selected
                    else
                        east.SetValue(DisplayUnit.USFeetDecimal, lineDataGSI.east);
                }
            }

            // Verifies Height is not Null and is a number, if yes, accociates it with a DistanceValue for conversion
            DistanceValue height = new DistanceValue();
            if (!lineDataGSI.heightIsNull)
            {
                if(lineDataGSI.heightIsMeter){
                    // Metric Selected
                    height.SetValue(DisplayUnit.Metre, lineDataGSI.height);
                }else{
                    // IntFeet Selected
                    if(generalSettings.DisplayUnit == DisplayUnit.IntFeetDecimal)
                        height.SetValue(DisplayUnit.IntFeetDecimal, lineDataGSI.height);
                    // USFeet Selected
                    else
                        height.SetValue(DisplayUnit.USFeetDecimal, lineDataGSI.height);
                }
            }
            
            // Verifies descriptor is acceptable
            string descriptor = lineDataGSI.descriptor.Trim();
			

            // Constructs the PointData and sets it to the Tag of the ListView Entry
            PointData pointData = new PointData();
            pointData.PointID = pointID;
            pointData.North = north;
            pointData.East = east;
            pointData.Height = height;
            pointData.Descriptor = descriptor;

            // Constructs listview entry
            ListViewItem newItem = this.CreateNewItem(pointData);

            // Adds new item into listview.
            this.listView.Items.Add(newItem);
            this.IsDirty = true;
        }
        #endregion
        #endregion
        #region AppendPoint
		/// <summary>
		/// Adds one row from a delimited line: ID, two coordinates in the file's coordinate order,
		/// then height and/or descriptor. A duplicate ID is kept as an empty ID and reported
		/// through the out flag. Lines with nothing usable add no row.
		/// </summary>
		private void AppendPoint(string line, DisplayUnit displayUnit, char[] delimiter, out bool duplicatePointIDCleared)
		{
			// note: NorthEast, EastNorth or Offset+Line order
			duplicatePointIDCleared = false;
            // Splitting keeps empty fields, so for tab or CSV input position matters: "P1\t\t20"
            // has an empty first coordinate.
            String[] parts = line.Split(delimiter);

            if (parts.Length == 0)
            {
                return;
            }
            String[] fields = null;
            // With spaces, empty parts are dropped so runs of spaces act as one; "P1   10.5  20"
            // gives three fields.
            if(delimiter[0] == ' ')
            {
                ArrayList arrPointData = new ArrayList(parts.Length);
                foreach (string part in parts)
                {
                    if (part.Length > 0 && part != "\n")
                    {
                        arrPointData.Add(part);
                    }
                }
                fields = (String[])arrPointData.ToArray(typeof(String));
            }
            else
            {
                fields = parts;
            }
            if(fields.Length == 0)
            {
                return;
            }
            string pointID = fields[0].Trim();
            // A line whose first field is exactly the NUL character adds nothing; Trim does not
            // remove NUL.
            if (pointID == "\0")
            {
                return;
            }
            // Verify uniqueness of PointID
            if (!this.IsUnique(pointID, -1))
            {
                // The row is still added, without its ID, so the coordinates are not lost; saving
                // is blocked until the ID is filled in.
                duplicatePointIDCleared = true;
                // PointIDs must be unique so we reset this point to an empty PointID.
                pointID = string.Empty;
            }

            // An empty or cleared ID with no other fields adds no row.
            if (pointID.Length == 0 && fields.Length == 1)
            {
                return;
            }

            DistanceValue dist1 = new DistanceValue();
            DistanceValue dist2 = new DistanceValue();
            if (fields.Length > 1)
            {
                dist1 = GetDistanceValueFromText(fields[1].Trim(), displayUnit);
            }
            if (fields.Length > 2)
            {
                dist2 = GetDistanceValueFromText(fields[2].Trim(), displayUnit);
            }
            // Pairing rule: a missing or invalid coordinate clears the other one, so "P1 10 x"
            // stores neither coordinate.
            if (dist1.IsNull)
            {
                dist2.IsNull = true;
            }
            else if (dist2.IsNull)
            {
                dist1.IsNull = true;
            }
            DistanceValue height = new DistanceValue();
            string descriptor = string.Empty;
            if (fields.Length > 3)
            {
                // Determine if this string is the descriptor (contains a letter)
                bool isDescriptor = Regex.IsMatch(fields[3], @".*[A-Za-z].*");
                // A fourth field with any ASCII letter is the descriptor and no height is read:
                // "P1 10 20 Wall" gives descriptor "Wall"; "P1 10 20 3.5" gives height 3.5.
                if (isDescriptor)
                {
                    descriptor = fields[3].Trim();
                }
                else
                {
                    height = GetDistanceValueFromText(fields[3].Trim(), displayUnit);
                    if (pointID.Length == 0 && dist1.IsNull && dist2.IsNull && height.IsNull)
                    {
                        return;
                    }
                }
            }
            // A fifth field becomes the descriptor only when the fourth was not already taken as
            // one.
            if (fields.Length > 4 && descriptor == string.Empty)
            {
                descriptor = fields[4].Trim();
            }
            PointData pointData = new PointData();
            pointData.PointID = pointID;
            // In EastNorth order the first coordinate in the line is East, which matches the order
            // GetPointsAsString writes.
            pointData.North = (this.generalSettings.CoordOrder == CoordOrder.EastNorth) ? dist2 : dist1;
            pointData.East = (this.generalSettings.CoordOrder == CoordOrder.EastNorth) ? dist1 : dist2;
            pointData.Height = height;
            pointData.Descriptor = descriptor;
            ListViewItem newItem = this.CreateNewItem(pointData);
            this.listView.Items.Add(newItem);
            this.IsDirty = true;
		}
        #endregion

        #region GetDistanceValueFromText
        /// <summary>
        /// Parses a number with ',' as decimal separator if a comma occurs after the first
        /// character, otherwise with '.'. A value outside the allowed range for the unit, or text
        /// that does not parse, gives an empty (null) DistanceValue. Only the five decimal units
        /// are accepted; any other unit throws, so callers map sixteenth units beforehand.
        /// </summary>
        private DistanceValue GetDistanceValueFromText(string text, DisplayUnit displayUnit)
        {
            // The two static formats are created together on the first call and shared by all
            // instances; only britishFI is tested.
            if (britishFI == null)
            {
                CultureInfo cultureInfoBritish = new CultureInfo("en-US");
                britishFI = cultureInfoBritish.NumberFormat;
                britishFI.CurrencyDecimalSeparator = ".";

                CultureInfo cultureInfoGerman = new CultureInfo("de-DE");
                germanFI = cultureInfoGerman.NumberFormat;
                germanFI.CurrencyDecimalSeparator = ",";
            }
            if (text.Length == 0)
            {
                return new DistanceValue();
            }
            try
            {
                double value = 0.0;
                // A comma at index 0, as in ",5", fails this test and is parsed with the '.'
                // format.
                if (text.IndexOf(",") > 0)
                {
                    value = Convert.ToDouble(text, germanFI);
                }
                else
                {
                    value = Convert.ToDouble(text, britishFI);
                }
                // The range check uses the unit the value is read in; for example a metre value is
                // checked against MinMetre and MaxMetre.
                switch (displayUnit)
                {
                    case DisplayUnit.Metre:
                        if (value < DistanceValue.MinMetre || value > DistanceValue.MaxMetre)
                        {
                            return new DistanceValue();
                        }
                        break;

                    case DisplayUnit.Millimetre:
                        if (value < DistanceValue.MinMillimetre || value > DistanceValue.MaxMillimetre)
                        {
                            return new DistanceValue();
                        }
                        break;

                    case DisplayUnit.USFeetDecimal:
                        if (value < DistanceValue.MinUsFeetDecimal || value > DistanceValue.MaxUsFeetDecimal)
                        {
                            return new DistanceValue();
                        }
                        break;

                    case DisplayUnit.USInchDecimal:
                        if (value < DistanceValue.MinUsInchDecimal || value > DistanceValue.MaxUsInchDecimal)
                        {
                            return new DistanceValue();
                        }
                        break;

                    case DisplayUnit.IntFeetDecimal:
                        if (value < DistanceValue.MinIntFeetDecimal || value > DistanceValue.MaxIntFeetDecimal)
                        {
                            return new DistanceValue();
                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
                }

                return new DistanceValue(displayUnit, value);
            }
            catch (FormatException)
            {
                return new DistanceValue();
            }
        }
        #endregion

        #region GetPointsAsString
        /// <summary>
        /// Builds one line per row (or per selected row): ID padded on the right to 16, three
        /// distances padded on the left to 14, descriptor padded on the right to 16, each separated
        /// by the delimiter and ended with Environment.NewLine. AppendPoint trims the padding when
        /// reading back. Sixteenth units are written as decimal values.
        /// </summary>
        private string GetPointsAsString(bool selected, char delimiter)
        {
            DisplayUnit displayUnit = this.generalSettings.DisplayUnit;
            StringBuilder buf = new StringBuilder();

            IEnumerable collection;
            if (!selected)
            {
                collection = this.listView.Items;
            }
            else
            {
                collection = this.listView.SelectedItems;
            }

            foreach (ListViewItem item in collection)
            {
                PointData pointData = (PointData)item.Tag;
                // Padding never cuts text; an ID longer than 16 characters is written whole, so
                // columns only line up for shorter IDs.
                buf.Append(pointData.PointID.PadRight(16));

                // The coordinate order follows the setting, so a file written in EastNorth order
                // starts with East and reads back correctly in the same order.
                DistanceValue dist1 = (this.generalSettings.CoordOrder == CoordOrder.EastNorth) ? pointData.East : pointData.North;
                DistanceValue dist2 = (this.generalSettings.CoordOrder == CoordOrder.EastNorth) ? pointData.North : pointData.East;

                buf.Append(delimiter);
                buf.Append(this.DistanceValueToString(dist1, displayUnit).PadLeft(14));
                buf.Append(delimiter);
                buf.Append(this.DistanceValueToString(dist2, displayUnit).PadLeft(14));
                buf.Append(delimiter);
                buf.Append(this.DistanceValueToString(pointData.Height, displayUnit).PadLeft(14));
                buf.Append(delimiter);
                buf.Append(pointData.Descriptor.PadRight(16));
                // Lines end with Environment.NewLine, and AppendPointsFromText accepts CRLF, CR or
                // LF.
                buf.Append(Environment.NewLine);
            }

            return buf.ToString();
        }
        #endregion

        #region GetPointsAsStringGSI
        /// <summary>
        /// Builds one GSI line per row: an ID word with the ID padded with zeros to 16, then words
        /// 81, 82 and 83 for East, North and Height (left out when null), then a 71 word with the
        /// descriptor. Metre and millimetre are written in metres, the US units in US feet, and
        /// IntFeetDecimal in international feet unless US_FT is set.
        /// </summary>
        public ArrayList GetPointsAsStringGSI(bool selected, bool US_FT)
        {
            // Any display unit outside the listed ones throws before any line is built.
            DisplayUnit displayUnit = DisplayUnit.Metre;
            switch (this.generalSettings.DisplayUnit)
            {
                case DisplayUnit.Metre:
                case DisplayUnit.Millimetre:
                    displayUnit = DisplayUnit.Metre;
                    break;

                case DisplayUnit.USFeetInch16:
                case DisplayUnit.USFeetDecimal:
                case DisplayUnit.USInch16:
                case DisplayUnit.USInchDecimal:
                    displayUnit = DisplayUnit.USFeetDecimal;
                    break;
                    
                case DisplayUnit.IntFeetDecimal:
                    displayUnit = DisplayUnit.IntFeetDecimal;
                    break;

				default:
               	    throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
			}

            long pointDescriptorId = 0;
            ArrayList lines = new ArrayList(this.listView.Items.Count);

            IEnumerable collection;
            if (!selected)
            {
                collection = this.listView.Items;
            }
            else
            {
                collection = this.listView.SelectedItems;
            }

            foreach (ListViewItem item in collection)
            {
                PointData pointData = (PointData)item.Tag;

                pointDescriptorId++;
                StringBuilder buf = new StringBuilder();

                buf.Append("*11....");       // 5.5.2 Block Containing Point Identification
                // (Page 22)



				buf.Append("+" + pointData.PointID.PadLeft(16, '0') + " ");
				// A null East returns an empty string, so the line simply has no 81 word.
				buf.Append(DistanceValueToStringGSI(pointData.East, displayUnit, US_FT, "81..4"));
                buf.Append(DistanceValueToStringGSI(pointData.North, displayUnit, US_FT, "82..4"));
                buf.Append(DistanceValueToStringGSI(pointData.Height, displayUnit, US_FT, "83..4"));
                // The descriptor is padded with zeros on the left to 16 characters; "Wall" becomes
                // twelve zeros followed by "Wall".
                buf.Append("71....+" + pointData.Descriptor.PadLeft(16, '0') + " ");
                lines.Add(buf.ToString());
            }
            return lines;
        }
        #endregion

        #region DistanceValueToString
        /// <summary>
        /// Formats one distance for text or CSV output; the sixteenth units are written as decimal
        /// feet or inches so that GetDistanceValueFromText can read them back.
        /// </summary>
        private string DistanceValueToString(DistanceValue distanceValue, DisplayUnit displayUnit)
        {
            switch (displayUnit)
            {
                case DisplayUnit.Metre:
                    return distanceValue.ToMetreString();

                case DisplayUnit.Millimetre:
                    return distanceValue.ToMillimetreString();

                case DisplayUnit.USFeetInch16:
                case DisplayUnit.USFeetDecimal:
                    return distanceValue.ToUSFeetString();

                case DisplayUnit.USInch16:
                case DisplayUnit.USInchDecimal:
                    return distanceValue.ToUSInchString();
                    
                case DisplayUnit.IntFeetDecimal:
                    return distanceValue.ToIntFeetString();
                    
                default:
                    throw new ArgumentOutOfRangeException("displayUnit", displayUnit.ToString());
            }
        }
        #endregion

        #region DistanceValueToStringGSI
        /// <summary>
        /// Encodes a distance as a GSI word: prefix, unit/decimals digit, sign, and the magnitude
        /// scaled to an integer and padded with zeros to 16. The scale starts at thousandths (digit
        /// 0 for metres, 1 for feet); a value still fractional at that scale is scaled by 10 more
        /// (6 or 7), and for metres by 10 again (8).
        /// </summary>
        private string DistanceValueToStringGSI(DistanceValue distanceValue, DisplayUnit displayUnit, bool US_FT, string padding)
        {
            if (distanceValue.IsNull)
            {
                return string.Empty;
            }
            
            double value;
            // US_FT, or any unit family other than international feet, gives US feet;
            // international feet are kept only for IntFeetDecimal without US_FT.
            if (displayUnit == DisplayUnit.Metre)
            {
                value = distanceValue.ToMetre();
            }
            else if (US_FT || displayUnit != DisplayUnit.IntFeetDecimal)
            {
                value = distanceValue.ToUSFeet();
            }
            else
            {
                value = distanceValue.ToIntFeet();
            }

			// Only the Metre family counts as metric here, so the feet families share the digits 1
			// and 7.
			string blockNBR = (displayUnit == DisplayUnit.Metre ) ? "0" : "1";

            // Examples in metres: 2.5 scales to 2500 and keeps digit 0; 0.0625 gives 62.5, then
            // 625 with digit 6; 0.03125 gives 31.25, then 312.5, then 3125 with digit 8.
            double scaledValue = Math.Abs(value * 1000.0);
            if (Mathematics.RoundToInt(scaledValue) != scaledValue)
            {
                scaledValue = scaledValue * 10.0;
                blockNBR = (displayUnit == DisplayUnit.Metre ) ? "6" : "7";
                if (Mathematics.RoundToInt(scaledValue) != scaledValue)
                {
                    if (displayUnit == DisplayUnit.Metre ) // 8 decimal place only in case of International Metrics
                    {
                        scaledValue = scaledValue * 10.0;
                        blockNBR = "8";
                    }
                }

            }
            // Values in feet that are still fractional after the second scaling are rounded by
            // RoundToInt, so they lose anything below ten-thousandths.
            string strValue = Convert.ToString(Mathematics.RoundToInt(scaledValue));
		
			// The sign is taken from the unscaled value, and the magnitude comes from Math.Abs;
			// -2.5 m gives "81..40-0000000000002500 " for East.
			if (value < 0) {
				return padding + blockNBR + "-" + strValue.PadLeft(16,'0') + " ";
			} else {
				return padding + blockNBR + "+" + strValue.PadLeft(16,'0') + " ";
			}

        }
        #endregion

        /// <summary>
        /// Updates all visible titles to the current language. ChangeCoordinates also adds or
        /// removes the height and descriptor columns to match the current settings. Each button
        /// keeps its current text when no translation exists.
        /// </summary>
        public void ChangeLanguage()
        {
            this.listView.Columns[0].Text = Language.GetText("B_DATA_POINT_ID", "Point ID");
            // The coordinate titles follow the coordinate order.
            this.ChangeCoordinates();
        	if (this.heightSubItemIndex != -1)
        	{
                this.listView.Columns[this.heightSubItemIndex].Text = Language.GetText("B_DATA_HEIGHT", "Height");
        	}
        	if (this.descriptorSubItemIndex != -1)
        	{
                this.listView.Columns[this.descriptorSubItemIndex].Text = Language.GetText("B_DATA_DESCRIPTOR", "Descriptor");
        	}

            // Passing the current text as the fallback keeps a button's label unchanged when the
            // language has no entry for it.
            this.btnInsertBefore.Text = Language.GetText("BTN_INSERT_BEFORE", this.btnInsertBefore.Text);
            this.btnInsertAfter.Text = Language.GetText("BTN_INSERT_AFTER", this.btnInsertAfter.Text);
            this.btnAppend.Text = Language.GetText("BTN_APPEND", this.btnAppend.Text);
        }

        #region Diverse private Utilities
		/// <summary>Delete from the input file all entries whose part from the first tab on occurs more than once, keeping the first one.</summary>
		/// <param name="inFilename">Input file, overwritten with the result</param>
 		private void DeleteUniqueEntryFromFile(string inFilename)
		{
			// Removes duplicate lines from the converter output: the key is the text from the
			// first tab to the end of the line, so "1\t10\t20" and "7\t10\t20" count as the same
			// and only the first is kept. A line without a tab makes IndexOf return -1 and
			// Substring throw, which ends the import through the caller's catch.
			PointDictionary.Clear();

            string outFilename = Path.GetTempPath() + outputTempFileName;

            string paramOuttext = null;
            // A copy of the unchanged input is kept next to the fixed temporary file, with ".bak"
            // added, before the input is overwritten.
            string tmpFilename  = outFilename + ".bak";
 
            File.Copy(inFilename, tmpFilename, true);

            MemoryStream  output = new MemoryStream();
            StreamWriter  stream = new StreamWriter(output);
           
            // The whole file is read at once, so the input is already closed when it is
            // overwritten at the end.
            string[] lines = File.ReadAllLines(inFilename);
            foreach (string line in lines)
            {
                if (line != null)
                {
              	    // The key includes the tab itself; the point ID before it is not part of the
              	    // comparison.
              	    paramOuttext = line.Substring(line.IndexOf("\t"));

              	    if (!PointDictionary.ContainsKey(paramOuttext))
                    {
		          	   stream.WriteLine(line);
		          		
		          	   PointDictionary.Add(paramOuttext, paramOuttext); 
                    }
                }
			}
			
			// The writer buffers its output, so it must be flushed before WriteTo copies the
			// memory stream, or the last lines would be missing.
			stream.Flush();
			
            if (File.Exists(outFilename))
            {
				File.Delete(outFilename);
            }
			
			// CreateNew fails if the file exists, which is why any earlier file with this name is
			// deleted just above.
			FileStream fileStream = new FileStream(outFilename, FileMode.CreateNew, FileAccess.Write);
			output.WriteTo(fileStream);
			fileStream.Close();
			
			stream.Close();
			output.Close();
			
			PointDictionary.Clear();
			
			// The filtered lines replace the input file that OpenFromFile then reads.
			File.Copy(outFilename, inFilename, true);
		}       
        #endregion
        #endregion

        #region private variables
        //====================================================================
        //==================  P R I V A T E   F I E L D S ====================
        //====================================================================

        /// <summary>PointData Dictionary to guarantee uniqueness of all PointID's</summary>
        private Dictionary<string, string> ListViewDictionary = new Dictionary<string, string>();

        /// <summary>PointData Dictionary to delete duplicate lines from DXF file</summary>
        private Dictionary<string, string> PointDictionary = new Dictionary<string, string>();

        #region Object variables
        /// <summary>
        /// Form the userControl is placed into. Required for refresh events.
        /// </summary>
        private Form parentForm = new Form();

        /// <summary>
        /// EventArgs derived from RegistrySettings.
        /// </summary>
        private Settings.General generalSettings = new Settings.General();
        #endregion

        #region Dirty variables

        /// <summary>Is new unsaved data to be saved</summary>
        private bool isDirty;
        #endregion

        #region Inline Edit private Fields

        /// <summary>Item Index keeping track of the current item</summary>
        private int currListViewItemIndex = -1;
        /// <summary>The current SubItem Index keeping track of the current column</summary>
        private int currListViewSubItemIndex = -1;

        /// <summary>The current ListViewItem</summary>
        private ListViewItem currListViewItem = null;

        /// <summary>The north sub Index keeping track of the north column</summary>
        private int northSubItemIndex = 1;

        /// <summary>
        /// 1 or 2 depending on coordinate order, set with northSubItemIndex by ChangeCoordinates.
        /// </summary>
        private int eastSubItemIndex = 2;

        /// <summary>
        /// 3 while the height column is shown, -1 while it is hidden; the Refresh and Change
        /// methods test for -1.
        /// </summary>
        private int heightSubItemIndex = 3;

        /// <summary>
        /// Index of the descriptor column, which is always the last one (4 or 3), or -1 while
        /// hidden.
        /// </summary>
        private int descriptorSubItemIndex = 4;

        /// <summary>
        /// Highest visible column index, used by StartNextEdit to wrap Tab and Shift+Tab to the
        /// next or previous row.
        /// </summary>
        private int lastColIndex = -1;

        /// <summary>
        /// Upper limit on rows, checked by the buttons, Tab navigation, drag enter and every import
        /// loop.
        /// </summary>
        private int maxPoints = int.MaxValue;

        /// <summary>
        /// The open editor form, or null when no cell is being edited; the OK, Cancel and Tab
        /// handlers dispose it.
        /// </summary>
        private Form inlineEditControl = null;

        #endregion

        #region Number formats
        /// <summary>
        /// Static, so the number formats are shared by all instances and set up once by
        /// GetDistanceValueFromText.
        /// </summary>
        static NumberFormatInfo britishFI = null;

        static NumberFormatInfo germanFI = null;
        #endregion

        /// <summary>
        /// The ID is always in the first column; ChangeCoordinates never moves it.
        /// </summary>
        private int pointidSubItemIndex = 0;        
        /// <summary>
        /// Holds a removed height or descriptor column header so ChangeCoordinates can add the same
        /// header again when the column is shown.
        /// </summary>
        private ColumnHeader heightHeader = null;
        private ColumnHeader descriptorHeader = null;
        #endregion
    }
}
