using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>日期/时间选择框（系统 DateTimePicker，界面库里统一的类型名）。</summary>
    public class DateTimePickerUI : DateTimePicker
    {
    }
}
