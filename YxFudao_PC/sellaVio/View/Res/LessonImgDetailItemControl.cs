/*
 * A WinForms user control that shows one lesson item: a title bar with optional star rating, grade
 * statistics and action buttons, above a body that holds either a text label or a picture. Callers
 * fill it with SetValByString for plain text or SetValByMeta for an image item. Every image load
 * runs on a BackgroundWorker: the first load, re-download, local LaTeX re-render and another
 * answer. All of them finish in the shared bg_RunWorkerCompleted, which swaps the picture and
 * resizes the control to the image's aspect ratio. curImgMeta is the shared state: the Set methods
 * write it, and button handlers and running workers read it.
 */
using sellaVio.Class;
using sellaVio.Class.Res;
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using sellaVio.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace sellaVio.View.Res
{
    public partial class LessonImgDetailItemControl : UserControl
    {
        /// <summary>
        /// Signature of the send callback; the argument is the meta shown when the send button was
        /// clicked.
        /// </summary>
        public delegate void LessonImgDetailItemClickHandle(LessonImgMeta meta);
        /// <summary>
        /// Raised from btn_Send_Click, and there only when a handler is attached and curImgMeta is
        /// non-null.
        /// </summary>
        public event LessonImgDetailItemClickHandle ItemSendClickCallBack;

        /// <summary>
        /// Public and static, so assigning it changes the title-bar color for every instance,
        /// applied to Question, Practice and Analysis items at their next SetValByMeta call.
        /// </summary>
        public static Color TitleBackColor = Color.White;
        /// <summary>
        /// Text color and font for lbl_statistics; InitUI applies them over the designer's
        /// settings.
        /// </summary>
        private Color lblStaticsForeColor = Color.FromArgb(174, 186, 204);
        private Font lblStaticsFont = new Font("Microsoft YaHei UI",12, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Constructed in Preview mode; in this control it is read only by btn_DownLoadAgain_Click,
        /// to choose which statistics event to record.
        /// </summary>
        private ResourceMain _resMain = new ResourceMain(ResourceMain.OpResourceForm.Preview);   // 当前操作

        public LessonImgDetailItemControl()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because lbl_statistics does not exist before
            // it.
            InitUI();
        }

        private void InitUI()
        {
            lbl_statistics.ForeColor = lblStaticsForeColor;
            lbl_statistics.Font = lblStaticsFont;
        }

        private void LessonImgDetailItemControl_Load(object sender, EventArgs e)
        {
            this.Panel_Body.Visible = true;
            this.Visible = true;
        }

        #region 显示 && 设置内容

        /// <summary>
        /// Turns the control into a plain text item: it hides the star, send button, toolbar,
        /// statistics and picture, and sizes the control to the label.
        /// </summary>
        public void SetValByString(string title, string val)
        {
            this.lbl_Title.Text = string.Format("【{0}】", title);
            this.starComp.Visible = false;
            this.btn_Send.Visible = false;
            this.flp_body.Visible = true;
            this.flp_FunctionTool.Visible = false;
            this.lbl_statistics.Visible = false;
            this.lbl_Body.Text = val;

            #region 高度设置        
            // With the designer's 30-pixel top panel, a label shorter than 30 px gives a total
            // height of 60. For example, a 17 px label gives 60, while a 51 px label gives 30 + 51
            // + 5 = 86.
            int defaultHeight = 60;
            if (this.lbl_Body.Height < defaultHeight - Panel_Top.Height)
            {//小于默认初始高度默认初始高度
                this.Height = defaultHeight;
            }
            else
            {
                this.Height = Panel_Top.Height +  this.lbl_Body.Height + 5;
            }
            #endregion
            this.Panel_Top.BackColor = Color.White;
            // Clearing curImgMeta makes a load still running in setImgAndRelate for an earlier
            // meta drop its result, so the old image does not replace this text.
            this.curImgMeta = null;

            #region 图片加载
            // The previous picture is disposed and detached so the hidden PictureBox no longer
            // holds it.
            this.pic_box.Visible = false;
            if (this.pic_box.Image != null)
            {
                this.pic_box.Image.Dispose();
                this.pic_box.Image = null;
            }
            #endregion
        }

        /// <summary>
        /// Read by every button handler and by the setImgAndRelate worker to detect a stale load;
        /// set by both Set methods.
        /// </summary>
        public LessonImgMeta curImgMeta;   // 记录当前编辑图片
        /// <summary>
        /// With a null meta, only curImgMeta is cleared and every control keeps its previous state.
        /// Otherwise the flag arguments set visibility first, and the type branches below may
        /// override them. PreLesson and PostLesson items match no branch, so they get visibility
        /// settings but no title change and no image load.
        /// </summary>
        public void SetValByMeta(LessonImgMeta meta, bool showsend, bool showstar, bool hideall,bool showstatics,bool showanotheranswer)
        {
            this.curImgMeta = meta;
            if (this.curImgMeta == null)
            {
                return;
            }

            // 标题设置
            this.flp_FunctionTool.Visible = true;
            // hideall hides only the toolbar container. The buttons' own Visible values are still
            // assigned below, so they return when a later call passes hideall as false.
            if (hideall)
            {
                this.flp_FunctionTool.Visible = false;
            }

            this.lbl_statistics.Visible = showstatics;
            this.btn_AnotherAnswer.Visible = showanotheranswer;
            this.btn_Send.Visible = showsend;
            this.starComp.Visible = showstar;
            this.btn_LocalPaintImg.Visible = GetLocalPaintBtnVisibleVal(meta);
            this.btn_DownLoadAgain.Visible = GetDownLoadBtnVisibleVal(meta);
            // KnowledgePoint items do not change Panel_Top.BackColor, so they keep whatever color
            // the previous content left.
            if (meta.m_eImgType == LessonImgType.KnowledgePoint)
            {
                this.lbl_Title.Text = string.Format("【知识点】");
                setImgAndRelate(meta);
                return;
            }

            if (meta.m_eImgType == LessonImgType.Question || meta.m_eImgType == LessonImgType.Practice)
            {
                this.lbl_Title.Text = string.Format("【题干】");
                this.Panel_Top.BackColor = TitleBackColor;
                setImgAndRelate(meta);
                // IXLANO questions always show grade statistics instead of the star rating. This
                // overrides the showstatics and showstar arguments.
                if (meta.M_ePptImageType == QuestionSource.IXLANO)
                {
                    lbl_statistics.Visible = true;
                    starComp.Visible = false;

                    if (meta.questionObj != null && meta.questionObj.ixlanoQuestion != null)
                    {
                        // manfenRate is scaled by 100 for display, for example 0.375 is shown as
                        // 37.50. If questionObj or ixlanoQuestion is null, the label keeps its
                        // previous text.
                        lbl_statistics.Text = string.Format("年级平均分：{0}分，满分率：{1}％",
                            meta.questionObj.ixlanoQuestion.gradeAverageScore.ToString("f2"),
                            (meta.questionObj.ixlanoQuestion.manfenRate * 100.0).ToString("f2"));
                    }

                }
                else
                {
                    if (meta.questionObj != null)
                    {
                        // Without questionObj, the star keeps its previous selection; the designer
                        // starts it at 3.
                        this.starComp.SeletedStar = meta.questionObj.Difficulty;
                    }
                    this.starComp.StartCanClick = false;
                    this.starComp.Visible = showstar;
                }
                return;
            }

            // Analysis items never show the star, whatever showstar says.
            if (meta.m_eImgType == LessonImgType.Analysis)
            {
                this.lbl_Title.Text = string.Format("【解答】");
                this.starComp.Visible = false;
                this.btn_Send.Visible = showsend;

                this.Panel_Top.BackColor = TitleBackColor;
                setImgAndRelate(meta);
                return;
            }

            if (meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                this.lbl_Title.Text = string.Format("【优秀答案】");
                // The alternate-answer button depends only on this list, not on showanotheranswer.
                // A count of 2 or more shows it, and 1 or 0 hides it.
                if (curImgMeta.xbAnswerLocalImgList.Count > 1)
                {
                    btn_AnotherAnswer.Visible = true;
                }
                else
                {
                    btn_AnotherAnswer.Visible = false;
                }
                btn_LocalPaintImg.Visible = false;
                starComp.Visible = false;
                lbl_statistics.Visible = false;

                setImgAndRelate(meta);
                return;
            }
        }

        /// <summary>
        /// 根据meta中的模式来设置图片与相关
        /// </summary>
        private void setImgAndRelate(LessonImgMeta meta)
        {
            // Puts up the loading text at once and loads on a worker thread, so the UI thread is
            // not blocked by LoadImg's waiting.
            if (meta == null)
            {
                return;
            }

            this.flp_body.Visible = true;
            this.lbl_Body.Text = "图片加载中...";

            this.pic_box.Visible = false;

            BackgroundWorker bg = new BackgroundWorker();//异步的
            bg.DoWork += (s, r) =>
            {

                Image mimg = LoadImg(meta);
                // If curImgMeta was replaced while loading, the result becomes null, and the
                // completion handler then leaves the newer content alone.
                if (meta != curImgMeta)
                {
                    r.Result = null;
                    return;
                }
                r.Result = mimg;
            };
            // All four workers in this control share this completion handler.
            bg.RunWorkerCompleted += bg_RunWorkerCompleted;
            bg.RunWorkerAsync();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so
        /// controls can be touched directly. Error is tested first, because reading Result after a
        /// worker exception throws. On error or null result, the body keeps its loading text.
        /// </summary>
        void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Result == null)
            {
                return;
            }

            try
            {
                //移除旧的图片
                if (this.pic_box.Image != null)
                {
                    // The old picture is disposed before being replaced, so repeated loads do not
                    // accumulate images.
                    this.pic_box.Image.Dispose();
                }
                this.pic_box.Image = null;
                if (e.Result == null)
                {
                    this.flp_body.Visible = true;
                    this.lbl_Body.Text = "题目图片加载失败!";
                    this.pic_box.Visible = false;
                }
                else
                {
                    this.pic_box.SizeMode = PictureBoxSizeMode.StretchImage;
                    Image temp = (Image)e.Result;
                    // The height is changed before ResizeImage, so pic_box, docked to fill the
                    // body, already has its new size when that size is read.
                    AjustCtrolHeightByImg(temp);
                    this.pic_box.Visible = true;
                    this.flp_body.Visible = false;
                    this.lbl_Body.Text = "";
                    this.pic_box.Image = ImageHelper.ResizeImage(temp, this.pic_box.Size);
                    temp.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError("显示图片出错" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 根据图片调整控件的高度
        /// </summary>
        /// <param name="img"></param>
        private void AjustCtrolHeightByImg(Image img)
        {
            if (img == null)
                return;
            // The image keeps its aspect ratio at the control's width. For example, an 800x400
            // image in a 627-wide control gives 400 * 627 / 800 = 313.5. That truncates to 313,
            // plus the 30-pixel title bar, for a height of 343.
            double newCtrlHeight = 1.0 * img.Height * this.Width / (img.Width * 1.0);  // 图片区域的高度
            this.Height = (int)newCtrlHeight + Panel_Top.Height;   // 重新赋值
        }
        #endregion

        #region 题图加载
        /// <summary>
        /// 加载题图
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        private Image LoadImg(LessonImgMeta meta)
        {
            // Runs on the worker thread. Any exception is logged and turns into a null result.
            if (meta == null)
            {
                return null;
            }

            Image backImg = null;
            MemoryStream ms = null;
            try
            {
                // Perfect answers come from GetXbAnswerImage with false, while the
                // alternate-answer button passes true.
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    backImg = meta.GetXbAnswerImage(false);
                    return backImg;
                }

                // Polls for the local file for up to 2000 ms: at most four 500 ms sleeps, stopping
                // once it exists. GetImage(true) is called even if the file never appears.
                int sleepNum = 0;
                while (!File.Exists(meta.m_sLocalSaveFullPath) && sleepNum < 2000)
                {
                    Thread.Sleep(500);
                    sleepNum += 500;
                }
                backImg = meta.GetImage(true);
                return backImg;
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
            finally
            {
                if (ms != null)
                {
                    ms.Dispose();
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 发送
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            if (ItemSendClickCallBack != null && curImgMeta != null)
            {
                ItemSendClickCallBack(curImgMeta);
            }
            this.btn_Send.Enabled = true;
        }

        private void pic_box_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取本地渲染按钮是否可见
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        private bool GetLocalPaintBtnVisibleVal(LessonImgMeta meta)
        {
            if (meta == null)
            {
                return false;
            }
            // PerfectAnswer is not in this list, so it never gets the local-render button.
            if (meta.m_eImgType == LessonImgType.KnowledgePoint
                || meta.m_eImgType == LessonImgType.Practice
                || meta.m_eImgType == LessonImgType.PreLesson
                || meta.m_eImgType == LessonImgType.PostLesson
                || meta.m_eImgType == LessonImgType.Question
                || meta.m_eImgType == LessonImgType.Analysis)
            {
                // Local rendering needs m_QuestionKbStr to be non-empty. It is never offered for
                // IXLANO items.
                if (string.IsNullOrEmpty(meta.m_QuestionKbStr) || meta.M_ePptImageType == QuestionSource.IXLANO)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 下载按钮是否可见
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        private bool GetDownLoadBtnVisibleVal(LessonImgMeta meta)
        {
            if (meta == null)
            {
                return false;
            }
            // Unlike local rendering, PerfectAnswer items are included here.
            if (meta.m_eImgType == LessonImgType.KnowledgePoint
                || meta.m_eImgType == LessonImgType.Practice
                || meta.m_eImgType == LessonImgType.PreLesson
                || meta.m_eImgType == LessonImgType.PostLesson
                || meta.m_eImgType == LessonImgType.Question
                || meta.m_eImgType == LessonImgType.Analysis
                || meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                // IXLANO items can always be downloaded again, even with an empty m_sUrl. Other
                // sources need a URL.
                if (meta.M_ePptImageType == QuestionSource.IXLANO)
                {
                    return true;
                }
                if (string.IsNullOrEmpty(meta.m_sUrl))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DownLoadAgain_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            // This event is recorded on every click, before the curImgMeta check, so it counts
            // even with no item shown. A second event follows that depends on the mode of
            // _resMain.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                   StaticsEvent.kf_wdzy_zxjyyl_Bcxxz.ToString(), false
                   );
            if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                   StaticsEvent.kf_wdzy_zxjyyl_Bxt.ToString(), false
                   );
            }
            else if (_resMain.CurOpResourceFormType == ResourceMain.OpResourceForm.CoureWare)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                   StaticsEvent.course_skjm_zxjyyl_Bxt.ToString(), false
                   );
            }


            if (curImgMeta == null)
            {
                return;
            }
            // The button is re-enabled at the end of this handler, once the worker has started,
            // not when the download finishes.
            this.btn_DownLoadAgain.Enabled = false;
            try
            {
                //删除文件  再下载
                if (File.Exists(curImgMeta.m_sLocalSaveFullPath))
                {
                    File.Delete(curImgMeta.m_sLocalSaveFullPath);
                }


                this.flp_body.Visible = true;
                this.lbl_Body.Text = "加载中...";
                this.pic_box.Visible = false;

                BackgroundWorker bg = new BackgroundWorker();//异步的
                bg.DoWork += (s, r) =>
                    {
                        // The worker reads curImgMeta when it runs, not when it was clicked.
                        // IXLANO items use the one-argument GetImage, and other items pass 3.
                        if (curImgMeta.M_ePptImageType == QuestionSource.IXLANO)
                        {
                            r.Result = curImgMeta.GetImage(true);
                        }
                        else
                        {
                            r.Result = curImgMeta.GetImage(true,3);
                        }
                    };
                // This worker has no stale check, so its result is displayed even if curImgMeta
                // changed meanwhile.
                bg.RunWorkerCompleted += bg_RunWorkerCompleted;
                bg.RunWorkerAsync();

            }
            catch (Exception ex)
            {
                // A failure to delete the file or start the worker is logged here, and the button
                // is still re-enabled below.
                LogManager.WriteError(ex.Message);
            }
            this.btn_DownLoadAgain.Enabled = true;
        }

        /// <summary>
        /// 本地渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LocalPaintImg_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // As with re-download, the statistics event is recorded before the null check.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                   StaticsEvent.kf_wdzy_zxjyyl_Bbdxr.ToString(), false
                );
            if (curImgMeta == null)
            {
                return;
            }
            this.btn_LocalPaintImg.Enabled = false;
            try
            {
                // The old file is deleted so that setLatexImgAndRelate recreates it with the newly
                // rendered image.
                if (File.Exists(curImgMeta.m_sLocalSaveFullPath))
                {
                    File.Delete(curImgMeta.m_sLocalSaveFullPath);
                }

                this.flp_body.Visible = true;
                this.lbl_Body.Text = "加载中...";
                this.pic_box.Visible = false;
                // If m_QuestionKbStr is empty, this call returns without starting a worker, and
                // the body stays on the loading text set just above.
                setLatexImgAndRelate(curImgMeta);
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
            this.btn_LocalPaintImg.Enabled = true;
        }

        /// <summary>
        /// 重新渲染latex
        /// </summary>
        /// <param name="meta"></param>
        private void setLatexImgAndRelate(LessonImgMeta meta)
        {
            if (meta == null || string.IsNullOrEmpty(meta.m_QuestionKbStr))
            {
                return;
            }

            // The font is read on the UI thread and captured for the worker.
            Font textfont = LatexBll.textFont;
            BackgroundWorker bg = new BackgroundWorker();//异步的
            bg.DoWork += (s, r) =>
            {
                Image newImg = null;
                // Image sources are tried in this order. A non-empty mLatexDataList uses
                // GetImage(true, 4). Otherwise the image is rendered from m_QuestionKbStr at
                // LatexBll.MaxImageWidth, and GetImage(true, 1) is the fallback when rendering
                // returns null.
                if (meta.mLatexDataList != null && meta.mLatexDataList.Count > 0)
                {
                    newImg = meta.GetImage(true, 4);
                }
                else
                {
                    newImg = LatexBll.GetImageFromLatexData(meta.m_QuestionKbStr, textfont, LatexBll.MaxImageWidth);
                    if (newImg == null)
                    {
                        newImg = meta.GetImage(true, 1);
                    }
                }
                if (newImg != null)
                {
                    // Saving to m_sLocalSaveFullPath recreates the file deleted by
                    // btn_LocalPaintImg_Click, so later loads can find it there.
                    FileHelper.SafetySaveImg(newImg, meta.m_sLocalSaveFullPath, true);
                }
                r.Result = newImg;
            };
            bg.RunWorkerCompleted += bg_RunWorkerCompleted;
            bg.RunWorkerAsync();
        }

        private void btn_Send_MouseEnter(object sender, EventArgs e)
        {
            // Hover style: white text. MouseLeave and MouseUp restore the designer's blue text and
            // light gray base.
            this.btn_Send.ForeColor = Color.White;
        }

        private void btn_Send_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Send.ForeColor = Color.FromArgb(29, 174, 248);
            this.btn_Send.BaseColor = Color.FromArgb(242, 242, 242);
        }

        private void btn_Send_MouseClick(object sender, MouseEventArgs e)
        {
            // WinForms raises MouseUp after MouseClick, so this blue background lasts only until
            // btn_Send_MouseUp resets it to Transparent.
            this.btn_Send.BackColor = Color.FromArgb(29, 174, 248);
        }

        private void btn_Send_MouseUp(object sender, MouseEventArgs e)
        {
            this.btn_Send.ForeColor = Color.FromArgb(29, 174, 248);
            this.btn_Send.BaseColor = Color.FromArgb(242, 242, 242);
            this.btn_Send.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 获取优秀答案的替代答案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AnotherAnswer_Click(object sender, EventArgs e)
        {
            // The button is not disabled, so each click starts its own worker. With several
            // running, whichever finishes last stays on screen.
            if(curImgMeta==null)
            {
                return;
            }
            
            BackgroundWorker bg = new BackgroundWorker();//异步的
            bg.DoWork += (s, r) =>
            {
                // Reads curImgMeta when the worker runs, not when the button was clicked. Passing
                // true here, unlike the false used in LoadImg, is the request for an alternate
                // answer image.
                r.Result = curImgMeta.GetXbAnswerImage(true);
            };
            bg.RunWorkerCompleted += bg_RunWorkerCompleted;
            bg.RunWorkerAsync();
        }

        private void btn_AnotherAnswer_MouseEnter(object sender, EventArgs e)
        {
            // Same hover and press styling as btn_Send, with identical colors.
            this.btn_AnotherAnswer.ForeColor = Color.White;
        }

        private void btn_AnotherAnswer_MouseLeave(object sender, EventArgs e)
        {
            this.btn_AnotherAnswer.ForeColor = Color.FromArgb(29, 174, 248);
            this.btn_AnotherAnswer.BaseColor = Color.FromArgb(242, 242, 242);
        }

        private void btn_AnotherAnswer_MouseClick(object sender, MouseEventArgs e)
        {
            // Reset to Transparent by btn_AnotherAnswer_MouseUp, which WinForms raises after this
            // event.
            this.btn_AnotherAnswer.BackColor = Color.FromArgb(29, 174, 248);
        }

        private void btn_AnotherAnswer_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void btn_AnotherAnswer_MouseUp(object sender, MouseEventArgs e)
        {
            this.btn_AnotherAnswer.ForeColor = Color.FromArgb(29, 174, 248);
            this.btn_AnotherAnswer.BaseColor = Color.FromArgb(242, 242, 242);
            this.btn_AnotherAnswer.BackColor = Color.Transparent;
        }
    }
}
