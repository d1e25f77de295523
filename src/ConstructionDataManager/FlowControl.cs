/*
 * Serial handshake choices: None is 0, XOnXOff 1, Hardware 2.
 */
namespace ConstructionDataManager
{
	public enum FlowControl
	{
		None, 
		XOnXOff, 
		Hardware
	}
}
