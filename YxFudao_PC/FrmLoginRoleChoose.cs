/*
 * A borderless role picker in which three labels, all wired to the same click and hover handlers,
 * choose teacher, student or parent. The constructor shows the locked image on whichever label
 * matches the role already stored in Global.utype. A click deletes the saved User.ini, writes the
 * role into both Global.utype and FenvaTix.FudaoGlobal.g_userType, and closes the form, so the
 * caller reads the choice from those globals afterwards. The hover handlers swap label images but
 * keep the locked image on the current role, and the close button changes nothing but its own
 * background image.
 */
using CCWin;
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC
{
    public partial class FrmLoginRoleChoose : CCSkinMain
    {
        /// <summary>
        /// If Global.utype matches none of the three roles, every label keeps the image the
        /// designer gave it.
        /// </summary>
        public FrmLoginRoleChoose()
        {
            InitializeComponent();
            if(Global.utype == UserType.teacher)
            {
                label_teacher.Image = global::YxFudao_PC.Properties.Resources.老师锁定选中;
            }
            else if (Global.utype == UserType.student)
            {
                label_student.Image = global::YxFudao_PC.Properties.Resources.学生锁定选中;
            }
            else if (Global.utype == UserType.parent)
            {
                label_parent.Image = global::YxFudao_PC.Properties.Resources.家长锁定选中;
            }
        }
        private void bt_UserType_Click(object sender, EventArgs e)
        {
            string roamingPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // Exists also returns false when the pelrozo folder is missing, where File.Delete
            // would throw DirectoryNotFoundException. The file is removed whatever role is picked.
            string file = roamingPath + @"\pelrozo\User.ini";
            if (System.IO.File.Exists(file))
            {
                System.IO.File.Delete(file);
            }
            // A null sender skips the label check and takes the teacher default in the else branch
            // below.
            if (sender != null)
            {
                // Only the three role labels are wired to this handler, so any label that is
                // neither teacher nor student falls into the parent branch.
                Label select = (Label)sender;
                if (select == label_teacher)
                {
                    Global.utype = UserType.teacher;
                    this.label_teacher.Image = YxFudao_PC.Properties.Resources.老师锁定选中;
                    // The FenvaTix side keeps its own role enum, so each branch sets both globals
                    // to keep them matching.
                    FenvaTix.FudaoGlobal.g_userType = FenvaTix.Core.UserTypeCore.Teacher;

                    YxFudao_PC.Global.utype = YxFudao_PC.SynerelApi.UserType.teacher;
                }
                else if (select == label_student)
                {
                    Global.utype = UserType.student;
                    this.label_student.Image = YxFudao_PC.Properties.Resources.学生锁定选中;
                    FenvaTix.FudaoGlobal.g_userType = FenvaTix.Core.UserTypeCore.Student;

                    YxFudao_PC.Global.utype = YxFudao_PC.SynerelApi.UserType.student;
                }
                else
                {
                    Global.utype = UserType.parent;
                    this.label_parent.Image = YxFudao_PC.Properties.Resources.家长锁定选中;
                    // UserTypeCore has no parent value here, so parent maps to Other.
                    FenvaTix.FudaoGlobal.g_userType = FenvaTix.Core.UserTypeCore.Other;

                    YxFudao_PC.Global.utype = YxFudao_PC.SynerelApi.UserType.parent;
                }
            }
            else
            {
                // No label image is updated on this path, because the form closes right after.
                Global.utype = UserType.teacher;

                FenvaTix.FudaoGlobal.g_userType = FenvaTix.Core.UserTypeCore.Teacher;
            }
            ColorChange();
            // The role is already stored in the globals before closing, so it is available once
            // the form has closed.
            this.Close();
        }

        void ColorChange()
        {
            // UIThemeColor (YxFudao_PC.UtilityHelper) computes MainUIColor, FrmMain_leftBarBackColor and
            // FrmMain_RightTopButton from Global.utype on every read, so the role set above already
            // switches them; there is nothing left to assign here.
        }

        private void bt_UserType_Enter(object sender, EventArgs e)
        {
            // The cast expects one of the three role labels, the only controls wired to this
            // handler.
            Label select = (Label)sender;
            if (select == label_teacher)
            {
                // The label of the current role keeps its 锁定选中 image on hover, so the mark of the
                // chosen role never disappears.
                if (Global.utype == UserType.teacher)
                {
                    this.label_teacher.Image = YxFudao_PC.Properties.Resources.老师锁定选中;
                }
                else
                {
                    this.label_teacher.Image = YxFudao_PC.Properties.Resources.老师选中;
                }
            }
            else if (select == label_student)
            {
                if (Global.utype == UserType.student)
                {
                    this.label_student.Image = YxFudao_PC.Properties.Resources.学生锁定选中;
                }
                else
                {
                    this.label_student.Image = YxFudao_PC.Properties.Resources.学生选中;
                }
            }
            else
            {
                if (Global.utype == UserType.parent)
                {
                    this.label_parent.Image = YxFudao_PC.Properties.Resources.家长锁定选中;
                }
                else
                {
                    this.label_parent.Image = YxFudao_PC.Properties.Resources.家长选中;
                }
            }
        }

        private void bt_UserType_Leave(object sender, EventArgs e)
        {
            // Mirrors the Enter handler: the current role stays on 锁定选中, and every other label
            // returns to its designer image.
            Label select = (Label)sender;
            if (select == label_teacher)
            {
                if (Global.utype == UserType.teacher)
                {
                    this.label_teacher.Image = YxFudao_PC.Properties.Resources.老师锁定选中;
                }
                else
                {
                    this.label_teacher.Image = YxFudao_PC.Properties.Resources.老师常规;
                }
            }
            else if (select == label_student)
            {
                if (Global.utype == UserType.student)
                {
                    this.label_student.Image = YxFudao_PC.Properties.Resources.学生锁定选中;
                }
                else
                {
                    this.label_student.Image = YxFudao_PC.Properties.Resources.学生常规;
                }
            }
            else
            {
                if (Global.utype == UserType.parent)
                {
                    this.label_parent.Image = YxFudao_PC.Properties.Resources.家长锁定选中;
                }
                else
                {
                    this.label_parent.Image = YxFudao_PC.Properties.Resources.家长常规;
                }
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            // Closes without touching Global.utype, so the previously stored role stays in effect.
            this.Close();
        }

        private void bt_close_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires on every pointer move over the button, including after a press, so
            // the hover image replaces the pressed image as soon as the pointer moves.
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.closeHover;
        }

        private void bt_close_MouseLeave(object sender, EventArgs e)
        {
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.closeDefault;
        }

        private void bt_close_MouseDown(object sender, MouseEventArgs e)
        {
            // No MouseUp handler resets this image, so the pressed look stays until the pointer
            // moves or leaves.
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.closePredded;
        }
    }
}
