using PRIDALIN.Equipment.GeoCom;
using ConstructionDataManager.JobPick;

namespace ConstructionDataManager
{
	/// <summary>
	/// Fieldreport type
	/// </summary>
	public enum FieldreportType
	{
		/// <summary>
		/// Long fieldreport
		/// </summary>
		FR_LONG = 1,
		/// <summary>
		/// short report
		/// </summary>
		FR_SHORT = 2, 
		/// <summary>
		/// dxf file
		/// </summary>    
		FR_DXF = 3
	}
}
