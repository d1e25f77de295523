/*
 * Firmware kinds in two numbered blocks; unlike the types around it, this enum has no ComVisible
 * attribute.
 */
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Firmware types 
		/// </summary>
		
		public enum eLoadedFirmwareT
		{
			/// <summary>
			/// The GPS1200 entries count up from 0x10, so they take 16 to 20.
			/// </summary>
			LF_GPS1200_FW = 0x10,
			LF_GPS1200_BOOT,
			LF_GPS1200_ME,
			LF_GPS1200_ME_BOOT,
			LF_GPS1200_EFI,
			/// <summary>
			/// The TPS1200 entries restart at 0x20, so they take 32 to 40.
			/// </summary>
			LF_TPS1200_FW = 0x20,
			LF_TPS1200_BOOT,
			LF_TPS1200_EDM,
			LF_TPS1200_ATR3,
			LF_TPS1200_POWER_SEARCH,
			LF_TPS1200_KDM,
			LF_TPS1200_EFI,
			LF_TPS1200_TELESCOPE,
			LF_TPS1200_SENSORBOARD
		}
}
