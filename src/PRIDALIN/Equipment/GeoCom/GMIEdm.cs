using System;
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    /// <summary>
    /// Abstract set of EDM commands; GMIEdm2000 implements it for the S2000 family.
    /// </summary>
    [ComVisible(false)]
    public abstract class GMIEdm
    {
        public GMICommon Common;

        public abstract eGMI_OBJECTS GetGMIObject();
        public abstract string GetGMISubsystems();
        public abstract InstrumentReturnCode StartSubSystem();
        public abstract InstrumentReturnCode StopSubSystem();
        public abstract InstrumentReturnCode EDMSigTimeCheck(eEDM_SIG_TIME_CHECK eMode);
        public abstract InstrumentReturnCode EDMGetAccessoriesAvailableFlag(eEDM_ACCESSORIES_TYPE eAccType, ref bool bRbFlag);
        public abstract InstrumentReturnCode EDMInit(eINIT_MODE eINITMODE);
        public abstract InstrumentReturnCode EDMSend(string strCommand);
        public abstract InstrumentReturnCode EDMReceive(ref string strValue);
        public abstract InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck);
        public abstract InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal);
        public abstract InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal);
        public abstract InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal);
        public abstract InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal, Int32 lngMaxRecCount);
        public abstract InstrumentReturnCode SendReceive(eEDM_CommandMode eEDMMode, ref string strRecValue, bool blnRecStrCheck, Int32 lngXVal, Int32 lngYVal, Int32 lngZVal, Int32 lngMaxRecCount, Int16 intTimeoutSec);
        public abstract InstrumentReturnCode EDMSetAccessoriesAvailableFlag(eEDM_ACCESSORIES_TYPE eAccType, bool bRbFlag);
        public abstract InstrumentReturnCode EDMSetDLIntens(byte bytUcIntensity);
        public abstract InstrumentReturnCode EDMSetEglIntensity(eEDM_EGLINTENSITY_TYPE eIntensity);
        public abstract InstrumentReturnCode EDMSetReticleIllum(byte bytUcIntensity);
        public abstract InstrumentReturnCode SetStandardWIforXR();
        public abstract InstrumentReturnCode SetStandardWIforXXR();
    }
}
