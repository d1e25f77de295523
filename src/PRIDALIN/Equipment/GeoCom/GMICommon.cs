
namespace PRIDALIN.Equipment.GeoCom
{
	#region Class GMICommon
	/// <summary>
	///   <para>Class Name:         GMICommon</para>
	///   <para>Purpose:            This class defines all necessary parameters and
    ///                             functions to call Turn Key Instruments (TPS or DNA)</para>
	/// </summary>
    /// <remark>
    ///  The GMI component can not be used in VB Script. 
    ///</remark>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class GMICommon
	{
		#region Public methods

		/// <summary>
		///   Checks the error.
		/// </summary>
        /// <param name="intRetCode">The int ret code.</param>
        /// <param name="strMessage">The Messages passed eitherside </param>
        /// <param name="strClassName">Name of the STR class.</param>
		public abstract InstrumentReturnCode CheckError(int intRetCode, string strMessage, string strClassName);

		/// <summary>
        ///   Gets the GMI object.
		/// </summary>
		public abstract eGMI_OBJECTS GetGMIObject();

		/// <summary>
        ///   Gets the GMI subsystems.
		/// </summary>
		public abstract string GetGMISubsystems();

		/// <summary>
		///   Reads the baud rate.
		/// </summary>
        /// <param name="ComBaudRate">The specified baud rate</param>
        public abstract COM_BAUD_RATE ReadBaudRate(string ComBaudRate);

		/// <summary>
		///   Reads the COM port.
		/// </summary>
        /// <param name="ComPort">The COM port:number as string</param>
		public abstract COM_PORT ReadComPort(string ComPort);

		/// <summary>
		///   Determines whether this instance is initialized.
		/// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
        /// </returns>
		public abstract bool IsInitialized();

		/// <summary>
		///   Determines whether this instance is connected.
		/// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is connected; otherwise, <c>false</c>.
        /// </returns>
		public abstract bool IsConnected();

		/// <summary>
		///   Set the Instrument type.
		/// </summary>
		public abstract void SetDNAType();

		/// <summary>
		///   Gets if the selected instrument is a DNA.
		/// </summary>
		public abstract bool GetDNAType();

		/// <summary>
		///   Sets the type of GPS.
		/// </summary>
		public abstract void SetGPSType();

		/// <summary>
		/// GMIGetGPSType
		/// </summary>
		public abstract bool GetGPSType();

		/// <summary>
		/// GMIInitialize
		/// </summary>
		public abstract InstrumentReturnCode Initialize();

		/// <summary>
		/// GMIStartSubSystem
		/// </summary>
		public abstract InstrumentReturnCode StartSubSystem();

		/// <summary>
		/// GMIStartSubSystem
		/// </summary>
		/// <param name="ComPort">The COM port.</param>
		/// <param name="BaudRate">The baud rate.</param>
		/// <param name="Retries">The number of retries.</param>
		public abstract InstrumentReturnCode StartSubSystem(COM_PORT ComPort, COM_BAUD_RATE BaudRate, short Retries);

		/// <summary>
		/// GMIDiconnect
		/// </summary>
		public abstract InstrumentReturnCode CloseConnection();

		/// <summary>
		/// GMIStopSubSystems
		/// </summary>
		public abstract InstrumentReturnCode StopSubSystem();
		#endregion

		#region " COM (GEOCOM proxy) - Public "

		/// <summary>
		///   COMGetTPSAccuracy (for TCA only!)
		/// </summary>
        /// <param name="intAccuracy">The int accuracy.</param>
		public abstract InstrumentReturnCode COMGetTPSAccuracy(ref short intAccuracy);

		/// <summary>
        ///   COMs the set TPS accuracy.
		/// </summary>
        /// <param name="intAccuracy">The accuracy.</param>
		public abstract InstrumentReturnCode COMSetTPSAccuracy(short intAccuracy);

		/// <summary>
		///   Gets the time out.
		/// </summary>
        /// <param name="intTimeoutSec">Time in seconds</param>
		public abstract InstrumentReturnCode COMGetTimeOut(ref short intTimeoutSec);

		/// <summary>
        ///   Sets the time out.
		/// </summary>
        /// <param name="intTimeoutSec">Time in seconds</param>
		public abstract InstrumentReturnCode COMSetTimeOut(short intTimeoutSec);


		/// <summary>
		///   OBJECT STOP! (abort current operation) 
		///   GMICOMStop
		/// </summary>
		public abstract InstrumentReturnCode COMStop();

		/// <summary>
		///   Sends and wait.
		/// </summary>
        /// <param name="strRequest">The STR request.</param>
        /// <param name="strReply">The STR reply.</param>
		public abstract InstrumentReturnCode COMSendAndWait(string strRequest, ref string strReply);

		/// <summary>
        ///   Receives the result.
		/// </summary>
        /// <param name="strReply">The STR reply.</param>
		public abstract InstrumentReturnCode COMReceiveResult(ref string strReply);

		/// <summary>
		///   Sends the command.
		/// </summary>
        /// <param name="strRequest">The STR request.</param>
		public abstract InstrumentReturnCode COMSendCommand(string strRequest);

		/// <summary>
		///   COMToggleInstrument:Switches the instrument OnOff
		/// </summary>
        /// <param name="eOnOff">On or off.</param>
		public abstract InstrumentReturnCode COMSwitchInstrumentOnOff(eON_OFF_TYPE eOnOff);

		/// <summary>
		///   GMIIORead
		/// </summary>
        /// <param name="strBuf">The STR buf.</param>
        /// <param name="intBufLen">Length of the int buf.</param>
        /// <param name="intReadLen">Length of the int read.</param>
		public abstract InstrumentReturnCode COMIORead(ref string strBuf, int intBufLen, ref int intReadLen);

		/// <summary>
		///   GMIIOWrite
		/// </summary>
        /// <param name="strBuf">The STR buf.</param>
        /// <param name="intBufLen">Length of the int buf.</param>
        /// <param name="intWrittenLen">Length of the int written.</param>
		public abstract InstrumentReturnCode COMIOWrite(string strBuf, int intBufLen, ref int intWrittenLen);

		/// <summary>
		/// GMIIOClear
		/// </summary>
		public abstract InstrumentReturnCode COMIoClear();

		#endregion

		#region " CommonANG functions (GEOCOM proxy) - Public "

		/// <summary>
		///   Commons the get ANGLE2.
		/// </summary>
        /// <param name="udtTMC_ANGLE">The UDT TM c_ ANGLE.</param>
        /// <param name="udtTMC_RAW_INCLINE">The UDT TM c_ RA w_ INCLINE.</param>
        /// <param name="udtTMC_RAW_ANGLE">The UDT TM c_ RA w_ ANGL.</param>
        /// <param name="eINCLINE_PRG">The eINCLIN E_ PRG.</param>
		public abstract InstrumentReturnCode CommonGetAngle2(ref TMC_ANGLE udtTMC_ANGLE,
			ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE,
			ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE,
			eTMC_INCLINE_PRG eINCLINE_PRG);

		/// <summary>
        /// GMIGetLastTimeout
		/// </summary>
		public abstract short GetLastTimeout();

		/// <summary>
		///   GMIGetVBInternalError
		/// </summary>
		public abstract InstrumentReturnCode GetVBinternalError();

		/// <summary>
		///   GMIGetGeocomGlobalError
		/// </summary>
		public abstract InstrumentReturnCode GetGeocomGlobalError();

		/// <summary>
		///   GMIGetEDMGSIError
		/// </summary>
        /// <param name="strGSIError">The STR GSI error.</param>
		public abstract InstrumentReturnCode GetEDMGSIError(ref string strGSIError);

		/// <summary>
		///   GMIGetInstrumentFamilyError
		/// </summary>
		public abstract InstrumentReturnCode GetInstrumentFamilyError();

		/// <summary>
        ///   GMIGetNotImplForFamily
		/// </summary>
		public abstract InstrumentReturnCode GetNotImplForFamily();

		/// <summary>
        ///   GMIGetNotCorrectFaceError
		/// </summary>
		public abstract InstrumentReturnCode GetNotCorrectFaceError();

		/// <summary>
        ///   GMIGetVBStringCompError
		/// </summary>
		public abstract InstrumentReturnCode GetVBStringCompError();


        /// <summary>
        ///   GMIGetVBCollectionError
        /// </summary>
        public abstract InstrumentReturnCode GetVBCollectionError();

		/// <summary>
		///   GMICStringToVBString
		/// </summary>
        /// <param name="psCString">The ps C string.</param>
		public abstract string CStringToVBString(string psCString);

		/// <summary>
		///   GMIVBStringToCString
		/// </summary>
        /// <param name="psVBString">The ps VB string.</param>
		public abstract string VBStringToCString(string psVBString);

		/// <summary>
		///   GMIVBoolToCLong
		/// </summary>
        /// <param name="blnVB">if set to <c>true</c> [BLN VB].</param>
		public abstract long VBboolToCLong(bool blnVB);

		/// <summary>
        /// GMICLongToVBbool
		/// </summary>
        /// <param name="lngC">The lng C.</param>
		public abstract bool CLongToVBbool(int lngC);

		/// <summary>
		///   GMICCToGon
		/// </summary>
        /// <param name="dblCC">The CC value.</param>
		public abstract double CCToGon(double dblCC);

		/// <summary>
		///   GMICCToRad
		/// </summary>
        /// <param name="dblCC">The CC value.</param>
		public abstract double CCToRad(double dblCC);

		/// <summary>
        ///   GMIGonToCC
		/// </summary>
        /// <param name="dblGon">The dbl gon.</param>
		public abstract double GonToCC(double dblGon);

		/// <summary>
        ///   GMIGonToRad
		/// </summary>
        /// <param name="dblGon">The dbl gon.</param>
		public abstract double GonToRad(double dblGon);

		/// <summary>
		///   GMIRadToCC
		/// </summary>
        /// <param name="dblRad">The dbl rad.</param>
		public abstract double RadToCC(double dblRad);

		/// <summary>
		///   Upd tmc angle.
		/// </summary>
        /// <param name="udtTMC_ANGLE">The UDT TM c_ ANGLE.</param>
        /// <param name="eUpdateStruct">The eUpdat e_ struct.</param>
		public abstract void UpdStructTmcAngle(ref TMC_ANGLE udtTMC_ANGLE, eUpdateStruct eUpdateStruct);

		/// <summary>
		/// Upd tmc incline
		/// </summary>
        /// <param name="udtTMC_INCLINE">The UDT TM c_ INCLINE.</param>
        /// <param name="eUpdateStruct">The eUpdat e_ struct.</param>
		public abstract void UpdStructTmcIncline(ref TMC_INCLINE udtTMC_INCLINE, eUpdateStruct eUpdateStruct);

		/// <summary>
		///   GMIUpdStructTmcRawAngle
		/// </summary>
        /// <param name="udtTMC_RAW_ANGLE">The UDT TM c_ RA w_ ANGL.</param>
        /// <param name="eUpdateStruct">The eUpdat e_ struct.</param>
		public abstract void UpdStructTmcRawAngle(ref TMC_RAW_ANGLE udtTMC_RAW_ANGLE, eUpdateStruct eUpdateStruct);

		/// <summary>
        /// GMIUpdStructTmcRawIncline 
		/// </summary>
        /// <param name="udtTMC_RAW_INCLINE">The UDT TM c_ RA w_ INCLINE.</param>
        /// <param name="eUpdateStruct">The eUpdat e_ struct.</param>
		public abstract void UpdStructTmcRawIncline(ref TMC_RAW_INCLINE udtTMC_RAW_INCLINE, eUpdateStruct eUpdateStruct);

		/// <summary>
		///   GMIUpdStructAngResultSt
		/// </summary>
        /// <param name="udtANG_RESULT_ST">The UDT ANG_RESUL t_ ST.</param>
        /// <param name="eUpdateStruct">The eUpdat e_ struct.</param>
		public abstract void UpdStructAngResultSt(ref ANG_RESULT_ST udtANG_RESULT_ST, eUpdateStruct eUpdateStruct);

		#endregion

		#region " Common functions (GEOCOM proxy) - Public "

		/// <summary>
		///  Switches the production flag.
		/// </summary>
        /// <param name="blnFlag">true switches the production flag on; false switches it off.</param>
		public abstract InstrumentReturnCode CSVSetProductionFlag(bool blnFlag);
		#endregion
	}
	#endregion
}
