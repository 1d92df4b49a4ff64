/*
 * Handles the label document's toolbar commands and mouse actions on the drawing area.
 * Right-clicks and double-clicks become selection changes, a context menu, or a property dialog
 * picked by the type of the first selected object, followed by a repaint and a refresh of the
 * template properties panel. Page-wide print settings such as row count and mirroring change the
 * DrawArea's live page background model, and where needed the page model's ModelJson is updated to
 * match. ApplyRibbonColor rewrites one color across the live layer and across the serialized items
 * of every other page. The TP export and import methods write and read the same binary layout: a
 * text header, three zero bytes, a 10-byte common block, one 8-byte record per entry, and then the
 * raw data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using System.Drawing;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using System.Windows.Forms;

using VelnoTix.DrawObjectPropertyForms;
using Vellevia.LibCore.Utils;
using System.Diagnostics;
using ZXing;
using VelnoTix.DialogForms;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.DrawTools;
using Newtonsoft.Json;

namespace VelnoTix
{
	public partial class PaintDocument : DockContent
	{
        /// <summary>
        /// Any tool other than the pointer clears the selection, and the toolbar buttons are then
        /// set to match the new tool. When a text edit has just ended and Model is 1, the text is
        /// copied to the other pages through TextSameToOtherPages.
        /// </summary>
        private void DrawArea_OnActiveToolChanged(object sender, EventArgs e)
        {
            // The check below catches only a null sender, because the cast assumes the event comes
            // from a DrawArea.
            DrawArea drawArea = (DrawArea)sender;
            if (drawArea == null) return;
            if (drawArea.ActiveTool != drawArea.ToolPointer)
            {
                drawArea.UnselectAll();
            }
            UpdateToolStripButtonsStateByActiveTool(drawArea.ActiveTool);
            if (drawArea.TextEditEnd && Model == 1)
            {
                TextSameToOtherPages();
            }
        }

        /// <summary>
        /// Right-clicking with the pointer tool makes sure the object under the cursor is the one
        /// the context menu works on. The menu still opens when nothing is hit.
        /// </summary>
        private void drawArea_MouseClick(object sender, MouseEventArgs e)
        {
            DrawArea drawArea = DrawArea;
            if (e.Button == MouseButtons.Right && DrawArea.ActiveTool is ToolPointer)
            {
                // The control-space mouse location is turned into the point that HitTest expects
                // before testing.
                Point backtrackPoint = drawArea.BackTrackMouse(e.Location);
                var drawObjects = drawArea.HitTest(backtrackPoint, true);
                if ((drawObjects.Count > 0))
                {
                    // The first hit replaces the selection only when it is not already selected,
                    // so right-clicking inside an existing multi-selection keeps that selection.
                    if (!drawObjects[0].Selected)
                    {
                        drawArea.UnselectAll();
                        drawObjects[0].Selected = true;
                        drawArea.Invalidate();
                    }
                }

                drawObjectMenu.Show(DrawArea.PointToScreen(e.Location));
            }
        }

        private void drawArea_MouseUp(object sender, MouseEventArgs e)
        {
            // For each selected DrawText with IsBdExcel set, the first item of the font-size combo
            // takes its Values from SelectionObjects[0], not from the item found. The value
            // written is therefore always the first selected object's font size.
            for (int i = 0; i < DrawArea.SelectionObjects.Count; i++)
            {
                if (DrawArea.SelectionObjects[i] is DrawText)
                {
                    if ((DrawArea.SelectionObjects[i] as DrawText).IsBdExcel)
                    {
                        if (DrawArea.SelectionObjects[0] is DrawText)
                        {
                            (MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[0] as ComboxItem).Values = (DrawArea.SelectionObjects[0] as DrawText).FontSize.ToString();
                        }
                    }
                }
            }
        }

        //双击某对象
        private void DrawArea_ItemDbClick(object sender, EventArgs e)
        {
             // A double-click opens the same dialog as the property command.
             ShowDrawObjectProperty();
        }

		/// <summary>
		/// 打开属性设置对话框，根据当前集合中第一个编辑器返回的class类型不同，加载不同类型的对话框
		/// </summary>
		public void ShowDrawObjectProperty()
		{
			// Only the first selected object gets a dialog, and an empty selection does nothing.
			if (this.DrawArea.SelectionObjects.Count == 0)
			{
				return;
			}
			DrawObject drawObject = this.DrawArea.SelectionObjects[0];
			Type drawObjectType = drawObject.GetType();

			// The first two branches compare exact types, so a subclass of DrawText or
			// DrawPathText falls through to the later "is" checks. Branches are tried in order and
			// the first match wins, so the order matters when types derive from each other.
			if (drawObjectType == typeof(DrawText))
			{
				using (TextForm textForm = new TextForm(drawObject))
				{
					if (textForm.ShowDialog(this) == DialogResult.OK)
					{
					}

				}
			}
			else if (drawObjectType == typeof(DrawPathText))
			{
				// This dialog edits a clone. Text, Direction, FreeScale and bounds are copied back
				// only on OK with a non-null result, so Cancel leaves the object unchanged.
				using (PathTextForm pathTextForm = new PathTextForm((DrawPathText)drawObject.Clone()))
				{
					if (pathTextForm.ShowDialog(this) == DialogResult.OK)
					{
						if (pathTextForm.DrawObject != null)
						{
							((DrawPathText)drawObject).Text = pathTextForm.DrawObject.Text;
							((DrawPathText)drawObject).Direction = pathTextForm.DrawObject.Direction;
							((DrawPathText)drawObject).FreeScale = pathTextForm.DrawObject.FreeScale;
							drawObject.ChangeBounds(pathTextForm.DrawObject.Bounds);
						}
					}

				}
			}
			else if (drawObjectType == typeof(DrawBarCode))
			{
				string oldContent = ((DrawBarCode)drawObject).Content;
				BarcodeFormat oldBarCodeFormat = ((DrawBarCode)drawObject).BarcodeFormat;
				// GS1 barcodes use their own dialog. Both barcode dialogs work on the live object,
				// and the bitmap is rebuilt whatever the dialog returns.
				if (((DrawBarCode)drawObject).BarcodeFormatEx == BarcodeFormatEx.GS1)
				{
					using (GS1CodeForm gfc = new GS1CodeForm(drawObject))
					{
						gfc.ShowDialog(this);
						((DrawBarCode)drawObject).InitBitmap();
					}
				}
				else
				{
					var srbc = (DrawBarCode)drawObject;
					using (BarCodeFormEx bfc = new BarCodeFormEx(drawObject))
					{
						bfc.ShowDialog(this);
					}
					// Clearing the cached image makes InitBitmap render again. The second
					// InitBitmap runs after ApplyChanged, so the bitmap shows the state that
					// ApplyChanged produced.
					srbc._tmpImage = null;
					srbc.InitBitmap();
					srbc.ApplyChanged();
					srbc.InitBitmap();
				}
                this.DrawArea.Invalidate();

			}
			else if (drawObject is DrawCable)
			{
				using (CableForm cableForm = new CableForm((DrawObject)drawObject))
				{
					if (cableForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawDecorativeFrame)
			{
				using (RectangleForm rectangleForm = new RectangleForm(drawObject))
				{
					if (rectangleForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawDatetime)
			{
				using (DateTimeForm dateTimeForm = new DateTimeForm(drawObject))
				{
					if (dateTimeForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawTagMark)
			{
				using (RectangleForm rectangleForm = new RectangleForm(drawObject))
				{
					if (rectangleForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawSerialNumber)
			{
				using (SerialNumberForm serialNumberForm = new SerialNumberForm((DrawSerialNumber)drawObject))
				{
					if (serialNumberForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawTable)
			{
				using (TableForm tableForm = new TableForm(drawObject))
				{
					if (tableForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawOleObject)
			{
				using (OleObjectDialog frm = new OleObjectDialog(drawObject as DrawOleObject))
				{
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawRfid)
			{
				using (RfidForm st = new RfidForm(drawObject))
				{
					if (st.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawImage)
			{
				using (ImageForm imageForm = new ImageForm(drawObject))
				{
					if (imageForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawArrangeText)
			{
				using (ArrangeTextForm arrangeTextForm = new ArrangeTextForm((DrawArrangeText)drawObject))
				{
					if (arrangeTextForm.ShowDialog(this) == DialogResult.OK)
					{
						
					}
				}
				// The arrange-text object is applied and repainted even when the dialog is
				// cancelled.
				drawObject.ApplyChanged();
				this.DrawArea.Invalidate();
			}
			else if (drawObject is DrawPowerIdentification pi)
			{
				using (RectangleForm pie = new RectangleForm(drawObject))
				{
					if (pie.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
			else if (drawObject is DrawTerminalStrip)
			{
				((DrawTerminalStrip)drawObject).BlockWidthA = (int)(this.DrawArea.PageBackground.Model.TapeWidth * this.DrawArea.DPI);
				// BlockWidthA is set on the live object before cloning, so the dialog opens with
				// the current tape width converted to pixels. For example, TapeWidth 12.5 at DPI 8
				// gives (int)100.
				using (TerminalStripForm terminalStripForm = new TerminalStripForm((DrawTerminalStrip)drawObject.Clone()))
				{
					if (terminalStripForm.ShowDialog(this) == DialogResult.OK)
					{
						// Results are copied back only when both BlockWidthB and Contents are
						// non-empty, because the product is zero if either count is zero. For
						// example, 3 widths times 0 contents equals 0, so nothing changes.
						if (terminalStripForm.DrawObject != null
							&& terminalStripForm.DrawObject.BlockWidthB.Count * terminalStripForm.DrawObject.Contents.Count != 0)
						{
							((DrawTerminalStrip)drawObject).BlockWidthA = terminalStripForm.DrawObject.BlockWidthA;
							((DrawTerminalStrip)drawObject).BlockWidthB = terminalStripForm.DrawObject.BlockWidthB;
							((DrawTerminalStrip)drawObject).BlockWidthAContent = terminalStripForm.DrawObject.BlockWidthAContent;
							((DrawTerminalStrip)drawObject).BlockWidthBContent = terminalStripForm.DrawObject.BlockWidthBContent;
							((DrawTerminalStrip)drawObject).BolerLineStyle = terminalStripForm.DrawObject.BolerLineStyle;
							((DrawTerminalStrip)drawObject).Contents = terminalStripForm.DrawObject.Contents;
							((DrawTerminalStrip)drawObject).SplitStyle = terminalStripForm.DrawObject.SplitStyle;
							((DrawTerminalStrip)drawObject).Orientation = terminalStripForm.DrawObject.Orientation;
							// On VP printers the tape width is worked out again from the edited
							// BlockWidthA. It is then pushed to the page width, the page model
							// JSON and the background, so all three agree.
							if (this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.VP)
							{
								this.DrawArea.PageBackground.Model.TapeWidth = ((DrawTerminalStrip)drawObject).BlockWidthA / this.DrawArea.DPI;

								this.DrawArea.CurrentPageVO.PageWidth = this.DrawArea.PageBackground.Model.TapeWidth;
								this.DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(this.DrawArea.PageBackground.Model);
								this.DrawArea.RefreshPageBackground();
							}
						}
					}
				}
			}
			else if (drawObject is DrawCablePort)
			{
				// The port keys are taken from the object before editing, so FillDrawCablePort can
				// refill the new layout with the cells that were used before.
				List<string> selectedKeys = ((DrawCablePort)drawObject).CableCells.Select(g => g.Key).ToList();
				using (CablePortForm checkTablePortForm = new CablePortForm((DrawCablePort)drawObject.Clone()))
				{
					if (checkTablePortForm.ShowDialog(this) == DialogResult.OK)
					{
						var cablePort = checkTablePortForm.DrawObject;
						((DrawCablePort)drawObject).RowNum = checkTablePortForm.DrawObject.RowNum;
						((DrawCablePort)drawObject).ColumnNum = checkTablePortForm.DrawObject.ColumnNum;
						((DrawCablePort)drawObject).MinColumnWidth = checkTablePortForm.DrawObject.MinColumnWidth;
						((DrawCablePort)drawObject).Orientation = checkTablePortForm.DrawObject.Orientation;
						((DrawCablePort)drawObject).OutlineStyle = checkTablePortForm.DrawObject.OutlineStyle;
						((DrawCablePort)drawObject).OutlineWidth = checkTablePortForm.DrawObject.OutlineWidth;
						((DrawCablePort)drawObject).InlineStyle = checkTablePortForm.DrawObject.InlineStyle;
						((DrawCablePort)drawObject).InlineWidth = checkTablePortForm.DrawObject.InlineWidth;
						((DrawCablePort)drawObject).SpaceStyle = checkTablePortForm.DrawObject.SpaceStyle;
						((DrawCablePort)drawObject).SpaceWidth = checkTablePortForm.DrawObject.SpaceWidth;
						((DrawCablePort)drawObject).TotalRowHeight = checkTablePortForm.DrawObject.TotalRowHeight;
						((DrawCablePort)drawObject).OrderStyle = checkTablePortForm.DrawObject.OrderStyle;
						// The port is rebuilt from the copied layout values and the earlier keys,
						// and then every object is unselected.
						this.DrawArea.FillDrawCablePort((DrawCablePort)drawObject, selectedKeys);
						this.DrawArea.UnselectAll();
					}
					// The object is unselected whether the dialog was accepted or cancelled.
					drawObject.Selected = false;
				}

			}
			else if (drawObject is DrawGroup)
			{
				// Groups have no property dialog. Returning here also skips the repaint and panel
				// refresh at the end.
				return;
			}
			else if (drawObject is DrawGroup)
			{
				return;
			}
			else
			{
				// Any type not matched above opens the generic rectangle dialog.
				using (RectangleForm rectangleForm = new RectangleForm(drawObject))
				{
					if (rectangleForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}

			// Every branch that reaches this point repaints and refreshes the panel, whatever the
			// dialog returned.
			this.DrawArea.Invalidate();
			RefreshTemplatePropertiesPanel();
		}

		/// <summary>
		/// 属性变更后刷新右侧面板中已打开的模板属性界面。
		/// 不刷新素材面板的分类树，避免切换模板时将展开状态刷回默认而折叠掉用户自己展开的目录。
		/// </summary>
		private void RefreshTemplatePropertiesPanel()
		{
			// Any exception from the panel refresh is swallowed, so a panel failure never reaches
			// the dialog flow that called it.
			try
			{
				var right = MainForm.Instance?.m_rightsideToolForm;
				if (right == null) return;
				if (right.SceneTemplateProperties == null) return; // 未打开模板属性面板就不刷新
				right.RefreshTemplatePropertiesTab(DrawArea);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 选中对象为表格时打开表格属性设置对话框
		/// </summary>
		public void ShowDrawTableProperty()
		{
			// This works like the table branch of ShowDrawObjectProperty, but it does not repaint
			// or refresh the panel afterwards.
			if (this.DrawArea.SelectionObjects.Count == 0)
			{
				return;
			}
			DrawObject drawObject = this.DrawArea.SelectionObjects[0];
			Type drawObjectType = drawObject.GetType();
			if (drawObject is DrawTable)
			{
				using (TableForm tableForm = new TableForm(drawObject))
				{
					if (tableForm.ShowDialog(this) == DialogResult.OK)
					{
					}
				}
			}
		}

		/// <summary>
		/// 处理【反转颜色】的点击事件，实现逻辑调用DrawArea的反转颜色方法。
		/// </summary>
		/// <param name="sender">发送对象。</param>
		/// <param name="e">事件参数。</param>
		private void tsbReverse_Click(object sender, EventArgs e)
		{
			this.DrawArea.CommandReverseColor();
		}

		/// <summary>
		/// 反转颜色
		/// </summary>
		public void ReverseColor()
		{
			// Runs the same command as the reverse toolbar button, for callers outside this form.
			this.DrawArea.CommandReverseColor();
		}


		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbSave_Click(object sender, EventArgs e)
		{
			// Save, preview and print forward to the main form's buttons with PerformClick, so
			// those buttons' own handlers do the work.
			MainForm.Instance.flatButtonSave.PerformClick();
		}

		/// <summary>
		/// 打印预览
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param> 
		private void tsbPreview_Click(object sender, EventArgs e)
		{
			MainForm.Instance.flatButtonPrintPreview.PerformClick();
		}

		/// <summary>
		/// 打印
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbprint_Click(object sender, EventArgs e)
		{
			MainForm.Instance.flatButtonPrint.PerformClick();
		}

		private void tsbPurchase_Click(object sender, EventArgs e)
		{
			// Opens the vendor page that matches the running package name. Nothing opens when the
			// lookup fails or no package name matches.
			if (IsInternetAvailable())
			{
				if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.labelshop.example/");
				}
				else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.vendor.example/");
				}
				else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.vendor.example/indexen");
				}
				else if(ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.vendor.example/indexen");
				}
			}
		}

		/// <summary>
		/// 检测网络是否可以连接
		/// </summary>
		private bool IsInternetAvailable()
		{
			// Connectivity is decided by one DNS lookup of a fixed host: a successful resolve
			// returns true and any exception returns false.
			try
			{
				System.Net.Dns.GetHostEntry("www.baidu.com");
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}


		/// <summary>
		/// 处理【双排打印】的点击事件
		/// 实现逻辑：
		/// 设置纸带背景模型的VCount为2。
		/// 设置纸带背景模型的VSpace为7。
		/// 复制当前页面模型的模型JSON并赋值给一个临时GeneralModel对象，并设置这个对象的VCount为2，VSpace为7。
		/// 将临时GeneralModel对象的序列化结果赋值给当前页面模型的模型JSON。
		/// 设置【双排打印】菜单项的选中状态为true，取消【单排打印】菜单项的选中状态。
		/// 创建纸带背景。
		/// 刷新绘图区域，使修改生效。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbDualChannel_Click(object sender, EventArgs e)
		{
			try
			{
				// For these three page model IDs the click does nothing, and both checked states
				// stay as they were.
				var exceptionsIdArr = new string[] { "11037", "11038", "11039" };
				if (exceptionsIdArr.Contains(DrawArea.PageModel.ID))
					return;
				this.tsbSingleChannel.Checked = false;
				// The live background model is changed first. If anything below throws, it is
				// swallowed, and these earlier assignments stay in place.
				this.DrawArea.PageBackground.Model.VCount = 2;
				this.DrawArea.PageBackground.Model.VSpace = 7;

				// ModelJson is passed through GeneralModel, so fields other than VCount and VSpace
				// keep their values. Calling Clone().ToString() on the string gives the same text.
				GeneralModel generalModel = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson.Clone().ToString());
				generalModel.VCount = 2;
				generalModel.VSpace = 7;
				this.DrawArea.PageModel.ModelJson = Newtonsoft.Json.JsonConvert.SerializeObject(generalModel);
				this.tsbDualChannel.Checked = true;
				// The background is rebuilt only after ModelJson has been rewritten.
				this.DrawArea.RefreshPageBackground();
				this.DrawArea.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 处理【单排打印】的点击事件
		/// 实现逻辑：
		/// 设置纸带背景模型的VCount为1。
		/// 复制当前页面模型的模型JSON并赋值给一个临时GeneralModel对象，并设置这个对象的VCount为1，VSpace为0。
		/// 将临时GeneralModel对象的序列化结果赋值给当前页面模型的模型JSON。
		/// 设置【双排打印】菜单项的选中状态为false，设置【单排打印】菜单项的选中状态为true。
		/// 创建纸带背景。
		/// 刷新绘图区域，使修改生效。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbSingleChannel_Click(object sender, EventArgs e)
		{
			try
			{
				this.tsbDualChannel.Checked = false;
				this.DrawArea.PageBackground.Model.VCount = 1;
				// VSpace is reset to 0 in the stored JSON, but only VCount is set on the live
				// background model here.
				GeneralModel generalModel = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);
				generalModel.VCount = 1;
				generalModel.VSpace = 0;
				this.DrawArea.PageModel.ModelJson = Newtonsoft.Json.JsonConvert.SerializeObject(generalModel);
				this.tsbSingleChannel.Checked = true;
				this.DrawArea.RefreshPageBackground();
				this.DrawArea.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 处理【无元素打印】的点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbNoElementPrint_Click(object sender, EventArgs e)
		{
			try
			{
				// No-element print is applied to every selected object, whatever its type.
				foreach (DrawObject drawObject in this.DrawArea.SelectionObjects)
				{
					drawObject.IsElementPrint = false;
				}
				this.DrawArea.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 处理【有元素打印】的点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbElementPrint_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DrawObject drawObject in this.DrawArea.SelectionObjects)
				{
					// Element print is switched on only for text, barcodes, tables and objects
					// titled rectangle, circle or straight line. Other selected objects are left
					// unchanged.
					if (drawObject is DrawText || drawObject is DrawBarCode || drawObject is DrawTable || drawObject.Title == "矩形" || drawObject.Title == "圆形" || drawObject.Title == "直线")
					{
						drawObject.IsElementPrint = true;
					}
				}
				this.DrawArea.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 处理【无镜像】的点击事件
		/// 实现逻辑：
		/// 调用DrawArea的CommandMirror方法，参数是0（表示无镜像）。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbMirrorNone_Click(object sender, EventArgs e)
		{
			this.DrawArea.CommandMirror(0);
		}

		/// <summary>
		/// 处理【水平镜像】的点击事件
		/// 实现逻辑：
		/// 调用DrawArea的CommandMirror方法，参数是1（表示水平镜像）。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbItemHMirror_Click(object sender, EventArgs e)
		{
			this.DrawArea.CommandMirror(1);
		}

		/// <summary>
		/// 处理【垂直镜像】的点击事件
		/// 实现逻辑：
		/// 调用DrawArea的CommandMirror方法，参数是2（表示垂直镜像）。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbItemVMirror_Click(object sender, EventArgs e)
		{
			this.DrawArea.CommandMirror(2);
		}

		/// <summary>
		/// 处理【水平垂直镜像】的点击事件
		/// 实现逻辑：
		/// 调用DrawArea的CommandMirror方法，参数是3（表示水平和垂直镜像）。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbItemHVMirror_Click(object sender, EventArgs e)
		{
			this.DrawArea.CommandMirror(3);
		}

		private void tsbOverturn_Click(object sender, EventArgs e)
		{
			// Arrange-text and decorative-frame objects are not overturned when they are the first
			// selected object.
			if (this.DrawArea.FirstSelectionObject is DrawArrangeText ||
				this.DrawArea.FirstSelectionObject is DrawDecorativeFrame)
			{
				return;
			}
			this.DrawArea.CommandOverturn(0, true);
		}

		/// <summary>
		/// 处理【使用机器字库】点击事件。
		/// 实现逻辑：
		/// 根据当前菜单项的复选状态更新【Checked】属性。
		/// 根据当前菜单项的复选状态更新授权类的属性【UseDeviceFont】使命令生效。
		/// </summary>
		/// <param name="sender">发送对象。</param>
		/// <param name="e">事件参数。</param>
		private void tsbUseDeviceFont_Click(object sender, EventArgs e)
		{
			// The new state comes from the shared flag rather than the button, so one click puts
			// the button and ShareMemery.UseDeviceFont back in step even if they differed.
			this.tsbUseDeviceFont.Checked = !ShareMemery.UseDeviceFont;
			ShareMemery.UseDeviceFont = this.tsbUseDeviceFont.Checked;
		}

		/// <summary>
		/// 处理【打开阵列设置界面】的点击事件，打开子页面【frmArraySettings】，处理刷新操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbArrayConfig_Click(object sender, EventArgs e)
		{
			// The array dialog needs exactly one selected object. No selection or a
			// multi-selection returns here.
			if (this.DrawArea == null || this.DrawArea.SelectionObjects.Count != 1)
			{
				return;
			}

			frmArraySettings frmarraysetting = new frmArraySettings(this.DrawArea);
			frmarraysetting.StartPosition = FormStartPosition.CenterParent;
			frmarraysetting.ShowDialog(this);
		}


		private void tsbPreviewNum_Click(object sender, EventArgs e)
		{
			// The preview opens only if the active layer holds a DrawSerialNumber. The loop stops
			// at the first one, so at most one preview opens.
			int nCount = this.DrawArea.ActiveLayer.Graphics.Items.Count();
			if (nCount > 0)
			{
				for (int ci = 0; ci < nCount; ci++)
				{
					DrawObject pCurObject = this.DrawArea.ActiveLayer.Graphics.Items.ElementAt(ci);
					if (pCurObject is DrawSerialNumber)
					{
						// The current page is serialized first, so the preview shows the latest
						// objects on the layer.
						BuildCurrentPageVO();

						PrintPreviewForm frmpPrintPreview = new PrintPreviewForm(this.ProjectVO);
						frmpPrintPreview.ShowDialog(this);
						break;
					}
				}
			}
		}

		public void ApplyRibbonColor(Color oldColor, Color newColor)
		{
			// Empty or fully transparent colors count as black. For example, old Empty and new
			// Black both give black's ARGB, so the method returns without changing anything.
			var oldArgb = (oldColor == Color.Empty || oldColor.A == 0) ? Color.Black : oldColor;
			var newArgb = (newColor == Color.Empty || newColor.A == 0) ? Color.Black : newColor;
			if (oldArgb.ToArgb() == newArgb.ToArgb()) return;
			var changed = false;
			// 当前页图层
			foreach (var item in this.DrawArea.ActiveLayer.Graphics.Items)
			{
				// Objects on the live layer are changed in place, and barcodes rebuild their
				// bitmap so the new color shows.
				if (!DrawArea.ReplaceRibbonColor(item, oldArgb, newArgb))
					continue;
				changed = true;
				if (item is DrawBarCode bc)
				{
					bc.InitBitmap();
				}
			}
			// 其他页
			if (ProjectVO != null && ProjectVO.Pages != null)
			{
				foreach (var page in ProjectVO.Pages)
				{
					// The current page is skipped by reference because its live layer was already
					// handled above. Other pages are changed only through their item JSON.
					if (page == null || page == this.DrawArea.CurrentPageVO || page.Items == null)
						continue;
					foreach (var itemVO in page.Items)
					{
						DrawObject obj = null;
						// Each item is deserialized, recolored, and serialized back only if
						// something changed. An item that fails is skipped, and the finally block
						// releases the temporary object's GDI resources in every case.
						try
						{
							obj = (DrawObject)JsonConvert.DeserializeObject(itemVO.Json, jsonSerializerSettings);
							if (DrawArea.ReplaceRibbonColor(obj, oldArgb, newArgb))
							{
								itemVO.Json = JsonConvert.SerializeObject(obj, jsonSerializerSettings);
								changed = true;
							}
						}
						catch { }
						finally
						{
							obj?.ReleaseGdiResources();
						}
					}
				}
			}
			// If nothing matched, the document is not marked modified and nothing is redrawn.
			if (!changed) return;
			ModifyFlag = true;
			this.DrawArea.Invalidate();
			// 无条件刷新页面预览：即使当前编辑页与左侧显示页不同，也要同步缩略图和状态栏碳带色，
			// 否则状态栏会停留在旧碳带上直到下次切页才更新
			RightSideToolForm.Instance.InitPagesPreview(ProjectVO);
		}

		/// <summary>
		/// 构造一页PageVO---预览的时候使用
		/// </summary>
		public PageVO BuildCurrentPageVO()
		{
			try
			{
				// Returns null when no tab is selected or when any step throws. For example, a tab
				// whose Tag is not a PageVO gives a null pageVO, and the exception that follows is
				// swallowed.
				if (this.tabSubPages.SelectedTab == null)
				{
					return null;
				}
				TabPage tabPage = this.tabSubPages.SelectedTab;
				PageVO pageVO = tabPage.Tag as PageVO;

				// While a file is opening, the tab's existing items are returned as they are.
				// Otherwise they are rebuilt from the active layer in drawing order, each stored
				// as its full type name and JSON.
				if (!this._bIsOpening)
				{
					pageVO.Items.Clear();
					for (int i = 0; i < this.DrawArea.ActiveLayer.Graphics.Count; i++)
					{
						DrawObject obj = this.DrawArea.ActiveLayer.Graphics[i];
						string className = obj.GetType().FullName;
						string json = JsonConvert.SerializeObject(obj, this.jsonSerializerSettings);
						// IsMultiStage is switched on when an Excel-bound text is found, and it is
						// never cleared here.
						if (obj is DrawText && ((DrawText)obj).IsBdExcel == true && pageVO.IsMultiStage == false)
						{
							pageVO.IsMultiStage = true;
						}
						DrawItemVO drawItemVO = new DrawItemVO
						{
							ClassName = className,
							Json = json
						};
						pageVO.Items.Add(drawItemVO);
					}
				}

				return pageVO;
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// 另存为，调用保存函数
		/// </summary>
		internal void SaveProjectFileAs()
		{
			// The dialog title depends on _isUpdateText. The file name is set and the file saved
			// only on OK, and the flag is reset either way.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = $"{MultiLanguage.GetContorlText("布局文件")}(*.sef)|*.sef" + "|" +
				$"{MultiLanguage.GetContorlText("所有文件")}(*.*)|*.*";
			dlg.RestoreDirectory = true;
			if (_isUpdateText) dlg.Title = $"{MultiLanguage.GetContorlText("保存")}";
			else dlg.Title = $"{MultiLanguage.GetContorlText("另存为")}";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				this.CurrentOpenedFileName = dlg.FileName;
				this.SaveProjectFile();
			}
			_isUpdateText = false;// 每次操作普通文本复位
		}

		/// <summary>
		/// 导出文件到本地硬盘，需要写入TP文件头
		/// </summary>
		internal void SaveFileExport(List<byte> FileBuf, FileCom_Struct FileCom, List<FileInf_Struct> FileInf,int page_index)
		{
			// The file written is a 29-byte text header plus 3 zero bytes (32 bytes), then a
			// 10-byte common block, then page_index 8-byte records, then the data bytes.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "TP File(*.tpf)|*.tpf";
			dlg.Title = $"{MultiLanguage.GetContorlText("导出本机")}";
			dlg.FileName = "Vellevia";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				System.IO.FileStream fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
				String Com0 = "Tp series printer files v1.00";
				// The header text is plain ASCII, so its GB2312 bytes are the same as its ASCII
				// bytes.
				byte[] Buf0 = System.Text.Encoding.GetEncoding("gb2312").GetBytes(Com0);
				fs.Write(Buf0, 0, Buf0.Length);
				byte[] HeaderBuf = new byte[3];
				System.Array.Clear(HeaderBuf, 0, 3);
				fs.Write(HeaderBuf, 0, 3);

				//公共部分
				byte[] Buf1 = new byte[10];
				Buf1[0] = FileCom.Mat;
				Buf1[1] = FileCom.Cut;
				Buf1[2] = FileCom.Palie;
				Buf1[3] = FileCom.Ziju;
				Buf1[4] = FileCom.pitchnum;
				Buf1[5] = FileCom.indexsn;
				Buf1[6] = FileCom.buchanint;
				Buf1[7] = FileCom.buchandec;
				// Only the low 16 bits of totallen are stored, low byte first. For example, 0x1234
				// is written as 0x34 then 0x12.
				Buf1[8] = (byte)(FileCom.totallen & 0xff);
				Buf1[9] = (byte)((FileCom.totallen & 0xff00) >> 8);
				fs.Write(Buf1, 0, 10);
				byte[] Buf2;
				// Each record reuses the cleared 10-byte buffer but writes only 8 bytes, with
				// stadr and desreg stored as 16-bit little-endian values. The importer reads
				// pitchnum records, so pitchnum must equal page_index for the file to read back
				// correctly.
				for (int i = 0; i < page_index; i++) 
				{
					System.Array.Clear(Buf1, 0, 10);
					Buf1[0] = (byte)(FileInf[i].stadr & 0xff);
					Buf1[1] = (byte)((FileInf[i].stadr & 0xff00) >> 8);
					Buf1[2] = FileInf[i].hao;
					Buf1[3] = FileInf[i].width;
					Buf1[4] = (byte)(FileInf[i].desreg & 0xff);
					Buf1[5] = (byte)((FileInf[i].desreg & 0xff00) >> 8);
					Buf1[6] = FileInf[i].repet;
					Buf1[7] = FileInf[i].bytelen;
					fs.Write(Buf1, 0, 8);
				}
				Buf2 = new byte[FileBuf.Count];
				for (int i = 0; i < Buf2.Length; i++)
				{
					Buf2[i] = FileBuf[i];
				}
				// The data follows the last record directly, with no length prefix. Its length
				// comes only from totallen.
				fs.Write(Buf2, 0, Buf2.Length);
				fs.Close();
			}
		}

		/// <summary>
		/// 打开文件
		/// </summary>
		internal void ImportFileExport(ref List<byte> FileBuf, ref FileCom_Struct FileCom, ref List<FileInf_Struct> FileInf)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "TP File(*.tpf)|*.tpf";
			dlg.Title = $"{MultiLanguage.GetContorlText("导入本机")}";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				System.IO.FileStream fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
				String Com0 = "Tp series printer files v1.00";
				byte[] Buf0 = System.Text.Encoding.GetEncoding("gb2312").GetBytes(Com0);
				// The header and the three padding bytes are read only to move the stream past
				// them.
				fs.Read(Buf0, 0, Buf0.Length);//文件头
				byte[] HeaderBuf = new byte[3];
				System.Array.Clear(HeaderBuf, 0, 3);
				fs.Read(HeaderBuf, 0, 3);

				byte[] Buf1 = new byte[10];//公共部分
				fs.Read(Buf1, 0, 10);
				FileCom.Mat = Buf1[0];
				FileCom.Cut = Buf1[1];
				FileCom.Palie = Buf1[2];
				FileCom.Ziju = Buf1[3];
				FileCom.pitchnum = Buf1[4];
				FileCom.indexsn = Buf1[5];
				FileCom.buchanint = Buf1[6];
				FileCom.buchandec = Buf1[7];
				// The two bytes are put back together low byte first. For example, 0x34 and 0x12
				// give 0x34 + (0x12 << 8) = 0x1234.
				FileCom.totallen = Buf1[8] + (Buf1[9] << 8);
				// The number of 8-byte records to read comes from pitchnum in the common block.
				int FileInfNum = FileCom.pitchnum;
				FileInf = new List<FileInf_Struct>();
				int total = 0;
				byte[] Buf2;
				for (int i = 0; i < FileInfNum; i++)
				{
					System.Array.Clear(Buf1, 0, 10);
					fs.Read(Buf1, 0, 8);
					FileInf_Struct fins;
					fins = new FileInf_Struct();
					fins.stadr = Buf1[0] + (Buf1[1] << 8);
					fins.hao = Buf1[2];
					fins.width = Buf1[3];
					fins.desreg = Buf1[4] + (Buf1[5] << 8);
					fins.repet = Buf1[6];
					fins.bytelen = Buf1[7];
					FileInf.Add(fins);
					total += fins.bytelen;
				}
				// The data length is taken from totallen, and the list passed in by the caller is
				// replaced with those bytes.
				Buf2 = new byte[FileCom.totallen];
				fs.Read(Buf2, 0, Buf2.Length);
				FileBuf = Buf2.ToList();
				fs.Close();
			}
		}
	}
}
