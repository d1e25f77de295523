using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConstructionDataManager.Helper;

namespace ConstructionDataManager.FileUpload
{
    /// <summary>
    /// Wizard page for the serial link. It edits the Communication it is handed (the wizard's
    /// copy, which the wizard saves): port, baud rate up to the chosen model's limit, parity, data
    /// bits and stop bits.
    /// </summary>
    public class SerialSettingsPanel : System.Windows.Forms.UserControl
    {
        private FileUploadWizard m_Parent;
        private ConstructionDataManager.Settings.Communication m_Settings;
        private ComboBox comboBox_Port = new ComboBox();
        private ComboBox comboBox_Baudrate = new ComboBox();
        private ComboBox comboBox_Parity = new ComboBox();
        private ComboBox comboBox_Databits = new ComboBox();
        private ComboBox comboBox_Stopbits = new ComboBox();
        private Label label_Next = new Label();
        private Label label_Cancel = new Label();

        public SerialSettingsPanel(FileUploadWizard parent, ConstructionDataManager.Settings.Communication communicationSettings)
        {
            m_Parent = parent;
            m_Settings = communicationSettings;

            for (int port = Constants.minComPortNumber; port <= Constants.maxComPortNumber; port++)
                comboBox_Port.Items.Add("COM" + port);
            comboBox_Parity.Items.AddRange(new object[] { Constants.initParity, "Odd", "Even", "Mark", "Space" });
            comboBox_Databits.Items.AddRange(new object[] { "7 Databits", Constants.initDatabits });
            comboBox_Stopbits.Items.AddRange(new object[] { Constants.initStopBits, "1.5 Stopbits", "2   Stopbits" });

            AddRow("Port:", comboBox_Port, 34);
            AddRow("Baudrate:", comboBox_Baudrate, 66);
            AddRow("Parity:", comboBox_Parity, 98);
            AddRow("Databits:", comboBox_Databits, 130);
            AddRow("Stopbits:", comboBox_Stopbits, 162);

            label_Cancel.AutoSize = true;
            label_Cancel.Location = new System.Drawing.Point(38, 298);
            label_Cancel.Text = Language.GetText("INST_CLK_CANCEL", "Click Cancel to quit the Software Installation.");
            label_Next.AutoSize = true;
            label_Next.Location = new System.Drawing.Point(38, 316);
            label_Next.Text = Language.GetText("INST_CLK_NEXT", "Click Next to continue with the Software Installation Wizard.");
            this.Controls.Add(label_Cancel);
            this.Controls.Add(label_Next);

            comboBox_Port.SelectedIndex = Math.Min(m_Settings.PortIndex, comboBox_Port.Items.Count - 1);
            comboBox_Parity.SelectedIndex = (int)m_Settings.Parity;
            comboBox_Databits.SelectedIndex = (int)m_Settings.Databits;
            comboBox_Stopbits.SelectedIndex = (int)m_Settings.Stopbits;

            comboBox_Port.SelectedIndexChanged += delegate { m_Settings.PortIndex = comboBox_Port.SelectedIndex; EnableNext(); };
            comboBox_Baudrate.SelectedIndexChanged += delegate
            {
                if (comboBox_Baudrate.SelectedIndex >= 0)
                    m_Settings.Baudrate = (Baudrate)Array.IndexOf(Constants.baudrates, comboBox_Baudrate.SelectedItem.ToString());
                EnableNext();
            };
            comboBox_Parity.SelectedIndexChanged += delegate { m_Settings.Parity = (Parity)comboBox_Parity.SelectedIndex; };
            comboBox_Databits.SelectedIndexChanged += delegate { m_Settings.Databits = (Databits)comboBox_Databits.SelectedIndex; };
            comboBox_Stopbits.SelectedIndexChanged += delegate { m_Settings.Stopbits = (Stopbits)comboBox_Stopbits.SelectedIndex; };
        }

        private void AddRow(string text, ComboBox comboBox, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(38, y + 3);
            label.Text = text;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Location = new System.Drawing.Point(130, y);
            comboBox.Size = new System.Drawing.Size(150, 21);
            this.Controls.Add(label);
            this.Controls.Add(comboBox);
        }

        /// <summary>
        /// Offers the baud rates up to the chosen model's limit, keeps the current rate where it is
        /// offered, and enables Next once a port and a rate are chosen.
        /// </summary>
        public void updateNextButtonStatus()
        {
            int maxBaudrate = m_Parent.settings.maxBaudrates[m_Parent.settings.deviceType];
            string current = Constants.baudrates[(int)m_Settings.Baudrate];
            comboBox_Baudrate.Items.Clear();
            foreach (KeyValuePair<string, int> baudrate in m_Parent.settings.baudrates)
            {
                if (baudrate.Value <= maxBaudrate)
                    comboBox_Baudrate.Items.Add(baudrate.Key);
            }
            comboBox_Baudrate.SelectedItem = current;
            EnableNext();
        }

        private void EnableNext()
        {
            m_Parent.enableNextButton(comboBox_Port.SelectedIndex >= 0 && comboBox_Baudrate.SelectedIndex >= 0);
        }

        /// <summary>
        /// The hint about the next installation step shows only in the upload wizard.
        /// </summary>
        public void UploadLabelEnable(bool upload)
        {
            label_Next.Visible = upload;
            label_Cancel.Visible = upload;
        }
    }
}
