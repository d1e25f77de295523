/*
 * Wizard page for choosing a directory, one firmware file and up to three distinct language files
 * in it; picks go to the parent wizard's settings.fwFile and settings.langFilesList[0..2], and the
 * parent's Next button follows the 1st language. updateDirectory scans the directory, reads each
 * file's header with FileHeaderCheck and lists matching files as "/version/filename"; once a
 * firmware is picked, languages with another version are dropped. The three language handlers then
 * move items between the lists so a pick in one is removed from the others and returned when
 * replaced, with m_Lang1..3 holding the current picks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ConstructionDataManager.Helper;

namespace ConstructionDataManager.FileUpload {
	/// <summary>
	/// Wizard panel for selecting the firmware and language files.
	/// </summary>
	public class SelFilesPanel : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components;
		private Label label1;
        private Button button_Browse;
        private TextBox textBox_Directory;
        private Label label2;
        private ComboBox comboBox_Firmware;
        private Label label3;
        private ComboBox comboBox_1stLanguage;
        private ComboBox comboBox_2ndLanguage;
        private Label label4;
        private ComboBox comboBox_3rdLanguage;
        private Label label5;
        private Label label6;
        private Label label7;
        /// <summary>
        /// Owning wizard: source of settings, ReducedLanguageSet, UpdateSetting and the Next
        /// button.
        /// </summary>
        private FileUploadWizard m_Parent;
        /// <summary>
        /// Scanned language items as "/version/filename"; rebuilt on each scan and then narrowed to
        /// the picked firmware's version, it is the source for refilling the language lists.
        /// </summary>
        List<string> m_Languages = new List<string>();
        /// <summary>
        /// Current 1st, 2nd and 3rd picks as item text, "" for none; the handlers compare them with
        /// the new selection to give a replaced pick back to the other lists.
        /// </summary>
        private string m_Lang1 = "";
        private string m_Lang2 = "";
        private string m_Lang3 = "";
        /// <summary>
        /// Copied from the parent here and on every updateDirectory; true hides the 2nd and 3rd
        /// rows and filters scanned languages against an enabled list.
        /// </summary>
        private bool ReducedLanguageSet;


        public SelFilesPanel(FileUploadWizard parent) {
            m_Parent = parent;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The combos stay disabled until updateDirectory finds files; the constructor doesn't
            // scan.
            comboBox_Firmware.Enabled = false ;
            comboBox_1stLanguage.Enabled = false;
            comboBox_2ndLanguage.Enabled = false;
            comboBox_3rdLanguage.Enabled = false;

            // Check Language
            ChangeLanguage();

            ReducedLanguageSet = m_Parent.m_ReducedLanguageSet;
        }


        /// <summary>
        /// Cancel leaves the directory and picks as they are; a chosen folder is stored, scanned
        /// with the firmware list rebuilt, then saved under "fwFilePath".
        /// </summary>
        private void button_Browse_Click(object sender, EventArgs e){
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = textBox_Directory.Text;
            if(dialog.ShowDialog() != DialogResult.OK) { dialog.Dispose(); return; }
            m_Parent.settings.fileDirectory = dialog.SelectedPath;
            dialog.Dispose();
            updateDirectory(true);
            m_Parent.UpdateSetting("fwFilePath", m_Parent.settings.fileDirectory); // update registry
        }


        //update directory with FW-Files and Languages
        public void updateDirectory(bool fw_check_enable) {
            // Rebuilds the lists from settings.fileDirectory. With fw_check_enable false the
            // firmware list and its selection are kept, which lets a firmware pick re-filter the
            // languages without undoing itself; with true the firmware list is rescanned too.
            ReducedLanguageSet = m_Parent.m_ReducedLanguageSet;
            SetLanguageVisibility();
            string fw_vers = "";
            textBox_Directory.Text = m_Parent.settings.fileDirectory;
            if(fw_check_enable){
                comboBox_Firmware.Items.Clear();
                comboBox_Firmware.Text = "";
            }
            comboBox_1stLanguage.Items.Clear();
            comboBox_1stLanguage.Text = "";
            m_Lang1 = "";
            comboBox_2ndLanguage.Items.Clear();
            comboBox_2ndLanguage.Text = "";
            m_Lang2 = "";
            comboBox_3rdLanguage.Items.Clear();
            comboBox_3rdLanguage.Text = "";
            m_Lang3 = "";
            // The picks are dropped with the lists they were made in.
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;

            // if text boy empty or directory not exists, set text to empty
            if (textBox_Directory.Text.Length > 0) {
                // A path that no longer exists blanks the text box, so the scan is skipped and the
                // language lists stay empty.
                System.IO.DirectoryInfo dir = new DirectoryInfo(textBox_Directory.Text);
                if (!dir.Exists) {
                    textBox_Directory.Text = "";
                }
            }

            if (textBox_Directory.Text.Length > 0) {

                comboBox_1stLanguage.Enabled = false;
                comboBox_2ndLanguage.Enabled = false;
                comboBox_3rdLanguage.Enabled = false;

                // get fw-file-info
                string[] files = Directory.GetFiles(textBox_Directory.Text, Constants.fwFileFormat);
                comboBox_1stLanguage.Items.Clear();
                comboBox_2ndLanguage.Items.Clear();
                comboBox_3rdLanguage.Items.Clear();
                // Index 0 of each list is a blank entry for "none"; the handlers treat only
                // SelectedIndex > 0 as a real pick.
                comboBox_1stLanguage.Items.Add("");
                if (fw_check_enable) {
                    comboBox_Firmware.Items.Clear();
                    comboBox_Firmware.Items.Add("");
                }
                // m_Languages is cleared and refilled from disk on each scan, so narrowing it to
                // one firmware version doesn't carry over to the next scan.
                m_Languages.Clear();
                foreach (string filestr in files) {
                    // Cuts the folder off: "C:\fw\a.fw" gives 5 + 1 = 6 and "a.fw"; a path ending
                    // in the separator is kept whole.
                    int index = filestr.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                    String str = filestr;
                    if (filestr.Length > index)
                        str = filestr.Substring(index); //filename

                    // Only files for which UpdatefileInformations returns true are considered
                    // further.
                    FileHeaderCheck fhc = new FileHeaderCheck();

                    // Check for languages
                    if (str.ToUpper().IndexOf(Constants.langFileSearchString) >= 0) {
                        if (fhc.UpdatefileInformations(filestr)) {
                            // The name match is not enough: the header's ContentType and
                            // LogicalName must match too.
                            if (fhc.ContentType == Constants.ContentType && fhc.LogicalName == Constants.langName) {
                                // Check if language is enabled on this gsi device
                                bool lang_enabled = false;
                                // In reduced mode a language passes only if its header Language
                                // equals an entry of Constants.Builder22xEnabledLanguage.
                                if (ReducedLanguageSet) {
                                    foreach (string enabled_lang in Constants.Builder22xEnabledLanguage) {
                                        if (enabled_lang == fhc.Language) {
                                            lang_enabled = true;
                                            break;
                                        }
                                    }
                                } else {
                                    lang_enabled = true;
                                }
                                // if language is enabled add to list
                                if (lang_enabled) {
                                    // The header version is put in front of the filename, e.g.
                                    // version 2.1 and "lang_en.fw" give "/2.1/lang_en.fw"; FWvers
                                    // reads the version back.
                                    fw_vers = "/" + fhc.Version + "/";
                                    string item = fw_vers + str;

                                    m_Languages.Add(item);
                                }
                            }
                        }
                    }
                    // Check for firmware
                    else if (str.ToUpper().IndexOf(Constants.fwFileSearchString) >= 0 && str.ToUpper().IndexOf(Constants.edmFileSearchString) < 0) {
                        // Firmware candidates exclude names that also contain the edm search
                        // string, and their headers are read only when the firmware list is being
                        // rebuilt.
                        if (fw_check_enable && fhc.UpdatefileInformations(filestr)) {
                            if (fhc.ContentType == Constants.ContentType && fhc.LogicalName == Constants.fwLogName) {
                                fw_vers = "/" + fhc.Version + "/";
                                string item = fw_vers + str;

                                // add fw-file
                                comboBox_Firmware.Items.Add(item);
                            }
                        }
                    }
                }

                string firmware = "";
                if (comboBox_Firmware.Items.Count > 0) {
                    // After a rescan the firmware list was just refilled, so nothing is selected
                    // and the languages stay disabled; the filtering below runs when the firmware
                    // handler calls with a real pick.
                    if (comboBox_Firmware.SelectedIndex > 0) { //Firmware file selected
                        m_Parent.settings.fwFile = comboBox_Firmware.SelectedItem.ToString();
                        comboBox_1stLanguage.Enabled = true;
                        firmware = comboBox_Firmware.SelectedItem.ToString();
                        firmware = FWvers(firmware);
                        comboBox_1stLanguage.Items.Clear();
                        comboBox_1stLanguage.Items.Add("");

                        // Reduce Languages
                        List<string> m_check_Languages = new List<string>();
                        foreach (string str in m_Languages) {
                            // The versions must be equal, e.g. firmware "/2.1/builder.fw" gives
                            // "2.1" and keeps "/2.1/builder_lang_en.fw" but not
                            // "/2.10/builder_lang_en.fw".
                            if (FWvers(str) == firmware) {
                                m_check_Languages.Add(str);
                                comboBox_1stLanguage.Items.Add(str);
                            }
                        }
                        // Narrowed so the 2nd and 3rd lists, filled from m_Languages, only offer
                        // the same version.
                        m_Languages = m_check_Languages;
                    } else {
                        comboBox_1stLanguage.Enabled = false;
                        comboBox_2ndLanguage.Enabled = false;
                        comboBox_3rdLanguage.Enabled = false;
                    }

                    // Enabled whenever the list has items, the blank one included, so the user can
                    // change firmware.
                    comboBox_Firmware.Enabled = true;
                } else {
                    comboBox_Firmware.Enabled = false;
                    comboBox_1stLanguage.Enabled = false;
                    comboBox_2ndLanguage.Enabled = false;
                    comboBox_3rdLanguage.Enabled = false;
                }
            }


            updateNextButtonStatus();
        }


        // update nextbutton-status
        public void updateNextButtonStatus() {
            // Next needs a stored 1st language and any firmware selection; 2nd and 3rd languages
            // don't affect it.
            if ((m_Parent.settings.langFilesList[0].Length <= 0) || (comboBox_Firmware.SelectedIndex < 0)) {
                m_Parent.enableNextButton(false);
            }else {
                m_Parent.enableNextButton(true);
            }
        }


       
        //  User select a language language
        private void comboBox_1stLanguage_SelectedIndexChanged(object sender, EventArgs e){
            // if language changed from 1 -> 3, add 1 to other languages
            if (m_Lang1.Length > 0 && comboBox_1stLanguage.SelectedItem.ToString() != m_Lang1) {

                // A replaced 1st pick is given back to the 2nd list only when a 2nd pick exists,
                // and to the 3rd only when a 3rd pick exists.
                if (m_Lang2.Length > 0) { //2. Language selected
                    comboBox_2ndLanguage.Items.Add(m_Lang1);
                }
                if (m_Lang3.Length > 0) { // 3. Language selected
                    comboBox_3rdLanguage.Items.Add(m_Lang1);
                }
            }

            // Choosing the blank entry, or losing the selection, takes the else branch and clears
            // all three picks.
            if(comboBox_1stLanguage.SelectedIndex > 0) {// select entry
                string lang1 = comboBox_1stLanguage.SelectedItem.ToString();
                // A 2nd and 3rd pick are cleared first, since the 2nd list they were made from is
                // rebuilt.
                if (m_Lang2.Length > 0) {
                    // Setting SelectedIndex raises the 2nd handler at once; it gives the old 2nd
                    // pick back to the 1st list and, by resetting the 3rd combo the same way,
                    // clears m_Lang2 and m_Lang3.
                    comboBox_2ndLanguage.SelectedIndex = 0;
                }
                comboBox_2ndLanguage.Items.Clear();
                comboBox_2ndLanguage.Items.Add("");

                // add other languages to combobox2
                foreach (string str in m_Languages) {
                    if (str != lang1) {
                        comboBox_2ndLanguage.Items.Add(str);
                    }
                }

                comboBox_2ndLanguage.Enabled = true;

                //remove entry from ctrlbox 2 and 3
                if (m_Lang2.Length > 0) {
                    comboBox_2ndLanguage.Items.Remove(lang1);
                }
                if (m_Lang3.Length > 0) {
                    comboBox_3rdLanguage.Items.Remove(lang1);
                }

               m_Lang1 = lang1;
            } else { // not selected; clear 2. and 3. language
               m_Lang1 = "";
               m_Lang2 = ""; 
               m_Lang3 = "";
               comboBox_2ndLanguage.Enabled = false;
               if (comboBox_2ndLanguage.Items.Count > 0) {
                   // m_Lang2 and m_Lang3 are blanked first, so the 2nd and 3rd handlers this reset
                   // raises skip their give-back step and only store blanks.
                   comboBox_2ndLanguage.SelectedIndex = 0;
               }
               comboBox_3rdLanguage.Enabled = false;
               if (comboBox_3rdLanguage.Items.Count > 0) {
                   comboBox_3rdLanguage.SelectedIndex = 0;
               }

               // add all languages to cotrolbox 1
               comboBox_1stLanguage.Items.Clear();
               comboBox_1stLanguage.Items.Add("");
               foreach (string str in m_Languages) {
                    comboBox_1stLanguage.Items.Add(str);
                }
            }
            // Each language handler ends by copying all three picks here, keeping langFilesList in
            // step with m_Lang1..3.
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;

            // Only the 1st handler refreshes Next, since the 2nd and 3rd picks don't affect it.
            updateNextButtonStatus();
        }


        // User select 2. Language
        private void comboBox_2ndLanguage_SelectedIndexChanged(object sender, EventArgs e){
            // if language changed from 1 -> 2, add 1 to other languages
            if (m_Lang2.Length > 0 && comboBox_2ndLanguage.SelectedItem.ToString() != m_Lang2) {
                // The replaced 2nd pick is appended back to the 1st list, so it lands at the end,
                // not at its old place.
                comboBox_1stLanguage.Items.Add(m_Lang2);
                if (m_Lang3.Length > 0) { // 3. Language selected
                    comboBox_3rdLanguage.Items.Add(m_Lang2);
                }
            }

            if (comboBox_2ndLanguage.SelectedIndex > 0) {// select entry
                string lang1 = comboBox_1stLanguage.SelectedItem.ToString();
                string lang2 = comboBox_2ndLanguage.SelectedItem.ToString();
                // The 3rd list is refilled without both current picks.
                comboBox_3rdLanguage.Items.Clear();
                comboBox_3rdLanguage.Items.Add("");

                // add other languages to combobox3
                foreach (string str in m_Languages) {
                    if ((str != lang1) && (str != lang2)) {
                        comboBox_3rdLanguage.Items.Add(str);
                    }
                }

                comboBox_3rdLanguage.Enabled = true;

                // remove 2. language from combobox1
                comboBox_1stLanguage.Items.Remove(comboBox_2ndLanguage.SelectedItem.ToString());


                m_Lang2 = lang2;
                if (m_Lang3.Length > 0) {
                    comboBox_3rdLanguage.Items.Remove(lang2);
                }

                m_Lang1 = lang1;

            } else { // not selected; clear 3. language
                // The old 2nd pick was already given back at the top of this handler.
                m_Lang2 = "";
                comboBox_3rdLanguage.Enabled = false;
                // The 3rd handler still sees the 3rd pick and offers it again in the other lists.
                if (comboBox_3rdLanguage.Items.Count > 0) {
                    comboBox_3rdLanguage.SelectedIndex = 0;
                }
                m_Lang3 = ""; 
            }
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;
        }

        // User selected 3. language
        private void comboBox_3rdLanguage_SelectedIndexChanged(object sender, EventArgs e){
            // if language changed from 1 or 2 -> 3, add 1 to other languages
            if (m_Lang3.Length > 0 && comboBox_3rdLanguage.SelectedItem.ToString() != m_Lang3) {
                // A replaced 3rd pick is appended back to both other lists.
                comboBox_1stLanguage.Items.Add(m_Lang3);
                comboBox_2ndLanguage.Items.Add(m_Lang3);
            }

            // A real 3rd pick is taken out of the 1st and 2nd lists; the 3rd list itself keeps its
            // items.
            if (comboBox_3rdLanguage.SelectedIndex > 0) {// select entry
                //remove 3. language from languages 1 and 2
                comboBox_1stLanguage.Items.Remove(comboBox_3rdLanguage.SelectedItem.ToString());
                comboBox_2ndLanguage.Items.Remove(comboBox_3rdLanguage.SelectedItem.ToString());

                m_Lang3 = comboBox_3rdLanguage.SelectedItem.ToString();
            } else { // not selected; clear 3. language
                 m_Lang3 = ""; 
            }
            m_Parent.settings.langFilesList[0] = m_Lang1;
            m_Parent.settings.langFilesList[1] = m_Lang2;
            m_Parent.settings.langFilesList[2] = m_Lang3;
        }


        // User changes Fw-File-Selection; update everything
        private void comboBox_Firmware_SelectedIndexChanged(object sender, EventArgs e){
            // A real pick is stored and the languages re-filtered by its version while the
            // firmware list stays; the blank entry or no selection rescans everything, which
            // clears the firmware list and its selection. settings.fwFile is not reset then.
            if(comboBox_Firmware.SelectedIndex > 0) {
                m_Parent.settings.fwFile = comboBox_Firmware.SelectedItem.ToString();
                updateDirectory(false);
           } else
                updateDirectory(true);
        }

        private void SelFilesPanel_Load(object sender, EventArgs e) {

        }



        // change language
        private void ChangeLanguage() {
            // Every text is fetched by key, with the English wording as the second argument.
            label1.Text = Language.GetText("INST_SEL_DIR_FW", "Select the directory of the System Firmware and Languages." );
            label2.Text = Language.GetText("INST_SEL_FILE_FW", "Select the System Firmware you want to install.");
            label3.Text = Language.GetText("INST_SEL_1_LNG", "Select the 1. Language you want to install.");
            label4.Text = Language.GetText("INST_SEL_2_LNG", "Select the 2. Language you want to install.");
            label5.Text = Language.GetText("INST_SEL_3_LNG", "Select the 3. Language you want to install.");

            button_Browse.Text = Language.GetText("BTN_BROWSE", "Browse");

            label7.Text = Language.GetText("INST_CLK_CANCEL", "Click Cancel to quit the Software Installation.");
            label6.Text = Language.GetText("INST_CLK_NEXT", "Click Next to continue with the Software Installation Wizard.");


        }

        // split received "/version/filename" string and return the version part
        // return "" if filename is null
        // example: "/1.0/file.fw" -> "1.0"
        private string FWvers(string filename) {
            if (filename == null)
                return "";

            // Items begin with the splitter, so element 0 is empty: "/1.0/file.fw" splits into "",
            // "1.0" and "file.fw", and index 1 is the version.
            String[] fPath = filename.Split(Constants.fileVerSplitter);
            return fPath[1];
        }

        /// <summary>
        /// Same split as FWvers but takes element 2, the filename, e.g. "file.fw" from
        /// "/1.0/file.fw".
        /// </summary>
        private string FWname(string filename) {
            if (filename == null)
                return "";

            String[] fPath = filename.Split(Constants.fileVerSplitter);
            return fPath[2];
        }


        /// <summary>
        /// Both the label and the combo of the 2nd and 3rd rows follow ReducedLanguageSet, so
        /// reduced mode offers a single language.
        /// </summary>
        private void SetLanguageVisibility() {
            label4.Visible =
            comboBox_2ndLanguage.Visible = !ReducedLanguageSet;
            label5.Visible =
            comboBox_3rdLanguage.Visible = !ReducedLanguageSet;
        }


		#region  Component Designer generated code 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes the designer container only on an explicit Dispose, not when called from a
			// finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.button_Browse = new System.Windows.Forms.Button();
            this.textBox_Directory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_Firmware = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_1stLanguage = new System.Windows.Forms.ComboBox();
            this.comboBox_2ndLanguage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_3rdLanguage = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(290, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the directory of the System Firmware and Languages.";
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(215, 37);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(75, 23);
            this.button_Browse.TabIndex = 1;
            this.button_Browse.Text = "Browse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // textBox_Directory
            // 
            this.textBox_Directory.Location = new System.Drawing.Point(6, 39);
            this.textBox_Directory.Name = "textBox_Directory";
            this.textBox_Directory.Size = new System.Drawing.Size(202, 20);
            this.textBox_Directory.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Select the System Firmware you want to install.";
            // 
            // comboBox_Firmware
            // 
            this.comboBox_Firmware.FormattingEnabled = true;
            this.comboBox_Firmware.Location = new System.Drawing.Point(6, 95);
            this.comboBox_Firmware.Name = "comboBox_Firmware";
            this.comboBox_Firmware.Size = new System.Drawing.Size(283, 21);
            this.comboBox_Firmware.TabIndex = 4;
            this.comboBox_Firmware.SelectedIndexChanged += new System.EventHandler(this.comboBox_Firmware_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Select the 1. Language you want to install.";
            // 
            // comboBox_1stLanguage
            // 
            this.comboBox_1stLanguage.FormattingEnabled = true;
            this.comboBox_1stLanguage.Location = new System.Drawing.Point(6, 165);
            this.comboBox_1stLanguage.Name = "comboBox_1stLanguage";
            this.comboBox_1stLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBox_1stLanguage.TabIndex = 6;
            this.comboBox_1stLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_1stLanguage_SelectedIndexChanged);
            // 
            // comboBox_2ndLanguage
            // 
            this.comboBox_2ndLanguage.FormattingEnabled = true;
            this.comboBox_2ndLanguage.Location = new System.Drawing.Point(6, 220);
            this.comboBox_2ndLanguage.Name = "comboBox_2ndLanguage";
            this.comboBox_2ndLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBox_2ndLanguage.TabIndex = 8;
            this.comboBox_2ndLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_2ndLanguage_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Select the 2. Language you want to install.";
            // 
            // comboBox_3rdLanguage
            // 
            this.comboBox_3rdLanguage.FormattingEnabled = true;
            this.comboBox_3rdLanguage.Location = new System.Drawing.Point(6, 272);
            this.comboBox_3rdLanguage.Name = "comboBox_3rdLanguage";
            this.comboBox_3rdLanguage.Size = new System.Drawing.Size(283, 21);
            this.comboBox_3rdLanguage.TabIndex = 10;
            this.comboBox_3rdLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBox_3rdLanguage_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Select the 3. Language you want to install.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 316);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(288, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Click Next to continue with the Software Installation Wizard.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 298);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(217, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Click Cancel to quit the Software Installation.";
            // 
            // SelFilesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox_3rdLanguage);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_2ndLanguage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_1stLanguage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Firmware);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Directory);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.label1);
            this.Name = "SelFilesPanel";
            this.Size = new System.Drawing.Size(310, 360);
            this.Load += new System.EventHandler(this.SelFilesPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    }
}
