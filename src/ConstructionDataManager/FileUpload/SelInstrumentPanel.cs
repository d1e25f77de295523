/*
 * A wizard panel where the user picks an instrument model from a combo box and then a connection
 * type by clicking a button. The constructor fills the combo with model names taken from the
 * parent wizard's shared settings. The oldest model is offered only for download and the 200 model
 * only for upload; both lists end with 300, 400 and 500. Choosing a model writes deviceType into
 * those settings, saves it through the parent, refreshes the parent's picture, and then
 * updateControls shows only the connection buttons that suit that model and direction. A
 * connection button stores conType in the same settings and moves the wizard on through the
 * parent's Next handler.
 */
using System;
using System.Windows.Forms;

using OpenNETCF.Desktop.Communication;
using ConstructionDataManager.Helper;
using ConstructionDataManager.Properties;

namespace ConstructionDataManager.FileUpload
{
    /// <summary>
    /// panel in the Upload/Download Wizard for selecting the instruments type and connection type
    /// </summary>
    public class SelInstrumentPanel : UserControl
    {
        private const bool BluetoothGlobalEnabled = false;

        FileUploadWizard m_Parent;

        /// <summary>
        /// Fixed at construction; it decides both which models the combo lists and which connection
        /// buttons updateControls shows.
        /// </summary>
        bool m_Upload; // true if we are uploading

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox comboBox_Instrument;
        private Label label2;
        private Button button_SerialCable;
        private Button button_USBCable;
        private Button button_Bluetooth;

        public SelInstrumentPanel( FileUploadWizard parent, bool upload )
        {
            this.m_Parent = parent;
            this.m_Upload = upload;

            InitializeComponent();

            // Serial stays as the connection type until one of the connection buttons overwrites
            // it.
            parent.settings.conType = CONTYPE.SERIAL;
            // The old model is listed only when downloading (m_Upload false), and the 200 model
            // only when uploading.
            if (!m_Upload)
                comboBox_Instrument.Items.Add( parent.settings.deviceNames[DEV_TYPE.BUILDER_OLD] );
            if (m_Upload)
                comboBox_Instrument.Items.Add(parent.settings.deviceNames[DEV_TYPE.BUILDER_200]);
            
            // The combo items are the name strings themselves, so
            // comboBox_Instrument_SelectedIndexChanged can find the model by calling Equals
            // against these same dictionary values.
            comboBox_Instrument.Items.Add(parent.settings.deviceNames[DEV_TYPE.BUILDER_300]);
            comboBox_Instrument.Items.Add(parent.settings.deviceNames[DEV_TYPE.BUILDER_400]);
            comboBox_Instrument.Items.Add(parent.settings.deviceNames[DEV_TYPE.BUILDER_500]);

            ChangeLanguage();
        }

        /// <summary>
        /// event for serial cable button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SerialCable_Click(object sender, EventArgs e)
        {
            m_Parent.settings.conType = CONTYPE.SERIAL;
            // Choosing a connection both records it and advances the wizard at once; no EventArgs
            // is passed on.
            m_Parent.button_Next_Click(this, null);
        }

        /// <summary>
        /// event for usb cable button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_USBCable_Click(object sender, EventArgs e)
        {
            m_Parent.settings.conType = CONTYPE.USB;
            m_Parent.button_Next_Click(this, null);
        }

        /// <summary>
        /// event for bluetooth button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Bluetooth_Click(object sender, EventArgs e)
        {
            m_Parent.settings.conType = CONTYPE.BLUETOOTH;
            m_Parent.button_Next_Click(this, null);
        }

        /// <summary>
        /// update the screen
        /// </summary>
        private void comboBox_Instrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the selected name with each known model name in turn, and any name that
            // matches none of the first four is treated as the 500 model. For example, picking the
            // 300 name sets BUILDER_300 and saves "300" under the "device" key.
            if( comboBox_Instrument.SelectedItem.Equals(  m_Parent.settings.deviceNames[DEV_TYPE.BUILDER_OLD] ) )
            {
                m_Parent.settings.deviceType = DEV_TYPE.BUILDER_OLD;
                m_Parent.UpdateSetting("device", "OLD");
            }
            else if( comboBox_Instrument.SelectedItem.Equals(  m_Parent.settings.deviceNames[DEV_TYPE.BUILDER_200] ) )
            {
                m_Parent.settings.deviceType = DEV_TYPE.BUILDER_200;
                m_Parent.UpdateSetting("device", "200");
            }
            else if( comboBox_Instrument.SelectedItem.Equals( m_Parent.settings.deviceNames[DEV_TYPE.BUILDER_300] ) )
            {
                m_Parent.settings.deviceType = DEV_TYPE.BUILDER_300;
                m_Parent.UpdateSetting("device", "300");
            }
            else if( comboBox_Instrument.SelectedItem.Equals( m_Parent.settings.deviceNames[DEV_TYPE.BUILDER_400] ) )
            {
                m_Parent.settings.deviceType = DEV_TYPE.BUILDER_400;
                m_Parent.UpdateSetting("device", "400");
            }
            else
            {
                m_Parent.settings.deviceType = DEV_TYPE.BUILDER_500;
                m_Parent.UpdateSetting("device", "500");
            }

            // Runs after deviceType has been written, so the picture and the buttons both read the
            // newly chosen model.
            m_Parent.changeBuilderPicture();
            updateControls();
        }

        /// <summary>
        /// update the buttons in a panel
        /// </summary>
        public void updateControls()
        {
            // Keeps the combo in step with the stored deviceType, which matters when this public
            // method is called after the settings were changed elsewhere.
            comboBox_Instrument.SelectedItem = m_Parent.settings.deviceNames[m_Parent.settings.deviceType];

            // Old model: Serial only when downloading, no buttons when uploading. 200 model:
            // Serial only when uploading, no buttons when downloading. 300/400/500: USB and
            // Serial. Bluetooth is hidden in every case. Because the combo never lists the old
            // model for upload or the 200 model for download, the no-button branches are reached
            // only if deviceType was set by other code.
            switch ( m_Parent.settings.deviceType )
            {
                case DEV_TYPE.BUILDER_OLD:
                   if (m_Upload)
                    {
                        button_USBCable.Visible = false;
                        button_Bluetooth.Visible = false;
                        button_SerialCable.Visible = false;
                    }
                    else
                    {
                        button_USBCable.Visible = false;
                        button_Bluetooth.Visible = false;
                        button_SerialCable.Visible = true;
                       }
                    break;
                case DEV_TYPE.BUILDER_200:
                    if (m_Upload)
                    {
                        button_USBCable.Visible = false;
                        button_Bluetooth.Visible = false;
                        button_SerialCable.Visible = true;
                    }
                    else
                    {
                        button_USBCable.Visible = false;
                        button_Bluetooth.Visible = false;
                        button_SerialCable.Visible = false;
                    }
                    break;
               case DEV_TYPE.BUILDER_300:
                    button_Bluetooth.Visible = false;
                    button_USBCable.Visible = true;
                    button_SerialCable.Visible = true;
                    break;
                case DEV_TYPE.BUILDER_400:
                    button_Bluetooth.Visible = false;
                    button_USBCable.Visible = true;
                    button_SerialCable.Visible = true;
                    break;
                case DEV_TYPE.BUILDER_500:
                    button_Bluetooth.Visible = false;
                    button_USBCable.Visible = true;
                    button_SerialCable.Visible = true;
                    break;
                // An unknown device type leaves no connection button, so the user cannot move on
                // from this panel.
                default:
                    button_USBCable.Visible = false;
                    button_Bluetooth.Visible = false;
                    button_SerialCable.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// test if activesync is started
        /// </summary>
        /// <returns></returns>
        private bool TestActiveSync()
        {
            // Open the connection
            try
            {
                using (RAPI rapi = new RAPI())
                {
                    // It is recommend to specify the values for ActiveSync to avoid auto-detection delays
                    if (rapi != null)
                    {
                        rapi.ActiveSync.AutoConnect = false;
                        rapi.ActiveSync.ConnectAsGuestOnly = true;
                        rapi.ActiveSync.ConnectNow();
                        // Make sure the connection was detected
                        if (rapi.DevicePresent)
                        {
                            rapi.Disconnect();
                            return true;
                        }
                    }
                    else
                        return false;
                }
            }
            catch (DllNotFoundException ex) // if CoreCon.dll could not be found, tell the user
            {
                MessageBox.Show( ex.ToString(), Language.GetText( "E_ERROR", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            return false;
        }

        /// <summary>
        /// Change the language of the buttons and labels
        /// </summary>
        private void ChangeLanguage()
        {
            // Replaces the designer texts with localized strings looked up by key; each second
            // argument repeats the English wording set in InitializeComponent.
            label1.Text = Language.GetText( "INSTR_PANEL_TYPE", "Select the Instrument and the connection type:" );
            label2.Text = Language.GetText( "INSTR_PANEL_INSTR", "Instrument:" );
            button_SerialCable.Text = Language.GetText( "INSTR_PANEL_SERIAL", "Serial Cable" );
            button_USBCable.Text = Language.GetText( "INSTR_PANEL_USB", "USB Cable" );
            button_Bluetooth.Text = Language.GetText( "INSTR_PANEL_BLUETOOTH", "Bluetooth" );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never creates components, so it can be null here; that is why it
            // is checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: the three connection buttons share one size and sit in a column at y
        /// 135 (Serial), 204 (USB) and 273 (Bluetooth), and Bluetooth starts both disabled and
        /// hidden. The combo's change handler is attached here, before the constructor adds any
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox_Instrument = new ComboBox();
            this.label2 = new Label();
            this.button_Bluetooth = new Button();
            this.button_USBCable = new Button();
            this.button_SerialCable = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 38, 34 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 228, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the Instrument and the connection type:";
            // 
            // comboBox_Instrument
            // 
            this.comboBox_Instrument.FormattingEnabled = true;
            this.comboBox_Instrument.Location = new System.Drawing.Point( 145, 67 );
            this.comboBox_Instrument.Name = "comboBox_Instrument";
            this.comboBox_Instrument.Size = new System.Drawing.Size( 121, 21 );
            this.comboBox_Instrument.TabIndex = 1;
            this.comboBox_Instrument.SelectedIndexChanged += new EventHandler( this.comboBox_Instrument_SelectedIndexChanged );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 38, 70 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 59, 13 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Instrument:";
            // 
            // button_Bluetooth
            // 
            this.button_Bluetooth.Enabled = false;
            this.button_Bluetooth.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.button_Bluetooth.Image = Properties.Resources.bt;
            this.button_Bluetooth.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Bluetooth.Location = new System.Drawing.Point( 55, 273 );
            this.button_Bluetooth.Name = "button_Bluetooth";
            this.button_Bluetooth.Size = new System.Drawing.Size( 211, 52 );
            this.button_Bluetooth.TabIndex = 5;
            this.button_Bluetooth.Text = "Bluetooth         ";
            this.button_Bluetooth.UseVisualStyleBackColor = true;
            this.button_Bluetooth.Visible = false;
            this.button_Bluetooth.Click += new EventHandler( this.button_Bluetooth_Click );
            // 
            // button_USBCable
            // 
            this.button_USBCable.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.button_USBCable.Image = Properties.Resources.USB_View;
            this.button_USBCable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_USBCable.Location = new System.Drawing.Point( 55, 204 );
            this.button_USBCable.Name = "button_USBCable";
            this.button_USBCable.Size = new System.Drawing.Size( 211, 52 );
            this.button_USBCable.TabIndex = 4;
            this.button_USBCable.Text = "USB Cable       ";
            this.button_USBCable.UseVisualStyleBackColor = true;
            this.button_USBCable.Click += new EventHandler( this.button_USBCable_Click );
            // 
            // button_SerialCable
            // 
            this.button_SerialCable.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.button_SerialCable.Image = Properties.Resources.serial;
            this.button_SerialCable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SerialCable.Location = new System.Drawing.Point( 55, 135 );
            this.button_SerialCable.Name = "button_SerialCable";
            this.button_SerialCable.Size = new System.Drawing.Size( 211, 52 );
            this.button_SerialCable.TabIndex = 3;
            this.button_SerialCable.Text = "Serial Cable     ";
            this.button_SerialCable.UseVisualStyleBackColor = true;
            this.button_SerialCable.Click += new EventHandler( this.button_SerialCable_Click );
            // 
            // SelInstrumentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.button_Bluetooth );
            this.Controls.Add( this.button_USBCable );
            this.Controls.Add( this.button_SerialCable );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.comboBox_Instrument );
            this.Controls.Add( this.label1 );
            this.Name = "SelInstrumentPanel";
            this.Size = new System.Drawing.Size( 310, 360 );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
     }
}
