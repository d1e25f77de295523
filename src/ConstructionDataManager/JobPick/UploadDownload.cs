/*
 * Drives a surveying instrument through the connection object held in communicationSettings.moGMI.
 * It opens the link and accepts it only when the instrument reports the expected name, exchanges
 * text commands through SendCommand, uploads firmware or key files block by block, and sends point
 * lines into a job. It also reads job lines and field reports back, deletes files and restarts the
 * instrument. DownloadJobData fills the static job arrays, which the job pick dialogs and the
 * transfer methods then read by JobNumber - 1. Most public operations follow the same order:
 * OpenGMIConnection, optionally DownloadJobData and a pick dialog, the commands, then
 * CloseGMIConnection in a finally block.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

using System.Text;

using ConstructionDataManager.Helper;
using ConstructionDataManager.SerialPorts;

namespace ConstructionDataManager.JobPick
{
	/// <summary>
	/// Static helper class: every member is static and the private constructor below blocks
	/// instances, so all state lives in the static fields and is shared by all callers.
	/// </summary>
	public class UploadDownload
	{
        /// <summary>
        /// Sets the length of jobNames, jobNumbers, fixPoints and measPoints, and the highest job
        /// slot UploadPoints will try. The arrays are sized from it once, when the type is
        /// initialised, so assigning a new value later leaves their length unchanged.
        /// </summary>
        internal static int MAXJOBS = 25;

        /// <summary>
        /// DeleteAllFiles passes these two values to FTR_Delete; UploadFile names the same enum
        /// values directly instead of using the constants.
        /// </summary>
        const PRIDALIN.Equipment.GeoCom.eFTR_DEVICETYPE ConstDeviceType = PRIDALIN.Equipment.GeoCom.eFTR_DEVICETYPE.FTR_DEVICE_SYSTEMMEMORY;
        const PRIDALIN.Equipment.GeoCom.eFTR_FILETYPE ConstFileType = PRIDALIN.Equipment.GeoCom.eFTR_FILETYPE.FTR_FILE_FIRMWARE;

        /// <summary>
        /// Result codes returned by the int overload of OpenGMIConnection; the bool overload turns
        /// them into true or a message box.
        /// </summary>
        const int OpenGMI_OK = 0;
        const int OpenGMI_NoConnection = 1;
        const int OpenGMI_WrongInstrument = 2;

		private UploadDownload()
		{
		}

        public static string SendCommand(string command, ConstructionDataManager.Settings.Communication communicationSettings)
        {
            string sRet = "";
            string sBCC = "";
            PRIDALIN.Equipment.GeoCom.InstrumentReturnCode iRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();

            switch (communicationSettings.Contype)
            {
                case(Constants.CONTYPE.SERIAL):
                case (Constants.CONTYPE.USB):
                    if (communicationSettings.moGMI.Common.IsConnected())
                    {
                        communicationSettings.moGMI.Common.COMSendCommand(command);
                        iRC = communicationSettings.moGMI.Common.COMReceiveResult(ref sRet);
                        if (iRC.OK())
                        {
                            if (sRet == null)
                            {
                                iRC = communicationSettings.moGMI.Common.COMReceiveResult(ref sRet);
                                if (sRet == null) sRet = "";
                            }
                            if (iRC.OK() && sRet.EndsWith("\r"))
                            {
                                iRC = communicationSettings.moGMI.Common.COMReceiveResult(ref sBCC);
                                sRet += sBCC;
                            }
                            else if (iRC.OK() && sRet.StartsWith("@"))
                            {
                                iRC = communicationSettings.moGMI.Common.COMReceiveResult(ref sBCC);
                                sRet = "@" + sBCC;
                            }
                        }
                        else
                            iRC = communicationSettings.moGMI.Common.COMReceiveResult(ref sBCC);
                    }
                    iRC.OK();
                    break;
                // Nothing is sent for Bluetooth; the method returns the initial empty string.
                case (Constants.CONTYPE.BLUETOOTH):
                    break;
            }

            return sRet;
        }

        /// <summary>
        /// Opens a connection, with wait message and error box, sends the request, closes again,
        /// and returns true only when the reply contains "R1P". A failed close returns false even
        /// after a good reply. When opening fails, the connection is still closed before returning.
        /// </summary>
        public static bool CheckConnection(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings)
        {

            if (!OpenGMIConnection(parentForm, communicationSettings, true))
            {
                CloseGMIConnection(communicationSettings);
                return false;
            }

            string sRet = SendCommand("%R1Q,5004:", communicationSettings);
            if (!CloseGMIConnection(communicationSettings)) return false;

            if (sRet.IndexOf("R1P") >= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true only when the instrument's reply contains "Builder". As a side result, it
        /// sets ReducedLanguageSet when the reply names one of Constants.ReducedLanguageSetDevices.
        /// The flag is cleared first, so it reads false on every early return.
        /// </summary>
        public static bool checkFwUploadEnable(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings, ref bool ReducedLanguageSet)
        {
            ReducedLanguageSet = false;
            if (!OpenGMIConnection(parentForm, communicationSettings, true))
            {
                return false;
            }

            string sRet = SendCommand("%R1Q,5004:", communicationSettings);
            if (!CloseGMIConnection(communicationSettings)) return false;

            if (sRet == null) return false;
            // A plain substring test against each listed device text; the first match sets the
            // flag and ends the search.
            foreach (string devType in Constants.ReducedLanguageSetDevices)
            {
                if (sRet.IndexOf(devType) >= 0)
                {
                    ReducedLanguageSet = true;
                    break;
                }
            }
            // The "not supported" box is shown only here, for a reply without that text.
            // Connection failures were already reported inside OpenGMIConnection.
            if (sRet.IndexOf("Builder") >= 0)
                return true;
            else
            {
                string sText = Language.GetText("E_NOT_SUPPORTED", "This instrument is not supported");
                string sTitle = Language.GetText("CON_TEST_STATUS", "Connection status");
                MessageBox.Show(sText, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Neither opens nor closes a connection; it sends the request over whatever link is
        /// already open. With no link, SendCommand returns "", which has no "R1P", so the result is
        /// false.
        /// </summary>
        public static bool CheckConnectionUSB(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings, string instName)
        {
            string sRet = SendCommand("%R1Q,5004:", communicationSettings);
            if (sRet.IndexOf("R1P") >= 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Same request as CheckConnectionUSB, but judged by checkRC, which also accepts a null
        /// reply (as false) and requires a ":" after the first character.
        /// </summary>
        public static bool CheckConnectionConnected(ConstructionDataManager.Settings.Communication communicationSettings)
        {
            string instType = SendCommand("%R1Q,5004:", communicationSettings);
            if (!checkRC(instType)) return false;
            else return true;
        }

        /// <summary>
        /// Copies a local file to the instrument's system memory in blocks, then installs it as a
        /// key file or sensor firmware. parentForm must be a FileUploadWizard, because progress and
        /// status text go through casts to that type. Each cast throws InvalidCastException for any
        /// other form. Returns false on any failed step; the file and the connection are closed in
        /// the finally block on every path.
        /// </summary>
        public static bool UploadFile(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings, string filename, UInt32 filecode)
        {
            int iProgress;
            PRIDALIN.Equipment.GeoCom.InstrumentReturnCode iRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
            bool retval;
            retval = OpenGMIConnection(parentForm, communicationSettings, true);
            if (!retval) return false;

            //Max block length is 450
            PRIDALIN.Equipment.GeoCom.FTR_BLOCK FileBlock = new PRIDALIN.Equipment.GeoCom.FTR_BLOCK();
            // The buffer is allocated once at the maximum block size and reused for every block;
            // FTR_BLOCK_len, not the array length, tells the library how many bytes are valid.
            FileBlock.FTR_BLOCK_val = new byte[PRIDALIN.Equipment.GeoCom.FTR_BLOCK.FTR_MAX_BLOCKSIZE];

            FileStream InstrumentFile = null;

            // Keeps only the text after the last backslash, or the whole string when there is none
            // (LastIndexOf gives -1, plus 1 is 0). For example, C:\fw\a.bin becomes a.bin, the
            // name used on the instrument for both the upload and the install.
            string sFilename = filename.Substring(filename.LastIndexOf("\\") + 1);
            int iBlock;

            try
            {
                InstrumentFile = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                // iBlock is the block count announced to FTRSetupUpload and the divisor for
                // progress; the send loop itself runs until the file is fully read, whatever this
                // count is.
                iBlock = Convert.ToInt32(communicationSettings.moGMI.Periph.Ceil(Convert.ToDouble(InstrumentFile.Length) / PRIDALIN.Equipment.GeoCom.FTR_BLOCK.FTR_MAX_BLOCKSIZE, 0));
                iRC = communicationSettings.moGMI.Periph.FTRSetupUpload(PRIDALIN.Equipment.GeoCom.eFTR_DEVICETYPE.FTR_DEVICE_SYSTEMMEMORY, PRIDALIN.Equipment.GeoCom.eFTR_FILETYPE.FTR_FILE_FIRMWARE, sFilename, iBlock);
                // A failed setup is reported to the user as lack of space, and the transfer is
                // aborted before returning.
                if (!iRC.OK())
                {
                    ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl("\nNot enough space on target");
                    iRC = communicationSettings.moGMI.Periph.FTRAbortUpload();
                    return false;
                }

                ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl(" upload");
                // Block numbers passed to FTRUpload start at 1 and rise by one per block sent.
                int iBlockCounter = 1;
                int iReadLength;
                // Each pass reads up to one full buffer. Only the last block can be shorter, and
                // its real length is stored in FTR_BLOCK_len, which must fit in a short.
                while (InstrumentFile.Length != InstrumentFile.Position)
                {
                    iReadLength = InstrumentFile.Read(FileBlock.FTR_BLOCK_val, 0, FileBlock.FTR_BLOCK_val.Length);
                    FileBlock.FTR_BLOCK_len = Convert.ToInt16(iReadLength);
                    iRC = communicationSettings.moGMI.Periph.FTRUpload(iBlockCounter, ref FileBlock);
                    if (!iRC.OK())
                    {
                        ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl(" Error");
                        iRC = communicationSettings.moGMI.Periph.FTRAbortUpload();
                        return false;
                    }
                    // Integer percentage of blocks sent: with iBlock 3 it shows 33, 66 and then
                    // 100.
                    iProgress = (iBlockCounter * 100) / iBlock;
                    ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).updateUploadStatus(true, iProgress);
                    iBlockCounter++;
                }
                // FTRAbortUpload is called after the last block as well as on the failure paths,
                // so the transfer session is ended before the install starts.
                iRC = communicationSettings.moGMI.Periph.FTRAbortUpload();
                ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl("ed");

                // The current timeout is saved and the wizard's value is applied only for the
                // install call. If COMGetTimeOut fails, the starting value 1 is what gets restored
                // on both the error and success paths below.
                short oldTimeOut = 1;
                short newTimeOut = ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).getConstTimeOut();
                iRC = communicationSettings.moGMI.Common.COMGetTimeOut(ref oldTimeOut);
                iRC = communicationSettings.moGMI.Common.COMSetTimeOut(newTimeOut);
                ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).StartInstallTimer();
                ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl(" install");
                PRIDALIN.Equipment.GeoCom.eLOD_OBJECT lodObject;
                // The key file code installs the file as a key file. Any other value installs it
                // as sensor firmware.
                if (filecode == Constants.fileTypeKey)
                    lodObject = PRIDALIN.Equipment.GeoCom.eLOD_OBJECT.LOD_OBJECT_KEYFILE;
                else
                    lodObject = PRIDALIN.Equipment.GeoCom.eLOD_OBJECT.LOD_OBJECT_SENSOR_FW;
                // Installs the file already sent, by its short name, as the object type chosen
                // above.
                iRC = communicationSettings.moGMI.Periph.LODUploadObject(lodObject, sFilename);

                // On failure, the instrument's error code is shown after " Error " in the wizard
                // label and the saved timeout is restored before returning.
                if (!iRC.OK())
                {
                    ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl(" Error ");
                    ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl(iRC.errCode.ToString());
                    communicationSettings.moGMI.Common.COMSetTimeOut(oldTimeOut);
                    return false;
                }

                iRC = communicationSettings.moGMI.Common.COMSetTimeOut(oldTimeOut);
                ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).AddToFileLbl("ed\n");
                ((ConstructionDataManager.FileUpload.FileUploadWizard)parentForm).StopInstallTimer();
                return true;
            }
            finally
            {
                // Runs on every exit, including the early returns and exceptions, so the file
                // handle and the connection are released; the close result is not passed to the
                // caller.
                if (InstrumentFile != null)
                    InstrumentFile.Close();
                retval = CloseGMIConnection(communicationSettings);
            }
        }

        /// <summary>
        /// Writes each character's code as lowercase hex with no padding or separator, so "A\n"
        /// becomes "41a". A code below 16 gives a single digit.
        /// </summary>
        private static string StringToHex(string Hexstring)
        {
            var sb = new StringBuilder();
            for (int iCount = 0; iCount < Hexstring.Length; iCount++)
            {
                sb.Append(Convert.ToInt32(Hexstring[iCount]).ToString("x"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when the text contains "R1P" anywhere and a ":" somewhere after index 0; null or a
        /// message starting with ":" and containing no later ":" gives false.
        /// </summary>
        static private bool checkRC(string msg)
        {
            if (msg == null) return false;
            if (msg.IndexOf("R1P") >= 0 && msg.IndexOf(":") > 0)
            {
                //Message received OK!
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Cuts data into runs of at most blockSize bytes. Each byte is appended as its decimal
        /// number, so the bytes 1 and 23 in one block give the string "123". Empty data still
        /// yields one empty string.
        /// </summary>
        static private List<string> getBlocks(byte[] data, int blockSize)
        {
            List<string> blocks = new List<string>();
            bool allBlocks = false;
            int blockcounter = 0;
            int byteControl = 0;
            string nextBlock = "";

            while (!allBlocks)
            {
                int i = 0;
                blockcounter++;
                nextBlock = "";
                for (; (i + byteControl) < data.Length && i < blockSize; i++)
                {
                    nextBlock += data[i + byteControl];
                }
                blocks.Add(nextBlock);

                byteControl = i + byteControl;
                if(byteControl >= data.Length)
                    allBlocks = true;
            }
            return blocks;
        }

        /// <summary>
        /// Cuts data into arrays of exactly blockSize bytes. The last array is zero-padded, so 5
        /// bytes with blockSize 2 give three arrays, the last holding one data byte and one zero.
        /// Empty data yields one all-zero array.
        /// </summary>
        static private List<byte[]> getByteBlocks(byte[] data, int blockSize)
        {
            List<byte[]> blocks = new List<byte[]>();
            bool allBlocks = false;
            int blockcounter = 0;
            int byteControl = 0;

            while (!allBlocks)
            {
                int i = 0;
                blockcounter++;
                byte[] nextBlock = null;
                nextBlock = new byte[blockSize];

                for (; (i + byteControl) < data.Length && i < blockSize; i++)
                {
                    nextBlock[i] += data[i + byteControl];
                }
                blocks.Add(nextBlock);

                byteControl = i + byteControl;
                if(byteControl >= data.Length)
                    allBlocks = true;
            }
            return blocks;
        }

        /// <summary>
        /// Sends point lines (linesGSI) into a coordinate job, either a new job named by
        /// jobPickData.NewJob or an existing one after confirmation. Two configuration values are
        /// read before the transfer and written back in the outer finally, and the timeout saved at
        /// the start is restored there too. Returns silently when opening, reading the job list or
        /// the dialog fails or is cancelled.
        /// </summary>
        public static void UploadPoints(  Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings,
                                            JobPickData jobPickData, ArrayList linesGSI)
        {
            bool success = false;
            string command = string.Empty;
            string resetcommand = string.Empty;

            short newTimeOut = 30;
            short oldTimeOut = 0;
            // Read before the connection is opened and restored in the outermost finally; the
            // early returns before the try leave the timeout unchanged, so they need no restore.
            communicationSettings.moGMI.Common.COMGetTimeOut(ref oldTimeOut);

            if (!OpenGMIConnection(parentForm, communicationSettings, true))
            {
                return;
            }

            // Fills the static job arrays that the pick dialog and the slot search below rely on.
            if (!DownloadJobData(parentForm, communicationSettings))
            {
                CloseGMIConnection(communicationSettings);
                return;
            }

            bool fixpoint = true;
            // The dialog receives jobPickData and the job arrays; the code after it reads NewJob
            // and JobNumber from jobPickData.
            JobPickForm jobPickForm = new JobPickForm(jobPickData, jobNames, jobNumbers, fixpoint);

            if (jobPickForm.ShowDialog(parentForm) == DialogResult.Cancel)
            {
                CloseGMIConnection(communicationSettings);
                return;
            }

            // Created before the try so both finally blocks can close it whichever way the
            // transfer ends.
            WaitMessageForm waitForm = new WaitMessageForm(Language.GetText("B_MNU_UPLOAD", "Upload to Instrument..."));
            try
            {

                parentForm.Refresh();
                waitForm.Show(parentForm);
                waitForm.BringToFront();

                System.Windows.Forms.Cursor wc;
                wc = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                    try
                    {
                        // check the number of the new job
                        if (jobPickData.NewJob.Length > 0)
                        {
                            int jobCounter = 0;
                            string result = string.Empty;
                            // DownloadJobData set every name to "" before reading, so this counts
                            // the filled names before the first empty one. With 3 jobs listed it
                            // stops at 3; with all 25 filled it reaches MAXJOBS and reports that
                            // no job can be created.
                            while (jobNames[jobCounter] != "")
                            {
                                jobCounter++;
                                if (jobCounter >= MAXJOBS)
                                {
                                    string caption = Language.GetText("E_ERROR", "Error");
                                    string errorText = Language.GetText("E_CANT_CREATE_JOB", "Can't create a new job on the instrument!\nPlease delete jobs on the instrument and repeat!");
                                    MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    success = false;
                                    return;
                                }
                            }

                            // Tries job numbers starting one past the filled count and moves on
                            // while the reply is "@E174" or "@W127". With 3 filled it tries 4, 5
                            // and so on up to 24. Only when 24 are filled does the single try go
                            // to 25.
                            do
                            {
                                jobCounter++;
                                if (jobCounter > MAXJOBS)
                                {
                                    string caption = Language.GetText("E_ERROR", "Error");
                                    string errorText = Language.GetText("E_CANT_CREATE_JOB", "Can't create a new job on the instrument!\nPlease delete jobs on the instrument and repeat!");
                                    MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    success = false;
                                    return;
                                }
                                newTimeOut = 10;
                                communicationSettings.moGMI.Common.COMSetTimeOut(newTimeOut);
                                result = SendCommand("JOB/SET/" + jobPickData.NewJob + "/" + jobCounter.ToString(), communicationSettings);
                            } while ((result == "@E174" || result == "@W127") && jobCounter < MAXJOBS - 1);

                            // The last try still got one of the two refusal codes, so the job
                            // could not be created; success stays false and the finally blocks
                            // skip the configuration restore.
                            if (result == "@E174" || result == "@W127")
                            {
                                waitForm.Close();
                                string caption = Language.GetText("E_MEM_FULL", "Memory full");
                                string errorText = Language.GetText("E_CANT_CREATE_JOB", "Can't create a new job on the instrument!\nPlease delete jobs on the instrument and repeat!");
                                MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                success = false;
                                return;
                            }

                            // A reply without "@" is split on commas and its second field becomes
                            // the job number; a reply "X,7" sets 7. Any other "@" reply keeps the
                            // counter that was tried.
                            if (!result.Contains("@"))
                            {
                                string[] newJobNumber = result.Split(jobDelimiter, 4);
                                jobCounter = Convert.ToInt32(newJobNumber[1]);
                            }
                            jobPickData.JobNumber = jobCounter;
                        }
                        else
                        {
                            // An empty NewJob means an existing job was picked. Its coordinates
                            // will be replaced, so the user must confirm, and No is the default
                            // button.
                            string caption = Language.GetText("E_OVERWRITE_JOB", "Overwrite Job");
                            string text = Language.GetText("E_DELETE_FIXPOINTS", "Be carefull. All coordinates on the fixpoint job will be deleted!\nDo you really want to do this?");
                            DialogResult result = MessageBox.Show(parentForm, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                success = false;
                                return;
                            }
                        }
                        // The reply text from index 5 on is kept as the current value, to be sent
                        // back later. A reply shorter than 5 characters throws here and ends in
                        // the catch below. success becomes true only after both values were
                        // captured.
                        string answer = SendCommand("CONF/135", communicationSettings);
                        command = "SET/135/" + answer.Substring(5);

                        answer = SendCommand("CONF/137", communicationSettings);

                        resetcommand = "SET/137/" + answer.Substring(5);
                        success = true;

                        // The value saved as resetcommand is overridden to 1 for the transfer and
                        // written back in the outer finally.
                        SendCommand("SET/137/1", communicationSettings);

                        //read instrument type
                        string inst = SendCommand("GET//WI13", communicationSettings);
                        // Returning here still runs both finally blocks, and because success is
                        // already true, the saved configuration is restored.
                        if (inst.StartsWith("@")) return;

                        //read serial no
                        string serialNoStr = SendCommand("GET//WI590", communicationSettings).Substring(18);
                        int serialNoInt = Convert.ToInt32(serialNoStr);

                        // Chooses the value for setting 135: 8 when the type text contains the
                        // name in either spelling and the serial number is at least 30000,
                        // otherwise 1.
                        if ((inst.Contains("Builder") || inst.Contains("BUILDER")) && serialNoInt >= 30000)
                        {
                            SendCommand("SET/135/8", communicationSettings);
                        }
                        else
                        {
                            SendCommand("SET/135/1", communicationSettings);
                        }

                        //FORM/SET/0 deactivate special formats
                        SendCommand("FORM/SET/0", communicationSettings);

                        short to = 0;
                        communicationSettings.moGMI.Common.COMGetTimeOut(ref to);
                        newTimeOut = 30;
                        communicationSettings.moGMI.Common.COMSetTimeOut(newTimeOut);
                        // Opens coordinate upload into the chosen job with a 30 second timeout; a
                        // null reply gets exactly one retry.
                        string newJoB = SendCommand("JOB/SND/COORD/" + jobPickData.JobNumber.ToString(), communicationSettings);

                        waitForm.Refresh();
                        if (newJoB == null)
                            newJoB = SendCommand("JOB/SND/COORD/" + jobPickData.JobNumber.ToString(), communicationSettings);
                        int linesTotal = linesGSI.Count;
                        int currentCount = 0;
                        int percent = 0;
                        string sResult = "";
                        //Write jobs
                        foreach (string line in linesGSI)
                        {
                            currentCount++;
                            if (linesTotal > 0)
                                percent = (currentCount * 100) / linesTotal;
                            else
                                percent = 100;
                            waitForm.Show(parentForm, Language.GetText("B_MNU_UPLOAD", "Upload to Instrument...") + " " + percent.ToString() + "%");
                            waitForm.BringToFront();
                            sResult = SendCommand(line, communicationSettings);
                            if ((sResult == null) || (sResult.StartsWith("@")) || (sResult == "\x1A"))
                            {
                                currentCount--;
                                if (sResult != null && sResult.Contains("@E174"))
                                {
                                    string caption = Language.GetText("E_MEM_FULL", "Memory full");
                                    string errorText = currentCount.ToString() + " points are sent";
                                    MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    string caption = Language.GetText("E_SYSTEMERROR", "Systemerror");
                                    string errorText = Language.GetText("E_REPORTED_ERROR", "Instrument reported an Error. Please retry!");
                                    MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                break;
                            }
                        } // foreach

                        // close ascii upload format
                        SendCommand("\x1A", communicationSettings);
                        SendCommand("c", communicationSettings);  // back to main menu

                    }
                    catch
                    {
                        waitForm.Close();
                        SendCommand("c", communicationSettings);  // back to main menu
                        string caption = Language.GetText("E_ERROR", "Error");
                        string errorText = Language.GetText("E_REPORTED_ERROR", "Instrument reported an Error.\nPlease retry!");
                        MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cursor and wait form are restored here on every exit from the inner block,
                    // including the early returns above.
                    System.Windows.Forms.Cursor.Current = wc;
                    waitForm.Close();
                }
            }
            finally
            {
                // Always leaves the current screen first so the SET commands that follow are
                // accepted, then restores the configuration only when both values were read, then
                // the timeout, then closes the connection.
                SendCommand("c", communicationSettings);  // back to main menu
                if (success)
                {
                    SendCommand(command, communicationSettings);
                    SendCommand(resetcommand, communicationSettings);
                }
                communicationSettings.moGMI.Common.COMSetTimeOut(oldTimeOut);
                CloseGMIConnection(communicationSettings);
            }
        }

        /// <summary>
        /// Reads all lines of one job from the instrument, coordinates when jobPickData.FixPoint is
        /// set and observations otherwise. Returns them in order as strings. The list is empty when
        /// opening, the job read or the dialog fails or is cancelled, and it is cleared after any
        /// exception during the transfer.
        /// </summary>
        public static ArrayList DownloadPoints(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings, JobPickData jobPickData)
        {
            ArrayList lineList = new ArrayList();
            string command = string.Empty;
            string resetcommand = string.Empty;

            if (!OpenGMIConnection(parentForm, communicationSettings, true))
            {
                return lineList;
            }

            if (!DownloadJobData(parentForm, communicationSettings))
            {
                CloseGMIConnection(communicationSettings);
                return lineList;
            }

            string caption = Language.GetText("B_MNU_DOWNLOAD", "Download from Instrument");
            WaitMessageForm waitForm = new WaitMessageForm(caption);

            JobPickDnlForm jobPickForm = new JobPickDnlForm(jobPickData, jobNames, jobNumbers, fixPoints, measPoints);
            if (jobPickForm.ShowDialog(parentForm) == DialogResult.Cancel)
            {
                CloseGMIConnection(communicationSettings);
                return lineList;
            }

            try
            {
                //Show the waitForm

                waitForm.Show(parentForm);
                parentForm.Refresh();

                System.Windows.Forms.Cursor wc;
                wc = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                    try
                    {
                        // Same capture as in UploadPoints. command is assigned only if the first
                        // Substring succeeds and resetcommand only if the second one does, which
                        // is what the finally block tests.
                        string answer = SendCommand("CONF/135", communicationSettings);
                        command = "SET/135/" + answer.Substring(5);
                        answer = SendCommand("CONF/137", communicationSettings);
                        resetcommand = "SET/137/" + answer.Substring(5);

                        SendCommand("SET/137/1", communicationSettings);

                        //read instrument type
                        string inst = SendCommand("GET//WI13", communicationSettings);
                        // Returns the still-empty list; the finally blocks close the wait form and
                        // connection and restore the configuration.
                        if (inst.StartsWith("@")) return lineList;
                        //read serial no
                        string serialNoStr = SendCommand("GET//WI590", communicationSettings).Substring(18);
                        int serialNoInt = Convert.ToInt32(serialNoStr);

                        if ((inst.Contains("Builder") || inst.Contains("BUILDER")) && serialNoInt >= 30000)
                        {
                            SendCommand("SET/135/8", communicationSettings);
                        }
                        else
                        {
                            SendCommand("SET/135/1", communicationSettings);
                        }

                        //FORM/SET/0 deactivate special formats
                        SendCommand("FORM/SET/0", communicationSettings);

                        if (jobPickData.FixPoint)
                            SendCommand("JOB/RCV/COORD/" + jobPickData.JobNumber.ToString(), communicationSettings);
                        else
                            SendCommand("JOB/RCV/OBSERV/" + jobPickData.JobNumber.ToString(), communicationSettings);

                        //Read all Coordinates
                        int nrPts = 0;
                        int readCount = 0;
                        int percent = 0;

                        // The expected count comes from the arrays filled by DownloadJobData,
                        // indexed by the 1-based job number minus one, and is used only for the
                        // progress figure: with 40 expected, the 10th line shows 25%.
                        if (jobPickData.FixPoint)
                            nrPts = fixPoints[jobPickData.JobNumber - 1];
                        else
                            nrPts = measPoints[jobPickData.JobNumber - 1];

                        // Each "?" asks for the next line. 0x1A ends the loop normally. A line
                        // starting with "@" ends it without being added, and a null reply ends it
                        // after the last good line.
                        string actLine = SendCommand("?", communicationSettings);
                        while (actLine != "\x1A")
                        {
                            readCount++;
                            if (nrPts > 0)
                                percent = (readCount * 100) / nrPts;
                            else
                                percent = 100;

                            waitForm.Show(parentForm, Language.GetText("B_MNU_DOWNLOAD", "Download from Instrument") + " " + percent.ToString() + "%");
                            waitForm.BringToFront();

                            if (actLine.StartsWith("@"))
                                break;
                            lineList.Add(actLine);
                            actLine = SendCommand("?", communicationSettings);
                            if (actLine == null)
                                break;
                        }
                        SendCommand("c", communicationSettings);  // back to main menu
                    }
                    catch
                    {
                        if (lineList != null)
                            lineList.Clear();
                        SendCommand("c", communicationSettings);  // back to main menu
                        waitForm.Close();
                        string caption1 = Language.GetText("E_ERROR", "Error");
                        string errorText = Language.GetText("E_REPORTED_ERROR", "Instrument reported an Error.\nPlease retry!");
                        MessageBox.Show(parentForm, errorText, caption1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = wc;
                    waitForm.Close();
                }
                // Returned from inside the try, so both finally blocks run before the caller gets
                // the list.
                return lineList;
            }
            finally
            {
                // As in UploadPoints, "c" is sent first so the SET commands reach the main menu,
                // and the saved values are sent back only after both were read.
                SendCommand("c", communicationSettings);  // back to main menu
                // Non-empty only when both configuration values were captured, so the restore
                // never sends a half-built command.
                if (resetcommand.Length > 0)
                {
                    SendCommand(command, communicationSettings);
                    SendCommand(resetcommand, communicationSettings);
                }
                CloseGMIConnection(communicationSettings);
            }
        }

        /// <summary>
        /// Format slot that DownloadFieldreport erases, refills with the format file and selects
        /// before reading the report.
        /// </summary>
        static int slotFieldreport = 5;
        /// <summary>
        /// Produces a field report for one job. The instrument formats the job's observations using
        /// a format file uploaded into slot slotFieldreport. The output is collected in memory,
        /// saved where the user chooses and, for text reports, opened in Notepad. dxf skips the
        /// report type dialog and uses the DXF format; every early exit closes the connection.
        /// </summary>
        public static void DownloadFieldreport(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings, bool dxf)
        {
            FieldreportType rt;
            JobPickData jobData = new JobPickData();
            string localname = string.Empty;
            string remotename = string.Empty;
            string result = string.Empty;

            if (!OpenGMIConnection(parentForm, communicationSettings, true))
            {
                return;
            }

            if (!dxf)
            {
                FieldreportTypeForm frtf = new FieldreportTypeForm();
                if (frtf.ShowDialog() != DialogResult.OK)
                {
                    CloseGMIConnection(communicationSettings);
                    return;
                }
                rt = frtf.ReportType;
                parentForm.Refresh();
            }
            else
            {
                rt = FieldreportType.FR_DXF;
            }

            if (!DownloadJobData(parentForm, communicationSettings))
            {
                CloseGMIConnection(communicationSettings);
                return;
            }
            // The job pick dialog is opened with fixpoint false, with its own JobPickData whose
            // JobNumber then selects the job.
            bool fixpoint = false;
            JobPickForm jobPickForm = new JobPickForm(jobData, jobNames, jobNumbers, fixpoint);
            if (jobPickForm.ShowDialog(parentForm) == DialogResult.Cancel)
            {
                CloseGMIConnection(communicationSettings);
                return;
            }

            parentForm.Refresh();

            //raw data file name
            switch (rt)
            {
                case (FieldreportType.FR_SHORT):
                    localname = "Fieldreportshort.frt";
                    break;

                case (FieldreportType.FR_LONG):
                    localname = "Fieldreportlong.frt";
                    break;

                case (FieldreportType.FR_DXF):
                    localname = "dxf.frt";
                    break;
            }

            // Sends the chosen format file into the report slot; a missing file or failure ends
            // the method after closing the connection.
            if (!UploadFormatfile(parentForm, localname, slotFieldreport, communicationSettings))
            {
                CloseGMIConnection(communicationSettings);
                return;
            }

            const string dlWaitMsg = "Downloading Fieldreport";
            string caption = Language.GetText("WAITMSG_DOWNLOAD_FIELDREPORT", dlWaitMsg);
            WaitMessageForm waitForm = new WaitMessageForm();

            try
            {
                //Show the waitForm
                DateTime dt = System.DateTime.Now;
                // Suggested file name: the job's name, then the date as year, two-digit month and
                // day, then the time as two-digit hours, minutes and seconds, separated by dashes,
                // with .dxf or .txt appended below.
                remotename = jobNames[jobData.JobNumber - 1] + "-" + dt.Year.ToString() + dt.Month.ToString("D2") + dt.Day.ToString("D2") + "-" + dt.Hour.ToString("D2") + dt.Minute.ToString("D2") + dt.Second.ToString("D2");
                if (dxf)
                    remotename += ".dxf";
                else
                    remotename += ".txt";

                waitForm.Show(parentForm);
                parentForm.Refresh();

                System.Windows.Forms.Cursor wc;
                wc = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


                // The report is buffered in memory so nothing is written to disk until the user
                // picks a file; cancelling the save dialog discards it.
                MemoryStream ms = new MemoryStream();

                StreamWriter sw = new StreamWriter(ms);

                try
                {
                    // select format
                    result = SendCommand("FORM/SET/" + slotFieldreport.ToString(), communicationSettings);
                    if (result == null)
                        communicationSettings.moGMI.Common.COMReceiveResult(ref result);

                    // open data request mode
                    result = SendCommand("JOB/RCV/OBSERV/" + jobData.JobNumber.ToString(), communicationSettings);
                    if (result == null)
                        communicationSettings.moGMI.Common.COMReceiveResult(ref result);

                    // read line by line
                    do
                    {
                        result = SendCommand("?", communicationSettings);
                        if (result == null || result.StartsWith("@") || result.StartsWith("?"))
                        {
                            string caption1 = Language.GetText("E_ERROR", "Error");
                            string errorText = Language.GetText("E_REPORTED_ERROR", "Instrument reported an Error.\nPlease retry!");
                            MessageBox.Show(parentForm, errorText, caption1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The 0x1A character marks the end of the report: any text before it is
                        // written and the loop ends.
                        int i = result.IndexOf('\x1A');
                        if (i != -1)
                        {
                            result = result.Remove(i);
                            if (result.Length > 0)
                                sw.Write(result);
                            break;
                        }
                        // 0x16 characters, with any line break right before them, are removed; a
                        // reply that becomes empty asks for the next reply, since continue goes to
                        // the always-true loop test.
                        i = result.IndexOf('\x16');
                        if (i != -1)
                        {
                            result = result.Replace("\r\n\x16", "");
                            result = result.Replace("\x16", "");
                            if (result == string.Empty)
                                continue;
                        }
                        // Each piece up to a "\n" is written as its own line without that
                        // character, so a reply "a\nb" writes "a" here and "b" in the next
                        // statement.
                        while (result.Contains("\n"))
                        {
                            i = result.IndexOf("\n") + 1;
                            string thisLine = result.Substring(0, i);
                            result = result.Remove(0, i);
                            thisLine = thisLine.Replace("\n", "");
                            if (thisLine != null)
                                sw.WriteLine(thisLine);
                        }
                        // Whatever follows the last "\n" becomes a line of its own, so every reply
                        // ends with a line break in the buffer.
                        sw.WriteLine(result);
                    } while (true);
                    // The StreamWriter buffers text, so it must be flushed before the MemoryStream
                    // is copied to the file.
                    sw.Flush();
                    SendCommand("c", communicationSettings);  // back to main menu

                    // pop up file save dialog
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    // The report type decides the file filter: both text report types share the
                    // tab-separated text filter, DXF gets its own, and any other value gets no
                    // filter.
                    switch (rt)
                    {
                        case (FieldreportType.FR_SHORT):
                        case (FieldreportType.FR_LONG):
                            {
                                string desc = Language.GetText("FH_TXT_DESC", "Text files (Tabstop-separated)");
                                saveFileDialog.Filter = desc +" (*.txt)|*.txt";
                                saveFileDialog.FilterIndex = 1 ;
                                break;
                            }
                        case (FieldreportType.FR_DXF):
                            {
                                string desc = Language.GetText("FH_DXF_DESC", "DXF files");
                                saveFileDialog.Filter = desc+" (*.dxf)|*.dxf";
                                saveFileDialog.FilterIndex = 1 ;
                                break;
                            }
                        default:
                            {
                                saveFileDialog.Filter = string.Empty;
                                saveFileDialog.FilterIndex = 1 ;
                                break;
                            }
                    }

                    saveFileDialog.RestoreDirectory = true ;
                    saveFileDialog.FileName = remotename ?? "";

                    if (saveFileDialog.ShowDialog(parentForm) != DialogResult.OK)
                    {
                        return;
                    }

                    // OpenFile creates the chosen file, or replaces an existing one, and returns a
                    // writable stream.
                    FileStream tw = (FileStream)saveFileDialog.OpenFile();

                    try
                    {
                        // WriteTo copies the whole buffer regardless of its current position.
                        ms.WriteTo(tw);

                    }
                    catch (Exception appEx)
                    {

                        string errtext = Language.GetText("E_ERR_WRITE_FILE", "Error while saving to file");
                        MessageBox.Show(parentForm, appEx.ToString(), errtext, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }
                    finally
                    {
                        // The file and the buffer are closed whether or not the copy threw.
                        tw.Flush();
                        tw.Close();
                        ms.Close();
                    }

                        // run notepad
                    if (!dxf)
                    {
                        Process notepad = new System.Diagnostics.Process();
                        notepad.StartInfo.FileName = "notepad.exe";
                        notepad.StartInfo.Arguments = saveFileDialog.FileName;
                        notepad.Start();
                    }
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = wc;
                    waitForm.Close();
                }
            }
            finally
            {
                CloseGMIConnection(communicationSettings);
            }
        }

        /// <summary>
        /// Shared job table filled by DownloadJobData in the order the instrument lists jobs; index
        /// 0 is the first listed job and callers use the 1-based JobNumber minus one. Before each
        /// read only jobNames is reset, and the other three keep earlier values beyond the current
        /// count.
        /// </summary>
        static int[] jobNumbers = new int[MAXJOBS];
        static string[] jobNames = new string[MAXJOBS];

        /// <summary>
        /// Splitting is limited to 4 parts, so a fourth field keeps any further commas.
        /// </summary>
        static char[] jobDelimiter = { ',' };

        static int[] fixPoints = new int[MAXJOBS];
        static int[] measPoints = new int[MAXJOBS];

        /// <summary>
        /// Reads the instrument's job list into the static arrays under a 20 second timeout. It
        /// returns false after showing an error when a reply is null, starts with "@" or "?", or
        /// cannot be parsed. The finally block always sends "c", closes the wait form and restores
        /// the previous timeout.
        /// </summary>
        static private bool DownloadJobData(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings)
        {
            const string waitMsg = "Read all jobs...";
            WaitMessageForm waitForm = new WaitMessageForm(Language.GetText("WAITMSG_READ_ALL_JOBS", waitMsg));
            short oldTimeOut = 0;

            try
            {
                // show infomessage
                waitForm.Show(parentForm);

                // with this reset all job data will be set to ""
                for (int i = 0; i < MAXJOBS; i++)
                    jobNames[i] = string.Empty;

                //change timeout because of the long time of reading fixpoints
                communicationSettings.moGMI.Common.COMGetTimeOut(ref oldTimeOut);
                const short newTimeOut = 20;
                communicationSettings.moGMI.Common.COMSetTimeOut(newTimeOut);

                //read information for the job selection
                string result;
                // The first line comes from the list command and each further one from "?", until
                // the instrument answers with the 0x1A character.
                result = SendCommand("JOB/CONF/LIST", communicationSettings);
                int count = 0;
                while (result != "\x1A")
                {
                    waitForm.MessageText = waitForm.MessageText + ".";
                    waitForm.Refresh();
                    //Error-Messages
                    if (result == null || result.StartsWith("@") || result.StartsWith("?"))
                    {
                        result = SendCommand("c", communicationSettings);
                        waitForm.Close();
                        string caption = Language.GetText("E_ERROR", "Error");
                        string errorText = Language.GetText("E_REPORTED_ERROR", "Instrument reported an Error.\nPlease retry!");
                        MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // split answer
                    string[] jobFields = result.Split(jobDelimiter, 4);
                    try
                    {
                        {
                            // Only the first MAXJOBS entries are stored, but count keeps rising so
                            // an overlong list can be detected after the loop.
                            if (count < MAXJOBS)
                            {
                                jobNames[count] = jobFields[0];
                                jobNumbers[count] = Convert.ToInt32(jobFields[1]);
                                fixPoints[count] = Convert.ToInt32(jobFields[2]);
                                measPoints[count] = Convert.ToInt32(jobFields[3]);
                            }
                            count++;
                        }
                    }
                    catch
                    {
                        waitForm.Close();
                        result = SendCommand("c", communicationSettings);
                        string caption = Language.GetText("E_ERROR", "Error");
                        string errorText = Language.GetText("E_REPORTED_ERROR", "Instrument reported an Error.\nPlease retry!");
                        MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    result = SendCommand("?", communicationSettings);

                }

                // More than MAXJOBS jobs only produces a warning; the method still returns true
                // with the first 25 entries stored.
                if (count > MAXJOBS)
                {
                    string caption = Language.GetText("E_ERROR", "Error");
                    string errorText = Language.GetText("E_TOO_MANY_JOBS_1", "Too many jobs on the Builder!");
                    errorText += "\n" + Language.GetText("E_TOO_MANY_JOBS_2", "Please delete jobs!");
                    MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                SendCommand("c", communicationSettings);
                waitForm.Close();
                parentForm.Refresh();

                // set old timeout value back
                communicationSettings.moGMI.Common.COMSetTimeOut(oldTimeOut);
            }

            return true;
        }

        /// <summary>
        /// Writes a local text file line by line into format slot slot on the instrument. It first
        /// resets the text format, erases the slot and opens the slot for sending under a 20 second
        /// timeout, then restores the previous timeout for the line transfer. Returns false only
        /// when the file is missing; once the sequence runs it returns true, even when the line
        /// loop stopped early on a reply.
        /// </summary>
        static private bool UploadFormatfile(Form parentForm, string formatfile, int slot, ConstructionDataManager.Settings.Communication communicationSettings)
        {
            if (!File.Exists(formatfile))
            {
                string caption = Language.GetText("E_ERROR", "Error");
                string errorText = Language.GetText("E_ERR_EXISTS_FILE", "File does not exist:") + " " + formatfile;
                MessageBox.Show(parentForm, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            const string formatWaitMsg = "Uploading Formatfile";
            string caption1 = Language.GetText("WAITMSG_UPLOAD_FORMATFILE", formatWaitMsg);
            WaitMessageForm waitForm = new WaitMessageForm(caption1 + " " + formatfile);
            waitForm.Show(parentForm);

            try
            {
                //change the timeout values
                short oldTimeOut = 0;
                communicationSettings.moGMI.Common.COMGetTimeOut(ref oldTimeOut);
                const short newTimeOut = 20;
                communicationSettings.moGMI.Common.COMSetTimeOut(newTimeOut);

                // reset ascii upload format
                string result;
                result = SendCommand("FORM/SET/0", communicationSettings);
                if (result == null)
                    communicationSettings.moGMI.Common.COMReceiveResult(ref result);

                // erase slot
                string confResult = "";
                confResult = SendCommand("FORM/ERASE/" + slot.ToString(), communicationSettings);
                if (confResult == null)
                    communicationSettings.moGMI.Common.COMReceiveResult(ref confResult);

                // open ascii upload format
                string s_rc = SendCommand("FORM/SND/" + slot.ToString(), communicationSettings);
                if (s_rc == null)
                    communicationSettings.moGMI.Common.COMReceiveResult(ref s_rc);

                // reset timeout
                communicationSettings.moGMI.Common.COMSetTimeOut(oldTimeOut);

                // line by line
                using (System.IO.StreamReader file = new System.IO.StreamReader(formatfile))
                {
                    string line;
                    string ret = "";
                    int write_len = 0;

                    // Each line is sent raw with "\r\n" appended and its reply read, once more if
                    // null. A null, "@" or 0x1A reply stops the transfer, and the closing commands
                    // below are still sent.
                    while ((line = file.ReadLine()) != null)
                    {
                        line = line + "\r\n";
                        communicationSettings.moGMI.Common.COMIOWrite(line, line.Length, ref write_len);
                        communicationSettings.moGMI.Common.COMReceiveResult(ref ret);
                        if (ret == null)
                            communicationSettings.moGMI.Common.COMReceiveResult(ref ret);
                        if (ret == null || ret.StartsWith("@") || ret == "\x1A")
                            break;
                    }
                }


                // close ascii upload format

                string exit1 = SendCommand("\x1A", communicationSettings);
                if (exit1 == null)
                    communicationSettings.moGMI.Common.COMReceiveResult(ref exit1);

                string exit2 = SendCommand("c", communicationSettings);  // back to main menu
                if (exit2 == null)
                    communicationSettings.moGMI.Common.COMReceiveResult(ref exit2);

                return true;

            }
            finally
            {
                waitForm.Close();
                parentForm.Refresh();
            }
        }

		/// <summary>
		/// Opens a serial port directly, not through moGMI, with the port number, baud rate,
		/// parity, data bits and stop bits from the settings and no flow control. The \\.\COMn
		/// device path form also accepts port numbers above 9. Returns true when the port opens;
		/// otherwise shows the error details and returns false. The wait form is closed on every
		/// path.
		/// </summary>
		static private bool OpenSerialCommunication(Form parent, ConstructionDataManager.Settings.Communication communicationSettings)
		{
			const string copenMsg = "Open COM";
			string caption = copenMsg+communicationSettings.PortNumber+": ...";
			WaitMessageForm waitForm = new WaitMessageForm(caption);

			try
			{
				waitForm.Show(parent);

				SerialCommunication.Current.Open("\\\\.\\COM"+communicationSettings.PortNumber.ToString(), communicationSettings.BaudrateValue, FlowControl.None,
												 communicationSettings.Parity, communicationSettings.DatabitsValue,
												 communicationSettings.Stopbits, new SerialStreamTimeouts(20, 0, 0, 0, 0));
				return true;
			}
			catch (SerialStreamOpenException ex)
			{
				waitForm.Close();
				parent.Refresh();
				string prtname   = "COM"+communicationSettings.PortNumber+": ";
				string text1     = Language.GetText("E_COMM_ERROR", "Communication Error!");
				caption = text1 + " " +prtname;
				string sentence1 = Language.GetText("E_COMM_PLEASE_CHECK", "Please check communication parameters");
				string syserr   = Language.GetText("E_SYSTEMERROR", "Systemerror");
				string errorText = ex.Message + "\r\n" + syserr + " " + ex.LastError + "\r\n" +
					ex.LastErrorAsString + "\r\n" + sentence1;
				MessageBox.Show(parent, errorText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (Exception e)
			{
				waitForm.Close();
				parent.Refresh();
				caption = Language.GetText("E_COMM_ERROR", "Communication Error!");
				MessageBox.Show(parent, e.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				waitForm.Close();
				parent.Refresh();
			}
		}

        /// <summary>
        /// Shows a wait form while CheckConnectionConnected probes the already-open link; on
        /// failure it shows the cable and settings message and returns false.
        /// </summary>
        static private bool ClearCheckDevice(Form parentForm, ConstructionDataManager.Settings.Communication communicationSettings)
        {
            string caption = Language.GetText("CON_TRY_CONNECT", "Connecting…");
            WaitMessageForm waitForm = new WaitMessageForm(caption);
            waitForm.Show(parentForm);
            if (!CheckConnectionConnected(communicationSettings))
            {
                {
                    waitForm.Close();
                    parentForm.Refresh();
                    string caption1 = Language.GetText("E_ERROR", "Error");
                    string errorText = Language.GetText("E_UNABLE_TO_CONNECT", "Unable to connect to the instrument.\nPlease check cables and settings.");
                    MessageBox.Show(parentForm, errorText, caption1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            waitForm.Close();
            parentForm.Refresh();
            return true;
        }

        //Open Connection without Messages
        public static int OpenGMIConnection(ConstructionDataManager.Settings.Communication communicationSettings)
        {
            // Any existing connection is closed first so the link is always started fresh; if that
            // close fails, the method gives up with OpenGMI_NoConnection.
            PRIDALIN.Equipment.GeoCom.InstrumentReturnCode iRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
            if (communicationSettings.moGMI.Common.IsConnected())
            {
                iRC = communicationSettings.moGMI.Common.CloseConnection();
                if (!iRC.OK())
                    return OpenGMI_NoConnection;
            }
            switch (communicationSettings.Contype)
            {
                case (Constants.CONTYPE.SERIAL):
                    PRIDALIN.Equipment.GeoCom.COM_PORT port = PRIDALIN.Equipment.GeoCom.COM_PORT.COM_1;
                    PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE baudRate = PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_38400;

                    // Port numbers above 24 are rejected before anything is started.
                    if (communicationSettings.PortNumber > 24)
                        return OpenGMI_NoConnection;

                    // importCOMSettings receives the default COM_1 and 38400 baud by reference and
                    // may replace them from the settings before the subsystem is started.
                    communicationSettings.importCOMSettings(ref port, ref baudRate, communicationSettings);

                    iRC = communicationSettings.moGMI.Common.StartSubSystem(port, baudRate, 1);
                    break;

                case (Constants.CONTYPE.USB):
                    ConstructionDataManager.GeoComWrapper.USBWrapper rapiContainer = new ConstructionDataManager.GeoComWrapper.USBWrapper();
                    // The structure's size field is set from Marshal.SizeOf before the structure
                    // is passed to RapiCheck.
                    rapiContainer.ri.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(rapiContainer.ri);
                    rapiContainer.RapiCheck(ref rapiContainer.ri);
                    ManualResetEvent mResetEvent = new ManualResetEvent(false);
                    // The event wraps the init handle returned in the structure, so WaitOne below
                    // waits on that handle.
                    mResetEvent.Handle = rapiContainer.ri.heRapiInit;
                    // Waits up to 5000 ms for RAPI to initialise. An hrRapiInit of 0 is the
                    // HRESULT for success, and only then is GeoCom started on USB at 115200
                    // baud. RAPI is closed on every path.
                    if (mResetEvent.WaitOne(5000, false))
                    {
                        if (rapiContainer.ri.hrRapiInit == 0)
                        {
                            rapiContainer.RapiClose();
                            iRC = communicationSettings.moGMI.Common.StartSubSystem(PRIDALIN.Equipment.GeoCom.COM_PORT.COM_USB, PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_115200, 1);
                        }
                        else
                        {
                            rapiContainer.RapiClose();
                            return OpenGMI_NoConnection;
                        }
                    }
                    else
                    {
                        rapiContainer.RapiClose();
                        return OpenGMI_NoConnection;
                    }
                    break;
                // Bluetooth is never opened here and always reports no connection.
                case Constants.CONTYPE.BLUETOOTH:
                    return OpenGMI_NoConnection;
            }

            if (iRC.OK())
            {
                // "c" is sent before the name query, then the instrument name is read. Only a name
                // containing "BUILDER" in any letter case is accepted; any other instrument is
                // disconnected and reported as wrong, and a null reply counts as no connection.
                SendCommand("c", communicationSettings);
                string sRet = "";
                //Reads Instrument Name
                sRet = SendCommand("%R1Q,5004,3:", communicationSettings);
                if (sRet == null)
                    return OpenGMI_NoConnection;

                if (sRet.ToUpper().IndexOf("BUILDER") >= 0)
                    return OpenGMI_OK;
                else
                {
                    communicationSettings.moGMI.Common.CloseConnection();
                    return OpenGMI_WrongInstrument;
                }
            }
            return OpenGMI_NoConnection;
        }

        /// <summary>
        /// Wraps the int overload for interactive use. It optionally shows a "Connecting" form
        /// during the attempt and turns the result code into true, the connection-failed box, or
        /// the not-supported box for any other code.
        /// </summary>
        public static bool OpenGMIConnection(Form parent, ConstructionDataManager.Settings.Communication communicationSettings, bool enableWaitMessage)
        {
            WaitMessageForm waitForm = new WaitMessageForm();

            if (enableWaitMessage)
            {
                string caption = Language.GetText("CON_TRY_CONNECT", "Connecting…");
                waitForm.Show(parent, caption);
            }

            int result = OpenGMIConnection(communicationSettings);

            if (enableWaitMessage)
                waitForm.Close();

            switch (result)
            {
                case (OpenGMI_OK):
                    return true;

                case (OpenGMI_NoConnection):
                    messageBadCommunication();
                    return false;

                default:
                    string errText1 = Language.GetText("E_NOT_SUPPORTED", "This instrument is not supported");
                    string errTitle1 = Language.GetText("CON_TEST_STATUS", "Connection status");
                    MessageBox.Show(errText1, errTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }
        }

        /// <summary>
        /// Stops the subsystem only when connected; with nothing connected it returns true, so it
        /// can be called after a failed open.
        /// </summary>
        public static bool CloseGMIConnection(ConstructionDataManager.Settings.Communication communicationSettings)
        {
            PRIDALIN.Equipment.GeoCom.InstrumentReturnCode iRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
            if (communicationSettings.moGMI.Common.IsConnected())
            {
                iRC = communicationSettings.moGMI.Common.StopSubSystem();
                if (!iRC.OK())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Opens a connection, sends "b", waits 2 seconds and sends "a" raw. It then reads once a
        /// second, at most 10 times, until a reply "?" arrives. It closes afterwards and returns
        /// true once the open succeeded, whether or not "?" was seen.
        /// </summary>
        public static bool RestartSystem(ConstructionDataManager.Settings.Communication communicationSettings)
        {
            int result = OpenGMIConnection(communicationSettings);
            if (result != OpenGMI_OK)
                return false;
            SendCommand("b", communicationSettings);
            string rcv = string.Empty;
            long count = 0;

            System.Threading.Thread.Sleep(2000);
            communicationSettings.moGMI.Common.COMSendCommand("a");

            while (rcv != "?")
            {
                count++;
                if (count > 10)
                    break;
                System.Threading.Thread.Sleep(1000);
                communicationSettings.moGMI.Common.COMReceiveResult(ref rcv);
            }
            CloseGMIConnection(communicationSettings);
            return true;
        }

        public static int DeleteAllFiles(ConstructionDataManager.Settings.Communication communicationSettings)
        {
            int result = OpenGMIConnection(communicationSettings);
            if (result != OpenGMI_OK)
                return 0;
            // The date fields are set to 31, 12 and 255 and passed with the pattern "*.*". The
            // count reported by FTR_Delete is returned, and 0 also when the connection could not
            // be opened.
            PRIDALIN.Equipment.GeoCom.FTR_MODDATE ucModdate;
            ucModdate.ucDay = 31;
            ucModdate.ucMonth = 12;
            ucModdate.ucYear = 255;
            int intDeleted = 0;
            communicationSettings.moGMI.Periph.FTR_Delete(ConstDeviceType, ConstFileType, ucModdate, "*.*", ref intDeleted);
            CloseGMIConnection(communicationSettings);
            return intDeleted;
        }

        public static int DeleteAllLanguage(ConstructionDataManager.Settings.Communication communicationSettings)
        {
            int result = OpenGMIConnection(communicationSettings);
            if (result != OpenGMI_OK)
                return 0;
            // Same call as DeleteAllFiles, but on the internal device, for language files,
            // matching the "\System\*.*" pattern.
            PRIDALIN.Equipment.GeoCom.FTR_MODDATE ucModdate;
            ucModdate.ucDay = 31;
            ucModdate.ucMonth = 12;
            ucModdate.ucYear = 255;
            int intDeleted = 0;
            communicationSettings.moGMI.Periph.FTR_Delete(PRIDALIN.Equipment.GeoCom.eFTR_DEVICETYPE.FTR_DEVICE_INTERNAL, PRIDALIN.Equipment.GeoCom.eFTR_FILETYPE.FTR_FILE_LANGUAGE, ucModdate, "\\System\\*.*", ref intDeleted);
            CloseGMIConnection(communicationSettings);
            return intDeleted;
        }
        /// <summary>
        /// Shared connection-failed message, also shown by the bool OpenGMIConnection overload for
        /// OpenGMI_NoConnection.
        /// </summary>
        public static void messageBadCommunication()
        {
            MessageBox.Show(Language.GetText("CON_TEST_FAILED", "Connection failed"), Language.GetText("CON_TEST_STATUS", "Connection status"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens without a wait message and reads the instrument number into instrumentNo. On
        /// success the result is that of closing the connection.
        /// </summary>
        public static bool GetIntrumentNumber(Form parent, ConstructionDataManager.Settings.Communication communicationSettings, ref int instrumentNo)
        {
            if (!OpenGMIConnection(parent, communicationSettings, false))
            {
                return false;
            }

            PRIDALIN.Equipment.GeoCom.InstrumentReturnCode iRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
            iRC = communicationSettings.moGMI.Theo.CSVGetInstrumentNo(ref instrumentNo);
            if (!iRC.OK())
                return false;
            return CloseGMIConnection(communicationSettings);
        }

        /// <summary>
        /// Opens with a wait message and reads the software version numbers as shorts. These are
        /// reinterpreted as ushort, so a short of -1 would become 65535. SpecialInfo is always set
        /// to 0. The result is that of closing the connection, so the out values may be filled even
        /// when false is returned.
        /// </summary>
        public static bool GetFWversion(Form parent, ConstructionDataManager.Settings.Communication communicationSettings, ref ushort VersionNr, ref ushort ReleaseNr, ref byte SpecialInfo, ref ushort BuildNr)
        {
            if (!OpenGMIConnection(parent, communicationSettings, true))
            {
                return false;
            }
            PRIDALIN.Equipment.GeoCom.InstrumentReturnCode iRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
            short shortVersionNr = 0;
            short shortReleaseNr = 0;
            short shortBuildNr = 0;
            iRC = communicationSettings.moGMI.Theo.CSVGetSWVersion(ref shortVersionNr, ref shortReleaseNr, ref shortBuildNr);
            if (!iRC.OK())
            {
                CloseGMIConnection(communicationSettings);
                return false;
            }

            VersionNr = (ushort)shortVersionNr;
            ReleaseNr = (ushort)shortReleaseNr;
            SpecialInfo = 0;
            BuildNr = (ushort)shortBuildNr;
            return CloseGMIConnection(communicationSettings);
        }

    }
}
