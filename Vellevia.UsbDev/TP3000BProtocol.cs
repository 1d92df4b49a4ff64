/*
 * Defines two fixed-size records, a 46-byte label and ribbon description and a 17-byte label
 * material subset, and converts each between its properties and a flat byte array for transfer.
 * Each class packs its fields in a fixed order with ToBytes, reads them back from the same offsets
 * with FromBytes, and copies itself field by field with Clone. Every 16-bit value is stored
 * little-endian, low byte first, so the two conversion methods of a class must keep identical
 * offsets.
 */
using System;


namespace Vellevia.UsbDev
{
    /// <summary>
    /// 标签和纸带属性 。46 字节
    /// </summary>
    public class TP3000_LabInfo
    {
        /// <summary>
        /// 标签形状
        /// </summary>
        public byte LabShape_ID { get; set; } = 0;
        /// <summary>
        /// 带孔贴纸上打印的label红外标记 颜色(反射光线的样本)
        /// </summary>
        public byte Rib_Color { get; set; } = 0;
        /// <summary>
        /// 没形孔贴纸的label红外标记 颜色(反射光线的样本)
        /// </summary>
        public byte Lab_Color { get; set; } = 0;
        /// <summary>
        /// 标签种类
        /// </summary>
        public byte LabMat_ID { get; set; } = 0;
        /// <summary>
        /// 标签总长度
        /// </summary>
        public UInt16 Lab_TLength { get; set; } = 0;
        /// <summary>
        /// 纸间隔 
        /// </summary>
        public UInt16 Lab_Gap { get; set; } = 0;
        /// <summary>
        /// 贴纸应用 Width
        /// </summary>
        public UInt16 Lab_Width { get; set; } = 0;
        /// <summary>
        /// 纸长度
        /// </summary>
        public UInt16 Lab_Length { get; set; } = 0;
        /// <summary>
        /// 尾部无用 110采用红外定位 尾部是否有安全印
        /// </summary>
        public UInt16 Lab_Tail { get; set; } = 0;
        /// <summary>
        /// The groups B1 to B4 each hold four 16-bit values, always in the order Bom, Ahead, Width,
        /// Length. In the byte array the groups start at offsets 14, 22, 30 and 38.
        /// </summary>
        public UInt16 B1_Bom { get; set; } = 0;
        public UInt16 B1_Ahead { get; set; } = 0;
        /// <summary>
        /// 碳带宽 应用
        /// </summary>
        public UInt16 B1_Width { get; set; } = 0;
        public UInt16 B1_Length { get; set; } = 0;
        public UInt16 B2_Bom { get; set; } = 0;
        public UInt16 B2_Ahead { get; set; } = 0;
        public UInt16 B2_Width { get; set; } = 0;
        /// <summary>
        /// 碳带长度 应用
        /// </summary>
        public UInt16 B2_Length { get; set; } = 0;
        public UInt16 B3_Bom { get; set; } = 0;
        public UInt16 B3_Ahead { get; set; } = 0;
        public UInt16 B3_Width { get; set; } = 0;
        public UInt16 B3_Length { get; set; } = 0;
        public UInt16 B4_Bom { get; set; } = 0;
        public UInt16 B4_Ahead { get; set; } = 0;
        public UInt16 B4_Width { get; set; } = 0;
        public UInt16 B4_Length { get; set; } = 0;

        /// <summary>
        /// Builds a new 46-byte array with four single bytes at offsets 0 to 3, then twenty-one
        /// UInt16 values from offset 4, each split into its low byte and then its high byte. For
        /// example, Lab_Gap = 0x0123 (291) gives data[6] = 0x23 and data[7] = 0x01.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] data = new byte[46]; 
            data[0] = LabShape_ID;
            data[1] = Rib_Color;
            data[2] = Lab_Color;
            data[3] = LabMat_ID;
            // The byte cast keeps only the low eight bits, and the shift by 8 supplies the high
            // eight, so every UInt16 value fits exactly in its two bytes.
            data[4] = (byte)Lab_TLength;
            data[5] = (byte)(Lab_TLength >> 8);
            data[6] = (byte)Lab_Gap;
            data[7] = (byte)(Lab_Gap >> 8);
            data[8] = (byte)Lab_Width;
            data[9] = (byte)(Lab_Width >> 8);
            data[10] = (byte)Lab_Length;
            data[11] = (byte)(Lab_Length >>8);
            data[12] = (byte)Lab_Tail ;
            data[13] = (byte)(Lab_Tail >> 8);
            data[14] = (byte)B1_Bom;
            data[15] = (byte)(B1_Bom >> 8);
            data[16] = (byte)B1_Ahead;
            data[17] = (byte)(B1_Ahead >> 8);
            data[18] = (byte)B1_Width;
            data[19] = (byte)(B1_Width >> 8);
            data[20] = (byte)B1_Length;
            data[21] = (byte)(B1_Length >> 8);
            data[22] = (byte)B2_Bom;
            data[23] = (byte)(B2_Bom >> 8);
            data[24] = (byte)B2_Ahead;
            data[25] = (byte)(B2_Ahead >> 8);
            data[26] = (byte)B2_Width;
            data[27] = (byte)(B2_Width >> 8);
            data[28] = (byte)B2_Length;
            data[29] = (byte)(B2_Length >> 8);
            data[30] = (byte)B3_Bom;
            data[31] = (byte)(B3_Bom >> 8);
            data[32] = (byte)B3_Ahead;
            data[33] = (byte)(B3_Ahead >> 8);
            data[34] = (byte)B3_Width;
            data[35] = (byte)(B3_Width >> 8);
            data[36] = (byte)B3_Length;
            data[37] = (byte)(B3_Length >> 8);
            data[38] = (byte)B4_Bom;
            data[39] = (byte)(B4_Bom >> 8);
            data[40] = (byte)B4_Ahead;
            data[41] = (byte)(B4_Ahead >> 8);
            data[42] = (byte)B4_Width;
            data[43] = (byte)(B4_Width >> 8);
            data[44] = (byte)B4_Length;
            data[45] = (byte)(B4_Length >> 8);
            return data;
        }
        /// <summary>
        /// 克隆
        /// </summary>
        public TP3000_LabInfo Clone()
        {
            // Copies every property into a fresh instance. All properties are value types, so
            // later changes to either object do not affect the other. A property added to the
            // class must also be added here, in ToBytes and in FromBytes.
            TP3000_LabInfo info = new TP3000_LabInfo();
            info.LabShape_ID = LabShape_ID;
            info.Rib_Color = Rib_Color;
            info.Lab_Color = Lab_Color;
            info.LabMat_ID = LabMat_ID;
            info.Lab_TLength = Lab_TLength;
            info.Lab_Gap = Lab_Gap;
            info.Lab_Width = Lab_Width;
            info.Lab_Length = Lab_Length;
            info.Lab_Tail = Lab_Tail;
            info.B1_Bom = B1_Bom;
            info.B1_Ahead = B1_Ahead;
            info.B1_Width = B1_Width;
            info.B1_Length = B1_Length;
            info.B2_Bom = B2_Bom;
            info.B2_Ahead = B2_Ahead;
            info.B2_Width = B2_Width;
            info.B2_Length = B2_Length;
            info.B3_Bom = B3_Bom;
            info.B3_Ahead = B3_Ahead;
            info.B3_Width = B3_Width;
            info.B3_Length = B3_Length;
            info.B4_Bom = B4_Bom;
            info.B4_Ahead = B4_Ahead;
            info.B4_Width = B4_Width;
            info.B4_Length = B4_Length;
            return info;
        }
        /// <summary>
        /// Reads the layout written by ToBytes back into this instance, so FromBytes(x.ToBytes())
        /// restores x's values. Bytes past offset 45 are ignored, and a null array throws on the
        /// length check.
        /// </summary>
        public void FromBytes(byte[] b)
        {
            // pos is a fixed zero offset that every index and the length check add, so the record
            // is read from the start of the array.
            int pos = 0;
            // An array shorter than 46 bytes makes the method return at once, leaving every
            // property unchanged and reporting no error.
            if (b.Length < 46+pos) return;
            LabShape_ID = b[0+pos];
            Rib_Color = b[1+pos];
            Lab_Color = b[2+pos];
            LabMat_ID = b[3+pos];
            // Each pair is rebuilt as low + (high << 8). For the bytes 0x23 and 0x01 that is 35 +
            // 256 = 291. The sum never exceeds 65535, so the cast loses nothing.
            Lab_TLength = (UInt16)(b[4+pos] + (b[5+pos] << 8));
            Lab_Gap = (UInt16)(b[6+pos] + (b[7+pos] << 8));
            Lab_Width = (UInt16)(b[8+pos] + (b[9+pos] << 8));
            Lab_Length = (UInt16)(b[10+pos] + (b[11+pos] << 8));
            Lab_Tail = (UInt16)(b[12+pos] + (b[13+pos] << 8));
            B1_Bom = (UInt16)(b[14+pos] + (b[15+pos] << 8));
            B1_Ahead = (UInt16)(b[16+pos] + (b[17+pos] << 8));
            B1_Width = (UInt16)(b[18+pos] + (b[19+pos] << 8));
            B1_Length = (UInt16)(b[20+pos] + (b[21+pos] << 8));
            B2_Bom = (UInt16)(b[22+pos] + (b[23+pos] << 8));
            B2_Ahead = (UInt16)(b[24+pos] + (b[25+pos] << 8));
            B2_Width= (UInt16)(b[26+pos] + (b[27+pos] << 8));
            B2_Length= (UInt16)(b[28+pos] + (b[29+pos] << 8));
            B3_Bom= (UInt16)(b[30+pos] + (b[31+pos] << 8));
            B3_Ahead = (UInt16)(b[32+pos] + (b[33+pos] << 8));
            B3_Width= (UInt16)(b[34+pos] + (b[35+pos] << 8));
            B3_Length = (UInt16)(b[36+pos] + (b[37+pos] << 8));
            B4_Bom= (UInt16)(b[38+pos] + (b[39+pos] << 8));
            B4_Ahead= (UInt16)(b[40+pos] + (b[41+pos] << 8));
            B4_Width= (UInt16)(b[42+pos] + (b[43+pos] << 8));
            B4_Length = (UInt16)(b[44+pos] + (b[45+pos] << 8));
        }
    }

    /// <summary>
    /// 标签子集 17 字节
    /// </summary>
    public class TP3000_SubLabMat
    {
        /// <summary>
        /// The bracketed numbers give each property's byte offsets in the 17-byte array. Mat_ID is
        /// the only two-byte value placed before the seven single-byte fields at offsets 2 to 8.
        /// </summary>
        public UInt16 Mat_ID { get; set; } = 0;//[0,1]
        public byte Machine_Type { get; set; } = 0;//[2]
        public byte Customer_ID { get; set; } = 0;//[3]
        /// <summary>
        /// 标签的属性 ,贴纸形式 Label_Style		byte		Label ComputerC3 = 0O1-带孔贴纸印 1-无孔贴纸印 2-孔型 5-无孔 8-镭射膜 50-CigarTube 51-U type 52-气球贴 \			1	1
        /// </summary>
        public byte Label_Style { get; set; } = 0;//[4]
        /// <summary>
        /// 碳带颜色	ribbon Color	0-正反黑 1-正黑 2-正红下，反红上 3-正反红红	1	2
        /// </summary>
        public byte Ribbon_Color { get; set; } = 0;//[5]
        /// <summary>
        ///贴纸颜色	label Color	1-白色 2-黑色 3-反射膜 4-白色常规 5-蓝色常规6-黄色常规 5-蝴蝶标牌	1	3
        /// </summary>
        public byte Label_Color { get; set; } = 0;//[6]
        /// <summary>
        /// 材料的类型 贴纸 Label 1- 碳带Ribbon 2- 检查卡 3-复合自贴卡4- 复合 5- 印章膜6- 滤色光标记Filter	1	4
        /// </summary>
        public byte Mat_Type { get; set; } = 0;//[7]
        /// <summary>
        /// 程序标记/厂家 （04）普印
        /// </summary>
        public byte Prg_Sig { get; set; } = 0;//[8]
        /// <summary>
        /// 贴纸标签间距Lable_Gap	WORD	贴纸纸张间距（mil）Lab_Gap	2	9
        /// </summary>
        public UInt16 Label_Gap { get; set; } = 0;//[9,10]
        /// <summary>
        /// 纸宽			2	11
        /// </summary>
        public UInt16 Label_Width { get; set; } = 0;//[11,12]
        /// <summary>
        /// 纸长度			2	13
        /// </summary>
        public UInt16 Label_Length { get; set; } = 0;//[13,14]
        /// <summary>
        /// 尾部无用 Lable_Tail	WORD	1) 孔型纸，该数据无用，以红外进行定位。2) 切纸纸张，该数据无用。3) 印章膜，有效标签长度共计mM 为单位）
        /// </summary>
        public UInt16 Label_Tail { get; set; } = 0;//[15,16]
        /// <summary>
        /// Leaves every property at its initializer value of zero. Clone starts its copy from this
        /// state.
        /// </summary>
        public TP3000_SubLabMat()
        {

        }
        /// <summary>
        /// 转换为传输的数据
        /// </summary>
        public byte[] ToBytes()
        {
            // Writes Mat_ID at offsets 0 and 1, then seven single bytes at offsets 2 to 8, then
            // Label_Gap, Label_Width, Label_Length and Label_Tail as little-endian pairs from
            // offset 9, for 2 + 7 + 8 = 17 bytes. For example, Label_Width = 600 (0x0258) gives
            // data[11] = 0x58 and data[12] = 0x02.
            byte[] data = new byte[17] ;
            data[0] = (byte)Mat_ID;
            data[1] = (byte)(Mat_ID>>8);
            data[2] = Machine_Type;
            data[3] = Customer_ID;
            data[4] = Label_Style;
            data[5] = Ribbon_Color;
            data[6] = Label_Color;
            data[7] = Mat_Type;
            data[8] = Prg_Sig;
            data[9] = (byte)(Label_Gap);
            data[10] = (byte)(Label_Gap >> 8);
            data[11] = (byte)(Label_Width);
            data[12] = (byte)(Label_Width >> 8);
            data[13] = (byte)(Label_Length);
            data[14] = (byte)(Label_Length >> 8);
            data[15] = (byte)(Label_Tail);
            data[16] = (byte)(Label_Tail >> 8);
            return data;
        }
        /// <summary>
        /// 克隆
        /// </summary>
        public TP3000_SubLabMat Clone()
        {
            // Copies all twelve properties into a new instance, so the copy can be changed without
            // affecting the original.
            TP3000_SubLabMat info = new TP3000_SubLabMat();
            info.Mat_ID = Mat_ID;
            info.Machine_Type = Machine_Type;
            info.Customer_ID = Customer_ID;
            info.Label_Style = Label_Style;
            info.Ribbon_Color = Ribbon_Color;
            info.Label_Color = Label_Color;
            info.Mat_Type = Mat_Type;
            info.Prg_Sig = Prg_Sig;
            info.Label_Gap = Label_Gap;
            info.Label_Width = Label_Width;
            info.Label_Length = Label_Length;
            info.Label_Tail = Label_Tail;           
            return info;
        }
        /// <summary>
        /// Reads back the same offsets that ToBytes writes. An array under 17 bytes leaves the
        /// object untouched, and bytes beyond index 16 are ignored.
        /// </summary>
        public void FromBytes(byte[] b)
        {
            int pos = 0;
            if (b.Length < 17+pos) return;
            // Offset 0 is the low byte and offset 1 the high byte, which matches the order ToBytes
            // writes them in.
            Mat_ID = (ushort)(b[0+pos] + (b[1+pos] << 8));
            Machine_Type= b[2+pos] ;
            Customer_ID= b[3+pos] ;
            Label_Style= b[4+pos] ;
            Ribbon_Color = b[5+pos] ;
            Label_Color = b[6+pos] ;
            Mat_Type= b[7+pos] ;
            Prg_Sig= b[8+pos] ;
            // Label_Gap starts at the odd offset 9 because the single byte Prg_Sig sits at offset
            // 8, so the pairs in this record are not aligned to even offsets.
            Label_Gap= (UInt16)(b[9 + pos] + (b[10 + pos] << 8));
            Label_Width = (UInt16)(b[11 + pos] + (b[12 + pos] << 8));
            Label_Length = (UInt16)(b[13 + pos] + (b[14 + pos] << 8));
            Label_Tail = (UInt16)(b[15+pos] + (b[16 + pos] << 8));
        }
    }
}
