/*
 * Base dockable tool pane. The designer code gives it a default size, hides its control box and
 * lets it float or dock to any of the four edges; the constructor then switches scaling to DPI,
 * and Dispose releases the component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
	public class ToolWindow : DockContent
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Whether the pane caption offers the auto-hide button (the plain theme's caption draws none).
		/// </summary>
		public bool AutoHideButtonVisible { get; set; } = true;

		public ToolWindow()
		{
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// ToolWindow
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) 
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
				| WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
			this.Name = "ToolWindow";
			this.TabText = "ToolWindow";
			this.Text = "ToolWindow";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
