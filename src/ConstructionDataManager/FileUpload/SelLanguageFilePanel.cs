/*
 * Provides a wizard page for choosing up to three system language files from the folder in
 * settings.fileDirectory. updateDirectory drops all picks and rescans the folder. It keeps files
 * whose name contains the language search string, whose header has the expected content type and
 * logical name, and whose version equals the firmware version given through the four-argument
 * overload. With a reduced language set, only languages in the allowed list are kept, and only the
 * first box is shown. The three combo box handlers keep each box free of the other boxes' picks by
 * returning a replaced pick and removing the new one, then copy all three picks into
 * langFilesList. Next is enabled only when the first pick is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.FileUpload
{
    public class SelLanguageFilePanel : System.Windows.Forms.UserControl
    {
        private IContainer components;

        #region Controls
        private ComboBox comboBox_3rdLanguage;
        private Label label5;
        private ComboBox comboBox_2ndLanguage;
        private Label label4;
        private ComboBox comboBox_1stLanguage;
        private Label label3;
        private TextBox textBox_Directory;
        private Button button_Browse;
        private Label label1;
        private Label label2;
        private Label label6;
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
            this.comboBox_3rdLanguage = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_2ndLanguage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_1stLanguage = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Directory = new System.Windows.Forms.TextBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_3rdLanguage
            // 
            this.comboBox_3rdLanguage.FormattingEnabled = true;
            this.comboBox_3rdLanguage.Location = new System.Drawing.Point(10, 242);
            this.comboBox_3rdLanguage.Name = "comboBox_3rdLanguage";
            this.comboBox_3rdLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBox_3rdLanguage.TabIndex = 21;
            this.comboBox_3rdLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_3rdLanguage_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Select the 3. Language you want to install.";
            // 
            // comboBox_2ndLanguage
            // 
            this.comboBox_2ndLanguage.FormattingEnabled = true;
            this.comboBox_2ndLanguage.Location = new System.Drawing.Point(10, 190);
            this.comboBox_2ndLanguage.Name = "comboBox_2ndLanguage";
            this.comboBox_2ndLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBox_2ndLanguage.TabIndex = 19;
            this.comboBox_2ndLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_2ndLanguage_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Select the 2. Language you want to install.";
            // 
            // comboBox_1stLanguage
            // 
            this.comboBox_1stLanguage.FormattingEnabled = true;
            this.comboBox_1stLanguage.Location = new System.Drawing.Point(10, 135);
            this.comboBox_1stLanguage.Name = "comboBox_1stLanguage";
            this.comboBox_1stLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBox_1stLanguage.TabIndex = 17;
            this.comboBox_1stLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_1stLanguage_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Select the 1. Language you want to install.";
            // 
            // textBox_Directory
            // 
            this.textBox_Directory.Location = new System.Drawing.Point(10, 60);
            this.textBox_Directory.Name = "textBox_Directory";
            this.textBox_Directory.Size = new System.Drawing.Size(202, 20);
            this.textBox_Directory.TabIndex = 13;
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(219, 58);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(75, 23);
            this.button_Browse.TabIndex = 12;
            this.button_Browse.Text = "Browse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select the directory of System Languages.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 316);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Click Next to continue with the Software Installation Wizard.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 298);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(217, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Click Cancel to quit the Software Installation.";
            // 
            // SelLanguageFilePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_3rdLanguage);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_2ndLanguage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_1stLanguage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Directory);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.label1);
            this.Name = "SelLanguageFilePanel";
            this.Size = new System.Drawing.Size(310, 360);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Every accepted entry from the last scan, each as "/version/fileName"; boxes are rebuilt
        /// from this list when picks change.
        /// </summary>
        private List<string> m_Languages = new List<string>();
        /// <summary>
        /// The current first, second and third picks; "" means no pick, and the three are copied
        /// into langFilesList[0..2] after changes.
        /// </summary>
        private string m_Lang1 = "";
        private string m_Lang2 = "";
        private string m_Lang3 = "";

        private FileUploadWizard m_Parent;
        /// <summary>
        /// Copied from the parent, and copied again on every updateDirectory, so a later change in
        /// the parent takes effect at the next scan.
        /// </summary>
        private bool ReducedLanguageSet;
        /// <summary>
        /// Version text compared with each header's Version; while it is still "", only headers
        /// with an empty version would match.
        /// </summary>
        public String m_FWversion = "";

        /// <summary>
        /// All three boxes start disabled; a scan with results enables the first, and picks enable
        /// the second and third.
        /// </summary>
        public SelLanguageFilePanel(FileUploadWizard parent)
        {
            m_Parent = parent;
            InitializeComponent();
            comboBox_1stLanguage.Enabled = false;
            comboBox_2ndLanguage.Enabled = false;
            comboBox_3rdLanguage.Enabled = false;
            ChangeLanguage();
            ReducedLanguageSet = m_Parent.m_ReducedLanguageSet;
        }
        
        private void button_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = this.textBox_Directory.Text;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Writes the shared settings.fileDirectory, which the key page also uses as its
                // default browse folder.
                m_Parent.settings.fileDirectory = dlg.SelectedPath;
                this.updateDirectory();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Turns the instrument's version fields into the comparison string, then rescans with it.
        /// </summary>
        public void updateDirectory(ushort VersionNr, ushort ReleaseNr, byte SpecialInfo, ushort BuildNr)
        {
            FileHeaderCheck header = new FileHeaderCheck();
            m_FWversion = header.VersionToString(VersionNr, ReleaseNr, SpecialInfo, BuildNr);
            this.updateDirectory();
        }

        /// <summary>
        /// Every rescan clears all picks and the parent's three entries, so an earlier choice never
        /// outlives a change of folder or version.
        /// </summary>
        public void updateDirectory()
        {
            ReducedLanguageSet = m_Parent.m_ReducedLanguageSet;
            SetLanguageVisibility();
            this.textBox_Directory.Text = m_Parent.settings.fileDirectory;
            this.comboBox_1stLanguage.Items.Clear();
            this.comboBox_1stLanguage.Text = "";
            this.comboBox_2ndLanguage.Items.Clear();
            this.comboBox_2ndLanguage.Text = "";
            this.comboBox_3rdLanguage.Items.Clear();
            this.comboBox_3rdLanguage.Text = "";
            // The picks are dropped with the lists they were made in.
            m_Lang1 = "";
            m_Lang2 = "";
            m_Lang3 = "";
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;

            if (this.textBox_Directory.Text.Length > 0)
            {
                DirectoryInfo testDir = new DirectoryInfo(textBox_Directory.Text);
                if (false == testDir.Exists)
                    this.textBox_Directory.Text = "";
            }
            // A null version stops after the reset, without listing any file.
            if (m_FWversion == null)
                return;

            if (this.textBox_Directory.Text.Length > 0)
            {
                // Reads settings.fileDirectory rather than the text box; the two hold the same
                // value here, since a blanked text box skips this block.
                String[] files = System.IO.Directory.GetFiles(m_Parent.settings.fileDirectory, Constants.fwFileFormat);
                this.comboBox_1stLanguage.Items.Clear();
                this.comboBox_2ndLanguage.Items.Clear();
                this.comboBox_3rdLanguage.Items.Clear();
                //enable first empty entry
                this.comboBox_1stLanguage.Items.Add("");
                this.m_Languages.Clear();
                FileHeaderCheck header = new FileHeaderCheck();
                foreach (String file in files)
                {
                    int len = file.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                    String fileName = file;
                    //Delete path from filename
                    if(file.Length > len)
                        fileName = file.Substring(len);

                    if (fileName.ToUpper().IndexOf(Constants.langFileSearchString) >= 0)
                    {
                        if (!header.UpdatefileInformations(file))
                        {
                            continue;
                        }
                        if (header.ContentType == Constants.ContentType &&
                            header.LogicalName == Constants.langName)
                        {
                            // Entries carry their version, e.g. version "1.2" and file "a.bin"
                            // give "/1.2/a.bin"; this combined text is what ends up in
                            // langFilesList.
                            string version = "/" + header.Version + "/";
                            //Only System languages with same Version as Instrument can be used
                            if (version == "/" + m_FWversion + "/")
                            {
                                bool isLanguageAllowed = false;
                                // With a reduced set, a language is accepted only when the
                                // header's language equals an entry of
                                // Constants.Builder22xEnabledLanguage.
                                if (ReducedLanguageSet)
                                {
                                    //For builder2 with limited languages
                                    foreach (string lang in Constants.Builder22xEnabledLanguage)
                                    {
                                        if (lang == header.Language)
                                        {
                                            isLanguageAllowed = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    //for all other instruments take all languages
                                    isLanguageAllowed = true;
                                }
                                if (isLanguageAllowed)
                                {
                                    this.comboBox_1stLanguage.Items.Add(version + fileName);
                                    this.m_Languages.Add(version + fileName);
                                }
                            }
                        }
                    }
                }

                // Count 1 means only the empty entry exists, so the first box is enabled only when
                // at least one language was accepted.
                if (this.comboBox_1stLanguage.Items.Count > 1)
                {
                    this.comboBox_1stLanguage.Enabled = true;
                }
            }

            this.updateNextButtonStatus();
        }

        /// <summary>
        /// Only the first pick is required; the second and third are optional.
        /// </summary>
        public void updateNextButtonStatus()
        {
            m_Parent.enableNextButton(m_Parent.settings.langFilesList[0].Length > 0);
        }

        /// <summary>
        /// Keeps the three boxes disjoint: whenever a pick changes, the old value is returned to
        /// the boxes that still hold picks, and the new value is removed from the others.
        /// </summary>
        private void comboBox_1stLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //refill the other combo boxes with the unselected items
            if (m_Lang1.Length > 0 && comboBox_1stLanguage.SelectedItem.ToString() != m_Lang1)
            {
                // The replaced first pick goes back to boxes 2 and 3 only where they hold picks;
                // otherwise box 2 is rebuilt below from m_Languages anyway.
                if (m_Lang2.Length > 0)
                    comboBox_2ndLanguage.Items.Add(m_Lang1);
                if (m_Lang3.Length > 0)
                    comboBox_3rdLanguage.Items.Add(m_Lang1);
            }

            // Index 0 is the empty entry, so only a positive index counts as a real pick.
            if (this.comboBox_1stLanguage.SelectedIndex > 0)
            {
                string sel1Lang = this.comboBox_1stLanguage.SelectedItem.ToString();
                // A second and third pick are cleared first, since combo box 2, which they were
                // made in, is rebuilt.
                if (m_Lang2.Length > 0)
                    this.comboBox_2ndLanguage.SelectedIndex = 0;
                this.comboBox_2ndLanguage.Items.Clear();
                //the first item is empty so the file is no selected
                this.comboBox_2ndLanguage.Items.Add("");
                foreach (string lang in this.m_Languages)
                {
                    if (lang != sel1Lang)
                    {
                        this.comboBox_2ndLanguage.Items.Add(lang);
                    }
                }
                this.comboBox_2ndLanguage.Enabled = true;
                //Remove the selected one from both combo boxes
                if (m_Lang2.Length > 0)
                    comboBox_2ndLanguage.Items.Remove(sel1Lang);
                if (m_Lang3.Length > 0)
                    comboBox_3rdLanguage.Items.Remove(sel1Lang);
                m_Lang1 = sel1Lang;
            }
            else
            {
                // Clearing the first pick clears all three; because m_Lang2 and m_Lang3 are
                // emptied first, the handlers triggered by resetting boxes 2 and 3 return nothing
                // to other boxes.
                m_Lang1 = "";
                m_Lang2 = "";
                m_Lang3 = "";
                this.comboBox_2ndLanguage.Enabled = false;
                if (this.comboBox_2ndLanguage.Items.Count > 0)
                    this.comboBox_2ndLanguage.SelectedIndex = 0;
                this.comboBox_3rdLanguage.Enabled = false;
                if (this.comboBox_3rdLanguage.Items.Count > 0)
                    this.comboBox_3rdLanguage.SelectedIndex = 0;
                //Refill combo box
                comboBox_1stLanguage.Items.Clear();
                comboBox_1stLanguage.Items.Add("");
                foreach (String lang in m_Languages)
                    comboBox_1stLanguage.Items.Add(lang);
            }
            // All three entries are written, since either branch may have changed any of the
            // picks.
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;
            this.updateNextButtonStatus();
        }

        /// <summary>
        /// Handles the second box the same way: a replaced second pick returns to box 1 always, and
        /// to box 3 only when a third pick exists.
        /// </summary>
        private void comboBox_2ndLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //refill the other combo boxes with the unselected items
            if (m_Lang2.Length > 0 && comboBox_2ndLanguage.SelectedItem.ToString() != m_Lang2)
            {
                comboBox_1stLanguage.Items.Add(m_Lang2);
                if (m_Lang3.Length > 0)
                    comboBox_3rdLanguage.Items.Add(m_Lang2);
            }

            if (this.comboBox_2ndLanguage.SelectedIndex > 0)
            {
                // The first pick is read from box 1 itself, and m_Lang1 is refreshed from it
                // below.
                string sel1Lang = this.comboBox_1stLanguage.SelectedItem.ToString();
                string sel2Lang = this.comboBox_2ndLanguage.SelectedItem.ToString();
                // Box 3 is rebuilt to hold every scanned language except the first and second
                // picks.
                this.comboBox_3rdLanguage.Items.Clear();
                //the first item is empty so the file is no selected
                this.comboBox_3rdLanguage.Items.Add("");
                foreach (string lang in this.m_Languages)
                {
                    if (lang != sel1Lang && lang != sel2Lang)
                    {
                        this.comboBox_3rdLanguage.Items.Add(lang);
                    }
                }
                this.comboBox_3rdLanguage.Enabled = true;
                //Remove the selected item from "comboBox_1stLanguage"
                comboBox_1stLanguage.Items.Remove(comboBox_2ndLanguage.SelectedItem.ToString());
                
                m_Lang2 = sel2Lang;
                //only update if combobox has items
                if (m_Lang3.Length > 0)
                    comboBox_3rdLanguage.Items.Remove(sel2Lang);
                m_Lang1 = sel1Lang;
            }
            else
            {
                // Clearing the second pick also clears the third and disables box 3; Next is left
                // as it is, since it depends only on the first pick.
                m_Lang2 = "";
                this.comboBox_3rdLanguage.Enabled = false;
                // The third handler still sees the third pick and returns it to the other boxes.
                if (this.comboBox_3rdLanguage.Items.Count > 0)
                    this.comboBox_3rdLanguage.SelectedIndex = 0;
                m_Lang3 = "";
            }
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;
        }

        /// <summary>
        /// A replaced third pick is returned to boxes 1 and 2, and the new pick is removed from
        /// both; this box is never rebuilt here.
        /// </summary>
        private void comboBox_3rdLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Lang3.Length > 0 && comboBox_3rdLanguage.SelectedItem.ToString() != m_Lang3)
            {
                comboBox_1stLanguage.Items.Add(m_Lang3);
                comboBox_2ndLanguage.Items.Add(m_Lang3);
            }
            if (this.comboBox_3rdLanguage.SelectedIndex > 0)
            {
                //Remove the selected item from the other two
                comboBox_1stLanguage.Items.Remove(comboBox_3rdLanguage.SelectedItem.ToString());
                comboBox_2ndLanguage.Items.Remove(comboBox_3rdLanguage.SelectedItem.ToString());
                m_Lang3 = this.comboBox_3rdLanguage.SelectedItem.ToString();
            }
            else
            {
                m_Lang3 = "";
            }
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;
        }

        /// <summary>
        /// Sets the fixed label and button texts through Language.GetText, passing the designer's
        /// English text along with each key.
        /// </summary>
        private void ChangeLanguage()
        {

            label1.Text = Language.GetText("INST_WIZ_SEL_LGN", "Select the directory of System Languages.");
            label3.Text = Language.GetText("INST_SEL_1_LNG", "Select the 1. Language you want to install.");
            label4.Text = Language.GetText("INST_SEL_2_LNG", "Select the 2. Language you want to install.");
            label5.Text = Language.GetText("INST_SEL_3_LNG", "Select the 3. Language you want to install.");
            button_Browse.Text = Language.GetText("BTN_BROWSE", "Browse");
            label6.Text = Language.GetText("INST_CLK_CANCEL", "Click Cancel to quit the Software Installation.");
            label2.Text = Language.GetText("INST_CLK_NEXT", "Click Next to continue with the Software Installation Wizard.");
        }

        //only one language has to be installed for instruments with limited language set
        private void SetLanguageVisibility()
        {
            // Hides the label and box of both the second and third language; their enabled state
            // and contents are not changed.
            label4.Visible = !ReducedLanguageSet;
            comboBox_2ndLanguage.Visible = !ReducedLanguageSet;
            label5.Visible = !ReducedLanguageSet;
            comboBox_3rdLanguage.Visible = !ReducedLanguageSet;
        }
    }
}
