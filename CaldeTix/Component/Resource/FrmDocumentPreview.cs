/*
 * Previews a lesson document page image and sends either the whole page or a clipped region to the
 * whiteboard at a scale taken from the inherited sendratio percentage. Each send starts a
 * WhiteBoardManager upload, then broadcasts the preview item with its ratio and turns the
 * whiteboard loading indicator on. A shared completion callback turns that indicator off again.
 * The data constructor subscribes to global click and kick-out messages so the form closes itself
 * on an outside click or when the user leaves the class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CaldeTix.Process.WhiteBoard;
using TalveLix.Component;
using YxFudao_PC.View;
using YxFudao_PC.SynerelApi;
using HandleProc = TalveLix.Component.UIMessageHandler.HandleProc;
using TalveLix.Models;

namespace CaldeTix.Component.Resource
{
    public class FrmDocumentPreview: FrmImagePreview
    {
        private PreviewItemInfo resInfo;
        /// <summary>
        /// Static, so one callback serves every preview form; it clears the loading flag for any
        /// result, and only a result of 1 also shows the send-failed warning toast.
        /// </summary>
        private static Action<int> onSendFinished = (int result) =>
        {
            TalveLix.Component.UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", false);
            if (result == 1)
            {
                ToastShowControl.ShowToast(ToastType.Warning, "发送失败", null, ShowLocation.Default);
            }
        };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public FrmDocumentPreview()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Needs resInfo set by the data constructor, with AttachData holding a LessonImgMeta.
        /// </summary>
        public override void sendImageHandle()
        {
            LessonImgMeta imgItem = resInfo.AttachData as LessonImgMeta;
            // Converts the percentage to a factor, e.g. sendratio 50 gives 0.5f.
            var sSendratio = sendratio / 100f;
            WhiteBoardManager.GetInstance().sendImage(imgItem, sSendratio, onSendFinished, false);

            UIMessageDisptcher.Instance.PushMessage("DocPreviewInfo", new object[] { resInfo, sSendratio });
            UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", true);
        }

        public FrmDocumentPreview( PreviewItemInfo resInfo)
        {
            components = null;
            InitializeComponent();

            this.resInfo = resInfo;

            //点击事件
            string ev = "HookClick";
            // The message payload must be a Point, and Invoke runs the check on the UI thread.
            HandleProc proc = (object p) =>
            {
                this.Invoke((MethodInvoker)delegate
                {
                    Point pos = (Point)p;
                    mouseClickEvent(pos);
                });
            };
            AppendEvent(ev, proc);

            //踢出课堂提示
            string kickout = "ShowClassKickoutHint";
            // BeginInvoke queues the close without blocking the thread that raised the message.
            HandleProc proc2 = (object p) =>
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    this.Close();
                    System.Console.WriteLine("FrmDocumentPreview kickout");
                });
            };
            AppendEvent(kickout, proc2);
        }

        private void mouseClickEvent(Point pos)
        {
            MethodInvoker mi = delegate
            {
                // An open dialog keeps the form open, and pos must use the same desktop
                // coordinates as DesktopBounds.
                if (!hasDialog && !DesktopBounds.Contains(pos))
                {
                    this.Close();
                }
            };

            if (InvokeRequired)
                Invoke(mi);
            else
                mi();
        }

        public override void BindData()
        {

            // The direct cast throws if AttachData is not a LessonImgMeta, and the file must exist
            // at the saved local path.
            pic.Image = new Bitmap(((LessonImgMeta)resInfo.AttachData).m_sLocalSaveFullPath);
            fixImage();
        }

        public override void clipImageHandle(Image clipImage)
        {
            LessonImgMeta imgItem = resInfo.AttachData as LessonImgMeta;
            var sSendratio = sendratio / 100f;
            // Sends the clipped image rather than the stored page, with the same ratio and
            // callback.
            WhiteBoardManager.GetInstance().sendImage(clipImage, sSendratio, onSendFinished);

            UIMessageDisptcher.Instance.PushMessage("DocPreviewInfo", new object[] { resInfo, sSendratio });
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.Size = new System.Drawing.Size(651, 352);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // FrmDocumentPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 458);
            this.Name = "FrmDocumentPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDocumentPreview";
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
