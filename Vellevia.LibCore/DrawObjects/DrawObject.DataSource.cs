using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using Vellevia.LibCore.Enums;

namespace Vellevia.LibCore.DrawObjects
{
	public abstract partial class DrawObject
	{
		/// <summary>
		/// 内容的数据来源
		/// </summary>
		public DataSourceType DataSourceType { get; set; } = DataSourceType.None;

		/// <summary>
		/// 数据来源为其它元素时，被引用元素的名称（Name）
		/// </summary>
		public string ReferencedObjectName { get; set; } = "";

		/// <summary>
		/// 数据来源为命名变量时，变量名
		/// </summary>
		public string ReferencedVariableName { get; set; } = "";

		/// <summary>
		/// 绑定数据表时所用的行号：the other version's name for RowIndex, which BindDbData reads
		/// </summary>
		[JsonIgnore]
		public int DataGridViewRowIndex { get => RowIndex; set => RowIndex = value; }

		/// <summary>
		/// 打印时绑定的数据表格（与 DataGridViewRowIndex 一起给出当前行，不保存）
		/// </summary>
		[JsonIgnore]
		public System.Windows.Forms.DataGridView DataGridView { get; set; }

		/// <summary>
		/// 解除与数据库（数据表格）的绑定：清除绑定的列和表格
		/// </summary>
		public void ReleaseDbBind()
		{
			DataGridViewColumnIndexList = new List<int>();
			DataGridView = null;
			DataGridViewRowIndex = 0;
		}

		/// <summary>
		/// 打印预览按碳带颜色分色时，该元素当前所用的颜色（不保存）
		/// </summary>
		[JsonIgnore]
		public Color PreviewColor { get; set; } = Color.Empty;

		/// <summary>
		/// 元素用到的颜色（线条、文字、填充中已设置的）
		/// </summary>
		public virtual List<Color> GetDrawColors()
		{
			List<Color> colors = new List<Color>();
			if (ColorFormat != null)
			{
				foreach (Color? c in new[] { ColorFormat.LineColor, ColorFormat.FontColor, ColorFormat.FillColor })
				{
					if (c.HasValue && !colors.Contains(c.Value)) colors.Add(c.Value);
				}
			}
			return colors;
		}
	}
}
