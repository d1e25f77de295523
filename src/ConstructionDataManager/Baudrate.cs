/*
 * Serial speed choices; the members' values are their positions 0 to 6, not baud numbers.
 */
namespace ConstructionDataManager
{
	public enum Baudrate
	{
		Baud2400, 
		Baud4800, 
		Baud9600, 
		Baud19200, 
		Baud38400, 
		Baud57600, 
		Baud115200
	}
}
