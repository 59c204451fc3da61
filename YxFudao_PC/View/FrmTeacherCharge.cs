/*
 * Shows a small fixed-size notice with a centred message label and one button that closes the
 * window. The constructor that takes a string replaces the label text, restyles it, recolours the
 * button for the current user type and centres the window. The parameterless constructor leaves
 * the label text set in the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Properties;

namespace YxFudao_PC.View
{
    public partial class FrmTeacherCharge : GuiMain
    {
        private Color TipStrForeColor = Color.FromArgb(255, 51, 51, 51);
        private Font TipStrFont = new Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);

        public FrmTeacherCharge()
        {
            InitializeComponent();
        }

        public FrmTeacherCharge(string followerInfo)
        {
            InitializeComponent();
            // The caller's string fully replaces the designer's label text.
            lbl_TeacherPhoneNumber.Text = followerInfo;
            lbl_TeacherPhoneNumber.ForeColor = TipStrForeColor;
            lbl_TeacherPhoneNumber.Font = TipStrFont;
            ColorChange();
            CenterToScreen();
        }

        /// <summary>
        /// 配置颜色-老师端红色，其他橙色
        /// </summary>
        private void ColorChange()
        {
            btnGotIt.BaseColor = UIThemeColor.MainUIColor;
            btnGotIt.BorderColor = UIThemeColor.MainUIColor;
            btnGotIt.InnerBorderColor = UIThemeColor.MainUIColor;

            // Only users who are not teachers get orange pressed and hover colours; teachers keep
            // the button's default pressed and hover colours.
            if (!(Global.utype == UserType.teacher))
            {
                btnGotIt.DownBaseColor = Color.DarkOrange;
                btnGotIt.MouseBaseColor = Color.OrangeRed;
            }
        }

        private void btnGotIt_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            Close();
        }
    }
}
