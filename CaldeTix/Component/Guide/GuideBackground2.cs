/*
 * Dims the screen with a borderless half-opacity black form and runs a three-stage guide through a
 * GuideBackControl2 window, with every highlight taken from the tool area alone.
 * SetHighLightRectangle stores that area and shows the companion window at this form's location
 * and size. Each click advances nowStage, forwards it through SetBuble, and repaints. Stage 1 is
 * only for teachers, so other users go straight from stage 0 to stage 2, and reaching stage 3
 * closes the companion and raises endGuide.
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
    public class GuideBackground2 : Form
    {
        public event MouseEventHandler endGuide;

        /// <summary>
        /// Stage 0 highlights the whole tool area, stage 1 its lower right part and stage 2 its
        /// upper right part; 3 or more ends the guide.
        /// </summary>
        private int nowStage = 0;

        Rectangle toolRec;

        GuideBackControl2 gbc;

        private System.ComponentModel.IContainer components = null;

        public GuideBackground2()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            gbc = new GuideBackControl2();
        }

        /// <summary>
        /// 定义需高亮显示区域
        /// </summary>
        public void SetHighLightRectangle(Rectangle toolrec,Rectangle toprec)
        {
            toolRec = toolrec;

            gbc.Location = this.Location;

            gbc.Size = this.Size;

            gbc.infoGuideContreol(toolRec);
            gbc.Show();
            gbc.Owner = this;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            nowStage++;

            // Teachers get the stage 1 bubble here, and the nowStage > 1 check below then does
            // nothing, so SetBuble is called once per click.
            if (nowStage == 1)
            {
                if (Global.GetUsertype() == UserType.Teacher)
                {
                    gbc.SetBuble(nowStage);
                }
                else
                { 
                    // Non-teachers skip stage 1, and the check below sends stage 2 to the
                    // companion in the same click.
                    nowStage++;                
                }
            }
            if (nowStage> 1)
            {            
                gbc.SetBuble(nowStage);
            }            

            if (nowStage >= 3)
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
            Rectangle rec = new Rectangle(0, 0, 0, 0);
            if (nowStage == 0)
            {
                rec = toolRec;
            }
            else if (nowStage == 1)
            {
                // Takes the right 62% of the tool area, starting at 38% of its width, in its lower
                // half; for a toolRec of (10,20,200,100) this gives (86,70,124,50).
                rec = new Rectangle(new Point(toolRec.Location.X + (int)(toolRec.Width * 0.38), toolRec.Location.Y + toolRec.Height / 2), new Size((int)(toolRec.Width * 0.62), toolRec.Height/2));
            }
            else if (nowStage == 2)
            {
                // Uses the same columns in the upper half, which gives (86,20,124,50) for the same
                // example.
                rec = new Rectangle(new Point(toolRec.Location.X + (int)(toolRec.Width * 0.38), toolRec.Location.Y), new Size((int)(toolRec.Width * 0.62), toolRec.Height / 2));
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
            this.Name = "GuideBackground2";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GuideBackground2";
            this.ResumeLayout(false);
        }
    }
}
