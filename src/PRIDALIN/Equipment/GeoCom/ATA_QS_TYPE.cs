/*
 * Plain data structs that mirror fixed native layouts, so the interop marshaler copies each field
 * in declared order when they pass to or from unmanaged code. Every struct uses sequential layout
 * with 4-byte packing, so doubles sit on 4-byte boundaries and no struct is padded out to 8. Only
 * ANG_LONG_DATA and ATA_PS_DISTSIG_ST carry inline arrays, and constants fix their lengths.
 * Reordering, retyping or adding a field shifts the offsets that the other side reads.
 */
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ANG_LONG_DATA
    {
        /// <summary>
        /// 0x4b is 75 ints, or 300 bytes.
        /// </summary>
        public const short ANG_MAX_LONG = 0x4b;
        public short unStart;
        public short unLength;
        /// <summary>
        /// SizeConst ties the inline array to ANG_MAX_LONG, so alLong starts at offset 4 after the
        /// two shorts and the struct is 304 bytes; a shorter managed array cannot be marshaled into
        /// it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ANG_MAX_LONG)]
        public int[] alLong;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ANG_PEAK_ST
    {
        public int ulMoment;
        public short unArea;
        public short nIndex;
        public short unStartPixNr;
        public short unWidth;
        public short unStatus;
        /// <summary>
        /// After the int and five shorts the offset is 14, so 4-byte packing inserts two pad bytes
        /// and lMassCenter lands at 16, giving a 20-byte struct.
        /// </summary>
        public int lMassCenter;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ANG_PEAKA_ST
    {
        public short unMaxPixVal;
        public short unMinPixVal;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ANG_RESULT_ST
    {
        public double dHzR;
        public double dVR;
        public double dAngleAcc;
        public double dInclLenR;
        public double dInclCrossR;
        public double dInclAcc;
        /// <summary>
        /// The six doubles fill 48 bytes, so ulErrorInfo sits at 48 and the struct is 52 bytes,
        /// with no trailing pad because packing caps alignment at 4.
        /// </summary>
        public int ulErrorInfo;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_CALIB
    {
        public double dAHz;
        public double dBHz;
        public double dAV;
        public double dBV;
        public double dRegErrHz;
        public double dRegErrV;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_COORD
    {
        public short nImageCoordHz;
        public short nImageCoordV;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_PARAM
    {
        public short unStartCoordV;
        public short unLengthCoordV;
        public short unStartCoordHz;
        public short unLengthCoordHz;
        public short unClipp;
        public short unThresh;
        public short unShutter;
        public short unIntens;
        public short unMaxFrames;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_PS_DATA_TY
    {
        public double dHzOffset;
        public double dDistiortion;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_PS_DISTSIG_ST
    {
        private const int ATA_PS_MAX_DISTANDSIGN = 4;
        /// <summary>
        /// The four-element buffer takes 8 bytes and unNumber follows at offset 8; the const is not
        /// an instance field, so it adds nothing to the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=ATA_PS_MAX_DISTANDSIGN)]
        public short[] unBuffer;
        public short unNumber;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_TEMP_GRAD
    {
        public double dGradCoordHz;
        public double dGradCoordV;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ATA_ZERO_COORD
    {
        public double dZeroCoordHz;
        public double dZeroCoordV;
    }
}
