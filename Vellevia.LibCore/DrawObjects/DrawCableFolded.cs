/*
 * Lays out a folded label as two text halves, A and B, on either side of a middle strip. The
 * strip's width is the cable circumference (from a diameter) or the given perimeter, converted
 * with DPI. In the AAAA and AAAAV layouts, B is read-only and mirrors A: A's ContentChanged event
 * copies A's characters into B. In the two V layouts, A is turned 270 degrees and B 90 degrees.
 * Guide lines mark the strip's edges and its centre. Clone round-trips through JSON, and the
 * OnDeserialized hook restores the event link on the copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;
namespace Vellevia.LibCore.DrawObjects
{
    public class DrawCableFolded : DrawCable
    {
        public DrawText DrawTextA { get; set; }
        public DrawText DrawTextB { get; set; }
        public RectangleF AssistLinesBounds { get; set; }
        
        /// <summary>
        /// A new list is built on every read. Changes made to the returned list therefore do not
        /// persist, and it holds nulls until InitDrawTexts has run.
        /// </summary>
        public override List<DrawText> DrawTextList => new List<DrawText> { DrawTextA, DrawTextB };
        public CableUnit CableUnit { get; set; } = CableUnit.Diameter;
        public float CableSize { get; set; } = 4;
        public CableLayout CableLayout { get; set; } = CableLayout.AAAA;
        public SplitStyle SplitStyle { get; set; } = SplitStyle.Dot;

        public DrawCableFolded()
            : base()
        {
            CableStyle = CableStyle.Folded;
        }
        /// <summary>
        /// Creates both halves only when A is missing, so calling it again keeps the existing
        /// texts.
        /// </summary>
        public override void InitDrawTexts()
        {
            if (DrawTextA == null)
            {
                DrawTextA = CreateChildDrawText();
                DrawTextB = CreateChildDrawText();
                DrawTextA.InitText("AA");
                DrawTextB.InitText("BB");
            }
        }

        /// <summary>
        /// Event subscriptions are not part of the JSON, so the mirroring handler must be attached
        /// again after loading in a mirroring layout.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            if (CableLayout == CableLayout.AAAA || CableLayout == CableLayout.AAAAV)
            {
                if (DrawTextA != null) {
                    DrawTextA.ContentChanged += new DrawText.ContentChangedHandle(DrawTextA_ContentChanged);
                }
            }
        }

        private void DrawTextA_ContentChanged(object sender, EventArgs e)
        {
            // The layout is checked again because it can change after the handler was subscribed.
            if (CableLayout == CableLayout.AAAA || CableLayout == CableLayout.AAAAV)
            {
                DrawTextB.InitCharacterAttributes(DrawTextA);
            }
        }
        /// <summary>
        /// For example, CableSize 4 as a diameter at DPI 8 gives 4·π·8 ≈ 100.5, truncated to 100.
        /// With a width of 400 each half is (400−100)/2 = 150, so A spans X to X+150, the strip
        /// X+150 to X+250, and B X+250 to X+400. As a perimeter, the strip is 4·8 = 32 wide. Bounds
        /// must be wider than the strip or the halves get a negative width.
        /// </summary>
        public override void BuildCableLayouts()
        {
            var bounds = Bounds;
            int cableLength = 0;
            
            if (CableUnit == CableUnit.Perimeter)
            {
                cableLength = (int)(CableSize * DPI);
            }
            else
            {
                cableLength = (int)(CableSize * Math.PI * DPI);
            }
            float width = (bounds.Width - cableLength) / 2;
            DrawTextA.Bounds = new RectangleF(bounds.X, bounds.Y, width, bounds.Height);
            DrawTextB.Bounds = new RectangleF(bounds.X + width + cableLength, bounds.Y, width, bounds.Height);
            AssistLinesBounds = new RectangleF(bounds.X + width, bounds.Y, cableLength, bounds.Height);
            if (CableLayout == CableLayout.AAAA || CableLayout == CableLayout.AAAAV)
            {
                DrawTextB.Readonly = true;
                DrawTextB.InitCharacterAttributes(DrawTextA);
                // Layout can be rebuilt many times, so the handler is removed before it is added again.
                DrawTextA.ContentChanged -= new DrawText.ContentChangedHandle(DrawTextA_ContentChanged);
                DrawTextA.ContentChanged += new DrawText.ContentChangedHandle(DrawTextA_ContentChanged);
            }
            else
            {
                // In a layout that does not mirror, B becomes editable and stops following A. It
                // keeps the characters it last copied.
                DrawTextB.Readonly = false;
                DrawTextA.ContentChanged -= new DrawText.ContentChangedHandle(DrawTextA_ContentChanged);
            }

            if (CableLayout == CableLayout.AAAAV || CableLayout == CableLayout.AABBV)
            {
                DrawTextA.RotationAngle = RotationAngle.Angle_270;
                DrawTextB.RotationAngle = RotationAngle.Angle_90;
            }
            else
            {
                DrawTextA.RotationAngle = RotationAngle.Angle_0;
                DrawTextB.RotationAngle = RotationAngle.Angle_0;
            }
            // Attributes are rebuilt last, so they use the new bounds and rotations.
            DrawTextA.BuildCharacterAttributes();
            DrawTextB.BuildCharacterAttributes();
        }

        /// <summary>
        /// With SplitStyle None, only a light grey centre line is drawn, and only in edit view.
        /// Otherwise the strip edges are drawn light grey in edit view only, and a black dash-dot
        /// centre line is drawn in preview too. Dot, Dash and Solid all draw the same way here.
        /// </summary>
        protected override void DrawAssistLines(Graphics g)
        {
            if (SplitStyle == SplitStyle.None)
            {
                if (!PreviewFlag)
                {
                    Pen pen = new Pen(Color.LightGray);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    g.DrawLine(pen, AssistLinesBounds.X + AssistLinesBounds.Width / 2, AssistLinesBounds.Y,
                        AssistLinesBounds.X + AssistLinesBounds.Width / 2, AssistLinesBounds.Y + AssistLinesBounds.Height);
                }
            }
            else
            {
                Pen pen = new Pen(Color.LightGray);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                if (!PreviewFlag)
                {
                    g.DrawLine(pen, AssistLinesBounds.X, AssistLinesBounds.Y, AssistLinesBounds.X,
                        AssistLinesBounds.Y + AssistLinesBounds.Height);
                    g.DrawLine(pen, AssistLinesBounds.X + AssistLinesBounds.Width, AssistLinesBounds.Y,
                       AssistLinesBounds.X + AssistLinesBounds.Width, AssistLinesBounds.Y + AssistLinesBounds.Height);
                }
                pen.Color = Color.Black;
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                g.DrawLine(pen, AssistLinesBounds.X + AssistLinesBounds.Width / 2, AssistLinesBounds.Y,
                        AssistLinesBounds.X + AssistLinesBounds.Width / 2, AssistLinesBounds.Y + AssistLinesBounds.Height);
            }
        }
        public override DrawObject Clone()
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                // JSON deserialization runs OnDeserialized, so the copy gets its own mirroring
                // handler. Any exception yields a new default object.
                var o = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawCableFolded>(json);
                return o;
            }
            catch (Exception)
            {
                return new DrawCableFolded();
            }
        }
    }
}
