namespace sellaVio.View.Vertify
{
    partial class VertifyControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_QuestionNubner = new System.Windows.Forms.Panel();
            this.tb_questionId = new System.Windows.Forms.TableLayoutPanel();
            this.panel_QuestionContent = new System.Windows.Forms.Panel();
            this.panel_Question = new System.Windows.Forms.Panel();
            this.QuestionPic = new System.Windows.Forms.PictureBox();
            this.panel_Selection = new System.Windows.Forms.Panel();
            this.lbl_questionIndex = new System.Windows.Forms.Label();
            this.A = new CCWin.SkinControl.SkinButton();
            this.B = new CCWin.SkinControl.SkinButton();
            this.C = new CCWin.SkinControl.SkinButton();
            this.D = new CCWin.SkinControl.SkinButton();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_D = new System.Windows.Forms.Label();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.p_loading = new sellaVio.CommonContrls.LoadingControl();
            this.panel_QuestionNubner.SuspendLayout();
            this.panel_QuestionContent.SuspendLayout();
            this.panel_Question.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuestionPic)).BeginInit();
            this.panel_Selection.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_QuestionNubner
            // 
            this.panel_QuestionNubner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_QuestionNubner.Controls.Add(this.tb_questionId);
            this.panel_QuestionNubner.Location = new System.Drawing.Point(0, 0);
            this.panel_QuestionNubner.Name = "panel_QuestionNubner";
            this.panel_QuestionNubner.Size = new System.Drawing.Size(945, 150);
            this.panel_QuestionNubner.TabIndex = 0;
            // 
            // tb_questionId
            // 
            this.tb_questionId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_questionId.ColumnCount = 10;
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_questionId.Location = new System.Drawing.Point(0, 0);
            this.tb_questionId.Margin = new System.Windows.Forms.Padding(0);
            this.tb_questionId.Name = "tb_questionId";
            this.tb_questionId.RowCount = 2;
            this.tb_questionId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_questionId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_questionId.Size = new System.Drawing.Size(945, 150);
            this.tb_questionId.TabIndex = 0;
            this.tb_questionId.SizeChanged += new System.EventHandler(this.tb_questionId_SizeChanged);
            // 
            // panel_QuestionContent
            // 
            this.panel_QuestionContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_QuestionContent.Controls.Add(this.panel_Question);
            this.panel_QuestionContent.Controls.Add(this.btnSubmit);
            this.panel_QuestionContent.Location = new System.Drawing.Point(3, 156);
            this.panel_QuestionContent.Name = "panel_QuestionContent";
            this.panel_QuestionContent.Size = new System.Drawing.Size(942, 427);
            this.panel_QuestionContent.TabIndex = 1;
            // 
            // panel_Question
            // 
            this.panel_Question.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Question.Controls.Add(this.QuestionPic);
            this.panel_Question.Controls.Add(this.panel_Selection);
            this.panel_Question.Location = new System.Drawing.Point(3, 3);
            this.panel_Question.Name = "panel_Question";
            this.panel_Question.Size = new System.Drawing.Size(749, 401);
            this.panel_Question.TabIndex = 9;
            // 
            // QuestionPic
            // 
            this.QuestionPic.Location = new System.Drawing.Point(0, 0);
            this.QuestionPic.Name = "QuestionPic";
            this.QuestionPic.Size = new System.Drawing.Size(746, 201);
            this.QuestionPic.TabIndex = 9;
            this.QuestionPic.TabStop = false;
            this.QuestionPic.Tag = "false";
            // 
            // panel_Selection
            // 
            this.panel_Selection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Selection.Controls.Add(this.lbl_questionIndex);
            this.panel_Selection.Controls.Add(this.A);
            this.panel_Selection.Controls.Add(this.B);
            this.panel_Selection.Controls.Add(this.C);
            this.panel_Selection.Controls.Add(this.D);
            this.panel_Selection.Controls.Add(this.lbl_A);
            this.panel_Selection.Controls.Add(this.lbl_B);
            this.panel_Selection.Controls.Add(this.lbl_C);
            this.panel_Selection.Controls.Add(this.lbl_D);
            this.panel_Selection.Location = new System.Drawing.Point(0, 214);
            this.panel_Selection.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Selection.Name = "panel_Selection";
            this.panel_Selection.Size = new System.Drawing.Size(746, 80);
            this.panel_Selection.TabIndex = 10;
            // 
            // lbl_questionIndex
            // 
            this.lbl_questionIndex.Location = new System.Drawing.Point(7, 16);
            this.lbl_questionIndex.Name = "lbl_questionIndex";
            this.lbl_questionIndex.Size = new System.Drawing.Size(100, 23);
            this.lbl_questionIndex.TabIndex = 13;
            // 
            // A
            // 
            this.A.BackColor = System.Drawing.Color.Transparent;
            this.A.BaseColor = System.Drawing.Color.White;
            this.A.BorderColor = System.Drawing.Color.White;
            this.A.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.A.DownBack = null;
            this.A.DownBaseColor = System.Drawing.Color.White;
            this.A.FlatAppearance.BorderSize = 0;
            this.A.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.A.Location = new System.Drawing.Point(31, 48);
            this.A.MouseBack = null;
            this.A.MouseBaseColor = System.Drawing.Color.White;
            this.A.Name = "A";
            this.A.NormlBack = null;
            this.A.Size = new System.Drawing.Size(23, 23);
            this.A.TabIndex = 9;
            this.A.UseVisualStyleBackColor = false;
            this.A.Click += new System.EventHandler(this.OptionSelecte_Click);
            // 
            // B
            // 
            this.B.BackColor = System.Drawing.Color.Transparent;
            this.B.BaseColor = System.Drawing.Color.White;
            this.B.BorderColor = System.Drawing.Color.White;
            this.B.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.B.DownBack = null;
            this.B.DownBaseColor = System.Drawing.Color.White;
            this.B.FlatAppearance.BorderSize = 0;
            this.B.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.B.Location = new System.Drawing.Point(111, 49);
            this.B.MouseBack = null;
            this.B.MouseBaseColor = System.Drawing.Color.White;
            this.B.Name = "B";
            this.B.NormlBack = null;
            this.B.Size = new System.Drawing.Size(23, 23);
            this.B.TabIndex = 10;
            this.B.UseVisualStyleBackColor = false;
            this.B.Click += new System.EventHandler(this.OptionSelecte_Click);
            // 
            // C
            // 
            this.C.BackColor = System.Drawing.Color.Transparent;
            this.C.BaseColor = System.Drawing.Color.White;
            this.C.BorderColor = System.Drawing.Color.White;
            this.C.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.C.DownBack = null;
            this.C.DownBaseColor = System.Drawing.Color.White;
            this.C.FlatAppearance.BorderSize = 0;
            this.C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.C.Location = new System.Drawing.Point(195, 49);
            this.C.MouseBack = null;
            this.C.MouseBaseColor = System.Drawing.Color.White;
            this.C.Name = "C";
            this.C.NormlBack = null;
            this.C.Size = new System.Drawing.Size(23, 23);
            this.C.TabIndex = 11;
            this.C.UseVisualStyleBackColor = false;
            this.C.Click += new System.EventHandler(this.OptionSelecte_Click);
            // 
            // D
            // 
            this.D.BackColor = System.Drawing.Color.Transparent;
            this.D.BaseColor = System.Drawing.Color.White;
            this.D.BorderColor = System.Drawing.Color.White;
            this.D.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.D.DownBack = null;
            this.D.DownBaseColor = System.Drawing.Color.White;
            this.D.FlatAppearance.BorderSize = 0;
            this.D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D.Location = new System.Drawing.Point(279, 49);
            this.D.MouseBack = null;
            this.D.MouseBaseColor = System.Drawing.Color.White;
            this.D.Name = "D";
            this.D.NormlBack = null;
            this.D.Size = new System.Drawing.Size(23, 23);
            this.D.TabIndex = 12;
            this.D.UseVisualStyleBackColor = false;
            this.D.Click += new System.EventHandler(this.OptionSelecte_Click);
            // 
            // lbl_A
            // 
            this.lbl_A.Location = new System.Drawing.Point(10, 50);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(13, 20);
            this.lbl_A.TabIndex = 2;
            this.lbl_A.Text = "A";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.Location = new System.Drawing.Point(93, 50);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(13, 20);
            this.lbl_B.TabIndex = 8;
            this.lbl_B.Text = "B";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_C
            // 
            this.lbl_C.Location = new System.Drawing.Point(176, 50);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(13, 20);
            this.lbl_C.TabIndex = 7;
            this.lbl_C.Text = "C";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_D
            // 
            this.lbl_D.Location = new System.Drawing.Point(259, 50);
            this.lbl_D.Name = "lbl_D";
            this.lbl_D.Size = new System.Drawing.Size(13, 20);
            this.lbl_D.TabIndex = 6;
            this.lbl_D.Text = "D";
            this.lbl_D.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.FadeGlow = false;
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.GlowColor = System.Drawing.Color.Transparent;
            this.btnSubmit.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnSubmit.IsDrawGlass = false;
            this.btnSubmit.Location = new System.Drawing.Point(784, 361);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(0);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(120, 32);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_QuestionNubner);
            this.panel1.Controls.Add(this.p_loading);
            this.panel1.Controls.Add(this.panel_QuestionContent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(945, 580);
            this.panel1.TabIndex = 11;
            // 
            // p_loading
            // 
            this.p_loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_loading.Location = new System.Drawing.Point(0, 0);
            this.p_loading.Margin = new System.Windows.Forms.Padding(4);
            this.p_loading.Name = "p_loading";
            this.p_loading.Size = new System.Drawing.Size(945, 580);
            this.p_loading.TabIndex = 10;
            // 
            // VertifyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "VertifyControl";
            this.Size = new System.Drawing.Size(945, 580);
            this.panel_QuestionNubner.ResumeLayout(false);
            this.panel_QuestionContent.ResumeLayout(false);
            this.panel_Question.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QuestionPic)).EndInit();
            this.panel_Selection.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_QuestionNubner;
        private System.Windows.Forms.TableLayoutPanel tb_questionId;
        private System.Windows.Forms.Panel panel_QuestionContent;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private System.Windows.Forms.Panel panel_Question;
        private System.Windows.Forms.PictureBox QuestionPic;
        private System.Windows.Forms.Panel panel_Selection;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_D;
        private CCWin.SkinControl.SkinButton A;
        private CCWin.SkinControl.SkinButton B;
        private CCWin.SkinControl.SkinButton C;
        private CCWin.SkinControl.SkinButton D;
        private sellaVio.CommonContrls.LoadingControl p_loading;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_questionIndex;
    }
}
