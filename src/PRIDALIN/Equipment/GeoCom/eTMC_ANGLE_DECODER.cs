using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Angle decoder types
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_ANGLE_DECODER
				{
					/// <summary>
					/// TMC_NORMAL is 0, which is also the enum's default value.
					/// </summary>
					TMC_NORMAL, 
					TMC_SHIFT
				}
}
