/*
 * Holds a FrameSn byte, a DataType byte defaulting to 1, and a 62-byte data buffer.
 */
namespace Vellevia.UsbDev
{
    public class TP3000_RXFRAME_DATA
    {
        public byte FrameSn { get; set; }
        public byte DataType { get; set; } = 0x1;
        public byte[] FrameData = new byte[62];
    }
}
