/*
 * Builds a summary of the configuration in two forms at once: rows in a ListView and a
 * tab-separated text kept in a hidden RichTextBox that is the source for printing. InputData
 * rebuilds both from the shared DataContainer. In master mode it adds one row per master command,
 * ordered by Index; otherwise it adds one row per enabled slave block. It also writes each row's
 * description back onto the command or block object. PrintText pages through that text using
 * printedLines as a cursor carried across PrintPage calls, so InputData must run first. ExportCSV
 * passes the chosen path and the diagnostics checkbox state to config.Export.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace ConfigWizard
{
    public partial class Summary : MyUserControl
    {
        /// <summary>
        /// Shared data container from the constructor; InputData reads it and also writes
        /// Description values back into it.
        /// </summary>
        DataContainer config = null;
        /// <summary>
        /// Set only by ExportCSV, to the last path chosen in the save dialog.
        /// </summary>
        string ConfigFilePath = null;
        /// <summary>
        /// Guards column creation so the four columns are added once; without it every InputData
        /// call would append another set of columns.
        /// </summary>
        private bool lstInited;
        // Lines of the summary text already printed by earlier pages of the current print.
        private int printedLines;
        /// <summary>
        /// Keeps a reference to the data; nothing is read from it until InputData runs.
        /// </summary>
        public Summary(DataContainer Data)
        {
            InitializeComponent();
            config = Data;
            checkBox_diag.Text = Properties.Resources.CreateDiag;
            lstInited = false;

        }

        /// <summary>
        /// Rebuilds the list rows and print text on each call, so it can be rerun after the
        /// configuration changes.
        /// </summary>
        public override void InputData()
        {
            // Three leading tabs indent the title line of the printout.
            string strtext = "\t\t\t";
            
            // These locals are reused for every row; each row overwrites them before use.
            string TagDescription = string.Empty;
            string tagName = string.Empty;
            string dataType = string.Empty;
            string blockDescription = string.Empty;
            if (!lstInited)
            {
                lstInited = true;
                lstvw_Summary.View = View.Details;
                lstvw_Summary.GridLines = true;
                // The first argument is the column key that the width settings at the end of
                // InputData look up.
                lstvw_Summary.Columns.Add("TagNO", Properties.Resources.TagNO);
                lstvw_Summary.Columns.Add("TagName", Properties.Resources.TagName);
                lstvw_Summary.Columns.Add("TagType",Properties.Resources.TagType);
                lstvw_Summary.Columns.Add("Desp", Properties.Resources.TagDesp);
            }
            // Only items are cleared, so a repeated call replaces the rows while the columns stay.
            lstvw_Summary.Items.Clear();

            if (config.MasterRole)
            {
                // The diagnostics option is shown only in master mode, but ExportCSV passes its
                // Checked state in either mode.
                checkBox_diag.Visible = true;
                this.lbl_title.Text =Properties.Resources.WorkAsMaster;
                strtext = strtext + Properties.Resources.WorkAsMaster + "\n\n";
                // The header gets an extra tab before the type heading, keeping it in line with
                // the master rows printed with the same format.
                strtext += string.Format(Properties.Resources.PrintFormatMoreTab, Properties.Resources.TagNO, Properties.Resources.TagName, "\t"+Properties.Resources.TagType, Properties.Resources.TagDesp);
                // Ordering by Index makes rows appear in ascending Index regardless of the
                // collection's own order.
                foreach (MasterCmd masterCmd in config.CollectionMasterCommand.Values.OrderBy(c => c.Index))
                {
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    strtext += "\n\n";

                    string baseType = null;
                    string addressKind = null;
                    int address = 0;
                    // A RegType outside these cases leaves address at 0 and the type strings
                    // null, which then print as empty.
                    switch (masterCmd.RegisterType)
                    {
                        case RegType.Coil0:
                            // Coil0 uses From directly, while the other kinds add a base. For
                            // example, From 5 gives 5 for Coil0, 10005 for Coil1 and 40005 for
                            // Rsg4Int.
                            address = masterCmd.From;
                            baseType = "SINT";
                            addressKind = "Coil";
                            break;
                        case RegType.Coil1:
                            address = 10000 + masterCmd.From;
                            baseType = "SINT";
                            addressKind = "Coil";
                            break;
                        case RegType.Rsg3Int:
                            address = 30000 + masterCmd.From;
                            baseType = "INT";
                            addressKind = "Register";
                            break;
                        case RegType.Rsg4Int:
                            address = 40000 + masterCmd.From;
                            baseType = "INT";
                            addressKind = "Register";
                            break;
                        case RegType.Rsg3Real:
                            address = 30000 + masterCmd.From;
                            baseType = "REAL";
                            addressKind = "Register";
                            break;
                        case RegType.Rsg4Real:
                            address = 40000 + masterCmd.From;
                            baseType = "REAL";
                            addressKind = "Register";
                            break;
                    }
                    // Ab2Modbus selects the W name form and the write description; any other
                    // direction gets the R form and the read description.
                    if (masterCmd.DataDirection == DataFlow.Ab2Modbus)
                    {
                        // Register types ordered after Rsg4Int in the enum get the Swap text in
                        // the name and an element count of Size / 2. The division is integer, so
                        // Size 5 gives REAL[2].
                        if (masterCmd.RegisterType > RegType.Rsg4Int)
                        {
                            // Example: Index 3, Station 7, Rsg4Real, From 12 gives address 40012 and
                            // a name of the form MST003_W007_<Swap>40012.
                            tagName = string.Format("MST{0:D3}_W{1:D3}_{2}{3:D5}", masterCmd.Index, masterCmd.Station, masterCmd.Swap.ToString(), address);
                            dataType = string.Format("{0}[{1}]", baseType, masterCmd.Size / 2);
                        }
                        else
                        {
                            // D5 pads the address to five digits, so address 12 appears as 00012
                            // and 40012 is unchanged.
                            tagName = string.Format("MST{0:D3}_W{1:D3}_{2:D5}", masterCmd.Index, masterCmd.Station, address);
                            dataType = string.Format("{0}[{1}]", baseType, masterCmd.Size);
                        }
                        // The end address is address + Size - 1, so Size 1 gives a range of one
                        // address; Size 0 makes the end fall below the start.
                        TagDescription = string.Format(Properties.Resources.MasterWriteTagDesc, tagName, masterCmd.Station, addressKind, address, address + masterCmd.Size - 1);
                    }
                    else
                    {
                        if (masterCmd.RegisterType > RegType.Rsg4Int)
                        {
                            tagName = string.Format("MST{0:D3}_R{1:D3}_{2}{3:D5}", masterCmd.Index, masterCmd.Station, masterCmd.Swap.ToString(), address);
                            dataType = string.Format("{0}[{1}]", baseType, masterCmd.Size / 2);
                        }
                        else
                        {
                            tagName = string.Format("MST{0:D3}_R{1:D3}_{2:D5}", masterCmd.Index, masterCmd.Station, address);
                            dataType = string.Format("{0}[{1}]", baseType, masterCmd.Size);
                        }
                        // The read description takes its arguments in a different order from the
                        // write one, with the tag name last instead of first.
                        TagDescription = string.Format(Properties.Resources.MasterReadTagDesc, masterCmd.Station, addressKind, address, address + masterCmd.Size - 1, tagName);
                    }
                    // Uses the same format as the header so the columns line up in the printout.
                    strtext += string.Format(Properties.Resources.PrintFormatMoreTab, masterCmd.Index, tagName, dataType, masterCmd.Name);
                    strtext += "\n";
                    // The description goes on a second line, indented by two spaces padded to ten
                    // characters plus a tab.
                    strtext += string.Format("{0,-10}{1}{2,-25}", "  ", "\t", TagDescription);
                    // The printed text keeps the plain description. The list row and the command's
                    // Description get the name-prefixed, bracketed form.
                    TagDescription = masterCmd.Name + " [" + TagDescription + "]";
                    masterCmd.Description = TagDescription;

                    newItem.SubItems[0].Text = masterCmd.Index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(TagDescription);
                    lstvw_Summary.Items.Add(newItem);

                }

            }
            else
            {
                checkBox_diag.Visible = false;
                // Counts only enabled blocks, so numbering has no gaps. For example, if Coil0 is
                // off and Coil1 is on, Coil1 is row 1.
                int index = 0;
                this.lbl_title.Text = string.Format(Properties.Resources.WorkAsSlave, config.SlaveID);
                strtext += string.Format(Properties.Resources.WorkAsSlave + "\n\n", config.SlaveID);
                // Slave rows use PrintFormat without the extra tab, and each row is followed by a
                // blank line.
                strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", Properties.Resources.TagNO, Properties.Resources.TagName,Properties.Resources.TagType, Properties.Resources.TagDesp);
                if (config.Coil0.Enable)
                {
                    index++;
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    tagName = "Coil00001";
                    dataType = string.Format("SINT[{0}]", config.Coil0.Size);
                    // The Coil0 description is given the plain Size. The other blocks add their
                    // base, so Coil1 with Size 100 gives 10100.
                    blockDescription = string.Format(Properties.Resources.SlaveCoil0Desc, config.Coil0.Size);
                    config.Coil0.Description = blockDescription;

                    newItem.SubItems[0].Text = index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(blockDescription);
                    lstvw_Summary.Items.Add(newItem);

                    strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", index, tagName, dataType,blockDescription);
                }
                if (config.Coil1.Enable)
                {
                    tagName = "Coil10001";
                    dataType = string.Format("SINT[{0}]", config.Coil1.Size);
                    blockDescription = string.Format(Properties.Resources.SlaveCoil1Desc, config.Coil1.Size + 10000);
                    config.Coil1.Description = blockDescription;
                    index++;
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    newItem.SubItems[0].Text = index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(blockDescription);
                    lstvw_Summary.Items.Add(newItem);
                    strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", index, tagName, dataType, blockDescription);
                }
                if (config.Rsg30.Enable)
                {
                    tagName = "Rgst30001";
                    dataType = string.Format("INT[{0}]", config.Rsg30.Size);
                    blockDescription = string.Format(Properties.Resources.SlaveRsg30Desc, config.Rsg30.Size + 30000);
                    config.Rsg30.Description = blockDescription;

                    index++;
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    newItem.SubItems[0].Text = index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(blockDescription);
                    lstvw_Summary.Items.Add(newItem);
                    strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", index, tagName, dataType, blockDescription);
                }
                if (config.Rsg40.Enable)
                {
                    tagName = "Rgst40001";
                    dataType = string.Format("INT[{0}]", config.Rsg40.Size);
                    blockDescription = string.Format(Properties.Resources.SlaveRsg40Desc, config.Rsg40.Size + 40000);
                    config.Rsg40.Description = blockDescription;

                    index++;
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    newItem.SubItems[0].Text = index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(blockDescription);
                    lstvw_Summary.Items.Add(newItem);

                    strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", index, tagName, dataType, blockDescription);
                }
                if (config.Rsg31.Enable)
                {
                    tagName = "Rgst31001";
                    // REAL blocks report Size / 2 elements, so Size 10 gives REAL[5]; the
                    // description still uses the full Size plus 31000.
                    dataType = string.Format("REAL[{0}]", config.Rsg31.Size / 2);
                    blockDescription = string.Format(Properties.Resources.SlaveRsg31Desc, config.Rsg31.Size + 31000);
                    config.Rsg31.Description = blockDescription;

                    index++;
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    newItem.SubItems[0].Text = index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(blockDescription);
                    lstvw_Summary.Items.Add(newItem);

                    strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", index, tagName, dataType, blockDescription);
                }
                if (config.Rsg41.Enable)
                {
                    tagName = "Rgst41001";
                    dataType = string.Format("REAL[{0}]", config.Rsg41.Size / 2);
                    blockDescription = string.Format(Properties.Resources.SlaveRsg41Desc, config.Rsg41.Size + 41000);
                    config.Rsg41.Description = blockDescription;

                    index++;
                    ListViewItem newItem = new ListViewItem();
                    newItem.SubItems.Clear();
                    newItem.SubItems[0].Text = index.ToString();
                    newItem.SubItems.Add(tagName);
                    newItem.SubItems.Add(dataType);
                    newItem.SubItems.Add(blockDescription);
                    lstvw_Summary.Items.Add(newItem);

                    strtext += string.Format(Properties.Resources.PrintFormat + "\n\n", index, tagName, dataType, blockDescription);
                }
            }

            // The hidden text box holds the print text; the PrintPage handler reads it back from
            // here.
            richTextBox.Text = strtext;
            // In WinForms, width -1 sizes a column to its longest item and -2 sizes it to its
            // header. The description and name columns follow their content; the number and type
            // columns follow their headers.
            lstvw_Summary.Columns["Desp"].Width = -1;
            lstvw_Summary.Columns["TagName"].Width = -1;
            lstvw_Summary.Columns["TagNO"].Width = -2;
            lstvw_Summary.Columns["TagType"].Width = -2;
        }

        /// <summary>
        /// Draws as many lines of the text as fit above the bottom margin at a fixed offset, with
        /// no line breaking, and asks for another page while lines are left.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The text is split again on every page, and printedLines indexes into this array.
            string[] lines = richTextBox.Text.Split('\n');
            using (Font font = new Font("Arial", 10, FontStyle.Regular))
            {
                // Usable height runs from y = 125 down to the bottom margin, divided by the line
                // height and capped by the lines left. For example, Bottom 1000 and a height of 16
                // give (875 / 16) = 54 lines after truncation.
                int count = Math.Min((int)((e.MarginBounds.Bottom - 125) / font.GetHeight(e.Graphics)), lines.Length - printedLines);
                // Join takes count lines starting at printedLines, and all of them are drawn as
                // one string at x = 50, y = 125.
                e.Graphics.DrawString(string.Join("\n", lines, printedLines, count), font, Brushes.Black, 50, 125);
                printedLines += count;
            }
            e.HasMorePages = printedLines < lines.Length;
            // Resetting at the last page lets the next print job start from the first line.
            if (!e.HasMorePages) printedLines = 0;
        }

        /// <summary>
        /// The dialog edits printDocument1's settings through Document, and nothing prints unless
        /// the user confirms with OK.
        /// </summary>
        public void PrintText()
        {
            PrintDialog p = new PrintDialog();
            p.Document = printDocument1;
            DialogResult dr = p.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Print raises PrintPage repeatedly until the handler sets HasMorePages to false.
                printDocument1.Print();
            }
        }

        public void ExportCSV()
        {

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "EM_610_config.csv";
            saveFileDialog.Filter = "Configuration File|*.csv";
            // With DereferenceLinks false, picking a shortcut returns the shortcut's own path
            // rather than its target.
            saveFileDialog.DereferenceLinks = false;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            saveFileDialog.RestoreDirectory = true ;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ConfigFilePath = saveFileDialog.FileName;
                // Export returns null on success or a failure message, which is shown after the
                // standard failure text.
                string failure =   config.Export(ConfigFilePath, checkBox_diag.Checked);
                if (failure == null)
                {
                    MessageBox.Show(Properties.Resources.ConfigSaved);
                }
                else
                {
                    // The resource format receives a newline as argument 0 and the failure message
                    // as argument 1.
                    MessageBox.Show(string.Format(Properties.Resources.ConfigSavedFailed, "\n", failure));
                }
            }
        }

    }
}
