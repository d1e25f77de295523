/*
 * Device identifiers marked COM-visible: the COM entries take 0 to 4, and the PWR entries take 5
 * to 8.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		[ComVisible(true)]
		public enum eTST_IDDEV 
		{ 
			TST_IDDEV_COM0, 
			TST_IDDEV_COM1, 
			TST_IDDEV_COM2, 
			TST_IDDEV_COM3, 
			TST_IDDEV_COM4, 
			TST_IDDEV_PWR_Int1, 
			TST_IDDEV_PWR_Int2, 
			TST_IDDEV_PWR_Ext1, 
			TST_IDDEV_PWR_Ext2 
		}
}
