// Stands in for the missing FrmOrderClassCompose of the "book a class" tab, written from its
// caller ucOrderClassTimeSelecter (single-lesson mode): when a picked slot sits right next to
// slots already picked, it asks whether to join them into one back-to-back lesson block; OK
// joins, Cancel keeps the slot single.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    /// <summary>
    /// 连堂课合并确认
    /// </summary>
    public class FrmOrderClassCompose : Form
    {
        private Label lbl_hint;
        private Label lbl_times;
        private Button btn_ok;
        private Button btn_cancel;

        /// <summary>
        /// Builds one line per item: the start's month and day, a space, then the item's Text. For
        /// example, a start on 3 May with Text "10:00-10:30" gives "05月03日 10:00-10:30". A null
        /// list adds no lines, so only the prompt in lbl_hint shows.
        /// </summary>
        public FrmOrderClassCompose(List<orderItem> orderitems)
        {
            InitializeComponent();
            List<string> times = new List<string>();
            if (orderitems != null)
            {
                orderitems.ForEach(p => { times.Add(p.start.ToString("MM月dd日 ") + p.Text); });
            }
            // The lines are joined with CRLF so that each picked time sits on its own row of
            // lbl_times.
            lbl_times.Text = string.Join("\r\n", times);
        }

        /// <summary>
        /// No click handlers are needed. Each button's DialogResult closes the modal dialog with OK
        /// or Cancel, and AcceptButton and CancelButton map Enter to 合并 and Esc to 不合并.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_hint = new System.Windows.Forms.Label();
            this.lbl_times = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_hint
            // 
            this.lbl_hint.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_hint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_hint.Location = new System.Drawing.Point(20, 20);
            this.lbl_hint.Name = "lbl_hint";
            this.lbl_hint.Size = new System.Drawing.Size(320, 24);
            this.lbl_hint.TabIndex = 0;
            this.lbl_hint.Text = "所选时间与已选课时相连，是否合并为连堂课？";
            // 
            // lbl_times
            // 
            this.lbl_times.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_times.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_times.Location = new System.Drawing.Point(20, 52);
            this.lbl_times.Name = "lbl_times";
            this.lbl_times.Size = new System.Drawing.Size(320, 66);
            this.lbl_times.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(150, 130);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 30);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "合并";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(250, 130);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "不合并";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // FrmOrderClassCompose
            // 
            this.AcceptButton = this.btn_ok;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(360, 176);
            this.Controls.Add(this.lbl_hint);
            this.Controls.Add(this.lbl_times);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrderClassCompose";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "约课提醒";
            this.ResumeLayout(false);
        }
    }
}
