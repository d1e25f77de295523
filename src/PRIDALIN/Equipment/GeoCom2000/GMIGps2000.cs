/*
 * Implements the GMIGps contract for the GPS subsystem. Each method forwards to a native function
 * exported from GEOCOMS2K.DLL through P/Invoke, passes its Int16 status, the native function's
 * name and CLASS_NAME to Common.CheckError, and returns the resulting InstrumentReturnCode. Common
 * must be supplied through the constructor, because every method except GetGMIObject and
 * GetGMISubsystems calls it. String getters give the native side a 1024-character buffer and copy
 * it out only when errCode equals RC_OK. Version data is read into a private marshaling struct and
 * then copied into the public GPS_ME_VERSION_INFO.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using PRIDALIN.Equipment.GeoCom;


namespace PRIDALIN.Equipment.GeoCom2000
{

    /// <summary>
    /// Keeps this class out of COM type exposure, so it is reached only from managed callers.
    /// </summary>
    [ComVisibleAttribute ( false )]    
    public class GMIGps2000 : GMIGps
    {
        /// <summary>
        /// Passed as the class label to every CheckError call, and matches the prefix of the
        /// exception message built in GetGMISubsystems.
        /// </summary>
        private const string CLASS_NAME = "S2000 - GMIEdm::";
        /// <summary>
        /// A zero status means success. The string and version methods compare mRC.errCode with it
        /// to decide whether native output is copied to the caller.
        /// </summary>
        private const ushort RC_OK = 0;

        /// <summary>
        /// Sequential layout with Pack = 4 makes the managed field offsets follow the native
        /// structure, so the field order, the field types and the two 16-element arrays must not
        /// change. The numeric fields' offsets depend on the arrays ahead of them.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 4 )]
        private struct _GPS_ME_VERSION_INFO
        {
            //Start - *** 16 character ASCII with '\0' ***
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public
            char[] szModel;
            //End   - *** szModel ***

            //Start - *** 16 character ASCII with '\0' ***
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public
            char[] szSerialNum;
            //End   - *** szSerialNum ***

            public byte uiHardwarePlatform;
            public byte uiHardwareVersion;
            public Int16 unHardwareRevision;
            public Int16 unProcessorRevision;
            public byte uiFirmwareVersion;
            public Int16 unFirmwareRevision;
            public Int16 unFirmwareBuildNbr;
            public byte uiFirmwareType;
            public byte uiBootCodeVersion;
            public Int16 unBootCodeRevision;
            public Int16 unBootCodeBuildNbr;
            public byte uiBootCodeType;
            public byte uiCompilationYear;
            public byte uiCompilationMonth;
            public byte uiCompilationDay;
            public byte uiCompilationHour;
            public byte uiCompilationMinute;
            public byte uiCompilationSecond;
        };
#pragma warning disable 1591

        #region imports

        /// <summary>
        /// Every import returns an Int16 status code that the wrappers pass unchanged to
        /// CheckError. Parameters declared ref reach the native code as pointers, and it fills them
        /// in place.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetInitialPosition")]
        static extern Int16 VB_GPS_GetInitialPosition(ref GPS_POSITION out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_TestSystem")]
        static extern Int16 VB_GPS_TestSystem(eGPS_SYSTEM_COMPONENT in1, eGPS_TESTMODE in2, ref GPS_ERROR_INFO out3);


        /// <summary>
        /// The StringBuilder is marshaled as an ANSI LPStr buffer. The native side writes a
        /// null-terminated string into it, limited by the builder's capacity, which the wrapper
        /// sets to 1024.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetMESerialNo")]
        static extern Int16 VB_GPS_GetMESerialNo([MarshalAs(UnmanagedType.LPStr)] StringBuilder out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetMEStatus")]
        static extern Int16 VB_GPS_GetMEStatus(ref GPS_ME_STATUS out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetMEVersionInfo")]
        static extern Int16 VB_GPS_GetMEVersionInfo(ref _GPS_ME_VERSION_INFO out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetPosition")]
        static extern Int16 VB_GPS_GetPosition(ref GPS_POSITION out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_DisableBluetooth")]
        static extern Int16 VB_GPS_DisableBluetooth();


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetBluetoothBDADDR")]
        static extern Int16 VB_GPS_GetBluetoothBDADDR([MarshalAs(UnmanagedType.LPStr)] StringBuilder out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetBluetoothFWVersion")]
        static extern Int16 VB_GPS_GetBluetoothFWVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetBluetoothLocalName")]
        static extern Int16 VB_GPS_GetBluetoothLocalName([MarshalAs(UnmanagedType.LPStr)] StringBuilder out1);


        /// <summary>
        /// The status arrives as a 32-bit integer written through the pointer.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetBluetoothStatus")]
        static extern Int16 VB_GPS_GetBluetoothStatus(ref Int32 out1);


        /// <summary>
        /// This StringBuilder carries input text to the native side rather than receiving output.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_InitBluetooth")]
        static extern Int16 VB_GPS_InitBluetooth([MarshalAs(UnmanagedType.LPStr)] StringBuilder in1);


        /// <summary>
        /// The enum is passed by reference, so the native function receives a pointer to a copy
        /// held by the wrapper, not the value itself.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_CheckIdDevice")]
        static extern Int16 VB_TST_CheckIdDevice(ref eTST_IDDEV in1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_CycleTest")]
        static extern Int16 VB_TST_CycleTest(ref eTST_CYCLE_MODE in1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestCFCard")]
        static extern Int16 VB_TST_TestCFCard(ref eTST_CFCARD_MODE in1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestGpio")]
        static extern Int16 VB_TST_TestGpio(ref eTST_GPIO_PORT in1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestLed")]
        static extern Int16 VB_TST_TestLed();


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestPort")]
        static extern Int16 VB_TST_TestPort(ref eCSV_PORT in1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestPpsEvent")]
        static extern Int16 VB_TST_TestPpsEvent();


        /// <summary>
        /// GPSInitSystem calls this CTL-prefixed export.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_CTL_InitSystem")]
        static extern Int16 VB_CTL_InitSystem();


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_CSV_GetOptionIntMemory")]
        static extern Int16 VB_CSV_GetOptionIntMemory(ref Int32 out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_GPS_GetOptionPpsEvent")]
        static extern Int16 VB_GPS_GetOptionPpsEvent(ref Int32 out1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_CSV_GetClipFlexRevision")]
        static extern Int16 VB_CSV_GetClipFlexRevision(ref byte out1);


        /// <summary>
        /// The revision byte is passed as a pointer even though it is only an input from the
        /// wrapper's point of view.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_CSV_SetClipFlexRevision")]
        static extern Int16 VB_CSV_SetClipFlexRevision(ref byte in1);


        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestMemoryDevice")]
        static extern Int16 VB_TST_TestMemoryDevice(ref eCSV_DEVICETYPE in1);


        /// <summary>
        /// All four arguments go by pointer, and each points at a parameter copy inside
        /// TSTTestGPIO2.
        /// </summary>
        [DllImport("GEOCOMS2K.DLL", EntryPoint = "VB_TST_TestGpio2")]
        static extern Int16 VB_TST_TestGpio2(ref eTST_GPIO_PORT in1, ref byte in2, ref eTST_GPIO_PORT in3, ref byte in4);
        #endregion// imports


        /// <summary>
        /// Holds the return code of the most recent call among the methods that assign it: the
        /// three Bluetooth string getters, GPSGetMESerialNo and GPSGetMEVersionInfo. Each of them
        /// overwrites it before reading errCode.
        /// </summary>
        private InstrumentReturnCode mRC = new InstrumentReturnCode();
#pragma warning restore 1591
        

        /// <summary>
        /// No null check is made. A null common surfaces as a NullReferenceException at the first
        /// method that calls CheckError, not here.
        /// </summary>
        public GMIGps2000(GMICommon2000 common)
        {
            this.Common = common;
        }

        /// <summary>
        /// Reports which GMI object kind this implementation serves.
        /// </summary>
        public override eGMI_OBJECTS GetGMIObject()
        {
            return eGMI_OBJECTS.GPS;

        }


        public override string GetGMISubsystems()
        {
            try
            {
                // Returns a fixed subsystem name without contacting the instrument.
                return "GPS";
            }
            catch (System.ApplicationException ex)
            {
                throw new System.Exception("S2000 - GMIEdm::GetGMISubsystems", ex);
            }
        }


        public override InstrumentReturnCode StartSubSystem()
        {
            // No native start step exists, so the method reports success by passing RC_OK through
            // CheckError under the name GMIGps_StartSubSystem.
            return this.Common.CheckError(RC_OK, "GMIGps_StartSubSystem", CLASS_NAME);
        }


        public override InstrumentReturnCode StopSubSystem()
        {
            // Like StartSubSystem, no native stop call is made; RC_OK goes through CheckError
            // under its own name.
            return this.Common.CheckError(RC_OK, "GMIGps_StopSubSystem", CLASS_NAME);
        }


#pragma warning disable 1591

        #region GPSGetInitialPosition

        public override InstrumentReturnCode GPSGetInitialPosition(ref GPS_POSITION udtGPS_POSITION)
        {
            // The native side writes straight into the caller's struct. On a failing status the
            // struct is not reset, so its contents are whatever the native code left.
            return this.Common.CheckError(VB_GPS_GetInitialPosition(ref udtGPS_POSITION), "VB_GPS_GetInitialPosition",CLASS_NAME);
        }// GPSGetInitialPosition

        #endregion// GPSGetInitialPosition


        #region GPSTestSystem

        public override InstrumentReturnCode GPSTestSystem(eGPS_SYSTEM_COMPONENT GPS_SYSTEM_COMPONENT, eGPS_TESTMODE GPS_TESTMODE, ref GPS_ERROR_INFO udtGPS_ERROR_INFO)
        {
            // Component and test mode go by value, and only the error info struct is filled in
            // place.
            return this.Common.CheckError(VB_GPS_TestSystem(GPS_SYSTEM_COMPONENT, GPS_TESTMODE, ref udtGPS_ERROR_INFO), "VB_GPS_TestSystem",CLASS_NAME);
        }// GPSTestSystem

        #endregion// GPSTestSystem


        #region GPSGetMESerialNo

        public override InstrumentReturnCode GPSGetMESerialNo(ref string strMeSerialNo)
        {
            // Capacity 1024 is the buffer size the native call may write into, including the
            // terminating null.
            StringBuilder sbMeSerialNo = new StringBuilder(1024);
            this.mRC = this.Common.CheckError(VB_GPS_GetMESerialNo(sbMeSerialNo), "VB_GPS_GetMESerialNo",CLASS_NAME);
            // The text is copied only on RC_OK. Otherwise the caller's string becomes null, so
            // stale or partial buffer contents are never returned.
            if ( this.mRC.errCode == RC_OK )          
                strMeSerialNo = sbMeSerialNo.ToString();
            else
               strMeSerialNo = null;
            return this.mRC;
        }// GPSGetMESerialNo

        #endregion// GPSGetMESerialNo


        #region GPSGetMEStatus

        public override InstrumentReturnCode GPSGetMEStatus(ref GPS_ME_STATUS udtMEStatus)
        {
            return this.Common.CheckError(VB_GPS_GetMEStatus(ref udtMEStatus), "VB_GPS_GetMEStatus", CLASS_NAME);
        }// GPSGetMEStatus

        #endregion// GPSGetMEStatus


        #region GPSGetMEVersionInfo

        public override InstrumentReturnCode GPSGetMEVersionInfo(ref GPS_ME_VERSION_INFO udtMeVersionInfo)
        {
            // A private struct is used because its char arrays have fixed 16-element marshaling,
            // which a string field in the public type would not provide.
            _GPS_ME_VERSION_INFO gpsVersioninfo = new _GPS_ME_VERSION_INFO();
            this.mRC = this.Common.CheckError(VB_GPS_GetMEVersionInfo(ref gpsVersioninfo), "VB_GPS_GetMEVersionInfo",CLASS_NAME);
            // On failure udtMeVersionInfo is left untouched and keeps the caller's earlier values,
            // unlike the string getters, which set their output to null.
            if ( this.mRC.errCode == RC_OK )
            {
                // Trim strips NUL padding from both ends only. For example, three letters followed
                // by thirteen NULs become a 3-character string, while any NUL inside the text
                // stays.
                udtMeVersionInfo.szModel = (new string(gpsVersioninfo.szModel)).Trim(new char[]{(char)0});
                udtMeVersionInfo.szSerialNum = (new string(gpsVersioninfo.szSerialNum)).Trim(new char[]{(char)0});
                // The remaining fields are copied one by one, because the public and private
                // structs are different types.
                udtMeVersionInfo.uiHardwarePlatform = gpsVersioninfo.uiHardwarePlatform;
                udtMeVersionInfo.uiHardwareVersion = gpsVersioninfo.uiHardwareVersion;
                udtMeVersionInfo.unHardwareRevision = gpsVersioninfo.unHardwareRevision;
                udtMeVersionInfo.unProcessorRevision = gpsVersioninfo.unProcessorRevision;
                udtMeVersionInfo.uiFirmwareVersion = gpsVersioninfo.uiFirmwareVersion;
                udtMeVersionInfo.unFirmwareRevision = gpsVersioninfo.unFirmwareRevision;
                udtMeVersionInfo.unFirmwareBuildNbr = gpsVersioninfo.unFirmwareBuildNbr;
                udtMeVersionInfo.uiFirmwareType = gpsVersioninfo.uiFirmwareType;
                udtMeVersionInfo.uiBootCodeVersion = gpsVersioninfo.uiBootCodeVersion;
                udtMeVersionInfo.unBootCodeRevision = gpsVersioninfo.unBootCodeRevision;
                udtMeVersionInfo.unBootCodeBuildNbr = gpsVersioninfo.unBootCodeBuildNbr;
                udtMeVersionInfo.uiBootCodeType = gpsVersioninfo.uiBootCodeType;
                udtMeVersionInfo.uiCompilationYear = gpsVersioninfo.uiCompilationYear;
                udtMeVersionInfo.uiCompilationMonth = gpsVersioninfo.uiCompilationMonth;
                udtMeVersionInfo.uiCompilationDay = gpsVersioninfo.uiCompilationDay;
                udtMeVersionInfo.uiCompilationHour = gpsVersioninfo.uiCompilationHour;
                udtMeVersionInfo.uiCompilationMinute = gpsVersioninfo.uiCompilationMinute;
                udtMeVersionInfo.uiCompilationSecond = gpsVersioninfo.uiCompilationSecond;
            }
            return this.mRC;
        }// GPSGetMEVersionInfo

        #endregion// GPSGetMEVersionInfo


        #region GPSGetPosition

        public override InstrumentReturnCode GPSGetPosition(ref GPS_POSITION udtGPS_POSITION)
        {
            // Same in-place fill as GPSGetInitialPosition; the caller's struct is not reset on
            // failure.
            return this.Common.CheckError(VB_GPS_GetPosition(ref udtGPS_POSITION), "VB_GPS_GetPosition",CLASS_NAME);
        }// GPSGetPosition

        #endregion// GPSGetPosition

        #region GPSInitSystem

        public override InstrumentReturnCode GPSInitSystem()
        {
            // GPS initialization is delegated to the CTL-level system init export.
            return this.Common.CheckError(VB_CTL_InitSystem(), "VB_CTL_InitSystem",CLASS_NAME);
        }// GPSInitSystem

        #endregion// GPSInitSystem

        #region TSTCheckIdDevice

        public override InstrumentReturnCode TSTCheckIdDevice(eTST_IDDEV eDevice)
        {
            // eDevice is a by-value parameter, so the pointer handed to the native code refers to
            // this method's copy, and any change the native side makes is not seen by the caller.
            return this.Common.CheckError(VB_TST_CheckIdDevice(ref eDevice), "VB_TST_CheckIdDevice",CLASS_NAME);
        }// TSTCheckIdDevice

        #endregion// TSTCheckIdDevice


        #region TSTCycleTest

        public override InstrumentReturnCode TSTCycleTest(eTST_CYCLE_MODE eMode)
        {
            // As in TSTCheckIdDevice, only the method's local copy of eMode is exposed by pointer.
            return this.Common.CheckError(VB_TST_CycleTest(ref eMode), "VB_TST_CycleTest",CLASS_NAME);
        }// TSTCycleTest

        #endregion// TSTCycleTest


        #region TSTTestCFCard

        public override InstrumentReturnCode TSTTestCFCard(eTST_CFCARD_MODE eMode)
        {
            return this.Common.CheckError(VB_TST_TestCFCard(ref eMode), "VB_TST_TestCFCard",CLASS_NAME);
        }// TSTTestCFCard

        #endregion// TSTTestCFCard


        #region TSTTestGpio

        public override InstrumentReturnCode TSTTestGpio(eTST_GPIO_PORT ePort)
        {
            // The port enum is passed by pointer to a local copy; the result is reported only
            // through the return code.
            return this.Common.CheckError(VB_TST_TestGpio(ref ePort), "VB_TST_TestGpio",CLASS_NAME);
        }// TSTTestGpio

        #endregion// TSTTestGpio


        #region TSTTestLed

        public override InstrumentReturnCode TSTTestLed()
        {
            // Takes no arguments; the outcome is only the status passed through CheckError.
            return this.Common.CheckError(VB_TST_TestLed(), "VB_TST_TestLed", CLASS_NAME);
        }// TSTTestLed

        #endregion// TSTTestLed


        #region TSTTestPort

        public override InstrumentReturnCode TSTTestPort(eCSV_PORT ePort)
        {
            return this.Common.CheckError(VB_TST_TestPort(ref ePort), "VB_TST_TestPort",CLASS_NAME);
        }// TSTTestPort

        #endregion// TSTTestPort


        #region TSTTestPpsEvent

        public override InstrumentReturnCode TSTTestPpsEvent()
        {
            return this.Common.CheckError(VB_TST_TestPpsEvent(), "VB_TST_TestPpsEvent",CLASS_NAME);
        }// TSTTestPpsEvent 

        #endregion// TSTTestPpsEvent

#pragma warning restore 1591

        #region GPSDisableBluetooth

        public override InstrumentReturnCode GPSDisableBluetooth()
        {
            // Takes no arguments and passes the native status straight through CheckError.
            return this.Common.CheckError(VB_GPS_DisableBluetooth(), "VB_GPS_DisableBluetooth", CLASS_NAME);
        }// GPSDisableBluetooth

        #endregion// GPSDisableBluetooth


        #region GPSGetBluetoothBDADDR

        public override InstrumentReturnCode GPSGetBluetoothBDADDR(ref string strADDR)
        {
            // Same 1024-character buffer and copy-on-success pattern as GPSGetMESerialNo; strADDR
            // becomes null on failure.
            StringBuilder sbADDR = new StringBuilder(1024);
            this.mRC = this.Common.CheckError(VB_GPS_GetBluetoothBDADDR(sbADDR), "VB_GPS_GetBluetoothBDADDR",CLASS_NAME);
            if ( this.mRC.errCode == RC_OK )
                strADDR = sbADDR.ToString();
            else
               strADDR = null;
            return this.mRC;
        }// GPSGetBluetoothBDADDR

        #endregion// GPSGetBluetoothBDADDR


        #region GPSGetBluetoothFWVersion

        public override InstrumentReturnCode GPSGetBluetoothFWVersion( ref string strFWVersion)
        {
            // Same buffer pattern; strFWVersion is set only when errCode equals RC_OK.
            StringBuilder sbFWVersion = new StringBuilder(1024);
            this.mRC = this.Common.CheckError(VB_GPS_GetBluetoothFWVersion(sbFWVersion), "VB_GPS_GetBluetoothFWVersion",CLASS_NAME);
            if ( this.mRC.errCode == RC_OK )
                strFWVersion = sbFWVersion.ToString();
            else
               strFWVersion = null;
            return this.mRC;
        }// GPSGetBluetoothFWVersion

        #endregion// GPSGetBluetoothFWVersion


        #region GPSGetBluetoothLocalName

        public override InstrumentReturnCode GPSGetBluetoothLocalName(ref string strLocalName)
        {
            // Same buffer pattern; strLocalName becomes null on any non-zero errCode.
            StringBuilder sbLocalName = new StringBuilder(1024);
            this.mRC = this.Common.CheckError(VB_GPS_GetBluetoothLocalName(sbLocalName), "VB_GPS_GetBluetoothLocalName",CLASS_NAME);
            if ( this.mRC.errCode == RC_OK )
                strLocalName = sbLocalName.ToString();
            else
               strLocalName = null;
            return this.mRC;
        }// GPSGetBluetoothLocalName

        #endregion// GPSGetBluetoothLocalName


        #region GPSGetBluetoothStatus

        public override InstrumentReturnCode GPSGetBluetoothStatus(ref Int32 lngStatus)
        {
            // The status is written directly into the caller's variable, and its value is not
            // reset on failure.
            return this.Common.CheckError(VB_GPS_GetBluetoothStatus(ref lngStatus), "VB_GPS_GetBluetoothStatus",CLASS_NAME);
        }// GPSGetBluetoothStatus

        #endregion// GPSGetBluetoothStatus


        #region GPSInitBluetooth

        public override InstrumentReturnCode GPSInitBluetooth(string strInit)
        {
            // The builder starts with strInit's text and a capacity of at least its length. A null
            // strInit yields an empty builder rather than an exception here.
            StringBuilder sbInit = new StringBuilder(strInit);
            return this.Common.CheckError(VB_GPS_InitBluetooth(sbInit), "VB_GPS_InitBluetooth",CLASS_NAME);
        }// GPSInitBluetooth

        #endregion// GPSInitBluetooth

        #region CSVGetClipFlexRevision

        public override InstrumentReturnCode CSVGetClipFlexRevision(ref byte Revision)
        {
            // The native side writes the revision straight into the caller's byte.
            return this.Common.CheckError(VB_CSV_GetClipFlexRevision(ref Revision), "VB_CSV_GetClipFlexRevision", CLASS_NAME);
        }// CSVGetClipFlexRevision

        #endregion// CSVGetClipFlexRevision


        #region CSVSetClipFlexRevision

        public override InstrumentReturnCode CSVSetClipFlexRevision(byte Revision)
        {
            // The by-value byte is handed to the native code by pointer to this method's copy.
            return this.Common.CheckError(VB_CSV_SetClipFlexRevision(ref Revision), "VB_CSV_SetClipFlexRevision",CLASS_NAME);
        }// CSVSetClipFlexRevision

        #endregion// CSVSetClipFlexRevision


        #region TSTTestMemoryDevice

        public override InstrumentReturnCode TSTTestMemoryDevice(eCSV_DEVICETYPE eDeviceType)
        {
            // The device type goes by pointer to a local copy, and only the status comes back.
            return this.Common.CheckError(VB_TST_TestMemoryDevice(ref eDeviceType), "VB_TST_TestMemoryDevice",CLASS_NAME);
        }// TSTTestMemoryDevice

        #endregion// TSTTestMemoryDevice


        #region TSTTestGPIO2

        public override InstrumentReturnCode TSTTestGPIO2(eTST_GPIO_PORT ePortIn, byte uiIn, eTST_GPIO_PORT ePortOut, byte uiOut)
        {
            // The two ports and two bytes go as pointers to this method's parameter copies.
            // Nothing the native side writes into them reaches the caller; only the status is
            // returned.
            return this.Common.CheckError(VB_TST_TestGpio2(ref ePortIn, ref uiIn, ref ePortOut, ref uiOut), "VB_TST_TestGpio2",CLASS_NAME);
        }// TSTTestGPIO2

        #endregion// TSTTestGPIO2
    }
}
