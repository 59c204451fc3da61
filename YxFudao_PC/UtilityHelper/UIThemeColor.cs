/*
 * Supplies theme colors. Three are computed on every read from Global.utype: the teacher type gets
 * a blue set, and any other type gets an orange-red set. The two device-form button colors are
 * fixed fields.
 */
using System.Drawing;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.UtilityHelper
{
    class UIThemeColor
    {
        public static Color MainUIColor => Global.utype==UserType.teacher?Color.FromArgb(29,173,246):Color.FromArgb(244,102,75);

        /// <summary>
        /// The four-argument overload puts alpha first, so the non-teacher color is mostly
        /// transparent.
        /// </summary>
        public static Color FrmMain_leftBarBackColor => Global.utype == UserType.teacher ? Color.FromArgb(239,249,254) : Color.FromArgb(38,191,178,176);

        public static Color FrmMain_RightTopButton => Global.utype == UserType.teacher ? Color.FromArgb(26,162,231) : Color.FromArgb(232,91,66);

        public static Color FrmDevice_btnDownColor = Color.FromArgb(224,82,55);
        public static Color FrmDevice_btnMouseBaseColor = Color.FromArgb(254,112,85);
    }
}
