/*
 * Test cycle commands marked COM-visible, from TST_CYCLE_START at 0 to TST_CYCLE_LOG_DELETE at 4.
 */
using System.Runtime.InteropServices; 
namespace PRIDALIN.Equipment.GeoCom
	{
		[ComVisible(true)]
		public enum eTST_CYCLE_MODE
				{
					TST_CYCLE_START, 
					TST_CYCLE_STOP, 
					TST_CYCLE_STATUS, 
					TST_CYCLE_STATUS_DELETE, 
					TST_CYCLE_LOG_DELETE 
				}
}
