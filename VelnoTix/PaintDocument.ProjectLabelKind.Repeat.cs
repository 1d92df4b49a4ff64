/*
 * Decides whether a label kind belongs to the document's project by comparing kind names.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ESBasic;
using O2S.Components.PDFRender4NET;
using Vellevia.EventBus;
using Vellevia.LibCore;
using Vellevia.LibCore.Algorithm;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Librarys;
using Vellevia.LibCore.Rule;
using Vellevia.LibCore.Utils;
using Vellevia.SpData;
using Vellevia.UsbDev;
using Vellevia.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// IsProjectLabelKind reads LabelKindName from this, so it must be set before that method
        /// runs.
        /// </summary>
        public ProjectVO ProjectVO { get; set; }

        /// <summary>
        /// g, g.KindName and ProjectVO must be non-null, since Equals is called on the kind name.
        /// </summary>
        private bool IsProjectLabelKind(LabelKindVO g)
        {
            return g.KindName.Equals(ProjectVO.LabelKindName);
        }
    }
}
