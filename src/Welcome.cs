/*
 * Lets the user choose between starting a new configuration and editing an existing CSV file, and
 * reads or writes a device's network settings over UDP. Refresh sends "<GET>" to the address in
 * the IP box, unpacks the 23-byte reply body into the shared byte arrays and the edit boxes, and
 * remembers the reported address in CurIP. Apply parses the boxes back into the same arrays
 * through IsValid, sends a 29-byte "<POST>" packet to CurIP and, on an exact "<POST>OK" reply,
 * runs a BackgroundWorker that only animates the progress bar before reporting success. Both
 * exchanges use one UdpClient bound to local port 22951, opened by TryConnect and closed by
 * DeInitNetWork after a single receive, all on the UI thread.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace ConfigWizard
{
    public partial class Welcome : MyUserControl
    {
        /// <summary>
        /// Supplied by the wizard; used here only by LoadData to import the chosen CSV path.
        /// </summary>
        private DataContainer config;
        /// <summary>
        /// Recreated by every TryConnect and closed after each exchange, so it is open only between
        /// connecting and the one reply.
        /// </summary>
        private UdpClient client;
        /// <summary>
        /// Set after a successful refresh and never cleared in this class; EnableButtons keeps
        /// Apply off until it is true, so a write always follows a read.
        /// </summary>
        private bool RefreshSucc;
        /// <summary>
        /// Address that SetValues sends to. Editing the IP box changes the address written into the
        /// packet, not where the packet goes.
        /// </summary>
        private string CurIP;

        /// <summary>
        /// Wire values shared by GetValues, IsValid and SetValues; each array matches its field
        /// width in the packet: 4 bytes per address and 6 for the MAC.
        /// </summary>
        private byte[] IP_Addr = new byte[4];
        private byte[] Sub_Mask = new byte[4];
        private byte[] Gateway_IP = new byte[4];
        private byte[] S0_DIP = new byte[4];
        private byte[] Mac_Addr = new byte[6];
        /// <summary>
        /// Overwritten by IsValid or GetValues before any packet is built.
        /// </summary>
        private byte Slot = 99;

        /// <summary>
        /// Drives only the progress animation after a write; no network work runs on it.
        /// </summary>
        private BackgroundWorker bkworker = new BackgroundWorker();

        public Welcome(DataContainer Data)
        {
            InitializeComponent();
            InitLocalString();
            config = Data;
            // Starts in new-file mode, with the browse button and path box locked until the edit
            // radio is chosen.
            radio_New.Checked = true;
            radio_Edit.Checked = false;
            btn_browse.Enabled = false;
            textBox_Path.Enabled = false;

            // MAC editing is off by default; IsValid then keeps whatever MAC was last read.
            checkBox_Mac.Checked = false;
            textBox_Mac.Enabled = false;
            // bkworker
            bkworker.WorkerReportsProgress = true;
            bkworker.WorkerSupportsCancellation = true;
            bkworker.RunWorkerCompleted +=
               new RunWorkerCompletedEventHandler(bkworker_RunWorkerCompleted);
            bkworker.DoWork +=
               new DoWorkEventHandler(bkworker_DoWork);
            bkworker.ProgressChanged +=
               new ProgressChangedEventHandler(bkworker_ProgressChanged);

            // Default device address used by the first Refresh.
            ipEditBox_IP.Text = "192.168.1.199";

        }
         

        /// <summary>
        /// The previous socket is closed first because the new one binds the same fixed local port
        /// 22951, and an open socket would still hold that port. A UDP Connect only sets the
        /// default peer, so true here does not mean the device answered. Any exception, such as an
        /// unparsable host or a port in use, gives false.
        /// </summary>
        public bool TryConnect(string remoteEndPoint, int port, int timeoutMiliSecond)
        {
            try
            {
                TimeoutObject.Reset();

                if (client != null)
                {
                    client.Close();
                }
                client = new UdpClient(22951);
                // Receive waits at most 2 s for the reply before RecvMsg gives up with null.
                client.Client.ReceiveTimeout = 2000;
                client.Client.SendTimeout = 1000;

                // A connected UdpClient accepts datagrams only from this peer, so stray packets on
                // 22951 are not taken as replies.
                client.Connect(remoteEndPoint, port);

            }
            catch
            {
                return false;
            }

            return true;
        }


        private void bkworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProcessProgress reports 0 to 100, which fits the bar's range.
            progressBar_set.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on a worker thread; the completion handler does not read the -1 result.
        /// </summary>
        private void bkworker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = ProcessProgress(bkworker, e);
        }

        private void bkworker_RunWorkerCompleted(object sender,
           RunWorkerCompletedEventArgs e)
        {
            // Only the address fields, slot and MAC controls are re-enabled here. Buttons come back
            // when a field's change handler next calls EnableButtons.
            progressBar_set.Value = 100;
            // Appears only after the whole animation, so success is reported about 5 s after the
            // device's OK.
            MessageBox.Show(ConfigWizard.Properties.Resources.PostSuccess);
            progressBar_set.Value = 0;
            EnableTextbox(true);
        }

        /// <summary>
        /// The MAC box follows the checkbox: calling with true while the box is unchecked still
        /// leaves it disabled.
        /// </summary>
        private void EnableTextbox(bool enable)
        {
            ipEditBox_ClxIP.Enabled = enable;
            ipEditBox_Gateway.Enabled = enable;
            ipEditBox_submask.Enabled = enable;
            ipEditBox_IP.Enabled = enable;
            numericUpDown_slot.Enabled = enable;
            checkBox_Mac.Enabled = enable;
            textBox_Mac.Enabled = enable && checkBox_Mac.Checked;
        }

        /// <summary>
        /// 101 steps (0 to 100) with a 50 ms pause each give about 5 s of progress. The cancel path
        /// and the normal path both return -1.
        /// </summary>
        private int ProcessProgress(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i <= 100; i++)
            {
                if (bkworker.CancellationPending)
                {
                    e.Cancel = true;
                    return -1;
                }

                bkworker.ReportProgress(i);
                System.Threading.Thread.Sleep(50);
            }
            return -1;
        }


        private bool IsValid()
        {
            bool ret = true;

            try
            {
                string[] strIP = ipEditBox_IP.Text.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    IP_Addr[i] = Convert.ToByte(strIP[i]);
                }


                strIP = ipEditBox_submask.Text.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    Sub_Mask[i] = Convert.ToByte(strIP[i]);
                }

                strIP = ipEditBox_Gateway.Text.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    Gateway_IP[i] = Convert.ToByte(strIP[i]);
                }

                strIP = ipEditBox_ClxIP.Text.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    S0_DIP[i] = Convert.ToByte(strIP[i]);
                }

                // The MAC must be six hex pairs split by '-', as in "00-1A-2B-3C-4D-5E". When the
                // box is unchecked, Mac_Addr keeps the bytes from the last GET.
                if (checkBox_Mac.Checked)
                {
                    strIP = textBox_Mac.Text.Split('-');
                    for (int i = 0; i < 6; i++)
                    {
                        Mac_Addr[i] = Convert.ToByte(strIP[i], 16);
                    }
                }

                // The designer caps the up-down at 255, so this conversion always fits a byte.
                Slot = Convert.ToByte(numericUpDown_slot.Value);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Runs on the UI thread and blocks for up to the 2 s receive timeout. Each failure path
        /// shows a message and re-enables the inputs itself; the success path leaves that to
        /// bkworker_RunWorkerCompleted.
        /// </summary>
        private void SetValues()
        {
            if (!IsValid())
            {
                MessageBox.Show(ConfigWizard.Properties.Resources.InvalidPara);
                EnableTextbox(true);
                EnableButtons(true);
                return;
            }

            if (!TryConnect(CurIP, 22951, 1000))
            {
                MessageBox.Show(ConfigWizard.Properties.Resources.ConnectFail);
                EnableTextbox(true);
                EnableButtons(true);
                return;
            }

            // Layout: the 6-byte "<POST>" tag, then IP, mask, gateway and PLC IP at 4 bytes each,
            // the 6-byte MAC and the 1-byte slot: 6+16+6+1 = 29 bytes.
            byte[] m_sendMsg = new byte[29];
            int cnt = 0;
            m_sendMsg[cnt++] = Convert.ToByte('<');
            m_sendMsg[cnt++] = Convert.ToByte('P');
            m_sendMsg[cnt++] = Convert.ToByte('O');
            m_sendMsg[cnt++] = Convert.ToByte('S');
            m_sendMsg[cnt++] = Convert.ToByte('T');
            m_sendMsg[cnt++] = Convert.ToByte('>');

            m_sendMsg[cnt++] = IP_Addr[0];
            m_sendMsg[cnt++] = IP_Addr[1];
            m_sendMsg[cnt++] = IP_Addr[2];
            m_sendMsg[cnt++] = IP_Addr[3];

            m_sendMsg[cnt++] = Sub_Mask[0];
            m_sendMsg[cnt++] = Sub_Mask[1];
            m_sendMsg[cnt++] = Sub_Mask[2];
            m_sendMsg[cnt++] = Sub_Mask[3];

            m_sendMsg[cnt++] = Gateway_IP[0];
            m_sendMsg[cnt++] = Gateway_IP[1];
            m_sendMsg[cnt++] = Gateway_IP[2];
            m_sendMsg[cnt++] = Gateway_IP[3];

            m_sendMsg[cnt++] = S0_DIP[0];
            m_sendMsg[cnt++] = S0_DIP[1];
            m_sendMsg[cnt++] = S0_DIP[2];
            m_sendMsg[cnt++] = S0_DIP[3];

            m_sendMsg[cnt++] = Mac_Addr[0];
            m_sendMsg[cnt++] = Mac_Addr[1];
            m_sendMsg[cnt++] = Mac_Addr[2];
            m_sendMsg[cnt++] = Mac_Addr[3];
            m_sendMsg[cnt++] = Mac_Addr[4];
            m_sendMsg[cnt++] = Mac_Addr[5];

            m_sendMsg[cnt++] = Slot;

            // Send errors are swallowed, so a failed send shows up only as a null reply below.
            SendBuf(m_sendMsg);
            byte[] msg = RecvMsg();
            // Closed before the reply is checked, so every path leaves the socket closed.
            DeInitNetWork();
            if (msg == null)
            {
                MessageBox.Show(ConfigWizard.Properties.Resources.PostFail);
                EnableTextbox(true);
                EnableButtons(true);
                return;
            }
            string recvMsg = Encoding.UTF8.GetString(msg, 0, msg.Length);
            // The whole reply must equal "<POST>OK"; any extra trailing byte counts as failure.
            if (String.Compare(recvMsg, "<POST>OK") == 0)
            {
                progressBar_set.Minimum = 0;
                progressBar_set.Maximum = 100;
                bkworker.RunWorkerAsync();
                
            }
            else
            {
                MessageBox.Show(ConfigWizard.Properties.Resources.PostFail);
                EnableTextbox(true);
                EnableButtons(true);

            }


        }

        /// <summary>
        /// Reads the settings of the device at the IP box's address and fills the boxes. Returns
        /// false after a message on connect failure, timeout, a short reply or a wrong tag.
        /// </summary>
        private bool GetValues()
        {         
            if (!TryConnect(ipEditBox_IP.Text, 22951, 1000))
            {
                DeInitNetWork();
                MessageBox.Show(ConfigWizard.Properties.Resources.ConnectFail);
                return false;
            }

            SendMsg("<GET>");
            byte[] msg = RecvMsg();
            DeInitNetWork();
            // The reply is the 5-byte "<GET>" tag plus the same 23 data bytes as a POST, so at
            // least 5+23 = 28 bytes; further bytes are ignored.
            if (msg == null || msg.Length < 28)
            {
                MessageBox.Show(ConfigWizard.Properties.Resources.ConnectFail);
                return false;
            }
            string recvMsg = Encoding.UTF8.GetString(msg, 0, 5);
            if (recvMsg != "<GET>")
            {
                MessageBox.Show(ConfigWizard.Properties.Resources.ConnectFail);
                return false;
            }

            int cnt = 5;
            IP_Addr[0] = msg[cnt++];
            IP_Addr[1] = msg[cnt++];
            IP_Addr[2] = msg[cnt++];
            IP_Addr[3] = msg[cnt++];

            Sub_Mask[0] = msg[cnt++];
            Sub_Mask[1] = msg[cnt++];
            Sub_Mask[2] = msg[cnt++];
            Sub_Mask[3] = msg[cnt++];

            Gateway_IP[0] = msg[cnt++];
            Gateway_IP[1] = msg[cnt++];
            Gateway_IP[2] = msg[cnt++];
            Gateway_IP[3] = msg[cnt++];

            S0_DIP[0] = msg[cnt++];
            S0_DIP[1] = msg[cnt++];
            S0_DIP[2] = msg[cnt++];
            S0_DIP[3] = msg[cnt++];

            Mac_Addr[0] = msg[cnt++];
            Mac_Addr[1] = msg[cnt++];
            Mac_Addr[2] = msg[cnt++];
            Mac_Addr[3] = msg[cnt++];
            Mac_Addr[4] = msg[cnt++];
            Mac_Addr[5] = msg[cnt++];

            Slot = msg[cnt++];

            ipEditBox_IP.Text = string.Format("{0}.{1}.{2}.{3}", IP_Addr[0], IP_Addr[1], IP_Addr[2], IP_Addr[3]);
            ipEditBox_submask.Text = string.Format("{0}.{1}.{2}.{3}", Sub_Mask[0], Sub_Mask[1], Sub_Mask[2], Sub_Mask[3]);
            ipEditBox_Gateway.Text = string.Format("{0}.{1}.{2}.{3}", Gateway_IP[0], Gateway_IP[1], Gateway_IP[2], Gateway_IP[3]);
            ipEditBox_ClxIP.Text = string.Format("{0}.{1}.{2}.{3}", S0_DIP[0], S0_DIP[1], S0_DIP[2], S0_DIP[3]);
            // Uses the same dash-separated two-digit hex form that IsValid parses, so a value that
            // was read can be written back unchanged.
            textBox_Mac.Text = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                              Mac_Addr[0], Mac_Addr[1], Mac_Addr[2], Mac_Addr[3], Mac_Addr[4], Mac_Addr[5]);
            numericUpDown_slot.Value = Slot;
            // Read from the box that was just set from the reply, so CurIP is the IP the device
            // reported rather than the typed address.
            CurIP = ipEditBox_IP.Text;
            return true;
        }      


        /// <summary>
        /// Leaves client non-null; the next TryConnect closes it again before creating a new one.
        /// </summary>
        public void DeInitNetWork()
        {
            if (client != null)
            {
                client.Close();
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8. Any error, including a null client, is swallowed.
        /// </summary>
        public void SendMsg(string str)
        {
            try
            {
                byte[] msg = System.Text.Encoding.UTF8.GetBytes(str);//自动转换 
                client.Send(msg, msg.Length);
            }
            catch
            {
            }

        }

        public void SendBuf(byte[] msg)
        {
            try
            {
                client.Send(msg, msg.Length);
            }
            catch
            {
            }

        }

        #region  受到UDP数据
        /// <summary>
        /// Blocks for one datagram up to the receive timeout; a timeout or a closed socket returns
        /// null. point is overwritten with the sender's endpoint.
        /// </summary>
        public byte[] RecvMsg()
        {
            byte[] receiveBytes = null;
            IPEndPoint point = new IPEndPoint(IPAddress.Any, 22951);
            try
            {
                receiveBytes = client.Receive(ref point);
            }
            catch
            {
                return null;
            }
            return receiveBytes;          
        }

        #endregion

        /// <summary>
        /// Apply can be enabled only once RefreshSucc is set; Refresh follows the argument.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            if (enable)
            {
                if (RefreshSucc)
                {
                    btn_Apply.Enabled = enable;
                }
                else
                {
                    btn_Apply.Enabled = false;
                }
                btn_Refresh.Enabled = enable;
            }
            else
            {
                btn_Refresh.Enabled = enable;
                btn_Apply.Enabled = enable;
            }

        }

        /// <summary>
        /// Any edit re-enables the buttons, which is how Apply comes back after a successful
        /// refresh turns it off.
        /// </summary>
        private void ipEditBox_IP_TextChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
        }

        private void ipEditBox_Gateway_TextChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
        }

        private void ipEditBox_submask_TextChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
        }

        private void ipEditBox_ClxIP_TextChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
        }

        private void numericUpDown_slot_ValueChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
        }

        private void InitLocalString()
        {
            radio_Edit.Text = ConfigWizard.Properties.Resources.EditExistConfig;
            radio_New.Text = ConfigWizard.Properties.Resources.CreateNewConfig;
            label_ConfigPath.Text = ConfigWizard.Properties.Resources.configPath;          
        }

        /// <summary>
        /// Set by the edit radio's handler.
        /// </summary>
        public bool EditCSV { get; set; }
        
        public override void InputData()
        {
        }

        public override string OutputData()
        {
            return null;
        }

        private void radio_Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_Edit.Checked)
            {
                EditCSV = true;
                btn_browse.Enabled = true;
                textBox_Path.Enabled = true;
            }
            else
            {
                EditCSV = false;
                btn_browse.Enabled = false;
                textBox_Path.Enabled = false;
            }

        }

        /// <summary>
        /// Offers only .csv files; LoadData passes the chosen path to config.Import.
        /// </summary>
        private void btn_browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Configuration File|*.csv";
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_Path.Text = openFileDialog1.FileName;
            }
        }

        public string LoadData()
        {
            return config.Import(textBox_Path.Text);
        }

        /// <summary>
        /// Both buttons stay off while the blocking GET runs. On failure Refresh comes back, and
        /// Apply returns only if an earlier refresh succeeded. On success both are turned off after
        /// the boxes are filled, so Apply returns only when the user edits a field.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            EnableButtons(false);

            if (!GetValues())
            {
                EnableButtons(true);
            }
            else
            {
                RefreshSucc = true;
                EnableButtons(false);
            }

            // Moves focus off the button, which is now disabled.
            progressBar_set.Focus();
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            // Locks the inputs so values cannot change between validation and the end of the
            // progress run.
            EnableTextbox(false);
            EnableButtons(false);

            SetValues();
            progressBar_set.Focus();
        }

        /// <summary>
        /// Static, so every Welcome shares it; TryConnect resets it before each new socket.
        /// </summary>
        private static System.Threading.ManualResetEvent TimeoutObject = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Toggling the MAC option counts as an edit and re-enables the buttons.
        /// </summary>
        private void checkBox_Mac_CheckedChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
            if (checkBox_Mac.Checked)
            {
                textBox_Mac.Enabled = true;
            }
            else
            {
                textBox_Mac.Enabled = false;
            }
        }

        private void textBox_Mac_TextChanged(object sender, EventArgs e)
        {
            EnableButtons(true);
        }
    }
}
