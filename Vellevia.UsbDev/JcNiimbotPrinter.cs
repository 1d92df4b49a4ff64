/*
 * Wraps a serial port at 115200 baud, 8 data bits, no parity and one stop bit, with DTR and RTS
 * raised, for exchanging framed commands with the printer. A frame read back has the layout 0x55
 * 0x55, command, length, body, one checksum byte and two trailing bytes, so it is length+7 bytes
 * long. TransactMatch clears the buffers, writes one frame and polls ReadFrame until the expected
 * reply command arrives or the time budget runs out. The Query methods decode fields from the 0x88
 * reply body. Port errors are caught and turned into false, null or -1.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace Vellevia.UsbDev {
    internal sealed class JcNiimbotPrinter : IDisposable {
        private SerialPort _port;
        public string PortName { get; private set; }
        public bool IsOpen { get { return _port != null && _port.IsOpen; } }

        public JcNiimbotPrinter() { }

        public bool Open(string portName) {
            // Any port already open is closed first, so one instance holds at most one port.
            Close();
            if (string.IsNullOrEmpty(portName)) return false;
            try {

                _port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
                _port.ReadTimeout = 500;
                _port.WriteTimeout = 1000;
                _port.DtrEnable = true;
                _port.RtsEnable = true;
                _port.Open();

                // PortName is set only after the port opens and keeps its value after Close.
                PortName = portName;

                return _port.IsOpen;
            }
            catch {
                // On failure the half-built port is dropped, which leaves the instance closed.
                _port = null;
                return false;
            }
        }

        public void Close() {
            try {
                if (_port != null) { if (_port.IsOpen) _port.Close(); _port.Dispose(); }
            }
            catch { }
            _port = null;
        }

        public void Dispose() { Close(); }

        public void FlushInput() {
            // Discards both directions, so a following read sees only replies that arrive after
            // this point.
            try { if (_port != null && _port.IsOpen) { _port.DiscardInBuffer(); _port.DiscardOutBuffer(); } }
            catch { }
        }

        public bool Write(byte[] frame) {
            try {
                if (_port == null || !_port.IsOpen) return false;

                _port.Write(frame, 0, frame.Length);
                return true;
            }
            catch { return false; }
        }

        public int ReadTimeout {
            // Reports 500 ms, the same value Open sets, while no port exists; setting it without a
            // port does nothing.
            get { return _port == null ? 500 : _port.ReadTimeout; }
            set {
                if (_port != null)
                {
                    _port.ReadTimeout = value;
                }
            }
        }

        public byte[] ReadFrame(int timeoutMs) {
            if (_port == null || !_port.IsOpen) return null;
            // The caller's timeout applies to each single byte read below, and the previous
            // timeout is restored in finally.
            int oldTo = _port.ReadTimeout;
            try {
                _port.ReadTimeout = timeoutMs;
                List<byte> acc = new List<byte>();

                int b = ReadByte();
                if (b < 0) return null;

                // The first byte may be anything, but the second must be 0x55; either way, the
                // returned frame is rebuilt with two 0x55 bytes.
                if (b == 0x55)
                {
                    int b2 = ReadByte();
                    if (b2 < 0) return null;
                    if (b2 != 0x55) return null;
                }
                else
                {
                    int b2 = ReadByte();
                    if (b2 < 0) return null;
                    if (b2 != 0x55) return null;
                }

                int cmd = ReadByte();
                if (cmd < 0) return null;
                int len = ReadByte();
                if (len < 0) return null;

                // len is a single byte, so a body is 0..255 bytes. Read may return fewer bytes
                // than asked, hence the loop until the body is complete.
                byte[] body = new byte[len];
                int got = 0;
                while (got < len)
                {
                    int n = _port.Read(body, got, len - got);
                    if (n <= 0) break;
                    got += n;
                }
                if (got != len) return null;

                int chk = ReadByte();
                int tail1 = ReadByte();
                int tail2 = ReadByte();
                // The checksum and trailing bytes are copied as read, and a timeout on any of them
                // discards the frame.
                if (chk < 0 || tail1 < 0 || tail2 < 0) return null;

                acc.Add(0x55); acc.Add(0x55);
                acc.Add((byte)cmd); acc.Add((byte)len);
                acc.AddRange(body);
                acc.Add((byte)chk); acc.Add((byte)tail1); acc.Add((byte)tail2);
                return acc.ToArray();
            }
            catch { return null; }
            finally { try { _port.ReadTimeout = oldTo; } catch { } }
        }

        private int ReadByte() {
            // A timeout or any other read error comes back as -1.
            try { return _port.ReadByte(); }
            catch { return -1; }
        }

        public byte[] TransactMatch(byte[] frame, byte expectCmd, int totalMs, int delayAfterMs) {
            FlushInput();

            if (!Write(frame))
            {
                Thread.Sleep(delayAfterMs); return null;
            }

            byte[] last = null;
            // Each poll is one 300 ms read, with at least one poll, so totalMs 1000 gives three
            // polls.
            int polls = Math.Max(1, totalMs / 300);
            for (int i = 0; i < polls; i++) {
                byte[] resp = ReadFrame(300);
                if (resp == null) continue;
                // Frames with other commands are kept too, so the result may be the last unrelated
                // frame rather than the expected one; RespData checks the command again.
                last = resp;
                if (JcFrame.CmdOf(resp) == expectCmd) break;
            }
            // The pause follows the exchange, and the failed-write branch above pauses too.
            if (delayAfterMs > 0) Thread.Sleep(delayAfterMs);
            return last;
        }

        /// <summary>
        /// Returns a pause in milliseconds to keep after sending the given command; commands not
        /// listed get 30.
        /// </summary>
        public static int DelayAfter(byte cmd) {
            switch (cmd) {
                case 0xE3: return 557;
                case 0x89: return 56;
                case 0x87: return 60;
                case 0x13: return 80;
                case 0xF3: return 116;
                case 0xC1: return 100;
                case 0xDC: return 433;

                default: return 30;
            }
        }

        public static byte[] RespData(byte[] resp, byte expectCmd) {
            // Returns just the body of a reply whose command matches: a frame 55 55 88 0B ...
            // gives its 11 body bytes. A zero-length body or a truncated frame yields null.
            if (resp == null || resp.Length < 7) return null;
            if (JcFrame.CmdOf(resp) != expectCmd) return null;
            int len = resp[3];
            if (len <= 0 || resp.Length < 4 + len + 3) return null;
            byte[] d = new byte[len];
            Array.Copy(resp, 4, d, 0, len);
            return d;
        }

        public byte[] QueryProgress(int waitMs) {
            // Sends 0x89 with two zero bytes and waits up to waitMs for a 0x88 reply, with no
            // trailing pause.
            byte[] req = JcFrame.Build((byte)0x89, new byte[2]);
            byte[] resp = TransactMatch(req, (byte)0x88, waitMs, 0);
            return RespData(resp, (byte)0x88);
        }

        /// <summary>
        /// = d[3]*256 + d[4]。
        /// </summary>
        public int QuerySheetCount(int waitMs) {
            byte[] d = QueryProgress(waitMs);
            // Each query needs at least 11 body bytes and returns -1 when the reply is missing or
            // shorter.
            if (d == null || d.Length < 11) return -1;
            return (d[3] << 8) | d[4];
        }

        public int QueryStatusByte(int waitMs) {
            byte[] d = QueryProgress(waitMs);
            if (d == null || d.Length < 11) return -1;
            return d[10];
        }

        public int QueryCurrentPage(int waitMs) {
            byte[] d = QueryProgress(waitMs);
            if (d == null || d.Length < 11) return -1;
            // A big-endian pair of body bytes 9 and 10, so its low byte is the same byte
            // QueryStatusByte returns.
            return (d[9] << 8) | d[10];
        }

        /// <summary>
        /// expect表: {cmd, 应答}。
        /// </summary>
        public static byte ExpectedResponse(byte cmd) {
            switch (cmd) {
                case 0x1A: return 0x1B;
                case 0x23: return 0x33;
                case 0x21: return 0x31;
                case 0x54: return 0x64;

                case 0xC1: return 0xC2;
                case 0x01: return 2;
                case 0x13: return 20;
                case 0x87: return 136;

                case 0xE3: return 0xE4;
                case 0xF3: return 0xF4;
                case 0x89: return 136;
                case 0xDC: return 217;

                // 0x19 maps to 0, and any command not listed maps to 255.
                case 0x19: return 0;
                default: return 255;
            }
        }
    }
}
