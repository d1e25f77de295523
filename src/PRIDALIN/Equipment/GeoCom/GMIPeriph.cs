using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom
{
    /// <summary>
    /// Abstract set of peripheral commands: file transfer (FTR) and object loading (LOD).
    /// GMIPeriph2000 implements it for the S2000 family.
    /// </summary>
    [ComVisible(false)]
    public abstract class GMIPeriph
    {
        public GMICommon Common;

        public abstract eGMI_OBJECTS GetGMIObject();
        public abstract string GetGMISubsystems();
        public abstract InstrumentReturnCode StartSubSystem();
        public abstract InstrumentReturnCode StopSubSystem();

        /// <summary>
        /// Rounds value up to the given number of decimal digits.
        /// </summary>
        public abstract double Ceil(double value, int digits);

        public abstract InstrumentReturnCode FTRSetupUpload(eFTR_DEVICETYPE eDevice, eFTR_FILETYPE eFileType, string strFileName, int lngNumberOfBlocks);
        public abstract InstrumentReturnCode FTRUpload(int lngBlockNumber, ref FTR_BLOCK udtBlock);
        public abstract InstrumentReturnCode FTRAbortUpload();
        public abstract InstrumentReturnCode LODUploadObject(eLOD_OBJECT eObject, string strFileName);
        public abstract InstrumentReturnCode FTR_Delete(eFTR_DEVICETYPE eDevice, eFTR_FILETYPE eFileType, FTR_MODDATE udtModDate, string strFileMask, ref int lngDeleted);
    }
}
