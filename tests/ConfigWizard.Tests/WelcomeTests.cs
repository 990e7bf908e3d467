using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static ConfigWizard.Tests.Ui;

namespace ConfigWizard.Tests
{
    public class WelcomeTests
    {
        /// <summary>
        /// Drops what the progress worker posts back, so that its PostSuccess box never shows.
        /// </summary>
        class DropPosts : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }

        /// <summary>
        /// Receive blocks until a datagram arrives, or until the 5000 ms ReceiveTimeout set by the
        /// test throws, which faults the task and surfaces through Result in the asserts.
        /// </summary>
        static Task<byte[]> Answer(UdpClient peer, byte[] reply)
        {
            return Task.Run(() =>
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = peer.Receive(ref from);
                // The reply goes back to whatever endpoint the request came from, so the form's
                // local port need not be known.
                peer.Send(reply, reply.Length, from);
                return request;
            });
        }

        [Fact]
        public void RefreshFillsTheBoxesFromTheModuleAndApplySendsTheEditedValues()
        {
            // Layout, as the asserts read it back: four bytes each for IP, mask, gateway and
            // ClxIP, six MAC bytes, then the slot byte, 23 bytes in all.
            byte[] settings = { 127, 0, 0, 2, 255, 255, 0, 0, 127, 0, 0, 1, 127, 0, 0, 3, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E, 4 };
            using (UdpClient peer = new UdpClient())
            {
                peer.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                peer.Client.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 22951));
                peer.Client.ReceiveTimeout = 5000;
                Welcome welcome = Host(new Welcome(new DataContainer()));
                Find<IPEditBox>(welcome, "ipEditBox_IP").Text = "127.0.0.2";

                // Started before the click so the peer is already waiting when the form sends.
                Task<byte[]> get = Answer(peer, Encoding.ASCII.GetBytes("<GET>").Concat(settings).ToArray());
                Click(welcome, "btn_Refresh");
                Assert.Equal("<GET>", Encoding.ASCII.GetString(get.Result));
                Assert.Equal("255.255.0.0", Find<IPEditBox>(welcome, "ipEditBox_submask").Text);
                Assert.Equal("127.0.0.1", Find<IPEditBox>(welcome, "ipEditBox_Gateway").Text);
                Assert.Equal("127.0.0.3", Find<IPEditBox>(welcome, "ipEditBox_ClxIP").Text);
                Assert.Equal("00-1A-2B-3C-4D-5E", Find<TextBox>(welcome, "textBox_Mac").Text);
                Assert.Equal(4, Find<NumericUpDown>(welcome, "numericUpDown_slot").Value);
                // Apply stays disabled right after Refresh, before any edit.
                Assert.False(Find<Button>(welcome, "btn_Apply").Enabled);

                Find<IPEditBox>(welcome, "ipEditBox_submask").Text = "255.255.255.0";
                Find<NumericUpDown>(welcome, "numericUpDown_slot").Value = 9;
                SynchronizationContext before = SynchronizationContext.Current;
                // Restored in finally so later code on this thread sees the original context.
                SynchronizationContext.SetSynchronizationContext(new DropPosts());
                try
                {
                    Task<byte[]> post = Answer(peer, Encoding.ASCII.GetBytes("<POST>OK"));
                    Click(welcome, "btn_Apply");
                    // Only the mask bytes (now 255, 255, 255, 0) and the slot (now 9) differ from
                    // what Refresh received.
                    byte[] expected = Encoding.ASCII.GetBytes("<POST>").Concat(new byte[] {
                        127, 0, 0, 2, 255, 255, 255, 0, 127, 0, 0, 1, 127, 0, 0, 3, 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E, 9 }).ToArray();
                    Assert.Equal(expected, post.Result);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(before);
                }
            }
        }
    }
}
