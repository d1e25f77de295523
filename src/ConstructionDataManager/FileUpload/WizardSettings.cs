/*
 * Holds the settings a file-upload wizard collects: the connection type, which kinds of files to
 * send (firmware, language, EDM, key), their directories and file lists, and the chosen device
 * type. The constructor does nothing but fill three lookup tables: baud-rate strings mapped to
 * integers, the maximum baud rate for each device type, and a display name for each device type.
 * Other code in the assembly reads and writes the internal fields directly.
 */
namespace ConstructionDataManager.FileUpload
{
    using System;
    using System.Collections.Generic;
    using ConstructionDataManager;
    using ConstructionDataManager.Helper;

    public class WizardSettings
    {
        internal CONTYPE conType;
        internal bool fwFiles;
        internal bool langFiles;
        internal bool edmFiles;
        internal bool keyFiles;
        internal string fileDirectory;
        internal string edmDirectory;
        internal string keyDirectory;

        /// <summary>
        /// A fixed array of three slots, each null until assigned.
        /// </summary>
        internal string[] langFilesList = new string[3];
        internal List<string> edmFilesList = new List<string>();
        internal List<string> keyFilesList = new List<string>();
        internal string fwFile;
        internal Dictionary<string, int> baudrates = new Dictionary<string, int>();
        internal DEV_TYPE deviceType;
        internal Dictionary<DEV_TYPE, int> maxBaudrates = new Dictionary<DEV_TYPE, int>();
        internal Dictionary<DEV_TYPE, string> deviceNames = new Dictionary<DEV_TYPE, string>();

        public WizardSettings()
        {
            foreach (string baudrate in Constants.baudrates)
            {
                // Convert.ToInt32 throws if any entry of Constants.baudrates is not numeric, and a
                // repeated entry overwrites the earlier one; "9600" maps to 9600.
                baudrates[baudrate] = Convert.ToInt32(baudrate);
            }

            maxBaudrates[DEV_TYPE.BUILDER_OLD] = Constants.BuilderOLDMaxBaud;
            maxBaudrates[DEV_TYPE.BUILDER_200] = Constants.Builder200MaxBaud;
            maxBaudrates[DEV_TYPE.BUILDER_300] = Constants.Builder300MaxBaud;
            maxBaudrates[DEV_TYPE.BUILDER_400] = Constants.Builder400MaxBaud;
            maxBaudrates[DEV_TYPE.BUILDER_500] = Constants.Builder500MaxBaud;

            // Each name is looked up by a text key, with an English string passed as the second
            // argument.
            deviceNames[DEV_TYPE.BUILDER_OLD] = Language.GetText("INSTR_TYPE_OLD", "Builder RM/Mp/RMp/200");
            deviceNames[DEV_TYPE.BUILDER_200] = Language.GetText("INSTR_TYPE_200", "Builder 200 series");
            deviceNames[DEV_TYPE.BUILDER_300] = Language.GetText("INSTR_TYPE_300", "Builder 300 series");
            deviceNames[DEV_TYPE.BUILDER_400] = Language.GetText("INSTR_TYPE_400", "Builder 400 series");
            deviceNames[DEV_TYPE.BUILDER_500] = Language.GetText("INSTR_TYPE_500", "Builder 500 series");
        }
    }
}
