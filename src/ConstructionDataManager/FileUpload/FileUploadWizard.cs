/*
 * Runs a Windows Forms wizard that first picks an instrument and connection and then, in install
 * mode, walks through file types, firmware, language, EDM and key files, a summary and an upload
 * status page. Each page is a user control built once in the constructor and swapped into the form
 * by ShowPanel, with curPanel naming the page currently in Controls. The pages share the public
 * settings object and call back into the form to toggle buttons, start uploads and report
 * progress, and the form forwards that device work to UploadDownload with the stored communication
 * settings. Next pushes the current page onto undolist before moving, Back pops it, and Cancel
 * clears it and closes. Paths and the device type persist as "key = value;" lines in a file under
 * the local application data folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using ConstructionDataManager.Settings;

namespace ConstructionDataManager.FileUpload
{
    public partial class FileUploadWizard : System.Windows.Forms.Form
    {
        #region variables
        /// <summary>
        /// 6 * 60 = 360 seconds, handed to the pages through getConstTimeOut.
        /// </summary>
        private const short TimeOutSec = (6 * 60);
        /// <summary>
        /// Shared with every page, which read and write its flags and directories, so Next routing
        /// in button_Next_Click depends on what the pages stored here.
        /// </summary>
        public WizardSettings settings = new WizardSettings();
        /// <summary>
        /// Built with true as the second argument, while selKeyPanel below uses the same type with
        /// false.
        /// </summary>
        private SelEDMKeyFiles selEDMPanel;
        private SelEDMKeyFiles selKeyPanel;
        private SelFilesPanel selFilesPanel;
        private SelFileTypesPanel selFileTypesPanel;
        private SelInstrumentPanel selInstPanel;
        private SelLanguageFilePanel selLangPanel;
        private SerialSettingsPanel serSettingsPanel;
        private SummaryPanel summaryPanel;
        private UploadStatusPanel uploadStatusPanel;
        /// <summary>
        /// Must always name the control currently added to Controls, because ShowPanel decides what
        /// to remove from this value alone.
        /// </summary>
        Panel curPanel;
        /// <summary>
        /// Stack of the pages left by Next; Back pops from its end and ShowPanel never adds to it,
        /// so repeated Back walks the path in reverse.
        /// </summary>
        private List<Panel> undolist = new List<Panel>();
        private ConstructionDataManager.Settings.Communication m_CommunicationSettings;
        /// <summary>
        /// True runs the install flow; false ends the wizard once the instrument or serial settings
        /// page is confirmed.
        /// </summary>
        private bool m_Upload;
        /// <summary>
        /// Filled by checkFwUploadEnable through ref when the connection is checked in install
        /// mode.
        /// </summary>
        public bool m_ReducedLanguageSet;
        #endregion
        

        /// <summary>
        /// The communication settings object is kept and also given to the serial settings page, so
        /// edits there reach the same object the upload calls use.
        /// </summary>
        public FileUploadWizard(ConstructionDataManager.Settings.Communication communicationSettings, bool upload)
        {
            m_Upload = upload;
            // The controls must exist before ChangeLanguage sets their captions.
            InitializeComponent();
            ChangeLanguage();

            // define variables
            settings.fwFiles = false;
            settings.langFiles = false;
            settings.edmFiles = false;
            settings.fileDirectory = "";
            settings.edmDirectory = "";
            settings.keyDirectory = "";
            settings.keyFiles = false;
            // Indices 0 to 2 are written, so langFilesList must hold at least three entries.
            settings.langFilesList[0] = "";
            settings.langFilesList[1] = "";
            settings.langFilesList[2] = "";
            // Each page receives this form so it can reach settings and the public helper methods.
            selEDMPanel = new SelEDMKeyFiles(this, true);
            selKeyPanel = new SelEDMKeyFiles(this, false);
            selFilesPanel = new SelFilesPanel(this);
            selFileTypesPanel = new SelFileTypesPanel(this);
            selInstPanel = new SelInstrumentPanel(this, m_Upload);
            selLangPanel = new SelLanguageFilePanel(this);
            serSettingsPanel = new SerialSettingsPanel(this, communicationSettings);
            summaryPanel = new SummaryPanel(this);
            uploadStatusPanel = new UploadStatusPanel(this);

            m_CommunicationSettings = communicationSettings;

            // init screen
            InitPanel(selEDMPanel);
            // InitPanel only sizes and places a page; none is added to Controls here except
            // selInstPanel further down.
            InitPanel(selKeyPanel);
            InitPanel(selFilesPanel);
            InitPanel(selFileTypesPanel);
            InitPanel(selInstPanel);
            InitPanel(selLangPanel);
            InitPanel(serSettingsPanel);
            InitPanel(summaryPanel);
            InitPanel(uploadStatusPanel);

            // Both stay hidden until the first ShowPanel call shows them for any page other than
            // WELCOME.
            button_Back.Hide();
            button_Next.Hide();
            try
            {
                // get wizard settings
                string configPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Alrinor Construction Data Manager\\";
                // The folder and an empty file are created first so ReadAllLines below always has
                // a file to read on a first run.
                if (System.IO.Directory.Exists(configPath) == false) System.IO.Directory.CreateDirectory(configPath);
                configPath = configPath + Constants.WizardSetFileName;
                if (System.IO.File.Exists(configPath) == false)
                {
                    System.IO.FileStream fs = System.IO.File.Create(configPath);
                    fs.Close();
                }
                // Each line is checked against every key; a path key matches when its word appears
                // anywhere in the line, and the value is whatever GetSetting cuts after the last
                // "=".
                string[] lines = System.IO.File.ReadAllLines(configPath);
                foreach (string text in lines)
                {
                    if (text.IndexOf("fwFilePath") >= 0)
                    {
                        string directory = GetSetting(text);
                        System.IO.DirectoryInfo dir = new DirectoryInfo(directory);
                        // A stored folder that no longer exists is reset to empty so the page
                        // starts without a stale path.
                        if (dir.Exists)
                            settings.fileDirectory = directory;
                        else
                            settings.fileDirectory = "";
                    }

                    if (text.IndexOf("edmFilePath") >= 0)
                    {
                        string directory = GetSetting(text);
                        System.IO.DirectoryInfo dir = new DirectoryInfo(directory);
                        if (dir.Exists)
                            settings.edmDirectory = directory;
                        else
                            settings.edmDirectory = "";
                    }

                    if (text.IndexOf("keyFilePath") >= 0)
                    {
                        string directory = GetSetting(text);
                        System.IO.DirectoryInfo dir = new DirectoryInfo(directory);
                        if (dir.Exists)
                            settings.keyDirectory = directory;
                        else
                            settings.keyDirectory = "";
                    }

                    // For example "device = 300;" yields "300" and selects BUILDER_300; any value
                    // other than OLD, 200, 300 or 400, including an empty one, falls to
                    // BUILDER_500.
                    if (text.StartsWith("device"))
                    {
                        string device = GetSetting(text);
                        switch (device)
                        {
                            case "OLD": settings.deviceType = DEV_TYPE.BUILDER_OLD; break;
                            case "200": settings.deviceType = DEV_TYPE.BUILDER_200; break;
                            case "300": settings.deviceType = DEV_TYPE.BUILDER_300; break;
                            case "400": settings.deviceType = DEV_TYPE.BUILDER_400; break;
                            default: settings.deviceType = DEV_TYPE.BUILDER_500; break;
                        }
                    }
                }
                // The first page is added directly rather than through ShowPanel, so curPanel is
                // set by hand right after to keep the removal switch in step.
                this.Controls.Add(selInstPanel);
                selInstPanel.updateControls();
                curPanel = Panel.SEL_INST;
                if (m_Upload)
                {
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_INSTR_INSTALL", "Select instrument type and Connection - Installation Wizard");
                }
                else
                {
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_INSTR", "Select instrument type and Connection");
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                string configPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Alrinor Construction Data Manager\\";
                if (System.IO.Directory.Exists(configPath) == false) System.IO.Directory.CreateDirectory(configPath);
                configPath = configPath + Constants.WizardSetFileName;
                System.IO.File.Create(configPath).Close();
            }
        }

        /// <summary>
        /// Rewrites every line that starts with key as "key = value;" and saves the whole file, or
        /// appends one such line when none matched. The file must already exist, which the
        /// constructor ensures. For example UpdateSetting("device", "300") stores "device = 300;",
        /// which the constructor maps back to BUILDER_300 on the next start.
        /// </summary>
        public void UpdateSetting(string key, string value)
            {
                // get settingsfile
                string configPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Alrinor Construction Data Manager\\" + Constants.WizardSetFileName;
                string[] lines = System.IO.File.ReadAllLines(configPath);
                int ctr = 0;

                //search and replace setting
                bool exists = false;
                foreach (string text in lines)
                {
                    // Only the line that starts with the key is replaced, so a folder path that
                    // holds the key word keeps its own line.
                    if (text.StartsWith(key))
                    {
                        lines[ctr] = key + " = " + value + ";";
                        exists = true;
                    }
                    ctr++;
                }
                if (!exists)
                {
                    System.IO.StreamWriter file = System.IO.File.AppendText(configPath);
                    file.WriteLine(key + " = " + value + ";");
                    file.Close();
                }
                else
                    System.IO.File.WriteAllLines(configPath, lines);
            }

        /// <summary>
        /// Takes the text two characters past the last "=", which skips the "=" and one space, then
        /// cuts at the last ";". For "device = 300;" the "=" is at index 7, Substring(9) gives
        /// "300;" and cutting at index 3 gives "300". A line with no ";" after that point makes ptr
        /// -1 and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetSetting(string setting)
        {
            string value = setting.Substring(setting.LastIndexOf("=") + 2);
            int ptr = value.LastIndexOf(";");
            value = value.Substring(0, ptr);
            value.Replace(" ", "");
            return value;
        }

        /// <summary>
        /// Returns the object passed to the constructor, the same one the serial page edits and
        /// SaveSettings writes.
        /// </summary>
        public ConstructionDataManager.Settings.Communication CommunicationSettings
        {
            get { return m_CommunicationSettings; }
        }

        /// <summary>
        /// Places a page at x 200, just right of the picture box that ends at x 197, in a 350 by
        /// 350 area.
        /// </summary>
        private void InitPanel(UserControl ctrl)
        {
            ctrl.Location = new System.Drawing.Point(200, 0);
            ctrl.Size= new System.Drawing.Size(350,350);
        }

        /// <summary>
        /// Removes the page named by curPanel, adds the requested one, refreshes its data and the
        /// window title, then sets the button captions and visibility. Leaving most pages
        /// re-enables Next so a page that disabled it does not leave it off on the next page;
        /// leaving the instrument page refreshes its controls instead, and leaving the summary
        /// changes nothing else.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            // remove current panel
            switch (curPanel)
            {
                case Panel.SEL_EDM: this.Controls.Remove(selEDMPanel); enableNextButton(true); break;
                case Panel.SEL_FILES: this.Controls.Remove(selFilesPanel); enableNextButton(true); break;
                case Panel.SEL_FILETYPES: this.Controls.Remove(selFileTypesPanel); enableNextButton(true); break;
                case Panel.SEL_INST: this.Controls.Remove(selInstPanel); selInstPanel.updateControls(); break;
                case Panel.SEL_KEY: this.Controls.Remove(selKeyPanel); enableNextButton(true); break;
                case Panel.SEL_LANG: this.Controls.Remove(selLangPanel); enableNextButton(true); break;
                case Panel.SERIAL_SETTINGS: this.Controls.Remove(serSettingsPanel); enableNextButton(true); break;
                case Panel.SUMMARY: this.Controls.Remove(summaryPanel); break;
                case Panel.UPLOAD: this.Controls.Remove(uploadStatusPanel); enableNextButton(true); break;
            }

            // add new panel
            switch (panel)
            {
                // Next is disabled on entry and returns only through enableNextButton or when this
                // page is left.
                case Panel.UPLOAD: 
                    this.Controls.Add(uploadStatusPanel);
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_UPLOAD", "Uploading Files Installation Wizard");
                    enableNextButton(false);
                    break;
                case Panel.SEL_EDM:
                    this.Controls.Add(selEDMPanel);
                    selEDMPanel.updateDirectory();
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_F_EDM", "Select EDM Firmware - Installation Wizard");
                    break;
                case Panel.SEL_FILES: 
                    this.Controls.Add(selFilesPanel);
                    selFilesPanel.updateDirectory(true);
                    selFilesPanel.updateNextButtonStatus();
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_F_2_INSTAL", "Select files to install - Installation Wizard");
                    break;
                case Panel.SEL_FILETYPES:
                    this.Controls.Add(selFileTypesPanel);
                    selFileTypesPanel.updateNextButtonStatus();
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_F_TYPE", "Select filetypes to install - Installation Wizard");
                    break;
                case Panel.SEL_INST:
                    this.Controls.Add(selInstPanel);
                    if (m_Upload)
                    {
                        this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_INSTR_INSTALL", "Select instrument type and Connection - Installation Wizard");
                    }
                    else
                    {
                        this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_INSTR", "Select instrument type and Connection");
                    }
                    break;
                case Panel.SEL_KEY:
                    this.Controls.Add(selKeyPanel);
                    selKeyPanel.updateDirectory();
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_F_KEY", "Select key files to install - Installation Wizard");
                    break;
                case Panel.SEL_LANG:
                    this.Controls.Add(selLangPanel);
                    // Starting values passed by ref to GetFWversion; whatever it leaves in them is
                    // handed to the language page to build its list.
                    UInt16 fwFile=1;
                    UInt16 edmFile=0;
                    byte edmLanguage=0;
                    UInt16 languageFile=42;
                    bool noerror = ConstructionDataManager.JobPick.UploadDownload.GetFWversion(this, m_CommunicationSettings, ref fwFile, ref edmFile, ref edmLanguage, ref languageFile);
                    // On failure the wizard closes through the cancel path and returns before
                    // curPanel is updated, so the title and buttons are left unchanged.
                    if (!noerror) {this.button_Cancel_Click(this, null); return;}
                    selLangPanel.updateDirectory(fwFile, edmFile, edmLanguage,languageFile);
                    selLangPanel.updateNextButtonStatus();
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_F_LANGUAGE", "Select language files to install - Installation Wizard");
                    break;
                case Panel.SERIAL_SETTINGS:
                    this.Controls.Add(serSettingsPanel);
                    serSettingsPanel.updateNextButtonStatus();
                    if (m_Upload)
                    {
                        this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_COMM_INSTALL", "Adjust communication Settings - Installation Wizard");
                    }
                    else
                    {
                        this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_COMM_SET", "Adjust communication Settings");
                    }

                    serSettingsPanel.UploadLabelEnable(m_Upload);
                    break;
                case Panel.SUMMARY: 
                    this.Controls.Add(summaryPanel); 
                    this.Text = ConstructionDataManager.Helper.Language.GetText("FU_TITLE_SUMMARY", "Summary - Installation Wizard");
                    summaryPanel.updateData(); 
                    break;
            }

            // change Buttons
            if (panel == Panel.WELCOME)
            {
                button_Next.Hide();
                button_Back.Hide();
            }
            else
            {
                button_Next.Show();
                button_Back.Show();
            }

            // In connection-only mode Next on the serial page closes the wizard, so its caption
            // reads OK; on the upload page it reads Finish.
            if (panel == Panel.UPLOAD) { button_Next.Text = ConstructionDataManager.Helper.Language.GetText("FU_BTN_FINISH", "Finish"); }
            else if (panel == Panel.SERIAL_SETTINGS && m_Upload == false) { button_Next.Text = ConstructionDataManager.Helper.Language.GetText("BTN_OK", "OK"); }
            else {button_Next.Text = ConstructionDataManager.Helper.Language.GetText("FU_BTN_NEXT", "Next>");}
            // Set last so the next ShowPanel call removes the page just added.
            curPanel = panel;
        }

        /// <summary>
        /// Pushes the current page before branching so Back returns to it. From the file type page
        /// the order is firmware files, language, EDM, key files, summary and upload, and each page
        /// skips to the next group whose flag in settings is set.
        /// </summary>
        public void button_Next_Click(object sender, EventArgs e)
        {
            this.undolist.Add(curPanel);
            switch (curPanel)
            { 
                case Panel.SEL_EDM:
                    if (settings.keyFiles)
                        ShowPanel(Panel.SEL_KEY);
                    else
                        ShowPanel(Panel.SUMMARY);
                    break;
                case Panel.SEL_FILES:
                    if (settings.edmFiles)
                        ShowPanel(Panel.SEL_EDM);
                    else if (settings.keyFiles)
                        ShowPanel(Panel.SEL_KEY);
                    else
                        ShowPanel(Panel.SUMMARY);
                    break;
                // With none of the four flags set no page is shown, though curPanel has already
                // been pushed onto undolist.
                case Panel.SEL_FILETYPES:
                    if (settings.fwFiles)
                        ShowPanel(Panel.SEL_FILES);
                    else if (settings.langFiles)
                        ShowPanel(Panel.SEL_LANG);
                    else if (settings.edmFiles)
                        ShowPanel(Panel.SEL_EDM);
                    else if (settings.keyFiles)
                        ShowPanel(Panel.SEL_KEY);
                    break;
                case Panel.SEL_INST:
                    // USB in install mode opens the file type page only when checkFwUploadEnable
                    // allows it and cancels otherwise; USB in connection-only mode and Bluetooth
                    // close at once; any other type is treated as serial and goes to the serial
                    // settings page.
                    switch (settings.conType)
                    {
                        case CONTYPE.USB:
                            m_CommunicationSettings.Contype = Constants.CONTYPE.USB; 
                            if (m_Upload)
                            {
                                bool enableUpload = JobPick.UploadDownload.checkFwUploadEnable(this, m_CommunicationSettings, ref m_ReducedLanguageSet);
                                if (enableUpload) ShowPanel(Panel.SEL_FILETYPES);
                                else button_Cancel_Click(this, null);
                            }
                            else
                                Close();
                            break;
                        case CONTYPE.BLUETOOTH: m_CommunicationSettings.Contype = Constants.CONTYPE.BLUETOOTH; Close(); break;
                        default: m_CommunicationSettings.Contype = Constants.CONTYPE.SERIAL; ShowPanel(Panel.SERIAL_SETTINGS); break;
                    }
                    break;
                case Panel.SEL_KEY:
                    ShowPanel(Panel.SUMMARY);
                    break;
                case Panel.SEL_LANG:
                    if (settings.edmFiles)
                        ShowPanel(Panel.SEL_EDM);
                    else if (settings.keyFiles)
                        ShowPanel(Panel.SEL_KEY);
                    else
                        ShowPanel(Panel.SUMMARY);
                    break;
                case Panel.SERIAL_SETTINGS:
                    // save current settings
                    ConstructionDataManager.Settings.CommunicationSettings.SaveSettings(CommunicationSettings);
                    if (m_Upload)
                    {
                        bool enableUpload = JobPick.UploadDownload.checkFwUploadEnable(this, m_CommunicationSettings, ref m_ReducedLanguageSet);
                        if (enableUpload) ShowPanel(Panel.SEL_FILETYPES);
                        else button_Cancel_Click(this, null);
                    }
                    else
                        Close();
                    break;
                case Panel.SUMMARY: 
                        ShowPanel (Panel.UPLOAD); 
                    break;
                // Reached by the Finish caption; the status page is removed before the form
                // closes.
                case Panel.UPLOAD:
                    // close Wizard
                    this.Controls.Remove(uploadStatusPanel); 
                    Close();break; 
            }
        }

        /// <summary>
        /// Pops the last page Next pushed and shows it; with an empty list nothing happens.
        /// </summary>
        private void button_Back_Click(object sender, EventArgs e)
        {
            if (undolist.Count > 0)
            {
                Panel last = undolist[undolist.Count-1];
                undolist.RemoveAt(undolist.Count-1);
                ShowPanel(last);
            }
        }

        /// <summary>
        /// Also called from code with a null EventArgs, so it must not use its arguments; clearing
        /// undolist drops the page history.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.undolist.Clear();
            this.Close();
        }

        public void enableNextButton(bool enable)
        {
            button_Next.Enabled = enable;
        }

        public void enableBackButton(bool enable)
        {
            button_Back.Enabled = enable;
        }

        public void enableCancelButton(bool enable)
        {
            button_Cancel.Enabled = enable;
        }

        /// <summary>
        /// Always 360, from TimeOutSec.
        /// </summary>
        public short getConstTimeOut()
        {
            return TimeOutSec;
        }

        /// <summary>
        /// Upload calls below forward to UploadDownload with the stored communication settings, so
        /// pages need no connection object of their own.
        /// </summary>
        public bool startUpload(string filename, UInt32 fileCode)
        {
            return ConstructionDataManager.JobPick.UploadDownload.UploadFile(this, m_CommunicationSettings, filename, fileCode);
        }

        public void updateUploadStatus(bool FileTransState, int percent)
        {
            this.uploadStatusPanel.updateStatus(FileTransState, percent);
        }

        /// <summary>
        /// Forwarded to the upload status page, which must have been created, as the constructor
        /// does.
        /// </summary>
        public void StartInstallTimer()
        {
            this.uploadStatusPanel.instalTimerEnable();
        }

        public void StopInstallTimer()
        {
            this.uploadStatusPanel.instalTimerDisable();
        }
        internal void CheckUSBCon(string instName)
        {
            ConstructionDataManager.JobPick.UploadDownload.CheckConnectionUSB(this, m_CommunicationSettings, instName);
        }

        public void AddToFileLbl(string myString)
        {
            this.uploadStatusPanel.CurrentFileLblAddtext(myString);
        }

        public bool restartSystem()
        {
            return ConstructionDataManager.JobPick.UploadDownload.RestartSystem(m_CommunicationSettings);
        }

        public int deleteAllFiles()
        {
                return ConstructionDataManager.JobPick.UploadDownload.DeleteAllFiles(m_CommunicationSettings);
        }
        public int deleteAllLanguage()
        {
            return ConstructionDataManager.JobPick.UploadDownload.DeleteAllLanguage(m_CommunicationSettings);
        }

        public bool GetInstrumentNo(ref int instrumentNo)
        {
            return ConstructionDataManager.JobPick.UploadDownload.GetIntrumentNumber(this, m_CommunicationSettings, ref instrumentNo);
        }

        /// <summary>
        /// Shows the picture for settings.deviceType; a value outside the five listed leaves the
        /// current image unchanged.
        /// </summary>
        public void changeBuilderPicture()
        {
            // change picture..
            switch (this.settings.deviceType)
            {
                case DEV_TYPE.BUILDER_OLD: this.pictureBox1.Image = ConstructionDataManager.Properties.Resources.Builder_Old; break;
                case DEV_TYPE.BUILDER_200: this.pictureBox1.Image = ConstructionDataManager.Properties.Resources.Builder200; break;
                case DEV_TYPE.BUILDER_300: this.pictureBox1.Image = ConstructionDataManager.Properties.Resources.Builder300; break;
                case DEV_TYPE.BUILDER_400: this.pictureBox1.Image = ConstructionDataManager.Properties.Resources.Builder400; break;
                case DEV_TYPE.BUILDER_500: this.pictureBox1.Image = ConstructionDataManager.Properties.Resources.Builder500; break;
            }
        }

        /// <summary>
        /// Sets the three button captions from language keys, passing the English caption with each
        /// key.
        /// </summary>
        private void ChangeLanguage()
        {
            this.button_Cancel.Text = ConstructionDataManager.Helper.Language.GetText("BTN_CANCEL", "Cancel");
            this.button_Back.Text = ConstructionDataManager.Helper.Language.GetText("FU_BTN_BACK", "<Back");
            this.button_Next.Text = ConstructionDataManager.Helper.Language.GetText("FU_BTN_NEXT", "Next >");
        }
    }
}
