/*
 * Hosts the main window of a point-list editor: an editable list view holds survey points that can
 * be opened or saved as GSI, TXT or CSV, imported from CSV, TXT or DXF, uploaded to and downloaded
 * from an instrument, and shown in a modal viewer. Menu and button handlers funnel through a few
 * shared helpers: ListviewIsDirty guards every action that would discard edits, SaveFileWithDialog
 * and the open/import paths keep currFullPath, currFilename and currFileFormat in step, and
 * UpdateCaption rewrites the three status labels after each change. Localized strings, including
 * dialog filters and unit labels, are built by ChangeLanguage, which must run before those fields
 * are read. Registration state decides the point limit and whether field report downloads are
 * enabled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ConstructionDataManager.Helper;
using ConstructionDataManager.JobPick;
using ConstructionDataManager.Blueprint;
using ConstructionDataManager.Register;
using ConstructionDataManager.Settings;
using ConstructionDataManager.FileUpload;
using System.Diagnostics;

namespace ConstructionDataManager
{
    public class MainForm : System.Windows.Forms.Form
    {
        //------------------------------------------------------------------------------
        #region Members
        //------------------------------------------------------------------------------
        private System.Windows.Forms.Button btnUpload;
        /// <summary>
        /// Kept as fields only to be relabeled by ChangeLanguage; both buttons share the Click
        /// handlers of the matching File menu items.
        /// </summary>
        private System.Windows.Forms.Button btnDownload;
        /// <summary>
        /// The list view that owns the point data and its dirty flag; the form reads IsDirty and
        /// ItemsCount from it to drive prompts and enable states.
        /// </summary>
        private EditableListView editableListView;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static so other code can read the active language through CurrLanguage; set from the
        /// registry at start-up and on each language menu click.
        /// </summary>
        private static string currLanguage;
        /// <summary>
        /// Decides the point limit (20 when false) and whether the two field report menu items are
        /// enabled.
        /// </summary>
        private bool appIsRegistered;
        /// <summary>
        /// One-shot flag consumed by MainForm_Activated so the registration splash appears only on
        /// the first activation.
        /// </summary>
        private bool bShowSplashRegister;
        /// <summary>
        /// Designer title captured before translation; used as the caption of every prompt box.
        /// </summary>
        private string caption;
        /// <summary>
        /// File name only, without directory; null means the list has never been saved or loaded,
        /// and the status bar then shows emptyFilename.
        /// </summary>
        private string currFilename;
        /// <summary>
        /// Full path that Save writes to; null makes Save fall back to Save As.
        /// </summary>
        private string currFullPath;
        /// <summary>
        /// Format passed to SaveToFile on a plain Save; DXF disables the Save menu item in
        /// menuFile_Popup.
        /// </summary>
        private FileFormat currFileFormat;
        private string emptyFilename;
        private string fileChanged;
        /// <summary>
        /// Dialog filter strings are localized and rebuilt in ChangeLanguage, so they are unset
        /// until it has run.
        /// </summary>
        private string fileOpenDlgFilter;
        private string fileSaveDlgFilter;
        private string fileCSVFilter;
        private string fileTXTFilter;
        private string fileGSIFilter;
        private string fileDXFFilter;
        /// <summary>
        /// Status-bar unit labels, also filled in by ChangeLanguage and picked in UpdateCaption.
        /// </summary>
        private string abbrMetre;
        private string abbrIntFeetDecimal;
        private string abbrUSFeetDecimal;
        private string abbrMillimetre;
        private string abbrUSInchDecimal;
        public System.Windows.Forms.Button btnBlueprint;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuItem menuFile_New;
        private System.Windows.Forms.MenuItem menuFile_Open;
        private System.Windows.Forms.MenuItem menuFile_Save;
        private System.Windows.Forms.MenuItem menuFile_SaveAs;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuFile_ShowBlueprint;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuFile_Upload;
        private System.Windows.Forms.MenuItem menuFile_Download;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuFile_Fieldreport;
        private System.Windows.Forms.MenuItem menuFile_Fieldreport_dxf;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuFile_Exit;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuEdit_Cut;
        private System.Windows.Forms.MenuItem menuEdit_Copy;
        private System.Windows.Forms.MenuItem menuEdit_Paste;
        private System.Windows.Forms.MenuItem menuEdit_Delete;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuEdit_SelectAll;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuEdit;
        private System.Windows.Forms.MenuItem menuImExport_Import_CSV;
        private System.Windows.Forms.MenuItem menuImExport_Import_TXT;
        private System.Windows.Forms.MenuItem menuImExport_Import_DXF;
        private System.Windows.Forms.MenuItem menuImExport_Import;
        private System.Windows.Forms.MenuItem menuImExport_Export_CSV;
        private System.Windows.Forms.MenuItem menuImExport_Export_TXT;
        private System.Windows.Forms.MenuItem menuImExport_Export;
        private System.Windows.Forms.MenuItem menuImExport;
        private System.Windows.Forms.MenuItem menuOptions_Language;
        private System.Windows.Forms.MenuItem menuOptions_UnitsAndCoorOrder;
        private System.Windows.Forms.MenuItem menuOptions_ComSettings;
        private System.Windows.Forms.MenuItem menuOptions;
        private System.Windows.Forms.MenuItem menuTools_SWUpload;
        private System.Windows.Forms.MenuItem menuTools;
        private System.Windows.Forms.MenuItem menuHelp_Help;
        private System.Windows.Forms.MenuItem menuHelp_About;
        private System.Windows.Forms.MenuItem menuHelp;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFile;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUnits;

        /// <summary>
        /// Display settings shared by reference with the list view; replaced wholesale after the
        /// settings dialog and written back to the registry there.
        /// </summary>
        private General generalSettings = new General();
        /// <summary>
        /// Job selection state passed to both upload and download so they work on the same job
        /// data.
        /// </summary>
        private JobPickData jobPickData = new JobPickData();
        /// <summary>
        /// One-based filter index handed to open and save dialogs and replaced by whatever index
        /// the user last picked, so the dialogs reopen on that filter.
        /// </summary>
        private int defaultFilterIndex = 3;
        /// <summary>
        /// Static and loaded once when the type is initialized; the connection status label,
        /// upload, download, field reports and Dispose all read it, and the two wizard handlers
        /// replace and persist it.
        /// </summary>
        private static Communication communicationSettings = CommunicationSettings.GetSettings();
        #endregion

        //------------------------------------------------------------------------------
        #region Construction/Destruction
        //------------------------------------------------------------------------------
        public MainForm()
        {
            editableListView = new ConstructionDataManager.EditableListView(this);
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            // Read before ChangeLanguage runs, so prompts keep the designer title even after the
            // window title is translated.
            caption = this.Text;

            // Read Display Settings
            RegistryAccess.ReadSettings(generalSettings);

            // Read Language Settings
            InitializeLanguages();

            // Load language file and update form strings
            if (currLanguage.Length > 0)
                ChangeLanguage();
            else
                UpdateCaption(true);

            // Check if program is already registered
            appIsRegistered = RegistryAccess.GetAppIsRegistered();
            // Unregistered copies get the splash on first activation and a 20-point cap; these
            // assignments must come after InitializeComponent, which sets MaxPoints to
            // Int32.MaxValue and a default General object.
            bShowSplashRegister = !(appIsRegistered);
            editableListView.MaxPoints = (appIsRegistered) ? Int32.MaxValue : 20;
            editableListView.GeneralSettings = this.generalSettings;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup runs only on an explicit Dispose: the instrument connection is
            // closed with the shared communication settings before the designer components are
            // released.
            if( disposing )
            {
                UploadDownload.CloseGMIConnection(communicationSettings);

                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Windows Form Designer generated code
        //------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ConstructionDataManager.Settings.General general1 = new ConstructionDataManager.Settings.General();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.editableListView = new ConstructionDataManager.EditableListView(this);
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnBlueprint = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUnits = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuFile_New = new System.Windows.Forms.MenuItem();
            this.menuFile_Open = new System.Windows.Forms.MenuItem();
            this.menuFile_Save = new System.Windows.Forms.MenuItem();
            this.menuFile_SaveAs = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuFile_ShowBlueprint = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuFile_Upload = new System.Windows.Forms.MenuItem();
            this.menuFile_Download = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuFile_Fieldreport = new System.Windows.Forms.MenuItem();
            this.menuFile_Fieldreport_dxf = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuFile_Exit = new System.Windows.Forms.MenuItem();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuEdit_Cut = new System.Windows.Forms.MenuItem();
            this.menuEdit_Copy = new System.Windows.Forms.MenuItem();
            this.menuEdit_Paste = new System.Windows.Forms.MenuItem();
            this.menuEdit_Delete = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuEdit_SelectAll = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuEdit = new System.Windows.Forms.MenuItem();
            this.menuImExport_Import_CSV = new System.Windows.Forms.MenuItem();
            this.menuImExport_Import_TXT = new System.Windows.Forms.MenuItem();
            this.menuImExport_Import_DXF = new System.Windows.Forms.MenuItem();
            this.menuImExport_Import = new System.Windows.Forms.MenuItem();
            this.menuImExport_Export_CSV = new System.Windows.Forms.MenuItem();
            this.menuImExport_Export_TXT = new System.Windows.Forms.MenuItem();
            this.menuImExport_Export = new System.Windows.Forms.MenuItem();
            this.menuImExport = new System.Windows.Forms.MenuItem();
            this.menuOptions_Language = new System.Windows.Forms.MenuItem();
            this.menuOptions_UnitsAndCoorOrder = new System.Windows.Forms.MenuItem();
            this.menuOptions_ComSettings = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuTools_SWUpload = new System.Windows.Forms.MenuItem();
            this.menuTools = new System.Windows.Forms.MenuItem();
            this.menuHelp_Help = new System.Windows.Forms.MenuItem();
            this.menuHelp_About = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editableListView
            // 
            this.editableListView.AllowDrop = true;
            this.editableListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            general1.CoordOrder = CoordOrder.EastNorth;
            general1.DisplayUnit = DisplayUnit.Metre;
            general1.ShowDescriptor = false;
            general1.ShowHeight = false;
            this.editableListView.GeneralSettings = general1;
            this.editableListView.IsDirty = false;
            this.editableListView.Location = new System.Drawing.Point(15, 56);
            this.editableListView.MaxPoints = 2147483647;
            this.editableListView.Name = "editableListView";
            this.editableListView.Size = new System.Drawing.Size(675, 343);
            this.editableListView.TabIndex = 2;
            this.editableListView.Load += new System.EventHandler(this.editableListView_Load);
            this.editableListView.DirtyChanged += new System.EventHandler(this.editableListView_DirtyChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(16, 16);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(210, 24);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "Upload to Instrument";
            this.btnUpload.Click += new System.EventHandler(this.menuFile_Upload_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(245, 16);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(210, 24);
            this.btnDownload.TabIndex = 1;
            this.btnDownload.Text = "Download from Instrument";
            this.btnDownload.Click += new System.EventHandler(this.menuFile_Download_Click);
            // 
            // btnBlueprint
            // 
            this.btnBlueprint.Location = new System.Drawing.Point(474, 16);
            this.btnBlueprint.Name = "btnBlueprint";
            this.btnBlueprint.Size = new System.Drawing.Size(210, 24);
            this.btnBlueprint.TabIndex = 3;
            this.btnBlueprint.Text = "Data Viewer";
            this.btnBlueprint.UseVisualStyleBackColor = true;
            this.btnBlueprint.Click += new System.EventHandler(this.buttonBlueprint_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusFile,
            this.toolStripStatusConnection,
            this.toolStripStatusUnits});
            this.statusStrip1.Location = new System.Drawing.Point(0, 408);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(700, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusFile
            // 
            this.toolStripStatusFile.AutoSize = false;
            this.toolStripStatusFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusFile.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusFile.Name = "toolStripStatusFile";
            this.toolStripStatusFile.Size = new System.Drawing.Size(200, 17);
            // 
            // toolStripStatusConnection
            // 
            this.toolStripStatusConnection.AutoSize = false;
            this.toolStripStatusConnection.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusConnection.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusConnection.Name = "toolStripStatusConnection";
            this.toolStripStatusConnection.Size = new System.Drawing.Size(200, 17);
            // 
            // toolStripStatusUnits
            // 
            this.toolStripStatusUnits.AutoSize = false;
            this.toolStripStatusUnits.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusUnits.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusUnits.Name = "toolStripStatusUnits";
            this.toolStripStatusUnits.Size = new System.Drawing.Size(200, 17);
            // 
            // menuFile_New
            // 
            this.menuFile_New.Index = 0;
            this.menuFile_New.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.menuFile_New.Text = "New";
            this.menuFile_New.Click += new System.EventHandler(this.menuFile_New_Click);
            // 
            // menuFile_Open
            // 
            this.menuFile_Open.Index = 1;
            this.menuFile_Open.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuFile_Open.Text = "&Open File...";
            this.menuFile_Open.Click += new System.EventHandler(this.menuFile_Open_Click);
            // 
            // menuFile_Save
            // 
            this.menuFile_Save.Index = 2;
            this.menuFile_Save.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuFile_Save.Text = "&Save to File...";
            this.menuFile_Save.Click += new System.EventHandler(this.menuFile_Save_Click);
            // 
            // menuFile_SaveAs
            // 
            this.menuFile_SaveAs.Index = 3;
            this.menuFile_SaveAs.Text = "Save to File &As...";
            this.menuFile_SaveAs.Click += new System.EventHandler(this.menuFile_SaveAs_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // menuFile_ShowBlueprint
            // 
            this.menuFile_ShowBlueprint.Index = 5;
            this.menuFile_ShowBlueprint.Text = "Data Viewer";
            this.menuFile_ShowBlueprint.Click += new System.EventHandler(this.menuFile_ShowBlueprint_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "-";
            // 
            // menuFile_Upload
            // 
            this.menuFile_Upload.Index = 7;
            this.menuFile_Upload.Text = "Upload to Instrument";
            this.menuFile_Upload.Click += new System.EventHandler(this.menuFile_Upload_Click);
            // 
            // menuFile_Download
            // 
            this.menuFile_Download.Index = 8;
            this.menuFile_Download.Text = "Download from Instrument";
            this.menuFile_Download.Click += new System.EventHandler(this.menuFile_Download_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 9;
            this.menuItem3.Text = "-";
            // 
            // menuFile_Fieldreport
            // 
            this.menuFile_Fieldreport.Index = 10;
            this.menuFile_Fieldreport.Text = "Download Field Report";
            this.menuFile_Fieldreport.Click += new System.EventHandler(this.menuShowFieldreport_Click);
            // 
            // menuFile_Fieldreport_dxf
            // 
            this.menuFile_Fieldreport_dxf.Index = 11;
            this.menuFile_Fieldreport_dxf.Text = "Download as DXF";
            this.menuFile_Fieldreport_dxf.Click += new System.EventHandler(this.menuFile_Fieldreport_dxf_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 12;
            this.menuItem1.Text = "-";
            // 
            // menuFile_Exit
            // 
            this.menuFile_Exit.Index = 13;
            this.menuFile_Exit.Text = "Exit";
            this.menuFile_Exit.Click += new System.EventHandler(this.menuFile_Exit_Click);
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile_New,
            this.menuFile_Open,
            this.menuFile_Save,
            this.menuFile_SaveAs,
            this.menuItem2,
            this.menuFile_ShowBlueprint,
            this.menuItem4,
            this.menuFile_Upload,
            this.menuFile_Download,
            this.menuItem3,
            this.menuFile_Fieldreport,
            this.menuFile_Fieldreport_dxf,
            this.menuItem1,
            this.menuFile_Exit});
            this.menuFile.Text = "File";
            this.menuFile.Popup += new System.EventHandler(this.menuFile_Popup);
            // 
            // menuEdit_Cut
            // 
            this.menuEdit_Cut.Index = 0;
            this.menuEdit_Cut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.menuEdit_Cut.Text = "Cu&t";
            this.menuEdit_Cut.Click += new System.EventHandler(this.menuEdit_Cut_Click);
            // 
            // menuEdit_Copy
            // 
            this.menuEdit_Copy.Index = 1;
            this.menuEdit_Copy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menuEdit_Copy.Text = "&Copy";
            this.menuEdit_Copy.Click += new System.EventHandler(this.menuEdit_Copy_Click);
            // 
            // menuEdit_Paste
            // 
            this.menuEdit_Paste.Index = 2;
            this.menuEdit_Paste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.menuEdit_Paste.Text = "&Paste";
            this.menuEdit_Paste.Click += new System.EventHandler(this.menuEdit_Paste_Click);
            // 
            // menuEdit_Delete
            // 
            this.menuEdit_Delete.Index = 3;
            this.menuEdit_Delete.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.menuEdit_Delete.Text = "&Delete";
            this.menuEdit_Delete.Click += new System.EventHandler(this.menuEdit_Delete_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 4;
            this.menuItem7.Text = "-";
            // 
            // menuEdit_SelectAll
            // 
            this.menuEdit_SelectAll.Index = 5;
            this.menuEdit_SelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.menuEdit_SelectAll.Text = "Select &All";
            this.menuEdit_SelectAll.Click += new System.EventHandler(this.menuEdit_SelectAll_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 6;
            this.menuItem9.Text = "-";
            this.menuItem9.Visible = false;
            // 
            // menuEdit
            // 
            this.menuEdit.Index = 1;
            this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuEdit_Cut,
            this.menuEdit_Copy,
            this.menuEdit_Paste,
            this.menuEdit_Delete,
            this.menuItem7,
            this.menuEdit_SelectAll,
            this.menuItem9});
            this.menuEdit.Text = "Edit";
            this.menuEdit.Popup += new System.EventHandler(this.menuEdit_Popup);
            // 
            // menuImExport_Import_CSV
            // 
            this.menuImExport_Import_CSV.Index = 0;
            this.menuImExport_Import_CSV.Text = "CSV-File";
            this.menuImExport_Import_CSV.Click += new System.EventHandler(this.menuImExport_Import_CSV_Click);
            // 
            // menuImExport_Import_TXT
            // 
            this.menuImExport_Import_TXT.Index = 1;
            this.menuImExport_Import_TXT.Text = "TXT-File";
            this.menuImExport_Import_TXT.Click += new System.EventHandler(this.menuImExport_Import_TXT_Click);
            // 
            // menuImExport_Import_DXF
            // 
            this.menuImExport_Import_DXF.Index = 2;
            this.menuImExport_Import_DXF.Text = "DXF-File";
            this.menuImExport_Import_DXF.Click += new System.EventHandler(this.menuImExport_Import_DXF_Click);
            // 
            // menuImExport_Import
            // 
            this.menuImExport_Import.Index = 0;
            this.menuImExport_Import.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuImExport_Import_CSV,
            this.menuImExport_Import_TXT,
            this.menuImExport_Import_DXF});
            this.menuImExport_Import.Text = "Import";
            // 
            // menuImExport_Export_CSV
            // 
            this.menuImExport_Export_CSV.Index = 0;
            this.menuImExport_Export_CSV.Text = "CSV-File";
            this.menuImExport_Export_CSV.Click += new System.EventHandler(this.menuImExport_Export_CSV_Click);
            // 
            // menuImExport_Export_TXT
            // 
            this.menuImExport_Export_TXT.Index = 1;
            this.menuImExport_Export_TXT.Text = "Txt-File";
            this.menuImExport_Export_TXT.Click += new System.EventHandler(this.menuImExport_Export_TXT_Click);
            // 
            // menuImExport_Export
            // 
            this.menuImExport_Export.Index = 1;
            this.menuImExport_Export.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuImExport_Export_CSV,
            this.menuImExport_Export_TXT});
            this.menuImExport_Export.Text = "Export";
            // 
            // menuImExport
            // 
            this.menuImExport.Index = 2;
            this.menuImExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuImExport_Import,
            this.menuImExport_Export});
            this.menuImExport.Text = "Im/Export";
            // 
            // menuOptions_Language
            // 
            this.menuOptions_Language.Index = 0;
            this.menuOptions_Language.Text = "Language";
            this.menuOptions_Language.Click += new System.EventHandler(this.menuOptions_Language_Click);
            // 
            // menuOptions_UnitsAndCoorOrder
            // 
            this.menuOptions_UnitsAndCoorOrder.Index = 1;
            this.menuOptions_UnitsAndCoorOrder.Text = "Settings…";
            this.menuOptions_UnitsAndCoorOrder.Click += new System.EventHandler(this.menuOptions_UnitsAndCoorOrder_Click);
            // 
            // menuOptions_ComSettings
            // 
            this.menuOptions_ComSettings.Index = 2;
            this.menuOptions_ComSettings.Text = "Communication Parameters…";
            this.menuOptions_ComSettings.Click += new System.EventHandler(this.menuOptions_ComSettings_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.Index = 3;
            this.menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuOptions_Language,
            this.menuOptions_UnitsAndCoorOrder,
            this.menuOptions_ComSettings});
            this.menuOptions.Text = "Options";
            // 
            // menuTools_SWUpload
            // 
            this.menuTools_SWUpload.Index = 0;
            this.menuTools_SWUpload.Text = "Software Upload";
            this.menuTools_SWUpload.Click += new System.EventHandler(this.menuTools_SWUpload_Click);
            // 
            // menuTools
            // 
            this.menuTools.Index = 4;
            this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuTools_SWUpload});
            this.menuTools.Text = "Tools";
            // 
            // menuHelp_Help
            // 
            this.menuHelp_Help.Index = 0;
            this.menuHelp_Help.Text = "Help...";
            this.menuHelp_Help.Click += new System.EventHandler(this.menuHelp_Help_Click);
            // 
            // menuHelp_About
            // 
            this.menuHelp_About.Index = 1;
            this.menuHelp_About.Text = "About Construction Data Manager...";
            this.menuHelp_About.Click += new System.EventHandler(this.menuHelp_About_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 5;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuHelp_Help,
            this.menuHelp_About});
            this.menuHelp.Text = "?";
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuImExport,
            this.menuOptions,
            this.menuTools,
            this.menuHelp});
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(700, 430);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnBlueprint);
            this.Controls.Add(this.editableListView);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnUpload);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(584, 405);
            this.Name = "MainForm";
            this.Text = "Construction Data Manager";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main() 
        {
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                // Any exception escaping the message loop ends up in the box below with its full
                // text and stack; the localized title falls back to "Error" when no translation is
                // found.
                Application.Run(new MainForm());
            }
            catch (Exception exc)
            {
                string msg_error = Language.GetText("E_ERROR", "Error");
                MessageBox.Show(exc.ToString(), msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //------------------------------------------------------------------------------
        #region Properties
        //------------------------------------------------------------------------------
        public void BtnBlueprint_Enable(bool enable)
        {
            // Lets other classes toggle the viewer button; MainForm_Paint also resets it on each
            // repaint from the list's item count.
            btnBlueprint.Enabled = enable;
        }

        public static string CurrLanguage
        {
            get { return currLanguage; }
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Update Title+Status
        //------------------------------------------------------------------------------
        public void UpdateCaption(bool enableDisplayContype)
        {
            // Rebuilds all three status labels. File label: name or placeholder, plus the changed
            // marker while the list is dirty, e.g. "job1.gsi (changed)".
            string str = "";

            // File title
            str += currFilename != null ? currFilename : emptyFilename;
            if (editableListView.IsDirty)
                str += " " + fileChanged;
            this.toolStripStatusFile.Text = str;

            // Connection type
            str = "";
            // Passing false blanks the connection label; the two wizard handlers do this while the
            // wizard is open and restore it afterwards.
            if (enableDisplayContype)
            {
                if (Constants.CONTYPE.BLUETOOTH == communicationSettings.Contype)
                    str = Language.GetText("MF_CON_BLUETOOTH", "Connection: \"Bluetooth\"");
                else if (Constants.CONTYPE.SERIAL == communicationSettings.Contype)
                    str = Language.GetText("MF_CON_SERIAL", "Connection: \"Serial\"");
                else if (Constants.CONTYPE.USB == communicationSettings.Contype)
                    str = Language.GetText("MF_CON_USB", "Connection: \"USB\"");
            }
            this.toolStripStatusConnection.Text = str;
                
            // Unit
            str = Language.GetText("SET_UNIT", "Unit") + ": ";
            // Several units share a label: Millimetre shows the metre text and all four US units
            // show the US feet text, so only three distinct labels appear. Units not listed leave
            // just "Unit: ".
            switch (generalSettings.DisplayUnit)
            {
                case DisplayUnit.Metre:
                case DisplayUnit.Millimetre:
                    str += abbrMetre;
                    break;

                case DisplayUnit.USFeetInch16:
                case DisplayUnit.USFeetDecimal:
                case DisplayUnit.USInch16:
                case DisplayUnit.USInchDecimal:
                    str += abbrUSFeetDecimal;
                    break;

                case DisplayUnit.IntFeetDecimal:
                    str += abbrIntFeetDecimal;
                    break;
            }
            this.toolStripStatusUnits.Text = str;
        }

        // returns true, if file saved
        private bool SaveFileWithDialog(string filter, string dlgTitle)
        {
            // Returns false when the user cancels or SaveToFile fails; in both cases the current
            // file state and dirty flag are left unchanged.
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Filter = filter;
            saveFileDlg.FilterIndex = defaultFilterIndex;
            saveFileDlg.Title = dlgTitle;
            saveFileDlg.RestoreDirectory = true;
            // Pre-fills the name without extension so the chosen filter supplies it, e.g. current
            // "job1.gsi" suggests "job1".
            saveFileDlg.FileName = (currFilename != null) ? (System.IO.Path.GetFileNameWithoutExtension(currFilename)) : emptyFilename;
            if (DialogResult.OK != saveFileDlg.ShowDialog())
                return false;

            // The format comes from the chosen name's ending, not from the filter index, so typing
            // "pts.csv" while the GSI filter is selected still writes CSV.
            FileFormat ff = FileFormatFromFilename(saveFileDlg.FileName);
            if (!editableListView.SaveToFile(saveFileDlg.FileName, ff))
                return false;
            // Only after a successful write does the saved file become the current one, which
            // later plain Saves and the status bar use.
            editableListView.IsDirty = false;
            currFileFormat = ff;
            currFullPath = saveFileDlg.FileName;
            currFilename = System.IO.Path.GetFileName(saveFileDlg.FileName);
            defaultFilterIndex = saveFileDlg.FilterIndex;

            return true;
        }

        // returns true, if the current action may continue
        private bool ListviewIsDirty()
        {
            // Returns true when nothing is dirty or the user declines to save, false on Cancel or
            // when the save dialog is cancelled or fails, so callers abort whatever would discard
            // the points.
            if (editableListView.IsDirty)
            {
                string str = (currFilename != null) ? currFilename : emptyFilename;

                string s = Language.GetText("E_POINTS_CHANGED1", "Points in the file '$FILENAME$' have been changed.");
                string s2 = Language.GetText("E_POINTS_CHANGED2", "Store current changes?");
                // The placeholder in the localized text is replaced with the file name, and a
                // blank line separates it from the question.
                string mess = s.Replace("$FILENAME$", str) + System.Environment.NewLine + System.Environment.NewLine + s2;
                DialogResult res = MessageBox.Show(this, mess, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

                if (res == DialogResult.No)
                    return true;
                else if (res == DialogResult.Cancel)
                    return false;
                else
                {
                    // Saving from this prompt always offers only the GSI filter.
                    if (!SaveFileWithDialog(fileGSIFilter, "Save as"))
                        return false;
                }
            }
            return true;
        }

        private FileFormat FileFormatFromFilename(string name)
        {
            // Matches on the lower-cased ending without a dot, so "Site.GSI" gives GSI, "plan.dxf"
            // gives DXF, and any unknown ending such as "notes.dat" falls back to Text.
            name = name.ToLower();
            if (name.EndsWith("gsi"))
                return FileFormat.GSI;
            else if (name.EndsWith("dxf"))
                return FileFormat.DXF;
            else if (name.EndsWith("csv"))
                return FileFormat.CSV;
            else
                return FileFormat.Text;
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Language
        //------------------------------------------------------------------------------
        private void InitializeLanguages()
        {
            // Get the current Language from registry
	        currLanguage = RegistryAccess.ReadLanguage();
            // Read installed Languages, Create Menu Items
            ArrayList al = Language.GetLanguageFiles();
            // Builds one submenu item per installed language file, checking the one that matches
            // the stored language; every item shares one click handler that reads the item text.
            MenuItem mi;
            foreach(string lang in al)
            {
                mi = new MenuItem();
                mi.Text = lang;
                mi.Checked = lang == currLanguage;
                mi.Click += new System.EventHandler(this.menuOptions_Languageitem_click);
                this.menuOptions_Language.MenuItems.Add(mi);
            }
        }
        private void ChangeCurrentLanguage(string language)
        {
            // Stores the choice in the registry, moves the check mark by comparing item texts,
            // then relabels the whole window.
            currLanguage = language;
            // Write language to registry
            RegistryAccess.WriteLanguage(currLanguage);
            
            // Update menu item of language menu
            foreach(MenuItem mi in this.menuOptions_Language.MenuItems)
                mi.Checked = mi.Text == currLanguage;

            // Update labels...
            ChangeLanguage();
        }

        private void ChangeLanguage()
        {
            // Each control keeps its current text when a key has no translation, because the
            // current text is passed as the fallback.
            this.Text = Language.GetText("B_LBL_HEADER", this.Text);
            emptyFilename = Language.GetText("FH_EMPTY_FILENAME", "NewFile");
            fileChanged = Language.GetText("FH_CHANGED_APPENDIX", "(changed)");

            string txtDesc = Language.GetText("FH_TXT_DESC", "Text files (Tabstop-separated)");
            string csvDesc = Language.GetText("FH_CSV_DESC", "CSV files (Comma-separated)");
            string gsiDesc= Language.GetText("FH_GSI_DESC", "GSI files");
            string dxfDesc = Language.GetText("FH_DXF_DESC", "DXF files");

            // Filter strings use the dialog format "description (*.ext)|*.ext", with extra pairs
            // joined by "|".
            fileOpenDlgFilter = txtDesc + " (*.txt)|*.txt|" + csvDesc + " (*.csv)|*.csv|" + gsiDesc + " (*.gsi)|*.gsi|" + dxfDesc + " (*.dxf)|*.dxf";
            fileCSVFilter = csvDesc + " (*.csv)|*.csv";
            fileTXTFilter = txtDesc + " (*.txt)|*.txt";
            fileGSIFilter = gsiDesc + " (*.gsi)|*.gsi";
            fileDXFFilter = dxfDesc + " (*.dxf)|*.dxf";
            fileSaveDlgFilter = txtDesc + " (*.txt)|*.txt|" + csvDesc + " (*.csv)|*.csv|" + gsiDesc + " (*.gsi)|*.gsi";

            abbrMetre = Language.GetText("ABBR_METRE", "Metre");
            abbrIntFeetDecimal = Language.GetText("ABBR_INTFEET", "Int.Feet");
            abbrUSFeetDecimal = Language.GetText("ABBR_USFEET", "US Feet");
            abbrMillimetre = Language.GetText("ABBR_MILLIMETRE", "Millimetre");
            abbrUSInchDecimal = Language.GetText("ABBR_USINCH", "US Inch");

            this.btnUpload.Text = Language.GetText("B_BTN_UPLOAD", this.btnUpload.Text);
            this.btnDownload.Text = Language.GetText("B_BTN_DOWNLOAD", this.btnDownload.Text);
            this.btnBlueprint.Text = Language.GetText("B_MNU_BLUEPRINT", this.btnBlueprint.Text);

            this.menuFile.Text = Language.GetText("B_MNU_FILE", this.menuFile.Text);
            this.menuFile_New.Text = Language.GetText("B_MNU_NEW", this.menuFile_New.Text);
            this.menuFile_Open.Text = Language.GetText("B_MNU_OPEN", this.menuFile_Open.Text);
            this.menuFile_Save.Text = Language.GetText("B_MNU_SAVE", this.menuFile_Save.Text);
            this.menuFile_SaveAs.Text = Language.GetText("B_MNU_SAVE_AS", this.menuFile_SaveAs.Text);
            this.menuFile_Upload.Text = Language.GetText("B_MNU_UPLOAD", this.menuFile_Upload.Text);
            this.menuFile_Download.Text = Language.GetText("B_MNU_DOWNLOAD", this.menuFile_Download.Text);
            this.menuFile_ShowBlueprint.Text = Language.GetText("B_MNU_BLUEPRINT", this.menuFile_ShowBlueprint.Text);
            this.menuFile_Fieldreport.Text = Language.GetText("B_MNU_FIELDREPORT", this.menuFile_Fieldreport.Text);
            this.menuFile_Fieldreport_dxf.Text = Language.GetText("B_MNU_FIELDREPORT_DXF", this.menuFile_Fieldreport_dxf.Text);
            this.menuFile_Exit.Text = Language.GetText("B_MNU_EXIT", this.menuFile_Exit.Text);

            this.menuEdit.Text = Language.GetText("B_MNU_EDIT", this.menuEdit.Text);
            this.menuEdit_Cut.Text = Language.GetText("B_MNU_CUT", this.menuEdit_Cut.Text);
            this.menuEdit_Copy.Text = Language.GetText("B_MNU_COPY", this.menuEdit_Copy.Text);
            this.menuEdit_Paste.Text = Language.GetText("B_MNU_PASTE", this.menuEdit_Paste.Text);
            this.menuEdit_Delete.Text = Language.GetText("B_MNU_DELETE", this.menuEdit_Delete.Text);
            this.menuEdit_SelectAll.Text = Language.GetText("B_MNU_SELECT_ALL", this.menuEdit_SelectAll.Text);

            this.menuOptions_UnitsAndCoorOrder.Text = Language.GetText("B_MNU_SETTINGS", this.menuOptions_UnitsAndCoorOrder.Text);
            this.menuOptions_ComSettings.Text = Language.GetText("B_MNU_COMM_SETTINGS", this.menuOptions_ComSettings.Text);
            this.menuOptions_Language.Text = Language.GetText("B_MNU_LANGUAGE", this.menuOptions_Language.Text);

            this.menuHelp.Text = Language.GetText("B_MNU_ABOUT", this.menuHelp.Text);
            this.menuHelp_Help.Text = Language.GetText("B_MNU_HELP", this.menuHelp_Help.Text);
            this.menuHelp_About.Text = Language.GetText("B_MNU_ABOUT_CDM", this.menuHelp_About.Text);

            this.menuImExport.Text = Language.GetText("MF_IM_EX", "Im/Export");
            this.menuImExport_Import.Text = Language.GetText("MF_IMPORT", "Import");
            this.menuImExport_Import_CSV.Text = Language.GetText("MF_CSV", "CSV-File");
            this.menuImExport_Import_TXT.Text = Language.GetText("MF_TXT", "TXT-File");
            this.menuImExport_Import_DXF.Text = Language.GetText("MF_DXF", "DXF-File");
            this.menuImExport_Export.Text = Language.GetText("MF_EXPORT", "Export");
            this.menuImExport_Export_CSV.Text = Language.GetText("MF_CSV", "CSV-File");
            this.menuImExport_Export_TXT.Text = Language.GetText("MF_TXT", "TXT-File");

            this.menuOptions.Text = Language.GetText("MF_OPTIONS", "Options");

            this.menuTools.Text = Language.GetText("MF_TOOLS", "Tools");
            this.menuTools_SWUpload.Text = Language.GetText("MF_SW_UPLOAD", "Software Upload");

            // Status labels are rebuilt after the unit labels and file placeholder have been
            // reloaded, and the list view then relabels its own columns.
            UpdateCaption(true);
            
            editableListView.ChangeLanguage();
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Event handler for window
        //------------------------------------------------------------------------------
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation but acts only once: after the splash closes, its
            // registration result replaces appIsRegistered and resets the point limit.
            if (bShowSplashRegister)
            {
                bShowSplashRegister = false;
                UnregisteredSplashForm usf = new UnregisteredSplashForm();
                usf.ShowDialog();
                appIsRegistered = usf.AppIsRegistered;
                editableListView.MaxPoints = (appIsRegistered) ? Int32.MaxValue : 20;
            }
        }

        /// <summary>
        /// Cancels closing when the user picks Cancel in the unsaved-changes prompt or aborts the
        /// save dialog.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Klick auf X
            if (!ListviewIsDirty())
                e.Cancel = true;
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Event handler for menu item
        //------------------------------------------------------------------------------
        private void menuFile_New_Click(object sender, System.EventArgs e)
        {
            // Clearing resets the file state to an unnamed GSI document so the next Save goes
            // through Save As.
            if (!ListviewIsDirty())
                return;
            editableListView.Clear();
            currFullPath = null;
            currFilename = null;
            currFileFormat = FileFormat.GSI;
            UpdateCaption(true);
        }

        private void menuFile_Open_Click(object sender, System.EventArgs e)
        {
            if (!ListviewIsDirty())
                return;

            // Only the GSI filter is offered for opening; other formats go through the Import
            // menu.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = fileGSIFilter;
            openFileDlg.FilterIndex = defaultFilterIndex;
            openFileDlg.RestoreDirectory = true;
            if (DialogResult.OK != openFileDlg.ShowDialog())
                return;

            FileFormat newFileFormat = FileFormatFromFilename(openFileDlg.FileName);
            // Seeded with the current unit and passed by reference so OpenFromFile can report the
            // unit found in the file.
            DisplayUnit newDisplayUnit = generalSettings.DisplayUnit;
            
            // On failure the previous file name, path and format stay in place.
            if (!editableListView.OpenFromFile(openFileDlg.FileName, newFileFormat, ref newDisplayUnit, false))
                return;
            editableListView.IsDirty = false;
            currFileFormat = newFileFormat;
            currFullPath = openFileDlg.FileName;
            currFilename = System.IO.Path.GetFileName(openFileDlg.FileName);
            defaultFilterIndex = openFileDlg.FilterIndex;

            // Unterschiedliche Einheiten - Frage
            if ( (DisplayUnit.Metre == newDisplayUnit && DisplayUnit.Metre != generalSettings.DisplayUnit) ||
                (DisplayUnit.Metre != newDisplayUnit && DisplayUnit.Metre == generalSettings.DisplayUnit))
            {
                // Unit of loaded data differs from current unit
                // Switch to unit of data?
                string s1 = Language.GetText("E_UNIT_DIFFERS1", "Unit of loaded data differs from current unit.");
                string s2 = Language.GetText("E_UNIT_DIFFERS2", "Switch to unit of data?");
                if (DialogResult.Yes == MessageBox.Show(this, s1 + System.Environment.NewLine + System.Environment.NewLine + s2, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Accepting changes only the in-memory settings; they are not written to the
                    // registry here.
                    generalSettings.DisplayUnit = newDisplayUnit;
                    editableListView.GeneralSettings = this.generalSettings;
                }
            }
            UpdateCaption(true);
        }

        private void menuFile_Save_Click(object sender, System.EventArgs e)
        {
            // With no path yet, Save behaves as Save As.
            if (currFullPath == null )
            {
                menuFile_SaveAs_Click(sender, e);
                return;
            }

            // Writes in the format recorded when the file was opened, imported or saved, not the
            // one its name suggests.
            if (!editableListView.SaveToFile(currFullPath, currFileFormat))
                return;
            editableListView.IsDirty = false;
            UpdateCaption(true);
        }

        private void menuFile_SaveAs_Click(object sender, System.EventArgs e)
        {
            // return value not important
            SaveFileWithDialog(fileGSIFilter, "Save as");
            UpdateCaption(true);
        }

        private void menuFile_Upload_Click(object sender, System.EventArgs e)
        {
            // Upload is skipped unless every point ID passes validation; the points are then
            // serialized as GSI strings and sent with the shared connection settings and job data.
            if (!editableListView.ValidateAllPointID()) 
                return;

            ArrayList points = editableListView.GetPointsAsStringGSI(false, true);
            UploadDownload.UploadPoints(this, communicationSettings, jobPickData, points);
        }

        private void menuFile_Download_Click(object sender, System.EventArgs e)
        {
            if (!ListviewIsDirty()) 
                return;

            // The list and file state are reset before the transfer starts, so a download that
            // returns nothing still leaves an empty, unnamed list.
            editableListView.Clear();
            currFullPath = null;
            currFilename = null;
            currFileFormat = FileFormat.GSI;
            UpdateCaption(true);

            ArrayList dsStrings  = UploadDownload.DownloadPoints(this, communicationSettings, jobPickData);
            if( dsStrings.Count == 0 )
                return;

            int nErased = 0;
            // Points are appended from the downloaded GSI lines; nErased counts the ones dropped
            // as duplicate IDs, and any such drop triggers one notice.
            DisplayUnit newDisplayUnit = editableListView.AppendPointsFromTextGSI(dsStrings, ref nErased);
            if (nErased > 0)
                editableListView.ShowDuplicatePointIDsClearedMessageBox(); 

            // Unterschiedliche Einheiten - Frage
            if ((DisplayUnit.Metre == newDisplayUnit && DisplayUnit.Metre != generalSettings.DisplayUnit) ||
                (DisplayUnit.Metre != newDisplayUnit && DisplayUnit.Metre == generalSettings.DisplayUnit))
            {
                // Unit of loaded data differs from current unit
                // Switch to unit of data?
                string s1 = Language.GetText("E_UNIT_DIFFERS1", "Unit of loaded data differs from current unit.");
                string s2 = Language.GetText("E_UNIT_DIFFERS2", "Switch to unit of data?");
                if (DialogResult.Yes == MessageBox.Show(this, s1 + System.Environment.NewLine + System.Environment.NewLine + s2, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    generalSettings.DisplayUnit = newDisplayUnit;
                    editableListView.GeneralSettings = this.generalSettings;
                }
                // Only this branch refreshes the status bar after the download; the earlier
                // UpdateCaption call already showed the cleared state.
                UpdateCaption(true);
            }
        }

        private void menuFile_ShowBlueprint_Click(object sender, System.EventArgs e)
        {
            // The viewer opens modally with a snapshot of all point data and the list view's
            // current settings, and only when the IDs validate and the list is not empty.
            if (!editableListView.ValidateAllPointID()) 
                return;

            if (0 == editableListView.ItemsCount)
                return;

            ArrayList al = editableListView.GetAllPointData();
            BlueprintForm blueprintForm = new BlueprintForm(al, editableListView.GeneralSettings);
            blueprintForm.ShowDialog();
        }

        private void menuFile_Popup(object sender, System.EventArgs e)
        {
            // Enable states are recomputed each time the File menu opens, so they follow the
            // current item count, registration and file format.
            this.menuFile_ShowBlueprint.Enabled = editableListView.ItemsCount > 0;
            this.menuFile_Fieldreport.Enabled = appIsRegistered;
            this.menuFile_Fieldreport_dxf.Enabled = appIsRegistered;

            if (FileFormat.DXF == currFileFormat)
            {
                // A DXF document can only be written through Save As or Export, whose filters do
                // not include DXF.
                this.menuFile_Save.Enabled = false;
            }
            else {
                this.menuFile_Save.Enabled = true;
            }

        }

        private void menuFile_Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void menuEdit_Popup(object sender, System.EventArgs e)
        {
            // The clipboard is read on each popup. Paste is enabled for Unicode text or CSV data;
            // an empty clipboard may give no data object at all.
            IDataObject iData = Clipboard.GetDataObject();

            // Cut, Copy and Delete need at least one selected row.
            this.menuEdit_Cut.Enabled = editableListView.SelectedItemsCount>0;
            this.menuEdit_Copy.Enabled = editableListView.SelectedItemsCount>0;
            this.menuEdit_Paste.Enabled = iData != null && (iData.GetDataPresent(DataFormats.UnicodeText) || iData.GetDataPresent(DataFormats.CommaSeparatedValue));
            this.menuEdit_Delete.Enabled = editableListView.SelectedItemsCount>0;
        }

        private void menuEdit_Cut_Click(object sender, System.EventArgs e)
        {
            // Copy runs before delete so the rows are on the clipboard before they leave the list.
            editableListView.CopySelectedItems();
            editableListView.DeleteSelectedItems();
        }

        private void menuEdit_Copy_Click(object sender, System.EventArgs e)
        {
            editableListView.CopySelectedItems();
        }

        private void menuEdit_Paste_Click(object sender, System.EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            editableListView.Paste(iData);
        }

        private void menuEdit_Delete_Click(object sender, System.EventArgs e)
        {
            editableListView.DeleteSelectedItems();
        }

        private void menuEdit_SelectAll_Click(object sender, System.EventArgs e)
        {
            editableListView.SelectAll();
        }

        private void menuOptions_Languageitem_click(object sender, System.EventArgs e)
        {
            // The clicked item's text is the language name, as built in InitializeLanguages.
            MenuItem mi = (MenuItem)sender;
            ChangeCurrentLanguage(mi.Text);
        }

        private void menuHelp_Help_Click(object sender, System.EventArgs e)
        {
            // first check for the language specific help file
            string helpfile = Language.GetOnlineHelpFilename();
            // Falls back to the English help file by relative name, which File.Exists resolves
            // against the current working directory.
            if (!System.IO.File.Exists(helpfile))
            {   // second, use english
                helpfile = "ConstrDataManager-online-Help-en.chm"; 
            }
            // second, if English help file also not available, then error
            if (System.IO.File.Exists(helpfile))
            {
                try
                {
                    // Starting a .chm path opens it through the shell's file association; any
                    // failure is shown with its full exception text.
                    System.Diagnostics.Process.Start(helpfile);
                }
                catch (Exception exc)
                {
                    string msg_error = Language.GetText("E_ERROR", "Error");
                    MessageBox.Show(exc.ToString(), msg_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else
            {
                string s1 = Language.GetText("E_ERROR", "Error");
                string s2 = Language.GetText("E_NO_HELP", "Help file not found!");
                MessageBox.Show(this, s2,  s1, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void menuHelp_About_Click(object sender, System.EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        private void editableListView_DirtyChanged(object sender, System.EventArgs e)
        {
            // Keeps the changed marker in the status bar in step with the list view's dirty flag.
            UpdateCaption(true);
        }

        private void menuShowFieldreport_Click(object sender, System.EventArgs e)
        {
            bool dxf = false;
            // Both field report items share this call and differ only in the dxf flag.
            UploadDownload.DownloadFieldreport(this, communicationSettings, dxf);
        }

        private void menuFile_Fieldreport_dxf_Click(object sender, System.EventArgs e)
        {
            bool dxf = true;
            UploadDownload.DownloadFieldreport(this, communicationSettings, dxf);
        }

        #endregion

        private void editableListView_Load(object sender, EventArgs e)
        {
        }

        private void buttonBlueprint_Click(object sender, EventArgs e)
        {
            // Shares the File menu handler, including its ID validation and empty-list check.
            this.menuFile_ShowBlueprint_Click(sender, e);
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            // Re-evaluated on every repaint of the form, so the viewer button follows the item
            // count without the list view notifying the form.
            this.btnBlueprint.Enabled = !(editableListView.ItemsCount == 0);
        }


        //------------------------------------------------------------------------------
        #region Event handler Options menu
        //------------------------------------------------------------------------------
        private void menuOptions_Language_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            // Treats the clicked item's text as the language name, the same way the per-language
            // items do.
            ChangeCurrentLanguage(mi.Text);
        }

        private void menuOptions_UnitsAndCoorOrder_Click(object sender, System.EventArgs e)
        {
            // The dialog edits a clone, so Cancel leaves the live settings untouched; on OK the
            // edited copy replaces them, is saved to the registry and is pushed to the list view.
            GeneralForm generalForm = new GeneralForm((General)generalSettings.Clone());
            if (DialogResult.OK == generalForm.ShowDialog())
            {
                generalSettings = generalForm.GeneralSettings;
                RegistryAccess.WriteSettings(generalSettings);
                UpdateCaption(true);
                editableListView.GeneralSettings = this.generalSettings;
            }
        }

        private void menuOptions_ComSettings_Click(object sender, System.EventArgs e)
        {
            // The connection label is blanked while the wizard edits a clone; whatever settings
            // the wizard reports afterwards replace the shared static ones and are saved, whatever
            // the dialog result.
            UpdateCaption(false);
            FileUploadWizard wizard = new FileUploadWizard((Communication)communicationSettings.Clone(), false);
            wizard.ShowDialog();
            communicationSettings = wizard.CommunicationSettings;
            CommunicationSettings.SaveSettings(communicationSettings);
            UpdateCaption(true);
        }
        #endregion

        /// <summary>
        /// Same flow as opening a file, but with the caller's filter and the import flag set; a
        /// successful import becomes the current document, so a later Save writes back to the
        /// imported path in its format.
        /// </summary>
        private void ImportFile(string fileFilter)
        {
            if (!ListviewIsDirty())
                return;

            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = fileFilter;
            openFileDlg.Title = "Import";
            openFileDlg.FilterIndex = defaultFilterIndex;
            openFileDlg.RestoreDirectory = true;
            if (DialogResult.OK != openFileDlg.ShowDialog())
                return;

            FileFormat newFileFormat = FileFormatFromFilename(openFileDlg.FileName);
            DisplayUnit newDisplayUnit = generalSettings.DisplayUnit;
            
            // The last argument is true here and false in menuFile_Open_Click; otherwise both
            // paths share the unit check and the file-state updates.
            if (!editableListView.OpenFromFile(openFileDlg.FileName, newFileFormat, ref newDisplayUnit, true))
                return;
            editableListView.IsDirty = false;
            currFileFormat = newFileFormat;
            currFullPath = openFileDlg.FileName;
            currFilename = System.IO.Path.GetFileName(openFileDlg.FileName);
            defaultFilterIndex = openFileDlg.FilterIndex;

            // Unterschiedliche Einheiten - Frage
            if ( (DisplayUnit.Metre == newDisplayUnit && DisplayUnit.Metre != generalSettings.DisplayUnit) ||
                (DisplayUnit.Metre != newDisplayUnit && DisplayUnit.Metre == generalSettings.DisplayUnit))
            {
                // Unit of loaded data differs from current unit
                // Switch to unit of data?
                string s1 = Language.GetText("E_UNIT_DIFFERS1", "Unit of loaded data differs from current unit.");
                string s2 = Language.GetText("E_UNIT_DIFFERS2", "Switch to unit of data?");
                if (DialogResult.Yes == MessageBox.Show(this, s1 + System.Environment.NewLine + System.Environment.NewLine + s2, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    generalSettings.DisplayUnit = newDisplayUnit;
                    editableListView.GeneralSettings = this.generalSettings;
                }
            }
            UpdateCaption(true);
        }

        private void menuImExport_Import_CSV_Click(object sender, System.EventArgs e)
        {
            // Each import item just supplies its own single-format filter.
            ImportFile(fileCSVFilter);
        }

        private void menuImExport_Import_TXT_Click(object sender, System.EventArgs e)
        {
            ImportFile(fileTXTFilter);
        }

        private void menuImExport_Import_DXF_Click(object sender, System.EventArgs e)
        {
            ImportFile(fileDXFFilter);
        }

        /// <summary>
        /// Export goes through SaveFileWithDialog, so the exported file then becomes the current
        /// path and format, and a following Save writes to it.
        /// </summary>
        private void menuImExport_Export_CSV_Click(object sender, System.EventArgs e)
        {
            // return value not important
            SaveFileWithDialog(fileCSVFilter, "Export");
        }

        /// <summary>
        /// Same as the CSV export, with only the text-file filter offered.
        /// </summary>
        private void menuImExport_Export_TXT_Click(object sender, System.EventArgs e)
        {
            // return value not important
            SaveFileWithDialog(fileTXTFilter, "Export");
        }

        private void menuTools_SWUpload_Click(object sender, System.EventArgs e)
        {
            UpdateCaption(false);
            // The same wizard as the communication settings, opened with the flag set to true; its
            // resulting settings are also kept and saved.
            FileUploadWizard wizard = new FileUploadWizard((Communication)communicationSettings.Clone(), true);
            wizard.ShowDialog();
            communicationSettings = wizard.CommunicationSettings;
            CommunicationSettings.SaveSettings(communicationSettings);
            UpdateCaption(true);
        }
    }
}
