/*
 * Inclination program types marked COM-visible, numbered from TMC_MEA_INC at 0 to TMC_REQUIRE_INC
 * at 5.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Inclination measurement program types
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_INCLINE_PRG
				{
					TMC_MEA_INC, 
					TMC_AUTO_INC, 
					TMC_PLANE_INC, 
					TMC_APRIORI_INC, 
					TMC_ADJ_INC, 
					TMC_REQUIRE_INC
				}
}
