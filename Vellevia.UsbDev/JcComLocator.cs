/*
 * Finds the serial port the printer answers on. It first collects COM ports from WMI plug-and-play
 * entries whose names end in "(COMn)", keeping those whose device id carries the vendor id taken
 * from a USB device path, and probes each in turn. It then probes every other port the system
 * lists. COM1 is always skipped, and null means no port answered.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace Vellevia.UsbDev {

    /// <summary>
    /// 定位打印机所在的 COM 口。
    /// </summary>
    internal static class JcComLocator {
        public const string JcVid = "3513";

        public static string Find(string usbDevicePath) {

            // With no vendor id in the path, every COM entry from WMI becomes a candidate.
            string vid = ExtractVid(usbDevicePath);
            List<string> cands = new List<string>();

            try {
                using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT Name, DeviceID FROM Win32_PnPEntity"))
                    foreach (ManagementObject o in s.Get()) {
                        object nameO = o.Properties["Name"].Value;
                        object devO = o.Properties["DeviceID"].Value;
                        if (nameO == null || devO == null) continue;
                        string name = nameO.ToString();
                        string dev = devO.ToString();
                        int l = name.LastIndexOf('(');
                        if (l < 0) continue;
                        // Takes the text after the last '(' without the closing parenthesis, so
                        // "USB Serial Device (COM7)" gives "COM7".
                        string port = name.Substring(l + 1).TrimEnd(')');
                        if (!port.StartsWith("COM", StringComparison.OrdinalIgnoreCase)) continue;
                        if (port.Equals("COM1", StringComparison.OrdinalIgnoreCase)) continue;
                        if (!string.IsNullOrEmpty(vid)) {
                            if (dev.IndexOf("VID_" + vid, StringComparison.OrdinalIgnoreCase) < 0) continue;
                        }

                        if (!cands.Contains(port)) cands.Add(port);
                    }
            }
            catch { }

            // A WMI failure is swallowed above, so the fallback scan over all port names still
            // runs.
            foreach (string c in cands)
                if (Probe(c)) return c;

            List<string> all = new List<string>();
            try {
                string[] p = SerialPort.GetPortNames();
                if (p != null) all.AddRange(p);
            }
            catch { }
            foreach (string c in all) {
                if (c.Equals("COM1", StringComparison.OrdinalIgnoreCase)) continue;
                if (cands.Contains(c)) continue;
                if (Probe(c)) return c;
            }
            return null;
        }

        public static string ExtractVid(string path) {
            if (string.IsNullOrEmpty(path)) return null;
            // This is a case-sensitive match on lowercase "vid", an optional '_' or space, and
            // four hex digits, so "...vid_1a2b&pid..." gives "1A2B"; anything else yields null.
            Match m = Regex.Match(path, @"vid[_ ]?([0-9a-fA-F]{4})");
            if (m.Success) return m.Groups[1].Value.ToUpperInvariant();
            return null;
        }

        public static bool Probe(string portName) {
            JcNiimbotPrinter p = null;
            try {
                p = new JcNiimbotPrinter();
                if (!p.Open(portName)) return false;
                p.FlushInput();
                // Sends command 0x23 with body 0x01; a reply with command 0x33 or 0x1B counts as a
                // hit, the same pairs ExpectedResponse lists for 0x23 and 0x1A.
                byte[] req = JcFrame.Build((byte)0x23, new byte[] { 0x01 });
                if (!p.Write(req)) return false;

                // Up to six reads of 300 ms each, so a silent port costs about 1.8 s; frames with
                // other commands are skipped. The finally block closes the port on every path.
                for (int i = 0; i < 6; i++) {
                    byte[] f = p.ReadFrame(300);
                    if (f == null) continue;
                    byte c = JcFrame.CmdOf(f);
                    if (c == 0x33 || c == 0x1B) return true;
                }
                return false;
            }
            catch { return false; }
            finally { if (p != null) p.Dispose(); }
        }
    }
}
