/*
 * Implements the DNA subsystem for the S2000 by calling two native functions in GEOCOMS2K.DLL and
 * passing each raw short result through Common.CheckError, tagged with the call and class name.
 * Start and stop make no native call and hand CheckError the OK code. The constructor must supply
 * the common object, since every method except the two naming ones goes through Common.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PRIDALIN.Equipment.GeoCom2000
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GMIDna2000 : GeoCom.GMIDna
    {

        #region "Private "

        private const string CLASS_NAME = "S2000 - GMIDna::";
        private const ushort RC_OK = 0;

        [System.Runtime.InteropServices.DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_CSV_GetSWVersion(ref int out1, ref int out2);

        [System.Runtime.InteropServices.DllImport("GEOCOMS2K.DLL")]
        private static extern short VB_CSV_GetSWCreationDate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] System.Text.StringBuilder out1);

        /// <summary>
        /// Holds the last result of GetSWCreationDate between the native call and the copy-out
        /// check.
        /// </summary>
        private GeoCom.InstrumentReturnCode mRC;

        #endregion

        /// <summary>
        /// S2000 implementation of GMIDna
        /// </summary>

        public GMIDna2000(GMICommon2000 common)
        {
            // Stored in the base field so every CheckError call below can reach it.
            this.Common = common;
        }


        public override GeoCom.eGMI_OBJECTS GetGMIObject()
        {
            return GeoCom.eGMI_OBJECTS.DNA;
        }


        public override string GetGMISubsystems()
        {
            try
            {
                return "GMIDna";
            }
            catch (ApplicationException ex)
            {
                throw new Exception(CLASS_NAME + "GetGMISubsystems", ex);
            }
        }


        public override GeoCom.InstrumentReturnCode StartSubSystem()
        {
            // No native start call exists here, so the result is whatever CheckError returns for
            // RC_OK.
            return Common.CheckError(RC_OK, "StartSubSystem", CLASS_NAME);
        }


        public override GeoCom.InstrumentReturnCode StopSubSystem()
        {
            return Common.CheckError(RC_OK, "StopSubSystem", CLASS_NAME);
        }


        //! Read the version number of the instrument's main software

        public override GeoCom.InstrumentReturnCode GetSWVersion(ref int intRelease, ref int intVersion)
        {
            // The native function writes release and version straight into the caller's variables.
            return Common.CheckError(VB_CSV_GetSWVersion(ref intRelease, ref intVersion), "VB_CSV_GetSWVersion", CLASS_NAME);
        }


        //! List of creation date strings for the available application programs.

        public override GeoCom.InstrumentReturnCode GetSWCreationDate(ref string strCreatenDate)
        {
            // The native side writes an ANSI string into this 512-character buffer.
            StringBuilder szCreationDate = new StringBuilder(512);
            mRC = Common.CheckError(VB_CSV_GetSWCreationDate(szCreationDate), "VB_CSV_GetSWCreationDate", CLASS_NAME);
            // On any error code the caller's string keeps its previous value.
            if (mRC.errCode == RC_OK)
            {
                strCreatenDate = szCreationDate.ToString();
            }

            return mRC;
        }

    }
}
