/*
 * Provides a borderless, always-on-top, maximized overlay that tints the screen with a chosen
 * color at partial opacity. It is made layered and click-through with user32 extended styles, so
 * the screen beneath stays usable. The Load handler sets this up once the handle exists.
 * Afterwards ShowFrmShieldEyeMode sets tint and opacity together, and SetFrmShieldEyeTransparent
 * changes opacity alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using YxFudao_PC.Properties;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class FrmShieldEye : Form
    {
        //转为弹出窗口方式1：定义常数
        private const int GWL_EXSTYLE = -20;
        /// <summary>
        /// Extended style that lets mouse input pass through to the window below the overlay.
        /// </summary>
        private const int WS_EX_TRANSPARENT = 0x0020;
        /// <summary>
        /// Extended style that makes the window layered, which per-window alpha requires.
        /// </summary>
        private const int WS_EX_LAYERED = 0x00080000;
        //转为弹出窗口方式2：定义常数  
        private const int LWA_ALPHA = 0x02;

        //转为弹出窗口方式1：设定扩展窗口样式的DLL函数声明   
        // SetWindowLong to change window styles
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetWindowLong(IntPtr hwnd, int nIndex);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);


        //转为弹出窗口方式2：设定窗口不透明的DLL函数声明   
        //SetLayeredWindowAttributes to change transparence
        [DllImport("user32", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetLayeredWindowAttributes(IntPtr Handle, int crKey, byte bAlpha, int dwFlags);
        private IContainer components = null;

        public FrmShieldEye()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after the handle is created, which the Handle-based user32 calls below depend on.
        /// </summary>
        private void FrmShieldEye_Load(object sender, EventArgs e)
        {
            this.Opacity = 0.6f;
            this.BackColor = Color.White;
            this.TransparencyKey = Color.White;
            TopMost = true;   //保持屏障窗体在最顶端
            this.FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            //将最大化的对话框扩展为透明弹出窗口
            SetWindowLong(Handle, GWL_EXSTYLE, GetWindowLong(Handle, GWL_EXSTYLE) | WS_EX_TRANSPARENT | WS_EX_LAYERED);

            // Applies alpha 128 of 255, about half opacity, with flag 0x2 so only alpha is used
            // and color key 0 is ignored.
            SetLayeredWindowAttributes(Handle, 0, 128, 0x2);
        }

        /// <summary>
        /// Unlisted modes fall back to white. White equals the TransparencyKey set on load, so
        /// areas painted exactly white show through rather than tint. val is a fraction of full
        /// opacity; 0.6 lets 40% show through.
        /// </summary>
        public void ShowFrmShieldEyeMode(ShieldEyeMode frmShieldMode, float val)
        {
            switch (frmShieldMode)
            {
                case ShieldEyeMode.White:
                    this.BackColor = Color.White;
                    break;
                case ShieldEyeMode.Beige:
                    this.BackColor = Color.FromArgb(0xD7, 0xBA, 0x7C);
                    break;
                case ShieldEyeMode.BeanGeen:
                    this.BackColor = Color.FromArgb(0x76, 0xB4, 0x7A);
                    break;
                default:
                    this.BackColor = Color.White;
                    break;
            }
            this.Opacity = val;
        }

        /// <summary>
        /// Changes only opacity and keeps the current tint.
        /// </summary>
        public void SetFrmShieldEyeTransparent(float value)
        {
            this.Opacity = value;
        }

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
            this.SuspendLayout();
            // 
            // FrmShieldEye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::YxFudao_PC.Properties.Resources.透明图片;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmShieldEye";
            this.Opacity = 0.6D;
            this.Text = "FrmShieldEye";
            this.Load += new System.EventHandler(this.FrmShieldEye_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
