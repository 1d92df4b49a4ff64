/*
 * Builds GS1 element strings from application-identifier and value pairs, and holds a catalogue of
 * per-identifier input settings. Gs1BuilderLite keeps items in call order. Add sorts each
 * identifier by its three static tables, and Validate throws before anything is stored.
 * BuildRawWithGS joins identifiers and values and puts a separator after variable or unclassified
 * items except the last, while BuildParens writes a readable (AI)value form. GS1Config is a
 * separate record of labels, length limits and keyboard type for one identifier.
 * GetPredefinedConfigs assembles a fresh list of them in a fixed group order, and the builder
 * never reads this list, since it relies only on its own tables.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using System.Linq;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// GS1工具类 无状态设计以最小化内存占用
    /// </summary>
    public static class GS1Util
    {
        /// <summary>
        /// Walks one builder through four items: a fixed numeric identifier, a date, and two
        /// variable ones. Any value that broke a rule would make Add throw here.
        /// </summary>
        public static void Test()
        {
            // Each value passes Validate. The GTIN is exactly 14 digits, as _fixedNumeric requires
            // for 01. LOT123 (6 characters) and SN998877 (8 characters) stay under the limit of 20
            // for 10 and 21, and both use only printable ASCII.
            var b = new Gs1BuilderLite()
                .Add("01", "09506000134352")      // (01) GTIN，14位数字
                .Add("17", Gs1BuilderLite.DateYYMMDD(new DateTime(2026, 12, 31))) // (17) YYMMDD
                .Add("10", "LOT123")              // (10) 可变长度（最长20）
                .Add("21", "SN998877");            // (21) 可变长度（最长20）

            // With these items the result is (01)09506000134352, then (17) followed by the six
            // date digits, then (10)LOT123(21)SN998877.
            string parens = b.BuildParens();
        }

        /// <summary>
        /// 按二维码规范：固定长度 & 可变长度；变长后面需要 GS(0x1D) 分隔。
        /// </summary>
        public sealed class Gs1BuilderLite
        {
            /// <summary>
            /// Holds items in the order they were added, and both build methods walk it in that
            /// order. No member removes or clears entries, so a builder keeps accumulating across
            /// calls.
            /// </summary>
            private readonly List<Item> _items = new List<Item>();

            /// <summary>
            /// This is the ASCII group separator, code 29. Validate only allows codes 32 to 126 in
            /// variable values, so a variable value cannot contain this character and be mistaken
            /// for a field boundary.
            /// </summary>
            public const char GS = (char)0x1D;

            /// <summary>
            /// Classifies the identifier, validates the value and appends it, returning the same
            /// builder so calls can be chained. The same identifier may be added more than once,
            /// and each copy is written out.
            /// </summary>
            public Gs1BuilderLite Add(string ai, string value)
            {
                // Trimming happens before the pattern check, so " 10 " is stored as "10". A null
                // identifier becomes empty and then fails the pattern.
                ai = (ai ?? "").Trim();
                // A null value becomes empty, but the value is not trimmed, so surrounding spaces
                // count toward its length and character checks.
                value = value ?? "";

                // Accepts two to four digits only. "310n" or "1" fail, while "01" and "7003" pass.
                // In .NET, \d also matches non-ASCII Unicode decimal digits, so such characters
                // satisfy this pattern.
                if (!Regex.IsMatch(ai, @"^\d{2,4}$"))
                    throw new ArgumentException("AI 必须是 2~4 位数字，例如 01/17/10/414", nameof(ai));

                // A new Item starts with every flag false and both lengths 0. The branches below
                // set only the fields that match the table where the identifier is found.
                Item it = new Item { Ai = ai, Value = value };

                // —— 固定长度 & 类型（GS1 summary 表 Element String + Format）——
                int fixedLen;
                // The lookup order is fixed-numeric, then date, then variable. An AI found in none
                // of the tables keeps FixedLen 0, MaxLen 0 and IsVariable false. Validate then
                // applies no length or character rule to it, and BuildRawWithGS still writes a
                // separator after it when it is not last.
                if (_fixedNumeric.TryGetValue(ai, out fixedLen))
                {
                    // Taken from _fixedNumeric. For example, 01 gets FixedLen 14, so Validate
                    // rejects any value that is not exactly 14 characters long.
                    it.FixedLen = fixedLen;
                    // Fixed numeric identifiers also get the digit-only check. An 18-character
                    // value for 00 that contains a letter still fails in Validate.
                    it.NumericOnly = true;
                }
                // numeric,n6 / fixed 6（日期）
                else if (_fixedDate.TryGetValue(ai, out fixedLen))
                {
                    // Every entry in _fixedDate is 6, so date identifiers go through the same
                    // exact-length check as the numeric ones.
                    it.FixedLen = fixedLen;
                    it.NumericOnly = true;
                    // Marks the value for the YYMMDD length check in Validate. No check is made
                    // that the month or day is a real calendar value.
                    it.IsDateYYMMDD = true;
                }
                else
                {
                    // —— 可变长度 & 最大长度（来自 GS1 表）——
                    int maxLen;
                    // Variable identifiers get a maximum length but no minimum, so an empty value
                    // is accepted. Add("10", "") stores it and raw output writes 10 followed by a
                    // separator.
                    if (_varMax.TryGetValue(ai, out maxLen))
                    {
                        // IsVariable is what later lets BuildRawWithGS put a separator after this
                        // item and makes Validate apply the printable-ASCII rule.
                        it.IsVariable = true;
                        it.MaxLen = maxLen;

                        // 30/37 是 numeric
                        if (ai == "30" || ai == "37") it.NumericOnly = true;
                    }
                }

                // Validate runs before the list is touched. A value that breaks a rule throws
                // ArgumentException and leaves the builder exactly as it was.
                Validate(it); // 先把最关键的约束守住

                // Only validated items reach the list, so the build methods do no checking of
                // their own.
                _items.Add(it);
                // Returning this is what allows chained calls like the ones in Test.
                return this;
            }

            /// <summary>
            /// 强制按变长写入（不按 AI 自动判定长度类型）。
            /// </summary>
            public Gs1BuilderLite AddVariable(string ai, string value, int maxLen)
            {
                // Applies the same null and trim handling as Add. The table lookup is skipped
                // completely, so the identifier's own type has no effect here.
                ai = (ai ?? "").Trim();
                value = value ?? "";
                // Uses the same two-to-four-digit rule as Add, with a shorter message.
                if (!Regex.IsMatch(ai, @"^\d{2,4}$")) throw new ArgumentException("AI 必须是 2~4 位数字", nameof(ai));

                // FixedLen stays 0 and NumericOnly stays false, even for an identifier that Add
                // would treat as fixed. AddVariable("01", "123", 20) is accepted and gets a
                // separator after it.
                Item it = new Item { Ai = ai, Value = value, IsVariable = true, MaxLen = maxLen };
                // Validate only checks length when MaxLen is greater than 0. A maxLen of 0 or less
                // therefore allows any length, but the printable-ASCII check still runs because
                // IsVariable is set.
                Validate(it);
                // Appended only after validation, in the same order as items from Add.
                _items.Add(it);
                return this;
            }

            /// <summary>
            /// 输出 raw：变长段之后使用指定分隔符（为 0 时使用 GS）。
            /// </summary>
            public string BuildRawWithGS(char groupSeparator)
            {
                // Passing '\0' selects the standard GS character, and any other character is used
                // as given.
                if (groupSeparator == 0) groupSeparator = GS;

                // Each item writes its identifier and value side by side with no delimiter between
                // them. Boundaries are recovered from the fixed lengths or from the separators.
                var sb = new StringBuilder();
                // Comparing i with Count - 1 keeps a separator off the end of the string. An empty
                // builder returns an empty string.
                for (int i = 0; i < _items.Count; i++)
                {
                    var it = _items[i];
                    // The identifier goes first, because a reader needs it to know how long the
                    // following value is.
                    sb.Append(it.Ai);
                    // With Test's items the output is 0109506000134352, then 17 with six date
                    // digits, then 10LOT123, GS, and 21SN998877. No separator follows 01 or 17,
                    // because both have a fixed length.
                    sb.Append(it.Value);

                    // 只在“变长段之后”加分隔符（最后一个尾部不需要）
                    if (i < _items.Count - 1 && (it.IsVariable || it.FixedLen == 0))
                        sb.Append(groupSeparator);
                }
                // The result has no leading symbology prefix and no trailing separator, only the
                // joined fields.
                return sb.ToString();
            }

            /// <summary>
            /// 输出 raw：变长段之间使用 GS(0x1D) 分隔（二维码规范要求）。
            /// </summary>
            public string BuildRawWithGS()
            {
                // Same as the overload that takes a separator, using GS.
                return BuildRawWithGS(GS);
            }

            /// <summary>
            /// 输出人读显示：(AI)值 形式。
            /// </summary>
            public string BuildParens()
            {
                // Builds a text copy of the items that a person can read. No separators are
                // written, because the parentheses already mark each boundary.
                var sb = new StringBuilder();
                for (int i = 0; i < _items.Count; i++)
                {
                    // Each item becomes "(" + identifier + ")" + value, whatever its length type.
                    // An empty builder returns an empty string.
                    sb.Append('(').Append(_items[i].Ai).Append(')').Append(_items[i].Value);
                }
                return sb.ToString();
            }

            // ========== 内部：AI 数据表（仅覆盖常用的一批） ==========

            // GS1 表：固定长度数字
            private static readonly Dictionary<string, int> _fixedNumeric = new Dictionary<string, int>
            {
                {"00",18},{"01",14},{"02",14},{"414",13},{"415",13}
            };

            // GS1 表：日期类 numeric,n6/fixed 6
            private static readonly Dictionary<string, int> _fixedDate = new Dictionary<string, int>
            {
                {"11",6},{"13",6},{"15",6},{"17",6}
            };

            // GS1 表：String.Variable.Max
            private static readonly Dictionary<string, int> _varMax = new Dictionary<string, int>
            {
                {"10",20},{"21",20},{"30",8},{"37",8},
                {"240",30},{"241",30},{"400",30},{"401",30},{"420",20}
            };

            /// <summary>
            /// Checks run in a fixed order: fixed length, maximum length, digits, date length, then
            /// printable ASCII. The first failure throws, so its message is the one the caller
            /// sees. For example, Add("30", "12a") passes the length check (3 of 8) and then fails
            /// the digit check.
            /// </summary>
            private static void Validate(Item it)
            {
                // 固定长度 AI
                if (it.FixedLen > 0)
                {
                    // Length is measured in UTF-16 code units. Add("01", "123") throws with 14 as
                    // the required length and 3 as the current one.
                    if (it.Value.Length != it.FixedLen)
                        throw new ArgumentException($"AI {it.Ai} 长度必须为 {it.FixedLen}，当前 {it.Value.Length}");
                }

                // 可变长度 AI
                if (it.IsVariable && it.MaxLen > 0)
                {
                    // The limit is inclusive. A 20-character lot number for 10 passes, and 21
                    // characters throw.
                    if (it.Value.Length > it.MaxLen)
                        throw new ArgumentException($"AI {it.Ai} 长度不能超过 {it.MaxLen}，当前 {it.Value.Length}");
                }

                // numeric
                if (it.NumericOnly)
                {
                    // Walks every character. An empty value passes this loop because it has
                    // nothing to check.
                    for (int i = 0; i < it.Value.Length; i++)
                    {
                        char c = it.Value[i];
                        // Compares against the ASCII range '0' to '9' only, so full-width or other
                        // Unicode digits are rejected here.
                        if (c < '0' || c > '9') throw new ArgumentException($"AI {it.Ai} 只允许数字");
                    }
                }

                // 日期 YYMMDD（简单校验：只查长度）
                if (it.IsDateYYMMDD)
                {
                    // Only the character count is checked. Digit content is enforced by the
                    // NumericOnly loop above, because date entries also set NumericOnly.
                    if (it.Value.Length != 6) throw new ArgumentException($"AI {it.Ai} 日期必须为 YYMMDD（6 位）");
                }

                // 对变长 AI：只允许可见 ASCII
                if (it.IsVariable)
                {
                    // This applies to items from both Add and AddVariable, because both set
                    // IsVariable for variable values.
                    for (int i = 0; i < it.Value.Length; i++)
                    {
                        char c = it.Value[i];
                        // The range 32 to 126 includes space and excludes control characters such
                        // as GS, as well as any non-ASCII text such as Chinese characters.
                        if (c < 32 || c > 126)
                            throw new ArgumentException($"AI {it.Ai} 建议只用可见 ASCII（避免中文/控制字符导致扫码失败）");
                    }
                }
            }

            /// <summary>
            /// Holds one identifier and value together with the rules decided at insertion. The
            /// Validate flags and the separator choice both read these fields.
            /// </summary>
            private sealed class Item
            {
                /// <summary>
                /// Always two to four characters that matched the digit pattern, already trimmed.
                /// </summary>
                public string Ai;
                /// <summary>
                /// Never null after Add or AddVariable, and stored exactly as validated.
                /// </summary>
                public string Value;
                /// <summary>
                /// This flag, or a FixedLen of 0, lets a separator follow the item in raw output.
                /// </summary>
                public bool IsVariable;
                /// <summary>
                /// Set only from _fixedNumeric or _fixedDate. AddVariable always leaves it 0.
                /// </summary>
                public int FixedLen;            // >0 表示固定长度
                /// <summary>
                /// Comes from _varMax or from AddVariable's argument. A value of 0 or less turns
                /// off the maximum-length check.
                /// </summary>
                public int MaxLen;              // >0 表示变长最大长度
                /// <summary>
                /// True for every fixed-table identifier and for variable identifiers 30 and 37.
                /// AddVariable never sets it.
                /// </summary>
                public bool NumericOnly;
                /// <summary>
                /// Set only for identifiers in _fixedDate.
                /// </summary>
                public bool IsDateYYMMDD;
            }

            /// <summary>
            /// The custom format uses the current culture's calendar. A Gregorian date always gives
            /// six digits, for example two-digit year, month and day.
            /// </summary>
            public static string DateYYMMDD(DateTime dt) => dt.ToString("yyMMdd");
        }

        #region GS1符号体系配置类 (参考GS1_ChineseOrganizationGS-Application-Identifiers-and-Fnc1-Substitutes_Oct2021_.xlsx)

        /// <summary>
        /// GS1输入键盘类型
        /// </summary>
        public enum GS1InputKeyboardType
        {
            /// <summary>
            /// As the first member it has value 0, and it is also the starting value of the
            /// KeyboardType property.
            /// </summary>
            Default,        // 默认键盘
            NumberOrLetter, // 字母+数字
            Number,         // 纯数字键盘
            Date,           // 日期输入
        }

        /// <summary>
        /// GS1符号简要配置类
        /// </summary>
        public class GS1Config
        {
            /// <summary>
            /// AI码(必选)
            /// </summary>
            public string AiCode { get; set; } = string.Empty;

            /// <summary>
            /// 名称
            /// </summary>
            public string Note { get; set; } = string.Empty;

            /// <summary>
            /// 占位符
            /// </summary>
            public string Placeholder { get; set; } = string.Empty;

            /// <summary>
            /// 提示信息
            /// </summary>
            public string Tip { get; set; } = string.Empty;

            /// <summary>
            /// 是否固定长度
            /// </summary>
            public bool IsFixedLength { get; set; }

            /// <summary>
            /// 固定长度值
            /// </summary>
            public int FixedLength { get; set; }

            /// <summary>
            /// 最小长度
            /// </summary>
            public int MinLength { get; set; }

            /// <summary>
            /// 最大长度
            /// </summary>
            public int MaxLength { get; set; }

            /// <summary>
            /// 是否包含校验位
            /// </summary>
            public bool HasCheckDigit { get; set; }

            /// <summary>
            /// 键盘类型
            /// </summary>
            public GS1InputKeyboardType KeyboardType { get; set; } = GS1InputKeyboardType.Default;

            /// <summary>
            /// 显示文本
            /// </summary>
            public string DisplayText => $"{AiCode}({Note})";

            /// <summary>
            /// 编辑框show内容格式
            /// </summary>
            public string Content { get; set; } = string.Empty;

            /// <summary>
            /// 无参构造函数
            /// </summary>
            public GS1Config()
            {
            }

            /// <summary>
            /// 仅指定AI码的构造函数
            /// </summary>
            /// <param name="aiCode">AI码</param>
            public GS1Config(string aiCode)
            {
                // Only a null code is rejected. An empty or non-numeric code is stored as given,
                // and the other properties keep their defaults.
                AiCode = aiCode ?? throw new ArgumentNullException(nameof(aiCode), "AI码不能为空");
            }

            /// <summary>
            /// 参数化构造函数
            /// </summary>
            /// <param name="aiCode">AI码</param>
            /// <param name="note">显示文本</param>
            /// <param name="placeholder">占位符</param>
            /// <param name="tip">提示PopupTips</param>
            /// <param name="isFixedLength">是否固定长度</param>
            /// <param name="fixedLength">固定长度值</param>
            /// <param name="minLength">最小长度</param>
            /// <param name="maxLength">最大长度</param>
            /// <param name="hasCheckDigit">是否包含校验位</param>
            /// <param name="keyboardType">键盘类型</param>
            public GS1Config(string aiCode, string note = "", string placeholder = "", string tip = "", bool isFixedLength = false,
                             int fixedLength = 0, int minLength = 0, int maxLength = 0, bool hasCheckDigit = false,
                             GS1InputKeyboardType keyboardType = GS1InputKeyboardType.Default)
            {
                // A null code throws before any property is assigned, so a half-built object is
                // never returned.
                AiCode = aiCode ?? throw new ArgumentNullException(nameof(aiCode), "AI码不能为空");
                // The three text arguments fall back to empty strings, so DisplayText and ToString
                // never contain "null" because of them.
                Note = note ?? string.Empty;
                Placeholder = placeholder ?? string.Empty;
                Tip = tip ?? string.Empty;
                IsFixedLength = isFixedLength;
                FixedLength = fixedLength;
                MinLength = minLength;
                MaxLength = maxLength;
                HasCheckDigit = hasCheckDigit;
                // Content is not a parameter and stays empty after this constructor runs. Only
                // Clone or the property setter gives it a value.
                KeyboardType = keyboardType;
            }

            /// <summary>
            /// 克隆配置对象
            /// </summary>
            public GS1Config Clone()
            {
                // Copies every settable property, including Content. The clone is Equal to the
                // original because Equals compares only AiCode.
                return new GS1Config
                {
                    AiCode = this.AiCode, Note = this.Note, Placeholder = this.Placeholder, Tip = this.Tip,
                    IsFixedLength = this.IsFixedLength, FixedLength = this.FixedLength, MinLength = this.MinLength,
                    MaxLength = this.MaxLength, HasCheckDigit = this.HasCheckDigit, KeyboardType = this.KeyboardType, Content = this.Content
                };
            }

            /// <summary>
            /// 获取预定义的GS1应用标识符配置
            /// </summary>
            /// <returns>配置列表</returns>
            public static List<GS1Config> GetPredefinedConfigs()
            {
                // A new list is built on every call, so a caller can change or sort its copy
                // without affecting later calls.
                var configs = new List<GS1Config>();

                // 基本标识部分
                AddBasicIdentificationConfigs(configs);

                // 日期部分
                AddDateRelatedConfigs(configs);

                // 批次和序列
                AddBatchSerialConfigs(configs);

                // 其他重要标识
                AddAdditionalIdentificationConfigs(configs);

                // 测量和数量部分
                AddMeasurementQuantityConfigs(configs);

                // 物流和位置
                AddLogisticsLocationConfigs(configs);

                // 特殊行业标识
                AddSpecialIndustryConfigs(configs);

                // 自定义内部应用标识符
                AddCustomInternalConfigs(configs);

                // The order matches the helper calls above: basic identifiers, dates, batch and
                // serial, other identifiers, measures, logistics, industry, and internal codes.
                return configs;
            }

            // 基本标识部分
            private static void AddBasicIdentificationConfigs(List<GS1Config> configs)
            {
                // Only these three rows set HasCheckDigit. Their FixedLength values (17, 13, 13)
                // are each one less than the lengths the builder's table requires for 00, 01 and
                // 02 (18, 14, 14).
                configs.AddRange(new[]
                {
                    new GS1Config("00", "系列货运包装箱代码", "请输入17位数字", "", true, 17, 0, 0, true, GS1InputKeyboardType.Number),
                    new GS1Config("01", "全球贸易项目代码", "请输入13位数字", "注:第一位为补\"0\"或包装指示符1-9,12位数字包含厂商代码和项目代码", true, 13, 0, 0, true, GS1InputKeyboardType.Number),
                    new GS1Config("02", "物流单元内贸易项目的 GTIN", "请输入13位数字", "", true, 13, 0, 0, true, GS1InputKeyboardType.Number),
                    new GS1Config("10", "批号", "请输入1-20位数字或字母", "", false, 0, 1, 20, false, GS1InputKeyboardType.NumberOrLetter),
                });
            }

            // 日期部分
            private static void AddDateRelatedConfigs(List<GS1Config> configs)
            {
                // All six rows are fixed at 6 digits. The builder's date table has 11, 13, 15 and
                // 17 but not 12 or 16, so Add treats those two as unclassified.
                configs.AddRange(new[]
                {
                    new GS1Config("11", "生产日期(YYMMDD)", "请输入YYMMDD格式的生产日期", "", true, 6, 0, 0, false, GS1InputKeyboardType.Date),
                    new GS1Config("12", "付款截止日期(YYMMDD)", "请输入YYMMDD格式的付款截止日期", "", true, 6, 0, 0, false, GS1InputKeyboardType.Date),
                    new GS1Config("13", "包装日期(YYMMDD)", "请输入YYMMDD格式的包装日期", "", true, 6, 0, 0, false, GS1InputKeyboardType.Date),
                    new GS1Config("15", "保质期(YYMMDD)", "请输入YYMMDD格式的保质期", "", true, 6, 0, 0, false, GS1InputKeyboardType.Date),
                    new GS1Config("16", "销售期(YYMMDD)", "请输入YYMMDD格式的销售期", "", true, 6, 0, 0, false, GS1InputKeyboardType.Date),
                    new GS1Config("17", "失效日期(YYMMDD)", "请输入YYMMDD格式的失效日期", "", true, 6, 0, 0, false, GS1InputKeyboardType.Date)
                });
            }

            // 批次和序列
            private static void AddBatchSerialConfigs(List<GS1Config> configs)
            {
                // Variable rows use FixedLength 0 and carry MinLength and MaxLength instead. Fixed
                // rows do the reverse, with both of those set to 0.
                configs.AddRange(new[]
                {
                    new GS1Config("20", "内部产品变体", "请输入2位数字", "", true, 2, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("21", "序列号", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("22", "消费产品变体", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default)
                });
            }

            // 其他重要标识
            private static void AddAdditionalIdentificationConfigs(List<GS1Config> configs)
            {
                // Of these codes, only 240 and 241 appear in the builder's variable table, where
                // they have the same maximum of 30.
                configs.AddRange(new[]
                {
                    new GS1Config("240", "附加产品标识", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("241", "客户方代码", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("242", "定制产品代码", "请输入1-6位数字", "", false, 0, 1, 6, false, GS1InputKeyboardType.Number),
                    new GS1Config("243", "包装组代码", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("250", "二级序列号", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("251", "源实体参考代码", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("253", "全球文件/单证类型标识(GDTI)", "请输入14-30位字符", "", false, 0, 14, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("254", "GLN扩展部分代码", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("255", "全球优惠代码(GCN)", "请输入14-25位字符", "", false, 0, 14, 25, false, GS1InputKeyboardType.Default)
                });
            }

            // 测量和数量部分
            private static void AddMeasurementQuantityConfigs(List<GS1Config> configs)
            {
                // This row matches the builder's table for 30: variable, at most 8 characters,
                // digits only.
                configs.Add(new GS1Config("30", "可变数量", "请输入1-8位数字", "", false, 0, 1, 8, false, GS1InputKeyboardType.Number));

                // 公制测量标识
                var metricConfigs = new[]
                {
                    new GS1Config("310n", "净重,千克(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("311n", "长度或第一尺寸,米(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("312n", "宽度、直径或第二尺寸,米(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("313n", "深度、厚度、高或第三尺寸,米(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("314n", "面积,平方米(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("315n", "净容积或净体积,升(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("316n", "净容积或净体积,立方米(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("330n", "物流重量,千克(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("331n", "长度或第一尺寸,米", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("332n", "宽度、直径或第二尺寸,米", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("333n", "深度、厚度、高或第三尺寸,米", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("334n", "面积,平方米", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("335n", "物流容积或体积,升", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("336n", "物流容积或体积,立方米", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("337n", "千克每平方米", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number)
                };

                // 英制测量标识
                var imperialConfigs = new[]
                {
                    new GS1Config("320n", "净重,磅(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("321n", "长度或第一尺寸,英寸(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("322n", "长度或第一尺寸,英尺(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("323n", "长度或第一尺寸,码(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("324n", "宽度、直径或第二尺寸,英寸(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("325n", "宽度、直径或第二尺寸,英尺(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("326n", "宽度、直径或第二尺寸,码(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("327n", "深度、厚度、高或第三尺寸,英寸(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("328n", "深度、厚度、高或第三尺寸,英尺(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("329n", "深度、厚度、高或第三尺寸,码(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("340n", "物流重量,磅", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("341n", "长度或第一尺寸,英寸", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("342n", "长度或第一尺寸,英尺", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("343n", "长度或第一尺寸,码", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("344n", "宽度、直径或第二尺寸,英寸", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("345n", "宽度、直径或第二尺寸,英尺", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("346n", "宽度、直径或第二尺寸,码", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("347n", "深度、厚度、高或第三尺寸,英寸", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("348n", "深度、厚度、高或第三尺寸,英尺", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("349n", "深度、厚度、高或第三尺寸,码", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("350n", "面积、平方英寸(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("351n", "面积、平方英尺(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("352n", "面积、平方码(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("353n", "面积、平方英寸", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("354n", "面积、平方英尺", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("355n", "面积、平方码", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("356n", "净重,金衡制盎司(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("357n", "净重(或净容积),盎司(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("360n", "净容积或净体积,跨脱(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("361n", "净容积或净体积,加仑U.S.(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("362n", "净容积或净体积,跨脱", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("363n", "净容积或净体积,加仑U.S.", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("364n", "净容积或净体积,立方英寸(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("365n", "净容积或净体积,立方英尺(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("366n", "净容积或净体积,立方码(变量贸易项目)", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("367n", "净容积或净体积,立方英寸", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("368n", "净容积或净体积,立方英尺", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("369n", "净容积或净体积,立方码", "请输入7位数字", "", true, 7, 0, 0, false, GS1InputKeyboardType.Number)
                };

                // 其他测量数量
                var otherConfigs = new[]
                {
                    new GS1Config("37", "物流单元内贸易项目的数量", "请输入1-8位数字", "", false, 0, 1, 8, false, GS1InputKeyboardType.Number),
                    new GS1Config("390n", "应付款金额,当地货币", "请输入2-16位数字", "", false, 0, 2, 16, false, GS1InputKeyboardType.Number),
                    new GS1Config("391n", "具有ISO货币代码的应付款金额", "请输入5-19位数字", "", false, 0, 5, 19, false, GS1InputKeyboardType.Number),
                    new GS1Config("392n", "单一货币区内的应付款金额(变量贸易项目)", "请输入2-16位数字", "", false, 0, 2, 16, false, GS1InputKeyboardType.Number),
                    new GS1Config("393n", "具有iso货币代码的应付款金额(变量贸易项目)", "请输入5-19位数字", "", false, 0, 5, 19, false, GS1InputKeyboardType.Number),
                    new GS1Config("394n", "优惠折扣率百分比", "请输入4位数字", "", true, 4, 0, 0, false, GS1InputKeyboardType.Number)
                };

                // Rows ending in n, such as 310n, are kept with that letter. Add rejects such a
                // code as written, because its pattern accepts digits only.
                configs.AddRange(metricConfigs);
                configs.AddRange(imperialConfigs);
                configs.AddRange(otherConfigs);
            }

            // 物流和位置
            private static void AddLogisticsLocationConfigs(List<GS1Config> configs)
            {
                // Codes 400 and 401 match the builder's variable maximum of 30. Codes 402 and 403
                // are not in the builder's tables.
                var logisticsConfigs = new[]
                {
                    new GS1Config("400", "客户订购单代码", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("401", "全球货物托运标识代码", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("402", "全球货物装运标识代码", "请输入17位数字", "", true, 17, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("403", "路径代码", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default)
                };

                // Codes 414 and 415 match the builder's fixed 13-digit entries. The other location
                // codes are unknown to the builder.
                var locationConfigs = new[]
                {
                    new GS1Config("410", "交货地全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("411", "受票方全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("412", "供货方全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("413", "最终目的地全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("414", "标识物理位置的全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("415", "开票方全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("416", "产品或服务位置的全球位置码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number)
                };

                // Code 420 matches the builder's maximum of 20. Fixed three-digit rows such as 422
                // carry MinLength and MaxLength of 0, as with every fixed row.
                var postalConfigs = new[]
                {
                    new GS1Config("420", "同一邮政区域内交货地的邮政编码", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("421", "含3位ISO国家(或地区)代码的交货地的邮政编码", "请输入4-12位字符", "", false, 0, 4, 12, false, GS1InputKeyboardType.Default),
                    new GS1Config("422", "贸易项目的原产国(或地区)", "请输入3位数字", "", true, 3, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("423", "贸易项目初始加工的国家(或地区)", "请输入3-15位数字", "", false, 0, 3, 15, false, GS1InputKeyboardType.Number),
                    new GS1Config("424", "贸易项目加工的国家(或地区)", "请输入3位数字", "", true, 3, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("425", "贸易项目拆分的国家(或地区)", "请输入3-15位数字", "", false, 0, 3, 15, false, GS1InputKeyboardType.Number),
                    new GS1Config("426", "全程加工贸易项目的国家(或地区)", "请输入3位数字", "", true, 3, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("427", "原产国家行政区域划分", "请输入1-3位字符", "", false, 0, 1, 3, false, GS1InputKeyboardType.Default)
                };

                // Rows are added in the order logistics, location, then postal, which sets their
                // place in the final list.
                configs.AddRange(logisticsConfigs);
                configs.AddRange(locationConfigs);
                configs.AddRange(postalConfigs);
            }

            // 专业行业标识符
            private static void AddSpecialIndustryConfigs(List<GS1Config> configs)
            {
                // 7xxx 系列标识符
                var sevenFieldsConfigs = new[]
                {
                    new GS1Config("7001", "北约物资代码", "请输入13位数字", "", true, 13, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("7002", "UN/ECE胴体肉与分割产品分类", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("7003", "产品的有效日期和时间", "请输入10位数字", "", true, 10, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("7004", "活性值", "请输入1-4位数字", "", false, 0, 1, 4, false, GS1InputKeyboardType.Number),
                    new GS1Config("7005", "捕获区域", "请输入1-12位字符", "", false, 0, 1, 12, false, GS1InputKeyboardType.Default),
                    new GS1Config("7006", "第一次冷冻日期", "请输入6位数字", "", true, 6, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("7007", "收获日期", "请输入6-12位数字", "", false, 0, 6, 12, false, GS1InputKeyboardType.Number),
                    new GS1Config("7008", "渔业物种", "请输入1-3位字符", "", false, 0, 1, 3, false, GS1InputKeyboardType.Default),
                    new GS1Config("7009", "渔具类型", "请输入1-10位字符", "", false, 0, 1, 10, false, GS1InputKeyboardType.Default),
                    new GS1Config("7010", "生产方法", "请输入1-2位字符", "", false, 0, 1, 2, false, GS1InputKeyboardType.Default),
                    new GS1Config("7020", "翻新批号", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("7021", "功能状态", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("7022", "修订状态", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("7023", "组合件的全球单个资产标识符(GIAI)的分配", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("703s", "具有iso国家代码的制造商代码", "请输入4-30位字符", "", false, 0, 4, 30, false, GS1InputKeyboardType.Default)
                };

                // 710系列 - 医疗用
                var medication710Configs = new[]
                {
                    new GS1Config("710", "国家医疗报销代码——德国PZN", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("711", "国家医疗报销代码——法国CIP", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("712", "国家医疗报销代码——西班牙CN", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("713", "国家医疗报销代码——巴西DRN", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("714", "国家医疗报销代码——葡萄牙AIM", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default)
                };

                // 8xxx运输行业标识
                var transportConfigs = new[]
                {
                    new GS1Config("8001", "卷状产品", "请输入14位数字", "", true, 14, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("8002", "蜂窝移动电话标识符", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("8003", "全球可回收资产标识符", "请输入14-30位字符", "", false, 0, 14, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("8004", "全球单个资产标识符", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("8005", "单价", "请输入6位数字", "", true, 6, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("8006", "贸易项目组件标识符", "请输入18位数字", "", true, 18, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("8007", "国际银行账号代码", "请输入1-34位字符", "", false, 0, 1, 34, false, GS1InputKeyboardType.Default),
                    new GS1Config("8008", "产品生产的日期与时间", "请输入8-12位字符", "", false, 0, 8, 12, false, GS1InputKeyboardType.Default),
                    new GS1Config("8010", "组件/部件标识符(CPID)", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("8011", "组件/部件标识符序列号", "请输入1-12位数字", "", false, 0, 1, 12, false, GS1InputKeyboardType.Number),
                    new GS1Config("8012", "软件版本", "请输入1-20位字符", "", false, 0, 1, 20, false, GS1InputKeyboardType.Default),
                    new GS1Config("8013", "全球型号代码", "请输入1-25位字符", "", false, 0, 1, 25, false, GS1InputKeyboardType.Default),
                    new GS1Config("8017", "全球服务关系代码以确定服务和服务提供者之间的关系", "请输入18位数字", "", true, 18, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("8018", "全球服务关系代码以确定服务和服务对象之间的关系", "请输入18位数字", "", true, 18, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("8019", "服务关系事项代码", "请输入1-10位数字", "", false, 0, 1, 10, false, GS1InputKeyboardType.Number),
                    new GS1Config("8020", "支付单位代码", "请输入1-25位字符", "", false, 0, 1, 25, false, GS1InputKeyboardType.Default)
                };

                // 8xxx其他行业标识
                var otherSpecialConfigs = new[]
                {
                    new GS1Config("8110", "用于北美的优惠券代码标识", "请输入1-70位字符", "", false, 0, 1, 70, false, GS1InputKeyboardType.Default),
                    new GS1Config("8111", "忠诚度积分优惠券", "请输入4位数字", "", true, 4, 0, 0, false, GS1InputKeyboardType.Number),
                    new GS1Config("8112", "无纸化优惠券代码适用于北美地区", "请输入1-70位字符", "", false, 0, 1, 70, false, GS1InputKeyboardType.Default),
                    new GS1Config("8200", "包装扩展信息URL", "请输入1-70位字符", "", false, 0, 1, 70, false, GS1InputKeyboardType.Default)
                };

                // The four groups are added in declaration order, so 7xxx codes come before 710 to
                // 714 and then the 8xxx codes.
                configs.AddRange(sevenFieldsConfigs);
                configs.AddRange(medication710Configs);
                configs.AddRange(transportConfigs);
                configs.AddRange(otherSpecialConfigs);
            }

            // 自定义内部应用标识符
            private static void AddCustomInternalConfigs(List<GS1Config> configs)
            {
                // Codes 91 to 99 share the same name, placeholder and 1 to 90 character range.
                // They can only be told apart by AiCode, which is also the only field Equals uses.
                var customConfigs = new[]
                {
                    new GS1Config("90", "贸易伙伴之间相互约定的信息", "请输入1-30位字符", "", false, 0, 1, 30, false, GS1InputKeyboardType.Default),
                    new GS1Config("91", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("92", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("93", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("94", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("95", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("96", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("97", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("98", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default),
                    new GS1Config("99", "公司内部信息", "请输入1-90位字符", "", false, 0, 1, 90, false, GS1InputKeyboardType.Default)
                };

                // This is the last group added, so these codes end the list that
                // GetPredefinedConfigs returns.
                configs.AddRange(customConfigs);
            }

            /// <summary>
            /// 重写ToString方法
            /// </summary>
            public override string ToString()
            {
                // Returns the code followed by its name in parentheses, for example 01(全球贸易项目代码).
                return DisplayText;
            }

            /// <summary>
            /// 重写Equals方法
            /// </summary>
            public override bool Equals(object obj)
            {
                // Two configs with the same code but different lengths or labels count as equal.
                // Contains, Distinct and hash-based collections will therefore treat them as
                // duplicates.
                return obj is GS1Config other && other.AiCode == AiCode;
            }

            /// <summary>
            /// 重写GetHashCode方法
            /// </summary>
            public override int GetHashCode()
            {
                // Equal configs always share an AiCode, so hashing only the code keeps equal
                // objects in the same bucket.
                return AiCode.GetHashCode();
            }
        }
        #endregion
    }
}
