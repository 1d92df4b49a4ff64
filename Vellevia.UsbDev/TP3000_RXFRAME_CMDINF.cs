/*
 * Models the two TP3000 frame kinds. A command frame serializes to a fixed 64-byte buffer: an id
 * byte, a length byte, up to 62 data bytes and zero padding. A page-data frame carries header
 * fields, a 16-byte block and a list of data frames, but its ToBytes yields an empty array.
 */
using System;
using System.Collections.Generic;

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
            // Null data becomes an empty array, so ToBytes then writes a length byte of 0 and an
            // all-zero body.
            Data = data ?? new byte[0];
            // The 62-byte cap keeps the data inside the frame after the two header bytes, and it
            // lets the length fit in the single byte written by ToBytes.
            if (Data.Length > FrameLength - 2) throw new ArgumentException("TP3000 frame data too long");
        }

        public byte[] ToBytes()
        {
            byte[] b = new byte[FrameLength];
            b[0] = FrameId;
            b[1] = (byte)Data.Length;
            // Example: id 0x10 with data {0xAA, 0xBB} gives 0x10, 0x02, 0xAA, 0xBB, followed by 60
            // zero bytes.
            Array.Copy(Data, 0, b, 2, Data.Length);
            return b;
        }
    }

    /// <summary>
    /// TP3000 页数据帧（frmUdpPrintCrt 逐页发送）：帧头字段、16 字节 FrameData、随后若干 62 字节的 TP3000_RXFRAME_DATA。
    /// 帧头的字节布局在本树中没有文件提供：ToBytes 不编帧，返回空数组（不发送页数据）。
    /// </summary>
    public class TP3000_RXFRAME_DATAINF
    {
        public byte UserId { get; set; }
        public byte DataType { get; set; }
        public uint TargetAdr { get; set; }
        public ushort PageSn { get; set; }
        public byte LastPage { get; set; }
        public ushort PageSize { get; set; }
        public byte FrameSn { get; set; }
        public byte[] FrameData = new byte[16];
        public List<TP3000_RXFRAME_DATA> dataList = new List<TP3000_RXFRAME_DATA>();

        /// <summary>
        /// Returns a new empty array whatever the fields hold, so FrameData and dataList never
        /// reach the output.
        /// </summary>
        public byte[] ToBytes() { return new byte[0]; }
    }
}
