/*
 * Declares a COM-visible result type for instrument calls and an abstract GPS subsystem contract
 * whose operations all report their outcome through it. Implementations of GMIGps carry a shared
 * Common object and override every operation. Queries hand back data through ref parameters, while
 * the returned InstrumentReturnCode says whether the call succeeded.
 */
namespace PRIDALIN.Equipment.GeoCom
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Exposed to COM, so errMessage is marshaled as a BSTR string when the struct crosses the
    /// interop boundary.
    /// </summary>
    [ComVisible(true)]
    public struct InstrumentReturnCode
    {
        public int errCode;
        [MarshalAs(UnmanagedType.BStr)]
        public string errMessage;
        /// <summary>
        /// Delegates to OK(0), so only an errCode of 0 counts as success.
        /// </summary>
        public bool OK()
        {
            return this.OK(0);
        }

        /// <summary>
        /// Success is errCode 0 or errCode equal to AcceptedRC. For example, errCode 5 with
        /// AcceptedRC 5 gives true, and errCode 5 with AcceptedRC 3 gives false.
        /// </summary>
        public bool OK(int AcceptedRC)
        {
            if (((this.errCode == 0) || (this.errCode == AcceptedRC)))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Hidden from COM; callers reach a concrete subclass through this abstract type.
    /// </summary>
    [ComVisible(false)]
    public abstract class GMIGps
    {
        // Fields
        public GMICommon Common;

        // Methods
        protected GMIGps()
        {
        }

        /// <summary>
        /// Identification and start/stop members of the subsystem; each override supplies its own
        /// behaviour.
        /// </summary>
        public abstract eGMI_OBJECTS GetGMIObject();
        public abstract string GetGMISubsystems();
        public abstract InstrumentReturnCode StartSubSystem();
        public abstract InstrumentReturnCode StopSubSystem();

        /// <summary>
        /// Getters fill their ref argument and signal the outcome in the returned code, which
        /// callers can check with OK.
        /// </summary>
        public abstract InstrumentReturnCode CSVGetClipFlexRevision(ref byte Revision);
        public abstract InstrumentReturnCode CSVSetClipFlexRevision(byte Revision);
        public abstract InstrumentReturnCode GPSDisableBluetooth();
        public abstract InstrumentReturnCode GPSGetBluetoothBDADDR(ref string strADDR);
        public abstract InstrumentReturnCode GPSGetBluetoothFWVersion(ref string strFWVersion);
        public abstract InstrumentReturnCode GPSGetBluetoothLocalName(ref string strLocalName);
        public abstract InstrumentReturnCode GPSGetBluetoothStatus(ref int lngStatus);
        public abstract InstrumentReturnCode GPSGetInitialPosition(ref GPS_POSITION udtGPS_POSITION);
        public abstract InstrumentReturnCode GPSGetMESerialNo(ref string strMeSerialNo);
        public abstract InstrumentReturnCode GPSGetMEStatus(ref GPS_ME_STATUS udtMEStatus);
        public abstract InstrumentReturnCode GPSGetMEVersionInfo(ref GPS_ME_VERSION_INFO udtMeVersionInfo);
        public abstract InstrumentReturnCode GPSGetPosition(ref GPS_POSITION udtGPS_POSITION);
        public abstract InstrumentReturnCode GPSInitBluetooth(string strInit);
        public abstract InstrumentReturnCode GPSInitSystem();
        public abstract InstrumentReturnCode GPSTestSystem(eGPS_SYSTEM_COMPONENT GPS_SYSTEM_COMPONENT, eGPS_TESTMODE GPS_TESTMODE, ref GPS_ERROR_INFO udtGPS_ERROR_INFO);
        public abstract InstrumentReturnCode TSTCheckIdDevice(eTST_IDDEV eDevice);
        public abstract InstrumentReturnCode TSTCycleTest(eTST_CYCLE_MODE eMode);
        public abstract InstrumentReturnCode TSTTestCFCard(eTST_CFCARD_MODE eMode);
        public abstract InstrumentReturnCode TSTTestGpio(eTST_GPIO_PORT ePort);
        /// <summary>
        /// Takes an input port with a byte and an output port with a byte, unlike TSTTestGpio,
        /// which takes one port.
        /// </summary>
        public abstract InstrumentReturnCode TSTTestGPIO2(eTST_GPIO_PORT ePortIn, byte uiIn, eTST_GPIO_PORT ePortOut, byte uiOut);
        public abstract InstrumentReturnCode TSTTestLed();
        public abstract InstrumentReturnCode TSTTestMemoryDevice(eCSV_DEVICETYPE eDeviceType);
        public abstract InstrumentReturnCode TSTTestPort(eCSV_PORT ePort);
        public abstract InstrumentReturnCode TSTTestPpsEvent();
    }
    
}
