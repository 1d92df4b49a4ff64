/*
 * Builds the editor's top toolbar as a user control and routes each toolbar action to the document
 * currently active in the main form, reached through
 * QuavitixMainFrom.Instance.CurrentActivatedPaintDocument and its DrawArea. The constructor turns
 * on hover effects and wires two pairs of hover handlers. Both pairs share one tooltip field, so
 * only one tip is tracked at a time. Most click handlers first test that a document is active and
 * then call a single command on it. The save, new-label and template handlers also show dialogs
 * and may hide or close the main form. The last constructed instance is published through the
 * static Instance property.
 */
using Newtonsoft.Json;
using VelnoTix.Properties;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.Forms.Kit._Windows;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class MainFromMinTop : Vellevia.Forms.LansaVioUI.ControlBase
    {
        /// <summary>
        /// Holds the most recently constructed toolbar; the constructor overwrites it, and it stays
        /// null until the first one is built.
        /// </summary>
        private static MainFromMinTop _instance;
        /// <summary>
        /// Records the control's initial layout in the constructor and rescales it on every size
        /// change.
        /// </summary>
        public AutoSizeFormClass autoSizeFormClass = new AutoSizeFormClass();
        /// <summary>
        /// The one open anchor tooltip, shared by both hover handler pairs; a new hover replaces
        /// the reference without closing the previous tip.
        /// </summary>
        FrmAnchorTips frmTips = null;
        /// <summary>
        /// 保存按钮
        /// </summary>
        public DropDownBtn DropDownBtn = null;
        /// <summary>
        /// Exposes labelConnectFlag to other code; it is assigned at the end of the constructor and
        /// is null before that.
        /// </summary>
        public Label labConnectFlag = null;

        /// <summary>
        /// Newtonsoft.Json settings that write .NET type names for every object, so polymorphic
        /// values keep their concrete type when read back.
        /// </summary>
        JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.All
        };

        public MainFromMinTop()
        {
            // Must run first, because every later statement uses controls that this call creates.
            InitializeComponent();
            // Double buffering together with the three paint styles below makes the control paint
            // through a back buffer to reduce flicker.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);       
            // Captures the initial sizes after the controls exist; controlAutoSize in the size
            // handler scales from these values.
            autoSizeFormClass.controllInitializeSize(this);
            // Publishes this instance for the static Instance property.
            _instance = this;
            DropDownBtn = dropDownBtn1;

            // The designer leaves EnabledMouseEffect false on these image buttons; it is turned on
            // here at run time.
            btnBack.EnabledMouseEffect = true;
            btnClear.EnabledMouseEffect = true;
            btnExchange.EnabledMouseEffect = true;
            btnIock.EnabledMouseEffect = true;
            btnMeasure.EnabledMouseEffect = true;
            btnMirror.EnabledMouseEffect = true;
            btnRefresh.EnabledMouseEffect = true;
            btnUnlock.EnabledMouseEffect = true;
            btnWithdraw.EnabledMouseEffect = true;
            btnOverturnX.EnabledMouseEffect = true;
            btnOverturnY.EnabledMouseEffect = true;
            btnAlignBottom.EnabledMouseEffect = true;
            btnAlignCenterX.EnabledMouseEffect = true;
            btnAlignCenterY.EnabledMouseEffect = true;
            btnAlignLeft.EnabledMouseEffect = true;
            btnAlignRight.EnabledMouseEffect = true;
            btnAlignTop.EnabledMouseEffect = true;
            btnDirectionRight.EnabledMouseEffect = true;
            btnDirectionTop.EnabledMouseEffect = true;


            // The plain toolbar buttons use all_ handlers, which give a darker gray hover and
            // restore a transparent fill on exit.
            btnBack.MouseEffected += all_MouseEffected;
            btnBack.MouseEffecting += all_MouseEffecting;
            btnClear.MouseEffected += all_MouseEffected;
            btnClear.MouseEffecting += all_MouseEffecting;
            btnExchange.MouseEffected += all_MouseEffected;
            btnExchange.MouseEffecting += all_MouseEffecting;
            btnIock.MouseEffected += all_MouseEffected;
            btnIock.MouseEffecting += all_MouseEffecting;
            btnMeasure.MouseEffected += all_MouseEffected;
            btnMeasure.MouseEffecting += all_MouseEffecting;
            btnMirror.MouseEffected += all_MouseEffected;
            btnMirror.MouseEffecting += all_MouseEffecting;
            btnRefresh.MouseEffected += all_MouseEffected;
            btnRefresh.MouseEffecting += all_MouseEffecting;
            btnUnlock.MouseEffected += all_MouseEffected;
            btnUnlock.MouseEffecting += all_MouseEffecting;
            btnWithdraw.MouseEffected += all_MouseEffected;
            btnWithdraw.MouseEffecting += all_MouseEffecting;

            /****************************** Begin 文本排版工具 *************************************/
            btnOverturnX.MouseEffecting += Btns_MouseEffecting;
            // The layout buttons use Btns_ handlers instead, which give a lighter gray hover and
            // restore a white fill, matching the white ControlBase groups that hold them.
            btnOverturnX.MouseEffected += Btns_MouseEffected;

            btnOverturnY.MouseEffecting += Btns_MouseEffecting;
            btnOverturnY.MouseEffected += Btns_MouseEffected;

            btnAlignBottom.MouseEffecting += Btns_MouseEffecting;
            btnAlignBottom.MouseEffected += Btns_MouseEffected;

            btnAlignCenterX.MouseEffecting += Btns_MouseEffecting;
            btnAlignCenterX.MouseEffected += Btns_MouseEffected;

            btnAlignCenterY.MouseEffecting += Btns_MouseEffecting;
            btnAlignCenterY.MouseEffected += Btns_MouseEffected;

            btnAlignLeft.MouseEffecting += Btns_MouseEffecting;
            btnAlignLeft.MouseEffected += Btns_MouseEffected;

            btnAlignRight.MouseEffecting += Btns_MouseEffecting;
            btnAlignRight.MouseEffected += Btns_MouseEffected;

            btnAlignTop.MouseEffecting += Btns_MouseEffecting;
            btnAlignTop.MouseEffected += Btns_MouseEffected;

            btnDirectionRight.MouseEffecting += Btns_MouseEffecting;
            btnDirectionRight.MouseEffected += Btns_MouseEffected;

            btnDirectionTop.MouseEffecting += Btns_MouseEffecting;
            btnDirectionTop.MouseEffected += Btns_MouseEffected;
            /****************************** End 文本排版工具 *************************************/
            btnNewFIle.EnabledMouseEffect = true;
            // The new-segment and save buttons get the hover effect enabled but no tooltip
            // handlers.
            dropDownBtn1.EnabledMouseEffect = true;

            //获得连接标志
            labConnectFlag = labelConnectFlag;
        }

        /****************************** Begin 文本排版工具 *************************************/
        private void Btns_MouseEffecting(object sender, EventArgs e)
        {
            // Handles hover entry on a layout button: sets a light gray fill and shows the
            // button's Tag text as a tip below it.
            BtnImg btn = sender as BtnImg;
            // The fill is set before the tip is created because the tip uses btn.FillColor as its
            // background color.
            btn.FillColor = Color.FromArgb(226, 226, 226);
            // Buttons without a Tag still get the hover fill but no tip.
            if (btn.Tag == null)
                return;
            // The returned tip is kept so that the leave handler can close it.
            frmTips = FrmAnchorTips.ShowTips(btn, btn.Tag.ToString(), AnchorTipsLocation.BOTTOM, btn.FillColor, Color.Black, null);
        }
        /// <summary>
        /// Handles hover exit: restores the white fill and closes the tracked tip.
        /// </summary>
        private void Btns_MouseEffected(object sender, EventArgs e)
        {
            BtnImg btn = sender as BtnImg;
            btn.FillColor = Color.White;
            // The IsDisposed check skips a tip that has already been disposed elsewhere; clearing
            // the field afterwards stops a second exit from closing it again.
            if (frmTips != null && !frmTips.IsDisposed)
            {
                frmTips.Close();
                frmTips = null;
            }
        }

        #region main Frm Control
        private void MainFromMinTop_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 窗体大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFromMinTop_SizeChanged(object sender, EventArgs e)
        {
            // Width rule: at 1200 or less the connection flag is hidden. The designer width of
            // 1108 therefore starts with it hidden; at 1300 it is shown.
            if (this.Width <= 1200)
            {
                labelConnectFlag.Visible = false;
            }
            else
            {
                // Relies on the main form instance already existing whenever the width is above
                // 1200.
                if (!string.IsNullOrEmpty(QuavitixMainFrom.Instance.DevPath))
                {
                    // A non-empty device path swaps in the connected icon; otherwise the
                    // designer's not-connected image stays in place.
                    labelConnectFlag.Image = Resources.ktConnectFlag;
                    labConnectFlag.Visible = true;
                }
                // The flag is shown whether or not a device path is set; only the image depends on
                // the path.
                labConnectFlag.Visible = true;
            }
            // Rescales the child controls from the sizes captured in the constructor; this runs on
            // every size change, after the flag state is set.
            autoSizeFormClass.controlAutoSize(this);
        }
        #endregion

        #region all MouseEvent
        private void all_MouseEffected(object sender, EventArgs e)
        {
            // Handles hover entry and exit for the plain toolbar buttons; sender is cast to
            // BtnExt.
            BtnExt btn = sender as BtnExt;
            // Transparent lets the toolbar's WhiteSmoke background show through again after the
            // hover.
            btn.FillColor = Color.Transparent;
            if (frmTips != null && !frmTips.IsDisposed)
            {
                frmTips.Close();
                frmTips = null;
            }
        }

        private void all_MouseEffecting(object sender, EventArgs e)
        {
            BtnExt btn = sender as BtnExt;
            // The darker gray of 217 here, against 226 for the layout group, sets the plain
            // buttons apart from the white group panels.
            btn.FillColor = Color.FromArgb(217, 217, 217);
            if (btn.Tag == null)
                return;
            // As in the layout handler, the tip takes the current fill as its background and
            // appears below the button.
            frmTips = FrmAnchorTips.ShowTips(btn, btn.Tag.ToString(), AnchorTipsLocation.BOTTOM, btn.FillColor, Color.Black, null);
        }
        #endregion


        /// <summary>
        /// 遍历所有控件，使其可见
        /// </summary>
        /// <param name="MainControl"></param>
        public void ListAllControls(System.Windows.Forms.Control MainControl)
        {
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowPrint_BtnClick_1(object sender, EventArgs e)
        {
            // Does nothing unless both an active document and its draw area exist.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea == null)
                return;
            DrawArea Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;

            // While a text edit has not ended, the pointer tool is made active before the print
            // dialog opens.
            if (!Draw.TextEditEnd)
            {
                Draw.ActiveTool = Draw.ToolPointer;
            }
            // The print settings dialog is modal, centered on screen, with a mask and not full
            // size; this control is its owner.
            PrintSetings frm = new PrintSetings();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.IsShowMaskDialog = true;
            frm.IsFullSize = false;
            frm.ShowDialog(this);
        }
        /// <summary>
        /// 水平翻转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOverturnY_BtnClick(object sender, EventArgs e)
        {
            // btnOverturnY, tagged 水平翻转, passes 1, and btnOverturnX, tagged 垂直翻转, passes 2 to the
            // same overturn command.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandOverturn(1, false);
            }
        }

        /// <summary>
        ///  垂直翻转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOverturnX_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandOverturn(2, false);
            }
        }
        /// <summary>
        /// 底部对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignBottom_BtnClick(object sender, EventArgs e)
        {
            // All six align handlers follow one pattern: return when there is no document or no
            // items. With more than one selected object they align the objects to each other; with
            // zero or one selected they align to the paper.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            var Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            // An empty draw area skips both branches, so an align click on a blank page does
            // nothing.
            if (Draw.items.Count <= 0)
                return;
            // Example: two selected objects call CommandAlginBottom, while one selected object
            // calls CommandPaperAlginBottom.
            if (Draw.SelectionObjects.Count > 1)
            {
                Draw.CommandAlginBottom();
            }
            else
            {
                Draw.CommandPaperAlginBottom();
            }
        }

        /// <summary>
        /// 顶部对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignTop_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            DrawArea Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (Draw.items.Count <= 0)
                return;
            if (Draw.SelectionObjects.Count > 1)
            {
                Draw.CommandAlginTop();
            }
            else
            {
                Draw.CommandPaperAlginTop();
            }
        }

        /// <summary>
        /// 水平对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignCenterY_BtnClick(object sender, EventArgs e)
        {
            // btnAlignCenterY, tagged 水平居中, maps to the Center commands, while btnAlignCenterX,
            // tagged 垂直居中, maps to the Middle commands.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            var Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (Draw.items.Count <= 0)
                return;
            if (Draw.SelectionObjects.Count > 1)
            {
                Draw.CommandAlginCenter();
            }
            else
            {
                Draw.CommandPaperAlginCenter();
            }
        }

        /// <summary>
        /// 左对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignLeft_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            var Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (Draw.items.Count <= 0)
                return;
            if (Draw.SelectionObjects.Count > 1)
            {
                Draw.CommandAlginLeft();
            }
            else
            {
                Draw.CommandPaperAlginLeft();
            }
        }

        /// <summary>
        /// 垂直居中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignCenterX_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            var Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (Draw.items.Count <= 0)
                return;
            if (Draw.SelectionObjects.Count > 1)
            {
                Draw.CommandAlginMiddle();
            }
            else
            {
                Draw.CommandPaperAlginMiddle();
            }
        }

        /// <summary>
        /// 右对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignRight_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            var Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (Draw.items.Count <= 0)
                return;
            if (Draw.SelectionObjects.Count > 1)
            {
                Draw.CommandAlginRight();
            }
            else
            {
                Draw.CommandPaperAlginRight();
            }
        }
        /// <summary>
        /// 纵向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDirectionTop_BtnClick(object sender, EventArgs e)
        {
            // Sets vertical text orientation (tag 竖向) by passing 1 as the first argument; the
            // horizontal handler below passes 0.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            DrawArea Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            // A single locked object in the selection cancels the change for the whole selection,
            // so nothing is changed partway.
            foreach (DrawObject d in Draw.SelectionObjects)
            {
                if (d.Locked)
                    return;
            }
            // Runs only when no selected object is locked, including when the selection is empty.
            Draw.SetTextOrientation(1, 0, 0);
            ListAllControls(btnsDirection);
        }
        /// <summary>
        /// 横向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDirectionRight_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            DrawArea Draw = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            foreach (DrawObject d in Draw.SelectionObjects)
            {
                if (d.Locked)
                    return;
            }
            Draw.SetTextOrientation(0, 0, 0);
            ListAllControls(btnsDirection);
        }
        /// <summary>
        /// 新标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImg1_BtnClick(object sender, EventArgs e)
        {
            // Does nothing for RFID labels. This body matches btnTemplateLabel_BtnClick exactly,
            // so a change to one usually needs the same change in the other.
            if (QuavitixMainFrom.Instance.IsRFIDLabel)
                return;
            ProjectOperationFrm dlg;
            // Requires an active document with at least one page; neither is tested here. A
            // non-empty first page triggers the save prompt.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages[0].Items.Count > 0)
            {
                DialogResult dr = FrmDialog.ShowDialog(this, MultiLanguage.GetContorlText("页面已修改，是否保存"), MultiLanguage.GetContorlText("保存"));
                // OK saves with mode 2 and then continues, No aborts the whole action, and any
                // other result continues without saving.
                if (dr == DialogResult.OK)
                {
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SaveProjectFile(2, "");
                }
                else if (dr == DialogResult.No)
                {
                    return;
                }
            }
            // The main form is hidden while the project dialog is shown modally.
            QuavitixMainFrom.Instance.Hide();
            dlg = GenericSingletonFrom<ProjectOperationFrm>.CreateInstrance();
            dlg.IsDevice = false;
            dlg._currentPrinter = QuavitixMainFrom.Instance._currentPrinter;
            // Cancelling the project dialog closes and disposes the main form, which was already
            // hidden.
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                QuavitixMainFrom.Instance.Close();
                QuavitixMainFrom.Instance.Dispose();
            }
        }
        /// <summary>
        /// The device name always replaces the button text. An empty or null material name keeps
        /// the current template text, which starts as 模板标签 from the designer.
        /// </summary>
        public void InitTitle(string deviceName, string MatName)
        {
            btnDeviceType.BtnText = deviceName;
            if (!string.IsNullOrEmpty(MatName))
            {
                btnTemplateLabel.BtnText = MatName;
            }
        }

        public static MainFromMinTop Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Undo on the active document; this button's tooltip is 后退.
        /// </summary>
        private void btnWithdraw_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandUndo();
            }
        }

        /// <summary>
        /// Redo on the active document; despite its name, this button's tooltip is 前进.
        /// </summary>
        private void btnBack_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandRedo();
            }
        }

        /// <summary>
        /// Null checks on the instance and the document come first, because the handler reads the
        /// selection list directly.
        /// </summary>
        private void btnUnlock_BtnClick(object sender, EventArgs e)
        {
            QuavitixMainFrom instance = QuavitixMainFrom.Instance;
            if (instance != null)
            {
                if (instance.CurrentActivatedPaintDocument != null)
                {
                    List<DrawObject> lst = instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects;
                    // Only a single locked selected object is unlocked; in every other case the
                    // click toggles the layer panel instead.
                    if (lst.Count == 1)
                    {
                        if (lst[0].Locked)
                        {
                            instance.CurrentActivatedPaintDocument.Unlock();
                        }
                        else
                        {
                            // The panel toggle needs at least one item in the draw area; with
                            // none, the click does nothing.
                            if (instance.CurrentActivatedPaintDocument.DrawArea.items != null && instance.CurrentActivatedPaintDocument.DrawArea.items.Count > 0)
                            {
                                // isShowObject becomes the inverse of the layer panel's current
                                // visibility before OpenImageLayer runs, and the object button is
                                // then hidden and the retract icon set to the expand image.
                                instance.isShowObject = instance.PaintToolBarGroupLayer.Visible ? false : true;
                                instance.OpenImageLayer();
                                instance.ObjectBtn.Visible = false;
                                instance.PaintToolBarGroupLayer.btnRetract.Image = Resources.ktCommonExpand;
                            }
                        }
                    }
                    else
                    {
                        // Same panel toggle as above, reached when zero or several objects are
                        // selected.
                        if (instance.CurrentActivatedPaintDocument.DrawArea.items != null && instance.CurrentActivatedPaintDocument.DrawArea.items.Count > 0)
                        {
                            instance.isShowObject = instance.PaintToolBarGroupLayer.Visible ? false : true;
                            instance.OpenImageLayer();
                            instance.ObjectBtn.Visible = false;
                            instance.PaintToolBarGroupLayer.btnRetract.Image = Resources.ktCommonExpand;
                        }
                    }
                }
            }
        }

        private void btnIock_BtnClick(object sender, EventArgs e)
        {
            // Locks through the active document when there is one; with no document the
            // null-conditional skips the call.
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.Lock();
            // The draw-area controls are refreshed only when something is selected after locking.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null && QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.SelectionObjects.Count != 0)
            {
                DrawAreaControlsBase.Instance.SetControlVisble();
            }
        }

        private void btnRefresh_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Rotation (tag 旋转) is refused when the first selected object is arranged text, a
                // decorative frame or a line. With no selection the type tests are false, so the
                // rotate command still runs.
                if ((QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawArrangeText) ||
                     (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawDecorativeFrame) ||
                     QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawLine)
                    return;
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandRotateRight();
            }
        }

        private void btnMirror_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Mirrors the selection on the active document; this is a separate command from
                // the overturn buttons.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandMirrorImage();
            }
        }

        private void btnExchange_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Tag 反色: runs the draw area's color reversal command.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandReverseColor();
            }
        }

        private void btnClear_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Deletes every object in the draw area in one call, with no confirmation prompt.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandDeleteAll();
            }
        }

        private void btnNewFIle_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // The button text is 新增段; it calls AddFile on the active document.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.AddFile();
            }
        }

        private void dropDownBtn1_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            // The text of sender chooses the save mode: text matching "0" saves with mode 0, text
            // matching "1" asks for a name first, and anything else saves with mode 2.
            if ("0".Contains(sender.ToString()))
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SaveProjectFile(0, "");
            }
            else if ("1".Contains(sender.ToString()))
            {
                // The name dialog is modal, centered and masked; this control is its owner.
                SaveFile frm = GenericSingletonFrom<SaveFile>.CreateInstrance();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.IsShowMaskDialog = true;
                frm.IsFullSize = false;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the name typed into the dialog is passed to a mode 1 save.
                    string fileName = frm.name;
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SaveProjectFile(1, fileName);
                }
                else
                {
                    // On any other result the dialog is closed and disposed and nothing is saved.
                    frm.Close();
                    frm.Dispose();
                }
            }
            else
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SaveProjectFile(2, "");
            }
        }
        private void btnMeasure_BtnClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 显隐rule
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void switchIsShow_CheckedChanged(object sender, EventArgs e)
        {
            // Without an active document the switch change is ignored, so the switch and a
            // document opened later can disagree until the switch is toggled again.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // ShowRule follows the switch directly; the designer starts the switch as checked.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.PaintBoard.ShowRule = switch1.Checked;
            }
        }
        private void btnTemplateLabel_BtnClick(object sender, EventArgs e)
        {
            // Same flow as btnImg1_BtnClick: an optional save prompt, then the main form is hidden
            // behind the project dialog, and Cancel closes it.
            if (QuavitixMainFrom.Instance.IsRFIDLabel)
                return;
            ProjectOperationFrm dlg;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages[0].Items.Count > 0)
            {
                DialogResult dr = FrmDialog.ShowDialog(this, MultiLanguage.GetContorlText("页面已修改，是否保存"), MultiLanguage.GetContorlText("保存"));
                if (dr == DialogResult.OK)
                {
                    QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SaveProjectFile(2, "");
                }
                else if (dr == DialogResult.No)
                {
                    return;
                }
            }
            QuavitixMainFrom.Instance.Hide();
            dlg = GenericSingletonFrom<ProjectOperationFrm>.CreateInstrance();
            dlg.IsDevice = false;
            dlg._currentPrinter = QuavitixMainFrom.Instance._currentPrinter;
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                QuavitixMainFrom.Instance.Close();
                QuavitixMainFrom.Instance.Dispose();
            }
        }

        private void btnTemplateLabel_MouseEffected(object sender, EventArgs e)
        {
            // Removes the blue border shown on hover.
            btnTemplateLabel.RectColor = Color.Transparent;
        }

        private void btnTemplateLabel_MouseEffecting(object sender, EventArgs e)
        {
            // Hover entry on the template button draws its border in the same blue used for the
            // device button's fill.
            btnTemplateLabel.RectColor = Color.FromArgb(8, 102, 222);
        }

        private void panelTop_MouseMove(object sender, MouseEventArgs e)
        {
            // Sets the arrow cursor on every mouse move over the top panel, which replaces any
            // cursor left by other controls.
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }
    }
}
