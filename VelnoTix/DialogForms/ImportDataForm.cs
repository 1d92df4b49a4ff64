/*
 * Reads a spreadsheet or CSV file into one DataTable per sheet, keeps at most 500 rows of each,
 * and shows every sheet as a tab. The user ticks columns in lvHeaders, and a single shared
 * ListView previews the ticked columns inside the selected tab. A second step collects row range,
 * alignment and text options into ImportOptions. When the form closes, the options are copied from
 * the controls and SheetData is set to the selected tab's table, for the caller to read.
 * _ignoreBuildSheetViewFlag stops the preview from being rebuilt once for each header row while
 * the header list is being filled.
 */
using ExcelDataReader;
using Vellevia.LibCore;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;

namespace VelnoTix.DialogForms
{
	public partial class ImportDataForm : Form
	{
		/// <summary>
		/// Set when a sheet's headers are built and again when the form closes. A caller should
		/// read it after ShowDialog returns.
		/// </summary>
		public DataTable SheetData { get; private set; }
		public ImportOptions ImportOptions { get; set; } = new ImportOptions();

		/// <summary>
		/// Only 1 and 2 have matching panels. Any other value hides both panels and disables both
		/// step buttons.
		/// </summary>
		public int Step { get; set; } = 1;

		public ImportDataForm()
		{
			this.InitializeComponent();
			// Must run after InitializeComponent because it writes to the controls that call
			// creates.
			this.InitStepLayout();
		}

		/// <summary>
		/// While true, lvHeads_ItemChecked ignores check events. BuildSheetHeaders sets it around
		/// the filling of lvHeaders.
		/// </summary>
		private bool _ignoreBuildSheetViewFlag = false;

		/// <summary>
		/// 初始化当前步骤页面显示
		/// </summary>
		private void InitStepLayout()
		{
			this.panelStep1.Visible = this.Step == 1;
			this.panelStep2.Visible = this.Step == 2;

			this.btnStepNext.Enabled = this.Step == 1;
			this.btnStepPre.Enabled = this.Step == 2;

			this.InitImportOptionsLayout();
		}

		/// <summary>
		/// 初始化导入设置界面
		/// </summary>
		private void InitImportOptionsLayout()
		{
			// Auto wrap is set checked on every layout pass, whatever ImportOptions.AutoWrap
			// holds.
			this.cbAutoWrap.Checked = true;

			this.cbFirstRowAsTitle.Checked = this.ImportOptions.FirstRowAsTitle;

			this.rbRangeAll.Checked = this.ImportOptions.RangeType == RangeType.All;

			this.cbVercitalText.Checked = this.ImportOptions.IsVerticalText;
			this.cbInsertTable.Checked = this.ImportOptions.InsertTable;

			this.btnLeft.Checked = this.ImportOptions.HorizontalAlignment == HorizontalAlignment.Left;
			this.btnCenter.Checked = this.ImportOptions.HorizontalAlignment == HorizontalAlignment.Center;
			this.btnRight.Checked = this.ImportOptions.HorizontalAlignment == HorizontalAlignment.Right;
			this.btnTop.Checked = this.ImportOptions.VerticalAlignment == VerticalAlignment.Top;
			this.btnMiddle.Checked = this.ImportOptions.VerticalAlignment == VerticalAlignment.Middle;
			this.btnBottom.Checked = this.ImportOptions.VerticalAlignment == VerticalAlignment.Bottom;
		}

		/// <summary>
		/// 构造导入设置
		/// </summary>
		private void BuildImportOptions()
		{
			this.ImportOptions.FirstRowAsTitle = this.cbFirstRowAsTitle.Checked;
			this.ImportOptions.RangeType = this.rbRangeAll.Checked ? RangeType.All : RangeType.Custom;
			this.ImportOptions.AutoWrap = this.cbAutoWrap.Checked;
			this.ImportOptions.IsVerticalText = this.cbVercitalText.Checked;
			this.ImportOptions.InsertTable = this.cbInsertTable.Checked;

			// If no alignment button is checked, the earlier value stays. If more than one is
			// checked, the last test wins, so Right beats Center and Center beats Left.
			if (this.btnLeft.Checked)
				this.ImportOptions.HorizontalAlignment = HorizontalAlignment.Left;
			if (this.btnCenter.Checked)
				this.ImportOptions.HorizontalAlignment = HorizontalAlignment.Center;
			if (this.btnRight.Checked)
				this.ImportOptions.HorizontalAlignment = HorizontalAlignment.Right;

			if (this.btnTop.Checked)
				this.ImportOptions.VerticalAlignment = VerticalAlignment.Top;
			if (this.btnMiddle.Checked)
				this.ImportOptions.VerticalAlignment = VerticalAlignment.Middle;
			if (this.btnBottom.Checked)
				this.ImportOptions.VerticalAlignment = VerticalAlignment.Bottom;
		}

		/// <summary>
		/// 验证自定义导入行数范围是否有效
		/// </summary>
		/// <returns></returns>
		private bool VerifyCustomRange()
		{
			// A range is valid when parsing it throws nothing. Repeated rows are also rejected
			// this way, because Dictionary.Add throws on a duplicate key.
			string rangeCustom = this.tbRangeCustom.Text.Trim();
			try
			{
				this.GetRangeCustomDic(rangeCustom);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 解析自定义导入行数范围, 转换为行数字典集合
		/// </summary>
		/// <param name="rangeCustom"></param>
		/// <returns></returns>
		public Dictionary<int, bool> GetRangeCustomDic(string rangeCustom)
		{
			Dictionary<int, bool> rangeDic = new Dictionary<int, bool>();
			// Each comma part is either a single row number or a start-end pair, both one-based.
			// The keys stored are zero-based. For example, "1,3,5-7" gives keys 0, 2, 4, 5 and 6,
			// and "1-3,2" throws when it adds key 1 a second time.
			string[] ranges = rangeCustom.Split(',');
			foreach (string rangeItem in ranges)
			{
				if (rangeItem.IndexOf('-') > -1)
				{
					int start = ValidationUtil.IntParse(rangeItem.Split('-')[0]);
					int end = ValidationUtil.IntParse(rangeItem.Split('-')[1]);
					// When start is greater than end, the loop never runs and the part adds no
					// rows.
					for (int i = start; i <= end; i++)
					{
						rangeDic.Add(i - 1, true);
					}
				}
				else
				{
					rangeDic.Add(ValidationUtil.IntParse(rangeItem) - 1, true);
				}
			}

			return rangeDic;
		}

		/// <summary>
		/// 设置步骤进度
		/// </summary>
		/// <param name="step"></param>
		private void SetStep(int step)
		{
			this.Step = step;
			// The controls are copied into ImportOptions before the layout pass, because
			// InitImportOptionsLayout writes ImportOptions back into those same controls.
			this.BuildImportOptions();
			this.InitStepLayout();
		}

		#region 窗体事件

		private void ImportDataForm_Load(object sender, EventArgs e)
		{
			MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
		}

		private void btnStepNext_Click(object sender, EventArgs e)
		{
			SetStep(2);
		}

		private void btnStepPre_Click(object sender, EventArgs e)
		{
			SetStep(1);
		}

		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			var res = this.openFileDialog1.ShowDialog(this);
			if (res != DialogResult.OK)
			{
				// If the file dialog is cancelled before any file has been loaded, setting
				// DialogResult closes the form when it is shown modally.
				if ("".Equals(tbFileName.Text))
					DialogResult = DialogResult.Cancel;
				return;
			}
			this.OpenFile(this.openFileDialog1.FileName);
			this.openFileDialog1.Dispose();
		}

		private void cbFirstRowAsTitle_CheckedChanged(object sender, EventArgs e)
		{
			this.BuildSheetHeaders();
		}

		private void tabControlSheets_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.BuildSheetHeaders();
		}

		/// <summary>
		/// 打开文件
		/// </summary>
		/// <param name="filepath"></param>
		public void OpenFile(string filepath)
		{
			if (string.IsNullOrEmpty(filepath))
				return;

			this.tbFileName.Text = filepath;
			this.lvHeaders.Items.Clear();

			FileStream fs = null;
			IExcelDataReader excelReader = null;
			try
			{
				string extension = Path.GetExtension(filepath);
				fs = File.Open(filepath, FileMode.Open, FileAccess.Read);
				// The extension is matched case-sensitively, so ".XLSX" falls through to the
				// default case.
				switch (extension)
				{
					case ".csv":
						excelReader = ExcelReaderFactory.CreateCsvReader(fs);
						break;
					case ".xls":
					case ".et":
						excelReader = ExcelReaderFactory.CreateBinaryReader(fs);
						break;
					case ".xlsx":
						excelReader = ExcelReaderFactory.CreateOpenXmlReader(fs);
						break;
					default:
						if (MultiLanguage.DefaultLanguage != "Chinese")
						{
							MessageBox.Show(this, MultiLanguage.GetContorlText("不支持该文件格式"));
							break;
						}
						MessageBox.Show(this, MultiLanguage.GetContorlText("不支持该文件格式"));
						break;
				}

				// The tabs are cleared even when the format is unsupported, so sheets from an
				// earlier file are removed.
				tabControlSheets.TabPages.Clear();
				if (excelReader != null)
				{
					//获取DataSet
					DataSet ds = excelReader.AsDataSet();

					foreach (DataTable sheet in ds.Tables)
					{
						int rows = sheet.Rows.Count;
						// Rows are removed from the end so the indexes still to be removed do not
						// move. For example, 502 rows lose rows 501 and 500, which leaves rows 0
						// to 499.
						if (rows > 500)
						{
							for (int i = (rows - 1); i > 499; i--)
							{
								sheet.Rows.RemoveAt(i);
							}
						}

						TabPage sheetTabPage = new TabPage(sheet.ToString());
						// The tab's Tag holds the sheet's table. The preview and the closing
						// handler read it from there.
						sheetTabPage.Tag = sheet;
						tabControlSheets.TabPages.Add(sheetTabPage);
					}

					if (tabControlSheets.TabPages.Count > 0)
						this.BuildSheetHeaders();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message);
			}
			finally
			{
				// Runs on success, failure and the unsupported format alike. Both calls are
				// null-guarded because either object may never have been created.
				fs?.Close();
				excelReader?.Close();
			}
		}

		/// <summary>
		/// 构造工作表表头
		/// </summary>
		private void BuildSheetHeaders()
		{
			TabPage tab = this.tabControlSheets.SelectedTab;
			if (tab == null)
				return;

			DataTable sheetData;
			if (tab.Tag == null)
				sheetData = new DataTable();
			else
				sheetData = tab.Tag as DataTable;
			this.SheetData = sheetData;

			this.lvHeaders.Items.Clear();
			// Each checked item added below raises ItemChecked. The flag turns those events into
			// no-ops, and then one preview rebuild follows at the end.
			_ignoreBuildSheetViewFlag = true;

			// Every header row takes its label from the sheet's first row and starts checked. An
			// empty sheet gets no header rows.
			if (sheetData.Rows.Count > 0)
			{
				for (int i = 0; i < sheetData.Columns.Count; i++)
				{
					ListViewItem item = new ListViewItem();
					item.Text = sheetData.Rows[0][i].ToString();
					item.Checked = true;
					this.lvHeaders.Items.Add(item);
				}
			}

			_ignoreBuildSheetViewFlag = false;
			this.BuildSheetView();
		}

		/// <summary>
		/// 构造工作表数据预览
		/// </summary>
		private void BuildSheetView()
		{
			TabPage tab = this.tabControlSheets.SelectedTab;
			if (tab == null)
				return;

			DataTable sheetData;
			if (tab.Tag == null)
				sheetData = new DataTable();
			else
				sheetData = tab.Tag as DataTable;

			bool isFirstAsTitle = this.cbFirstRowAsTitle.Checked;

			this.lvSheetData.Visible = false;
			this.lvSheetData.Dock = DockStyle.Fill;
			// Adding the single preview control to this tab moves it away from whichever tab held
			// it before.
			tab.Controls.Add(this.lvSheetData);
			this.lvSheetData.Visible = true;

			this.lvSheetData.Clear();
			for (int i = 0; i < sheetData.Columns.Count; i++)
			{
				if (this.lvHeaders.Items[i] == null || !this.lvHeaders.Items[i].Checked) // 不要的数据
					continue;

				DataColumn column = sheetData.Columns[i];
				// The header text starts empty, and the first-row value is kept in Tag. It is
				// shown only when the first row is treated as the title.
				ColumnHeader header = this.lvSheetData.Columns.Add("");
				if (sheetData.Rows.Count > 0)
				{
					header.Tag = sheetData.Rows[0][i].ToString();
				}
			}
			// When no column is checked, the preview has no columns and the method stops here.
			if (this.lvSheetData.Columns.Count == 0)
				return;

			if (isFirstAsTitle)
			{
				if (sheetData.Rows.Count > 0)
				{
					// Starts at row 1 because row 0 supplies the column titles.
					for (int i = 1; i < sheetData.Rows.Count; i++)
					{
						DataRow row = sheetData.Rows[i];
						ListViewItem item = new ListViewItem();
						int firstIndex = this.GetFirstCheckedHeaderIndex();
						// The item's own text holds the first checked column. Later checked
						// columns are added as subitems, so the values line up with the preview
						// headers in order.
						item.Text = row[firstIndex].ToString();
						this.lvSheetData.Items.Add(item);
						for (int j = firstIndex + 1; j < sheetData.Columns.Count; j++)
						{
							if (this.lvHeaders.Items[j] == null || !this.lvHeaders.Items[j].Checked) // 不要的数据
								continue;
							item.SubItems.Add(row[j].ToString());
						}
					}
					foreach (ColumnHeader header in this.lvSheetData.Columns)
					{
						header.Text = header.Tag.ToString();
						header.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
						// Column widths fitted to content are capped at 200 pixels.
						if (header.Width > 200)
							header.Width = 200;
					}
				}
			}
			else
			{
				for (int i = 0; i < sheetData.Rows.Count; i++)
				{
					DataRow row = sheetData.Rows[i];
					ListViewItem item = new ListViewItem();
					int firstIndex = this.GetFirstCheckedHeaderIndex();
					item.Text = row[firstIndex].ToString();
					this.lvSheetData.Items.Add(item);
					for (int j = firstIndex + 1; j < sheetData.Columns.Count; j++)
					{
						if (this.lvHeaders.Items[j] == null || !this.lvHeaders.Items[j].Checked) // 不要的数据
							continue;
						item.SubItems.Add(row[j].ToString());
					}
				}
				foreach (ColumnHeader header in this.lvSheetData.Columns)
				{
					header.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
					if (header.Width > 200)
						header.Width = 200;
				}
			}
		}

		private int GetFirstCheckedHeaderIndex()
		{
			for (int i = 0; i < this.lvHeaders.Items.Count; i++)
			{
				// Returns -1 when lvHeaders is empty or nothing in it is checked.
				if (this.lvHeaders.Items[i] == null || this.lvHeaders.Items[i].Checked)
					return i;
			}
			return -1;
		}

		private void lvHeads_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (_ignoreBuildSheetViewFlag)
				return;

			this.BuildSheetView();
		}

		private void ImportDataForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// With no sheet loaded, ImportOptions and SheetData are left as they were.
			if (this.tabControlSheets.TabCount == 0)
				return;

			this.BuildImportOptions();
			// Runs only after FormClosing has accepted the range, so this parse succeeds.
			if (this.rbRangeCustom.Checked)
				this.ImportOptions.CustomRange = this.GetRangeCustomDic(this.tbRangeCustom.Text.Trim());

			SheetData = this.tabControlSheets.SelectedTab.Tag as DataTable;
		}

		private void ImportDataForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Checked on every close, including Cancel. An invalid custom range keeps the form
			// open.
			if (this.rbRangeCustom.Checked && !this.VerifyCustomRange())
			{
				e.Cancel = true;
				return;
			}
		}

		#endregion

		private void rbRangeCustom_CheckedChanged(object sender, EventArgs e)
		{
			this.tbRangeCustom.ReadOnly = !this.rbRangeCustom.Checked;
		}

		private void cbInsertTable_CheckedChanged(object sender, EventArgs e)
		{
			// Inserting a table greys out wrap and vertical text. Their checked states are still
			// copied into ImportOptions.
			if (this.cbInsertTable.Checked)
			{
				this.cbAutoWrap.Enabled = false;
				this.cbVercitalText.Enabled = false;
			}
			else
			{
				this.cbAutoWrap.Enabled = true;
				this.cbVercitalText.Enabled = true;
			}
		}

		private void cbAutoWrap_CheckedChanged(object sender, EventArgs e)
		{
			// Writes at once rather than waiting for BuildImportOptions.
			this.ImportOptions.AutoWrap = this.cbAutoWrap.Checked;
		}
	}
}
