/*
 * Base dockable panel built on the DockPanel Suite DockContent. It can float or dock on the left,
 * right, top or bottom edge, but not in the document area, since Document is not among its
 * DockAreas. It shows no control box, and AutoScaleMode is set to Dpi only after
 * InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;


namespace VelnoTix
{
	public class ToolWindow : DockContent
	{
		private System.ComponentModel.IContainer components = null;

		public ToolWindow()
		{
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.Dpi;
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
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
