/*
 * Polar method choices marked COM-visible: base measure 0, base coordinate 1.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		[ComVisible(true)]
		public enum eTMC_POLAR_METHOD
				{
					TMC_BASE_MEASURE, 
					TMC_BASE_COORDINATE
				}
}
