/*
 * Turns a text value into a barcode image for a label element and paints it inside the element's
 * box. Each assignment to Content encodes a ZXing BitMatrix (_bmPatern) for the current
 * BarcodeFormat. InitBitmap then builds the cached BarCodeBitmap. When BarcodeFormat is 0,
 * BarcodeFormatEx selects a routine that calls ZintBarcodeGenerator, TLC39Util or ISBT128Util;
 * otherwise the matrix is painted here, or ZXing's BarcodeWriter draws the symbol. Draw compares
 * the bitmap size, colours, content and font size with the values captured at build time and
 * rebuilds when any differ; many generators and painters also resize _bounds to fit what they
 * produced. The binding methods fill Content from ShareMemery.PrintExcel rows, and BindSnData
 * steps a numeric or letter suffix for serial printing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using ZXing.Common;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;

using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Vellevia.Forms;
using ZXing;
using Vellevia.LibCore.CloudModels;
using static Vellevia.LibCore.Utils.GS1Util;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// Label element that turns Content into a barcode bitmap. Formats with BarcodeFormat == 0 (the
    /// zero value of the ZXing enum) are routed through BarcodeFormatEx to ZintBarcodeGenerator or
    /// helper utilities. All other formats are encoded with ZXing, and the bars and digits are
    /// painted here.
    /// </summary>
    public partial class DrawBarCode : DrawImage
    {
        #region 定义变量和属性
        #region Code11
        /// <summary>
        /// Lower limit, in pixels, for one module of a ZXing one-dimensional pattern. The Code 39,
        /// UPC and EAN bitmap painters compare the box width per module with it. When the box is
        /// too narrow they widen it to pattern width × MinModuleWidth, or make it taller at 90 and
        /// 270 degrees. With the default 1, a 67-module pattern needs a box at least 67 pixels
        /// along its length.
        /// </summary>
        public int MinModuleWidth { get; set; } = 1;
        #endregion
        #region 条码内容
        /// <summary>
        /// Every assignment re-encodes the pattern, so setting Content is not free. Code that must
        /// change the text without re-encoding writes _strContent directly, as SetExcelText and
        /// InitBarCode do.
        /// </summary>
        public string Content
        {
            // Reading only returns the backing field; nothing is encoded on read.
            get => _strContent;
            set
            {
                // The field is written before encoding because BuildBitMatrix reads the text back
                // through this getter.
                _strContent = value;
                // _bmPatern is built from BarcodeFormat and _bounds as they stand at this moment.
                // Change the format or size before assigning Content, or the pattern will be built
                // for the old values.
                _bmPatern = BuildBitMatrix();
            }
        }
        #endregion

        /// <summary>
        /// Code11变换字符串
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public string GetCode11WithCheckDigits(string input)
        {
            // 检查输入字符串是否只包含合法字符
            if (!Regex.IsMatch(input, @"^[0-9\-]+$"))
                throw new ArgumentException("输入内容只能包含数字0-9和“-”");

            // 计算 C 校验位
            string checkDigitC = CalculateCheckDigit(input, 10);
            // The C digit is always appended. Example: "123" gives C = "-" (worked in
            // CalculateCheckDigit), so the result so far is "123-". Empty input never gets this
            // far, because the pattern needs at least one character.
            string result = input + checkDigitC;

            // 如果长度大于等于 11，计算 K 校验位
            if (input.Length >= 11)
            {
                // The K digit is computed over the input plus the C digit just appended, with
                // weights that cycle 1..9 instead of 1..10.
                string checkDigitK = CalculateCheckDigit(result, 9);
                // Inputs of 11 or more characters end up two characters longer and shorter inputs
                // one character longer. This string, not Content, is what DrawCode11Bitmap hands
                // to the Zint generator.
                result += checkDigitK;
            }

            return result;
        }

        /// <summary>
        /// Weighted mod-11 sum read from the rightmost character, with the weight starting at 1 and
        /// wrapping back to 1 after maxWeight. Example for "123" with maxWeight 10: 3*1 + 2*2 + 1*3
        /// = 10, and 10 % 11 = 10, which maps to "-".
        /// </summary>
        private string CalculateCheckDigit(string content, int maxWeight)
        {
            int sum = 0;
            int weight = 1;

            // Walking from the last character gives the rightmost one weight 1. Example with
            // maxWeight 10 and a 12-character string: the weights run 1 to 10 over the last ten
            // characters, then 1 and 2 over the first two.
            for (int i = content.Length - 1; i >= 0; i--)
            {
                // CharToCode11Value throws for anything outside 0-9 and '-'. The K pass over input
                // plus C cannot hit that, because C is always a digit or '-'.
                int value = CharToCode11Value(content[i]);
                sum += value * weight;
                weight++;

                // The weight wraps after maxWeight: 10 for the C digit, 9 for the K digit.
                if (weight > maxWeight)
                    weight = 1;
            }

            // The remainder is always 0 to 10. Remainders 0 to 9 become a single digit and 10 is
            // handled on the next line.
            int remainder = sum % 11;
            // A remainder of 10 has no single-digit form, so it is written as the Code 11 '-'
            // symbol, whose value is 10.
            return remainder == 10 ? "-" : remainder.ToString();
        }

        /// <summary>
        /// Code11字符转换为数值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        private int CharToCode11Value(char c)
        {
            // In Code 11, digits take their own value and '-' counts as 10. Anything else throws,
            // which aborts the whole check-digit calculation.
            if (c >= '0' && c <= '9')
                return c - '0';
            if (c == '-')
                return 10;
            throw new ArgumentException($"不支持的字符: {c}");
        }

        /// <summary>
        /// GTIN 校验和计算规则
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public static char CalculateGTINCheckDigit(string input)
        {
            // char.IsDigit also accepts Unicode digits from other scripts, and input[i] - '0' is
            // only meaningful for ASCII 0-9.
            if (string.IsNullOrEmpty(input) || !input.All(char.IsDigit))
                throw new ArgumentException("输入必须是纯数字");

            int sum = 0;
            bool isWeight3 = true;
            // Reading right to left ties the 3,1 weight pattern to the last digit, whatever the
            // input length, so the same digits give the same result with or without leading zeros.
            for (int i = input.Length - 1; i >= 0; i--)
            {
                int digit = input[i] - '0';

                // 从右数第一位起，权重依次为3、1交替
                int weight = isWeight3 ? 3 : 1;

                sum += digit * weight;
                isWeight3 = !isWeight3;
            }

            // The outer % 10 turns a sum that is already a multiple of 10 into check digit 0
            // instead of 10.
            int checkDigit = (10 - (sum % 10)) % 10;
            // Example: "12345" gives 5×3 + 4 + 3×3 + 2 + 1×3 = 33, so (10 − 3) % 10 = 7 and the
            // method returns '7'. A sum of 40 gives (10 − 0) % 10 = 0 and returns '0'.
            return (char)(checkDigit + '0');
        }

        /// <summary>
        /// 条码宽度/对应的格式长度
        /// </summary>
        public int ModuleWidth
        {
            get
            {
                // With no encoded pattern (empty content, or an encode that failed), the stored
                // default or the last value written by the Zint generator is returned instead.
                if (_bmPatern == null)
                    return _moduleWidth;
                // The result is a whole pixel count. Example: a 200-pixel box over a 95-module
                // pattern gives 2, with the fraction dropped. A box narrower than the pattern
                // gives 0, and InitBitmap then sets DefaultFontSize to 0 when AutoFontSize is on.
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                    return (int)(this.Bounds.Width / _bmPatern.Width);
                // At 90 and 270 degrees the bars run along the unrotated height, so Height is
                // divided by the pattern width.
                return (int)(this.Bounds.Height / _bmPatern.Width);
            }      
        }
        #region Resource

        /// <summary>
        /// 纯条码打印
        /// </summary>
        public bool _IsKeep = false;
        /// <summary>
        /// 下划线
        /// </summary>
        public bool _Is690 = false;
        /// <summary>
        /// 条码生成器
        /// </summary>
        private BarcodeWriter _barcodeWriter;
        /// <summary>
        /// Location, Align and Excursion are passed straight to the Zint generator and to
        /// StringFormat. Align is cast to StringAlignment, so 0, 1 and 2 mean Near, Center and Far,
        /// and values above 2 select per-character layout in DrawCode39Bitmap.
        /// </summary>
        public int Location { get; set; } = 0;
        /// <summary>
        /// The default of 1 centres the readable text. DrawCode39Bitmap casts this value to
        /// StringAlignment, and most Zint routines pass it as their alignment argument. ITF-14,
        /// DataBar, HanXin, Aztec, MaxiCode and MicroPDF417 pass a fixed 1 instead.
        /// </summary>
        public int Align { get; set; } = 1;
        /// <summary>
        /// Multiplier on DefaultFontSize for the human-readable text.
        /// </summary>
        public float CharSize { get; set; } = 1;
        /// <summary>
        /// Extra vertical offset for the text line, in the same units as the font size. It is added
        /// to the bar shortening and to the text rectangles.
        /// </summary>
        public float Excursion { get; set; } = 0f;
        #region GS1
        /// <summary>
        /// gs1配置
        /// </summary>
        public List<GS1Config> GS1Configs { get; set; }
        #endregion

        #region 动态批次/条码库
        /// <summary>
        /// SN数量
        /// </summary>
        public int Count { get; set; } = 1;

        /// <summary>
        /// SN索引，用于循环打印Sn的模式
        /// </summary>
        public int Index { get; set; } = 0;
        #endregion

        /// <summary>
        /// 背景颜色
        /// </summary>
        private Color? _backgroundColor = Color.White;

        /// <summary>
        /// 前景颜色
        /// </summary>
        private Color? _frontColor = Color.Black;

        /// <summary>
        /// 条码图片
        /// </summary>
        [JsonIgnore]
        public Bitmap BarCodeBitmap { get; set; }

        /// <summary>
        /// Logo图片数据
        /// </summary>
        public byte[] LogoData { get; set; }

        /// <summary>
        /// 是否显示Logo
        /// </summary>
        public bool ShowLogo { get; set; }

        /// <summary>
        /// Logo大小
        /// </summary>
        public int LogoSize { get; set; }

        /// <summary>
        /// 是否显示起止符
        /// </summary>
        public bool ShowStartEndChars { get; set; }

        /// <summary>
        /// 旧的内容
        /// </summary>
        public string OldContent { get; set; } = "";

        /// <summary>
        /// 自动字符大小
        /// </summary>
        public bool AutoFontSize { get; set; } = false;

        /// <summary>
        /// 字符大小
        /// </summary>
        public int DefaultFontSize { get; set; } = 12;

        /// <summary>
        /// Backing field for Content. Writing here bypasses BuildBitMatrix.
        /// </summary>
        private string _strContent = "";
        /// <summary>
        /// 条码信息
        /// </summary>
        [JsonIgnore]
        private BitMatrix _bmPatern = null;
        /// <summary>
        /// 条码校验位校验码
        /// </summary>
        [JsonIgnore]
        private char _cCheckSum = '\0';
        /// <summary>
        /// 条码模块宽度
        /// </summary>
        private int _moduleWidth = 2;

        #region 条码参数
        /// <summary>
        /// 条码类型
        /// </summary>
        public BarcodeFormat BarcodeFormat { get; set; } = BarcodeFormat.CODE_39;
        /// <summary>
        /// 扩展条码类型
        /// </summary>
        public BarcodeFormatEx BarcodeFormatEx { get; set; } = BarcodeFormatEx.Code39;
        #endregion
        /// <summary>
        /// UPC/EAN的校验位参数
        /// </summary>
        public EncodingOptions BarcodeOptions { get; set; } = new EncodingOptions();
        #endregion
        /// <summary>
        /// Read-only display name for this element type; no field holds it.
        /// </summary>
        public override string Title { get => "条形码"; }

        #region 构造函数
        /// <summary>
        /// 
        /// </summary>
        public DrawBarCode()
        {
            // The constructor replaces the EncodingOptions built by the property initializer. JSON
            // deserialization in Clone then overwrites it again.
            BarcodeOptions = new EncodingOptions();
            // The outline is turned off and the font size is set to 24, the same size InitBarCode
            // uses, so a freshly constructed element and an initialised one start with the same
            // text size.
            FillFormat.LineStyle = LineStyle.None;
            FontFormat.FontSize = 24F;
            // On a fresh instance this places the element in a 200×100 box at (100, 100).
            if (BarCodeBitmap == null)
                _bounds = new Rectangle(100, 100, 200, 100);
        }

        /// <summary>
        /// Puts a freshly placed barcode into a known state. Fields set here must match what an
        /// import resets, as noted on Excursion and Align.
        /// </summary>
        public void InitBarCode(BarcodeFormat barcodeFormat = BarcodeFormat.QR_CODE)
        {
            // A new writer is created on every call. Its Options object becomes BarcodeOptions
            // below and replaces the instance the constructor made. Anything still holding the old
            // options no longer affects this element.
            _barcodeWriter = new BarcodeWriter();
            // Only BarcodeFormat takes the argument. BarcodeFormatEx keeps its current value,
            // which matters because BarcodeFormat 0 makes InitBitmap route through BarcodeFormatEx
            // instead.
            BarcodeFormat = barcodeFormat;
            // The writer format comes from entry 2 of BarcodeFormatVO.GetList(), independently of
            // the barcodeFormat argument. The list therefore needs at least three entries.
            _barcodeWriter.Format = BarcodeFormatVO.GetList()[2].Format;
            // 60×60 is only a starting size. UpdateOptionsByBounds and the default ZXing branch of
            // InitBitmap later overwrite Width and Height from the box.
            _barcodeWriter.Options = new EncodingOptions
            {
                Width = 60,
                Height = 60
            };
            // BarcodeOptions shares the same EncodingOptions instance as the writer, so edits to
            // either one affect both.
            BarcodeOptions = _barcodeWriter.Options;
            // False means one-dimensional codes get the readable text under the bars, and the Zint
            // routines are asked to draw text.
            BarcodeOptions.PureBarcode = false;
            Excursion = 0;//导入的时候要重置此处
            // _IsKeep is reset along with Excursion and the other display fields, so a
            // re-initialised element keeps none of its earlier display state.
            _IsKeep = false;
            // CharSize 1 makes the text size equal to DefaultFontSize, because every painter
            // multiplies by CharSize.
            CharSize = 1;
            // The field is set first and then Content is assigned, so that OldContent equals
            // Content and the first Draw does not see a content change.
            _strContent = "123456789";
            OldContent = "123456789";
            // Assigning Content here triggers BuildBitMatrix with the format set above.
            Content = _strContent;
            // With Count at 1, BindSnData changes the content only while Index is 0.
            Count = 1;
            Align = 1;//导入的时候要重置此处
            // InitBitmap copies this 24 into DefaultFontSize, within its 12 to 72 clamp, unless
            // AutoFontSize is on. The font comparison in Draw then finds no difference after the
            // first build.
            FontFormat.FontSize = 24F;
        } 
        #endregion
        /// <summary>
        /// Rebuilds BarCodeBitmap from scratch for the current format, content, colours, font size
        /// and bounds. Several branches also resize _bounds to match the generated image.
        /// </summary>
        public void InitBitmap()
        {
            // Only a bitmap from an earlier build needs releasing; the first build starts with
            // null.
            if (BarCodeBitmap != null)
            {
                try
                {
                    // Dispose can throw if the bitmap is already disposed or still in use
                    // elsewhere. The catch leaves the reference to be dropped anyway.
                    BarCodeBitmap.Dispose();
                }
                catch
                {

                }
                // BarCodeBitmap stays null until a routine below assigns a new image. Draw treats
                // null as "no usable image" and calls InitBitmap again.
                BarCodeBitmap = null;
            }
            // BarcodeFormat == 0 means the ZXing format is unused and BarcodeFormatEx selects a
            // Zint or helper generator.
            if (BarcodeFormat == 0 && BarcodeFormatEx >= 0)
            {
                // This try covers the colour capture, the font-size calculation and every
                // generator routine in the switch.
                try
                {
                    // The colours are captured before drawing so that Draw can tell whether they
                    // have changed since this bitmap was built.
                    _backgroundColor = ColorFormat.BackColor;
                    // The captured font colour is used for bars and text by the ZXing painters in
                    // the other branch; the generator routines in this switch do not read it.
                    _frontColor = ColorFormat.FontColor;
                    if (AutoFontSize)
                    {
                        // Auto font size scales with the module width. Example: 2 pixels per
                        // module gives 24.
                        DefaultFontSize = ModuleWidth * 12;
                    }
                    else
                    {
                        // If FontFormat is null, DefaultFontSize keeps its previous value. If
                        // FontSize is null, .Value throws, and the catch at the end of this branch
                        // absorbs the exception.
                        if (FontFormat != null)
                        {
                            // The manual font size is clamped to 12..72. Draw compares this
                            // clamped value against FontFormat.FontSize, so a size outside that
                            // range differs by more than 1 on every Draw and causes a rebuild each
                            // time.
                            DefaultFontSize = Math.Min(Math.Max(12, (int)FontFormat.FontSize.Value), 72); ;
                        }
                    }
                    // Each case replaces BarCodeBitmap. An exception inside a generator is
                    // swallowed, which leaves BarCodeBitmap null, and Draw then tries again on its
                    // next call.
                    switch (BarcodeFormatEx)
                    {
                        //使用扩展条码动态库
                        case BarcodeFormatEx.Code11: DrawCode11Bitmap(); break;
                        // Both add-on symbols generate first and then size the canvas from the
                        // image Zint returns.
                        case BarcodeFormatEx.EAN2Addon: DrawUPC2DigitBitmap(); break;
                        case BarcodeFormatEx.EAN5Addon: DrawUPC5DigitBitmap(); break;
                        // The three Code 128 subset routines differ only in the sample text they
                        // store when Content is empty.
                        case BarcodeFormatEx.Code128_A: DrawCode128ABitmap(); break;
                        case BarcodeFormatEx.Code128_B: DrawCode128BBitmap(); break;
                        case BarcodeFormatEx.Code128_C: DrawCode128CBitmap(); break;
                        // GS1128 is rendered by the routine named for SSCC-18.
                        case BarcodeFormatEx.GS1128: DrawSSCC18Bitmap(); break;
                        // Plessey is drawn by the routine named for UK Plessey.
                        case BarcodeFormatEx.Plessey: DrawUKPlesseyCBitmap(); break;
                        case BarcodeFormatEx.Postnet: DrawPostNetBitmap(); break;
                        // C25IATA is rendered by the routine named for Standard 2 of 5.
                        case BarcodeFormatEx.C25IATA: DrawStandard2of5Bitmap(); break;
                        case BarcodeFormatEx.C25Industrial: DrawIndustrial2of5Bitmap(); break;
                        case BarcodeFormatEx.C25Interleaved: DrawInterleaved2of5Bitmap(); break;
                        case BarcodeFormatEx.Logmars: DrawLOGMARSBitmap(); break;
                        case BarcodeFormatEx.MSIPlessey: DrawMSIBitmap(); break;
                        case BarcodeFormatEx.Planet: DrawPlanetBitmap(); break;
                        // CodablockF and Code49 are stacked symbols; their routines also size the
                        // canvas from the generated image.
                        case BarcodeFormatEx.CodablockF: DrawCodablockFBitmap(); break;
                        case BarcodeFormatEx.Code49: DrawCode49Bitmap(); break;
                        // MaxiCode, Aztec and HanXin start from a square canvas whose sides equal
                        // the box height.
                        case BarcodeFormatEx.MaxiCode: DrawMaxiCodeBitmap(); break;
                        case BarcodeFormatEx.MicroPDF417: DrawMicroPDF417Bitmap(); break;
                        case BarcodeFormatEx.Aztec: DrawAztecBitmap(); break;
                        case BarcodeFormatEx.HanXin: DrawHanXinBitmap(); break;
                        case BarcodeFormatEx.DbarOmn: DrawDatabarOmniBitmap(); break;
                        // ISBT 128 and TLC39 are drawn by their own utility classes rather than
                        // ZintBarcodeGenerator, so these two routines leave _moduleWidth
                        // unchanged.
                        case BarcodeFormatEx.ISBT128: DrawISBT128Bitmap(); break;
                        case BarcodeFormatEx.TLC39: DrawTLC39Bitmap(); break;
                        case BarcodeFormatEx.ITF14: DrawITF14Bitmap(); break;
                        // Zint Code 128 without a fixed subset. ZXing's CODE_128 in the other
                        // branch is a separate path with its own painter.
                        case BarcodeFormatEx.Code128: DrawCode128Bitmap(); break;
                    }
                    
                }
                catch (Exception)
                {
                }
            }
            else
            {
                {
                    // The colours are captured exactly as in the generator branch, so the colour
                    // comparison in Draw behaves the same on both paths.
                    _backgroundColor = ColorFormat.BackColor;
                    _frontColor = ColorFormat.FontColor;
                    if (AutoFontSize)
                    {
                        DefaultFontSize = ModuleWidth * 12;
                    }
                    else
                    {
                        if (FontFormat != null)
                        {
                            // Unlike the generator branch, this block has no surrounding try. An
                            // exception here, such as a null FontSize, reaches the caller of
                            // InitBitmap.
                            DefaultFontSize = Math.Min(Math.Max(12, (int)FontFormat.FontSize.Value), 72); ;
                        }
                    }
                    // ZXing-backed formats. Each painter reads _bmPatern, which is encoded again
                    // here: Content may have been assigned before BarcodeFormat (the property
                    // dialog and a loaded label both set the text first).
                    _bmPatern = BuildBitMatrix();
                    // Each case reads _bmPatern or Content and replaces BarCodeBitmap. A painter
                    // that finds no pattern returns without creating a bitmap, so BarCodeBitmap
                    // stays null and Draw paints nothing.
                    switch (BarcodeFormat)
                    {
                        //使用zxing开发的条码
                        case BarcodeFormat.CODE_39:
                        // These one-dimensional formats all share the single-row painter in
                        // DrawCode39Bitmap.
                        case BarcodeFormat.CODE_93:
                        case BarcodeFormat.CODE_128:
                        case BarcodeFormat.CODABAR:
                        case BarcodeFormat.ITF:
                            {
                                DrawCode39Bitmap();//绘制条码位图,编码不需要额外处理
                                break;
                            }
                        case BarcodeFormat.UPC_A:
                            {
                                // UPC and EAN each have their own painter because their digits sit
                                // in fixed groups between guard bars. The painters find those
                                // groups by counting bar edges in the pattern.
                                DrawUPCABitmap();
                                break;
                            }
                        case BarcodeFormat.UPC_E:
                            {
                                DrawUPCEBitmap();
                                break;
                            }
                        case BarcodeFormat.EAN_8:
                            {
                                DrawEAN8Bitmap();
                                break;
                            }
                        case BarcodeFormat.EAN_13:
                            {
                                DrawEAN13Bitmap();
                                break;
                            }
                        case BarcodeFormat.PDF_417:
                            {
                                // PDF417 and QR are two-dimensional. Their painters fill the
                                // matrix module by module, column by column.
                                DrawPDF417Bitmap();
                                break;
                            }
                        case BarcodeFormat.QR_CODE:
                            {
                                DrawQRCodeBitmap();//绘制条码位图
                                break;
                            }
                        case BarcodeFormat.DATA_MATRIX:
                            {
                                // Data Matrix uses a fresh writer with zero margin, so that
                                // RemoveBarcodeMargin and ScaleImageToBounds can fit the symbol to
                                // the box without distortion.
                                BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
                                using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
                                {
                                    // The saved state is restored in the finally block, even when
                                    // encoding or fitting throws.
                                    var oldState = newG.Save();
                                    try
                                    {
                                        Rectangle rect = NoRotationBounds;
                                        // This writer is separate from _barcodeWriter and
                                        // BarcodeOptions, so the zero margin and pure-barcode
                                        // settings here leave the shared options unchanged.
                                        BarcodeWriter writer = new BarcodeWriter();
                                        writer.Format = BarcodeFormat;
                                        EncodingOptions options = new EncodingOptions();
                                        options.Margin = 0;
                                        options.Width = rect.Width;
                                        options.Height = rect.Height;
                                        // No text is requested, so the image holds only the symbol
                                        // and RemoveBarcodeMargin crops tightly to its modules.
                                        options.PureBarcode = true;
                                        writer.Options = options;
                                        // FillColor.Value throws if FillColor is null. The catch
                                        // below swallows that, and BarCodeBitmap is left blank.
                                        var fillColor = ColorFormat.FillColor.Value;

                                        // ZXing encodes Content directly here. BuildBitMatrix has
                                        // no DATA_MATRIX case, so _bmPatern is null for this
                                        // format and ModuleWidth returns _moduleWidth.
                                        using (Bitmap barCodeImage = writer.Write(Content))
                                        using (Bitmap noMarginImage = RemoveBarcodeMargin(barCodeImage))
                                        using (Bitmap resizedImage = ScaleImageToBounds(noMarginImage, rect.Width, rect.Height, fillColor))
                                        {
                                            // The bounds take the scaled image size, which equals
                                            // rect, so the box keeps its size.
                                            UpdateBoundsByImage(resizedImage);
                                            // White becomes transparent so the label background
                                            // shows between the modules.
                                            using (var trimap = ZintBarcodeGenerator.WhiteToTransparent(resizedImage))
                                            {
                                                // The fitted image already has the canvas size, so
                                                // this draw copies it 1:1.
                                                newG.DrawImage(trimap, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    finally
                                    {
                                        newG.Restore(oldState);
                                    }
                                }
                                break;
                            }
                        default:
                            // Any other ZXing format is rendered by ZXing's own bitmap writer,
                            // using the shared BarcodeOptions at the current box size.
                            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
                            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
                            {
                                var oldState = newG.Save();
                                try
                                {
                                    // The box is read before UpdateBoundsByImage changes it, so
                                    // the requested image size and the canvas size agree.
                                    Rectangle rect = NoRotationBounds;
                                    BarcodeWriter writer = new BarcodeWriter();
                                    writer.Format = BarcodeFormat;
                                    // Writing Width and Height here also changes the shared
                                    // BarcodeOptions object that other code reads.
                                    BarcodeOptions.Width = rect.Width;
                                    BarcodeOptions.Height = rect.Height;
                                    writer.Options = BarcodeOptions;
                                    // BuildBitMatrix has no case for the formats that reach this
                                    // default branch either. The ZXing writer is therefore their
                                    // only encoder, and _bmPatern stays null for them.
                                    using (Bitmap barCodeImage = writer.Write(Content))
                                    {
                                        // The bounds follow the size ZXing actually produced,
                                        // which can be larger than requested when the symbol needs
                                        // more room.
                                        UpdateBoundsByImage(barCodeImage);
                                        // The image is scaled into the canvas. The canvas was
                                        // sized before the box was changed to match the image, so
                                        // the two sizes can differ here.
                                        newG.DrawImage(barCodeImage, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                                    }
                                }
                                catch
                                {

                                }
                                finally
                                {
                                    newG.Restore(oldState);
                                }
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap cropped to the bounding box of dark pixels, using a fixed 200 grey
        /// threshold and ignoring the alpha-transparent parts. The result is always a different
        /// object from the source, so the caller can dispose both. Null returns null.
        /// </summary>
        private Bitmap RemoveBarcodeMargin(Bitmap sourceImage)
        {
            // A null input returns null, the same convention ScaleImageToBounds follows.
            if (sourceImage == null) return sourceImage;

            // 前景色假定为黑色（例如 Color.Black）
            // 如果你的条码是其他颜色，请替换
            Color targetForeColor = Color.Black;

            int width = sourceImage.Width;
            int height = sourceImage.Height;

            // 初始化边界
            int minX = width;
            // The minimums start past the far edges and the maximums at 0, so the first dark pixel
            // sets all four. If no dark pixel is found, min stays greater than max, and the check
            // after the scan detects this.
            int minY = height;
            int maxX = 0;
            int maxY = 0;

            // 锁定位图数据以便直接访问像素（速度更快）
            Rectangle rect = new Rectangle(0, 0, width, height);
            // Declared outside the try so that the finally block can tell whether LockBits
            // succeeded before calling UnlockBits.
            BitmapData data = null;

            try
            {
                // 为了兼容性，我们转换为 32位 ARGB
                PixelFormat format = sourceImage.PixelFormat;
                // Bytes per pixel are derived from the format. For example, 24bppRgb gives 3 and
                // the 32bpp formats give 4.
                int bytesPerPixel = Image.GetPixelFormatSize(format) / 8;

                // 如果位图格式不兼容（例如索引色），先转成 Format32bppArgb
                if (bytesPerPixel < 3 || (format != PixelFormat.Format24bppRgb && format != PixelFormat.Format32bppArgb && format != PixelFormat.Format32bppRgb && format != PixelFormat.Format32bppPArgb))
                {
                    // Indexed or 16-bit formats are redrawn onto a 32bpp ARGB copy and the method
                    // recurses once. The copy is disposed after returning, which is why the
                    // recursive call must return a new bitmap.
                    using (Bitmap clone = new Bitmap(width, height, PixelFormat.Format32bppArgb))
                    {
                        using (Graphics g = Graphics.FromImage(clone))
                        {
                            g.DrawImage(sourceImage, new Rectangle(0, 0, width, height));
                        }
                        return RemoveBarcodeMargin(clone);
                    }
                }

                // The bits are locked in the bitmap's own format, so the byte layout is B, G, R(,
                // A) for the four accepted formats.
                data = sourceImage.LockBits(rect, ImageLockMode.ReadOnly, format);

                // Stride can be negative for bottom-up bitmaps. Its absolute value is the padded
                // row length in bytes.
                int stride = Math.Abs(data.Stride);
                // stride × height covers every row including its padding. Example: a 24bpp row of
                // 10 pixels holds 30 bytes and is padded to a stride of 32, so 10 rows need a
                // 320-byte buffer.
                byte[] pixelBuffer = new byte[stride * height];
                // One bulk copy into managed memory, so the pixel loop does no per-pixel GDI
                // calls.
                Marshal.Copy(data.Scan0, pixelBuffer, 0, pixelBuffer.Length);

                // 遍历所有像素，寻找非背景色（前景色）的边界
                // 注意：GDI Pixel 格式通常是 BGR (B, G, R, A)
                for (int y = 0; y < height; y++)
                {
                    // Rows are addressed by stride rather than width × bytesPerPixel, so the
                    // padding bytes at the end of each row are never read as pixels.
                    int rowOffset = y * stride;
                    for (int x = 0; x < width; x++)
                    {
                        // Byte offset of pixel x within this row. With 4 bytes per pixel, x = 5
                        // starts at byte 20 of the row.
                        int pixelIndex = rowOffset + (x * bytesPerPixel);

                        byte b = pixelBuffer[pixelIndex];
                        byte g = pixelBuffer[pixelIndex + 1];
                        byte r = pixelBuffer[pixelIndex + 2];
                        // 如果有 Alpha 通道，获取 Alpha，否则默认为完全不透明
                        byte a = (bytesPerPixel == 4) ? pixelBuffer[pixelIndex + 3] : (byte)255;

                        // 判断是否为前景色（这里使用了阈值判断）
                        // 如果是空白背景，直接忽略
                        if (IsBarcodeForeground(r, g, b, a))
                        {
                            // The dark-pixel box is inclusive at both ends, which is why the crop
                            // size adds 1 to each span.
                            if (x < minX) minX = x;
                            if (x > maxX) maxX = x;
                            if (y < minY) minY = y;
                            if (y > maxY) maxY = y;
                        }
                    }
                }
            }
            finally
            {
                // UnlockBits runs even when the scan throws, so the source bitmap is not left
                // locked.
                if (data != null)
                {
                    sourceImage.UnlockBits(data);
                }
            }

            // 如果没找到前景，返回原图的副本
            if (minX > maxX || minY > maxY)
            {
                // With no dark pixel found, an uncropped copy is returned, so the caller still
                // receives a bitmap it owns.
                return (Bitmap)sourceImage.Clone();
            }

            // 计算裁剪区域
            // 注意：因为假设了“一维条码”拥有足够的边距（Quiet Zone），
            // 我们能找到的边界（minX, maxX）就是条码本身的内容边际。
            int finalWidth = maxX - minX + 1;
            // Example: dark pixels spanning x 10 to 89 and y 5 to 54 give an 80×50 crop starting
            // at (10, 5).
            int finalHeight = maxY - minY + 1;

            // 创建新的干净位图
            Bitmap newImage = new Bitmap(finalWidth, finalHeight, PixelFormat.Format32bppArgb);
            // The crop is always a 32bpp ARGB bitmap, whatever the source format was, and it
            // starts fully transparent before the copy.
            using (Graphics g = Graphics.FromImage(newImage))
            {
                // 确保像素对齐，不进行插值，避免条码边缘变糊
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                // Half pixel offset keeps a 1:1 copy from shifting the crop by half a pixel.
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                // The source and destination rectangles have the same size, so this copies the
                // crop without scaling.
                g.DrawImage(sourceImage,
                    new Rectangle(0, 0, finalWidth, finalHeight), // 目标
                    new Rectangle(minX, minY, finalWidth, finalHeight), // 源（裁剪区域）
                    GraphicsUnit.Pixel);
            }

            // The caller owns both the returned bitmap and the source; InitBitmap disposes both
            // through its chain of using statements.
            return newImage;
        }

        /// <summary>
        /// 判断是否为前景色（加上一点阈值，防止杂色）
        /// </summary>
        private static bool IsBarcodeForeground(byte r, byte g, byte b, byte a)
        {
            // 1. 忽略透明像素
            if (a < 10) return false;

            // 2. 计算灰度/亮度
            // 黑色(0,0,0) -> 0; 白色(255,255,255) -> 255
            int gray = (r * 299 + g * 587 + b * 114) / 1000; // 感知亮度

            // 3. 设定阈值
            // 如果灰度值小于 200，则认为是前景
            // 这样即使是深灰色、反光的黑色也能被识别
            return gray < 200;
        }

        /// <summary>
        /// Fits the source inside a target-sized canvas while keeping the aspect ratio, centres it,
        /// and fills the rest with bgColor. Example: a 50x20 source into 200x100 uses ratio min(4,
        /// 5) = 4, gives 200x80, and is offset by (0, 10). Zero or negative target sizes throw. A
        /// null source returns null.
        /// </summary>
        private Bitmap ScaleImageToBounds(Bitmap sourceImage, int targetWidth, int targetHeight, Color bgColor)
        {
            // A null input returns null.
            if (sourceImage == null) return sourceImage;
            // The target size is checked before the ratio division, so a zero size never yields an
            // infinite ratio.
            if (targetWidth <= 0 || targetHeight <= 0)
                throw new ArgumentOutOfRangeException("目标尺寸必须大于0");

            // 计算等比缩放比例 (保证不变形，Contain模式)
            float ratioW = (float)targetWidth / sourceImage.Width;
            // The ratios are float divisions. In the 50×20 into 200×100 example they are 4 and 5.
            float ratioH = (float)targetHeight / sourceImage.Height;
            // The smaller ratio guarantees both dimensions fit. The larger ratio would crop one
            // side.
            float scaleRatio = Math.Min(ratioW, ratioH); // 取较小比例，保证完整放入

            // 计算缩放后的图像尺寸
            int scaledWidth = (int)Math.Round(sourceImage.Width * scaleRatio);
            // The smaller ratio's side comes out at the target size. Rounding keeps the other side
            // within half a pixel of its exact scaled value.
            int scaledHeight = (int)Math.Round(sourceImage.Height * scaleRatio);

            // 计算居中偏移量
            int offsetX = (targetWidth - scaledWidth) / 2;
            // Integer division puts any odd leftover pixel on the right or bottom side.
            int offsetY = (targetHeight - scaledHeight) / 2;

            // 创建目标尺寸的干净位图（遵循指定宽高）
            Bitmap targetImage = new Bitmap(targetWidth, targetHeight);
            using (Graphics g = Graphics.FromImage(targetImage))
            {
                // 清空背景为背景色
                g.Clear(bgColor);

                // 像素对齐（适配一维条码）
                g.InterpolationMode = InterpolationMode.NearestNeighbor; // 邻近插值（最清晰）
                g.SmoothingMode = SmoothingMode.None;
                g.PixelOffsetMode = PixelOffsetMode.Half;

                // 绘制缩放后的图像到居中位置
                g.DrawImage(sourceImage,
                    new Rectangle(offsetX, offsetY, scaledWidth, scaledHeight)
                );
            }

            // The returned bitmap is new and the caller must dispose it. The source is only read.
            return targetImage;
        }

        #region 绑定数据
        /// <summary>
        /// 根据excel内容显示条码值
        /// </summary>
        /// <param name="includeTitle"></param>
        public override void BindMergeExcelData(bool includeTitle, int length = 0)
        {
            // Builds one line per mapped column, in sheet-column order, with an optional title
            // before each value.
            string content = "";
            // Every sheet column is compared with every mapped index, so n sheet columns and m
            // mappings make n × m comparisons. A mapped index that is not a sheet column adds
            // nothing.
            for (int column = 0; column < ShareMemery.PrintExcel.ExcelData.Columns.Count; column++)
            {
                for (int i = 0; i < DataGridViewColumnIndexList.Count; i++)
                {
                    // The outer loop runs over sheet columns, so output follows sheet order rather
                    // than the order of DataGridViewColumnIndexList. ColumnName is indexed by the
                    // list position i.
                    if (column == DataGridViewColumnIndexList[i])
                    {
                        // This method follows its includeTitle argument, whereas BindDbData reads
                        // the IsIncludeTitle property.
                        if (includeTitle)
                        {
                            content += ShareMemery.PrintExcel.ColumnName[i].ToString() + "：";
                        }
                        // Values come from row RowIndex. A DBNull cell turns into an empty string
                        // through ToString.
                        content += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[i]].ToString() + "\n";
                    }
                }
            }
            // Only trailing newlines are removed, so the text does not end with an empty line. A
            // last value that itself ends in newlines loses them as well.
            content = content.TrimEnd(new char[] { '\n' });
            // Content is assigned once after the loop, so the pattern is encoded a single time for
            // the merged text.
            Content = content;
        }
        /// <summary>
        /// 根据excel内容显示条码值
        /// </summary>
        /// <param name="index">excel数据列标</param>
        /// <param name="includeTitle">是否包含标题</param>
        public override void BindExcelData(int index, bool includeTitle, int length = 0)
        {
            string content = "";
            if (includeTitle)
            {
                // The title is the name of sheet column index, followed by a full-width colon.
                content = ShareMemery.PrintExcel.ExcelData.Columns[index].ColumnName.ToString() + "：";
            }
            // Always reads the first data row, whatever RowIndex holds.
            content += ShareMemery.PrintExcel.ExcelData.Rows[0][index].ToString();
            Content = content;
        }

        /// <summary>
        /// 根据excel内容显示条码值
        /// </summary>
        /// <param name="includeTitle"></param>
        public override void BindDbData(bool includeTitle = false, int length = 0)
        {
            string content = "";
            // Without a column mapping there is nothing to bind, so Content is left as it was.
            if (DataGridViewColumnIndexList == null) return;
            // IsMerge decides between joining all mapped columns and binding only the first one.
            if (IsMerge)
            {
                // Merge mode concatenates the mapped columns in list order, one per line.
                for (int column = 0; column < DataGridViewColumnIndexList.Count; column++)
                {
                    if (IsIncludeTitle)
                    {
                        // Each merged line starts with the name of its own mapped column and a
                        // full-width colon.
                        content += ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[column]].ColumnName.ToString() + "：";
                    }
                    // One value per mapped column from row RowIndex, each followed by a newline
                    // that is trimmed after the loop.
                    content += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[column]].ToString() + "\n";
                }
                content = content.TrimEnd(new char[] { '\n' });
            }
            else
            {
                if (IsIncludeTitle)
                {
                    // The title in non-merge mode comes from sheet column 0, not from the mapped
                    // column, and no separator is added.
                    content += ShareMemery.PrintExcel.ExcelData.Columns[0].ColumnName.ToString();
                }
                // Only the first mapped column is used. An empty mapping list throws here.
                content += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[0]].ToString();
            }
            // The result replaces Content even when it is empty, in which case BuildBitMatrix
            // produces no pattern.
            Content = content;
        }

        /// <summary>
        /// 根据excel内容显示条码值
        /// </summary>
        /// <param name="includeTitle"></param>
        public string BindDbDataStr(bool includeTitle, int length = 0)
        {
            // Builds the same text as BindDbData but returns it instead of assigning Content. No
            // pattern is encoded and the element's state is left as it is.
            string content = "";
            // Returns an empty string, not null, when there is no mapping, so callers can
            // concatenate the result directly.
            if (DataGridViewColumnIndexList == null) return "";
            if (IsMerge)
            {
                for (int column = 0; column < DataGridViewColumnIndexList.Count; column++)
                {
                    if (IsIncludeTitle)
                    {
                        content += ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[column]].ColumnName.ToString() + "：";
                    }
                    content += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[column]].ToString() + "\n";
                }
                content = content.TrimEnd(new char[] { '\n' });
            }
            else
            {
                if (IsIncludeTitle)
                {
                    content += ShareMemery.PrintExcel.ExcelData.Columns[0].ColumnName.ToString();
                }
                content += ShareMemery.PrintExcel.ExcelData.Rows[RowIndex][DataGridViewColumnIndexList[0]].ToString();
            }
            return content;
        }

        /// <summary>
        /// 设置条码内容
        /// </summary>
        public void SetExcelText(int row, bool includeTitle)
        {
            // Only the backing field is written. _bmPatern keeps the old pattern and OldContent is
            // untouched, so the next Draw finds OldContent different from Content and rebuilds.
            _strContent = "";
            // Unlike UpdateExcelBarCode, merged values here are joined without separators or
            // colons: row values "A" and "B" give "AB".
            if (IsMerge)
            {
                for (int column = 0; column < DataGridViewColumnIndexList.Count; column++)
                {
                    if (IsIncludeTitle)
                    {
                        // With titles, row 0 acts as the header row, and its cell is inserted
                        // before each row value.
                        _strContent += ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[column]].ToString();
                    }
                    _strContent += ShareMemery.PrintExcel.ExcelData.Rows[row][DataGridViewColumnIndexList[column]].ToString();
                }
            }
            else
            {
                if (IsIncludeTitle)
                {
                    // This is an assignment, not an append, so the text starts with the header
                    // cell. With row 0 the same cell appears twice.
                    _strContent = ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[0]].ToString();
                }

                _strContent += ShareMemery.PrintExcel.ExcelData.Rows[row][DataGridViewColumnIndexList[0]].ToString();
            }
        }

        /// <summary>
        /// 设置条码内容
        /// </summary>
        public void UpdateExcelBarCode(int row, bool isMerge, bool includeTitle)
        {
            // A negative row leaves Content, OldContent and the pattern unchanged.
            if (row <= -1) return;
            // The current text is recorded first. After the assignment below, OldContent differs
            // from Content, and the next Draw rebuilds the bitmap.
            OldContent = Content;
            _strContent = "";
            if (isMerge)
            {
                for (int column = 0; column < DataGridViewColumnIndexList.Count; column++)
                {
                    if (includeTitle)
                    {
                        // In merge mode the title is the DataColumn's string form, that is, its
                        // column name, followed by a full-width colon.
                        _strContent += ShareMemery.PrintExcel.ExcelData.Columns[DataGridViewColumnIndexList[column]].ToString() + "：";
                    }
                    // Each value ends with a newline; the last one is trimmed after the loop.
                    _strContent += ShareMemery.PrintExcel.ExcelData.Rows[row][DataGridViewColumnIndexList[column]].ToString() + "\n";
                }
                _strContent = _strContent.TrimEnd(new char[] { '\n' });
            }
            else
            {
                if (includeTitle)
                {
                    // In non-merge mode the "title" is the row-0 cell of the mapped column, not
                    // the column name.
                    _strContent = ShareMemery.PrintExcel.ExcelData.Rows[0][DataGridViewColumnIndexList[0]].ToString() + "：";
                }
                // In non-merge mode only the first mapped column is read.
                _strContent += ShareMemery.PrintExcel.ExcelData.Rows[row][DataGridViewColumnIndexList[0]].ToString();
            }
            // Content is assigned once at the end, so the pattern is encoded a single time.
            Content = _strContent;
        }

        /// <summary>
        /// Mod-10 check digit with weight 3 on odd positions counted from the right. Non-digits
        /// count as 0. Example: "12345" has odd length, so sumO = 1+3+5 = 9 and sumJ = 2+4 = 6;
        /// then 9*3 + 6 = 33, so the digit is 7. "1234" is even, so the sums swap to sumO = 6 and
        /// sumJ = 4, giving 22 and a digit of 8.
        /// </summary>
        protected internal static char CalcCheckDigit(string text)
        {
            int sumO = 0;
            int sumJ = 0;
            // Empty text gives sums of 0 and the result '0'. Null text throws on Length.
            int lenOfOriData = text.Length;

            // 按编码从右向左进行奇偶位解析求和
            // 奇数为单，偶数为双
            for (int i = 0; i < lenOfOriData; ++i)
            {
                // Positions are counted from the left here. The length-parity swap below realigns
                // them so that the rightmost character always carries weight 3.
                if (i % 2 == 0)
                    sumO += Char2Int(text[i]);
                else
                    sumJ += Char2Int(text[i]);
            }

            // 如果编码总数为双（不足补零整数，如"012"）
            // 单双数求和换位
            if (lenOfOriData % 2 == 0)
            {
                int temp = sumO;
                sumO = sumJ;
                sumJ = temp;
            }

            // 奇数累加3倍后与双数加后求和
            sumO *= 3;
            // Continuing the "12345" example: 9 × 3 = 27, plus 6, gives 33.
            sumO += sumJ;

            // 除10取模
            sumO %= 10;

            // 如果模不等于0则用10减去相应值得到应补位的校验位值
            if (sumO != 0)
                sumO = 10 - sumO;

            // 转换到对应字符并返回
            char[] code128 = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            // sumO is always 0 to 9 here, so the lookup stays in range and gives the same
            // character as '0' + sumO.
            return code128[sumO];
        }
        /// <summary>
        /// Any non-digit contributes 0 rather than throwing. This is so that stray separators do
        /// not abort rendering.
        /// </summary>
        protected static int Char2Int(char c)
        {
            if (char.IsDigit(c))
            {
                return c - '0';
            }
            return 0;
        }
        #endregion
        #region 生成条码信息
        /// <summary>
        /// 根据条码类型和内容生成条码信息
        /// </summary>
        /// <returns></returns>
        private BitMatrix BuildBitMatrix()
        {
            // Null, empty or whitespace-only content gives no pattern. Every ZXing painter then
            // returns early, and ModuleWidth falls back to _moduleWidth.
            if (string.IsNullOrWhiteSpace(Content)) return null;
            BitMatrix matrix = null;
            // Any encoder exception, such as a character the symbology cannot hold or a wrong
            // length, is swallowed, and null is returned.
            try
            {
                // Formats without a case here, including DATA_MATRIX, AZTEC and BarcodeFormat 0,
                // return null. InitBitmap renders the ZXing ones through BarcodeWriter and the 0
                // value through BarcodeFormatEx.
                switch (BarcodeFormat)
                {
                    case BarcodeFormat.CODE_39:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            // The width and height hints are passed, but the size arguments are 0,
                            // 0. The result is therefore the minimal one-row module pattern that
                            // the painters scale themselves.
                            hints[EncodeHintType.MARGIN] = 5;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            var writer = new ZXing.OneD.Code39Writer();
                            matrix = writer.encode(Content, BarcodeFormat.CODE_39, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.CODE_93:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            // MARGIN adds blank modules to the pattern width. The painters draw
                            // them as empty columns, so part of the box goes to the quiet zone.
                            hints[EncodeHintType.MARGIN] = 5;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            var writer = new ZXing.OneD.Code93Writer();
                            matrix = writer.encode(Content, BarcodeFormat.CODE_93, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.CODE_128:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            hints[EncodeHintType.MARGIN] = 5;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            var writer = new ZXing.OneD.Code128Writer();
                            matrix = writer.encode(Content, BarcodeFormat.CODE_128, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.CODABAR:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            hints[EncodeHintType.MARGIN] = 5;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            var writer = new ZXing.OneD.CodaBarWriter();
                            matrix = writer.encode(Content, BarcodeFormat.CODABAR, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.ITF:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            hints[EncodeHintType.MARGIN] = 5;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            var writer = new ZXing.OneD.ITFWriter();
                            // ITF encodes digits in pairs, so odd-length or non-numeric content
                            // makes the writer throw and leaves the pattern null.
                            matrix = writer.encode(Content, BarcodeFormat.ITF, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.UPC_A:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            // A 20-module margin. The fixed module limits in DrawUPCABitmap depend
                            // on this value.
                            hints[EncodeHintType.MARGIN] = 20;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            // UPC-A: the check digit is computed from Content and appended, so
                            // Content is expected to hold the 11 data digits without the check
                            // digit.
                            _cCheckSum = CalcCheckDigit(Content);
                            var writer = new ZXing.OneD.UPCAWriter();
                            matrix = writer.encode(Content + _cCheckSum.ToString(), BarcodeFormat.UPC_A, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.UPC_E:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            hints[EncodeHintType.MARGIN] = 10;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            // Content must hold at least six characters. The conversion reads
                            // positions 1 to 6 of the "0"-prefixed text, so shorter content throws
                            // and leaves the pattern null.
                            _cCheckSum = CalcCheckDigit(ZXing.OneD.UPCEReader.convertUPCEtoUPCA("0" + Content));
                            var writer = new ZXing.OneD.UPCEWriter();
                            // UPC-E: a leading number-system "0" and the check digit are added
                            // around Content, which is therefore expected to hold the six body
                            // digits. The check digit is computed over the expanded UPC-A form.
                            matrix = writer.encode("0" + Content + _cCheckSum.ToString(), BarcodeFormat.UPC_E, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.EAN_8:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            hints[EncodeHintType.MARGIN] = 5;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            // EAN-8 needs at least 7 digits. With 8 the given last digit is kept
                            // unchanged, while the stored _cCheckSum is still computed from the
                            // first 7. Shorter content leaves matrix null.
                            if (Content.Length >= 7)
                            {
                                _cCheckSum = CalcCheckDigit(Content.Substring(0, Math.Min(7, Content.Length)));
                                var writer = new ZXing.OneD.EAN8Writer();
                                // Example: "1234567" gives 1+3+5+7 = 16, ×3 = 48, plus 2+4+6 = 60,
                                // so the check digit is 0 and "12345670" is encoded.
                                matrix = writer.encode(Content.Length == 8 ? Content : Content.Substring(0, 7) + _cCheckSum.ToString(), BarcodeFormat.EAN_8, 0, 0, hints);
                            }
                            break;
                        }
                    case BarcodeFormat.EAN_13:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            hints[EncodeHintType.MARGIN] = 20;
                            hints[EncodeHintType.WIDTH] = _bounds.Width;
                            hints[EncodeHintType.HEIGHT] = _bounds.Height;
                            // EAN-13 needs at least 12 digits. Anything from the 13th on is
                            // dropped and replaced by the computed digit.
                            if (Content.Length >= 12)
                            {
                                _cCheckSum = CalcCheckDigit(Content.Substring(0, Math.Min(12, Content.Length)));
                                var writer = new ZXing.OneD.EAN13Writer();
                                // Example: "400638133393" has even length, so the sums swap to 23
                                // and 20. 23×3 + 20 = 89, so the check digit is 1 and
                                // "4006381333931" is encoded.
                                matrix = writer.encode(Content.Substring(0, 12) + _cCheckSum.ToString(), BarcodeFormat.EAN_13, 0, 0, hints);
                            }
                            break;
                        }
                    case BarcodeFormat.PDF_417:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            // UTF-8 without an ECI header, so non-ASCII text is written as raw
                            // UTF-8 bytes.
                            hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
                            hints[EncodeHintType.DISABLE_ECI] = true;
                            hints[EncodeHintType.MARGIN] = 0;
                            // Level L0 gives the smallest symbol, with the least error correction.
                            hints[EncodeHintType.ERROR_CORRECTION] = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L0;
                            // False selects standard PDF417 rows rather than the compact,
                            // truncated form.
                            hints[EncodeHintType.PDF417_COMPACT] = false;
                            // AUTO lets the encoder choose text, byte or numeric compaction for
                            // each segment of the content.
                            hints[EncodeHintType.PDF417_COMPACTION] = ZXing.PDF417.Internal.Compaction.AUTO;
                            var writer = new ZXing.PDF417.PDF417Writer();
                            matrix = writer.encode(Content, BarcodeFormat.PDF_417, 0, 0, hints);
                            break;
                        }
                    case BarcodeFormat.QR_CODE:
                        {
                            var hints = new Dictionary<EncodeHintType, object>();
                            // A one-module quiet zone and level L keep the QR symbol small.
                            // DrawQRCodeBitmap paints every matrix cell, the margin included.
                            hints[EncodeHintType.MARGIN] = 1;
                            hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
                            hints[EncodeHintType.DISABLE_ECI] = true;
                            hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.L;
                            var writer = new ZXing.QrCode.QRCodeWriter();
                            matrix = writer.encode(Content, BarcodeFormat.QR_CODE, 0, 0, hints);
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            return matrix;
        }
        #endregion
        #region 复制（返回一个新的连动了值的克隆体）
        /// <summary>
        /// Deep copy through a JSON round trip. Members marked [JsonIgnore] (BarCodeBitmap, the
        /// pattern, the check digit) and private fields are not carried over, so the copy rebuilds
        /// them on its first Draw. If serialization fails, a default barcode is returned instead of
        /// an error.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawBarCode barCode;
            try
            {
                // Newtonsoft builds the copy through the parameterless constructor and then runs
                // the setters. Content's setter runs during this and encodes a pattern for
                // whatever BarcodeFormat has been set by that point.
                string json = JsonConvert.SerializeObject(this);
                barCode = JsonConvert.DeserializeObject<DrawBarCode>(json);
            }
            catch (Exception)
            {
                // The fallback carries none of the source's content or format, only the
                // constructor defaults and a new EncodingOptions.
                barCode = new DrawBarCode { BarcodeOptions = new EncodingOptions() };
            }
            finally
            {
            }
            return barCode;
        }
        #endregion
        #region 绘图
        /// <summary>
        /// Draws the cached barcode bitmap, building or rebuilding it when needed, then lets the
        /// base class draw its decorations.
        /// </summary>
        public override void Draw(Graphics g)
        {
            if (BarCodeBitmap == null)
            {
                // First draw, or a previous build failed. If InitBitmap fails again the bitmap
                // stays null and nothing is painted this time.
                InitBitmap();
            }

            // Virtual elements skip painting, but they still update OldContent and run base.Draw
            // below.
            if (BarCodeBitmap != null && !IsVirtual)
            {
                // Saved before RotateGraphics, so the rotation is undone at the end and does not
                // affect elements drawn later on the same Graphics.
                var oldState = g.Save();
                RotateGraphics(g);

                // Drawing is done in the unrotated box, because RotateGraphics has already applied
                // the rotation.
                Rectangle rect = NoRotationBounds;

                //尺寸、颜色、内容或字号变化时重置位图
                if (
                    Math.Abs(BarCodeBitmap.Width - rect.Width) > 1 || Math.Abs(BarCodeBitmap.Height - rect.Height) > 1
                    || PreviewFlag || (_backgroundColor != ColorFormat.BackColor) ||
                    (_frontColor != ColorFormat.FontColor) ||
                    OldContent != Content ||
                    Math.Abs(DefaultFontSize - (int)FontFormat.FontSize.Value) > 1
                    )
                {
                    // Clearing _tmpImage makes the freshly built bitmap the one that is drawn
                    // below.
                    _tmpImage = null;
                    // A tolerance of one pixel on each side absorbs rounding between the box and
                    // the bitmap. A 201-wide bitmap in a 200-wide box is kept, while a 203-wide
                    // one is rebuilt. PreviewFlag forces a rebuild on every preview draw.
                    InitBitmap();
                }
                // _tmpImage is the image drawn from here on. It is taken from BarCodeBitmap only
                // when it was cleared above or has never been set.
                if (_tmpImage == null)
                {
                    _tmpImage = BarCodeBitmap;
                }
                var originalBitmap = (Bitmap)_tmpImage;
                var drawImage = originalBitmap;

                Bitmap clippedImage = null;
                try
                {
                    // Clipping builds a separate clipped image from the stored clip model and the
                    // cached bitmap.
                    if (Clipping)
                    {
                        // Clipping returns a new image that is disposed in finally. The cached
                        // bitmap itself is never disposed here.
                        clippedImage = (Bitmap)DrawImageHelper.GetClippingImage(ClippingModleJson, originalBitmap);
                        // A null clipping result falls back to the unclipped bitmap.
                        if (clippedImage != null)
                            drawImage = clippedImage;
                    }

                    if (Transparent)
                    {
                        using (var attributes = new ImageAttributes())
                        {
                            // Only the exact TransparentColor becomes transparent. Colours close
                            // to it are drawn as they are.
                            attributes.SetColorKey(TransparentColor, TransparentColor);
                            // The overload that takes ImageAttributes needs the source as an
                            // explicit pixel rectangle, so the whole bitmap is given and stretched
                            // into rect.
                            g.DrawImage(drawImage, new Rectangle(
                                        rect.X,
                                        rect.Y,
                                        rect.Width,
                                        rect.Height),
                                        0, 0,
                                        drawImage.Width, drawImage.Height,
                                        GraphicsUnit.Pixel,
                                        attributes);
                        }
                    }
                    else
                    {
                        // Stretches the bitmap into the box. When the bitmap already has the box
                        // size, this is a 1:1 draw.
                        g.DrawImage(drawImage,
                    rect.X,
                    rect.Y,
                    rect.Width,
                    rect.Height);
                    }
                }
                catch
                {

                }
                finally
                {
                    // Only the temporary clipped image is disposed; originalBitmap stays cached
                    // for the next Draw.
                    if (clippedImage != null)
                    {
                        clippedImage.Dispose();
                    }
                }

                g.GetNearestColor(System.Windows.Forms.Control.DefaultBackColor);
                // Restores the transform saved before the rotation.
                g.Restore(oldState);
            }
            // Recorded after drawing, so the next Draw compares against what is now on screen.
            // BindSnData also reads this as its base value.
            OldContent = Content;
            // Runs after the barcode, so the base class draws its decorations on top, with the
            // rotation already undone.
            base.Draw(g);
            if (!PreviewFlag && !IsVirtual)
            {
                // Skipped in preview and for virtual elements. The data-bound flag is drawn only
                // for data-bound elements; the reverse-colour drawing runs whenever this block
                // runs.
                if (IsBdExcel)
                    DrawDbBindedFlag(g);
                DrawReverseColor(g);
            }
        }


        #region 重写和重绘方法
        /// <summary>
        /// 以控件中心旋转画布
        /// </summary>
        /// <param name="g"></param>
        private GraphicsState PrivateRotate(Graphics g)
        {

            var oldState = g.Save();
            var oldRect = (RectangleF)NoRotationBounds;
            // Example: the box (100, 100, 200, 100) has its centre at (200, 150).
            PointF oldCenterPt = new PointF(oldRect.X + oldRect.Width / 2F, oldRect.Y + oldRect.Height / 2F);

            // With Append order the steps apply as: move the centre to the origin, rotate, then
            // move back. The box therefore turns about its own centre.
            g.TranslateTransform(-oldCenterPt.X, -oldCenterPt.Y, MatrixOrder.Append);
            // The enum's numeric value is passed as degrees.
            g.RotateTransform((int)RotationAngle, MatrixOrder.Append);
            g.TranslateTransform(oldCenterPt.X, oldCenterPt.Y, MatrixOrder.Append);
            // Callers pass this state back to Graphics.Restore when they finish drawing.
            return oldState;
        }
        /// <summary>
        /// Draws a one-row pattern straight onto g. It uses the cached bitmap when one exists, and
        /// otherwise paints black bars on white with one character cell per character of Content.
        /// </summary>
        private void DrawCode39(Graphics g)
        {
            // Without a pattern nothing is drawn, not even the white background.
            if (_bmPatern != null)
            {
                RectangleF rect = (RectangleF)NoRotationBounds;
                var oldState = PrivateRotate(g);
                float x = rect.X;
                float y = rect.Y;
                // Float width per module: a 150-wide box over 100 modules gives 1.5.
                float barWidth = rect.Width / _bmPatern.Width;
                float barHeight = rect.Height;
                float fonSize = DefaultFontSize * CharSize;

                {
                    // When a cached bitmap exists, it is drawn in place of the pattern and all the
                    // painting below is skipped.
                    if (BarCodeBitmap != null)
                    {
                        Rectangle rectangle;
                        rectangle = new Rectangle();
                        rectangle.Location = new Point(Convert.ToInt32(rect.X), Convert.ToInt32(rect.Y));
                        rectangle.Size = new Size(Convert.ToInt32(rect.Width), Convert.ToInt32(rect.Height));
                        g.DrawImage(BarCodeBitmap, rectangle);
                    }
                    else
                    {
                        if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                        {
                            // The bars are shortened by the text height plus Excursion, converted
                            // from 96 DPI units to device pixels through DPIX.
                            barHeight -= (fonSize + Excursion) * (ShareMemery.DPIX / 96f);
                        }
                        g.FillRectangle(Brushes.White, rect);
                        for (int i = 0; i < _bmPatern.Width; i++)
                        {
                            // Only row 0 is read, because one-dimensional patterns have a single
                            // row.
                            if (_bmPatern[i, 0])
                            {
                                g.FillRectangle(new SolidBrush(Color.Black), x, y, barWidth, barHeight);
                            }
                            x += barWidth;
                        }
                        if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                        {
                            var strFormat = new StringFormat(); // not GenericDefault: under Mono that is one shared format, and changing it moves every later DrawString
                            strFormat.LineAlignment = StringAlignment.Near;

                            strFormat.Alignment = (StringAlignment)Align;
                            strFormat.FormatFlags = StringFormatFlags.NoClip;
                            x = rect.X;

                            // The top of the text sits one DPI-scaled font size above the bottom
                            // of the box.
                            y = rect.Bottom - (fonSize) * ShareMemery.DPIX / 96f;
                            // An equal cell for each character. An empty Content makes this a
                            // division by zero in floating point, which yields infinity, not an
                            // exception.
                            float _perWidth = rect.Width / (Content.Length);
                            for (int kk = 0; kk < (Content.Length); kk++)
                            {
                                // Each character is drawn in black Arial at 80% of the font size
                                // and placed within its cell according to Align.
                                g.DrawString(Content[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                    new RectangleF(x + _perWidth * kk, y,
                                    _perWidth, (fonSize) * ShareMemery.DPIX / 96f), strFormat);
                            }
                        }
                    }
                }
                g.Restore(oldState);
            }
        }
        /// <summary>
        /// The Zint-rendered formats all follow this shape. A sample value replaces empty content,
        /// the generator draws at the box size and returns the module width through _moduleWidth,
        /// and the bounds are then resized to the image.
        /// </summary>
        private void DrawLOGMARSBitmap()
        {
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                // Assigning a sample here also re-encodes through the Content setter before
                // generation.
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "1234567890";
                }
                // The arguments after the format are: draw text unless PureBarcode, text at 80% of
                // DefaultFontSize × CharSize, the Excursion offset, the alignment, and false for
                // the non-square layout.
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
                UpdateBoundsByImage(drawimg);
                // The box was resized to the image just above, but BarCodeBitmap keeps the size it
                // had before, so the image is scaled into that size.
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                // Only the copy in BarCodeBitmap is kept; the generated image is released straight
                // away.
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawMSIBitmap()
        {
            // Follows the same box-first sequence as DrawLOGMARSBitmap, with a six-digit sample.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }
        private void DrawITF14Bitmap()
        {
            // ITF-14 also sizes the canvas from the box before generating.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                // ITF-14 ignores the text and alignment settings: text is always on, size 10, no
                // offset, centred.
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, true, 10, 0, 1, false);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawCode128Bitmap()
        {
            // Box-first sequence with a nine-digit sample, the same text InitBarCode uses.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456789";
                }
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawTLC39Bitmap()
        {
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                // TLC39Util draws this format instead of Zint, so _moduleWidth keeps its previous
                // value.
                Bitmap drawimg = TLC39Util.GetTlc39Image(Content, "T", Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), 0);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }
        private void DrawISBT128Bitmap()
        {
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "W12340412345600";
                }
                // ISBT 128 uses a fixed Arial 50 text size, independent of DefaultFontSize.
                Bitmap drawimg = ISBT128Util.GetISBT128Image(Content, "Arial", 50, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
                // ApplyChanged keeps this format's box at least 200 pixels wide.
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawDatabarOmniBitmap()
        {
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                // Fixed text settings, as for ITF-14: text on, size 10, no offset, centred.
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, true, 10, 0, 1, false);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawHanXinBitmap()
        {
            // Two-dimensional square symbols use the box height for both sides, which gives a
            // square canvas.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Height), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                // The final true asks the generator for the square-symbol layout, together with
                // the fixed text settings.
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, true, 10, 0, 1, true);
                // The box takes the generated image size, which may not be square. ApplyChanged
                // squares the box again for HanXin, MaxiCode and Aztec.
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawAztecBitmap()
        {
            // Square canvas from the box height, as for HanXin.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Height), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, true, 10, 0, 1, true);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        /// <summary>
        /// Here the generator runs before the empty-content check and the bitmap takes the
        /// generated size. The sample value set below is therefore only used on the next rebuild.
        /// </summary>
        private void DrawMicroPDF417Bitmap()
        {
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, true, 10, 0, 1, false);
            // The canvas takes the generated image's size, so the draw below is 1:1. After
            // UpdateBoundsByImage the box matches it at 0 or 180 degrees.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawMaxiCodeBitmap()
        {
            // MaxiCode starts from a square canvas of the box height and asks the generator for
            // the square layout.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Height), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345";
                }
                Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height),
                    BarcodeFormatEx, true, 10, 0, 1, true);
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        /// <summary>
        /// Like MicroPDF417: the canvas takes the generated image size, and the sample content only
        /// affects the next build.
        /// </summary>
        private void DrawCode49Bitmap()
        {
            // Code 49 passes the element's own text settings, unlike the two-dimensional routines,
            // which use fixed values.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawCodablockFBitmap()
        {
            // Codablock-F uses the same generate-first sequence and text settings as Code 49.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawPlanetBitmap()
        {

            // Planet generates first and takes its canvas from the result; the sample has eleven
            // digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345678900";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawInterleaved2of5Bitmap()
        {
            // The Interleaved 2 of 5 sample has eight digits, an even count.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345678";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawIndustrial2of5Bitmap()
        {
            // Industrial 2 of 5 generates first; the sample has nine digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456789";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }
        private void DrawStandard2of5Bitmap()
        {
            // Generates first; the sample has ten digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "1234567890";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawPostNetBitmap()
        {
            // Postnet generates first; the sample has five digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawUKPlesseyCBitmap()
        {
            // Plessey generates first; the sample has six digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        /// <summary>
        /// The only Zint path that tolerates a null result. When generation fails, BarCodeBitmap is
        /// left null.
        /// </summary>
        private void DrawSSCC18Bitmap()
        {
            // No sample is stored for empty content here; the text goes to the generator
            // unchanged.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            if (drawimg != null)
            {
                BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
                using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
                {
                    var oldState = newG.Save();
                    UpdateBoundsByImage(drawimg);
                    newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                    drawimg.Dispose();
                    newG.Restore(oldState);
                }
            }
        }
        private void DrawCode128CBitmap()
        {
            // The six-digit sample is three digit pairs, the form subset C encodes.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawCode128BBitmap()
        {
            // The sample mixes letters, digits and punctuation.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "A-123(B)";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }

        private void DrawCode128ABitmap()
        {
            // The sample uses upper-case letters and digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "ABC123";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
                newG.Restore(oldState);
            }
        }
        /// <summary>
        /// The EAN add-on routines skip the Save/Restore pair. Nothing changes the transform in
        /// between, so none is needed.
        /// </summary>
        private void DrawUPC5DigitBitmap()
        {
            // Five-digit add-on; its sample has five digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {

                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12345";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
            }
        }
        private void DrawUPC2DigitBitmap()
        {
            // Two-digit add-on; its sample has two digits.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, Content, Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {

                if (String.IsNullOrEmpty(Content))
                {
                    Content = "12";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
            }
        }

        private void DrawCode11Bitmap()
        {
            // The Code 11 check digits are appended before generation. Content itself is left
            // without them.
            Bitmap drawimg = ZintBarcodeGenerator.GenerateBarcode(out _moduleWidth, GetCode11WithCheckDigits(Content), Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height), BarcodeFormatEx, !BarcodeOptions.PureBarcode, DefaultFontSize * CharSize * 0.8f, Excursion, Align, false);
            // GetCode11WithCheckDigits throws for any character outside 0-9 and '-'. InitBitmap's
            // catch absorbs this, and BarCodeBitmap stays null.
            BarCodeBitmap = new Bitmap(Convert.ToInt32(drawimg.Width), Convert.ToInt32(drawimg.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {

                // This runs after generation, and GetCode11WithCheckDigits throws on empty content
                // before it is reached.
                if (String.IsNullOrEmpty(Content))
                {
                    Content = "123456";
                }
                UpdateBoundsByImage(drawimg);
                newG.DrawImage(drawimg, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                drawimg.Dispose();
            }
        }

        /// <summary>
        /// Paints a one-row ZXing pattern into a bitmap of the box size, with the text underneath
        /// unless PureBarcode is set.
        /// </summary>
        private void DrawCode39Bitmap()
        {
            // Without a pattern the method returns before creating a canvas, so BarCodeBitmap
            // stays null.
            if (_bmPatern == null) return;
            // Both operands are whole numbers, so this is integer division: a 150-wide box over
            // 100 modules gives 1, not 1.5. With MinModuleWidth 1, the box is widened only when it
            // is narrower than the pattern.
            float curBarWidth = NoRotationBounds.Width / _bmPatern.Width;
            //条码列宽度小于了要求的最小宽度
            if (curBarWidth < MinModuleWidth)
            {
                // At 90 or 270 degrees the pattern runs along the height, so the height is the
                // side that grows.
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                    _bounds.Width = _bmPatern.Width * MinModuleWidth;
                else _bounds.Height = _bmPatern.Width * MinModuleWidth;
            }
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                // In normal mode the background is transparent and the bars use the font colour.
                // In reverse mode the bars become white-on-foreground, so both brushes swap.
                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                // This is the colour captured in InitBitmap, so the bars use the font colour that
                // was current when the build started.
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);
                if (_bmPatern != null)
                {
                    RectangleF rect = (RectangleF)NoRotationBounds;
                    float x = rect.X;
                    float y = rect.Y;
                    // The box here is a RectangleF, so this is float division: 150 over 100 gives
                    // 1.5-pixel modules at fractional offsets.
                    float barWidth = rect.Width / _bmPatern.Width;
                    float barHeight = rect.Height;
                    // Example: DefaultFontSize 12 and CharSize 1.5 give 18.
                    float fonSize = DefaultFontSize * CharSize;

                    if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                    {
                        // Example at 96 DPI: fonSize 18 and Excursion 2 take 20 pixels off a
                        // 100-pixel bar, leaving 80.
                        barHeight -= (fonSize + Excursion) * (ShareMemery.DPIX / 96f);
                    }
                    // The canvas is cleared with the background brush, which is transparent unless
                    // reverse colour is on.
                    newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                    for (int i = 0; i < _bmPatern.Width; i++)
                    {
                        if (_bmPatern[i, 0])
                        {
                            // Bars are drawn at bitmap coordinates: the box origin is subtracted
                            // because the bitmap starts at 0,0.
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, barHeight);
                        }
                        // x advances for every module, set or not, so spaces keep their width.
                        x += barWidth;
                    }
                    if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                    {
                        // The Code 39 start/stop '*' is added to the readable text only. For every
                        // other format the text stays the bare content.
                        string newStr = !string.IsNullOrEmpty(Content) && ShowStartEndChars ? "*" + Content + "*" : Content;
                        // Only CODE_39 keeps the asterisks; every other format resets the text to
                        // Content.
                        if (BarcodeFormat != BarcodeFormat.CODE_39)
                        {
                            newStr = Content;
                        }
                        var strFormat = new StringFormat();
                        strFormat.LineAlignment = StringAlignment.Near;
                        strFormat.FormatFlags = StringFormatFlags.NoClip;
                        // An Align value above 2 means evenly spaced per-character cells. Values 0
                        // to 2 map directly to StringAlignment for one whole-string draw.
                        if (Align > 2)
                        {
                            strFormat.Alignment = StringAlignment.Center;

                            x = rect.X;
                            // The text baseline sits 1.1 × the font size above the bottom, scaled
                            // from 96 DPI to device DPI.
                            y = rect.Bottom - fonSize * 1.1f * (ShareMemery.DPIX / 96f);
                            // Equal cells across the full width: 10 characters in a 200-wide box
                            // give 20-pixel cells.
                            float _perWidth = rect.Width / (newStr.Length);
                            for (int kk = 0; kk < newStr.Length; kk++)
                            {
                                newG.DrawString(newStr[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                    new RectangleF(x - rect.X + _perWidth * kk, y - rect.Y,
                                    _perWidth, fonSize), strFormat);
                            }
                        }
                        else
                        {
                            strFormat.Alignment = (StringAlignment)Align;

                            x = rect.X;
                            y = rect.Bottom - fonSize * 1.1f * (ShareMemery.DPIX / 96f);
                            // The text rectangle spans the box width and one font size of height;
                            // NoClip lets the glyphs extend past it.
                            newG.DrawString(newStr, new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(x - rect.X, y - rect.Y,
                                rect.Width, fonSize), strFormat);
                        }
                    }
                    // Disposing inside the using block is redundant but harmless, because
                    // Graphics.Dispose may be called twice.
                    newG.Dispose();
                }

            }

        }

        /// <summary>
        /// Direct-to-Graphics UPC-A drawing. It counts bar edges to find where the guard bars sit
        /// and lays the 1 + 10 + 1 digits out under the matching sections.
        /// </summary>
        private void DrawUPCA(Graphics g)
        {
            RectangleF rect = (RectangleF)NoRotationBounds;
            var oldState = PrivateRotate(g);
            float oldhight = rect.Height;
            float fonSize = DefaultFontSize * CharSize;
            float x = rect.X;
            float y = rect.Y;
            // Float module width, as in DrawCode39.
            float barWidth = rect.Width / _bmPatern.Width;
            g.FillRectangle(Brushes.White, rect);
            int fristNop = 0;
            int lastNop = 0;
            int lastOpenx = 0;
            int lastClosex = 0;
            int lastClosex2 = 0;
            int firstOpenx = 0;
            int firstClosex = 0;

            for (int i = 0; i < _bmPatern.Width; i++)
            {

                if (_bmPatern[i, 0])
                {
                    // Every bar stops 6 pixels above the bottom. The digits are then drawn over
                    // white strips.
                    g.FillRectangle(new SolidBrush(Color.Black), x, y, barWidth, rect.Height - 6);
                }
                x += barWidth;

                int nextX = i + 1;
                if (nextX < _bmPatern.Width)
                {
                    // fristNop counts space-to-bar transitions and lastNop counts bar-to-space
                    // transitions. Their running counts locate fixed guard and digit boundaries in
                    // a standard UPC-A pattern.
                    if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                    {
                        fristNop++;
                    }
                    if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                    {
                        lastNop++;
                    }
                    // Each marker is overwritten on every module while its count holds the given
                    // value. It therefore ends at the last module before the count moves on, and
                    // the +2 shifts some markers two modules further.
                    if (fristNop == 1)
                    {
                        firstClosex = i;
                    }
                    if (lastNop == 3)
                    {
                        lastOpenx = i + 2;
                    }
                    if (fristNop == 26)
                    {
                        lastClosex = i + 2;
                    }
                    if (lastNop == 29)
                    {
                        lastClosex2 = i + 2;
                    }
                }
            }
            if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
            {
                var strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Near;
                strFormat.Alignment = StringAlignment.Center;
                strFormat.FormatFlags = StringFormatFlags.NoClip;
                x = rect.X;

                // On this direct path the top of the text sits one font size above the bottom,
                // without the DPI factor the bitmap painters apply.
                y = rect.Bottom - fonSize;
                float _perWidth = rect.Width / (Content.Length);
                var sign = new char[] { '6', '9', '0' };
                // _Is690 underlines every 6, 9 and 0 in the readable digits, in a smaller font.
                if (_Is690 && (Content.Contains("6") || Content.Contains("9") || Content.Contains("0") || sign.Contains(_cCheckSum)))
                {
                    #region 划线
                    // The leading digit goes into the left margin and is underlined when it is 6,
                    // 9 or 0.
                    if (sign.Contains(Content[0]))
                    {
                        g.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    }
                    else
                    {
                        g.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    }
                    // Requires Content to have at least 11 characters. Shorter text throws here.
                    string midContent = Content.Substring(1, 10);
                    // The strip runs between the two markers and is painted white first, hiding
                    // the bar ends behind the middle digits.
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    // Integer cell width: a 95.5-wide strip gives 9 pixels per digit.
                    int midWidth = (int)rectF.Width / 10;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        if (sign.Contains(midContent[kk]))
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }
                        else
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }


                    }
                    // The check digit is underlined when it appears in the string "690", that is,
                    // when it is 6, 9 or 0.
                    if (("690").Contains(_cCheckSum.ToString()))
                    {
                        g.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, fonSize, fonSize + Excursion), strFormat);
                    }
                    else
                    {
                        g.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                   new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, fonSize, fonSize + Excursion), strFormat);
                    }
                    #endregion
                }
                else
                {
                    // Without underlining, the digits use 80% of the font size instead of 60%.
                    g.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    string midContent = Content.Substring(1, 10);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    int midWidth = (int)rectF.Width / 10;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    g.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                            new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, fonSize, fonSize + Excursion), strFormat);
                }
            }
            g.Restore(oldState);
        }
        /// <summary>
        /// UPC-A into a bitmap. Bars between modules 20 and 95 are shortened to leave room for the
        /// digits, while the guard bars outside that range stay nearly full height.
        /// </summary>
        private void DrawUPCABitmap()
        {
            if (_bmPatern == null) return;
            // Uses the same whole-number module check and widening as DrawCode39Bitmap.
            float curBarWidth = NoRotationBounds.Width / _bmPatern.Width;
            //条码列宽度小于了要求的最小宽度
            if (curBarWidth < MinModuleWidth)
            {
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                    _bounds.Width = _bmPatern.Width * MinModuleWidth;
                else _bounds.Height = _bmPatern.Width * MinModuleWidth;
            }
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();

                RectangleF rect = (RectangleF)NoRotationBounds;
                float oldhight = rect.Height;
                float fonSize = DefaultFontSize * CharSize;
                // Same brush rules as DrawCode39Bitmap: a transparent background and font-colour
                // bars, unless reverse colour swaps them.
                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);
                float x = rect.X;
                float y = rect.Y;
                float barWidth = rect.Width / _bmPatern.Width;
                newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                int fristNop = 0;
                int lastNop = 0;
                int lastOpenx = 0;
                int lastClosex = 0;
                int lastClosex2 = 0;
                int firstOpenx = 0;
                int firstClosex = 0;

                for (int i = 0; i < _bmPatern.Width; i++)
                {

                    if (_bmPatern[i, 0])
                    {
                        // Module indices 21..94 are the data area in the pattern as encoded with
                        // its 20-module margin. Changing the margin in BuildBitMatrix moves these
                        // limits.
                        if ((i > 20) && (i < 95) && rect.Height > fonSize && (BarcodeOptions != null && !BarcodeOptions.PureBarcode))
                        {
                            // Example: fonSize 12 at 96 DPI takes (int)13.2 = 13 pixels off each
                            // data bar.
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - (int)(fonSize * 1.1f * (ShareMemery.DPIX / 96f)));
                        }
                        else
                        {
                            // Guard bars, and data bars when no text is drawn, stop 6 pixels above
                            // the bottom.
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - 6);
                        }
                    }
                    x += barWidth;

                    int nextX = i + 1;
                    if (nextX < _bmPatern.Width)
                    {
                        if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                        {
                            fristNop++;
                        }
                        if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                        {
                            lastNop++;
                        }
                        if (fristNop == 1)
                        {
                            firstClosex = i;
                        }
                        if (lastNop == 3)
                        {
                            lastOpenx = i + 2;
                        }
                        if (fristNop == 26)
                        {
                            lastClosex = i + 2;
                        }
                        if (lastNop == 29)
                        {
                            lastClosex2 = i + 2;
                        }
                    }
                }
                if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                {
                    var strFormat = new StringFormat();
                    strFormat.LineAlignment = StringAlignment.Near;
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.FormatFlags = StringFormatFlags.NoClip;
                    x = rect.X;

                    y = rect.Bottom - fonSize * 1.1f * (ShareMemery.DPIX / 96f);
                    float _perWidth = rect.Width / (Content.Length);

                    // The leading number-system digit is right-aligned into the margin left of the
                    // first bar.
                    strFormat.Alignment = StringAlignment.Far;
                    newG.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                        new RectangleF(rect.X - rect.X, y + Excursion - rect.Y, (firstClosex + 1) * barWidth, fonSize + Excursion), strFormat);

                    strFormat.Alignment = StringAlignment.Center;
                    string midContent = Content.Substring(1, 10);
                    // A background strip is painted over the shortened bars before the digits are
                    // drawn, so no bar fragments show behind the text.
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth - rect.X, y + Excursion - rect.Y, (lastClosex - lastOpenx) * barWidth, rect.Bottom - y);
                    newG.FillRectangle(tmpBackBrush, rectF);
                    // Ten equal integer-width cells for the digits at positions 1 to 10 of
                    // Content.
                    int midWidth = (int)rectF.Width / 10;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        newG.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    // The check digit starts at lastClosex2, to the right of the last bars.
                    strFormat.Alignment = StringAlignment.Near;
                    newG.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                            new RectangleF(rect.X + lastClosex2 * barWidth - rect.X, y + Excursion - rect.Y, fonSize, fonSize + Excursion), strFormat);
                }
                newG.Dispose();
            }
        }
        /// <summary>
        /// Direct-to-Graphics UPC-E. The leading "0" is drawn as fixed text because BuildBitMatrix
        /// prepends it, and Content supplies the six middle digits.
        /// </summary>
        private void DrawUPCE(Graphics g)
        {
            RectangleF rect = (RectangleF)NoRotationBounds;
            var oldState = PrivateRotate(g);
            float oldhight = rect.Height;
            float fonSize = DefaultFontSize * CharSize;
            float x = rect.X;
            float y = rect.Y;
            float barWidth = rect.Width / _bmPatern.Width;
            g.FillRectangle(Brushes.White, rect);
            int fristNop = 0;
            int lastNop = 0;
            int lastOpenx = 0;
            int lastClosex = 0;
            int lastClosex2 = 0;
            int firstOpenx = 0;
            int firstClosex = 0;
            int lastClosex3 = 0;

            for (int i = 0; i < _bmPatern.Width; i++)
            {

                if (_bmPatern[i, 0])
                {
                    g.FillRectangle(new SolidBrush(Color.Black), x, y, barWidth, rect.Height - 6);
                }
                x += barWidth;

                int nextX = i + 1;
                if (nextX < _bmPatern.Width)
                {
                    if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                    {
                        fristNop++;
                    }
                    if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                    {
                        lastNop++;
                    }
                    if (fristNop == 1)
                    {
                        firstClosex = i;
                    }
                    // UPC-E has no centre guard, so its markers use different transition counts:
                    // 1, 14, 16 and 20.
                    if (lastNop == 1)
                    {
                        lastOpenx = i + 2;
                    }
                    if (fristNop == 14)
                    {
                        lastClosex = i + 2;
                    }
                    if (lastNop == 16)
                    {
                        lastClosex2 = i + 2;
                    }
                    if (fristNop == 20)
                    {
                        lastClosex3 = i + 2;
                    }
                }
            }
            if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
            {
                var strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Near;
                strFormat.Alignment = StringAlignment.Center;
                strFormat.FormatFlags = StringFormatFlags.NoClip;
                x = rect.X;

                y = rect.Bottom - fonSize;
                float _perWidth = rect.Width / (Content.Length);

                var sign = new char[] { '6', '9', '0' };
                if (_Is690 && (Content.Contains("6") || Content.Contains("9") || Content.Contains("0") || sign.Contains(_cCheckSum)))
                {
                    #region 划线
                    g.DrawString("0", new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    // Content must hold at least six characters, or Substring throws.
                    string midContent = Content.Substring(0, 6);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    // Six equal integer-width cells across the strip.
                    int midWidth = (int)rectF.Width / 6;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        if (sign.Contains(midContent[kk]))
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }
                        else
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }
                    }
                    if (("690").Contains(_cCheckSum.ToString()))
                    {
                        g.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, fonSize, fonSize + Excursion), strFormat);
                    }
                    else
                    {
                        g.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                   new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, fonSize, fonSize + Excursion), strFormat);
                    }
                    #endregion
                }
                else
                {
                    g.DrawString("0", new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    string midContent = Content.Substring(0, 6);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    int midWidth = (int)rectF.Width / 6;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    g.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                    new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, fonSize, fonSize + Excursion), strFormat);
                }
            }
            g.Restore(oldState);
        }
        /// <summary>
        /// UPC-E into a bitmap. Modules 9..50 are the data area for the 10-module margin used in
        /// BuildBitMatrix.
        /// </summary>
        private void DrawUPCEBitmap()
        {
            if (_bmPatern == null) return;
            float curBarWidth = NoRotationBounds.Width / _bmPatern.Width;
            //条码列宽度小于了要求的最小宽度
            if (curBarWidth < MinModuleWidth)
            {
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                    _bounds.Width = _bmPatern.Width * MinModuleWidth;
                else _bounds.Height = _bmPatern.Width * MinModuleWidth;
            }

            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();


                RectangleF rect = (RectangleF)NoRotationBounds;
                float oldhight = rect.Height;
                float fonSize = DefaultFontSize * CharSize;
                float x = rect.X;
                float y = rect.Y;
                float barWidth = rect.Width / _bmPatern.Width;

                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);
                newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                int fristNop = 0;
                int lastNop = 0;
                int lastOpenx = 0;
                int lastClosex = 0;
                int lastClosex2 = 0;
                int firstOpenx = 0;
                int firstClosex = 0;
                int lastClosex3 = 0;

                for (int i = 0; i < _bmPatern.Width; i++)
                {

                    if (_bmPatern[i, 0])
                    {
                        if ((i > 8 && i < 51) && rect.Height > fonSize && (BarcodeOptions != null && !BarcodeOptions.PureBarcode))
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - (int)(fonSize * 1.1f * (ShareMemery.DPIX / 96f)));
                        }
                        else
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - 6);
                        }
                    }
                    x += barWidth;

                    int nextX = i + 1;
                    if (nextX < _bmPatern.Width)
                    {
                        if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                        {
                            fristNop++;
                        }
                        if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                        {
                            lastNop++;
                        }
                        if (fristNop == 1)
                        {
                            firstClosex = i;
                        }
                        if (lastNop == 1)
                        {
                            lastOpenx = i + 2;
                        }
                        if (fristNop == 14)
                        {
                            lastClosex = i + 2;
                        }
                        if (lastNop == 16)
                        {
                            lastClosex2 = i + 2;
                        }
                        if (fristNop == 20)
                        {
                            lastClosex3 = i + 2;
                        }
                    }
                }
                if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                {
                    var strFormat = new StringFormat();
                    strFormat.LineAlignment = StringAlignment.Near;
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.FormatFlags = StringFormatFlags.NoClip;
                    x = rect.X;

                    y = rect.Bottom - fonSize * 1.1f * (ShareMemery.DPIX / 96f);
                    float _perWidth = rect.Width / (Content.Length);

                    newG.DrawString("0", new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                        new RectangleF(rect.X - rect.X, y + Excursion - rect.Y, firstClosex * barWidth, fonSize + Excursion), strFormat);

                    strFormat.Alignment = StringAlignment.Center;
                    string midContent = Content.Substring(0, 6);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth - rect.X, y + Excursion - rect.Y, (lastClosex - lastOpenx) * barWidth, rect.Bottom - y);
                    newG.FillRectangle(tmpBackBrush, rectF);
                    int midWidth = (int)rectF.Width / 6;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        newG.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    strFormat.Alignment = StringAlignment.Center;
                    // The check-digit cell is 80% of a font size wide, narrower than the full font
                    // size used in DrawUPCE.
                    newG.DrawString(_cCheckSum.ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                        new RectangleF(rect.X + lastClosex2 * barWidth - rect.X, y + Excursion - rect.Y, fonSize * 0.8f, fonSize + Excursion), strFormat);
                }
                newG.Dispose();
            }
        }

        /// <summary>
        /// Direct-to-Graphics EAN-8, drawn as two 4-digit halves. The second half is digits 5..7
        /// plus _cCheckSum.
        /// </summary>
        private void DrawEAN8(Graphics g)
        {
            RectangleF rect = (RectangleF)NoRotationBounds;
            var oldState = PrivateRotate(g);
            float oldhight = rect.Height;
            float fonSize = DefaultFontSize * CharSize;
            float x = rect.X;
            float y = rect.Y;
            float barWidth = rect.Width / _bmPatern.Width;
            g.FillRectangle(Brushes.White, rect);
            int fristNop = 0;
            int lastNop = 0;
            int lastOpenx = 0;
            int lastClosex = 0;
            int lastClosex2 = 0;
            int lastClosex3 = 0;
            int lastClosex4 = 0;
            for (int i = 0; i < _bmPatern.Width; i++)
            {

                if (_bmPatern[i, 0])
                {
                    g.FillRectangle(new SolidBrush(Color.Black), x, y, barWidth, rect.Height - 6);
                }
                x += barWidth;

                int nextX = i + 1;
                if (nextX < _bmPatern.Width)
                {
                    if ((!_bmPatern[i, 0]) && (_bmPatern[nextX, 0]))
                    {
                        fristNop++;
                    }
                    if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                    {
                        lastNop++;
                    }
                    if (fristNop == 1)
                    {
                        lastClosex2 = i;
                    }
                    if (lastNop == 1)
                    {
                        lastOpenx = i + 2;
                    }
                    // The left strip runs from the first bar-to-space marker to the tenth
                    // space-to-bar marker. The right strip runs from the eleventh bar-to-space
                    // marker to the twentieth space-to-bar marker.
                    if (fristNop == 10)
                    {
                        lastClosex = i + 2;
                    }
                    if (lastNop == 11)
                    {
                        lastClosex3 = i + 2;
                    }
                    if (fristNop == 20)
                    {
                        lastClosex4 = i + 2;
                    }
                }
            }
            if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
            {
                var strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Near;
                strFormat.Alignment = StringAlignment.Center;
                strFormat.FormatFlags = StringFormatFlags.NoClip;
                y = rect.Bottom - fonSize;
                var sign = new char[] { '6', '9', '0' };
                if (_Is690 && (Content.Contains("6") || Content.Contains("9") || Content.Contains("0") || sign.Contains(_cCheckSum)))
                {
                    #region 划线
                    string midContent = Content.Substring(0, 4);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    // Four equal integer-width cells per half.
                    int midWidth = (int)rectF.Width / 4;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        if (sign.Contains(midContent[kk]))
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }
                        else
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }


                    }

                    // Needs Content to have at least 7 characters.
                    string midContent2 = Content.Substring(4, 3).ToString() + _cCheckSum.ToString();
                    RectangleF rectF2 = new RectangleF(rect.X + lastClosex3 * barWidth, y + Excursion, (lastClosex4 - lastClosex3) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF2);
                    int midWidth2 = (int)rectF2.Width / 4;
                    for (int kk = 0; kk < midContent2.Length; kk++)
                    {
                        if (sign.Contains(midContent2[kk]))
                        {
                            g.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                    midWidth2, rectF2.Height), strFormat);
                        }
                        else
                        {
                            g.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                    midWidth2, rectF2.Height), strFormat);
                        }
                    }
                    #endregion
                }
                else
                {
                    string midContent = Content.Substring(0, 4);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    int midWidth = (int)rectF.Width / 4;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    string midContent2 = Content.Substring(4, 3).ToString() + _cCheckSum.ToString();
                    RectangleF rectF2 = new RectangleF(rect.X + lastClosex3 * barWidth, y + Excursion, (lastClosex4 - lastClosex3) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF2);
                    int midWidth2 = (int)rectF2.Width / 4;
                    for (int kk = 0; kk < midContent2.Length; kk++)
                    {
                        g.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                midWidth2, rectF2.Height), strFormat);
                    }
                }
            }
            g.Restore(oldState);
        }
        /// <summary>
        /// EAN-8 into a bitmap. Modules 6..33 and 38..65 are the two data halves for the 5-module
        /// margin, and the guard bars in between stay long.
        /// </summary>
        private void DrawEAN8Bitmap()
        {
            if (_bmPatern == null) return;
            float curBarWidth = NoRotationBounds.Width / _bmPatern.Width;
            //条码列宽度小于了要求的最小宽度
            if (curBarWidth < MinModuleWidth)
            {
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                    _bounds.Width = _bmPatern.Width * MinModuleWidth;
                else _bounds.Height = _bmPatern.Width * MinModuleWidth;
            }

            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();


                RectangleF rect = (RectangleF)NoRotationBounds;
                float oldhight = rect.Height;
                float fonSize = DefaultFontSize * CharSize;
                float x = rect.X;
                float y = rect.Y;
                float barWidth = rect.Width / _bmPatern.Width;
                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);
                newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                int fristNop = 0;
                int lastNop = 0;
                int lastOpenx = 0;
                int lastClosex = 0;
                int lastClosex2 = 0;
                int firstOpenx = 0;
                int firstClosex = 0;
                int lastClosex3 = 0;

                for (int i = 0; i < _bmPatern.Width; i++)
                {

                    if (_bmPatern[i, 0])
                    {
                        if (((i > 5 && i < 34) || (i > 37 && i < 66)) && rect.Height > fonSize && (BarcodeOptions != null && !BarcodeOptions.PureBarcode))
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - (int)(fonSize * 1.1f * (ShareMemery.DPIX / 96f)));
                        }
                        else
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - 6);
                        }
                    }
                    x += barWidth;

                    int nextX = i + 1;
                    if (nextX < _bmPatern.Width)
                    {
                        if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                        {
                            fristNop++;
                        }
                        if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                        {
                            lastNop++;
                        }
                        if (fristNop == 1)
                        {
                            firstClosex = i;
                        }
                        if (lastNop == 1)
                        {
                            lastOpenx = i + 2;
                        }
                        if (fristNop == 10)
                        {
                            lastClosex = i + 2;
                        }
                        if (lastNop == 11)
                        {
                            lastClosex2 = i + 2;
                        }
                        if (fristNop == 20)
                        {
                            lastClosex3 = i + 2;
                        }
                    }
                }
                if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
                {
                    var strFormat = new StringFormat();
                    strFormat.LineAlignment = StringAlignment.Near;
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.FormatFlags = StringFormatFlags.NoClip;
                    x = rect.X;

                    y = rect.Bottom - fonSize * 1.1f * (ShareMemery.DPIX / 96f);

                    string midContent = Content.Substring(0, 4);
                    // The left strip runs from lastOpenx to lastClosex in canvas coordinates and
                    // reaches down to the bottom of the box.
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth - rect.X, y + Excursion - rect.Y, (lastClosex - lastOpenx) * barWidth, rect.Bottom - y);
                    newG.FillRectangle(tmpBackBrush, rectF);
                    int midWidth = (int)rectF.Width / 4;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        newG.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    string midContent2 = Content.Substring(4, 3).ToString() + _cCheckSum.ToString();
                    // The ends of the right strip come from the eleventh bar-to-space and
                    // twentieth space-to-bar transitions.
                    RectangleF rectF2 = new RectangleF(rect.X + lastClosex2 * barWidth - rect.X, y + Excursion - rect.Y, (lastClosex3 - lastClosex2) * barWidth, rect.Bottom - y);
                    newG.FillRectangle(tmpBackBrush, rectF2);
                    // midWidth is reused for the four cells of the right half.
                    midWidth = (int)rectF2.Width / 4;
                    for (int kk = 0; kk < midContent2.Length; kk++)
                    {
                        newG.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(rectF2.X + kk * midWidth, rectF2.Y,
                                midWidth, rectF2.Height), strFormat);
                    }
                }
                newG.Dispose();
            }
        }
        /// <summary>
        /// Direct-to-Graphics EAN-13. The first digit goes outside the bars, then six digits, then
        /// five digits plus the check digit.
        /// </summary>
        private void DrawEAN13(Graphics g)
        {
            RectangleF rect = (RectangleF)NoRotationBounds;
            var oldState = PrivateRotate(g);
            float oldhight = rect.Height;
            float fonSize = DefaultFontSize * CharSize;
            float x = rect.X;
            float y = rect.Y;
            float barWidth = rect.Width / _bmPatern.Width;
            g.FillRectangle(Brushes.White, rect);
            int fristNop = 0;
            int lastNop = 0;
            int lastOpenx = 0;
            int lastClosex = 0;
            int lastClosex2 = 0;
            int firstOpenx = 0;
            int firstClosex = 0;
            int lastClosex3 = 0;

            for (int i = 0; i < _bmPatern.Width; i++)
            {

                if (_bmPatern[i, 0])
                {
                    g.FillRectangle(Brushes.Black, x, y, barWidth, rect.Height - 6);
                }
                x += barWidth;

                int nextX = i + 1;
                if (nextX < _bmPatern.Width)
                {
                    if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                    {
                        fristNop++;
                    }
                    if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                    {
                        lastNop++;
                    }
                    if (fristNop == 1)
                    {
                        firstClosex = i;
                    }
                    if (lastNop == 1)
                    {
                        lastOpenx = i + 2;
                    }
                    // EAN-13 markers: transitions 1, 14, 15 and 28 bound the left and right
                    // six-digit groups.
                    if (fristNop == 14)
                    {
                        lastClosex = i + 2;
                    }
                    if (lastNop == 15)
                    {
                        lastClosex2 = i + 2;
                    }
                    if (fristNop == 28)
                    {
                        lastClosex3 = i + 2;
                    }
                }
            }
            if (rect.Height > fonSize && !BarcodeOptions.PureBarcode)
            {
                var strFormat = new StringFormat();
                strFormat.LineAlignment = StringAlignment.Near;
                strFormat.Alignment = StringAlignment.Center;
                strFormat.FormatFlags = StringFormatFlags.NoClip;
                x = rect.X;

                y = rect.Bottom - fonSize;
                float _perWidth = rect.Width / (Content.Length);

                var sign = new char[] { '6', '9', '0' };
                if (_Is690 && (Content.Contains("6") || Content.Contains("9") || Content.Contains("0") || sign.Contains(_cCheckSum)))
                {
                    #region 划线
                    if (sign.Contains(Content[0]))
                    {
                        g.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    }
                    else
                    {
                        g.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);
                    }
                    // The left group is Content at positions 1 to 6; Content[0] was already drawn
                    // in the margin.
                    string midContent = Content.Substring(1, 6);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    int midWidth = (int)rectF.Width / 6;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        if (sign.Contains(midContent[kk]))
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }
                        else
                        {
                            g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                    midWidth, rectF.Height), strFormat);
                        }


                    }

                    string midContent2 = Content.Substring(7, 5).ToString() + _cCheckSum.ToString();
                    RectangleF rectF2 = new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, (lastClosex3 - lastClosex2) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF2);
                    // Six equal integer-width cells per group.
                    int midWidth2 = (int)rectF2.Width / 6;
                    for (int kk = 0; kk < midContent2.Length; kk++)
                    {
                        if (sign.Contains(midContent2[kk]))
                        {
                            g.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.6f, FontStyle.Underline), Brushes.Black,
                                    new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                    midWidth2, rectF2.Height), strFormat);
                        }
                        else
                        {
                            g.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.6f), Brushes.Black,
                                    new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                    midWidth2, rectF2.Height), strFormat);
                        }
                    }
                    #endregion
                }
                else
                {
                    g.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                    new RectangleF(rect.X, y + Excursion, firstClosex * barWidth, fonSize + Excursion), strFormat);

                    string midContent = Content.Substring(1, 6);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth, y + Excursion, (lastClosex - lastOpenx) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF);
                    int midWidth = (int)rectF.Width / 6;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        g.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }

                    string midContent2 = Content.Substring(7, 5).ToString() + _cCheckSum.ToString();
                    RectangleF rectF2 = new RectangleF(rect.X + lastClosex2 * barWidth, y + Excursion, (lastClosex3 - lastClosex2) * barWidth, fonSize + Excursion);
                    g.FillRectangle(Brushes.White, rectF2);
                    int midWidth2 = (int)rectF2.Width / 6;
                    for (int kk = 0; kk < midContent2.Length; kk++)
                    {
                        g.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.8f), Brushes.Black,
                                new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                midWidth2, rectF2.Height), strFormat);
                    }
                }
            }
            g.Restore(oldState);
        }
        /// <summary>
        /// EAN-13 into a bitmap. Modules 14..55 and 60..101 are the data halves for the 20-module
        /// margin.
        /// </summary>
        private void DrawEAN13Bitmap()
        {
            if (_bmPatern == null) return;
            float curBarWidth = NoRotationBounds.Width / _bmPatern.Width;
            //条码列宽度小于了要求的最小宽度
            if (curBarWidth < MinModuleWidth)
            {
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                    _bounds.Width = _bmPatern.Width * MinModuleWidth;
                else _bounds.Height = _bmPatern.Width * MinModuleWidth;
            }
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();


                RectangleF rect = (RectangleF)NoRotationBounds;
                float oldhight = rect.Height;
                float fonSize = DefaultFontSize * CharSize;
                float x = rect.X;
                float y = rect.Y;
                float barWidth = rect.Width / _bmPatern.Width;
                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);
                newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                int fristNop = 0;
                int lastNop = 0;
                int lastOpenx = 0;
                int lastClosex = 0;
                int lastClosex2 = 0;
                int firstOpenx = 0;
                int firstClosex = 0;
                int lastClosex3 = 0;

                for (int i = 0; i < _bmPatern.Width; i++)
                {

                    if (_bmPatern[i, 0])
                    {
                        if (((i > 13 && i < 56) || (i > 59 && i < 102)) && rect.Height > fonSize && (BarcodeOptions != null && !BarcodeOptions.PureBarcode))
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - (int)(fonSize * 1.1f * (ShareMemery.DPIX / 96f)));
                        }
                        else
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, rect.Height - 6);
                        }
                    }
                    x += barWidth;

                    int nextX = i + 1;
                    if (nextX < _bmPatern.Width)
                    {
                        if ((!_bmPatern[i, 0]) && _bmPatern[nextX, 0])
                        {
                            fristNop++;
                        }
                        if (_bmPatern[i, 0] && (!_bmPatern[nextX, 0]))
                        {
                            lastNop++;
                        }
                        if (fristNop == 1)
                        {
                            firstClosex = i;
                        }
                        if (lastNop == 1)
                        {
                            lastOpenx = i + 2;
                        }
                        if (fristNop == 14)
                        {
                            lastClosex = i + 2;
                        }
                        if (lastNop == 15)
                        {
                            lastClosex2 = i + 2;
                        }
                        if (fristNop == 28)
                        {
                            lastClosex3 = i + 2;
                        }
                    }
                }
                if (rect.Height > fonSize && BarcodeOptions != null && !BarcodeOptions.PureBarcode)
                {
                    var strFormat = new StringFormat();
                    strFormat.LineAlignment = StringAlignment.Near;
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.FormatFlags = StringFormatFlags.NoClip;
                    x = rect.X;

                    y = rect.Bottom - fonSize * 1.1f * (ShareMemery.DPIX / 96f);
                    float _perWidth = rect.Width / (Content.Length);

                    strFormat.Alignment = StringAlignment.Far;
                    // The leading digit is right-aligned into the left margin.
                    newG.DrawString(Content[0].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                        new RectangleF(rect.X - rect.X, y + Excursion - rect.Y, firstClosex * barWidth, y - rect.Y), strFormat);

                    strFormat.Alignment = StringAlignment.Center;
                    string midContent = Content.Substring(1, 6);
                    RectangleF rectF = new RectangleF(rect.X + lastOpenx * barWidth - rect.X, y + Excursion - rect.Y, (lastClosex - lastOpenx) * barWidth, rect.Bottom - y);
                    newG.FillRectangle(tmpBackBrush, rectF);
                    int midWidth = (int)rectF.Width / 6;
                    for (int kk = 0; kk < midContent.Length; kk++)
                    {
                        newG.DrawString(midContent[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(rectF.X + kk * midWidth, rectF.Y,
                                midWidth, rectF.Height), strFormat);
                    }
                    // Needs at least 12 characters. The check digit shown is the computed one,
                    // matching what was encoded.
                    string midContent2 = Content.Substring(7, 5).ToString() + _cCheckSum.ToString();
                    RectangleF rectF2 = new RectangleF(rect.X + lastClosex2 * barWidth - rect.X, y + Excursion - rect.Y, (lastClosex3 - lastClosex2) * barWidth, rect.Bottom - y);
                    newG.FillRectangle(tmpBackBrush, rectF2);
                    int midWidth2 = (int)rectF2.Width / 6;
                    for (int kk = 0; kk < midContent2.Length; kk++)
                    {
                        newG.DrawString(midContent2[kk].ToString(), new Font("Arial", fonSize * 0.8f), tmpFrontBrush,
                                new RectangleF(rectF2.X + kk * midWidth2, rectF2.Y,
                                midWidth2, rectF2.Height), strFormat);
                    }
                }
                newG.Dispose();
            }
        }

        private void DrawPDF417(Graphics g)
        {
            RectangleF rect = (RectangleF)NoRotationBounds;
            var oldState = PrivateRotate(g);
            float x = rect.X;
            float y = rect.Y;
            // getEnclosingRectangle returns {left, top, width, height} of the set modules. Only
            // width and height are used as loop limits, starting from 0, which assumes zero
            // margin, as BuildBitMatrix sets it.
            int[] enclosing = _bmPatern.getEnclosingRectangle(); //获取真实长宽（去除空白）
            // Width and height stretch independently: a 340×100 box over a 170×25 pattern gives
            // modules of 2×4 pixels.
            float barWidth = rect.Width / _bmPatern.Width;
            float barHeight = rect.Height / _bmPatern.Height;
            g.FillRectangle(Brushes.White, rect);
            // The outer loop walks columns and the inner loop walks rows, so y resets after each
            // column.
            for (int i = 0; i < enclosing[2]; i++)
            {
                for (int j = 0; j < enclosing[3]; j++)
                {
                    if (_bmPatern[i, j])
                    {
                        g.FillRectangle(Brushes.Black, x, y, barWidth, barHeight);
                    }
                    y += barHeight;
                }
                x += barWidth;
                y = rect.Y;
            }
            g.Restore(oldState);
        }
        /// <summary>
        /// PDF417 into a bitmap. Each module is stretched independently on both axes to fill the
        /// box.
        /// </summary>
        private void DrawPDF417Bitmap()
        {
            // Without a pattern no canvas is created, and BarCodeBitmap stays null.
            if (_bmPatern == null) return;
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();

                RectangleF rect = (RectangleF)NoRotationBounds;
                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);

                float x = rect.X;
                float y = rect.Y;
                int[] enclosing = _bmPatern.getEnclosingRectangle(); //获取真实长宽（去除空白）
                float barWidth = rect.Width / _bmPatern.Width;
                float barHeight = rect.Height / _bmPatern.Height;
                newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                for (int i = 0; i < enclosing[2]; i++)
                {
                    for (int j = 0; j < enclosing[3]; j++)
                    {
                        if (_bmPatern[i, j])
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, barHeight);
                        }
                        y += barHeight;
                    }
                    x += barWidth;
                    y = rect.Y;
                }

                newG.Dispose();
            }
        }

        private void DrawQRCode(Graphics g)
        {
            RectangleF rect = (RectangleF)NoRotationBounds;
            var oldState = PrivateRotate(g);
            float x = rect.X;
            float y = rect.Y;
            float barWidth = rect.Width / _bmPatern.Width;
            // Modules are forced square by using the width for the height, so a box taller than it
            // is wide leaves empty space at the bottom.
            rect.Height = rect.Width;
            g.FillRectangle(Brushes.White, rect);
            for (int i = 0; i < _bmPatern.Width; i++)
            {

                for (int j = 0; j < _bmPatern.Height; j++)
                {

                    if (_bmPatern[i, j])
                    {
                        g.FillRectangle(Brushes.Black, x, y, barWidth, barWidth);
                    }
                    y += barWidth;
                }
                x += barWidth;
                y = rect.Y;
            }
            g.Restore(oldState);
        }
        /// <summary>
        /// Paints square QR modules sized from the box width and optionally centres a logo on top.
        /// Example: a box 200 wide and a 25-module matrix give modules of 8 pixels.
        /// </summary>
        private void DrawQRCodeBitmap()
        {
            if (_bmPatern == null) return;
            BarCodeBitmap = new Bitmap(Convert.ToInt32(NoRotationBounds.Width), Convert.ToInt32(NoRotationBounds.Height));
            using (Graphics newG = Graphics.FromImage(BarCodeBitmap))
            {
                var oldState = newG.Save();
                RectangleF rect = (RectangleF)NoRotationBounds;
                rect.Height = rect.Width;
                var tmpBackColor = ReverseColor ? Color.White : Color.Transparent;
                var tmpFrontColor = (Color)_frontColor;
                Brush tmpBackBrush = new SolidBrush(ReverseColor ? tmpFrontColor : tmpBackColor);
                Brush tmpFrontBrush = new SolidBrush(ReverseColor ? tmpBackColor : tmpFrontColor);
                newG.FillRectangle(tmpBackBrush, new Rectangle(0, 0, BarCodeBitmap.Width, BarCodeBitmap.Height));
                float x = rect.X;
                float y = rect.Y;
                // Float division: a 200-wide box over a 29-module matrix gives modules about 6.9
                // pixels wide, which exactly fill the width.
                float barWidth = rect.Width / _bmPatern.Width;
                for (int i = 0; i < _bmPatern.Width; i++)
                {
                    for (int j = 0; j < _bmPatern.Height; j++)
                    {
                        if (_bmPatern[i, j])
                        {
                            newG.FillRectangle(tmpFrontBrush, x - rect.X, y - rect.Y, barWidth, barWidth);
                        }
                        y += barWidth;
                    }
                    x += barWidth;
                    y = rect.Y;
                }
                // The logo is drawn LogoSize × LogoSize in the middle and covers modules there. A
                // decode error from unreadable LogoData is swallowed, so the code is drawn without
                // the logo.
                if (ShowLogo && LogoData != null && LogoSize > 0)
                {
                    try
                    {
                        if (LogoData != null)
                        {
                            using (Stream imgByteStream = new MemoryStream(LogoData))
                            {
                                using (Image imgTmp = System.Drawing.Image.FromStream(imgByteStream))
                                {
                                    if (imgTmp != null)
                                    {
                                        // The logo is centred on the square drawing area, which
                                        // sits at the top of a taller canvas. Example: a 200-wide
                                        // box with LogoSize 40 puts a 40×40 logo at (80, 80),
                                        // scaled from the full source image.
                                        newG.DrawImage(imgTmp, new RectangleF((rect.Width - LogoSize) / 2, (rect.Height - LogoSize) / 2, LogoSize, LogoSize),
                                           new RectangleF(0, 0, imgTmp.Width, imgTmp.Height), GraphicsUnit.Pixel);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                newG.Dispose();
            }
        }
        #endregion
        #endregion
        #region 批次/自动码
        /// <summary>
        /// 绑定循环条码
        /// </summary>
        public void BindSnData()
        {
            // Once Index reaches Count, nothing changes.
            if (Index < Count)
            {
                // The base is OldContent, the text recorded at the last Draw. Calling again with
                // the same Index gives the same result rather than stepping twice.
                string oldData = OldContent;
                int suffix = 0;
                // The widest numeric tail is tried first. A shorter tail is only used when the
                // longer one does not parse, so "A12" steps the "12" and keeps the "A".
                if (oldData.Length >= 4 && int.TryParse(oldData.Substring(oldData.Length - 4, 4), out suffix) && suffix > -1)
                {
                    // Index is an offset from the base, not a step of 1: the base "A0005" with
                    // Index 3 gives "A0008".
                    suffix += Index;
                    // Passing the limit wraps to 0. Example: a 4-digit tail 9999 with Index 2
                    // gives 10001, which becomes 0000.
                    if (suffix > 10000) suffix = 0;
                    // The check is strictly greater than, so a sum of exactly 10000 is kept and
                    // formatted as five digits.
                    oldData = oldData.Substring(0, oldData.Length - 4) + suffix.ToString("0000");
                }
                else if (oldData.Length >= 3 && int.TryParse(oldData.Substring(oldData.Length - 3, 3), out suffix) && suffix > -1)
                {
                    // Three-digit tail: "AB123" fails the four-character parse of "B123" and lands
                    // here, so Index 1 gives "AB124".
                    suffix += Index;
                    if (suffix > 1000) suffix = 0;
                    oldData = oldData.Substring(0, oldData.Length - 3) + suffix.ToString("000");
                }
                else if (oldData.Length >= 2 && int.TryParse(oldData.Substring(oldData.Length - 2, 2), out suffix) && suffix > -1)
                {
                    // Two-digit tail: "A12" with Index 3 gives "A15".
                    suffix += Index;
                    if (suffix > 100) suffix = 0;
                    oldData = oldData.Substring(0, oldData.Length - 2) + suffix.ToString("00");
                }
                else if (oldData.Length >= 1 && int.TryParse(oldData.Substring(oldData.Length - 1, 1), out suffix) && suffix > -1)
                {
                    // Single digit: "AB9" with Index 1 gives 10, which is not above 10 and prints
                    // as "AB10". Index 2 gives 11, which wraps to "AB0".
                    suffix += Index;
                    if (suffix > 10) suffix = 0;
                    oldData = oldData.Substring(0, oldData.Length - 1) + suffix.ToString("0");
                }
                else
                {
                    //末位为字母时按索引递增
                    char code = Convert.ToChar(char.Parse(oldData.Substring(oldData.Length - 1, 1)) + Index);
                    if (code < 'a' && code > 'z')
                    {
                        code = 'a';
                    }
                    else if (code < 'A' && code > 'Z')
                    {
                        code = 'A';
                    }
                    // The last character moves forward by Index code points: "AB" with Index 1
                    // gives "AC". An empty base fails every numeric check and throws here on
                    // Substring.
                    oldData = oldData.Substring(0, oldData.Length - 1) + code;
                }
                // Assigning Content re-encodes. OldContent keeps the base value until the next
                // Draw.
                Content = oldData;
            }
        }
        /// <summary>
        /// 重置自动条码
        /// </summary>
        public void ResetIndex()
        {
            // Restarts serial stepping from the base value.
            Index = 0;
        }
        #endregion
        /// <summary>
        /// 绘制填充内容
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawFillContent(Graphics g)
        {

        }


        /// <summary>
        /// No barcode-specific handling here. The size comparison in Draw decides whether the
        /// cached bitmap is rebuilt at the new size.
        /// </summary>
        public override void Resize(float scaleX, float scaleY)
        {
            base.Resize(scaleX, scaleY);
        }


        /// <summary>
        /// 调整条码类型特点，自动调整显示结果
        /// 主要目的：
        /// 1、调整长宽比，不然图片可能会拉伸
        /// 2、调整条码像素，防止缩放会影响识读
        /// </summary>
        public override void ApplyChanged()
        {
            //有条码位图
            if (_bmPatern != null)
            {

                // At 0 or 180 degrees the minimum applies to the height; rotated boxes enforce it
                // on the width instead.
                if (RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0
                    || RotationAngle == Vellevia.LibCore.DrawObjects.RotationAngle.Angle_180)
                {
                    //自动调整高度，保证最小高度
                    if (!(BarcodeFormat == BarcodeFormat.QR_CODE && BarcodeFormat == BarcodeFormat.AZTEC)
                        || BarcodeFormat != BarcodeFormat.DATA_MATRIX)
                    {
                        // Example: font 12, CharSize 1 and text on give a minimum of 42 pixels.
                        var fixedHeigth = (BarcodeOptions != null && BarcodeOptions.PureBarcode) ? 30 : (int)(30 + DefaultFontSize * CharSize);
                        //设置最小高度
                        if (_bounds.Height < fixedHeigth)
                            _bounds.Height = fixedHeigth;
                    }
                }
                else
                {
                    // In a rotated box the long side must hold at least two pixels per module.
                    _bounds.Width = Math.Max(_bounds.Width, _bmPatern.Height * 2);
                    _bounds.Height = Math.Max(_bounds.Height, _bmPatern.Width * 2);

                    //自动调整高度，保证最小高度
                    if (!(BarcodeFormat == BarcodeFormat.QR_CODE && BarcodeFormat == BarcodeFormat.AZTEC)
                        || BarcodeFormat != BarcodeFormat.DATA_MATRIX)
                    {
                        var fixedHeigth = (BarcodeOptions != null && BarcodeOptions.PureBarcode) ? 30 : (int)(30 + DefaultFontSize * CharSize);
                        //设置最小高度
                        if (_bounds.Width < fixedHeigth)
                            _bounds.Width = fixedHeigth;
                    }
                }
            }

            //上下一致的条码
            if (BarcodeFormat == BarcodeFormat.QR_CODE || BarcodeFormat == BarcodeFormat.AZTEC
                || BarcodeFormat == BarcodeFormat.DATA_MATRIX)
                _bounds.Width = _bounds.Height = _bounds.Height = _bounds.Width = Math.Min(_bounds.Width, _bounds.Height);
            // Zint's square formats are also squared to the shorter side: a 300×120 box becomes
            // 120×120.
            if (BarcodeFormatEx == BarcodeFormatEx.HanXin || BarcodeFormatEx == BarcodeFormatEx.MaxiCode
                || BarcodeFormatEx == BarcodeFormatEx.Aztec)
                _bounds.Width = _bounds.Height = _bounds.Height = _bounds.Width = Math.Min(_bounds.Width, _bounds.Height);

            // ISBT 128 keeps at least 200 pixels of width.
            if (BarcodeFormatEx == BarcodeFormatEx.ISBT128)
                _bounds.Width = Math.Max(_bounds.Width, 200);

            // The shared BarcodeOptions must follow the final bounds before the base class applies
            // them.
            UpdateOptionsByBounds();
            base.ApplyChanged();
        }
        /// <summary>
        /// 根据图片设置尺寸信息
        /// </summary>
        public void UpdateBoundsByImage(Bitmap bitmap)
        {
            // A failed generator returns null, which leaves the box unchanged.
            if (bitmap == null) return;
            //根据图片修改绑定大小
            if ((int)RotationAngle % 180 == 0)
            {
                // At 0 or 180 degrees the image and the box share orientation, so the sizes copy
                // across directly.
                _bounds.Width = bitmap.Width;
                _bounds.Height = bitmap.Height;
            }
            else
            {
                // At 90 or 270 degrees width and height swap: a 300×100 image gives a box 100 wide
                // and 300 high.
                _bounds.Width = bitmap.Height;
                _bounds.Height = bitmap.Width;
            }
        }
        /// <summary>
        /// 根据当前显示区域设置打印图片尺寸
        /// </summary>
        public void UpdateOptionsByBounds()
        {
            // The unrotated box gives the symbol's own width and height, whatever the rotation.
            var tmpRect = NoRotationBounds;
            if (BarcodeOptions != null)
            {
                // Writes into the shared BarcodeOptions, which the default ZXing branch of
                // InitBitmap also reads and overwrites.
                BarcodeOptions.Width = tmpRect.Width;
                BarcodeOptions.Height = tmpRect.Height;
            }
        }
        /// <summary>
        /// 获取ZPL定位的条码类型(打印机特性)
        /// </summary>
        /// <returns>ZPL条码类型编码</returns>
        public int GetZPLCodeType()
        {
            // Stays 0 when BarcodeFormatEx has no case below.
            int Code = 0;
            // Same routing test as InitBitmap, so the code returned matches the path that drew the
            // element.
            if (BarcodeFormat == 0 && BarcodeFormatEx >= 0)
            {
                try
                {
                    switch (BarcodeFormatEx)
                    {
                        //使用扩展条码动态库
                        case BarcodeFormatEx.Code11: Code = 39; break;
                        case BarcodeFormatEx.EAN2Addon: Code = 90; break;
                        case BarcodeFormatEx.EAN5Addon: Code = 91; break;
                        case BarcodeFormatEx.Code128_A: Code = 12; break;
                        case BarcodeFormatEx.Code128: Code = 7; break;
                        case BarcodeFormatEx.Code128_B: Code = 13; break;
                        case BarcodeFormatEx.Code128_C: Code = 14; break;
                        case BarcodeFormatEx.GS1128: Code = 86; break;
                        case BarcodeFormatEx.Plessey: Code = 34; break;
                        case BarcodeFormatEx.Postnet: Code = 73; break;
                        case BarcodeFormatEx.C25IATA: Code = 44; break;
                        case BarcodeFormatEx.C25Standard: Code = 10; break;
                        case BarcodeFormatEx.C25Interleaved: Code = 42; break;
                        case BarcodeFormatEx.Logmars: Code = 45; break;
                        case BarcodeFormatEx.MSIPlessey: Code = 70; break;
                        case BarcodeFormatEx.Planet: Code = 72; break;
                        case BarcodeFormatEx.CodablockF: Code = 38; break;
                        case BarcodeFormatEx.Code49: Code = 25; break;
                        case BarcodeFormatEx.MaxiCode: Code = 29; break;
                        case BarcodeFormatEx.MicroPDF417: Code = 68; break;
                        case BarcodeFormatEx.Aztec: Code = 17; break;
                        case BarcodeFormatEx.HanXin: Code = 22; break;
                        case BarcodeFormatEx.DbarOmn: Code = 58; break;
                        // ISBT 128 and TLC39 have no code here, so callers must treat -1 as "no
                        // ZPL type".
                        case BarcodeFormatEx.ISBT128: Code = -1; break;
                        case BarcodeFormatEx.TLC39: Code = -1; break;
                        case BarcodeFormatEx.ITF14: Code = 4; break;
                        case BarcodeFormatEx.C25Industrial: Code = 90; break;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                {
                    switch (BarcodeFormat)
                    {
                        case BarcodeFormat.CODE_39: Code = 11; break;
                        case BarcodeFormat.CODE_93: Code = 9; break;
                        case BarcodeFormat.CODE_128: Code = 13; break;
                        case BarcodeFormat.CODABAR: Code = 18; break;
                        case BarcodeFormat.ITF: Code = 10; break;
                        case BarcodeFormat.UPC_A: Code = 2; break;
                        case BarcodeFormat.UPC_E: Code = 3; break;
                        case BarcodeFormat.EAN_8: Code = 1; break;
                        case BarcodeFormat.EAN_13: Code = 0; break;
                        case BarcodeFormat.PDF_417: Code = 21; break;
                        case BarcodeFormat.QR_CODE: Code = 16; break;
                        // Any other ZXing format reports the same code as QR_CODE.
                        default: Code = 16; break;
                    }
                }
            }
            return Code;
        }
        #endregion
    }
}
