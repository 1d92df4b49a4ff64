using System.Net;
using System.Net.Sockets;
using Vellevia.UsbDev;
using Xunit;

namespace Vellevia.Tests
{
    public class NetworkPrinterTests
    {
        [Fact]
        public void UdpPrinterGetsTheJobAndItsReplyIsRead()
        {
            using (var printer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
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
                    var reply = new byte[2];
                    Assert.True(UdpUtil.Read(ref reply));
                    Assert.Equal(new byte[] { 0x00, 0x01 }, reply);
                }
                finally
                {
                    UdpUtil.Close();
                }
            }
        }
    }
}
