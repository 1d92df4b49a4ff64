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
//     - a connection that opens with a TP3000 command frame (64 bytes: command, data length, data, zero
//       fill; as frmOEMPrintCrt's TP3000SendCmd writes it) is a BP printer with a command language:
//         0x61 (language) -> 20 bytes: 1 ZPL, 2 TSPL, 3 CPCL (--language), then version 1
//         104 (model)     -> 20 bytes: the model name in ASCII (--model), NUL-filled
//         99 (resolution) -> 20 bytes: dots per mm x 100, little-endian (--dpi)
//         any other       -> 64-byte status frame as TP3000_PRINTER_FLAG.Refresh reads it: idle, no error
//                            (byte 6 bit 0x20 print head down), bytes 4-5 the labels printed so far
//       The bytes between frames are the language's jobs: a job ends with the label's print command
//       (ZPL ^PQ .. ^XZ, TSPL PRINT m,n, CPCL PRINT); each is written to a file of its own
//       (job-<time>-<n>.zpl/.tspl/.cpcl) and its labels (^PQ n, PRINT m,n, the CPCL header's count) counted.
//   UDP (default 8888, the port the UDP print dialog uses): every datagram is stored and answered with a
//     64-byte status frame of zeros (not printing, buffers free).
// Usage: PrinterStandIn.exe [--tcp 9100] [--udp 8888] [--out printer-out] [--seconds N]
//                           [--language ZPL|TSPL|CPCL] [--model BP106] [--dpi 8]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PrinterStandIn
{
    internal static class Program
    {
        static string _outDir = "printer-out";
        static string _language = "ZPL", _model = "BP106";
        static float _dpi = 8f;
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
                    case "--language": _language = args[i + 1].ToUpperInvariant(); break;
                    case "--model": _model = args[i + 1]; break;
                    case "--dpi": _dpi = float.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            if (Array.IndexOf(new[] { "ZPL", "TSPL", "CPCL" }, _language) < 0) { Console.Error.WriteLine("--language is ZPL, TSPL or CPCL"); return 2; }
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
                    // A connection that opens with a TP3000 command frame stays a TP3000 one.
                    Tp3000 tp = null;
                    bool first = true;
                    while ((n = ns.Read(buf, 0, buf.Length)) > 0)
                    {
                        if (first && Tp3000.IsFrame(buf, n)) tp = new Tp3000();
                        first = false;
                        if (tp != null)
                        {
                            foreach (byte[] answer in tp.Take(buf, n)) ns.Write(answer, 0, answer.Length);
                            continue;
                        }
                        Store(file, buf, n);
                        byte[] reply = kp.Answer(buf, n) ?? Answer(buf, n);
                        if (reply != null) ns.Write(reply, 0, reply.Length);
                    }
                    if (kp.AllImages > 0) Console.WriteLine("KP: {0} image(s), {1} data frame(s)", kp.AllImages, kp.Frames);
                }
            }
            catch (IOException) { }
            if (File.Exists(Path.Combine(_outDir, file))) Console.WriteLine("tcp job stored in " + file);
        }

        /// <summary>
        /// The TP3000 state of one connection: command frames are answered, the bytes between them
        /// gathered into jobs of the language; Labels counts the labels of the jobs received.
        /// </summary>
        class Tp3000
        {
            readonly List<byte> _pending = new List<byte>();
            bool _inJob;
            int _labels, _jobs;

            public static bool IsFrame(byte[] b, int n)
            {
                if (n < 64 || b[1] > 62) return false;
                for (int i = 2 + b[1]; i < 64; i++)
                    if (b[i] != 0) return false;
                return true;
            }

            /// <summary>Takes what was read; returns the answers to the frames that are complete.</summary>
            public List<byte[]> Take(byte[] b, int n)
            {
                List<byte[]> answers = new List<byte[]>();
                for (int i = 0; i < n; i++) _pending.Add(b[i]);
                while (true)
                {
                    if (!_inJob)
                    {
                        // The line end after a job's last command may come on its own.
                        while (_pending.Count > 0 && (_pending[0] == '\r' || _pending[0] == '\n')) _pending.RemoveAt(0);
                        if (_pending.Count < 64) break;
                        byte[] head = _pending.GetRange(0, 64).ToArray();
                        if (IsFrame(head, 64))
                        {
                            answers.Add(Answer(head[0]));
                            _pending.RemoveRange(0, 64);
                            continue;
                        }
                        _inJob = true;
                    }
                    string text = Encoding.GetEncoding(28591).GetString(_pending.ToArray());
                    int end = JobEnd(text);
                    if (end < 0) break;
                    byte[] job = _pending.GetRange(0, end).ToArray();
                    _pending.RemoveRange(0, end);
                    _inJob = false;
                    int labels = Labels(text.Substring(0, end));
                    _labels += labels;
                    string name = string.Format("job-{0:yyyyMMdd-HHmmss-fff}-{1}.{2}", DateTime.Now, ++_jobs, _language.ToLowerInvariant());
                    Store(name, job, job.Length);
                    Console.WriteLine("{0} job of {1} label(s), {2} bytes, stored in {3}", _language, labels, job.Length, name);
                }
                return answers;
            }

            /// <summary>The end of the first job in the text (after its print command), or -1.</summary>
            static int JobEnd(string text)
            {
                if (_language == "ZPL")
                {
                    int pq = text.IndexOf("^PQ", StringComparison.Ordinal);
                    int xz = pq < 0 ? -1 : text.IndexOf("^XZ", pq, StringComparison.Ordinal);
                    return xz < 0 ? -1 : xz + 3;
                }
                Match m = (_language == "TSPL" ? new Regex(@"PRINT \d+(,\d+)?\r\n") : new Regex(@"PRINT\r\n")).Match(text);
                return m.Success ? m.Index + m.Length : -1;
            }

            /// <summary>The labels a job prints: ZPL ^PQ n, TSPL PRINT m,n (m sets of n), the CPCL header's count.</summary>
            static int Labels(string job)
            {
                int labels = 0;
                if (_language == "ZPL")
                    foreach (Match m in Regex.Matches(job, @"\^PQ(\d+)")) labels += int.Parse(m.Groups[1].Value);
                else if (_language == "TSPL")
                    foreach (Match m in Regex.Matches(job, @"PRINT (\d+)(?:,(\d+))?\r\n"))
                        labels += int.Parse(m.Groups[1].Value) * (m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 1);
                else
                    foreach (Match m in Regex.Matches(job, @"^! \d+ \d+ \d+ \d+ (\d+)", RegexOptions.Multiline)) labels += int.Parse(m.Groups[1].Value);
                return labels;
            }

            byte[] Answer(byte cmd)
            {
                byte[] r;
                switch (cmd)
                {
                    case 0x61:
                        r = new byte[20];
                        r[0] = (byte)(Array.IndexOf(new[] { "ZPL", "TSPL", "CPCL" }, _language) + 1);
                        r[1] = 1;
                        return r;
                    case 104:
                        r = new byte[20];
                        byte[] model = Encoding.ASCII.GetBytes(_model);
                        Array.Copy(model, r, Math.Min(model.Length, r.Length));
                        return r;
                    case 99:
                        r = new byte[20];
                        int dpi = (int)Math.Round(_dpi * 100);
                        r[0] = (byte)dpi;
                        r[1] = (byte)(dpi >> 8);
                        return r;
                }
                r = new byte[64];
                r[4] = (byte)_labels;
                r[5] = (byte)(_labels >> 8);
                r[6] = 0x20;
                return r;
            }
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
