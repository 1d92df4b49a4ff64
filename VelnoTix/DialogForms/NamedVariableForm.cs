/*
 * Dialog that collects a variable name and value. Each box shows gray placeholder text, which is
 * cleared when the box gains focus and put back when it loses focus while blank. The two
 * properties read the boxes and treat the placeholder as empty. Closing with OK is blocked while
 * the name is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class NamedVariableForm : Form
    {
        private const string NamePlaceholder = "请输入变量名称";
        private const string InfoPlaceholder = "请输入变量信息";

        public NamedVariableForm()
        {
            InitializeComponent();
            InitPlaceholder();
            FormClosing += NamedVariableForm_FormClosing;
        }

        /// <summary>
        /// Null or empty arguments leave that box showing its placeholder.
        /// </summary>
        public NamedVariableForm(string variableName, string variableValue) : this()
        {
            if (!string.IsNullOrEmpty(variableName))
            {
                txtVariableName.Text = variableName;
            }
            if (!string.IsNullOrEmpty(variableValue))
            {
                txtVariableInfo.Text = variableValue;
            }
            this.Text = "编辑变量";
        }

        /// <summary>
        /// Returns empty while the box still shows the placeholder, otherwise the trimmed text.
        /// </summary>
        public string VariableName { get { return GetActualText(txtVariableName, NamePlaceholder); } }

        public string VariableValue { get { return GetActualText(txtVariableInfo, InfoPlaceholder); } }

        private void InitPlaceholder()
        {
            // 设置初始提示文本
            SetPlaceholder(txtVariableName, NamePlaceholder);
            SetPlaceholder(txtVariableInfo, InfoPlaceholder);

            // 注册获取/失去焦点事件
            txtVariableName.Enter += (s, e) => ClearPlaceholder(txtVariableName, NamePlaceholder);
            txtVariableName.Leave += (s, e) => SetPlaceholder(txtVariableName, NamePlaceholder);

            txtVariableInfo.Enter += (s, e) => ClearPlaceholder(txtVariableInfo, InfoPlaceholder);
            txtVariableInfo.Leave += (s, e) => SetPlaceholder(txtVariableInfo, InfoPlaceholder);
        }

        // 设置提示文本（灰色样式）
        private void SetPlaceholder(TextBox textBox, string placeholder)
        {
            // Whitespace-only text counts as blank, so "  " is replaced by the placeholder when
            // focus leaves.
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                textBox.Text = placeholder;
                textBox.ForeColor = Color.Gray; // 灰色表示占位符
            }
        }

        // 清除提示文本
        private void ClearPlaceholder(TextBox textBox, string placeholder)
        {
            // Only text equal to the placeholder is cleared, so anything the user typed stays when
            // focus returns.
            if (textBox.Text == placeholder)
            {
                textBox.Text = string.Empty;
                textBox.ForeColor = SystemColors.WindowText; // 恢复正常文字颜色
            }
        }

        // 获取实际文本（排除提示文本）
        private string GetActualText(TextBox textBox, string placeholder)
        {
            string text = textBox.Text;
            // Compares before trimming, so only the exact placeholder string maps to empty.
            if (text == placeholder)
            {
                return string.Empty;
            }
            return text.Trim();
        }

        private void NamedVariableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(this.VariableName))
                {
                    // The name placeholder string doubles as the warning message, and setting
                    // Cancel keeps the dialog open for correction.
                    MessageBox.Show(NamePlaceholder);
                    e.Cancel = true;
                }
            }
        }
    }
}
