using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom2000
{

	/// <summary> Common GeoCom functions for the S2000 instruments </summary>
	[System.Runtime.InteropServices.ComVisible(false)]public class GMICommon2000 : PRIDALIN.Equipment.GeoCom.GMICommon
	{
		
		/// <summary>
		/// Default buffer size for strings returned by the DLL: replies, error texts and reads with
		/// no length given.
		/// </summary>
		internal const ushort MAX_STRING_GEOCOM = 1024;
		const string mstrRegKey = @"SOFTWARE\Leica\J&PP\Monteur\1.0\Instrument";
		const string mstrRegComPort = "Communication Port";
		const string mstrRegBaudRate = "Baud Rate";
		const string mstrRegParity = "Parity";
		const string mstrRegRetries = "Retries";
		const int DEF_GEOCOM_RETRIES = 3;
		const int START_SUBSYSTEM_TIMEOUT = 15;
		const int DEF_LAST_TIMEOUT = 30; 		
		const ushort RC_OK = 0;
		private const string CLASS_NAME = "S2000 - GMICommon::";
		/// <summary> error OK</summary>
		private const string ERR_OK_STR = "Function successfully completed";
		/// <summary> Visual Basic internal error</summary>
		private const string ERR_VB_INT = "Internal (Visual Basic) Error";
		/// <summary> Geocom error from Dll</summary>
		private const string ERR_GEOCOM = "Global Geocom error";
		/// <summary> error if not correct face</summary>
		private const string ERR_NOTCORR_FACE = "Isn//t correct face";
		/// <summary> EDM GSI error</summary>
		private const string ERR_EDM_GSI = "EDM GSI error";
		/// <summary> error if strings are not equal</summary>
		private const string ERR_VB_STRINGCOMP = "Strings not equal";
		/// <summary> VB collection handling error</summary>
		private const string ERR_VB_COLLECT = "VB collection handling error";
		/// <summary> error if instrument family isn/t correct</summary>
		private const string ERR_INSTR_FAMILY = "This instrument family doesen//t support \n this geocom statement";
		/// <summary> error if statement isn/t implemented for this instrument family</summary>
		private const string ERR_NOTIMPL_FORFAMILY = "This statement isn//t implemented yet \n for this instrument family";
		/// <summary>
		/// Radians to gon is 200/pi, about 63.662, and a full circle is 400 gon. One gon is 10000
		/// cc, so radians to cc is 200/pi × 10000.
		/// </summary>
		private const double CONV_RAD_TO_GON = 63.6619772367581;
		private const double FULL_CIRCLE_GON = 400;
		private const double CONV_RAD_TO_CC = 636619.772367581;
		/// <summary>
		/// Cc to radians is pi/2000000. Example: 1000000 cc × 1.5708e-6 = 1.5708 rad, which is 100
		/// gon.
		/// </summary>
		private const double CONV_CC_TO_RAD = 1.5707963267949E-06;
		/// <summary>
		/// Gon to radians is pi/200. Example: 100 gon × 0.0157 = 1.5708 rad.
		/// </summary>
		private const double CONV_GON_TO_RAD = 0.01570796326794;
		private const double CONV_CC_TO_GON = 1.0 / 10000;
		private const double CONV_GON_TO_CC = 10000;
		private bool mblnInitialized;
		private bool mblnConnected;
		private short mintLastTimeout;
		private bool mblnDNAType;
		private bool mblnGPSType;

		/// <summary>
		/// Every import returns a short status code, where 0 (RC_OK) means success. CheckError
		/// turns that code into the shared return structure.
		/// </summary>
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_Init")]
		private static extern short VB_COM_Init();
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_GetErrorText")]
		private static extern short VB_COM_GetErrorText(short RetCode, [MarshalAs(UnmanagedType.LPStr)] StringBuilder szErrText);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_OpenConnection")]
		private static extern short VB_COM_OpenConnection(PRIDALIN.Equipment.GeoCom.COM_PORT ePort, ref PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE BaudRate, short nRetries);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_SetComFormat")]
		private static extern short VB_COM_SetComFormat(COM_FORMAT eFormat);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_CloseConnection")]
		private static extern short VB_COM_CloseConnection();
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_End")]
		private static extern short VB_COM_End();
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_GetTPSAccuracy")]
		private static extern short VB_COM_GetTPSAccuracy(ref short nDigits);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_SetTPSAccuracy")]
		private static extern short VB_COM_SetTPSAccuracy(ref short nDigits);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_GetTimeOut")]
		private static extern short VB_COM_GetTimeOut(ref short nSeconds);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_SetTimeOut")]
		private static extern short VB_COM_SetTimeOut(short nSeconds);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_SwitchOffTPS")]
		private static extern short VB_COM_SwitchOffTPS(ref COM_TPS_STOP_MODE eOffMode);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_NullProc")]
		private static extern short VB_COM_NullProc();
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_SendAndWait")]
		private static extern short VB_COM_SendAndWait([MarshalAs(UnmanagedType.LPStr)] string szRequest, [MarshalAs(UnmanagedType.LPStr)] StringBuilder szReply);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_SendCommand")]
		private static extern short VB_COM_SendCommand([MarshalAs(UnmanagedType.LPStr)] string szCommand);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_ReceiveResult")]
		private static extern short VB_COM_ReceiveResult([MarshalAs(UnmanagedType.LPStr)] StringBuilder szResult);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_IoRead", CharSet = CharSet.Ansi)]
		private static extern short VB_COM_IoRead([MarshalAs(UnmanagedType.LPStr)] StringBuilder Buf, int BufLen, ref int ReadLen);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_IoWrite", CharSet = CharSet.Ansi)]
		private static extern short VB_COM_IoWrite([MarshalAs(UnmanagedType.LPStr)] string Buf, int BufLen, ref int WrittenLen);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_COM_IoClear", CharSet = CharSet.Ansi)]
		private static extern short VB_COM_IoClear();
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TMC_GetAngle2")]
		private static extern short VB_TMC_GetAngle2(ref PRIDALIN.Equipment.GeoCom.TMC_ANGLE Angle, ref PRIDALIN.Equipment.GeoCom.TMC_RAW_INCLINE RawIncline, ref PRIDALIN.Equipment.GeoCom.TMC_RAW_ANGLE RawAngle, ref PRIDALIN.Equipment.GeoCom.eTMC_INCLINE_PRG InclinePrg);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_CSV_SetProductionFlag")]
		private static extern short VB_CSV_SetProductionFlag(ref bool in1);
		[DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TMC_GetAngle3")]
		private static extern short VB_TMC_GetAngle3(ref PRIDALIN.Equipment.GeoCom.TMC_RAW_INCLINE RawIncline, ref PRIDALIN.Equipment.GeoCom.TMC_RAW_ANGLE RawAngle);

		/// <summary>
		/// Shared result slot. Most methods overwrite it and return it, so its contents reflect
		/// only the most recent call.
		/// </summary>
		private PRIDALIN.Equipment.GeoCom.InstrumentReturnCode mRC;

		public GMICommon2000()
		{
			mblnInitialized = false;
			mblnConnected = false;
			mblnDNAType = false;
			mblnGPSType = false;
			mintLastTimeout = 0;
		}
		
		public override PRIDALIN.Equipment.GeoCom.COM_PORT ReadComPort(string ComPort)
		{
			if (ComPort == null) {
				throw new Exception("Error to read communication port settings");
			}
			// Matching is exact and case-sensitive. Any unlisted text, such as "usb" or "25",
			// silently falls back to COM_1 rather than failing. Only null throws.
			switch(ComPort)
			{
				case "1":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_1; 
				case "2":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_2; 
				case "3":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_3; 
				case "4":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_4; 
				case "5":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_5; 
				case "6":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_6; 
				case "7":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_7; 
				case "8":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_8; 
				case "9":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_9; 
				case "10":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_10; 
				case "11":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_11; 
				case "12":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_12; 
				case "13":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_13; 
				case "14":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_14; 
				case "15":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_15; 
				case "16":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_16; 
				case "17":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_17; 
				case "18":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_18; 
				case "19":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_19; 
				case "20":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_20; 
				case "21":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_21; 
				case "22":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_22; 
				case "23":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_23; 
				case "24":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_24; 
				case "USB":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_USB; 
				case "TCP":
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_TCP;
				default:
					return PRIDALIN.Equipment.GeoCom.COM_PORT.COM_1; 
			}
		}
		
		public override PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE ReadBaudRate(string ComBaudRate)
		{
			if (ComBaudRate == null) {
				throw new Exception("Error to read baud rate settings");
			}
			// Only exact digit strings match. Anything else, such as "19 200", falls back to 19200
			// baud. Only null throws.
			switch(ComBaudRate)
			{
				case "2400":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_2400; 
				case "4800":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_4800; 
				case "9600":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_9600; 
				case "19200":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_19200; 
				case "38400":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_38400; 
				case "57600":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_57600; 
				case "115200":
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_115200;
				default:
					return PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_19200; 
			}
		}
		
		private short ReadRetries(short GecomRetries)
		{
			// Zero and negative retry counts are replaced by the default of 3. Positive counts are
			// passed through with no upper limit.
			if (GecomRetries < 1) {
				return DEF_GEOCOM_RETRIES;
			} else {	
				return GecomRetries;
			}
		}
		
		private bool IsNumeric(string num)
		{ 
			double result;
			// A null string just yields false. Parsing follows the current culture, so decimal and
			// group separators depend on the machine.
			return double.TryParse(num,System.Globalization.NumberStyles.Number,System.Globalization.CultureInfo.CurrentCulture,out result);
		}

		/// <summary> CheckError </summary>
		/// <remarks> 
		///  This function checks the return code of the dll functions
		/// of GeoCom and sets the return structure with error code/ error
		/// message or ok message and corresponding codes</remarks>
		/// <param name="intRetCode">error code from dll</param>
		/// <param name="strMessage">function name of calling function</param>                  
		///<exception cref="ApplicationException">Error from command or function</exception>     
	    public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode CheckError(int intRetCode,string strMessage,string strClassName)
		{
			if (intRetCode != RC_OK)
			{
				StringBuilder dllmsg = new StringBuilder(MAX_STRING_GEOCOM);
				// The code is narrowed to short for the text lookup, but errCode keeps the full
				// int value. If the lookup itself fails, a fixed fallback message is used.
				if (VB_COM_GetErrorText((short)(intRetCode),dllmsg) == RC_OK)
				{
					mRC.errCode = intRetCode;
					mRC.errMessage = dllmsg.ToString();
				}
				else
				{
					mRC.errCode = intRetCode;
					mRC.errMessage = "No error message available in Geocom";
				}
			}
			else
			{
				mRC.errCode = RC_OK;
				mRC.errMessage = ERR_OK_STR;
			}
			return (mRC);
		}
		
		///<summary>Reads a specified amount of bytes from COM input buffer to the local buffer area.</summary>
		///<param name="strBuf">String receives the Characters</param>  
		///<param name="intBufLen">Amount of bytes to read into string strBuf</param>  
		///<param name="intReadLen">Amount of bytes read</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMIORead(ref string strBuf, int intBufLen, ref int intReadLen)
		{
			StringBuilder dllstr;
			// A length of 0 or less falls back to the 1024-character default buffer. The buffer's
			// capacity is what is passed to the DLL as the maximum read length.
			if (intBufLen > 0)
			{
				dllstr = new StringBuilder(intBufLen);
			}
			else
			{
				dllstr = new StringBuilder(MAX_STRING_GEOCOM);
			}
			mRC = CheckError(VB_COM_IoRead(dllstr, dllstr.Capacity, ref intReadLen), "COM_IORead", CLASS_NAME);
			//fill up the strings
			if (mRC.errCode == RC_OK)
			{
				strBuf = dllstr.ToString();
			}
			else
			{
				// On failure strBuf is set to null, not to an empty string, so callers must check
				// for null.
				strBuf = null;
			}
			return mRC;
		}
		///<summary>Writes up to 512 bytes from local buffer to the COM output buffer.</summary>
		///<param name="strBuf">String containing Characters</param>  
		///<param name="intBufLen">Amount of bytes to write. Max. 512 bytes!</param>  
		///<param name="intWrittenLen">Reference parameter that receives amount of bytes successfully read</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMIOWrite(string strBuf, int intBufLen, ref int intWrittenLen)
		{
			// intBufLen is passed to the DLL unchanged. It is not compared with the actual length
			// of strBuf here.
			mRC = CheckError(VB_COM_IoWrite(strBuf, intBufLen, ref intWrittenLen), "COMIOWrite", CLASS_NAME);
			return mRC;
		}
		///<summary>Clears the COM input and output buffers.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMIoClear()
		{
			return CheckError(VB_COM_IoClear(), "COMIOWrite", CLASS_NAME);
		}
		///<summary>Returns the Geocom object.</summary>
		///<returns>see:@eGMI_OBJECTS</returns>      
		public override PRIDALIN.Equipment.GeoCom.eGMI_OBJECTS GetGMIObject()
		{
			return PRIDALIN.Equipment.GeoCom.eGMI_OBJECTS.COMMON;
		}
		///<summary>Returns the name of the Geocom subsystem.</summary>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>name of the current used Geocom subsystem</returns>   
		public override string GetGMISubsystems()
		{
			try
			{
				const string GMISubsystem = "GMICommon";
				return GMISubsystem;
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "GetGMISubsystems", excep);
			}
		}
		///<summary> Flags if Geocom functions are initialized, successfully called</summary>
		///<returns> true if subsystem is initialized</returns>
		public override bool IsInitialized()
		{
			return mblnInitialized;
		}
		///<summary> flags if subsystem is connected</summary>
		///<returns> true if connected</returns>    
		public override bool IsConnected()
		{
			return mblnConnected;
		}
		///<summary>Sets the Flag if the DNA instruments Subsystems are active in GeoCom</summary>
		public override void SetDNAType()
		{
			mblnDNAType = true;
		}
		///<summary>Returns, if the DNA instruments Subsystems are active in GeoCom</summary>
		public override bool GetDNAType()
		{
			return mblnDNAType;
		}
		///<summary>Sets the Flag if the GPS instrument Subsystem is active in current subsystem group</summary>
		public override void SetGPSType()
		{
			mblnGPSType = true;
		}
		///<summary>Returns, if the GPS instruments Subsystem is active in GeoCom</summary>
		public override bool GetGPSType()
		{
			return mblnGPSType;
		}
		///<summary>Initializes all local data and handles dependencies so that only the desired</summary>
		///<summary>subsystems remains active. GeoCom can only be used after calling this function.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		///<exception cref="ApplicationException">Internal (Visual Basic) Error or Geocom error</exception>   
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode Initialize()
		{
			try
			{
				mRC = CheckError(VB_COM_Init(), "Initialize", CLASS_NAME);
				if (mRC.errCode == RC_OK)
				{
					mblnInitialized = true;
				}
				return mRC;
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "Initialize", excep);
			}
		}
		///<summary>Estableshes the communication with the instrument. First the serial interface of the</summary>
		///<summary>instrument is opened. COMSetTimeOut sets the timeout for reading or writing data.  </summary>                                                                      
		///<returns>errorstructure @see:InstrRetCode</returns> 
		///<exception cref="ApplicationException">Internal (Visual Basic) Error or Geocom error</exception>   
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode StartSubSystem()
		{
			short intRetries = DEF_GEOCOM_RETRIES;
			PRIDALIN.Equipment.GeoCom.COM_PORT eComPort = PRIDALIN.Equipment.GeoCom.COM_PORT.COM_1;
			PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE baudRate = PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_115200;
			
			try
			{
				// The port is always USB at 115200 baud with three retries. The preset values
				// above are overwritten before use.
				if (mblnConnected == true) {
					mRC.errCode = RC_OK;
					mRC.errMessage = "GeoGom is already connected";
					return mRC;
				}

				eComPort = PRIDALIN.Equipment.GeoCom.COM_PORT.COM_USB;
				baudRate = PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE.COM_BAUD_115200;

				intRetries = 3;
				
				return StartSubSystem(eComPort, baudRate, intRetries);				
			}
			catch (Exception excep)
			{
				throw new Exception(CLASS_NAME + "StartSubSystem", excep);
			}
		}
		///<summary>Estableshes the communication with the instrument. First the serial interface of the</summary>
		///<summary>instrument is opened. COMSetTimeOut sets the timeout for reading or writing data.  </summary> 
		///<param name="ComPort">COM port on the PC connected to the instrument</param>
		///<param name="BaudRate">Baud rate</param>   
		///<param name="Retries">amount of tries to establish communication with the instrument</param>    
		///<returns>errorstructure @see:InstrRetCode</returns> 
		///<exception cref="ApplicationException">Internal (Visual Basic) Error or Geocom error</exception>   
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode StartSubSystem(PRIDALIN.Equipment.GeoCom.COM_PORT ComPort, PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE BaudRate, short Retries)
		{
			try
			{
                // Returns success without touching the DLL if a connection is already open. Port,
                // baud rate and retries given here are then ignored.
                if (mblnConnected == true) {
					mRC.errCode = RC_OK;
					mRC.errMessage = "GeoGom is already connected";
					return mRC;
				}
                //Set the intial values...
                mRC = Initialize();
				
                if (mRC.errCode != RC_OK) {
					return mRC;
				}
				//timeout of 15 seconds
                mRC = COMSetTimeOut(START_SUBSYSTEM_TIMEOUT);
				// The call above saved the instrument's previous timeout in mintLastTimeout, and
				// the restore step after connecting relies on it. A failure returns with
				// mblnInitialized already true and mblnConnected still false.
				if (mRC.errCode != RC_OK) {
					return mRC;
                }

                // The baud rate is passed by reference, so the DLL may write back a different
                // value into the local copy. That value is not returned to the caller.
                mRC = CheckError(VB_COM_OpenConnection(ComPort, ref BaudRate, Retries), "OpenConnection", CLASS_NAME);
                if (mRC.errCode != RC_OK) {
					return mRC;
                }

                // ASCII format is set only after the connection is open, so a failure here, or in
                // the timeout restore below, closes the connection again: mblnConnected stays
                // false and no port is left open.
                mRC = CheckError(VB_COM_SetComFormat(COM_FORMAT.COM_ASCII), "COM_SetComformat(COM_ASII)", CLASS_NAME);
				if (mRC.errCode != RC_OK) {
					VB_COM_CloseConnection();
					return mRC;
				}
				// GetLastTimeout() is evaluated before COMSetTimeOut overwrites mintLastTimeout,
				// so this restores the timeout saved by the 15-second call. Example: the
				// instrument had 7 s. The first call stored 7 and set 15. Here 7 is passed, 15 is
				// saved as the new last timeout, and 7 is set. If the saved value was 0 or less,
				// 30 s is set instead.
				mRC = COMSetTimeOut(GetLastTimeout());
				if (mRC.errCode != RC_OK) {
					VB_COM_CloseConnection();
					return mRC;
				}
				// The connected flag is set only after every step has succeeded, so any early
				// return leaves it false.
				mblnConnected = true;
				return mRC;
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "StartSubSystem", excep);
			}
		}
		///<summary>Closes the communication lines following the call of COM_OPenConnection.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		///<exception cref="ApplicationException">Internal (Visual Basic) Error or Geocom error</exception>   
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode CloseConnection()
		{
			try
			{
				// When not connected, no DLL call is made and the result of the previous operation
				// stored in mRC is returned unchanged.
				if (mblnConnected == false)
				{
					return mRC;
				}
				// The flag is cleared before the DLL calls, so a failing close still leaves the
				// object marked as disconnected, and a later StartSubSystem will try a full
				// reconnect.
				mblnConnected = false;
                mRC = CheckError(VB_COM_CloseConnection(), "VB_COM_CloseConnection", CLASS_NAME);
                // This overwrites the close result, so only the VB_COM_End code reaches the
                // caller, and VB_COM_End runs even when the close failed.
                mRC = CheckError(VB_COM_End(), "VB_COM_End", CLASS_NAME);
                return mRC;
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "CloseConnection", excep);
			}
		}
		///<summary>Closes the communication lines following the call of COM_OPenConnection.</summary>
		///<summary>Flags the subsystem flag to false, to set up the next time the connection.</summary>
		///<summary>Releases all resources allocated so that no further GeoCom commands can be executed.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>   
		///<exception cref="ApplicationException">Geocom error</exception>      
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode StopSubSystem()
		{
			// A start that initialized the DLL but did not connect still holds a session, which
			// CloseConnection skips; VB_COM_End releases it here.
			if (mblnConnected == false && mblnInitialized == true)
				mRC = CheckError(VB_COM_End(), "VB_COM_End", CLASS_NAME);
			else
				mRC = CloseConnection();
			// mblnInitialized is only cleared on success. If CloseConnection skipped the close
			// because nothing was connected, the outcome depends on whatever mRC held before.
			if (mRC.errCode == RC_OK)
			{
				mblnInitialized = false;
			}
			return mRC;
		}
		///<summary>Reads the current position accuracy of the electronic theodolite.</summary>
		///<param name="intAccuracy">Reference to a local attribute that receives the accuracy.</param>  
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns>    
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMGetTPSAccuracy(ref short intAccuracy)
		{
			mRC = CheckError(VB_COM_GetTPSAccuracy(ref intAccuracy), "COM_GetTPSAccuracy", CLASS_NAME);
			return mRC;
		}
		///<summary>Sets a new position accuracy for the next measurement.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>  
		///<param name="intAccuracy">Angle accuracy in decimals</param>   
		///<exception cref="ApplicationException">Error from command or function</exception>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMSetTPSAccuracy(short intAccuracy)
		{
			mRC = CheckError(VB_COM_SetTPSAccuracy(ref intAccuracy), "COMSetTPSAccuracy", CLASS_NAME);
			return mRC;
		}
		///<summary>Reads the current timout for the communication from the control unit or</summary>
		///<summary>from the Instrument, and a "last timeout" to allow setting back once the</summary>  
		///<summary>Timeout was set to a new value.</summary>
		///<param name="intTimeoutSec">Reference to a local attribute that receives the timeout value in seconds</param>   
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMGetTimeOut(ref short intTimeoutSec)
		{
			mRC = CheckError(VB_COM_GetTimeOut(ref intTimeoutSec), "COM_GetTimeOut", CLASS_NAME);
			return mRC;
		}
		///<summary>Sets the timeout for some Communication actions to a new timeout value.</summary>
		///<param name="intTimeoutSec">the timeout value in seconds</param> 
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMSetTimeOut(short intTimeoutSec)
		{
			// The current timeout is read into mintLastTimeout before the new one is set, so
			// GetLastTimeout can later restore it. If this read fails, the new timeout is never
			// sent and the read error is returned.
			mRC = COMGetTimeOut(ref mintLastTimeout);
			if (mRC.errCode != RC_OK) {
				return mRC;
			}
			return CheckError(VB_COM_SetTimeOut(intTimeoutSec), "COM_SetTimeOut", CLASS_NAME);
		}
		///<summary>Stops the instrument by sending the switch off command in shut down mode.</summary>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMStop()
		{
			// Always shuts down. Sleep mode is never requested by this method.
			COM_TPS_STOP_MODE intOffMode = COM_TPS_STOP_MODE.COM_TPS_STOP_SHUT_DOWN;
			return CheckError(VB_COM_SwitchOffTPS(ref intOffMode), "COM_SwitchOffTPS(0)", CLASS_NAME);
		}
		///<summary>Sends a command to the instruments Geocom interface and geives back the reaction.</summary>
		///<param name="strRequest">command request</param>  
		///<param name="strReply">command reply</param> 
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMSendAndWait(string strRequest, ref string strReply)
		{
			int p;
			int r;
			// The reply buffer is fixed at 1024 characters, whatever the command.
			StringBuilder dllstr = new StringBuilder(MAX_STRING_GEOCOM);
			mRC = CheckError(VB_COM_SendAndWait(strRequest, dllstr), "COM_SendAndWait", CLASS_NAME);
			
			//fill up the strings
			if (mRC.errCode == RC_OK)
			{
				// strReply is only assigned when the DLL call itself succeeds. On a transport
				// error the caller's string is left as it was passed in.
				strReply = dllstr.ToString();
				// Success is only assumed when both the "%R1P," marker and ":0" occur somewhere in
				// the reply. Otherwise the text after the first colon is treated as the error
				// code.
				p = strReply.IndexOf("%R1P,");
				r = strReply.IndexOf(":0");
                if (p < 0 || r < 0) {
					p = strReply.IndexOf(":");
					if (p < 0) {
						// A reply without any colon cannot be parsed, so the generic internal
						// error is reported instead of a GeoCom code.
						mRC = GetVBinternalError();
					} else {
						// The code ends at the first comma; parameters may follow it.
						string errorCode = strReply.Substring(p + 1).Split(',')[0];
						if (IsNumeric(errorCode) == false) {
							// A non-numeric code is reported as error 3, and the whole raw reply
							// becomes the message.
							mRC.errCode = 3;
							mRC.errMessage = strReply;
						} else {
							// IsNumeric uses the current culture's number rules, but the
							// conversion here needs a value that fits an unsigned 16-bit integer,
							// or it throws.
							mRC.errCode = Convert.ToUInt16(errorCode);
							StringBuilder errMsg = new StringBuilder(MAX_STRING_GEOCOM);
							VB_COM_GetErrorText((short)mRC.errCode, errMsg);
							mRC.errMessage = errMsg.ToString();
						}
					}
				}
			}
			return mRC;
		}
		///<summary>Reads the result of a command for a special instrument.</summary>
		///<param name="strReply="">Result of a command</param>  
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMReceiveResult(ref string strReply)
		{
			StringBuilder dllstr = new StringBuilder(MAX_STRING_GEOCOM);
			mRC = CheckError(VB_COM_ReceiveResult(dllstr), "VB_COM_ReceiveResult", CLASS_NAME);
			// On failure strReply is set to null.
			if (mRC.errCode == 0)
				strReply = dllstr.ToString();
			else
				strReply = null;
			return mRC;
		}
		///<summary>Sends a command to the intrument.</summary>
		///<param name="strRequest">command request</param>  
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMSendCommand(string strRequest)
		{
			return CheckError(VB_COM_SendCommand(strRequest), "COM_SendCommand", CLASS_NAME);
		}
		///<summary>Switches the instruments computer or both (EDM and motordrives) on or off</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		///<param name="eOnOff">ON_OFF type</param> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode COMSwitchInstrumentOnOff(PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE eOnOff)
		{
			// This local shadows the mRC field. For any value other than OFF, ON_ or REBOOT, a
			// default-constructed result is returned without any DLL call.
			PRIDALIN.Equipment.GeoCom.InstrumentReturnCode mRC = new PRIDALIN.Equipment.GeoCom.InstrumentReturnCode();
			if (eOnOff == PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE.OFF)
			{
				COM_TPS_STOP_MODE intOffMode = COM_TPS_STOP_MODE.COM_TPS_STOP_SHUT_DOWN;
				mRC = CheckError(VB_COM_SwitchOffTPS(ref intOffMode), "VB_COM_SwitchOffTPS(0)", CLASS_NAME);
			}
			if (eOnOff == PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE.ON_)
			{
				// ON_ only sends VB_COM_NullProc. No switch-on command is issued here.
				mRC = CheckError(VB_COM_NullProc(), "VB_COM_NullProc", CLASS_NAME);
			}
			if (eOnOff == PRIDALIN.Equipment.GeoCom.eON_OFF_TYPE.REBOOT)
			{
				// REBOOT uses stop mode 2, while OFF uses mode 0 (shut down).
				COM_TPS_STOP_MODE intOffMode = COM_TPS_STOP_MODE.COM_TPS_STOP_REBOOT;
				mRC = CheckError(VB_COM_SwitchOffTPS(ref intOffMode), "VB_COM_SwitchOffTPS(2)", CLASS_NAME);
			}
			return mRC;
		}
		///<summary>Combined function for read TMC Angle, TMC Incline and TMC RawIncline and TMC RawAngle,</summary>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		///<param name="udtTMC_ANGLE">TMC Angle structure</param>
		///<param name="udtTMC_RAW_INCLINE">TMC Incline structure </param>
		///<param name="udtTMC_RAW_ANGLE">TMC RawAngle structure</param>
		///<param name="eINCLINE_PRG">TMC Incline Prg</param>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode CommonGetAngle2(ref PRIDALIN.Equipment.GeoCom.TMC_ANGLE udtTMC_ANGLE, ref PRIDALIN.Equipment.GeoCom.TMC_RAW_INCLINE udtTMC_RAW_INCLINE, ref PRIDALIN.Equipment.GeoCom.TMC_RAW_ANGLE udtTMC_RAW_ANGLE, PRIDALIN.Equipment.GeoCom.eTMC_INCLINE_PRG eINCLINE_PRG)
		{
			// eINCLINE_PRG is passed by reference to match the DLL signature. Any value written
			// back is discarded, because the parameter is not ref here.
			mRC = CheckError(VB_TMC_GetAngle2(ref udtTMC_ANGLE, ref udtTMC_RAW_INCLINE, ref udtTMC_RAW_ANGLE, ref eINCLINE_PRG), "TMC_GetAngle2", CLASS_NAME);
			if (mRC.errCode == RC_OK)
			{
				// The DLL fills the structs in radians. They are converted to cc only on success,
				// so after an error the caller gets unconverted values.
				UpdStructTmcAngle(ref udtTMC_ANGLE, PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct);
				UpdStructTmcRawIncline(ref udtTMC_RAW_INCLINE, PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct);
				UpdStructTmcRawAngle(ref udtTMC_RAW_ANGLE, PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct);
			}
			return mRC;
		}
		
		
		
		
		//Returns the last used TimeOut ( Read it by reading the standard one...)
		public override short GetLastTimeout()
		{
			// A value of 0 or less means no usable timeout has been read yet, for example right
			// after construction. The 30-second default is stored as well as returned.
			if (mintLastTimeout <= 0) {
				mintLastTimeout = DEF_LAST_TIMEOUT;
			}
			return mintLastTimeout;
		}
		///<summary>Returns the visual basic error.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetVBinternalError()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errVBInternal;
			mRC.errMessage = ERR_VB_INT;
			return mRC;
		}
		///<summary>Returns the Geocom global error.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetGeocomGlobalError()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errGeocomGlobal;
			mRC.errMessage = ERR_GEOCOM;
			return mRC;
		}
		///<summary>Returns the Geocom edm gsi error.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns> 
		///<param name="strGSIError">gsi error</param>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetEDMGSIError(ref string strGSIError)
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errEDMGSIError;
			// Concatenating the enum puts its member name, not its number, at the front of the
			// message.
			mRC.errMessage = PRIDALIN.Equipment.GeoCom.InstrRetCode.errEDMGSIError + " EDM GSI error " + strGSIError;
			return mRC;
		}
		///<summary>Returns the Geocom wrong instrument family message.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetInstrumentFamilyError()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errInstrFamilyError;
			mRC.errMessage = PRIDALIN.Equipment.GeoCom.InstrRetCode.errInstrFamilyError + " This instrument family doesen//t support \n this geocom statement";
			return mRC;
		}
		///<summary>Returns the Geocom not implemented for this family.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetNotImplForFamily()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errNotImplForFamily;
			mRC.errMessage = PRIDALIN.Equipment.GeoCom.InstrRetCode.errNotImplForFamily + " This statement isn//t implemented yet \n for this instrument family";
			return mRC;
		}
		///<summary>Returns the Geocom not correct face.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetNotCorrectFaceError()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errNotCorrectFace;
			mRC.errMessage = PRIDALIN.Equipment.GeoCom.InstrRetCode.errNotCorrectFace + " Isn//t correct face";
			return mRC;
		}
		///<summary>Returns the Geocom not equal strings.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetVBStringCompError()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errVBStringsNotEqual;
			mRC.errMessage = PRIDALIN.Equipment.GeoCom.InstrRetCode.errVBStringsNotEqual + " Strings not equal";
			return mRC;
		}
		///<summary>Returns the Geocom collection handling error.</summary>
		///<returns>errorstructure @see:InstrRetCode</returns>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode GetVBCollectionError()
		{
			mRC.errCode = (int)PRIDALIN.Equipment.GeoCom.InstrRetCode.errVBCollHandling;
			mRC.errMessage = PRIDALIN.Equipment.GeoCom.InstrRetCode.errVBCollHandling + " VB collection handling error";
			return mRC;
		}
		///<summary>Sets the Geocom production flag.</summary>
		///<param name="blnFlag">Flag</param>   
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>errorstructure @see:InstrRetCode</returns>
		public override PRIDALIN.Equipment.GeoCom.InstrumentReturnCode CSVSetProductionFlag(bool blnFlag)
		{
			mRC = CheckError(VB_CSV_SetProductionFlag(ref blnFlag), "VB_CSV_SetProductionFlag", CLASS_NAME);
			return mRC;
		}
		#region "Datatype conversion functions"
		
		///<summary>Converts CString To VB string</summary>
		///<param name="psCString">string pointer</param>
		public override string CStringToVBString(string psCString)
		{
			// This removes every NUL, including any inside the string, not only a trailing
			// terminator. A null argument throws.
			return psCString.Replace("\0","");
		}

		///<summary>Converts VB String To CString</summary>
		///<param name="psVBString">value to convert</param>
		public override string VBStringToCString(string psVBString)
		{
			return psVBString;
		}
		///<summary>Converts bool To long</summary>
		///<param name="blnVB">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>Long value</returns>   
		public override long VBboolToCLong(bool blnVB)
		{
			if (blnVB)
				return 1;
			else
				return 0;
		}
		///<summary>Converts long to boolean</summary>
		///<param name="lngC">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>Global valid value</returns>       
		public override bool CLongToVBbool(int lngC)
		{
			// Only exactly 1 maps to true. Any other non-zero value, such as -1 or 2, gives false.
			if (lngC == 1) {
				return true;
			} else {
				return false;
			}
		}
		 
		///<summary>Converts CC to Gon.</summary>
		///<param name="dblCC">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>Gon value</returns>
		public override double CCToGon(double dblCC)
		{
			// Example: 1000000 cc × 0.0001 = 100 gon.
			return dblCC * CONV_CC_TO_GON;
		}
		///<summary>Converts CC to Rad.</summary>
		///<param name="dblCC">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>Rad value</returns>
		public override double CCToRad(double dblCC)
		{
			return dblCC * CONV_CC_TO_RAD;
		}
		///<summary>Converts Gon to CC.</summary>
		///<param name="dblGon">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>CC value</returns>
		public override double GonToCC(double dblGon)
		{
			return dblGon * CONV_GON_TO_CC;
		}
		///<summary>Converts Gon to Rad.</summary>
		///<param name="dblGon">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>Rad value</returns>
		public override double GonToRad(double dblGon)
		{
			return dblGon * CONV_GON_TO_RAD;
		}
		///<summary>Converts Rad to CC.</summary>
		///<param name="dblRad">value to convert</param>
		///<exception cref="ApplicationException">Error from command or function</exception>
		///<returns>CC value</returns>
		public override double RadToCC(double dblRad)
		{
			// Example: pi/2 rad × 636619.77 = 1000000 cc, which is 100 gon.
			return dblRad * CONV_RAD_TO_CC;
		}
		#endregion
		#region "Updates TMC structs"
		///<summary>Updates the TMC_ANGLE structure by converting the dHz, dAngleAccuracy, dV, dAccuracyIncline,</summary>  
		///<summary>dCrossIncline, dLengthIncline fields into them shown in representation mode. Use for reading</summary>
		///<summary>information. To write improved angle value use UpdStructTmcAngle with another direction.</summary>
		///<param name="udtTMC_ANGLE">Struct that displays the current angle, it contains following fields dHz, dAngleAccuracy, dV, dAccuracyIncline, dCrossIncline, *dHz, dLengthIncline</param>
		///<param name="eUpdateStruct">Defines the direction of conversion</param>
		public override void UpdStructTmcAngle(ref PRIDALIN.Equipment.GeoCom.TMC_ANGLE udtTMC_ANGLE, PRIDALIN.Equipment.GeoCom.eUpdateStruct eUpdateStruct)
		{
			try
			{
				// The conversion happens in place. Calling twice with GetStruct scales the values
				// twice, so each struct must be converted exactly once per direction. Any other
				// eUpdateStruct value leaves the struct unchanged.
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct)
				{
					udtTMC_ANGLE.dHz = RadToCC(udtTMC_ANGLE.dHz);
					udtTMC_ANGLE.dAngleAccuracy = RadToCC(udtTMC_ANGLE.dAngleAccuracy);
					udtTMC_ANGLE.dV = RadToCC(udtTMC_ANGLE.dV);
					udtTMC_ANGLE.Incline.dAccuracyIncline = RadToCC(udtTMC_ANGLE.Incline.dAccuracyIncline);
					udtTMC_ANGLE.Incline.dCrossIncline = RadToCC(udtTMC_ANGLE.Incline.dCrossIncline);
					udtTMC_ANGLE.Incline.dLengthIncline = RadToCC(udtTMC_ANGLE.Incline.dLengthIncline);
				}
				// SetStruct is the inverse of GetStruct: cc values are turned back into radians
				// before the struct is sent to the instrument.
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.SetStruct)
				{
					udtTMC_ANGLE.dHz = CCToRad(udtTMC_ANGLE.dHz);
					udtTMC_ANGLE.dAngleAccuracy = CCToRad(udtTMC_ANGLE.dAngleAccuracy);
					udtTMC_ANGLE.dV = CCToRad(udtTMC_ANGLE.dV);
					udtTMC_ANGLE.Incline.dAccuracyIncline = CCToRad(udtTMC_ANGLE.Incline.dAccuracyIncline);
					udtTMC_ANGLE.Incline.dCrossIncline = CCToRad(udtTMC_ANGLE.Incline.dCrossIncline);
					udtTMC_ANGLE.Incline.dLengthIncline = CCToRad(udtTMC_ANGLE.Incline.dLengthIncline);
				}
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "UpdStructTmcAngle", excep);
			}
		}
		///<summary>Updates the structure TMC_INCLINE by converting the fields dAccuracyIncline,</summary>  
		///<summary>dCrossIncline, dLengthIncline into them shown in representation mode.  Use for reading</summary>
		///<summary>information. To write improved angle value use UpdStructTmcIncline with another direction.</summary>
		///<param name="udtTMC_INCLINE">TMC_INCLINE struct</param>
		///<param name="eUpdateStruct">Defines the direction of conversion</param>
		public override void UpdStructTmcIncline(ref PRIDALIN.Equipment.GeoCom.TMC_INCLINE udtTMC_INCLINE, PRIDALIN.Equipment.GeoCom.eUpdateStruct eUpdateStruct)
		{
			try
			{
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct)
				{
					udtTMC_INCLINE.dAccuracyIncline = RadToCC(udtTMC_INCLINE.dAccuracyIncline);
					udtTMC_INCLINE.dCrossIncline = RadToCC(udtTMC_INCLINE.dCrossIncline);
					udtTMC_INCLINE.dLengthIncline = RadToCC(udtTMC_INCLINE.dLengthIncline);
				}
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.SetStruct)
				{
					udtTMC_INCLINE.dAccuracyIncline = CCToRad(udtTMC_INCLINE.dAccuracyIncline);
					udtTMC_INCLINE.dCrossIncline = CCToRad(udtTMC_INCLINE.dCrossIncline);
					udtTMC_INCLINE.dLengthIncline = CCToRad(udtTMC_INCLINE.dLengthIncline);
				}
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "UpdStructTmcIncline", excep);
			}
		}
		///<summary>Converts the fields dHz, dV, and angle accuracy into the presentation mode.</summary>
		///<param name="udtTMC_RAW_ANGLE">struct that contains the raw angle</param>
		///<param name="eUpdateStruct">Defines the direction of conversion</param>
		public override void UpdStructTmcRawAngle(ref PRIDALIN.Equipment.GeoCom.TMC_RAW_ANGLE udtTMC_RAW_ANGLE, PRIDALIN.Equipment.GeoCom.eUpdateStruct eUpdateStruct)
		{
			try
			{
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct)
				{
					udtTMC_RAW_ANGLE.dAngleAccuracyRaw = RadToCC(udtTMC_RAW_ANGLE.dAngleAccuracyRaw);
					udtTMC_RAW_ANGLE.dHzRaw = RadToCC(udtTMC_RAW_ANGLE.dHzRaw);
					udtTMC_RAW_ANGLE.dVRaw = RadToCC(udtTMC_RAW_ANGLE.dVRaw);
				}
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.SetStruct)
				{
					udtTMC_RAW_ANGLE.dAngleAccuracyRaw = CCToRad(udtTMC_RAW_ANGLE.dAngleAccuracyRaw);
					udtTMC_RAW_ANGLE.dHzRaw = CCToRad(udtTMC_RAW_ANGLE.dHzRaw);
					udtTMC_RAW_ANGLE.dVRaw = CCToRad(udtTMC_RAW_ANGLE.dVRaw);
				}
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "UpdStructTmcRawAngle", excep);
			}
		}     
		
		///<summary>Converts the fields dAccuracyInclineRaw, dCrossInclineRaw, dInclineHz and</summary>
		///<summary>dLengthInclineRaw into the presentation mode.</summary>
		///<param name="udtTMC_RAW_INCLINE">struct that contains the raw inclination values</param>
		///<param name="eUpdateStruct">Defines the direction of conversion</param>
		public override void UpdStructTmcRawIncline(ref PRIDALIN.Equipment.GeoCom.TMC_RAW_INCLINE udtTMC_RAW_INCLINE, PRIDALIN.Equipment.GeoCom.eUpdateStruct eUpdateStruct)
		{
			try
			{
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct)
				{
					udtTMC_RAW_INCLINE.dAccuracyInclineRaw = RadToCC(udtTMC_RAW_INCLINE.dAccuracyInclineRaw);
					udtTMC_RAW_INCLINE.dCrossInclineRaw = RadToCC(udtTMC_RAW_INCLINE.dCrossInclineRaw);
					udtTMC_RAW_INCLINE.dInclineHz = RadToCC(udtTMC_RAW_INCLINE.dInclineHz);
					udtTMC_RAW_INCLINE.dLengthInclineRaw = RadToCC(udtTMC_RAW_INCLINE.dLengthInclineRaw);
				}
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.SetStruct)
				{
					udtTMC_RAW_INCLINE.dAccuracyInclineRaw = CCToRad(udtTMC_RAW_INCLINE.dAccuracyInclineRaw);
					udtTMC_RAW_INCLINE.dCrossInclineRaw = CCToRad(udtTMC_RAW_INCLINE.dCrossInclineRaw);
					udtTMC_RAW_INCLINE.dInclineHz = CCToRad(udtTMC_RAW_INCLINE.dInclineHz);
					udtTMC_RAW_INCLINE.dLengthInclineRaw = CCToRad(udtTMC_RAW_INCLINE.dLengthInclineRaw);
				}
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "UpdStructTmcRawIncline", excep);
			}
		}     
		
		
		#endregion
		#region "Updates other structs"
		///<summary>Converts the fields dHz, dV, inclination values and angle accuracy into</summary>
		///<summary>the presentation mode.</summary>
		///<param name="udtANG_RESULT_ST">struct that contains the readed values</param>
		///<param name="eUpdateStruct">direction of conversion</param>
		public override void UpdStructAngResultSt(ref PRIDALIN.Equipment.GeoCom.ANG_RESULT_ST udtANG_RESULT_ST, PRIDALIN.Equipment.GeoCom.eUpdateStruct eUpdateStruct)
		{
			try
			{
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.GetStruct)
				{
					udtANG_RESULT_ST.dAngleAcc = RadToCC(udtANG_RESULT_ST.dAngleAcc);
					udtANG_RESULT_ST.dHzR = RadToCC(udtANG_RESULT_ST.dHzR);
					udtANG_RESULT_ST.dInclAcc = RadToCC(udtANG_RESULT_ST.dInclAcc);
					udtANG_RESULT_ST.dInclCrossR = RadToCC(udtANG_RESULT_ST.dInclCrossR);
					udtANG_RESULT_ST.dInclLenR = RadToCC(udtANG_RESULT_ST.dInclLenR);
					udtANG_RESULT_ST.dVR = RadToCC(udtANG_RESULT_ST.dVR);
				}
				if (eUpdateStruct == PRIDALIN.Equipment.GeoCom.eUpdateStruct.SetStruct)
				{
					udtANG_RESULT_ST.dAngleAcc = CCToRad(udtANG_RESULT_ST.dAngleAcc);
					udtANG_RESULT_ST.dHzR = CCToRad(udtANG_RESULT_ST.dHzR);
					udtANG_RESULT_ST.dInclAcc = CCToRad(udtANG_RESULT_ST.dInclAcc);
					udtANG_RESULT_ST.dInclCrossR = CCToRad(udtANG_RESULT_ST.dInclCrossR);
					udtANG_RESULT_ST.dInclLenR = CCToRad(udtANG_RESULT_ST.dInclLenR);
					udtANG_RESULT_ST.dVR = CCToRad(udtANG_RESULT_ST.dVR);
				}
			}
			catch (ApplicationException excep)
			{
				throw new Exception(CLASS_NAME + "UpdStructAngResultSt", excep);
			}
		}
		#endregion

		/// <summary>
		/// The numeric values are passed to the DLL as int, so they must keep these exact values.
		/// </summary>
		private enum COM_FORMAT : int
		{
			COM_ASCII = 0,
			COM_BINARY = 1,
		}

		/// <summary>
		/// Passed by reference to VB_COM_SwitchOffTPS as an int. The values must match what the DLL
		/// expects.
		/// </summary>
		private enum COM_TPS_STOP_MODE : int
		{
			COM_TPS_STOP_SHUT_DOWN = 0,
			COM_TPS_STOP_SLEEP = 1,
			COM_TPS_STOP_REBOOT = 2,
		}
	}
}
