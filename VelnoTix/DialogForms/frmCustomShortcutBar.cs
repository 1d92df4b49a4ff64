using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Custom shortcut bar: orders the buttons of the document toolbar ("toolStripMain") and its separators ("分隔线").
    /// OK writes the order as the first line of CustomToolsBar.json ("Custom,name,name,..."), which
    /// PaintDocument.UndateCustomeTools applies; lines for particular printers are kept.
    /// </summary>
    public class frmCustomShortcutBar : Form
    {
        private const string Separator = "分隔线";
        private static string CustomFile { get { return Application.StartupPath + "\\CustomToolsBar.json"; } }
        private ListBox lbTools;

        public frmCustomShortcutBar()
        {
            SimpleDialog.Setup(this, "自定义快捷栏", 360);
            lbTools = new ListBox { Location = new Point(15, 15), Size = new Size(220, 300) };
            Controls.Add(lbTools);
            string[] captions = { "上移", "下移", "插入分隔线", "删除分隔线", "恢复默认" };
            EventHandler[] actions = { (s, e) => MoveItem(-1), (s, e) => MoveItem(1), (s, e) => InsertSeparator(), (s, e) => RemoveSeparator(), (s, e) => Reset() };
            for (int i = 0; i < captions.Length; i++)
            {
                Button b = new Button { Text = captions[i], Location = new Point(250, 15 + i * 35), Width = 95 };
                b.Click += actions[i];
                Controls.Add(b);
            }
            // Setup leaves the height at 60. 370 fits the list (15 to 315), and OkCancel then
            // places its buttons at 330.
            ClientSize = new Size(ClientSize.Width, 370);
            // Save runs on the OK click; Cancel writes nothing.
            SimpleDialog.OkCancel(this).Click += (s, e) => Save();
            LoadTools();
        }

        private void LoadTools()
        {
            lbTools.Items.Clear();
            PaintDocument pd = MainForm.Instance?.CurrentActivatedPaintDocument;
            // The search includes nested controls. With no open document the order comes from the
            // file's first line instead.
            ToolStrip bar = pd?.Controls.Find("toolStripMain", true).OfType<ToolStrip>().FirstOrDefault();
            if (bar != null)
            {
                // Only the buttons the toolbar shows: LoadCustomBar makes every listed button visible.
                foreach (ToolStripItem item in bar.Items.Cast<ToolStripItem>().Where(i => i.Available))
                {
                    // A separator is listed under the Separator name, which Save writes into the
                    // line alongside the button texts.
                    if (item is ToolStripSeparator) lbTools.Items.Add(Separator);
                    else if (!string.IsNullOrEmpty(item.Text)) lbTools.Items.Add(item.Text);
                }
            }
            else if (File.Exists(CustomFile))
            {
                string first = File.ReadAllLines(CustomFile).FirstOrDefault() ?? "";
                // Skip(1) drops the leading "Custom" tag. Empty entries are removed.
                foreach (string name in first.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)) lbTools.Items.Add(name);
            }
            if (lbTools.Items.Count > 0) lbTools.SelectedIndex = 0;
        }

        private void MoveItem(int step)
        {
            int i = lbTools.SelectedIndex, j = i + step;
            // No selection, or a move past either end, is ignored.
            if (i < 0 || j < 0 || j >= lbTools.Items.Count) return;
            object item = lbTools.Items[i];
            lbTools.Items.RemoveAt(i);
            lbTools.Items.Insert(j, item);
            lbTools.SelectedIndex = j;
        }

        private void InsertSeparator()
        {
            // Inserts above the selected item, or at the top when nothing is selected.
            int i = Math.Max(0, lbTools.SelectedIndex);
            lbTools.Items.Insert(i, Separator);
            lbTools.SelectedIndex = i;
        }

        private void RemoveSeparator()
        {
            int i = lbTools.SelectedIndex;
            // Only separator entries are removed; for a button nothing changes, and the selection
            // keeps its position.
            if (i >= 0 && Separator.Equals(lbTools.Items[i])) lbTools.Items.RemoveAt(i);
            if (lbTools.Items.Count > 0) lbTools.SelectedIndex = Math.Min(i, lbTools.Items.Count - 1);
        }

        private void Reset()
        {
            // Deleting the file also drops the per-printer lines. Closing with Cancel keeps Save
            // from rewriting it.
            if (File.Exists(CustomFile)) File.Delete(CustomFile);
            MessageBox.Show(this, MultiLanguage.GetContorlText("重新打开文档后恢复默认快捷栏。"), Text);
            DialogResult = DialogResult.Cancel;
        }

        private void Save()
        {
            // Every line after the first is kept, and only the first is replaced. An empty list
            // still writes "Custom,".
            List<string> lines = File.Exists(CustomFile) ? File.ReadAllLines(CustomFile).Skip(1).ToList() : new List<string>();
            lines.Insert(0, "Custom," + string.Join(",", lbTools.Items.Cast<object>().Select(o => o.ToString())));
            File.WriteAllLines(CustomFile, lines);
        }
    }
}
