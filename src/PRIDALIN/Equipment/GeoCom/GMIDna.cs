/*
 * Declares the contract for an instrument's DNA subsystem: naming itself, starting and stopping,
 * and reading software version and creation date into ref parameters, each reporting an
 * InstrumentReturnCode.
 */
namespace PRIDALIN.Equipment.GeoCom
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class GMIDna
    {
        public GMICommon Common;

        public abstract eGMI_OBJECTS GetGMIObject();
        public abstract string GetGMISubsystems();
        public abstract InstrumentReturnCode StartSubSystem();
        public abstract InstrumentReturnCode StopSubSystem();

        public abstract InstrumentReturnCode GetSWVersion(ref int intRelease, ref int intVersion);

        public abstract InstrumentReturnCode GetSWCreationDate(ref string strCreatenDate);
    }
}
