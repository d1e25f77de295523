/*
 * Character width choices for a serial link: Data7 is 0, Data8 is 1.
 */
namespace ConstructionDataManager
{
	public enum Databits
	{
		Data7, 
		Data8
	}
}
