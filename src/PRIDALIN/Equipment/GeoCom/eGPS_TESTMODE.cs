/*
 * GPS test modes marked COM-visible; only GPS_TESTMODE_INIT has an explicit value, 0, and the
 * others count on to GPS_TESTMODE_ASSEMBLY at 12.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// GPS test modes
		/// </summary>
		[ComVisible(true)]
		public enum eGPS_TESTMODE 
		{
			GPS_TESTMODE_INIT = 0,
			GPS_TESTMODE_SELF, 
			GPS_TESTMODE_DESTRUCTIVE, 
			GPS_TESTMODE_NON_DESTRUCTIVE, 
			GPS_TESTMODE_FAST, 
			GPS_TESTMODE_FULL, 
			GPS_TESTMODE_FILE, 
			GPS_TESTMODE_SYCARD, 
			GPS_TESTMODE_ATA, 
			GPS_TESTMODE_HOST, 
			GPS_TESTMODE_PORT,
			GPS_TESTMODE_CHECKSUM,
			GPS_TESTMODE_ASSEMBLY
		}
}
