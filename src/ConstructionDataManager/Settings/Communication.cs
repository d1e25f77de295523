/*
 * Holds serial-connection settings: port index, baud rate, parity, data bits, stop bits,
 * connection type and a GMIObjectLinks2000 object. BaudrateValue and DatabitsValue turn the enum
 * settings into numbers. importCOMSettings hands those numbers as text to the object's Common
 * readers and returns the results through ref parameters. Clone copies each field and assigns
 * moGMI as is rather than creating a new one.
 */
namespace ConstructionDataManager.Settings
{
	public class Communication
	{
		private int portIndex;
		private Baudrate baudrate = Baudrate.Baud19200;
		private Parity parity;
		private Databits databits = Databits.Data8;
		private Stopbits stopbits;

		public PRIDALIN.Equipment.GeoCom2000.GMIObjectLinks2000 moGMI = new PRIDALIN.Equipment.GeoCom2000.GMIObjectLinks2000();
		private Constants.CONTYPE contype;

		public Communication()
		{
		}

		public object Clone()
		{
			Communication comm = new Communication();

			comm.portIndex = this.portIndex;
			comm.baudrate = this.baudrate;
			comm.parity = this.parity;
			comm.databits = this.databits;
			comm.stopbits = this.stopbits;
			comm.contype = this.contype;
			comm.moGMI = this.moGMI;

			return comm;
		}

		public int PortIndex
		{
			get
			{
				return this.portIndex;
			}
			set
			{
				this.portIndex = value;
			}
		}

		/// <summary>
		/// Format for this ContectionPort class.
		/// COM1 returns 1, COM2 return 2, COM3 returns 3 etc.
		/// </summary>
		public int PortNumber
		{
			get
			{
				// portIndex is zero-based: index 0 gives port number 1, index 2 gives 3.
				return this.portIndex + 1;
			}
		}

		/// <summary>
		/// Reads from the passed communicationSettings, not from this instance. For example, baud
		/// rate 19200 is passed as "19200", and port index 2 is passed as "3".
		/// </summary>
		public void importCOMSettings( ref PRIDALIN.Equipment.GeoCom.COM_PORT port, ref PRIDALIN.Equipment.GeoCom.COM_BAUD_RATE speed,  Communication communicationSettings )
		{
			speed = communicationSettings.moGMI.Common.ReadBaudRate( communicationSettings.BaudrateValue.ToString() );
			port = communicationSettings.moGMI.Common.ReadComPort(communicationSettings.PortNumber.ToString());
		}

		public Baudrate Baudrate
		{
			get
			{
				return this.baudrate;
			}
			set
			{
				this.baudrate = value;
			}
		}

		public uint BaudrateValue
		{
			get
			{
				switch ( this.baudrate )
				{
					case Baudrate.Baud2400:
						return 2400;
					case Baudrate.Baud4800:
						return 4800;
					case Baudrate.Baud9600:
						return 9600;
					case Baudrate.Baud19200:
						return 19200;
					case Baudrate.Baud38400:
						return 38400;
					case Baudrate.Baud57600:
						return 57600;
					case Baudrate.Baud115200:
						return 115200;

					// An unlisted enum value falls back to 19200, which is also the field's
					// initial setting.
					default:
						return 19200;
				}
			}
		}

		public Parity Parity
		{
			get
			{
				return this.parity;
			}
			set
			{
				this.parity = value;
			}
		}

		public Databits Databits
		{
			get
			{
				return this.databits;
			}
			set
			{
				this.databits = value;
			}
		}

		public byte DatabitsValue
		{
			get
			{
				switch ( this.databits )
				{
					case Databits.Data7:
						return 7;
					case Databits.Data8:
						return 8;
					// Only Data7 gives 7; any other value, including unlisted ones, gives 8.
					default:
						return 8;
				}
			}
		}

		public Stopbits Stopbits
		{
			get
			{
				return this.stopbits;
			}
			set
			{
				this.stopbits = value;
			}
		}

		public Constants.CONTYPE Contype
		{
			get
			{
				return this.contype;
			}
			set
			{
				this.contype = value;
			}
		}
	}
}
