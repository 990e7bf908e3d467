/*
 * Tests that SlavePage shows the station and each register block's tick, size and address range
 * from DataContainer and writes them back, and that REAL block sizes stay even.
 */
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class SlavePageTests
    {
        [Fact]
        public void ThePageShowsTheBlocksAndWritesBackWhatIsTicked()
        {
            DataContainer config = new DataContainer();
            config.SlaveID = 12;
            config.Coil1.Enable = true;
            config.Coil1.Size = 5;
            SlavePage page = new SlavePage(config);
            page.InputData();
            // Coil1 is the 1x block: it is enabled with size 5 and shows 10001 to 10005, while the
            // 4x block is disabled because Rsg40.Enable is false.
            Assert.Equal(12, Find<NumericUpDown>(page, "num_station").Value);
            Assert.True(Find<NumericUpDown>(page, "num_size_1x").Enabled);
            Assert.False(Find<NumericUpDown>(page, "num_size_4x").Enabled);
            Assert.Equal("10001 to 10005", Find<TextBox>(page, "textBox_1x").Text);

            Find<CheckBox>(page, "ck_1x").Checked = false;
            // Ticking 4x enables its size; 30 registers give 40001 to 40030.
            Find<CheckBox>(page, "ck_4x").Checked = true;
            Find<NumericUpDown>(page, "num_size_4x").Value = 30;
            Find<NumericUpDown>(page, "num_station").Value = 40;
            Assert.Equal("40001 to 40030", Find<TextBox>(page, "textBox_4x").Text);
            Assert.Null(page.OutputData());
            // The station, both ticks and the 4x size reach config, so unticking 1x clears
            // Coil1.Enable.
            Assert.Equal(40, config.SlaveID);
            Assert.False(config.Coil1.Enable);
            Assert.True(config.Rsg40.Enable);
            Assert.Equal(30, config.Rsg40.Size);
        }

        [Fact]
        public void RealBlockSizesStayEven()
        {
            DataContainer config = new DataContainer();
            SlavePage page = new SlavePage(config);
            page.InputData();
            NumericUpDown size = Find<NumericUpDown>(page, "num_size_31");
            // Odd sizes move in the direction of the change: setting 3 gives 4 and then 2, and 1
            // is raised to 2, so the block of two reads 31001 to 31002.
            size.Value = 3;
            Assert.Equal(4, size.Value);
            size.Value = 3;
            Assert.Equal(2, size.Value);
            size.Value = 1;
            Assert.Equal(2, size.Value);
            Assert.Equal("31001 to 31002", Find<TextBox>(page, "textBox_31").Text);
            NumericUpDown size41 = Find<NumericUpDown>(page, "num_size_41");
            size41.Value = 7;
            Assert.Equal(8, size41.Value);
            // The even sizes reach config as Rsg31 and Rsg41, which ties num_size_31 and
            // num_size_41 to those blocks.
            page.OutputData();
            Assert.Equal(2, config.Rsg31.Size);
            Assert.Equal(8, config.Rsg41.Size);
        }
    }
}
