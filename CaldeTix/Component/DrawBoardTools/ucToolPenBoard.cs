/*
 * A popup toolbar for choosing pen colour and width. The colour and size handlers share the
 * pencolor and pensize fields, so each click changes one of them and keeps the other. For example,
 * picking red after size 3 gives a red pen of width 3. After each click the popup hides itself,
 * and PenChangeAction receives a new Pen from GetPen. GetPen can also be called directly to read
 * the current choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;

namespace CaldeTix.Component.DrawBoardTools
{
    /// <summary>
    /// 画笔工具条
    /// </summary>
    public partial class ucToolPenBoard : BaseFrameUC
    {
        public ucToolPenBoard()
        {
            InitializeComponent();
        }

        #region 属性

        Point mousemoveLocation = new Point(0, 0);
        /// <summary>
        /// The defaults, black at width 1.5, match the black button that the designer marks as
        /// selected.
        /// </summary>
        float pensize = 1.5f;
        Color pencolor = Color.Black;

        #endregion

        #region 方法
        /// <summary>
        /// Builds a new Pen from the current fields on every call, so each caller gets its own
        /// instance.
        /// </summary>
        public Pen GetPen()
        {
            return new Pen(pencolor, pensize);
        }

        public Action<Pen> PenChangeAction = null;
        private void basebtn_PenColor_MouseClick(object sender, MouseEventArgs e)
        {
            // All four colour buttons are cleared before the clicked one is selected, so exactly
            // one stays highlighted.
            basebtn_PenBlack.Select = false;
            basebtn_PenRed.Select = false;
            basebtn_PenGreen.Select = false;
            basebtn_PenBlue.Select = false;
            BaseButton b = sender as BaseButton;
            b.Select = true;
            #region 设置颜色
            // Matching is on the control's Name, so renaming a button in the designer stops its
            // colour from applying; an unmatched name keeps the previous colour.
            switch (b.Name)
            {
                case "basebtn_PenBlack":
                    pencolor = Color.Black;
                    break;
                case "basebtn_PenRed":
                    pencolor = Color.FromArgb(255, 0, 0);
                    break;
                case "basebtn_PenGreen":
                    pencolor = Color.FromArgb(0, 255, 0);
                    break;
                case "basebtn_PenBlue":
                    pencolor = Color.FromArgb(0, 0, 255);
                    break;
            }
            #endregion
            this.Visible = false;
            if (PenChangeAction != null)
            {
                PenChangeAction(this.GetPen());
            }
        }
        private void basebtn_PenSize_MouseClick(object sender, MouseEventArgs e)
        {
            #region
            // Each size button is reset to its own unselected icon and rectangle before the
            // clicked one is given the shared select icon at 1,1,18,18. Clicking size 2, for
            // instance, returns size 1 to its small icon at 5,5,10,10.
            basebtn_PenSize1.ButtonImage = Properties.Resources.class_tool_pen_size_small;
            basebtn_PenSize1.ButtonImageRectangle = new Rectangle(5,5,10,10);
            basebtn_PenSize1.Select = false;

            basebtn_PenSize2.ButtonImage = Properties.Resources.class_tool_pen_size_medium;
            basebtn_PenSize2.ButtonImageRectangle = new Rectangle(3, 3, 14, 14);
            basebtn_PenSize2.Select = false;

            basebtn_PenSize3.ButtonImage = Properties.Resources.class_tool_pen_size_big;
            basebtn_PenSize3.ButtonImageRectangle = new Rectangle(1, 1, 18, 18);
            basebtn_PenSize3.Select = false;

            BaseButton b = sender as BaseButton;
            b.Select = true;
            b.ButtonImage = Properties.Resources.class_tool_pen_size_select;
            b.ButtonImageRectangle = new Rectangle(1, 1, 18, 18);
            #endregion

            #region 设置大小
            // Widths 1.5, 2.25 and 3 follow button order; an unmatched name leaves pensize
            // unchanged.
            switch (b.Name)
            {
                case "basebtn_PenSize1":
                    pensize = 1.5f;
                    break;
                case "basebtn_PenSize2":
                    pensize = 2.25f;
                    break;
                case "basebtn_PenSize3":
                    pensize = 3;
                    break;
            }
            #endregion
            this.Visible = false;
            if (PenChangeAction != null)
            {
                PenChangeAction(this.GetPen());
            }
        }
        #endregion
    }
}
