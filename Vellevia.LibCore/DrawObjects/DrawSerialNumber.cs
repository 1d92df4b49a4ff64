/*
 * A printable drawing object whose text is one entry of a generated sequence: decimal numbers,
 * letters, octal or hex values, or an explicit list of strings. SNCount works out how many entries
 * the start, end and step settings describe. SNText picks the entry at SNIndex, clamped into that
 * range, formats it and wraps it in the prefix and suffix. BuildText hands that string to the
 * inherited text handling, so it must run after any setting changes for the drawn text to follow.
 * Outside virtual and preview modes, Draw also paints a small blue icon at the top-right corner,
 * built once from embedded path data and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawSerialNumber : DrawText
    {
        /// <summary>
        /// Returns a fixed display title for this object type.
        /// </summary>
        public override string Title
        {
            get
            {
                return "序号";
            }
        }
        /// <summary>
        /// A new object starts at the origin with a 400 by 200 box.
        /// </summary>
        public DrawSerialNumber() 
        {
            _bounds = new Rectangle(0, 0, 400, 200);
        }
        public DrawSerialNumber(Point point, Size size)
        {
            _bounds = new Rectangle(point, size);
        }

        /// <summary>
        /// 标识图标路径及其边界
        /// </summary>
        private static GraphicsPath s_tagIconPath = null;
        /// <summary>
        /// Both fields are static, so the icon path is built once and reused by every instance; the
        /// bounds give the icon's width for placement.
        /// </summary>
        private static RectangleF s_tagIconBounds = RectangleF.Empty;
        
        /// <summary>
        /// 初始化标识图标GraphicsPath（从序列化数据恢复）
        /// </summary>
        private static void InitTagIcon()
        {
            // Any failure while parsing or building the path leaves both fields empty, which
            // DrawTagIcon treats as "draw no icon".
            try
            {
                // 序列化的PathData
                string pathDataJson = "{\"Points\":[{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":21.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":21.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":20.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":19.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":19.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":18.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":18.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":17.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":17.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":17.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":17.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":18.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":18.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":19.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":19.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":20.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":20.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":20.0,\"Y\":9.0}],\"Types\":\"AAEBAYEAAQEBAQEBAQEBAQEBAQEBAQEBAQGBAAEBAQEBAQEBAQEBAYEAAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAYE=\"}";
                
                // 反序列化
                PathData pathData = JsonConvert.DeserializeObject<PathData>(pathDataJson);
                s_tagIconPath = new GraphicsPath(pathData.Points, pathData.Types);
                // These bounds are taken in the path's own coordinates and are used only to offset
                // the icon from the right edge.
                s_tagIconBounds = s_tagIconPath.GetBounds();
            }
            catch (Exception)
            {
                s_tagIconPath = null;
                s_tagIconBounds = RectangleF.Empty;
            }
        }

        /// <summary>
        /// Turns a step into a usable positive divisor for SNCount: for example -3 becomes 3, and 0
        /// becomes 1.
        /// </summary>
        private static int GetSafeStep(int step)
        {
            step = Math.Abs(step);
            return step <= 0 ? 1 : step;
        }

        /// <summary>
        /// Reads a hexadecimal start or end value, with or without a 0x or 0X prefix: " 0x1F "
        /// becomes 31. Blank input counts as 0; a string with non-hex digits makes Convert.ToInt32
        /// throw, and the exception reaches the caller.
        /// </summary>
        private static int ParseHexValue(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return 0;
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(2);
            }
            return Convert.ToInt32(s, 16);
        }

        /// <summary>
        /// Reads an octal start or end value: "17" becomes 15, and blank input counts as 0.
        /// </summary>
        private static int ParseOctValue(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return 0;
            s = s.Trim();
            return Convert.ToInt32(s, 8);
        }

        /// <summary>
        /// Null prefix and suffix add nothing when SNText concatenates them.
        /// </summary>
        public string PrefixContent { get; set; } = null;
        public string SuffixContent { get; set; } = null;
        /// <summary>
        /// Number of entries in the sequence; SNText uses it as the upper limit for SNIndex.
        /// </summary>
        public int SNCount
        {
            get
            {
                // With the Unkonwn style, a non-empty Values list defines the count; an empty or
                // null list falls through and ends at the final return of 1.
                if(SNStyle == SNStyle.Unkonwn)
                {
                    if(Values != null && Values.Count > 0)
                    {
                        return Values.Count;
                    }
                }
                if (SNStyle == SNStyle.SNStyle000_999 || SNStyle == SNStyle.SNStyle0_999 || SNStyle == SNStyle.SNStyle00_999 || SNStyle == SNStyle.SNStyle0_9999 || SNStyle == SNStyle.SNStyle0000_9999)
                {
                    // Counts inclusive steps between the two ends, in either direction: start "1",
                    // end "10", step 3 gives 9 / 3 + 1 = 4 entries.
                    return Math.Abs(CommonUtil.IntParse(EndValue) - CommonUtil.IntParse(StartValue)) / GetSafeStep(Interval) + 1;
                }
                else if (SNStyle == SNStyle.SNStylea_z || SNStyle == SNStyle.SNStyleA_Z)
                {
                    // char.Parse needs exactly one character; "a" to "e" with step 2 gives 4 / 2 +
                    // 1 = 3 entries.
                    return Math.Abs(char.Parse(EndValue) - char.Parse(StartValue)) / GetSafeStep(Interval) + 1;
                }
                else if (SNStyle == SNStyle.SNStyle00_77 || SNStyle == SNStyle.SNStyle000_077)
                {
                    // Octal "07" to "17" is 7 to 15, so step 1 gives 9 entries.
                    return Math.Abs(ParseOctValue(EndValue) - ParseOctValue(StartValue)) / GetSafeStep(Interval) + 1;
                }
                else if (SNStyle == SNStyle.SNStyle0x00_0xFF || SNStyle == SNStyle.SNStyle00_FF)
                {
                    // Hex "0x0A" to "0x1F" is 10 to 31, so step 1 gives 22 entries.
                    return Math.Abs(ParseHexValue(EndValue) - ParseHexValue(StartValue)) / GetSafeStep(Interval) + 1;
                }
                // Any style not listed above describes a single entry.
                return 1;
            }
        }
        public string SNText
        {
            get 
            {
                // SNIndex is not checked when set, so it is clamped here: below 0 reads as the
                // first entry, past the end as the last.
                int index = SNIndex;
                if(index < 0)
                {
                    index = 0;
                }else if(index >= SNCount)
                {
                    index = SNCount - 1;
                }
                // If the list has no entry at the clamped index, the code falls through to the
                // style-based formatting below, starting from StartValue.
                if(SNStyle == SNStyle.Unkonwn)
                {
                    if(Values != null && Values.Count > index)
                    {
                        return Values[index];
                    }
                }
                // StartValue is returned unchanged when the style matches none of the branches.
                string contentText = StartValue;
                // Each entry is start + index * Interval; here start "5", index 2, step 3 gives
                // 11, shown as "011". Interval is used with its sign, unlike in SNCount.
                if (SNStyle == SNStyle.SNStyle000_999)
                {
                    contentText = (CommonUtil.IntParse(StartValue) + index * Interval).ToString("000");
                } else if(SNStyle == SNStyle.SNStyle0_999)
                {
                    var val = CommonUtil.IntParse(StartValue) + index * Interval;
                    contentText = val.ToString();
                }else if(SNStyle == SNStyle.SNStyle00_999)
                {
                    contentText = (CommonUtil.IntParse(StartValue) + index * Interval).ToString("00");
                }else if(SNStyle == SNStyle.SNStyle0_9999)
                {
                    contentText = (CommonUtil.IntParse(StartValue) + index * Interval).ToString();
                }else if(SNStyle == SNStyle.SNStyle0000_9999)
                {
                    contentText = (CommonUtil.IntParse(StartValue) + index * Interval).ToString("0000");
                }
                else if(SNStyle == SNStyle.SNStylea_z || SNStyle == SNStyle.SNStyleA_Z)
                {
                    // Letters advance by character code: start "a", index 2, step 1 gives "c".
                    contentText = Convert.ToChar(char.Parse(StartValue) + (index * Interval)).ToString();
                }else if (SNStyle == SNStyle.SNStyle000_077)
                {
                    var dec = ParseOctValue(StartValue) + (index * Interval);
                    // Start "07" with index 1 gives 8, written in octal as "10" and padded to
                    // "010".
                    contentText = Convert.ToString(dec, 8).PadLeft(3, '0');
                }
                else if (SNStyle == SNStyle.SNStyle00_77)
                {
                    var dec = ParseOctValue(StartValue) + (index * Interval);
                    contentText = Convert.ToString(dec, 8).PadLeft(2, '0');
                }
                else if (SNStyle == SNStyle.SNStyle0x00_0xFF)
                {
                    var dec = ParseHexValue(StartValue) + (index * Interval);
                    // X2 gives at least two uppercase hex digits: start "0x0A" with index 1 gives
                    // "0X0B".
                    contentText = "0X" + dec.ToString("X2");
                }else if(SNStyle == SNStyle.SNStyle00_FF)
                {
                    contentText = (ParseHexValue(StartValue) + (index * Interval)).ToString("X2");
                }
                // Null prefix or suffix concatenate as empty strings.
                var result = PrefixContent + contentText + SuffixContent;
                // A one-character result gets a trailing space, so "7" becomes "7 ".
                if(result.Length == 1)
                {
                    result += " ";
                }
                return result;
            }
        }
        /// <summary>
        /// Only read when SNStyle is Unkonwn; then each string is one entry.
        /// </summary>
        public List<string> Values { get; set; } = null;
        /// <summary>
        /// Selects which branch SNCount and SNText use to read StartValue and EndValue.
        /// </summary>
        public SNStyle SNStyle { get; set; } = SNStyle.SNStyle0_999;
        public string StartValue { get; set; } = "1";
        public string EndValue { get; set; } = "1";
        /// <summary>
        /// Step between entries; SNCount uses its absolute value, with 0 treated as 1.
        /// </summary>
        public int Interval { get; set; } = 1;
        /// <summary>
        /// Zero-based position of the entry to show.
        /// </summary>
        public int SNIndex { get; set; } = 0;
        /// <summary>
        /// Pushes the current entry into the inherited text and rebuilds its character attributes;
        /// call it after changing the index or any sequence setting.
        /// </summary>
        public void BuildText()
        {
            InitText(SNText);
            BuildCharacterAttributes(false);
        }
        /// <summary>
        /// The index must be reset before the rebuild so the first entry is the one that gets laid
        /// out.
        /// </summary>
        public void ResetSNIndex()
        {
            SNIndex = 0;
            BuildText();
        }
        /// <summary>
        /// The base text is always drawn; the icon and the DrawReverseColor step are skipped for
        /// virtual objects and in preview mode.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if(_isVirtual)
            {
                return;
            }
            if(PreviewFlag)
            {
                return;
            }
            DrawTagIcon(g);
            DrawReverseColor(g);
        }

        /// <summary>
        /// Copies through a JSON round trip of this object's serialized properties.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
                var json = JsonConvert.SerializeObject(this);
                var result = JsonConvert.DeserializeObject<DrawSerialNumber>(json);
                return result;
            }
            catch (Exception)
            {
                // If serialization throws, a new object is built from the bounds and sequence
                // settings; Values gets its own list so editing the copy's list leaves the
                // original unchanged.
                DrawSerialNumber drawSerialNumber = new DrawSerialNumber(new Point((int)_bounds.Location.X, (int)_bounds.Location.Y), new Size((int)_bounds.Size.Width, (int)_bounds.Size.Height))
                {
                    SNStyle = SNStyle,
                    PrefixContent = PrefixContent,
                    SuffixContent = SuffixContent,
                    StartValue = StartValue,
                    EndValue = EndValue,
                    Interval = Interval,
                    SNIndex = SNIndex,
                    Values = Values == null? null : new List<string>(Values),
                };
                return drawSerialNumber;
            }
        }
        
        /// <summary>
        /// 在右上角绘制标识图标
        /// </summary>
        private void DrawTagIcon(Graphics g)
        {
            // The path is built on first use; after a failed build it stays null, so the build is
            // tried again on each later draw.
            if (s_tagIconPath == null)
            {
                InitTagIcon();
            }
            
            if (s_tagIconPath == null) return;
            
            // Saving the graphics state lets the translation below be undone, so later drawing on
            // the same Graphics is not shifted.
            var state = g.Save();
            try
            {
                // 计算右上角位置
                float x = Bounds.X + Bounds.Width - s_tagIconBounds.Width;
                // The icon's right side lines up with the right edge of the bounds and its top
                // with the top edge.
                float y = Bounds.Y;
                
                // 移动到目标位置
                g.TranslateTransform(x, y);
                
                // 使用蓝色绘制
                g.FillPath(Brushes.Blue, s_tagIconPath);
            }
            catch (Exception)
            {
                // 如果绘制失败，忽略错误（不影响主对象绘制）
            }
            finally
            {
                // Runs even when filling fails, so the translation never leaks out of this method.
                g.Restore(state);
            }
        }
    }
}
