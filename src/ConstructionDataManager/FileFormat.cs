using PRIDALIN.Equipment.GeoCom;

namespace ConstructionDataManager
{
	/// <summary>
	/// File format types
	/// </summary>
	public enum FileFormat
	{
		/// <summary>
		/// text
		/// </summary>
		Text = 1,
		/// <summary>
		/// csv
		/// </summary>
		CSV = 2,
		/// <summary>
		/// gsi
		/// </summary>
		GSI = 3,
		/// <summary>
		/// dxf
		/// </summary>
		DXF = 4
	}
}
