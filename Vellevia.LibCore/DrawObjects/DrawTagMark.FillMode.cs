
/*
 * Stores the fill rule for the tag mark's path; setting it clears the cached _graphicsPath, so the
 * next use must rebuild the path with the new rule.
 */
namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawTagMark
    {
        private System.Drawing.Drawing2D.FillMode _pathFillMode = System.Drawing.Drawing2D.FillMode.Alternate;

        /// <summary>
        /// 路径的填充规则（取自源路径），重建 GraphicsPath 时使用
        /// </summary>
        public System.Drawing.Drawing2D.FillMode PathFillMode
        {
            get { return _pathFillMode; }
            set
            {
                _pathFillMode = value;
                this._graphicsPath = null;
            }
        }
    }
}
