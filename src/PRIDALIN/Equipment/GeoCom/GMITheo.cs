using System;
using System.Threading;
using System.Runtime.InteropServices; 

namespace PRIDALIN.Equipment.GeoCom
{
	[ComVisible(false)]
	public abstract class GMITheo 
	{	
		/// <summary>
		/// This class never assigns the field, so it stays null until the creator or a derived
		/// class sets it.
		/// </summary>
		public PRIDALIN.Equipment.GeoCom.GMICommon     Common;

		/// <summary>
		/// Each derived class returns the object kind it implements, which lets callers tell
		/// instrument types apart without type checks.
		/// </summary>
		public abstract eGMI_OBJECTS GetGMIObject();		
		public abstract string GetGMISubsystems();
		
		/// <summary>
		/// Start and stop report failure through the return code rather than by throwing, so check
		/// the result before issuing other commands.
		/// </summary>
		public abstract InstrumentReturnCode StartSubSystem();
		public abstract InstrumentReturnCode StopSubSystem();
	
		/// <summary>
		/// Used to change active password protection level.
		/// </summary>
		/// <remarks>
		/// <para>Method <code>CSVSetPassword</code> means:</para>
		/// <list type="table">
		/// <item>Simulate the user entry of a password to get from password level 0 (no password 
		/// required) to password level 1 (new password required) ot from level 1
		/// (Old password required) to level 2(old password must be entered).
		/// Which level is applicable depends on the states of the Lock Password and Service
		/// Password.</item>
		/// </list>
		/// <para>Atention:</para>
		/// <list type="table">
		/// <item>It is required first to invoke CSVSetPassword() before passwords are set and reset.</item>
		/// <item>Command has only impact when password protection is activated.</item>
		/// <item>If password has been set (na. the new password inner the instrument)
		/// the new passowrd is required to set up a communication. The new password will be
		/// stored. For security reasons, whenever instrument is turned off, the new password
		/// must be entered again</item>
		/// </list>
		/// </remarks>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetPassword();

		
		/// <summary>
		/// Used to level down the active password protection.
		/// </summary>
		/// <remarks>
		/// <code>CSVClrPassword</code> means:
		/// <list type="table">
		/// <item>Simulate the user entry of a password to get from password level 1 (new password
		/// required) to password level 0 (no password required) or from level 2 (old password required)
		/// to level 1 (new password must be entered).
		/// Which level is applicable depends on the states of the lock, and service
		/// passwords.</item>
		/// </list>
		/// </remarks>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVClrPassword();

		/// <summary>
		/// Used to switch on or off the battery load or charging, or to switch on or off
		/// the power supply to the end-user communication unit(Radio, Modem, GSM, ISDN, CDMA)
		/// </summary>
		/// <param name="eON_OFF">power state: GSI_ON or GSI_OFF</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSwitchLaserLot(eON_OFF_TYPE eON_OFF);
	
		/// <summary>
		/// Used to get the current date and the current time.
		/// </summary>
		/// <param name="udtDATIME">Instrument date and time DATIME udtDATIME:
		/// Date can be get by udtDATIME.uDATE.usDAY, usMONTH, usYEAR
		/// Time can be get by udtDATIME.uTIME.usHOUR, usMINUTES, fSEC </param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetDateTime(ref DATIME udtDATIME);
	
		/// <summary>
		/// Used to gets the external temperature.
		/// </summary>
		/// <param name="dblExtTemp">Temperature in [°C]</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetExtTemp(ref double dblExtTemp);
	
		/// <summary>
		/// Used to gets the symbolic name (not unique!) which can be set by the instrument user.
		/// </summary>
		/// <param name="strName">Symbolic instrument name</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetInstrumentName (ref string strName);

		/// <summary>
		/// Used to gets the factory assigned instrument number, which is the unique identification.
		/// </summary>
		/// <param name="lngSerialNo">instrument number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetInstrumentNo(ref int lngSerialNo);
		
		/// <summary>
		/// Used to gets the current internal temperature.
		/// </summary>
		/// <param name="dblIntTemp">Temperature in [°C]</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetIntTemp(ref double dblIntTemp);

		/// <summary>
		/// Used to gets the current external supply voltage.
		/// </summary>
		/// <param name="dblVoltage">External supply voltage in [V]</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetVExt(ref double dblVoltage);

		/// <summary>
		/// Used to execute the measurement of the actual and the average battery voltage.
		/// </summary>
		/// <param name="dVBat">Actual battery voltage in [V]</param>
		/// <param name="dVBatAvg">Battery voltage in [V] averaged during 8sec.</param>
		/// <param name="bInit">Flag on, whether to begin a new current and average value of
		/// the battery voltage or whether to continue with the last average calculation.
		/// (true = start new average, false = continue average)</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVMeasVBat(ref double dVBat,ref  double dVBatAvg, bool bInit);

		/// <summary>
		/// Used to ask whether an option is available.
		/// </summary>
		/// <param name="eOption">Option</param>
		/// <param name="blnAvailable">Flag: true if option is available</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetOption(eCSV_OPTION eOption,  ref bool blnAvailable);

		/// <summary>
		/// Used to ask whether an option is available for TS0x instruments
		/// </summary>
		/// <param name="eOption">Option</param>
		/// <param name="blnAvailable">Flag: true if option is available</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetOption(CSV_OPTION_TS0x eOption, ref bool blnAvailable);

		/// <summary>
		/// Used to get the software creation date.
		/// </summary>
		/// <param name="udtDATIME">Software creation date</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetSWCreationDate( ref DATIME udtDATIME);
	
		/// <summary>
		/// Used to get the release and version number of the loaded software.
		/// </summary>
		/// <param name="intRelease">release number</param>
		/// <param name="intVersion">version number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetSWVersion( ref short intRelease, ref short intVersion);
	
		/// <summary>
		/// Used to get the release and version number of the loaded software.
		/// </summary>
		/// <param name="intRelease">release number</param>
		/// <param name="intVersion">version number</param>
		/// <param name="intBuild">software build version</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetSWVersion(ref short intRelease, ref short intVersion, ref short intBuild);
		
		/// <summary>
		/// Used to get the current time zone value.
		/// </summary>
		/// <param name="lngTimeZone">current time zone setting</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetTimeZone(ref int lngTimeZone);
	
		/// <summary>
		/// Used to get the user defined instrument name.
		/// </summary>
		/// <param name="strUserInstrName">user defined instrument name</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetUserInstrumentName(ref string strUserInstrName);
	
		/// <summary>
		/// Used to get release and version number, version suffix character and variants
		/// from the various files of the system software: Main software file, Dsp file and
		/// Prog file and other.
		/// </summary>
		/// <param name="eVersion">Version type (software file)</param>
		/// <param name="intRelease">release number</param>
		/// <param name="intVersion">version number</param>
		/// <param name="intBuild">software build version</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetVersion(eCSV_VERSION_TYPE eVersion, ref short intRelease, ref short intVersion, ref short intBuild);
	
		/// <summary>
		/// Used to set date and time.
		/// </summary>
		/// <param name="udtDATIME">Instrument date and time UDATE_TYPE DATIME.udtDATE
		/// Date can be set by udtDATIME.uDATE.usDAY, usMONTH, usYEAR;
		/// Time can be set by udtDATIME.uTIME.usHOUR, usMINUTES, fSEC. (0.0 &lt;= fSEC &lt;= 59.9)</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetDateTime( ref DATIME udtDATIME);

		/// <summary>
		/// Used to set the instrument name.
		/// </summary>
		/// <param name="strName">Symbolic instrument name</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetInstrumentName(string strName);
	
		/// <summary>
		/// Used to set the serial number of the instrument.
		/// </summary>
		/// <param name="lngSerialNo">instrument number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetInstrumentNo(int lngSerialNo);

		/// <summary>
		/// Used to set the intensity of the power on laserpointer.
		/// </summary>
		/// <param name="intIntens">Laser intensity: 0 =Medium, 1 = High</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetLaserlotIntens(short intIntens);
	
		/// <summary>
		/// Used to switch port power on or off.
		/// </summary>
		/// <param name="ePort">Port: GSI_PORT_0 or GSI_PORT_1</param>
		/// <param name="eSwitch">Power state: CSV_EProtMode = 0, CSV_EProtMode = 1</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetPortPower(eCSV_PORT ePort, eON_OFF_TYPE eSwitch);
	
		/// <summary>
		/// Used to set the time zone value.
		/// </summary>
		/// <param name="eTimZon">time zone value</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetTimeZone(eTIMEZONE eTimZon);
	
		/// <summary>
		/// Used to set the security key / license (needed for security functions or
		/// firmware update) for the TPS family.
		/// </summary>
		/// <param name="strSecurityKey">security key / license</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetSecurityKey(string strSecurityKey);
	
		/// <summary>
		/// Used to delete all available security keys / licenses for the TPS family.
		/// </summary>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVDeleteSecurityKeys();
	
		/// <summary>
		/// Used to get the active battery (only for GX1200 family).
		/// </summary>
		/// <param name="lngBattery">battery number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetActiveBattery(ref int lngBattery);
	
		/// <summary>
		/// Used to get the EFI board number.
		/// </summary>
		/// <param name="strEFIBoardNo">EFI board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetEFIBoardNo(ref string strEFIBoardNo); 
		
		/// <summary>
		/// Used to get the proc board number.
		/// </summary>
		/// <param name="strProcBoardNo">proc. board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetProcBoardNo(ref string strProcBoardNo); 
		
		/// <summary>
		/// Used to get the equipment (motor board) number.
		/// </summary>
		/// <param name="strEquipmentNo"> equipment board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetEquipmentNo(ref string strEquipmentNo);

		/// <summary>
		/// Used to set the EFI board number.
		/// </summary>
		/// <param name="strEFIBoardNo">EFI board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetEFIBoardNo(string strEFIBoardNo);
	
		/// <summary>
		/// Used to set the proc board number.
		/// </summary>
		/// <param name="strProcBoardNo">proc. board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetProcBoardNo(string strProcBoardNo);
	
		/// <summary>
		/// Used to set the equipment (motor board) number.
		/// </summary>
		/// <param name="strEquipmentNo">equipment board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetEquipmentNo(string strEquipmentNo); 
	
		/// <summary>
		/// Used to set the offset corrections for the supply battery and the external
		/// supply, detected through an external power supply unit.
		/// </summary>
		/// <param name="intVbatOffs">offset for the battery supply in [mV]</param>
		/// <param name="intVextOffs">offset for the external power supply in [mV]</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetSupplyLevelOffs(short intVbatOffs, short intVextOffs);

		/// <summary>
		/// Used to set the user defined instrument name.
		/// </summary>
		/// <param name="strUserInstrName">user defined instrument name</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetUserInstrumentName(string strUserInstrName);

		/// <summary>
		/// Used to switch the heater on or off.
		/// </summary>
		/// <param name="eON_OFF">heater on / off</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSwitchHeat(eON_OFF_TYPE eON_OFF);

		/// <summary>
		/// Used to request a list of supported object names of a certain object type.
		/// </summary>
		/// <param name="eDeviceType">Device Type</param>
		/// <param name="eObjectType">Object Type</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetupList(eCSV_DEVICETYPE eDeviceType, eCSV_OBJECTTYPE eObjectType);

		/// <summary>
		/// Used to request the first or next object name, released by the module CSV
		/// to setup an object name list.
		/// </summary>
		/// <param name="strName">name of device object</param>
		/// <param name="strParam">parameters; depend on device and object type
		/// (object type list, manufacturer,diameters, values in range)</param>
		/// <param name="intRelease">default release number</param>
		/// <param name="intVersion">default revision number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVList(ref string strName, ref string strParam, ref short intRelease, ref short intVersion,ref string strParam2);

		/// <summary>
		/// Used to abort the creation of a list of supported device object names.
		/// </summary>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVAbortList();

		/// <summary>
		/// Used to setup the upload of a device specific job list.
		/// </summary>
		/// <param name="eDeviceType">Device Type</param>
		/// <param name="strJobName">job name</param>
		/// <param name="intTotalNumberOfJobFiles">number of files for a complete job</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetupUploadJob(eCSV_DEVICETYPE eDeviceType, string strJobName, int intTotalNumberOfJobFiles);

		/// <summary>
 		/// Used to setup the upload of a certain device specific job file.
		/// </summary>
		/// <param name="intFileNumber">file number</param>
		/// <param name="eFileType">file type</param>
		/// <param name="strFileNameDest">target file name</param>
		/// <param name="intNumOfBlocks">number of blocks for the file</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetupUploadJobFile( int intFileNumber, eCSV_JOBFILETYPE eFileType, string strFileNameDest, int intNumOfBlocks);

		/// <summary>
		/// Used to upload a device specific job list and its files,
		/// which has been setup by CSV_SetupRecJobList and CSV_SetupRecJobFile.
		/// </summary>
		/// <param name="intBlockNumber">block number</param>
		/// <param name="udtBlock">block data</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVUploadJob( int intBlockNumber, CSV_BLOCK udtBlock);
 
 			/// <summary>
		/// Used to abort the upload of a device specific job list.
		/// </summary>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVAbortUploadJob();
 
		/// <summary>
		/// The API function ActivateSystemLanguage() is used to activate the given language
		/// as the system languge.
		/// </summary>
		/// <param name="strLanguage">language to activate</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVActivateSystemLanguage(string strLanguage);
	
		/// <summary>
		/// Used to get the end time of the next maintenance (TPS instruments only).
		/// </summary>
		/// <param name="Date">Maintenance Date</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetMaintenanceEnd(ref DATIME Date);

		/// <summary>
		/// Used to upload  the job specific files via system memory to the instrument.
		/// </summary>
		/// <param name="strJobName">Device specific job name</param>
		/// <param name="intNumberOfJobFiles">Number of job files</param>
		/// <param name="strSourcePath">The name path of the PC source folder with the job files</param>
		/// <param name="strFileNames">The list of job file names</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode TransJobFilesPCtoSysMem(string strJobName, int intNumberOfJobFiles, string strSourcePath, string strFileNames);
	
		/// <summary>
		/// Gets the firmware version of the file on the CF card
		/// </summary>
		/// <param name="Filename">File on CF card to check for</param>
		/// <param name="strFWVersion">Firmware version of file</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode GetFWVersionFromCFCard(string Filename, ref string strFWVersion);

		/// <summary>
		/// Gets the firmware version of the loaded firmware
		/// </summary>
		/// <param name="strFWVersion">Firmware version of loaded firmware</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode GetFWVersionFromInstr(ref string strFWVersion);

		/// <summary>
		/// Gets the firmware version of a special firmware.
		/// </summary>
		/// <param name="strFWVersion">Firmware version of RAM or Bootsector firmaware</param>
		/// <param name="LoadedFirmware">Includes RAM or Bootsector</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode GetFWVersionFromInstr( ref string strFWVersion,  eLoadedFirmwareT LoadedFirmware);

		/// <summary>
		/// Used to reset the instrument into the given configuration.
		/// </summary>
		/// <param name="eINITMODE">Init mode</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CTLReInitSystem(eINIT_MODE eINITMODE);

		/// <summary>
		/// Used to reset the instrument safely to its current configuration.
		/// </summary>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CTLResetSystem();

		/// <summary>
		/// Used to get the configuration of auto power mechanism
		/// </summary>
		/// <param name="eON_OFF">on/off</param>
		/// <param name="eAUTO_POWER">power configuration</param>
		/// <param name="lngTimeout">timeout</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode SUPGetConfig(ref eON_OFF_TYPE eON_OFF, ref eSUP_AUTO_POWER eAUTO_POWER, ref int lngTimeout);

		/// <summary>
		/// Used to set the configuration of auto power mechanism
		/// </summary>
		/// <param name="eON_OFF">on/off</param>
		/// <param name="eAUTO_POWER">power configuration</param>
		/// <param name="lngTimeout">timeout</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode SUPSetConfig( eON_OFF_TYPE eON_OFF, eSUP_AUTO_POWER eAUTO_POWER, int lngTimeout);

		/// <summary>
		/// Used to switch on or off the low temperature control.
		/// </summary>
		/// <param name="eON_OFF">on/off</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode SUPSwitchLowTempControl(eON_OFF_TYPE eON_OFF);

		/// <summary>
		/// Used to clear/delete a security key of the flash file system
		/// </summary>
		/// <param name="lngSecKey">security key ID</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode LDRClearSecurityKey(int lngSecKey);

		/// <summary>
		/// Used to load a Basic User Application into the flash file system
		/// </summary>
		/// <param name="strFile">file name</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode LDRLoadBasicApplFile(string strFile);

		/// <summary>
		/// Use to load an integrated C User/System Application into the flash file system
		/// </summary>
		/// <param name="strFile">filename</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode LDRLoadCApplFile(string strFile);

		/// <summary>
		/// Use to load a charset file into the flash file sytem
		/// </summary>
		/// <param name="strFile">filename</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode LDRLoadCharsetFile(string strFile);

		/// <summary>
		/// Use to load a Text file into the flash file system
		/// </summary>
		/// <param name="strFile">filename</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode LDRLoadTextFile(string strFile);

		/// <summary>
		/// Used to set a new security key into the flash file system
		/// </summary>
		/// <param name="lngArticleNr">article number</param>
		/// <param name="strSecKey">file name of the security key file</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode LDRSetSecurityKey(int lngArticleNr, string strSecKey);

		/// <summary>
		/// Used to load an instrument configuration.
		/// </summary>
		/// <param name="eINITMODE">Init type</param>
		/// <param name="strLoad">Load</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CNFLoadParam(eINIT_MODE eINITMODE, string strLoad);

		/// <summary>
		/// Used to set the current instrument configuration.
		/// </summary>
		/// <param name="eCONFIG_TYPE">Config type</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CNFSetCurrentConfig(eCNF_CONFIG_TYPE eCONFIG_TYPE);

		/// <summary>
		/// Used to activate the specified classes of the event logger.
		/// </summary>
		/// <param name="intAC">integer attribute code</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode DELActivateClasses(short intAC);

		/// <summary>
		/// Used to get the events from the event log.
		/// </summary>
		/// <param name="in1">tag random number</param>
		/// <param name="in2">most recent tag</param>
		/// <param name="out3">tag of the next event return value</param>
		/// <param name="udtDEL_EVENT_BUF_TYPE">event return value</param>
		///<param name="strInfo">event info as string</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode DELReport1(int in1, int in2,ref int out3, ref DEL_EVENT_BUF_TYPE udtDEL_EVENT_BUF_TYPE, ref string strInfo);
	
		/// <summary>
		/// Used to remove the measurement cell calibration data.
		/// </summary>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode ICDRemoveCalData();

		/// <summary>
		/// Used to Get the id number for the measurement cell module (m24) of the instrument.
		/// </summary>
		/// <param name="strDisplayNo">display serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetDisplayNo(ref string strDisplayNo);

		/// <summary>
		/// Used to Get the id number for the operating panel module (m70) of the instrument.
		/// </summary>
		/// <param name="strKeyboardNo">keyboard serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetKeyboardNo(ref string strKeyboardNo);

		/// <summary>
		/// Used to Get information about TPS1200 internal radio modem.
		/// </summary>
		/// <param name="udtInterRadioInfo">Radio modem information</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetInterRadioInfo(ref CSV_InfoT udtInterRadioInfo);

		/// <summary>
		/// Used to Set id number for the measurement cell module (m45) of the instrument.
		/// </summary>
		/// <param name="strDisplayNo">display serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetDisplayNo(string strDisplayNo);

		/// <summary>
		/// Used to Set id number for the operating panel module (m14, m26) of the instrument.
		/// </summary>
		/// <param name="strKeyboardNo">keyboard serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetKeyboardNo(string strKeyboardNo);

		/// <summary>
		/// Used to Get the country code of the hardware.
		/// </summary>
		/// <param name="CountryCode">Country code</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetCountryCode(ref CSV_COUNTRY_CODE CountryCode);

		/// <summary>
		/// Used to Get id number for the internal RFId module of the instrument.
		/// </summary>
		/// <param name="strLNABoardNr">LNA board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetLNABoardNr(ref string strLNABoardNr);

		/// <summary>
		/// Used to Set id number for the internal RFId module of the instrument.
		/// </summary>
		/// <param name="strLNABoardNr">LNA board serial number</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVSetLNABoardNr(string strLNABoardNr);

		/// <summary>
		/// Used to Get the UUID number of the instrument.
		/// </summary>
		/// <param name="strUUID">Instrument UUID</param>
		/// <returns>InstrumentReturnCode</returns>
		public abstract InstrumentReturnCode CSVGetUUID(ref string strUUID);
	}
}
