using System;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// TP3000 命令帧（主机到设备，64 字节）：命令字、参数长度、参数，其余补 0。
    /// 与接收帧 TP3000_RXFRAME_DATA 同长。
    /// </summary>
    public class TP3000_RXFRAME_CMDINF
    {
        public const int FrameLength = 64;
        public byte FrameId { get; set; }
        public byte[] Data { get; set; }

        public TP3000_RXFRAME_CMDINF(byte frameId, byte[] data)
        {
            FrameId = frameId;
            Data = data ?? new byte[0];
            if (Data.Length > FrameLength - 2) throw new ArgumentException("TP3000 frame data too long");
        }

        public byte[] ToBytes()
        {
            byte[] b = new byte[FrameLength];
            b[0] = FrameId;
            b[1] = (byte)Data.Length;
            Array.Copy(Data, 0, b, 2, Data.Length);
            return b;
        }
    }
}
