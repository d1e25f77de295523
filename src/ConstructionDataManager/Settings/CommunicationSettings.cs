/*
 * Reads and writes the serial-link settings as a text file of "key = value;" lines, kept in a
 * folder under the user's local application data. GetSettings starts from a new Communication and
 * fills in only the keys and values it recognises. SaveSettings writes each setting back in the
 * same line format, so a saved file reads back through GetSetting. Both methods build the same
 * path and create the folder if it is missing.
 */
using System;
using System.IO;


namespace ConstructionDataManager.Settings
{
    class CommunicationSettings
    {
        #region Read

        /// <summary>
        /// Returns the new Communication untouched when no settings file exists yet, so the first
        /// run gets whatever values that object starts with.
        /// </summary>
        public static Communication GetSettings()
        {
            Communication retVal = new Communication();

            // The folder is created even when only reading, so the later File.Exists check and any
            // later save find a valid directory.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Alrinor Construction Data Manager\";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            path += Constants.CommSetFileName;
            if (!File.Exists(path))
                return retVal;

            string[] lines = File.ReadAllLines(path);

            // Each line is tested against every key by substring search, so keys may come in any
            // order. If a key appears twice, the later line wins. A value that matches none of the
            // listed strings leaves that field as it was.
            foreach (string line in lines)
            {
                if (line.IndexOf("portIndex") >= 0)
                    retVal.PortIndex = Convert.ToInt32( GetSetting(line));

                if (line.IndexOf("baudrate") >= 0)
                {
                    string baudrate = GetSetting(line);
                    // Matching is exact and case-sensitive, so "9600 " or "9600" with other
                    // trailing text is ignored.
                    if (baudrate.Equals("2400"))        retVal.Baudrate = Baudrate.Baud2400;
                    if (baudrate.Equals("4800"))        retVal.Baudrate = Baudrate.Baud4800;
                    if (baudrate.Equals("9600"))        retVal.Baudrate = Baudrate.Baud9600;
                    if (baudrate.Equals("19200"))       retVal.Baudrate = Baudrate.Baud19200;
                    if (baudrate.Equals("38400"))       retVal.Baudrate = Baudrate.Baud38400;
                    if (baudrate.Equals("57600"))       retVal.Baudrate = Baudrate.Baud57600;
                    if (baudrate.Equals("115200"))      retVal.Baudrate = Baudrate.Baud115200;
                }
                
                if (line.IndexOf("parity") >= 0)
                {
                    string parity = GetSetting(line);
                    if(parity.Equals("even"))       retVal.Parity = Parity.Even;
                    if(parity.Equals("mark"))       retVal.Parity = Parity.Mark;
                    if(parity.Equals("none"))       retVal.Parity = Parity.None;
                    if(parity.Equals("odd"))        retVal.Parity = Parity.Odd;
                    if(parity.Equals("space"))      retVal.Parity = Parity.Space;
                }

                if (line.IndexOf("databits") >= 0)
                {
                    string databits = GetSetting(line);
                    if(databits.Equals("7"))        retVal.Databits = Databits.Data7;
                    if(databits.Equals("8"))        retVal.Databits = Databits.Data8;
                }

                if (line.IndexOf("stopbits") >= 0)
                {
                    string stopbits = GetSetting(line);
                    if(stopbits.Equals("1"))        retVal.Stopbits = Stopbits.One;
                    if(stopbits.Equals("1.5"))      retVal.Stopbits = Stopbits.OneAndHalf;
                    if(stopbits.Equals("2"))        retVal.Stopbits = Stopbits.Two;
                }

                if (line.IndexOf("contype") >= 0)
                {
                    string contype = GetSetting(line);
                    if (contype.Equals("serial")) retVal.Contype = Constants.CONTYPE.SERIAL;
                    if (contype.Equals("usb")) retVal.Contype = Constants.CONTYPE.USB;
                    if (contype.Equals("bluetooth")) retVal.Contype = Constants.CONTYPE.BLUETOOTH;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Skips two characters past the last "=" (the "=" and one space), then cuts at the last
        /// ";". For "baudrate = 9600;" the steps give "9600;" and then "9600".
        /// </summary>
        private static string GetSetting(string setting)
        {
            string retVal = setting.Substring(setting.LastIndexOf("=") + 2);
            // If the line has no ";", endIndex is -1 and Substring throws
            // ArgumentOutOfRangeException.
            int endIndex = retVal.LastIndexOf(";");
            retVal = retVal.Substring(0, endIndex);
            retVal.Replace(" ", "");

            return retVal;
        }

        #endregion

        #region Save

        /// <summary>
        /// Each setting goes into a fixed slot of the array, in the same "key = value;" form that
        /// GetSetting parses back.
        /// </summary>
        public static void SaveSettings(Communication comSettings)
        {
            string[] settings = new string[8];
            settings[0] = "portIndex = " + comSettings.PortIndex.ToString() + ";";
            
            // An enum value with no matching case leaves its slot unassigned.
            switch (comSettings.Baudrate)
            {
                case Baudrate.Baud2400: settings[1] = "baudrate = 2400;"; break;
                case Baudrate.Baud4800: settings[1] = "baudrate = 4800;"; break;
                case Baudrate.Baud9600: settings[1] = "baudrate = 9600;"; break;
                case Baudrate.Baud19200: settings[1] = "baudrate = 19200;"; break;
                case Baudrate.Baud38400: settings[1] = "baudrate = 38400;"; break;
                case Baudrate.Baud57600: settings[1] = "baudrate = 57600;"; break;
                case Baudrate.Baud115200: settings[1] = "baudrate = 115200;"; break;
            }

            switch (comSettings.Parity)
            {
                case Parity.Even: settings[2] = "parity = even;";break;
                case Parity.Mark: settings[2] = "parity = mark;"; break;
                case Parity.None: settings[2] = "parity = none;"; break;
                case Parity.Odd: settings[2] = "parity = odd;"; break;
                case Parity.Space: settings[2] = "parity = space;"; break;
            }

            // Any value other than Data7 is written as 8 data bits.
            if (comSettings.Databits == Databits.Data7)  settings[3] = "databits = 7;";
            else settings[3] = "databits = 8;";

            // Any value other than One or OneAndHalf is written as 2 stop bits.
            if (comSettings.Stopbits == Stopbits.One) settings[4] = "stopbits = 1;";
            else if (comSettings.Stopbits == Stopbits.OneAndHalf) settings[4] = "stopbits = 1.5;";
            else settings[4] = "stopbits = 2;";

            switch (comSettings.Contype)
            {
                case Constants.CONTYPE.SERIAL: settings[7] = "contype = serial;"; break;
                case Constants.CONTYPE.USB: settings[7] = "contype = usb;"; break;
                case Constants.CONTYPE.BLUETOOTH: settings[7] = "contype = bluetooth;"; break;
            }

            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Alrinor Construction Data Manager\";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            path += Constants.CommSetFileName;

            // WriteAllLines replaces an existing settings file completely rather than merging with
            // it.
            File.WriteAllLines(path, settings);
        }

        #endregion
    }
}
