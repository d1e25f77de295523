using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Lock in status for the motorisation
		/// </summary>
		[ComVisible(true)]
		public enum eMOT_LOCK_STATUS
				{
					/// <summary>
					/// Codes follow position: LOCKED_OUT is 0 and PREDICTION is 2.
					/// </summary>
					MOT_LOCKED_OUT, 
					MOT_LOCKED_IN, 
					MOT_PREDICTION
				}
}
