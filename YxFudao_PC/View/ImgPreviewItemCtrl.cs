/*
 * A WinForms tile that shows a thumbnail and title for one LessonImgMeta and passes that meta to
 * ItemClickCallBack when any part of the tile is clicked. PdfImg items are decoded from the local
 * file on the calling thread. Other types are loaded by a BackgroundWorker, which waits for the
 * meta to finish saving, builds a thumbnail and hands it to the completion handler for display.
 * The owning list calls ShowImgOrHide to show the tile and trigger loading, or to hide it, and
 * calls ClearImg to free the picture. picBox.SizeMode also records state: StretchImage means a
 * real thumbnail is shown, and anything else means the placeholder or nothing, which makes the
 * click handler load one.
 */
using sellaVio.Class.TeacherFlat;
using YxFudao_PC.Properties;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
        public class ImgPreviewItemCtrl : UserControl
        {
            #region 公有三件套（代理+事件+当前图片对象）

            /// <summary>
            /// Handlers receive the control's curMeta, not the clicked child control.
            /// </summary>
            public delegate void ImgPreviewItemClickHandle(LessonImgMeta meta);

            public event ImgPreviewItemClickHandle ItemClickCallBack;
            /// <summary>
            /// Null only when the parameterless constructor was used; ShowImgOrHide and
            /// InitialLoadImg then load nothing.
            /// </summary>
            public LessonImgMeta curMeta = null;

            #endregion

            #region 数据成员

            /// <summary>
            /// Starts at the control's 160x110 size, but ShowImgOrHide replaces it with twice
            /// picBox's size before each load.
            /// </summary>
            private Size ThumImgSize = new Size(160, 110);

            /// <summary>
            /// One worker per tile; its handlers are attached only for non-PDF items, and
            /// InitialLoadImg skips starting it while IsBusy.
            /// </summary>
            private BackgroundWorker DownloadImgWorker = new BackgroundWorker();

            #endregion

            #region 构造

            public ImgPreviewItemCtrl()
            {
                InitializeComponent();
            }

            /// <summary>
            /// PDF pages get no worker handlers because InitialLoadImg reads them synchronously;
            /// their titles are centred instead.
            /// </summary>
            public ImgPreviewItemCtrl(LessonImgMeta meta)
            {
                InitializeComponent();
                curMeta = meta;                                     //当前对象
                this.lbl_title.Text = curMeta.ShowTitle;            //标题
                if (meta.m_eImgType != LessonImgType.PdfImg)
                {
                    DownloadImgWorker.DoWork += DownloadCwWorker_DoWork;                            //加载缩略图方法
                    DownloadImgWorker.RunWorkerCompleted += DownloadImgWorker_RunWorkCompleted;     //加载缩略图结束后刷新图片
                }
                else
                {
                    lbl_title.TextAlign = ContentAlignment.MiddleCenter;
                }

                // Overrides the FixedSingle style set in InitializeComponent.
                this.Panel_Pic.BorderStyle = BorderStyle.None;
            }

        #endregion

            #region 公共方法

            /// <summary>
            /// 显隐当前控件（主要用户滚动时隐藏当前控件以减少加载列表时的内存开销）
            /// </summary>
            /// <param name="show"></param>
            public void ShowImgOrHide(bool show)
            {
                // Without a meta the image is released and Visible is left unchanged.
                if (curMeta == null)
                {
                    if (this.picBox.Image != null)
                    {
                        this.picBox.Image.Dispose();
                        this.picBox.Image = null;
                    }

                    return;
                }
                if (show)
                {
                    this.Visible = true;
                    float dMultiple = 2.0f;
                    // For example, the designer's 158x89 picBox gives a 316x178 thumbnail.
                    ThumImgSize = new Size((int)(picBox.Size.Width * dMultiple), (int)(picBox.Size.Height * dMultiple));

                    // Runs on every show, so a tile hidden and shown again rebuilds its thumbnail.
                    InitialLoadImg();       // 加载当前图片
                }
                else
                {
                    this.Visible = false;
                }
            }

            /// <summary>
            /// 释放当前显示的缩略图
            /// </summary>
            public void ClearImg()
            {
                if (this.picBox.Image != null)
                {
                    this.picBox.Image.Dispose();
                    this.picBox.Image = null;
                }
            }

            /// <summary>
            /// 设置控件整体样式（黑底白底）
            /// </summary>
            /// <param name="type">0:黑底 1:白底</param>
            public void SetBodyStyle(int type)
            {
                SetBorderStyle(type, Panel_Pic);
            }

            /// <summary>
            /// 回调显示当前预览图片
            /// </summary>
            public void SetSelected()
            {
                // Reuses the click handler with null arguments, so the callback fires and a
                // missing thumbnail is loaded just as on a user click.
                ImgPreviewItemCtrl_Click(null, null);
            }

            #endregion

            #region 内部方法

            /// <summary>
            /// 初次加载图片(加载缩略图)
            /// </summary>
            private void InitialLoadImg()
            {
                // With no local path the current picture is left untouched.
                if (curMeta == null || string.IsNullOrEmpty(curMeta.m_sLocalSaveFullPath))
                {
                    return;
                }
                if (curMeta.m_eImgType == LessonImgType.PdfImg)
                {
                    // The full bitmap is disposed inside the using block once the thumbnail
                    // exists, so only the small image outlives the stream.
                    using (MemoryStream ms = FileHelper.ReadTargetFileToStream(curMeta.m_sLocalSaveFullPath))
                    {
                        Bitmap img = new Bitmap(ms);
                        Image loadimg = img.GetThumbnailImage(ThumImgSize.Width, ThumImgSize.Height, null, IntPtr.Zero);
                        img.Dispose();
                        LoadImageTopicBox(loadimg);
                    }
                }
                else
                {
                    //网络获取，考虑缩略图大小问题
                    if (DownloadImgWorker.IsBusy) return;


                    // CenterImage with the placeholder marks the tile as not yet loaded for the
                    // click handler.
                    picBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    picBox.Image = Resources.loading;
                    DownloadImgWorker.RunWorkerAsync();
                }
            }

            /// <summary>
            /// 刷新图片
            /// </summary>
            /// <param name="bi"></param>
            private void LoadImageTopicBox(Image bi)
            {
                // A null image disposes whatever is shown and falls back to the centred
                // placeholder.
                if (bi == null)
                {
                    //释放原有对象
                    if (picBox.Image != null)
                    {
                        picBox.Image.Dispose();
                        picBox.Image = null;
                    }
                    picBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    picBox.Image = Resources.loading;
                    return;
                }
                picBox.SizeMode = PictureBoxSizeMode.StretchImage;
                picBox.Image = bi;              //加载缩略图
                // Forces a full collection after each successful load.
                GC.Collect();
            }

            /// <summary>
            /// 加载缩略图结束后更新图片
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void DownloadImgWorker_RunWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                // BackgroundWorker raises this on the thread that started it, so picBox can be
                // touched directly. The current image, normally the placeholder, is disposed
                // first.
                if (picBox.Image != null)
                {
                    picBox.Image.Dispose();
                    picBox.Image = null;
                }
                // A null result comes from a disposed control, a missing meta, a PDF item or a
                // caught failure.
                if ((Image)(e.Result) == null)
                {
                    //显示默认加载图片
                    picBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    picBox.Image = Resources.loading;
                    return;
                }
                picBox.SizeMode = PictureBoxSizeMode.StretchImage;
                 
                Image img = (Image)(e.Result);
                //加载图片
                LoadImageTopicBox(img);      
            }

            /// <summary>
            /// 后台加载图片
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void DownloadCwWorker_DoWork(object sender, DoWorkEventArgs e)
            {
                // Result starts null so every early return and every exception ends as the
                // placeholder.
                e.Result = null;
                if (this.Disposing || this.IsDisposed)
                {
                    return;
                }
                if (curMeta == null)
                    return;
                try
                {
                    if (curMeta.m_eImgType != LessonImgType.PdfImg)
                    {
                        int count = 0;
                        // Waits 200 ms, then polls the save flag every 500 ms until count reaches
                        // 5000. That is at most 200 + 10 × 500 = 5200 ms before loading proceeds
                        // whether or not saving finished.
                        System.Threading.Thread.Sleep(200);
                        while (curMeta.m_bSaveingImgToLocal && count < (1000 * 5))
                        {
                            System.Threading.Thread.Sleep(500);
                            count += 500;
                        }
                        // The thumbnail is built on the worker thread and the full-size image is
                        // disposed there.
                        Image downLoadImg = curMeta.GetImage(true, 0);                      //获取图片
                        Image loadimg = downLoadImg.GetThumbnailImage(ThumImgSize.Width, ThumImgSize.Height, null, IntPtr.Zero);
                        downLoadImg.Dispose();
                        e.Result = loadimg;
                    }
                }
                catch
                {
                    // Any failure is only logged with the local path, and Result stays null.
                    LogManager.WriteError("图片加载失败： " + curMeta.m_sLocalSaveFullPath);
                }
            }

            /// <summary>
            /// 设置当前图片的点击事件
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void ImgPreviewItemCtrl_Click(object sender, EventArgs e)
            {
                // The callback fires before any loading, so listeners see the selection even when
                // the file is absent.
                if (ItemClickCallBack != null)
                {
                    ItemClickCallBack(curMeta);
                }
                //加载原图
                if (this.picBox.SizeMode != PictureBoxSizeMode.StretchImage && File.Exists(curMeta.m_sLocalSaveFullPath))
                {
                    Image viewImg = curMeta.GetImage(true, 0);
                    Image loadimg = viewImg.GetThumbnailImage(ThumImgSize.Width, ThumImgSize.Height, null, IntPtr.Zero);
                    viewImg.Dispose();
                    LoadImageTopicBox(loadimg);
                }
            }

            /// <summary>
            /// 处理边框样式
            /// </summary>
            /// <param name="type">0:黑底 1：白底</param>
            private void SetBorderStyle(int type, PanelEx pe)
            {
                // Type 0 gives a grey border and any other value a blue one; 0x0F matches the
                // designer's BorderSideVisual. Layout is suspended so both values apply in one
                // pass.
                this.SuspendLayout();
                if (type == 0)
                {
                    pe.SetValAtOnce(0x0F, Color.FromArgb(216, 216, 216));
                }
                else
                {
                    pe.SetValAtOnce(0x0F, Color.FromArgb(29, 174, 248));
                }
                this.ResumeLayout();
            }

        #endregion

        #region Windows 窗体设计器生成的代码

            private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container only when disposing is true, then defers to
        /// the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = new CCWin.SkinControl.SkinLabel();
            this.Panel_Pic = new PanelEx();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.Panel_Pic.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoEllipsis = true;
            this.lbl_title.BackColor = System.Drawing.Color.White;
            this.lbl_title.BorderColor = System.Drawing.Color.White;
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbl_title.Location = new System.Drawing.Point(0, 91);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(160, 19);
            this.lbl_title.TabIndex = 1;
            this.lbl_title.Text = "我是简要描述PingFangSC-Regular";
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_title.Click += new System.EventHandler(this.ImgPreviewItemCtrl_Click);
            // 
            // Panel_Pic
            // 
            this.Panel_Pic.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.Panel_Pic.BorderNoneColor = System.Drawing.Color.Black;
            this.Panel_Pic.BorderSideVisual = 0x0F;
            this.Panel_Pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Pic.BorderWidth = 1;
            this.Panel_Pic.Controls.Add(this.picBox);
            this.Panel_Pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Pic.IsRedrawBorder = true;
            this.Panel_Pic.Location = new System.Drawing.Point(0, 0);
            this.Panel_Pic.Name = "Panel_Pic";
            this.Panel_Pic.Size = new System.Drawing.Size(160, 91);
            this.Panel_Pic.TabIndex = 1;
            this.Panel_Pic.Click += new System.EventHandler(this.ImgPreviewItemCtrl_Click);
            // 
            // picBox
            // 
            this.picBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox.Location = new System.Drawing.Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(158, 89);
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.Click += new System.EventHandler(this.ImgPreviewItemCtrl_Click);
            // 
            // ImgPreviewItemCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Pic);
            this.Controls.Add(this.lbl_title);
            this.Name = "ImgPreviewItemCtrl";
            this.Size = new System.Drawing.Size(160, 110);
            this.Panel_Pic.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Created in InitializeComponent; all three route Click to ImgPreviewItemCtrl_Click, so
        /// clicking anywhere on the tile selects it.
        /// </summary>
        private PictureBox picBox;
        private PanelEx Panel_Pic;
        private SkinLabel lbl_title;
        #endregion
    }
}
