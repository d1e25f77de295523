/*
 * Timezone choices marked COM-visible: 38 members with no explicit values, so each value is its
 * position in the list, from TIMEZONE_M1300 at 0 to TIMEZONE_P1300 at 37.
 */
using System.Runtime.InteropServices; 

namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// World widle timezones
		/// </summary>
		[ComVisible(true)]
		public enum eTIMEZONE
				{
					TIMEZONE_M1300, 
					TIMEZONE_M1200, 
					TIMEZONE_M1100, 
					TIMEZONE_M1000, 
					TIMEZONE_M0900, 
					TIMEZONE_M0800, 
					TIMEZONE_M0700, 
					TIMEZONE_M0600, 
					TIMEZONE_M0500, 
					TIMEZONE_M0430, 
					TIMEZONE_M0400, 
					TIMEZONE_M0330, 
					TIMEZONE_M0300, 
					TIMEZONE_M0230, 
					TIMEZONE_M0200, 
					TIMEZONE_M0100,
					/// <summary>
					/// Value 16, with sixteen members before it and twenty-one after.
					/// </summary>
					TIMEZONE_00000,
					TIMEZONE_P0100,
					TIMEZONE_P0200,
					TIMEZONE_P0230,
					TIMEZONE_P0300,
					TIMEZONE_P0330,
					TIMEZONE_P0400,
					TIMEZONE_P0430,
					TIMEZONE_P0500,
					TIMEZONE_P0530,
					TIMEZONE_P0600,
					TIMEZONE_P0630,
					TIMEZONE_P0700,
					TIMEZONE_P0800,
					TIMEZONE_P0830,
					TIMEZONE_P0900,
					TIMEZONE_P0930,
					TIMEZONE_P1000,
					TIMEZONE_P1030,
					TIMEZONE_P1100,
					TIMEZONE_P1200,
					TIMEZONE_P1300
				}
}
