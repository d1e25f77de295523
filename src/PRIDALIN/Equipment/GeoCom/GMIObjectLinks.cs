namespace PRIDALIN.Equipment.GeoCom
{
	/// <summary>
	/// Keeps references to the properties in the derived class
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class GMIObjectLinks
	{
		/// <summary>
		/// These are public fields, so any caller can replace a link, not only derived classes.
		/// </summary>
		public GMICommon Common;
		public GMIAngle Angle;
		public GMIAtr Atr;
		public GMIEdm Edm;
		public GMIDna Dna;
		public GMIPeriph Periph;
		public GMIMotor Motor;
		public GMITheo Theo;
		public GMIGps Gps;
	}
}
