/*
 * Tests that ModbusPage shows the port, role and times from DataContainer, and writes edits back
 * through OutputData. It also checks that an activation code is accepted only as sixteen hex
 * pairs, and that the timing fields lock in the slave role.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class ModbusPageTests
    {
        [Fact]
        public void ThePageShowsAndWritesBackThePortRoleAndTimes()
        {
            DataContainer config = new DataContainer();
            config.BaudRate = 19200;
            config.ParityValue = Parity.Odd;
            config.MasterRole = true;
            config.PollDelay = 300;
            ModbusPage page = new ModbusPage(config);
            page.InputData();
            Assert.Equal("19200", Find<ComboBox>(page, "comboBox_Baud").Text);
            // The parity list index equals the System.IO.Ports.Parity value: Odd is 1, and Even,
            // set below as index 2, is 2.
            Assert.Equal(1, Find<ComboBox>(page, "comboBox_Parity").SelectedIndex);
            Assert.True(Find<NumericUpDown>(page, "numeric_PollDelay").Enabled);

            // Baud index 2 is expected to read back as 38400.
            Find<ComboBox>(page, "comboBox_Baud").SelectedIndex = 2;
            Find<ComboBox>(page, "comboBox_Parity").SelectedIndex = 2;
            Find<NumericUpDown>(page, "numeric_ResTimeOut").Value = 2000;
            Find<TextBox>(page, "textBox_Activation").Text = Code;
            // OutputData returns null and copies every field; PollDelay keeps 300 because it was
            // not edited.
            Assert.Null(page.OutputData());
            Assert.Equal(38400, config.BaudRate);
            Assert.Equal(Parity.Even, config.ParityValue);
            Assert.Equal(300, config.PollDelay);
            Assert.Equal(2000, config.RespTimeOut);
            Assert.Equal(Code, config.ActivationCode);
            Assert.True(config.MasterRole);
        }

        /// <summary>
        /// Code has sixteen pairs; fifteen pairs are refused, and so are sixteen pairs that end in
        /// the non-hex "GG".
        /// </summary>
        [Theory]
        [InlineData(Code, true)]
        [InlineData("00-11-22-33-44-55-66-77-88-99-AA-BB-CC-DD-EE", false)]
        [InlineData("00-11-22-33-44-55-66-77-88-99-AA-BB-CC-DD-EE-GG", false)]
        public void CheckActFormatTakesSixteenHexPairs(string code, bool accepted)
        {
            ModbusPage page = new ModbusPage(new DataContainer());
            Find<TextBox>(page, "textBox_Activation").Text = code;
            Assert.Equal(accepted, page.checkActFormat());
        }

        [Fact]
        public void PollDelayAndTimeoutLockInTheSlaveRole()
        {
            ModbusPage page = new ModbusPage(new DataContainer());
            // Checking master and then slave fires the switch to slave: PollDelay is disabled,
            // while ResTimeOut is made read-only rather than disabled.
            Find<RadioButton>(page, "radio_AsMaster").Checked = true;
            Find<RadioButton>(page, "radio_AsSlave").Checked = true;
            Assert.False(Find<NumericUpDown>(page, "numeric_PollDelay").Enabled);
            Assert.True(Find<NumericUpDown>(page, "numeric_ResTimeOut").ReadOnly);
        }
    }
}
