/*
 * Holds the page setup for a label job (page size, margins, sub-page count and orientation, print
 * blocks, outline and hole settings) and derives every drawing size from it.
 * MATREG76402PageSetupInfo builds an instance from a MAT_REG_7640 record by scaling its lengths
 * and unpacking its bit-packed fields. The size and offset getters chain together:
 * GetPageSeizeInMM is the base result, the "Point" variants multiply millimetres by 4, and the
 * "Real" or "Valid" variants subtract the margins. Three fields steer most of the maths:
 * PageDirection swaps the width and length axes, UniteSubPages removes inner margins and adds
 * joining strips, and AutoLength replaces the length with MaxLength. GetModulesValidRect and
 * DrawGridLine divide the printable area into modules according to the outline type.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.Forms;
using Vellevia.LibCore;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 标签打印信息类
    /// </summary>
    [Serializable]
    public class PageSetupInfo
    {
        private int _nType = 0;//类型 0标签打印 1切割
        private int _nLabelType = 0;//标签类型 与USBLABEL.LABEL_TYPE对应
        private Formats _ftFormat = Formats.A1;//标签的规格

        /// <summary>
        /// Its defaults are zero-initialised here and then set to 3/2/2/3 by the parameterless
        /// constructor.
        /// </summary>
        private PageMarginDatas _pageMargin = new PageMarginDatas();
        /// <summary>
        /// False keeps sub-pages side by side along X, with the label length on Y; true swaps the
        /// axes so the length runs along X and sub-pages stack along Y.
        /// </summary>
        private bool _bPageDirection = false;
        /// <summary>
        /// Multiplies the sub-page width when the whole page size is computed, and bounds the valid
        /// index range in GetSubPageLocation.
        /// </summary>
        private int _nSubPageCnt = 1;
        private PagesLayouts _pagesLayout = PagesLayouts.Horizontal;
        private MaterialTypes _mtType = MaterialTypes.Label;
        private PageSizeDatas _pageSize = new PageSizeDatas();
        /// <summary>
        /// When set, the page-size and sub-page-location maths count the margins only once and
        /// insert _fUnitedWidth between neighbouring sub-pages.
        /// </summary>
        private bool _bUniteSubPages = false;
        private float _fUnitedWidth = 2;
        /// <summary>
        /// When set, the length dimension of the page comes from _nMaxLength instead of
        /// PageSize.Length.
        /// </summary>
        private bool _bAutoLength = false;

        private PrintBlock _pbBlock1 = new PrintBlock();
        private PrintBlock _pbBlock2 = new PrintBlock();

        /// <summary>
        /// These seven values are filled by MATREG76402PageSetupInfo from the nibbles and bytes of
        /// the material record, and are otherwise only copied.
        /// </summary>
        private int _nComBoLabel = 0;
        private int _nOutlineFigure = 0;
        private int _nOutlineLine = 0;
        private int _nOutlineTail = 0;
        private int _nOutlineGap = 0;
        private int _nOutlineTop = 0;
        private int _nOutlineBom = 0;

        private PageUnitDatas _pudUnit = new PageUnitDatas();

        private string _strSpecification = "";
        /// <summary>
        /// Every write through MaxLength clamps this to at least 24, but GetPageSeizeInMM and Clone
        /// read the raw field.
        /// </summary>
        private float _nMaxLength = 24;

        private HoleStyles _holeStyle = HoleStyles.Single;
        private HoleLayouts _holeLayout = HoleLayouts.Left;
        private bool _isbuttonhole = false;
        private float buttondis = 1;
        private float _fHoleWidth = 6;

        /// <summary>
        /// Gives a usable single label of 24 by 50 with top and bottom margins of 3 and side
        /// margins of 2. Every other field keeps its initialiser.
        /// </summary>
        public PageSetupInfo()
        {
            _pageMargin.fBottom = 3;
            _pageMargin.fLeft = 2;
            _pageMargin.fRight = 2;
            _pageMargin.fTop = 3;

            _pageSize.Name = "24×50";
            _pageSize.Length = 50;
            _pageSize.Width = 24;
        }

        /// <summary>
        /// Only the size, margins, sub-page count and direction are taken from the arguments. Every
        /// other setting keeps its field initialiser.
        /// </summary>
        public PageSetupInfo(PageSizeDatas psd, PageMarginDatas pmd, int nSubPageCount, bool bDirection)
        {
            _pageMargin = pmd;
            _pageSize = psd;
            _nSubPageCnt = nSubPageCount;
            _bPageDirection = bDirection;
        }

        public int Type
        {
            get { return _nType; }
            set { _nType = value; }
        }

        public int LabelType
        {
            get { return _nLabelType; }
            set { _nLabelType = value; }
        }

        public Formats Format
        {
            get { return _ftFormat; }
            set { _ftFormat = value; }
        }

        /// <summary>
        /// 边距
        /// </summary>
        public PageMarginDatas PageMargin
        {
            get { return _pageMargin; }
            set { _pageMargin = value; }
        }

        public bool PageDirection
        {
            get { return _bPageDirection; }
            set
            {
                // Returning early on an equal value means assigning the same direction has no
                // effect at all.
                if (_bPageDirection == value)
                { return; }

                _bPageDirection = value;
            }
        }

        public int SubPageCount
        {
            get { return _nSubPageCnt; }
            set { _nSubPageCnt = value; }
        }

        public PagesLayouts PagesLayout
        {
            get { return _pagesLayout; }
            set { _pagesLayout = value; }
        }

        public MaterialTypes MaterialType
        {
            get { return _mtType; }
            set { _mtType = value; }
        }

        /// <summary>
        /// 页面规格
        /// </summary>
        public PageSizeDatas PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        /// <summary>
        /// 子页统一(骑缝线)
        /// </summary>
        public bool UniteSubPages
        {
            get { return _bUniteSubPages; }
            set { _bUniteSubPages = value; }
        }

        /// <summary>
        /// 子页间隔宽度(骑缝线隔开宽)
        /// </summary>
        public float UnitedWidth
        {
            get { return _fUnitedWidth; }
            set { _fUnitedWidth = value; }
        }

        /// <summary>
        /// 自动长度
        /// </summary>
        public bool AutoLength
        {
            get { return _bAutoLength; }
            set { _bAutoLength = value; }
        }

        /// <summary>
        /// 打印块1
        /// </summary>
        public PrintBlock Block1
        {
            get { return _pbBlock1; }
            set { _pbBlock1 = value; }
        }

        /// <summary>
        /// 打印块2
        /// </summary>
        public PrintBlock Block2
        {
            get { return _pbBlock2; }
            set { _pbBlock2 = value; }
        }

        public int ComBoLabel
        {
            get { return _nComBoLabel; }
            set { _nComBoLabel = value; }
        }

        public int OutlineFigure
        {
            get { return _nOutlineFigure; }
            set { _nOutlineFigure = value; }
        }

        /// <summary>
        /// 出线方式(3个骑缝一条线 or 3个骑缝3条线 or 隔离7位)
        /// </summary>
        public int OutlineLine
        {
            get { return _nOutlineLine; }
            set { _nOutlineLine = value; }
        }

        /// <summary>
        /// 出尾方式(出尾 or 隔离6位)
        /// </summary>
        public int OutlineTail
        {
            get { return _nOutlineTail; }
            set { _nOutlineTail = value; }
        }

        /// <summary>
        /// 间隔
        /// </summary>
        public int OutlineGap
        {
            get { return _nOutlineGap; }
            set { _nOutlineGap = value; }
        }

        public int OutlineTop
        {
            get { return _nOutlineTop; }
            set { _nOutlineTop = value; }
        }

        public int OutlineBom
        {
            get { return _nOutlineBom; }
            set { _nOutlineBom = value; }
        }

        public PageUnitDatas Unit
        {
            get { return _pudUnit; }
            set { _pudUnit = value; }
        }

        public string Specification
        {
            get { return _strSpecification; }
            set { _strSpecification = value; }
        }

        /// <summary>
        /// Both the getter and the setter clamp to a floor of 24. For example, setting 10 stores
        /// 24, and setting 30 stores 30.
        /// </summary>
        public float MaxLength
        {
            get
            {
                return Math.Max(24, _nMaxLength);
            }
            set
            {
                _nMaxLength = Math.Max(24, value);
            }
        }

        public HoleStyles HoleStyle
        {
            get { return _holeStyle; }
            set
            {
                _holeStyle = value;
            }
        }

        public HoleLayouts HoleLayout
        {
            get
            {
                return _holeLayout;
            }
            set
            {
                _holeLayout = value;
            }
        }

        public bool IsButtonHole
        {
            get { return this._isbuttonhole; }
            set { _isbuttonhole = value; }
        }

        /// <summary>
        /// Read-only from outside. The value changes only when Clone copies it from another
        /// instance.
        /// </summary>
        public float ButtonDis
        {
            get { return this.buttondis; }
        }

        /// <summary>
        /// The getter reports at least 6 but the setter stores the raw value. For example, after
        /// setting 4 the getter returns 6 while the field, and therefore any clone, still holds 4.
        /// </summary>
        public float HoleWidth
        {
            get { return _fHoleWidth < 6 ? 6 : _fHoleWidth; }
            set { _fHoleWidth = value; }
        }

        #region 方法 Function
        /// <summary>
        /// Starts from a default-constructed instance and overwrites each field, so anything not
        /// listed here keeps the defaults set by the parameterless constructor.
        /// </summary>
        public PageSetupInfo Clone()
        {
            PageSetupInfo psiNew = new PageSetupInfo();
            psiNew._nType = _nType;
            psiNew._nLabelType = _nLabelType;
            psiNew._ftFormat = _ftFormat;
            psiNew._mtType = _mtType;
            // The size, unit and both print blocks are duplicated through their own Clone or Copy
            // methods, so that edits to the copy do not reach these nested objects.
            psiNew.PageSize = _pageSize.Clone();
            // A null unit turns into a fresh PageUnitDatas in the copy, so clones always have a
            // non-null Unit.
            psiNew._pudUnit = (_pudUnit == null ? new PageUnitDatas() : _pudUnit.Copy());
            psiNew.SubPageCount = SubPageCount;
            // The margins are copied field by field into a new object, including fOffset, which
            // the size helpers here do not read.
            psiNew.PageMargin = new PageMarginDatas();
            psiNew.PageMargin.fTop = PageMargin.fTop;
            psiNew.PageMargin.fBottom = PageMargin.fBottom;
            psiNew.PageMargin.fLeft = PageMargin.fLeft;
            psiNew.PageMargin.fRight = PageMargin.fRight;
            psiNew.PageMargin.fOffset = PageMargin.fOffset;
            psiNew.PageDirection = PageDirection;
            psiNew.SubPageCount = SubPageCount;
            psiNew.PagesLayout = PagesLayout;
            psiNew.UniteSubPages = UniteSubPages;
            psiNew.UnitedWidth = UnitedWidth;
            psiNew.AutoLength = AutoLength;
            psiNew._pbBlock1 = _pbBlock1.Copy();
            psiNew._pbBlock2 = _pbBlock2.Copy();
            psiNew._nComBoLabel = _nComBoLabel;
            psiNew._nOutlineFigure = _nOutlineFigure;
            psiNew._nOutlineLine = _nOutlineLine;
            psiNew._nOutlineTail = _nOutlineTail;
            psiNew._nOutlineGap = _nOutlineGap;
            psiNew._nOutlineTop = _nOutlineTop;
            psiNew._nOutlineBom = _nOutlineBom;
            // The raw backing fields are copied instead of the clamping getters, so the stored
            // values survive unchanged.
            psiNew._nMaxLength = _nMaxLength;
            psiNew._strSpecification = _strSpecification;
            psiNew._holeStyle = _holeStyle;
            psiNew._holeLayout = _holeLayout;
            psiNew._fHoleWidth = _fHoleWidth;
            psiNew._isbuttonhole = _isbuttonhole;
            psiNew.buttondis = buttondis;
            return psiNew;
        }

        /// <summary>
        /// Builds a setup from a material register record. It returns null when L_Seq_Sn is 0, so
        /// callers must check the result. The direction is always forced to true.
        /// </summary>
        public static PageSetupInfo MATREG76402PageSetupInfo(MAT_REG_7640 mat)
        {
            if (mat.L_Seq_Sn == 0)
            {
                return null;
            }

            PageSetupInfo psi = new PageSetupInfo();
            psi.LabelType = mat.P_Type;
            psi._bPageDirection = true;
            psi._pageSize.Name = "";
            // The record's lengths are divided by 10. For example, an L_Length of 500 becomes a
            // page length of 50.
            psi._pageSize.Length = mat.L_Length / 10f;
            psi._pageSize.Width = mat.L_Width / 10f;

            // The width has a floor of 6, but a length under 6 is replaced with 10, not 6. For
            // example, an L_Length of 45 gives 4.5, which becomes 10.
            if (psi._pageSize.Width < 6)
            {
                psi._pageSize.Width = 6;
            }

            if (psi._pageSize.Length < 6)
            {
                psi._pageSize.Length = 10;
            }

            // Only the low four bits of SuitRib choose the outline type. For example, 0x23 gives
            // type value 3.
            psi._pageSize.OutlineType = (OutlineTypes)(mat.SuitRib & 0x0f);

            if (psi._pageSize.OutlineType == OutlineTypes.ContinuumLabel)
            {
                psi.MaterialType = MaterialTypes.Label;

                // Remaps only widths 9 and 12, and only when L_Top is 0 and the device type is one
                // of the two listed codes. Every other width passes through as read.
                if (mat.L_Top == 0)
                {
                    if (mat.DevType == 8241 || mat.DevType == 8289)
                    {
                        psi.MaterialType = MaterialTypes.Label;

                        if (psi._pageSize.Width == 9)
                        {
                            psi._pageSize.Width = 32;
                        }
                        else if (psi._pageSize.Width == 12)
                        {
                            psi._pageSize.Width = 40;
                        }
                    }
                }
            }
            else if (psi._pageSize.OutlineType == OutlineTypes.Twining)
            {
                psi.MaterialType = MaterialTypes.Label;

                // For twining labels, two widths get a fixed length and tail length. Every other
                // width keeps the length read from the record.
                if (psi._pageSize.Width == 38)
                {
                    psi._pageSize.Length = 100;
                    psi.PageSize.TailLength = 750;
                }
                else if (psi._pageSize.Width == 50)
                {
                    psi._pageSize.Length = 152;
                    psi.PageSize.TailLength = 1140;
                }
            }
            else if (psi._pageSize.OutlineType == OutlineTypes.FlagLabel)
            {
                psi.MaterialType = MaterialTypes.Label;

                // Flag labels start with a tail of 400 by 70, and then widths 32, 30 and 25
                // override the tail length.
                psi._pageSize.TailLength = 400;
                psi._pageSize.TailWidth = 70;

                if (psi._pageSize.Width == 32)
                {
                    psi._pageSize.TailLength = 350;
                }
                else if (psi._pageSize.Width == 30)
                {
                    psi._pageSize.TailLength = 500;
                }
                else if (psi._pageSize.Width == 25)
                {
                    psi._pageSize.TailLength = 400;
                }
            }
            else if (psi._pageSize.OutlineType == OutlineTypes.Others)
            {
                psi.MaterialType = MaterialTypes.Label;
                // The Others outline type is stored as DieCutLabel, so GetMaterialTypeName on the
                // result never reports the Others text.
                psi._pageSize.OutlineType = OutlineTypes.DieCutLabel;
            }
            else
            {
                psi.MaterialType = MaterialTypes.Label;
            }

            // L_Fig and L_CrPos each pack two values into their high and low nibbles. For example,
            // an L_Fig of 0x23 gives ComBoLabel 2 and OutlineFigure 3.
            psi._nComBoLabel = mat.L_Fig >> 4;
            psi._nOutlineFigure = mat.L_Fig & 0x0f;
            psi._nOutlineLine = mat.L_CrPos >> 4;
            psi._nOutlineTail = mat.L_CrPos & 0x0f;
            psi._nOutlineGap = mat.L_Gap;
            psi._nOutlineTop = mat.L_Top;
            psi._nOutlineBom = mat.L_Bom;
            // For each block, bit 15 of the Bom word is the valid flag and its low 15 bits are X.
            // In the Ahead word, the shift by 15 gives Shape, bit 14 gives PrintManner and the low
            // 14 bits give Y. For example, an Ahead of 0xC00A gives Shape 1, PrintManner 1 and Y
            // 10.
            psi._pbBlock1.IsValid = ((mat.B1_Bom & 0x8000) == 0x8000);
            psi._pbBlock1.Shape = mat.B1_Ahead >> 15;
            psi._pbBlock1.PrintManner = (mat.B1_Ahead & 0x4000) >> 14;
            psi._pbBlock1.X = mat.B1_Bom & 0x7fff;
            psi._pbBlock1.Y = (mat.B1_Ahead & 0x3fff);
            psi._pbBlock1.Width = mat.B1_Width;
            psi._pbBlock1.Length = mat.B1_Length;
            psi._pbBlock2.IsValid = ((mat.Blk2_Bom & 0x8000) == 0x8000);
            psi._pbBlock2.Shape = (mat.Blk2_Ahead >> 15);
            psi._pbBlock2.PrintManner = (mat.Blk2_Ahead & 0x4000) >> 14;
            psi._pbBlock2.X = (mat.Blk2_Bom & 0x7fff);
            psi._pbBlock2.Y = (mat.Blk2_Ahead & 0x3fff);
            psi._pbBlock2.Width = mat.Blk2_width;
            psi._pbBlock2.Length = mat.Blk2_length;

            return psi;
        }

        /// <summary>
        /// Returns the whole page, including margins, in millimetres. The sub-pages lie along the
        /// width axis, which is X when the direction is false and Y when it is true.
        /// </summary>
        public SizeF GetPageSeizeInMM()
        {
            SizeF psSuf = SizeF.Empty;
            if (!_bUniteSubPages)
            {
                if (!PageDirection)
                {
                    // For example, a width of 24, a length of 50 and 3 sub-pages give 72 by 50, or
                    // 50 by 72 in the other direction.
                    psSuf = new SizeF(PageSize.Width * _nSubPageCnt, PageSize.Length);
                    if (AutoLength)
                        psSuf.Height = _nMaxLength;
                }
                else
                {
                    psSuf = new SizeF(PageSize.Length, PageSize.Width * _nSubPageCnt);
                    if (AutoLength)
                        psSuf.Width = _nMaxLength;
                }
            }
            else
            {
                if (!PageDirection)
                {
                    psSuf = new SizeF(PageSize.Width * _nSubPageCnt, PageSize.Length);
                    if (AutoLength) psSuf.Height = _nMaxLength;
                    // United sub-pages drop the inner margin pairs and add one joining strip per
                    // gap. With 3 sub-pages of width 24, side margins of 2 and a UnitedWidth of 2,
                    // the result is 72 − 4×2 − 2×2 = 60.
                    psSuf.Width -= (_pageMargin.fLeft + _pageMargin.fRight) * (_nSubPageCnt - 1);
                    psSuf.Width -= (_fUnitedWidth * (_nSubPageCnt - 1));
                }
                else
                {
                    psSuf = new SizeF(PageSize.Length, PageSize.Width * _nSubPageCnt);
                    if (AutoLength) psSuf.Width = _nMaxLength;
                    psSuf.Height -= (_pageMargin.fTop + _pageMargin.fBottom) * (_nSubPageCnt - 1);
                    psSuf.Height -= (_fUnitedWidth * (_nSubPageCnt - 1));
                }
            }

            return psSuf;
        }

        /// <summary>
        /// Converts the full page size by multiplying both sides by 4, the same factor every
        /// "Point" method here uses.
        /// </summary>
        public SizeF GetPageSeizeInPoint()
        {
            SizeF psSuf = GetPageSeizeInMM();
            return new SizeF(psSuf.Width * 4, psSuf.Height * 4);
        }

        /// <summary>
        /// Subtracts the margins once from the whole page. The default 24 by 50 single page gives
        /// 20 by 44.
        /// </summary>
        public SizeF GetRealPageSeizeInMM()
        {
            SizeF sizeTemp = GetPageSeizeInMM();

            float width = sizeTemp.Width - PageMargin.fLeft - PageMargin.fRight;
            float height = sizeTemp.Height - PageMargin.fTop - PageMargin.fBottom;

            return new SizeF(width, height);
        }

        /// <summary>
        /// Scales the printable size by 4 and truncates toward zero. For example, 20.3 by 44 mm
        /// becomes 81.2 by 176, which truncates to 81 by 176.
        /// </summary>
        public Size GetRealPageSeizeInPoint()
        {
            SizeF sizeTemp = GetRealPageSeizeInMM();
            sizeTemp.Width *= 4;
            sizeTemp.Height *= 4;
            return Size.Truncate(sizeTemp);
        }

        /// <summary>
        /// Any outline type outside the five listed cases returns an empty string, not a label.
        /// </summary>
        public string GetMaterialTypeName(OutlineTypes mt)
        {
            switch (mt)
            {
                case OutlineTypes.ContinuumLabel: return LibCore.MultiLanguage.GetContorlText("连续贴纸");
                case OutlineTypes.FlagLabel: return LibCore.MultiLanguage.GetContorlText("旗形模切标签");
                case OutlineTypes.Twining_TransparentCover: return LibCore.MultiLanguage.GetContorlText("缠绕覆膜标签");
                case OutlineTypes.Twining: return LibCore.MultiLanguage.GetContorlText("缠绕模切标签");
                case OutlineTypes.Others: return LibCore.MultiLanguage.GetContorlText("其它模切标签");
            }
            return string.Empty;
        }
        public string GetMaterialTypeName()
        {
            return this.GetMaterialTypeName(_pageSize.OutlineType);
        }

        /// <summary>
        /// The offset is just the left and top margins. fOffset is not added.
        /// </summary>
        public PointF GetOffsetInMM()
        {
            float fLeftTemp = PageMargin.fLeft;
            float fTopTemp = PageMargin.fTop;
            return new PointF(fLeftTemp, fTopTemp);
        }

        public PointF GetOffsetInPoint()
        {
            float fLeftTemp = PageMargin.fLeft;
            float fTopTemp = PageMargin.fTop;
            return new PointF(fLeftTemp * 4, fTopTemp * 4);
        }

        /// <summary>
        /// Each of these four margin getters returns one margin times 4, with no dependence on
        /// direction.
        /// </summary>
        public float GetRealTopMarginInPoint()
        {
            float fTopTemp = PageMargin.fTop;

            return fTopTemp * 4;
        }

        public float GetRealBottomMarginInPoint()
        {
            float fTopTemp = PageMargin.fBottom;

            return fTopTemp * 4;
        }

        public float GetRealLeftMarginInPoint()
        {
            float fLeftTemp = PageMargin.fLeft;

            return fLeftTemp * 4;
        }

        public float GetRealRightMarginInPoint()
        {
            float fLeftTemp = PageMargin.fRight;

            return fLeftTemp * 4;
        }

        /// <summary>
        /// 不同类型的标签 指子模的偏移位置
        /// </summary>
        public PointF GetSubPageLocation(int nIndex)
        {
            // Index 0, a negative index, an index at or past SubPageCount, or a single sub-page
            // all give the plain margin offset.
            PointF pfOffset = GetOffsetInPoint();

            if (SubPageCount == 1 || nIndex <= 0 || nIndex >= SubPageCount)
            {
                return pfOffset;
            }

            // The step between sub-pages is one sub-page size in points. When AutoLength is on,
            // this comes from the whole page size.
            SizeF sizeSubPage = GetSubPageSizeInPoint();

            if (!PageDirection)
            {
                if (_bUniteSubPages)
                {//有骑缝
                    // The inner margin pair and the joining strip are subtracted from each step,
                    // rounded to a whole number. With margins of 2 and 2, a UnitedWidth of 2 and a
                    // width of 24, the step is 96 − 24 = 72, so index 1 lies at X 8 + 72 = 80.
                    sizeSubPage.Width -= (int)((_pageMargin.fLeft + _pageMargin.fRight + _fUnitedWidth) * 4 + 0.5f);
                }
                // Without uniting, index 1 of 24 mm sub-pages with a left margin of 2 lies at X 8
                // + 96 = 104.
                return new PointF(pfOffset.X + sizeSubPage.Width * nIndex, pfOffset.Y);
            }
            else
            {
                if (_bUniteSubPages)
                {
                    sizeSubPage.Height -= (int)((_pageMargin.fTop + _pageMargin.fBottom + _fUnitedWidth) * 4 + 0.5f);
                }
                return new PointF(pfOffset.X, pfOffset.Y + sizeSubPage.Height * nIndex);
            }
        }

        /// <summary>
        /// Returns one sub-page with axes oriented by PageDirection. Unlike the Point variant, it
        /// ignores AutoLength and the sub-page count.
        /// </summary>
        public SizeF GetSubPageSizeInMM()
        {
            SizeF psfReturn = new SizeF();
            if (!PageDirection)
            {
                psfReturn = new SizeF(PageSize.Width, PageSize.Length);
            }
            else
            {
                psfReturn = new SizeF(PageSize.Length, PageSize.Width);
            }

            return psfReturn;
        }

        /// <summary>
        /// The printable area of one sub-page in millimetres. The default 24 by 50 gives 20 by 44.
        /// </summary>
        public SizeF GetSubPageValidSizeInMM()
        {
            SizeF psfSub = GetSubPageSizeInMM();

            return new SizeF(psfSub.Width - _pageMargin.fLeft - _pageMargin.fRight, psfSub.Height - _pageMargin.fTop - _pageMargin.fBottom);
        }

        /// <summary>
        /// Normally this is one sub-page times 4. When AutoLength is on, it becomes the whole page
        /// from GetPageSeizeInMM, so the sub-page count and uniting then affect the result.
        /// </summary>
        public SizeF GetSubPageSizeInPoint()
        {
            SizeF psfReturn = new SizeF();
            if (!PageDirection)
            {
                psfReturn = new SizeF(PageSize.Width * 4, PageSize.Length * 4);
            }
            else
            {
                psfReturn = new SizeF(PageSize.Length * 4, PageSize.Width * 4);
            }


            if (AutoLength)
            {
                SizeF sftTmp = GetPageSeizeInMM();
                psfReturn = new SizeF(sftTmp.Width * 4, sftTmp.Height * 4);
            }

            return psfReturn;
        }

        /// <summary>
        /// Takes the point-sized sub-page and subtracts all four margins converted to points, so it
        /// follows the AutoLength switch in GetSubPageSizeInPoint.
        /// </summary>
        public SizeF GetSubPageValidSize()
        {
            SizeF psfSub = GetSubPageSizeInPoint();

            return new SizeF(psfSub.Width - GetRealLeftMarginInPoint() - GetRealRightMarginInPoint(), psfSub.Height - GetRealTopMarginInPoint() - GetRealBottomMarginInPoint());
        }

        /// <summary>
        /// Returns the printable rectangle, in points, of module index for the current outline
        /// type. Outline types without a case here return RectangleF.Empty.
        /// </summary>
        public RectangleF GetModulesValidRect(int index)
        {
            // Continuous and covered twining labels have a single module covering the whole valid
            // area, so index is ignored.
            if (_pageSize.OutlineType == OutlineTypes.ContinuumLabel)
            {
                return new RectangleF(GetSubPageLocation(0), GetSubPageValidSize());
            }
            else if (_pageSize.OutlineType == OutlineTypes.Twining_TransparentCover)
            {
                return new RectangleF(GetSubPageLocation(0), GetSubPageValidSize());
            }
            else if (_pageSize.OutlineType == OutlineTypes.FasciaLabel || _pageSize.OutlineType == OutlineTypes.PortLabel)
            {
                // A too-large index is clamped to the last cell, but a negative index is not
                // clamped.
                index = Math.Min(_pudUnit.CellCount - 1, index);

                SizeF sf = new SizeF();
                PointF pfLocation = new PointF();
                pfLocation.X = _pageMargin.fLeft * 4;
                pfLocation.Y = _pageMargin.fTop * 4;

                if (_bPageDirection)
                {
                    // The usable length is split into CellCount equal cells, and each module spans
                    // Modulus[index] cells placed after the cells of every earlier module. For
                    // example, a length of 50, side margins of 2 and 4 cells give cells of 11.5
                    // mm. With Modulus {1,2,1}, module 1 starts at 8 + 46 = 54 and is 92 wide.
                    float nValue = (_pageSize.Length - _pageMargin.fLeft - _pageMargin.fRight) / _pudUnit.CellCount;

                    sf.Width = nValue * 4 * _pudUnit.Modulus[index];
                    sf.Height = (_pageSize.Width - _pageMargin.fTop - _pageMargin.fBottom) * 4;

                    float fModul = 0;
                    for (int i = 0; i < index; i++)
                    {
                        fModul += _pudUnit.Modulus[i];
                    }

                    return new RectangleF(pfLocation.X + nValue * 4 * fModul, pfLocation.Y, sf.Width, sf.Height);
                }
                else
                {
                    // When the direction is false, the same cell split runs along Y using the top
                    // and bottom margins.
                    float nValue = (_pageSize.Length - _pageMargin.fTop - _pageMargin.fBottom) / _pudUnit.CellCount;
                    sf.Height = nValue * 4 * _pudUnit.Modulus[index];
                    sf.Width = (_pageSize.Width - _pageMargin.fLeft - _pageMargin.fRight) * 4;

                    float fModul = 0;
                    for (int i = 0; i < index; i++)
                    {
                        fModul += _pudUnit.Modulus[i];
                    }

                    return new RectangleF(pfLocation.X, pfLocation.Y + nValue * 4 * fModul, sf.Width, sf.Height);
                }
            }
            else if (_pageSize.OutlineType == OutlineTypes.FoldedLabel)
            {
                SizeF sf = new SizeF();
                PointF pfLocation = new PointF();
                pfLocation.X = _pageMargin.fLeft * 4;
                pfLocation.Y = _pageMargin.fTop * 4;

                // Folded labels have two halves separated by a fold strip of _pudUnit.Value. Index
                // 0 is the first half, and every other index is the second half, aligned to the
                // far margin.
                if (index == 0)
                {
                    if (_bPageDirection)
                    {
                        // With a length of 50, margins of 2 and 2 and a fold of 6, each half is
                        // (46 − 6)/2 = 20 mm, which is 80 points. The multiplier index is 0 in
                        // this branch, so the half starts right at the margin.
                        sf.Width = (_pageSize.Length - _pageMargin.fLeft - _pageMargin.fRight - _pudUnit.Value) / 2 * 4;
                        sf.Height = (_pageSize.Width - _pageMargin.fTop - _pageMargin.fBottom) * 4;

                        return new RectangleF(pfLocation.X + sf.Width * index, pfLocation.Y, sf.Width, sf.Height);
                    }
                    else
                    {
                        sf.Height = (_pageSize.Length - _pageMargin.fTop - _pageMargin.fBottom - _pudUnit.Value) / 2 * 4;
                        sf.Width = (_pageSize.Width - _pageMargin.fLeft - _pageMargin.fRight) * 4;

                        return new RectangleF(pfLocation.X, pfLocation.Y + sf.Height * index, sf.Width, sf.Height);
                    }
                }
                else
                {
                    if (_bPageDirection)
                    {
                        sf.Width = (_pageSize.Length - _pageMargin.fLeft - _pageMargin.fRight - _pudUnit.Value) / 2 * 4;
                        sf.Height = (_pageSize.Width - _pageMargin.fTop - _pageMargin.fBottom) * 4;

                        // The second half ends at the far margin: (50 − 2)×4 − 80 = 112. This
                        // leaves 24 points, the 6 mm fold, after the first half, which ends at 88.
                        return new RectangleF((_pageSize.Length - _pageMargin.fRight) * 4 - sf.Width, pfLocation.Y, sf.Width, sf.Height);
                    }
                    else
                    {
                        sf.Height = (_pageSize.Length - _pageMargin.fTop - _pageMargin.fBottom - _pudUnit.Value) / 2 * 4;
                        sf.Width = (_pageSize.Width - _pageMargin.fLeft - _pageMargin.fRight) * 4;

                        return new RectangleF(pfLocation.X, (_pageSize.Length - _pageMargin.fBottom) * 4 - sf.Height, sf.Width, sf.Height);
                    }
                }
            }

            return RectangleF.Empty;
        }

        /// <summary>
        /// Draws gray divider lines onto graphics for module-based outline types. The _pfPageMargin
        /// argument shifts every line by an extra offset on top of the sub-page location.
        /// </summary>
        public static void DrawGridLine(PageSetupInfo pgSetup, Graphics graphics, PointF _pfPageMargin)
        {
            // One pen is reused for every line, and each SplitLine case sets its own dash style
            // before drawing.
            Pen pen = new Pen(Brushes.Gray, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            if (pgSetup.PageSize.OutlineType == OutlineTypes.FasciaLabel || pgSetup.PageSize.OutlineType == OutlineTypes.PortLabel)
            {
                // A single cell has no inner boundaries, so nothing is drawn.
                if (pgSetup.Unit.CellCount > 1)
                {
                    PointF pfStart = pgSetup.GetSubPageLocation(0);
                    pfStart.X += _pfPageMargin.X;
                    pfStart.Y += _pfPageMargin.Y;
                    SizeF sfModule = pgSetup.GetSubPageValidSize();

                    if (pgSetup.PageDirection)
                    {
                        float nValue = (pgSetup.PageSize.Length - pgSetup.PageMargin.fLeft - pgSetup.PageMargin.fRight) / pgSetup.Unit.CellCount;

                        // There are CellCount − 1 boundaries. Each iteration first moves past
                        // module t, which spans Modulus[t] cells, and then draws at that edge,
                        // matching the positions computed by GetModulesValidRect.
                        for (int t = 0; t < pgSetup.Unit.CellCount - 1; t++)
                        {
                            float fSubWidth = nValue * pgSetup.Unit.Modulus[t] * 4;
                            pfStart.X += fSubWidth;
                            // SplitLine 0 skips drawing but the position has already advanced. 1
                            // draws dotted, 2 draws a custom 8-on, 5-off dash, and 3 draws solid.
                            // Any other value draws nothing.
                            switch (pgSetup.Unit.SplitLine)
                            {
                                case 0:
                                    continue;
                                case 1:
                                    pen.DashStyle = DashStyle.Dot;
                                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X, pfStart.Y + sfModule.Height);
                                    break;
                                case 2:
                                    float[] f2ValuedashArray = { 8, 5, 8, 5 };
                                    pen.DashPattern = f2ValuedashArray;
                                    pen.DashStyle = DashStyle.Custom;
                                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X, pfStart.Y + sfModule.Height);
                                    break;
                                case 3:
                                    pen.DashStyle = DashStyle.Solid;
                                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X, pfStart.Y + sfModule.Height);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // When the direction is false, the boundaries run along Y and each line
                        // spans the valid width.
                        float nValue = (pgSetup.PageSize.Length - pgSetup.PageMargin.fTop - pgSetup.PageMargin.fBottom) / pgSetup.Unit.CellCount;

                        for (int t = 0; t < pgSetup.Unit.CellCount - 1; t++)
                        {
                            float fSubWidth = nValue * pgSetup.Unit.Modulus[t] * 4;
                            pfStart.Y += fSubWidth;
                            switch (pgSetup.Unit.SplitLine)
                            {
                                case 0:
                                    continue;
                                case 1:
                                    pen.DashStyle = DashStyle.Dot;
                                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X + sfModule.Width, pfStart.Y);
                                    break;
                                case 2:
                                    float[] f2ValuedashArray = { 8, 5, 8, 5 };
                                    pen.DashPattern = f2ValuedashArray;
                                    pen.DashStyle = DashStyle.Custom;
                                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X + sfModule.Width, pfStart.Y);
                                    break;
                                case 3:
                                    pen.DashStyle = DashStyle.Solid;
                                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X + sfModule.Width, pfStart.Y);
                                    break;
                            }
                        }
                    }
                }
            }
            else if (pgSetup.PageSize.OutlineType == OutlineTypes.FoldedLabel)
            {
                // A folded label gets one dotted line at the middle of the valid area. That point
                // is also the middle of the fold strip, because the valid length is two equal
                // halves plus the strip.
                PointF pfStart = pgSetup.GetSubPageLocation(0);
                pfStart.X += _pfPageMargin.X;
                pfStart.Y += _pfPageMargin.Y;
                SizeF sfModule = pgSetup.GetSubPageValidSize();

                if (pgSetup.PageDirection)
                {
                    pfStart.X += sfModule.Width / 2;
                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X, pfStart.Y + sfModule.Height);
                }
                else
                {
                    pfStart.Y += sfModule.Height / 2;
                    graphics.DrawLine(pen, pfStart.X, pfStart.Y, pfStart.X + sfModule.Width, pfStart.Y);
                }
            }
        }
        #endregion
    }
}
