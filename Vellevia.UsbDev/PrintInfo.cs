/*
 * Converts a page setup and job settings into the dot geometry and buffer counts used to send a
 * page. PageInfo is a plain result record that PrintInfo fills in its constructor in three steps.
 * First come sizes, margins and bytes per column from the page setup, then page total, columns per
 * buffer and buffers needed from the job settings, then the margin. The second step reads
 * PointPerLine and ColumnCount written by the first, so the three calls must keep this order.
 */
using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
namespace Vellevia.UsbDev
{
    /// <summary>
    /// Result record shared by PrintInfo and PrintInfoLcp; their CalculatePageInfo methods write
    /// its public fields in place.
    /// </summary>
    public class PageInfo
    {
        public Size PageSize = Size.Empty;
        public int Adjust = 0;
        public int PointPerLine = 0;
        public int BufferSize = 0;
        public int ColumnCount = 0;
        public float Residue = 0.0f;
        public Point Offset = Point.Empty;
        public int PointCount = 0;
        public int MatType = 1;
        public int MarginTop = 0;
        public int MarginBottom = 0;
        public int MarginLeft = 0;
    };

    public class PrintInfo
    {
        public const int FRAME_SIZE = 512;
        public const int COLUMN_SIZE = 84;
        public const int FRAME_DATA_SIZE = FRAME_SIZE - 4;
        /// <summary>
        /// Set only by CalculatePrintInfo, and stays 0 when PointPerLine is 0.
        /// </summary>
        public int MAX_COLUMN_PER_BUF = 0;

        private PageInfo _pgInfo = new PageInfo();
        private int _nFrameCnt = 0;
        private ArrayList _aPageIndexs = new ArrayList();
        private int _nPagesCount = 0;
        private int _nBufNeeded = 0;
        private ushort _nMargin = 0;
        private ushort _nSpace = 0;
        public short _nPtAdjust = 0;
        private float _fDipValue = 11.8f;
        private float _fMaxDotValue = 672;

        public PageInfo PageInfo
        {
            get { return _pgInfo; }
        }
        public int FrameCount
        {
            get { return _nFrameCnt; }
            set { _nFrameCnt = value; }
        }
        public ArrayList PageIndexs
        {
            get { return _aPageIndexs; }
        }
        public int PagesCount
        {
            get { return _nPagesCount; }
        }
        public int BufNeeded
        {
            get { return _nBufNeeded; }
            set { _nBufNeeded = value; }
        }
        public ushort Margin
        {
            get { return _nMargin; }
        }
        public ushort Space
        {
            get { return _nSpace; }
        }
        public short PtAdjust
        {
            get { return _nPtAdjust; }
        }
        
        public float DipValue
        {
            get { return _fDipValue; }
            set { _fDipValue = value; }
        }
        public float MaxDotValue
        {
            get { return _fMaxDotValue; }
            set { _fMaxDotValue = value; }
        }
        public float DPIDefault{ get; set;}
        /// <summary>
        /// The scaling values are stored before the calculations run, because CalculatePageInfo
        /// reads _fDipValue, DPIDefault and _fMaxDotValue.
        /// </summary>
        public PrintInfo(PageSetupInfo pgSetup, PTDatas ptSetup, short nPtAdjust, float fDipValue, float fMaxDotValue,float dpiDefault=11.8f)
        {
            _nPtAdjust = nPtAdjust;
            _fDipValue = fDipValue;
            DPIDefault = dpiDefault;
            _fMaxDotValue = fMaxDotValue;
            CalculatePageInfo(pgSetup);
            CalculatePrintInfo(ptSetup, pgSetup);
            CalculateMarginSpace(pgSetup);
        }

        /// <summary>
        /// Only the margin is set here, so Space keeps its value of 0.
        /// </summary>
        private void CalculateMarginSpace(PageSetupInfo pgSetup)
        {
            _nMargin = 12;
        }


        private void CalculatePageInfo(PageSetupInfo pgSetup)
        {
            SizeF sz = pgSetup.GetSubPageValidSizeInMM();
            _pgInfo.PageSize.Width = (int)(sz.Width * _fDipValue + 0.5f);
            // The side chosen by PageDirection (width when false, height when true) uses
            // DPIDefault and is clamped to _fMaxDotValue; the other side keeps _fDipValue.
            if (pgSetup.PageDirection == false)
            {
                _pgInfo.PageSize.Width = (int)(sz.Width * DPIDefault + 0.5f);
            }

            if (_pgInfo.PageSize.Width > _fMaxDotValue && pgSetup.PageDirection == false)
            {
                _pgInfo.PageSize.Width =(int)_fMaxDotValue;
            }

            _pgInfo.PageSize.Height = (int)(sz.Height * _fDipValue + 0.5f);
            if(pgSetup.PageDirection == true)
            {
                _pgInfo.PageSize.Height = (int)(sz.Height * DPIDefault + 0.5f);
            }

            if(_pgInfo.PageSize.Height > _fMaxDotValue && pgSetup.PageDirection == true)
            {
                _pgInfo.PageSize.Height = (int)_fMaxDotValue;
            }

            // PointPerLine first holds bytes per column, rounded up: a 590-dot side gives (590 +
            // 7) / 8 = 74 bytes. With a 30 mm other side at 11.8 dots, ColumnCount is 354 and
            // BufferSize is 354 × 74 = 26196. The multiply after the branch then turns
            // PointPerLine into 592 dots.
            if (pgSetup.PageDirection)
            {
                _pgInfo.PointPerLine = (_pgInfo.PageSize.Height + 7) / 8;
                _pgInfo.ColumnCount = (int)(sz.Width * _fDipValue + 0.5f);
                // In this direction the margins are rotated: the left margin becomes the top, the
                // right becomes the bottom, and the bottom becomes the left.
                _pgInfo.MarginTop = (int)(pgSetup.PageMargin.fLeft * _fDipValue + 0.5f);
                _pgInfo.MarginBottom = (int)(pgSetup.PageMargin.fRight * _fDipValue + 0.5f);
                _pgInfo.MarginLeft = (int)(pgSetup.PageMargin.fBottom * _fDipValue) / 8;
                _pgInfo.MarginLeft = Math.Min(_pgInfo.MarginLeft, (672 - _pgInfo.PageSize.Height) / 8 / 2);
            }
            else
            {
                _pgInfo.PointPerLine = (_pgInfo.PageSize.Width + 7) / 8;
                _pgInfo.ColumnCount = (int)(sz.Height * _fDipValue + 0.5f);
                _pgInfo.MarginTop = (int)(pgSetup.PageMargin.fTop * _fDipValue + 0.5f);
                _pgInfo.MarginBottom = (int)(pgSetup.PageMargin.fBottom * _fDipValue + 0.5f);
                _pgInfo.MarginLeft = (int)(pgSetup.PageMargin.fLeft * _fDipValue) / 8;
                // MarginLeft is in bytes and is capped at half of the bytes left over in a 672-dot
                // line, for example (672 − 590) / 8 / 2 = 5.
                _pgInfo.MarginLeft = Math.Min(_pgInfo.MarginLeft, (672 - _pgInfo.PageSize.Width) / 8 / 2);
        
            }

            _pgInfo.BufferSize = _pgInfo.ColumnCount * _pgInfo.PointPerLine;
            _pgInfo.PointPerLine *= 8;

            // Offset uses a fixed factor of 4.0 per millimetre, whatever _fDipValue is.
            _pgInfo.Offset = new Point((int)(pgSetup.PageMargin.fLeft * 4.0f + 0.5f), (int)(pgSetup.PageMargin.fTop * 4.0f + 0.5f));

            _pgInfo.PointCount = _pgInfo.PageSize.Width * _pgInfo.PageSize.Height;
        }

        private void CalculatePrintInfo(PTDatas ptSetup, PageSetupInfo pgSetup)
        {
            if(pgSetup.PageDirection)
            {
            }
            _aPageIndexs = ptSetup.PageIndexs;
            if (!ptSetup.HasSN)
            {
                _nPagesCount = _aPageIndexs.Count * ptSetup.Copy * pgSetup.SubPageCount;
            }
            else
            {
                _nPagesCount = _aPageIndexs.Count * ptSetup.Copy * pgSetup.SubPageCount * ptSetup.Count;
            }
            if(_pgInfo.PointPerLine >0)
            {
                // Columns that fit in one buffer are 15986 divided by bytes per column: 15986 / 74
                // = 216, so 354 columns need (354 + 215) / 216 = 2 buffers. With a PointPerLine of
                // 0 the divisor stays 0, and the buffer-count division throws
                // DivideByZeroException.
                MAX_COLUMN_PER_BUF = 15986 / (_pgInfo.PointPerLine/8);
            }
            _nBufNeeded = (_pgInfo.ColumnCount + MAX_COLUMN_PER_BUF - 1) / (MAX_COLUMN_PER_BUF);
            // FrameCount here is one frame per column and is not derived from FRAME_DATA_SIZE.
            _nFrameCnt = _pgInfo.ColumnCount;
        }

        
    }
}
