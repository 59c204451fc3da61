/*
 * Callback type taking an image and a rectangle, returning a bool.
 */
using System.Drawing;

namespace FenvaTix.Core.Classroom.Helper
{
    public delegate bool OnSplitImage(Image image, Rectangle rect);
}
