/*
 * Tests Summary.InputData for each role. It builds the list rows and the print text from
 * DataContainer and writes each master command's Description on the way. Printing spreads the text
 * over as many pages as it needs and gives the same page count when printed again.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class SummaryTests
    {
        /// <summary>
        /// Joins each item's sub-item texts with "|", giving "number|tag name|type|description".
        /// </summary>
        static string[] Rows(Summary page)
        {
            return Find<ListView>(page, "lstvw_Summary").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void TheMasterSummaryListsEachCommandAndOffersDiagnostics()
        {
            DataContainer config = new DataContainer();
            config.MasterRole = true;
            // Speed is index 1, write, station 2, DCBA, From 5, so its tag is
            // MST001_W002_DCBA40005. Its four registers make REAL[2] over 40005 to 40008. The coil
            // read of four gives SINT[4] and a tag with no swap part.
            MasterCmd write = Add(config, "Speed", 2, RegType.Rsg4Real, 5, 4, DataFlow.Ab2Modbus, SWAP.DCBA);
            MasterCmd read = Add(config, "Inputs", 2, RegType.Coil0, 5, 4, DataFlow.Modbus2AB, SWAP.DCBA);
            Summary page = Host(new Summary(config));
            page.InputData();

            string writeDesc = "Speed [" + string.Format(Properties.Resources.MasterWriteTagDesc, "MST001_W002_DCBA40005", 2, "Register", 40005, 40008) + "]";
            string readDesc = "Inputs [" + string.Format(Properties.Resources.MasterReadTagDesc, 2, "Coil", 5, 8, "MST002_R002_00005") + "]";
            Assert.Equal(new[] { "1|MST001_W002_DCBA40005|REAL[2]|" + writeDesc, "2|MST002_R002_00005|SINT[4]|" + readDesc }, Rows(page));
            // InputData stores each row's description, the name followed by the text in brackets,
            // back into its command.
            Assert.Equal(writeDesc, write.Description);
            Assert.Equal(readDesc, read.Description);
            Assert.Equal(Properties.Resources.WorkAsMaster, Find<Label>(page, "lbl_title").Text);
            // The diagnostics check box is shown for the master role and hidden for the slave.
            Assert.True(Find<CheckBox>(page, "checkBox_diag").Visible);
        }

        [Fact]
        public void TheSlaveSummaryNumbersOnlyTheEnabledBlocks()
        {
            DataContainer config = new DataContainer();
            config.SlaveID = 5;
            config.Coil1.Enable = true;
            config.Coil1.Size = 16;
            config.Rsg41.Enable = true;
            config.Rsg41.Size = 8;
            Summary page = Host(new Summary(config));
            page.InputData();

            // Only enabled blocks get numbers, 1 and 2. Sixteen coils end at 10016, and eight 41
            // registers make REAL[4] ending at 41008.
            Assert.Equal(new[] {
                "1|Coil10001|SINT[16]|" + string.Format(Properties.Resources.SlaveCoil1Desc, 10016),
                "2|Rgst41001|REAL[4]|" + string.Format(Properties.Resources.SlaveRsg41Desc, 41008) }, Rows(page));
            Assert.Equal(string.Format(Properties.Resources.WorkAsSlave, 5), Find<Label>(page, "lbl_title").Text);
            Assert.False(Find<CheckBox>(page, "checkBox_diag").Visible);
        }

        [Fact]
        public void PrintingDrawsTheSummaryTextOnAsManyPagesAsItNeeds()
        {
            DataContainer config = new DataContainer();
            config.Rsg30.Enable = true;
            config.Rsg40.Enable = true;
            Summary page = new Summary(config);
            page.InputData();

            // Both default-size blocks print as INT[1] rows under a header row made with the same
            // PrintFormat.
            string text = Find<RichTextBox>(page, "richTextBox").Text;
            Assert.Contains(string.Format(Properties.Resources.WorkAsSlave, 1), text);
            Assert.Contains(string.Format(Properties.Resources.PrintFormat, Properties.Resources.TagNO, Properties.Resources.TagName, Properties.Resources.TagType, Properties.Resources.TagDesp), text);
            Assert.Contains(string.Format(Properties.Resources.PrintFormat, 1, "Rgst30001", "INT[1]", config.Rsg30.Description), text);
            Assert.Contains(string.Format(Properties.Resources.PrintFormat, 2, "Rgst40001", "INT[1]", config.Rsg40.Description), text);

            Assert.Equal(1, PrintedPages(page));

            // The config switches to master with forty commands and InputData rebuilds the text.
            // It needs more than one page, and printing twice gives the same count, so page state
            // resets between prints.
            config.MasterRole = true;
            for (int i = 0; i < 40; i++) Add(config, "Command_" + i, 1, RegType.Rsg4Int, i, 1, DataFlow.Modbus2AB, SWAP.ABCD);
            page.InputData();
            int pages = PrintedPages(page);
            Assert.True(pages > 1);
            Assert.Equal(pages, PrintedPages(page));
        }

        static int PrintedPages(Summary page)
        {
            // Reads the private printDocument1 by reflection; PreviewPrintController renders the
            // pages in memory, so no printer is needed.
            PrintDocument document = (PrintDocument)typeof(Summary).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            return preview.GetPreviewPageInfo().Length;
        }
    }
}
