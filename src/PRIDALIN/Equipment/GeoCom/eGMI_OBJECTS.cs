using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Objects of the configuration manager
		/// </summary>
		[ComVisible(true)]
		public enum eGMI_OBJECTS 
				{
					COMMON = 0,
					ATR,
					EDM,
					Angle,
					DNA,
					PERIPH, 
					/// <summary>
					/// Set to 7, so 6 is unused. THEO is 8 and GPS is 9.
					/// </summary>
					MOTOR = 7, 
					THEO, 
					GPS, 
					NoONE = 999
				}
}
