using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_old
{
    partial class ClassVideoFrmView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_LocalVideo = new System.Windows.Forms.Panel();
            this.panel_RemoteVideo = new System.Windows.Forms.Panel();
            this.panel_cover = new System.Windows.Forms.Panel();
            this.lbl_CloseCameraHint = new System.Windows.Forms.Label();
            this.panel_cover.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_LocalVideo
            // 
            this.panel_LocalVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel_LocalVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_LocalVideo.Location = new System.Drawing.Point(0, 0);
            this.panel_LocalVideo.Name = "panel_LocalVideo";
            this.panel_LocalVideo.Size = new System.Drawing.Size(300, 200);
            this.panel_LocalVideo.TabIndex = 0;
            this.panel_LocalVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_LocalVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_LocalVideo.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_LocalVideo.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_LocalVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_LocalVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // panel_RemoteVideo
            // 
            this.panel_RemoteVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel_RemoteVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_RemoteVideo.Location = new System.Drawing.Point(0, 0);
            this.panel_RemoteVideo.Name = "panel_RemoteVideo";
            this.panel_RemoteVideo.Size = new System.Drawing.Size(300, 200);
            this.panel_RemoteVideo.TabIndex = 0;
            this.panel_RemoteVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_RemoteVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_RemoteVideo.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_RemoteVideo.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_RemoteVideo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_RemoteVideo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // panel_cover
            // 
            this.panel_cover.Controls.Add(this.lbl_CloseCameraHint);
            this.panel_cover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cover.Location = new System.Drawing.Point(0, 0);
            this.panel_cover.Name = "panel_cover";
            this.panel_cover.Size = new System.Drawing.Size(300, 200);
            this.panel_cover.TabIndex = 1;
            this.panel_cover.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.panel_cover.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.panel_cover.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.panel_cover.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.panel_cover.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.panel_cover.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            // 
            // lbl_CloseCameraHint
            // 
            this.lbl_CloseCameraHint.AutoSize = true;
            this.lbl_CloseCameraHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.lbl_CloseCameraHint.Location = new System.Drawing.Point(105, 91);
            this.lbl_CloseCameraHint.Name = "lbl_CloseCameraHint";
            this.lbl_CloseCameraHint.Size = new System.Drawing.Size(89, 12);
            this.lbl_CloseCameraHint.TabIndex = 0;
            this.lbl_CloseCameraHint.Text = "您未开启摄像头";
            this.lbl_CloseCameraHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClassVideoFrmView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.ControlBox = false;
            this.Controls.Add(this.panel_RemoteVideo);
            this.Controls.Add(this.panel_LocalVideo);
            this.Controls.Add(this.panel_cover);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ClassVideoFrmView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.LocationChanged += new System.EventHandler(this.UserVideo_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.UserVideo_VisibleChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ClassVideoConsole_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ClassVideoFrmView_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ClassVideoFrmView_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClassUserVideoFrm_MouseUp);
            this.panel_cover.ResumeLayout(false);
            this.panel_cover.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_LocalVideo;
        private System.Windows.Forms.Panel panel_RemoteVideo;
        private System.Windows.Forms.Panel panel_cover;
        private System.Windows.Forms.Label lbl_CloseCameraHint;
       
    }
}
