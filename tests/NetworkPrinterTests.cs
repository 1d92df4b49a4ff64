/*
 * Checks two network-printer paths: UdpUtil sending a job to a UDP socket the test binds on
 * loopback and reading back what that socket answers, and the network print dialog writing its
 * last scanned device into the application's config file. The config test keeps the file's text
 * first, then restores it or deletes a file that did not exist.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Vellevia.UsbDev;
using VelnoTix.DialogForms;
using Xunit;

namespace Vellevia.Tests
{
    public class NetworkPrinterTests
    {
        [Fact]
        public void UdpPrinterGetsTheJobAndItsReplyIsRead()
        {
            // Port 0 lets the system choose a free port, which is read back and handed to UdpUtil.
            using (var printer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // With this timeout, Receive throws after three seconds instead of blocking the
                // test if the job never arrives.
                printer.Client.ReceiveTimeout = 3000;
                int port = ((IPEndPoint)printer.Client.LocalEndPoint).Port;
                Assert.True(UdpUtil.Connct("127.0.0.1", port));
                try
                {
                    Assert.True(UdpUtil.Write(new byte[] { 0x1B, 0x40, 0x0A }));
                    IPEndPoint from = null;
                    Assert.Equal(new byte[] { 0x1B, 0x40, 0x0A }, printer.Receive(ref from));
                    printer.Send(new byte[] { 0x00, 0x01, 0x02, 0x03 }, 4, from);
                    System.Threading.Thread.Sleep(100);
                    // Four bytes were sent but the buffer holds two, and the test expects exactly
                    // the first two in it.
                    var reply = new byte[2];
                    Assert.True(UdpUtil.Read(ref reply));
                    Assert.Equal(new byte[] { 0x00, 0x01 }, reply);
                }
                finally
                {
                    // UdpUtil is used through static calls, so it is closed here even when an
                    // assertion fails.
                    UdpUtil.Close();
                }
            }
        }

        [Fact]
        public void WifiPasswordOfTheLastConfigurationIsNotSavedAsPlainText()
        {
            string file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            // null records that no config file existed, which the finally block turns into a
            // delete.
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                using (var dialog = new frmNetWorkPrintDialog())
                {
                    // What a successful USB WiFi configuration hands over (the device answers with its IP).
                    var device = Activator.CreateInstance(typeof(frmNetWorkPrintDialog).GetNestedType("ScannedDevice", BindingFlags.NonPublic));
                    device.GetType().GetProperty("Ip").SetValue(device, "192.168.1.50");
                    device.GetType().GetProperty("WifiConfiguredSsid").SetValue(device, "Shop-AP");
                    device.GetType().GetProperty("WifiConfiguredPwd").SetValue(device, "pw-Shop#2024");
                    Reflect.Call(dialog, "SaveLastDevice", device);
                }
                // The file is read after the dialog is disposed: the SSID must be in it, the
                // password text must not.
                string saved = File.ReadAllText(file);
                Assert.Contains("Shop-AP", saved);
                Assert.DoesNotContain("pw-Shop#2024", saved);
            }
            finally
            {
                if (before == null) File.Delete(file);
                else File.WriteAllText(file, before);
            }
        }
    }
}
