// Stand-in for the OpenNETCF desktop communication library, which can't be had here: only the
// RAPI members the program calls, working through the rapi.dll stand-in (stubs/rapi).
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace OpenNETCF.Desktop.Communication
{
    public class ActiveSync
    {
        private readonly RAPI rapi;
        public bool AutoConnect;
        public bool ConnectAsGuestOnly;

        internal ActiveSync(RAPI rapi)
        {
            this.rapi = rapi;
        }

        public void ConnectNow()
        {
            rapi.Connect();
        }
    }

    public class RAPI : IDisposable
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RAPIINIT
        {
            public int cbSize;
            public IntPtr heRapiInit;
            public int hrRapiInit;
        }

        [DllImport("rapi.dll")]
        private static extern int CeRapiInitEx(ref RAPIINIT p);
        [DllImport("rapi.dll")]
        private static extern int CeRapiUninit();

        private readonly ActiveSync activeSync;
        private bool connected;

        public RAPI()
        {
            activeSync = new ActiveSync(this);
        }

        public ActiveSync ActiveSync { get { return activeSync; } }

        public bool DevicePresent { get { return connected; } }

        internal void Connect()
        {
            RAPIINIT ri = new RAPIINIT();
            ri.cbSize = Marshal.SizeOf(ri);
            CeRapiInitEx(ref ri);
            ManualResetEvent done = new ManualResetEvent(false);
            done.Handle = ri.heRapiInit;
            connected = done.WaitOne(5000, false) && ri.hrRapiInit == 0;
            if (!connected)
                CeRapiUninit();
        }

        public void Disconnect()
        {
            if (connected)
                CeRapiUninit();
            connected = false;
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
