using System;
using System.Runtime.InteropServices;
using PRIDALIN.Equipment.GeoCom;

namespace PRIDALIN.Equipment.GeoCom2000
{
    /// <summary>
    /// S2000 implementation of GMIPeriph: file transfer to the instrument and installing it.
    /// </summary>
    [ComVisible(false)]
    public class GMIPeriph2000 : GMIPeriph
    {
        private const string CLASS_NAME = "S2000 - GMIPeriph::";
        private const ushort RC_OK = 0;

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_FTR_SetupUpload(short eDevice, short eFileType, [MarshalAs(UnmanagedType.LPStr)] string szFileName, int lNumberOfBlocks);

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_FTR_Upload(int lBlockNumber, ref FTR_BLOCK Block);

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_FTR_AbortUpload();

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_LOD_UploadObject(short eObject, [MarshalAs(UnmanagedType.LPStr)] string szFileName);

        [DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_FTR_Delete(short eDevice, short eFileType, ref FTR_MODDATE ModDate, [MarshalAs(UnmanagedType.LPStr)] string szFileMask, ref int lDeleted);

        public GMIPeriph2000(GMICommon2000 common)
        {
            this.Common = common;
        }

        public override eGMI_OBJECTS GetGMIObject()
        {
            return eGMI_OBJECTS.PERIPH;
        }

        public override string GetGMISubsystems()
        {
            return "GMIPeriph";
        }

        public override InstrumentReturnCode StartSubSystem()
        {
            return Common.CheckError(RC_OK, "StartSubSystem", CLASS_NAME);
        }

        public override InstrumentReturnCode StopSubSystem()
        {
            return Common.CheckError(RC_OK, "StopSubSystem", CLASS_NAME);
        }

        public override double Ceil(double value, int digits)
        {
            double factor = Math.Pow(10, digits);
            return Math.Ceiling(value * factor) / factor;
        }

        public override InstrumentReturnCode FTRSetupUpload(eFTR_DEVICETYPE eDevice, eFTR_FILETYPE eFileType, string strFileName, int lngNumberOfBlocks)
        {
            return Common.CheckError(VB_FTR_SetupUpload((short)eDevice, (short)eFileType, strFileName, lngNumberOfBlocks), "VB_FTR_SetupUpload", CLASS_NAME);
        }

        public override InstrumentReturnCode FTRUpload(int lngBlockNumber, ref FTR_BLOCK udtBlock)
        {
            return Common.CheckError(VB_FTR_Upload(lngBlockNumber, ref udtBlock), "VB_FTR_Upload", CLASS_NAME);
        }

        public override InstrumentReturnCode FTRAbortUpload()
        {
            return Common.CheckError(VB_FTR_AbortUpload(), "VB_FTR_AbortUpload", CLASS_NAME);
        }

        public override InstrumentReturnCode LODUploadObject(eLOD_OBJECT eObject, string strFileName)
        {
            return Common.CheckError(VB_LOD_UploadObject((short)eObject, strFileName), "VB_LOD_UploadObject", CLASS_NAME);
        }

        public override InstrumentReturnCode FTR_Delete(eFTR_DEVICETYPE eDevice, eFTR_FILETYPE eFileType, FTR_MODDATE udtModDate, string strFileMask, ref int lngDeleted)
        {
            return Common.CheckError(VB_FTR_Delete((short)eDevice, (short)eFileType, ref udtModDate, strFileMask, ref lngDeleted), "VB_FTR_Delete", CLASS_NAME);
        }
    }
}
