using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Mode for Shutdown
		/// </summary>
		[ComVisible(true)]
		public enum eSTOP_MODE
				{
					/// <summary>
					/// SHUT_DOWN is 0, SLEEP is 1 and BREAK is 2, in declaration order.
					/// </summary>
					SHUT_DOWN, 
					SLEEP,
					BREAK
				}
}
