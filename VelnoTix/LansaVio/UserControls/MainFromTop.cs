/*
 * Backs the top toolbar of the main window: each button handler looks up the active paint document
 * through QuavitixMainFrom.Instance and, when one exists, forwards to a DrawArea, PaintBoard or
 * document command. The nine single-action image buttons share one pair of hover handlers that
 * grey the button and show its Tag text as an anchored tip, closing the tip when the hover ends.
 * Grouped buttons (flip, align, text direction) show a chosen state instead: ListAllControls
 * clears every sibling's fill, then the clicked one is filled light grey. A static reference to
 * the most recently constructed toolbar lets other code reach it, for example to call InitTitle.
 */
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore.DrawObjects;
using LibCore = Vellevia.LibCore;
using System;
using System.Windows.Forms;
namespace VelnoTix.LansaVio.UserControls
{

    public partial class MainFromTop : ControlBase
    {
        /// <summary>
        /// Holds the last MainFromTop built; Instance returns null until the constructor has run
        /// once, and a second construction replaces the first.
        /// </summary>
        private static MainFromTop _instance;
        public MainFromTop()
        {
            // Must run first, because every button field is null until InitializeComponent creates
            // it, and the wiring below dereferences them.
            this.InitializeComponent();

            // Set after the controls exist, so code reaching Instance finds a fully built toolbar.
            _instance = this;
            (this.btnBack as BtnExt).EnabledMouseEffect = true;
            (this.btnClear as BtnExt).EnabledMouseEffect = true;
            (this.btnExchange as BtnExt).EnabledMouseEffect = true;
            (this.btnIock as BtnExt).EnabledMouseEffect = true;
            (this.btnMeasure as BtnExt).EnabledMouseEffect = true;
            (this.btnMirror as BtnExt).EnabledMouseEffect = true;
            (this.btnRefresh as BtnExt).EnabledMouseEffect = true;
            (this.btnUnlock as BtnExt).EnabledMouseEffect = true;
            (this.btnWithdraw as BtnExt).EnabledMouseEffect = true;
            (this.btnBack as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnBack as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnClear as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnClear as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnExchange as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnExchange as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnIock as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnIock as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnMeasure as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnMeasure as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnMirror as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnMirror as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnRefresh as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnRefresh as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnUnlock as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnUnlock as BtnExt).MouseEffecting += this.all_MouseEffecting;
            (this.btnWithdraw as BtnExt).MouseEffected += this.all_MouseEffected;
            (this.btnWithdraw as BtnExt).MouseEffecting += this.all_MouseEffecting;
            // Overrides the designer's false setting; these two buttons get the mouse effect but
            // none of the hover handlers wired above, so they show no tip.
            this.btnNewFIle.EnabledMouseEffect = true;
            this.dropDownBtn1.EnabledMouseEffect = true;

        }

        /// <summary>
        /// The tip currently on screen from all_MouseEffecting; all_MouseEffected closes it and
        /// resets this to null so it is closed once.
        /// </summary>
        FrmAnchorTips frmTips = null;

        /// <summary>
        /// Gives the same 217-grey hover fill as all_MouseEffecting but opens no tip; the
        /// constructor attaches the all_ pair instead.
        /// </summary>
        private void Btns_MouseEffecting(object sender, EventArgs e)
        {
            BtnExt btn = sender as BtnExt;
            btn.FillColor = System.Drawing.Color.FromArgb(217, 217, 217);
        }

        private void Btns_MouseEffected(object sender, EventArgs e)
        {
            BtnExt btn = sender as BtnExt;
            btn.FillColor = System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// Ends a hover: restores the transparent fill, then closes the tip only if one exists and
        /// has not already been disposed.
        /// </summary>
        private void all_MouseEffected(object sender, EventArgs e)
        {
            BtnExt btn = sender as BtnExt;
            btn.FillColor = System.Drawing.Color.Transparent;

            if (frmTips != null && !frmTips.IsDisposed)
            {
                frmTips.Close();
                frmTips = null;
            }
        }

        /// <summary>
        /// Starts a hover: greys the button and shows its Tag text below it, using the new grey
        /// fill as the tip background and black text. Each wired button has a Tag set in the
        /// designer, which this ToString call relies on.
        /// </summary>
        private void all_MouseEffecting(object sender, EventArgs e)
        {
            BtnExt btn = sender as BtnExt;
            btn.FillColor = System.Drawing.Color.FromArgb(217, 217, 217);
            frmTips = FrmAnchorTips.ShowTips(btn, btn.Tag.ToString(), AnchorTipsLocation.Bottom, btn.FillColor, System.Drawing.Color.Black, null, 10, -1, true);
        }
        //禁用所有控件的选中状态
        public void ListAllControls(System.Windows.Forms.Control MainControl)
        {
            BtnExt btn;
            // Visits only the direct children of the given container, so calling it with BtnsAlign
            // resets the six align buttons and leaves the rest of the toolbar alone.
            foreach (System.Windows.Forms.Control ctrl in MainControl.Controls)
            {
                btn = ctrl as BtnExt;
                btn.FillColor = System.Drawing.Color.Transparent;
            }
        }



        private void btnShowPrint_BtnClick_1(object sender, EventArgs e)
        {
            PrintSetings frm = new PrintSetings();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.IsShowMaskDialog = true;
            frm.IsFullSize = false;
            frm.ShowDialog(this);
        }

        private void btnOverturnY_BtnClick(object sender, EventArgs e)
        {
            // Clearing the group must come before setting the new fill; in the other order the
            // reset would also wipe the clicked button's highlight.
            this.ListAllControls(this.BtnsOverturn);
            this.btnOverturnY.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
        }

        private void btnOverturnX_BtnClick(object sender, EventArgs e)
        {
            this.ListAllControls(this.BtnsOverturn);
            this.btnOverturnX.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
        }

        private void btnAlignBottom_BtnClick(object sender, EventArgs e)
        {
            // With no active document the click does nothing, and the chosen highlight in the
            // group stays where it was.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                // An empty drawing returns before the highlight step, so the align buttons keep
                // their previous chosen state.
                if (dwg.items.Count <= 0)
                    return;

                // Count decides the reference: two or more selected objects are aligned to each
                // other (CommandAlginBottom), while zero or one selected aligns against the paper
                // (CommandPaperAlginBottom). For example, selecting three shapes moves them to the
                // lowest bottom edge among them, but one shape is moved to the paper's bottom.
                if (dwg.SelectionObjects.Count > 1)
                {
                    dwg.CommandAlginBottom();
                }
                else
                {
                    dwg.CommandPaperAlginBottom();
                }
                // These group buttons are not wired to the hover handlers, so the 226-grey chosen
                // fill set here is not reset when the mouse leaves.
                this.ListAllControls(this.BtnsAlign);
                this.btnAlignBottom.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnAlignTop_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (dwg.items.Count <= 0)
                    return;

                // Same rule as the bottom button: more than one selected object aligns them
                // together, otherwise the paper-relative command runs.
                if (dwg.SelectionObjects.Count > 1)
                {
                    dwg.CommandAlginTop();
                }
                else
                {
                    dwg.CommandPaperAlginTop();
                }
                this.ListAllControls(this.BtnsAlign);
                this.btnAlignTop.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnAlignCenterY_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (dwg.items.Count <= 0)
                    return;

                // Selection count above one uses CommandAlginCenter; a single or empty selection
                // uses CommandPaperAlginCenter.
                if (dwg.SelectionObjects.Count > 1)
                {
                    dwg.CommandAlginCenter();
                }
                else
                {
                    dwg.CommandPaperAlginCenter();
                }
                this.ListAllControls(this.BtnsAlign);
                this.btnAlignCenterY.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnAlignLeft_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (dwg.items.Count <= 0)
                    return;

                // Same rule as the other align buttons: several selected objects align to each
                // other, otherwise to the paper.
                if (dwg.SelectionObjects.Count > 1)
                {
                    dwg.CommandAlginLeft();
                }
                else
                {
                    dwg.CommandPaperAlginLeft();
                }
                this.ListAllControls(this.BtnsAlign);
                this.btnAlignLeft.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnAlignCenterX_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (dwg.items.Count <= 0)
                    return;

                // Selection count above one calls CommandAlginMiddle; otherwise the paper-relative
                // CommandPaperAlginMiddle runs.
                if (dwg.SelectionObjects.Count > 1)
                {
                    dwg.CommandAlginMiddle();
                }
                else
                {
                    dwg.CommandPaperAlginMiddle();
                }
                this.ListAllControls(this.BtnsAlign);
                this.btnAlignCenterX.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnAlignRight_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (dwg.items.Count <= 0)
                    return;

                // Same rule: more than one selected object calls CommandAlginRight, otherwise
                // CommandPaperAlginRight.
                if (dwg.SelectionObjects.Count > 1)
                {
                    dwg.CommandAlginRight();
                }
                else
                {
                    dwg.CommandPaperAlginRight();
                }
                this.ListAllControls(this.BtnsAlign);
                this.btnAlignRight.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnDirectionTop_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                // Only the first argument differs between the two direction buttons: 1 here, 0 for
                // btnDirectionRight. Unlike the align handlers, there is no check for an empty
                // drawing.
                dwg.SetTextOrientation(1, 0, 0);
                this.ListAllControls(this.btnsDirection);
                this.btnDirectionTop.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }

        private void btnDirectionRight_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else
            {
                LibCore.DrawArea dwg = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                dwg.SetTextOrientation(0, 0, 0);
                this.ListAllControls(this.btnsDirection);
                this.btnDirectionRight.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            }
        }


        private void btnImg1_BtnClick(object sender, EventArgs e)
        {
            // The dialog comes from GenericSingletonFrom rather than new, and is shown modally
            // with no owner.
            ProjectOperationFrm frm = GenericSingletonFrom<ProjectOperationFrm>.CreateInstrance();
            frm.ShowDialog();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts on the two title buttons with the given device
        /// and template names.
        /// </summary>
        public void InitTitle(string deviceName, string MatName)
        {
            this.btnDeviceType.BtnText = deviceName;
            this.btnTemplateLabel.BtnText = MatName;
        }

        public static MainFromTop Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// This handler calls CommandUndo on the active drawing; btnBack_BtnClick calls
        /// CommandRedo.
        /// </summary>
        private void btnWithdraw_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandUndo();
            }
        }

        private void btnBack_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandRedo();
            }
        }

        private void btnUnlock_BtnClick(object sender, EventArgs e)
        {
            // The null-conditional call makes the click a no-op when no document is active; the
            // lock button below works the same way.
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.Unlock();
        }

        private void btnIock_BtnClick(object sender, EventArgs e)
        {
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument?.Lock();
        }

        private void btnRefresh_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Rotation is skipped when the first selected object is arranged text, a
                // decorative frame or a line. Any other first selection, including none, goes on
                // to CommandRotateRight.
                if ((QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawArrangeText)
                    || (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawDecorativeFrame)
                    || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawLine)
                {
                    return;
                }
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandRotateRight();
            }
        }

        private void btnMirror_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
            }
        }

        private void btnExchange_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Applies CommandReverseColor to the active drawing; with no active document
                // nothing happens.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandReverseColor();
            }
        }

        private void btnClear_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Runs CommandDelete on the active drawing only when a document is active.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandDelete();
            }
        }



        private void btnNewFIle_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                // Asks the active document to add a new file; no document means no action.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.AddFile();
            }
        }

        private void dropDownBtn1_BtnClick(object sender, EventArgs e)
        {
            // sender.ToString() is compared with the first two entries of dropDownBtn1.Btns.
            // Either of them saves through SaveProjectFile(0, ""), so both run the same call. Any
            // other entry, such as the third, shows a message box instead.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
            }
            else if (sender.ToString().Equals("保存文件") || sender.ToString().Equals("保存所有文件"))
            {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SaveProjectFile(0, "");
            }
            else
            {
                MessageBox.Show("DIY保存");
            }
        }

        private void MainFromTop_Load(object sender, EventArgs e)
        {

        }

        private void btnMeasure_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
                return;
            // Toggles the ruler: each click flips ShowRule on the active document's PaintBoard, so
            // two clicks return it to its earlier state.
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.PaintBoard.ShowRule = !QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.PaintBoard.ShowRule;

        }
    }
}
