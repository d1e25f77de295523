using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Offset modes for tacheometry
		/// </summary>
		[ComVisible(true)]
		public enum eTMC_OFFSET_MODE
				{
					/// <summary>
					/// DISABLE is 0, PROG_ENABLE is 1 and CONT_ENABLE is 2, by position.
					/// </summary>
					TMC_OFFSET_DISABLE, 
					TMC_OFFSET_PROG_ENABLE, 
					TMC_OFFSET_CONT_ENABLE
				}
}
