/*
 * Fills the three white labels of a borderless form, whose black background is keyed transparent,
 * with fixed captions followed by the given values.
 */
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools {
    public partial class ClassInfoFloaterControl : Form {
        public ClassInfoFloaterControl() {
            InitializeComponent();
        }

        public void InitItem(string classType, string ClassId, string startTime) {
            lbl_ClassType.Text = "课程类型：" + classType;
            lbl_ClassId.Text = "课程号：" + ClassId;
            lbl_StartTime.Text = "开始时间：" + startTime;
        }
    }
}
