/*
 * Builds a modal test dialog that shows UiComboBox in four setups next to a UiObjectPanel on the
 * left. The constructor does all the work. It stacks labelled combos inside a content panel by
 * moving a running y offset down, and it hooks each selection or panel event to Log. Log
 * overwrites one tip label near the bottom, so only the latest event stays visible. Each initial
 * SelectedIndex is set before its handler is attached, so the preset choices are never logged.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>
    /// 新界面组件的试用页。
    /// </summary>
    public class UiComboBoxDemoForm : Form
    {
        private UiComboBox _cmbBarcode;
        private UiComboBox _cmbPlaceholder;
        private UiComboBox _cmbBig;
        private UiComboBox _cmbDisabled;
        private UiObjectPanel _objects;
        private Label _lblLog;
        private Label _lblBigTip;

        /// <summary>
        /// The using block disposes the form once ShowDialog returns, because a form shown modally
        /// is not disposed when it closes.
        /// </summary>
        public static void ShowDemo(IWin32Window owner)
        {
            using (var f = new UiComboBoxDemoForm())
                f.ShowDialog(owner);
        }

        public UiComboBoxDemoForm()
        {
            Text = "新界面组件测试";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(808, 540);
            BackColor = UiTheme.WindowBack;
            Font = UiTheme.CreateNormalFont();

            // ---- 左侧一整块的"对象"导航板 ----
            const int ObjectPanelWidth = 248;
            _objects = new UiObjectPanel();
            // The panel fills the full client height on the left edge, and the anchors make it
            // stretch vertically with the form.
            _objects.Bounds = new Rectangle(0, 0, ObjectPanelWidth, ClientSize.Height);
            _objects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _objects.SetDefaultItems();
            _objects.ItemClicked += (s, e) => Log("对象 → " + e.Item.Text + "，Tag=" + (e.Item.Tag == null ? "" : e.Item.Tag.ToString()));
            _objects.SettingsClicked += (s, e) => Log("对象面板 → 点了右上角齿轮");
            _objects.ShowAllClicked += (s, e) => Log("对象面板 → 点了「显示全部对象」");
            Controls.Add(_objects);

            var content = new Panel();
            content.BackColor = UiTheme.PanelBack;
            // With a 248-pixel panel in an 808x540 client, this gives x=264, width 528 and height
            // 464. That leaves a 16-pixel right margin and 60 pixels at the bottom for the
            // buttons.
            content.Bounds = new Rectangle(ObjectPanelWidth + 16, 16, ClientSize.Width - ObjectPanelWidth - 32, ClientSize.Height - 76);
            Controls.Add(content);

            // Running top offset inside the content panel. Each block adds 24 from label to combo
            // and 56 to the next label, and 56 leaves a 20-pixel gap below a 36-pixel combo.
            int y = 20;
            content.Controls.Add(MakeLabel("条码类型（普通用法）", 24, y));
            y += 24;
            _cmbBarcode = MakeCombo(content, 24, y, 300);
            _cmbBarcode.SetItems(new[] { "CODE128（通用，支持字母数字）", "CODE39", "EAN-13", "EAN-8", "UPC", "ITF-14", "MSI", "Pharmacode" });
            // Index 2 selects the EAN-13 entry.
            _cmbBarcode.SelectedIndex = 2;
            _cmbBarcode.SelectedIndexChanged += (s, e) => Log("条码类型 → " + _cmbBarcode.Text);

            y += 56;
            content.Controls.Add(MakeLabel("带水印 / 有灰掉的项 / Tag 挂业务对象", 24, y));
            y += 24;
            _cmbPlaceholder = MakeCombo(content, 24, y, 300);
            _cmbPlaceholder.PlaceholderText = "请选择打印浓度...";
            // Each item carries an integer Tag from 1 to 4 that SelectedTag later returns. The
            // fourth item is disabled and cannot be chosen.
            var items = new List<UiComboItem>();
            items.Add(new UiComboItem("淡", 1));
            items.Add(new UiComboItem("标准", 2));
            items.Add(new UiComboItem("浓", 3));
            var dis = new UiComboItem("超浓（当前耗材不支持）", 4);
            dis.Enabled = false;
            items.Add(dis);
            _cmbPlaceholder.SetItems(items);
            _cmbPlaceholder.SelectedIndexChanged += (s, e) => Log("浓度 → " + _cmbPlaceholder.Text + "，Tag=" + (_cmbPlaceholder.SelectedTag == null ? "" : _cmbPlaceholder.SelectedTag.ToString()));

            y += 56;
            content.Controls.Add(MakeLabel("一万项（试试拖滚动条、按上下键）", 24, y));
            y += 24;
            _cmbBig = MakeCombo(content, 24, y, 300);
            _cmbBig.MaxDropDownItems = 12;
            var big = new string[10000];
            for (int i = 0; i < big.Length; i++) big[i] = "第 " + (i + 1) + " 项 —— 随便一点说明文字";
            // Only SetItems is timed, because the 10000 strings are built beforehand.
            var sw = Stopwatch.StartNew();
            _cmbBig.SetItems(big);
            sw.Stop();
            _cmbBig.SelectedIndex = 0;
            // x=334 is the combo's 24+300 plus a 10-pixel gap, and y+9 roughly centres the text
            // against the 36-pixel combo.
            _lblBigTip = MakeLabel("灌 10000 项耗时 " + sw.ElapsedMilliseconds + " ms（虚拟列表，只画看得见的行）", 334, y + 9);
            _lblBigTip.ForeColor = UiTheme.TextMuted;
            // With a 528-pixel content width the label is capped at 178x40, so longer text wraps.
            _lblBigTip.MaximumSize = new Size(content.Width - 350, 40);
            content.Controls.Add(_lblBigTip);
            _cmbBig.SelectedIndexChanged += (s, e) => Log("大列表 → " + _cmbBig.Text);

            y += 56;
            content.Controls.Add(MakeLabel("禁用", 24, y));
            y += 24;
            _cmbDisabled = MakeCombo(content, 24, y, 300);
            _cmbDisabled.SetItems(new[] { "点不动的" });
            _cmbDisabled.SelectedIndex = 0;
            // Disabling the combo after selecting keeps its text visible, and it gets no handler.
            _cmbDisabled.Enabled = false;

            // 底下日志框（选中事件写这里）
            y += 50;
            // Following the offsets, this label sits at y=334 and ends at 364, inside the
            // 464-pixel panel.
            _lblLog = MakeLabel("（选一个看看）", 24, y);
            _lblLog.ForeColor = UiTheme.TipText;
            _lblLog.BackColor = UiTheme.TipBack;
            // AutoSize must be off, otherwise the fixed Bounds set below would be overridden by
            // the text size.
            _lblLog.AutoSize = false;
            _lblLog.TextAlign = ContentAlignment.MiddleLeft;
            _lblLog.Padding = new Padding(10, 0, 10, 0);
            _lblLog.Bounds = new Rectangle(24, y, content.Width - 48, 30);
            content.Controls.Add(_lblLog);

            var ok = new UiButton();
            ok.Text = "确定";
            ok.Style = UiButtonStyle.Primary;
            // OK sits at x=692 and Cancel at x=588, both 96 wide with an 8-pixel gap, at y=492.
            ok.Bounds = new Rectangle(ClientSize.Width - 116, ClientSize.Height - 48, 96, 32);
            ok.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(ok);

            var cancel = new UiButton();
            cancel.Text = "取消";
            cancel.Style = UiButtonStyle.Default;
            cancel.Bounds = new Rectangle(ClientSize.Width - 220, ClientSize.Height - 48, 96, 32);
            cancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.Add(cancel);
            // Esc triggers the Cancel button.
            CancelButton = cancel;
        }

        /// <summary>
        /// Returns a label without a parent, so the caller must add it. The transparent background
        /// lets the panel colour show through.
        /// </summary>
        private static Label MakeLabel(string text, int x, int y)
        {
            var l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Location = new Point(x, y);
            l.ForeColor = UiTheme.TextSecondary;
            l.Font = UiTheme.CreateSmallFont();
            l.BackColor = Color.Transparent;
            return l;
        }

        /// <summary>
        /// Unlike MakeLabel, this adds the combo to the parent itself and fixes its height at 36.
        /// </summary>
        private static UiComboBox MakeCombo(Control parent, int x, int y, int width)
        {
            var c = new UiComboBox();
            c.Bounds = new Rectangle(x, y, width, 36);
            parent.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Replaces the text instead of appending, so earlier messages are lost.
        /// </summary>
        private void Log(string msg)
        {
            _lblLog.Text = msg;
        }
    }
}
