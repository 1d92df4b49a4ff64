/*
 * Picks replacement fonts for PDF rendering through the PDF library's custom substitution hook,
 * and adds a few small MainForm members. The nested substitution class looks up its candidate
 * fonts once, in its constructor. Each style slot falls back to one default font when none of its
 * own candidates is installed. On each request, TrySubstitute lowercases the requested font name
 * and leaves embedded fonts and symbol or barcode fonts alone. It then sorts the name by keywords
 * and tokens into CJK serif or sans, Latin serif or sans, monospace, script or default. The helper
 * methods are static string checks and repository lookups with no shared state.
 */
using System;
using Aspose.Pdf.Text;
using Vellevia.Forms;

namespace VelnoTix
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class MainForm : MdiNo3DForm, AsNum.Aliexpress.Interface.IScreenShoterObserver
    {
        public static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        public static string OldLanguage = "";
        private static readonly object PdfFontSubstitutionLock = new object();

        #region timeReadlabel
        private void EnableLabelReadTimer() => timeReadlabel.Enabled = true;
        #endregion

        #region PDF 字体替换
        /// <summary>
        /// PDF 字体替换：按字体名称选择本机可用的字体
        /// </summary>
        private sealed class GeneralPdfFontSubstitution : CustomFontSubstitutionBase
        {
            /// <summary>
            /// Each slot holds the first installed candidate for one style family, or else the
            /// fallback font; it is null only when neither its candidates nor the fallback could be
            /// found.
            /// </summary>
            private readonly Font _cjkSerifFont;
            private readonly Font _latinSerifFont;
            private readonly Font _cjkSansFont;
            private readonly Font _latinSansFont;
            private readonly Font _monospaceFont;
            private readonly Font _scriptFont;
            private readonly Font _fallbackFont;

            public GeneralPdfFontSubstitution()
            {
                // The fallback is looked up first because every other slot uses it when its own
                // candidates are all missing.
                _fallbackFont = FindFirstAvailableFont("HarmonyOS Sans SC");
                _cjkSerifFont = FindFirstAvailableFont("STSong", "SimSun", "NSimSun", "Vellevia MSung") ?? _fallbackFont;
                _latinSerifFont = FindFirstAvailableFont("Times New Roman", "Cambria", "Georgia", "Vellevia Roman") ?? _fallbackFont;
                _cjkSansFont = FindFirstAvailableFont("Microsoft YaHei", "SimHei", "Vellevia Simhei") ?? _fallbackFont;
                _latinSansFont = FindFirstAvailableFont("Arial", "Helvetica", "Tahoma", "Verdana") ?? _fallbackFont;
                _monospaceFont = FindFirstAvailableFont("Consolas", "Courier New", "Vellevia OCR-A") ?? _fallbackFont;
                // Script style tries the CJK serif slot before the general fallback.
                _scriptFont = FindFirstAvailableFont("KaiTi", "FangSong") ?? _cjkSerifFont ?? _fallbackFont;
            }

            public override bool TrySubstitute(OriginalFontSpecification originalFontSpecification, out Font substitutionFont)
            {
                // A null specification is treated as an empty name, which matches no keyword and
                // ends in the fallback branch.
                string fontName = originalFontSpecification != null
                    ? (originalFontSpecification.OriginalFontName ?? string.Empty)
                    : string.Empty;
                // The lowered name matters for the token switch in IsCjkFontName, which compares
                // exactly; the keyword checks ignore case anyway.
                string lowerName = fontName.ToLowerInvariant();

                // 已嵌入且无需替换的字体保持原样
                if (originalFontSpecification != null && originalFontSpecification.IsEmbedded && !originalFontSpecification.IsSubstitutionUnavoidable)
                {
                    substitutionFont = null;
                    return false;
                }

                // 符号、条码类字体不替换
                if (IsSymbolFont(lowerName))
                {
                    substitutionFont = null;
                    return false;
                }

                // Example: a name like "Foo Sans SC" becomes "foo sans sc"; no CJK keyword
                // matches, but the token "sc" does, and with no serif keyword it maps to the CJK
                // sans slot.
                if (IsCjkFontName(lowerName))
                {
                    // Inside the CJK branch only the serif or sans split is made, so a name like
                    // "Foo Serif SC" gets the CJK serif slot.
                    substitutionFont = ContainsAny(lowerName, "serif", "song", "sung", "ming", "mincho", "batang", "宋", "明")
                        ? _cjkSerifFont
                        : _cjkSansFont;
                    // Returning false here or below reports that no substitute is available, which
                    // happens only when the chosen slot is null.
                    return substitutionFont != null;
                }

                // Outside the CJK branch the keyword groups are tested in this order and the first
                // match wins, so a name containing both "roman" and "mono" gets the Latin serif
                // slot.
                if (ContainsAny(lowerName, "song", "sung", "ming", "mincho", "batang", "宋", "明"))
                {
                    substitutionFont = _cjkSerifFont;
                }
                else if (ContainsAny(lowerName, "times", "serif", "roman", "cambria", "georgia"))
                {
                    substitutionFont = _latinSerifFont;
                }
                else if (ContainsAny(lowerName, "mono", "courier", "consolas", "code", "typewriter", "ocr"))
                {
                    substitutionFont = _monospaceFont;
                }
                else if (ContainsAny(lowerName, "script", "cursive", "hand", "kaiti", "kai", "fangsong", "楷", "仿宋"))
                {
                    substitutionFont = _scriptFont;
                }
                else if (ContainsAny(lowerName, "hei", "gothic", "yahei", "heiti", "黑"))
                {
                    substitutionFont = _cjkSansFont;
                }
                else if (ContainsAny(lowerName, "sans", "arial", "helvetica", "tahoma", "verdana", "calibri"))
                {
                    substitutionFont = _latinSansFont;
                }
                else
                {
                    // Names that match no group, including the empty name, get the fallback font.
                    substitutionFont = _fallbackFont;
                }
                return substitutionFont != null;
            }

            /// <summary>
            /// Decides whether a lowercased name denotes a CJK font in three passes: known family
            /// keywords anywhere in the name, then whole region or script tokens after splitting on
            /// separators, then any kana, unified ideograph or Hangul syllable character.
            /// </summary>
            private static bool IsCjkFontName(string fontName)
            {
                if (ContainsAny(fontName, "harmonyos", "source han", "sourcehan", "siyuan", "思源", "pingfang", "苹方",
                    "hiragino", "yahei", "msyh", "dengxian", "等线", "founder", "方正", "hanyi", "汉仪", "yuanti", "圆体",
                    "song", "sung", "ming", "mincho", "batang", "heiti", "gothic", "kaiti", "fangsong"))
                {
                    return true;
                }

                // Splitting stops short codes from matching inside ordinary words: "sc" is a token
                // in "foo-sc" but not in "script".
                string[] tokens = fontName.Split(new[] { ' ', '-', '_', '+', '.', ',', '(', ')', '/' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string token in tokens)
                {
                    switch (token)
                    {
                        case "sc":
                        case "tc":
                        case "hk":
                        case "jp":
                        case "kr":
                        case "cn":
                        case "gb":
                        case "gbk":
                        case "cjk":
                        case "han":
                            return true;
                    }
                }

                // 假名、汉字、韩文字符
                foreach (char ch in fontName)
                {
                    if ((ch >= '\u3040' && ch <= '\u30FF')
                        || (ch >= '\u4E00' && ch <= '\u9FFF')
                        || (ch >= '\uAC00' && ch <= '\uD7AF'))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Broad words such as "math" or "icon" also count as symbol fonts here, so a name
            /// containing both "cambria" and "math" returns unmapped before the Latin serif rule
            /// can see it.
            /// </summary>
            private static bool IsSymbolFont(string fontName)
            {
                return ContainsAny(fontName, "symbol", "wingding", "webding", "dingbat", "zapfdingbats", "barcode", "bar-code",
                    "code 39", "code39", "code 128", "code128", "qrcode", "icon", "glyph", "emoji", "music", "math",
                    "fontawesome", "material icons", "segoe mdl2", "marlett", "lansavio", "lp symbol", "vellevia barcode");
            }

            /// <summary>
            /// Returns the first name the font repository can resolve, in argument order, or null
            /// if none resolves; an exception from one lookup is ignored and the next name is
            /// tried.
            /// </summary>
            private static Font FindFirstAvailableFont(params string[] fontNames)
            {
                foreach (string name in fontNames)
                {
                    try
                    {
                        Font font = FontRepository.FindFont(name);
                        if (font != null)
                            return font;
                    }
                    catch
                    {
                    }
                }
                return null;
            }

            /// <summary>
            /// Ordinal, case-insensitive substring test; it returns true on the first keyword
            /// found, and an empty keyword list yields false.
            /// </summary>
            private static bool ContainsAny(string value, params string[] keywords)
            {
                foreach (string keyword in keywords)
                {
                    if (value.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region CheckUpdateFirmware

        public delegate void UpdateFirmware(bool isUpdate, string errMsg);

        #endregion

        #region UpdateLabel

        public delegate void UpdateLabel(string kind, string model, float dpi, bool needRefresh, bool recolor);

        #endregion

        #region WatcherUSBDEVICE

        public delegate void WatcherUSBDEVICE();

        #endregion
    }
}
