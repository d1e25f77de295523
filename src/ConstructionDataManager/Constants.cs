using ConstructionDataManager.FileUpload;
using System.Windows.Forms;
using OpenNETCF.Desktop.Communication;

namespace ConstructionDataManager
{
	#region Constants
	public class Constants
	{
		#region enumeration
		/// <summary>
		/// The values are explicit, so casts between this enum and int always give 0, 1 and 2.
		/// </summary>
		public enum CONTYPE { SERIAL = 0, USB = 1, BLUETOOTH = 2 };
		#endregion enumeration

		#region Properties
		internal const string INIT_POINT_ID = "0001";
		// Holds the default PointID content of a newly created GSI16 file

		internal static readonly string[] baudrates = { "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
		// Holds the available baudrates

		internal const int GLOB_MAXDOUBLE_LEN = 14;
		// Max length of parameters as returned by the GeoCOM functions

		internal const int minComPortNumber = 1;
		// Lowest possible Port number to be assigned to device

		internal const int maxComPortNumber = 255;
		// Highest possible Port number to be assigned to device

		internal const string aboutHomepage = @"http://www.alrinor-valleren.example/builder";

		/// <summary>
		/// The key path has no hive, so it only works combined with a registry root.
		/// </summary>
		internal const string registrationKey = @"Software\Alrinor Valleren\ConstructionDataManager";

		//devices
		internal const uint devTypeInternal = 0x00; //internal device
		internal const uint devTypePCCard = 0x01; // PC CARD (PCMCIA) device
		internal const uint devTypeSystemMem = 0x02; // intern memory of flash device
		internal const uint devTypeAppMem = 0x03; // special

		//file types
		internal const uint fileTypeFw = 0x76; //firmware file
		internal const uint fileTypeLanguage = 0x79; //language file
		internal const uint fileTypeTermFw = 0x7A; //TPS 1000 firmware file
		internal const uint fileTypeKey = 0x78; //file type internal license keys

		//wildcard search end file check
		internal const string fwFileFormat = @"*.fw"; //content
		internal const string fwFileSearchString = "BUILDER";

		internal const string keyFileFormat = @"*.key"; //content
		internal const string langFileSearchString = "BUILDER_LANG"; //language searchstring
		internal const string edmFileSearchString = "BUILDER_EDM"; //EDM searchstring
		internal const string instNameSearchString = "BUILDER"; //install shield searchstring

		internal const string fwLogName = "Firmware";
		/// <summary>
		/// FileHeaderCheck compares this with the header log name to decide whether language
		/// identifiers are read. The match is exact and case-sensitive.
		/// </summary>
		internal const string langName = "Language";
		internal const string edmName = "DR DRL FW";

		//Transfer rates
		internal const int Builder200MaxBaud = 38400;
		/// <summary>
		/// Every cap here is one of the entries in the baudrates list above.
		/// </summary>
		internal const int Builder300MaxBaud = 57600;
		internal const int Builder400MaxBaud = 115200;
		internal const int Builder500MaxBaud = 115200;
		internal const int BuilderOLDMaxBaud = 19200;
		
		//Content type for device upload
		internal const uint ContentType = 0x179;

		//communication
		internal const string initParity = "None";
		internal const string initDatabits = "8 Databits";
		internal const string initStopBits = "1   Stopbit";

		/// <summary>
		/// These arrays are static but not readonly, so both the references and their contents can
		/// be changed at runtime.
		/// </summary>
		internal static string[] Builder22xEnabledLanguage = { "French", "English" }; // new: French, English
		internal static string[] ReducedLanguageSetDevices = { "Builder 226", "Builder 229" };

		//splitter firmware
		internal const char fileVerSplitter = '/';

		/// <summary>
		/// This is mutable and empty at startup, so anything that reads it before it is assigned
		/// gets an empty path.
		/// </summary>
		internal static string tempUserPathFull = "";
		/// <summary>
		/// The trailing backslash lets it be appended directly to a base path.
		/// </summary>
		internal const string tempUserFolder = "Alrinor Construction Data Manager\\";

		#region Files

		internal const string CommSetFileName = "commsettings.cfg";
		internal const string WizardSetFileName = "wizardSettings.cfg";

		#endregion Files

		#endregion Properties
	}
	#endregion Constants
}
