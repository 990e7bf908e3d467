/*
 * Walks the Frame forward and back in each role, checking which page sits in the panel and how the
 * buttons are set on the first and last pages.
 */
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class FrameTests
    {
        [Theory]
        [InlineData("radio_AsMaster", "MasterPage")]
        [InlineData("radio_AsSlave", "SlavePage")]
        public void WalksFromWelcomeToSummaryAndBackInEachRole(string role, string rolePage)
        {
            using (Frame frame = new Frame())
            {
                frame.Show();
                Assert.True(Shows(frame, "Welcome"));
                Assert.False(Find<Button>(frame, "btn_Back").Enabled);

                Click(frame, "btn_Next");
                Assert.True(Shows(frame, "ModbusPage"));
                // The radio decides the third page, and the activation text must pass ModbusPage's
                // format check or Next stays put.
                Find<RadioButton>(frame, role).Checked = true;
                Find<TextBox>(frame, "textBox_Activation").Text = Code;

                Click(frame, "btn_Next");
                Assert.True(Shows(frame, rolePage));
                Click(frame, "btn_Next");
                Assert.True(Shows(frame, "Summary"));
                Assert.False(Find<Button>(frame, "btn_Next").Enabled);
                Assert.True(Find<Button>(frame, "btn_Export").Visible);

                Click(frame, "btn_Back");
                Assert.True(Shows(frame, rolePage));
                // The role page goes back to ModbusPage and ModbusPage to Welcome, so two clicks
                // reach the start.
                Click(frame, "btn_Back");
                Click(frame, "btn_Back");
                Assert.True(Shows(frame, "Welcome"));
            }
        }
    }
}
