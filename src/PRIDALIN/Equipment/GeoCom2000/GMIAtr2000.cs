using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom2000
{
    /// <summary>
    /// Implementation over GEOCOMS2K.DLL. Each native result goes through Common.CheckError
    /// together with the entry name and CLASS_NAME. mRC is one field shared by all methods, so
    /// calls on the same instance from several threads overwrite each other's result.
    /// </summary>
    [ComVisible(false)]
    public class GMIAtr2000 : PRIDALIN.Equipment.GeoCom.GMIAtr
    {
        #region Fields (3) 

        /// <summary>
        /// Prefix passed to CheckError so that errors name this class and the failing call.
        /// </summary>
        const string CLASS_NAME = "S2000 - GMIAtr::";
        PRIDALIN.Equipment.GeoCom.InstrumentReturnCode mRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
        /// <summary>
        /// Fixed access word sent by ATASetPwd, and so also by StartSubSystem.
        /// </summary>
        private const string ATAPassword = "PWDAZE";


        #endregion Fields 

        #region Constants (1) 

        /// <summary>
        /// Success value compared with errCode after every native call.
        /// </summary>
        private const UInt16 RC_OK = 0;

        #endregion Constants 

        #region Constructors (1) 

        public GMIAtr2000(GMICommon2000 common)
        {
            Common = common;
        }

        #endregion Constructors 

        #region Methods (36) 

        public override PRIDALIN.Equipment.GeoCom.eGMI_OBJECTS GetGMIObject()
        {
            return PRIDALIN.Equipment.GeoCom.eGMI_OBJECTS.ATR;
        }

        public override string GetGMISubsystems()
        {
            try
            {
                return "GMIAngle";
            }
            catch (ApplicationException e)
            {
                throw new Exception(CLASS_NAME + "GetGMISubsystems", e);
            }
        }

        /// <summary>
        /// Order matters: recognition is switched on first. The access word is sent only if that
        /// succeeded; otherwise the switch-on code is returned and nothing else is sent.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode StartSubSystem()
        {
            mRC = AUTSetATRStatus(PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE.ON_);
            if (mRC.errCode != RC_OK)
                return mRC;
            return ATASetPwd();
        }

        /// <summary>
        /// Only switches recognition off. The access word is left as it is.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode StopSubSystem()
        {
            return AUTSetATRStatus(PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE.OFF);
        }

      
        /// <summary>
        /// The timeout is set to 5 for this one call and then restored to Common.GetLastTimeout().
        /// If setting it fails, the native call is never made. The restore runs whatever the native
        /// call returned.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode AUTSetATRStatus(PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE eON_OFF)
        {
            mRC = Common.COMSetTimeOut(5);
            if (mRC.errCode != RC_OK)
                return mRC;

            // eON_OFF is a by-value parameter, so passing it by ref to the native entry never
            // changes the caller's variable.
            mRC = Common.CheckError(VB_AUT_SetATRStatus(ref eON_OFF), "VB_AUT_SetATRStatus", CLASS_NAME);

            mRC = Common.COMSetTimeOut(Common.GetLastTimeout());
            if (mRC.errCode != RC_OK)
                return mRC;
 
            return mRC;
        }

        /// <summary>
        /// The native entry takes a character buffer, so the word is copied into a new
        /// StringBuilder on every call.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATASetPwd()
        {
            System.Text.StringBuilder sPassWord = new StringBuilder(ATAPassword);
            return Common.CheckError(VB_ATA_SetPwd(sPassWord), "VB_ATA_SetPwd", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAClrPwd()
        {
            // Sends a single space through the same native entry as ATASetPwd; no separate clear
            // entry is imported.
            System.Text.StringBuilder sPassWord = new StringBuilder(" ");
            return Common.CheckError(VB_ATA_SetPwd(sPassWord), "VB_ATA_SetPwd", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAAnalyseImage(PRIDALIN.Equipment.GeoCom.eATA_MEAS_MODE eMEAS_MODE)
        {
            return Common.CheckError(VB_ATA_AnalyseImage(ref eMEAS_MODE), "VB_ATA_AnalyseImage", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAGetAccGravity(double dblAccuracyCC, ref PRIDALIN.Equipment.GeoCom.ATA_COORD udtATA_COORD)
        {
            // Only the accuracy is converted. The ATA_COORD filled by the native call is handed
            // back without conversion.
            double dblAccuracyAngle = Common.CCToRad(dblAccuracyCC);

            return Common.CheckError(VB_ATA_GetAccGravity(ref dblAccuracyAngle, ref udtATA_COORD), "VB_ATA_GetAccGravity", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATADetermineCollAxis(bool blnFace1, bool blnFactory)
        {
            return Common.CheckError(VB_ATA_DetermineCollAxis(ref blnFace1, ref blnFactory), "VB_ATA_DetermineCollAxis", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAGetGravity(ref PRIDALIN.Equipment.GeoCom.ATA_COORD udtATA_COORD)
        {
            return Common.CheckError(VB_ATA_GetGravity(ref udtATA_COORD), "VB_ATA_GetGravity", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAGetSWVersion(ref short intRelease, ref short intVersion, ref short intSubVers)
        {
            return Common.CheckError(VB_ATA_GetSWVersion(ref intRelease, ref intVersion, ref intSubVers), "VB_ATA_GetSWVersion", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAGetTemp(ref double dblTemperature)
        {
            return Common.CheckError(VB_ATA_GetTemp(ref dblTemperature), "VB_ATA_GetTemp", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAInit(PRIDALIN.Equipment.GeoCom.eINIT_MODE eINITMODE)
        {
            return Common.CheckError(VB_ATA_Init(ref eINITMODE), "VB_ATA_Init", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAReadCalibPar(bool blnFace1, bool blnFactory, ref PRIDALIN.Equipment.GeoCom.ATA_CALIB udtATA_CALIB, ref PRIDALIN.Equipment.GeoCom.ATA_ZERO_COORD udtATA_ZERO_COORD, ref PRIDALIN.Equipment.GeoCom.ATA_TEMP_GRAD udtATA_TEMP_GRAD)
        {
            // Conversion to CC runs only on success and only for the six angle fields of
            // ATA_CALIB. ATA_ZERO_COORD and ATA_TEMP_GRAD are returned as the native call filled
            // them.
            mRC = Common.CheckError(VB_ATA_ReadCalibPar(ref blnFace1, ref blnFactory, ref udtATA_CALIB, ref udtATA_ZERO_COORD, ref udtATA_TEMP_GRAD), "VB_ATA_ReadCalibPar", CLASS_NAME);

            if (mRC.errCode == RC_OK)
            {
                // Convert values from rad to CC
                udtATA_CALIB.dAHz = Common.RadToCC(udtATA_CALIB.dAHz);
                udtATA_CALIB.dBHz = Common.RadToCC(udtATA_CALIB.dBHz);
                udtATA_CALIB.dAV = Common.RadToCC(udtATA_CALIB.dAV);
                udtATA_CALIB.dBV = Common.RadToCC(udtATA_CALIB.dBV);
                udtATA_CALIB.dRegErrHz = Common.RadToCC(udtATA_CALIB.dRegErrHz);
                udtATA_CALIB.dRegErrV = Common.RadToCC(udtATA_CALIB.dRegErrV);
            }
            return mRC;
        }


        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATASetImagePar(ref PRIDALIN.Equipment.GeoCom.ATA_PARAM udtATA_PARAM)
        {
            return Common.CheckError(VB_ATA_SetImagePar(ref udtATA_PARAM), "VB_ATA_SetImagePar", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATASetMaxIll2(short intMaxIntens, short intMinIntens)
        {
            return Common.CheckError(VB_ATA_SetMaxIll2(ref intMaxIntens, ref intMinIntens), "VB_ATA_SetMaxIll2", CLASS_NAME);
        }

        /// <summary>
        /// The caller's struct is converted in place before the native call. Afterwards its angle
        /// fields hold radians even if the call fails, and passing the same struct again converts
        /// it a second time.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAStoreCalibPar(ref PRIDALIN.Equipment.GeoCom.ATA_CALIB udtATA_CALIB, bool blnFactory)
        {
            // Convert ATA calibration values CC to radians
            udtATA_CALIB.dAHz = Common.CCToRad(udtATA_CALIB.dAHz);
            udtATA_CALIB.dAV = Common.CCToRad(udtATA_CALIB.dAV);
            udtATA_CALIB.dBHz = Common.CCToRad(udtATA_CALIB.dBHz);
            udtATA_CALIB.dBV = Common.CCToRad(udtATA_CALIB.dBV);
            udtATA_CALIB.dRegErrHz = Common.CCToRad(udtATA_CALIB.dRegErrHz);
            udtATA_CALIB.dRegErrV = Common.CCToRad(udtATA_CALIB.dRegErrV);

            return Common.CheckError(VB_ATA_StoreCalibPar(ref udtATA_CALIB, ref blnFactory), "VB_ATA_StoreCalibPar", CLASS_NAME);
        }


        /// <summary>
        /// Same in-place conversion as ATAStoreCalibPar: the caller's struct keeps radians
        /// afterwards, whatever the result.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAStoreCalibPar2(ref PRIDALIN.Equipment.GeoCom.ATA_CALIB udtATA_CALIB, bool blnFactory, ref PRIDALIN.Equipment.GeoCom.eAUT_CALIBSCAN_TYPE in3)
        {
            // Convert ATA calibration values CC to radians
            udtATA_CALIB.dAHz = Common.CCToRad(udtATA_CALIB.dAHz);
            udtATA_CALIB.dAV = Common.CCToRad(udtATA_CALIB.dAV);
            udtATA_CALIB.dBHz = Common.CCToRad(udtATA_CALIB.dBHz);
            udtATA_CALIB.dBV = Common.CCToRad(udtATA_CALIB.dBV);
            udtATA_CALIB.dRegErrHz = Common.CCToRad(udtATA_CALIB.dRegErrHz);
            udtATA_CALIB.dRegErrV = Common.CCToRad(udtATA_CALIB.dRegErrV);

            return Common.CheckError(VB_ATA_StoreCalibPar2(ref udtATA_CALIB, ref blnFactory, ref in3), "VB_ATA_StoreCalibPar2", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATASendCommand(string strCommand)
        {
            StringBuilder strAtaCommand = new StringBuilder(strCommand);
            return Common.CheckError(VB_ATA_SendCommand(strAtaCommand), "VB_ATA_SendCommand", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAReceiveResult(ref string strResult)
        {
            // Receives into a 1024-character buffer. strResult becomes null on any error.
            StringBuilder strAtaResult = new StringBuilder(1024);
            mRC = Common.CheckError(VB_ATA_ReceiveResult(strAtaResult), "VB_ATA_ReceiveResult", CLASS_NAME);

            if (mRC.errCode == RC_OK)
                strResult = strAtaResult.ToString();
            else
                strResult = null;

            return mRC;

        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSGetVersionNumber(ref short int1, ref short int2, ref short int3)
        {
            return Common.CheckError(VB_ATA_PS_GetVersionNumber(ref int1, ref int2, ref int3), "VB_ATA_PS_GetVersionNumber", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSIsAvailable(ref bool blnAvailable)
        {
            return Common.CheckError(VB_ATA_PS_IsAvailable(ref blnAvailable), "VB_ATA_PS_IsAvailable", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSMeasureTemp(ref short intTemp)
        {
            return Common.CheckError(VB_ATA_PS_MeasureTemp(ref intTemp), "VB_ATA_PS_MeasureTemp", CLASS_NAME);
        }

        /// <summary>
        /// Input is taken in CC and converted to radians. The caller's value is not changed.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSStoreHzOffset(double dblHzOffset)
        {
            double dblHzOffsetRad = Common.CCToRad(dblHzOffset);
            return Common.CheckError(VB_ATA_PS_StoreHzOffset(ref dblHzOffsetRad), "VB_ATA_PS_StoreHzOffset", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSStoreVDistortion(double dblVDistortion)
        {
            double dblVDistortionRad = Common.CCToRad(dblVDistortion);
            return Common.CheckError(VB_ATA_PS_StoreVDistortion(ref dblVDistortionRad), "VB_ATA_PS_StoreVDistortion", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSReadCalData(ref PRIDALIN.Equipment.GeoCom.ATA_PS_DATA_TY udtATA_PS_DATA_TY)
        {
            // Only dDistiortion and dHzOffset are converted, and only on success. All other fields
            // stay as the native call filled them.
            mRC = Common.CheckError(VB_ATA_PS_ReadCalData(ref udtATA_PS_DATA_TY), "VB_ATA_PS_ReadCalData", CLASS_NAME);
            if (mRC.errCode == RC_OK)
            {
                // Convert rad to CC
                udtATA_PS_DATA_TY.dDistiortion = Common.RadToCC(udtATA_PS_DATA_TY.dDistiortion);
                udtATA_PS_DATA_TY.dHzOffset = Common.RadToCC(udtATA_PS_DATA_TY.dHzOffset);
            }
            return mRC;
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSGetDistAndSignal(ref PRIDALIN.Equipment.GeoCom.ATA_PS_DISTSIG_ST udtATA_PS_DISTSIG_ST)
        {
            return Common.CheckError(VB_ATA_PS_GetDistAndSignal(ref udtATA_PS_DISTSIG_ST), "VB_ATA_PS_GetDistAndSignal", CLASS_NAME);
        }

        /// <summary>
        /// The native call writes an unsigned 16-bit value, so lngRunFlag ends up between 0 and
        /// 65535. On failure lngRunFlag keeps the caller's value.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSDiagnostic(ref int lngRunFlag)
        {
            UInt16 u16RunFlag = 0;
            mRC = Common.CheckError(VB_ATA_PS_Diagnostic(ref u16RunFlag), "VB_ATA_PS_Diagnostic", CLASS_NAME);

            if (mRC.errCode == RC_OK)
            {
                lngRunFlag = u16RunFlag;
            }

            return mRC;
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSSwitchLaser(PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE eON_OFF)
        {
            return Common.CheckError(VB_ATA_PS_SwitchLaser(ref eON_OFF), "VB_ATA_PS_SwitchLaser", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSSetPWMCoeff(short intCoeff)
        {
            return Common.CheckError(VB_ATA_PS_SetPWMCoeff(ref intCoeff), "VB_ATA_PS_SetPWMCoeff", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSSetSwellValueStrong(short intStrong)
        {
            return Common.CheckError(VB_ATA_PS_SetSwellValueStrong(ref intStrong), "VB_ATA_PS_SetSwellValueStrong", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAPSSetSwellValueWeak(short intWeak)
        {
            return Common.CheckError(VB_ATA_PS_SetSwellValueWeak(ref intWeak), "VB_ATA_PS_SetSwellValueWeak", CLASS_NAME);
        }

        /// <summary>
        /// Send and receive in one step. If the send fails, the receive is not attempted and
        /// strRecValue is left as the caller passed it. If the receive fails, strRecValue is set to
        /// null. CheckError gets the labels shown here rather than the native entry names.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode SendReceive(string strSendValue, ref string strRecValue)
        {
            System.Text.StringBuilder sSendValue = new StringBuilder(strSendValue);
            mRC = Common.CheckError(VB_ATA_SendCommand(sSendValue), "ATASendReceive Send", CLASS_NAME);
            if (mRC.errCode != RC_OK)
                return mRC;

            System.Text.StringBuilder sRecValue = new StringBuilder(1024);

            mRC = Common.CheckError(VB_ATA_ReceiveResult(sRecValue), "ATASendReceive Receive", CLASS_NAME);
            if (mRC.errCode == RC_OK)
                strRecValue = sRecValue.ToString();
            else
                strRecValue = null;

            return mRC;
        }


        /// <summary>
        /// The zero values and flags are passed unconverted, with no unit change.
        /// </summary>
        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAStoreCollAxis(int lngZeroHz, int lngZeroV, bool blnFace1, bool blnFactory, bool blnMeasTemp, bool blnTKomp)
        {
            return Common.CheckError(VB_ATA_StoreCollAxis(ref lngZeroHz, ref lngZeroV, ref blnFace1, ref blnFactory, ref blnMeasTemp, ref blnTKomp), "VB_ATA_StoreCollAxis", CLASS_NAME);
        }

        public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode ATAStoreGradient(ref PRIDALIN.Equipment.GeoCom.ATA_TEMP_GRAD udtATA_TEMP_GRAD, int lngFaceNo)
        {
            return Common.CheckError(VB_ATA_StoreGradient(ref udtATA_TEMP_GRAD, ref lngFaceNo), "VB_ATA_StoreGradient", CLASS_NAME);
        }

        #endregion Methods 
        #region import functions 
        /// <summary>
        /// Every entry returns an Int16 code that is handed to CheckError. With default
        /// marshalling, StringBuilder goes as an ANSI character buffer and ref bool as a 4-byte
        /// Win32 BOOL.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_SetPwd (StringBuilder szPwd);
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_AnalyseImage (ref PRIDALIN.Equipment.GeoCom.eATA_MEAS_MODE in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_GetAccGravity (ref double in1, ref PRIDALIN.Equipment.GeoCom.ATA_COORD out2);
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_DetermineCollAxis (ref bool in1, ref bool in2); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_GetGravity (ref PRIDALIN.Equipment.GeoCom.ATA_COORD out1);
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_GetSWVersion (ref Int16 out1, ref Int16 out2, ref Int16 out3); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_GetTemp (ref double out1);
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_Init (ref PRIDALIN.Equipment.GeoCom.eINIT_MODE in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_ReadCalibPar (ref bool in1, ref bool in2, ref PRIDALIN.Equipment.GeoCom.ATA_CALIB out3, ref PRIDALIN.Equipment.GeoCom.ATA_ZERO_COORD out4, ref PRIDALIN.Equipment.GeoCom.ATA_TEMP_GRAD out5); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_SetImagePar (ref PRIDALIN.Equipment.GeoCom.ATA_PARAM in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_ReceiveResult (StringBuilder out1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_SetMaxIll2 (ref Int16 in1, ref Int16 in2); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_StoreCalibPar (ref PRIDALIN.Equipment.GeoCom.ATA_CALIB in1, ref bool in2); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_StoreCalibPar2 (ref PRIDALIN.Equipment.GeoCom.ATA_CALIB in1, ref bool in2, ref PRIDALIN.Equipment.GeoCom.eAUT_CALIBSCAN_TYPE in3); 
        [DllImport("GEOCOMS2K.DLL") ]
        static extern Int16 VB_ATA_SendCommand (StringBuilder szRequest);
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_StoreCollAxis (ref int lngZeroHz, ref int lngZeroV, ref bool in3, ref bool in4, ref bool in5, ref bool in6);
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_StoreGradient (ref PRIDALIN.Equipment.GeoCom.ATA_TEMP_GRAD in1, ref Int32 in2); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_GetVersionNumber (ref Int16 out1, ref Int16 out2, ref Int16 out3); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_IsAvailable (ref bool out1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_MeasureTemp (ref Int16 out1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_StoreHzOffset (ref double in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_StoreVDistortion (ref double in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_GetDistAndSignal (ref PRIDALIN.Equipment.GeoCom.ATA_PS_DISTSIG_ST out1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_ReadCalData (ref PRIDALIN.Equipment.GeoCom.ATA_PS_DATA_TY out1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_Diagnostic (ref UInt16 out1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_SwitchLaser (ref PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_SetPWMCoeff (ref Int16 in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_SetSwellValueStrong (ref Int16 in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_ATA_PS_SetSwellValueWeak (ref Int16 in1); 
        [DllImport("GEOCOMS2K.DLL")]
        static extern Int16 VB_AUT_SetATRStatus (ref PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE in1); 
        #endregion
    }
}
