using System;
using System.Runtime.InteropServices;

namespace PRIDALIN.Equipment.GeoCom2000
{
    public static class ApplicationDoEvent
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct POINTAPI
        {
            public int x;
            public int y;
        }

        private struct Message
        {
            public IntPtr hWnd;
            public uint msg;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public POINTAPI p;
        }


        private enum PeekMessageFlags { PM_NOREMOVE = 0, PM_REMOVE = 1, PM_NOYIELD = 2 }

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern bool PeekMessage(out Message msg, IntPtr hWnd, uint messageFilterMin, uint messageFilterMax, uint flags);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool TranslateMessage([In] ref Message lpMsg);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr DispatchMessage([In] ref Message lpmsg);

        /// <summary>
        /// Dispatches every message waiting in the calling thread's queue, then returns. A zero
        /// window handle and a 0..0 filter select all messages. PM_REMOVE lets the loop end once
        /// the queue is empty. Handlers may run re-entrantly inside this call.
        /// </summary>
        public static void ApiDoEvents()
        {
            Message msg = new Message();
            while (PeekMessage(out msg, new IntPtr(), 0, 0, Convert.ToUInt32(PeekMessageFlags.PM_REMOVE)))
            {
                TranslateMessage(ref msg);
                DispatchMessage(ref msg);
            }
        }
    }
}
