/*
 * Holds shared theme colors as static fields. Four of them choose between two colors by whether
 * Global.utype is UserType.teacher, and that choice is made once, when the class is first
 * initialized.
 */
using sellaVio.Global;
using System.Drawing;

namespace sellaVio
{
    class UIThemeColor
    {

        public static Color MainUIColor = Global.utype == UserType.teacher ? Color.FromArgb(29, 173, 246) : Color.FromArgb(244, 102, 75);

        /// <summary>
        /// The non-teacher value uses the four-argument FromArgb, so its first argument, 38, is the
        /// alpha channel rather than red.
        /// </summary>
        public static Color FrmMain_leftBarBackColor = Global.utype == UserType.teacher ? Color.FromArgb(239, 249, 254) : Color.FromArgb(38, 191, 178, 176);

        public static Color FrmMain_RightTopButton = Global.utype == UserType.teacher ? Color.FromArgb(26, 162, 231) : Color.FromArgb(232, 91, 66);

        public static Color FrmTimeTable_PanelBody = Global.utype == UserType.teacher ? Color.FromArgb(197, 233, 248) : Color.FromArgb(255, 171, 91);

        public static Color FrmDevice_btnDownColor= Color.FromArgb(224, 82, 55);

        public static Color FrmDevice_btnMouseBaseColor = Color.FromArgb(254, 112, 85);

        //嵌入页面统一设置标题栏背景颜色用
        public void LoginColor()
        {
            // Re-evaluates only MainUIColor against the current Global.utype. The other three
            // type-dependent fields keep the value they got at initialization.
            MainUIColor = Global.utype == UserType.teacher ? Color.FromArgb(29, 173, 246) : Color.FromArgb(244, 102, 75);
           
        }

    }
}
