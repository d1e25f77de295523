/*
 * Measurement program codes marked COM-visible; the first five run 0 to 4, then explicit values 6,
 * 8, 10 and 11 leave 5, 7 and 9 without a member.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Measurement program types
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_MEASURE_PRG
				{
					TMC_STOP, 
					TMC_DEF_DIST, 
					TMC_TRK_DIST, 
					TMC_CLEAR, 
					TMC_SIGNAL, 
					TMC_DO_MEASURE = 6, 
					TMC_RTRK_DIST = 8, 
					TMC_RED_TRK_DIST = 10, 
					TMC_FREQUENCY = 11
				}
}
