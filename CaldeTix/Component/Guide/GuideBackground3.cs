/*
 * Dims whatever lies behind it with a borderless window whose black fill is shown at half opacity
 * and which stays out of the taskbar. Its start position is manual, so the caller sets Location
 * and Size before showing it, as with the staged guide forms.
 */
using System.Windows.Forms;
using System.Drawing;
using CaldeTix.Properties;
using CaldeTix.Process.Common;
using TalveLix.Models;

namespace CaldeTix.Component.Guide
{
    /// <summary>
    /// Plain half-opaque black overlay. Unlike the other guide forms it has no stages, no click
    /// handling and no highlight painting, so it only dims what lies behind it.
    /// </summary>
    public class GuideBackground3 : Form
    {
        public event MouseEventHandler endGuide;        

        private Image guideimage;
        GuideBackControl gbc = new GuideBackControl();

        Rectangle turnRec;

        private System.ComponentModel.IContainer components = null;

        public GuideBackground3()
        {
            InitializeComponent();

            // Same buffered user-paint styles as the staged overlays.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);            

            // The dimming comes from Opacity 0.5 set in InitializeComponent, not from a
            // translucent BackColor.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);            
        }    

        /// <summary>
        /// InitializeComponent never creates components, so it stays null and only base disposal
        /// runs.
        /// </summary>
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
            this.Name = "GuideBackground3";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GuideBackground3";
            this.ResumeLayout(false);
        }
    }
}
