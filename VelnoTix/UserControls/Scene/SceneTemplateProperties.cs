/*
 * Builds a side panel of editable boxes for the text and barcode objects on the active layer of a
 * drawing area whose column format is "Text" (ignoring case), with one box for each distinct data
 * column name. Reload rebuilds the panel from that layer. Typing in a box writes the value back
 * into every matching object and repaints the area. Reload and the TextChanged handler share the
 * isUpdating flag, so values loaded into boxes are not written back. The header, hint, refresh
 * button and empty label are created once and reused, while the per-column cards are disposed and
 * recreated on each reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VelnoTix.Utils;
using Vellevia.LibCore.DrawObjects;
using DrawArea = Vellevia.LibCore.DrawArea;

namespace VelnoTix.UserControls.Scene
{
    public class SceneTemplateProperties : UserControl
    {
        private const string TemplateTextInputType = "Text";

        /// <summary>
        /// Keyed by data column name, so objects that share a name also share one box; its count
        /// drives HasTemplateProperties and Reload's return value.
        /// </summary>
        private readonly Dictionary<string, TextBox> textBoxes = new Dictionary<string, TextBox>();
        private readonly FlowLayoutPanel flowLayoutPanel;
        private readonly Label headerLabel;
        private readonly Label hintLabel;
        private readonly Label emptyLabel;
        private readonly Button refreshButton;
        /// <summary>
        /// Set for the whole of Reload so that TextChanged events raised while filling boxes are
        /// ignored.
        /// </summary>
        private bool isUpdating;

        public bool HasTemplateProperties
        {
            get { return textBoxes.Count > 0; }
        }

        private DrawArea drawArea;
        public DrawArea DrawArea
        {
            // Falls back to the active paint document's area when none was assigned, and is null
            // if neither exists.
            get => drawArea ?? MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
            // Assigning an area rebuilds the panel at once.
            internal set { drawArea = value; Reload(); }
        }

        public SceneTemplateProperties()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.White;

            this.flowLayoutPanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                Padding = new Padding(14, 16, 10, 10),
                BackColor = Color.White
            };

            headerLabel = new Label
            {
                AutoSize = false,
                Font = new Font("微软雅黑", 13F, FontStyle.Bold),
                ForeColor = Color.FromArgb(36, 36, 36),
                Margin = new Padding(0, 0, 0, 2),
                Size = new Size(230, 30),
                Text = "模板属性"
            };

            hintLabel = new Label
            {
                AutoSize = false,
                Font = new Font("微软雅黑", 9.5F),
                ForeColor = Color.FromArgb(120, 120, 120),
                Margin = new Padding(0, 0, 0, 12),
                Size = new Size(230, 40),
                Text = "修改这里的内容，会同步更新画布上的文本或条形码。"
            };

            refreshButton = new Button
            {
                Font = new Font("微软雅黑", 10F),
                Size = new Size(88, 30),
                Text = "刷新"
            };
            // Lets the user pick up changes made on the canvas outside this panel.
            refreshButton.Click += (sender, args) => Reload();

            emptyLabel = new Label
            {
                AutoSize = false,
                Font = new Font("微软雅黑", 11F),
                ForeColor = SystemColors.GrayText,
                Margin = new Padding(0, 12, 0, 0),
                Size = new Size(220, 56),
                Text = "暂无模板属性"
            };

            // Only the flow panel is added here; its children are added by Reload.
            Controls.Add(flowLayoutPanel);
        }

        /// <summary>
        /// Clears the panel, re-adds the fixed items, then adds either the empty label or one card
        /// per column, and returns whether any card exists. Example: two texts named "Name" and one
        /// barcode named "Code" give two cards and true.
        /// </summary>
        public bool Reload()
        {
            isUpdating = true;
            try
            {
                ClearItems();
                flowLayoutPanel.Controls.Add(headerLabel);
                flowLayoutPanel.Controls.Add(hintLabel);
                flowLayoutPanel.Controls.Add(refreshButton);

                var drawArea = DrawArea;
                if (drawArea?.ActiveLayer?.Graphics == null)
                {
                    ShowEmpty();
                    return false;
                }

                for (int i = 0; i < drawArea.ActiveLayer.Graphics.Count; i++)
                {
                    var graphic = drawArea.ActiveLayer.Graphics[i];

                    if (!IsTemplatePropertyObject(graphic))
                        continue;

                    // A later object with an already-seen column name only overwrites that box's
                    // text, so the box shows the last such object's value.
                    AddOrUpdateTextBox(graphic.DataColumnName, GetTemplateValue(graphic));
                }

                if (textBoxes.Count == 0)
                {
                    ShowEmpty();
                }

                return textBoxes.Count > 0;
            }
            finally
            {
                // Runs even if reading an object throws, so later edits are not silently ignored.
                isUpdating = false;
            }
        }

        /// <summary>
        /// While a text box inside this control has focus, copy, cut, paste and select-all are
        /// handled here and return true, marking the key as handled; other keys, or no focused box,
        /// go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var textBox = GetFocusedTextBox();
            if (textBox != null)
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.C:
                        if (!string.IsNullOrEmpty(textBox.SelectedText))
                            Clipboard.SetText(textBox.SelectedText);
                        return true;

                    case Keys.Control | Keys.X:
                        if (!string.IsNullOrEmpty(textBox.SelectedText))
                        {
                            Clipboard.SetText(textBox.SelectedText);
                            // Replacing the selection raises TextChanged, so a cut is also written
                            // to the canvas.
                            textBox.SelectedText = string.Empty;
                        }
                        return true;

                    case Keys.Control | Keys.V:
                        if (Clipboard.ContainsText())
                            textBox.Paste();
                        return true;

                    case Keys.Control | Keys.A:
                        textBox.SelectAll();
                        return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Skips blank titles and updates an existing box in place; otherwise it builds a card with
        /// a bold title and a box at fixed positions, storing the title in Tag for the change
        /// handler.
        /// </summary>
        private void AddOrUpdateTextBox(string title, string value)
        {
            if (string.IsNullOrWhiteSpace(title))
                return;

            if (textBoxes.TryGetValue(title, out var textBox))
            {
                textBox.Text = value;
                return;
            }

            var panel = new Panel
            {
                BackColor = Color.FromArgb(250, 250, 250),
                Margin = new Padding(0, 0, 0, 10),
                Padding = new Padding(10, 8, 10, 8),
                Size = new Size(240, 76)
            };

            var titleLabel = new Label
            {
                AutoSize = false,
                Font = new Font("微软雅黑", 10.5F, FontStyle.Bold),
                ForeColor = Color.FromArgb(50, 50, 50),
                Location = new Point(10, 8),
                Size = new Size(210, 22),
                Text = title
            };

            var valueTextBox = new TextBox
            {
                Font = new Font("微软雅黑", 12F),
                Location = new Point(10, 38),
                Size = new Size(210, 29),
                Tag = title
            };
            // The handler is attached before Text is set; during Reload the isUpdating flag stops
            // this assignment from being written back.
            valueTextBox.TextChanged += TextBox_TextChanged;
            valueTextBox.Text = value;

            panel.Controls.Add(titleLabel);
            panel.Controls.Add(valueTextBox);
            flowLayoutPanel.Controls.Add(panel);
            textBoxes[title] = valueTextBox;
        }

        /// <summary>
        /// An object qualifies only if it is non-null, has a non-blank column name, has a column
        /// format equal to "Text" ignoring case, and is a DrawText or DrawBarCode.
        /// </summary>
        private bool IsTemplatePropertyObject(DrawObject graphic)
        {
            return graphic != null &&
                   !string.IsNullOrWhiteSpace(graphic.DataColumnName) &&
                   TemplateTextInputType.Equals(graphic.DataColumnFormat, StringComparison.OrdinalIgnoreCase) &&
                   (graphic is DrawText || graphic is DrawBarCode);
        }

        /// <summary>
        /// Reads the value a box starts with; other types yield an empty string.
        /// </summary>
        private string GetTemplateValue(DrawObject graphic)
        {
            if (graphic is DrawText text)
            {
                return text.Text;
            }

            if (graphic is DrawBarCode barCode)
            {
                return barCode.Content;
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the box's text into every qualifying object whose column name exactly equals the
        /// box's Tag. It then invalidates the area once, and only if at least one object matched.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;

            var textBox = sender as TextBox;
            var title = textBox?.Tag as string;
            if (string.IsNullOrEmpty(title))
                return;

            var drawArea = DrawArea;
            if (drawArea?.ActiveLayer?.Graphics == null)
                return;

            bool needInvalidate = false;
            for (int i = 0; i < drawArea.ActiveLayer.Graphics.Count; i++)
            {
                var graphic = drawArea.ActiveLayer.Graphics[i];
                if (!IsTemplatePropertyObject(graphic) || graphic.DataColumnName != title)
                    continue;

                ApplyTemplateValue(graphic, textBox.Text);
                needInvalidate = true;
            }

            if (needInvalidate)
            {
                drawArea.Invalidate();
            }
        }

        /// <summary>
        /// Text objects are re-initialised and their character attributes rebuilt. Barcodes get
        /// Content and OldContent set to the same value before their bitmap is regenerated.
        /// </summary>
        private void ApplyTemplateValue(DrawObject graphic, string value)
        {
            if (graphic is DrawText text)
            {
                text.InitText(value);
                text.BuildCharacterAttributes(false);
                return;
            }

            if (graphic is DrawBarCode barCode)
            {
                barCode.Content = value;
                barCode.OldContent = value;
                barCode.InitBitmap();
            }
        }

        /// <summary>
        /// Controls are copied to a list before Clear so they can still be disposed afterwards. The
        /// four fixed controls are skipped because later reloads reuse them.
        /// </summary>
        private void ClearItems()
        {
            var controlsToRemove = new List<Control>();
            foreach (Control control in flowLayoutPanel.Controls)
            {
                controlsToRemove.Add(control);
            }

            flowLayoutPanel.Controls.Clear();
            foreach (var control in controlsToRemove)
            {
                if (control == headerLabel || control == hintLabel || control == refreshButton || control == emptyLabel)
                    continue;

                // Card fonts are created per card, so they are released along with the control.
                ControlFontDisposer.DisposeOwnedFonts(control);
                control.Dispose();
            }

            // The dictionary is emptied because every box it referenced was just disposed.
            textBoxes.Clear();
        }

        private void ShowEmpty()
        {
            // Shown below the fixed header items when no card was added.
            flowLayoutPanel.Controls.Add(emptyLabel);
        }

        /// <summary>
        /// Follows ActiveControl down through nested containers to the innermost focused control,
        /// and returns null unless that control is a TextBox.
        /// </summary>
        private TextBox GetFocusedTextBox()
        {
            Control current = this;
            while (current is IContainerControl container && container.ActiveControl != null)
            {
                current = container.ActiveControl;
            }

            return current as TextBox;
        }
    }
}
