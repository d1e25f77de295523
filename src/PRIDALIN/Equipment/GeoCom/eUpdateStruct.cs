using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// To determine direction of data flow
		/// </summary>
		[ComVisible(true)]
		public enum eUpdateStruct
		{
			/// <summary>
			/// GetStruct is 0, so a default value means get.
			/// </summary>
			GetStruct,
			SetStruct
		}
}
