/*
 * GPS system components marked COM-visible, numbered from GPS_COMPONENT_SENSOR at 0 to
 * GPS_COMPONENT_ME at 12; C# accepts the trailing comma.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// system components 
		/// </summary>
		[ComVisible(true)]
		public enum eGPS_SYSTEM_COMPONENT
		{
			GPS_COMPONENT_SENSOR,
			GPS_COMPONENT_EEPROM,
			GPS_COMPONENT_NVRAM,
			GPS_COMPONENT_SDRAM,
			GPS_COMPONENT_FLASH,
			GPS_COMPONENT_PCCARD,
			GPS_COMPONENT_RTC,
			GPS_COMPONENT_UART,
			GPS_COMPONENT_LED,
			GPS_COMPONENT_USB,
			GPS_COMPONENT_PPSEVENT,
			GPS_COMPONENT_CLIPON,
			GPS_COMPONENT_ME,
		}
}
