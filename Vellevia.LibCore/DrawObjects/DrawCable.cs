/*
 * Draws a cable label as a rectangle that owns a list of child text cells. Drawing goes in three
 * steps: the base rectangle, then the guide lines a subclass supplies, then each cell on top.
 * Subclasses override BuildCableLayouts to place the cells inside Bounds. ApplyChanged calls it
 * after every base change, so the cells follow the label's size. A font change goes to the cell
 * being edited if there is one, and otherwise to the label and every cell.
 */
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawCable : DrawRectangle
    {
        /// <summary>
        /// Drawing units per millimetre. Subclasses multiply millimetre sizes by this value to get
        /// widths in drawing units.
        /// </summary>
        float _dpi = 8;
        public virtual List<DrawText> DrawTextList { get; set; }
        /// <summary>
        /// DPI
        /// 1 mm/8 dots
        /// </summary>
        public float DPI
        {
            get
            {
                return _dpi;
            }
            set
            {
                _dpi = value;
            }
        }
        /// <summary>
        /// The base returns 0. Only subclasses that size themselves from the cable give a real
        /// length.
        /// </summary>
        public virtual int CableLength
        {
            get
            {
                return 0;
            }
        }
        public CableStyle CableStyle { get; set; } = CableStyle.Folded;
        public override string Title => "线缆标签";

        public DrawCable()
        {
        }

        public virtual void InitDrawTexts()
        {
        }

        /// <summary>
        /// Each cell gets clones of the label's formats, so editing a cell's font or colour leaves
        /// the label's own format objects untouched. The cell border is switched off, so only the
        /// label outline and the guide lines are visible. Parent is set so the cell can reach this
        /// label.
        /// </summary>
        protected DrawText CreateChildDrawText()
        {
            var text = new DrawText();
            text.IsCell = true;
            text.FontFormat = FontFormat.Clone();
            text.FillFormat = FillFormat.Clone();
            text.FillFormat.LineStyle = LineStyle.None;
            text.ColorFormat = ColorFormat.Clone();
            text.FitBounds = true;
            text.FitFontSize = true;
            text.AddTermChar();
            text.Parent = this;
            return text;
        }

        /// <summary>
        /// Returns the first cell in list order whose area contains the point, or null.
        /// DrawTextList must not be null here.
        /// </summary>
        public DrawObject HitTestObject(Point pt)
        {
            foreach (var item in DrawTextList)
            {
                if (item.Contains(pt)) return item;
            }
            return null;
        }

        /// <summary>
        /// If a cell is in edit mode, only the first such cell gets the format and the label keeps
        /// its own. With no cell in edit, the label and every cell receive it.
        /// </summary>
        public override void SetFontFormat(FontFormat format)
        {
            bool childInEdit = false;
            foreach (var item in DrawTextList)
            {
                if (item.InEdit)
                {
                    item.SetFontFormat(format);
                    childInEdit = true;
                    break;
                }
            }
            if (!childInEdit)
            {
                base.SetFontFormat(format);
                foreach (var item in DrawTextList)
                {
                    item.SetFontFormat(format);
                }
            }
        }
        /// <summary>
        /// Returns the first cell in edit mode, or null when none is being edited.
        /// </summary>
        public DrawText GetInEditDrawText()
        {
            foreach (var item in DrawTextList)
            {
                if (item.InEdit)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Virtual objects get only the base drawing. Otherwise guide lines are drawn before the
        /// texts so the text sits over them.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if (!IsVirtual)
            {
                DrawAssistLines(g);
                DrawTexts(g);
            }
        }

        /// <summary>
        /// Rotating the whole label is ignored. Subclasses turn individual cells through their
        /// RotationAngle instead.
        /// </summary>
        public override void ChangeRotationAngle(RotationAngle angle)
        {
            //do nothing
        }

        public virtual void BuildCableLayouts()
        {
        }
        protected virtual void DrawTexts(Graphics g)
        {
            if (DrawTextList == null) return;
            foreach (var item in DrawTextList)
            {
                // Character attributes are rebuilt before every draw, so changes made since the
                // last layout are picked up.
                item.BuildCharacterAttributes();
                if (!PreviewFlag) item.Draw(g);
                else item.DrawPreview(g);
            }
            if (DrawTextList != null && DrawTextList.Count > 0)
            {
                // The first cell's fitted font size is copied back into the label's FontFormat, so
                // the label reports the size the fitting produced.
                FontFormat.FontSize = (float)DrawTextList[0].FontSize;
            }
        }
        protected virtual void DrawAssistLines(Graphics g)
        {
        }

        public override void ApplyChanged()
        {
            // The base applies the change first, so BuildCableLayouts sees the new Bounds.
            base.ApplyChanged();
            BuildCableLayouts();
        }
        public virtual void ReBuildBounds()
        {
        }
    }
}
