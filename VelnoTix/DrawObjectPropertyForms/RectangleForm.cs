using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Property dialog of shapes (rectangle, frame, tag mark, power identification...): the base pages without text and font.
    /// </summary>
    public class RectangleForm : BasePropertyForm
    {
        public RectangleForm()
        {
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        public RectangleForm(DrawObject drawObject)
            : base(drawObject)
        {
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
        }

        protected override void InitializeComponent2()
        {
            tpText.Parent = null;
            tpFont.Parent = null;
            tpDataSource.Parent = null;
            InitComponentsStatics();
        }
    }
}
