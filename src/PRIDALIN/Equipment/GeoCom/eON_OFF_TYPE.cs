using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// On and Off commands
		/// </summary>
		[ComVisible(true)]
		public enum eON_OFF_TYPE
				{
					/// <summary>
					/// OFF is 0, ON_ is 1 and REBOOT is 2, by position.
					/// </summary>
					OFF, 
					ON_, 
					REBOOT
				}
}
