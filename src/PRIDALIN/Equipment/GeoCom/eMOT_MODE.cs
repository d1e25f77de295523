/*
 * Motorisation modes marked COM-visible, numbered from MOT_POSIT at 0 to MOT_TERM at 8.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Modes of the motorisation
		/// </summary>
		[ComVisible(true)]
		public enum eMOT_MODE
				{
					MOT_POSIT, 
					MOT_OCONST, 
					MOT_MANUPOS, 
					MOT_LOCK, 
					MOT_BREAK, 
					MOT_SERVICE, 
					MOT_SEARCH, 
					MOT_NONE, 
					MOT_TERM
				}
}
