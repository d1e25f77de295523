/*
 * Coordinate structs built only from doubles: the 2D struct is 16 bytes, and the 3D and
 * calibration-point structs are 24 each, so sequential layout adds no padding and field order
 * alone fixes every offset.
 */
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct CAM_2D_COORD_TYPE
    {
        public double dX;
        public double dY;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct CAM_3D_COORD_TYPE
    {
        public double dX;
        public double dY;
        public double dZ;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct CAM_CALIB_POINT_TYPE
    {
        public double dSpotCoordX;
        public double dSpotCoordY;
        public double dDist;
    }
}
