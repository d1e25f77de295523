/*
 * GPIO ports marked COM-visible: COM0 to COM4 take 0 to 4, and the _MA entries take 5 and 6.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		[ComVisible(true)]
		public enum eTST_GPIO_PORT 
				{ 
					TST_GPIO_COM0, 
					TST_GPIO_COM1, 
					TST_GPIO_COM2, 
					TST_GPIO_COM3, 
					TST_GPIO_COM4, 
					TST_GPIO_COM1_MA, 
					TST_GPIO_COM2_MA  
				}
}
