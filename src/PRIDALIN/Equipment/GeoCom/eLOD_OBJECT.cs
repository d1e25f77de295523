using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// objects for loading new objects
		/// </summary>
		[ComVisible(true)]
		public enum eLOD_OBJECT 
		{
			/// <summary>
			/// SENSOR_FW is 0 and KEYFILE is 4. Codes follow declaration order.
			/// </summary>
			LOD_OBJECT_SENSOR_FW,
			LOD_OBJECT_TERMINAL_FW,
			LOD_OBJECT_APPLICATION,
			LOD_OBJECT_LANGUAGE,
			LOD_OBJECT_KEYFILE
		}
}
