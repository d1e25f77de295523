/*
 * A value type bundling five integer timeout settings, two for reads and three for writes, filled
 * in one constructor call and printable for inspection.
 */
using System.Windows.Forms;

namespace ConstructionDataManager.SerialPorts
{
    public struct SerialStreamTimeouts
    {
        public int ReadIntervalTimeout;
        public int ReadTotalTimeoutMultiplier;
        public int ReadTotalTimeoutConstant;
        public int WriteTotalTimeoutMultiplier;
        public int WriteTotalTimeoutConstant;

        /// <summary>
        /// Arguments are taken in the same order as the fields are declared.
        /// </summary>
        public SerialStreamTimeouts(int readInterval, int readMultiplier, int readConstant, int writeMultiplier, int writeConstant)
        {
            ReadIntervalTimeout = readInterval;
            ReadTotalTimeoutMultiplier = readMultiplier;
            ReadTotalTimeoutConstant = readConstant;
            WriteTotalTimeoutMultiplier = writeMultiplier;
            WriteTotalTimeoutConstant = writeConstant;
        }

        /// <summary>
        /// Produces one "Name: value" line for each field, each ending in CRLF including the last;
        /// a ReadIntervalTimeout of 50 gives "ReadIntervalTimeout: 50\r\n".
        /// </summary>
        public override string ToString()
        {
            return "ReadIntervalTimeout: " + ReadIntervalTimeout + "\r\n" +
                    "ReadTotalTimeoutMultiplier: " + ReadTotalTimeoutMultiplier + "\r\n" +
                    "ReadTotalTimeoutConstant: " + ReadTotalTimeoutConstant + "\r\n" +
                    "WriteTotalTimeoutMultiplier: " + WriteTotalTimeoutMultiplier + "\r\n" +
                    "WriteTotalTimeoutConstant: " + WriteTotalTimeoutConstant + "\r\n";
        }
    }
}
