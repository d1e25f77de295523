/*
 * Camera identifiers and the exterior calibration record: CAM_ID_TYPE takes 0 and 1 in declared
 * order, while CAM_OVC_ID_TYPE has a single member pinned at 800.
 */
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    public enum CAM_ID_TYPE
    {
        CAM_ID_OVC,
        CAM_ID_OAC
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct CAM_OVC_EXTER_CALIB_TYPE
    {
        public CAM_3D_COORD_TYPE CameraLocation;
        public CAM_ROTATION_TYPE CameraRotation;
    }

    public enum CAM_OVC_ID_TYPE
    {
        CAM_OVC_ID_DM355_MT9P031 = 800
    }
}
