/*
 * Subsystem identifiers marked COM-visible: COM is 0, the rest count up one at a time to ICD at
 * 27, and NoONE stands apart at 999.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		/// <summary>
		/// Subsystems
		/// </summary>
		[ComVisible(true)]
		public enum eGMI_SUBSYSTEMS
				{
					COM = 0,
					ANG,
					ATA,
					AUS,
					AUT,
					BMM,
					CNF,
					CSV,
					CTL,
					DEL,
					EDM,
					DNA,
					FIL,
					LDR,
					IS_,
					IOS_DNA,
					MEM,
					MMI,
					MOT,
					SUP,
					TMC,
					BAP,
					IOS,
					SLDR,
					TXT,
					WIR,
					GSI,
					ICD, 
					NoONE = 999
				}
}
