/*
 * Abstract base for drawing tools that holds a cursor, starting as the default arrow, and makes
 * mouse-up a no-op that subclasses may override.
 */
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawTools
{
    public abstract class ToolObject : ToolBase
    {
        private Cursor _cursor = Cursors.Default;

        public ToolObject(DrawArea drawArea)
            : base(drawArea)
        {
        }

        protected Cursor Cursor
        {
            get { return _cursor; }
            set { _cursor = value; }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
        }
    }
}
