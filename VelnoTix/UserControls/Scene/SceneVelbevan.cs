/*
 * Keeps a set of text boxes and the graphics of a drawing's active layer in step, with each
 * graphic matched to a box through its DataColumnName key. Box edits flow into DrawText content or
 * into regenerated staff-name images on DrawImage objects, and UpdateTextBoxes flows values the
 * other way under the _isUpdatingTextBoxes guard so the two directions do not feed each other.
 * Excel import and InitData both push values through HandleContent, which matches header text by
 * characters and uses the isFirst flags to send the first year, month, day or staff value to the
 * start fields and a later one to the end fields. Staff images come from PNG files in
 * staffNamePath or are drawn from the name text when no file exists.
 */
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.UserControls.Scene
{
    public partial class SceneVelbevan : UserControl
    {
        /// <summary>
        /// Folder of per-person images named "{name}.png"; it is created in the constructor and
        /// also handed to the login dialog.
        /// </summary>
        private static readonly string staffNamePath = Path.Combine(Application.StartupPath, "Resources", "thumbnail", "name");
        /// <summary>
        /// Static, so every instance of this control shares it; it switches the import button
        /// between importing rows and deleting the pages an import created.
        /// </summary>
        private static bool isImportExcel = false;

        private DrawArea _drawArea;
        public DrawArea DrawArea
        {
            // With no area set explicitly, the getter follows whatever document the main form has
            // active at the time of each call.
            get => _drawArea != null ? _drawArea : MainForm.Instance.CurrentActivatedPaintDocument?.DrawArea;
            internal set
            {
                this._drawArea = value;
                // Assigning an area immediately pulls its values into the text boxes.
                UpdateTextBoxes();
            }
        }
        /// <summary>
        /// Set by the first year, month, day or staff match in a HandleContent sequence. For
        /// example, InitData's first "年" call fills StartYear and sets isFirstYear; the second "年"
        /// call then fails the StartYear case and lands on EndYear. The flags must be reset before
        /// each such sequence.
        /// </summary>
        private bool isFirstYear = false;
        private bool isFirstMonth = false;
        private bool isFirstDay = false;
        private bool isFirstStaff = false;

        public SceneVelbevan()
        {
            InitializeComponent();

            // Creates the folder up front so image lookups and the login dialog always have it.
            if (!Directory.Exists(staffNamePath))
                Directory.CreateDirectory(staffNamePath);
        }

        /// <summary>
        /// Handler of the confirm button: rewrites every bound graphic on the active layer from the
        /// current box values, then repaints.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                var drawArea = DrawArea;
                if (drawArea?.ActiveLayer?.Graphics == null || drawArea.ActiveLayer.Graphics.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < drawArea.ActiveLayer.Graphics.Count; i++)
                {
                    var graphic = drawArea.ActiveLayer.Graphics[i];

                    // 处理文本对象
                    if (graphic is DrawText text)
                    {
                        // Unbound columns give an empty string, and empty values leave the
                        // existing text untouched here.
                        string newValue = GetTextForDataColumn(graphic.DataColumnName);
                        if (!string.IsNullOrEmpty(newValue))
                        {
                            text.InitText(newValue);
                            text.BuildCharacterAttributes(false);
                        }
                    }
                    // 处理图像对象
                    else if (graphic is DrawImage image)
                    {
                        string staffName = GetTextForDataColumn(graphic.DataColumnName);
                        // Images are rebuilt on every refresh, whatever the box holds.
                        ProcessStaffImage(image, staffName);
                    }
                }

                // 刷新显示
                drawArea.Refresh();
                drawArea.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"刷新失败: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True only while UpdateTextBoxes writes into the boxes, so the resulting TextChanged
        /// events are not sent back into the graphics.
        /// </summary>
        private bool _isUpdatingTextBoxes = false;

        /// <summary>
        /// Shared TextChanged handler for the bound boxes except txtStaff2, which has no handler.
        /// Unlike the refresh button, it applies empty text too, and it repaints only when some
        /// graphic matched.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // 如果正在更新文本框，忽略事件
            if (_isUpdatingTextBoxes) return;

            try
            {
                // 获取当前文本框对应的数据列名
                string dataColumnName = GetDataColumnNameForTextBox(sender as Control);
                if (string.IsNullOrEmpty(dataColumnName)) return;

                var drawArea = DrawArea;
                if (drawArea?.ActiveLayer?.Graphics == null || drawArea.ActiveLayer.Graphics.Count == 0)
                {
                    return;
                }

                string newValue = ((TextBox)sender).Text;
                bool isUpdated = false;

                for (int i = 0; i < drawArea.ActiveLayer.Graphics.Count; i++)
                {
                    var graphic = drawArea.ActiveLayer.Graphics[i];

                    // 只处理匹配数据列名的对象
                    if (graphic.DataColumnName != dataColumnName)
                        continue;

                    if (graphic is DrawText text)
                    {
                        text.InitText(newValue);
                        text.BuildCharacterAttributes(false);
                        isUpdated = true;
                    }
                    else if (graphic is DrawImage image)
                    {
                        // Reads the name back from the same box that raised the event, since
                        // GetTextForDataColumn maps the column to that box.
                        string staffName = GetTextForDataColumn(graphic.DataColumnName);
                        ProcessStaffImage(image, staffName);
                        isUpdated = true;
                    }
                }

                if (isUpdated)
                    drawArea.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"刷新失败: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 处理文本框的快捷键操作
        /// </summary>
        /// <param name="msg">Windows消息</param>
        /// <param name="keyData">按键数据</param>
        /// <returns>是否处理了该消息</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 获取当前焦点控件
            TextBox focusedTextBox = GetFocusedTextBox();
            // Returning true marks the key as handled, so these shortcuts are consumed even when
            // nothing is selected or the box is read-only.
            if (focusedTextBox != null)
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.C:
                        if (!string.IsNullOrEmpty(focusedTextBox.SelectedText))
                            Clipboard.SetText(focusedTextBox.SelectedText);
                        return true;
                    case Keys.Control | Keys.X:
                        if (!focusedTextBox.ReadOnly && !string.IsNullOrEmpty(focusedTextBox.SelectedText))
                        {
                            Clipboard.SetText(focusedTextBox.SelectedText);
                            focusedTextBox.SelectedText = string.Empty;
                        }
                        return true;
                    case Keys.Control | Keys.V:
                        if (!focusedTextBox.ReadOnly && Clipboard.ContainsText())
                            focusedTextBox.Paste();
                        return true;
                    case Keys.Control | Keys.A:
                        focusedTextBox.SelectAll();
                        return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 获取焦点文本框
        /// </summary>
        /// <returns>当前焦点文本框或null</returns>
        private TextBox GetFocusedTextBox()
        {
            Control focusedControl = this;
            // ActiveControl can point to a nested container control, so the loop descends until it
            // reaches the innermost focused control; anything other than a TextBox yields null.
            while (focusedControl is IContainerControl container && container.ActiveControl != null)
            {
                focusedControl = container.ActiveControl;
            }
            return focusedControl as TextBox;
        }

        /// <summary>
        /// 根据TextBox控件获取对应的数据列名
        /// </summary>
        private string GetDataColumnNameForTextBox(Control control)
        {
            // Reverse of GetTextForDataColumn, and the two must list the same pairs. A null result
            // makes the TextChanged handler ignore the control.
            if (control == null) return null;

            if (control == txtCode) return "Code";
            if (control == txtStaff) return "Staff";
            if (control == txtStaff2) return "Staff2";
            if (control == txtYear) return "StartYear";
            if (control == txtMonth) return "StartMonth";
            if (control == txtDay) return "StartDay";
            if (control == txtNextYear) return "EndYear";
            if (control == txtNextMonth) return "EndMonth";
            if (control == txtNextDay) return "EndDay";

            return null;
        }

        private void btnOutLoginName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            try
            {
                // The dialog receives the image folder; on OK with a non-blank name, setting
                // txtStaff raises TextChanged, which redraws the Staff images.
                using (VelbeVanCloudLogin velbeVanCloudLogin = new VelbeVanCloudLogin(staffNamePath))
                {
                    if (velbeVanCloudLogin.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrWhiteSpace(velbeVanCloudLogin.UserName))
                        {
                            loginName.Text = velbeVanCloudLogin.UserName;
                            txtStaff.Text = velbeVanCloudLogin.UserName;                            
                        }
                    }
                }


            }
            catch { }



        }

        private void cmbNextInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 ("默认") leaves the end date as it is; indexes 1 to 4 add 3, 6, 9 or 24
                // months to the start date.
                switch (cmbNextInterval.SelectedIndex)
                {
                    case 1:
                        // 三个月
                        UpdateEndDateBasedOnStartDate(3);
                        break;
                    case 2:
                        // 六个月
                        UpdateEndDateBasedOnStartDate(6);
                        break;
                    case 3:
                        // 九个月
                        UpdateEndDateBasedOnStartDate(9);
                        break;
                    case 4:
                        // 两年后
                        UpdateEndDateBasedOnStartDate(24);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An invalid start date, such as month 13, throws from the DateTime constructor
                // and is reported here.
                MessageBox.Show($"日期计算错误: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Works on the main form's active document, not on the DrawArea property.
            if (MainForm.Instance.CurrentActivatedPaintDocument == null
                || MainForm.Instance.CurrentActivatedPaintDocument.DrawArea == null) return;
            PaintDocument doc = MainForm.Instance.CurrentActivatedPaintDocument;
            // Undo mode: returns to the first page and removes the pages after it.
            if (isImportExcel)
            { 
                btnImport.Text = "Excel";
                isImportExcel = false;

                doc.SelectTabPage(doc.ProjectVO.Pages[0]);
                doc.DeleteAfterSubPages();
            }
            else
            {
                isFirstYear = false;
                isFirstMonth = false;
                isFirstDay = false;
                isFirstStaff = false;

                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "Excel 文件 (*.xls;*.xlsx)|*.xls;*.xlsx",
                    Title = "选择 Excel 文件"
                };

                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                ImportDataForm importForm = new ImportDataForm();
                importForm.OpenFile(openFileDialog.FileName);

                if (importForm.ShowDialog(this) == DialogResult.OK)
                {
                    var options = importForm.ImportOptions;
                    int createdPageIndex = 0;

                    // Each import begins from the first page alone, so its content is reused for
                    // the first imported row.
                    doc.SelectTabPage(doc.ProjectVO.Pages[createdPageIndex]);
                    doc.DeleteAfterSubPages();

                    // 处理数据
                    for (int i = 1; i < importForm.SheetData.Rows.Count; i++)
                    {
                        // Flags are reset per row, so each page gets its own start and end
                        // assignment.
                        isFirstYear = false;
                        isFirstMonth = false;
                        isFirstDay = false;
                        isFirstStaff = false;

                        int rowIndex = options.FirstRowAsTitle ? i - 1 : i;

                        // 根据范围类型决定是否处理
                        if (options.RangeType == RangeType.Custom &&
                          !options.CustomRange.ContainsKey(rowIndex))
                        {
                            continue;
                        }

                        // Existing pages are reused in order; once the count runs out,
                        // CopyToNewPages is called for the row.
                        if (createdPageIndex < doc.ProjectVO.Pages.Count)
                        {
                            doc.SelectTabPage(doc.ProjectVO.Pages[createdPageIndex]);
                        }
                        else
                        {
                            doc.CopyToNewPages();
                        }
                        createdPageIndex++;

                        DataRow row = importForm.SheetData.Rows[i];

                        for (int colIndex = 0; colIndex < importForm.SheetData.Columns.Count; colIndex++)
                        {
                            // Assumes lvHeaders holds one item per sheet column in the same order;
                            // the item's text is the header that HandleContent matches against.
                            if (!importForm.lvHeaders.Items[colIndex].Checked) continue;
                            // A DBNull cell yields an empty string through ToString.
                            string content = row[importForm.SheetData.Columns[colIndex]]?.ToString() ?? string.Empty;
                            // Writes go to doc.DrawArea, which follows the page selected just
                            // above.
                            HandleContent(content, importForm.lvHeaders.Items[colIndex].Text, doc);
                        }
                    }
                    btnImport.Text = "删除Excel";
                    isImportExcel = true;
                    MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedTab = MainForm.Instance.m_rightsideToolForm.tabPageLabelList;
                }                

                // Disposed whether or not the dialog was confirmed.
                importForm.Dispose();
            }
        }

        public void InitData()
        {
            // Resets the flags so the first date and staff calls below land on the start and Staff
            // fields.
            isFirstYear = false;
            isFirstMonth = false;
            isFirstDay = false;
            isFirstStaff = false;

            DateTime currentDate = DateTime.Now;
            // The end date is one year on, minus one day: a start on the 1st of a month ends on
            // the last day of the previous month a year later.
            DateTime nextDate = currentDate.AddYears(1).AddDays(-1);
            PaintDocument doc = MainForm.Instance.CurrentActivatedPaintDocument;

            HandleContent(currentDate.ToString("yyyy"), "年", doc);
            HandleContent(currentDate.ToString("MM"), "月", doc);
            HandleContent(currentDate.ToString("dd"), "日", doc);

            HandleContent(nextDate.ToString("yyyy"), "年", doc);
            HandleContent(nextDate.ToString("MM"), "月", doc);
            HandleContent(nextDate.ToString("dd"), "日", doc);

            // The shared name, or a fixed fallback when that is empty, is used only when the
            // config has no StaffName entry; otherwise the stored entry wins and the default is
            // not written.
            string staffName= string.IsNullOrEmpty(ShareMemery.Name) ? "李明" : ShareMemery.Name;

            System.Configuration.Configuration config = 
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            
            if (config.AppSettings.Settings["StaffName"] == null)
            {
                config.AppSettings.Settings.Add("StaffName", staffName);
            }                
            else
            {                
                staffName= config.AppSettings.Settings["StaffName"].Value;                
            }

            loginName.Text = staffName;

            // Saving only modified settings and then refreshing the section makes later
            // ConfigurationManager reads see the new key.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // The first call fills the Staff image and sets isFirstStaff; the second, with an
            // empty name, goes to Staff2.
            HandleContent(staffName, "人员", doc);
            HandleContent(string.Empty, "人员", doc);


            // Values are pulled back into the boxes after the graphics have been written.
            DrawArea.UnselectAll();

            UpdateTextBoxes();
        }

        /// <summary>
        /// Scans the active layer and stops at the first graphic that accepts the content, so each
        /// call fills at most one element; layer order decides which of several matching graphics
        /// gets it.
        /// </summary>
        private void HandleContent(string content, string headerText, PaintDocument document)
        {
            try
            {
                
                for (int j = 0; j < document.DrawArea.ActiveLayer.Graphics.Count; j++)
                {
                    var graphic = document.DrawArea.ActiveLayer.Graphics[j];

                    if (graphic is DrawText text)
                    {
                        if (UpdateTextElement(text, graphic.DataColumnName, headerText, content))
                            break;
                    }
                    else if (graphic is DrawImage image)
                    {
                        if (UpdateImageElement(image, graphic.DataColumnName, headerText, content))
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"处理数据失败: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool UpdateTextElement(DrawText text, string dataColumn, string header, string content)
        {
            bool result = false;

            switch (dataColumn)
            {
                // Each case needs both the column key and a character in the header; the start
                // cases fire only before their flag is set, and the end cases only after.
                case "Code" when header.Contains("编号"):
                    text.InitText(content);
                    text.BuildCharacterAttributes(false);
                    result = true;
                    break;

                case "StartYear" when header.Contains("年") && !isFirstYear:
                    isFirstYear = true;
                    text.InitText(content);
                    text.BuildCharacterAttributes(false);
                    result = true;
                    break;

                case "StartMonth" when header.Contains("月") && !isFirstMonth:
                    // Months and days are padded, so "3" becomes "03"; the start year is stored
                    // unpadded.
                    content = PadZero(content);
                    isFirstMonth = true;
                    text.InitText(content);
                    text.BuildCharacterAttributes(false);
                    result = true;
                    break;

                case "StartDay" when header.Contains("日") && !isFirstDay:
                    content = PadZero(content);
                    isFirstDay = true;
                    text.InitText(content);
                    text.BuildCharacterAttributes(false);
                    result = true;
                    break;

                case "EndYear" when header.Contains("年") && isFirstYear:
                case "EndMonth" when header.Contains("月") && isFirstMonth:
                case "EndDay" when header.Contains("日") && isFirstDay:
                    // End values all go through PadZero; a four-digit year such as "2025" passes
                    // through unchanged.
                    content = PadZero(content);
                    text.InitText(content);
                    text.BuildCharacterAttributes(false);
                    result = true;
                    break;
            }
            return result;
        }

        private bool UpdateImageElement(DrawImage image, string dataColumn, string header, string content)
        {
            bool result = false;
            // Only headers containing "员" or "人" reach the staff images.
            if (!header.Contains("员") && !header.Contains("人"))
                return result;
            if (dataColumn == "Staff" && !isFirstStaff)
            {
                isFirstStaff = true;
                // The name is kept in DataColumn, which UpdateTextBoxes later copies back into the
                // staff boxes.
                image.DataColumn = content;
                ProcessStaffImage(image, content);
                result = true;
            }
            else if (dataColumn == "Staff2" && isFirstStaff)
            {
                image.DataColumn = content;
                ProcessStaffImage(image, content);
                result = true;
            }
            return result;
        }

        private void UpdateTextBoxes()
        {
            _isUpdatingTextBoxes = true; // 设置标志位，防止触发事件
            try
            {
                // The next-date and second-staff rows are hidden first and shown again by
                // SetTextForDataColumn only when the layer has an EndYear or Staff2 graphic.
                this.panel3.Visible = false;
                this.panel6.Visible = false;
                // Index 0 runs no date calculation, so resetting it here cannot overwrite the end
                // fields.
                cmbNextInterval.SelectedIndex = 0;

                var drawArea = DrawArea;
                // The early return still runs the finally block, but leaves both rows hidden.
                if (drawArea?.ActiveLayer?.Graphics == null) return;                

                for (int i = 0; i < drawArea.ActiveLayer.Graphics.Count; i++)
                {
                    var graphic = drawArea.ActiveLayer.Graphics[i];

                    if (graphic is DrawText text)
                    {                        
                        SetTextForDataColumn(graphic.DataColumnName, text.Text);
                    }
                    else if (graphic is DrawImage image)
                    {
                        // Images show their stored name, not image data, in the boxes.
                        SetTextForDataColumn(graphic.DataColumnName, image.DataColumn);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"更新界面失败: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _isUpdatingTextBoxes = false; // 重置标志位
            }
        }

        private string GetTextForDataColumn(string dataColumnName)
        {
            switch (dataColumnName)
            {
                case "Code": return txtCode?.Text;
                case "Staff": return txtStaff?.Text;
                case "Staff2": return txtStaff2?.Text;
                case "StartYear": return txtYear?.Text;
                case "StartMonth": return txtMonth?.Text;
                case "StartDay": return txtDay?.Text;
                case "EndYear": return txtNextYear?.Text;
                case "EndMonth": return txtNextMonth?.Text;
                case "EndDay": return txtNextDay?.Text;
                // Unknown columns give an empty string, which callers treat as nothing to apply.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Names that match no case are ignored; the Staff2 and EndYear cases also reveal their
        /// rows.
        /// </summary>
        private void SetTextForDataColumn(string dataColumnName, string value)
        {
            switch (dataColumnName)
            {
                case "Code":
                    txtCode.Text = value;
                    break;
                case "Staff":
                    txtStaff.Text = value;
                    break;
                case "Staff2":
                    txtStaff2.Text= value;
                    panel6.Visible = true;
                    break;
                case "StartYear":
                    txtYear.Text = value;
                    break;
                case "StartMonth":
                    txtMonth.Text = value;
                    break;
                case "StartDay":
                    txtDay.Text = value;
                    break;
                case "EndYear":
                    txtNextYear.Text = value;
                    this.panel3.Visible = true;
                    break;
                case "EndMonth":
                    txtNextMonth.Text = value;
                    break;
                case "EndDay":
                    txtNextDay.Text = value;
                    break;
            }
        }

        private void UpdateEndDateBasedOnStartDate(int monthsToAdd)
        {
            // 解析起始日期
            if (!int.TryParse(txtYear.Text, out int year) ||
                !int.TryParse(txtMonth.Text, out int month) ||
                !int.TryParse(txtDay.Text, out int day))
            {
                // Returns quietly when any part is not an integer, leaving the end fields as they
                // are.
                return;
            }

            // 计算新日期
            DateTime startDate = new DateTime(year, month, day);
            // AddMonths clamps the day to the end of the target month, so 31 August plus 6 months
            // gives 28 February, or 29 in a leap year.
            DateTime endDate = startDate.AddMonths(monthsToAdd);

            // 更新结束日期文本框
            txtNextYear.Text = endDate.Year.ToString();
            // Written without padding, so month 2 shows as "2"; each assignment raises TextChanged
            // and updates the matching graphics.
            txtNextMonth.Text = endDate.Month.ToString();
            txtNextDay.Text = endDate.Day.ToString();
        }

        private void ProcessStaffImage(DrawImage image, string staffName)
        {
            // A stored PNG for the name takes priority over a generated one.
            string imagePath = Path.Combine(staffNamePath, $"{staffName}.png");
            byte[] imageData = null;

            if (File.Exists(imagePath))
            {
                imageData = ReadImageFile(imagePath);
            }
            else
            {
                using (var generatedImage = DrawName(staffName))
                {
                    imageData = ReadImageFromBitmap(generatedImage);
                }
            }

            if (imageData != null)
            {
                // Caches are invalidated before the new data is set; a null result leaves the
                // image as it was.
                image.InvalidateCaches();
                image.FileData = imageData;
            }
        }

        private static byte[] ReadImageFile(string filePath)
        {
            try
            {
                // The file is decoded and re-encoded as PNG inside using blocks, releasing the
                // file once read; any failure returns null.
                using (var image = Image.FromFile(filePath))
                using (var ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static byte[] ReadImageFromBitmap(Image image)
        {
            // The caller keeps ownership of the image and disposes it.
            if (image == null) return null;

            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private static Image DrawName(string name)
        {
            if (string.IsNullOrEmpty(name))
                name = string.Empty;

            // The name is drawn in black, 60-point bold Arial, centred on a 280×150 bitmap with
            // the default transparent background. A name wider than the bitmap gets a negative x
            // and is clipped on both sides. The caller disposes the bitmap.
            Bitmap bitmap = new Bitmap(280, 150);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font("Arial", 60, FontStyle.Bold))
            {
                SizeF textSize = g.MeasureString(name, font);
                float x = (bitmap.Width - textSize.Width) / 2;
                float y = (bitmap.Height - textSize.Height) / 2;
                g.DrawString(name, font, Brushes.Black, x, y);
            }
            return bitmap;
        }

        private string PadZero(string value)
        {
            // A trimmed integer is formatted with at least two digits, so "7" becomes "07";
            // non-numeric text comes back untrimmed and unchanged.
            if (int.TryParse(value.Trim(), out int number))
            {
                return number.ToString("D2");
            }
            return value;
        }
    }
}
