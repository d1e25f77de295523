/*
 * An empty user control whose designer setup only creates the component container and sets
 * font-based scaling.
 */
namespace ConstructionDataManager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SelEDMKeyPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public SelEDMKeyPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes that container when disposing is true, before the base cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
