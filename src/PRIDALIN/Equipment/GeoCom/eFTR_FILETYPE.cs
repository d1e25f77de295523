/*
 * File type codes marked COM-visible, each with an explicit value; most lie between 100 and 123
 * with gaps, FTR_FILE_UNKNOWN is 200 and FTR_FILE_EXT_NOTEXIST is -99.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Extentions for file types
		/// </summary>
		[ComVisible(true)]
		public enum eFTR_FILETYPE
				{
					FTR_FILE_CONFIGSET = 100, 
					FTR_FILE_ANTENNAINFORMATION = 101, 
					FTR_FILE_GEOID = 102, 
					FTR_FILE_POINTRELATEDDB = 103, 
					FTR_FILE_OBSRELATEDDB = 104, 
					/// <summary>
					/// Listed among the codes from 100 up, but its value is 54.
					/// </summary>
					FTR_FILE_OBSRELATEDDBEXT = 54, 
					FTR_FILE_ADDJOBS = 105, 
					FTR_FILE_COORDSYSTEM = 106,
					FTR_FILE_CODELIST = 107, 
					FTR_FILE_GSI = 109, 
					FTR_FILE_USERASCII = 110, 
					FTR_FILE_CSCS = 113, 
					FTR_FILE_MODEMGSMSTATIONLIST = 115,
					FTR_FILE_CFCLOGMASK = 116, 
					FTR_FILE_FIRMWARE = 118, 
					FTR_FILE_APPLICATION = 119, 
					FTR_FILE_KEY = 120, 
					FTR_FILE_LANGUAGE = 121, 
					FTR_FILE_TERMINAL_FW = 122, 
					FTR_FILE_FORMATFILE = 123, 
					FTR_FILE_UNKNOWN = 200, 
					/// <summary>
					/// Negative value, which the enum's int base type allows.
					/// </summary>
					FTR_FILE_EXT_NOTEXIST = -99
				}
}
