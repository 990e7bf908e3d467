// Stand-in for the gateway module (a device that is not here): it answers the Welcome page's
// "<GET>" and "<POST>" requests on UDP port 22951, keeps the settings that it is sent in memory
// and reports them back. It does nothing else the module does.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

class Program
{
    static void Main(string[] args)
    {
        IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.2");

        // In the order that Welcome.GetValues reads them: IP, subnet mask, gateway and controller
        // IP (4 bytes each), MAC (6 bytes) and slot (1 byte).
        byte[] settings = new byte[23];
        address.GetAddressBytes().CopyTo(settings, 0);

        UdpClient udp = new UdpClient();
        // The wizard binds port 22951 on every address of this machine too.
        udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        udp.Client.Bind(new IPEndPoint(address, 22951));
        Console.WriteLine("Gateway module stand-in listening on {0}:22951", address);

        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] request = udp.Receive(ref from);
            string tag = Encoding.ASCII.GetString(request);
            byte[] reply;
            if (tag == "<GET>")
            {
                reply = new byte[5 + settings.Length];
                Encoding.ASCII.GetBytes("<GET>").CopyTo(reply, 0);
                settings.CopyTo(reply, 5);
            }
            else if (request.Length == 6 + settings.Length && tag.StartsWith("<POST>"))
            {
                Array.Copy(request, 6, settings, 0, settings.Length);
                reply = Encoding.ASCII.GetBytes("<POST>OK");
            }
            else
            {
                Console.WriteLine("{0} sent {1}: no reply", from, BitConverter.ToString(request));
                continue;
            }
            udp.Send(reply, reply.Length, from);
            Console.WriteLine("{0} sent {1}, reply {2}", from, BitConverter.ToString(request), BitConverter.ToString(reply));
        }
    }
}
