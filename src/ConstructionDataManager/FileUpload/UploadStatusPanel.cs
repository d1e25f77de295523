/*
 * Runs the upload step of the file-upload wizard. The start button builds a list of the chosen
 * files and their sizes, then hands it to a worker thread that passes each file in turn to the
 * parent wizard's startUpload. Three progress bars show the current transfer, the install phase
 * and the whole job. In the total bar, each file's share of 100 matches its part of the total
 * bytes, split evenly between transfer and install. A one-second timer moves the install bar
 * forward against the wizard's timeout, but only while instalTimerFlag is set. The worker loop and
 * updateStatus share m_CurrentFactor and m_CurrentTotal, so the loop sets a file's factor before
 * that file's progress can be reported.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConstructionDataManager.Properties;
using ConstructionDataManager.Helper;
using System.IO;
using System.Threading;

namespace ConstructionDataManager.FileUpload
{
    public class UploadStatusPanel : UserControl
    {
        // Structure for files to be uploaded
        struct sUploadFile
        {
            public string filename;     // File's name incl. path
            public uint fileCode;       // Transferred file's code
            public long filesize;       // File size in byte
        }

        // Reference on upload dialog
        private FileUploadWizard m_Parent;

        // Currently transferred file number in the progress
        int m_FNumber;

        // Multiplier - current file's part in the progress
        double m_CurrentFactor;

        // Current total value of the progressbar
        int m_CurrentTotal;

        // Total size of files to be uploaded in byte
        long TotalSize;

        // Timeout counter for the installation
        long TimeCounter;

        // Flag if installation timer is running
        bool instalTimerFlag;

        // File list to be uploaded
        private List<sUploadFile> m_TempFileList;

        #region Constructor / Init

        /// <summary>
        /// Every button toggle, upload and restart call goes through the wizard reference.
        /// ChangeLanguage must run after InitializeComponent because it writes into the labels
        /// created there.
        /// </summary>
        public UploadStatusPanel(FileUploadWizard parent)
        {
            // Saving dialog reference for the method calls
            m_Parent = parent;

            InitializeComponent();
            ChangeLanguage();        
        }

        #endregion

        #region Event Handling

        // Upload button pressed
        private void button_StartUpload_Click(object sender, EventArgs e)
        {
            // Disabling upload button
            button_StartUpload.Enabled = false;
            // Back and Cancel stay disabled for the whole upload. Only the missing-file path below
            // or a failed upload turns Cancel back on, and only the missing-file path re-enables
            // this button.
            m_Parent.enableBackButton(false);
            m_Parent.enableCancelButton(false);

            // File list to be uploaded
            List<sUploadFile> fileList = new List<sUploadFile>();
            // One struct value is reused for every entry. Because sUploadFile is a value type,
            // each Add stores a copy, so later changes don't alter earlier entries. The value also
            // keeps the last path tried, which the error message below reports.
            sUploadFile Upload_file = new sUploadFile();
            TotalSize = 0;

            
            try
            {
                if (m_Parent.settings.fwFiles)
                {
                    // Firmware file
                    Upload_file.filename = m_Parent.settings.fileDirectory + "\\";
                    Upload_file.filename = Upload_file.filename + FWname(m_Parent.settings.fwFile);
                    Upload_file.fileCode = Constants.fileTypeFw;

                    // If the file is missing, FileInfo.Length throws here, before the upload thread
                    // starts, and the catch below reports it.
                    Upload_file.filesize = new FileInfo(Upload_file.filename).Length;
                    TotalSize += Upload_file.filesize;
                    fileList.Add(Upload_file);
                }

                // Multilanguage file
                if (m_Parent.settings.fwFiles || m_Parent.settings.langFiles)
                {
                    // Exactly three language slots are checked, and an empty slot is skipped
                    // rather than added.
                    for (int i = 0; i < 3; i++)
                    {
                        if (m_Parent.settings.langFilesList[i].Length > 0)
                        {
                            Upload_file.filename = m_Parent.settings.fileDirectory + "\\";
                            Upload_file.filename = Upload_file.filename + FWname(m_Parent.settings.langFilesList[i]);
                            Upload_file.fileCode = Constants.fileTypeLanguage;

                            Upload_file.filesize = new FileInfo(Upload_file.filename).Length;
                            TotalSize += Upload_file.filesize;
                            fileList.Add(Upload_file);
                        }
                    }
                }

                // EDM files
                if (m_Parent.settings.edmFiles)
                {
                    foreach (string f in m_Parent.settings.edmFilesList)
                    {
                        Upload_file.filename = m_Parent.settings.edmDirectory + "\\";
                        Upload_file.filename = Upload_file.filename + FWname(f);
                        Upload_file.fileCode = Constants.fileTypeTermFw;

                        Upload_file.filesize = new FileInfo(Upload_file.filename).Length;
                        TotalSize += Upload_file.filesize;

                        fileList.Add(Upload_file);
                    }

                }

                // Crypt key files
                if (m_Parent.settings.keyFiles)
                {
                    foreach (string f in m_Parent.settings.keyFilesList)
                    {
                        Upload_file.filename = m_Parent.settings.keyDirectory + "\\";
                        Upload_file.filename = Upload_file.filename + FWname(f);
                        Upload_file.fileCode = Constants.fileTypeKey;

                        Upload_file.filesize = new FileInfo(Upload_file.filename).Length;
                        TotalSize += Upload_file.filesize;

                        fileList.Add(Upload_file);
                    }

                }
            }
            catch (IOException)
            {
                // A chosen file that is gone stops the start before anything is sent, and the
                // wizard's buttons come back.
                string caption = Language.GetText("E_ERROR", "Error");
                // Upload_file still holds the path whose size lookup failed, so the message names
                // the file that is missing.
                string errorText = Language.GetText("E_ERR_EXISTS_FILE", "File does not exist:") + " " + Upload_file.filename;
                MessageBox.Show(this, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                button_StartUpload.Enabled = true;
                m_Parent.enableBackButton(true);
                m_Parent.enableCancelButton(true);
                return;
            }

            // Adding install time to file size
            TotalSize = TotalSize * 2;

            // Saving start values of global control variables
            m_FNumber = 1;
            // TotalSize was doubled above, so each file's factor is half its byte share and its
            // transfer and install each fill half its part of the total bar. For example, files of
            // 300 and 100 bytes give a TotalSize of 800 and factors of 0.375 and 0.125. m_FNumber
            // starts at 1 for the "File n/N" label.
            m_CurrentTotal = 0;

            // Starting upload thread
            m_TempFileList = fileList;
            // The worker reads its files from m_TempFileList, so the list must be stored before
            // the thread starts.
            ThreadStart UploadThreadStart = new ThreadStart(uploadFiles);
            Thread UploadThread = new Thread(UploadThreadStart);
            UploadThread.Start();
        }

        #endregion

        #region Upload

        // Method: File upload
        public void uploadFiles()
        {
            // res starts false, so an empty file list ends in the failure branch, which only
            // re-enables Cancel.
            bool res = false;

            // Deleting all old files
            m_Parent.deleteAllFiles();
            // Old language files are deleted under the same condition that added language files to
            // the list.
            if (m_Parent.settings.fwFiles || m_Parent.settings.langFiles)
            {
                // Deleting all old language files
                m_Parent.deleteAllLanguage();
            }

            // Clearing upload progress label
            label_CurrentFile.Text = string.Empty;

            // Upload file after file
            foreach (sUploadFile file in m_TempFileList)
            {
                // Calculating file progress multiplier
                m_CurrentFactor = (double)file.filesize / TotalSize;

                // The label only grows here: each file appends its counter and its bare name, cut
                // after the last backslash. After each successful file the loop adds factor × 200
                // to m_CurrentTotal, which is that file's full share: 0.375 × 200 = 75.
                label_CurrentFile.Text += "File " + m_FNumber + "/" + m_TempFileList.Count;
                label_CurrentFile.Text += ": \"" + file.filename.Substring(file.filename.LastIndexOf("\\") + 1) + "\" ";

                // Uploading the current file 
                res = m_Parent.startUpload(file.filename, file.fileCode);

                // Break in case of interruption or error
                if (!res) { break; }

                // Increment total progress
                m_CurrentTotal = (int)(m_CurrentTotal + (m_CurrentFactor * 200));

                // Increment ongoing file
                m_FNumber++;
            }

            // Stopping monitoring flag
            instalTimerFlag = false;

            // Successful upload
            if (res)
            {
                // m_CurrentTotal already includes the last file, so this call normally pushes the
                // total past 100, where it is clamped to a full bar. Next is enabled before the
                // wizard is asked to restart the target.
                updateStatus(false, 100);
                label_CurrentFile.Text += "\n   DONE!";
                m_Parent.enableNextButton(true);

                label_CurrentFile.Text += "\nTarget will be restarted";
                m_Parent.restartSystem();
            }
            else
            {
                m_Parent.enableCancelButton(true);
            }
        }
        #endregion

        #region Timer + Status

        // Updating status bars
        public void updateStatus(bool FileTransStat, int percent)
        {
            // Only values above 100 are clamped, and the total bar is clamped again below.
            if (percent > 100) { percent = 100; }
            int total;

            // File transfer
            if (FileTransStat)
            {
                // During transfer, the install bar is reset and the total adds percent × factor.
                // With factor 0.375 and m_CurrentTotal 0, a 40 % transfer gives 15.
                progressBar_Status.Value = percent;
                progressBar_StatusInit.Value = 0;

                // Total progress
                total = (int)(m_CurrentTotal + (percent * m_CurrentFactor));
                if (total > 100) { total = 100; }
                progressBar_Total.Value = total;
            }
            // Installation
            else
            {
                // The install phase counts from where a finished transfer left off, hence percent
                // + 100. With factor 0.375, an install at 100 gives 200 × 0.375 = 75, the same
                // amount the loop later adds to m_CurrentTotal.
                progressBar_Status.Value = 100;
                progressBar_StatusInit.Value = percent;

                // Total progress
                total = (int)(m_CurrentTotal + ((percent + 100) * m_CurrentFactor));
                if (total > 100) { total = 100; }
                progressBar_Total.Value = total;
            }
        }

        // Enable installation timer monitor
        public void instalTimerEnable()
        {
            // The counter is reset before the flag is set, so the first tick counts as 1.
            TimeCounter = 0;
            Install_Timer.Enabled = true;
            Install_Timer.Start();
            instalTimerFlag = true;
        }

        // Stop installation timer monitor
        public void instalTimerDisable()
        {
            // The flag is cleared first, so any tick that still arrives does nothing. The bars are
            // then shown with install complete.
            instalTimerFlag = false;
            Install_Timer.Enabled = false;
            updateStatus(false, 100);
            Install_Timer.Stop();
        }

        // Installation timer tick event
        private void Install_Timer_Tick(object sender, EventArgs e)
        {
            // The designer creates the timer already enabled, so ticks arrive before
            // instalTimerEnable is called. This flag turns those ticks into no-ops.
            if (instalTimerFlag)
            {
                int val;
                short time_out;

                // The timeout is counted in ticks and read again on every tick. With the 1000 ms
                // interval, each tick is about one second.
                time_out = m_Parent.getConstTimeOut();

                // Measuring time
                TimeCounter++;


                // Timeout crossed?
                if (TimeCounter > time_out)
                {
                    // Once the counter passes the timeout, monitoring ends and the bars show
                    // install complete.
                    instalTimerFlag = false;
                    instalTimerDisable();
                    updateStatus(false, 100);
                    return;
                }


                // Updating progress when it's still continuing
                val = (int)((TimeCounter * 100) / time_out);
                // Install percent is elapsed ticks over the timeout; for example, 15 ticks of a
                // 60-tick timeout gives 25.
                updateStatus(false, val);

                // Updating dialog
                m_Parent.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Lets code outside this control append text to the running file log shown in the label.
        /// </summary>
        public void CurrentFileLblAddtext(string myString)
        {
            this.label_CurrentFile.Text += myString;
        }

        private void ChangeLanguage()
        {
            label1.Text = Language.GetText("UPLOAD_STS_1", "Never disconnect the instrument from power supply during system software upload!");
            label2.Text = Language.GetText("UPLOAD_STS_2", "Battery icon must show at least 3/4 capacaty before starting the loading procedure.");

            label_startUpload.Text = Language.GetText("UPLOAD_STS_3", "Press \"Start upload\" to continue");
            button_StartUpload.Text = Language.GetText("UPLOAD_BTN_START", "Start Upload");
            label3.Text = Language.GetText("UPLOAD_STS_UPLOAD", "Upload:");
            label5.Text = Language.GetText("UPLOAD_STS_INITIALZE", "Initialization:");
            label4.Text = Language.GetText("UPLOAD_STS_TOTAL", "Total:");
        }

        /// <summary>
        /// Null becomes an empty string, and a name without Constants.fileVerSplitter is returned
        /// whole. Otherwise the third field after splitting on the splitter is used as the file
        /// name that gets joined to the directory.
        /// </summary>
        private String FWname(String filename)
        {
            if (filename == null) return "";

            if (!filename.Contains(Constants.fileVerSplitter.ToString())) // if there is no path in string
            {
                return filename; // return file only  
            }
            return filename.Split(Constants.fileVerSplitter)[2];    // returns firmware filename
        }

        #region Windows Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Designer
        // Elements
        private Label label1;
        private Label label2;
        private Label label_startUpload;
        private PictureBox pictureBox1;
        private Button button_StartUpload;
        private Label label_CurrentFile;
        private Label label3;
        private ProgressBar progressBar_Total;
        private Label label4;
        private Label label5;
        private ProgressBar progressBar_StatusInit;
        public ProgressBar progressBar_Status;
        public System.Windows.Forms.Timer Install_Timer;


        // Component
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_startUpload = new System.Windows.Forms.Label();
            this.button_StartUpload = new System.Windows.Forms.Button();
            this.progressBar_Status = new System.Windows.Forms.ProgressBar();
            this.label_CurrentFile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar_Total = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBar_StatusInit = new System.Windows.Forms.ProgressBar();
            this.Install_Timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(66, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 50);
            this.label1.TabIndex = 0;
            this.label1.Text = "Never disconnect the instrument from power supply during system software upload!";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 55);
            this.label2.TabIndex = 1;
            this.label2.Text = "Battery icon must show at least 3/4 capacaty before starting the loading procedur" +
    "e.";
            // 
            // label_startUpload
            // 
            this.label_startUpload.AutoSize = true;
            this.label_startUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_startUpload.Location = new System.Drawing.Point(14, 121);
            this.label_startUpload.Name = "label_startUpload";
            this.label_startUpload.Size = new System.Drawing.Size(227, 16);
            this.label_startUpload.TabIndex = 2;
            this.label_startUpload.Text = "Press \"Start upload\" to continue";
            // 
            // button_StartUpload
            // 
            this.button_StartUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_StartUpload.Location = new System.Drawing.Point(101, 140);
            this.button_StartUpload.Name = "button_StartUpload";
            this.button_StartUpload.Size = new System.Drawing.Size(108, 32);
            this.button_StartUpload.TabIndex = 4;
            this.button_StartUpload.Text = "StartUpload";
            this.button_StartUpload.UseVisualStyleBackColor = true;
            this.button_StartUpload.Click += new System.EventHandler(this.button_StartUpload_Click);
            // 
            // progressBar_Status
            // 
            this.progressBar_Status.Location = new System.Drawing.Point(91, 295);
            this.progressBar_Status.Name = "progressBar_Status";
            this.progressBar_Status.Size = new System.Drawing.Size(203, 14);
            this.progressBar_Status.Step = 1;
            this.progressBar_Status.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_Status.TabIndex = 5;
            // 
            // label_CurrentFile
            // 
            this.label_CurrentFile.Location = new System.Drawing.Point(17, 183);
            this.label_CurrentFile.Name = "label_CurrentFile";
            this.label_CurrentFile.Size = new System.Drawing.Size(277, 109);
            this.label_CurrentFile.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ConstructionDataManager.Properties.Resources.dialog_warning;
            this.pictureBox1.InitialImage = global::ConstructionDataManager.Properties.Resources.dialog_warning;
            this.pictureBox1.Location = new System.Drawing.Point(17, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 295);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Upload: ";
            // 
            // progressBar_Total
            // 
            this.progressBar_Total.Location = new System.Drawing.Point(91, 334);
            this.progressBar_Total.Name = "progressBar_Total";
            this.progressBar_Total.Size = new System.Drawing.Size(203, 14);
            this.progressBar_Total.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_Total.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 335);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Total:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 314);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Initialization: ";
            // 
            // progressBar_StatusInit
            // 
            this.progressBar_StatusInit.Location = new System.Drawing.Point(91, 314);
            this.progressBar_StatusInit.Name = "progressBar_StatusInit";
            this.progressBar_StatusInit.Size = new System.Drawing.Size(203, 14);
            this.progressBar_StatusInit.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_StatusInit.TabIndex = 12;
            // 
            // Install_Timer
            // 
            this.Install_Timer.Enabled = true;
            this.Install_Timer.Interval = 1000;
            this.Install_Timer.Tick += new System.EventHandler(this.Install_Timer_Tick);
            // 
            // UploadStatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar_StatusInit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBar_Total);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_CurrentFile);
            this.Controls.Add(this.progressBar_Status);
            this.Controls.Add(this.button_StartUpload);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_startUpload);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "UploadStatusPanel";
            this.Size = new System.Drawing.Size(310, 360);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
