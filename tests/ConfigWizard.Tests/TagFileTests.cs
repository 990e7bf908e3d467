/*
 * Round-trip tests of the CSV tag file. DataContainer.Export writes it after a Summary has been
 * shown, and Welcome.LoadData reads it into a new container, which is compared field by field and
 * also through the Frame. Other tests check the fixed line layout, the diagnostics tags and the
 * error results. Each test gets its own temporary folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class TagFileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test writes into its own folder.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>
        /// Three commands cover an integer write, a coil read and a REAL write with CDAB swap.
        /// </summary>
        static DataContainer Master()
        {
            DataContainer config = new DataContainer();
            config.MasterRole = true;
            config.BaudRate = 19200;
            config.ParityValue = Parity.Even;
            config.PollDelay = 500;
            config.RespTimeOut = 1200;
            config.ActivationCode = Code;
            Add(config, "Pump", 2, RegType.Rsg4Int, 5, 10, DataFlow.Ab2Modbus, SWAP.ABCD);
            Add(config, "Valves", 3, RegType.Coil1, 7, 16, DataFlow.Modbus2AB, SWAP.ABCD);
            Add(config, "Flow", 4, RegType.Rsg4Real, 100, 6, DataFlow.Ab2Modbus, SWAP.CDAB);
            return config;
        }

        /// <summary>
        /// Exports as the program does: the Summary has been shown, which sets the descriptions.
        /// </summary>
        string Export(DataContainer config, bool diag)
        {
            new Summary(config).InputData();
            string path = Path.Combine(folder, "config.csv");
            // Export returns null on success and an error text otherwise.
            Assert.Null(config.Export(path, diag));
            return path;
        }

        static DataContainer Open(string path)
        {
            DataContainer config = new DataContainer();
            Welcome welcome = new Welcome(config);
            // The Edit radio and a path make EditCSV true; LoadData returns null when the file
            // loads.
            Find<RadioButton>(welcome, "radio_Edit").Checked = true;
            Find<TextBox>(welcome, "textBox_Path").Text = path;
            Assert.True(welcome.EditCSV);
            Assert.Null(welcome.LoadData());
            return config;
        }

        [Fact]
        public void AFileThatExportWritesOpensAgainThroughTheWizard()
        {
            DataContainer slave = new DataContainer();
            slave.BaudRate = 38400;
            slave.SlaveID = 17;
            slave.ActivationCode = Code;
            slave.Rsg40.Enable = true;
            slave.Rsg40.Size = 20;
            string path = Export(slave, false);

            using (Frame frame = new Frame())
            {
                frame.Show();
                Find<RadioButton>(frame, "radio_Edit").Checked = true;
                Find<TextBox>(frame, "textBox_Path").Text = path;
                // Next on Welcome loads the file, so ModbusPage shows its baud and the slave role.
                // A valid code then lets Next reach SlavePage with station 17 and the ticked 4x
                // block of 20.
                Click(frame, "btn_Next");
                Assert.Equal("38400", Find<ComboBox>(frame, "comboBox_Baud").Text);
                Assert.True(Find<RadioButton>(frame, "radio_AsSlave").Checked);
                Find<TextBox>(frame, "textBox_Activation").Text = Code;
                Click(frame, "btn_Next");
                Assert.Equal(17, Find<NumericUpDown>(frame, "num_station").Value);
                Assert.True(Find<CheckBox>(frame, "ck_4x").Checked);
                Assert.Equal(20, Find<NumericUpDown>(frame, "num_size_4x").Value);
            }
        }

        [Fact]
        public void MasterSettingsAndCommandsSurviveExportAndImport()
        {
            DataContainer written = Master();
            DataContainer read = Open(Export(written, false));

            Assert.True(read.MasterRole);
            Assert.Equal(19200, read.BaudRate);
            // DataLength is never set on the written container, yet it reads back as 8.
            Assert.Equal(8, read.DataLength);
            Assert.Equal(Parity.Even, read.ParityValue);
            Assert.Equal(500, read.PollDelay);
            Assert.Equal(1200, read.RespTimeOut);
            // Commands are compared in Index order; Swap counts only for types after Rsg4Int, the
            // REAL ones, and is left out for the rest.
            Func<MasterCmd, string> shape = c => string.Join(" ", c.Index, c.Name, c.Station, c.RegisterType, c.From, c.Size, c.DataDirection,
                c.RegisterType > RegType.Rsg4Int ? c.Swap.ToString() : "");
            Assert.Equal(written.CollectionMasterCommand.Values.OrderBy(c => c.Index).Select(shape),
                read.CollectionMasterCommand.Values.OrderBy(c => c.Index).Select(shape));
        }

        [Fact]
        public void SlaveBlocksSurviveExportAndImport()
        {
            DataContainer written = new DataContainer();
            written.SlaveID = 9;
            written.ParityValue = Parity.Odd;
            written.ActivationCode = Code;
            written.Coil0.Enable = true;
            written.Coil0.Size = 12;
            written.Rsg30.Enable = true;
            written.Rsg30.Size = 5;
            written.Rsg31.Enable = true;
            written.Rsg31.Size = 6;
            written.Rsg41.Enable = true;
            written.Rsg41.Size = 4;
            DataContainer read = Open(Export(written, false));

            Assert.False(read.MasterRole);
            Assert.Equal(9, read.SlaveID);
            Assert.Equal(Parity.Odd, read.ParityValue);
            // Blocks in the order Coil0, Coil1, Rsg30, Rsg40, Rsg31, Rsg41, showing the size or
            // "-" when off: "12 - 5 - 6 4".
            Func<DataContainer, string> blocks = c => string.Join(" ", new[] { c.Coil0, c.Coil1, c.Rsg30, c.Rsg40, c.Rsg31, c.Rsg41 }
                .Select(b => b.Enable ? b.Size.ToString() : "-"));
            Assert.Equal("12 - 5 - 6 4", blocks(read));
        }

        [Fact]
        public void TheFileHoldsTheHeaderPortAndActivationTagsAndDiagnosticsOnlyWhenAsked()
        {
            string[] lines = File.ReadAllLines(Export(Master(), false));
            Assert.Equal("TYPE,SCOPE,NAME,DESCRIPTION,DATATYPE,SPECIFIER,ATTRIBUTES", lines[2]);
            Assert.StartsWith("TAG,,MBAUDR_19200,", lines[3]);
            Assert.StartsWith("TAG,,MOBDATABIT_8,", lines[4]);
            Assert.StartsWith("TAG,,MODBPARITY_2,", lines[5]);
            for (int i = 0; i < 8; i++)
            {
                Assert.Matches("^TAG,,ACTIVATION" + i + "_[0-9A-F]{16},", lines[6 + i]);
            }
            Assert.StartsWith("TAG,,MODBUSID_000,", lines[14]);
            // Flow is index 3, write, station 4, CDAB, From 100; its six registers are typed
            // REAL[3].
            Assert.Contains(lines, l => l.StartsWith("TAG,,MST003_W004_CDAB40100,") && l.Contains("\"REAL[3]\""));
            Assert.DoesNotContain(lines, l => l.Contains("M_CommStatus"));

            // Exporting with diag set adds the M_CommStatus, M_POLLNUM and M_RSPNNUM tags.
            lines = File.ReadAllLines(Export(Master(), true));
            Assert.Contains(lines, l => l.StartsWith("TAG,,M_CommStatus,"));
            Assert.Contains(lines, l => l.StartsWith("TAG,,M_POLLNUM,"));
            Assert.Contains(lines, l => l.StartsWith("TAG,,M_RSPNNUM,"));
        }

        [Fact]
        public void AWrongCodeWritesNoFileAndAMissingFileDoesNotOpen()
        {
            DataContainer config = Master();
            config.ActivationCode = "00-11-22";
            string path = Path.Combine(folder, "config.csv");
            // A short code makes Export return ActivationError before any file is written.
            Assert.Equal(Properties.Resources.ActivationError, config.Export(path, false));
            Assert.False(File.Exists(path));

            Welcome welcome = new Welcome(new DataContainer());
            Find<TextBox>(welcome, "textBox_Path").Text = path;
            // LoadData checks the path itself and returns FileNotExist for a missing file.
            Assert.Equal(Properties.Resources.FileNotExist, welcome.LoadData());
        }
    }
}
