using System;
using System.Runtime.InteropServices;
using PRIDALIN.Equipment.GeoCom;

namespace PRIDALIN.Equipment.GeoCom2000
{
    /// <summary>
    /// S2000 implementation of GMITheo. The program calls only the instrument number and the software version; the other commands report that the family lacks them.
    /// </summary>
    [ComVisible(false)]
    public class GMITheo2000 : GMITheo
    {
        private const string CLASS_NAME = "S2000 - GMITheo::";
        private const ushort RC_OK = 0;

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_CSV_GetInstrumentNo(ref int lSerialNo);

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_CSV_GetSWVersion2(ref short nRelease, ref short nVersion, ref short nBuild);

        public GMITheo2000(GMICommon2000 common)
        {
            this.Common = common;
        }

        public override InstrumentReturnCode CSVGetInstrumentNo(ref int lngSerialNo)
        {
            return Common.CheckError(VB_CSV_GetInstrumentNo(ref lngSerialNo), "VB_CSV_GetInstrumentNo", CLASS_NAME);
        }

        public override InstrumentReturnCode CSVGetSWVersion(ref short intRelease, ref short intVersion, ref short intBuild)
        {
            return Common.CheckError(VB_CSV_GetSWVersion2(ref intRelease, ref intVersion, ref intBuild), "VB_CSV_GetSWVersion2", CLASS_NAME);
        }

        public override InstrumentReturnCode CSVGetSWVersion(ref short intRelease, ref short intVersion)
        {
            return Common.GetNotImplForFamily();
        }

        public override eGMI_OBJECTS GetGMIObject()
        {
            return eGMI_OBJECTS.THEO;
        }

        public override string GetGMISubsystems()
        {
            return "GMITheo";
        }

        public override InstrumentReturnCode StartSubSystem()
        {
            return Common.CheckError(RC_OK, "StartSubSystem", CLASS_NAME);
        }

        public override InstrumentReturnCode StopSubSystem()
        {
            return Common.CheckError(RC_OK, "StopSubSystem", CLASS_NAME);
        }

        public override InstrumentReturnCode CSVSetPassword()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVClrPassword()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSwitchLaserLot(eON_OFF_TYPE eON_OFF)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetDateTime(ref DATIME udtDATIME)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetExtTemp(ref double dblExtTemp)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetInstrumentName(ref string strName)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetIntTemp(ref double dblIntTemp)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetVExt(ref double dblVoltage)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVMeasVBat(ref double dVBat,ref double dVBatAvg, bool bInit)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetOption(eCSV_OPTION eOption, ref bool blnAvailable)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetOption(CSV_OPTION_TS0x eOption, ref bool blnAvailable)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetSWCreationDate(ref DATIME udtDATIME)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetTimeZone(ref int lngTimeZone)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetUserInstrumentName(ref string strUserInstrName)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetVersion(eCSV_VERSION_TYPE eVersion, ref short intRelease, ref short intVersion, ref short intBuild)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetDateTime(ref DATIME udtDATIME)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetInstrumentName(string strName)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetInstrumentNo(int lngSerialNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetLaserlotIntens(short intIntens)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetPortPower(eCSV_PORT ePort, eON_OFF_TYPE eSwitch)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetTimeZone(eTIMEZONE eTimZon)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetSecurityKey(string strSecurityKey)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVDeleteSecurityKeys()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetActiveBattery(ref int lngBattery)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetEFIBoardNo(ref string strEFIBoardNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetProcBoardNo(ref string strProcBoardNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetEquipmentNo(ref string strEquipmentNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetEFIBoardNo(string strEFIBoardNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetProcBoardNo(string strProcBoardNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetEquipmentNo(string strEquipmentNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetSupplyLevelOffs(short intVbatOffs, short intVextOffs)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetUserInstrumentName(string strUserInstrName)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSwitchHeat(eON_OFF_TYPE eON_OFF)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetupList(eCSV_DEVICETYPE eDeviceType, eCSV_OBJECTTYPE eObjectType)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVList(ref string strName, ref string strParam, ref short intRelease, ref short intVersion,ref string strParam2)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVAbortList()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetupUploadJob(eCSV_DEVICETYPE eDeviceType, string strJobName, int intTotalNumberOfJobFiles)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetupUploadJobFile(int intFileNumber, eCSV_JOBFILETYPE eFileType, string strFileNameDest, int intNumOfBlocks)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVUploadJob(int intBlockNumber, CSV_BLOCK udtBlock)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVAbortUploadJob()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVActivateSystemLanguage(string strLanguage)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetMaintenanceEnd(ref DATIME Date)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode TransJobFilesPCtoSysMem(string strJobName, int intNumberOfJobFiles, string strSourcePath, string strFileNames)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode GetFWVersionFromCFCard(string Filename, ref string strFWVersion)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode GetFWVersionFromInstr(ref string strFWVersion)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode GetFWVersionFromInstr(ref string strFWVersion, eLoadedFirmwareT LoadedFirmware)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CTLReInitSystem(eINIT_MODE eINITMODE)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CTLResetSystem()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode SUPGetConfig(ref eON_OFF_TYPE eON_OFF, ref eSUP_AUTO_POWER eAUTO_POWER, ref int lngTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode SUPSetConfig(eON_OFF_TYPE eON_OFF, eSUP_AUTO_POWER eAUTO_POWER, int lngTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode SUPSwitchLowTempControl(eON_OFF_TYPE eON_OFF)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode LDRClearSecurityKey(int lngSecKey)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode LDRLoadBasicApplFile(string strFile)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode LDRLoadCApplFile(string strFile)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode LDRLoadCharsetFile(string strFile)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode LDRLoadTextFile(string strFile)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode LDRSetSecurityKey(int lngArticleNr, string strSecKey)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CNFLoadParam(eINIT_MODE eINITMODE, string strLoad)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CNFSetCurrentConfig(eCNF_CONFIG_TYPE eCONFIG_TYPE)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode DELActivateClasses(short intAC)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode DELReport1(int in1, int in2,ref int out3, ref DEL_EVENT_BUF_TYPE udtDEL_EVENT_BUF_TYPE, ref string strInfo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode ICDRemoveCalData()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetDisplayNo(ref string strDisplayNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetKeyboardNo(ref string strKeyboardNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetInterRadioInfo(ref CSV_InfoT udtInterRadioInfo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetDisplayNo(string strDisplayNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetKeyboardNo(string strKeyboardNo)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetCountryCode(ref CSV_COUNTRY_CODE CountryCode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetLNABoardNr(ref string strLNABoardNr)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVSetLNABoardNr(string strLNABoardNr)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CSVGetUUID(ref string strUUID)
        {
            return Common.GetNotImplForFamily();
        }
    }
}
