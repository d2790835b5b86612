/*
 * Declares an image-drawing mode enum and a boolean status-change event delegate.
 */
using System.Windows.Forms;

namespace Utils.MyControl
{
    public enum DrawImageModes
    {
        Image,
        Background,
    }

    public delegate void StatusChangeHandler(object sender, bool status);
}
