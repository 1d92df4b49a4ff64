/*
 * Returns the Bitmap resource named "Texture_" plus the TextureStyle value's name; a missing
 * resource yields null.
 */
using System.Drawing;

namespace Vellevia.LibCore.Utils
{
    public class TextureManager
    {
        public static System.Drawing.Image GetTextureStyle(TextureStyle textureStyle)
        {
            Bitmap bitmap = (Bitmap)Vellevia.LibCore.Properties.Resources.ResourceManager.GetObject("Texture_" + textureStyle.ToString());
            return bitmap;
        }

    }
}
