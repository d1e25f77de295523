/*
 * Inclination measurement modes marked COM-visible, from TMC_INC_FAST at 0 to TMC_INC_PLANE at 3.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Inclination measurement modes
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_INCLINE_MODE
				{
					TMC_INC_FAST,
					TMC_INC_NORMAL, 
					TMC_INC_LONG, 
					TMC_INC_PLANE
				}
}
