// Stands in for the missing FrmCustomerService (written from its caller ClassForm: the classroom's
// customer-service button toggles this panel, hosted inside the classroom window).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Online customer service panel: a title bar with a close button over the customer-service
    /// chat page (OnlineConsulting). Closing only hides it and raises Closehandler.
    /// </summary>
    public class FrmCustomerService : Form
    {
        public event EventHandler Closehandler;

        public FrmCustomerService()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.Size = new Size(400, 560);
            this.BackColor = Color.White;

            Panel top = new Panel { Dock = DockStyle.Top, Height = 36, BackColor = Color.FromArgb(32, 151, 255) };
            Label caption = new Label { Text = "在线客服", ForeColor = Color.White, AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
            Button close = new Button { Text = "×", Dock = DockStyle.Right, Width = 36, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Cursor = Cursors.Hand };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (s, e) =>
            {
                this.Visible = false;
                if (Closehandler != null) Closehandler(this, EventArgs.Empty);
            };
            top.Controls.Add(caption);
            top.Controls.Add(close);

            OnlineConsulting consulting = new OnlineConsulting();
            consulting.Dock = DockStyle.Fill;
            this.Controls.Add(consulting);
            this.Controls.Add(top);
        }
    }
}
