/*
 * Derives a size-spec string for a template by trying sources in a fixed order: the explicit
 * Specifications value, the first line of the body text, a size prefix of the name,
 * TapeLength/TapeWidth numbers in the model JSON, and finally the template file itself. The first
 * non-empty result wins. Text sources go through one anchored regex, are normalized so x/X/×
 * become * with whitespace removed, and are accepted only if they contain * and a digit. File
 * lookups are cached per path, write time and size behind a lock. CompareSpec sorts the produced
 * strings by their first two numbers.
 */
namespace VelnoTix.Materials
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using Vellevia.LibCore.DrawObjects.PageBackgrounds;

    /// <summary>
    /// 取模板的「规格」（尺寸）文本，用于分组和按尺寸排序。
    /// 依次尝试：Specifications、正文第一行、名称开头的尺寸段、ModelJson 的 TapeLength/TapeWidth、模板文件。
    /// </summary>
    public static class MaterialSpecReader
    {
        /// <summary>
        /// Maps a file key (path, last-write ticks, length) to the spec found in it. A file that is
        /// edited gets a new key, so stale results are not returned. Misses, including failed reads
        /// that yield "", are stored too.
        /// </summary>
        private static readonly Dictionary<string, string> _cache =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Guards only the dictionary accesses; file reading happens outside it.
        /// </summary>
        private static readonly object _lock = new object();

        // 先只读文件尾部 64KB 查找 PageModel 块。
        private const int TailBytes = 64 * 1024;

        // 尺寸开头：\s*数字(单位)?([*×xX+/]数字(单位)?)+
        private static readonly Regex _specHead =
            new Regex(@"^\s*[0-9]+(?:\.[0-9]+)?\s*(?:mm|cm|m)?(?:\s*[*×xX+/]\s*[0-9]+(?:\.[0-9]+)?\s*(?:mm|cm|m|L)?)+",
                RegexOptions.CultureInvariant);

        /// <summary>
        /// 规格文本，例如 18*48.33*9mm*18*48.33*9mm、70.5*22.5mm。
        /// 解析不出时返回空串。
        /// </summary>
        public static string GetSpec(PageModelData m)
        {
            // The Specifications value is returned trimmed without going through LooksLikeSpec.
            if (m == null) return "";

            // 1) 直接带了
            if (!string.IsNullOrEmpty(m.Specifications)) return m.Specifications.Trim();

            // 2) 模板正文第一行
            string s = SpecFromText(m.Text);
            if (s.Length > 0) return s;

            // 3) 名称开头的尺寸段
            s = SpecHeadOf(m.Name);
            if (s.Length > 0) return s;

            // 4) ModelJson 里的 TapeLength/TapeWidth
            s = SpecFromModelJson(m.ModelJson);
            if (s.Length > 0) return s;

            // 5) 最后回读模板文件
            return SpecFromTemplateFile(m.TemplateFilePath);
        }

        /// <summary>
        /// 尺寸排序用的比较器：取规格里的前两个数字（宽×高），数字小的排前。
        /// 规格为空或解析不出 → 视为最大，排到最后面。
        /// 两个相同尺寸的规格之后再按原字符串顺序，保证稳定。
        /// </summary>
        public static int CompareSpec(string a, string b)
        {
            double a1, a2, b1, b2;
            ParseTwoNumbers(a, out a1, out a2);
            ParseTwoNumbers(b, out b1, out b2);
            // Missing numbers are double.MaxValue, so they sort last. For example, 18*48.33*9mm vs
            // 70.5*22.5mm compares 18 with 70.5, and the first string comes earlier.
            int c = a1.CompareTo(b1);
            if (c != 0) return c;
            c = a2.CompareTo(b2);
            if (c != 0) return c;
            // Two unparsable or empty specs both have MaxValue twice and fall to ordinal order;
            // null is treated as "".
            return string.Compare(a ?? "", b ?? "", StringComparison.Ordinal);
        }

        /// <summary>模板正文里的尺寸示意行。</summary>
        private static string SpecFromText(string text)
        {
            return SpecHeadOf(FirstLine(text));
        }

        /// <summary>字符串开头若是尺寸段就返回它（去空格并规范成「*」），否则返回空串。</summary>
        private static string SpecHeadOf(string s)
        {
            // The regex is anchored and needs at least one separator, so "70.5 x 22.5mm 标签" yields
            // "70.5*22.5mm", while a lone "50mm" does not match.
            if (string.IsNullOrEmpty(s)) return "";
            Match m = _specHead.Match(s);
            if (!m.Success) return "";
            // Separators + and / survive normalization; without a * elsewhere, LooksLikeSpec
            // rejects them, so "10+20" gives "".
            string spec = NormalizeSpec(m.Value);
            return LooksLikeSpec(spec) ? spec : "";
        }

        /// <summary>去掉空格、把 x/X/× 统一成 *，让不同写法的尺寸好比较、好分组。</summary>
        private static string NormalizeSpec(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (char.IsWhiteSpace(c)) continue;
                sb.Append(c == '×' || c == 'x' || c == 'X' ? '*' : c);
            }
            return sb.ToString();
        }

        /// <summary>由 JSON 里的 TapeLength/TapeWidth 拼出规格。</summary>
        private static string SpecFromModelJson(string json)
        {
            if (string.IsNullOrEmpty(json)) return "";
            double len = ReadNumber(json, "TapeLength");
            double wid = ReadNumber(json, "TapeWidth");
            // Missing, zero or negative values reject the pair. For example, TapeLength 6 and
            // TapeWidth 12.50 give "6mm*12.5mm".
            if (len <= 0 || wid <= 0) return "";
            return Format(len) + "mm*" + Format(wid) + "mm";
        }

        /// <summary>按模板路径回读尺寸，带缓存（路径 + 文件大小/修改时间）。</summary>
        private static string SpecFromTemplateFile(string path)
        {
            if (string.IsNullOrEmpty(path)) return "";

            string key;
            try
            {
                FileInfo fi = new FileInfo(path);
                if (!fi.Exists) return "";
                // If the FileInfo step throws, "" is returned without caching, so the next call
                // retries.
                key = path + "|" + fi.LastWriteTimeUtc.Ticks + "|" + fi.Length;
            }
            catch
            {
                return "";
            }

            // Two callers can both miss here and both read the file; the second write to the cache
            // stores the same key again.
            lock (_lock)
            {
                string hit;
                if (_cache.TryGetValue(key, out hit)) return hit;
            }

            string spec = "";
            try
            {
                string json = ReadTail(path, TailBytes);
                // 先在尾部找 PageModel 块
                int idx = json.LastIndexOf("\"PageModel\":{", StringComparison.Ordinal);
                // The last occurrence is used, and everything from it to the end of the text is
                // searched, so fields after that block can also match.
                if (idx < 0)
                {
                    // PageModel 块不在尾部 → 退回整文件再找
                    json = File.ReadAllText(path, Encoding.UTF8);
                    idx = json.LastIndexOf("\"PageModel\":{", StringComparison.Ordinal);
                }
                if (idx >= 0)
                {
                    // This follows the same order as GetSpec, with JSON escapes undone before the
                    // text checks.
                    string pm = json.Substring(idx);
                    // 依次取 Specifications、Text、Name、TapeLength/TapeWidth
                    spec = Unescape(MatchValue(pm, "Specifications")).Trim();
                    if (spec.Length == 0) spec = SpecFromText(Unescape(MatchValue(pm, "Text")));
                    if (spec.Length == 0) spec = SpecHeadOf(Unescape(MatchValue(pm, "Name")));
                    if (spec.Length == 0) spec = SpecFromModelJson(pm);
                }
            }
            catch
            {
                spec = "";
            }

            lock (_lock)
            {
                _cache[key] = spec;
            }
            return spec;
        }

        /// <summary>只读文件尾部 maxBytes 字节解码成 UTF-8 字符串。</summary>
        private static string ReadTail(string path, int maxBytes)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read,
                FileShare.ReadWrite))
            {
                long len = fs.Length;
                // A file shorter than maxBytes is read whole; otherwise reading starts maxBytes
                // before the end, which may begin inside a multi-byte UTF-8 character.
                int n = (int)Math.Min(maxBytes, len);
                fs.Seek(len - n, SeekOrigin.Begin);
                byte[] buf = new byte[n];
                int got = 0;
                // Read may return fewer bytes than asked, so it loops until n bytes arrive or the
                // stream ends.
                while (got < n)
                {
                    int r = fs.Read(buf, got, n - got);
                    if (r <= 0) break;
                    got += r;
                }
                return Encoding.UTF8.GetString(buf, 0, got);
            }
        }

        private static string MatchValue(string json, string field)
        {
            // The capture is the raw body of a JSON string, where any backslash-escaped character
            // counts as content; the field name is inserted unescaped into the pattern.
            Match m = Regex.Match(json, "\"" + field + "\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
            return m.Success ? m.Groups[1].Value : "";
        }

        /// <summary>
        /// 取数值字段。字段名可能带反斜杠转义（如 \"TapeLength\":6,），
        /// \?\" 同时兼容；捕获里只含数字。
        /// </summary>
        private static double ReadNumber(string json, string field)
        {
            // The optional backslashes let the name match inside JSON that is itself stored as an
            // escaped string value. Only plain decimals are captured, with no exponent.
            Match m = Regex.Match(json,
                "\\\\?\"" + field + "\\\\?\"\\s*:\\s*(-?[0-9]+(?:\\.[0-9]+)?)");
            if (!m.Success) return 0;
            double v;
            return double.TryParse(m.Groups[1].Value, NumberStyles.Float,
                CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        private static string Unescape(string s)
        {
            // Strings without a backslash are returned unchanged.
            if (string.IsNullOrEmpty(s) || s.IndexOf('\\') < 0) return s ?? "";
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                // A trailing lone backslash is copied as-is.
                if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
                char n = s[++i];
                switch (n)
                {
                    case 'r': sb.Append('\r'); break;
                    case 'n': sb.Append('\n'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        // Exactly four characters must follow 'u'. A parsed code of 0 is dropped,
                        // and an unparsable group is skipped silently.
                        if (i + 4 < s.Length)
                        {
                            int code;
                            if (int.TryParse(s.Substring(i + 1, 4), NumberStyles.HexNumber,
                                CultureInfo.InvariantCulture, out code) && code > 0)
                                sb.Append((char)code);
                            i += 4;
                        }
                        break;
                    // Other escapes keep the following character, so \" becomes " and \\ becomes
                    // \.
                    default: sb.Append(n); break;
                }
            }
            return sb.ToString();
        }

        private static string FirstLine(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            // Only text before the first CR or LF counts, trimmed.
            int i = s.IndexOfAny(new char[] { '\r', '\n' });
            return (i >= 0 ? s.Substring(0, i) : s).Trim();
        }

        /// <summary>必须含 * 或 ×，且至少一个数字，避免把「50mm」这种单尺寸误拆。</summary>
        private static bool LooksLikeSpec(string s)
        {
            if (string.IsNullOrEmpty(s)) return false;
            // × is still checked although NormalizeSpec already turns it into *.
            if (s.IndexOf('*') < 0 && s.IndexOf('×') < 0) return false;
            for (int i = 0; i < s.Length; i++) if (s[i] >= '0' && s[i] <= '9') return true;
            return false;
        }

        /// <summary>取规格里的前两个数字（宽×高）；解析不出为 double.MaxValue。</summary>
        private static void ParseTwoNumbers(string s, out double n1, out double n2)
        {
            // A spec with one number, such as "50", gives n1 = 50 and n2 = MaxValue; failed parses
            // also end at MaxValue because TryParse is only reached on a regex match.
            n1 = n2 = double.MaxValue;
            if (string.IsNullOrEmpty(s)) return;
            MatchCollection mc = Regex.Matches(s, @"[0-9]+(?:\.[0-9]+)?");
            if (mc.Count > 0) double.TryParse(mc[0].Value, NumberStyles.Float,
                CultureInfo.InvariantCulture, out n1);
            if (mc.Count > 1) double.TryParse(mc[1].Value, NumberStyles.Float,
                CultureInfo.InvariantCulture, out n2);
        }

        private static string Format(double v)
        {
            // Up to three decimals are kept, trailing zeros dropped, with invariant culture so the
            // decimal point is always '.', for example 12.5 → "12.5" and 6.0 → "6".
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }
}
