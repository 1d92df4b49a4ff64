/*
 * Fills a wrap label with copies of one text, each turned 270 degrees, in columns across the
 * label's length. Each column is as wide as a bold "A" is tall. The first cell is the editable
 * master; the others are read-only copies refreshed from it through ContentChanged. ReBuildBounds
 * sets the width to CableLength, the cable's circumference or perimeter in drawing units.
 * SetFontFormat rebuilds the layout, because the column width depends on the font size.
 */
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawCableWrap : DrawCable
    {
        public CableUnit CableUnit { get; set; } = CableUnit.Diameter;
        public float CableSize { get; set; } = 2;
        public bool RepeatText { get; set; } = true;
        public bool SytleFull { get; set; } = true;
        /// <summary>
        /// For example, CableSize 2 as a diameter at DPI 8 gives 2·π·8 ≈ 50.3, truncated to 50. As
        /// a perimeter it gives 16.
        /// </summary>
        public override int CableLength
        {
            get
            {
                if (CableUnit == CableUnit.Diameter)
                {
                    return (int)(CableSize * Math.PI * DPI);
                }
                else
                    return (int)(CableSize * DPI);
            }
        }
        /// <summary>
        /// The editable master cell. It becomes cell 0 only on the first build, while DrawTextList
        /// is still null.
        /// </summary>
        public DrawText DrawText { get; private set; }
        public DrawCableWrap()
            : base()
        {
            CableStyle = CableStyle.Wrap;
        }
        /// <summary>
        /// Replaces the master every time it is called and leaves DrawTextList as it is.
        /// </summary>
        public override void InitDrawTexts()
        {
            DrawText = CreateChildDrawText();
            DrawText.RotationAngle = RotationAngle.Angle_270;
            DrawText.InitText("ABC");
        }
        public override void BuildCableLayouts()
        {
            //根据类型，计算字符所占的宽度
            float charWidth = MeasureTextHeight();
            //标签可以打印出来的字符个数
            int charCount = (int)(Bounds.Width / charWidth);
            // Halving happens before the leftover is spread. With a width of 50 and columns 14
            // wide, the count drops from 3 to 1, so one column of 14+8 = 22 is laid out and the
            // rest of the label stays empty.
            if (!SytleFull)
            {
                charCount = charCount / 2;
            }
            //计算一个字符占的真实宽度
            float realCharWidth = Bounds.Width % charWidth;
            //计算实际每一个字符的宽度（填平）
            charWidth += realCharWidth / charCount;

            // Without repetition, a single cell covers the whole width.
            if (RepeatText == false)
            {
                charWidth = Bounds.Width;
                charCount = 1;
            }
            //根据字符个数，每隔字符宽度创建字符
            //reset DrawTextList
            var list = new List<DrawText>();
            for (int i = 0; i < charCount; i++)
            {
                DrawText drawText = null;
                bool changedHandle = false;
                // On the first build, cell 0 is the master and the other cells copy from it. Every
                // cell built in this pass gets the change handler.
                if (DrawTextList == null)
                {
                    changedHandle = true;
                    if (i == 0)
                    {
                        drawText = DrawText;
                    }
                    else
                    {
                        drawText = this.CreateChildDrawText();
                        drawText.RotationAngle = this.DrawText.RotationAngle;
                        drawText.InitCharacterAttributes(this.DrawText);
                        drawText.Readonly = true;
                    }
                }
                else
                {
                    // On later builds, existing cells are reused by index and new cells copy from
                    // the first cell of the new list. Cells beyond the count are dropped.
                    if (DrawTextList.Count <= i)
                    {
                        drawText = this.CreateChildDrawText();
                        drawText.RotationAngle = RotationAngle.Angle_270;
                        if (list.Count > 0) drawText.InitCharacterAttributes(list[0]);
                        drawText.Readonly = true;
                    }
                    else
                    {
                        drawText = DrawTextList[i];
                    }
                }
                // The X offset uses the float column width, but the cell width is truncated to an
                // int.
                drawText.Bounds = new RectangleF(Bounds.X + i * charWidth, Bounds.Y, (int)charWidth, Bounds.Height);
                drawText.Bounds.Inflate(1, 1);
                drawText.BuildCharacterAttributes();
                if (changedHandle)
                {
                    drawText.ContentChanged += new DrawText.ContentChangedHandle(DrawText_ContentChanged);
                }
                list.Add(drawText);
            }
            DrawTextList = list;
        }

        public override void ReBuildBounds()
        {
            // The height and location are kept. Only the width follows CableLength.
            RectangleF bounds = new RectangleF(Bounds.Location, new SizeF(CableLength, Bounds.Height));
            ChangeBounds(bounds);
        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Only the first cell is subscribed after loading, because it is the one that drives
            // the copies.
            if (DrawTextList?.Count > 0)
                DrawTextList[0].ContentChanged += new DrawText.ContentChangedHandle(DrawText_ContentChanged);
        }

        /// <summary>
        /// Copies the first cell's characters onto every other cell, whichever cell raised the
        /// event.
        /// </summary>
        private void DrawText_ContentChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < DrawTextList.Count; i++)
            {
                DrawTextList[i].InitCharacterAttributes(DrawTextList[0]);
            }
        }

        /// <summary>
        /// The text is turned 270 degrees, so the glyph height is each column's horizontal extent.
        /// The extra 2 adds spacing between columns.
        /// </summary>
        private float MeasureTextHeight()
        {
            Font font = new Font(FontFormat.FontFamily, FontFormat.FontSize.Value, FontStyle.Bold);
            Size textSize = TextRenderer.MeasureText("A", font, new Size(), TextFormatFlags.NoClipping);
            return textSize.Height + 2;
        }

        public override void SetFontFormat(FontFormat format)
        {
            // The layout is rebuilt because the column width comes from the new font size.
            base.SetFontFormat(format);
            BuildCableLayouts();
        }
        public override DrawObject Clone()
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                // JSON deserialization runs OnDeserialized, which re-attaches the handler on the
                // copy. Any exception yields a new default object.
                var o = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawCableWrap>(json);
                return o;
            }
            catch (Exception)
            {
                return new DrawCableWrap();
            }

        }
    }
}
