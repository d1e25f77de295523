/*
 * Storage device kinds marked COM-visible; FTR_DEVICE_INTERNAL is set to 0, and the rest follow as
 * 1 to 3.
 */
using System; 
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Memory devices
		/// </summary>
		[ComVisible(true)]
		public enum eFTR_DEVICETYPE
				{
					FTR_DEVICE_INTERNAL = 0,
					FTR_DEVICE_PCPARD,
					FTR_DEVICE_SYSTEMMEMORY,
					FTR_DEVICE_APPLICATIONMEMORY
				}
}
