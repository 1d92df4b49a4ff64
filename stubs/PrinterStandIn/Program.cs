// PrinterStandIn: a plain stand-in for a network label printer, for running the program without a
// device. It is not the printer: it listens on 127.0.0.1 only, writes every byte the print drivers
// send into a file, and answers the status queries the program makes with an "idle, no error" reply:
//   TCP (default 9100, the "ip:port" device path, e.g. 127.0.0.1:9100):
//     - KP command frame (C0 40 .., command in byte 4, 8 to 16 bytes) -> 64-byte reply. Replies to the
//       status commands (10, 12, 13, 14, 18 hex) carry the status as frmOEMPrintCrt reads it (reply byte 0
//       is skipped, then KP_PRINTER_FLAG): byte 3 bit 2 "printing" from start print (13) until 200 ms
//       after the frame that ends the job (flag 08), bytes 5-6 the images ended so far (flag 04); all else
//       zero (no error).
//       After command 5A the announced number of bytes is one image data frame: stored, answered with
//       64 zero bytes.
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
                    Kp kp = new Kp();
                    while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                    {
                        Store(file, buf, n);
                        byte[] reply = kp.Answer(buf, n) ?? Answer(buf, n);
                        if (reply != null) ns.Write(reply, 0, reply.Length);
                    }
                    if (kp.AllImages > 0) Console.WriteLine("KP: {0} image(s), {1} data frame(s)", kp.AllImages, kp.Frames);
                }
            }
            catch (IOException) { }
            Console.WriteLine("tcp job stored in " + file);
        }

        /// <summary>The KP state of one connection: printing, images ended, data bytes still expected.</summary>
        class Kp
        {
            bool _printing;
            DateTime _printingEnds = DateTime.MaxValue;
            int _dataLeft, _frameLength;
            public int Images, AllImages, Frames;

            public byte[] Answer(byte[] b, int n)
            {
                if (_dataLeft > 0)
                {
                    // The first read of a data frame holds its flags in byte 2.
                    if (_dataLeft == _frameLength)
                    {
                        if ((b[2] & 0x04) != 0) { Images++; AllImages++; }
                        if ((b[2] & 0x08) != 0) _printingEnds = DateTime.Now.AddMilliseconds(200);
                    }
                    _dataLeft -= n;
                    if (_dataLeft > 0) return new byte[0];
                    Frames++;
                    return new byte[64];
                }
                if (n < 8 || n > 16 || b[0] != 0xC0 || b[1] != 0x40) return null;
                byte cmd = b[4];
                if (DateTime.Now >= _printingEnds) { _printing = false; _printingEnds = DateTime.MaxValue; }
                if (cmd == 0x13) { _printing = true; Images = 0; }
                if (cmd == 0x14) _printing = false;
                if (cmd == 0x5A) _dataLeft = _frameLength = (b[2] << 8) | b[3];
                byte[] r = new byte[64];
                if (cmd == 0x10 || cmd == 0x12 || cmd == 0x13 || cmd == 0x14 || cmd == 0x18)
                {
                    if (_printing) r[3] = 0x04;
                    r[5] = (byte)Images;
                    r[6] = (byte)(Images >> 8);
                }
                return r;
            }
        }

        static byte[] Answer(byte[] b, int n)
        {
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
