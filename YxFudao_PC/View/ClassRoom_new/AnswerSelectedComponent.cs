/*
 * A borderless floating window that lets a student pick letter options for the current question
 * and submit them. SetQuestion builds one toggle button per letter from a comma-separated options
 * string, and each option click flips that button's bool Tag and recolors it. A short left click
 * on the submit button either expands the shrunk window or, when expanded, joins the selected
 * letters, raises stuSendQuestionAnswerHandleCallBack and posts them through
 * FudaoBeApi.PatchCollectPicInfo; holding the left button for at least a second drags the window
 * instead. CurStyle switches between a wide rounded strip and a circle holding only the submit
 * button, and OnPaint clips the window Region to the matching shape. LocationChanged keeps the
 * window inside visualRect.
 */
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenvaTix.Core.Classroom;
using WhiteBoardDll;
using System.Drawing;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Properties;
using YxFudao_PC.SynerelApi;
using TalveLix.Log;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class AnswerSelectedComponent : Form
    {
        /// <summary>
        /// The Win32 CS_DROPSHADOW class style (0x20000), OR-ed into CreateParams below so the
        /// borderless window draws a shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 131072;
        /// <summary>
        /// Raised from SubmitAnswer with the current question after its stuanswers field has been
        /// filled and before the answer is posted over HTTP.
        /// </summary>
        public delegate void StuSendQuestionAnswerHandle(SyncSendQuestion syncStuSendQuestion);
        public event StuSendQuestionAnswerHandle stuSendQuestionAnswerHandleCallBack;
        public delegate void StuClickedSubmitBtnHandle();
        /// <summary>
        /// Raised at the end of every submit-button mouse-up, whatever the mouse button or press
        /// duration, drags included.
        /// </summary>
        public event StuClickedSubmitBtnHandle stuClickedSubmitBtnHandleCallBack;
        public delegate void StuClickedOptionBtnHandle();
        /// <summary>
        /// Raised after each option click that passes the guard in btnOption_Click, whether it
        /// selected or deselected the option.
        /// </summary>
        public event StuClickedOptionBtnHandle stuClickedOptionBtnHandleCallBack;
        public int answerComponentWidth = 0;
        /// <summary>
        /// Backing field for Radius; the Expand branch writes it directly, bypassing the setter's
        /// clamp and refresh.
        /// </summary>
        int radius;
        private Color selectedColor = Color.FromArgb(80, 192, 89);
        private Color unSelectedColor = Color.White;
        /// <summary>
        /// 可见范围
        /// </summary>
        public Rectangle visualRect = new Rectangle(0, 0, 500, 500);

        /// <summary>
        /// 当前的组件状态
        /// </summary>
        private CompStyle _curStyle = CompStyle.Expand;
        /// <summary>
        /// The setter reads the old _curStyle before overwriting it, so the window is shifted only
        /// on a real Shrink/Expand transition; assigning the current style again just recomputes
        /// the layout in place.
        /// </summary>
        public CompStyle CurStyle
        {
            get
            {
                return _curStyle;
            }
            set
            {
                CompStyle newCurStyle = value;
                switch (newCurStyle)
                {
                    case CompStyle.Expand:
                        #region 正常显示
                        {
                            //变为椭圆
                            radius = 56;
                            // Starts at 10 px of padding, then adds each option's width plus its
                            // horizontal margins. With three options (40 wide, margin 10+0) the
                            // total is 10 + 3×50 = 160.
                            int totalWidth = 10;
            
                            //选项按钮
                            foreach (Control ctrl in flp_Options.Controls)
                            {
                                totalWidth += ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right;
                            }

                            //箭头
                            btn_ArrowHide.Visible = true;

                            //选项按钮
                            flp_Options.Visible = true;
                            flp_Options.Width = totalWidth;

                            //整个答题组件
                            this.Width = btn_ArrowHide.Right + totalWidth + btn_Submit.Width;//答题组件允许的的最大宽度
                            // The width the window gains on expanding. With the arrow's Right at
                            // 30 and three options, dis = 190 and the new width is 190 + 52 = 242.
                            int dis = btn_ArrowHide.Right + totalWidth;

                            //当前样式为缩小时才调整
                            if (_curStyle == CompStyle.Shrink)
                            {
                                // Moving left by dis keeps the right edge where the shrunk
                                // circle's right edge was: old X + 52 equals (old X − 190) + 242.
                                this.Location = new Point(this.Location.X - (dis), this.Location.Y);
                            }

                            btn_Submit.Text = "提交";
                            // Once the question reports HasSetStuAnswer, the submit button stays
                            // disabled on expand, which also freezes the options because
                            // btnOption_Click checks btn_Submit.Enabled.
                            if (_SendQuestion != null && _SendQuestion.HasSetStuAnswer)
                            {
                                btn_Submit.Enabled = false;
                            }

                            // Updated only after the shift check above, which depends on the
                            // previous style.
                            _curStyle = value;
                            Refresh();
                            break;
                        }
                    #endregion
                    case CompStyle.Shrink:
                        #region 收缩
                        {
                            //选项按钮
                            flp_Options.Visible = false;

                            //箭头
                            btn_ArrowHide.Visible = false;

                            // The width removed on shrinking; moving right by the same amount
                            // keeps the right edge fixed, e.g. 242 − 52 = 190.
                            int dis = this.Width - btn_Submit.Width;
                            this.Width = btn_Submit.Width;//答题组件宽度

                            if (_curStyle == CompStyle.Expand)
                            {
                                this.Location = new Point(this.Location.X + (dis), this.Location.Y);
                            }

                            btn_Submit.Text = "展开  选项";
                            // Re-enabled so the button can receive the short click that expands
                            // the window again, since WinForms does not raise mouse events on a
                            // disabled control.
                            btn_Submit.Enabled = true;

                            _curStyle = value;
                            Refresh();
                            break;
                        }
                        #endregion
                }
            }
        }

        /// <summary>
        /// 当前题目
        /// </summary>
        private SyncSendQuestion _SendQuestion = null;

        //选择了空白答案
        bool isEmptyAnswer = false;
        //保存学生练习拍照图片id、学生答案
        StuCollectPicInfo stuCollectPicInfo = new StuCollectPicInfo();

        #region 提交按钮MouseDown、MouseUp相关
        /// <summary>
        /// Time of the last left press on the submit button. Both thresholds below are measured
        /// from it.
        /// </summary>
        private DateTime mouseDownTime = DateTime.Now;
        /// <summary>
        /// A release sooner than 500 ms after the press counts as a click.
        /// </summary>
        private double clickTimeSlash = 500;
        /// <summary>
        /// Dragging starts only after the button has been held 1000 ms. A press lasting between 500
        /// and 1000 ms and released without moving neither clicks nor drags.
        /// </summary>
        private double clickToMoveSlash = 1000;
        #endregion
        #region 提交按钮MouseMove相关
        /// <summary>
        /// Cursor position inside the submit button at the press, used as the drag anchor.
        /// </summary>
        System.Drawing.Point scoreBtnOriginPoint;//MoseDown时的'提交'按钮坐标值
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public AnswerSelectedComponent()
        {
            
            InitializeComponent();
            // Applies Expand once, so the initial width fits the designer's single option;
            // _curStyle is already Expand, so the window does not move.
            CurStyle = CompStyle.Expand;
        }

        public void SetQuestion(SyncSendQuestion questionmeta)
        {

            _SendQuestion = questionmeta;
            // The panel is cleared before the null check, so a null question or an empty options
            // string leaves no buttons behind.
            flp_Options.Controls.Clear();
            if (_SendQuestion == null || String.IsNullOrEmpty(_SendQuestion.options))
            {
                this.Visible = false;
                btn_Submit.Enabled = false;
                return;
            }
            // RemoveEmptyEntries turns "A,,B," into "A" and "B". The loop stops at the first entry
            // CreateOptionButton rejects, after emptying the panel of the buttons added so far.
            var options = _SendQuestion.options.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string ans in options)
            {
                var answerButton = CreateOptionButton(ans);
                if (answerButton == null)
                {
                    flp_Options.Controls.Clear();
                    this.Visible = false;
                    break;
                }
                else
                    flp_Options.Controls.Add(answerButton);
            }
            // Re-running Expand sizes the window to the new buttons, and it moves left if the
            // window was shrunk.
            CurStyle = CompStyle.Expand;
            this.Visible = true;
            btn_Submit.Enabled = true;
        }

        /// <summary>
        /// Accepts only a single character that uppercases into A–Z, so "b" becomes a "B" button
        /// and "AB" or "1" returns null.
        /// </summary>
        private SkinButton CreateOptionButton(string ans)
        {
            if (ans.Length != 1 || ans.ToUpper()[0] < 'A' || ans.ToUpper()[0] > 'Z') return null;
            char value = ans.ToUpper()[0];
            SkinButton answerButton = new CCWin.SkinControl.SkinButton();
            
            answerButton.BackColor = unSelectedColor;
            answerButton.BaseColor = unSelectedColor;
            answerButton.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            answerButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            answerButton.DownBack = null;
            answerButton.DownBaseColor = selectedColor;
            answerButton.FadeGlow = false;
            answerButton.Font = new System.Drawing.Font("宋体", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            answerButton.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
            answerButton.GlowColor = System.Drawing.Color.Transparent;
            answerButton.InnerBorderColor = System.Drawing.Color.Transparent;
            answerButton.IsDrawGlass = false;
            answerButton.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
            answerButton.MouseBack = null;
            answerButton.MouseBaseColor = System.Drawing.Color.FromArgb(50, 167, 59);
            answerButton.Name = "btnOption_" + value.ToString();
            answerButton.NormlBack = null;
            answerButton.Radius = 10;
            answerButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            answerButton.Size = new System.Drawing.Size(40, 40);
            answerButton.Text = value.ToString();
            answerButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            answerButton.UseVisualStyleBackColor = false;
            //初始胡患都是未选中
            answerButton.Tag = false;

            // Only Click changes the selection. The hover handlers below change just the text
            // color.
            answerButton.Click += new EventHandler(btnOption_Click);

            answerButton.MouseHover += new EventHandler(btnOption_MouseHover);
            answerButton.MouseLeave += new EventHandler(btnOption_MouseLeave);
            answerButton.MouseEnter += new EventHandler(btnOption_MouseEnter);
            
            return answerButton;
        }
        /// <summary>
        /// Both branches set white text, which contrasts with the green MouseBaseColor fill shown
        /// while the cursor is over the button.
        /// </summary>
        private void btnOption_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton curOptionButton = (SkinButton)sender;
            if (curOptionButton.Tag.GetType() == typeof(bool))
            {
                bool curSelected = (bool)curOptionButton.Tag;
                if (curSelected)
                {
                    curOptionButton.ForeColor = Color.White;
                }
                else
                {
                    curOptionButton.ForeColor = Color.White;
                }
            }
        }
        private void btnOption_MouseHover(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton curOptionButton = (SkinButton)sender;
            if (curOptionButton.Tag.GetType() == typeof(bool))
            {
                bool curSelected = (bool)curOptionButton.Tag;
                if (curSelected)
                {
                    curOptionButton.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Restores the gray text only for unselected buttons; selected ones keep white text on
        /// their green fill.
        /// </summary>
        private void btnOption_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton curOptionButton = (SkinButton)sender;
            if (curOptionButton.Tag.GetType() == typeof(bool))
            {
                bool curSelected = (bool)curOptionButton.Tag;
                if (curSelected)
                {
                    curOptionButton.ForeColor = Color.White;
                }
                else
                {
                    curOptionButton.ForeColor = Color.FromArgb(119, 135, 149);
                }
            }
        }
        private void btnOption_Click(object sender, EventArgs e)
        {
            // Options cannot be toggled while the submit button is disabled, i.e. after submitting
            // or when the question already has an answer.
            if (sender == null || !btn_Submit.Enabled) return;

            SkinButton curOptionButton = (SkinButton)sender;
            if (curOptionButton.Tag.GetType() == typeof(bool))
            {
                bool curSelected = (bool)curOptionButton.Tag;
                if (curSelected)
                {
                    curOptionButton.BaseColor = unSelectedColor;
                    curOptionButton.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
                }
                else
                {
                    curOptionButton.BaseColor = selectedColor;
                    curOptionButton.ForeColor = System.Drawing.Color.White;
                }
                // The bool Tag is the only selection state that SubmitAnswer reads.
                curOptionButton.Tag = !curSelected;
            }
            if (stuClickedOptionBtnHandleCallBack != null) stuClickedOptionBtnHandleCallBack();
        }

        //获取学生选择的答案 缓存起来 等提交时候发送  
        private void SubmitAnswer()
        {
            //布局里面放的都是SkinButton
            string ans = "";

            // Casts every control in the panel to SkinButton, relying on the panel holding only
            // option buttons.
            foreach (SkinButton answerButton in flp_Options.Controls)
            {
                if (answerButton.Tag.GetType() == typeof(bool))
                {
                    bool curSelected = (bool)answerButton.Tag;
                    if (curSelected)
                    {
                        // Letters are collected in panel order. With A and C selected this builds
                        // "A,C,", which the trim below turns into "A,C".
                        ans += answerButton.Text + ",";
                    }
                }
            }
            ans = ans.TrimEnd(new char[] { ',' });

            HttpResponseResult reponseResult;
            // With nothing selected, the flag is set, a toast is shown and nothing is sent;
            // btn_Submit_MouseUp reads the flag to keep the window visible.
            if (String.IsNullOrEmpty(ans))
            {
                isEmptyAnswer = true;
                ToastShowControl.ShowToast(ToastType.Error, "请选择答案!", this, ShowLocation.CenterParent, 2);
                return;
            }
            isEmptyAnswer = false;
            if (_SendQuestion != null)
            {
                _SendQuestion.stuanswers = ans;
                // Disabling submit here also locks the options against further toggling.
                btn_Submit.Enabled = false;
                btn_Submit.Text = "提交";
                if (stuSendQuestionAnswerHandleCallBack != null) stuSendQuestionAnswerHandleCallBack(_SendQuestion);
                //保存学生练习拍照图片id、学生答案
                stuCollectPicInfo.picId = _SendQuestion.questionId;
                stuCollectPicInfo.studentAnswer = _SendQuestion.stuanswers;
                reponseResult = FudaoBeApi.PatchCollectPicInfo(stuCollectPicInfo);
                // DialogResult is set to OK only on SUCCESS; any other result leaves it unchanged.
                if (reponseResult.CurrentErrorType == YxFudao_PC.SynerelApi.ErrorCode.SUCCESS)
                {
                    this.DialogResult = DialogResult.OK;
                }
                
            }
        }

        [Category("Appearance"), Description("圆角弧度(0为不要圆角")]
        public int Radius
        {
            get
            {
                return radius;
            }
            set
            {
                // Negative values are clamped to 0, which makes Round draw straight edges.
                if (value < 0)
                    radius = 0;
                else
                    radius = value;
                Refresh();
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            System.Drawing.Drawing2D.GraphicsPath gp = null;
            // The Region is rebuilt on every paint, so the clip follows the current style and
            // size.
            if (_curStyle == CompStyle.Expand)
                gp = Round();
            else
                gp = Eclisp();
            this.Region = new Region(gp);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;//消除锯齿
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;//高质量双立方插值法
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // A 1 px semi-transparent light-gray pen traces the same path as the clip, giving the
            // window a soft edge.
            Pen p = new Pen(new SolidBrush(System.Drawing.Color.FromArgb(125, 224, 224, 224)) , 1f);//对边缘绘制时的调色笔刷、线条宽度
            g.DrawPath(p, gp);//用滤镜画出曲线图
        }

        public System.Drawing.Drawing2D.GraphicsPath Round()
        {
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            int x = 0, y = 0;
            int secondX = this.Width, secondY = this.Height;
            // Radius is passed as the arc's width and height, so it is the diameter of each corner
            // circle, not its radius.
            int curved = Radius;
            if (curved > 0)
            {
                graphicsPath.AddArc(x, y, curved, curved, 180, 90);             //添加顶点
                graphicsPath.AddArc(secondX - curved, y, curved, curved, 270, 90);      //添加右上
                graphicsPath.AddArc(secondX - curved, secondY - curved, curved, curved, 0, 90);       //添加右下
                graphicsPath.AddArc(x, secondY - curved, curved, curved, 90, 90);       //添加左下
                graphicsPath.CloseAllFigures();
            }
            else
            {
                // With curved at 0 these four lines are simply the window's edges, giving a plain
                // rectangle.
                graphicsPath.AddLine(x + curved, y, secondX - curved, y);
                graphicsPath.AddLine(secondX, y + curved, secondX, secondY - curved);
                graphicsPath.AddLine(secondX - curved, secondY, x + curved, secondY);
                graphicsPath.AddLine(x, y + curved, x, secondY - curved);
                graphicsPath.CloseAllFigures();
            }
            return graphicsPath;
        }

        public System.Drawing.Drawing2D.GraphicsPath Eclisp()
        {
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle r = new Rectangle();
            int eclipsOffset = 0;
            r.X = this.ClientRectangle.X + eclipsOffset;
            r.Y = this.ClientRectangle.Y + eclipsOffset;
            r.Width = this.Width - 2 * eclipsOffset;
            r.Height = this.Height - 2 * eclipsOffset;
            // When shrunk the window is 52×52, so this ellipse is a circle around the submit
            // button.
            graphicsPath.AddEllipse(r);
            return graphicsPath;
        }

        /// <summary>
        /// 鼠标进入提交按钮
        /// </summary>
        private void btn_Submit_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            // Swaps to the pressed image while the cursor is over the button; MouseLeave restores
            // the default.
            btn_Submit.Image = global::YxFudao_PC.Properties.Resources.connectclass_img_btn_pressed;
        }

        /// <summary>
        /// 鼠标离开提交按钮
        /// </summary>
        private void btn_Submit_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            btn_Submit.Image = global::YxFudao_PC.Properties.Resources.connectclass_img_btn_default;
        }
        private void btn_Submit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The timestamp and anchor are recorded only for the left button, and both
                // MouseMove and MouseUp measure against them.
                this.mouseDownTime = DateTime.Now;
                scoreBtnOriginPoint = e.Location;
                
            }
        }
        private void btn_Submit_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //拖动近似为长按(大于等于1秒)
                if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < this.clickToMoveSlash)
                {
                    return ;
                }
                // e is relative to the button, which moves with the window, so subtracting the
                // press anchor keeps the same point of the button under the cursor.
                System.Drawing.Point newLocation = new Point(this.Location.X + e.X - this.scoreBtnOriginPoint.X, this.Location.Y + e.Y - this.scoreBtnOriginPoint.Y);
                this.Location = newLocation;
            }

        }
        private void btn_Submit_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            LogManager.WriteInfo("【课堂Info】:学生点击【提交】选择的答案...");

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Only a left release within 500 ms of the press acts as a click. Longer presses
                // are treated as drags or ignored.
                if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < this.clickTimeSlash)
                {
                    //点击近似为短按(小于0.5秒)
                    Control item = (Control)sender;
                    if (item.Name == btn_Submit.Name)
                    {
                        // While shrunk, a click only expands the window. While expanded with
                        // submit enabled, it submits.
                        if (CurStyle == CompStyle.Shrink)
                        {
                            CurStyle = CompStyle.Expand;
                        }
                        else if (CurStyle == CompStyle.Expand && btn_Submit.Enabled == true)
                        {
                            SubmitAnswer();
                            // The window stays visible when nothing was selected, so the student
                            // can pick an option; otherwise it hides after the submit attempt.
                            if (isEmptyAnswer)
                            {
                                //选择了空白答案的时候展示选项，并且不改变样式
                                this.Visible = true;
                            }
                            else {
                                this.Visible = false;
                            }
                        }
                    }
                }
            }

            // Raised for every mouse-up on the button, including drags and ignored presses.
            if (stuClickedSubmitBtnHandleCallBack != null) stuClickedSubmitBtnHandleCallBack();
        }
        private void Move_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture and sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION
            // (0xF012) hands the drag to Windows' native window move. It is wired to the form
            // background and the options panel.
            Win32.ReleaseCapture();
            //WM_SYSCOMMAND, SC_MOVE + HTCAPTION
            Win32.SendMessage(this.Handle, 0x0112, 0xF010 + 0x0002, 0);
        }

        private void btn_ArrowHide_Click(object sender, EventArgs e)
        {
            // Only shrinks the window; it is expanded again by a short click on the submit button.
            CurStyle = CompStyle.Shrink;
            this.Refresh();
        }
        /// <summary>
        /// 窗口阴影设置
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams CP = base.CreateParams;
                // OR-ing into the class style turns on the shadow for the borderless form.
                CP.ClassStyle |= CS_DROPSHADOW; //添加窗口边框阴影效果   
                CP.Style |= CS_DROPSHADOW;  //添加窗口边框阴影效果   
                return CP;
            }
        }

        /// <summary>
        /// 当位置发生变化时  需要进行位置的修正处理
        /// </summary>
        private void AnswerSelectedComponent_LocationChanged(object sender, EventArgs e)
        {
            Point curLocation = this.Location;
            if (this.Parent != null)
            {
                //获取控件在屏幕上坐标
                curLocation = this.Parent.PointToScreen(curLocation);
            }
            Point fixLocation = curLocation;

            // Right and bottom are checked after left and top, so for a window larger than
            // visualRect the right and bottom limits win. Example: visualRect 0,0,500,500 and
            // width 242 at X 300 gives 542 > 500, so X becomes 258.
            if (curLocation.X < this.visualRect.Left)
            {
                fixLocation.X = this.visualRect.Left;
            }
            if (curLocation.Y < this.visualRect.Top)
            {
                fixLocation.Y = this.visualRect.Top;
            }
            if (curLocation.X + this.Width > this.visualRect.Right)
            {
                fixLocation.X = this.visualRect.Right - this.Width;
            }
            if (curLocation.Y + this.Height > this.visualRect.Bottom)
            {
                fixLocation.Y = this.visualRect.Bottom - this.Height;
            }

            if (this.Parent != null)
            {
                //获取控件在窗体上的坐标
                fixLocation = this.Parent.PointToClient(fixLocation);
            }

            // Assigning only on change matters because setting Location raises this handler again;
            // the second pass finds the position already inside and stops.
            if (curLocation.X != fixLocation.X || curLocation.Y != fixLocation.Y)
            {
                this.Location = fixLocation;
            }
        }

    }
}
