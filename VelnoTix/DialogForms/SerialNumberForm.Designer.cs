using System.Linq;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.LibCore;
using Vellevia.Utils;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Utils;
namespace VelnoTix.DialogForms
{
    public class SerialNumberForm : BasePropertyForm
    {
        TabPage tpSerialNumber;
        private NumericUpDown nudInterval;
        private Label label8;
        private Label label2;
        private GroupBox groupBox2;
        private Label label1;
        private Label lblstyle;
        private TextBox txtsuffix;
        private Label lblsuffix;
        private TextBox txtprefix;
        private Label lblprefix;
        private TextBox txtend;
        private Label lblend;
        private TextBox txtstart;
        private Label lblstart;
        private ComboBox cmbstyle;
        private TextBox txtvalues;
        private Label label5;
        public DrawSerialNumber DrawSerialNumber { get { return (DrawSerialNumber)this.DrawObject; } }
        private bool IsCreated { get; set; } = true;
        Dictionary<string, int> serialNumberStyles = new Dictionary<string, int>();
        private System.ComponentModel.IContainer components = null;
        public SerialNumberForm()
        {
            tpDataSource.Parent = null;
            InitializeComponent();
            cmbstyle.Items.Clear();
            Vellevia.LibCore.MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string result);
            IsCreated = true;
            InitStyles();
            cmbstyle.Items.AddRange(serialNumberStyles.Keys.ToArray());

        }

        public SerialNumberForm(DrawObject drawObject)
            : base(drawObject)
        {
            tpDataSource.Parent = null;
            InitializeComponent();
            cmbstyle.Items.Clear();
            Vellevia.LibCore.MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string result);
            IsCreated = false;
            InitStyles();
            cmbstyle.Items.AddRange(serialNumberStyles.Keys.ToArray());

        }

        private void SerialNumberForm_Load(object sender, EventArgs e)
        {
            ControlDpiHelper controlDpiHelper = new(Controls, this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            controlDpiHelper.EditControl();
        }

        private void SerialNumberForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DialogResult == DialogResult.OK)
                {
                    if (MainForm.Instance.CurrentActivatedPaintDocument.VerifyDrawAreaDB())
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("已存在数据库对象，不可添加序号。"));
                        e.Cancel = true;
                        return;
                    }
                    DrawSerialNumber.PrefixContent = txtprefix.Text;
                    DrawSerialNumber.SuffixContent = txtsuffix.Text;
                    DrawSerialNumber.StartValue = ConvertoDBC(txtstart.Text);
                    DrawSerialNumber.EndValue = ConvertoDBC(txtend.Text);
                    DrawSerialNumber.Interval = (int)nudInterval.Value;
                    DrawSerialNumber.Values = txtvalues.Text.Replace("\r", "").Split('\n').Where(g => !string.IsNullOrEmpty(g)).ToList();
                    if (serialNumberStyles.Count > cmbstyle.SelectedIndex)
                        DrawSerialNumber.SNStyle = (SNStyle)serialNumberStyles.ElementAt(cmbstyle.SelectedIndex).Value;
                    string errmsg = "";
                    if (!IsValid(out errmsg))
                    {
                        MessageBox.Show(this, errmsg, MultiLanguage.GetContorlText("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                    switch (DrawSerialNumber.SNStyle)
                    {
                        case SNStyle.Standard10_3:
                            {
                                DrawSerialNumber.StartValue = ValidationUtil.IntParse(DrawSerialNumber.StartValue).ToString();
                                DrawSerialNumber.EndValue = ValidationUtil.IntParse(DrawSerialNumber.EndValue).ToString();
                            }
                            break;
                        case SNStyle.Standard10_2:
                            {
                                DrawSerialNumber.StartValue = ValidationUtil.IntParse(DrawSerialNumber.StartValue).ToString("00");
                                DrawSerialNumber.EndValue = ValidationUtil.IntParse(DrawSerialNumber.EndValue).ToString("00");
                            }
                            break;
                        case SNStyle.Standard10_4:
                            {
                                DrawSerialNumber.StartValue = ValidationUtil.IntParse(DrawSerialNumber.StartValue).ToString("000");
                                DrawSerialNumber.EndValue = ValidationUtil.IntParse(DrawSerialNumber.EndValue).ToString("000");
                            }
                            break;
                        case SNStyle.Standard26B:
                            {
                            }
                            break;
                        case SNStyle.Standard26L:
                            {
                            }
                            break;
                        case SNStyle.Standard8_6:
                            {
                            }
                            break;
                        case SNStyle.Standard16_4:
                            {
                            }
                            break;
                        case SNStyle.Standard8_4:
                            {
                            }
                            break;
                        case SNStyle.Standard16_2:
                            {
                            }
                            break;
                        case SNStyle.Standard10:
                            {
                                DrawSerialNumber.StartValue = ValidationUtil.IntParse(DrawSerialNumber.StartValue).ToString();
                                DrawSerialNumber.EndValue = ValidationUtil.IntParse(DrawSerialNumber.EndValue).ToString();
                            }
                            break;
                        case SNStyle.Standard10_5:
                            {
                                DrawSerialNumber.StartValue = ValidationUtil.IntParse(DrawSerialNumber.StartValue).ToString("0000");
                                DrawSerialNumber.EndValue = ValidationUtil.IntParse(DrawSerialNumber.EndValue).ToString("0000");
                            }
                            break;
                        default:
                            break;
                    }
                    if (!DrawSerialNumber.FitBounds)
                    {
                        DrawSerialNumber.FitFontSize = true;
                        DrawSerialNumber.FitBounds = false;
                    }
                    DrawSerialNumber.BuildText();
                }
            }
            catch { }
        }

        private void cmbstyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtvalues.Enabled = serialNumberStyles.Count > cmbstyle.SelectedIndex && serialNumberStyles.ElementAt(cmbstyle.SelectedIndex).Value == 0;
        }

        private void txtstart_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtend_TextChanged(object sender, EventArgs e)
        {
        }

        private bool IsValid(out string errmsg)
        {
            errmsg = "";
            if (DrawSerialNumber.SNStyle == SNStyle.MultiText)
            {
                if (DrawSerialNumber.Values == null || DrawSerialNumber.Values.Count == 0)
                {
                    errmsg = MultiLanguage.GetContorlText("内容不能为空");
                    return false;
                }
                return true;
            }
            if (string.IsNullOrEmpty(DrawSerialNumber.StartValue))
            {
                errmsg = MultiLanguage.GetContorlText("起始值不能为空");
                return false;
            }
            if (string.IsNullOrEmpty(DrawSerialNumber.EndValue))
            {
                errmsg = MultiLanguage.GetContorlText("结束值不能为空");
                return false;
            }
            if (DrawSerialNumber.SNStyle == SNStyle.Standard10)
            {
                if (ValidationUtil.IntParse(DrawSerialNumber.StartValue) < 0 ||
                    ValidationUtil.IntParse(DrawSerialNumber.EndValue) > 9999)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }
            }

            if (DrawSerialNumber.SNStyle == SNStyle.Standard10 || DrawSerialNumber.SNStyle == SNStyle.Standard10_5)
            {
                if (ValidationUtil.IntParse(DrawSerialNumber.StartValue) > ValidationUtil.IntParse(DrawSerialNumber.EndValue))
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
                if (ValidationUtil.IntParse(DrawSerialNumber.StartValue) < 0 || ValidationUtil.IntParse(DrawSerialNumber.EndValue) > 9999)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }
            }
            if (DrawSerialNumber.SNStyle == SNStyle.Standard10_4 ||
                DrawSerialNumber.SNStyle == SNStyle.Standard10_3 || DrawSerialNumber.SNStyle == SNStyle.Standard10_2)
            {
                int start = ValidationUtil.IntParse(DrawSerialNumber.StartValue);
                int end = ValidationUtil.IntParse(DrawSerialNumber.EndValue);
                if (start < 0 || start > 999)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内(0 - 999)");
                    return false;
                }
                if (end < 0 || end > 999)
                {
                    errmsg = MultiLanguage.GetContorlText("结束值不在范围内(0 - 999)");
                    return false;
                }
                if (start > end)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
            }
            if (DrawSerialNumber.SNStyle == SNStyle.Standard8_4 ||
                DrawSerialNumber.SNStyle == SNStyle.Standard8_6)
            {
                try
                {
                    int start = Convert.ToInt32(DrawSerialNumber.StartValue, 8);
                    int end = Convert.ToInt32(DrawSerialNumber.EndValue, 8);

                    if (start < 0 || start > 63)
                    {
                        errmsg = MultiLanguage.GetContorlText("起始值不在范围内(00 - 77)");
                        return false;
                    }
                    if (end < 0 || end > 63)
                    {
                        errmsg = MultiLanguage.GetContorlText("结束值不在范围内(00 - 77)");
                        return false;
                    }
                    if (start > end)
                    {
                        errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                        return false;
                    }

                }
                catch
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }

            }
            if (DrawSerialNumber.SNStyle == SNStyle.Standard16_4 ||
                DrawSerialNumber.SNStyle == SNStyle.Standard16_2)
            {
                try
                {
                    int start = Convert.ToInt32(DrawSerialNumber.StartValue.Replace("0x", "").Replace("0X", ""), 16);
                    int end = Convert.ToInt32(DrawSerialNumber.EndValue.Replace("0x", "").Replace("0X", ""), 16);

                    if (start < 0 || start > 255)
                    {
                        errmsg = MultiLanguage.GetContorlText("起始值不在范围内(00 - FF)");
                        return false;
                    }
                    if (end < 0 || end > 255)
                    {
                        errmsg = MultiLanguage.GetContorlText("结束值不在范围内(00 - FF)");
                        return false;
                    }
                    if (start > end)
                    {
                        errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                        return false;
                    }

                }
                catch
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不在范围内");
                    return false;
                }

            }
            if (DrawSerialNumber.SNStyle == SNStyle.Standard26B)
            {
                if (DrawSerialNumber.StartValue.Length > 1)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（A-Z）字符");
                    return false;
                }
                if (DrawSerialNumber.EndValue.Length > 1)
                {
                    errmsg = MultiLanguage.GetContorlText("结束值请输入一个（A-Z）字符");
                    return false;
                }
                if (char.Parse(DrawSerialNumber.StartValue) < 'A' || char.Parse(DrawSerialNumber.StartValue) > 'Z')
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（A-Z）字符");
                    return false;
                }
                if (char.Parse(DrawSerialNumber.EndValue) < 'A' || char.Parse(DrawSerialNumber.EndValue) > 'Z')
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（A-Z）字符");
                    return false;
                }
                if (string.Compare(DrawSerialNumber.StartValue, DrawSerialNumber.EndValue) > 0)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
            }
            if (DrawSerialNumber.SNStyle == SNStyle.Standard26L)
            {
                if (DrawSerialNumber.StartValue.Length > 1)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（a-z）字符");
                    return false;
                }
                if (DrawSerialNumber.EndValue.Length > 1)
                {
                    errmsg = MultiLanguage.GetContorlText("结束值请输入一个（a-z）字符");
                    return false;
                }
                if (char.Parse(DrawSerialNumber.StartValue) < 'a' || char.Parse(DrawSerialNumber.StartValue) > 'z')
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（a-z）字符");
                    return false;
                }
                if (char.Parse(DrawSerialNumber.EndValue) < 'a' || char.Parse(DrawSerialNumber.EndValue) > 'z')
                {
                    errmsg = MultiLanguage.GetContorlText("起始值请输入一个（a-z）字符");
                    return false;
                }
                if (string.Compare(DrawSerialNumber.StartValue, DrawSerialNumber.EndValue) > 0)
                {
                    errmsg = MultiLanguage.GetContorlText("起始值不能大于结束值");
                    return false;
                }
            }
            return true;
        }

        private void InitStyles()
        {
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                serialNumberStyles.Add("数字(0 - 999)", (int)SNStyle.Standard10_3);
                serialNumberStyles.Add("数字(00 - 999)", (int)SNStyle.Standard10_2);
                serialNumberStyles.Add("数字(000 - 999)", (int)SNStyle.Standard10_4);
                serialNumberStyles.Add("大写字母(A - Z)", (int)SNStyle.Standard26B);
                serialNumberStyles.Add("小写字母(a - Z)", (int)SNStyle.Standard26L);
                serialNumberStyles.Add("8进制(000 - 077)", (int)SNStyle.Standard8_6);
                serialNumberStyles.Add("16进制(0x00 - 0xFF)", (int)SNStyle.Standard16_4);
                serialNumberStyles.Add("8进制(00 - 77)", (int)SNStyle.Standard8_4);
                serialNumberStyles.Add("16进制(00 - FF)", (int)SNStyle.Standard16_2);
                serialNumberStyles.Add("多行文字", (int)SNStyle.MultiText);
            }
            else
            {
                serialNumberStyles.Add("0 - 999", (int)SNStyle.Standard10_3);
                serialNumberStyles.Add("00 - 999", (int)SNStyle.Standard10_2);
                serialNumberStyles.Add("000 - 999", (int)SNStyle.Standard10_4);
                serialNumberStyles.Add("A - Z", (int)SNStyle.Standard26B);
                serialNumberStyles.Add("a - Z", (int)SNStyle.Standard26L);
                serialNumberStyles.Add("(000 - 077)", (int)SNStyle.Standard8_6);
                serialNumberStyles.Add("0x00 - 0xFF)", (int)SNStyle.Standard16_4);
                serialNumberStyles.Add("(00 - 77)", (int)SNStyle.Standard8_4);
                serialNumberStyles.Add("00 - FF)", (int)SNStyle.Standard16_2);
            }
        }

        private string ConvertoDBC(string fullWidthStr)
        {
            StringBuilder convertStr = new StringBuilder();
            string charsString = fullWidthStr;
            foreach (char c in charsString)
            {
                if (c >= '！' && c <= '～')//全角！到全角～的unicode码是65281到65374，全角空格unicode码是12288
                {
                    convertStr.Append((char)(c - 65248));
                }
                else if (c >= '　' && c <= '〿')
                {
                    convertStr.Append((char)(c - 65072));
                }
                else if (c >= '一' && c <= '鿿')//鿿  Unicode编码范围：0x4E00——0x9FFF 20902
                {
                    convertStr.Append((char)(c));
                }
                else if (c >= '㐀' && c <= '䶿')//Unicode编码范围：0x3400——0x4DBF
                {
                    convertStr.Append((char)(c));

                }
                else
                {
                    convertStr.Append((char)(c));
                }
            }
            return convertStr.ToString();
        }

        #region Windows 窗体设计器生成的代码
        protected override void InitializeComponent2()
        {
            tpText.Parent = null;
            tpFont.Parent = null;
            tpColor.Parent = null;
            tpFill.Parent = null;
            InitComponentsStatics();
            tpSerialNumber.Parent = null;
            tabControlMain.TabPages.Insert(0, this.tpSerialNumber);
            tabControlMain.SelectedIndex = 0;

        }

        protected override void CreateNewDrawObject()
        {
            CreateNewSerialNumber();
        }

        public void CreateNewSerialNumber()
        {
            DrawSerialNumber drawText = new DrawSerialNumber();
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (drawArea != null)
            {
                Rectangle paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
                if (paperAvailableBounds.X == 0 || paperAvailableBounds.Y == 0)
                {
                    paperAvailableBounds.Inflate((int)(-drawArea.DPI * 2), (int)(-drawArea.DPI * 2));
                }
                //取出最边框的线
                paperAvailableBounds.Inflate(-1, -1);
                drawText.Bounds = new RectangleF(paperAvailableBounds.Location, paperAvailableBounds.Size);
                drawText.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                drawText.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.Middle;
                drawText.FontFormat.FontName = drawArea.DefaultFontFormat.FontName;
                drawText.FontFormat.FontSize = drawArea.DefaultFontFormat.FontSize;
                drawText.FillFormat.LineStyle = LineStyle.None;
                drawText.FitFontSize = false;
                drawText.FitBounds = false;
                drawText.ColorFormat = drawArea.DefaultColorFormat.Clone();
            }
            this.DrawObject = drawText;
        }

        protected override void InitViewByDrawObject()
        {
            base.InitViewByDrawObject();
            nudInterval.Value = DrawSerialNumber.Interval;
            var style = serialNumberStyles.Where(g => g.Value == (int)DrawSerialNumber.SNStyle)
                .FirstOrDefault().Key;
            int index = 0;
            for (int i = 0; i < serialNumberStyles.Count; i++)
            {
                if (serialNumberStyles.ElementAt(i).Value == (int)DrawSerialNumber.SNStyle)
                {
                    index = i;
                    break;
                }
            }
            cmbstyle.SelectedIndex = index;
            this.txtend.Text = DrawSerialNumber.EndValue;
            this.txtstart.Text = DrawSerialNumber.StartValue;
            this.txtprefix.Text = DrawSerialNumber.PrefixContent;
            this.txtsuffix.Text = DrawSerialNumber.SuffixContent;
            var datasource = DrawSerialNumber.Values;
            this.txtvalues.Text = "";
            if (datasource != null && datasource.Count > 0)
            {
                txtvalues.Text = string.Join("\r\n", datasource.ToArray());
            }
        }
        protected override void SaveDrawObjectProperty()
        {
            base.SaveDrawObjectProperty();
            if(!ModifyModel)
            DrawSerialNumber.AutoSize();
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tpSerialNumber = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtvalues = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbstyle = new System.Windows.Forms.ComboBox();
            this.txtsuffix = new System.Windows.Forms.TextBox();
            this.lblsuffix = new System.Windows.Forms.Label();
            this.txtprefix = new System.Windows.Forms.TextBox();
            this.lblprefix = new System.Windows.Forms.Label();
            this.txtend = new System.Windows.Forms.TextBox();
            this.lblend = new System.Windows.Forms.Label();
            this.txtstart = new System.Windows.Forms.TextBox();
            this.lblstart = new System.Windows.Forms.Label();
            this.lblstyle = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            this.tpSerialNumber.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpSerialNumber);
            this.tabControlMain.Size = new System.Drawing.Size(457, 447);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpSerialNumber, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(449, 421);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(449, 421);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(449, 421);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(449, 421);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(388, 462);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(309, 462);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(449, 421);
            // 
            // tpSerialNumber
            // 
            this.tpSerialNumber.AccessibleName = "序号";
            this.tpSerialNumber.Controls.Add(this.groupBox2);
            this.tpSerialNumber.Location = new System.Drawing.Point(4, 22);
            this.tpSerialNumber.Margin = new System.Windows.Forms.Padding(2);
            this.tpSerialNumber.Name = "tpSerialNumber";
            this.tpSerialNumber.Padding = new System.Windows.Forms.Padding(2);
            this.tpSerialNumber.Size = new System.Drawing.Size(449, 421);
            this.tpSerialNumber.TabIndex = 0;
            this.tpSerialNumber.Text = "序号";
            this.tpSerialNumber.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtvalues);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbstyle);
            this.groupBox2.Controls.Add(this.txtsuffix);
            this.groupBox2.Controls.Add(this.lblsuffix);
            this.groupBox2.Controls.Add(this.txtprefix);
            this.groupBox2.Controls.Add(this.lblprefix);
            this.groupBox2.Controls.Add(this.txtend);
            this.groupBox2.Controls.Add(this.lblend);
            this.groupBox2.Controls.Add(this.txtstart);
            this.groupBox2.Controls.Add(this.lblstart);
            this.groupBox2.Controls.Add(this.lblstyle);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.nudInterval);
            this.groupBox2.Location = new System.Drawing.Point(4, 2);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(439, 415);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // txtvalues
            // 
            this.txtvalues.Location = new System.Drawing.Point(86, 207);
            this.txtvalues.MaxLength = 1000;
            this.txtvalues.Multiline = true;
            this.txtvalues.Name = "txtvalues";
            this.txtvalues.Size = new System.Drawing.Size(281, 189);
            this.txtvalues.TabIndex = 29;
            // 
            // label5
            // 
            this.label5.AccessibleName = "多行文字:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 189);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 28;
            this.label5.Text = "多行文字:";
            // 
            // cmbstyle
            // 
            this.cmbstyle.FormattingEnabled = true;
            this.cmbstyle.Items.AddRange(new object[] { "指定文字", "数字(0-999)", "数字(00-99)", "数字(000-999)", "大写字母(A-Z)", "小写字母(a-Z)" });
            this.cmbstyle.Location = new System.Drawing.Point(85, 30);
            this.cmbstyle.Name = "cmbstyle";
            this.cmbstyle.Size = new System.Drawing.Size(112, 20);
            this.cmbstyle.TabIndex = 27;
            this.cmbstyle.SelectedIndexChanged += new System.EventHandler(this.cmbstyle_SelectedIndexChanged);
            // 
            // txtsuffix
            // 
            this.txtsuffix.Location = new System.Drawing.Point(83, 141);
            this.txtsuffix.MaxLength = 50;
            this.txtsuffix.Name = "txtsuffix";
            this.txtsuffix.Size = new System.Drawing.Size(284, 21);
            this.txtsuffix.TabIndex = 23;
            // 
            // lblsuffix
            // 
            this.lblsuffix.AccessibleName = "后缀:";
            this.lblsuffix.AutoSize = true;
            this.lblsuffix.Location = new System.Drawing.Point(13, 144);
            this.lblsuffix.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblsuffix.Name = "lblsuffix";
            this.lblsuffix.Size = new System.Drawing.Size(35, 12);
            this.lblsuffix.TabIndex = 22;
            this.lblsuffix.Text = "后缀:";
            // 
            // txtprefix
            // 
            this.txtprefix.Location = new System.Drawing.Point(85, 106);
            this.txtprefix.MaxLength = 50;
            this.txtprefix.Name = "txtprefix";
            this.txtprefix.Size = new System.Drawing.Size(282, 21);
            this.txtprefix.TabIndex = 21;
            // 
            // lblprefix
            // 
            this.lblprefix.AccessibleName = "前缀:";
            this.lblprefix.AutoSize = true;
            this.lblprefix.Location = new System.Drawing.Point(13, 109);
            this.lblprefix.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblprefix.Name = "lblprefix";
            this.lblprefix.Size = new System.Drawing.Size(35, 12);
            this.lblprefix.TabIndex = 20;
            this.lblprefix.Text = "前缀:";
            // 
            // txtend
            // 
            this.txtend.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtend.Location = new System.Drawing.Point(278, 67);
            this.txtend.MaxLength = 4;
            this.txtend.Name = "txtend";
            this.txtend.Size = new System.Drawing.Size(89, 21);
            this.txtend.TabIndex = 19;
            this.txtend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtstart_KeyPress);
            // 
            // lblend
            // 
            this.lblend.AccessibleName = "结束值:";
            this.lblend.AutoSize = true;
            this.lblend.Location = new System.Drawing.Point(216, 70);
            this.lblend.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblend.Name = "lblend";
            this.lblend.Size = new System.Drawing.Size(47, 12);
            this.lblend.TabIndex = 18;
            this.lblend.Text = "结束值:";
            // 
            // txtstart
            // 
            this.txtstart.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtstart.Location = new System.Drawing.Point(85, 67);
            this.txtstart.MaxLength = 4;
            this.txtstart.Name = "txtstart";
            this.txtstart.Size = new System.Drawing.Size(112, 21);
            this.txtstart.TabIndex = 17;
            this.txtstart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtstart_KeyPress);
            // 
            // lblstart
            // 
            this.lblstart.AccessibleName = "起始值:";
            this.lblstart.AutoSize = true;
            this.lblstart.Location = new System.Drawing.Point(13, 70);
            this.lblstart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblstart.Name = "lblstart";
            this.lblstart.Size = new System.Drawing.Size(47, 12);
            this.lblstart.TabIndex = 16;
            this.lblstart.Text = "起始值:";
            // 
            // lblstyle
            // 
            this.lblstyle.AccessibleName = "样式:";
            this.lblstyle.AutoSize = true;
            this.lblstyle.Location = new System.Drawing.Point(13, 33);
            this.lblstyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblstyle.Name = "lblstyle";
            this.lblstyle.Size = new System.Drawing.Size(35, 12);
            this.lblstyle.TabIndex = 14;
            this.lblstyle.Text = "样式:";
            // 
            // label8
            // 
            this.label8.AccessibleName = "间隔:";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(216, 38);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "间隔:";
            // 
            // nudInterval
            // 
            this.nudInterval.Font = new System.Drawing.Font("宋体", 12F);
            this.nudInterval.Location = new System.Drawing.Point(278, 30);
            this.nudInterval.Margin = new System.Windows.Forms.Padding(2);
            this.nudInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(89, 26);
            this.nudInterval.TabIndex = 13;
            this.nudInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AccessibleName = "类型(&T):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "类型(&T):";
            // 
            // label1
            // 
            this.label1.AccessibleName = "计数(&N):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 294);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "计数(&N):";
            // 
            // SerialNumberForm
            // 
            this.AcceptButton = null;
            this.AccessibleName = "序号";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(468, 495);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "SerialNumberForm";
            this.Text = "序号";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SerialNumberForm_FormClosing);
            this.Load += new System.EventHandler(this.SerialNumberForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            this.tpSerialNumber.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
