/*
 * Two enums: ToastStyle lists None, Warning, Error and Success as 0 to 3, and
 * TrianglePathDirectionType gives four directions the explicit values 0 to 3.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.Common
{
    public enum ToastStyle
    {
        None, Warning, Error, Success
    }

    public enum TrianglePathDirectionType
    {
        Left = 0,
        top = 1,
        right = 2,
        bottom = 3,
    }
}
