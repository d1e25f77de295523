/*
 * Declares the fixed-layout value types and integer-backed enumerations that carry camera,
 * communication, file-transfer, GPS, angle and measurement data across a native interop or COM
 * boundary. Every struct uses sequential layout with 4-byte packing. Source field order is
 * therefore the binary order, and no field is aligned beyond 4 bytes. Reordering, inserting or
 * retyping a field shifts every later offset. Fixed-size buffers are inline arrays sized by
 * SizeConst, several of them paired with a separate length field. Enum members carry explicit
 * values, so their numbers, not their declaration order, are the contract.
 */
using System;
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    /// <summary>
    /// Internal calibration of the overview camera
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CAM_OVC_INTER_CALIB_TYPE
    {
        /// <summary>
        /// The nested coordinate struct is stored inline, so its size decides where the two doubles
        /// after it begin.
        /// </summary>
        public CAM_2D_COORD_TYPE PrincipalPoint;
        public double dFocalLength;
        public double dPixelSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CAM_PASS_STR_TYPE
    {
        public const short CAM_MAX_PWD_LEN = 9;
        public string szPass;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CAM_ROTATION_TYPE
    {
        public double dPhi;
        public double dTheta;
        public double dKappa;
    }

    /// <summary>
    /// Three ushorts give a 6-byte layout with 2-byte alignment and no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CAM_SW_VERSION_TYPE
    {
        public ushort unVersNr;
        public ushort unRelNr;
        public ushort unBuildNr;
    }

    public enum CAM_TARGET_TYPE : int
    {
        CAM_TARGET_INT_LASER_POINTER = 0,
        CAM_TARGET_EXT_LASER_POINTER = 1,
        CAM_TARGET_CIRCLE_WITH_CROSS = 2,
    }

    /// <summary>
    /// Values are indexes, not multipliers: CAM_ZOOM_4X is 2, so casting a member to int does not
    /// give the zoom factor.
    /// </summary>
    public enum CAM_ZOOM_FACTOR_TYPE : int
    {
        CAM_ZOOM_1X = 0,
        CAM_ZOOM_2X = 1,
        CAM_ZOOM_4X = 2,
    }

    /// <summary>
    /// Values do not rise with speed. 38400 is 0 while 115200 is 5 and 57600 is 6, so comparing
    /// members numerically says nothing about which rate is faster; map each member explicitly.
    /// </summary>
    public enum COM_BAUD_RATE : int
    {
        COM_BAUD_38400 = 0,
        COM_BAUD_19200 = 1,
        COM_BAUD_9600 = 2,
        COM_BAUD_4800 = 3,
        COM_BAUD_2400 = 4,
        COM_BAUD_115200 = 5,
        COM_BAUD_57600 = 6,
    }

    /// <summary>
    /// Serial ports follow value = port number minus one, so COM_7 is 6 and (COM_PORT)(n - 1) works
    /// for n from 1 to 24. Past that the arithmetic lands on COM_USB (24) and COM_TCP (25) rather
    /// than further serial ports.
    /// </summary>
    public enum COM_PORT : short
    {
        COM_1 = 0,
        COM_2 = 1,
        COM_3 = 2,
        COM_4 = 3,
        COM_5 = 4,
        COM_6 = 5,
        COM_7 = 6,
        COM_8 = 7,
        COM_9 = 8,
        COM_10 = 9,
        COM_11 = 10,
        COM_12 = 11,
        COM_13 = 12,
        COM_14 = 13,
        COM_15 = 14,
        COM_16 = 15,
        COM_17 = 16,
        COM_18 = 17,
        COM_19 = 18,
        COM_20 = 19,
        COM_21 = 20,
        COM_22 = 21,
        COM_23 = 22,
        COM_24 = 23,
        COM_USB = 24,
        COM_TCP = 25,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct CSV_BLOCK
    {
        /// <summary>
        /// The 450-byte array is always marshaled at full size inline, and CSV_BLOCK_len is the
        /// only field that can record how many of those bytes hold data.
        /// </summary>
        public const short CSV_MAX_BLOCKSIZE = 450;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CSV_MAX_BLOCKSIZE)]
        public byte[] CSV_BLOCK_val;
        public short CSV_BLOCK_len;
    }

    public enum CSV_COUNTRY_CODE : int
    {
        COUNTRY_CODE_WORLD = 0,
        COUNTRY_CODE_JAPAN = 1,
        COUNTRY_CODE_CHINA = 2,
        COUNTRY_CODE_KOREA = 3,
    }

    /// <summary>
    /// The values form masks over three bytes. COMMON_ALL 255 (0xFF) covers ANTENNALIST 1 and
    /// DEVICELIST 2. REFLECTORLIST 256 (0x100) falls inside VENUS_ALL 65280 (0xFF00). PLUTO_ALL
    /// 16711680 is 0xFF0000, and ALL 16777215 (0xFFFFFF) is the union of the three group masks.
    /// </summary>
    public enum CSV_ENTITY_TYPE : int
    {
        CSV_ENTITY_ANTENNALIST = 1,
        CSV_ENTITY_DEVICELIST = 2,
        CSV_ENTITY_COMMON_ALL = 255,
        CSV_ENTITY_REFLECTORLIST = 256,
        CSV_ENTITY_VENUS_ALL = 65280,
        CSV_ENTITY_PLUTO_ALL = 16711680,
        CSV_ENTITY_ALL = 16777215,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct CSV_InfoT
    {
        /// <summary>
        /// Under the default ANSI character set of StructLayout each char in these arrays takes one
        /// native byte. szProductId fills offsets 0 to 1 and szSerialNo 2 to 14, so one padding
        /// byte precedes nHwVersionMajor at 16.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] szProductId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] szSerialNo;
        public short nHwVersionMajor;
        public short nHwVersionMinor;
        public short nSwVersionMajor;
        public short nSwVersionMinor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] szSwRevision;
        public short nBootVersionMajor;
        public short nBootVersionMinor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] szBootRevision;
    }

    [ComVisible(true)]
    public enum CSV_OPTION : int
    {
        CSV_OPTION_INT_MEMORY = 0,
        CSV_OPTION_PPS_EVENT = 1,
        CSV_OPTION_ADD_KEYBOARD_DISPLAY = 2,
        CSV_OPTION_EGL = 3,
        CSV_OPTION_CSC_HOTSHOE = 4,
        CSV_OPTION_CSC_BLUETOOTH = 5,
    }

    /// <summary>
    /// Members start at 101, so they never collide with the 0 to 5 range of CSV_OPTION when both
    /// travel as a plain int.
    /// </summary>
    public enum CSV_OPTION_TS0x : int
    {
        CSV_OPTION_TS0X_ANGLE_ACC = 101,
        CSV_OPTION_TS0X_EDM_TYPE = 102,
        CSV_OPTION_TS0X_EGL = 103,
        CSV_OPTION_TS0X_1ST_KEYBOARD = 104,
        CSV_OPTION_TS0X_2ND_KEYBOARD = 105,
        CSV_OPTION_TS0X_TRIGGER_KEY = 106,
        CSV_OPTION_TS0X_USB_HOST = 107,
        CSV_OPTION_TS0X_USB_DEVICE = 108,
        CSV_OPTION_TS0X_BLUETOOTH = 109,
        CSV_OPTION_TS0X_POINT_MEMORY = 110,
        CSV_OPTION_TS0X_LP_TCMODEL = 111,
        CSV_OPTION_TS0X_SRRL_TCMODEL = 112,
        CSV_OPTION_TS0X_ARTIC_PROOF = 113,
        CSV_OPTION_TS0X_SHIFT_TRIBRACH = 114,
    }

    /// <summary>
    /// A short followed by two bytes gives exactly 4 bytes with 2-byte alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct DATE_TYPE
    {
        public short Year;
        public byte Month;
        public byte Day;
    }

    /// <summary>
    /// DATE_TYPE occupies offsets 0 to 3 and the 3-byte TIME_TYPE follows at 4. That is 7 bytes of
    /// data, rounded to 8 by the 2-byte alignment of Year.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct DATIME
    {
        public DATE_TYPE Date;
        public TIME_TYPE Time;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct DDEL_INFO
    {
        /// <summary>
        /// The length is private, so code creating szInfo has to size it to 9 itself to match
        /// SizeConst.
        /// </summary>
        private const int szInfoLength = 9;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = szInfoLength)]
        public byte[] szInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct DEL_EVENT_BUF_TYPE
    {
        public int eSubSystem;
        public int EventCl;
        public int EventCode;
        public DateTime DateTime;
        public eDEL_INFO EventInfo;
    }

    /// <summary>
    /// Members rise from 0 to 3 in declaration order.
    /// </summary>
    [ComVisible(true)]
    public enum EDM_EGLINTENSITY_TYPE : int
    {
        EDM_EGLINTEN_OFF = 0,
        EDM_EGLINTEN_LOW = 1,
        EDM_EGLINTEN_MID = 2,
        EDM_EGLINTEN_HIGH = 3,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct FTR_BLOCK
    {
        /// <summary>
        /// Same shape as CSV_BLOCK: a 450-byte inline buffer followed by its length field.
        /// </summary>
        public const short FTR_MAX_BLOCKSIZE = 450;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = FTR_MAX_BLOCKSIZE)]
        public byte[] FTR_BLOCK_val;
        public short FTR_BLOCK_len;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct FTR_DIRINFO
    {
        /// <summary>
        /// szFileName is marshaled as a BSTR pointer, so the layout holds a pointer, not the text,
        /// and ulFileSize follows at the next 4-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szFileName;
        public int ulFileSize;
        public FTR_MODTIME ModTime;
        public FTR_MODDATE ModDate;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct FTR_MODDATE
    {
        /// <summary>
        /// Each part is a single byte, so ucYear holds only 0 to 255 and the struct is 3 bytes.
        /// </summary>
        public byte ucDay;
        public byte ucMonth;
        public byte ucYear;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct FTR_MODTIME
    {
        /// <summary>
        /// Four bytes exactly, so the struct has no padding.
        /// </summary>
        public byte ucHour;
        public byte ucMinute;
        public byte ucSecond;
        public byte ucCentisecond;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct GENERIC_DATA
    {
        /// <summary>
        /// Unlike CSV_BLOCK, the length field precedes the data here, and it is an unsigned 16-bit
        /// value beside a 450-char buffer.
        /// </summary>
        public const short MAX_GENERIC_LENGTH = 450;
        public ushort unLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_GENERIC_LENGTH)]
        public char[] aucData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct GPS_ERROR_INFO
    {
        public int ulInfo1;
        public int ulInfo2;
        public int ulInfo3;
        public int ulInfo4;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct GPS_ME_STATUS
    {
        /// <summary>
        /// ucErrorType is marshaled as one ANSI byte by default, so three padding bytes come before
        /// ulError1 at offset 4.
        /// </summary>
        public char ucErrorType;
        public int ulError1;
        public int ulError2;
        public int ulError3;
        public int ulError4;
        public int ulError5;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct GPS_ME_VERSION_INFO
    {
        /// <summary>
        /// Both strings are BSTR pointers. The byte and short fields after them mix 1- and 2-byte
        /// alignment, so uiFirmwareVersion is followed by one padding byte to put
        /// unFirmwareRevision on an even offset.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szModel;
        [MarshalAs(UnmanagedType.BStr)]
        public string szSerialNum;
        public byte uiHardwarePlatform;
        public byte uiHardwareVersion;
        public short unHardwareRevision;
        public short unProcessorRevision;
        public byte uiFirmwareVersion;
        public short unFirmwareRevision;
        public short unFirmwareBuildNbr;
        public byte uiFirmwareType;
        public byte uiBootCodeVersion;
        public short unBootCodeRevision;
        public short unBootCodeBuildNbr;
        public byte uiBootCodeType;
        public byte uiCompilationYear;
        public byte uiCompilationMonth;
        public byte uiCompilationDay;
        public byte uiCompilationHour;
        public byte uiCompilationMinute;
        public byte uiCompilationSecond;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct GPS_POSITION
    {
        public double dLatitude;
        public double dLongitude;
        public double dHeight;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct IS_LONG_DATA
    {
        /// <summary>
        /// 75 ints here and 150 shorts in IS_SHORT_DATA both make a 300-byte array, so the two
        /// structs carry the same payload size behind their unStart and unLength shorts.
        /// </summary>
        private const int IS_MAX_LONG = 75;
        public short unStart;
        public short unLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = IS_MAX_LONG)]
        public int[] alLong;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct IS_PEAK_ST_DATA
    {
        /// <summary>
        /// Fifteen ANG_PEAK_ST elements are stored inline, so the struct's size scales with that
        /// element's size.
        /// </summary>
        private const int aPeakStLength = 15;
        public short unStart;
        public short unLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = aPeakStLength)]
        public ANG_PEAK_ST[] aPeakSt;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct IS_SHORT_DATA
    {
        private const int IS_MAX_SHORT = 150;
        public short unStart;
        public short unLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = IS_MAX_SHORT)]
        public short[] aunShort;
    }

    /// <summary>
    /// errOK is 0 and errIVPARAM is 2. The remaining codes form a contiguous block from 31993 to
    /// 32000, so a range check on that span selects exactly those eight.
    /// </summary>
    [ComVisible(true)]
    public enum InstrRetCode : int
    {
        errOK = 0,
        errIVPARAM = 2,
        errNotImplForFamily = 31993,
        errInstrFamilyError = 31994,
        errEDMGSIError = 31995,
        errNotCorrectFace = 31996,
        errVBStringsNotEqual = 31997,
        errVBCollHandling = 31998,
        errGeocomGlobal = 31999,
        errVBInternal = 32000,
    }

    [ComVisible(true)]
    public enum LOD_OBJECT : int
    {
        LOD_OBJECT_SENSOR_FW = 0,
        LOD_OBJECT_TERMINAL_FW = 1,
        LOD_OBJECT_APPLICATION = 2,
        LOD_OBJECT_LANGUAGE = 3,
        LOD_OBJECT_KEYFILE = 4,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct MOT_COM_PAIR
    {
        /// <summary>
        /// The constant is public, so callers can allocate adValue with the same length of 2 that
        /// SizeConst uses.
        /// </summary>
        public const int nMOT_AXES = 2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = nMOT_AXES)]
        public double[] adValue;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TIME_TYPE
    {
        public byte Hour;
        public byte Minute;
        public byte Second;
    }

    /// <summary>
    /// With Pack = 4, AngleTime sits at 24, the nested 28-byte TMC_INCLINE at 28 and eFace at 56,
    /// giving 60 bytes. Natural 8-byte alignment would instead push Incline to 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_ANGLE
    {
        public double dHz;
        public double dV;
        public double dAngleAccuracy;
        public int AngleTime;
        public TMC_INCLINE Incline;
        public int eFace;
    }

    /// <summary>
    /// Pack = 4 lets dE_Cont start at 28 right after CoordTime at 24. Without it the double would
    /// move to 32 and every later field would shift by 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_COORDINATE
    {
        public double dE;
        public double dN;
        public double dH;
        public int CoordTime;
        public double dE_Cont;
        public double dN_Cont;
        public double dH_Cont;
        public int CoordContTime;
    }

    /// <summary>
    /// Two full 60-byte TMC_ANGLE values are embedded inline, so any change to TMC_ANGLE or
    /// TMC_INCLINE alters this layout too.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_DISTANCE
    {
        public TMC_ANGLE Angle;
        public double dSlopeDist;
        public double dSlopeDistAccuracy;
        public double dHorizDist;
        public double dHeightDiff;
        public TMC_ANGLE AngleCont;
        public double dSlopeDistCont;
        public double dHeightDiffCont;
    }

    /// <summary>
    /// Two doubles, 16 bytes; unlike most structs here it is not marked COM-visible.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TMC_HZ_V_ANG
    {
        public double dHz;
        public double dV;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_INCLINE
    {
        public double dCrossIncline;
        public double dLengthIncline;
        public double dAccuracyIncline;
        public int InclineTime;
    }

    /// <summary>
    /// This struct and the three after it are each two doubles, 16 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_INCLINE_CROSS
    {
        public double dL_On_Q;
        public double dQ_On_L;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_INCLINE_INDEX
    {
        public double dL_Index;
        public double dQ_Index;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_INCLINE_INDEX_TEMP
    {
        public double dL_IndexTemp;
        public double dQ_IndexTemp;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_INCLINE_RAW_INDEX
    {
        public double dL_RawIndex;
        public double dQ_RawIndex;
    }

    /// <summary>
    /// Three ints, 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_INCLINE_TIME
    {
        public int Tx;
        public int Ty;
        public int Tz;
    }

    /// <summary>
    /// bool marshals by default as a 4-byte Win32 BOOL. dHzRaw therefore begins at offset 4 and the
    /// struct is 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_RAW_ANGLE
    {
        public bool bAngleValid;
        public double dHzRaw;
        public double dVRaw;
        public double dAngleAccuracyRaw;
        public int AngleTime;
    }

    /// <summary>
    /// The same leading 4-byte bool, then four doubles and an int, gives 40 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_RAW_INCLINE
    {
        public bool bInclineValid;
        public double dInclineHz;
        public double dCrossInclineRaw;
        public double dLengthInclineRaw;
        public double dAccuracyInclineRaw;
        public int InclineTime;
    }

    /// <summary>
    /// Nests TMC_ANGLE (60), TMC_RAW_ANGLE (32) and TMC_RAW_INCLINE (40) inline for a 132-byte
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TMC_SUPER_ANGLE
    {
        public TMC_ANGLE Angle;
        public TMC_RAW_ANGLE RawAngle;
        public TMC_RAW_INCLINE RawIncline;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComVisible(true)]
    public struct TST_BUFFER
    {
        /// <summary>
        /// Uses the same 450 size as the other block buffers, but its elements are chars, which
        /// marshal as ANSI bytes by default.
        /// </summary>
        public const short IS_MAX_BLOCK = 450;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = IS_MAX_BLOCK)]
        public char[] TST_BLOCK_val;
        public short TST_BLOCK_len;
    }

    /// <summary>
    /// Values jump from 4 to 10, so members cannot serve as a dense array index; H3 through V4
    /// occupy 10 to 13.
    /// </summary>
    [ComVisible(true)]
    public enum eANG_CCD_TAP : int
    {
        ANG_H1_TAP = 0,
        ANG_V1_TAP = 1,
        ANG_H2_TAP = 2,
        ANG_V2_TAP = 3,
        ANG_INCL_TAP = 4,
        ANG_H3_TAP = 10,
        ANG_V3_TAP = 11,
        ANG_H4_TAP = 12,
        ANG_V4_TAP = 13,
    }

    /// <summary>
    /// Values are not consecutive, so treat them as codes compared for equality rather than as a
    /// range.
    /// </summary>
    [ComVisible(true)]
    public enum eANG_COMMAND_TYPE : int
    {
        ANG_HZ = 5,
        ANG_V = 10,
        ANG_HZ_V = 15,
        ANG_HZ_INCL = 21,
        ANG_HZ_V_INCL = 31,
    }

    /// <summary>
    /// Values run 0 to 5 in declaration order.
    /// </summary>
    [ComVisible(true)]
    public enum eANG_DATA_TYPE : int
    {
        UCHAR_TYPE = 0,
        SHORT_TYPE = 1,
        USHORT_TYPE = 2,
        LONG_TYPE = 3,
        ANGLE_TYPE = 4,
        DOUBLE_TYPE = 5,
    }

    [ComVisible(true)]
    public enum eANG_HW_MODE : int
    {
        DEF_HW_MODE = 0,
        PEAK_MODE = 1,
        PIXEL_MODE = 2,
        PIXMEAS_MODE = 3,
    }
}
