using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace ConstructionDataManager
{
    /// <summary>
    /// List view that raises a cancelable event on a left button double click.
    /// </summary>
    public class ListViewEx : System.Windows.Forms.ListView
    {
        /// <summary>
        /// Raised before the list view handles a left double click. A handler that sets Cancel
        /// keeps the message from reaching base.WndProc, so the list's own double-click handling is
        /// skipped. The sender is always null.
        /// </summary>
        public event System.EventHandler LButtonDoubleClick;

        private const int WM_LBUTTONDBLCLK=0x0203;
        protected override void WndProc(ref Message m)
        {
            
            if(m.Msg==WM_LBUTTONDBLCLK)      // Test for the message
            {
                if(LButtonDoubleClick!=null)
                {
                    CancelEventArgs args=new CancelEventArgs();
                    LButtonDoubleClick(null,args);
                    if (args.Cancel)return;
                }
            }
            base.WndProc (ref m);
        }
    }
}
