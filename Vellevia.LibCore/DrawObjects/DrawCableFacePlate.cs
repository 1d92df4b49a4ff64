/*
 * Splits a face-plate label into BlockCount equal side-by-side cells and draws a separator line at
 * the right edge of each cell except the last. A cell created for the first time gets its block
 * number as text. In Vertical orientation each cell's text is turned 270 degrees. ReBuildBounds
 * sets the label width from BlockWidth millimetres per block; BuildCableLayouts then spreads the
 * cells across that width. DrawCablePanel keeps the same layout and only starts with vertical text
 * and dashed separators.
 */
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawCableFacePlate : DrawCable
    {
        public List<decimal> BlockRadios { get; set; }
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        public int BlockCount { get; set; } = 3;
        public float BlockWidth { get; set; } = 15;
        public SplitStyle SplitStyle { get; set; } = SplitStyle.Dot;
        public DrawCableFacePlate()
            : base()
        {
            CableStyle = CableStyle.FacePlate;
        }

        /// <summary>
        /// Dash uses a custom pattern of 10 units drawn and 5 units skipped. Other values leave the
        /// pen unchanged, but None never gets here because DrawAssistLines returns first.
        /// </summary>
        private void SetPenDashStyle(Pen pen)
        {
            switch (SplitStyle)
            {
                case SplitStyle.Dot:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case SplitStyle.Dash:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    pen.DashPattern = new float[] { 10, 5, 10, 5 };
                    break;
                case SplitStyle.Solid:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws one line per boundary between cells, so 3 blocks give 2 lines, at the right edges
        /// of cells 0 and 1. The layout is built on demand if it does not exist yet. Drawing stops
        /// early if the list holds fewer cells than BlockCount.
        /// </summary>
        protected override void DrawAssistLines(Graphics g)
        {
            if (SplitStyle == SplitStyle.None) return;
            var pen = new Pen(Color.Black);
            SetPenDashStyle(pen);
            if (DrawTextList == null) BuildCableLayouts();
            for (int i = 0; i < BlockCount - 1; i++)
            {
                if (i >= DrawTextList.Count) break;
                var text = DrawTextList[i];
                var bounds = text.Bounds;
                g.DrawLine(pen, bounds.Right, bounds.Y, bounds.Right, bounds.Y + bounds.Height);
            }
        }
        /// <summary>
        /// Cells already in the list are reused by index, so edited text survives a re-layout. Only
        /// missing cells are created. Cells beyond BlockCount are dropped, because the new list
        /// holds exactly BlockCount entries.
        /// </summary>
        public override void BuildCableLayouts()
        {
            // For example, a width of 360 with 3 blocks gives cells 120 wide, starting at X, X+120
            // and X+240.
            float width = Bounds.Width * 1.0f / BlockCount;
            var list = new List<DrawText>();
            for (int i = 0; i < BlockCount; i++)
            {
                DrawText text = null;
                if (DrawTextList == null || DrawTextList.Count <= i)
                {
                    text = CreateChildDrawText();
                    text.InitText((i + 1).ToString());
                }
                else
                {
                    text = DrawTextList[i];
                }
                if (Orientation == Orientation.Vertical)
                {
                    text.RotationAngle = RotationAngle.Angle_270;
                }
                else
                {
                    text.RotationAngle = RotationAngle.Angle_0;
                }
                // The X offset uses the float width, but the cell width is truncated to an int. A
                // width of 100.5 gives cells 100 wide that start 100.5 apart.
                text.Bounds = new RectangleF(Bounds.X + i * width, Bounds.Y, (int)width, Bounds.Height);
                text.BuildCharacterAttributes();
                list.Add(text);
            }
            DrawTextList = list;
        }

        public override void ReBuildBounds()
        {
            // For example, BlockWidth 15, BlockCount 3 and DPI 8 give a width of 360. The location
            // and height are kept.
            float width = BlockWidth * BlockCount * DPI;
            ChangeBounds(new RectangleF(Bounds.Location, new SizeF(width, Bounds.Height)));
        }

        private float MeasureTextHeight()
        {
            Font font = new Font(FontFormat.FontFamily, FontFormat.FontSize.Value, FontStyle.Bold);
            Size textSize = TextRenderer.MeasureText("A", font, new Size(), TextFormatFlags.NoClipping);
            return textSize.Height;
        }

        /// <summary>
        /// Serializing to JSON and back produces an independent copy of the serialized state. Any
        /// exception yields a new object with default settings instead of propagating.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                var o = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawCableFacePlate>(json);
                return o;
            }
            catch (Exception)
            {
                return new DrawCableFacePlate();
            }

        }
    }

    /// <summary>
    /// Changes only the defaults set in its constructor. Draw and Clone keep the face-plate
    /// behaviour.
    /// </summary>
    public class DrawCablePanel : DrawCableFacePlate
    {
        public DrawCablePanel()
          : base()
        {
            CableStyle = CableStyle.Panel;
            Orientation = Orientation.Vertical;
            SplitStyle = SplitStyle.Dash;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
        }

        public override DrawObject Clone()
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                // Deserializes as DrawCablePanel so the copy keeps the panel type.
                var o = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawCablePanel>(json);
                return o;
            }
            catch (Exception)
            {
                return new DrawCablePanel();
            }
        }
    }
}
