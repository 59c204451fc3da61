// Stands in for the missing SoundProgressBar of YxFudao_PC.Component (written from its callers:
// the device test and the pre-class check show the microphone level with setValue(volume)).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// Level meter: a row of bars, lit from the left in proportion to the volume (0..255).
    /// </summary>
    public class SoundProgressBar : UserControl
    {
        private const int BarCount = 16;
        private const int MaxVolume = 255;
        private int volume = 0;

        public Color ActiveColor { get; set; }
        public Color InactiveColor { get; set; }

        public SoundProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ActiveColor = Color.FromArgb(82, 196, 26);
            InactiveColor = Color.FromArgb(220, 220, 220);
        }

        /// <summary>Shows volume (clamped to 0..255); may be called from any thread.</summary>
        public void setValue(int value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => setValue(value)));
                return;
            }
            volume = Math.Max(0, Math.Min(MaxVolume, value));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int gap = 3;
            int barWidth = Math.Max(1, (Width - gap * (BarCount - 1)) / BarCount);
            int lit = (int)Math.Ceiling(volume * BarCount / (double)MaxVolume);
            using (SolidBrush on = new SolidBrush(ActiveColor))
            using (SolidBrush off = new SolidBrush(InactiveColor))
            {
                for (int i = 0; i < BarCount; i++)
                {
                    Rectangle bar = new Rectangle(i * (barWidth + gap), Height / 4, barWidth, Height / 2);
                    e.Graphics.FillRectangle(i < lit ? on : off, bar);
                }
            }
        }
    }
}
