using System;
using System.Runtime.InteropServices;
using PRIDALIN.Equipment.GeoCom;

namespace PRIDALIN.Equipment.GeoCom2000
{
    /// <summary>
    /// S2000 implementation of GMIMotor. The program calls none of these commands; they report that the family lacks them.
    /// </summary>
    [ComVisible(false)]
    public class GMIMotor2000 : GMIMotor
    {
        private const string CLASS_NAME = "S2000 - GMIMotor::";
        private const ushort RC_OK = 0;

        public GMIMotor2000(GMICommon2000 common)
        {
            this.Common = common;
        }

        public override eGMI_OBJECTS GetGMIObject()
        {
            return eGMI_OBJECTS.MOTOR;
        }

        public override string GetGMISubsystems()
        {
            return "GMIMotor";
        }

        public override InstrumentReturnCode StartSubSystem()
        {
            return Common.CheckError(RC_OK, "StartSubSystem", CLASS_NAME);
        }

        public override InstrumentReturnCode StopSubSystem()
        {
            return Common.CheckError(RC_OK, "StopSubSystem", CLASS_NAME);
        }

        public override InstrumentReturnCode AUTChangeFace(eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTChangeFace(eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnable)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTDoCalibScan(ref AUT_CALPAR udtCalDate, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTFineAdjust2(double dblSrchHz, double dblSrchV, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTFineAdjust3(double dblSrchHz, double dblSrchV, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTFineAdjust3(double dblSrchHz, double dblSrchV, short intTimeout, bool blnEnableERO)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetDevice(ref short DevType)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetServInfo(short intValueIndex, ref int intNumbOfValue, ref double dblServValue)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTInit(eINIT_MODE eINITMODE)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTLock(eAUT_LOCK_STATUS eLockStatus)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO, bool blnAbsolutPos)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO, bool blnAbsolutPos, bool bInclineSwitch)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTMakePos4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTMakePos4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTSearch2(double dblHz_Area, double dblV_Area)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTSearch2(double dblHz_Area, double dblV_Area, bool bEnableERO)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTSetFineAdjustMode(eAUT_ADJMODE eAdjMode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTSetLockStatus(eON_OFF_TYPE eOnOff)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTSetServiceMode(eAUT_SERVICE_MODE eServMode, short intTimeout)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTStop(eSTOP_MODE eStopMode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTWaitForJobResult(ref int in1)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTGetGearVersion(ref int lngGearVersion)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTInit(eINIT_MODE eINITMODE)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTReadLockStatus(ref eMOT_LOCK_STATUS eStatus)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTSetActOffset(int lngOffestHzLeft, int lngOffestHzRight, int lngOffestVLeft, int lngOffestVRight)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTSetGearVersion(int lngGearVersion)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTSetVelocity(ref MOT_COM_PAIR udtRefOmega)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTStartController(eMOT_MODE eControlMode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTStopController(eMOT_STOPMODE eMode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTStop(eSTOP_MODE eMode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTReadGearTestData(int lngStartLine, ref int lngNbrLines, ref string strGearData)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode ReadAllGearTestData(ref string strAllGearData)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MakePositioningEnhanced(bool blnSetReferencePosition)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTPSCheckSignal(ref short intLaserWeak, ref short intLaserStrong)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTPSFindOffset(ref double dblOffset, ref double dblAzimut)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTPSSearchNext(int lngDirection, bool blnSwing)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetCalibScanResult(ref AUT_CALPAR udtCalDate)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTAbortJob()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetJobProgress(ref short intProgress)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTStartCalibScan(int lngIn)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTStartControllerCalib(int lngIn)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetControllerCalibResult()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTStartGearTest(ref int lngIn)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetGearTestResult()
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTSetEncoderParameter(int lngResolution, int lngEconomy, short intVoltage, int lngCalWrite)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTGetCalibResult(eAUT_RESULT_ID eResultId,ref double dResult,ref int lResult)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTStartCalibration(eAUT_CALIB_ID eCalibId, int bDump)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode MOTGetMotorTemp(eMOT_TEMP_ID eTempId, ref double rdTemp)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTFastPositioning(double dHz, double dV, double dAccuracy, AUT_ATRMODE eATRMode)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTCAMMeasImgRotation(CAM_ID_TYPE CamID, ref double rdKappa)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTCAMMeasLPCentre(CAM_ID_TYPE CamID, ref double rdXCoord, ref double rdYCoord)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCWriteExterOrient(CAM_OVC_EXTER_CALIB_TYPE ExterOrient, bool bWriteCalData)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCWriteInterOrient(CAM_OVC_INTER_CALIB_TYPE InterOrient, bool bWriteCalData)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCSetCalPoint(int CalibPointNo, CAM_CALIB_POINT_TYPE CalibPoint)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCCalcCamShiftAndRot(ref CAM_3D_COORD_TYPE rCameraShift, ref CAM_ROTATION_TYPE rCameraRotation)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCCalcPrincipalPoint(ref CAM_2D_COORD_TYPE rCameraCentre)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCReadInterOrient(bool bReadCalData, ref CAM_OVC_INTER_CALIB_TYPE rInterOrient)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCSetActDistance(double dDist, bool bFace1)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCGetCameraCentre(double dDistance, bool bFace1, ref double rdXCentre, ref double rdYCentre)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMOVCGetActCameraCentre(ref double XCentre, ref double YCentre)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode CAMStartVideo(CAM_ID_TYPE CamID)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTCAMStartImgRotMeas(CAM_ID_TYPE CamID)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTCAMGetImgRotMeasResult(CAM_ID_TYPE CamID, ref double rdKappa)
        {
            return Common.GetNotImplForFamily();
        }

        public override InstrumentReturnCode AUTCAMSetTargetType(CAM_ID_TYPE CamID, CAM_TARGET_TYPE TargetType)
        {
            return Common.GetNotImplForFamily();
        }
    }
}
