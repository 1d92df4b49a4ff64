/*
 * Parameter blocks that each serialize to a fixed byte layout for a USB device, with every
 * multi-byte number written least significant byte first. Callers fill in plain properties, then
 * ToBytes flattens them in a fixed order. RFID_PARA is the one class that also reads a block back,
 * so its FromBytes mirrors the offsets used by its ToBytes exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellevia.UsbDev
{
    public class BPPrinterSetting
    {
        public BPPrinterSetting()
        {
        }
    }

    public class FONT_PARA
    {
        public ushort Font_ID { get; set; }
        public ushort Font_Location { get; set; }
        /// <summary>
        /// ToBytes copies the whole array into bytes 8 onward, which leaves room for 32 bytes.
        /// Assigning a longer array makes Array.Copy throw, and a shorter one leaves the remaining
        /// bytes zero.
        /// </summary>
        public byte[] Font_Name = new byte[32];
        public int Font_Size { get; set; }

        /// <summary>
        /// Produces a 40-byte block with the ID in bytes 0-1, the location in 2-3, the size in 4-7
        /// and the name in 8-39; for example Font_ID 0x0102 gives byte 0 = 0x02 and byte 1 = 0x01.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bFontPara = new byte[40];

            bFontPara[0] = (byte)Font_ID;
            bFontPara[1] = (byte)(Font_ID >> 8);

            bFontPara[2] = (byte)Font_Location;
            bFontPara[3] = (byte)(Font_Location >> 8);

            // Font_Size is an int, so a negative value goes out as its two's-complement bytes; for
            // example -1 gives four 0xFF bytes.
            bFontPara[4] = (byte)Font_Size;
            bFontPara[5] = (byte)(Font_Size >> 8);
            bFontPara[6] = (byte)(Font_Size >> 16);
            bFontPara[7] = (byte)(Font_Size >> 24);

            Array.Copy(Font_Name, 0, bFontPara, 8, Font_Name.Length);

            return bFontPara;
        }
    }

    /// <summary>
    /// USB设备ECCAUTHEN 参数
    /// </summary>
    public class ECCAUTHEN_PARA
    {
        public byte SubCmd { get; set; }
        public uint DataSize { get; set; }

        /// <summary>
        /// Five bytes: the sub-command, then DataSize low byte first, so DataSize 300 (0x12C) gives
        /// 0x2C, 0x01, 0x00, 0x00.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] hcInfo = new byte[5];

            hcInfo[0] = SubCmd;
            hcInfo[1] = (byte)DataSize;
            hcInfo[2] = (byte)(DataSize >> 8);
            hcInfo[3] = (byte)(DataSize >> 16);
            hcInfo[4] = (byte)(DataSize >> 24);
            return hcInfo;
        }
    }

    public class MATHEAT_PARA
    {
        public int DataSize { get; set; }
        public int Offset { get; set; }
        public byte UpdateIndex { get; set; }

        /// <summary>
        /// Nine bytes: DataSize in bytes 0-3 and Offset in 4-7, both little-endian, then
        /// UpdateIndex in byte 8.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] buff = new byte[9];

            buff[0] = (byte)DataSize;
            buff[1] = (byte)(DataSize >> 8);
            buff[2] = (byte)(DataSize >> 16);
            buff[3] = (byte)(DataSize >> 24);
            buff[4] = (byte)Offset;
            buff[5] = (byte)(Offset >> 8);
            buff[6] = (byte)(Offset >> 16);
            buff[7] = (byte)(Offset >> 24);
            buff[8] = UpdateIndex;

            return buff;
        }
    }

    public class RFID_PARA
    {
        public ushort ReadPower1
        {
            get;
            set;
        }
        public ushort WritePower1
        {
            get;
            set;
        }
        public ushort BestPos1
        {
            get;
            set;
        }

        public ushort ReadPower2
        {
            get;
            set;
        }
        public ushort WritePower2
        {
            get;
            set;
        }
        public ushort BestPos2
        {
            get;
            set;
        }

        /// <summary>
        /// Twelve bytes, as two groups of read power, write power and best position, each ushort
        /// written low byte first; FromBytes reads the same offsets back.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] data = new byte[12];

            data[0] = (byte)ReadPower1;
            data[1] = (byte)(ReadPower1 >> 8);
            data[2] = (byte)WritePower1;
            data[3] = (byte)(WritePower1 >> 8);
            data[4] = (byte)BestPos1;
            data[5] = (byte)(BestPos1 >> 8);

            data[6] = (byte)ReadPower2;
            data[7] = (byte)(ReadPower2 >> 8);
            data[8] = (byte)WritePower2;
            data[9] = (byte)(WritePower2 >> 8);
            data[10] = (byte)BestPos2;
            data[11] = (byte)(BestPos2 >> 8);

            return data;
        }
        public void FromBytes(byte[] dataInfo,int index)
        {
            // If fewer than 12 bytes are available from index, every property is left unchanged
            // and no error is raised; a null array throws here.
            if(dataInfo.Length<12+index) return;
            // Rebuilds each value as low + high * 256, so bytes 0x34, 0x12 give 0x1234.
            ReadPower1 = (ushort)((dataInfo[0 + index] & 0xFF) + ((dataInfo[1 + index] & 0xFF) << 8));
            WritePower1 = (ushort)((dataInfo[2 + index] & 0xFF) + ((dataInfo[3 + index] & 0xFF) << 8));
            BestPos1 = (ushort)((dataInfo[4 + index] & 0xFF) + ((dataInfo[5 + index] & 0xFF) << 8));

            ReadPower2 = (ushort)((dataInfo[6 + index] & 0xFF) + ((dataInfo[7 + index] & 0xFF) << 8));
            WritePower2 = (ushort)((dataInfo[8 + index] & 0xFF) + ((dataInfo[9 + index] & 0xFF) << 8));
            BestPos2 = (ushort)((dataInfo[10 + index] & 0xFF) + ((dataInfo[11 + index] & 0xFF) << 8));
        }
    }

    public class FONT_DOT
    {
        public byte TotalCharL { get; set; }
        public byte TotalCharH { get; set; }

        public byte FontWidthL { get; set; }
        public byte FontWidthH { get; set; }

        public byte FontHeightL { get; set; }
        public byte FontHeightH { get; set; }

        public byte ByteSizeL { get; set; }
        public byte ByteSizeH { get; set; }

        public byte StartCharL { get; set; }
        public byte StartCharH { get; set; }

        public byte EndCharL { get; set; }
        public byte EndCharH { get; set; }

        public byte TotalChar1L { get; set; }
        public byte TotalChar1H { get; set; }

        public byte FontWidth1L { get; set; }
        public byte FontWidth1H { get; set; }

        public byte FontHeight1L { get; set; }
        public byte FontHeight1H { get; set; }

        public byte ByteSize1L { get; set; }
        public byte ByteSize1H { get; set; }

        public byte StartChar1L { get; set; }
        public byte StartChar1H { get; set; }

        public byte EndChar1L { get; set; }
        public byte EndChar1H { get; set; }

        /// <summary>
        /// Variable-length glyph data appended after the header. Callers replace these arrays,
        /// since the defaults each hold a single zero byte.
        /// </summary>
        public byte[] CharData = new byte[1];
        public byte[] CharData1 = new byte[1];

        /// <summary>
        /// Emits the 24 header bytes in property order, low byte before high for each pair, then
        /// CharData followed by CharData1 with no length prefix. The result is 24 bytes plus both
        /// array lengths, which is 26 with the default one-byte arrays.
        /// </summary>
        public byte[] ToBytes()
        {
            System.Collections.Generic.List<byte> fontData = new System.Collections.Generic.List<byte>();
            fontData.Add(TotalCharL);
            fontData.Add(TotalCharH);

            fontData.Add(FontWidthL);
            fontData.Add(FontWidthH);

            fontData.Add(FontHeightL);
            fontData.Add(FontHeightH);

            fontData.Add(ByteSizeL);
            fontData.Add(ByteSizeH);

            fontData.Add(StartCharL);
            fontData.Add(StartCharH);

            fontData.Add(EndCharL);
            fontData.Add(EndCharH);

            fontData.Add(TotalChar1L);
            fontData.Add(TotalChar1H);

            fontData.Add(FontWidth1L);
            fontData.Add(FontWidth1H);

            fontData.Add(FontHeight1L);
            fontData.Add(FontHeight1H);

            fontData.Add(ByteSize1L);
            fontData.Add(ByteSize1H);

            fontData.Add(StartChar1L);
            fontData.Add(StartChar1H);

            fontData.Add(EndChar1L);
            fontData.Add(EndChar1H);

            fontData.AddRange(CharData);
            fontData.AddRange(CharData1);

            return fontData.ToArray();
        }
    }
}
