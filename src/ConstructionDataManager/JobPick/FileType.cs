using PRIDALIN.Equipment.GeoCom;

namespace ConstructionDataManager.JobPick
{
	/// <summary>
	/// Summary description for FileType.
	/// </summary>
	public enum FileType
	{
		/// <summary>
		/// Firmware is 0 and Key is 3, by declaration order.
		/// </summary>
		Firmware,
		GSI,
		Language,
		Key
	}
}
