/*
 * Table-driven checks of ValidationUtil. IncrementSerial adds a step to the counting part of a
 * serial text, and the port helpers recognise and parse printer port strings.
 */
using Vellevia.Utils;
using Xunit;

namespace Vellevia.Tests
{
    public class ValidationUtilTests
    {
        /// <summary>
        /// With type 0 the radix follows the characters present. "LOT-Z9" in base 36 steps 9 to A
        /// with no carry, and "0010" with step 5 gives "0015", keeping the width.
        /// </summary>
        [Theory]
        [InlineData("0099", 1, 0, "0100")]      // decimal keeps its width
        [InlineData("00fe", 1, 0, "00ff")]      // hex keeps its case
        [InlineData("zz", 1, 0, "100")]         // base 36 carries into a new digit
        [InlineData("LOT-Z9", 1, 0, "LOT-ZA")]  // signs are skipped
        [InlineData("LOT-099", 1, 1, "LOT-100")] // type 1: only the trailing digits count
        [InlineData("AB-0FF", 1, 2, "AB-100")]  // type 2: trailing hex digits
        [InlineData("0010", 5, 0, "0015")]
        [InlineData("1234567890123456789012", 1, 0, "1234567890123456789013")] // past ulong
        [InlineData("EPC-E2801170000002AB1B2C3DFF", 1, 2, "EPC-E2801170000002AB1B2C3E00")] // hex run past 16 digits
        public void SerialNumbersIncrement(string input, int step, int type, string expected)
        {
            Assert.Equal(expected, ValidationUtil.IncrementSerial(input, step, type));
        }

        [Fact]
        public void NetworkPrinterAddressIsParsed()
        {
            // The full-width colon is accepted as a separator, and the port comes back as a
            // number.
            Assert.True(ValidationUtil.IPPortParse("127.0.0.1：9101", out var ip, out var port));
            Assert.Equal("127.0.0.1", ip);
            Assert.Equal(9101, port);
            // Without a port the result is still true, and the port defaults to 9100.
            Assert.True(ValidationUtil.IPPortParse("127.0.0.1", out _, out port));
            Assert.Equal(9100, port);
            // A port above 65535 is refused, and so is a host name in place of a numeric address.
            Assert.False(ValidationUtil.IPPortParse("127.0.0.1:70000", out _, out _));
            Assert.False(ValidationUtil.IPPortParse("printer:9100", out _, out _));
        }

        [Fact]
        public void PortKindsAreTold()
        {
            // Case does not matter, but a number must follow COM.
            Assert.True(ValidationUtil.IsSerialPort("com3"));
            Assert.False(ValidationUtil.IsSerialPort("COM"));
            Assert.True(ValidationUtil.IsUsbPort(@"\\?\usb#vid_0483&pid_5740#1"));
            Assert.True(ValidationUtil.IsNetPort("127.0.0.1:9100"));
            // An empty string counts as no network port.
            Assert.False(ValidationUtil.IsNetPort(""));
        }
    }
}
