/*
 * Holds the settings for one LCP job as plain get/set properties over private fields, and each
 * field starts at the default in its initializer, so a new instance is usable without setup. No
 * property checks or converts its value: whatever is assigned is stored and returned as is. Clone
 * builds a new instance and copies every field across. Apart from Method, all fields are bool, int
 * or float, so changing the copy leaves the original alone.
 */
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// LCP处理选项
    /// </summary>
    public class LCPOption
    {
        /// <summary>
        /// 内容打印输出方式
        /// </summary>
        public OutputtingMethod Method
        {
            // Defaults to OutputtingMethod.PrintAndCut from the field initializer.
            get { return _omgMethod; }
            set { _omgMethod = value; }
        }
        /// <summary>
        /// 是否切可打印区域
        /// </summary>
        public bool CutPrintableArea
        {
            // False by default.
            get { return _bCutPrintableArea; }
            set { _bCutPrintableArea = value; }
        }
        /// <summary>
        /// 切刀偏移值  mm
        /// </summary>
        public float CutterOffset
        {
            // Defaults to 0.55 mm; any float is accepted, including negative values.
            get { return _fCutterOffset; }
            set { _fCutterOffset = value; }
        }
        /// <summary>
        /// 是否彩打
        /// </summary>
        public bool ChromaticPrinting
        {
            get { return _bChromaticPrinting; }
            set { _bChromaticPrinting = value; }
        }
        /// <summary>
        /// A flag with no doc comment, false by default, which is stored and carried over by Clone.
        /// </summary>
        public bool DevRibFirst
        {
            get { return _bDevRibFirst; }
            set { _bDevRibFirst = value; }
        }
        /// <summary>
        /// 半切刀指定深度
        /// </summary>
        public int HalfCutDeepness
        {
            // Defaults to 0; no range is enforced here, so negative values are stored as given.
            get { return _nHalfCutDeepness; }
            set { _nHalfCutDeepness = value; }
        }
        /// <summary>
        /// 每页切
        /// </summary>
        public bool CutPerPage
        {
            get { return _bCutPerPage; }
            set { _bCutPerPage = value; }
        }
        /// <summary>
        /// 长度误差值
        /// </summary>
        public float PageLengthOffset
        {
            // Float-valued, defaulting to 0.
            get { return _nPageLengthOffset; }
            set { _nPageLengthOffset = value; }
        }
        /// <summary>
        /// 打印重复次数
        /// </summary>
        public int PrintRepeat
        {
            // Defaults to 1; zero or negative values are stored without checking.
            get { return _nPrintRepeat; }
            set { _nPrintRepeat = value; }
        }
        /// <summary>
        /// 打印时X坐标修正值
        /// </summary>
        public float PrintOffsetX
        {
            get { return _nPrintOffsetX; }
            set { _nPrintOffsetX = value; }
        }
        /// <summary>
        /// 打印时Y坐标修正值
        /// </summary>
        public float PrintOffsetY
        {
            get { return _nPrintOffsetY; }
            set { _nPrintOffsetY = value; }
        }
        /// <summary>
        /// 半切X方向的修正比例
        /// </summary>
        public float HalfCutScaleX
        {
            // X starts at 1.008 and Y at 1, so by default only the X ratio differs from one.
            get { return _halfCutScaleX; }
            set { _halfCutScaleX = value; }
        }
        /// <summary>
        /// 半切Y方向的修正比例
        /// </summary>
        public float HalfCutScaleY
        {
            get { return _halfCutScaleY; }
            set { _halfCutScaleY = value; }
        }
        /// <summary>
        /// 半切X方向的偏移
        /// </summary>
        public float HalfCutOffsetX
        {
            // Defaults are -180 for X and 252 for Y; no unit is stated in this class.
            get { return _halfCutOffsetX; }
            set { _halfCutOffsetX = value; }
        }
        /// <summary>
        /// 半切Y方向的偏移
        /// </summary>
        public float HalfCutOffsetY
        {
            get { return _halfCutOffsetY; }
            set { _halfCutOffsetY = value; }
        }
        /// <summary>
        /// 是否高速打印
        /// </summary>
        public bool HighSpeed
        {
            // False by default.
            get { return _bHighSpeed; }
            set { _bHighSpeed = value; }
        }
        /// <summary>
        /// 是否自动全切
        /// </summary>
        public bool AutoFullCut
        {
            // The only bool setting that starts true.
            get { return _bAutoFullCut; }
            set { _bAutoFullCut = value; }
        }
        /// <summary>
        /// DPI_CX, DPI_CY, DPI_PX and DPI_PY all start at 11.847 and are set independently of each
        /// other.
        /// </summary>
        public float DPI_CX
        {
            get { return _fDPI_CX; }
            set { _fDPI_CX = value; }
        }
        public float DPI_CY
        {
            get { return _fDPI_CY; }
            set { _fDPI_CY = value; }
        }
        public float DPI_PX
        {
            get { return _fDPI_PX; }
            set { _fDPI_PX = value; }
        }
        public float DPI_PY
        {
            get { return _fDPI_PY; }
            set { _fDPI_PY = value; }
        }
        /// <summary>
        /// A1 defaults to 42.12 and A2 to 135; both are only stored and cloned here.
        /// </summary>
        public float A1
        {
            get { return _A1; }
            set { _A1 = value; }
        }
        public float A2
        {
            get { return _A2; }
            set { _A2 = value; }
        }
        /// <summary>
        /// Copies field by field. Any new field must also get a line here, or the copy keeps that
        /// field's initializer default instead of the source value.
        /// </summary>
        public LCPOption Clone()
        {
            LCPOption copy = new LCPOption();
            copy._bAutoFullCut = _bAutoFullCut;
            copy._omgMethod = _omgMethod;
            copy._bCutPrintableArea = _bCutPrintableArea;
            copy._fCutterOffset = _fCutterOffset;
            copy._bChromaticPrinting = _bChromaticPrinting;
            copy._bDevRibFirst = _bDevRibFirst;
            copy._nHalfCutDeepness = _nHalfCutDeepness;
            // The DPI values go through the properties rather than the fields, which gives the
            // same result because those setters only assign.
            copy.DPI_CX = _fDPI_CX;
            copy.DPI_CY = _fDPI_CY;
            copy.DPI_PX = _fDPI_PX;
            copy.DPI_PY = _fDPI_PY;
            copy._bCutPerPage = _bCutPerPage;
            copy._halfCutOffsetX = _halfCutOffsetX;
            copy._halfCutOffsetY = _halfCutOffsetY;
            copy._halfCutScaleX = _halfCutScaleX;
            copy._halfCutScaleY = _halfCutScaleY;
            copy._nPageLengthOffset = _nPageLengthOffset;
            copy._nPrintRepeat = _nPrintRepeat;
            copy._nPrintOffsetX = _nPrintOffsetX;
            copy._nPrintOffsetY = _nPrintOffsetY;
            copy._bHighSpeed = _bHighSpeed;
            copy._A1 = _A1;
            copy._A2 = _A2;
            return copy;
        }
        /// <summary>
        /// These initializers also run for the fresh instance in Clone before its fields are
        /// overwritten.
        /// </summary>
        private float _halfCutScaleX = 1.008f;//半切刀X修正
        private float _halfCutScaleY = 1f; //半切刀Y修正
        private float _halfCutOffsetX = -180; //半切刀X偏移
        private float _halfCutOffsetY = 252; //半切刀Y偏移
        private bool _bAutoFullCut = true; //是否自动全切
        private float _fDPI_CX = 11.847f;
        private float _fDPI_CY = 11.847f;
        private float _fDPI_PX = 11.847f;
        private float _fDPI_PY = 11.847f;
        private float _A1 =42.12f;
        private float _A2 =135;
        private OutputtingMethod _omgMethod = OutputtingMethod.PrintAndCut;
        private bool _bCutPrintableArea = false;
        private float _fCutterOffset = 0.55f;
        private bool _bChromaticPrinting = false;
        private bool _bDevRibFirst = false;
        private int _nHalfCutDeepness = 0;
        private bool _bCutPerPage = false;
        private float _nPageLengthOffset = 0;
        private int _nPrintRepeat = 1;
        private float _nPrintOffsetX = 0;
        private float _nPrintOffsetY = 0;
        private bool _bHighSpeed = false;
    }
}
