/*
 * Serializable data holders for a label page. They cover named paper sizes in millimetres with an
 * outline type and a tail in pixels, margins in millimetres, pixel-positioned print blocks, and
 * per-unit cell settings. Each class copies itself through Clone or Copy. PageUnitDatas keeps its
 * per-cell Modulus list the same length as CellCount whenever CellCount is assigned, and gives
 * each copy its own list.
 */
using System;
using System.Collections.Generic;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 纸张尺寸项
    /// </summary>
    [Serializable]
    public class PageSizeDatas
    {
        private string _strName = string.Empty;
        /// <summary>
        /// 纸张名称
        /// </summary>
        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        private float _fLength = 0;
        /// <summary>
        /// 长度（单位毫米）
        /// </summary>
        public float Length
        {
            get { return _fLength; }
            set { _fLength = value; }
        }
        private float _fWidth = 0;
        /// <summary>
        /// 宽度（单位毫米）
        /// </summary>
        public float Width
        {
            get { return _fWidth; }
            set { _fWidth = value; }
        }
        private OutlineTypes _olType = OutlineTypes.ContinuumLabel;
        /// <summary>
        /// 纸张类型0--卷纸，1--页纸
        /// </summary>
        public OutlineTypes OutlineType
        {
            get
            {
                return _olType;
            }
            set
            {
                // An equal value returns early; assigning it again would have the same effect.
                if (_olType == value) return;
                _olType = value;
            }
        }
        /// <summary>
        /// Tail size is in pixels while Length and Width are in millimetres. The defaults are 300
        /// by 60.
        /// </summary>
        private int _nTailLength = 300;
        /// <summary>
        /// 尾巴长度，单位像素
        /// </summary>
        public int TailLength
        {
            get { return _nTailLength; }
            set { _nTailLength = value; }
        }
        private int _nTailWidth = 60;
        /// <summary>
        /// 尾巴宽度，单位像素
        /// </summary>
        public int TailWidth
        {
            get { return _nTailWidth; }
            set { _nTailWidth = value; }
        }

        /// <summary>
        /// 构造函数，非页签
        /// </summary>
        public PageSizeDatas()
        {
        }
        /// <summary>
        /// 构造函数，页签
        /// </summary>
        public PageSizeDatas(string name, float fLength, float fWidth)
        {
            // Outline type and tail size keep their field defaults: ContinuumLabel, 300 and 60.
            _strName = name;
            _fLength = fLength;
            _fWidth = fWidth;
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public PageSizeDatas Clone()
        {
            // Every field is a value type or a string, so the clone shares nothing that can change
            // with the source.
            PageSizeDatas pdNew = new PageSizeDatas();
            pdNew._strName = this._strName;
            pdNew._fLength = this._fLength;
            pdNew._fWidth = this._fWidth;
            pdNew._olType = this._olType;
            pdNew._nTailLength = this._nTailLength;
            pdNew._nTailWidth = this._nTailWidth;
            return pdNew;
        }
        /// <summary>
        /// 获取名称
        /// </summary>
        /// <returns></returns>
        public string GetFullName()
        {
            // Name "A" with 210 and 297 gives "A(210mm × 297mm)". float.ToString uses the current
            // culture, so 62.5 may show as "62,5".
            return this.Name + "(" + this._fLength.ToString() + "mm × " + this._fWidth.ToString() + "mm)";
        }

    }
    /// <summary>
    /// 页边距，单位:mm
    /// </summary>
    [Serializable]
    public class PageMarginDatas
    {
        public float fTop;
        public float fLeft;
        public float fBottom;
        public float fRight;
        /// <summary>
        /// 空走纸距离，单位:mm
        /// </summary>
        public float fOffset;
        public PageMarginDatas()
        {
            // The parameterless form gives a 2 mm margin on every side and no feed offset.
            fLeft = (float)2.0;
            fTop = (float)2.0;
            fRight = (float)2.0;
            fBottom = (float)2.0;
            fOffset = (float)0.0;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fleft">left</param>
        /// <param name="fright">right</param>
        /// <param name="ftop">top</param>
        /// <param name="fbottom">bottom</param>
        public PageMarginDatas(float fleft, float fright, float ftop, float fbottom)
        {
            // The parameters come in the order left, right, top, bottom, which differs from the
            // field order. fOffset is always reset to 0.
            fLeft = fleft;
            fTop = ftop;
            fRight = fright;
            fBottom = fbottom;
            fOffset = 0;
        }
    }
    /// <summary>
    /// 标签纸 Block 数据
    /// </summary>
    [Serializable]
    public class PrintBlock
    {
        private bool _bIsValid = false;
        /// <summary>
        /// 区分条码是否使能
        /// </summary>
        public bool IsValid
        {
            get { return _bIsValid; }
            set { _bIsValid = value; }
        }
        private int _nX = 0;
        /// <summary>
        /// 左上角 X 坐标位置，像素
        /// </summary>
        public int X
        {
            get { return _nX; }
            set { _nX = value; }
        }

        private int _nShape = 0;
        /// <summary>
        /// 形状索引 1: 长方形，2: 圆 30
        /// </summary>
        public int Shape
        {
            get { return _nShape; }
            set { _nShape = value; }
        }

        private int _nPrintManner = 0;
        /// <summary>
        /// 打印方式，阵列（0）、边界（1）、波浪线(QRCode)（2）
        /// </summary>
        public int PrintManner
        {
            get { return _nPrintManner; }
            set { _nPrintManner = value; }
        }
        private int _nY = 0;
        /// <summary>
        /// 左上角 Y 坐标位置，像素
        /// </summary>
        public int Y
        {
            get { return _nY; }
            set { _nY = value; }
        }
        private int _nWidth = 0;
        /// <summary>
        /// 宽度，像素
        /// </summary>
        public int Width
        {
            get { return _nWidth; }
            set { _nWidth = value; }
        }
        private int _nLength = 0;
        /// <summary>
        /// 长度，像素
        /// </summary>
        public int Length
        {
            get { return _nLength; }
            set { _nLength = value; }
        }

        /// <summary>构造函数</summary>
        public PrintBlock()
        {
        }
        /// <summary>复制参数</summary>
        public PrintBlock Copy()
        {
            // Copies all seven backing fields directly, producing an independent block.
            PrintBlock d = new PrintBlock();

            d._bIsValid = this._bIsValid;
            d._nShape = this._nShape;
            d._nPrintManner = this._nPrintManner;
            d._nX = this._nX;
            d._nY = this._nY;
            d._nWidth = this._nWidth;
            d._nLength = this._nLength;
            return d;
        }
    }


    /// <summary>
    /// 标签纸页签的绘制数据结构
    /// </summary>
    [Serializable]
    public class PageUnitDatas
    {
        private int _nUnit = 0;
        /// <summary>
        /// 单项项目类型: 0空, 1文字, 2条码, 3二维码, 4图片, 5电池, 6LOGO，7中英文, 8通用文本, 9时间, 10软件印花，11银行代码
        /// </summary>
        public int Unit
        {
            get { return _nUnit; }
            set { _nUnit = value; }
        }
        private int _nValue = 0;
        /// <summary>
        ///单元数据值
        /// </summary>
        public int Value
        {
            get { return _nValue; }
            set { _nValue = value; }
        }
        private int _nCellLength = 0;
        /// <summary>
        ///单元长度值 
        /// </summary>
        public int CellLength
        {
            get { return _nCellLength; }
            set { _nCellLength = value; }
        }
        /// <summary>
        /// Starts at 1, and the constructor seeds Modulus with one 1.0 to match.
        /// </summary>
        private int _nCellCount = 1;
        /// <summary>
        ///单元数量值 
        /// </summary>
        public int CellCount
        {
            get { return _nCellCount; }
            set
            {
                // Values below 1 are clamped, so 0 or -5 become 1. Modulus is then padded with 1.0
                // or trimmed from the end to match the count. For example, [1.0] with count 3
                // becomes [1.0, 1.0, 1.0], and setting count 2 afterwards drops only the last
                // entry.
                _nCellCount = Math.Max(1, value);
                // 当倍变项数量不一致
                if (_lsModulus.Count < _nCellCount)
                {
                    // nCount captures the starting length because Add grows _lsModulus.Count. With
                    // the live count, the bound would shrink on each pass and too few entries
                    // would be added.
                    for (int nCount = _lsModulus.Count, nIndex = 0; nIndex < (_nCellCount - nCount); nIndex++)
                    {
                        _lsModulus.Add((float)1.0);
                    }
                }
                else
                {
                    // When the list length already equals the count, RemoveRange removes zero
                    // items and nothing changes.
                    _lsModulus.RemoveRange(_nCellCount, _lsModulus.Count - _nCellCount);
                }
            }
        }
        private List<float> _lsModulus = new List<float>();
        /// <summary>
        /// 倍变量值
        /// </summary>
        public List<float> Modulus
        {
            get { return _lsModulus; }
            set
            {
                // The list is stored as given and is not resized. Its length matches CellCount
                // again only after the next CellCount assignment.
                _lsModulus = value;
            }
        }
        private bool _bRepeatText = true;
        /// <summary>
        /// 重复相同文本
        /// </summary>
        public bool RepeatTexxt
        {
            get { return _bRepeatText; }
            set { _bRepeatText = value; }
        }
        private int _nTextDirection = 0;
        /// <summary>
        /// 文字拼接分割方向 0-横向、1-竖向
        /// </summary>
        public int TextDirection
        {
            get { return _nTextDirection; }
            set { _nTextDirection = value; }
        }
        private int _nSplitLine = 0;
        /// <summary>
        /// 文字拼接分割线0-无、1-直线、2-虚线
        /// </summary>
        public int SplitLine
        {
            get { return _nSplitLine; }
            set { _nSplitLine = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public PageUnitDatas()
        {
            // 当倍变项数量不一致
            if (_lsModulus.Count < _nCellCount)
            {
                // The bound re-reads Count on each pass. From an empty list with a count of 1, it
                // adds exactly one 1.0 and stops because 1 - 1 = 0.
                for (int nIndex = 0; nIndex < (_nCellCount - _lsModulus.Count); nIndex++)
                {
                    _lsModulus.Add((float)1.0);
                }
            }
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public PageUnitDatas Copy()
        {
            // The new instance already holds one 1.0 from its constructor, hence the Clear. Fields
            // are set directly, bypassing the CellCount setter, so the source list is copied as-is
            // into a separate list that later edits cannot share.
            PageUnitDatas pdNew = new PageUnitDatas();
            pdNew._nUnit = this._nUnit;
            pdNew._nValue = this._nValue;
            pdNew._nCellLength = this._nCellLength;
            pdNew._nCellCount = this._nCellCount;
            pdNew._lsModulus.Clear();
            pdNew._lsModulus.AddRange(this._lsModulus);
            pdNew._bRepeatText = this._bRepeatText;
            pdNew._nTextDirection = this._nTextDirection;
            pdNew._nSplitLine = this._nSplitLine;

            return pdNew;
        }
    }
}
