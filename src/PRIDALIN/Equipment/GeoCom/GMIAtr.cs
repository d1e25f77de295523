using System;
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    /// <summary>
    /// Contract for the automatic target recognition subsystem. Every operation reports its outcome
    /// in an InstrumentReturnCode instead of throwing. GMIAtr2000 treats an errCode of zero as
    /// success. ComVisible(false) keeps the type out of the COM type library, so COM clients reach
    /// it only through other exposed types. Struct parameters passed by ref are filled or rewritten
    /// in place, so callers see changed field values after a call. In GMIAtr2000, calibration
    /// angles cross this interface in CC and the native interface in radians. The ATA_COORD filled
    /// by the gravity calls is passed through as received.
    /// </summary>
    [ComVisible(false)]
    public abstract class GMIAtr
    {
        #region Fields (1) 

        /// <summary>
        /// Shared helper for error checking, timeouts and unit conversion. It has no default. A
        /// derived class must assign it before any member is called, as GMIAtr2000 does in its
        /// constructor. Every member of GMIAtr2000 dereferences it, so a null value fails at the
        /// first call.
        /// </summary>
        public GMICommon Common;

        #endregion Fields 

        #region Abstract Methods (36) 

        /// <summary>
        /// Returns GMI object
        /// </summary>
        /// <returns></returns>
        public abstract eGMI_OBJECTS GetGMIObject();

        /// <summary>
        /// Returns subsystems
        /// </summary>
        /// <returns></returns>
        public abstract string GetGMISubsystems();

        /// <summary>
        /// Starts the ATR subsystems
        /// </summary>
        /// <returns></returns>
        public abstract InstrumentReturnCode StartSubSystem();

        /// <summary>
        /// Stops the ATR subsystems
        /// </summary>
        /// <returns></returns>
        public abstract InstrumentReturnCode StopSubSystem();


        /// <summary>
        /// Turn automatic recognition on or off
        /// </summary>
        /// <param name="eON_OFF"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode AUTSetATRStatus(eON_OFF_TYPE eON_OFF);

        /// <summary>
        /// Set the security word to authenticate ATR commands from the host computer
        /// </summary>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATASetPwd();

        /// <summary>
        /// Clear the security word in ATR authentication procedures
        /// </summary>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAClrPwd();

        /// <summary>
        /// Take a picture with the ATA sensor
        /// </summary>
        /// <param name="eMEAS_MODE"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAAnalyseImage(eATA_MEAS_MODE eMEAS_MODE);

        /// <summary>
        /// Start the determination of the pitch and rolls angles of the instrument with factory calibration or with a user
        /// calibration only for angles of the lower face
        /// </summary>
        /// <param name="dblAccuracyCC">Tilt accuracy in CC</param>
        /// <param name="udtATA_COORD">
        /// - Hz		Small angle measured in Hz direction (sec.msec / rad)
        /// - V		Small angle measured in V direction (sec.msec / rad)
        /// - Temp	Temperature (°)</param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAGetAccGravity(double dblAccuracyCC, ref ATA_COORD udtATA_COORD);

        /// <summary>
        /// Determine horizontal and vertical collimation errors
        /// </summary>
        /// <param name="blnFace1">True for Face1</param>
        /// <param name="blnFactory">True for factory calibration</param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATADetermineCollAxis(bool blnFace1, bool blnFactory);

        /// <summary>
        /// Start the determination of the pitch and roll angles
        /// </summary>
        /// <param name="udtATA_COORD"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAGetGravity(ref ATA_COORD udtATA_COORD);

        /// <summary>
        /// Request the software version of the ATR sensor.
        /// </summary>
        /// <param name="intRelease">  Specifies the basic version of the software Release</param>
        /// <param name="intVersion">  Specifies the version letter of the software Release</param>
        /// <param name="intSubVers">  Specifies the actual sub version of the software Release</param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAGetSWVersion(ref short intRelease, ref short intVersion, ref short intSubVers);

        /// <summary>
        /// Get the temperature on the ATR sensor
        /// </summary>
        /// <param name="dblTemperature"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAGetTemp(ref double dblTemperature);

        /// <summary>
        /// Carry out an automatic search for an ATR target (reflector prism) and measure the angles.
        /// (Prerequisite: no laser measurement previous to this command).
        /// </summary>
        /// <param name="eINITMODE">
        /// NORMAL - Searching within the specified area
        /// </param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAInit(eINIT_MODE eINITMODE);

        /// <summary>
        /// Read the calibration data of the sensor ATA from the SSPOOL
        /// </summary>
        /// <param name="blnFace1">Options: TRUE = Face1, FALSE = Face2</param>
        /// <param name="blnFactory">FALSE = user calibration, TRUE = factory calibration</param>
        /// <param name="udtATA_CALIB">
        /// -	iFace		Instrument face: face 1 or 2
        /// - iCalMode	User or factory calibration
        /// - dAHz,dAV	Horizontal and vertical index error (in sec.msec/rad)
        /// - dBHz,dBV	Horizontal and vertical beam offset (in sec.msec/rad)
        /// - iHzDir	Turning sense Hz: left or right
        /// - iVDir	Turning sense V: up or down
        /// - dRegErrHz Aligment error Hz (in sec.msec/rad)
        /// - dRegErrV	Aligment error V (in sec.msec/rad) 
        /// </param>
        /// <param name="udtATA_ZERO_COORD"> 
        /// - lngZeroHz	Horizontal value at V=0.
        /// - lngZeroV	Vertical value at V=0. 
        /// </param>
        /// <param name="udtATA_TEMP_GRAD">
        /// - dTKoffHz	Coefficient of temperature in Hz direction 
        /// - dTKoffV	Coefficient of temperature in V direction 
        /// - dTrefHz   Reference temperature for Hz offset 
        /// - dTrefV	Reference temperature for V offset 
        /// </param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAReadCalibPar(bool blnFace1, bool blnFactory, ref ATA_CALIB udtATA_CALIB, ref ATA_ZERO_COORD udtATA_ZERO_COORD, ref ATA_TEMP_GRAD udtATA_TEMP_GRAD);

        /// <summary>
        /// Set image parameters of ATR/ATA
        /// </summary>
        /// <param name="udtATA_PARAM">
        /// iHzWin		Half window size in Hz direction (in pixels) 
        /// iVWin		Half window size in V direction (in pixels) 
        /// iMinIntens	Minimum intensity for spot 
        /// iMaxIntens	Maximum intensity for spot 
        /// iRespX		Horizontal size of spot for response camera 
        /// iRespY		Vertical size of spot for response camera 
        /// iHzSpotSize Horizontal selection criterion 
        /// iVSpotSize	Vertical selection criterion
        /// </param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATASetImagePar(ref ATA_PARAM udtATA_PARAM);

        /// <summary>
        /// Set maximum intensity for spot recognition
        /// </summary>
        /// <param name="intMaxIntens"></param>
        /// <param name="intMinIntens"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATASetMaxIll2(short intMaxIntens, short intMinIntens);

        /// <summary>
        /// Store calibration values of ATA
        /// </summary>
        /// <param name="udtATA_CALIB">
        /// - iFace		Instrument face: face 1 or 2 
        ///    iCalMode	User or factory calibration 
        ///    dAHz,dAV	Horizontal and vertical index error (in sec.msec/rad) 
        ///    dBHz,dBV	Horizontal and vertical beam offset (in sec.msec/rad) 
        ///    iHzDir	Turning sense Hz: left or right 
        ///    iVDir	Turning sense V: up or down 
        ///    dRegErrHz Aligment error Hz (in sec.msec/rad) 
        ///    dRegErrV	Aligment error V (in sec.msec/rad)
        /// </param>
        /// <param name="blnFactory">FALSE = user calibration, TRUE = factory calibration</param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAStoreCalibPar(ref ATA_CALIB udtATA_CALIB, bool blnFactory);

        /// <summary>
        /// Store calibration values of ATA
        /// </summary>
        /// <param name="udtATA_CALIB">
        /// -	iFace		Instrument face: face 1 or 2
        ///   iCalMode	User or factory calibration
        ///   dAHz,dAV	Horizontal and vertical index error (in sec.msec/rad)
        ///   dBHz,dBV	Horizontal and vertical beam offset (in sec.msec/rad)
        ///   iHzDir	Turning sense Hz: left or right
        ///   iVDir	Turning sense V: up or down
        ///   dRegErrHz Aligment error Hz (in sec.msec/rad)
        ///   dRegErrV	Aligment error V (in sec.msec/rad)
        /// </param>
        /// <param name="blnFactory">FALSE = user calibration, TRUE = factory calibration</param>
        /// <param name="in3"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAStoreCalibPar2(ref ATA_CALIB udtATA_CALIB, bool blnFactory, ref eAUT_CALIBSCAN_TYPE in3);

        /// <summary>
        /// Send user defined ATA commands via serial port
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATASendCommand(string strCommand);

        /// <summary>
        /// Receive the result from an ATA command
        /// </summary>
        /// <param name="strResult"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAReceiveResult(ref string strResult);

        /// <summary>
        /// Get the version number of the ATA PS subsystem
        /// </summary>
        /// <param name="int1"></param>
        /// <param name="int2"></param>
        /// <param name="int3"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSGetVersionNumber(ref short int1, ref short int2, ref short int3);

        /// <summary>
        /// Subsystem Available
        /// </summary>
        /// <param name="blnAvailable"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSIsAvailable(ref bool blnAvailable);

        /// <summary>
        /// Measure temperature sensor and return result
        /// </summary>
        /// <param name="intTemp"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSMeasureTemp(ref short intTemp);

        /// <summary>
        /// Store Hz-Offset
        /// </summary>
        /// <param name="dblHzOffset"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSStoreHzOffset(double dblHzOffset);

        /// <summary>
        /// Store V-Distortion
        /// </summary>
        /// <param name="dblVDistortion"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSStoreVDistortion(double dblVDistortion);

        /// <summary>
        /// Read calibration data
        /// </summary>
        /// <param name="udtATA_PS_DATA_TY"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSReadCalData(ref ATA_PS_DATA_TY udtATA_PS_DATA_TY);

        /// <summary>
        /// Measure distance and signal to the target. 
        /// </summary>
        /// <param name="udtATA_PS_DISTSIG_ST"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSGetDistAndSignal(ref ATA_PS_DISTSIG_ST udtATA_PS_DISTSIG_ST);

        /// <summary>
        /// diagnostic measurement of DA components
        /// </summary>
        /// <param name="lngRunFlag"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSDiagnostic(ref int lngRunFlag);

        /// <summary>
        /// Turning distance laser ON/OFF
        /// </summary>
        /// <param name="eON_OFF"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSSwitchLaser(eON_OFF_TYPE eON_OFF);

        /// <summary>
        /// Set PWM Coefficient for strongwell
        /// </summary>
        /// <param name="intCoeff"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSSetPWMCoeff(short intCoeff);

        /// <summary>
        /// Setting Strongwell Threshold (darkness limit)
        /// </summary>
        /// <param name="intStrong"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSSetSwellValueStrong(short intStrong);

        /// <summary>
        /// Setting Weakwell Threshold (brightness limit)
        /// </summary>
        /// <param name="intWeak"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAPSSetSwellValueWeak(short intWeak);


        /// <summary>
        /// This routine sends one command to the Insturment and returns the result
        /// </summary>
        /// <param name="strSendValue"></param>
        /// <param name="strRecValue"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode SendReceive(string strSendValue, ref string strRecValue);

        /// <summary>
        /// Store collimation axis
        /// </summary>
        /// <param name="lngZeroHz"></param>
        /// <param name="lngZeroV"></param>
        /// <param name="blnFace1"></param>
        /// <param name="blnFactory"></param>
        /// <param name="blnMeasTemp"></param>
        /// <param name="blnTKomp"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAStoreCollAxis
            (int lngZeroHz,
                int lngZeroV,
                bool blnFace1,
                bool blnFactory,
                bool blnMeasTemp,
                bool blnTKomp);

        /// <summary>
        /// Stores temperature gradients
        /// </summary>
        /// <param name="udtATA_TEMP_GRAD"></param>
        /// <param name="lngFaceNo"></param>
        /// <returns></returns>
        public abstract InstrumentReturnCode ATAStoreGradient(ref ATA_TEMP_GRAD udtATA_TEMP_GRAD, int lngFaceNo);

        #endregion Abstract Methods 
    }
}
