namespace sellaVio.Chat
{
    partial class HistoryChatListShow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryChatListShow));
            this.tb_history = new CCWin.SkinControl.SkinChatRichTextBox();
            this.panel_top = new System.Windows.Forms.Panel();
            this.btn_check = new CCWin.SkinControl.SkinButton();
            this.sdt_endday = new CCWin.SkinControl.SkinDateTimePicker();
            this.sdtp_startday = new CCWin.SkinControl.SkinDateTimePicker();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel_Body = new CCWin.SkinControl.SkinPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.noinfohint = new YxFudao_PC.View.NoInfoHint();
            this.panel_top.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_history
            // 
            this.tb_history.BackColor = System.Drawing.Color.White;
            this.tb_history.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_history.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_history.Location = new System.Drawing.Point(10, 0);
            this.tb_history.Name = "tb_history";
            this.tb_history.ReadOnly = true;
            this.tb_history.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.tb_history.SelectControl = null;
            this.tb_history.SelectControlIndex = 0;
            this.tb_history.SelectControlPoint = new System.Drawing.Point(0, 0);
            this.tb_history.Size = new System.Drawing.Size(504, 271);
            this.tb_history.TabIndex = 11;
            this.tb_history.Text = "";
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.btn_check);
            this.panel_top.Controls.Add(this.sdt_endday);
            this.panel_top.Controls.Add(this.sdtp_startday);
            this.panel_top.Controls.Add(this.skinLine1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(4, 28);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(514, 34);
            this.panel_top.TabIndex = 12;
            // 
            // btn_check
            // 
            this.btn_check.BackColor = System.Drawing.Color.Transparent;
            this.btn_check.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_check.DownBack = null;
            this.btn_check.Location = new System.Drawing.Point(296, 5);
            this.btn_check.MouseBack = null;
            this.btn_check.Name = "btn_check";
            this.btn_check.NormlBack = null;
            this.btn_check.Size = new System.Drawing.Size(75, 23);
            this.btn_check.TabIndex = 5;
            this.btn_check.Text = "查看";
            this.btn_check.UseVisualStyleBackColor = false;
            this.btn_check.Click += new System.EventHandler(this.btn_check_Click);
            // 
            // sdt_endday
            // 
            this.sdt_endday.BackColor = System.Drawing.Color.Transparent;
            this.sdt_endday.DropDownHeight = 180;
            this.sdt_endday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.sdt_endday.DropDownWidth = 120;
            this.sdt_endday.font = new System.Drawing.Font("微软雅黑", 9F);
            this.sdt_endday.Items = null;
            this.sdt_endday.Location = new System.Drawing.Point(160, 6);
            this.sdt_endday.Name = "sdt_endday";
            this.sdt_endday.Size = new System.Drawing.Size(114, 22);
            this.sdt_endday.TabIndex = 4;
            this.sdt_endday.text = "";
            // 
            // sdtp_startday
            // 
            this.sdtp_startday.BackColor = System.Drawing.Color.Transparent;
            this.sdtp_startday.DropDownHeight = 180;
            this.sdtp_startday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.sdtp_startday.DropDownWidth = 120;
            this.sdtp_startday.font = new System.Drawing.Font("微软雅黑", 9F);
            this.sdtp_startday.Items = null;
            this.sdtp_startday.Location = new System.Drawing.Point(18, 6);
            this.sdtp_startday.Name = "sdtp_startday";
            this.sdtp_startday.Size = new System.Drawing.Size(114, 22);
            this.sdtp_startday.TabIndex = 3;
            this.sdtp_startday.text = "";
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.LightGray;
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 30);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(514, 4);
            this.skinLine1.TabIndex = 1;
            this.skinLine1.Text = "skinLine1";
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.Transparent;
            this.panel_Body.Controls.Add(this.tb_history);
            this.panel_Body.Controls.Add(this.panel2);
            this.panel_Body.Controls.Add(this.noinfohint);
            this.panel_Body.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.DownBack = null;
            this.panel_Body.Location = new System.Drawing.Point(4, 62);
            this.panel_Body.MouseBack = null;
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.NormlBack = null;
            this.panel_Body.Size = new System.Drawing.Size(514, 271);
            this.panel_Body.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 271);
            this.panel2.TabIndex = 14;
            // 
            // noinfohint
            // 
            this.noinfohint.BackColor = System.Drawing.Color.White;
            this.noinfohint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noinfohint.Location = new System.Drawing.Point(0, 0);
            this.noinfohint.Name = "noinfohint";
            this.noinfohint.Size = new System.Drawing.Size(514, 271);
            this.noinfohint.TabIndex = 13;
            // 
            // HistoryChatListShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 337);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.panel_top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HistoryChatListShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "聊天记录";
            this.panel_top.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CCWin.SkinControl.SkinChatRichTextBox tb_history;
        private System.Windows.Forms.Panel panel_top;
        private CCWin.SkinControl.SkinLine skinLine1;
        private CCWin.SkinControl.SkinDateTimePicker sdtp_startday;
        private CCWin.SkinControl.SkinDateTimePicker sdt_endday;
        private CCWin.SkinControl.SkinButton btn_check;
        private YxFudao_PC.View.NoInfoHint noinfohint;
        private CCWin.SkinControl.SkinPanel panel_Body;
        private System.Windows.Forms.Panel panel2;
    }
}
