using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Telescope face modes
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_FACE
				{
					/// <summary>
					/// FACE_1 is 0, FACE_2 is 1 and FACE_U is 2.
					/// </summary>
					TMC_FACE_1, 
					TMC_FACE_2, 
					TMC_FACE_U
				}
}
