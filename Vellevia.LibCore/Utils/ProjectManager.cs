/*
 * Builds a new ProjectVO with one starting page; the label kind name comes from labelKindVO when
 * it is given, else from the string argument.
 */
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.CloudModels;

namespace Vellevia.LibCore.Utils
{
    public class ProjectManager
    {
        public static ProjectVO CreateNewProject(PrinterSerieVO printerSerie, LabelKindVO labelKindVO = null, PageModelData pageModel = null, string LabelKindName = "")
        {
            ProjectVO projectVO = new ProjectVO();
            projectVO.PrinterSerie = printerSerie;
            projectVO.LabelKindName = labelKindVO != null ? labelKindVO.KindName : LabelKindName;
            projectVO.PageModel = pageModel;
            // Order 1 matches PageOrderCounter's starting value of 1, so the next AddNewPageVO
            // names its page with order 2.
            projectVO.Pages.Add(new PageVO(1));
            return projectVO;

        }
    }
}
