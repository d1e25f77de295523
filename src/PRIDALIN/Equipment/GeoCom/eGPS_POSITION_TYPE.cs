/*
 * GPS position types marked COM-visible: navigated 0, precision 1, high precision 2.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// GPS position types
		/// </summary>
		[ComVisible(true)]
		public enum eGPS_POSITION_TYPE
		{
			GPS_POS_TYPE_NAVIGATED,
			GPS_POS_TYPE_PRECISION,
			GPS_POS_TYPE_HIGH_PRECISION
		}
}
