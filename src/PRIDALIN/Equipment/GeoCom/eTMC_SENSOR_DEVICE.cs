/*
 * Sensor device kinds marked COM-visible, from TMC_DEVICE_ANG at 0 to TMC_DEVICE_DNA at 4.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Sensor types
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_SENSOR_DEVICE
		{
			TMC_DEVICE_ANG,
			TMC_DEVICE_INCL,
			TMC_DEVICE_EDM,
			TMC_DEVICE_ATR,
			TMC_DEVICE_DNA
		}
}
