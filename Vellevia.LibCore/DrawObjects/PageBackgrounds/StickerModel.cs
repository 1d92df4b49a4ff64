/*
 * Model type adding no members or settings of its own to GeneralModel.
 */
using Newtonsoft.Json;
using System.Drawing.Design;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    public  class StickerModel : GeneralModel 
    {
        public StickerModel() { }
    }
}
