// PrinterStandIn: a plain stand-in for a network label printer, for running the program without a
// device. It is not the printer: it listens on 127.0.0.1 only, writes every byte the print drivers
// send into a file, and answers the status queries the program makes with an "idle, no error" reply:
//   TCP (default 9100, the "ip:port" device path, e.g. 127.0.0.1:9100):
//     - 10-byte KP command frame (C0 40 ...)       -> 64 zero bytes (status all clear)
//     - 16-byte MP5056 frame (7E 5A ...)           -> 128 bytes, header 7E 5A, rest zero
//     - "~HS" (ZPL host status)                    -> three status lines, all zero
//     - ESC ! ? (TSPL status)                      -> one byte 00
//     - anything else                              -> stored only
//   UDP (default 8888, the port the UDP print dialog uses): every datagram is stored and answered with a
//     64-byte status frame of zeros (not printing, buffers free).
// Usage: PrinterStandIn.exe [--tcp 9100] [--udp 8888] [--out printer-out] [--seconds N]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    internal static class Program
    {
        static string _outDir = "printer-out";
        static readonly object FileLock = new object();

        static int Main(string[] args)
        {
            int tcpPort = 9100, udpPort = 8888, seconds = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                    case "--udp": udpPort = int.Parse(args[i + 1]); break;
                    case "--out": _outDir = args[i + 1]; break;
                    case "--seconds": seconds = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Directory.CreateDirectory(_outDir);
            TcpListener tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            tcp.Start();
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            new Thread(() => UdpLoop(udp)) { IsBackground = true }.Start();
            new Thread(() => TcpLoop(tcp)) { IsBackground = true }.Start();
            Console.WriteLine("PrinterStandIn listening on 127.0.0.1 tcp:{0} udp:{1}, writing to {2}", tcpPort, udpPort, Path.GetFullPath(_outDir));
            if (seconds > 0) Thread.Sleep(seconds * 1000);
            else Thread.Sleep(Timeout.Infinite);
            tcp.Stop(); udp.Close();
            return 0;
        }

        static void Store(string name, byte[] data, int count)
        {
            lock (FileLock)
                using (FileStream fs = new FileStream(Path.Combine(_outDir, name), FileMode.Append, FileAccess.Write))
                    fs.Write(data, 0, count);
        }

        static void TcpLoop(TcpListener tcp)
        {
            try
            {
                while (true)
                {
                    TcpClient c = tcp.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        static void Serve(TcpClient c)
        {
            string file = "tcp-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".prn";
            try
            {
                using (c)
                using (NetworkStream ns = c.GetStream())
                {
                    byte[] buf = new byte[65536];
                    int n;
                    while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                    {
                        Store(file, buf, n);
                        byte[] reply = Answer(buf, n);
                        if (reply != null) ns.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (IOException) { }
            Console.WriteLine("tcp job stored in " + file);
        }

        static byte[] Answer(byte[] b, int n)
        {
            if (n == 10 && b[0] == 0xC0 && b[1] == 0x40) return new byte[64];
            if (n == 16 && b[0] == 0x7E && b[1] == 0x5A)
            {
                byte[] r = new byte[128];
                r[0] = 0x7E; r[1] = 0x5A;
                return r;
            }
            string text = Encoding.ASCII.GetString(b, 0, n);
            if (text.Contains("~HS"))
                return Encoding.ASCII.GetBytes("\x02" + "030,0,0,0000,000,0,0,0,000,0,0,0\x03\r\n\x02" + "000,0,0,0,0,2,4,0,00000000,1,000\x03\r\n\x02" + "0000,0\x03\r\n");
            if (n >= 3 && b[0] == 0x1B && b[1] == (byte)'!' && b[2] == (byte)'?') return new byte[] { 0x00 };
            return null;
        }

        static void UdpLoop(UdpClient udp)
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] d = udp.Receive(ref from);
                    Store("udp-" + DateTime.Now.ToString("yyyyMMdd") + ".bin", d, d.Length);
                    udp.Send(new byte[64], 64, from);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
