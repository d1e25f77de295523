/*
 * Inclination status codes marked COM-visible: TMC_INC_OFF is 0 and TMC_INC_FAIL is 4.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Inlination status types
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_INCLINE_STATUS
				{
					TMC_INC_OFF, 
					TMC_INC_OK, 
					TMC_INC_TILT, 
					TMC_INC_OLD, 
					TMC_INC_FAIL
				}
}
