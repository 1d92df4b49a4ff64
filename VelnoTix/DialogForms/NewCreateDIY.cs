/*
 * Edits one custom paper definition in a modal dialog. The constructor takes the current values,
 * shows the panels and sets the numeric ranges for the current printer series and the SP-label
 * flag, then loads the values into the controls. On OK, btnOK_BtnClick checks the name, clamps the
 * size, and copies control values back into the public properties, which the caller reads after
 * the dialog closes with DialogResult.OK. While the dialog is open, paper-type changes toggle the
 * cut/black-mark panel and the orientation, size and margin edits refresh the preview captions,
 * and the background buttons load an image into picPreview. The public properties are the data
 * exchanged with the caller: diyLength is bound to numWidth and diyWidth to numHeight, in both
 * directions.
 */
using VelnoTix.Properties;
using Vellevia.Forms.LansaVioUI.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Lansavio;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 用户自定义耗材
    /// </summary>
    public partial class NewCreateDIY : FrmBase
    {
        #region 属性

        /// <summary>
        /// 自定义耗材名称
        /// </summary>
        public string diyName { get; set; }
        /// <summary>
        /// 自定义耗材纸张长度
        /// </summary>
        public decimal diyLength { get; set; }
        /// <summary>
        /// 自定义耗材纸张宽度
        /// </summary>
        public decimal diyWidth { get; set; }
        /// <summary>
        /// 自定义耗材纸张孔的宽度
        /// </summary>
        public decimal diyHoleWidth { get; set; }
        /// <summary>
        /// 自定义耗材纸张孔的长度
        /// </summary>
        public decimal diyHoleHeight { get; set; }
        /// <summary>
        /// 自定义耗材序列号
        /// </summary>
        public string diySn { get; set; } = "30000";
        /// <summary>
        /// 上边距
        /// </summary>
        public decimal diyPaddingTop { get; set; } = 2;
        /// <summary>
        /// 下边距
        /// </summary>
        public decimal diyPaddingBottom { get; set; } = 2;
        /// <summary>
        /// 左边距
        /// </summary>
        public decimal diyPaddingLeft { get; set; } = 2;
        /// <summary>
        /// 右边距
        /// </summary>
        public decimal diyPaddingRight { get; set; } = 2;
        /// <summary>
        /// 黑标高度
        /// </summary>
        public decimal diyBlackMarkLength { get; set; } = 2;
        /// <summary>
        /// 黑标长度
        /// </summary>
        public decimal diyBlackMarkHigh { get; set; } = 3;
        /// <summary>
        /// 自适应大小间隙大小
        /// </summary>
        public decimal diyGap { get; set; } = 8;
        /// <summary>
        /// 自定义耗材纸张类型
        /// </summary>
        public PaperType PaperType { get; set; } = PaperType.Continuous;
        /// <summary>
        /// 自定义耗材 孔的类型
        /// </summary>
        public int diyHoleStyle { get; set; } = 0;
        /// <summary>
        /// 自定义纸张的方向(1是横向，0是竖向)
        /// </summary>
        public int diyDirection { get; set; } = 0;
        /// <summary>
        /// 自定义纸张的背景图
        /// </summary>
        public string diyBackgroundImage { get; set; } = "";
        /// <summary>
        /// 是否是用户上直接添加的背景
        /// </summary>
        public bool diyUserImage { get; set; } = false;
        /// <summary>
        /// 用户上传的背景base64
        /// </summary>
        public string diyUserImageBase64 { get; set; } = "";
        /// <summary>
        /// 列数 0为单列， 1为1列，2为两列
        /// </summary>
        public int diyColumnCount { get; set; } = 0;
        /// <summary>
        /// 列间距 (mm)
        /// </summary>
        public decimal diyColumnGap { get; set; }
        #endregion 属性

        /// <summary>
        /// Read from MainForm.Instance while the field initializers run, before the constructor
        /// body, so that instance must already exist; every range and panel decision below depends
        /// on it.
        /// </summary>
        private PrinterSeries _currentPrinter = MainForm.Instance._currentPrinter;

        /// <summary>
        /// Set when the dialog was opened for an SP label, which shows the hole-style panel.
        /// </summary>
        private bool _isSPLabel;

        /// <summary>
        /// Folder where btnSetBackground_BtnClick writes copies of picked images; the trailing
        /// backslash lets a file name be appended directly.
        /// </summary>
        private string saveFilePath = Application.StartupPath + "\\Resources\\";//自定义上传背景图存放路径
        /// <summary>
        /// Name of the current background image: taken from diyBackgroundImage in the constructor,
        /// replaced by a new GUID file name or by a fixed resource name, and copied back to
        /// diyBackgroundImage on OK.
        /// </summary>
        private string imageName = "";
        /// <summary>
        /// True only between a MouseDown and the next MouseUp on one of the drag panels; MouseMove
        /// moves the form only while it is set.
        /// </summary>
        private bool isDragging = false;

        /// <summary>
        /// Key and value are identical; btnOK_BtnClick and cmbPaperType_SelectedChangedEvent
        /// compare the selected text with these exact strings, so any rename must be matched there.
        /// </summary>
        private List<KeyValuePair<string, string>> paperTypeCN = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("间隙", "间隙"),
            new KeyValuePair<string, string>("黑标", "黑标"),
            new KeyValuePair<string, string>("黑标卡纸/卡贴","黑标卡纸/卡贴"),
            new KeyValuePair<string, string>("连续", "连续")
        };
        /// <summary>
        /// English counterpart of paperTypeCN; its texts are also matched literally in
        /// btnOK_BtnClick and cmbPaperType_SelectedChangedEvent.
        /// </summary>
        private List<KeyValuePair<string, string>> paperTypeEN = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("Gap", "Gap"),
            new KeyValuePair<string, string>("BlackMark", "BlackMark"),
            new KeyValuePair<string, string>("BlackCard/Sticker","BlackCard/Sticker"),
            new KeyValuePair<string, string>("Continuous", "Continuous")
        };

        /// <summary>
        /// Order matters: the combo's selected index is stored as diyHoleStyle and used later to
        /// restore the selection, so index 0 means no hole.
        /// </summary>
        private List<KeyValuePair<string, string>> holestyleCn = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("无孔", "无孔"),
            new KeyValuePair<string, string>("单孔左", "单孔左"),
            new KeyValuePair<string, string>("单孔上", "单孔上"),
            new KeyValuePair<string, string>("单孔右", "单孔右"),
            new KeyValuePair<string, string>("单孔下", "单孔下"),
            new KeyValuePair<string, string>("双孔左", "双孔左"),
            new KeyValuePair<string, string>("双孔右","双孔右"),
            new KeyValuePair<string, string>("双孔上","双孔上"),
            new KeyValuePair<string, string>("双孔下","双孔下"),
            new KeyValuePair<string, string>("双孔左右","双孔左右"),
            new KeyValuePair<string, string>("双孔上下","双孔上下"),
            new KeyValuePair<string, string>("四孔左右","四孔左右"),
            new KeyValuePair<string, string>("四孔上下","四孔上下"),
            new KeyValuePair<string, string>("四孔上下左右","四孔上下左右"),

        };
        /// <summary>
        /// Must keep the same order as holestyleCn so that a stored index means the same hole style
        /// in either language.
        /// </summary>
        private List<KeyValuePair<string, string>> holestyleEn = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("None", "None"),
            new KeyValuePair<string, string>("Single-Left", "Single-Left"),
            new KeyValuePair<string, string>("Single-Top","Single-Top"),
            new KeyValuePair<string, string>("Single-Right","Single-Right"),
            new KeyValuePair<string, string>("Single-Bottom","Single-Bottom"),
            new KeyValuePair<string, string>("Double-Left","Double-Left"),
            new KeyValuePair<string, string>("Double-Right","Double-Right"),
            new KeyValuePair<string, string>("Double-Top","Double-Top"),
            new KeyValuePair<string, string>("Double-Bottom","Double-Bottom"),
            new KeyValuePair<string, string>("Double-Left&Right","Double-Left&Right"),
            new KeyValuePair<string, string>("Double-Top&Bottom","Double-Top&Bottom"),
            new KeyValuePair<string, string>("Four-Left&Right","Four-Left&Right"),
            new KeyValuePair<string, string>("Four-Top&Bottom","Four-Top&Bottom"),
            new KeyValuePair<string, string>("Four-Left&Right&Top&Bottom","Four-Left&Right&Top&Bottom"),

        };


        //用于设置页边距的实体类
        class Margins
        {
            /// <summary>
            /// Name is one of the Chinese hole-style texts; the four sides hold whole-millimetre
            /// margins.
            /// </summary>
            public string Name { get; set; }
            public int Top { get; set; }
            public int Bottom { get; set; }
            public int Left { get; set; }
            public int Right { get; set; }
        }
        /// <summary>
        /// Preset margins for each hole style. A side carrying holes gets 8, the opposite side 4
        /// for one-sided styles, and the others 2; for example, 单孔左 gives left 8, right 4, top and
        /// bottom 2.
        /// </summary>
        private List<Margins> margins = new List<Margins>()
        {
            new Margins
            {
                // The order here differs from holestyleCn, so an entry has to be found by Name,
                // not by the combo index.
                Name = "单孔左",
                Top = 2,
                Bottom = 2,
                Left = 8,
                Right = 4,                
            },
            new Margins
            {
                Name = "无孔",
                Top = 2,
                Bottom = 2,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "单孔上",
                Top = 8,
                Bottom = 4,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "单孔右",
                Top = 2,
                Bottom = 2,
                Left = 4,
                Right = 8,
            },
            new Margins
            {
                Name = "单孔下",
                Top = 4,
                Bottom = 8,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "双孔左",
                Top = 2,
                Bottom = 2,
                Left = 8,
                Right = 4,
            },
            new Margins
            {
                Name = "双孔右",
                Top = 2,
                Bottom = 2,
                Left = 4,
                Right = 8,
            },
            new Margins
            {
                Name = "双孔上",
                Top = 8,
                Bottom = 4,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "双孔下",
                Top = 4,
                Bottom = 8,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "双孔左右",
                Top = 2,
                Bottom = 2,
                Left = 8,
                Right = 8,
            },
            new Margins
            {
                Name = "双孔上下",
                Top = 8,
                Bottom = 8,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "四孔左右",
                Top = 2,
                Bottom = 2,
                Left = 8,
                Right = 8,
            },
            new Margins
            {
                Name = "四孔上下",
                Top = 8,
                Bottom = 8,
                Left = 2,
                Right = 2,
            },
            new Margins
            {
                Name = "四孔上下左右",
                Top = 8,
                Bottom = 8,
                Left = 8,
                Right = 8,
            }
        };

        /// <summary>
        /// Parameter order matters: the black-mark height comes before the black-mark length, and
        /// the gap, serial and background come after the paper type and hole style.
        /// </summary>
        public NewCreateDIY(string _diyName, decimal _diyLength, decimal _diyWidth, decimal _diyHoleWidth, decimal _diyHoleHeight,
            decimal _diyPaddingTop, decimal _diyPaddingBottom, decimal _diyPaddingLeft, decimal _diyPaddingRight,
            decimal _diyBlackHigh, decimal _diyBlackLength, PaperType _paperType, int _holestyle, decimal _diygap, string _diySn, string _diyBackgroundImage,
            decimal _diyColumnGap,int _diyColumnCount,int _diyDirection, bool isSPLabel)
        {
            InitializeComponent();
            // Removes the reserved-character list before the language load and appends it again
            // afterwards, so the list appears once at the end of whatever text lblHint holds after
            // loading.
            lblHint.Text = lblHint.Text.Replace("\"、*?|\\/<>", "");
            MultiLanguage.LoadLanguage(this, Vellevia.LibCore.MultiLanguage.DefaultLanguage, out string tempRegion);
            lblHint.Text = lblHint.Text + "\"、*?|\\/<>";
            diyName = _diyName;
            diyLength = _diyLength;
            diyWidth = _diyWidth;
            diyHoleWidth = _diyHoleWidth;
            diyHoleHeight = _diyHoleHeight;
            diyPaddingTop = _diyPaddingTop;
            diyPaddingBottom = _diyPaddingBottom;
            diyPaddingLeft = _diyPaddingLeft;
            diyPaddingRight = _diyPaddingRight;
            diyBlackMarkLength = _diyBlackLength;
            diyBlackMarkHigh = _diyBlackHigh;
            PaperType = _paperType;
            diyHoleStyle = _holestyle;
            diyGap = _diygap;
            diySn = _diySn;
            diyBackgroundImage = _diyBackgroundImage;
            diyColumnCount = _diyColumnCount;
            diyColumnGap = _diyColumnGap;
            _isSPLabel = isSPLabel;

            // SP series or SP label: width up to 800 and height up to 102; the hole panel is
            // shown, and the paper-type and cut panels are hidden.
            if (_currentPrinter == PrinterSeries.SP || isSPLabel)
            {
                lblWidthMM.Text = "（10-800mm）";
                lblLengthMM.Text = "（10-102mm）";
                numWidth.MaxValue = 800;
                numHeight.MaxValue = 102;
                pal5SPHold.Visible = true;
                pal4PaperCutSet.Visible = false;
                pal1PaperType.Visible = false;
                cmbHoldStyle.Source = Vellevia.LibCore.MultiLanguage.DefaultLanguage == "Chinese" ? holestyleCn : holestyleEn;
                // Falls back to the first style when the stored index is past the list; for
                // example, a stored 20 with 14 entries selects 0.
                cmbHoldStyle.SelectedIndex = cmbHoldStyle.Source.Count > diyHoleStyle ? diyHoleStyle : 0;
            }
            else
            {
                // All other series start with width limited to 120 and height to 800; the series
                // check below can widen these again.
                lblLengthMM.Text = "（10-800mm）";//按照长的地方字数来写
                lblWidthMM.Text = "（10-120mm）";
                pal4PaperCutSet.Visible = true;
                pal5SPHold.Visible = false;
                // numCut starts with the black-mark height, and the length is raised to
                // numBlackLength's minimum; for example, a stored length of 2 shows as 10.
                numCut.Num = diyBlackMarkHigh;
                numBlackLength.Num = diyBlackMarkLength < 10 ?10:diyBlackMarkLength;
                // The same control serves as gap and as black-mark height, relabelled when the
                // paper type changes: a black-mark type keeps the black-mark height, others show the gap.
                if (PaperType != PaperType.BlackMark && PaperType != PaperType.BlackStick && PaperType != PaperType.BlackStickFolding)
                    numCut.Num = diyGap;
                numWidth.MaxValue = 120;
                numHeight.MaxValue = 800;
                // Both languages map BlackStick and BlackStickFolding to the same combined entry,
                // so a folding type comes back from btnOK_BtnClick as BlackStick. A type with no
                // entry leaves the selection at -1.
                if (Vellevia.LibCore.MultiLanguage.DefaultLanguage != "Chinese")
                {
                    cmbPaperType.Source = paperTypeEN;
                    if (PaperType == PaperType.Gap)
                    {
                        cmbPaperType.SelectedValue = "Gap";
                    }
                    else if (PaperType == PaperType.BlackMark)
                    {
                        cmbPaperType.SelectedValue = "BlackMark";
                    }
                    else if (PaperType == PaperType.BlackStick)
                    {
                        cmbPaperType.SelectedValue = "BlackCard/Sticker";
                    }
                    else if (PaperType == PaperType.BlackStickFolding )
                    {
                        cmbPaperType.SelectedValue = "BlackCard/Sticker";
                    }
                    else if (PaperType == PaperType.Continuous)
                    {
                        cmbPaperType.SelectedValue = "Continuous";
                    }
                }
                else
                {
                    cmbPaperType.Source = paperTypeCN;
                    if (PaperType == PaperType.Gap)
                    {
                        cmbPaperType.SelectedValue = "间隙";
                    }
                    else if (PaperType == PaperType.BlackMark)
                    {
                        cmbPaperType.SelectedValue = "黑标";
                    }
                    else if (PaperType == PaperType.BlackStick)
                    {
                        cmbPaperType.SelectedValue = "黑标卡纸/卡贴";
                    }
                    else if (PaperType == PaperType.BlackStickFolding)
                    {
                        cmbPaperType.SelectedValue = "黑标卡纸/卡贴";
                    }
                    else if (PaperType == PaperType.Continuous)
                    {
                        cmbPaperType.SelectedValue = "连续";
                    }
                }
            }

            // Runs after the SP/non-SP branch, so for these three series its limits win: width
            // 5–120, height 3–2500, margins from 0. The paper-type list is always the Chinese one
            // here, whatever the language.
            if (_currentPrinter == PrinterSeries.AliExpress || _currentPrinter == PrinterSeries.AliExpressPlus || _currentPrinter == PrinterSeries.Label100H)
            {
                pal6BPColumn.Visible = true;
                lblWidthMM.Text = "（5-120mm）";
                numWidth.MaxValue = 120;
                lblLengthMM.Text = "（3-2500mm）";//按照长的地方字数来写
                numHeight.MaxValue = 2500;
                numHeight.MinValue = 3;
                numWidth.MinValue = 5;

                cmbPaperType.Source = paperTypeCN;
                if (PaperType == PaperType.Gap)
                {
                    cmbPaperType.SelectedValue = "间隙";
                }
                else if (PaperType == PaperType.BlackMark)
                {
                    cmbPaperType.SelectedValue = "黑标";
                }
                else if (PaperType == PaperType.BlackStick)
                {
                    cmbPaperType.SelectedValue = "黑标卡纸/卡贴";
                }
                else if (PaperType == PaperType.BlackStickFolding)
                {
                    cmbPaperType.SelectedValue = "黑标卡纸/卡贴";
                }
                else if (PaperType == PaperType.Continuous)
                {
                    cmbPaperType.SelectedValue = "连续";
                    //连续纸打印时旋转90度且方向相反，故宽度、长度调换
                    diyLength = _diyWidth;
                    diyWidth = _diyLength;
                }
                // Margins may be 0 only on these series; elsewhere the designer minimum of 1
                // stays.
                numMarginTop.MinValue = 0;
                numMarginBottom.MinValue = 0;
                numMarginLeft.MinValue = 0;
                numMarginRight.MinValue = 0;
                labMarginMM.Text = "（0-50mm）";
            }
            else
            {
                pal6BPColumn.Visible = false;
            }

            textBoxDIYName.InputText = diyName;
            // Caps the stored sizes at the maximums chosen above before showing them; for example,
            // a stored 150 with a maximum of 120 becomes 120. Minimums are not enforced here;
            // btnOK_BtnClick clamps both ends.
            diyLength = Math.Min(numWidth.MaxValue, diyLength);
            numWidth.Num = diyLength;
            diyWidth = Math.Min(numHeight.MaxValue, diyWidth);
            numHeight.Num = diyWidth;
            numHoldWidth.Num = diyHoleWidth;
            numHoldHeight.Num = diyHoleHeight;
            numMarginTop.Num = diyPaddingTop;
            numMarginBottom.Num = diyPaddingBottom;
            // A margin below the control's minimum is replaced with 3.5, not with the minimum. For
            // example, a stored 0 shows 3.5 where the minimum is 1, but stays 0 on the series
            // where the minimum is 0.
            numMarginLeft.Num = diyPaddingLeft < numMarginLeft.MinValue ? new decimal(3.5) : diyPaddingLeft;
            numMarginRight.Num = diyPaddingRight < numMarginRight.MinValue ? new decimal(3.5) : diyPaddingRight;
            imageName = diyBackgroundImage;
            numColmunNumber.Num = diyColumnCount;
            numColmunMat.Num = diyColumnGap;
            // The loaded image is disposed right after use; SetBackGroundImage keeps its own
            // thumbnail copy, so the preview is not affected.
            if (!string.IsNullOrEmpty(imageName))
            {
                using (var image = CommonUtil.ReadImageFromResources(imageName))
                {
                    SetBackGroundImage(image);
                }
            }

            // Detaches the orientation handlers so setting Checked here does not call RotateImage
            // through the event; the vertical case then rotates once explicitly. Any direction
            // other than 0 or 1 leaves both buttons unchecked and diyDirection at its default 0.
            radioOrientationH.CheckedChangeEvent -= radioOrientationH_CheckedChangeEvent;
            radioOrientationV.CheckedChangeEvent -= radioOrientationV_CheckedChangeEvent;
            if (_diyDirection == 1)//横向
            {
                radioOrientationH.Checked = true;
                diyDirection = 1;
            }
            else if (_diyDirection == 0)//竖向
            {
                radioOrientationV.Checked = true;
                diyDirection = 0;
                RotateImage(1);
            }
            radioOrientationH.CheckedChangeEvent += radioOrientationH_CheckedChangeEvent;
            radioOrientationV.CheckedChangeEvent += radioOrientationV_CheckedChangeEvent;

            // For these series the icon is hidden and the sticker picture is chosen to match the
            // orientation set just above: 0 for horizontal, 1 otherwise.
            if (IsBpEaPrinter)
            {
                printImage.Visible = false;
                RotateImage(radioOrientationH.Checked ? 0 : 1);
            }

            // Must run after InitializeComponent, because it subscribes to events of the
            // designer-created panels.
            InitFormDrag();
        }

        /// <summary>
        /// The same three series as the check in the constructor; RotateImage uses it to swap
        /// pictures instead of rotating.
        /// </summary>
        private bool IsBpEaPrinter =>
            _currentPrinter == PrinterSeries.AliExpress || _currentPrinter == PrinterSeries.AliExpressPlus ||
            _currentPrinter == PrinterSeries.Label100H;

        /// <summary>
        /// Runs once the size is known: fits the form into the screen's working area, then centres
        /// it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Rectangle rcWorkArea = Screen.FromControl(this).WorkingArea;
            if (Height > rcWorkArea.Height)
            {
                // When the form is taller than the work area, the flow panel shrinks by the
                // overflow, but not below 150, and scrolls. For example, a 900-high form on an 860
                // work area gives 40, so the flow panel goes from 905 to 865.
                var del = Height - rcWorkArea.Height;
                Height = rcWorkArea.Height;
                flowLayoutPanel1.WrapContents = false;
                flowLayoutPanel1.AutoScroll = true;
                flowLayoutPanel1.Height = Math.Max(150, flowLayoutPanel1.Height - del);

            }
            StartPosition = FormStartPosition.Manual;
            // Math.Max(0, …) keeps the top-left corner inside the work area when the form is wider
            // or taller than it.
            int left = rcWorkArea.Left + Math.Max(0, (rcWorkArea.Width - Width) / 2);
            int top = rcWorkArea.Top + Math.Max(0, (rcWorkArea.Height - Height) / 2);
            Location = new Point(left, top);
        }

        private void radioOrientationH_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Acts only when this button becomes checked, so the image is rotated once per switch
            // to horizontal.
            if (radioOrientationH.Checked)
            {
                RotateImage(0);
            }
        }

        private void radioOrientationV_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (radioOrientationV.Checked)
            {
                RotateImage(1);
            }
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Set to OK first; each failed check sets None, so the finally block does not close
            // the dialog and the user can correct the input.
            DialogResult = DialogResult.OK;
            try
            {
                // A name of only spaces counts as empty.
                if (string.IsNullOrEmpty(textBoxDIYName.InputText.Trim()))
                {
                    MessageBox.Show(this, Vellevia.LibCore.MultiLanguage.GetContorlText("名称不能为空！"),
                        Vellevia.LibCore.MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
                var selectedDiyNane = textBoxDIYName.InputText.Trim();
                // The length is checked after trimming but before the characters below are
                // removed, so the stored name can be shorter than what was checked.
                if (selectedDiyNane.Length > 128)
                {
                    MessageBox.Show(this, Vellevia.LibCore.MultiLanguage.GetContorlText("名称不能超过128个字符！"),
                        Vellevia.LibCore.MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
                // Removes * ? < > | and double quotes, then trims again; for example, "a*b "
                // becomes "ab".
                diyName = textBoxDIYName.InputText.Replace("*", "").Replace("?", "").Replace("<", "").Replace(">", "")
                    .Replace("|", "").Replace("\"", "").Trim();
                // numHeight feeds diyWidth and is clamped to the control's current range; the same
                // is done for numWidth and diyLength below.
                diyWidth = numHeight.Num;
                if (diyWidth < numHeight.MinValue)
                {
                    numHeight.Num = diyWidth = numHeight.MinValue;
                }
                else if (diyWidth > numHeight.MaxValue)
                {
                    numHeight.Num = diyWidth = numHeight.MaxValue;
                }

                diyLength = numWidth.Num;
                if (diyLength < numWidth.MinValue)
                {
                    numWidth.Num = diyLength = numWidth.MinValue;
                }
                else if (diyLength > numWidth.MaxValue)
                {
                    numWidth.Num = diyLength = numWidth.MaxValue;
                }
                diyPaddingTop = numMarginTop.Num;
                diyPaddingBottom = numMarginBottom.Num;
                diyPaddingLeft = numMarginLeft.Num;
                diyPaddingRight = numMarginRight.Num;
                diyBackgroundImage = imageName;
                // The cast truncates any fraction of the decimal column count.
                diyColumnCount = (int)numColmunNumber.Num;
                diyColumnGap = numColmunMat.Num;
                // If neither radio button is checked, diyDirection keeps its previous value.
                if (radioOrientationH.Checked)
                {
                    diyDirection = 1;//横向
                }
                else if (radioOrientationV.Checked)
                {
                    diyDirection = 0;
                }

                // Paper type, gap and black-mark values are read for every series except SP and
                // SP labels; hole values are read only for those.
                if (_currentPrinter != PrinterSeries.SP && !_isSPLabel)
                {
                    // The one numCut value feeds both the gap and the black-mark height, whatever
                    // the paper type; the reassignments in the black branches store the same value
                    // again.
                    diyGap = numCut.Num;
                    // With nothing selected the text is empty, no branch matches, and PaperType
                    // keeps the value the dialog was opened with.
                    var PaperTypeText = cmbPaperType.SelectedIndex > -1 ? cmbPaperType.SelectedText.ToString() : string.Empty;
                    if ("连续".Equals(PaperTypeText) || "Continuous".Equals(PaperTypeText))//连续纸
                    {
                        PaperType = PaperType.Continuous;
                    }
                    else if ("间隙".Equals(PaperTypeText) || "Gap".Equals(PaperTypeText))//间隙纸
                    {
                        PaperType = PaperType.Gap;
                    }
                    else if ("黑标".Equals(PaperTypeText) || "BlackMark".Equals(PaperTypeText))//黑标纸
                    {
                        PaperType = PaperType.BlackMark;
                        diyGap = numCut.Num;
                    }
                    else if ("黑标卡纸/卡贴".Equals(PaperTypeText) || "BlackCard/Sticker".Equals(PaperTypeText))//黑标卡纸/卡贴
                    {
                        PaperType = PaperType.BlackStick;
                        diyGap = numCut.Num;
                    }
                    else if ("黑标卡贴".Equals(PaperTypeText) || "BlackSticker".Equals(PaperTypeText))//黑标卡贴
                    {
                        PaperType = PaperType.BlackStickFolding;
                        diyGap = numCut.Num;
                    }
                    else if ("定孔纸".Equals(PaperTypeText))//定孔
                    {
                        PaperType = PaperType.FixHole;
                    }
                    diyBlackMarkHigh = numCut.Num;//黑标高度
                    diyBlackMarkLength = numBlackLength.Num;//黑标长度
                }
                else
                {
                    // Hole values are read only for SP; the style is stored as its index in the
                    // hole-style list.
                    diyHoleWidth = numHoldWidth.Num;
                    diyHoleHeight = numHoldHeight.Num;
                    diyHoleStyle = cmbHoldStyle.SelectedIndex;
                }
            }
            catch (Exception)
            {
                // Any exception while reading the controls keeps the dialog open without a
                // message.
                DialogResult = DialogResult.None;
            }
            finally
            {
                if (DialogResult == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Both the title-bar close label and the Cancel button lead here; DialogResult is not set
        /// to OK, so the caller should ignore the properties.
        /// </summary>
        private void labClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the size and margin boxes, so any of them refreshes every preview caption.
        /// </summary>
        private void numPaperTypeSetting_NumChanged(object sender, EventArgs e)
        {
            SetPaperTypeHintMM();
        }

        /// <summary>
        /// SelectedText may be null before the source is set, hence the fallback to an empty
        /// string.
        /// </summary>
        private void cmbPaperType_SelectedChangedEvent(object sender, EventArgs e)
        {
            string paperTypeText = cmbPaperType.SelectedText ?? string.Empty;
            bool isBlack = "黑标".Equals(paperTypeText) || "BlackMark".Equals(paperTypeText) || "黑标卡纸".Equals(paperTypeText)
                || "BlackCard".Equals(paperTypeText) || "黑标卡贴".Equals(paperTypeText) || "BlackSticker".Equals(paperTypeText) || "黑标卡纸/卡贴".Equals(paperTypeText) || "BlackCard/Sticker".Equals(paperTypeText);
            bool isGap = "间隙".Equals(paperTypeText) || "Gap".Equals(paperTypeText);
            // Black-mark types force horizontal, show the cut panel with the black-mark length,
            // and reset the column count to 1, which repaints the preview through
            // numColmunNumber_NumChanged. Setting Checked also fires the orientation handler and
            // so RotateImage.
            if (isBlack)
            {
                radioOrientationH.Checked = true;
                pal4PaperCutSet.Visible = true;
                numColmunNumber.Num = 1;
                numBlackLength.Visible = lblBlackLength.Visible = labBlackLengthMM.Visible = true;

                lblCut.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("黑标高度");
            }
            else if (isGap)
            {
                radioOrientationH.Checked = true;
                pal4PaperCutSet.Visible = true;
                numBlackLength.Visible = lblBlackLength.Visible = labBlackLengthMM.Visible = false;

                lblCut.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("间隙");
            }
            else
            {
                // Every other text, such as continuous, hides the cut panel and switches to
                // vertical.
                pal4PaperCutSet.Visible = false;
                radioOrientationV.Checked = true;
            }
        }

        private void btnSetBackground_BtnClick(object sender, EventArgs e)
        {
            try
            {
                openBackgroundImageFile.Multiselect = false;
                openBackgroundImageFile.Title = "请选择背景图";
                openBackgroundImageFile.Filter = "图片(*.jpg,*.png)|*.jpg;*.png";
                if (openBackgroundImageFile.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(openBackgroundImageFile.FileName);
                    var fileLength = fileInfo.Length;
                    // The limit is 1024 * 100 = 102400 bytes; a larger file is rejected before
                    // anything is written.
                    if (fileLength > 1024 * 100)
                    {
                        MessageBox.Show("文件大小不能超过100KB，请选择较小的文件。", "文件过大", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A fresh GUID name means a saved copy never replaces an existing file in the
                    // Resources folder.
                    string newFileName = Guid.NewGuid().ToString() + ".png";
                    string newFilePath = saveFilePath + newFileName;
                    diyUserImage = true;
                    // The picked image is kept in two forms: as a file under saveFilePath, whose
                    // name becomes imageName, and as a PNG Base64 string in diyUserImageBase64.
                    using (Image image = Image.FromFile(openBackgroundImageFile.FileName))
                    {
                        image.Save(newFilePath);
                        using (MemoryStream ms = new MemoryStream())
                        {
                            image.Save(ms, ImageFormat.Png);
                            byte[] imageBytes = ms.ToArray();
                            diyUserImageBase64 = Convert.ToBase64String(imageBytes);
                        }
                        SetBackGroundImage(image);
                        this.imageName = newFileName;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void picPreview_Paint(object sender, PaintEventArgs e)
        {
            // Visible is false while the parent column panel is hidden, so the caption is drawn
            // only on the series that show the column settings, and only for more than one column.
            if (numColmunNumber.Visible && numColmunNumber.Num > 1)
            {
                try
                {
                    Graphics g = e.Graphics;
                    string text = "多列：列数 " + numColmunNumber.Num.ToString();
                    using (Font font = new Font("Arial", 16))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Red))
                        {
                            var textSize = g.MeasureString(text, font);
                            // Centres the text horizontally; for example, a client width of 341
                            // and a text width of 150 gives x = 95.5.
                            float x = (picPreview.ClientSize.Width - textSize.Width) / 2;
                            g.DrawString(text, font, brush, new PointF(x, 10));
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        private void numColmunNumber_NumChanged(object sender, EventArgs e)
        {
            // Forces picPreview_Paint to run again so the column caption follows the new count.
            picPreview.Invalidate();
        }

        private void Panel_MouseEnter(object sender, EventArgs e)
        {
            // Gives the move cursor as a hint that the panel surface drags the form.
            Cursor = Cursors.SizeAll;
        }

        private void Panel_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void winFormDrag_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            // Stores the press point in the panel's own coordinates; because the panel moves with
            // the form, later mouse positions stay relative to that point.
            mouseOffset = e.Location;
        }

        private void winFormDrag_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Moves the form by the distance from the press point; for example, a press at
                // (10,10) and a move to (15,12) shift the form 5 right and 2 down.
                Location = new Point(Location.X + e.X - mouseOffset.X, Location.Y + e.Y - mouseOffset.Y);
            }
        }

        private void winFormDrag_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        private void btnClearBackgroundImage_BtnClick(object sender, EventArgs e)
        {
            // Clearing loads a fixed resource image into the preview and makes it the stored
            // background name; diyUserImage and diyUserImageBase64 are left as they are.
            imageName = "5327.png";
            if (!string.IsNullOrEmpty(imageName))
            {
                using (var image = CommonUtil.ReadImageFromResources(imageName))
                {
                    SetBackGroundImage(image);
                }
            }
        }

        /// <summary>
        /// 设置预览背景图
        /// </summary>
        /// <param name="image"></param>
        public void SetBackGroundImage(Image image)
        {
            try
            {
                // A null image leaves the current preview unchanged.
                if (image == null)
                    return;
                // A thumbnail at full size is a separate copy, so callers may dispose the source
                // image right after this call, as the constructor and the clear button do.
                Image p2image = image.GetThumbnailImage(image.Width, image.Height, null, new IntPtr());
                picPreview.Image = p2image;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 旋转预览图
        /// </summary>
        /// <param name="rotate">0-竖向图转换为横向图，1-横向图转换为竖向图</param>
        private void RotateImage(int rotate)
        {
            // For the BP/EA series the sticker picture is replaced: the vertical picture for 1,
            // the horizontal one otherwise.
            if (IsBpEaPrinter)   //白牌和极速版直接更换贴纸图片，不做旋转
            {
                printBackgroundImage.Image = rotate == 1 ? Resources.DIYBPVertical : Resources.DIYBPHorizontal;
            }
            else
            {
                try
                {
                    Image printImageBK = this.printImage.Image;
                    // Rotates the icon in place: 270° for 0 and 90° for 1, so switching 0 then 1
                    // returns it to its start. Assigning it back lets the PictureBox repaint.
                    if (rotate == 0)
                    {
                        printImageBK.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                    else if (rotate == 1)
                    {
                        printImageBK.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }

                    printImage.Image = printImageBK;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 设置页边距提示语
        /// </summary>
        private void SetPaperTypeHintMM()
        {
            // Each preview label keeps a {0} template in Tag, which is translated and then filled.
            // For example, "上边距:{0}mm" with a top margin of 5 gives "上边距:5mm". Errors such as a
            // missing Tag are ignored.
            try
            {
                lblPreviewBottomMargin.Text = string.Format(Vellevia.LibCore.MultiLanguage.GetContorlText(lblPreviewBottomMargin.Tag.ToString()), numMarginBottom.Num);//下边距：
                lblPreviewHeight.TextContent = string.Format(Vellevia.LibCore.MultiLanguage.GetContorlText(lblPreviewHeight.Tag.ToString()), numHeight.Num);//高度
                lblPreviewLeftMargin.TextContent = string.Format(Vellevia.LibCore.MultiLanguage.GetContorlText(lblPreviewLeftMargin.Tag.ToString()), numMarginLeft.Num);//左边距
                lblPreviewRightMargin.TextContent = string.Format(Vellevia.LibCore.MultiLanguage.GetContorlText(lblPreviewRightMargin.Tag.ToString()), numMarginRight.Num);//右边距
                lblPreviewTopMargin.Text = string.Format(Vellevia.LibCore.MultiLanguage.GetContorlText(lblPreviewTopMargin.Tag.ToString()), numMarginTop.Num);//上边距
                lblPreviewWidth.Text = string.Format(Vellevia.LibCore.MultiLanguage.GetContorlText(lblPreviewWidth.Tag.ToString()), numWidth.Num);//宽度
            }
            catch (Exception)
            {
            }
        }

        #region 窗体拖动
        /// <summary>
        /// Press point saved by winFormDrag_MouseDown and used by winFormDrag_MouseMove.
        /// </summary>
        private Point mouseOffset;

        //窗体拖动
        private void InitFormDrag()
        {
            // Dragging is wired on four panels. Only their bare surface starts a drag, since mouse
            // events go to the child control under the pointer.
            this.palOrgLook.MouseDown += winFormDrag_MouseDown;
            this.palOrgLook.MouseMove += winFormDrag_MouseMove;
            this.palOrgLook.MouseUp += winFormDrag_MouseUp;

            this.pal7Org.MouseDown += winFormDrag_MouseDown;
            this.pal7Org.MouseMove += winFormDrag_MouseMove;
            this.pal7Org.MouseUp += winFormDrag_MouseUp;

            this.pal6BPColumn.MouseDown += winFormDrag_MouseDown;
            this.pal6BPColumn.MouseMove += winFormDrag_MouseMove;
            this.pal6BPColumn.MouseUp += winFormDrag_MouseUp;

            this.pal4PaperCutSet.MouseDown += winFormDrag_MouseDown;
            this.pal4PaperCutSet.MouseMove += winFormDrag_MouseMove;
            this.pal4PaperCutSet.MouseUp += winFormDrag_MouseUp;

            this.palOrgLook.MouseEnter += Panel_MouseEnter;
            this.palOrgLook.MouseLeave += Panel_MouseLeave;

            this.pal7Org.MouseEnter += Panel_MouseEnter;
            this.pal7Org.MouseLeave += Panel_MouseLeave;

            this.pal6BPColumn.MouseEnter += Panel_MouseEnter;
            this.pal6BPColumn.MouseLeave += Panel_MouseLeave;

            this.pal4PaperCutSet.MouseEnter += Panel_MouseEnter;
            this.pal4PaperCutSet.MouseLeave += Panel_MouseLeave;
        }
        #endregion
    }
}
