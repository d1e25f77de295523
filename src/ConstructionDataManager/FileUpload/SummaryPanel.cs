using System;
using System.IO;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.FileUpload
{
    /// <summary>
    /// Wizard page that lists what will be installed before the upload starts.
    /// </summary>
    public class SummaryPanel : System.Windows.Forms.UserControl
    {
        private FileUploadWizard m_Parent;
        private TextBox textBox_Summary = new TextBox();

        public SummaryPanel(FileUploadWizard parent)
        {
            m_Parent = parent;
            textBox_Summary.Multiline = true;
            textBox_Summary.ReadOnly = true;
            textBox_Summary.ScrollBars = ScrollBars.Vertical;
            textBox_Summary.Location = new System.Drawing.Point(38, 12);
            textBox_Summary.Size = new System.Drawing.Size(300, 280);
            this.Controls.Add(textBox_Summary);

            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(38, 316);
            label.Text = Language.GetText("INST_CLK_NEXT", "Click Next to continue with the Software Installation Wizard.");
            this.Controls.Add(label);
        }

        public void updateData()
        {
            WizardSettings settings = m_Parent.settings;
            string text = settings.deviceNames[settings.deviceType] + Environment.NewLine;
            if (settings.fwFiles)
                text += Environment.NewLine + "Firmware:" + Environment.NewLine + "  " + Path.GetFileName(settings.fwFile) + Environment.NewLine;
            if (settings.fwFiles || settings.langFiles)
            {
                text += Environment.NewLine + "Languages:" + Environment.NewLine;
                foreach (string language in settings.langFilesList)
                    if (!String.IsNullOrEmpty(language))
                        text += "  " + Path.GetFileName(language) + Environment.NewLine;
            }
            if (settings.edmFiles)
            {
                text += Environment.NewLine + "EDM Firmware:" + Environment.NewLine;
                foreach (string file in settings.edmFilesList)
                    text += "  " + Path.GetFileName(file) + Environment.NewLine;
            }
            if (settings.keyFiles)
            {
                text += Environment.NewLine + "License Keys:" + Environment.NewLine;
                foreach (string file in settings.keyFilesList)
                    text += "  " + Path.GetFileName(file) + Environment.NewLine;
            }
            textBox_Summary.Text = text;
        }
    }
}
