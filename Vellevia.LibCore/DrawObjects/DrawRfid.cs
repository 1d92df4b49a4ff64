/*
 * Models an RFID label element that holds encoding settings (reader type, memory bank, data
 * format, lock states, passwords, content) as plain properties and shows on the canvas as an icon
 * above its content text. Draw does nothing in preview mode and draws only the virtual shape when
 * IsVirtual is set. Otherwise it draws the base rectangle, the icon bitmap in the top half, and
 * the filled outline from GetGraphicsPath in the bottom half. BindDbDataStr pulls a cell from the
 * shared spreadsheet data, and BindSnData advances a serial-number suffix for successive labels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawRfid : DrawRectangle
    {
        public override string Title => "RFID对象";

        /// <summary>
        /// Each alias after the first seven shares a number with one of them, so TheOpen == OPEN
        /// and so on. Converting one of these values to text may give either name.
        /// </summary>
        public enum AccessControlEnum
        {
            OPEN = 1,
            LOCK = 2,
            PERMANENT_LOCK = 3,
            UNLOCK = 4,
            PERMANENT_UNLOCK = 5,
            UNLOCK_RELOCK = 6,
            UNLOCK_PERMANENT_LOCK = 7,
            // RFID 属性窗口中的写法
            TheOpen = OPEN,
            Locked = LOCK,
            PermanentlyLocked = PERMANENT_LOCK,
            TheUnlock = UNLOCK,
            PermanentlyUnlock = PERMANENT_UNLOCK,
            UnlockRelock = UNLOCK_RELOCK,
            UnlockRelocking = UNLOCK_PERMANENT_LOCK,
        }

        /// <summary>
        /// RPF and the mixed-case names are the same numbers as RESERVE, EPC, TID and USER, so
        /// comparisons treat them as identical.
        /// </summary>
        public enum DataBlockPositionEnum
        {
            EPC = 1,
            TID = 2,
            USER = 3,
            RESERVE = 4,
            // 打印驱动中的写法
            RPF = RESERVE,
            Epc = EPC,
            Tid = TID,
            User = USER,
        }

        /// <summary>
        /// Only HEX has a second spelling; ASCII has none.
        /// </summary>
        public enum DataTypeEnum
        {
            HEX = 1,
            ASCII = 2,
            // 打印驱动中的写法
            Hex = HEX,
        }

        /// <summary>
        /// Values 0 to 40 each name one encoding, and the ZPL spellings below reuse those numbers.
        /// GLN_96 and GLN_195 map onto SGLN96 and SGLN195.
        /// </summary>
        public enum EPCT
        {
            NONE = 0,

            GID96 = 1,

            SGTIN64 = 2,
            SGTIN96 = 3,

            SSCC64 = 4,
            SSCC96 = 5,

            SGLN64 = 6,
            SGLN96 = 7,

            GRAI64 = 8,
            GRAI96 = 9,

            GIAI64 = 10,
            GIAI96 = 11,

            DoD64 = 12,
            DoD96 = 13,

            SGTIN198 = 14,
            SGLN195 = 15,
            GRAI170 = 16,
            GIAI202 = 17,

            GDTI96 = 18,
            GDTI113 = 19,
            GDTI174 = 20,

            GSRN96 = 21,
            GSRNP96 = 22,

            CPI96 = 23,

            SGCN96 = 24,

            SGTINPlus = 25,
            DSGTINPlus = 26,
            SSCCPlus = 27,
            SGLNPlus = 28,
            GRAIPlus = 29,
            GIAIPlus = 30,

            GSRNPlus = 31,
            GSRNPPlus = 32,
            GDTIPlus = 33,

            CPIVar = 34,
            CPIPlus = 35,

            SGCNPlus = 36,

            ITIP110 = 37,
            ITIP212 = 38,
            ITIPPlus = 39,

            ADIVar = 40,

            // 打印驱动（ZPL）中的写法
            SGTIN_64 = SGTIN64,
            SGTIN_96 = SGTIN96,
            SGTIN_198 = SGTIN198,
            SSCC_64 = SSCC64,
            SSCC_96 = SSCC96,
            GLN_96 = SGLN96,
            GLN_195 = SGLN195,
            GRAI_96 = GRAI96,
            GRAI_170 = GRAI170,
            GIAI_96 = GIAI96,
            GDTI_96 = GDTI96,
            GDTI_174 = GDTI174,
            GSRN_96 = GSRN96,
            GSRNP_96 = GSRNP96,
            // 只在打印驱动中出现的编码方式
            SGTIN_64_10 = 41,
            SSCC_64_10 = 42,
            GLN_96_13 = 43,
            GLN_195_13 = 44,
            GRAI_202 = 45,
            GDTI_96_13 = 46,
            GSRN_170 = 47,
            GSRN_174 = 48,
            GSRN_195 = 49,
            GSRN_198 = 50,
        }

        public enum ReaderTypeEnum
        {
            ISO_18000_6C = 1,
            EPC_Gen2 = 2,
            ISO_14443A = 3,
            ISO_15693 = 4,
            NTAG = 5,
            ISO18000_6B = 6,
            // 打印驱动中的写法
            Gen2 = EPC_Gen2,
            iso15693 = ISO_15693,
            ISO18000_6C = ISO_18000_6C,
            EPCGen2 = EPC_Gen2,
            /// <summary>
            /// 未设置
            /// </summary>
            Unknow = 0,
        }

        public int DataColumn { get; set; }
        public ReaderTypeEnum ReaderType { get; set; } = ReaderTypeEnum.ISO_18000_6C;
        public DataBlockPositionEnum DataBlockPosition { get; set; } = DataBlockPositionEnum.EPC;
        public DataTypeEnum DataType { get; set; } = DataTypeEnum.HEX;
        public int StartBlockIndex { get; set; } = 2;
        public bool EpcControlEnabled { get; set; } = false;
        public bool IsISO18000_6C { get; set; } = true;
        public string PCValueHex { get; set; } = "";
        public string EncodingLengthHex { get; set; } = "";
        public AccessControlEnum EpcBlockAccess { get; set; } = AccessControlEnum.OPEN;
        public AccessControlEnum UserBlockAccess { get; set; } = AccessControlEnum.OPEN;
        public AccessControlEnum TidBlockAccess { get; set; } = AccessControlEnum.OPEN;
        public AccessControlEnum AccessPwd { get; set; } = AccessControlEnum.OPEN;
        public AccessControlEnum KillPwd { get; set; } = AccessControlEnum.OPEN;
        public string AccessPassword { get; set; } = string.Empty;
        public string OldAccessPassword { get; set; } = string.Empty;
        public bool ModifyKillPwd { get; set; } = false;
        public string KillPassword { get; set; } = string.Empty;
        public string Content { get; set; } = "12345678";
        public bool IsSerialNumber { get; set; } = false;
        public int IncType { get; set; } = 0; //0:数字；1:字母

        public DrawRfid()
        {
            // The parameterless constructor gives a 1x1 box and keeps the base line weight and
            // colour, unlike the sized constructor below.
            _bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
        }

        public DrawRfid(int x, int y, int width, int height)
        {
            _bounds.X = x;
            _bounds.Y = y;
            _bounds.Width = width;
            _bounds.Height = height;
            FillFormat.LineWeight = 1;
            // 初始化边框颜色
            ColorFormat.LineColor = Color.FromArgb(250, 45, 125, 238);
        }

        public override void Draw(Graphics g)
        {
            if (PreviewFlag)
            {
                // Preview mode returns before any drawing, so the element is invisible there.
                return;
            }
            if (IsVirtual)
            {
                DrawVirtualShape(g);
            }
            else
            {
                base.Draw(g);
                // The graphics state is saved after base.Draw and restored at the end, so the icon
                // and text drawing leave the caller's state as it was.
                var preS = g.Save();
                // Layout uses the unrotated bounds.
                var bond = NoRotationBounds;
                // The icon is twice as wide as it is tall and fits in the top half of the box,
                // centred horizontally.
                int size = Math.Min(bond.Height / 2, bond.Width / 2);
                // For example, a 200x100 box gives size = min(50, 100) = 50, so the icon is 100x50
                // at X + 50 and Y + 0.
                Rectangle rfid = new Rectangle(bond.X + (bond.Width - size * 2) / 2, bond.Y, size * 2, size);
                g.DrawImage(Properties.Resources.rfid, rfid);
                DrawPath(g);
                g.Restore(preS);
            }
        }

        public override GraphicsPath GetGraphicsPath()
        {
            var bondw = NoRotationBounds;
            string content = Content;
            GraphicsPath gp = new GraphicsPath();
            StringFormat fm = new StringFormat();
            fm.Alignment = StringAlignment.Center;
            fm.LineAlignment = StringAlignment.Center;
            // Content is drawn centred on the origin, then scaled and moved so it fills the bottom
            // half of the bounds.
            gp.AddString(content, FontFormat.FontFamily, 0, (float)FontFormat.FontSize.Value, new Point(0, 0), fm);
            // These are the text bounds before scaling, measured around the origin.
            RectangleF rf = gp.GetBounds();

            float scalX = 1;
            float scalY = 1;
            // For example, a 200x100 box and 50x20 text give scalX = 4 and scalY = 50 / 20 = 2.5.
            // An empty Content has zero-size bounds, and these float divisions then give infinity
            // or NaN instead of throwing.
            scalX = bondw.Width / rf.Width;
            scalY = (bondw.Height / 2) / rf.Height;
            float scal = Math.Min(scalX, scalY);
            using (Matrix m = new Matrix())
            {
                // Scaling on X and Y separately stretches the text to the box, so aspect ratio is
                // not kept.
                m.Scale(scalX, scalY);
                gp.Transform(m);
                rf = gp.GetBounds();
                // The reset clears the scale, so the second Transform only moves the
                // already-scaled outline.
                m.Reset();
                // After scaling, the text's top-left is moved to the left edge and vertical middle
                // of the bounds.
                m.Translate(bondw.X - rf.X, bondw.Y + (bondw.Height / 2) - rf.Y, MatrixOrder.Append);
                gp.Transform(m);
            }
            return gp;
        }

        public string BindDbDataStr()
        {
            // The result is the text of one cell from the row at RowIndex, or an empty string only
            // if that cell converts to one.
            var text = "";
            // A single-column sheet always uses column 0; otherwise DataColumn picks the column.
            if (CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count > 1)
            {
                text += CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataColumn].ToString();
            }
            else
            {
                text += CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][0].ToString();
            }
            return text;
        }

        public static string BindSnData(string Text, int Index = 1)
        {
            // A null or empty Text skips all branches and is returned unchanged.
            if (!string.IsNullOrEmpty(Text))
            {
                string Str_Value = Text;
                int ValueSN = 0;
                // The longest numeric suffix up to four digits is incremented and wraps to zero
                // when it passes its width. For example, "A0999"+1 gives "A1000" and "A9999"+1
                // gives "A0000".
                if (Str_Value.Length >= 4 && int.TryParse(Str_Value.Substring(Str_Value.Length - 4, 4), NumberStyles.None, CultureInfo.InvariantCulture, out ValueSN))
                {
                    // The counter resets to 0 instead of carrying the excess. For example, "A9995"
                    // with Index 10 gives "A0000", and "A0990" with Index 20 gives "A1010".
                    ValueSN = ValueSN + Index;
                    if (ValueSN > 9999)
                    {
                        ValueSN = 0;
                    }
                    Str_Value = Str_Value.Substring(0, Str_Value.Length - 4) + ValueSN.ToString("0000");
                }
                else if (Str_Value.Length >= 3 && int.TryParse(Str_Value.Substring(Str_Value.Length - 3, 3), NumberStyles.None, CultureInfo.InvariantCulture, out ValueSN))
                {
                    // This branch is reached only when the last four characters are not all
                    // digits. For example, "AB123" with Index 1 gives "AB124".
                    ValueSN = ValueSN + Index;
                    if (ValueSN > 999)
                    {
                        ValueSN = 0;
                    }
                    Str_Value = Str_Value.Substring(0, Str_Value.Length - 3) + ValueSN.ToString("000");
                }
                else if (Str_Value.Length >= 2 && int.TryParse(Str_Value.Substring(Str_Value.Length - 2, 2), NumberStyles.None, CultureInfo.InvariantCulture, out ValueSN))
                {
                    // For example, "AB12" fails the four- and three-digit checks, so the last two
                    // digits become 13 and the result is "AB13".
                    ValueSN = ValueSN + Index;
                    if (ValueSN > 99)
                    {
                        ValueSN = 0;
                    }
                    Str_Value = Str_Value.Substring(0, Str_Value.Length - 2) + ValueSN.ToString("00");
                }
                else if (int.TryParse(Str_Value.Substring(Str_Value.Length - 1, 1), out ValueSN))
                {
                    // For example, "A5" with Index 1 gives "A6", and "A9" resets to "A0".
                    // NumberStyles.None is not passed here, but the one-character input limits
                    // what can parse.
                    ValueSN = ValueSN + Index;
                    if (ValueSN > 9)
                    {
                        ValueSN = 0;
                    }
                    Str_Value = Str_Value.Substring(0, Str_Value.Length - 1) + ValueSN.ToString("0");
                }
                else
                {
                    // A trailing non-digit is shifted by Index. Past 'z' it wraps to 'a', and
                    // landing between 'Z' and 'a' wraps to 'A'.
                    char newchar = Convert.ToChar((char.Parse(Str_Value.Substring(Str_Value.Length - 1, 1))) + Index);
                    // For example, 'Z' plus 1 is '[', which becomes 'A', and 'z' plus 1 is '{',
                    // which becomes 'a'. Characters below 'A', such as '-', are just shifted.
                    if (newchar > 'z')
                    {
                        newchar = 'a';
                    }
                    else if (newchar > 'Z' && newchar < 'a')
                    {
                        newchar = 'A';
                    }
                    Str_Value = Str_Value.Substring(0, Str_Value.Length - 1) + newchar.ToString();
                }
                return Str_Value;
            }
            return Text;
        }

        private void DrawPath(Graphics g)
        {
            // The fill colour is fixed and does not follow ColorFormat. A new brush and a new
            // outline from GetGraphicsPath are made on every call.
            System.Drawing.Brush brush = new SolidBrush(Color.FromArgb(250, 45, 125, 238));
            g.FillPath(brush, GetGraphicsPath());
        }
    }
}
