using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Property dialog of a text object: the base pages (text, font, colour, fill, position, data source).
    /// </summary>
    public class TextForm : BasePropertyForm
    {
        public TextForm()
        {
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        public TextForm(DrawObject drawObject)
            : base(drawObject)
        {
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        protected override void InitializeComponent2()
        {
            InitComponentsStatics();
        }
    }
}
