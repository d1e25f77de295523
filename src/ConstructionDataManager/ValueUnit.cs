/*
 * Shares DisplayUnit's numbers for Metre, IntFeetDecimal and USFeetDecimal; no member has the
 * value 2.
 */
namespace ConstructionDataManager
{
	public enum ValueUnit
	{
		Metre,
		IntFeetDecimal,
		USFeetDecimal = 3
	}
}
