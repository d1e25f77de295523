/*
 * Initialization modes marked COM-visible, numbered from INSTALLATION at 0 to RESTART at 6.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{	
		/// <summary>
		/// Initialization modes
		/// </summary>
		[ComVisible(true)]
		public enum eINIT_MODE
		{
			INSTALLATION, 
			FACTORY_DEFAULT, 
			POWER_ON, 
			XPOWER_ON, 
			USER_DEFAULT, 
			USER_CHANGED, 
			RESTART
		}
}
