/*
 * Stabilization check choices marked COM-visible: TMC_NO_CHK is 0, TMC_APRIORI is 1.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Stabilization types
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_STAB_CHK
				{
					TMC_NO_CHK,
					TMC_APRIORI
				}
}
