using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Stop modes of the motorisation
		/// </summary>
		[ComVisible(true)]
		public enum eMOT_STOPMODE
				{
					/// <summary>
					/// MOT_NORMAL is 0 and MOT_SHUTDOWN is 1, by position.
					/// </summary>
					MOT_NORMAL, 
					MOT_SHUTDOWN
				}
}
