/*
 * Defines a borderless, topmost, screen-centred splash form with no taskbar entry, drawn from its
 * resource background image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix
{
	public class SplashScreen : Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// BackColor equals TransparencyKey, so pixels of that colour become see-through and the
		/// borderless form shows only its image.
		/// </summary>
		public SplashScreen()
		{
            AutoScaleMode = AutoScaleMode.Dpi;
            InitializeComponent();
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent here never assigns components, so it stays null and only the
				// base form's resources are released.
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
            this.SuspendLayout();
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = global::VelnoTix.Properties.Resources.SplashScreen;
            this.ClientSize = new Size(458, 598);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TopMost = true;
            this.TransparencyKey = SystemColors.Control;
            this.ResumeLayout(false);

        }
		#endregion
	}
}
