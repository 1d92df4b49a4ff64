/*
 * Edits the look of the objects selected in a DrawArea: their shape, fill, line style and line
 * width, and, for frame objects, which border sides are visible. ChangeObjectContainer stores the
 * area in notDrawArea. When exactly one object is selected, it also loads the panel from that
 * object and shows either the shape panel or the frame panel, chosen by the object's Title. The
 * click and value handlers then write into the area's DefaultFillFormat or call the area's
 * SetSelectionObjects methods, and each returns early while notDrawArea is null. Line-width edits
 * do nothing, and line-style clicks do not reach the selection, until that first single-object
 * load has run. A retract button collapses or expands a panel named panelRightAttribute on the
 * hosting form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using VelnoTix.LansaVio;
using Vellevia.Forms.LansaVioUI.Round;

namespace VelnoTix.LansaVio.UserControls
{
	/// <summary>
	/// PaintToolBarGroupShare 的摘要说明。
	/// </summary>
    public class PaintToolBarGroupShare : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Outer scrolling panel that holds both sub-panels. OnResize clears and recomputes its
        /// Region.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.BtnImg btnLineH;
        private System.Windows.Forms.Label labStyle;
        private Vellevia.Forms.LansaVioUI.NumTextBox numFilletRadius;
        private Vellevia.Forms.LansaVioUI.NumTextBox numLineWidth;
        private System.Windows.Forms.Label labFilletRadius;
        private System.Windows.Forms.Label labLineWidth;
        private Vellevia.Forms.LansaVioUI.BtnImg btnLine3;
        private Vellevia.Forms.LansaVioUI.BtnImg btnLine2;
        private Vellevia.Forms.LansaVioUI.BtnImg btnLine1;
        private System.Windows.Forms.Label labLineStyle;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFill;
        private System.Windows.Forms.Label labFill;
        private Vellevia.Forms.LansaVioUI.BtnImg btnShareElliptic;
        private Vellevia.Forms.LansaVioUI.BtnImg btnShareRectangle;
        private Vellevia.Forms.LansaVioUI.BtnImg btnShareTriangle;
        private Vellevia.Forms.LansaVioUI.BtnImg btnShareSquare;
        private Vellevia.Forms.LansaVioUI.BtnImg btnShareRound;
        /// <summary>
        /// Internal rather than private, unlike the other buttons. Its image is switched between
        /// the expanded and collapsed pictures by btnRetract_BtnClick.
        /// </summary>
        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private Vellevia.Forms.LansaVioUI.ControlBase controlBase1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblborderTop;
        private System.Windows.Forms.Label lblborderRight;
        private System.Windows.Forms.Label lblborderBottom;
        private System.Windows.Forms.Label lblborderLeft;
        /// <summary>
        /// Holds the rounded preview box with the four border lines and the four clickable side
        /// labels. It is shown only for frame objects.
        /// </summary>
        private System.Windows.Forms.Panel panelFrame1;
        /// <summary>
        /// Holds the shape, line-direction, fill, line-style and line-width controls. It is shown
        /// for every non-frame selection.
        /// </summary>
        private System.Windows.Forms.Panel panelShare1;
        /// <summary>
        /// The four preview lines have their Visible state kept in step with the selected frame's
        /// BoderLineStyle side flags, both on load and on every side toggle.
        /// </summary>
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H topLine;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H rightLine;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H leftLine;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H bottomLine;
        private Vellevia.Forms.LansaVioUI.BtnImg btnLineI;
        private Vellevia.Forms.LansaVioUI.BtnImg btnLineV;
        /// <summary>
        /// The area that every handler reads and writes. Load sets it from the active document, and
        /// ChangeObjectContainer replaces it whenever it is passed a non-null area.
        /// </summary>
        private Vellevia.LibCore.DrawArea notDrawArea = null;
        /// <summary>
        /// Set to false at the start of each single-object load and to true at its end. The
        /// line-style click handlers read it.
        /// </summary>
        private bool isFirst = false;
        public System.Windows.Forms.Panel panelShare = null;
        public System.Windows.Forms.Panel panelFrame = null;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// After construction notDrawArea is still null. It is filled only by the Load event or by
		/// ChangeObjectContainer.
		/// </summary>
		public PaintToolBarGroupShare()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            string strMsg;
            // Runs after InitializeComponent because it works on the controls that method creates.
            // The message returned in strMsg is not used.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out strMsg);
            // Public aliases so outside code can reach the two designer panels.
            this.panelShare = this.panelShare1;
            this.panelFrame = this.panelFrame1;
		}
       private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // Requires the control to sit on a form. Only direct children of that form named
            // "panelRightAttribute" are searched.
            Form form = this.FindForm();
            // The loop does not stop at the first match, so every direct child with that name is
            // toggled.
            for (int i = 0; i < form.Controls.Count; i++)
            {
                if ("panelRightAttribute".Equals(form.Controls[i].Name))
                {
                    // A width over 50 is taken as expanded. Collapsing shifts the panel right by
                    // 270, the width of the inner panel, and narrows it to 40. Expanding reverses
                    // this back to 299, the control's own width. For example, X=1000 at width 299
                    // becomes X=1270 at width 40.
                    if (form.Controls[i].Size.Width > 50)
                    {
                        // In the collapsed branch the button shows ktShouqi. The expanded branch
                        // restores ktCommonExpand, which is also the image the designer sets at
                        // start.
                        btnRetract.Image = VelnoTix.Properties.Resources.ktShouqi;
                        // Only X and Width change in either direction. Y and Height are carried
                        // over from the current values.
                        form.Controls[i].Location = new Point(form.Controls[i].Location.X + 270, form.Controls[i].Location.Y);
                        form.Controls[i].Size = new Size(40, form.Controls[i].Height);
                        
                    }
                    else
                    {
                        btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                        form.Controls[i].Location = new Point(form.Controls[i].Location.X - 270, form.Controls[i].Location.Y);
                        form.Controls[i].Size = new Size(299, form.Controls[i].Height);
                    }
                }
            }
        }

        /// <summary>
        /// Runs once when the control is first shown. It depends on QuavitixMainFrom.Instance being
        /// available at that point.
        /// </summary>
        private void PaintToolBarGroupShare_Load(object sender, EventArgs e)
        {
            // Enables the hover effect that the designer turns off and wires the hover handlers.
            // If Load ran again, the handlers would be attached a second time.
            InitBtnEvent();
            // With no active document, notDrawArea stays null and every action handler returns at
            // once until ChangeObjectContainer supplies an area.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Takes the area of whichever document is active when the control loads. A later
                // document switch reaches this control only through ChangeObjectContainer.
                notDrawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            }
        }
        /// <summary>
        /// 改变编辑控件
        /// </summary>
        /// <param name="drawArea"></param>
        public void ChangeObjectContainer(DrawArea drawArea)
        {
            // A null area is ignored, so the previous area and everything the panel currently
            // shows are kept.
            if (drawArea != null)
            {
                // The area is stored even when more than one object is selected, so later clicks
                // act on this area. The panel itself is refreshed only for exactly one selected
                // object.
                this.notDrawArea = drawArea;
                // With zero selected objects, or more than one, nothing on the panel changes
                // beyond the stored area.
                List<DrawObject> selectObjList = drawArea.SelectionObjects;       
                if (selectObjList.Count == 1)
                {
                    // isFirst is false for the whole load, so the panel state set below cannot be
                    // mistaken for a user edit by the line-style handlers.
                    isFirst = false;
                    // The handler is detached while the panel is loaded from the selection.
                    // Otherwise setting Num below would raise NumChanged and write the loaded
                    // width straight back to the selection and the area's default format.
                    this.numLineWidth.NumChanged -= new EventHandler(NumLineWidth_NumChanged);           

                    // Frames are recognised by their Title text, not by type. Inside this branch
                    // the first object is tested for DrawKTFrame, and anything else is treated as
                    // a DrawDecorativeFrame.
                    if (selectObjList[0].Title.Equals("图片边框")||selectObjList[0].Title.Equals("装饰框"))
                    {
                        // The selection is read again through notDrawArea, which was just set to
                        // this same drawArea.
                        if (this.notDrawArea.SelectionObjects[0] is DrawKTFrame)
                        {
                            DrawKTFrame frame = this.notDrawArea.SelectionObjects[0] as DrawKTFrame;
                         
                            // The preview lines copy the frame's four side flags, so the frame
                            // panel opens showing the frame's current borders.
                            bottomLine.Visible = frame.BoderLineStyle.BottomLineVisible;
                            topLine.Visible = frame.BoderLineStyle.TopLineVisible;
                            leftLine.Visible = frame.BoderLineStyle.LeftLineVisible;
                            rightLine.Visible = frame.BoderLineStyle.RightLineVisible;
                            this.panelShare1.Visible = false;
                            this.panelFrame1.Visible = true;
                            // The frame panel takes the top slot that the share panel leaves when
                            // it is hidden.
                            this.panelFrame1.Location = new Point(7, 4);
                        }
                        else 
                        {
                            // Same loading as the DrawKTFrame branch, but it reads the side flags
                            // from the DrawDecorativeFrame's BoderLineStyle.
                            DrawDecorativeFrame kFrame = this.notDrawArea.SelectionObjects[0] as DrawDecorativeFrame;

                            bottomLine.Visible = kFrame.BoderLineStyle.BottomLineVisible;
                            topLine.Visible = kFrame.BoderLineStyle.TopLineVisible;
                            leftLine.Visible = kFrame.BoderLineStyle.LeftLineVisible;
                            rightLine.Visible = kFrame.BoderLineStyle.RightLineVisible;
                            this.panelShare1.Visible = false;
                            this.panelFrame1.Visible = true;
                            this.panelFrame1.Location = new Point(7, 4);
                        }

                    }
                    else
                    {
                        // Every object that is not a frame by Title shows the share panel,
                        // including lines and shapes.
                        this.panelShare1.Visible=true;
                        this.panelFrame1.Visible = false;
                        // The frame panel is parked below the share panel while hidden.
                        this.panelFrame1.Location = new Point(7, 383);
                    }

                    // The width box is loaded from the object's line weight, converted to decimal.
                    this.numLineWidth.Num = (decimal)selectObjList[0].FillFormat.LineWeight.Value;
                
                    // All three line-style buttons are cleared first. If the style is none of
                    // Simple, Generic or Dash, none stays highlighted.
                    clearBtnStyle();
                    // Solid highlights btnLine1. Highlighted buttons use fill (8,102,222) with
                    // white text, and clearBtnStyle returns them to white fill with black text.
                    if (selectObjList[0].FillFormat.LineStyle == LineStyle.Solid)
                    {
                        this.btnLine1.FillColor = Color.FromArgb(8, 102, 222);
                        this.btnLine1.BtnForeColor = Color.White;

                    }
                    // Dot maps to btnLine2 and Dash to btnLine3, the same mapping the three
                    // line-style click handlers use when they write DefaultFillFormat.LineStyle.
                    if (selectObjList[0].FillFormat.LineStyle == LineStyle.Dot)
                    {
                        this.btnLine2.FillColor = Color.FromArgb(8, 102, 222);
                        this.btnLine2.BtnForeColor = Color.White;

                    }
                    else if (selectObjList[0].FillFormat.LineStyle == LineStyle.Dash)
                    {
                        this.btnLine3.FillColor = Color.FromArgb(8, 102, 222);
                        this.btnLine3.BtnForeColor = Color.White;
                    }
                    // Shape buttons use a white foreground and swap to their "No" images when
                    // cleared. The matching branch below restores the coloured image for the
                    // selected shape.
                    clearShareBtnStyle();
                    // Line objects highlight one of the three direction buttons instead of a shape
                    // button. None of these direction buttons has an image to swap.
                    if (selectObjList[0] is DrawLine)
                    {
                        DrawLine drawline = selectObjList[0] as DrawLine;
                        // A line counts as horizontal when its ends differ in Y by less than the
                        // pen width. For example, (10,20) to (100,21) with pen width 2 gives 1 <
                        // 2, so it is horizontal. This test runs before the vertical one, so a
                        // line shorter than the pen width in both directions shows as horizontal.
                        if (Math.Abs(drawline.StartPoint.Y - drawline.EndPoint.Y) < drawline.PenWidth)
                        {
                            this.btnLineH.FillColor = Color.FromArgb(8, 102, 222);
                            this.btnLineH.BtnForeColor = Color.White;
                        }
                        else if (Math.Abs(drawline.StartPoint.X - drawline.EndPoint.X) < drawline.PenWidth)
                        {
                            // Reached when the Y test fails but the ends differ in X by less than
                            // the pen width. For example, (50,10) to (51,200) with pen width 2
                            // gives 190, which is not less than 2, and then 1, which is less than
                            // 2, so the line is vertical.
                            this.btnLineV.FillColor = Color.FromArgb(8, 102, 222);
                            this.btnLineV.BtnForeColor = Color.White;
                        }
                        else
                        {
                            // Neither difference is below the pen width. For example, (0,0) to
                            // (30,40) with pen width 2 highlights the slanted-line button.
                            this.btnLineI.FillColor = Color.FromArgb(8, 102, 222);
                            this.btnLineI.BtnForeColor = Color.White;
                        }
                    }
                    else if (selectObjList[0] is DrawEllipse)
                    {
                        // The coloured image replaces the "No" image that clearShareBtnStyle just
                        // set.
                        this.btnShareElliptic.FillColor = Color.FromArgb(8, 102, 222);
                        this.btnShareElliptic.BtnForeColor = Color.White;
                        this.btnShareElliptic.Image = VelnoTix.Properties.Resources.ktShareElliptic;
                    }
                    else if (selectObjList[0] is DrawTriangle)
                    {
                        this.btnShareTriangle.FillColor = Color.FromArgb(8, 102, 222);
                        this.btnShareTriangle.BtnForeColor = Color.White;
                        this.btnShareTriangle.Image = VelnoTix.Properties.Resources.ktShareTriangle;
                    }
                    else if (selectObjList[0] is DrawFillPie)
                    {
                        // A DrawFillPie selection is shown on the round button.
                        this.btnShareRound.Image = VelnoTix.Properties.Resources.ktShareRound;
                        this.btnShareRound.FillColor = Color.FromArgb(8, 102, 222);
                        this.btnShareRound.BtnForeColor = Color.White;
                    }
                    else if (selectObjList[0] is DrawRectangle)
                    {
                        // Tested last in the else-if chain, so an object that matches any earlier
                        // type test never reaches this branch.
                        DrawRectangle re = selectObjList[0] as DrawRectangle;
                        // A rectangle highlights the square or rectangle button according to
                        // IsSquare.
                        if (re.IsSquare)
                        {
                            this.btnShareSquare.FillColor = Color.FromArgb(8, 102, 222);
                            this.btnShareSquare.BtnForeColor = Color.White;
                            this.btnShareSquare.Image = VelnoTix.Properties.Resources.ktShareSquare;
                        }
                        else
                        {
                            this.btnShareRectangle.FillColor = Color.FromArgb(8, 102, 222);
                            this.btnShareRectangle.BtnForeColor = Color.White;
                            this.btnShareRectangle.Image = VelnoTix.Properties.Resources.ktShareRectangle;
                        }
                    }

                    // Reattached only here, so line-width edits do nothing until one single-object
                    // selection has been loaded at least once.
                    this.numLineWidth.NumChanged += new EventHandler(NumLineWidth_NumChanged);
                    // isFirst stays false until the first single selection is loaded. Before then
                    // the line-style buttons change only the area's default format and leave the
                    // selection alone.
                    isFirst=true;
                 
                }
            }
        }
        /// <summary>
        /// Raised by numLineWidth only after ChangeObjectContainer has reattached it. The
        /// conversion to float turns, for example, a box value of 3 into a LineWeight of 3.0.
        /// </summary>
        private void NumLineWidth_NumChanged(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;

            // The default line weight is updated even when nothing is selected. It is then pushed
            // to the selection only if something is selected. The designer limits the box to 1–50.
            notDrawArea.DefaultFillFormat.LineWeight =Convert.ToSingle(numLineWidth.Num);
            // With an empty selection only the default format changes.
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;

            // The whole default format is passed, not just the width, so the same format object
            // that the line-style buttons edit is what reaches the selection.
            notDrawArea.SetSelectionObjectsFillFormat(notDrawArea.DefaultFillFormat);
        }
        /// <summary>
        /// Public, so it can be called from outside. Each call adds another copy of every handler,
        /// so it is meant to run once. btnFill and btnRetract are left out and keep the designer's
        /// disabled hover effect.
        /// </summary>
        public void InitBtnEvent()
        {
            btnShareRound.EnabledMouseEffect = true;
            btnShareSquare.EnabledMouseEffect = true;
            btnShareTriangle.EnabledMouseEffect = true;
            btnShareRectangle.EnabledMouseEffect = true;
            btnShareElliptic.EnabledMouseEffect = true;
            btnLineH.EnabledMouseEffect = true;
            btnLineV.EnabledMouseEffect = true;
            btnLineI.EnabledMouseEffect = true;
            btnLine1.EnabledMouseEffect = true;
            btnLine2.EnabledMouseEffect = true;
            btnLine3.EnabledMouseEffect = true;
            // Round is wired first but uses the same shared handler pair as the other shape
            // buttons.
            btnShareRound.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnShareRound.MouseEffected += new EventHandler(Btn_MouseEffected);
            // Every shape and line-direction button shares one handler pair. The three line-style
            // buttons use the BtnLine pair.
            btnShareSquare.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnShareSquare.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnShareTriangle.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnShareTriangle.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnShareRectangle.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnShareRectangle.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnShareElliptic.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnShareElliptic.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnLineH.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnLineH.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnLineV.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnLineV.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnLineI.MouseEffecting += new EventHandler(Btn_MousrEffecting);
            btnLineI.MouseEffected += new EventHandler(Btn_MouseEffected);
            btnLine1.MouseEffecting += new EventHandler(BtnLine_MouseEffecting);
            btnLine1.MouseEffected += new EventHandler(BtnLine_MouseEffected);
            btnLine2.MouseEffecting += new EventHandler(BtnLine_MouseEffecting);
            btnLine2.MouseEffected += new EventHandler(BtnLine_MouseEffected);
            btnLine3.MouseEffecting += new EventHandler(BtnLine_MouseEffecting);
            btnLine3.MouseEffected += new EventHandler(BtnLine_MouseEffected);
        }
        /// <summary>
        /// Hover start draws the button outline in the highlight colour. A sender that is not a
        /// BtnImg is ignored.
        /// </summary>
        public void Btn_MousrEffecting(object sender, EventArgs e)
        {

            // The as-cast gives null for any sender that is not a BtnImg, and that case is
            // skipped.
            Vellevia.Forms.LansaVioUI.BtnImg btn = sender as Vellevia.Forms.LansaVioUI.BtnImg;
            if (btn != null)
            {
                // The hover outline uses the same blue that marks a selected button's fill.
                btn.RectColor = Color.FromArgb(8, 102, 222);

            }
        }
        /// <summary>
        /// Hover end hides the outline again.
        /// </summary>
        public void Btn_MouseEffected(object sender, EventArgs e)
        {
            Vellevia.Forms.LansaVioUI.BtnImg btn = sender as Vellevia.Forms.LansaVioUI.BtnImg;
            if (btn != null)
            {
                // The outline is set to Transparent, not back to the designer's Gray RectColor.
                btn.RectColor = Color.Transparent;

            }

        }
        /// <summary>
        /// Same hover behaviour for the line-style buttons, kept as a separate handler pair.
        /// </summary>
        public void BtnLine_MouseEffecting(object sender, EventArgs e)
        {

            // Identical in body to Btn_MousrEffecting. It is wired only to the three line-style
            // buttons.
            Vellevia.Forms.LansaVioUI.BtnImg btn = sender as Vellevia.Forms.LansaVioUI.BtnImg;
            if (btn != null)
            {
                btn.RectColor = Color.FromArgb(8, 102, 222);

            }
        }
        /// <summary>
        /// Hover end for the line-style buttons. It hides the outline by setting RectColor to
        /// Transparent.
        /// </summary>
        public void BtnLine_MouseEffected(object sender, EventArgs e)
        {
            Vellevia.Forms.LansaVioUI.BtnImg btn = sender as Vellevia.Forms.LansaVioUI.BtnImg;
            if (btn != null)
            {
                btn.RectColor = Color.Transparent;

            }

        }

        /// <summary>
        /// 实线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLine1_BtnClick(object sender, EventArgs e)
        {
            // The button highlight changes before the null check, so it moves even when no draw
            // area is known.
            clearBtnStyle();
            // The clicked button becomes the only highlighted line-style button, because
            // clearBtnStyle reset all three just before.
            this.btnLine1.FillColor = Color.FromArgb(8, 102, 222);
            this.btnLine1.BtnForeColor = Color.White;
            // Without an area, only the highlight changes and no format is written.
            if (this.notDrawArea == null) return;

            // DefaultFillFormat is updated whatever isFirst is. Before the first single-object
            // load, this is the only effect apart from the highlight.
            notDrawArea.DefaultFillFormat.LineStyle = LineStyle.Solid;
            if (this.isFirst)
            {
                // After the first load the new style is applied to every selected object, provided
                // something is selected.
                if (this.notDrawArea.SelectionObjects.Count <= 0) return;

                // The area's whole default format is pushed to every selected object, so the
                // current default line weight goes with the style.
                notDrawArea.SetSelectionObjectsFillFormat(notDrawArea.DefaultFillFormat);
            }

        }
        /// <summary>
        /// 点线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLine2_BtnClick(object sender, EventArgs e)
        {
            // Same sequence as btnLine1_BtnClick, with LineStyle.Dot and btnLine2 as the
            // highlighted button.
            clearBtnStyle();
            this.btnLine2.FillColor = Color.FromArgb(8, 102, 222);
            this.btnLine2.BtnForeColor = Color.White;
            if (this.notDrawArea == null) return;

            notDrawArea.DefaultFillFormat.LineStyle = LineStyle.Dot;
            if (this.isFirst)
            {
                if (this.notDrawArea.SelectionObjects.Count <= 0) return;

                notDrawArea.SetSelectionObjectsFillFormat(notDrawArea.DefaultFillFormat);
            }
        }
        /// <summary>
        /// 虚线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLine3_BtnClick(object sender, EventArgs e)
        {
            // Same sequence as btnLine1_BtnClick, with LineStyle.Dash and btnLine3 as the
            // highlighted button.
            clearBtnStyle();
            this.btnLine3.FillColor = Color.FromArgb(8, 102, 222);
            this.btnLine3.BtnForeColor = Color.White;
            if (this.notDrawArea == null) return;

            notDrawArea.DefaultFillFormat.LineStyle = LineStyle.Dash;
            if (this.isFirst)
            {
                if (this.notDrawArea.SelectionObjects.Count <= 0) return;

                notDrawArea.SetSelectionObjectsFillFormat(notDrawArea.DefaultFillFormat);
            }
        }
        /// <summary>
        /// Resets only the three line-style buttons. Shape and direction buttons are handled by
        /// clearShareBtnStyle.
        /// </summary>
        private void clearBtnStyle()
        {
            this.btnLine3.FillColor = Color.White;
            this.btnLine3.BtnForeColor = Color.Black;
            this.btnLine2.FillColor = Color.White;
            this.btnLine2.BtnForeColor = Color.Black;
            this.btnLine1.FillColor = Color.White;
            this.btnLine1.BtnForeColor = Color.Black;
        }
        /// <summary>
        /// The three line-direction buttons return to black text. The image-based shape buttons get
        /// white text and their "No" images, so only ChangeObjectContainer can show a shape as
        /// selected again.
        /// </summary>
        private void clearShareBtnStyle()
        {
            this.btnLineH.FillColor = Color.White;
            this.btnLineH.BtnForeColor = Color.Black;
            this.btnLineV.FillColor = Color.White;
            this.btnLineV.BtnForeColor = Color.Black;
            this.btnLineI.FillColor = Color.White;
            this.btnLineI.BtnForeColor = Color.Black;
            this.btnShareElliptic.FillColor = Color.White;
            // White text on white fill leaves only the image visible on these shape buttons.
            this.btnShareElliptic.BtnForeColor = Color.White;
            this.btnShareElliptic.Image = VelnoTix.Properties.Resources.ktShareEllipticNo;

            this.btnShareRectangle.FillColor = Color.White;
            this.btnShareRectangle.BtnForeColor = Color.White;
            this.btnShareRectangle.Image = VelnoTix.Properties.Resources.ktShareRectangleNo;
            this.btnShareTriangle.FillColor = Color.White;
            this.btnShareTriangle.BtnForeColor = Color.White;
            this.btnShareTriangle.Image = VelnoTix.Properties.Resources.ktShareTriangleNo;

            this.btnShareRectangle.FillColor = Color.White;
            this.btnShareRectangle.BtnForeColor = Color.White;
            this.btnShareRectangle.Image = VelnoTix.Properties.Resources.ktShareRectangleNo;
          
            // The round button is reset with the "No" image first and then its colours.
            this.btnShareRound.Image = VelnoTix.Properties.Resources.ktShareRoundNo;
            this.btnShareRound.FillColor = Color.White;
            this.btnShareRound.BtnForeColor = Color.White;

            this.btnShareSquare.Image = VelnoTix.Properties.Resources.ktShareSquareNo;
            this.btnShareSquare.FillColor = Color.White;
            this.btnShareSquare.BtnForeColor = Color.White;
        }

        /// <summary>
        /// Unlike the line-style buttons, the shape buttons need a non-empty selection before they
        /// touch any highlight.
        /// </summary>
        private void btnShareRound_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            // Shape codes passed to SetSelectionObjectsShape: 1 round, 2 square, 3 triangle, 4
            // rectangle, 5 ellipse, 6 horizontal line, 7 vertical line, 8 slanted line. This
            // handler clears every shape highlight and sets no new one.
            notDrawArea.SetSelectionObjectsShape(1);
        }

        /// <summary>
        /// Square shape, code 2. The code is passed to SetSelectionObjectsShape once the area and a
        /// non-empty selection are confirmed.
        /// </summary>
        private void btnShareSquare_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(2);
        }

        /// <summary>
        /// Triangle shape, code 3, handled with the same guards and highlight reset.
        /// </summary>
        private void btnShareTriangle_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(3);
        }

        /// <summary>
        /// Rectangle shape, code 4, handled with the same guards and highlight reset.
        /// </summary>
        private void btnShareRectangle_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(4);
        }

        /// <summary>
        /// Ellipse shape, code 5, handled with the same guards and highlight reset.
        /// </summary>
        private void btnShareElliptic_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(5);
        }

        /// <summary>
        /// Wired to btnLineH in the designer. It sends the horizontal-line code 6.
        /// </summary>
        private void btnLine_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(6);
           
        }

        /// <summary>
        /// Sends the vertical-line code 7 to every selected object.
        /// </summary>
        private void btnLineV_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(7);
        
            
        }

        /// <summary>
        /// Sends the slanted-line code 8 to every selected object.
        /// </summary>
        private void btnLineI_BtnClick(object sender, EventArgs e)
        {
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            clearShareBtnStyle();
            notDrawArea.SetSelectionObjectsShape(8);
        
        }

        /// <summary>
        /// Toggles the fill of every selected object between black and transparent. It touches no
        /// button highlight.
        /// </summary>
        private void btnFill_BtnClick(object sender, EventArgs e)
        {

            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            // Only FillColor is set on this fresh ColorFormat; its other members keep their
            // defaults.
            ColorFormat format = new ColorFormat();
            // For example, a first object filled Red or Transparent makes everything Black, and a
            // first object filled Color.Black makes everything Transparent. Color equality also
            // compares the known-colour name, so a black built with FromArgb does not match
            // Color.Black and is set to Black.
            Color color;
            // The new fill is decided from the first selected object only and then applied to
            // every selected one. Black becomes transparent, and any other colour becomes black.
            color = this.notDrawArea.SelectionObjects[0].ColorFormat.FillColor == Color.Black ? Color.Transparent : Color.Black;
            // The format is passed with only FillColor assigned.
            format.FillColor = color;
            notDrawArea.SetSelectionObjectsColorFormat(format);
        }

        /// <summary>
        /// The right label maps to side code 4, the top to 1, the left to 3 and the bottom to 2,
        /// matching SetBoderLineStyle.
        /// </summary>
        private void lblborderRight_Click(object sender, EventArgs e)
        {
            SetBoderLineStyle(4);
        }

        private void lblborderTop_Click(object sender, EventArgs e)
        {
            SetBoderLineStyle(1);
        }

        private void lblborderLeft_Click(object sender, EventArgs e)
        {
            SetBoderLineStyle(3);
        }

        private void lblborderBottom_Click(object sender, EventArgs e)
        {
            SetBoderLineStyle(2);
        }
        /// <summary>
        /// type selects the side: 1 top, 2 bottom, 3 left, 4 right. Any other value toggles no
        /// side, but a decorative frame is still rebuilt below.
        /// </summary>
        private void SetBoderLineStyle(int type)
        {
            // Both guards must pass, so clicks on the side labels do nothing without an area and a
            // selection.
            if (this.notDrawArea == null) return;
            if (this.notDrawArea.SelectionObjects.Count <= 0) return;
            // Only the first selected object is edited, even when several are selected. Objects of
            // other types fall through both branches and nothing changes.
            if (this.notDrawArea.FirstSelectionObject is DrawDecorativeFrame)
            {
                // On this branch the style object held by the frame is flipped in place.
                DrawDecorativeFrame frame = this.notDrawArea.SelectionObjects[0] as DrawDecorativeFrame;          
                if (type == 1)
                {
                    // The preview line is set from the negated old value before the model flag is
                    // flipped, so both end up showing the same new state.
                    this.topLine.Visible = !frame.BoderLineStyle.TopLineVisible;                
                    frame.BoderLineStyle.TopLineVisible = !frame.BoderLineStyle.TopLineVisible;
                }
                else if (type == 2)
                {
                    this.bottomLine.Visible = !frame.BoderLineStyle.BottomLineVisible;
                    frame.BoderLineStyle.BottomLineVisible = !frame.BoderLineStyle.BottomLineVisible;
                }
                else if (type == 3)
                {
                    this.leftLine.Visible = !frame.BoderLineStyle.LeftLineVisible;
                    frame.BoderLineStyle.LeftLineVisible = !frame.BoderLineStyle.LeftLineVisible;
                }
                else if (type == 4)
                {
                    this.rightLine.Visible = !frame.BoderLineStyle.RightLineVisible;
                    frame.BoderLineStyle.RightLineVisible = !frame.BoderLineStyle.RightLineVisible;
                }
                // After the toggle a decorative frame is switched to IsSudokuMode, refitted to the
                // paper's available bounds and sent to the bottom of the z-order.
                frame.IsSudokuMode = true;
                // The frame is resized to the page's PaperAvailableBounds, whatever its previous
                // bounds were.
                frame.ChangeBounds(this.notDrawArea.PageBackground.PaperAvailableBounds);			
                this.notDrawArea.CommandZIndexBottom();
                // Invalidate makes the area repaint so the toggled side shows.
                this.notDrawArea.Invalidate();
            }
            else if (this.notDrawArea.FirstSelectionObject is DrawKTFrame)
            {
               // For a DrawKTFrame the old style object is left unchanged.
               DrawKTFrame frame = this.notDrawArea.SelectionObjects[0] as DrawKTFrame;
               // For a frame of type DrawKTFrame the sides are copied into a new style object.
               // That copy is edited and then assigned back whole, while the current style is only
               // read.
               BoderLineStyle boderStyle = new BoderLineStyle();
               // All four flags are copied first, so the untouched sides keep their current values
               // in the new object.
               boderStyle.BottomLineVisible =frame.BoderLineStyle.BottomLineVisible;
               boderStyle.LeftLineVisible = frame.BoderLineStyle.LeftLineVisible;
               boderStyle.RightLineVisible = frame.BoderLineStyle.RightLineVisible;
               boderStyle.TopLineVisible = frame.BoderLineStyle.TopLineVisible;
                if (type == 1)
                {
                    this.topLine.Visible = !frame.BoderLineStyle.TopLineVisible;
                    boderStyle.TopLineVisible = !boderStyle.TopLineVisible;
                }
                else if (type == 2)
                {
                    this.bottomLine.Visible = !frame.BoderLineStyle.BottomLineVisible;
                    boderStyle.BottomLineVisible = !boderStyle.BottomLineVisible;
                }
                else if (type == 3)
                {
                    this.leftLine.Visible = !frame.BoderLineStyle.LeftLineVisible;
                    boderStyle.LeftLineVisible = !boderStyle.LeftLineVisible;
                }
                else if (type == 4)
                {
                    this.rightLine.Visible = !frame.BoderLineStyle.RightLineVisible;
                    boderStyle.RightLineVisible = !boderStyle.RightLineVisible;
                }
                // The whole style is replaced instead of one flag being set on the existing
                // object.
                frame.BoderLineStyle = boderStyle;
                // Unlike the decorative frame, this one is only repainted. Its bounds, mode and
                // z-order stay as they are.
                this.notDrawArea.Invalidate();
            }
          
        }
        /// <summary>
        /// The Region is cleared before SetWindowR runs on each resize, so the region from the
        /// previous size is not kept.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // The base handler runs first, and then the panel's rounded region is rebuilt for the
            // new size.
            base.OnResize(e);
            this.panel.Region = null;
            // SetWindowR is given the inner panel, not the whole control, so only that panel gets
            // the rounded outline.
            Vellevia.Forms.LansaVioUI.Round.RoundOK.SetWindowR(this.panel);
        }

        private void PaintToolBarGroupShare_VisibleChanged(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not when the finalizer
			// calls with disposing false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls that InitializeComponent created.
			base.Dispose( disposing );
		}
	
		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.panelFrame1 = new System.Windows.Forms.Panel();
            this.controlBase1 = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.rightLine = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.leftLine = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.bottomLine = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.topLine = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.lblborderTop = new System.Windows.Forms.Label();
            this.lblborderRight = new System.Windows.Forms.Label();
            this.lblborderLeft = new System.Windows.Forms.Label();
            this.lblborderBottom = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelShare1 = new System.Windows.Forms.Panel();
            this.btnLineI = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnLineV = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnShareRound = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labStyle = new System.Windows.Forms.Label();
            this.btnLineH = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.numFilletRadius = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.btnShareSquare = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.numLineWidth = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.btnShareTriangle = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labFilletRadius = new System.Windows.Forms.Label();
            this.btnShareRectangle = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labLineWidth = new System.Windows.Forms.Label();
            this.btnShareElliptic = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnLine3 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labFill = new System.Windows.Forms.Label();
            this.btnLine2 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFill = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnLine1 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labLineStyle = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.panelFrame1.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.panelShare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.panelFrame1);
            this.panel.Controls.Add(this.panelShare1);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 751);
            this.panel.TabIndex = 1;
            // 
            // panelFrame1
            // 
            this.panelFrame1.Controls.Add(this.controlBase1);
            this.panelFrame1.Controls.Add(this.label1);
            this.panelFrame1.Location = new System.Drawing.Point(7, 433);
            this.panelFrame1.Name = "panelFrame1";
            this.panelFrame1.Size = new System.Drawing.Size(243, 243);
            this.panelFrame1.TabIndex = 46;
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.White;
            this.controlBase1.ConerRadius = 20;
            this.controlBase1.Controls.Add(this.rightLine);
            this.controlBase1.Controls.Add(this.leftLine);
            this.controlBase1.Controls.Add(this.bottomLine);
            this.controlBase1.Controls.Add(this.topLine);
            this.controlBase1.Controls.Add(this.lblborderTop);
            this.controlBase1.Controls.Add(this.lblborderRight);
            this.controlBase1.Controls.Add(this.lblborderLeft);
            this.controlBase1.Controls.Add(this.lblborderBottom);
            this.controlBase1.FillColor = System.Drawing.Color.Transparent;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(13, 12);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(194, 194);
            this.controlBase1.TabIndex = 44;
            // 
            // rightLine
            // 
            this.rightLine.BackColor = System.Drawing.Color.Black;
            this.rightLine.Location = new System.Drawing.Point(175, 23);
            this.rightLine.Name = "rightLine";
            this.rightLine.Size = new System.Drawing.Size(1, 145);
            this.rightLine.TabIndex = 7;
            this.rightLine.TabStop = false;
            // 
            // leftLine
            // 
            this.leftLine.BackColor = System.Drawing.Color.Black;
            this.leftLine.Location = new System.Drawing.Point(18, 23);
            this.leftLine.Name = "leftLine";
            this.leftLine.Size = new System.Drawing.Size(1, 145);
            this.leftLine.TabIndex = 6;
            this.leftLine.TabStop = false;
            // 
            // bottomLine
            // 
            this.bottomLine.BackColor = System.Drawing.Color.Black;
            this.bottomLine.Location = new System.Drawing.Point(19, 167);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new System.Drawing.Size(156, 1);
            this.bottomLine.TabIndex = 5;
            this.bottomLine.TabStop = false;
            // 
            // topLine
            // 
            this.topLine.BackColor = System.Drawing.Color.Black;
            this.topLine.Location = new System.Drawing.Point(19, 23);
            this.topLine.Name = "topLine";
            this.topLine.Size = new System.Drawing.Size(156, 1);
            this.topLine.TabIndex = 4;
            this.topLine.TabStop = false;
            // 
            // lblborderTop
            // 
            this.lblborderTop.Image = global::VelnoTix.Properties.Resources.ktFramH;
            this.lblborderTop.Location = new System.Drawing.Point(59, 13);
            this.lblborderTop.Name = "lblborderTop";
            this.lblborderTop.Size = new System.Drawing.Size(72, 24);
            this.lblborderTop.TabIndex = 0;
            this.lblborderTop.Click += new System.EventHandler(this.lblborderTop_Click);
            // 
            // lblborderRight
            // 
            this.lblborderRight.BackColor = System.Drawing.Color.Transparent;
            this.lblborderRight.Image = global::VelnoTix.Properties.Resources.ktFramV;
            this.lblborderRight.Location = new System.Drawing.Point(165, 62);
            this.lblborderRight.Name = "lblborderRight";
            this.lblborderRight.Size = new System.Drawing.Size(24, 68);
            this.lblborderRight.TabIndex = 2;
            this.lblborderRight.Click += new System.EventHandler(this.lblborderRight_Click);
            // 
            // lblborderLeft
            // 
            this.lblborderLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblborderLeft.Image = global::VelnoTix.Properties.Resources.ktFramV;
            this.lblborderLeft.Location = new System.Drawing.Point(7, 62);
            this.lblborderLeft.Name = "lblborderLeft";
            this.lblborderLeft.Size = new System.Drawing.Size(24, 67);
            this.lblborderLeft.TabIndex = 3;
            this.lblborderLeft.Click += new System.EventHandler(this.lblborderLeft_Click);
            // 
            // lblborderBottom
            // 
            this.lblborderBottom.BackColor = System.Drawing.Color.Transparent;
            this.lblborderBottom.Image = global::VelnoTix.Properties.Resources.ktFramH;
            this.lblborderBottom.Location = new System.Drawing.Point(60, 156);
            this.lblborderBottom.Name = "lblborderBottom";
            this.lblborderBottom.Size = new System.Drawing.Size(76, 23);
            this.lblborderBottom.TabIndex = 1;
            this.lblborderBottom.Click += new System.EventHandler(this.lblborderBottom_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(3, 214);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 17);
            this.label1.TabIndex = 43;
            this.label1.Text = "边框可见性";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelShare1
            // 
            this.panelShare1.Controls.Add(this.btnLineI);
            this.panelShare1.Controls.Add(this.btnLineV);
            this.panelShare1.Controls.Add(this.btnShareRound);
            this.panelShare1.Controls.Add(this.labStyle);
            this.panelShare1.Controls.Add(this.btnLineH);
            this.panelShare1.Controls.Add(this.numFilletRadius);
            this.panelShare1.Controls.Add(this.btnShareSquare);
            this.panelShare1.Controls.Add(this.numLineWidth);
            this.panelShare1.Controls.Add(this.btnShareTriangle);
            this.panelShare1.Controls.Add(this.labFilletRadius);
            this.panelShare1.Controls.Add(this.btnShareRectangle);
            this.panelShare1.Controls.Add(this.labLineWidth);
            this.panelShare1.Controls.Add(this.btnShareElliptic);
            this.panelShare1.Controls.Add(this.btnLine3);
            this.panelShare1.Controls.Add(this.labFill);
            this.panelShare1.Controls.Add(this.btnLine2);
            this.panelShare1.Controls.Add(this.btnFill);
            this.panelShare1.Controls.Add(this.btnLine1);
            this.panelShare1.Controls.Add(this.labLineStyle);
            this.panelShare1.Location = new System.Drawing.Point(7, 4);
            this.panelShare1.Name = "panelShare1";
            this.panelShare1.Size = new System.Drawing.Size(243, 385);
            this.panelShare1.TabIndex = 45;
            // 
            // btnLineI
            // 
            this.btnLineI.BackColor = System.Drawing.Color.White;
            this.btnLineI.BackTextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLineI.BtnBackColor = System.Drawing.Color.White;
            this.btnLineI.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLineI.BtnForeColor = System.Drawing.Color.Black;
            this.btnLineI.BtnText = "\\";
            this.btnLineI.ConerRadius = 5;
            this.btnLineI.EnabledMouseEffect = false;
            this.btnLineI.FillColor = System.Drawing.Color.White;
            this.btnLineI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLineI.Image = null;
            this.btnLineI.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLineI.ImageFontIcons = null;
            this.btnLineI.IsChecked = false;
            this.btnLineI.IsRadius = true;
            this.btnLineI.IsShowRect = false;
            this.btnLineI.IsShowTips = false;
            this.btnLineI.LineShow = false;
            this.btnLineI.Location = new System.Drawing.Point(91, 138);
            this.btnLineI.Name = "btnLineI";
            this.btnLineI.RectColor = System.Drawing.Color.Gray;
            this.btnLineI.RectWidth = 1;
            this.btnLineI.Size = new System.Drawing.Size(63, 32);
            this.btnLineI.TabIndex = 44;
            this.btnLineI.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLineI.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLineI.TipsText = "";
            this.btnLineI.BtnClick += new System.EventHandler(this.btnLineI_BtnClick);
            // 
            // btnLineV
            // 
            this.btnLineV.BackColor = System.Drawing.Color.White;
            this.btnLineV.BackTextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLineV.BtnBackColor = System.Drawing.Color.White;
            this.btnLineV.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnLineV.BtnForeColor = System.Drawing.Color.Black;
            this.btnLineV.BtnText = "|";
            this.btnLineV.ConerRadius = 5;
            this.btnLineV.EnabledMouseEffect = false;
            this.btnLineV.FillColor = System.Drawing.Color.White;
            this.btnLineV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLineV.Image = null;
            this.btnLineV.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLineV.ImageFontIcons = null;
            this.btnLineV.IsChecked = false;
            this.btnLineV.IsRadius = true;
            this.btnLineV.IsShowRect = false;
            this.btnLineV.IsShowTips = false;
            this.btnLineV.LineShow = false;
            this.btnLineV.Location = new System.Drawing.Point(8, 138);
            this.btnLineV.Name = "btnLineV";
            this.btnLineV.RectColor = System.Drawing.Color.Gray;
            this.btnLineV.RectWidth = 1;
            this.btnLineV.Size = new System.Drawing.Size(63, 32);
            this.btnLineV.TabIndex = 43;
            this.btnLineV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLineV.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLineV.TipsText = "";
            this.btnLineV.BtnClick += new System.EventHandler(this.btnLineV_BtnClick);
            // 
            // btnShareRound
            // 
            this.btnShareRound.BackColor = System.Drawing.Color.White;
            this.btnShareRound.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareRound.BtnBackColor = System.Drawing.Color.White;
            this.btnShareRound.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnShareRound.BtnForeColor = System.Drawing.Color.White;
            this.btnShareRound.BtnText = "";
            this.btnShareRound.ConerRadius = 5;
            this.btnShareRound.EnabledMouseEffect = false;
            this.btnShareRound.FillColor = System.Drawing.Color.White;
            this.btnShareRound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnShareRound.Image = global::VelnoTix.Properties.Resources.ktShareRoundNo;
            this.btnShareRound.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareRound.ImageFontIcons = null;
            this.btnShareRound.IsChecked = false;
            this.btnShareRound.IsRadius = true;
            this.btnShareRound.IsShowRect = false;
            this.btnShareRound.IsShowTips = false;
            this.btnShareRound.LineShow = false;
            this.btnShareRound.Location = new System.Drawing.Point(8, 43);
            this.btnShareRound.Name = "btnShareRound";
            this.btnShareRound.RectColor = System.Drawing.Color.Gray;
            this.btnShareRound.RectWidth = 1;
            this.btnShareRound.Size = new System.Drawing.Size(63, 32);
            this.btnShareRound.TabIndex = 27;
            this.btnShareRound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareRound.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnShareRound.TipsText = "";
            this.btnShareRound.BtnClick += new System.EventHandler(this.btnShareRound_BtnClick);
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(4, 4);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(38, 16);
            this.labStyle.TabIndex = 3;
            this.labStyle.Text = "样式";
            // 
            // btnLineH
            // 
            this.btnLineH.BackColor = System.Drawing.Color.White;
            this.btnLineH.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLineH.BtnBackColor = System.Drawing.Color.White;
            this.btnLineH.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLineH.BtnForeColor = System.Drawing.Color.Black;
            this.btnLineH.BtnText = "—";
            this.btnLineH.ConerRadius = 5;
            this.btnLineH.EnabledMouseEffect = false;
            this.btnLineH.FillColor = System.Drawing.Color.White;
            this.btnLineH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLineH.Image = null;
            this.btnLineH.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLineH.ImageFontIcons = null;
            this.btnLineH.IsChecked = false;
            this.btnLineH.IsRadius = true;
            this.btnLineH.IsShowRect = false;
            this.btnLineH.IsShowTips = false;
            this.btnLineH.LineShow = false;
            this.btnLineH.Location = new System.Drawing.Point(174, 90);
            this.btnLineH.Name = "btnLineH";
            this.btnLineH.RectColor = System.Drawing.Color.Gray;
            this.btnLineH.RectWidth = 1;
            this.btnLineH.Size = new System.Drawing.Size(63, 32);
            this.btnLineH.TabIndex = 18;
            this.btnLineH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLineH.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLineH.TipsText = "";
            this.btnLineH.BtnClick += new System.EventHandler(this.btnLine_BtnClick);
            // 
            // numFilletRadius
            // 
            this.numFilletRadius.BackColor = System.Drawing.Color.White;
            this.numFilletRadius.BackColorText = System.Drawing.Color.White;
            this.numFilletRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFilletRadius.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumericOnly;
            this.numFilletRadius.IsNumCanInput = true;
            this.numFilletRadius.Location = new System.Drawing.Point(126, 389);
            this.numFilletRadius.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numFilletRadius.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numFilletRadius.Name = "numFilletRadius";
            this.numFilletRadius.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFilletRadius.Padding = new System.Windows.Forms.Padding(2);
            this.numFilletRadius.Size = new System.Drawing.Size(115, 25);
            this.numFilletRadius.TabIndex = 42;
            this.numFilletRadius.Visible = false;
            // 
            // btnShareSquare
            // 
            this.btnShareSquare.BackColor = System.Drawing.Color.White;
            this.btnShareSquare.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareSquare.BtnBackColor = System.Drawing.Color.White;
            this.btnShareSquare.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnShareSquare.BtnForeColor = System.Drawing.Color.White;
            this.btnShareSquare.BtnText = "";
            this.btnShareSquare.ConerRadius = 5;
            this.btnShareSquare.EnabledMouseEffect = false;
            this.btnShareSquare.FillColor = System.Drawing.Color.White;
            this.btnShareSquare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnShareSquare.Image = global::VelnoTix.Properties.Resources.ktShareSquareNo;
            this.btnShareSquare.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareSquare.ImageFontIcons = null;
            this.btnShareSquare.IsChecked = false;
            this.btnShareSquare.IsRadius = true;
            this.btnShareSquare.IsShowRect = false;
            this.btnShareSquare.IsShowTips = false;
            this.btnShareSquare.LineShow = false;
            this.btnShareSquare.Location = new System.Drawing.Point(91, 43);
            this.btnShareSquare.Name = "btnShareSquare";
            this.btnShareSquare.RectColor = System.Drawing.Color.Gray;
            this.btnShareSquare.RectWidth = 1;
            this.btnShareSquare.Size = new System.Drawing.Size(63, 32);
            this.btnShareSquare.TabIndex = 28;
            this.btnShareSquare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareSquare.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnShareSquare.TipsText = "";
            this.btnShareSquare.BtnClick += new System.EventHandler(this.btnShareSquare_BtnClick);
            // 
            // numLineWidth
            // 
            this.numLineWidth.BackColor = System.Drawing.Color.White;
            this.numLineWidth.BackColorText = System.Drawing.Color.White;
            this.numLineWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLineWidth.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumericOnly;
            this.numLineWidth.IsNumCanInput = true;
            this.numLineWidth.Location = new System.Drawing.Point(155, 349);
            this.numLineWidth.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numLineWidth.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLineWidth.Name = "numLineWidth";
            this.numLineWidth.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLineWidth.Padding = new System.Windows.Forms.Padding(2);
            this.numLineWidth.Size = new System.Drawing.Size(82, 25);
            this.numLineWidth.TabIndex = 41;
            // 
            // btnShareTriangle
            // 
            this.btnShareTriangle.BackColor = System.Drawing.Color.White;
            this.btnShareTriangle.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareTriangle.BtnBackColor = System.Drawing.Color.White;
            this.btnShareTriangle.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnShareTriangle.BtnForeColor = System.Drawing.Color.White;
            this.btnShareTriangle.BtnText = "";
            this.btnShareTriangle.ConerRadius = 5;
            this.btnShareTriangle.EnabledMouseEffect = false;
            this.btnShareTriangle.FillColor = System.Drawing.Color.White;
            this.btnShareTriangle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnShareTriangle.Image = global::VelnoTix.Properties.Resources.ktShareTriangleNo;
            this.btnShareTriangle.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareTriangle.ImageFontIcons = null;
            this.btnShareTriangle.IsChecked = false;
            this.btnShareTriangle.IsRadius = true;
            this.btnShareTriangle.IsShowRect = false;
            this.btnShareTriangle.IsShowTips = false;
            this.btnShareTriangle.LineShow = false;
            this.btnShareTriangle.Location = new System.Drawing.Point(174, 43);
            this.btnShareTriangle.Name = "btnShareTriangle";
            this.btnShareTriangle.RectColor = System.Drawing.Color.Gray;
            this.btnShareTriangle.RectWidth = 1;
            this.btnShareTriangle.Size = new System.Drawing.Size(63, 32);
            this.btnShareTriangle.TabIndex = 29;
            this.btnShareTriangle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareTriangle.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnShareTriangle.TipsText = "";
            this.btnShareTriangle.BtnClick += new System.EventHandler(this.btnShareTriangle_BtnClick);
            // 
            // labFilletRadius
            // 
            this.labFilletRadius.AutoSize = true;
            this.labFilletRadius.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFilletRadius.Location = new System.Drawing.Point(10, 391);
            this.labFilletRadius.Name = "labFilletRadius";
            this.labFilletRadius.Size = new System.Drawing.Size(72, 16);
            this.labFilletRadius.TabIndex = 40;
            this.labFilletRadius.Text = "圆角半径";
            this.labFilletRadius.Visible = false;
            // 
            // btnShareRectangle
            // 
            this.btnShareRectangle.BackColor = System.Drawing.Color.White;
            this.btnShareRectangle.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareRectangle.BtnBackColor = System.Drawing.Color.White;
            this.btnShareRectangle.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnShareRectangle.BtnForeColor = System.Drawing.Color.White;
            this.btnShareRectangle.BtnText = "";
            this.btnShareRectangle.ConerRadius = 5;
            this.btnShareRectangle.EnabledMouseEffect = false;
            this.btnShareRectangle.FillColor = System.Drawing.Color.White;
            this.btnShareRectangle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnShareRectangle.Image = global::VelnoTix.Properties.Resources.ktShareRectangleNo;
            this.btnShareRectangle.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareRectangle.ImageFontIcons = null;
            this.btnShareRectangle.IsChecked = false;
            this.btnShareRectangle.IsRadius = true;
            this.btnShareRectangle.IsShowRect = false;
            this.btnShareRectangle.IsShowTips = false;
            this.btnShareRectangle.LineShow = false;
            this.btnShareRectangle.Location = new System.Drawing.Point(8, 90);
            this.btnShareRectangle.Name = "btnShareRectangle";
            this.btnShareRectangle.RectColor = System.Drawing.Color.Gray;
            this.btnShareRectangle.RectWidth = 1;
            this.btnShareRectangle.Size = new System.Drawing.Size(63, 32);
            this.btnShareRectangle.TabIndex = 30;
            this.btnShareRectangle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareRectangle.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnShareRectangle.TipsText = "";
            this.btnShareRectangle.BtnClick += new System.EventHandler(this.btnShareRectangle_BtnClick);
            // 
            // labLineWidth
            // 
            this.labLineWidth.AutoSize = true;
            this.labLineWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineWidth.Location = new System.Drawing.Point(10, 355);
            this.labLineWidth.Name = "labLineWidth";
            this.labLineWidth.Size = new System.Drawing.Size(40, 16);
            this.labLineWidth.TabIndex = 39;
            this.labLineWidth.Text = "线宽";
            // 
            // btnShareElliptic
            // 
            this.btnShareElliptic.BackColor = System.Drawing.Color.White;
            this.btnShareElliptic.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareElliptic.BtnBackColor = System.Drawing.Color.White;
            this.btnShareElliptic.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnShareElliptic.BtnForeColor = System.Drawing.Color.White;
            this.btnShareElliptic.BtnText = "";
            this.btnShareElliptic.ConerRadius = 5;
            this.btnShareElliptic.EnabledMouseEffect = false;
            this.btnShareElliptic.FillColor = System.Drawing.Color.White;
            this.btnShareElliptic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnShareElliptic.Image = global::VelnoTix.Properties.Resources.ktShareEllipticNo;
            this.btnShareElliptic.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareElliptic.ImageFontIcons = null;
            this.btnShareElliptic.IsChecked = false;
            this.btnShareElliptic.IsRadius = true;
            this.btnShareElliptic.IsShowRect = false;
            this.btnShareElliptic.IsShowTips = false;
            this.btnShareElliptic.LineShow = false;
            this.btnShareElliptic.Location = new System.Drawing.Point(91, 90);
            this.btnShareElliptic.Name = "btnShareElliptic";
            this.btnShareElliptic.RectColor = System.Drawing.Color.Gray;
            this.btnShareElliptic.RectWidth = 1;
            this.btnShareElliptic.Size = new System.Drawing.Size(63, 32);
            this.btnShareElliptic.TabIndex = 31;
            this.btnShareElliptic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShareElliptic.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnShareElliptic.TipsText = "";
            this.btnShareElliptic.BtnClick += new System.EventHandler(this.btnShareElliptic_BtnClick);
            // 
            // btnLine3
            // 
            this.btnLine3.BackColor = System.Drawing.Color.White;
            this.btnLine3.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine3.BtnBackColor = System.Drawing.Color.White;
            this.btnLine3.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLine3.BtnForeColor = System.Drawing.Color.Black;
            this.btnLine3.BtnText = "········";
            this.btnLine3.ConerRadius = 5;
            this.btnLine3.EnabledMouseEffect = false;
            this.btnLine3.FillColor = System.Drawing.Color.White;
            this.btnLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLine3.Image = null;
            this.btnLine3.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine3.ImageFontIcons = null;
            this.btnLine3.IsChecked = false;
            this.btnLine3.IsRadius = true;
            this.btnLine3.IsShowRect = false;
            this.btnLine3.IsShowTips = false;
            this.btnLine3.LineShow = false;
            this.btnLine3.Location = new System.Drawing.Point(175, 298);
            this.btnLine3.Name = "btnLine3";
            this.btnLine3.RectColor = System.Drawing.Color.Gray;
            this.btnLine3.RectWidth = 1;
            this.btnLine3.Size = new System.Drawing.Size(63, 32);
            this.btnLine3.TabIndex = 38;
            this.btnLine3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine3.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLine3.TipsText = "";
            this.btnLine3.BtnClick += new System.EventHandler(this.btnLine3_BtnClick);
            // 
            // labFill
            // 
            this.labFill.AutoSize = true;
            this.labFill.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labFill.Location = new System.Drawing.Point(4, 207);
            this.labFill.Name = "labFill";
            this.labFill.Size = new System.Drawing.Size(38, 16);
            this.labFill.TabIndex = 33;
            this.labFill.Text = "填充";
            // 
            // btnLine2
            // 
            this.btnLine2.BackColor = System.Drawing.Color.White;
            this.btnLine2.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine2.BtnBackColor = System.Drawing.Color.White;
            this.btnLine2.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLine2.BtnForeColor = System.Drawing.Color.Black;
            this.btnLine2.BtnText = "------";
            this.btnLine2.ConerRadius = 5;
            this.btnLine2.EnabledMouseEffect = false;
            this.btnLine2.FillColor = System.Drawing.Color.White;
            this.btnLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLine2.Image = null;
            this.btnLine2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine2.ImageFontIcons = null;
            this.btnLine2.IsChecked = false;
            this.btnLine2.IsRadius = true;
            this.btnLine2.IsShowRect = false;
            this.btnLine2.IsShowTips = false;
            this.btnLine2.LineShow = false;
            this.btnLine2.Location = new System.Drawing.Point(92, 298);
            this.btnLine2.Name = "btnLine2";
            this.btnLine2.RectColor = System.Drawing.Color.Gray;
            this.btnLine2.RectWidth = 1;
            this.btnLine2.Size = new System.Drawing.Size(63, 32);
            this.btnLine2.TabIndex = 37;
            this.btnLine2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine2.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLine2.TipsText = "";
            this.btnLine2.BtnClick += new System.EventHandler(this.btnLine2_BtnClick);
            // 
            // btnFill
            // 
            this.btnFill.BackColor = System.Drawing.Color.Transparent;
            this.btnFill.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnFill.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFill.BtnForeColor = System.Drawing.Color.White;
            this.btnFill.BtnText = "";
            this.btnFill.ConerRadius = 5;
            this.btnFill.EnabledMouseEffect = false;
            this.btnFill.FillColor = System.Drawing.Color.Transparent;
            this.btnFill.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFill.Image = global::VelnoTix.Properties.Resources.ktShareFill;
            this.btnFill.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFill.ImageFontIcons = null;
            this.btnFill.IsChecked = false;
            this.btnFill.IsRadius = true;
            this.btnFill.IsShowRect = false;
            this.btnFill.IsShowTips = false;
            this.btnFill.LineShow = false;
            this.btnFill.Location = new System.Drawing.Point(197, 201);
            this.btnFill.Name = "btnFill";
            this.btnFill.RectColor = System.Drawing.Color.Transparent;
            this.btnFill.RectWidth = 1;
            this.btnFill.Size = new System.Drawing.Size(40, 32);
            this.btnFill.TabIndex = 34;
            this.btnFill.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFill.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFill.TipsText = "";
            this.btnFill.BtnClick += new System.EventHandler(this.btnFill_BtnClick);
            // 
            // btnLine1
            // 
            this.btnLine1.BackColor = System.Drawing.Color.White;
            this.btnLine1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine1.BtnBackColor = System.Drawing.Color.White;
            this.btnLine1.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLine1.BtnForeColor = System.Drawing.Color.Black;
            this.btnLine1.BtnText = "——";
            this.btnLine1.ConerRadius = 5;
            this.btnLine1.EnabledMouseEffect = false;
            this.btnLine1.FillColor = System.Drawing.Color.White;
            this.btnLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLine1.Image = null;
            this.btnLine1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine1.ImageFontIcons = null;
            this.btnLine1.IsChecked = false;
            this.btnLine1.IsRadius = true;
            this.btnLine1.IsShowRect = false;
            this.btnLine1.IsShowTips = false;
            this.btnLine1.LineShow = false;
            this.btnLine1.Location = new System.Drawing.Point(9, 298);
            this.btnLine1.Name = "btnLine1";
            this.btnLine1.RectColor = System.Drawing.Color.Gray;
            this.btnLine1.RectWidth = 1;
            this.btnLine1.Size = new System.Drawing.Size(63, 32);
            this.btnLine1.TabIndex = 36;
            this.btnLine1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLine1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLine1.TipsText = "";
            this.btnLine1.BtnClick += new System.EventHandler(this.btnLine1_BtnClick);
            // 
            // labLineStyle
            // 
            this.labLineStyle.AutoSize = true;
            this.labLineStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labLineStyle.Location = new System.Drawing.Point(5, 259);
            this.labLineStyle.Name = "labLineStyle";
            this.labLineStyle.Size = new System.Drawing.Size(68, 16);
            this.labLineStyle.TabIndex = 35;
            this.labLineStyle.Text = "线条样式";
            // 
            // btnRetract
            // 
            this.btnRetract.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRetract.Image = global::VelnoTix.Properties.Resources.ktCommonExpand;
            this.btnRetract.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.ImageFontIcons = null;
            this.btnRetract.IsChecked = false;
            this.btnRetract.IsRadius = true;
            this.btnRetract.IsShowRect = false;
            this.btnRetract.IsShowTips = false;
            this.btnRetract.LineShow = false;
            this.btnRetract.Location = new System.Drawing.Point(0, 356);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = System.Drawing.Color.White;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new System.Drawing.Size(35, 32);
            this.btnRetract.TabIndex = 43;
            this.btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroupShare
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupShare";
            this.Size = new System.Drawing.Size(299, 750);
            this.Load += new System.EventHandler(this.PaintToolBarGroupShare_Load);
            this.VisibleChanged += new System.EventHandler(this.PaintToolBarGroupShare_VisibleChanged);
            this.panel.ResumeLayout(false);
            this.panelFrame1.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.panelShare1.ResumeLayout(false);
            this.panelShare1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
