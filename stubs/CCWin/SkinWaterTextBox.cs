// Stand-in for CCWin.SkinControl.SkinWaterTextBox of the CCWin skin library: a text box that shows WaterText in
// WaterColor while it is empty and unfocused (a watermark), drawn as an overlay label so it works on every platform;
// also SkinAlphaWaterTextBox, the same with its own WaterFont and a BackAlpha for the tint of its back colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinWaterTextBox : TextBox
    {
        private string waterText = string.Empty;
        private Color waterColor = Color.DarkGray;
        private readonly Label water;

        public SkinWaterTextBox()
        {
            water = new Label();
            water.AutoSize = false;
            water.BackColor = Color.Transparent;
            water.Cursor = Cursors.IBeam;
            water.Click += delegate { Focus(); };
            water.MouseDown += delegate { Focus(); };
            Controls.Add(water);
            UpdateWater();
        }

        public string WaterText { get { return waterText; } set { waterText = value ?? string.Empty; UpdateWater(); } }
        public Color WaterColor { get { return waterColor; } set { waterColor = value; UpdateWater(); } }

        protected virtual Font WatermarkFont
        {
            get { return Font; }
        }

        protected void UpdateWater()
        {
            if (water == null) return;
            water.Text = waterText;
            water.ForeColor = waterColor;
            water.Font = WatermarkFont ?? Font;
            water.BackColor = BackColor;
            water.Bounds = new Rectangle(1, 1, Math.Max(0, ClientSize.Width - 2), Math.Max(0, Multiline ? ClientSize.Height - 2 : Font.Height + 2));
            water.TextAlign = TextAlign == HorizontalAlignment.Center ? ContentAlignment.TopCenter : TextAlign == HorizontalAlignment.Right ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
            water.Visible = TextLength == 0 && !Focused && waterText.Length > 0;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); UpdateWater(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); UpdateWater(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); UpdateWater(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateWater(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); UpdateWater(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); UpdateWater(); }
    }

    public class SkinAlphaWaterTextBox : SkinWaterTextBox
    {
        private Font waterFont;
        private byte backAlpha = 255;

        public Font WaterFont { get { return waterFont; } set { waterFont = value; UpdateWater(); } }

        public byte BackAlpha
        {
            get { return backAlpha; }
            set { backAlpha = value; Invalidate(); }
        }

        protected override Font WatermarkFont
        {
            get { return waterFont ?? Font; }
        }
    }
}
