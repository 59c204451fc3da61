/*
 * Draws an account summary banner entirely in OnPaint: a stretched background image plus white
 * text, with TabType choosing one of four views. Callers push figures through SetPeriodsRecords,
 * SetFeesReaminValue, SetStudyBeansRemainValue or SetCreditRemainValue and pick the view with
 * TabType. Each of these stores values in fields and calls Invalidate, and the next paint reads
 * those fields. Views 1, 2 and 3 each show a label and one large number; any other TabType shows a
 * total class-hour count above four columns of available and booked hours. The background
 * rectangle follows the control size through the SizeChanged handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Account
{
    /// <summary>
    /// 个人中心Title
    /// </summary>
    public class AccountTitle : UserControl
    {
        /// <summary>
        /// Selects which branch OnPaint draws; any value other than 1, 2 or 3, including the
        /// default 0, draws the class-hour breakdown.
        /// </summary>
        private int tabType = 0;
        /// <summary>
        /// Class-hour figures, written only by SetPeriodsRecords and read only by the default
        /// branch of OnPaint; each *FreezeValue is drawn as the 已预约 line under its category.
        /// </summary>
        private int totalValue = 0;
        private int basicValue = 0;
        private int basicFreezeValue = 0;
        private int advanceValue = 0;
        private int advanceFreezeValue = 0;
        private int vipValue = 0;
        private int vipFreezeValue = 0;
        private int otherValue = 0;

        private int otherFreezeValue = 0;

        /// <summary>
        /// Single-value balances, each written by its own setter and each shown by exactly one of
        /// tabs 1, 2 and 3.
        /// </summary>
        private float feesReaminValue = 0;
        private int studyBeansRemainValue = 0;
        private int creditRemainValue = 0;

        /// <summary>
        /// Destination rectangle for the background image, covering the whole client area so the
        /// image stretches to fill it; kept in step with the control size by the constructor and
        /// AccountTitle_SizeChanged.
        /// </summary>
        Rectangle backgroundImageRect;
        /// <summary>
        /// 要显示的类型 1：学费余额 2：学豆余额 3：学分余额 其他:课时
        /// </summary>
        public int TabType
        {
            get
            {
                return tabType;
            }
            set
            {
                // Switching tabs repaints so the new tab's background and numbers replace the old
                // ones.
                tabType = value;
                this.Invalidate();
            }
        }

        //左边间距
        private int spaceLeft = 20;
        //顶部间距（第一个数字离上边的距离）
        private int spaceTop = 20;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        public AccountTitle()
        {
            // InitializeComponent runs first so the 780×130 designer size is already applied when
            // backgroundImageRect is built below.
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint draw
            // everything into a buffer, so the Invalidate on every data change does not flicker;
            // ResizeRedraw repaints on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            backgroundImageRect = new Rectangle(0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// 设置课时记录
        /// </summary>
        /// <param name="totalValue">总课时</param>
        /// <param name="basicValue">基础课时</param>
        /// <param name="basicFreezeValue">已预约基础课时</param>
        /// <param name="advanceValue">高级课时</param>
        /// <param name="advanceFreezeValue">已预约高级课时</param>
        /// <param name="vipValue">VIP课时</param>
        /// <param name="vipFreezeValue">已预约VIP课时</param>
        /// <param name="otherValue">其他课时</param>
        /// <param name="otherFreezeValue">已预约其他课时</param>
        public void SetPeriodsRecords(int totalValue, int basicValue, int basicFreezeValue, int advanceValue, int advanceFreezeValue,
            int vipValue, int vipFreezeValue, int otherValue, int otherFreezeValue)
        {
            // Stores all nine figures in one call and repaints once; nothing here changes TabType,
            // so the figures only appear while TabType is outside 1–3.
            this.totalValue = totalValue;
            this.basicValue = basicValue;
            this.basicFreezeValue = basicFreezeValue;
            this.advanceValue = advanceValue;
            this.advanceFreezeValue = advanceFreezeValue;
            this.vipValue = vipValue;
            this.vipFreezeValue = vipFreezeValue;

            this.otherValue = otherValue;
            this.otherFreezeValue = otherFreezeValue;

            this.Invalidate();
        }

        /// <summary>
        /// 设置学费余额
        /// </summary>
        /// <param name="feesReaminValue"></param>
        public void SetFeesReaminValue(float feesReaminValue)
        {
            // Store then Invalidate, as in the other setters; the value is visible only while
            // TabType is 1.
            this.feesReaminValue = feesReaminValue;
            this.Invalidate();
        }
        /// <summary>
        /// 学豆余额
        /// </summary>
        /// <param name="studyBeansRemainValue"></param>
        public void SetStudyBeansRemainValue(int studyBeansRemainValue)
        {
            this.studyBeansRemainValue = studyBeansRemainValue;
            this.Invalidate();

        }
        /// <summary>
        /// Stores the credit balance that OnPaint shows only while TabType is 3.
        /// </summary>
        public void SetCreditRemainValue(int creditRemainValue)
        {
            this.creditRemainValue = creditRemainValue;
            this.Invalidate();

        }
        private void AccountTitle_SizeChanged(object sender, EventArgs e)
        {
            // Rebuilds the background rectangle from the new size; without this the image would
            // keep the size it had at construction.
            backgroundImageRect = new Rectangle(0, 0, this.Width, this.Height);
            this.Invalidate();
        }

        /// <summary>
        /// 绘图事件
        /// </summary>
        /// <param name="e">绘图事件的参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Bicubic interpolation matters here because DrawImage scales each background resource
            // to backgroundImageRect.
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            // With spaceLeft 20 and spaceTop 20, the label 余额 sits at (20, 60) and the 30 pt
            // number at (70, 40).
            if (tabType == 1) //=> 学费余额
            {
                Image backgroundImage = Properties.Resources.学费余额;
                e.Graphics.DrawImage(backgroundImage, backgroundImageRect);
                Brush drawBrush = new SolidBrush(Color.White);

                Font numberFont = new Font("微软雅黑", 30, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                Font textFont = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                //文字
                PointF pt0 = new PointF(spaceLeft, spaceTop + 40);
                e.Graphics.DrawString("余额", textFont, drawBrush, pt0);

                //数字
                PointF pt = new PointF(spaceLeft + 50, spaceTop + 20);
                // {0} formats the float with its default ToString in the current culture, so 12.5f
                // shows as 12.5 and 12f as 12.
                e.Graphics.DrawString(string.Format("{0}", feesReaminValue), numberFont, drawBrush, pt);
            }
            else if (tabType == 2)
            {
                Image backgroundImage = Properties.Resources.剩余豆豆;
                e.Graphics.DrawImage(backgroundImage, backgroundImageRect);

                Brush drawBrush = new SolidBrush(Color.White);
                Font numberFont = new Font("微软雅黑", 30, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                Font textFont = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                //文字
                PointF pt0 = new PointF(spaceLeft, spaceTop + 40);

                e.Graphics.DrawString("剩余豆豆", textFont, drawBrush, pt0);

                //数字
                PointF pt = new PointF(spaceLeft + 100, spaceTop + 20);
                // The number starts at x = 120 instead of 70: the four-character label 剩余豆豆 is
                // wider than the two-character labels of tabs 1 and 3.
                e.Graphics.DrawString(string.Format("{0}", studyBeansRemainValue), numberFont, drawBrush, pt);
            }
            else if (tabType == 3)
            {
                // Tab 3 reuses the 剩余课时 background of the class-hour view, with the same layout as
                // tab 1 but showing the credit balance.
                Image backgroundImage = Properties.Resources.剩余课时;
                e.Graphics.DrawImage(backgroundImage, backgroundImageRect);

                Brush drawBrush = new SolidBrush(Color.White);
                Font numberFont = new Font("微软雅黑", 30, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                Font textFont = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                //文字
                PointF pt0 = new PointF(spaceLeft, spaceTop + 40);
                e.Graphics.DrawString("学分", textFont, drawBrush, pt0);

                //数字
                PointF pt = new PointF(spaceLeft + 50, spaceTop + 20);
                e.Graphics.DrawString(string.Format("{0}", creditRemainValue), numberFont, drawBrush, pt);
            }else
            {
                Image backgroundImage = Properties.Resources.剩余课时;
                e.Graphics.DrawImage(backgroundImage, backgroundImageRect);

                Brush drawBrush = new SolidBrush(Color.White);

                // The total goes at (20, 10), above the four category columns.
                PointF totalPointF = new PointF(spaceLeft, (float)(spaceTop - 10));
                Font numberFont = new Font("微软雅黑", 30, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                Font textFont = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));


                //数字
                SizeF size0 = e.Graphics.MeasureString(string.Format("{0}", totalValue), numberFont);
                e.Graphics.DrawString(string.Format("{0}", totalValue), numberFont, drawBrush, totalPointF);

                //文字
                PointF pt = new PointF(spaceLeft + size0.Width + 5, spaceTop + 5);
                // 课时 is placed 5 px right of the measured width of the total, so it follows the
                // number whatever its digit count; if the total measures 60 px wide, the label
                // starts at x = 85, y = 25.
                e.Graphics.DrawString("课时", textFont, drawBrush, pt);
                // These two fonts use GraphicsUnit.Pixel, so they are 16 and 12 px regardless of
                // DPI, unlike the point-sized fonts above.
                Font numberFont1 = new Font("Microsoft YaHei UI", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
                Font numberFont2 = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);

                // Four columns 150 px apart, each with two rows 30 px apart: x = 25, 175, 325, 475
                // and y = 70, 100. The last column therefore starts 305 px before the right edge
                // at the default 780 px width.
                int tempTop = spaceTop + 50;
                PointF pointLeft0 = new PointF(spaceLeft + 5, tempTop);
                PointF pointLeft1 = new PointF(pointLeft0.X, pointLeft0.Y + 30);

                PointF pointCenter0 = new PointF(pointLeft0.X + 150, tempTop);
                PointF pointCenter1 = new PointF(pointCenter0.X, pointCenter0.Y + 30);

                PointF pointRight0 = new PointF(pointCenter0.X + 150, tempTop);
                PointF pointRight1 = new PointF(pointRight0.X, pointRight0.Y + 30);

                PointF pointOther0 = new PointF(pointRight0.X + 150, tempTop);
                PointF pointOther1 = new PointF(pointOther0.X, pointOther0.Y + 30);


                // Each column pairs the available count in the 16 px font with the booked count in
                // the 12 px font beneath it.
                e.Graphics.DrawString(string.Format("{0} 基础课时", basicValue), numberFont1, drawBrush, pointLeft0);
                e.Graphics.DrawString(string.Format("已预约{0}课时", basicFreezeValue), numberFont2, drawBrush, pointLeft1);

                e.Graphics.DrawString(string.Format("{0} 高级课时", advanceValue), numberFont1, drawBrush, pointCenter0);
                e.Graphics.DrawString(string.Format("已预约{0}课时", advanceFreezeValue), numberFont2, drawBrush, pointCenter1);


                e.Graphics.DrawString(string.Format("{0} VIP课时", vipValue), numberFont1, drawBrush, pointRight0);
                e.Graphics.DrawString(string.Format("已预约{0}课时", vipFreezeValue), numberFont2, drawBrush, pointRight1);

                e.Graphics.DrawString(string.Format("{0} 其他课时", otherValue), numberFont1, drawBrush, pointOther0);
                e.Graphics.DrawString(string.Format("已预约{0}课时", otherFreezeValue), numberFont2, drawBrush, pointOther1);

            }
              
        }

        /// <summary>
        /// 释放控件
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent leaves components null, so in practice only base.Dispose does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码


        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AccountTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AccountTitle";
            this.Size = new System.Drawing.Size(780, 130);
            this.SizeChanged += new System.EventHandler(this.AccountTitle_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
