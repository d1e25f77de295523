/*
 * CF card test kinds marked COM-visible; the three TST_INT_ entries, 3 to 5, follow the order of
 * the first three, 0 to 2.
 */
using System; 
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Type of CF card test
		/// </summary>
		[ComVisible(true)]
		public enum eTST_CFCARD_MODE
				{
					TST_CFCARD_SYCARD, 
					TST_CFCARD_FILE, 
					TST_CFCARD_REQUALIFICATION,
					TST_INT_CFCARD_SYCARD,
					TST_INT_CFCARD_FILE,
					TST_INT_CFCARD_REQUALIFICATION
				}
}
