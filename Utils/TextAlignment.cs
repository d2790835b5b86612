/*
 * Declares a three-value text alignment enum: left, center and right.
 */
using System.Windows.Forms;

namespace Utils
{
    public enum TextAlignment
    {
        Left,
        Center,
        Right
    }
}
