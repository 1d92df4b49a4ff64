/*
 * Pairs a shown text with a string value for list controls; ToString returns Text, so a ComboBox
 * shows it.
 */
namespace VelnoTix
{
    /// <summary>
    /// 下拉框项：显示文本和对应的值(字符串)。
    /// </summary>
    public class ComboxItem
    {
        public string Text { get; set; }
        public string Values { get; set; }

        public ComboxItem(string text, string values)
        {
            Text = text;
            Values = values;
        }

        public override string ToString() => Text;
    }
}
