/*
 * Plain holder for four integer colour channels: red, green, blue and alpha.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using sellaVio.UtilityHelper;
using Newtonsoft.Json;

namespace sellaVio.Class.Drawing
{
    public class Rgba
    {
        public int R;
        public int G;
        public int B;
        public int A;
    }
}
