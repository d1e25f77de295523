using System;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.FileUpload
{
    /// <summary>
    /// Wizard page that ticks which file types to install. Each box sets its flag in the wizard's
    /// settings; the later pages follow those flags.
    /// </summary>
    public class SelFileTypesPanel : System.Windows.Forms.UserControl
    {
        private FileUploadWizard m_Parent;
        private CheckBox checkBox_Firmware = new CheckBox();
        private CheckBox checkBox_Language = new CheckBox();
        private CheckBox checkBox_Edm = new CheckBox();
        private CheckBox checkBox_Key = new CheckBox();

        public SelFileTypesPanel(FileUploadWizard parent)
        {
            m_Parent = parent;
            AddBox(checkBox_Firmware, "System Firmware", 40);
            AddBox(checkBox_Language, "Languages", 72);
            AddBox(checkBox_Edm, "EDM Firmware", 104);
            AddBox(checkBox_Key, "License Keys", 136);

            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(38, 12);
            label.Text = Language.GetText("FU_TITLE_F_TYPE", "Select filetypes to install - Installation Wizard");
            this.Controls.Add(label);
        }

        private void AddBox(CheckBox checkBox, string text, int y)
        {
            checkBox.AutoSize = true;
            checkBox.Location = new System.Drawing.Point(50, y);
            checkBox.Text = text;
            checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
            this.Controls.Add(checkBox);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            m_Parent.settings.fwFiles = checkBox_Firmware.Checked;
            m_Parent.settings.langFiles = checkBox_Language.Checked;
            m_Parent.settings.edmFiles = checkBox_Edm.Checked;
            m_Parent.settings.keyFiles = checkBox_Key.Checked;
            updateNextButtonStatus();
        }

        /// <summary>
        /// Next is enabled once one type is ticked.
        /// </summary>
        public void updateNextButtonStatus()
        {
            WizardSettings settings = m_Parent.settings;
            m_Parent.enableNextButton(settings.fwFiles || settings.langFiles || settings.edmFiles || settings.keyFiles);
        }
    }
}
