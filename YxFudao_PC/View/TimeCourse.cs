/*
 * A small user control for one booked time slot: a label with the month, day and begin-end times,
 * and a delete label. It copies the period it shows into TimeCoursePeriod. Clicking delete logs a
 * statistics event and raises RemoveTimeCourseItemCallBack with this control and its period, so
 * the owner can remove the item. Hovering recolors both labels and swaps the delete icon; leaving
 * restores them.
 */
namespace YxFudao_PC.View {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class TimeCourse : UserControl {
        /// <summary>
        /// Only beginTime and endTime are copied in from the caller's period, so later changes to
        /// that object don't alter what this control reports.
        /// </summary>
        public dateTimePeriod TimeCoursePeriod = new dateTimePeriod();
        public event RemoveTimeCourseItemHanler RemoveTimeCourseItemCallBack;
        private IContainer components = null;

        public TimeCourse(dateTimePeriod tp) {
            InitializeComponent();
            RefreshTimeCoursePeriod(tp);
        }

        public  void RefreshTimeCoursePeriod(dateTimePeriod tp) {
            TimeCoursePeriod.beginTime = tp.beginTime;
            TimeCoursePeriod.endTime = tp.endTime;
            // Month and day come only from beginTime, so a slot that ends on another day still
            // shows the begin date; times are formatted by SubscribeHelper.getTimeShowFormat and
            // joined with "-".
            lb_time.Text = string.Format("{0}月{1}日 ", tp.beginTime.Month, tp.beginTime.Day) + SubscribeHelper.getTimeShowFormat(tp.beginTime) + "-" + SubscribeHelper.getTimeShowFormat(tp.endTime);
        }
        private void lb_delete_Click(object sender, EventArgs e) {
            if(sender == null)
                return;
            // The statistic is recorded before the event is raised, even when no one is
            // subscribed.
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Button, TalveLix.Log.StaticsEvent.YueKe_DeleteTimeCourse.ToString());

            // Without a subscriber the click has no further effect.
            if (RemoveTimeCourseItemCallBack != null) {
                RemoveTimeCourseItemCallBack(this, TimeCoursePeriod);
            }
        }

        private void TimeCourse_MouseEnter( object sender, EventArgs e) {
            if(sender == null)
                return;

            // MouseEnter is wired on the control and on both labels, because moving onto a child
            // label raises MouseLeave on the control; the child's MouseEnter then restores the
            // highlight.
            lb_time.ForeColor = Color.FromArgb( 244, 102, 75 );
            lb_delete.ForeColor = Color.FromArgb(244, 102, 75);
            lb_delete.Image = YxFudao_PC.Properties.Resources.yueKeDelete;
        }
        private void TimeCourse_MouseLeave( object sender, EventArgs e) {
            if(sender == null)
                return;

            // Restores the default text color (78,63,60) and the yueKe icon; only the control
            // itself has MouseLeave wired.
            lb_time.ForeColor = Color.FromArgb( 78, 63, 60 );
            lb_delete.ForeColor = Color.FromArgb(78, 63, 60);
            lb_delete.Image = YxFudao_PC.Properties.Resources.yueKe;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.lb_time = new System.Windows.Forms.Label();
            this.lb_delete = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_time
            // 
            this.lb_time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_time.BackColor = System.Drawing.Color.White;

            this.lb_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_time.ForeColor = System.Drawing.Color.FromArgb( 78, 63, 60 );
            this.lb_time.Location = new System.Drawing.Point(6, 7);
            this.lb_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_time.Name = "lb_time";
            this.lb_time.Size = new System.Drawing.Size(150, 17);
            this.lb_time.TabIndex = 0;
            this.lb_time.Text = "5月12日 10：00~11：30";
            this.lb_time.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lb_time.MouseEnter += new System.EventHandler(this.TimeCourse_MouseEnter);
            // 
            // lb_delete
            // 
            this.lb_delete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_delete.BackColor = System.Drawing.Color.White;

            this.lb_delete.ForeColor = System.Drawing.SystemColors.Control;
            this.lb_delete.Image = global::YxFudao_PC.Properties.Resources.约课关闭按钮;
            this.lb_delete.Location = new System.Drawing.Point(150, 10);
            this.lb_delete.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lb_delete.Name = "lb_delete";

            this.lb_delete.Size = new System.Drawing.Size(17, 12);
            this.lb_delete.TabIndex = 1;
            this.lb_delete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_delete.Click += new System.EventHandler(this.lb_delete_Click);
            this.lb_delete.MouseEnter += new System.EventHandler(this.TimeCourse_MouseEnter);
            // 
            // TimeCourse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lb_delete);
            this.Controls.Add(this.lb_time);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TimeCourse";
            this.Size = new System.Drawing.Size(206, 32);
            this.MouseEnter += new System.EventHandler(this.TimeCourse_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.TimeCourse_MouseLeave);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lb_time;
        private System.Windows.Forms.Label lb_delete;

        /// <summary>
        /// sender is the TimeCourse being removed and tp is its TimeCoursePeriod.
        /// </summary>
        public delegate void RemoveTimeCourseItemHanler(object sender, dateTimePeriod tp);
    }
}
