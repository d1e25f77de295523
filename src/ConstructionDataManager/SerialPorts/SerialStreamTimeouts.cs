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
        /// Argument order is read interval, read multiplier, read constant, then write multiplier,
        /// write constant.
        /// </summary>
        public SerialStreamTimeouts(int r1, int r2, int r3, int w1, int w2)
        {
            ReadIntervalTimeout = r1;
            ReadTotalTimeoutMultiplier = r2;
            ReadTotalTimeoutConstant = r3;
            WriteTotalTimeoutMultiplier = w1;
            WriteTotalTimeoutConstant = w2;
        }

        /// <summary>
        /// One field per line, each line ending in "\r\n", including the last.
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
