/*
 * Serial parity choices, numbered from None at 0 to Space at 4.
 */
namespace ConstructionDataManager
{
	public enum Parity
	{
		None, 
		Odd, 
		Even, 
		Mark, 
		Space
	}
}
