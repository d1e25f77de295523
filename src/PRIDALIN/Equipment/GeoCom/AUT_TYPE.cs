/*
 * Holds the calibration parameters as six consecutive doubles, 48 bytes under sequential 4-byte
 * packing, and the two ATR modes, which are numbered 0 and 1.
 */
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    [ComVisible(true), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct AUT_CALPAR
    {
        public double dCalA;
        public double dCalB;
        public double dCalC;
        public double dCalD;
        public double dRegErrHz;
        public double dRegErrV;
    }

    public enum AUT_ATRMODE
    {
        AUT_POSITION,
        AUT_TARGET
    }
}
