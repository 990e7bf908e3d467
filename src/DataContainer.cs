/*
 * Holds the settings of one Modbus serial configuration and converts them to and from a CSV tag
 * file whose rows follow the column header written by WriteHeader. Export first runs
 * ActivationCalc, which turns the dash-separated ActivationCode into eight ACTIVATION tag rows
 * kept in instance fields. Only then does it write the header, the port tags, those rows, and
 * either the master command tags or the slave register tags, depending on MasterRole. Most
 * settings travel inside the tag names themselves, as zero-padded numbers or letter codes. Import
 * recovers them by cutting those names apart, clamping each value into range and falling back to
 * defaults when parsing fails. MasterCmd describes one master command and SlaveRsg one slave data
 * area, both held by DataContainer's collection and properties.
 */
namespace ConfigWizard {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using System.IO.Ports;
    /// <summary>
    /// One instance carries the whole configuration. The Activation fields below are scratch state
    /// written by ActivationCalc and read by Export, so they only hold rows after a call to
    /// ActivationCalc that returned null.
    /// </summary>
    public class DataContainer
    {
        /// <summary>
        /// Starts at MinPollDelay. The setter does not clamp; only Import forces the value into
        /// MinPollDelay..MaxPollDelay.
        /// </summary>
        private int _PollDelay = 250;

        public int PollDelay
        {
            get { return _PollDelay; }
            set { _PollDelay = value; }
        }
        /// <summary>
        /// Starts at MinRespTimeOut. The setter does not clamp; only Import forces the value into
        /// MinRespTimeOut..MaxRespTimeOut.
        /// </summary>
        private int _RespTimeOut = 750;

        public int RespTimeOut
        {
            get { return _RespTimeOut; }
            set { _RespTimeOut = value; }
        }
        /// <summary>
        /// Bounds used by Import when clamping. The four-digit maximums match the D4 padding in the
        /// POLLDLY_ and RSPNTMO_ tag names, e.g. 9999 gives POLLDLY_9999.
        /// </summary>
        public const int MinPollDelay = 250;
        public const int MaxPollDelay = 9999;
        public const int MinRespTimeOut = 750;
        public const int MaxRespTimeOut = 9999;

        /// <summary>
        /// The 16 bytes parsed from ActivationCode, overwritten in place by ActivationCalc: first
        /// with the raw values, then with the masked ones.
        /// </summary>
        byte[] ActivationByte = new byte[16];
        /// <summary>
        /// After a successful ActivationCalc each of these holds a complete ACTIVATIONn_ tag row,
        /// and Export writes them in order 0 to 7.
        /// </summary>
        string ActivationNum0;
        string ActivationNum1;
        string ActivationNum2;
        string ActivationNum3;
        string ActivationNum4;
        string ActivationNum5;
        string ActivationNum6;
        string ActivationNum7;
        /// <summary>
        /// 48 bytes, one for each pair made of one of the first four activation bytes and one of
        /// the last twelve (4 × 12), mixed into the activation rows.
        /// </summary>
        byte[] Redundance = new byte[48];

        /// <summary>
        /// True makes Export write the master section with MODBUSID_000. Import sets it from the
        /// MODBUSID_ value and makes it true only when that value is 0.
        /// </summary>
        private bool _MasterRole;

        public bool MasterRole
        {
            get { return _MasterRole; }
            set { _MasterRole = value; }
        }
        /// <summary>
        /// Expected as 16 hexadecimal byte values joined by '-'. ActivationCalc reports any other
        /// part count as an error.
        /// </summary>
        private string _ActivationCode;

        public string ActivationCode
        {
            get { return _ActivationCode; }
            set { _ActivationCode = value; }
        }
        /// <summary>
        /// No default is set, so an unset rate exports as MBAUDR_00000, which Import turns back
        /// into 9600. Import accepts only 9600, 19200 and 38400.
        /// </summary>
        private int _BaudRate;

        public int BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value; }
        }
        /// <summary>
        /// Exported as MOBDATABIT_8 by default. Import accepts only 7 or 8.
        /// </summary>
        private int _DataLength = 8;

        public int DataLength
        {
            get { return _DataLength; }
            set { _DataLength = value; }
        }
        /// <summary>
        /// Exported with D3 padding, e.g. 12 becomes MODBUSID_012. Import caps it at 247 and treats
        /// 0 as the master role.
        /// </summary>
        private int _SlaveID = 1;

        public int SlaveID
        {
            get { return _SlaveID; }
            set { _SlaveID = value; }
        }

        /// <summary>
        /// Defaults to Parity.None. Export writes the numeric enum value in the tag name and its
        /// name in the description, and Import keeps only 0, 1 or 2 (None, Odd, Even).
        /// </summary>
        private Parity _ParityValue;

        public Parity ParityValue
        {
            get { return _ParityValue; }
            set { _ParityValue = value; }
        }

        private Dictionary<Guid,MasterCmd> _CollectionMasterCommand;
        /// <summary>
        /// Master commands keyed by their own MasterCmd.id. The dictionary is created empty on
        /// first read and, with no setter, is never replaced; WriteMasterTag orders the values by
        /// Index, not by key.
        /// </summary>
        public Dictionary<Guid, MasterCmd> CollectionMasterCommand
        {
            get
            {
                if (_CollectionMasterCommand == null)
                {
                    _CollectionMasterCommand = new Dictionary<Guid, MasterCmd>();
                }
                return _CollectionMasterCommand;
            }
        }
        /// <summary>
        /// Slave data areas. Each getter creates a default SlaveRsg on first read, so the property
        /// never returns null, even after null has been assigned.
        /// </summary>
        SlaveRsg _Coil0;
        SlaveRsg _Coil1;
        SlaveRsg _Rsg30;
        SlaveRsg _Rsg40;
        SlaveRsg _Rsg31;
        SlaveRsg _Rsg41;

        public SlaveRsg Coil0
        {
            get
            {
                if (_Coil0 == null) _Coil0 = new SlaveRsg();
                return _Coil0;
            }
            set { _Coil0 = value; }
        }
        public SlaveRsg Coil1
        {
            get
            {
                if (_Coil1 == null) _Coil1 = new SlaveRsg();
                return _Coil1;
            }
            set { _Coil1 = value; }
        }
        public SlaveRsg Rsg30
        {
            get
            {
                if (_Rsg30 == null) _Rsg30 = new SlaveRsg();
                return _Rsg30;
            }
            set { _Rsg30 = value; }
        }
        public SlaveRsg Rsg40
        {
            get
            {
                if (_Rsg40 == null) _Rsg40 = new SlaveRsg();
                return _Rsg40;
            }
            set { _Rsg40 = value; }
        }
        public SlaveRsg Rsg31
        {
            get
            {
                // Real areas start at Size 2 because Export halves the size into REAL elements, so
                // a fresh area exports as REAL[1].
                if (_Rsg31 == null) { 
                    _Rsg31 = new SlaveRsg(); 
                    _Rsg31.Size = 2; }
                return _Rsg31;
            }
            set { _Rsg31 = value; }
        }
        public SlaveRsg Rsg41
        {
            get
            {
                if (_Rsg41 == null)
                {
                    // Same two-register default as Rsg31.
                    _Rsg41 = new SlaveRsg();
                    _Rsg41.Size = 2;
                }
                return _Rsg41;
            }
            set { _Rsg41 = value; }
        }

        /// <summary>
        /// Attribute text for the last column, with decimal radix for integer tags and float radix
        /// for REAL tags. Several rows below spell out the INTType text inline.
        /// </summary>
        const string INTType = @"(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)";
        const string REALType = @"(RADIX := Float, Constant := false, ExternalAccess := Read/Write)";
        /// <summary>
        /// Writes the three serial-port rows, with each setting encoded in the tag name, e.g.
        /// BaudRate 19200 gives MBAUDR_19200 and Parity.Even gives MODBPARITY_2. Import matches
        /// these exact prefixes and their lengths.
        /// </summary>
        void WriteModbusPortTag(StreamWriter writer)
        {
            string tag = string.Format(@"TAG,,MBAUDR_{0:D5},""{2}"",""DINT[1]"","""",""{1}""", BaudRate, INTType, Properties.Resources.Modbus_Baud);
            writer.WriteLine(tag);
            tag = @"TAG,,MOBDATABIT_" + DataLength + @",""" + Properties.Resources.Modbus_Len + @""",""SINT[1]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
            writer.WriteLine(tag);
            tag = @"TAG,,MODBPARITY_" + (int)ParityValue + @",""" + Properties.Resources.Modbus_Parity + @":" + ParityValue.ToString() + @""",""SINT[1]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
            writer.WriteLine(tag);
        }
        /// <summary>
        /// Returns null on success, or the ActivationError resource text when the code does not
        /// split into exactly 16 parts. A part that is not a hex byte makes Convert.ToByte throw,
        /// and a null ActivationCode makes Split throw; neither exception is caught here or in
        /// Export.
        /// </summary>
        string ActivationCalc()
        {
            string error = null;

            IList<string> values = ActivationCode.Split(new char[] { '-' });
            if (values.Count != 16)
            {
                error = Properties.Resources.ActivationError;
            }
            else
            {
                for (int i = 0; i < values.Count; i++)
                {
                    ActivationByte[i] = Convert.ToByte(values[i], 16);
                }
                // Builds the 48 redundancy bytes from the raw bytes, before masking. Entry
                // i*12+(j-4) is byte i XOR byte j, e.g. i=1, j=4 lands at 12. Running this after
                // the masking lines would change every entry whose two masks differ.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 4; j < 16; j++)
                    {
                        Redundance[i * 12 + j - 4] = (byte)(ActivationByte[i] ^ ActivationByte[j]);
                    }
                }
                // Each of the 16 bytes is XORed with its own fixed constant; XOR with the same
                // constant again restores the byte.
                ActivationByte[0] = (byte)(ActivationByte[0] ^ 0x82);
                ActivationByte[1] = (byte)(ActivationByte[1] ^ 0x02);
                ActivationByte[2] = (byte)(ActivationByte[2] ^ 0xA0);
                ActivationByte[3] = (byte)(ActivationByte[3] ^ 0x0C);
                ActivationByte[4] = (byte)(ActivationByte[4] ^ 0x02);
                ActivationByte[5] = (byte)(ActivationByte[5] ^ 0xC0);
                ActivationByte[6] = (byte)(ActivationByte[6] ^ 0x88);
                ActivationByte[7] = (byte)(ActivationByte[7] ^ 0x60);
                ActivationByte[8] = (byte)(ActivationByte[8] ^ 0x18);
                ActivationByte[9] = (byte)(ActivationByte[9] ^ 0x14);
                ActivationByte[10] = (byte)(ActivationByte[10] ^ 0x18);
                ActivationByte[11] = (byte)(ActivationByte[11] ^ 0x82);
                ActivationByte[12] = (byte)(ActivationByte[12] ^ 0x60);
                ActivationByte[13] = (byte)(ActivationByte[13] ^ 0x18);
                ActivationByte[14] = (byte)(ActivationByte[14] ^ 0x14);
                ActivationByte[15] = (byte)(ActivationByte[15] ^ 0x0C);
                // Each row packs eight bytes as 16 upper-case hex digits. Six are redundancy bytes
                // in ascending order (0–5 in row 0, 6–11 in row 1, up to 42–47 in row 7). The
                // other two are masked activation bytes (0–1, 2–3, … 14–15), placed at positions
                // that vary from row to row.
                ActivationNum0 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", Redundance[0], Redundance[1], Redundance[2], ActivationByte[0], ActivationByte[1], Redundance[3], Redundance[4], Redundance[5]);
                ActivationNum1 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", Redundance[6], Redundance[7], ActivationByte[2], Redundance[8], Redundance[9], ActivationByte[3], Redundance[10], Redundance[11]);
                ActivationNum2 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", Redundance[12], ActivationByte[4], Redundance[13], Redundance[14], Redundance[15], Redundance[16], ActivationByte[5], Redundance[17]);
                ActivationNum3 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", ActivationByte[6], Redundance[18], Redundance[19], Redundance[20], Redundance[21], Redundance[22], Redundance[23], ActivationByte[7]);
                ActivationNum4 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", ActivationByte[8], Redundance[24], Redundance[25], Redundance[26], Redundance[27], Redundance[28], Redundance[29], ActivationByte[9]);
                ActivationNum5 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", Redundance[30], ActivationByte[10], Redundance[31], Redundance[32], Redundance[33], Redundance[34], ActivationByte[11], Redundance[35]);
                ActivationNum6 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", Redundance[36], Redundance[37], ActivationByte[12], Redundance[38], Redundance[39], ActivationByte[13], Redundance[40], Redundance[41]);
                ActivationNum7 = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}", Redundance[42], Redundance[43], Redundance[44], ActivationByte[14], ActivationByte[15], Redundance[45], Redundance[46], Redundance[47]);

                // Wraps each hex string into a full tag row named ACTIVATIONn_ followed by those
                // 16 digits, so the fields now hold whole lines ready for Export to write.
                ActivationNum0 = @"TAG,,ACTIVATION0_" + ActivationNum0 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum1 = @"TAG,,ACTIVATION1_" + ActivationNum1 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum2 = @"TAG,,ACTIVATION2_" + ActivationNum2 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum3 = @"TAG,,ACTIVATION3_" + ActivationNum3 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum4 = @"TAG,,ACTIVATION4_" + ActivationNum4 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum5 = @"TAG,,ACTIVATION5_" + ActivationNum5 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum6 = @"TAG,,ACTIVATION6_" + ActivationNum6 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
                ActivationNum7 = @"TAG,,ACTIVATION7_" + ActivationNum7 + @",""" + Properties.Resources.ActivationDesp + @""",""SINT[51]"","""",""(RADIX := Decimal, Constant := false, ExternalAccess := Read/Write)""";
            }

            return error;
        }
        /// <summary>
        /// Writes the master section: fixed identity and status rows, the poll delay and timeout
        /// encoded in tag names, then one row per command. With diag false the three diagnostic
        /// rows are left out.
        /// </summary>
        void WriteMasterTag(StreamWriter writer, bool diag)
        {
            // Station address 0 in this name is what makes Import set MasterRole to true.
            string tag = string.Format(@"TAG,,MODBUSID_000,""{1}"",""INT[1]"","""",""{0}""", INTType, Properties.Resources.Modbus_Add);
            writer.WriteLine(tag);
            tag = string.Format(@"TAG,,M_VALD,""{1}"",""SINT[299]"","""",""{0}""", INTType, Properties.Resources.MasterDesp + Properties.Resources.Tag_Check);
            writer.WriteLine(tag);
            if (diag)
            {
                tag = string.Format(@"TAG,,M_CommStatus,""{1}"",""SINT[291]"","""",""{0}""", INTType, Properties.Resources.MasterDesp + Properties.Resources.Comm_status);
                writer.WriteLine(tag);
                tag = string.Format(@"TAG,,M_POLLNUM,""{1}"",""DINT[291]"","""",""{0}""", INTType, Properties.Resources.MasterDesp + Properties.Resources.Poll_Num);
                writer.WriteLine(tag);
                tag = string.Format(@"TAG,,M_RSPNNUM,""{1}"",""DINT[291]"","""",""{0}""", INTType, Properties.Resources.MasterDesp + Properties.Resources.Response_Num);
                writer.WriteLine(tag);
            }

            // D4 padding, e.g. PollDelay 250 gives POLLDLY_0250 and RespTimeOut 1500 gives
            // RSPNTMO_1500.
            tag = string.Format(@"TAG,,POLLDLY_{0:D4},""{2}"",""DINT[1]"","""",""{1}""", PollDelay, INTType, Properties.Resources.MasterDesp + Properties.Resources.Modbus_PollDelay);
            writer.WriteLine(tag);
            tag = string.Format(@"TAG,,RSPNTMO_{0:D4},""{2}"",""DINT[1]"","""",""{1}""", RespTimeOut, INTType, Properties.Resources.MasterDesp + Properties.Resources.Modbus_Timeout);
            writer.WriteLine(tag);
            // Commands are numbered by their position in Index order (i + 1), not by Index itself.
            // Index values 2, 5 and 9 are written as MST001, MST002 and MST003, and Import reads
            // them back as 1, 2 and 3.
            int MbAdd = 0;
            List<MasterCmd> MC = CollectionMasterCommand.Values.OrderBy(c => c.Index).ToList();
            for (int i = 0; i < MC.Count; i++)
            {
                // Turns From into a five-digit Modbus reference by adding the area base. An
                // Rsg4Int command with From 15 gives 40015, and a Coil0 command with From 7 gives
                // 00007 after D5 padding. Any other RegisterType leaves MbAdd as it was.
                switch (MC[i].RegisterType)
                {
                    case RegType.Coil0:
                        MbAdd = MC[i].From;
                        break;
                    case RegType.Coil1:
                        MbAdd = 10000 + MC[i].From;
                        break;
                    case RegType.Rsg3Int:
                    case RegType.Rsg3Real:
                        MbAdd = 30000 + MC[i].From;
                        break;
                    case RegType.Rsg4Int:
                    case RegType.Rsg4Real:
                        MbAdd = 40000 + MC[i].From;
                        break;
                }
                // Real commands put the Swap name between the station and the address and halve
                // Size into REAL elements. The third command, writing to station 1 in CDAB order
                // at 40001 with Size 4, gives MST003_W001_CDAB40001 as REAL[2]. W marks Ab2Modbus
                // and R every other direction; Import reads the direction back from that letter.
                if (MC[i].RegisterType == RegType.Rsg3Real || MC[i].RegisterType == RegType.Rsg4Real)
                {
                    if (MC[i].DataDirection == DataFlow.Ab2Modbus)
                    {
                        tag = string.Format(@"TAG,,MST{0:D3}_W{1:D3}_{2}" + @"{3:D5}" + @",""{6}"",""REAL[{4}]"","""",""{5}""", (i + 1), MC[i].Station, MC[i].Swap, MbAdd, MC[i].Size / 2, REALType, Properties.Resources.MasterDesp + ":" + MC[i].Description);
                    }
                    else
                    {
                        tag = string.Format(@"TAG,,MST{0:D3}_R{1:D3}_{2}" + @"{3:D5}" + @",""{6}"",""REAL[{4}]"","""",""{5}""", (i + 1), MC[i].Station, MC[i].Swap, MbAdd, MC[i].Size / 2, REALType, Properties.Resources.MasterDesp + ":" + MC[i].Description);
                    }
                }
                else if (MC[i].RegisterType == RegType.Coil0 || MC[i].RegisterType == RegType.Coil1)
                {
                    if (MC[i].DataDirection == DataFlow.Ab2Modbus)
                    {
                        tag = string.Format(@"TAG,,MST{0:D3}_W{1:D3}_" + @"{2:D5}" + @",""{5}"",""SINT[{3}]"","""",""{4}""", (i + 1), MC[i].Station, MbAdd, MC[i].Size, INTType, Properties.Resources.MasterDesp + ":" + MC[i].Description);
                    }
                    else
                    {
                        tag = string.Format(@"TAG,,MST{0:D3}_R{1:D3}_" + @"{2:D5}" + @",""{5}"",""SINT[{3}]"","""",""{4}""", (i + 1), MC[i].Station, MbAdd, MC[i].Size, INTType, Properties.Resources.MasterDesp + ":" + MC[i].Description);
                    }
                }
                else
                {
                    // The remaining types, the integer registers, use INT elements with Size
                    // unchanged.
                    if (MC[i].DataDirection == DataFlow.Ab2Modbus)
                    {
                        tag = string.Format(@"TAG,,MST{0:D3}_W{1:D3}_" + @"{2:D5}" + @",""{5}"",""INT[{3}]"","""",""{4}""", (i + 1), MC[i].Station, MbAdd, MC[i].Size, INTType, Properties.Resources.MasterDesp + ":" + MC[i].Description);
                    }
                    else
                    {
                        tag = string.Format(@"TAG,,MST{0:D3}_R{1:D3}_" + @"{2:D5}" + @",""{5}"",""INT[{3}]"","""",""{4}""", (i + 1), MC[i].Station, MbAdd, MC[i].Size, INTType, Properties.Resources.MasterDesp + ":" + MC[i].Description);
                    }
                }
                writer.WriteLine(tag);
            }
        }
        /// <summary>
        /// Writes the slave section: the station address row, a status row, then one row for each
        /// enabled area. The fixed names Coil00001 through Rgst41001 are the exact names Import
        /// compares against. Real areas halve Size into REAL elements, e.g. Rsg41.Size 10 gives
        /// REAL[5].
        /// </summary>
        void WriteSlaveTag(StreamWriter writer)
        {
            string tag = string.Format(@"TAG,,MODBUSID_{0:D3}" + @",""{2}"",""INT[1]"","""",""{1}""", SlaveID, INTType, Properties.Resources.Modbus_Add);
            writer.WriteLine(tag);
            tag = string.Format(@"TAG,,S_VALD,""{1}"",""SINT[11]"","""",""{0}""", INTType, Properties.Resources.SlaveDesp + Properties.Resources.Tag_Check);
            writer.WriteLine(tag);
            if (Coil0.Enable)
            {
                tag = string.Format(@"TAG,,Coil00001,""{2}"",""SINT[{0}]"","""",""{1}""", Coil0.Size, INTType, Properties.Resources.SlaveDesp + Coil0.Description);
                writer.WriteLine(tag);
            }
            if (Coil1.Enable)
            {
                tag = string.Format(@"TAG,,Coil10001,""{2}"",""SINT[{0}]"","""",""{1}""", Coil1.Size, INTType, Properties.Resources.SlaveDesp + Coil1.Description); 
                writer.WriteLine(tag);
            }
            if (Rsg30.Enable)
            {
                tag = string.Format(@"TAG,,Rgst30001,""{2}"",""INT[{0}]"","""",""{1}""", Rsg30.Size, INTType, Properties.Resources.SlaveDesp + Rsg30.Description);
                writer.WriteLine(tag);
            }
            if (Rsg31.Enable)
            {
                tag = string.Format(@"TAG,,Rgst31001,""{2}"",""REAL[{0}]"","""",""{1}""", Rsg31.Size / 2, REALType, Properties.Resources.SlaveDesp + Rsg31.Description);
                writer.WriteLine(tag);
            }
            if (Rsg40.Enable)
            {
                tag = string.Format(@"TAG,,Rgst40001,""{2}"",""INT[{0}]"","""",""{1}""", Rsg40.Size, INTType, Properties.Resources.SlaveDesp + Rsg40.Description);
                writer.WriteLine(tag);
            }
            if (Rsg41.Enable)
            {
                tag = string.Format(@"TAG,,Rgst41001,""{2}"",""REAL[{0}]"","""",""{1}""", Rsg41.Size / 2, REALType, Properties.Resources.SlaveDesp + Rsg41.Description);
                writer.WriteLine(tag);
            }
        }
        /// <summary>
        /// Returns the ActivationCalc error without touching the file, or null after writing. A
        /// missing folder is created first, and FileMode.Create replaces any existing file. Rows go
        /// out in a fixed order: header, port rows, eight activation rows, then the master or slave
        /// section.
        /// </summary>
        public string Export(string path,bool diag)
        {
            string error = null;
            error = ActivationCalc();
            if (error == null)
            {
                FileInfo fi = new FileInfo(path);
                if (!fi.Directory.Exists) fi.Directory.Create();

                FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
                // Import reads with the same Encoding.Default.
                StreamWriter writer = new StreamWriter(stream, Encoding.Default);
                WriteHeader(writer);
                WriteModbusPortTag(writer);
                writer.WriteLine(ActivationNum0);
                writer.WriteLine(ActivationNum1);
                writer.WriteLine(ActivationNum2);
                writer.WriteLine(ActivationNum3);
                writer.WriteLine(ActivationNum4);
                writer.WriteLine(ActivationNum5);
                writer.WriteLine(ActivationNum6);
                writer.WriteLine(ActivationNum7);
                if (MasterRole)
                {
                    WriteMasterTag(writer,diag);
                }
                else
                {
                    WriteSlaveTag(writer);
                }
                // Closing the writer flushes the buffered text before the stream is closed.
                writer.Close();
                stream.Close();
            }
            return error;
        }
        /// <summary>
        /// Writes three leading lines: a remark line, a line holding 0.3, and the column names.
        /// Import skips the first line by starting at index 1 and ignores the other two because
        /// their first cell is not TAG.
        /// </summary>
        void WriteHeader(StreamWriter writer)
        {
            string header = @"remark,""Company = """;
            writer.WriteLine(header);
            header = @"0.3";
            writer.WriteLine(header);
            header = @"TYPE,SCOPE,NAME,DESCRIPTION,DATATYPE,SPECIFIER,ATTRIBUTES";
            writer.WriteLine(header);
        }
        /// <summary>
        /// Reads a file in the Export format into this instance. Returns null on success, the
        /// exception message when reading fails, or the FileNotExist resource text when the file is
        /// missing. Nothing is reset first: unrecognized rows leave their settings as they were,
        /// and master commands are added to the existing collection.
        /// </summary>
        public string Import(string path)
        {
            string error = null;
            if (File.Exists(path))
            {
                string[] alllines;
                try
                {
                    alllines = File.ReadAllLines(path, Encoding.Default);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }

                // Lines are split on every comma with quotes left in place. cells[2] is the tag
                // name, cells[3] the quoted description, and cells[4] the data type with its quote
                // marks, such as "INT[10]".
                for (int i = 1; i < alllines.Length; i++)
                {
                    string[] cells = alllines[i].Split(new char[] { ',' });
                    if (cells[0] == "TAG")
                    {
                        if (cells[2].StartsWith("MODBUSID_"))
                        {
                            try
                            {
                                // The prefix MODBUSID_ is nine characters, so MODBUSID_012 yields
                                // 12. A value that fails to parse falls back to 1.
                                SlaveID = Convert.ToInt32(cells[2].Substring(9));
                            }
                            catch
                            {
                                SlaveID = 1;
                            }
                            if (SlaveID > 247) SlaveID = 247;
                            if (SlaveID == 0)
                            {
                                MasterRole = true;
                            }
                            else
                            {
                                MasterRole = false;
                            }
                        }
                        // MBAUDR_ is seven characters. Anything other than the three supported
                        // rates becomes 9600.
                        if (cells[2].StartsWith("MBAUDR_"))
                        {
                            try
                            {
                                BaudRate = Convert.ToInt32(cells[2].Substring(7));
                            }
                            catch
                            {
                                BaudRate = 9600;
                            }
                            if (BaudRate != 9600 && BaudRate != 19200 && BaudRate != 38400) BaudRate = 9600;
                        }
                        // MOBDATABIT_ is eleven characters.
                        if (cells[2].StartsWith("MOBDATABIT_"))
                        {
                            try
                            {
                                DataLength = Convert.ToInt32(cells[2].Substring(11));
                            }
                            catch
                            {
                                DataLength = 8;
                            }
                            if (DataLength != 7 && DataLength != 8) DataLength = 8;
                        }
                        // MODBPARITY_ is also eleven characters. Values other than 0, 1 and 2
                        // become 0, Parity.None.
                        if (cells[2].StartsWith("MODBPARITY_"))
                        {
                            int value;
                            try
                            {
                                value = Convert.ToInt32(cells[2].Substring(11));
                            }
                            catch
                            {
                                value = 0;
                            }
                            if (value != 0 && value != 1 && value != 2) value = 0;

                            ParityValue = (Parity)value; 
                        }
                        // A value that fails to parse becomes 0 and is then raised to the minimum,
                        // so POLLDLY_abc gives 250.
                        if (cells[2].StartsWith("POLLDLY_"))
                        {
                            try
                            {
                                PollDelay = Convert.ToInt32(cells[2].Substring(8));
                            }
                            catch
                            {
                                PollDelay = 0;
                            }
                            if (PollDelay < MinPollDelay) PollDelay = MinPollDelay;
                            if (PollDelay > MaxPollDelay) PollDelay = MaxPollDelay;
                        }

                        // As with the poll delay, a parse failure ends at the minimum of 750.
                        if (cells[2].StartsWith("RSPNTMO_"))
                        {
                            try
                            {
                                RespTimeOut = Convert.ToInt32(cells[2].Substring(8));
                            }
                            catch
                            {
                                RespTimeOut = 0;
                            }
                            if (RespTimeOut < MinRespTimeOut) RespTimeOut = MinRespTimeOut;
                            if (RespTimeOut > MaxRespTimeOut) RespTimeOut = MaxRespTimeOut;
                        }

                        // The area is enabled just by this row being present. The quoted "SINT[
                        // prefix is six characters, so "SINT[100]" leaves 100 followed by ] and a
                        // quote, and both are stripped before parsing. A failed parse gives 1, and
                        // sizes above 1000 are capped.
                        if (cells[2] == "Coil00001" && cells[4].StartsWith(@"""SINT["))
                        {
                            
                            Coil0.Enable = true;
                            string nums = cells[4].Substring(6);
                            nums = nums.Replace("]", "");
                            nums = nums.Replace("\"", "");
                            try
                            {
                                Coil0.Size = Convert.ToInt32(nums);
                            }
                            catch
                            {
                                Coil0.Size = 1;
                            }
                            if (Coil0.Size > 1000) Coil0.Size = 1000; 
                        }
                        // Same parsing as Coil0, for the 10001 coil area.
                        if (cells[2] == "Coil10001" && cells[4].StartsWith(@"""SINT["))
                        {
                            Coil1.Enable = true;
                            string nums = cells[4].Substring(6);
                            nums = nums.Replace("]", "");
                            nums = nums.Replace("\"", "");
                            try
                            {
                                Coil1.Size = Convert.ToInt32(nums);
                            }
                            catch
                            {
                                Coil1.Size = 1;
                            }
                            if (Coil1.Size > 1000) Coil1.Size = 1000;
                        }
                        // The quoted "INT[ prefix is five characters, one fewer than for SINT and
                        // REAL.
                        if (cells[2] == "Rgst30001" && cells[4].StartsWith(@"""INT["))
                        {
                            
                            Rsg30.Enable = true;
                            string nums = cells[4].Substring(5);
                            nums = nums.Replace("]", "");
                            nums = nums.Replace("\"", "");
                            try
                            {
                                Rsg30.Size = Convert.ToInt32(nums);
                            }
                            catch
                            {
                                Rsg30.Size = 1;
                            }
                            if (Rsg30.Size > 1000) Rsg30.Size = 1000;
                        }
                        // Same as Rsg30, for the 40001 area.
                        if (cells[2] == "Rgst40001" && cells[4].StartsWith(@"""INT["))
                        {                            
                            Rsg40.Enable = true;
                            string nums = cells[4].Substring(5);
                            nums = nums.Replace("]", "");
                            nums = nums.Replace("\"", "");
                            try
                            {
                                Rsg40.Size = Convert.ToInt32(nums);
                            }
                            catch
                            {
                                Rsg40.Size = 1;
                            }
                            if (Rsg40.Size > 1000) Rsg40.Size = 1000;
                        }
                        // The REAL count is doubled back into registers, e.g. REAL[5] gives Size
                        // 10, which is why the cap is 2000 rather than 1000. A failed parse gives
                        // 2, one REAL.
                        if (cells[2] == "Rgst31001" && cells[4].StartsWith(@"""REAL["))
                        {
                            Rsg31.Enable = true;
                            string nums = cells[4].Substring(6);
                            nums = nums.Replace("]", "");
                            nums = nums.Replace("\"", "");
                            try
                            {
                                Rsg31.Size = Convert.ToInt32(nums);
                                Rsg31.Size = Rsg31.Size * 2;
                            }
                            catch
                            {
                                Rsg31.Size = 2;
                            }
                            if (Rsg31.Size > 2000) Rsg31.Size = 2000;
                        }
                        // Same as Rsg31, for the 41001 area.
                        if (cells[2] == "Rgst41001" && cells[4].StartsWith(@"""REAL["))
                        {                           
                            Rsg41.Enable = true;
                            string nums = cells[4].Substring(6);
                            nums = nums.Replace("]", "");
                            nums = nums.Replace("\"", "");
                            try
                            {
                                Rsg41.Size = Convert.ToInt32(nums);
                                Rsg41.Size = Rsg41.Size * 2;
                            }
                            catch
                            {
                                Rsg41.Size = 2;
                            }
                            if (Rsg41.Size > 2000) Rsg41.Size = 2000;
                        }

                        // Parses names written by WriteMasterTag, e.g. MST002_R005_40015: part 0
                        // gives Index 2, part 1 gives Station 5 and the direction, and part 2
                        // gives the area digit and From. Any exception inside drops the row
                        // silently, including a bad number, an unknown area digit or swap code, or
                        // a description without " [".
                        if (cells[2].StartsWith("MST"))
                        {
                            string[] nameParts = cells[2].Split(new char[] { '_' });
                            try
                            {
                                if (nameParts.Length == 3)
                                {
                                    MasterCmd MC = new MasterCmd(Guid.NewGuid());
                                    MC.Index = Convert.ToInt32(nameParts[0].Substring(3));
                                    MC.Station = Convert.ToInt32(nameParts[1].Substring(1));
                                    // The command name comes from the description: quotes and the
                                    // literal :Master: are removed, and the text before the last "
                                    // [" is kept. When " [" is absent, LastIndexOf returns -1 and
                                    // Substring throws.
                                    string NameDesc = cells[3];
                                    NameDesc = NameDesc.Replace(@"""", "");
                                    NameDesc = NameDesc.Replace(@":Master:", "");
                                    int Index = NameDesc.LastIndexOf(@" [");
                                    MC.Name = NameDesc.Substring(0, Index);
                                    if (nameParts[1].StartsWith("R"))
                                        MC.DataDirection = DataFlow.Modbus2AB;
                                    else
                                        MC.DataDirection = DataFlow.Ab2Modbus;
                                    if (cells[4].StartsWith(@"""INT["))
                                    {
                                        string strSize = cells[4].Replace(@"""INT[", "");
                                        strSize = strSize.Replace(@"]", "");
                                        strSize = strSize.Replace(@"""", "");
                                        MC.Size = Convert.ToInt32(strSize);
                                        // The first digit picks the area and the rest is From,
                                        // e.g. 40015 gives '4' and 15. For INT only 3 and 4 are
                                        // accepted.
                                        MC.From = Convert.ToInt32(nameParts[2].Substring(1));
                                        switch (nameParts[2][0])
                                        {
                                            case '3':
                                                MC.RegisterType = RegType.Rsg3Int;
                                                break;
                                            case '4':
                                                MC.RegisterType = RegType.Rsg4Int;
                                                break;
                                            default:
                                                throw new Exception();
                                        }
                                    }
                                    else if (cells[4].StartsWith(@"""SINT["))
                                    {
                                        string strSize = cells[4].Replace(@"""SINT[", "");
                                        strSize = strSize.Replace(@"]", "");
                                        strSize = strSize.Replace(@"""", "");
                                        MC.Size = Convert.ToInt32(strSize);
                                        // For SINT the leading digit must be 0 or 1, e.g. 10003 is
                                        // a Coil1 command with From 3.
                                        MC.From = Convert.ToInt32(nameParts[2].Substring(1));
                                        switch (nameParts[2][0])
                                        {
                                            case '0':
                                                MC.RegisterType = RegType.Coil0;
                                                break;
                                            case '1':
                                                MC.RegisterType = RegType.Coil1;
                                                break;
                                            default:
                                                throw new Exception();
                                        }
                                    }
                                    else if (cells[4].StartsWith(@"""REAL["))
                                    {
                                        // Real parts start with the four-letter swap code, so the
                                        // area digit is at position 4 and From starts at 5. For
                                        // example, CDAB40001 gives Rsg4Real, From 1 and SWAP.CDAB,
                                        // and the REAL count is doubled back to registers.
                                        string strSize = cells[4].Replace(@"""REAL[", "");
                                        strSize = strSize.Replace(@"]", "");
                                        strSize = strSize.Replace(@"""", "");
                                        MC.Size = Convert.ToInt32(strSize);
                                        MC.Size = MC.Size * 2;
                                        MC.From = Convert.ToInt32(nameParts[2].Substring(5));
                                        switch (nameParts[2][4])
                                        {
                                            case '3':
                                                MC.RegisterType = RegType.Rsg3Real;
                                                break;
                                            case '4':
                                                MC.RegisterType = RegType.Rsg4Real;
                                                break;
                                            default:
                                                throw new Exception();
                                        }
                                        switch (nameParts[2].Substring(0, 4))
                                        {
                                            case "ABCD":
                                                MC.Swap = SWAP.ABCD;
                                                break;
                                            case "BADC":
                                                MC.Swap = SWAP.BADC;
                                                break;
                                            case "CDAB":
                                                MC.Swap = SWAP.CDAB;
                                                break;
                                            case "DCBA":
                                                MC.Swap = SWAP.DCBA;
                                                break;
                                            default:
                                                throw new Exception();
                                        }
                                    }

                                    // Each command gets a new Guid, so importing the same file
                                    // twice adds every command twice.
                                    CollectionMasterCommand.Add(MC.id, MC);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                error = Properties.Resources.FileNotExist;
            }
            return error;
        }
    }
    /// <summary>
    /// One master command. From is the offset inside the area chosen by RegisterType, and
    /// WriteMasterTag adds the area base. Size is halved into REAL elements for real commands and
    /// used as is otherwise.
    /// </summary>
    public class MasterCmd
    {
        /// <summary>
        /// id becomes the key in CollectionMasterCommand. Name starts as MasterCommand until it is
        /// replaced.
        /// </summary>
        public MasterCmd(Guid GID) 
        {
            id = GID;
            this.Name = "MasterCommand";
        }
        public string Name { get; set; }
        public int Station = 1;
        public int Size = 1;
        public RegType RegisterType;
        public SWAP Swap;
        public DataFlow DataDirection;
        public int Index = 1;
        /// <summary>
        /// Text such as 3 - MasterCommand, built from Index and Name.
        /// </summary>
        public string Display { get { return Index + " - " + Name; } }
        public string Description;
        public int From = 1;
        public Guid id { get; set; }
    }
    /// <summary>
    /// One slave data area. Enable decides whether WriteSlaveTag emits its row, and Size is written
    /// as the element count, halved for the real areas.
    /// </summary>
    public class SlaveRsg
    {
        public bool Enable = false;
        public int Size = 1;
        public string Description;
    }
}
