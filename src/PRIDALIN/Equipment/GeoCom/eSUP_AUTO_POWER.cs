using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Auto power off modes
		/// </summary>
		[ComVisible(true)]
		public enum eSUP_AUTO_POWER
		{
			/// <summary>
			/// DISABLED is 0, which is also the default value of this enum type.
			/// </summary>
			AUTO_POWER_DISABLED, 
			AUTO_POWER_SLEEP, 
			AUTO_POWER_OFF
		}
}
