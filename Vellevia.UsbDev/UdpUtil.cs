/*
 * Finds and talks to networked printers over UDP through one shared static socket. SendBroadcast
 * builds a list of candidate addresses from an optional caller address plus the `arp -a` output
 * lines that contain a fixed text. For each address it calls Close, Connct, Write and Read in that
 * order, and it keeps in PrinterList the addresses whose reply starts with one of two serial
 * prefixes. Connct replaces the shared UdpClient and sets the shared endpoint and timeOut that
 * Write and Read use later, so only one device is addressed at a time. Read waits using Delay,
 * which busy-loops on the Windows performance counter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;

namespace Vellevia.UsbDev
{
    public class UdpUtil
    {
        /// <summary>
        /// Native counter functions from kernel32 that Delay uses, which ties this class to
        /// Windows.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern short QueryPerformanceCounter(ref long x);
        [DllImport("kernel32.dll")]
        private static extern short QueryPerformanceFrequency(ref long x);

        /// <summary>
        /// Shared socket on a local port chosen by the OS (0); each successful Connct replaces it,
        /// and Write and Read use it.
        /// </summary>
        static UdpClient udpSender = new UdpClient(0);
        /// <summary>
        /// Passed by ref to Receive, so each received datagram overwrites it with the sender's
        /// address; Connct resets it to the target.
        /// </summary>
        static IPEndPoint remoteIpEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 11000);

        /// <summary>
        /// 连接打印机
        /// </summary>
        /// <param name="iP"></param>
        /// <param name="port"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static bool Connct(string iP, int port, int timeout = 2000)
        {
            try
            {
                // A device that does not answer ping is treated as unreachable before any UDP
                // socket is made, and the result is false.
                var pingSender = new Ping();
                var reply = pingSender.Send(iP);
                if (reply.Status == IPStatus.Success)
                {
                    // The previous client is not closed here, which is why SendBroadcast calls
                    // Close before each Connct.
                    udpSender = new UdpClient(0);
                    // Connecting the UDP client fixes its default remote, so Send without an
                    // endpoint goes to this device and Receive only yields datagrams from it.
                    udpSender.Connect(iP, port);
                    remoteIpEndPoint.Address = IPAddress.Parse(iP);
                    remoteIpEndPoint.Port = port;
                    // Stores the wait limit that Read uses on every later call.
                    timeOut = timeout;
                    return true;
                }
            }
            catch (Exception){ }
            // Reached when ping fails or when any exception is thrown, such as for an address that
            // cannot be parsed.
            return false;
        }

        /// <summary>
        /// 关闭链接
        /// </summary>
        /// <returns></returns>
        public static bool Close()
        {
            try
            {
                // Any exception is swallowed and reported as false.
                udpSender.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="sendBytes"></param>
        /// <returns></returns>
        public static bool Write(byte[] sendBytes)
        {
            try
            {
                if (udpSender == null) return false;

                // Drains stale datagrams before sending, so the next Read sees only replies to
                // this command.
                while (udpSender.Available > 0)
                {
                    udpSender.Receive(ref remoteIpEndPoint);
                }

                // sendLen is not checked; success only means that Send did not throw.
                int sendLen = udpSender.Send(sendBytes, sendBytes.Length);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        public static bool Read(ref byte[] recvBytes)
        {
            try
            {
                // A null or empty buffer returns false without waiting, because the buffer length
                // sets how many bytes are awaited.
                if ((recvBytes == null) || (recvBytes.Length == 0))
                {
                    return false;
                }

                long i = 0;
                var waitTimer = Stopwatch.StartNew();
                // Waits up to timeOut milliseconds, in rounds of 10 microseconds each, for a full
                // reply, then reads whatever has arrived, so a short reply still counts as success.
                while (udpSender.Available < recvBytes.Length)
                {
                    ++i;
                    Delay(10);
                    if (waitTimer.ElapsedMilliseconds >= timeOut)
                    {
                        break;
                    }
                }

                // ofs counts bytes received across datagrams; each datagram is copied after the
                // previous one and cut to the space left. For example, a 20-byte buffer receiving
                // two 12-byte datagrams copies 12 bytes, then 8, and ofs reaches 24, which ends
                // the loop.
                int ofs = 0;
                while (udpSender.Available > 0)
                {

                    byte[] buff = null;

                    buff = udpSender.Receive(ref remoteIpEndPoint);

                    Array.Copy(buff, 0, recvBytes, ofs, Math.Min(buff.Length, recvBytes.Length - ofs));

                    ofs += buff.Length;
                    if (ofs >= recvBytes.Length)
                    {
                        break;
                    }
                }

                // True if at least one datagram was received, even if it held fewer bytes than
                // requested.
                return (ofs > 0 ? true : false);
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// 延时(微秒)
        /// </summary>
        /// <param name="delay_Time"></param>
        public static void Delay(long delay_Time)
        {
            // Busy-waits on the CPU rather than sleeping the thread.
            long Time_new = 0;
            long Time_first = 0;
            long Time_frequency = 0, Time_countTemp = 0;

            QueryPerformanceFrequency(ref Time_frequency);

            // Converts microseconds to counter ticks; for example, 10 µs at 10,000,000 ticks per
            // second gives 100 ticks. If the product rounds down to 0, the loop below exits at
            // once.
            long Time_countMax = delay_Time * Time_frequency / 1000000;

            QueryPerformanceCounter(ref Time_first);

            while (Time_countTemp < Time_countMax)
            {
                QueryPerformanceCounter(ref Time_new);
                Time_countTemp = Time_new - Time_first;
            }
        }

        /// <summary>
        /// Milliseconds that Read waits for a full reply; the default is 2000, and Connct
        /// overwrites it.
        /// </summary>
        static int timeOut = 2000;

        /// <summary>
        /// Set by SendBroadcast: false at the start of a scan, and true once any address replies
        /// with a matching serial.
        /// </summary>
        public static bool IsEnabled = false;

        public class PrinterInfo
        {
            public string DeviceSn { get; set; } = "";
            public string IP { get; set; } = "";
            /// <summary>
            /// Defaults include the port that SendBroadcast probes; SendBroadcast leaves
            /// DevicePath, DPI and RibbonLeft at their defaults.
            /// </summary>
            public int Port { get; set; } = 8880;
            public string DevicePath { get; set; } = "";
            public float DPI { get; set; } = 11.8f;
            public string RibbonLeft { get; set; } = string.Empty;
        }

        /// <summary>
        /// Cleared at the start of each scan and refilled in place.
        /// </summary>
        public static List<PrinterInfo> PrinterList = new List<PrinterInfo>();
        public static void SendBroadcast(string localIp = "")
        {
            try
            {
                List<string> iplist = new List<string>();
                if (!string.IsNullOrEmpty(localIp))
                {
                    iplist.Add(localIp);
                }
                // Runs arp -a and reads its whole output line by line before filtering.
                var reader = ExecuteCommandLine("arp", "-a");
                List<string> list = new List<string>();
                while (!reader.EndOfStream)
                {
                    string text = reader.ReadLine().Trim();
                    list.Add(text);
                }
                var array = (from g in list
                             where g.Contains("a4-93-40")
                             select g).ToArray();
                if (array != null && array.Length != 0)
                {
                    foreach (var i in array)
                    {
                        // Takes the first whitespace-separated field of each matching line as the
                        // address.
                        iplist.Add(i.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0]);
                    }
                }
                // Removes duplicates, such as a localIp that also appears in the arp output, so
                // each address is probed once.
                if (iplist != null && iplist.Count > 1)
                {
                    iplist = iplist.Distinct().ToList();
                }
                PrinterList.Clear();
                IsEnabled = false;
                foreach (var pingIP in iplist)
                {
                    try
                    {
                        // Closes the previous socket before Connct replaces it.
                        Close();

                        // Probes every candidate on port 8880 with a read limit of 2000 ms.
                        if (Connct(pingIP, 8880, 2000))
                        {
                            // Fixed 8-byte command; bytes not set here stay 0.
                            byte[] cmd = new byte[8];
                            cmd[0] = 0xC0;
                            cmd[1] = 0x40;
                            cmd[4] = 0x16;
                            cmd[6] = 0x08;
                            cmd[7] = 0;
                            if (Write(cmd))
                            {
                                // Read waits for 20 bytes or the timeout and keeps whatever
                                // arrives.
                                byte[] buffer = new byte[20];
                                if (Read(ref buffer))
                                {
                                    // Trim does not remove NUL characters, so the prefix check
                                    // runs first and NULs are stripped from the kept serial
                                    // afterwards.
                                    var devicesn = Encoding.UTF8.GetString(buffer).Trim();
                                    if (devicesn.StartsWith("TP0038") || devicesn.StartsWith("TP0039"))
                                    {
                                        devicesn = devicesn.Trim().Replace("\0", "");
                                        IsEnabled = true;
                                        // Keeps each address at most once in PrinterList.
                                        if (!PrinterList.Exists(g => g.IP.Equals(pingIP)))
                                        {
                                            PrinterList.Add(new PrinterInfo() { IP = pingIP, DeviceSn = devicesn });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Starts the process with no window and returns its redirected standard output; the
        /// Process object is not kept, and the caller reads the stream to its end.
        /// </summary>
        private static StreamReader ExecuteCommandLine(string file, string arguments = "")
        {
            var pro = new ProcessStartInfo();
            pro.CreateNoWindow = true;
            pro.WindowStyle = ProcessWindowStyle.Hidden;
            pro.UseShellExecute = false;
            pro.RedirectStandardOutput = true;
            pro.FileName = file;
            pro.Arguments = arguments;
            var process = Process.Start(pro);
            return process.StandardOutput;
        }
    }
}
