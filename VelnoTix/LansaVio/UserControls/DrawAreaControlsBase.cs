/*
 * Keeps the right-hand property area of QuavitixMainFrom in step with the selection of one
 * DrawArea. The DrawArea setter subscribes DrawArea_ItemsChanged to both the items-changed and
 * selection-changed events of the assigned area, and also makes this control the static Instance.
 * On each event the handler first hides every toolbar group through SetControlVisble, then shows
 * only the group that fits the type of the single selected element. It reads and writes controls
 * and flags on QuavitixMainFrom.Instance, so that form's Instance must exist before any event
 * fires.
 */
namespace VelnoTix.LansaVio.UserControls
{
    using Vellevia.LibCore;
    using Vellevia.LibCore.DrawObjects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZXing;

    /// <summary>
    /// User control that links a DrawArea to the main form's property panels; the static Instance
    /// points to the control created first or to the one whose DrawArea was set last.
    /// </summary>
    public class DrawAreaControlsBase : UserControl
    {
        /// <summary>
        /// Backing field of the DrawArea property; the event handler passes it to each toolbar
        /// group's ChangeObjectContainer.
        /// </summary>
        public DrawArea _drawArea;
        /// <summary>
        /// Re-entrancy guard: true while DrawArea_ItemsChanged runs, so an event raised by the
        /// handler's own UI changes is ignored rather than handled recursively.
        /// </summary>
        private bool init = false;
        private IContainer components = null;

        /// <summary>
        /// Only the first instance constructed claims Instance; later ones replace it only when
        /// their DrawArea is set to a non-null value.
        /// </summary>
        public DrawAreaControlsBase()
        {
            this.InitializeComponent();
            if (Instance == null)
            {
                Instance = this;
                return;
            }
        }

        /// <summary>
        /// Handles both ItemsChanged and ItemSelectedChanged. It shows the property panel that
        /// matches the single selected element on QuavitixMainFrom, or hides the right panel when the
        /// selection is empty or holds several elements.
        /// </summary>
        public void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
            // The finally block clears init on every exit, including the early returns and any
            // exception, so the next event is handled again.
            try
            {
                try
                {
                    // A nested call made while the handler is running returns here without
                    // touching the panels.
                    if (this.init)
                    {
                        return;
                    }
                    this.init = true;
                    GC.Collect();
                    QuavitixMainFrom main = QuavitixMainFrom.Instance;
                    // The image button is enabled only when the area holds two or more items; with
                    // one or zero items it is disabled.
                    main.btnImg.Enabled = DrawArea.items.Count > 1;
                    // A single selection while the attribute view is off calls OpenAttribute
                    // first; the isShowObject test below then decides whether any panel is shown.
                    if (DrawArea.SelectionObjects.Count == 1)
                    {
                        if (!main.isShowObject)
                        {
                            main.OpenAttribute();
                        }
                    }
                    if (main.isShowObject)
                    {
                        if (DrawArea.SelectionObjects.Count == 1)
                        {
                            // A locked element leaves every panel as it was; the finally block
                            // still resets init.
                            if (DrawArea.SelectionObjects[0].Locked)
                            {
                                return;
                            }
                            main.ObjectPanel.Visible = true;
                            main.panelRight.Visible = true;
                            main.ObjectBtn.Visible = true;
                            // A collapsed right panel, 50 pixels wide or less, is widened and
                            // moved left to make room: for example, at X = 900 with width 40 it
                            // moves to X = 630 and becomes 0x12b (299) pixels wide, keeping its
                            // height.
                            if (main.panelRight.Size.Width <= 50)
                            {
                                main.panelRight.Location = new System.Drawing.Point(main.panelRight.Location.X - 270, main.panelRight.Location.Y);
                                main.panelRight.Size = new System.Drawing.Size(0x12b, main.panelRight.Height);
                            }
                            // The type tests run in order and the first match wins, so the order
                            // decides which group is shown when an element passes more than one
                            // test. Each branch below follows one pattern: if its group is already
                            // visible it is re-bound to the area, otherwise all groups are hidden
                            // and only this one is shown at the right panel's height.
                            if (DrawArea.SelectionObjects[0] is DrawDatetime)
                            {
                                main.PaintToolBarGroupDate.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                if (main.PaintToolBarGroupDate.Visible)
                                {
                                    main.PaintToolBarGroupDate.ChangeObjectContainer(this._drawArea);
                                }
                                else
                                {
                                    this.SetControlVisble();
                                    main.PaintToolBarGroupDate.Visible = true;
                                    main.PaintToolBarGroupDate.Size = new System.Drawing.Size(main.PaintToolBarGroupDate.Width, main.panelRight.Height);
                                    main.panelRight.Visible = true;
                                }
                            }
                            else if (DrawArea.SelectionObjects[0] is DrawSerialNumber)
                            {
                                main.PaintToolBarGroupSerialNum.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                if (main.PaintToolBarGroupSerialNum.Visible)
                                {
                                    main.PaintToolBarGroupSerialNum.ChangeObjectContainer(this._drawArea);
                                }
                                else
                                {
                                    this.SetControlVisble();
                                    main.PaintToolBarGroupSerialNum.Visible = true;
                                    main.PaintToolBarGroupSerialNum.Size = new System.Drawing.Size(main.PaintToolBarGroupSerialNum.Width, main.panelRight.Height);
                                    main.panelRight.Visible = true;
                                }
                            }
                            else if (DrawArea.SelectionObjects[0] is DrawBarCode)
                            {
                                main.PaintToolBarGroupQRCode.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                DrawBarCode qrcode = DrawArea.SelectionObjects[0] as DrawBarCode;
                                // Two-dimensional formats (QR code, Data Matrix, Aztec, PDF 417
                                // and MaxiCode) use the QR code group; every other barcode format
                                // falls through to the linear barcode group.
                                if ((qrcode.BarcodeFormat.Equals(BarcodeFormat.QR_CODE) || qrcode.BarcodeFormat.Equals(BarcodeFormat.DATA_MATRIX)) || (qrcode.BarcodeFormat.Equals(BarcodeFormat.AZTEC) || qrcode.BarcodeFormat.Equals(BarcodeFormat.PDF_417)) || qrcode.BarcodeFormat.Equals(BarcodeFormat.MAXICODE))
                                {
                                    if (main.PaintToolBarGroupQRCode.Visible)
                                    {
                                        main.PaintToolBarGroupQRCode.ChangeObjectContainer(this._drawArea);
                                    }
                                    else
                                    {
                                        this.SetControlVisble();
                                        main.PaintToolBarGroupQRCode.Visible = true;
                                        main.PaintToolBarGroupQRCode.Size = new System.Drawing.Size(main.PaintToolBarGroupQRCode.Width, main.panelRight.Height);
                                        main.panelRight.Visible = true;
                                    }
                                }
                                else
                                {
                                    // The QR code group's expand image was already set above, even
                                    // though this branch shows the barcode group.
                                    main.PaintToolBarGroupBarCode.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                    if (main.PaintToolBarGroupBarCode.Visible)
                                    {
                                        main.PaintToolBarGroupBarCode.ChangeObjectContainer(this._drawArea);
                                    }
                                    else
                                    {
                                        this.SetControlVisble();
                                        main.PaintToolBarGroupBarCode.Visible = true;
                                        main.PaintToolBarGroupBarCode.Size = new System.Drawing.Size(main.PaintToolBarGroupBarCode.Width, main.panelRight.Height);
                                        main.panelRight.Visible = true;
                                    }
                                }
                            }
                            else if (DrawArea.SelectionObjects[0] is DrawText)
                            {
                                main.PaintToolBarGroupText.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                if (main.PaintToolBarGroupText.Visible)
                                {
                                    main.PaintToolBarGroupText.ChangeObjectContainer(this._drawArea);
                                }
                                else
                                {
                                    this.SetControlVisble();
                                    main.PaintToolBarGroupText.Visible = true;
                                    main.PaintToolBarGroupText.Size = new System.Drawing.Size(main.PaintToolBarGroupText.Width, main.panelRight.Height);
                                    main.panelRight.Visible = true;
                                }
                            }
                            else if (DrawArea.SelectionObjects[0] is DrawTable)
                            {
                                main.PaintToolBarGroupTable.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                if (main.PaintToolBarGroupTable.Visible)
                                {
                                    main.PaintToolBarGroupTable.ChangeObjectContainer(this._drawArea);
                                }
                                else
                                {
                                    this.SetControlVisble();
                                    main.PaintToolBarGroupTable.Visible = true;
                                    main.PaintToolBarGroupTable.Size = new System.Drawing.Size(main.PaintToolBarGroupTable.Width, main.panelRight.Height);
                                    main.panelRight.Visible = true;
                                }
                            }
                            else if (((DrawArea.SelectionObjects[0] is DrawTagMark) || (DrawArea.SelectionObjects[0] is DrawImage)) || (DrawArea.SelectionObjects[0] is DrawSymbol))
                            {
                                // These element types have no toolbar group, so all groups and the
                                // right panel are hidden while ObjectPanel and ObjectBtn stay
                                // visible.
                                this.SetControlVisble();
                            }
                            else if ((DrawArea.SelectionObjects[0] is DrawLine) || (DrawArea.SelectionObjects[0] is DrawRectangle))
                            {
                                // Lines and rectangles share one group, and its inner layout
                                // depends on the element's title.
                                main.PaintToolBarGroupShare.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
                                if (main.PaintToolBarGroupShare.Visible)
                                {
                                    main.PaintToolBarGroupShare.ChangeObjectContainer(this._drawArea);
                                }
                                else
                                {
                                    this.SetControlVisble();
                                    // For these two titles the frame sub-panel replaces the share
                                    // sub-panel at the top of the group, and the group is bound to
                                    // the area before it is shown.
                                    if (DrawArea.SelectionObjects[0].Title.Equals("图片边框") || DrawArea.SelectionObjects[0].Title.Equals("装饰框"))
                                    {
                                        main.PaintToolBarGroupShare.panelShare.Visible = false;
                                        main.PaintToolBarGroupShare.panelFrame.Visible = true;
                                        main.PaintToolBarGroupShare.panelFrame.Location = new System.Drawing.Point(7, 4);
                                        main.PaintToolBarGroupShare.ChangeObjectContainer(this._drawArea);
                                    }
                                    else
                                    {
                                        main.PaintToolBarGroupShare.panelShare.Visible = true;
                                        main.PaintToolBarGroupShare.panelFrame.Visible = false;
                                        // In the normal case the frame sub-panel is hidden and
                                        // moved down to y = 0x17f (383) below the share sub-panel;
                                        // no ChangeObjectContainer call is made here.
                                        main.PaintToolBarGroupShare.panelFrame.Location = new System.Drawing.Point(7, 0x17f);
                                    }
                                    main.PaintToolBarGroupShare.Visible = true;
                                    main.PaintToolBarGroupShare.Size = new System.Drawing.Size(main.PaintToolBarGroupShare.Width, main.panelRight.Height);
                                    main.panelRight.Visible = true;
                                }
                            }
                        }
                        else
                        {
                            // No selection or a multiple selection: the text group's TextId is
                            // reset to -1, both panels are hidden and the frame selection is
                            // cleared before all groups are hidden.
                            main.PaintToolBarGroupText.TextId = -1;
                            main.panelRight.Visible = false;
                            main.ObjectPanel.Visible = false;
                            main.mainCommonSource.ClearFrameSelect(false);
                            this.SetControlVisble();
                        }
                    }
                    else
                    {
                        // With the attribute view turned off, the right panel and object panel
                        // stay hidden whatever the selection.
                        main.panelRight.Visible = false;
                        main.ObjectPanel.Visible = false;
                        this.SetControlVisble();
                    }
                }
                catch { }
            }
            finally
            {
                // Runs after the empty catch has swallowed any error, such as a null DrawArea or a
                // missing main form, so the handler never throws to the event source.
                this.init = false;
            }
        }

        /// <summary>
        /// Assigning a non-null area makes this control the static Instance and wires both of the
        /// area's events to the same handler; assigning null only clears the field and leaves any
        /// existing subscriptions in place.
        /// </summary>
        public DrawArea DrawArea
        {
            get
            {
                return this._drawArea;
            }
            internal set
            {
                this._drawArea = value;
                if (this._drawArea != null)
                {
                    Instance = this;
                    // Removing each handler before adding it keeps exactly one subscription per
                    // event, even when the same area is assigned several times; handlers attached
                    // to an area assigned earlier are not removed.
                    this._drawArea.ItemsChanged -= new DrawArea.ItemsChangedEventHandler(this.DrawArea_ItemsChanged);
                    this._drawArea.ItemsChanged += new DrawArea.ItemsChangedEventHandler(this.DrawArea_ItemsChanged);
                    this._drawArea.ItemSelectedChanged -= new DrawArea.ItemSelectedChangedHandle(this.DrawArea_ItemsChanged);
                    this._drawArea.ItemSelectedChanged += new DrawArea.ItemSelectedChangedHandle(this.DrawArea_ItemsChanged);
                }
            }
        }

        /// <summary>
        /// Global access point to the active control; set by the constructor when it is still empty
        /// and by the DrawArea setter.
        /// </summary>
        public static DrawAreaControlsBase Instance { get; internal set; }

        /// <summary>
        /// Designer layout code: it only turns off automatic scaling and sets the control's name.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrawAreaControlsBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DrawAreaControlsBase";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hides the right panel and all nine toolbar groups on the main form; callers make their
        /// own group and the right panel visible again afterwards, so the order of those calls
        /// matters.
        /// </summary>
        public void SetControlVisble()
        {
            QuavitixMainFrom.Instance.panelRight.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupBarCode.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupDate.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupExcel.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupLayer.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupQRCode.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupSerialNum.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupShare.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupTable.Visible = false;
            QuavitixMainFrom.Instance.PaintToolBarGroupText.Visible = false;
        }

        /// <summary>
        /// Disposes the designer container when disposing is true and it exists, then lets the base
        /// control release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
