using System.Drawing;

namespace AsNum.Aliexpress.Interface
{
    /// <summary>
    /// Told when a screen capture is done: Update gets the captured image, or null when the
    /// capture was cancelled.
    /// </summary>
    public interface IScreenShoterObserver
    {
        void Update(Bitmap img);
    }
}
