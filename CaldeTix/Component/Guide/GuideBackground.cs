/*
 * Dims the screen with a borderless black form at half opacity and walks the user through an
 * eight-stage guide, one stage per click. SetHighLightRectangle must be called first: it stores
 * the tool and top-bar areas that OnPaint offsets from, and it shows a GuideBackControl window at
 * the same location and size, owned by this form. Each click advances nowStage, passes it to that
 * window through SetBuble, and repaints, so OnPaint fills that stage's area in white. Stage 4
 * applies only to teachers, and other users jump from 3 to 5.
 */
using System.Windows.Forms;
using System.Drawing;
using CaldeTix.Properties;
using CaldeTix.Process.Common;
using CaldeTix.Process.Common.Config;
using TalveLix.Models;
using UserType = FenvaTix.Core.CoreApi.AppUserType;

namespace CaldeTix.Component.Guide
{
    public class GuideBackground : Form
    {
        public event MouseEventHandler endGuide;
        /// <summary>
        /// Current guide stage: 0 highlights the tool area, 1 to 7 the later targets, and 8 or more
        /// ends the guide.
        /// </summary>
        private int nowStage = 0;

        private Image guideimage;
        GuideBackControl gbc = new GuideBackControl();

        Rectangle turnRec;
        Rectangle toolRec;

        Rectangle topRec;

        private System.ComponentModel.IContainer components = null;

        public GuideBackground()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 定义需高亮显示区域
        /// </summary>
        public void SetHighLightRectangle(Rectangle toolrec,Rectangle toprec)
        {
            toolRec = toolrec;

            // Shrinks the top area by 5 pixels on each side, so a toprec of (0,0,800,40) becomes a
            // topRec of (5,0,790,40).
            topRec = new Rectangle(new Point(toprec.Location.X + 5, toprec.Location.Y), new Size(toprec.Width - 10, toprec.Height));

            // The 32 by 90 area shown at stage 6 is placed from this form's right edge and
            // vertical middle; with the default 546 pixel height, its top is at 253.
            turnRec = new Rectangle(this.Right - 67, this.Height / 2 - 20, 32, 90);

            gbc.Location = this.Location;

            gbc.Size = this.Size;

            gbc.infoGuideContreol(toolRec,topRec);
            gbc.Show();
            // Setting Owner keeps the companion window in front of this dimming form.
            gbc.Owner = this;

            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            nowStage++;

            // Stage 4 highlights a target meant only for teachers, so other users skip straight to
            // stage 5.
            if (nowStage == 4)
            {                
                if (!(Global.GetUsertype() == UserType.Teacher))
                {
                    nowStage++;                    
                }
            }
            
            if(nowStage>=1)
            {            
                gbc.SetBuble(nowStage);
            }            

            // From stage 8 on, the companion is closed and endGuide is raised with a null sender
            // and null arguments.
            if (nowStage >=8)
            {
                gbc.Close();
                if (endGuide != null)
                    endGuide(null, null);
            }

            
            Invalidate();
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // The rectangle stays empty for any stage without a target, so nothing is filled.
            Rectangle rec = new Rectangle(0, 0, 0, 0);
            if (nowStage == 0)
            {
                rec = toolRec;
            }
            else if (nowStage == 1)
            {
                rec = new Rectangle(new Point(100, 0), new Size(133, 50));                
            }
            else if (nowStage == 2)
            {
                rec = new Rectangle(new Point(topRec.Location.X + 68, topRec.Location.Y), new Size(142, topRec.Height));                
            }
            else if (nowStage == 3)
            {
                rec = new Rectangle(new Point(topRec.Location.X + 234, topRec.Location.Y), new Size(35, topRec.Height));
            }
            else if (nowStage == 4)
            {
                if(Global.GetUsertype()==UserType.Teacher)
                    rec = new Rectangle(new Point(topRec.Location.X + 291, topRec.Location.Y), new Size(35, topRec.Height));
                
            }
            else if (nowStage == 5)
            {
                // This area is placed from the right end of topRec; with a topRec of (5,0,790,40),
                // stage 5 starts at x 644 and stage 7 at x 755.
                rec = new Rectangle(new Point(topRec.Right - 151, topRec.Location.Y), new Size(34, topRec.Height));
            }
            else if (nowStage == 6)
            {
                rec = turnRec;
            }
            else if (nowStage == 7)
            {
                rec = new Rectangle(new Point(topRec.Right - 40, topRec.Location.Y), new Size(34, topRec.Height));
            }
            using (Brush brush = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(brush, rec);
                
            }
            
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(962, 546);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GuideBackground";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GuideBackground";
            this.ResumeLayout(false);
        }
    }
}
