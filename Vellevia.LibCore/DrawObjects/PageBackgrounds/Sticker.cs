/*
 * Shape that only forwards its model to the GeneralShape base constructor.
 */
using System.Xml.Serialization;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    public class Sticker:GeneralShape
    {

       public Sticker(GeneralModel model):base(model)
        { }
    }
}
