/*
 * Implements a collapsible layout toolbar whose buttons forward to commands on the attached
 * DrawArea. The control's width switches between a folded width that shows only the toggle button
 * and an open width that also shows the toolbar panel. The width is set on load, on click and on
 * the OnToggled event. Setting DrawArea subscribes selection and item-change handlers that keep
 * the rotation buttons enabled or disabled. DrawArea must be assigned before any command button is
 * clicked, because the handlers use it directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Properties;
using Vellevia.Forms;
using Vellevia.LibCore;

namespace VelnoTix.UserControls
{
	/// <summary>
	/// 组合工具栏
	/// </summary>
	public partial class PaintToolbarGroupLayout : UserControl, IDisposable
	{
		/// <summary>
		/// Folded width is the toggle button's right edge minus one; with the designer values this
		/// is 0 + 62 - 1 = 61.
		/// </summary>
		private int _foldWidth;
		/// <summary>
		/// Open width reaches the right edge of the toolbar panel plus its right margin; with the
		/// designer values this is 62 + 229 + 0 = 291.
		/// </summary>
		private int _openWidth;
		private DrawArea _drawArea;
		/// <summary>
		/// Assigning a non-null area subscribes both handlers on it, so the rotation buttons follow
		/// that area's selection; assigning null only clears the field.
		/// </summary>
		public DrawArea DrawArea
		{
			get => _drawArea;
			set
			{
				_drawArea = value;
				if (_drawArea != null)
				{
					_drawArea.ItemSelectedChanged += _drawArea_ItemSelectedChanged;
					_drawArea.ItemsChanged += _drawArea_ItemsChanged;
				}
			}
		}

		/// <summary>
		/// Applies the same rule as the selection handler, so the buttons are also refreshed when
		/// items change without a selection change. Rotation is disabled only when exactly one
		/// object is selected and it is a DrawTable; zero or several selected objects enable both
		/// buttons.
		/// </summary>
		void _drawArea_ItemsChanged(object sender, EventArgs e)
		{
			DrawObject d = DrawArea.FirstSelectionObject;
			if (DrawArea.SelectionObjects.Count == 1 && d is DrawTable)
			{
				tsbRotationLeft.Enabled = false;
				tsbRotationRight.Enabled = false;
			}
			else
			{
				tsbRotationLeft.Enabled = true;
				tsbRotationRight.Enabled = true;
			}
		}

		void _drawArea_ItemSelectedChanged(object sender, EventArgs e)
		{
			DrawObject d = DrawArea.FirstSelectionObject;

			if (DrawArea.SelectionObjects.Count == 1 && d is DrawTable)
			{
				tsbRotationLeft.Enabled = false;
				tsbRotationRight.Enabled = false;
			}
			else
			{
				tsbRotationLeft.Enabled = true;
				tsbRotationRight.Enabled = true;
			}
		}

		private string _title = "布局";
		/// <summary>
		/// Stretched over the whole toggle button on each repaint in toggleButton_Paint.
		/// </summary>
		private Image _toggleButtonImage = Resources._62x94_layout;
		public PaintToolbarGroupLayout()
		{
			InitializeComponent();
			// Width is also updated when the toggle state changes through OnToggled, not only
			// through a direct click.
			toggleButton.OnToggled += this.ToggleButton13_OnToggled;
			_foldWidth = toggleButton.Left + toggleButton.Width - 1; //折叠是工具栏按钮区域宽度
			_openWidth = toolbarContainer1.Left + toolbarContainer1.Width + toolbarContainer1.Margin.Right;

			// All three strips share one renderer instance from RendererHelper.
			toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
			toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
			toolStrip3.Renderer = RendererHelper.ToolStripRenderer;
		}

		/// <summary>
		/// Because IDisposable is re-implemented explicitly, a call made through an IDisposable
		/// reference runs this method, which only detaches the OnToggled handler.
		/// </summary>
		void IDisposable.Dispose()
		{
			toggleButton.OnToggled -= this.ToggleButton13_OnToggled;
		}

		private void ToggleButton13_OnToggled(object sender, EventArgs e)
		{
			UpdateWidthByToggleState();
		}

		/// <summary>
		/// Checked starts as true in the designer, so the control first loads in the open state.
		/// </summary>
		public bool Opened { get { return toggleButton.Checked; } }

		public string DisplayName { get => _title; }

		/// <summary>
		/// DrawBorder takes its widths in the order left, top, right, bottom, so this draws only a
		/// one-pixel right border on the panel.
		/// </summary>
		private void toolbarContainer1_Paint(object sender, PaintEventArgs e)
		{
			ControlPaint.DrawBorder(e.Graphics, toolbarContainer1.ClientRectangle, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
		}

		private void toggleButton13_Click(object sender, EventArgs e)
		{
			// Resize first, then invalidate so the button repaints with the gradient for its new
			// state.
			UpdateWidthByToggleState();
			this.toggleButton.Invalidate();
		}

		private void UpdateWidthByToggleState()
		{
			// With the designer values this gives 291 when open and 61 when folded.
			this.Width = Opened ? _openWidth : _foldWidth;
		}

		private void PaintToolbarGroup1_Load(object sender, EventArgs e)
		{
			// The designer size of 356 matches neither width, so Load snaps the control to the
			// width that fits the initial state.
			UpdateWidthByToggleState();
		}

		private void toolStrip1_Paint(object sender, PaintEventArgs e)
		{
		}

		private void toolStrip3_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// The gradient pair depends on three things: the checked state (grey tones when open, blue
		/// tones when folded), whether the cursor is over the button, and whether the left mouse
		/// button is down. After the fill, the image and the left and right borders are drawn on
		/// top.
		/// </summary>
		private void toggleButton_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color c1 = Color.White;
			Color c2 = Color.White;
			if (toggleButton.Checked == true)
			{
				// The rectangle is converted with this control's coordinates, which match the
				// button's because the button sits at (0, 0).
				if (RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition) == false)
				{
					c1 = ColorTranslator.FromHtml("#FFFFFF"); //白色
					c2 = ColorTranslator.FromHtml("#DDDDDD"); //加深灰色
				}
				else
				{
					if (Control.MouseButtons.Equals(MouseButtons.Left))
					{
						c1 = ColorTranslator.FromHtml("#F5F5F5");
						c2 = ColorTranslator.FromHtml("#CCCCCC");
					}
					else
					{
						c1 = ColorTranslator.FromHtml("#FFFFFF"); //白
						c2 = ColorTranslator.FromHtml("#EEEEEE"); //灰色
					}
				}
				// The brush spans the button's height vertically; filling this control's larger
				// client rectangle is clipped to the button's own drawing surface.
				LinearGradientBrush linear = new LinearGradientBrush(toggleButton.ClientRectangle, c1, c2, LinearGradientMode.Vertical);
				g.FillRectangle(linear, this.ClientRectangle);
			}
			else
			{
				if (RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition) == false)
				{
					c1 = ColorTranslator.FromHtml("#FFFFFF"); //白色
					c2 = ColorTranslator.FromHtml("#8CCCE5"); //灰蓝色
				}
				else
				{
					if (Control.MouseButtons.Equals(MouseButtons.Left))
					{
						c1 = ColorTranslator.FromHtml("#EEFCFF");
						c2 = ColorTranslator.FromHtml("#59B9D3");
					}
					else
					{
						c1 = ColorTranslator.FromHtml("#FFFFFF"); // 白色
						c2 = ColorTranslator.FromHtml("#B5E0EA"); // 蓝色
					}
				}
				LinearGradientBrush linear = new LinearGradientBrush(toggleButton.ClientRectangle, c1, c2, LinearGradientMode.Vertical);
				g.FillRectangle(linear, this.ClientRectangle);
			}

			// Stretches the image to the button's full size, 62 x 94 in the designer.
			Rectangle bkg = new Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
			g.DrawImage(_toggleButtonImage, bkg);
			ControlPaint.DrawBorder(
				e.Graphics, toggleButton.ClientRectangle,
				 Color.DimGray, 1, ButtonBorderStyle.Solid,
				 Color.DimGray, 0, ButtonBorderStyle.Solid,
				 Color.DimGray, 1, ButtonBorderStyle.Solid,
				 Color.DimGray, 0, ButtonBorderStyle.Solid);
			// The localized tip text is reassigned on every paint.
			toggleButton.TipText = MultiLanguage.GetContorlText("布局");
		}

		private void toggleButton_MouseLeave(object sender, EventArgs e)
		{

		}
		#region 纸张内区域对齐
		//纸张内上对齐
		public void tsbPaperAlginTop_Click(object sender, EventArgs e)
		{
			// These print-area commands are also used as the fallback by the selection-relative
			// handlers below.
			DrawArea.CommandPaperAlginTop();
		}

		//纸张内垂直居中对齐
		public void tsbPaperAlginMiddle_Click(object sender, EventArgs e)
		{
			DrawArea.CommandPaperAlginMiddle();
		}

		//纸张内下对齐
		public void tsbPaperAlginBottom_Click(object sender, EventArgs e)
		{
			DrawArea.CommandPaperAlginBottom();
		}

		// 纸张内左对齐
		public void tsbPaperAlginLeft_Click(object sender, EventArgs e)
		{
			DrawArea.CommandPaperAlginLeft();
		}

		//纸张内水平居中对齐
		public void tsbPaperAlginCenter_Click(object sender, EventArgs e)
		{
			DrawArea.CommandPaperAlginCenter();
		}

		//纸张右对齐
		public void tsbPaperAlginRight_Click(object sender, EventArgs e)
		{
			DrawArea.CommandPaperAlginRight();
		}
		#endregion

		#region 组内对齐
		/// <summary>
		/// 多个元素顶部对齐
		/// </summary>
		public void tsbAlginTop_Click(object sender, EventArgs e)
		{
			// Does nothing on an empty canvas. With two or more objects selected, they are aligned
			// to each other; with zero or one selected, alignment falls back to the print area.
			// For example, a single selected object runs CommandPaperAlginTop.
			if (DrawArea.items.Count < 1) return;
			if (DrawArea.SelectionObjects.Count > 1)
				DrawArea.CommandAlginTop();
			else
				DrawArea.CommandPaperAlginTop();
		}
		/// <summary>
		/// 多个元素上下垂直居中
		/// </summary>
		public void tsbAlginMiddle_Click(object sender, EventArgs e)
		{
			if (DrawArea.items.Count < 1) return;
			if (DrawArea.SelectionObjects.Count > 1)
				DrawArea.CommandAlginMiddle();
			else
				DrawArea.CommandPaperAlginMiddle();
		}
		/// <summary>
		/// 多个元素底部对齐
		/// </summary>
		public void tsbAlginBottom_Click(object sender, EventArgs e)
		{
			// Equivalent to the Count < 1 test used by the sibling handlers.
			if (!(DrawArea.items.Count > 0)) return;
			if (DrawArea.SelectionObjects.Count > 1)
				DrawArea.CommandAlginBottom();
			else
				DrawArea.CommandPaperAlginBottom();
		}
		/// <summary>
		/// 多个元素按左对齐
		/// </summary>
		/// 
		public void tsbAlginLeft_Click(object sender, EventArgs e)
		{
			if (DrawArea.items.Count < 1) return;
			if (DrawArea.SelectionObjects.Count > 1)
				DrawArea.CommandAlginLeft();
			else
				DrawArea.CommandPaperAlginLeft();
		}
		/// <summary>
		/// 多个元素按左右垂直居中
		/// </summary>
		public void tsbAlginCenter_Click(object sender, EventArgs e)
		{
			if (DrawArea.items.Count < 1) return;
			if (DrawArea.SelectionObjects.Count > 1)
				DrawArea.CommandAlginCenter();
			else
				DrawArea.CommandPaperAlginCenter();
		}
		/// <summary>
		/// 多个元素按右对齐
		/// </summary>
		public void tsbAlginRight_Click(object sender, EventArgs e)
		{
			if (DrawArea.items.Count < 1) return;
			if (DrawArea.SelectionObjects.Count > 1)
				DrawArea.CommandAlginRight();
			else
				DrawArea.CommandPaperAlginRight();
		}
		#endregion
		//多个元素z序设置-顶部
		public void tsbLayerTop_Click(object sender, EventArgs e)
		{
			// Uses the backing field directly; it refers to the same object as the DrawArea
			// property.
			_drawArea.CommandZIndexTop();
		}

		//多个元素z序设置-底部
		public void tsbLayerBottom_Click(object sender, EventArgs e)
		{
			_drawArea.CommandZIndexBottom();
		}

		//水平均分
		public void tsbHorizontalSplit_Click(object sender, EventArgs e)
		{
			_drawArea.CommandHorizontalSplit();
		}

		//垂直均分
		public void tsbVercitalSplit_Click(object sender, EventArgs e)
		{
			_drawArea.CommandVercitalSplit(false);
		}

		//向左旋转
		public void tsbRotationLeft_Click(object sender, EventArgs e)
		{
			// The enable rule above covers only DrawTable; these two further types are skipped
			// here when they are the first selected object.
			if (DrawArea.FirstSelectionObject is DrawArrangeText || DrawArea.FirstSelectionObject is DrawDecorativeFrame) { return; }
			_drawArea.CommandRotateLeft();
		}

		//向右旋转
		public void tsbRotationRight_Click(object sender, EventArgs e)
		{
			if (DrawArea.FirstSelectionObject is DrawArrangeText || DrawArea.FirstSelectionObject is DrawDecorativeFrame) { return; }

			_drawArea.CommandRotateRight();
		}

		//多组打组
		public void tsbGroup_Click(object sender, EventArgs e)
		{
			_drawArea.CommandGroup();
		}

		//多组解组
		public void tsbUnGroup_Click(object sender, EventArgs e)
		{
			_drawArea.CommandUnGroup();
		}

		//置满打满
		public void tsbFill_Click(object sender, EventArgs e)
		{
			// The button is hidden in the designer, so this runs only if the button is made
			// visible elsewhere.
			_drawArea.CommandFill();
		}

		//等比例置满打满
		public void tsbFillKeepProportion_Click(object sender, EventArgs e)
		{
			_drawArea.CommandFillKeepProportion();
		}

		//放大
		public void tsbZoomIn_Click(object sender, EventArgs e)
		{
			_drawArea.CommandZoomIn();
		}

		//缩小
		public void tsbZoomOut_Click(object sender, EventArgs e)
		{
			_drawArea.CommandZoomOut();
		}

		private void tsbLock_Click(object sender, EventArgs e)
		{
			// Acts on the active paint document through the MainForm instance rather than on
			// DrawArea; when no document is active, the null-conditional call does nothing.
			MainForm.Instance.CurrentActivatedPaintDocument?.Lock();
		}

		private void tsbUnloack_Click(object sender, EventArgs e)
		{
			MainForm.Instance.CurrentActivatedPaintDocument?.Unlock();
		}
	}
}
