/*
 * Draws a five-star rating picker and reports the rating picked. Each size change splits the width
 * into five equal hit zones. A click sets the star count from the zone under the pointer,
 * repaints, and passes that count's enum description to starChangeAction. Painting centres a 21x21
 * star in each zone, yellow up to the count and gray after it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TalveLix.Util;
using YxFudao_PC.UtilityHelper;
using System.ComponentModel;

namespace CaldeTix.Component.Evaluate
{
    /// <summary>
    /// 选择几颗星
    /// </summary>
    public class StarCheck : UserControl
    {
        Image starYellowImg;
        Image starGrayImg;
        public int StartCount { get { return starCount; } }

        //事件传入星星数量对应的文字
        public Action<string> starChangeAction = null;

        /// <summary>
        /// One hit area per star, rebuilt on each size change and read by both the click handler
        /// and the paint handler.
        /// </summary>
        Rectangle[] itemzones = new Rectangle[5];
        Size starSize = new Size(21, 21);
        /// <summary>
        /// Number of lit stars, from 0 to 5, and 0 until the first click.
        /// </summary>
        int starCount = 0;
        private IContainer components = null;
        public enum StarDescription
        {
            [Description("请打分")]
            ZeroStar = 0,
            [Description("非常差")]
            OneStar = 1,
            [Description("差")]
            TwoStar = 2,
            [Description("一般")]
            ThreeStar = 3,
            [Description("满意")]
            FourStar = 4,
            [Description("非常满意")]
            FiveStar = 5,
        }
        public StarCheck()
        {
            InitializeComponent();
            starYellowImg = Properties.Resources.lesson_icon_yellow_2x;
            starGrayImg = Properties.Resources.lesson_icon_gray_2x;

            this.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Integer division: at width 200 each zone is 40 wide, starting at 0, 40, 80, 120 and
            // 160. At width 203 the last 3 pixels belong to no zone.
            int width = this.Width / 5;
            for (int i = 0; i < 5; i++)
            {
                itemzones[i] = new Rectangle(i * width,0, width, Height);
            }
            this.Invalidate();
        }

        private void StarCheck_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < itemzones.Length; i++)
            {
                // Bounds are strict, so a click exactly on a zone edge or outside every zone
                // leaves starCount unchanged, yet the callback still fires. At width 200, x = 95
                // falls in zone 2, giving 3 stars.
                if (itemzones[i].X < e.X && e.X < itemzones[i].Right)
                {
                    starCount = i + 1;
                }
            }
            this.Invalidate();
            if (starChangeAction!=null)
            {
                starChangeAction(getStarDescription(starCount));
            }
        }

        private void StarCheck_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;


            for (int i = 0; i < itemzones.Length; i++)
            {
                // Centres the star in its zone: zone 2 at width 200 and height 25 gives x = 80 +
                // (40 - 21) / 2 = 89 and y = 2.
                Rectangle rc = new Rectangle(itemzones[i].X + (itemzones[i].Width - starSize.Width) / 2, (itemzones[i].Height - starSize.Height) / 2, starSize.Width, starSize.Height);

                if (i < starCount)
                {
                    e.Graphics.DrawImage(starYellowImg, rc);
                }
                else { e.Graphics.DrawImage(starGrayImg, rc); }
            }

        }
        private string getStarDescription(int starCount)
        {
            // The count maps straight to an enum value, so 3 yields the description of ThreeStar.
            return EnumHelper.GetDescription(((StarDescription)starCount), true);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Name = "StarCheck";
            this.Size = new Size(200, 25);
            this.Paint += new PaintEventHandler(this.StarCheck_Paint);
            this.MouseClick += new MouseEventHandler(this.StarCheck_MouseClick);
            this.ResumeLayout(false);
        }
    }
}
