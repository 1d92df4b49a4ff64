/*
 * Checks whether a label kind's name equals the project's label kind name.
 */
using Vellevia.LibCore.Core;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
public partial class PaintDocument : DockContent
{
    /// <summary>
    /// A null kind or KindName throws NullReferenceException.
    /// </summary>
    private bool MatchesProjectLabelKind(LabelKindVO kind) => kind.KindName.Equals(ProjectVO.LabelKindName);
}
}
