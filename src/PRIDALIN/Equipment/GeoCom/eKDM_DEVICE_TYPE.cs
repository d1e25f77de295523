using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Device type of keyboard display module.
		/// </summary>
		[ComVisible(true)]
		public enum eKDM_DEVICE_TYPE
		{
			/// <summary>
			/// All values are explicit, so reordering members leaves every code unchanged.
			/// </summary>
			KDM_DEVICE_NONE = 0,
			KDM_DEVICE_1    = 1,
			KDM_DEVICE_2    = 2
		}
}
