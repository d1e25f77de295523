/*
 * File system and MC test kinds, marked COM-visible and numbered 0 to 6, with
 * FILE_SYS_CONSISTENCY_TEST last at 6.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// File system test types
		/// </summary>
		[ComVisible(true)]
		public enum eFIL_TEST_TYPE
		{
			FILE_SYS_FUNCTION_TEST,
			FILE_SYS_WRITESPEED_TEST,
			FILE_SYS_READSPEED_TEST,
			MC_INTERFACE_TEST,
			MC_SPEED_TEST,
			MC_CARD_TEST,
			FILE_SYS_CONSISTENCY_TEST
		}
}
