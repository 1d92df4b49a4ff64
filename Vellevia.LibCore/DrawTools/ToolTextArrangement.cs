/*
 * Declares a tool that only passes the draw area to ToolBase and adds no behaviour of its own.
 */
using System.Windows.Forms;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Commands;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolTextArrangement : ToolBase
    {

        public ToolTextArrangement(DrawArea drawArea) : base(drawArea)
        { }
    }
}
