/*
 * Length units for display, numbered 0 to 6 in declared order.
 */
namespace ConstructionDataManager
{
	/// <summary>
	/// Display unit
	/// </summary>
	public enum DisplayUnit
	{
		Metre, 
		IntFeetDecimal, 
		USFeetInch16, 
		USFeetDecimal,
		Millimetre, 
		USInch16, 
		USInchDecimal
	}
}
