using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;

namespace YxFudao_PC.ComponentV2.NewForm
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlMain;
        private Panel pnlTop;
        private Panel pnl_AppImage;
        private Label lbl_Version;
        private Button btnRefresh;
        private Button btnMin;
        private Button btnMax;
        private Button btnClose;
        private Panel pnlLeft;
        private TeacherLeftMune menuTeacher;
        private StudentLeftMune menuStudent;
        private BaseTabContainer3 tabMiddle;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlMain = new Panel();
            this.tabMiddle = new BaseTabContainer3();
            this.pnlLeft = new Panel();
            this.menuTeacher = new TeacherLeftMune();
            this.menuStudent = new StudentLeftMune();
            this.pnlTop = new Panel();
            this.pnl_AppImage = new Panel();
            this.lbl_Version = new Label();
            this.btnRefresh = new Button();
            this.btnMin = new Button();
            this.btnMax = new Button();
            this.btnClose = new Button();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Controls.Add(this.tabMiddle);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Location = new Point(1, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1130, 768);
            this.pnlMain.TabIndex = 9;
            // 
            // tabMiddle
            // 
            this.tabMiddle.BackColor = Color.FromArgb(192, 255, 255);
            this.tabMiddle.Dock = DockStyle.Fill;
            this.tabMiddle.Location = new Point(123, 38);
            this.tabMiddle.Margin = new Padding(0);
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.Size = new Size(1007, 730);
            this.tabMiddle.TabIndex = 10;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = Color.White;
            this.pnlLeft.Controls.Add(this.menuTeacher);
            this.pnlLeft.Controls.Add(this.menuStudent);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 38);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(123, 730);
            this.pnlLeft.TabIndex = 9;
            // 
            // menuTeacher
            // 
            this.menuTeacher.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.menuTeacher.BackColor = Color.FromArgb(32, 151, 255);
            this.menuTeacher.ItemSelectIndex = -1;
            this.menuTeacher.Location = new Point(0, 0);
            this.menuTeacher.Margin = new Padding(4);
            this.menuTeacher.Name = "menuTeacher";
            this.menuTeacher.Size = new Size(123, 730);
            this.menuTeacher.TabIndex = 11;
            this.menuTeacher.UserName = "用户名称";
            this.menuTeacher.Visible = false;
            // 
            // menuStudent
            // 
            this.menuStudent.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.menuStudent.BackColor = Color.FromArgb(255, 77, 43);
            this.menuStudent.ItemSelectIndex = -1;
            this.menuStudent.Location = new Point(0, 0);
            this.menuStudent.Margin = new Padding(4);
            this.menuStudent.Name = "menuStudent";
            this.menuStudent.Size = new Size(249, 730);
            this.menuStudent.TabIndex = 11;
            this.menuStudent.UserName = "用户名称";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = Color.White;
            this.pnlTop.Controls.Add(this.pnl_AppImage);
            this.pnlTop.Controls.Add(this.lbl_Version);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.btnMin);
            this.pnlTop.Controls.Add(this.btnMax);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1130, 38);
            this.pnlTop.TabIndex = 9;
            this.pnlTop.MouseDown += new MouseEventHandler(this.pnl_TopTitle_MouseDown);
            // 
            // pnl_AppImage
            // 
            this.pnl_AppImage.BackColor = Color.Transparent;
            this.pnl_AppImage.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_main_top_logo_teacher;
            this.pnl_AppImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnl_AppImage.Location = new Point(5, 7);
            this.pnl_AppImage.Name = "pnl_AppImage";
            this.pnl_AppImage.Size = new Size(130, 28);
            this.pnl_AppImage.TabIndex = 9;
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.BackColor = Color.Transparent;
            this.lbl_Version.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Version.ForeColor = Color.FromArgb(170, 181, 204);
            this.lbl_Version.Location = new Point(140, 12);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new Size(51, 15);
            this.lbl_Version.TabIndex = 0;
            this.lbl_Version.Text = "V2.0.0.0";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnRefresh.BackColor = Color.Transparent;
            this.btnRefresh.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_main_top_refresh;
            this.btnRefresh.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderColor = Color.White;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Location = new Point(945, 10);
            this.btnRefresh.Margin = new Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(20, 20);
            this.btnRefresh.TabIndex = 1024;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMin.BackColor = Color.Transparent;
            this.btnMin.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_main_top_min;
            this.btnMin.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnMin.Cursor = Cursors.Hand;
            this.btnMin.FlatAppearance.BorderColor = Color.White;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnMin.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnMin.FlatStyle = FlatStyle.Flat;
            this.btnMin.Location = new Point(992, 10);
            this.btnMin.Margin = new Padding(0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(20, 20);
            this.btnMin.TabIndex = 1024;
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMax.BackColor = Color.Transparent;
            this.btnMax.BackgroundImage = global::YxFudao_PC.Properties.Resources.formmax;
            this.btnMax.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnMax.Cursor = Cursors.Hand;
            this.btnMax.FlatAppearance.BorderColor = Color.White;
            this.btnMax.FlatAppearance.BorderSize = 0;
            this.btnMax.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnMax.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnMax.FlatStyle = FlatStyle.Flat;
            this.btnMax.Location = new Point(1039, 10);
            this.btnMax.Margin = new Padding(0);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new Size(20, 20);
            this.btnMax.TabIndex = 1024;
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.BackColor = Color.White;
            this.btnClose.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_main_top_close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(1086, 10);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(20, 20);
            this.btnClose.TabIndex = 1024;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseClick += new MouseEventHandler(this.btn_close_MouseClick);
            this.btnClose.MouseDown += new MouseEventHandler(this.btnClose_MouseDown);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1131, 768);
            this.Controls.Add(this.pnlMain);
            this.EnabledShadow = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(1024, 768);
            this.Name = "MainForm";
            this.ShowIcon = true;
            this.Text = "星河课堂";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
