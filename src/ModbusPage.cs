/*
 * Binds a DataContainer's Modbus serial, PLC role and activation settings to the page's controls.
 * The constructor sets the numeric bounds and localized texts, InputData copies the shared config
 * into the controls, and OutputData writes them back into that same object. The master radio
 * decides whether the timing inputs are editable.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using ConfigWizard.Properties;

namespace ConfigWizard
{
    public partial class ModbusPage : MyUserControl
    {
        private DataContainer config;

        public ModbusPage(DataContainer Data)
        {
            InitializeComponent();

            // These DataContainer limits replace the designer's bounds, and NumericUpDown keeps
            // its current Value within the new range.
            numeric_PollDelay.Minimum = DataContainer.MinPollDelay;
            numeric_PollDelay.Maximum = DataContainer.MaxPollDelay;

            numeric_ResTimeOut.Minimum = DataContainer.MinRespTimeOut;
            numeric_ResTimeOut.Maximum = DataContainer.MaxRespTimeOut;

            InitLocalString();
            
            config = Data;
            // All three combos are DropDownList style, so a default entry is picked here rather
            // than leaving them blank.
            comboBox_Baud.SelectedIndex = 0;
            comboBox_DataLength.SelectedIndex = 0;
            comboBox_Parity.SelectedIndex = 0;
        }

        private void InitLocalString()
        {
            label_Baud.Text = Resources.BaudRate;
            label_dataLength.Text = Resources.DataLength;
            label_Parity.Text = Resources.Parity;
            label_StopBit.Text = Resources.StopBit;
            label_TranMode.Text = Resources.TransmissionMode;

            groupBox_ABSetting.Text = Resources.LogixRole;
            groupBox_SerialConfig.Text = Resources.ModbusPortConfig;

            radio_AsMaster.Text = Resources.AsMaster;
            radio_AsSlave.Text = Resources.AsSlave;

            group_activation.Text = Resources.Activation;

            label_PollDelay.Text = Resources.PollTime;
            label_ResTimeOut.Text = Resources.ResTime;

            Lbl_HowtoGetActi.Text = Resources.ActivationDesc;

        }

        public override void InputData()
        {
            comboBox_Baud.Text = config.BaudRate.ToString();
            comboBox_DataLength.Text = config.DataLength.ToString();
            // The list order matches the Parity enum (None 0, Odd 1, Even 2), so Mark or Space
            // would be an index past the three items and throw.
            comboBox_Parity.SelectedIndex = (int)config.ParityValue;

            // Only an actual change of Checked fires radio_AsMaster_CheckedChanged, which unlocks
            // the timing inputs.
            radio_AsMaster.Checked = config.MasterRole;

            textBox_Activation.Text = config.ActivationCode;

            // NumericUpDown throws if the stored value lies outside the bounds set in the
            // constructor.
            numeric_PollDelay.Value = config.PollDelay;
            numeric_ResTimeOut.Value = config.RespTimeOut;
        }

        public override string OutputData()
        {
            config.BaudRate = Convert.ToInt32(comboBox_Baud.Text);
            config.DataLength = Convert.ToInt32(comboBox_DataLength.Text);
            config.ParityValue = (Parity)comboBox_Parity.SelectedIndex;

            config.ActivationCode = textBox_Activation.Text;

            config.MasterRole = radio_AsMaster.Checked;
            config.PollDelay = Convert.ToInt32(numeric_PollDelay.Value);
            config.RespTimeOut = Convert.ToInt32(numeric_ResTimeOut.Value);

            return null;
        }

        /// <summary>
        /// Returns true only if the text splits on '-' into exactly 16 blocks, each a hexadecimal
        /// byte; "1FF" (over 255) or 15 blocks fails.
        /// </summary>
        public bool checkActFormat()
        {
            bool ret = true;
            string actCode = textBox_Activation.Text;

            string[] Blocks = actCode.Split('-');
            if (Blocks.Length != 16)
            {
                ret = false;
                return ret;
            }
            try
            {
                for (int i = 0; i < 16; i++)
                {
                    // The parsed byte is discarded; any conversion exception becomes false.
                    Convert.ToByte(Blocks[i], 16);
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        private void radio_AsMaster_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_AsMaster.Checked)
            {
                numeric_PollDelay.ReadOnly = false;
                numeric_ResTimeOut.ReadOnly = false;
                numeric_PollDelay.Enabled = true;
                numeric_ResTimeOut.Enabled = true;
            }
            else
            {
                numeric_PollDelay.ReadOnly = true;
                numeric_ResTimeOut.ReadOnly = true;
                numeric_PollDelay.Enabled = false;
                numeric_ResTimeOut.Enabled = false;
            }
        }
    }
}
