// Stand-in for CCWin.SkinControl.SkinDateTimePicker of the CCWin skin library: a drop-down date box: an editable
// text part (its date as text, "yyyy-MM-dd") and a button that drops down a month calendar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinDateTimePicker : Control
    {
        private readonly TextBox box;
        private readonly Button drop;
        private readonly MonthCalendar calendar;
        private readonly ToolStripDropDown popup;
        private ComboBoxStyle dropDownStyle = ComboBoxStyle.DropDown;

        public SkinDateTimePicker()
        {
            box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            drop = new Button { Text = "▼", FlatStyle = FlatStyle.Flat, Width = 20, Dock = DockStyle.Right, TabStop = false };
            drop.FlatAppearance.BorderSize = 0;
            box.Dock = DockStyle.Fill;
            Controls.Add(box);
            Controls.Add(drop);
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            calendar.DateSelected += (s, e) => { box.Text = e.Start.ToString("yyyy-MM-dd"); popup.Close(); OnTextChanged(EventArgs.Empty); };
            popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty });
            drop.Click += (s, e) => ShowDropDown();
            box.TextChanged += (s, e) => OnTextChanged(e);
            Size = new Size(120, 24);
        }

        public string text
        {
            get { return box.Text; }
            set { box.Text = value ?? string.Empty; }
        }

        public Font font
        {
            get { return box.Font; }
            set { if (value != null) { box.Font = value; Font = value; } }
        }

        public object[] Items { get; set; }
        public int DropDownWidth { get; set; }
        public int DropDownHeight { get; set; }

        public ComboBoxStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; box.ReadOnly = value == ComboBoxStyle.DropDownList; }
        }

        public DateTime Value
        {
            get
            {
                DateTime d;
                return DateTime.TryParse(box.Text, out d) ? d : calendar.SelectionStart;
            }
            set { calendar.SetDate(value); box.Text = value.ToString("yyyy-MM-dd"); }
        }

        private void ShowDropDown()
        {
            DateTime d;
            if (DateTime.TryParse(box.Text, out d)) calendar.SetDate(d);
            popup.Show(this, new Point(0, Height));
        }
    }
}
