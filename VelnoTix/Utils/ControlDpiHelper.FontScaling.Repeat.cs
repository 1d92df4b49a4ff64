/*
 * Scales control fonts down by the ratio of the screen DPI, DpiX, to a reference DPI.
 * EditControlFont handles one control by its concrete type and replaces its font with one whose
 * Size is divided by DpiX/dpi. For a GroupBox, TabPage or TabControl that had a point-unit font,
 * it then walks the children. The three Opt methods recurse through nested containers and record
 * in fieldInfoNameList the name of each descendant whose font size equals the container's new
 * size.
 */
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelnoTix.Utils
{
	//实现控件字体缩放
	public class ControlDpiHelper
	{
		/// <summary>
		/// Screen DPI read from ShareMemery once, when the helper is constructed; every scale
		/// factor uses it.
		/// </summary>
		int DpiX = ShareMemery.DPIX;
		#region Win32 API
		/// <summary>
		/// GetDeviceCaps index for logical pixels per inch in the vertical direction.
		/// </summary>
		const int LOGPIXELSY = 90;
		[DllImport("user32.dll")]
		static extern IntPtr GetDC(IntPtr ptr);

		
		[DllImport("gdi32.dll")]
		static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

		
		[DllImport("user32.dll")]
		static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
		#endregion Win32 API


		/// <summary>
		/// The control collection and field list handed to the constructor are kept as given and
		/// not copied.
		/// </summary>
		readonly Control.ControlCollection Controls = null;
		readonly FieldInfo[] FieldInfos = null;
		/// <summary>
		/// Names collected by the Opt methods. They add names only while this list is non-null, and
		/// each name at most once.
		/// </summary>
		List<string> fieldInfoNameList = null;

		public ControlDpiHelper(Control.ControlCollection _Control, FieldInfo[] _FieldInfos)
		{
			this.Controls = _Control;
			this.FieldInfos = _FieldInfos;
		}

		/// <summary>
		/// The reference is 96 DPI for point and other units, and (int)(DpiX / 1.57) for a
		/// pixel-unit font. At DpiX 144, a 12-point Label becomes 12 / (144/96) = 8. A 12-pixel
		/// font gets the reference (int)91.72 = 91 and becomes 12 / 1.582 ≈ 7.58. The new Font uses
		/// the point unit whatever the old unit was. The type tests run in order and the first
		/// match wins, so a derived control goes through the earliest branch for any of its base
		/// types.
		/// </summary>
		private void EditControlFont(Control control)
		{
			int dpi = 96;
			if (control.Font.Unit == System.Drawing.GraphicsUnit.Pixel)
			{
				dpi = (int)(DpiX / 1.57); //像素大小与DPI有关（像素越大说明程序的设计DPI越大）
			}

			if (control is Label)
			{
				Label l = (Label)control;
				l.Font = new Font(l.Font.FontFamily, l.Font.Size / ((float)DpiX / (float)dpi), l.Font.Style);
			}
			else if (control is LinkLabel)
			{
				LinkLabel ll = (LinkLabel)control;
				ll.Font = new Font(ll.Font.FontFamily, ll.Font.Size / ((float)DpiX / (float)dpi), ll.Font.Style);
			}
			else if (control is TextBox)
			{
				TextBox t = (TextBox)control;
				t.Font = new Font(t.Font.FontFamily, t.Font.Size / ((float)DpiX / (float)dpi), t.Font.Style);
			}
			else if (control is Button)
			{
				Button b = (Button)control;
				b.Font = new Font(b.Font.FontFamily, b.Font.Size / ((float)DpiX / (float)dpi), b.Font.Style);
			}
			else if (control is BtnExt)
			{
				BtnExt b = (BtnExt)control;
				b.BtnFont = new Font(b.BtnFont.FontFamily, b.BtnFont.Size / ((float)DpiX / (float)dpi), b.BtnFont.Style);
			}
			else if (control is DataGridView)
			{
				DataGridView d = (DataGridView)control;
				// Only cell styles that carry their own Font are rescaled; the grid's own Font is
				// left unchanged.
				if (d.RowsDefaultCellStyle != null && d.RowsDefaultCellStyle.Font != null)
				{
					d.RowsDefaultCellStyle.Font = new Font(d.RowsDefaultCellStyle.Font.FontFamily, d.RowsDefaultCellStyle.Font.Size / ((float)DpiX / (float)dpi), d.RowsDefaultCellStyle.Font.Style);
				}
				if (d.RowHeadersDefaultCellStyle != null && d.RowHeadersDefaultCellStyle.Font != null)
				{
					d.RowHeadersDefaultCellStyle.Font = new Font(d.RowHeadersDefaultCellStyle.Font.FontFamily, d.RowHeadersDefaultCellStyle.Font.Size / ((float)DpiX / (float)dpi), d.RowHeadersDefaultCellStyle.Font.Style);
				}
			}
			else if (control is NumericUpDown)
			{
				NumericUpDown numericUpDown1 = (NumericUpDown)control;
				numericUpDown1.Font = new Font(numericUpDown1.Font.FontFamily, numericUpDown1.Font.Size / ((float)DpiX / (float)dpi), numericUpDown1.Font.Style);
			}
			else if (control is ComboBox)
			{
				ComboBox comboBox1 = (ComboBox)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
			}
			else if (control is RadioButton)
			{
				RadioButton comboBox1 = (RadioButton)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
			}
			else if (control is CheckBox)
			{
				CheckBox comboBox1 = (CheckBox)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
			}
			else if (control is ListView)
			{
				ListView comboBox1 = (ListView)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
				// Each item is given the list's new font, so items that had their own font also
				// follow the scaled size.
				for (int i = 0; i < comboBox1.Items.Count; i++)
				{
					comboBox1.Items[i].Font = comboBox1.Font;
				}
			}
			else if (control is NumTextBox)
			{
				NumTextBox comboBox1 = (NumTextBox)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
			}
			else if (control is Vellevia.Forms.LansaVioUI.RadioButton)
			{
				Vellevia.Forms.LansaVioUI.RadioButton comboBox1 = (Vellevia.Forms.LansaVioUI.RadioButton)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
			}
			else if (control is MaskedTextBox)
			{
				MaskedTextBox comboBox1 = (MaskedTextBox)control;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
			}
			else if (control is GroupBox)
			{
				GroupBox comboBox1 = (GroupBox)control;
				// The unit is read before the font is replaced, because the replacement is always
				// point-based. Only a container that was already point-based has its children
				// walked.
				var s = comboBox1.Font.Unit;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
				if (s == GraphicsUnit.Point)
				{
					if (comboBox1.Controls != null)
					{
						foreach (var item in comboBox1.Controls)
						{
							GroupBoxOpt((Control)item, comboBox1);
						}
					}
				}
			}

			else if (control is TabPage)
			{
				TabPage comboBox1 = (TabPage)control;
				var s = comboBox1.Font.Unit;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
				if (s == GraphicsUnit.Point)
				{
					if (comboBox1.Controls != null)
					{
						foreach (var item in comboBox1.Controls)
						{
							TabPageOpt((Control)item, comboBox1);
						}
					}
				}
			}
			else if (control is TabControl)
			{
				TabControl comboBox1 = (TabControl)control;
				var s = comboBox1.Font.Unit;
				comboBox1.Font = new Font(comboBox1.Font.FontFamily, comboBox1.Font.Size / ((float)DpiX / (float)dpi), comboBox1.Font.Style);
				if (s == GraphicsUnit.Point)
				{
					if (comboBox1.Controls != null)
					{
						foreach (var item in comboBox1.Controls)
						{
							TabControlOpt((Control)item, comboBox1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks nested GroupBox, TabPage and TabControl children depth-first before testing the
		/// control itself, so their descendants are checked even when the container's own size
		/// differs. A control is recorded only when its Font.Size exactly equals the TabControl's
		/// already scaled size, as for a child whose font follows its parent's.
		/// </summary>
		private void TabControlOpt(Control control, TabControl tabControl)
		{
			if (control is GroupBox)
			{
				foreach (var item in control.Controls)
				{
					TabControlOpt((Control)item, tabControl);
				}
			}
			if (control is TabPage)
			{
				foreach (var item in control.Controls)
				{
					TabControlOpt((Control)item, tabControl);
				}
			}
			if (control is TabControl)
			{
				foreach (var item in control.Controls)
				{
					TabControlOpt((Control)item, tabControl);
				}
			}

			if (control.Font.Size != tabControl.Font.Size) { return; }//无需调整
			// The Exists check keeps duplicate names out of the list.
			if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
			{
				fieldInfoNameList.Add(control.Name);
			}
		}

		/// <summary>
		/// Same walk as TabControlOpt, but compared against the top GroupBox's scaled font size.
		/// </summary>
		private void GroupBoxOpt(Control control, GroupBox topGroupBox)
		{
			if (control is GroupBox)
			{
				foreach (var item in control.Controls)
				{
					GroupBoxOpt((Control)item, topGroupBox);
				}
			}
			if (control is TabPage)
			{
				foreach (var item in control.Controls)
				{
					GroupBoxOpt((Control)item, topGroupBox);
				}
			}
			if (control is TabControl)
			{
				foreach (var item in control.Controls)
				{
					GroupBoxOpt((Control)item, topGroupBox);
				}
			}

			if (control.Font.Size != topGroupBox.Font.Size) { return; }//无需调整
			if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
			{
				fieldInfoNameList.Add(control.Name);
			}
		}

		/// <summary>
		/// Same walk as TabControlOpt, but compared against the top TabPage's scaled font size.
		/// </summary>
		private void TabPageOpt(Control control, TabPage topTab)
		{
			if (control is GroupBox)
			{
				foreach (var item in control.Controls)
				{
					TabPageOpt((Control)item, topTab);
				}
			}
			if (control is TabPage)
			{
				foreach (var item in control.Controls)
				{
					TabPageOpt((Control)item, topTab);
				}
			}
			if (control is TabControl)
			{
				foreach (var item in control.Controls)
				{
					TabPageOpt((Control)item, topTab);
				}
			}

			if (control.Font.Size != topTab.Font.Size) { return; }//无需调整
			if (fieldInfoNameList != null && !fieldInfoNameList.Exists(x => x == control.Name))
			{
				fieldInfoNameList.Add(control.Name);
			}
		}
	}
}
