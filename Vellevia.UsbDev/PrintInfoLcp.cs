/*
 * Sizes a page at a fixed 8 dots per millimetre, where each column is 298 bytes (2384 dots). It
 * splits the resulting byte buffer into 512-byte frames that carry 508 data bytes each, with 32
 * frames to a 16 KB buffer. The constructor keeps a clone of the page setup for PageSetup. It
 * fills PageInfo before counting pages, frames and buffers, because those counts depend on
 * BufferSize.
 */
using System.Collections;
using System.Drawing;
namespace Vellevia.UsbDev
{
    public class PrintInfoLcp
    {
        public const int IntBuf16K = 16384;
        /// <summary>
        /// Evaluates to 16384 / 512 = 32 frames per buffer.
        /// </summary>
        public const int MAX_FRAME_CNT = (IntBuf16K / (FRAME_DATA_SIZE + 4));
        public const int NK_COUNT = 1;
        public const int FRAME_SIZE = 512;
        public const int COLUMN_SIZE = 298;
        /// <summary>
        /// 16384 / 298 truncates to 54.
        /// </summary>
        public const int COLUMN_COUNT_PER_BUF = IntBuf16K / COLUMN_SIZE;
        public const int FRAME_DATA_SIZE = FRAME_SIZE - 4;


        private PageInfo _pgInfo = new PageInfo();
        private int _nFrameCnt = 0;
        private ArrayList _aPageIndexs = new ArrayList();
        private int _nPagesCount = 0;
        private int _nBufNeeded = 0;
        private ushort _nMargin = 0;
        private ushort _nSpace = 0;
        private float _fStandarDPI = 8.0f;
        private PageSetupInfo _pgTmp = null;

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
            set { _nPagesCount = value; }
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

        public PageSetupInfo PageSetup
        {
            get { return _pgTmp; }
        }

        public PrintInfoLcp(PageSetupInfo pgSetup, PTDatas ptSetup)
        {
            // PageSetup returns the result of pgSetup.Clone(), while the calculations below read
            // the caller's pgSetup.
            _pgTmp = pgSetup.Clone();
            CalculatePageInfo(pgSetup, ptSetup);
            CalculatePrintInfo(ptSetup, pgSetup);
            CalculateMarginSpace(pgSetup);
        }

        /// <summary>
        /// Both values are fixed, unlike PrintInfo, which leaves Space at 0.
        /// </summary>
        private void CalculateMarginSpace(PageSetupInfo pgSetup)
        {
            _nMargin = 12;
            _nSpace = 24;

        }


        private void CalculatePageInfo(PageSetupInfo pgSetup, PTDatas _ptsetup)
        {
            SizeF sz = pgSetup.GetSubPageValidSizeInMM();
            _pgInfo.PageSize.Width = (int)(sz.Width * _fStandarDPI + 0.5f);
             _pgInfo.PageSize.Height = (int)(sz.Height * _fStandarDPI + 0.5f);
          
          // Both branches compute the same values. ColumnCount comes from PageSize.Length: 50 mm ×
          // 8 + 0.5 gives 400 columns and a BufferSize of 400 × 298 = 119200 bytes. Adjust is
          // (int)16.5 = 16 and becomes Offset.Y.
          if (pgSetup.PageDirection)
            {
                _pgInfo.ColumnCount = (int)(pgSetup.PageSize.Length * _fStandarDPI + 0.5f);
                _pgInfo.BufferSize = _pgInfo.ColumnCount * COLUMN_SIZE;
                _pgInfo.Adjust = (int)(2.0f * _fStandarDPI + 0.5f);
            }
            else
            {
                _pgInfo.ColumnCount = (int)(pgSetup.PageSize.Length * _fStandarDPI + 0.5f);
                _pgInfo.BufferSize = _pgInfo.ColumnCount * COLUMN_SIZE;
                _pgInfo.Adjust = (int)(2.0f * _fStandarDPI + 0.5f);
            }
                
            // 2384 dots is exactly COLUMN_SIZE × 8.
            _pgInfo.PointPerLine = 2384;
            _pgInfo.Offset = new Point(0, _pgInfo.Adjust);
            // Offset.X is a byte offset, margin dots times 298 bytes per column, so a 5 mm margin
            // gives 40 × 298 = 11920.
            if(pgSetup.PageDirection)
            {
                _pgInfo.Offset.X = (int)(pgSetup.PageMargin.fLeft * _fStandarDPI);
                _pgInfo.Offset.X *= COLUMN_SIZE;
            }
            else
            {
                _pgInfo.Offset.X = (int)(pgSetup.PageMargin.fTop * _fStandarDPI);
                _pgInfo.Offset.X *= COLUMN_SIZE;
            }

              _pgInfo.PointCount = _pgInfo.PageSize.Width * _pgInfo.PageSize.Height;
        }



        private void CalculatePrintInfo(PTDatas ptSetup, PageSetupInfo pgSetup)
        {
            _aPageIndexs = ptSetup.PageIndexs;
            if (!ptSetup.HasSN)
            {
                _nPagesCount = _aPageIndexs.Count * ptSetup.Copy * pgSetup.SubPageCount;
            }
            else
            {
                _nPagesCount = _aPageIndexs.Count * ptSetup.Copy * pgSetup.SubPageCount * ptSetup.Count;
            }
            // Frames round up: 119200 / 508 is 234 with remainder 328, giving 235 frames, and (235
            // + 31) / 32 = 8 buffers.
            _nFrameCnt = _pgInfo.BufferSize / FRAME_DATA_SIZE;
            if (_pgInfo.BufferSize % FRAME_DATA_SIZE != 0)
            {
                _nFrameCnt++;
            }
            _nBufNeeded = (_nFrameCnt + MAX_FRAME_CNT - 1) / MAX_FRAME_CNT;
        }


}
}
