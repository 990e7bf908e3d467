/*
 * Tests MasterPage on a shown form against one DataContainer. After each edit the list box must
 * match config.CollectionMasterCommand in size, with Index running from 1 in list order. The
 * number boxes must edit only the selected command. REAL sizes must stay even, and read-only
 * register types must fix the direction.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class MasterPageTests
    {
        /// <summary>
        /// The page writes commands into this same container, so the list and the collection can be
        /// compared directly.
        /// </summary>
        readonly DataContainer config = new DataContainer();
        readonly MasterPage page;
        readonly ListBox list;

        public MasterPageTests()
        {
            // Hosted so that PerformClick reaches the buttons. InputData starts the list with a
            // single Command_1 at station 1.
            page = Host(new MasterPage(config));
            page.InputData();
            list = Find<ListBox>(page, "listBox");
        }

        string Order()
        {
            Assert.Equal(list.Items.Count, config.CollectionMasterCommand.Count);
            // Counts must agree and Index must equal the list position plus one after every
            // change; the result is the "Name:Station" order.
            Assert.Equal(Enumerable.Range(1, list.Items.Count), list.Items.Cast<MasterCmd>().Select(c => c.Index));
            return string.Join(" ", list.Items.Cast<MasterCmd>().Select(c => c.Name + ":" + c.Station));
        }

        [Fact]
        public void NewRemoveUpAndDownKeepIndexAtThePositionAndEditsWithTheirCommand()
        {
            Assert.Equal("Command_1:1", Order());
            Assert.False(Find<Button>(page, "btn_Remove").Enabled);
            Click(page, "btn_New");
            Click(page, "btn_New");
            // The two New clicks add Command_2 and Command_3. Station 3 lands on Command_3, so New
            // selects the command it adds; station 7 then goes to Command_1 only.
            Find<NumericUpDown>(page, "num_Slaveid").Value = 3;
            list.SelectedIndex = 0;
            Find<NumericUpDown>(page, "num_Slaveid").Value = 7;
            list.SelectedIndex = 1;
            Assert.Equal("Command_1:7 Command_2:1 Command_3:3", Order());

            list.SelectedIndex = 0;
            // Down on the first command swaps it with the second, and both are renumbered.
            Click(page, "btn_down");
            Assert.Equal("Command_2:1 Command_1:7 Command_3:3", Order());
            list.SelectedIndex = 2;
            Click(page, "btn_up");
            Assert.Equal("Command_2:1 Command_3:3 Command_1:7", Order());
            // The box shows 3, so the selection followed Command_3 up to position 1.
            Assert.Equal(3, Find<NumericUpDown>(page, "num_Slaveid").Value);

            Click(page, "btn_Remove");
            Assert.Equal("Command_2:1 Command_1:7", Order());
            // Removing Command_3 leaves Command_1 at position 1, and the editors switch to it,
            // showing 7.
            Assert.Equal(7, Find<NumericUpDown>(page, "num_Slaveid").Value);
            Click(page, "btn_Remove");
            Assert.Equal("Command_2:1", Order());
            // With one command left Remove is disabled again, as it was at the start.
            Assert.False(Find<Button>(page, "btn_Remove").Enabled);
        }

        [Fact]
        public void RealSizesStayEvenAndShowTheirRange()
        {
            // With Rsg4Real chosen and From set to 100, the size starts at 2 and the swap list is
            // enabled.
            NumericUpDown size = Find<NumericUpDown>(page, "numeric_Size");
            Find<ComboBox>(page, "comboBox_RegType").SelectedIndex = (int)RegType.Rsg4Real;
            Find<NumericUpDown>(page, "numeric_from").Value = 100;
            Assert.Equal(2, size.Value);
            Assert.True(Find<ComboBox>(page, "comboBox_swap").Enabled);
            // An odd size moves one further in the direction of the change: 2 to 3 becomes 4, 4 to
            // 3 becomes 2, and 2 to 9 becomes 10.
            size.Value = 3;
            Assert.Equal(4, size.Value);
            size.Value = 3;
            Assert.Equal(2, size.Value);
            size.Value = 9;
            Assert.Equal(10, size.Value);
            // Ten registers from 100 show as 40100 to 40109; the double space belongs to the
            // expected text.
            Assert.Equal("40100  to 40109", Find<TextBox>(page, "textBox_range").Text);

            // New copies the current type and size into the added command.
            Click(page, "btn_New");
            MasterCmd added = (MasterCmd)list.Items[1];
            Assert.Equal(RegType.Rsg4Real, added.RegisterType);
            Assert.Equal(10, added.Size);
        }

        [Theory]
        [InlineData(RegType.Rsg3Int)]
        [InlineData(RegType.Rsg3Real)]
        public void ReadOnlyTypesPinTheDirectionToModbusToAB(RegType type)
        {
            // After one click the first command is Ab2Modbus, so the later check on the added
            // command cannot just be a leftover default.
            Click(page, "btn_DataFlow");
            Assert.Equal(DataFlow.Ab2Modbus, ((MasterCmd)list.Items[0]).DataDirection);
            Find<ComboBox>(page, "comboBox_RegType").SelectedIndex = (int)type;
            Assert.False(Find<Button>(page, "btn_DataFlow").Enabled);
            // The command added under a 3x type gets Modbus2AB, although Ab2Modbus was set last,
            // and the button stays disabled.
            Click(page, "btn_New");
            Assert.False(Find<Button>(page, "btn_DataFlow").Enabled);
            Assert.Equal(DataFlow.Modbus2AB, ((MasterCmd)list.Items[1]).DataDirection);
        }
    }
}
