/*
 * Parses numbers with 0 in place of failure, increments serial strings and classifies connection
 * strings as network address, COM port or USB device path. IncrementSerial picks a strategy by
 * type: the whole string as decimal, then hex, then base 36; only the trailing decimal run; or
 * only the trailing hex run. Every strategy falls back to IncrementAlphanumeric when its parse
 * fails. Results keep the input's width through left padding, and its letter case through
 * MatchCase.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
namespace Vellevia.Utils
{
    public class ValidationUtil
    {
        /// <summary>
        /// Returns 0 on null or bad text, so a failure looks the same as a real "0".
        /// </summary>
        public static int IntParse(string value)
        {
            int result;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            return 0;
        }
        /// <summary>
        /// The catch-all turns null, format and overflow errors into 0.
        /// </summary>
        public static int IntParse(string value, NumberStyles styles)
        {
            try
            {
                return int.Parse(value, styles);
            }
            catch
            {
                return 0;
            }
        }
        public static float FloatParse(string value)
        {
            float result;
            if (float.TryParse(value, out result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// 序列号自动递增
        /// </summary>
        public static string IncrementSerial(string input, int step = 1, int type = 0)
        {
            // Null, empty and whitespace-only input is returned unchanged.
            if (string.IsNullOrWhiteSpace(input))
                return input;

            if (type == 0)
            {
                // === 混合递增 ===
                if (ulong.TryParse(input, out ulong num))
                {
                    num += (ulong)step;
                    // Padding to the input length keeps leading zeros, so "0099" with step 1 gives
                    // "0100". Longer results are not cut, so "99" gives "100".
                    return num.ToString().PadLeft(input.Length, '0');
                }
                else if (IsHexString(input) && ulong.TryParse(input, NumberStyles.HexNumber, null, out ulong hex))
                {
                    // Only reached when the input is not all decimal digits, or is all digits but
                    // too large for ulong. Values past 16 hex digits fall through to the last branch.
                    hex += (ulong)step;
                    string val = hex.ToString("X");
                    if (val.Length < input.Length)
                    {
                        val = val.PadLeft(input.Length, '0');
                    }
                    // "X" formats in upper case, and MatchCase then lowers each position whose
                    // aligned input character was lower case.
                    return MatchCase(input, val);
                }
                else
                {
                    return IncrementAlphanumeric(input, step);
                }
            }
            else if (type == 1)
            {
                // === 十进制递增：从右向左找到末尾连续的0-9 ===
                int pos = FindNumericPos(input);
                string numPart = input.Substring(pos);
                if (ulong.TryParse(numPart, out ulong n))
                {
                    n += (ulong)step;
                    // Only the trailing digit run changes and the prefix is kept: "AB0099" with
                    // step 1 gives "AB0100".
                    return input.Substring(0, pos) + n.ToString().PadLeft(numPart.Length, '0');
                }
                else
                {
                    // 如果不是纯数字，退回字母数字递增
                    return IncrementAlphanumeric(input, step);
                }
            }
            else if (type == 2)
            {
                // === 16进制递增：从右向左找到末尾连续的hex ===
                int pos = FindHexPos(input);
                string hexPart = input.Substring(pos);
                // A ulong holds at most 16 hex digits; longer runs fail this parse and go to the
                // BigInteger branch.
                if (IsHexString(hexPart) && ulong.TryParse(hexPart, NumberStyles.HexNumber, null, out ulong h))
                {
                    h += (ulong)step;
                    string val = h.ToString("X");
                    if (val.Length < hexPart.Length)
                        val = val.PadLeft(hexPart.Length, '0');
                    return input.Substring(0, pos) + MatchCase(hexPart, val);
                }
                else if (IsHexString(hexPart))
                {
                    // Runs past 16 digits do not fit a ulong; the leading 0 keeps the value positive.
                    string val = (System.Numerics.BigInteger.Parse("0" + hexPart, NumberStyles.HexNumber) + step).ToString("X").TrimStart('0').PadLeft(hexPart.Length, '0');
                    return input.Substring(0, pos) + MatchCase(hexPart, val);
                }
                else
                {
                    // 如果不是16进制，退回字母数字递增
                    return IncrementAlphanumeric(input, step);
                }
            }
            else
            {
                // === 默认按字母数字递增 ===
                return IncrementAlphanumeric(input, step);
            }
        }

        /// <summary>
        /// Returns the start of the trailing digit run; "AB123" gives 2. When the last character is
        /// not a digit, pos becomes input.Length and is clamped to the last index, so the suffix
        /// fails to parse and the caller falls back. An all-digit string leaves pos at -1, which is
        /// clamped to 0.
        /// </summary>
        private static int FindNumericPos(string input)
        {
            // 从右向左找到末尾连续的0-9
            int pos = input.Length - 1;
            char[] chars = input.ToUpperInvariant().ToCharArray();
            while (pos >= 0)
            {
                int idx = "0123456789".IndexOf(chars[pos]);
                if (idx == -1)
                {
                    pos++;
                    break;
                }
                pos--;
            }
            return Math.Min(Math.Max(pos, 0), input.Length - 1);
        }
        /// <summary>
        /// Same scan as FindNumericPos over 0-9 and A-F; upper-casing first makes it
        /// case-insensitive.
        /// </summary>
        private static int FindHexPos(string input)
        {
            // 从右向左找到末尾连续的0-F
            int pos = input.Length - 1;
            char[] chars = input.ToUpperInvariant().ToCharArray();
            while (pos >= 0)
            {
                int idx = "0123456789ABCDEF".IndexOf(chars[pos]);
                if (idx == -1)
                {
                    pos++;
                    break;
                }
                pos--;
            }
            return Math.Min(Math.Max(pos, 0), input.Length - 1);
        }

        // === 判断是否为16进制 ===
        private static bool IsHexString(string input)
        {
            // An empty string passes, because the loop never runs.
            foreach (var c in input)
            {
                if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f')))
                    return false;
            }
            return true;
        }

        // === 字母数字混合递增 ===
        private static string IncrementAlphanumeric(string input, int step = 1)
        {
            // Counts in base 36 over 0-9 then A-Z, from the right. Characters outside that table
            // are skipped but kept, so "A-Z" with step 1 gives "B-0". Steps of 36 or more carry by
            // division: "0" with step 40 gives "14".
            var chars = input.ToUpperInvariant().ToCharArray();
            int carry = step;
            for (int i = chars.Length - 1; i >= 0 && carry > 0; i--)
            {
                int idx = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(chars[i]);
                if (idx == -1) continue; // 忽略特殊字符

                int sum = idx + carry;
                if (sum >= "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)
                {
                    chars[i] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[sum % "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length]; // 对字符表长度求余
                    carry = sum / "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length; // 进位
                }
                else
                {
                    chars[i] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[sum];
                    carry = 0;
                }
            }

            // 剩余进位
            while (carry > 0)
            {
                int sum = carry % "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length; // 进位
                carry = carry / "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length;
                chars = ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[sum].ToString() + new string(chars)).ToCharArray();
            }
            return MatchCase(input, new string(chars));
        }
        /// <summary>
        /// Aligns the two strings at their right ends. A result character is lowered only if the
        /// input character at the same aligned position is lower case; added leading positions are
        /// upper case. "az" incremented to "B0" becomes "b0".
        /// </summary>
        private static string MatchCase(string original, string result)
        {
            if (string.IsNullOrEmpty(original)) return result;
            string res = "";
            int offset = result.Length - original.Length;
            for (int i = 0; i < result.Length; i++)
            {
                int j = i - offset;
                bool isLower = j >= 0 && j < original.Length && char.IsLower(original[j]);
                if (isLower)
                {
                    res += result[i].ToString().ToLowerInvariant();
                }
                else
                {
                    res += result[i].ToString().ToUpperInvariant();
                }
            }
            return res;
        }

        /// <summary>
        /// 解析IP，端口号
        /// </summary>
        public static bool IPPortParse(string original, out string ip, out int port)
        {
            ip = string.Empty;
            port = 9100;
            if (string.IsNullOrEmpty(original)) return false;
            // 中文全角冒号替换
            original = original.Replace("：", ":");
            // Full-width colons are turned into ASCII ones first so they split too. Only the text
            // before the first colon is checked as the address, and parts after a second colon are
            // ignored.
            var arrs = original.Split(':');
            ip = arrs[0];
            if (arrs.Length > 1)
            {
                int newport = 9100;
                if (int.TryParse(arrs[1], out newport))
                {
                    port = newport;
                }
            }
            // 解析IP
            if (!IPAddress.TryParse(ip, out _)) { return false; }
            // 端口范围
            if (port < 1 || port > 65535) { return false; }
            return true;
        }
        /// <summary>
        /// 串口
        /// </summary>
        public static bool IsSerialPort(string original)
        {
            int i = 0;
            // Every "COM" is removed before parsing, so "com3" passes but a bare "COM" fails on
            // the empty remainder.
            return original.ToUpperInvariant().StartsWith("COM") && int.TryParse(original.ToUpperInvariant().Replace("COM", ""), out i);
        }
        /// <summary>
        /// USB
        /// </summary>
        public static bool IsUsbPort(string path)
        {
            // Both markers must appear, in any case and any order.
            return path.ToUpperInvariant().Contains("PID_") && path.ToUpperInvariant().Contains("VID_");
        }
        /// <summary>
        /// 网络IP端口
        /// </summary>
        public static bool IsNetPort(string path)
        {
            // Applies the same checks as IPPortParse, including the 9100 default port, without
            // returning the parts.
            var ip = string.Empty;
            var port = 9100;
            if (string.IsNullOrEmpty(path)) return false;
            // 中文全角冒号替换
            path = path.Replace("：", ":");
            var arrs = path.Split(':');
            ip = arrs[0];
            if (arrs.Length > 1)
            {
                int newport = 9100;
                if (int.TryParse(arrs[1], out newport))
                {
                    port = newport;
                }
            }
            // 解析IP
            if (!IPAddress.TryParse(ip, out _)) { return false; }
            // 端口范围
            if (port < 1 || port > 65535) { return false; }
            return true;
        }

    }
}
