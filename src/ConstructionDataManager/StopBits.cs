/*
 * Serial stop-bit choices: One is 0, OneAndHalf 1, Two 2.
 */
namespace ConstructionDataManager
{
	public enum Stopbits
	{
		One, 
		OneAndHalf, 
		Two
	}
}
