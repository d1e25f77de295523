namespace ConstructionDataManager
{
	/// <summary>
	/// Coord order
	/// </summary>
	public enum CoordOrder
	{
		/// <summary>
		/// EastNorth is 0, NorthEast is 1 and LineOffset is 2, by position.
		/// </summary>
		EastNorth, 
		NorthEast,
		LineOffset
	}
}
