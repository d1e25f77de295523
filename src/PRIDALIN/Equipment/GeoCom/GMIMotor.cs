/*
 * Declares the abstract set of positioning, motor and camera commands that a concrete instrument
 * class implements. Each command returns an InstrumentReturnCode as its status, and values read
 * from the instrument come back through ref parameters rather than return values. Several commands
 * come as overload sets in which each longer form adds one more flag, and a concrete subclass must
 * override every one of them. The public Common field has no initializer, so it is null until
 * assigned.
 */
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    /// <summary>
    /// Keeps this type out of COM exports even when the assembly itself is visible to COM.
    /// </summary>
    [ComVisible(false)]
    public abstract class GMIMotor
    {
        //properties
        public GMICommon Common;

        //methods
        public abstract eGMI_OBJECTS GetGMIObject();
        /// <summary>
        /// Returns a plain string, unlike the command methods below.
        /// </summary>
        public abstract string GetGMISubsystems();

        /// <summary>
        /// Take no arguments and report success or failure only through the returned code.
        /// </summary>
        public abstract InstrumentReturnCode StartSubSystem();
        public abstract InstrumentReturnCode StopSubSystem();

        /// <summary>
        /// The second overload adds a bEnable flag, and a subclass must implement both.
        /// </summary>
        public abstract InstrumentReturnCode AUTChangeFace(eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout);
        public abstract InstrumentReturnCode AUTChangeFace(eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnable);

        /// <summary>
        /// The calibration parameters are passed by ref, so an implementation can read them and
        /// also write values back into the caller's variable.
        /// </summary>
        public abstract InstrumentReturnCode AUTDoCalibScan(ref AUT_CALPAR udtCalDate, short intTimeout);

        public abstract InstrumentReturnCode AUTFineAdjust2(double dblSrchHz, double dblSrchV, short intTimeout);

        public abstract InstrumentReturnCode AUTFineAdjust3(double dblSrchHz, double dblSrchV, short intTimeout);
        public abstract InstrumentReturnCode AUTFineAdjust3(double dblSrchHz, double dblSrchV, short intTimeout, bool blnEnableERO);

        /// <summary>
        /// DevType is a ref output: the caller supplies a variable that receives the device type.
        /// </summary>
        public abstract InstrumentReturnCode AUTGetDevice(ref short DevType);
        /// <summary>
        /// intValueIndex is the only input, and both the count and the value return through ref
        /// parameters.
        /// </summary>
        public abstract InstrumentReturnCode AUTGetServInfo(short intValueIndex, ref int intNumbOfValue, ref double dblServValue);

        public abstract InstrumentReturnCode AUTInit(eINIT_MODE eINITMODE);
        public abstract InstrumentReturnCode AUTLock(eAUT_LOCK_STATUS eLockStatus);

        /// <summary>
        /// Four overloads, each adding one bool after the timeout: bEnableERO, then blnAbsolutPos,
        /// then bInclineSwitch. All four are abstract and must be overridden.
        /// </summary>
        public abstract InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout);
        public abstract InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO);
        public abstract InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO, bool blnAbsolutPos);
        public abstract InstrumentReturnCode AUTMakePositioning4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO, bool blnAbsolutPos, bool bInclineSwitch);

        public abstract InstrumentReturnCode AUTMakePos4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout);
        public abstract InstrumentReturnCode AUTMakePos4(double dblHz, double dblV, eAUT_POSMODE ePosMode, eAUT_ATRMODE eATRMode, short intTimeout, bool bEnableERO);

        public abstract InstrumentReturnCode AUTSearch2(double dblHz_Area, double dblV_Area);
        public abstract InstrumentReturnCode AUTSearch2(double dblHz_Area, double dblV_Area, bool bEnableERO);

        public abstract InstrumentReturnCode AUTSetFineAdjustMode(eAUT_ADJMODE eAdjMode);
        public abstract InstrumentReturnCode AUTSetLockStatus(eON_OFF_TYPE eOnOff);

        public abstract InstrumentReturnCode AUTSetServiceMode(eAUT_SERVICE_MODE eServMode, short intTimeout);
        public abstract InstrumentReturnCode AUTStop(eSTOP_MODE eStopMode);

        public abstract InstrumentReturnCode AUTWaitForJobResult(ref int in1);

        public abstract InstrumentReturnCode MOTGetGearVersion(ref int lngGearVersion);
        public abstract InstrumentReturnCode MOTInit(eINIT_MODE eINITMODE);

        /// <summary>
        /// The lock status comes back through the ref enum rather than through the return value.
        /// </summary>
        public abstract InstrumentReturnCode MOTReadLockStatus(ref eMOT_LOCK_STATUS eStatus);

        /// <summary>
        /// Takes four int offsets, a left and a right value for each of the Hz and V axes.
        /// </summary>
        public abstract InstrumentReturnCode MOTSetActOffset(int lngOffestHzLeft, int lngOffestHzRight, int lngOffestVLeft, int lngOffestVRight);
        public abstract InstrumentReturnCode MOTSetGearVersion(int lngGearVersion);
        /// <summary>
        /// The velocity pair is passed by ref, so an implementation may modify the caller's
        /// variable.
        /// </summary>
        public abstract InstrumentReturnCode MOTSetVelocity(ref MOT_COM_PAIR udtRefOmega);

        public abstract InstrumentReturnCode MOTStartController(eMOT_MODE eControlMode);
        public abstract InstrumentReturnCode MOTStopController(eMOT_STOPMODE eMode);

        public abstract InstrumentReturnCode MOTStop(eSTOP_MODE eMode);

        /// <summary>
        /// lngStartLine is input only, while lngNbrLines and strGearData are ref and can be changed
        /// by the implementation.
        /// </summary>
        public abstract InstrumentReturnCode AUTReadGearTestData(int lngStartLine, ref int lngNbrLines, ref string strGearData);
        public abstract InstrumentReturnCode ReadAllGearTestData(ref string strAllGearData);
        
        public abstract InstrumentReturnCode MakePositioningEnhanced(bool blnSetReferencePosition);

        public abstract InstrumentReturnCode AUTPSCheckSignal(ref short intLaserWeak, ref short intLaserStrong);
        public abstract InstrumentReturnCode AUTPSFindOffset(ref double dblOffset, ref double dblAzimut);
        public abstract InstrumentReturnCode AUTPSSearchNext(int lngDirection, bool blnSwing);

        public abstract InstrumentReturnCode AUTGetCalibScanResult(ref AUT_CALPAR udtCalDate);

        public abstract InstrumentReturnCode AUTAbortJob();

        public abstract InstrumentReturnCode AUTGetJobProgress(ref short intProgress);

        /// <summary>
        /// Of these five start and result methods, only AUTStartGearTest has a ref parameter; the
        /// others report only through the returned code.
        /// </summary>
        public abstract InstrumentReturnCode AUTStartCalibScan(int lngIn);
        public abstract InstrumentReturnCode AUTStartControllerCalib(int lngIn);
        public abstract InstrumentReturnCode AUTGetControllerCalibResult();
        public abstract InstrumentReturnCode AUTStartGearTest(ref int lngIn);
        public abstract InstrumentReturnCode AUTGetGearTestResult();

        public abstract InstrumentReturnCode MOTSetEncoderParameter(int lngResolution, int lngEconomy, short intVoltage, int lngCalWrite);

        /// <summary>
        /// Returns two results for one id, a double and an int, both through ref parameters; bDump
        /// is an int, not a bool.
        /// </summary>
        public abstract InstrumentReturnCode AUTGetCalibResult(eAUT_RESULT_ID eResultId,ref double dResult,ref int lResult); 
        public abstract InstrumentReturnCode AUTStartCalibration(eAUT_CALIB_ID eCalibId, int bDump);	
        public abstract InstrumentReturnCode MOTGetMotorTemp(eMOT_TEMP_ID eTempId, ref double rdTemp);

        // CAMERA -------------------------------------------------------------------------------------

        public abstract InstrumentReturnCode AUTFastPositioning(double dHz, double dV, double dAccuracy, AUT_ATRMODE eATRMode);
        /// <summary>
        /// Most camera methods below take a CAM_ID_TYPE or calibration types, and measured values
        /// such as rdKappa come back by ref.
        /// </summary>
        public abstract InstrumentReturnCode AUTCAMMeasImgRotation(CAM_ID_TYPE CamID, ref double rdKappa);
        public abstract InstrumentReturnCode AUTCAMMeasLPCentre(CAM_ID_TYPE CamID, ref double rdXCoord, ref double rdYCoord);
        public abstract InstrumentReturnCode CAMOVCWriteExterOrient(CAM_OVC_EXTER_CALIB_TYPE ExterOrient, bool bWriteCalData);
        public abstract InstrumentReturnCode CAMOVCWriteInterOrient(CAM_OVC_INTER_CALIB_TYPE InterOrient, bool bWriteCalData);
        public abstract InstrumentReturnCode CAMOVCSetCalPoint(int CalibPointNo, CAM_CALIB_POINT_TYPE CalibPoint);
        /// <summary>
        /// Shift and rotation are both ref outputs, filled in one call.
        /// </summary>
        public abstract InstrumentReturnCode CAMOVCCalcCamShiftAndRot (ref CAM_3D_COORD_TYPE rCameraShift, ref CAM_ROTATION_TYPE rCameraRotation);
        public abstract InstrumentReturnCode CAMOVCCalcPrincipalPoint(ref CAM_2D_COORD_TYPE rCameraCentre);
        /// <summary>
        /// Unlike the write methods, the read form takes the inter orientation by ref and places
        /// the flag first.
        /// </summary>
        public abstract InstrumentReturnCode CAMOVCReadInterOrient(bool bReadCalData, ref CAM_OVC_INTER_CALIB_TYPE rInterOrient);
        public abstract InstrumentReturnCode CAMOVCSetActDistance(double dDist, bool bFace1);
        /// <summary>
        /// Takes a distance and a face flag as inputs and returns the centre coordinates through
        /// two ref doubles, while CAMOVCGetActCameraCentre takes no inputs.
        /// </summary>
        public abstract InstrumentReturnCode CAMOVCGetCameraCentre(double dDistance, bool bFace1, ref double rdXCentre, ref double rdYCentre);
        public abstract InstrumentReturnCode CAMOVCGetActCameraCentre(ref double XCentre, ref double YCentre);
        public abstract InstrumentReturnCode CAMStartVideo(CAM_ID_TYPE CamID);
        /// <summary>
        /// Has no output of its own; the kappa value is read through the ref parameter of
        /// AUTCAMGetImgRotMeasResult.
        /// </summary>
        public abstract InstrumentReturnCode AUTCAMStartImgRotMeas(CAM_ID_TYPE CamID);
        public abstract InstrumentReturnCode AUTCAMGetImgRotMeasResult(CAM_ID_TYPE CamID, ref double rdKappa);
        public abstract InstrumentReturnCode AUTCAMSetTargetType(CAM_ID_TYPE CamID, CAM_TARGET_TYPE TargetType);
   }
}
