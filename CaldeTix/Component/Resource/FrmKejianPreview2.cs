/*
 * Shows a lesson image preview and sends either the whole image or a clipped region to the
 * whiteboard. The PreviewItemInfo constructor stores the item and subscribes to two events:
 * "HookClick" closes the window when a click lands outside it, and "ShowClassKickoutHint" closes
 * it outright. BindData displays the cached image, and the two send handlers scale the percentage
 * ratio before calling WhiteBoardManager and publishing loading and preview messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.View;
using YxFudao_PC.SynerelApi;
using TalveLix.Http;
using TalveLix.Models;
using CaldeTix.Process;
using CaldeTix.Process.WhiteBoard;

namespace CaldeTix.Component.Resource
{
    public class FrmKejianPreview2 : FrmImagePreview
    {
        private PreviewItemInfo resInfo = null;
        private System.ComponentModel.IContainer components = null;
        public FrmKejianPreview2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Closes the form when a screen click falls outside its desktop bounds. Nothing happens
        /// while a dialog is open or after disposal. Calls from other threads re-enter on the UI
        /// thread first.
        /// </summary>
        void mouseClickEvent(Point pos)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    this.mouseClickEvent(pos);
                }));
                return;
            }
            if (this.IsDisposed == true)
            {
                return;
            }
            if (this.hasDialog == true)
            {
                return;
            }
            if (this.DesktopBounds.Contains(pos) == false)
            {
                this.Close();
            }
        }
        /// <summary>
        /// The ratio is a percentage scaled to a fraction, so 80 becomes 0.8. The callback clears
        /// the loading flag and shows an error toast only when the result is 1.
        /// </summary>
        public override void sendImageHandle()
        {
            LessonImgMeta imgmeta = resInfo.AttachData as LessonImgMeta;
            float newsendratio = this.sendratio / 100f;
            WhiteBoardManager.GetInstance().sendImage(imgmeta, newsendratio,
                result =>
                {
                    UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", false);
                    if (result == 1)
                    {
                        ToastShowControl.ShowToast(ToastType.Error, "发送失败", null, ShowLocation.CenterParent, 2);
                    }
                }, false
                );

            // These messages are published right after the send call is issued, not from its
            // callback.
            UIMessageDisptcher.Instance.PushMessage("DocPreviewInfo", new object[] { resInfo, newsendratio });
            UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", true);
        }

        public FrmKejianPreview2(TalveLix.Models.PreviewItemInfo resInfo)
        {
            InitializeComponent();
            this.resInfo = resInfo;
            // The click position arrives as an object, so it is unboxed to Point on the UI thread.
            base.AppendEvent("HookClick", (p) =>
            {
                this.Invoke(new MethodInvoker(() => {
                    Point pos = (Point)p;
                    this.mouseClickEvent(pos);
                }));
               
            });
            base.AppendEvent("ShowClassKickoutHint", (p) =>
            {
                // BeginInvoke queues the close without waiting for the UI thread.
                this.BeginInvoke(new MethodInvoker(() => {
                    this.Close();
                }));
            });
        }

        /// <summary>
        /// Relies on resInfo having been set by the PreviewItemInfo constructor, with AttachData
        /// holding a LessonImgMeta.
        /// </summary>
        public override void BindData()
        {
            LessonImgMeta imgmeta = resInfo.AttachData as LessonImgMeta;
            pic.Image = imgmeta.CacheImage;
            this.fixImage();
            
        }
        /// <summary>
        /// Works like sendImageHandle but sends the clipped image. The scaled ratio is passed as a
        /// double.
        /// </summary>
        public override void clipImageHandle(Image clipImage)
        {
            LessonImgMeta imgmeta = resInfo.AttachData as LessonImgMeta;
           
            float newsendratio = this.sendratio / 100f;
            WhiteBoardManager.GetInstance().sendImage(clipImage, (double)newsendratio,
              result =>
              {
                  UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", false);
                  if (result == 1)
                  {
                      ToastShowControl.ShowToast(ToastType.Error, "发送失败", null, ShowLocation.CenterParent, 2);
                  }
              }
              );
            UIMessageDisptcher.Instance.PushMessage("DocPreviewInfo", new object[] { resInfo, newsendratio });
            UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", true);
        }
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
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // FrmKejianPreview2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 467);
            this.Name = "FrmKejianPreview2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmKejianPreview2";
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
