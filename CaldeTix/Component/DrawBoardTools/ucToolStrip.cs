/*
 * A vertical drawing toolbar that highlights one tool button at a time and remembers whether pen
 * or rubber was the last drawing tool. A click clears the highlight on every button in the panel,
 * marks the clicked one, records it if it is pen or rubber, then raises the click event for the
 * host. ResetPenRubber later restores the remembered pen or rubber highlight. The constructor
 * calls it after InitializeComponent, so the pen starts selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;

namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ucToolStrip : BaseFrameUC
    {
        public delegate void ToolsStripMouseEnterLeaveHandle(object sender, bool enterleave);
        public event MouseEventHandler ToolsStripMouseClickHandle;
        public event ToolsStripMouseEnterLeaveHandle toolsStripMouseEnterLeaveHandle;

        #region 成员属性
        private Point moveLocation = new Point(0, 0);
        /// <summary>
        /// Only pen or rubber clicks overwrite this, so after another tool is used, ResetPenRubber
        /// can return the highlight to the last drawing tool.
        /// </summary>
        private string nowToolOperationBtn = "btn_Pen";
        #endregion
        public ucToolStrip()
        {
            InitializeComponent();
            ResetPenRubber();
        }

        public void InitToolStrip(bool isTeacher)
        {
            // The non-teacher layout hides shape and blackboard and is 100 pixels shorter: two
            // 45-pixel buttons plus their 5-pixel top margins (2 × 50).
            if (isTeacher)
            {
                //按钮显示
                btn_Pen.Visible = true;
                btn_Rubber.Visible = true;
                btn_Shape.Visible = true;
                btn_Blackboard.Visible = true;
                btn_Photo.Visible = true;
                btn_Thumbsup.Visible = true;
                btn_Screenshot.Visible = true;


                //工具栏设置
                this.Size = new Size(60, 366);
            }
            else
            {
                //按钮显示
                btn_Pen.Visible = true;
                btn_Rubber.Visible = true;
                btn_Shape.Visible = false;
                btn_Blackboard.Visible = false;
                btn_Photo.Visible = true;
                btn_Thumbsup.Visible = true;
                btn_Screenshot.Visible = true;

                //工具栏设置
                this.Size = new Size(60, 266);
            }
        }

        private void ToolStrip_MouseClick(object sender, MouseEventArgs e)
        {
            // Every child of the panel is cast to BaseButton, so the panel must hold only
            // BaseButton controls.
            foreach (BaseButton bbc in flowLayoutPanel1.Controls)
            {
                bbc.Select = false;
            }
            BaseButton currentButton = sender as BaseButton;
            if (currentButton.Name == "btn_Pen" || currentButton.Name == "btn_Rubber")
            {
                nowToolOperationBtn = currentButton.Name;
            }
            currentButton.Select = true;
            // Subscribers get the clicked button as sender and null event args, so they tell the
            // tool apart by the sender.
            if (this.ToolsStripMouseClickHandle != null)
                ToolsStripMouseClickHandle(sender, null);
        }

        /// <summary>
        /// 重置画笔按钮图片
        /// </summary>
        /// <param name="penIcon"></param>
        public void ResetPenRubber(Image penIcon = null)
        {
            // Calls from other threads are queued to the UI thread with BeginInvoke, and the
            // caller does not wait for them.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    ResetPenRubber(penIcon);
                }));
            else
            {
                foreach (BaseButton bbc in flowLayoutPanel1.Controls)
                {
                    bbc.Select = false;
                }
                if (nowToolOperationBtn == "btn_Pen")
                {
                    btn_Pen.Select = true;
                }
                else if (nowToolOperationBtn == "btn_Rubber")
                {
                    btn_Rubber.Select = true;
                }
                // A null icon leaves the pen image as it is, so a plain reset only restores the
                // highlight.
                if (penIcon != null)
                {
                    btn_Pen.ButtonImage = penIcon;
                }
            }
        }

        public void SetToPen()
        {
            // Setting the field first makes the reset highlight the pen even if rubber was last
            // chosen.
            this.nowToolOperationBtn = "btn_Pen";
            ResetPenRubber();
        }

        #region 鼠标事件



        private void ToolStrip_MouseEnter(object sender, EventArgs e)
        {
        }

        private void ToolStrip_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ToolStrip_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion
    }
}
