/*
 * Holds the print-job options as a serializable set of fields with defaults, which PrintInfo and
 * PrintInfoLcp read when they size a job. PageIndexs, Copy, HasSN and Count together fix the
 * number of pages printed. The remaining fields carry cutting, output and coordinate-scaling
 * choices. Clone builds a second settings object but copies only part of the state.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
     /// <summary>
     /// Every field is serialized at runtime, so objects placed in PageIndexs must be serializable
     /// too for the whole object to serialize.
     /// </summary>
     [Serializable]
   

    public class PTDatas
    {
        /// <summary>
        /// List of page indexes to print; the sizing classes read only its Count. Clone shares this
        /// same list instance rather than copying it.
        /// </summary>
        private ArrayList _aPageIndexs = new ArrayList();
        private bool _bPrintAll = true;
        /// <summary>
        /// Copy is a multiplier of the page total, so a value of 0 makes the total 0.
        /// </summary>
        private int _nCopy = 1;
        private bool _bOneByOne = true;
        /// <summary>
        /// Deepness defaults to 3 and HalfCutDeepness to 0; the setters store any value without a
        /// range check.
        /// </summary>
        private int _nDeepness = 3;
        private PrintTurns _pTurn = PrintTurns.None;
        /// <summary>
        /// When HasSN is true, Count becomes an extra multiplier of the page total: 2 indexes × 1
        /// copy × 1 sub-page × 5 = 10 pages. When HasSN is false, Count is ignored there.
        /// </summary>
        private bool _bHasSN = false;
        private int _nCount = 1;
        private int _fcOption = 1;
        private float _nDpi = 1.0f;
        private int _nPageOffset = 1;
        /// <summary>
        /// Method starts as PrintOnly and Turn as None for a new object.
        /// </summary>
        private OutputtingMethod _omgMethod = OutputtingMethod.PrintOnly;
        private bool _bCutPrintableArea = true;
        private bool _bChromaticPrinting = false;
        private int _nHalfCutDeepness = 0;
        private bool _bAntiColor = false;
        private float _fCutterOffset = 0.55f;
        private bool _bCutPerPage = false;
        /// <summary>
        /// Edit-side and print-side precision and scale pairs. Clone does not copy these eight
        /// values, so a clone keeps 8.0 and 2.0 whatever the source holds.
        /// </summary>
        private float _fDPI_CX = 8.0f;
        private float _fDPI_CY = 8.0f;
        private float _fDPI_PX = 8.0f;
        private float _fDPI_PY = 8.0f;
        private float _fPageScale_CX = 2.0f;
        private float _fPageScale_CY = 2.0f;
        private float _fPageScale_PX = 2.0f;
        private float _fPageScale_PY = 2.0f;
        

        public PTDatas() 
        {
        }

        public ArrayList PageIndexs
        {
            get { return _aPageIndexs; }
            set { _aPageIndexs = value; }
        }
         public bool PrintAll
        {
            get { return _bPrintAll; }
            set { _bPrintAll = value; }
        }
          public int Copy
        {
            get { return _nCopy; }
            set { _nCopy = value; }
        }
           public bool OneByOne
        {
            get { return _bOneByOne; }
            set { _bOneByOne = value; }
        }
            public int Deepness
        {
            get { return _nDeepness; }
            set { _nDeepness = value; }
        }
           public PrintTurns Turn
        {
            get { return _pTurn; }
            set { _pTurn = value; }
        }
           public bool HasSN
           {
               get { return _bHasSN; }
               set { _bHasSN = value; }
           }
           public int Count
           {
               get { return _nCount; }
               set { _nCount = value; }
           }
        public int FullCutOption
        {
            get { return _fcOption; }
            set { _fcOption = value; }
        }
            public float DPI
            {
                get { return _nDpi; }
                set { _nDpi = value; }
            }
                public int  PageOffset
             {
                 get { return _nPageOffset; }
                 set { _nPageOffset = value; }
            }
            /// <summary>
            /// 出纸方式
            /// </summary>
                public OutputtingMethod Method
            {
                get { return _omgMethod; }
                set { _omgMethod = value; }
           }
        /// <summary>
        /// 是否剪裁打印区域以外
        /// </summary>
                public bool CutPrintableArea
                {
                    get { return _bCutPrintableArea; }
                    set { _bCutPrintableArea = value; }
                }

        public bool ChromaticPrinting
        {
            get { return _bChromaticPrinting; }
            set { _bChromaticPrinting = value; }
        }
        public int HalfCutDeepness
        {
            get { return _nHalfCutDeepness; }
            set { _nHalfCutDeepness = value; }
        }

        public bool AntiColor
        {
            get { return _bAntiColor; }
            set { _bAntiColor = value; }
        }
        /// <summary>
        /// 剪切偏移量
        /// </summary>
        public float CutterOffset
        {
            get { return _fCutterOffset; }
            set { _fCutterOffset = value; }
        }
        /// <summary>
        /// 一页打印一次剪切，即每次打印前剪切
        /// </summary>
        public bool CutPerPage
        {
            get { return _bCutPerPage; }
            set { _bCutPerPage = value; }
        }
        /// <summary>
        /// 编辑界面横坐标的精度
        /// </summary>
        public float DPI_CX
        {
            get { return _fDPI_CX; }
            set { _fDPI_CX = value; }
        }
        /// <summary>
        /// 编辑界面纵坐标的精度
        /// </summary>
        public float DPI_CY
        {
            get { return _fDPI_CY; }
            set { _fDPI_CY = value; }
        }
        /// <summary>
        /// 打印界面横坐标的精度
        /// </summary>
        public float DPI_PX
        {
            get { return _fDPI_PX; }
            set { _fDPI_PX = value; }
        }
        /// <summary>
        /// 打印界面纵坐标的精度
        /// </summary>
        public float DPI_PY
        {
            get { return _fDPI_PY; }
            set { _fDPI_PY = value; }
        }
        /// <summary>
        /// 编辑界面横坐标的缩放比例
        /// </summary>
        public float Page_Scale_CX
        {
            get { return _fPageScale_CX; }
            set { _fPageScale_CX = value; }
        }
        /// <summary>
        /// 编辑界面纵坐标的缩放比例
        /// </summary>
        public float Page_Scale_CY
        {
            get { return _fPageScale_CY; }
            set { _fPageScale_CY = value; }
        }
        /// <summary>
        /// 打印界面横坐标的缩放比例
        /// </summary>
        public float Page_Scale_PX
        {
            get { return _fPageScale_PX; }
            set { _fPageScale_PX = value; }
        }
        /// <summary>
        /// 打印界面纵坐标的缩放比例
        /// </summary>
        public float Page_Scale_PY
        {
            get { return _fPageScale_PY; }
            set { _fPageScale_PY = value; }
        }
            /// <summary>
            /// A1 to A3 are fixed instance values and A4 is static, so A4 is read through the type
            /// name. None of them has a backing field or a setter.
            /// </summary>
            public  float A1
        {
            get { return 42.12f; }
        }
            public  float A2
        {
            get { return 135.0f; }
        }

             public float A3
        {
            get { return 33.0f; }
        }
              public  static float A4
        {
                  get { return 80.2f; }
        }

                /// <summary>
                /// Clone also leaves CurrentPrint and AutoFullCut at their defaults, 0 and false.
                /// </summary>
                private int _CurrentPrint = 0;
                public int CurrentPrint
                {
                    get { return _CurrentPrint; }
                    set { _CurrentPrint = value; }
                }
                private bool _bAutoFullCut = false;
                public bool AutoFullCut
                {
                    get { return _bAutoFullCut; }
                    set { _bAutoFullCut = value; }
                }
                /// <summary>
                /// Creates a new object and copies fields one by one, so value-type fields become
                /// independent. PageIndexs still points at the same ArrayList, so adding or
                /// removing indexes through either object changes both.
                /// </summary>
                public PTDatas Clone()
                {
                    PTDatas pt = new PTDatas();
                    pt.PageIndexs = this._aPageIndexs;
                    pt.PrintAll = this._bPrintAll;

                    pt.Copy = this._nCopy;
                    pt.OneByOne = this._bOneByOne;
                    pt.Deepness = this._nDeepness;
                    pt.Turn = this._pTurn;
                      pt.HasSN = this._bHasSN;
                    pt.Count = this._nCount;
                     // From here the private fields are assigned directly, which has the same
                     // effect because the matching setters only store the value.
                     pt._nDpi = this._nDpi;
                    pt._nPageOffset = this._nPageOffset;
                    pt._omgMethod = this._omgMethod;
                    pt._bCutPrintableArea = this._bCutPrintableArea;
                    pt._bChromaticPrinting = this._bChromaticPrinting;
                    pt._fCutterOffset = this._fCutterOffset;
                    pt._nHalfCutDeepness = this._nHalfCutDeepness;
                    pt._bAntiColor = this._bAntiColor;
                    pt._bCutPerPage = this._bCutPerPage;
                    pt._fcOption = this._fcOption;
                    return pt;
                }
    }
}
