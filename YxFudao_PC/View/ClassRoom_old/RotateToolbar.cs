/*
 * A floating control that turns button clicks into three callbacks for rotate editing: cancel,
 * rotate with a turn type, and send. Each click except send first records a statistic through
 * StaticsBll, then invokes the matching delegate if one is assigned. The bar keeps no rotation
 * state; in this document the presenter wires all three delegates and does the angle bookkeeping
 * and the preview drawing. A paint handler draws a grey gradient shadow in the margin around the
 * button panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WhiteBoardDll;
using YxFudao_PC.YxLog;
using TalveLix.Log;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// Floating five-button bar for rotate editing. Each button only raises one of the public
    /// delegates below and does no drawing itself.
    /// </summary>
    public class RotateToolbar : UserControl
    {
        /// <summary>
        /// Raised by the close button with no arguments; the presenter's handler leaves edit mode
        /// and resets its state.
        /// </summary>
        public delegate void cancelSelectRotateImgHandler();
        /// <summary>
        /// These delegate fields are single-cast. Assigning one replaces any earlier handler, and
        /// an unset one makes the click a no-op.
        /// </summary>
        public cancelSelectRotateImgHandler cancelSelectRotateImgEvent;
        /// <summary>
        /// The argument is only the single turn of the pressed button, never a running total;
        /// summing clicks is up to the handler.
        /// </summary>
        public delegate void rotateSelectImgHandler(ImageRotateType type);//旋转操作类型
        public rotateSelectImgHandler rotateSelectImgEvent;
        /// <summary>
        /// Raised by the send button; the handler reads its own stored angle, since nothing is
        /// passed here.
        /// </summary>
        public delegate void finishSelectRotateImgHandler();
        public finishSelectRotateImgHandler finishSelectRotateImgEvent;

        /// <summary>
        /// All five are 44 x 38 and docked Left in pnlBody, laid out left to right as left, right,
        /// 180, close, send, which fills the 220 px panel exactly.
        /// </summary>
        private Button btnClose;
        private Button btnRight;
        private Button btnLeft;
        private Button btnHorizFlip;
        private Button btnFinish;
        private Panel pnlBody;

        private System.ComponentModel.IContainer components = null;

        #region construct
        /// <summary>
        /// InitializeComponent must run first, because InitButtonToolTip reads the button fields it
        /// creates.
        /// </summary>
        public RotateToolbar()
        {
            InitializeComponent();
            InitButtonToolTip();
        }

        /// <summary>
        /// Send records no statistic, unlike the other four buttons.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // An unassigned delegate makes the click do nothing.
            if (null != finishSelectRotateImgEvent)
            {
                finishSelectRotateImgEvent();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The statistic is recorded before raising, whether or not a handler is attached.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_fztp_Bgb.ToString());
            if (null != cancelSelectRotateImgEvent)
            {
                cancelSelectRotateImgEvent();
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            // Logged before the handler runs, so a click is counted even if rotating fails or no
            // handler is set.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_fztp_Bsszxz.ToString());
            if (null != rotateSelectImgEvent)
            {
                // The presenter adds 90 modulo 360 for each press, so four presses bring the angle
                // back to 0.
                rotateSelectImgEvent(ImageRotateType.c90);
            }
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_fztp_Bnszxz.ToString());
            // Each press only reports c270; repeated presses are summed by the presenter, not
            // here.
            if (null != rotateSelectImgEvent)
            {
                // Left reports RotateLeft, which the presenter accumulates as plus 270 degrees.
                rotateSelectImgEvent(ImageRotateType.c270);
            }
        }

        private void btnHorizFlip_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_fztp_Bdcfz.ToString());
            // Two presses add 360, which the presenter reduces to 0, so a following send reports
            // no rotation.
            if (null != rotateSelectImgEvent)
            {
                // The 180 button reports RotateHorizontal, a half turn rather than a mirror flip.
                rotateSelectImgEvent(ImageRotateType.c180);
            }
        }

        /// <summary>
        /// Raised only while the pointer rests on this control's own surface, the 8 px shadow
        /// margin, since pnlBody and its buttons receive the mouse everywhere else.
        /// </summary>
        private void RotateImgToolbar_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default; //移动到用户控件上，鼠标变为Default
        }
        #endregion

        /// <summary>
        /// Tooltip texts are the fixed strings shown for each button; they are set after the
        /// buttons exist.
        /// </summary>
        private void InitButtonToolTip()
        {
            // Each button gets its own ToolTip. ShowAlways lets the tips appear even when the
            // owning form is not active.
            ToolTip btn5Tooltip = new ToolTip() { ShowAlways = true };
            btn5Tooltip.SetToolTip(this.btnLeft, "左转90度");
            ToolTip btn6Tooltip = new ToolTip() { ShowAlways = true };
            btn6Tooltip.SetToolTip(this.btnRight, "右转90度");
            ToolTip btn7Tooltip = new ToolTip() { ShowAlways = true };
            btn7Tooltip.SetToolTip(this.btnHorizFlip, "翻转180度");
            ToolTip btn4Tooltip = new ToolTip() { ShowAlways = true };
            btn4Tooltip.SetToolTip(this.btnClose, "关闭");
            ToolTip btn3Tooltip = new ToolTip() { ShowAlways = true };
            btn3Tooltip.SetToolTip(this.btnFinish, "发送");

        }
        /// <summary>
        /// Paints an 8 px soft shadow in the margin around pnlBody, which sits at (8, 8) and is 220
        /// x 38 inside this 236 x 54 control.
        /// </summary>
        private void RotateToolbar_Paint(object sender, PaintEventArgs e)
        {
            // The Graphics belongs to the paint event and is not disposed here.
            Graphics curGraphic = e.Graphics;
            curGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            curGraphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            Color shadeMixColor = Color.FromArgb(130, 130, 130);
            Color shadeOpacityColor = Color.Transparent;
            // The corner grey is slightly lighter than the strip grey, so the diagonal corners
            // fade a little softer than the edges.
            Color cornerColor = Color.FromArgb(138, 138, 138);

            //绘制阴影
            int shadeLength = 8;
            // Corner squares start this many pixels in from the control's outer corner, leaving 8
            // - 3 = 5 px per side.
            int shadeCornerLength = 3;
            // Each strip fades from transparent at the outer edge to grey at the panel edge. The
            // left strip covers x 0 to 8 and y 8 to 46.
            Rectangle leftRect = new Rectangle(0, shadeLength, shadeLength, pnlBody.Height);
            // Right and bottom strips start 2 px inside the panel edge and run 10 px, so they end
            // exactly at the control edge: 228 - 2 + 10 = 236 and 46 - 2 + 10 = 54.
            Rectangle rightRect = new Rectangle(pnlBody.Right - 2, shadeLength, shadeLength + 2, pnlBody.Height);
            // Top strip spans x 8 to 228 and y 0 to 8, ending on the panel's top edge; the bottom
            // strip spans y 44 to 54.
            Rectangle topRect = new Rectangle(shadeLength, 0, pnlBody.Width, shadeLength);
            Rectangle bottomRect = new Rectangle(shadeLength, pnlBody.Bottom - 2, pnlBody.Width, shadeLength + 2);
            // Corners are 5 x 5 squares, 3 px in from each outer corner, meeting the panel's
            // corners.
            int cornerLength = shadeLength - shadeCornerLength;
            Rectangle topLeftRect = new Rectangle(shadeCornerLength, shadeCornerLength, cornerLength, cornerLength);
            // Top-right square covers x 228 to 233 and y 3 to 8, touching both the top strip's end
            // and the right strip's start without overlapping them.
            Rectangle topRightRect = new Rectangle(pnlBody.Right, shadeCornerLength, cornerLength, cornerLength);
            Rectangle bottomLeftRect = new Rectangle(shadeCornerLength, pnlBody.Bottom, cornerLength, cornerLength);
            Rectangle bottomRightRect = new Rectangle(pnlBody.Right, pnlBody.Bottom, cornerLength, cornerLength);


            // Start and end colours are swapped between left/top and right/bottom so that, in
            // every strip, the transparent end sits at the outer edge of the control.
            Brush leftBrush = new System.Drawing.Drawing2D.LinearGradientBrush(leftRect, shadeOpacityColor, shadeMixColor,
                                System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            Brush rightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rightRect, shadeMixColor, shadeOpacityColor,
                                System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            Brush topBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topRect, shadeOpacityColor, shadeMixColor,
                                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Brush bottomBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bottomRect, shadeMixColor, shadeOpacityColor,
                                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            // Diagonal modes are chosen per corner so the transparent end is always the outer
            // corner: ForwardDiagonal runs top-left to bottom-right, BackwardDiagonal runs
            // top-right to bottom-left.
            Brush topLeftBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topLeftRect, shadeOpacityColor, cornerColor,
                                System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
            Brush topRightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(topRightRect, shadeOpacityColor, cornerColor,
                                System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            Brush bottomLeftBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bottomLeftRect, cornerColor, shadeOpacityColor,
                                System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            Brush bottomRightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bottomRightRect, cornerColor, shadeOpacityColor,
                                System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);

            // The eight rectangles do not overlap, so the fill order does not matter; the 2 px
            // that the right and bottom strips reach under pnlBody are hidden once the panel
            // paints over them.
            curGraphic.FillRectangle(leftBrush, leftRect);
            curGraphic.FillRectangle(rightBrush, rightRect);
            curGraphic.FillRectangle(topBrush, topRect);
            curGraphic.FillRectangle(bottomBrush, bottomRect);
            curGraphic.FillRectangle(topLeftBrush, topLeftRect);
            curGraphic.FillRectangle(topRightBrush, topRightRect);
            curGraphic.FillRectangle(bottomLeftBrush, bottomLeftRect);
            curGraphic.FillRectangle(bottomRightBrush, bottomRightRect);
        }
        #region 释放资源
        /// <summary>
        /// Only components is disposed here. The child buttons are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer, disposing is false and managed members are left alone,
            // per the standard dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBody = new System.Windows.Forms.Panel();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHorizFlip = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            pnlBody.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.pnlBody.Controls.Add(this.btnFinish);
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.btnHorizFlip);
            this.pnlBody.Controls.Add(this.btnRight);
            this.pnlBody.Controls.Add(this.btnLeft);
            this.pnlBody.Location = new System.Drawing.Point(8, 8);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(220, 38);
            this.pnlBody.TabIndex = 5;
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.Transparent;
            this.btnFinish.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFinish.FlatAppearance.BorderSize = 0;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Image = global::YxFudao_PC.Properties.Resources.旋转_发送;
            this.btnFinish.Location = new System.Drawing.Point(176, 0);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(44, 38);
            this.btnFinish.TabIndex = 4;
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 200, 200);
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::YxFudao_PC.Properties.Resources.旋转_取消;
            this.btnClose.Location = new System.Drawing.Point(132, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(44, 38);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 200, 200);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHorizFlip
            // 
            this.btnHorizFlip.BackColor = System.Drawing.Color.Transparent;
            this.btnHorizFlip.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHorizFlip.FlatAppearance.BorderSize = 0;
            this.btnHorizFlip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHorizFlip.Image = global::YxFudao_PC.Properties.Resources.旋转_180;
            this.btnHorizFlip.Location = new System.Drawing.Point(88, 0);
            this.btnHorizFlip.Margin = new System.Windows.Forms.Padding(0);
            this.btnHorizFlip.Name = "btnHorizFlip";
            this.btnHorizFlip.Size = new System.Drawing.Size(44, 38);
            this.btnHorizFlip.TabIndex = 3;
            this.btnHorizFlip.UseVisualStyleBackColor = false;
            this.btnHorizFlip.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 200, 200);
            this.btnHorizFlip.Click += new System.EventHandler(this.btnHorizFlip_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Image = global::YxFudao_PC.Properties.Resources.旋转_90;
            this.btnRight.Location = new System.Drawing.Point(44, 0);
            this.btnRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(44, 38);
            this.btnRight.TabIndex = 1;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 200, 200);
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Image = global::YxFudao_PC.Properties.Resources.旋转_270;
            this.btnLeft.Location = new System.Drawing.Point(0, 0);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(44, 38);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 200, 200);
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // RotateToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlBody);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RotateToolbar";
            this.Size = new System.Drawing.Size(236, 54);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RotateToolbar_Paint);
            this.MouseHover += new System.EventHandler(this.RotateImgToolbar_MouseHover);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
