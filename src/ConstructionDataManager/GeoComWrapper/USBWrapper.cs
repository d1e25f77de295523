/*
 * Bridges managed code to two native libraries: RapiInterface.dll, whose init, write, read and
 * close calls carry a text command-and-reply exchange, and rapi.dll, whose session calls start and
 * stop the Windows CE remote API. Apart from sendComm, each public method forwards to a single
 * native call and either passes its status code back or turns its sign into a bool. sendComm
 * writes one command and loops over read until the reply ends. No instance state links the
 * methods, so the class enforces no call order itself.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ConstructionDataManager.GeoComWrapper
{
    class USBWrapper
    {
        /// <summary>
        /// Of these entry points, invoke calls init, sendComm calls write and read, and unInit
        /// calls close.
        /// </summary>
        [DllImport("RapiInterface.dll",EntryPoint="init")]
        static extern int init();
        [DllImport("RapiInterface.dll", EntryPoint="testint")]
        static extern int testint(int tmp);
        [DllImport("RapiInterface.dll", EntryPoint = "read")]
        static extern StringBuilder read();
        [DllImport("RapiInterface.dll", EntryPoint = "write")]
        static extern int write(char[] command);
        [DllImport("RapiInterface.dll", EntryPoint = "close")]
        static extern int close();

        /// <summary>
        /// CeRapiInitEx fills the caller's RAPIINIT in place, and RapiCheck exposes it.
        /// </summary>
        [DllImport("rapi.dll")]
        public static extern int CeRapiInitEx(ref RAPIINIT p);
        [DllImport("rapi.dll")]
        static extern int CeRapiInit();
        [DllImport("rapi.dll")]
        static extern int CeRapiUninit();
        [DllImport("rapi.dll")]
        static extern int CeCloseHandle(IntPtr hObject);
        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CeCreateFile(string lpFileName, uint dwDesiredAccess,
           int dwShareMode, int lpSecurityAttributes,
           int dwCreationDisposition, int dwFlagsAndAttributes,
           int hTemplateFile);
        [DllImport("rapi.dll", CharSet = CharSet.Unicode)]
        static extern int CeReadFile(IntPtr hFile, byte[] lpBuffer, int nNumberOfbytesToRead, ref int lpNumberOfbytesRead, int lpOverlapped);
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int CeRapiInvoke(string pDllPath, string pFunctionName, int cbInput, IntPtr pInput, ref int pcbOutput, out IntPtr ppOutput, ref IntPtr ppIRAPIStream, uint dwReserved);
        
        public const int S_OK = 0;
        const int ERROR_SUCCESS = 0;
        const int OPEN_EXISTING = 3;
        const int INVALID_HANDLE_VALUE = -1;
        const int FILE_ATTRIBUTE_NORMAL = 0x80;
        const uint GENERIC_READ = 0x80000000;
        const int RAPI_BLOCK_SIZE = 1024 + 4;

        IntPtr pOut = IntPtr.Zero;
        IntPtr pIn = IntPtr.Zero;
        IntPtr pStream = IntPtr.Zero;

        public RAPIINIT ri;

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so the native call can fill
        /// them by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RAPIINIT
        {
            public int cbSize;
            public IntPtr heRapiInit;
            public int hrRapiInit;
        }

        [ComImport, InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("449FE623-24B0-454B-A889-129BB05DDBED")]
        public interface IRAPIStream : System.Runtime.InteropServices.ComTypes.IStream
        {
            // Inherits the default IUnknown interface
            // Inherits the default IStream interface
            // Additional RAPI-specific methods:
            int GetRapiStat(RAPISTREAMFLAG flag, out uint dwValue);
            int SetRapiStat(RAPISTREAMFLAG flag, uint dwValue);
        }

        public bool initRapi()
        {
            // CeRapiInit returns an HRESULT, where any negative value is a failure; S_OK, which is
            // 0, and other non-negative codes yield true.
            long check = CeRapiInit();
           
            if (check < 0)
            {
                return false;
            }
            
            else 
            {
                return true;
            }
        }
    
        public bool invoke()
        {
            // Any non-negative code from init counts as success.
            if (init() >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one command, then collects reply chunks until a chunk equal to "\n" arrives or read
        /// returns none. Lone "\r" and "\n" chunks are dropped, so the reply comes back without
        /// line endings. Returns null when write reports a negative value.
        /// </summary>
        public string sendComm(string outCom)
        {
            string returnvalue = "";
            StringBuilder chunk = new StringBuilder();
            if(write( outCom.ToCharArray() ) >= 0)
            {
                // chunk starts empty, so the first pass always reads before the end test.
                while(chunk != null)
                {
                    if(chunk.ToString() == "\n")
                        break;
                    chunk = read();
                    // For reads of "OK", "\r" and "\n", the line endings are dropped, the next
                    // pass stops on "\n", and the method returns "OK"; a null read also ends the
                    // loop and keeps what was gathered.
                    if (chunk != null && chunk.ToString() != "\r" && chunk.ToString() != "\n")
                    {
                        returnvalue += chunk.ToString();
                    }
                }
            }
            else
            {
                return null;
            }
            if (returnvalue != null)
            {
                return returnvalue;
            }
            return null;
        }

        public void unInit()
        {
            // The status code from close is discarded.
            close();
        }

        public int RapiCheck(ref RAPIINIT p)
        {
            // The struct is passed by ref, so values the native call writes into it reach the
            // caller; the call's code comes back unchanged.
            return CeRapiInitEx(ref p);
        }

        public int RapiClose()
        {
            return CeRapiUninit();
        }
    }
}
