/*
 * Provides a wizard page where the user picks a folder and then selects either firmware files or
 * license key files, depending on a flag fixed at construction. Browsing stores the chosen folder
 * in the parent wizard's settings, persists it through UpdateSetting, and calls updateDirectory.
 * updateDirectory reads that folder back from settings and lists the matching files. Firmware
 * files must match a name search string and pass a header check, while key files must contain the
 * instrument number the parent reports. Each selection change copies the selected names into the
 * mode's settings list, and the Next button follows whether that list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.FileUpload
{
    public class SelEDMKeyFiles : System.Windows.Forms.UserControl
    {
        private IContainer components;

        #region Controls
        private Label LabelEdmKeyNext;
        private Label LabelEdmKeyCancel;
        private TextBox textBox_Directory;
        private Button button_Browse;
        private Label label_SelDir;
        private Label label_SelFiles;
        private ListBox listBox_FileSelection;

        /// <summary>
        /// True makes the page use edmDirectory, edmFilesList and the firmware filter; false makes
        /// it use keyDirectory, keyFilesList and the instrument-number filter.
        /// </summary>
        private Boolean m_EdmDlg;

        #endregion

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
            this.LabelEdmKeyNext = new System.Windows.Forms.Label();
            this.LabelEdmKeyCancel = new System.Windows.Forms.Label();
            this.textBox_Directory = new System.Windows.Forms.TextBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.label_SelDir = new System.Windows.Forms.Label();
            this.label_SelFiles = new System.Windows.Forms.Label();
            this.listBox_FileSelection = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // LabelEdmKeyNext
            // 
            this.LabelEdmKeyNext.AutoSize = true;
            this.LabelEdmKeyNext.Location = new System.Drawing.Point(12, 316);
            this.LabelEdmKeyNext.Name = "LabelEdmKeyNext";
            this.LabelEdmKeyNext.Size = new System.Drawing.Size(288, 13);
            this.LabelEdmKeyNext.TabIndex = 9;
            this.LabelEdmKeyNext.Text = "Click Next to continue with the Software Installation Wizard.";
            // 
            // LabelEdmKeyCancel
            // 
            this.LabelEdmKeyCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelEdmKeyCancel.AutoSize = true;
            this.LabelEdmKeyCancel.Location = new System.Drawing.Point(12, 298);
            this.LabelEdmKeyCancel.Name = "LabelEdmKeyCancel";
            this.LabelEdmKeyCancel.Size = new System.Drawing.Size(217, 13);
            this.LabelEdmKeyCancel.TabIndex = 8;
            this.LabelEdmKeyCancel.Text = "Click Cancel to quit the Software Installation.";
            // 
            // textBox_Directory
            // 
            this.textBox_Directory.Location = new System.Drawing.Point(12, 35);
            this.textBox_Directory.Name = "textBox_Directory";
            this.textBox_Directory.Size = new System.Drawing.Size(202, 20);
            this.textBox_Directory.TabIndex = 12;
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(221, 33);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(75, 23);
            this.button_Browse.TabIndex = 11;
            this.button_Browse.Text = "Browse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // label_SelDir
            // 
            this.label_SelDir.AutoSize = true;
            this.label_SelDir.Location = new System.Drawing.Point(12, 12);
            this.label_SelDir.Name = "label_SelDir";
            this.label_SelDir.Size = new System.Drawing.Size(182, 13);
            this.label_SelDir.TabIndex = 10;
            this.label_SelDir.Text = "Select the directory of EDM Firmware";
            // 
            // label_SelFiles
            // 
            this.label_SelFiles.AutoSize = true;
            this.label_SelFiles.Location = new System.Drawing.Point(12, 80);
            this.label_SelFiles.Name = "label_SelFiles";
            this.label_SelFiles.Size = new System.Drawing.Size(214, 13);
            this.label_SelFiles.TabIndex = 13;
            this.label_SelFiles.Text = "Select the EDM Firmware you want to install";
            // 
            // listBox_FileSelection
            // 
            this.listBox_FileSelection.FormattingEnabled = true;
            this.listBox_FileSelection.Location = new System.Drawing.Point(12, 96);
            this.listBox_FileSelection.Name = "listBox_FileSelection";
            this.listBox_FileSelection.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_FileSelection.Size = new System.Drawing.Size(270, 186);
            this.listBox_FileSelection.TabIndex = 14;
            this.listBox_FileSelection.SelectedIndexChanged += new System.EventHandler(this.listBox_FileSelection_SelectedIndexChanged);
            // 
            // SelEDMKeyFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.listBox_FileSelection);
            this.Controls.Add(this.label_SelFiles);
            this.Controls.Add(this.textBox_Directory);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.label_SelDir);
            this.Controls.Add(this.LabelEdmKeyNext);
            this.Controls.Add(this.LabelEdmKeyCancel);
            this.Name = "SelEDMKeyFiles";
            this.Size = new System.Drawing.Size(310, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Owning wizard; its settings object holds the directories and selected-file lists that
        /// this page reads and fills.
        /// </summary>
        private FileUploadWizard m_Parent;

        /// <summary>
        /// The mode is stored before ChangeLanguage runs, because the label texts depend on it; the
        /// list stays empty until updateDirectory is called.
        /// </summary>
        public SelEDMKeyFiles(FileUploadWizard parent, Boolean EDMDlg)
        {
            m_Parent = parent;
            m_EdmDlg = EDMDlg;
            InitializeComponent();
            ChangeLanguage();
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // With an empty text box, the dialog opens at settings.fileDirectory, the folder the
            // language panel writes to.
            if (textBox_Directory.Text.Length > 0)
            {
                dlg.SelectedPath = textBox_Directory.Text;
            }
            else
            {
                dlg.SelectedPath = m_Parent.settings.fileDirectory;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The path is stored in the mode's settings field and persisted under the mode's
                // key, so updateDirectory reads the new value back from settings.
                if (m_EdmDlg)
                {
                    m_Parent.settings.edmDirectory = dlg.SelectedPath;
                    m_Parent.UpdateSetting("edmFilePath", m_Parent.settings.edmDirectory);
                }
                else
                {
                    m_Parent.settings.keyDirectory = dlg.SelectedPath;
                    m_Parent.UpdateSetting("keyFilePath", m_Parent.settings.keyDirectory);
                }
                this.updateDirectory();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Shows the mode's saved directory, blanks it when the folder no longer exists, and
        /// refills the list box with matching file names, without their path.
        /// </summary>
        public void updateDirectory()
        {
            String SearchPattern = "";
            if(m_EdmDlg)
            {
                textBox_Directory.Text = m_Parent.settings.edmDirectory;
                SearchPattern = Constants.fwFileFormat;
            }
            else
            {
                textBox_Directory.Text = m_Parent.settings.keyDirectory;
                SearchPattern = Constants.keyFileFormat;
            }

            if (textBox_Directory.Text.Length > 0)
            {
                DirectoryInfo testDir = new DirectoryInfo(textBox_Directory.Text);
                if (false == testDir.Exists)
                    textBox_Directory.Text = "";
            }

            if (textBox_Directory.Text.Length > 0)
            {
                String[] files = System.IO.Directory.GetFiles(textBox_Directory.Text, SearchPattern);
                this.listBox_FileSelection.Items.Clear();
                int instrumentNo = 0;
                //Fill List with Files from this Instrumnet
                if (false == m_EdmDlg)
                {
                    // In key mode, no instrument number leaves the just-cleared list empty; Next
                    // is updated before returning.
                    if (false == m_Parent.GetInstrumentNo(ref instrumentNo))
                    {
                        updateNextButtonStatus();
                        return;
                    }
                }
                FileHeaderCheck header = new FileHeaderCheck();
                foreach (String file in files) {
                    // Strips the folder part: for "C:\fw\a.bin", LastIndexOf returns 5, so len is
                    // 6 and fileName becomes "a.bin"; a path ending in the separator keeps the
                    // full string.
                    int len = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                    string fileName = file;
                    //Delete path from filename
                    if (file.Length > len)
                        fileName = file.Substring(len);
                    //For EDM checks File Name
                    if (m_EdmDlg && fileName.ToUpper().IndexOf(Constants.edmFileSearchString) >= 0)
                    {
                        // Files whose header cannot be read are skipped rather than listed.
                        if (!header.UpdatefileInformations(file))
                        {
                            continue;
                        }
                        if (header.ContentType == Constants.ContentType &&
                            header.LogicalName == Constants.edmName)
                        {
                            this.listBox_FileSelection.Items.Add(fileName);
                        }
                    }
                    //For Key File checks File name
                    else if (false == m_EdmDlg && fileName.Contains(instrumentNo.ToString()) && instrumentNo != 0)
                    {
                        this.listBox_FileSelection.Items.Add(fileName);
                    }
                }
            }

            this.updateNextButtonStatus();
        }

        /// <summary>
        /// Decides on the settings list count, so files selected earlier keep Next enabled even
        /// after the list box is refilled.
        /// </summary>
        public void updateNextButtonStatus()
        {
            if (m_EdmDlg)
            {
                if (m_Parent.settings.edmFilesList.Count > 0)
                    m_Parent.enableNextButton(true);
                else
                    m_Parent.enableNextButton(false);
            }
            else
            {
                if (m_Parent.settings.keyFilesList.Count > 0)
                    m_Parent.enableNextButton(true);
                else
                    m_Parent.enableNextButton(false);
            }
        }

        /// <summary>
        /// Rebuilds the mode's settings list from scratch on every change, so it always mirrors the
        /// current multi-selection by bare file name.
        /// </summary>
        private void listBox_FileSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_EdmDlg)
            {
                m_Parent.settings.edmFilesList.Clear();
                foreach (String item in this.listBox_FileSelection.SelectedItems)
                {
                    m_Parent.settings.edmFilesList.Add(item);
                }
            }
            else
            {
                m_Parent.settings.keyFilesList.Clear();
                foreach (String item in this.listBox_FileSelection.SelectedItems)
                {
                    m_Parent.settings.keyFilesList.Add(item);
                }
            }
            updateNextButtonStatus();
        }

        private void ChangeLanguage()
        {
            if(m_EdmDlg)
            {
                label_SelDir.Text = Language.GetText("EK_SEL_DIR_EDM", "Select the directory of EDM Firmware");
                label_SelFiles.Text = Language.GetText("EK_SEL_FILE_EDM", "Select the EDM Firmware you want to install");
            }
            else
            {
                label_SelDir.Text = Language.GetText("EK_SEL_DIR_KEY", "Select the directory of the License Key.");
                label_SelFiles.Text = Language.GetText("EK_SEL_FILE_KEY", "Select the License Key you want to install.");
            }
            button_Browse.Text = Language.GetText("BTN_BROWSE", "Browse");
            LabelEdmKeyCancel.Text = Language.GetText("INST_CLK_CANCEL", "Click Cancel to quit the Software Installation.");
            LabelEdmKeyNext.Text = Language.GetText("INST_CLK_NEXT", "Click Next to continue with the Software Installation Wizard.");
        }
    }
}
