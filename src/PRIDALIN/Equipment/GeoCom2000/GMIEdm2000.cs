using System;
using System.Text;
using System.Runtime.InteropServices;
using PRIDALIN.Equipment.GeoCom;

namespace PRIDALIN.Equipment.GeoCom2000
{
	/// <summary>
	///		Version 2000 Interface to the S2000 to control
	///		electronic distance measurements (EDM)
	///		related functions
	/// </summary>
	[ComVisible(false)]
	public class GMIEdm2000 : GMIEdm
	{
        /// <summary>
        /// Prefix for the context passed to CheckError, so that an error names this class and the
        /// call.
        /// </summary>
        private const string CLASS_NAME = "S2000 - GMIEdm::";

        /// <summary>
        /// Result of the latest send, receive or DLL call. Each method overwrites it, so it only
        /// holds meaning right after the assignment that set it.
        /// </summary>
        private InstrumentReturnCode mRC;
        /// <summary>
        /// errCode value treated as success. Any other value ends a sequence early.
        /// </summary>
        private const UInt16 RC_OK = 0;

        /// <summary>
        /// All return codes and timeout handling go through Common, so it must be set before any
        /// EDM call.
        /// </summary>
        public GMIEdm2000(GMICommon2000 common)
        {
            this.Common = common;
        }

		public override PRIDALIN.Equipment.GeoCom.eGMI_OBJECTS GetGMIObject()
		{
			return PRIDALIN.Equipment.GeoCom.eGMI_OBJECTS.EDM;
		}

		public override string GetGMISubsystems()
		{
			try
			{	
				return "GMIEdm";
			}
			catch(ApplicationException e)
			{
				throw new Exception(CLASS_NAME + "GetGMISubsystems", e);
			}
		}	
		
		/// <summary>
		/// Startup order: EDM on, clear, then the service state. Each send is followed by a receive
		/// so that its reply is taken off the buffer and is not read as the reply to the next
		/// command. Only the first two sends can end the sequence early, and the result of the last
		/// receive is returned.
		/// </summary>
		public override InstrumentReturnCode StartSubSystem()
		{
			string strValue = "";		

			mRC = pEDMSend(eEDM_CommandMode.EDM_On, 0, 0, 0);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			mRC = EDMReceive(ref strValue);

			mRC = pEDMSend(eEDM_CommandMode.ClearMode, 0, 0, 0);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}
			
			mRC = EDMReceive(ref strValue);

			mRC = pEDMSend(eEDM_CommandMode.ServiceON_StndbyOff, 0, 0, 0);

			mRC = EDMReceive(ref strValue);
			return mRC;
		}

		/// <summary>
		/// Reverses only the last startup step. No off command is sent here.
		/// </summary>
		public override InstrumentReturnCode StopSubSystem()
		{
			string strValue = "";

			mRC = pEDMSend(eEDM_CommandMode.ServiceOFF_StndbyOn, 0, 0, 0);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			mRC = EDMReceive(ref strValue);
			return mRC;
		}

        /// <summary>
        /// DLL Funktion: VB_EDM_DisableSigTimeCheck
        ///
		/// Disables the signal time check
        /// </summary>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_DisableSigTimeCheck();

        /// <summary>
        /// Any mode other than the two cases makes no DLL call and returns mRC as the previous
        /// operation left it.
        /// </summary>
        public override InstrumentReturnCode EDMSigTimeCheck(eEDM_SIG_TIME_CHECK eMode)
        {
            switch (eMode)
            {
                case eEDM_SIG_TIME_CHECK.EDM_ENABLE:
                    mRC = Common.CheckError(VB_EDM_EnableSigTimeCheck(), "VB_EDM_EnableSigTimeCheck", CLASS_NAME);
                    break;
                case eEDM_SIG_TIME_CHECK.EDM_DISABLE:
                    mRC = Common.CheckError(VB_EDM_DisableSigTimeCheck(), "VB_EDM_DisableSigTimeCheck", CLASS_NAME);
                    break;
            }
            return mRC;
        }

        /// <summary>
        /// DLL Funktion: VB_EDM_EnableSigTimeCheck
        ///
		/// Enables the signal time check
        /// </summary>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_EnableSigTimeCheck();

        /// <summary>
        /// DLL Funktion: VB_EDM_GetAccessoriesAvailableFlag
        ///
		/// Reads the reflector availability flag
        /// </summary>
        /// <param name="in1">[IN] one of the eEDM_ACCESSORIES_TYPE constants</param>
        /// <param name="out2">[OUT] TRUE = availability flag is ON: available
        /// 						 FALSE= availability flag is OFF: not available</param>
        /// <returns>short [OUT] Returns the errCode: see GeoCom MessagList</returns>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_GetAccessoriesAvailableFlag(ref eEDM_ACCESSORIES_TYPE in1, ref Boolean out2);

        /// <summary>
        /// DLL Funktion: VB_EDM_Init
        ///
		/// Initialises the EDM module.
        /// </summary>
        /// <param name="in1">[IN] one of the eINIT_MODE constants</param>
        /// <returns>short [OUT] Returns the errCode: see GeoCom MessagList</returns>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_Init(ref eINIT_MODE in1);

        /// <summary>
        /// DLL Funktion: VB_EDM_Receive
        ///
        /// Function to input the EDM data from the serial port buffer.
        /// This function is only to fetch a EDM response from
        /// the buffers and not to ask the EDM module 
        /// __for__ the values.
        ///</summary>
        /// <param name="out1">
        /// 	[OUT] Returned EDM answer (1024 bytes buffer)
        /// </param>
        /// <returns> short [OUT] Returns the errCode: see GEOCOM Messagelist</returns>
        [DllImport("GEOCOMS2K.DLL", CharSet = CharSet.Ansi)]
        private static extern Int16 VB_EDM_Receive([MarshalAs(UnmanagedType.LPStr)] StringBuilder out1);

        /// <summary>
        /// DLL Funktion: VB_EDM_Send
        ///
        /// Sends a command to the EDM module.
        /// </summary>
        /// <param name="in1">TKvwString pcBuffer</param>
        /// <returns>short [OUT] Returns the errCode: see GEOCOM Messagelist</returns>
        [DllImport("GEOCOMS2K.DLL", CharSet = CharSet.Ansi)]
        private static extern Int16 VB_EDM_Send([MarshalAs(UnmanagedType.LPStr)] StringBuilder in1);

        /// <summary>
        /// DLL Funktion: VB_EDM_SetAccessoriesAvailableFlag
        ///
		/// Set the reflector availability flag
        /// </summary>
        /// <param name="in1">[IN] one of the eEDM_ACCESSORIES_TYPE constants</param>
        /// <param name="in2">[IN] TRUE  = availability flag is ON: available
        /// 		 	 		   FALSE = availability flag is OFF: not available</param>
        /// <returns>short [OUT] Returns the errCode: see GeoCom MessagList</returns>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_SetAccessoriesAvailableFlag(ref eEDM_ACCESSORIES_TYPE in1, ref Boolean in2);

        /// <summary>
        /// DLL Funktion: VB_EDM_SetDLIntens
        ///
		/// Set the display illumination intensity
        /// </summary>
        /// <param name="in1">[IN] 0...100% explicite values, intensity fraction</param>
        /// <returns>short [OUT] Returns the errCode: see GeoCom MessagList</returns>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_SetDLIntens(ref Byte in1);

        /// <summary>
        /// DLL Funktion: VB_EDM_SetEglIntensity
        ///
		/// Sets the required-laser intensity.
        /// </summary>
        /// <param name="in1">[IN] Low or high intensity (either to select from the eEDM_EGLINTENSITY_TYPE)</param>
        /// <returns>short [OUT] Returns the errCode: see GeoCom MessagList</returns>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_SetEglIntensity(ref eEDM_EGLINTENSITY_TYPE in1);

        /// <summary>
        /// DLL Funktion: VB_EDM_SetReticleIllum
        ///
        /// Set the reticle illumination indensity
        /// </summary>
        /// <param name="in1">[IN] 0...100% explicite values, intensity fraction</param>
        /// <returns>short [OUT] Returns the errCode: see GeoCom MessagList</returns>
        [DllImport("GEOCOMS2K.DLL")]
        private static extern Int16 VB_EDM_SetReticleIllum(ref Byte in1);

        /// <summary>
        /// Private routine to convert a enum value to a EDM code string
        /// and send it to the EDM module.
        /// </summary>
		private InstrumentReturnCode pEDMSend(eEDM_CommandMode eEDMMode, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal)
		{
			// Commands are either one letter or fields that each start and end with 'N'. Only the
			// arguments a mode uses are read; the others are ignored. Example: APD_Mode with
			// lngXVal 5 gives "N849N5N".
			StringBuilder strValue = new StringBuilder();

			switch(eEDMMode)
			{
                case eEDM_CommandMode.APD_Mode: 
					strValue.Append("N849N" + lngXVal.ToString() + "N");
					break;
                case eEDM_CommandMode.CalMotorMode: 
					strValue.Append("N811N" + lngXVal.ToString() + "N");
					break;
                case eEDM_CommandMode.CalMotorTest: 
					// lngXVal is not used here; the fixed 7 fills the first field. Example: Y 3
					// and Z 4 give "N811N7N3N4N".
					strValue.Append("N811N7N" + lngYVal.ToString() + "N" + lngZVal.ToString() + "N");
					break;
                case eEDM_CommandMode.W_R_HWPorts: 
					strValue.Append("N907N" + lngXVal.ToString() + "N" + lngYVal.ToString() + "N");
					break;
                case eEDM_CommandMode.ClearMode: 
					strValue.Append("c");
					break;
                case eEDM_CommandMode.DynamicTest: 
					strValue.Append("N867N" + lngXVal.ToString() + "N" + lngYVal.ToString() + "N");
					break;
				case eEDM_CommandMode.Distanzmessung_IR: 
					strValue.Append("g");
					break;
				case eEDM_CommandMode.Distanzmessung_IR_Precise: 
					strValue.Append("l");
					break; 
				case eEDM_CommandMode.Distanzmessung_Folie_IR: 
					strValue.Append("f");
					break;
				case eEDM_CommandMode.DistanzTrack_IR: 
					strValue.Append("h");
					break;
				case eEDM_CommandMode.Distanzmes_LongRange_SR: 
					strValue.Append("o");
					break; 
				case eEDM_CommandMode.Distanzmes_Tracking_SR: 
					strValue.Append("r");
					break; 
				case eEDM_CommandMode.Distanzmes_Tracking_Dyn_IR: 
					strValue.Append("p");
					break; 
				case eEDM_CommandMode.Distanzmes_Rap_Tracking_IR: 
					strValue.Append("m");
					break; 
				case eEDM_CommandMode.Get_Tracking_Distanz: 
					strValue.Append("x");
					break; 
				case eEDM_CommandMode.Messsignal_IR_Rep: 
					strValue.Append("k");
					break; 
				case eEDM_CommandMode.Messsignal_SR_Rep: 
					strValue.Append("s");
					break; 
				case eEDM_CommandMode.Distanzmessung_SR_XR: 
					strValue.Append("q");
					break; 
				case eEDM_CommandMode.EDM_On: 
					strValue.Append("a");
					break; 
				case eEDM_CommandMode.EDM_OFF: 
					strValue.Append("b");
					break; 
				case eEDM_CommandMode.FilterMotorTest: 
					strValue.Append("N813N");
					break; 
				case eEDM_CommandMode.FilterMotorRegelnRelativ: 
					strValue.Append("N815N" + lngXVal.ToString() + "N");
					break; 
				case eEDM_CommandMode.FilerMotor_OnOff: 
					strValue.Append("N810N" + lngXVal.ToString() + "N");
					break; 
				case eEDM_CommandMode.IR_RL_Sender_OFF: 
					strValue.Append("N835N0N");
					break;
				case eEDM_CommandMode.IR_Sender_ON: 
					strValue.Append("N835N2N");
					break; 
				case eEDM_CommandMode.RL_Sender_ON: 
					strValue.Append("N835N3N");
					break; 
				case eEDM_CommandMode.PWM_Wert_IR: 
					strValue.Append("N851N" + lngXVal.ToString() + "N");
					break;
				case eEDM_CommandMode.FilterMotorRegelnAbsolut: 
					strValue.Append("N816N" + lngXVal.ToString() + "N");
					break; 
				case eEDM_CommandMode.Laserpointer_OnOff: 
					strValue.Append("N39N" + lngXVal.ToString() + "N");
					break; 
				case eEDM_CommandMode.GetModultyp: 
					strValue.Append("N00N");
					break; 
				case eEDM_CommandMode.FilterMotorRegeln: 
					strValue.Append("N812N1N" + lngXVal.ToString() + "N");
					break; 
				case eEDM_CommandMode.FilterMotorNeuJust: 
					strValue.Append("N812N0N");
					break; 
				case eEDM_CommandMode.RepetierMode_OnOff: 
					strValue.Append("N831N" + lngXVal.ToString() + "N");
					break; 
				case eEDM_CommandMode.ServiceON_StndbyOff: 
					strValue.Append("N998N997N");
					break; 
				case eEDM_CommandMode.ServiceOFF_StndbyOn: 
					strValue.Append("N998N-997N");
					break;
				case eEDM_CommandMode.GetSignalNoise:
					strValue.Append("N861N" + lngXVal.ToString() + "N");
					break;
				case eEDM_CommandMode.PWM_Wert_SR_XR:
					strValue.Append("N853N" + lngXVal.ToString() + "N");
					break;
				case eEDM_CommandMode.GetServWI:
					strValue.Append("N807N" + lngXVal.ToString() + "N");
					break;
				case eEDM_CommandMode.SetServWIMaske:
					// A zero Y value is left out, giving "N830N<x>N". Any other Y adds a second
					// field, so X 5 and Y 2 give "N830N5N2N".
					if (lngYVal == 0)
						strValue.Append("N830N" + lngXVal.ToString() + "N");
					else
						strValue.Append("N830N" + lngXVal.ToString() + "N" + lngYVal.ToString() + "N");
					break;
                case eEDM_CommandMode.SetLaserIR_SR:
                    strValue.Append("N857N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.DistanzAusgabeFormat:
                    strValue.Append("N40N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetModultyp:
                    strValue.Append("N809N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.GetUserWI:
                    strValue.Append("N87N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.GetRefFrequenz:
                    strValue.Append("N49N");
                    break;
                case eEDM_CommandMode.Set_CR_LF_Mode:
                    strValue.Append("N832N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.GetUebersprechen:
                    strValue.Append("N822N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetAddKonstante_SR:
                    strValue.Append("N805N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetAddKonstante_IR:
                    strValue.Append("N806N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetRefFrequenz:
                    strValue.Append("N801N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetEGLBlinkMuster:
                    strValue.Append("N33N1N49152N1560N");
                    break;
                case eEDM_CommandMode.SetEGLSeriennummer:
                    strValue.Append("N819N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetEGLIntensitaet:
                    strValue.Append("N30N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetEGLOnDauer:
                    strValue.Append("N33N0N65535N65535N");
                    break;
                case eEDM_CommandMode.GetEDMGenauigkeit:
                    strValue.Append("N67N");
                    break;
                case eEDM_CommandMode.SetEDMGenauigkeit:
                    strValue.Append("N66N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetMotorStartup:
                    strValue.Append("N882N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetBoomerang:
                    strValue.Append("N860N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.SetTemperatureCoeff:
                    strValue.Append("N854N" + lngXVal.ToString() + "N");
                    break;
                case eEDM_CommandMode.GetEDMInternalTemperature:
                    strValue.Append("N826N");
                    break;
				// A mode without a case is never sent. Error code 2 goes through CheckError
				// instead.
				default:
					return Common.CheckError(2, "EDM_Send(?)<--Invalid parameter detected", CLASS_NAME);
			}			
			// The built text goes into the context so that a failing command can be seen in the
			// error.
			return Common.CheckError(VB_EDM_Send(strValue), "EDM_Send(" + strValue.ToString() + ")", CLASS_NAME);
		}		

		/// <summary>
		/// The arguments are passed by reference to match the DLL signature, and bRbFlag receives
		/// the flag that was read.
		/// </summary>
		public override InstrumentReturnCode EDMGetAccessoriesAvailableFlag(eEDM_ACCESSORIES_TYPE eAccType, ref bool bRbFlag)
		{
			return Common.CheckError(VB_EDM_GetAccessoriesAvailableFlag(ref eAccType, ref bRbFlag), "VB_EDM_GetAccessoriesAvailableFlag", CLASS_NAME);
		}

		public override InstrumentReturnCode EDMInit(eINIT_MODE eINITMODE)
		{
			return Common.CheckError(VB_EDM_Init(ref eINITMODE), "VB_EDM_Init", CLASS_NAME);
		}

		/// <summary>
		/// Sends the caller's text as it is, with no mode mapping.
		/// </summary>
		public override InstrumentReturnCode EDMSend(string strCommand)
		{
			StringBuilder strValue = new StringBuilder(strCommand);

			return Common.CheckError(VB_EDM_Send(strValue), "VB_EDM_Send(" + strCommand + ")", CLASS_NAME);
		}

		public override InstrumentReturnCode EDMReceive(ref string strValue)
		{
			// The capacity of 1024 matches the 1024-byte answer buffer the DLL fills. The
			// marshaller sizes the native buffer from this capacity.
			StringBuilder str_Value = new StringBuilder(1024);
			
			// The context string holds the incoming strValue, because the reply has not been
			// copied out yet.
			mRC = Common.CheckError(VB_EDM_Receive(str_Value), "VB_EDM_Receive(" + strValue + ")", CLASS_NAME);
			if (mRC.errCode == RC_OK)
			{
				strValue = str_Value.ToString();
			}
			else
			{
				// On failure the caller gets null, never part of a reply.
				strValue = null;
			}
			return mRC;
		}

		/// <summary>
		/// The shorter overloads pass 0 for unused values. A timeout of 0 leaves the port timeout
		/// alone, and a count of 0 becomes one attempt.
		/// </summary>
		public override InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck)
		{
			return pSendReceive(eEDMMode, ref strRecValue, blnRecStrCheck, 0, 0, 0, 0, 0);
		}

		public override InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal)
		{
			return pSendReceive(eEDMMode, ref strRecValue, blnRecStrCheck, lngXVal, 0, 0, 0, 0);
		}

		public override InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal)
		{
			return pSendReceive(eEDMMode, ref strRecValue, blnRecStrCheck, lngXVal, lngYVal, 0, 0, 0);
		}

		public override InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal)
		{
			return pSendReceive(eEDMMode, ref strRecValue, blnRecStrCheck, lngXVal, lngYVal, lngZVal, 0, 0);
		}

		public override InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal, Int32 lngMaxRecCount)
		{
			return pSendReceive(eEDMMode, ref strRecValue, blnRecStrCheck, lngXVal, lngYVal, lngZVal, lngMaxRecCount, 0);
		}

		public override InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal, Int32 lngMaxRecCount, Int16 intTimeoutSec)
		{
			return pSendReceive(eEDMMode, ref strRecValue, blnRecStrCheck, lngXVal, lngYVal, lngZVal, lngMaxRecCount, intTimeoutSec);
		}

		private InstrumentReturnCode pSendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal, Int32 lngMaxRecCount, Int16 intTimeoutSec)
		{
			string strCVitalString = "";
			
			// Timeout für die Befehlsausgabe setzen
			if (intTimeoutSec > 0) 
			{
				mRC = Common.COMSetTimeOut(intTimeoutSec);
			}
			
			// Befehle an den EDM senden
			mRC = pEDMSend(eEDMMode, lngXVal, lngYVal, lngZVal);
			if (mRC.errCode != RC_OK)
			{
				// The timeout set above is put back before the send error is returned.
				if (intTimeoutSec > 0)
				{
					Common.COMSetTimeOut(Common.GetLastTimeout());
				}
				return mRC;
			}

			// Korrektur wenn MaxRecCount <==0
			if (lngMaxRecCount <= 0) 
			{
				// Zero or negative counts mean exactly one receive attempt.
				lngMaxRecCount = 1;
			}

			// Schleife über die Anzahl der Empfangsversuche, Abbruch beim
			// ersten fehlerfreien Empfang
			for (int ii=1; ii <= lngMaxRecCount; ii++)
			{
				// Each attempt is a new receive, and the first good reply ends the loop. With a
				// count of 3 and two failed receives, the third reply is used.
				mRC = EDMReceive(ref strCVitalString);
				if (mRC.errCode == RC_OK)
				{
					break;
				}
			}

			// Timeout rücksetzen, normale Einstellung
			if (intTimeoutSec > 0)
			{
				// Runs only when a timeout was set above, and puts back the value Common reports
				// as the last timeout. A failed receive keeps its own error.
				InstrumentReturnCode rcTimeOut = Common.COMSetTimeOut(Common.GetLastTimeout());
				if (mRC.errCode == RC_OK)
				{
					mRC = rcTimeOut;
				}
			}

			// Rückgabe vom EDM-Befehl überprüfen auf Fehler wie z.B. Timeout
			if (mRC.errCode != 0)
			{ 
				// On error the caller gets the text from the last receive, which is null when that
				// receive failed.
				strRecValue = strCVitalString;
				return mRC;
			}

			// Infos in der Rückgabe des EDM überprüfen auf Error (@E)
			if (strCVitalString != null && strCVitalString.IndexOf("@E") >= 0)
			{
				// A reply containing "@E" is an instrument error. GetEDMGSIError builds the return
				// code from it and gets the string by reference, and that string is what the
				// caller receives.
				mRC = Common.GetEDMGSIError(ref strCVitalString);
				strRecValue = strCVitalString;
				return mRC;
			}

			// Zeichenfolge vergleichen, o.k. nur bei Übereinstimmung
			if (blnRecStrCheck)
			{
				// With blnRecStrCheck, strRecValue holds the expected reply on input and must not
				// be null. Both sides are trimmed and compared with String.CompareTo, which is
				// culture-sensitive. A mismatch only sets the comparison error; the received text
				// is still returned.
				strCVitalString = strCVitalString.Trim();
				strRecValue = strRecValue.Trim();
				if (strCVitalString.CompareTo(strRecValue.Trim()) != 0)
				{
					mRC = Common.GetVBStringCompError();
				}
			}
			
			// Übergabe des aufbereiteten Strings
			strRecValue = strCVitalString;
			return mRC;
		}
        
		public override InstrumentReturnCode EDMSetAccessoriesAvailableFlag(eEDM_ACCESSORIES_TYPE eAccType, bool bRbFlag)
		{
			return Common.CheckError(VB_EDM_SetAccessoriesAvailableFlag(ref eAccType, ref bRbFlag), "VB_EDM_SetAccessoriesAvailableFlag", CLASS_NAME);
		}

		public override InstrumentReturnCode EDMSetDLIntens(byte bytUcIntensity)
		{
			return Common.CheckError(VB_EDM_SetDLIntens(ref bytUcIntensity), "VB_EDM_SetDLIntens", CLASS_NAME);
		}

		public override InstrumentReturnCode EDMSetEglIntensity(eEDM_EGLINTENSITY_TYPE eIntensity)
		{
			return Common.CheckError(VB_EDM_SetEglIntensity(ref eIntensity), "VB_EDM_SetEglIntensity", CLASS_NAME);
		}

		public override InstrumentReturnCode EDMSetReticleIllum(byte bytUcIntensity)
		{
			return Common.CheckError(VB_EDM_SetReticleIllum(ref bytUcIntensity), "VB_EDM_SetReticleIllum", CLASS_NAME);
		}

		/// <summary>
		/// Sends four SetServWIMaske commands with X 0, 970, 971 and 930 and Y 0, so each is
		/// "N830N&lt;x&gt;N". It stops at the first failure, and any masks sent before it stay
		/// applied.
		/// </summary>
		public override InstrumentReturnCode SetStandardWIforXR()
		{
			string strValue = "";		

			mRC = SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 0);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			mRC = SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 970);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			mRC = SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 971);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			return SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 930);
		}

		/// <summary>
		/// Same steps as SetStandardWIforXR with different middle values.
		/// </summary>
		public override InstrumentReturnCode SetStandardWIforXXR()
		{
			string strValue = "";		

			mRC = SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 0);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			mRC = SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 150);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			mRC = SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 152);
			if (mRC.errCode != RC_OK)
			{
				return mRC;
			}

			return SendReceive(eEDM_CommandMode.SetServWIMaske, ref strValue, false, 930);
		}
	}
}
