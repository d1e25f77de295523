using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Types of the temperatures of the motorisation
		/// </summary>
		[ComVisible(true)]
		public enum eMOT_TEMP_ID
				{
					/// <summary>
					/// Codes run from 0 to 3 in this order: H1, V1, H2, V2.
					/// </summary>
					MOT_TEMP_H1, 
					MOT_TEMP_V1, 
					MOT_TEMP_H2, 
					MOT_TEMP_V2
				}
}
