/*
 * Shows one lesson image item (question stem, analysis, excellent answer or other) as a titled row
 * whose body is either a text label or a picture scaled to the control's width. SetValByString
 * fills a text-only row. SetValByMeta stores the meta in curImgMeta, sets buttons and stars from
 * the flags and image type, and starts a BackgroundWorker that loads the image. Each worker checks
 * its meta against curImgMeta, disposes stale images and passes the rest to SetImage, which
 * marshals to the UI thread, resizes the image into pic_box and grows the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using System.Threading;
using WhiteBoardDll;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.Lesson;
using System.IO;
using ImageHelper = YxFudao_PC.UtilityHelper.ImageHelper;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Row control; it owns the image it receives in SetImage and the resized copy kept in pic_box,
    /// and it disposes both itself.
    /// </summary>
    public class LessonImgDetailItemControl : UserControl
    {
        # region 公共字段

        /// <summary>
        /// 公共标题背景颜色
        /// </summary>
        public static Color TitleBackColor = Color.White;


        /// <summary>
        /// Callback signature; it receives the meta shown at the moment Send was clicked.
        /// </summary>
        public delegate void LessonImgDetailItemClickHandle(LessonImgMeta meta);

        /// <summary>
        /// Raised only from btn_Send_Click, and only when a meta is loaded; it is not raised for
        /// rows filled by SetValByString.
        /// </summary>
        public event LessonImgDetailItemClickHandle ItemSendClickCallBack;


        /// <summary>
        /// Token for the row's current content: background loads compare their meta with this field
        /// and discard their image when it has changed, and it is read from worker threads without
        /// a lock.
        /// </summary>
        public LessonImgMeta curImgMeta = null;

        # endregion 公共字段


        /// <summary>
        /// Applied to lbl_statistics in InitUI, replacing the designer colour and font.
        /// </summary>
        Color lblStaticsForeColor = Color.FromArgb(174, 186, 204);
        /// <summary>
        /// Each instance creates its own Font object here.
        /// </summary>
        Font lblStaticsFont = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);

        # region 构造
        /// <summary>
        /// InitUI must run after InitializeComponent, because it touches controls that
        /// InitializeComponent creates.
        /// </summary>
        public LessonImgDetailItemControl()
        {
            InitializeComponent();
            InitUI();
        }

        /// <summary>
        /// btn_LocalPaintImg starts visible here, but SetValByMeta later recomputes it for each
        /// meta.
        /// </summary>
        private void InitUI()
        {
            btn_LocalPaintImg.Visible = true;

            lbl_statistics.ForeColor = lblStaticsForeColor;
            lbl_statistics.Font = lblStaticsFont;
        }
        # endregion 构造

        # region 事件

        /// <summary>
        /// Both Panel_Body and the control are forced visible once the control is first loaded.
        /// </summary>
        private void LessonImgDetailItemControl_Load(object sender, EventArgs e)
        {
            Panel_Body.Visible = true;
            this.Visible = true;
        }

        # endregion 事件

        # region 公共方法


        /// <summary>
        /// 
        /// </summary>
        /// <param name="title"></param>
        /// <param name="val"></param>
        public void SetValByString(string title, string val)
        {
            //===========
            this.lbl_Title.Text = string.Format("【{0}】", title);

            // 提提取出来做恶心拉伸的
            this.starComp.Visible = false;

            // Text rows hide Send, the star rating, the toolbar and the statistics, so only the
            // title and lbl_Body remain.
            this.btn_Send.Visible = false;

            // 布局，显示文字
            this.flp_body.Visible = true;

            // 功效按钮区
            this.flp_FunctionTool.Visible = false;
            this.lbl_statistics.Visible = false;

            // lbl_Body is AutoSize, so its Height after this assignment is used below to size the
            // row.
            this.lbl_Body.Text = val;
            int defaultheigh = 60;
            // With a 30-px Panel_Top the threshold is 30: a 50-px label gives 30+50+5 = 85, a
            // 17-px label falls back to 60.
            if (this.lbl_Body.Height >= defaultheigh - this.Panel_Top.Height)
            {
                this.Height = this.Panel_Top.Height + this.lbl_Body.Height + 5;
            }
            else
            {
                this.Height = defaultheigh;
            }
            // The top panel is set to plain white here; TitleBackColor is not used for text rows.
            this.Panel_Top.BackColor = Color.White;


            // ============== 清空图片
            curImgMeta = null;
            // Clearing curImgMeta above makes any image load still running discard its result
            // instead of showing it over this text.
            this.pic_box.Visible = false;
            if (this.pic_box.Image != null)
            {
                this.pic_box.Image.Dispose();
                this.pic_box.Image = null;
            }
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="meta"></param>
        public void SetValByMeta(LessonImgMeta meta, bool showsend, bool showstar, bool hideall, bool showstatics, bool showanotheranswer)
        {
            // The meta is stored before the null check, so passing null still cancels pending
            // loads while leaving the current UI as it is.
            curImgMeta = meta;

            if (curImgMeta == null) return;

            // The general flags are applied first; each image-type branch below may override them.
            this.flp_FunctionTool.Visible = true;
            if (hideall)
            {
                this.flp_FunctionTool.Visible = false;
            }
            this.lbl_statistics.Visible = showstatics;
            this.btn_AnotherAnswer.Visible = showanotheranswer;
            this.btn_Send.Visible = showsend;
            this.starComp.Visible = showstar;
            btn_LocalPaintImg.Visible = GetLocalPaintBtnVisibleVal(meta);
            btn_DownLoadAgain.Visible = GetDownLoadBtnVisibleVal(meta);

            // The four branches cover Other, Question, Analysis and PerfectAnswer; any other type
            // keeps only the flag settings and loads no image.
            if (meta.m_eImgType == LessonImgType.Other)
            {
                lbl_Title.Text = meta.ShowTitle;

                this.starComp.Visible = false;

               
                setImgAndRelate(meta);
                
            }
            else if (meta.m_eImgType == LessonImgType.Question)
            {

                // Question rows use the shared TitleBackColor, so changing that static affects
                // every row filled later.
                lbl_Title.Text = string.Format("【题干】");

                Panel_Top.BackColor = LessonImgDetailItemControl.TitleBackColor;

                setImgAndRelate(meta);

                
                // For questionType "3" the statistics label is shown and the stars hidden whatever
                // showstatics and showstar say.
                if (meta.questionType == 3.ToString())
                {
                    this.lbl_statistics.Visible = true;
                    this.starComp.Visible = false;

                }
                else
                {
                    // 加载的时候都不可以操作
                    this.starComp.StartCanClick = false;
                    // 如果没有传递该标志符，就显示，否者就不显示
                    starComp.Visible = showstar;
                }
            }
            else if (meta.m_eImgType == LessonImgType.Analysis)
            {
                // Analysis rows never show stars; Send simply follows showsend, the same value set
                // above.
                lbl_Title.Text = string.Format("【解答】");
                this.starComp.Visible = false;

                // 如果没有传递该标志符，就显示，否者就不显示
                this.btn_Send.Visible = showsend;

                Panel_Top.BackColor = LessonImgDetailItemControl.TitleBackColor;

                setImgAndRelate(meta);

            }
            else if (meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                lbl_Title.Text = string.Format("【优秀答案】");
                // The another-answer button appears only when more than one answer image exists;
                // showanotheranswer is ignored for this type.
                if (curImgMeta.xbAnswerLocalImgList.Count > 1)
                {
                    this.btn_AnotherAnswer.Visible = true;
                }
                else
                {
                    this.btn_AnotherAnswer.Visible = false;
                }
                this.btn_LocalPaintImg.Visible = false;
                this.starComp.Visible = false;
                this.lbl_statistics.Visible = false;

                setImgAndRelate(meta);

               
            }

        }

        /// <summary>
        /// Starts an asynchronous load and shows "图片加载中..." until SetImage replaces it.
        /// </summary>
        private void setImgAndRelate(LessonImgMeta meta)
        {
            if (meta == null) return;

            this.flp_body.Visible = true;
            this.lbl_Body.Text = "图片加载中...";
            this.pic_box.Visible = false;
            // A viewer sets its first page while still hidden. The handle is made here, on the UI
            // thread, so the worker's SetImage sees InvokeRequired and does not run on its own thread.
            IntPtr handle = this.Handle;
            //工作线程下载图片
            BackgroundWorker bg = new BackgroundWorker();
            // This runs on a worker thread; LoadImg may block for up to about two seconds while it
            // waits for the file.
            bg.DoWork += delegate (object s, DoWorkEventArgs r)
            {
                Image img = LoadImg(meta);
                // If the row was refilled while loading, this image is no longer wanted, so it is
                // disposed here instead of shown.
                if (meta == this.curImgMeta)
                {
                    SetImage(img);
                }
                else
                {
                    if (img != null)
                    {
                        img.Dispose();
                    }
                }
            };
            bg.RunWorkerAsync();
        }

        /// <summary>
        /// Only the picture is cleared; curImgMeta is unchanged, so a load still in progress can
        /// still set a new image.
        /// </summary>
        public void ClearImage()
        {
            if (this.pic_box.Image != null)
            {
                this.pic_box.Image.Dispose();
            }
            this.pic_box.Image = null;
        }

        /// <summary>
        /// Takes ownership of img: it is disposed on every path, and only the resized copy stays in
        /// pic_box.
        /// </summary>
        private void SetImage(Image img)
        {
            // 空判断
            if (this.Disposing || this.IsDisposed)
            {
                if (img != null)
                {
                    img.Dispose();
                }
                return;
            }

            // Called from a worker, this blocks on Invoke until the recursive call finishes on the
            // UI thread.
            if (this.InvokeRequired)
            {
                try
                {
                    MethodInvoker method = delegate ()
                    {
                        SetImage(img);
                    };
                    this.Invoke(method);
                }
                catch (ObjectDisposedException ex)
                {
                    // The control can be disposed between the check above and Invoke; the
                    // exception is swallowed here.
                    Console.WriteLine(ex.Message);
                }

            }
            else
            {
                    try
                    {
                        if (this.pic_box.Image != null)
                        {
                            this.pic_box.Image.Dispose();
                        }
                        this.pic_box.Image = null;
                        // A null image means the load failed; the row shows the failure text at a
                        // fixed height of 80.
                        if (img == null)
                        {
                            //碰到一个题目图片加载失败的
                            this.flp_body.Visible = true;
                            this.lbl_Body.Text = "题目图片加载失败!";
                            this.pic_box.Visible = false;
                            this.Height = 80;
                        }
                        else
                        {
                            pic_box.SizeMode = PictureBoxSizeMode.StretchImage;
                            // The height must be set before ResizeImage, because ResizeImage uses
                            // pic_box.Size, which is docked to fill the body.
                            AjustCtrolHeightByImg(img);
                            this.pic_box.Visible = true;
                            this.flp_body.Visible = false;
                            this.lbl_Body.Text = "";
                            this.pic_box.Image = ImageHelper.ResizeImage(img, this.pic_box.Size);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure while showing the picture shows the same failure text as a
                        // null image.
                        LogManager.WriteError("显示图片出错" + ex.Message, ex);

                        //碰到一个题目图片加载失败的
                        this.flp_body.Visible = true;
                        this.lbl_Body.Text = "题目图片加载失败!";
                        this.pic_box.Visible = false;
                        this.Height = 80;
                    }
                    finally
                    {
                        if (img != null)
                        {
                            img.Dispose();
                        }
                    }
                
            }
        }

        /// <summary>
        /// Completion handler used only by btn_AnotherAnswer_Click; it runs on the thread that
        /// started the worker, so no Invoke is needed.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


            // 要判空，不然会报异常
            // System.ObjectDisposedException: 无法访问已释放的对象。
            // 对象名:“SkinLessonPhotoAndVideo”
            // 一个可能得放：：销毁这个窗体的时候，会执行这个方法，但是已经设置为空了，不要运行下面的代码！
            // 如果消除事件绑定应该也可以一项。
            // 这种多线程加载图片的情况必须考虑的。
            if (this.Disposing || this.IsDisposed)
            {
                // When the control is already gone, a successful result is still disposed so the
                // image is not left undisposed.
                if (e.Error == null && e.Result != null)
                {
                    Image bigimg = (Image)e.Result;
                    bigimg.Dispose();
                }
            }
            else
            {
                // An exception in DoWork or a null answer image both show the failure text,
                // without changing the height.
                if (e.Error != null || e.Result == null)
                {
                    //碰到一个题目图片加载失败的
                    this.flp_body.Visible = true;
                    this.lbl_Body.Text = "题目图片加载失败!";
                    this.pic_box.Visible = false;
                }
                else
                {
                    // This path repeats SetImage's display steps; it does not compare against
                    // curImgMeta.
                    Image bigimg = (Image)e.Result;
                        try
                        {
                            if (this.pic_box.Image != null)
                            {
                                this.pic_box.Image.Dispose();
                            }
                            this.pic_box.Image = null;
                            pic_box.SizeMode = PictureBoxSizeMode.StretchImage;
                            AjustCtrolHeightByImg(bigimg);
                            this.pic_box.Visible = true;
                            this.flp_body.Visible = false;
                            this.lbl_Body.Text = "";
                            this.pic_box.Image = ImageHelper.ResizeImage(bigimg, this.pic_box.Size);
                        }
                        catch (Exception ex)
                        {
                            LogManager.WriteError("显示图片出错" + ex.Message, ex);
                        }
                        finally
                        {
                            if (bigimg != null)
                                bigimg.Dispose();
                        }
                }

            }
        }

        /// <summary>
        /// Keeps the image's aspect ratio at the control's width: an 800x400 image at Width 627
        /// gives 400*627/800 = 313.5, cast to 313, plus the 30-px top panel = 343.
        /// </summary>
        private void AjustCtrolHeightByImg(Image img)
        {
            if (img == null) return;
            // 获取图片高度，是高度*容器的，而不是图片的。
            double befH = (img.Height * this.Width * 1.0) / (img.Width * 1.0);
            this.Height = (int)befH + this.Panel_Top.Height;
        }

        /// <summary>
        /// Returns null on a null meta or on any exception, which SetImage then shows as a load
        /// failure.
        /// </summary>
        private Image LoadImg(LessonImgMeta meta)
        {
            if (meta == null) return null;

            Image img = null;
            MemoryStream ms = null;
            try
            {
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    img = meta.GetXbAnswerImage(false);
                }
                else
                {
                    // Polls every 500 ms up to 4 times (0, 500, 1000, 1500 ms), then calls
                    // GetImage even if the file never appeared.
                    int WaitCount = 0;
                    while (!File.Exists(meta.m_sLocalSaveFullPath) && WaitCount < 2000)
                    {
                        Thread.Sleep(500);
                        WaitCount += 500;
                    }
                    img = meta.GetImage(true, 1);
                }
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
            return img;
        }

        #endregion

        #region 发送

        private void btn_Send_Click(object sender, EventArgs e)
        {

            // 发送图片打点
            // 不要参考上课时候.
            // 这个发送是老师选择图片的打点，而上次课的。
            // 这个是发送某个图片的打点，而上次课的打点是某个地方状态的到达。
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.DESTORY, StaticsEvent.发送图片.ToString());

            // The callback gets the meta current at click time; nothing happens if there are no
            // subscribers or no meta.
            if (this.ItemSendClickCallBack != null && curImgMeta != null)
            {
                this.ItemSendClickCallBack(curImgMeta);
            }
            this.btn_Send.Enabled = true;
        }

        #endregion

        #region 图片显示

        private void pic_box_VisibleChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region 工具按钮点击及相关函数

        /// <summary>
        /// 刷新按钮的显示
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        bool GetLocalPaintBtnVisibleVal(LessonImgMeta meta)
        {
            // The local-paint button is shown only for Question and Analysis rows whose
            // questionType is not "3".
            if (meta == null) return false;

            if (meta.m_eImgType == LessonImgType.Analysis ||
                meta.m_eImgType == LessonImgType.Question)
            {
                if (meta.questionType == 3.ToString())
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Other, Analysis and Question rows get the button when questionType is "3" or the meta
        /// has a URL; PerfectAnswer and other types never get it.
        /// </summary>
        bool GetDownLoadBtnVisibleVal(LessonImgMeta meta)
        {
            if (meta == null) return false;

            if (meta.m_eImgType == LessonImgType.Other ||
                meta.m_eImgType == LessonImgType.Analysis ||
                meta.m_eImgType == LessonImgType.Question)
            {
                //填空题，重新下载传（3，1）
                if (meta.questionType == 3.ToString())
                {
                    return true;
                }
                else if (string.IsNullOrEmpty(meta.m_sUrl))
                {
                    //没图片的话不显示重新下载按钮（比如填空题"以下空白是给小朋友们解开探索的方向“）
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The statistics event is recorded before the meta check, so it is logged even when
        /// nothing is loaded.
        /// </summary>
        private void btn_DownLoadAgain_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.DESTORY, StaticsEvent.图片控件重新下载按钮.ToString());

            if (curImgMeta == null) return;
            btn_DownLoadAgain.Enabled = false;
            try
            {
                //先删掉原来的图片
                if (File.Exists(curImgMeta.m_sLocalSaveFullPath))
                {
                    // The local file is removed so the reload below cannot pick up the old copy at
                    // that path.
                    File.Delete(curImgMeta.m_sLocalSaveFullPath);
                }
                //重新加载图片
                this.flp_body.Visible = true;
                this.lbl_Body.Text = "加载中...";
                this.pic_box.Visible = false;
                // The meta is captured here so the stale check compares against the meta from
                // click time, not a later one.
                LessonImgMeta tmpMeta = curImgMeta;
                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += delegate (object s, DoWorkEventArgs r)
                {
                    Image img = null;
                    // questionType "3" requests GetImage with argument 1, every other type with 3.
                    if (tmpMeta.questionType == 3.ToString())
                    {
                        img = tmpMeta.GetImage(true, 1);
                    }
                    else
                    {
                        img = tmpMeta.GetImage(true, 3);
                    }
                    if (tmpMeta == this.curImgMeta)
                    {
                        SetImage(img);
                    }
                    else
                    {
                        if (img != null)
                        {
                            img.Dispose();
                        }
                    }
                };
                bg.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
            // The button comes back as soon as the worker has started, not when the reload
            // finishes.
            btn_DownLoadAgain.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the image from question text fetched again and rendered locally, in place of
        /// the downloaded picture.
        /// </summary>
        private void btn_LocalPaintImg_Click(object sender, EventArgs e)
        {

            if (sender == null) return;

            if (curImgMeta == null) return;

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.DESTORY, StaticsEvent.图片控件本地渲染按钮.ToString());

            string jsonstr = JsonHelper.SerializeObject(curImgMeta);
            // A second statistics entry carries the meta's id and its full JSON form.
            StaticsBll.Instance.AddNewStaticMeta(StaticsMetaType.DESTORY, StaticsEvent.渲染发送图片.ToString(), this.curImgMeta.id, jsonstr);
            


            btn_LocalPaintImg.Enabled = false;
            try
            {
                //先删掉原来的图片
                if (File.Exists(curImgMeta.m_sLocalSaveFullPath))
                {
                    File.Delete(curImgMeta.m_sLocalSaveFullPath);
                }
                //重新加载图片
                this.flp_body.Visible = true;
                this.lbl_Body.Text = "加载中...";
                this.pic_box.Visible = false;
                // The file at m_sLocalSaveFullPath is deleted first; the worker writes the newly
                // rendered image back to that path.
                setLatexImgAndRelate(curImgMeta);
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
            btn_LocalPaintImg.Enabled = true;
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="meta"></param>
        private void setLatexImgAndRelate(LessonImgMeta meta)
        {
            // The font is read on the UI thread before the worker starts and is captured by the
            // lambda.
            Font textfont = LatexBll.textFont;
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += (s, r) =>
            {
                //获取数据
                getLocalPaintKbStr(meta);
                // With no fetched text the worker stops and the row stays on "加载中...".
                if (meta == null || string.IsNullOrEmpty(meta.m_QuestionKbStr)) return;
                //渲染图片
                Image img = null;
                // Earlier LaTeX data on the meta makes it use GetImage with argument 4 instead of
                // rendering again.
                if (meta.mLatexDataList != null && meta.mLatexDataList.Count > 0)
                {
                    //本来已经下载过图片了
                    img = meta.GetImage(true, 4);
                }
                else
                {
                    // Renders the text at most LatexBll.MaxImageWidth wide; if that gives null, it
                    // falls back to GetImage with argument 1.
                    img = LatexBll.GetImageFromLatexData(meta.m_QuestionKbStr, textfont, LatexBll.MaxImageWidth);
                    if (img == null)
                    {
                        img = meta.GetImage(true, 1);//原始图片
                    }
                }
                if (img != null)
                {
                    //当前要加载的图片和需要展示的图片不符，抛弃掉
                    if (meta == this.curImgMeta)
                    {
                        // Saving must come before SetImage, because SetImage disposes img when it
                        // finishes.
                        FileHelper.SafetySaveImg(img, meta.m_sLocalSaveFullPath, true);
                        this.SetImage(img);
                    }
                    else
                    {
                        img.Dispose();
                    }
                }
            };
            bg.RunWorkerAsync();
        }

        //发送
        private void btn_Send_MouseEnter(object sender, EventArgs e)
        {
            //鼠标悬停
            btn_Send.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Leaving restores the designer fore colour but sets BaseColor to 242,242,242 instead of
        /// the designer's 239,249,254.
        /// </summary>
        private void btn_Send_MouseLeave(object sender, EventArgs e)
        {
            //离开鼠标
            btn_Send.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);

            btn_Send.BaseColor = System.Drawing.Color.FromArgb(242, 242, 242);
        }

        /// <summary>
        /// Shows a blue background while pressed; MouseUp sets it back to transparent.
        /// </summary>
        private void btn_Send_MouseClick(object sender, MouseEventArgs e)
        {
            btn_Send.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
        }

        /// <summary>
        /// Resets the colours set by MouseEnter and MouseClick once the button is released.
        /// </summary>
        private void btn_Send_MouseUp(object sender, MouseEventArgs e)
        {
            btn_Send.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            btn_Send.BaseColor = System.Drawing.Color.FromArgb(242, 242, 242);

            //设置透明
            btn_Send.BackColor=System.Drawing.Color.Transparent;
        }





        //换一个答案
        private void btn_AnotherAnswer_Click(object sender, EventArgs e)
        {
            // Each click starts a new worker without cancelling the previous one, so results are
            // shown in the order they complete.
            if (curImgMeta == null) return;
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += (s, r) =>
            {
                // Passing true asks for the next answer image; LoadImg passes false for the first
                // display.
                r.Result = curImgMeta.GetXbAnswerImage(true);

            };
            // The result goes through bg_RunWorkerCompleted instead of SetImage, because that
            // handler already runs on the UI thread.
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);
            bg.RunWorkerAsync();
        }

        /// <summary>
        /// Same hover colours as the Send button.
        /// </summary>
        private void btn_AnotherAnswer_MouseEnter(object sender, EventArgs e)
        {
            //鼠标悬停
            btn_AnotherAnswer.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Like Send, leaving sets BaseColor to 242,242,242.
        /// </summary>
        private void btn_AnotherAnswer_MouseLeave(object sender, EventArgs e)
        {
            //离开鼠标
            btn_AnotherAnswer.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);

            btn_AnotherAnswer.BaseColor = System.Drawing.Color.FromArgb(242, 242, 242);
        }

        /// <summary>
        /// Pressed background, cleared again in MouseUp.
        /// </summary>
        private void btn_AnotherAnswer_MouseClick(object sender, MouseEventArgs e)
        {
            btn_AnotherAnswer.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
        }

        /// <summary>
        /// Attached by the designer but does nothing.
        /// </summary>
        private void btn_AnotherAnswer_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns the button to its resting colours with a transparent background.
        /// </summary>
        private void btn_AnotherAnswer_MouseUp(object sender, MouseEventArgs e)
        {
            btn_AnotherAnswer.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            btn_AnotherAnswer.BaseColor = System.Drawing.Color.FromArgb(242, 242, 242);
            //设置透明
            btn_AnotherAnswer.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// 获取在本地渲染的字符串
        /// 不要直接修改meta的本地渲染字符串
        /// </summary>
        /// <param name="meta"></param>
        void getLocalPaintKbStr(LessonImgMeta meta)
        {
            //从知宝获取题干
            HttpResponseResult result = TeacherFlatApi.GetQuestionDetail(new CwQuestion
            {
                examId = meta.examId,
                paperId = meta.paperId,
                id = meta.questionId,
                type = meta.questionType.ToString()
            });
            // On any error code m_QuestionKbStr is left as it was, so the caller may still render
            // an older string.
            if (result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                // finaleObj is cast without a type check, so a SUCCESS result must carry a
                // KbQuestion.
                KbQuestion kbvo = (KbQuestion)result.finaleObj;
                //题干
                if (meta.m_eImgType == LessonImgType.Question &&
                        !string.IsNullOrEmpty(kbvo.QuestionStr))
                {
                    // Question rows take the stem text and Analysis rows the analysis text; empty
                    // strings never overwrite an existing value.
                    meta.m_QuestionKbStr = kbvo.QuestionStr;
                }
                //解析
                if (meta.m_eImgType == LessonImgType.Analysis &&
                    !string.IsNullOrEmpty(kbvo.AnalysisStr))
                {
                    meta.m_QuestionKbStr = kbvo.AnalysisStr;
                }
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Holds designer components; Dispose below releases it, and the base class disposes the
        /// child controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Panel_Top;
        private System.Windows.Forms.Label lbl_Title;
        private StarEvaluateComp starComp;
        private System.Windows.Forms.Panel Panel_Body;
        private System.Windows.Forms.PictureBox pic_box;
        private System.Windows.Forms.Label lbl_Body;
        private System.Windows.Forms.FlowLayoutPanel flp_body;
        private System.Windows.Forms.FlowLayoutPanel flp_FunctionTool;
        private System.Windows.Forms.Button btn_LocalPaintImg;
        private System.Windows.Forms.Button btn_DownLoadAgain;
        private CCWin.SkinControl.SkinButton btn_Send;
        private CCWin.SkinControl.SkinButton btn_AnotherAnswer;
        private System.Windows.Forms.Label lbl_statistics;

        /// <summary>
        /// Images in pic_box are not released here; ClearImage or SetImage handle those.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is 627x80 with a 30-px top bar; flp_body and pic_box both fill Panel_Body,
        /// and only one is made visible at a time. The right-to-left toolbar puts Send at the far
        /// right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.lbl_statistics = new System.Windows.Forms.Label();
            this.starComp = new StarEvaluateComp();
            this.flp_FunctionTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Send = new CCWin.SkinControl.SkinButton();
            this.btn_AnotherAnswer = new CCWin.SkinControl.SkinButton();
            this.btn_LocalPaintImg = new System.Windows.Forms.Button();
            this.btn_DownLoadAgain = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.Panel_Body = new System.Windows.Forms.Panel();
            this.flp_body = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Body = new System.Windows.Forms.Label();
            this.pic_box = new System.Windows.Forms.PictureBox();
            this.Panel_Top.SuspendLayout();
            this.flp_FunctionTool.SuspendLayout();
            this.Panel_Body.SuspendLayout();
            this.flp_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Top
            // 
            this.Panel_Top.BackColor = System.Drawing.Color.White;
            this.Panel_Top.Controls.Add(this.lbl_statistics);
            this.Panel_Top.Controls.Add(this.starComp);
            this.Panel_Top.Controls.Add(this.flp_FunctionTool);
            this.Panel_Top.Controls.Add(this.lbl_Title);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(627, 30);
            this.Panel_Top.TabIndex = 0;
            // 
            // lbl_statistics
            // 
            this.lbl_statistics.Location = new System.Drawing.Point(63, 4);
            this.lbl_statistics.Name = "lbl_statistics";
            this.lbl_statistics.Size = new System.Drawing.Size(220, 23);
            this.lbl_statistics.TabIndex = 4;
            this.lbl_statistics.Text = "年级平均分：1.0分，满分率：1％";
            this.lbl_statistics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_statistics.Visible = false;
            // 
            // starComp
            // 
            this.starComp.BackColor = System.Drawing.Color.Transparent;
            this.starComp.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.starComp.Location = new System.Drawing.Point(63, 2);
            this.starComp.Name = "starComp";
            this.starComp.SeletedStar = 3;
            this.starComp.ShowPic = false;
            this.starComp.Size = new System.Drawing.Size(183, 26);
            this.starComp.StarNum = 5;
            this.starComp.StartCanClick = false;
            this.starComp.TabIndex = 1;
            this.starComp.TextLablLen = 44;
            this.starComp.TitleText = "难度：";
            // 
            // flp_FunctionTool
            // 
            this.flp_FunctionTool.Controls.Add(this.btn_Send);
            this.flp_FunctionTool.Controls.Add(this.btn_AnotherAnswer);
            this.flp_FunctionTool.Controls.Add(this.btn_LocalPaintImg);
            this.flp_FunctionTool.Controls.Add(this.btn_DownLoadAgain);
            this.flp_FunctionTool.Dock = System.Windows.Forms.DockStyle.Right;
            this.flp_FunctionTool.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flp_FunctionTool.Location = new System.Drawing.Point(284, 0);
            this.flp_FunctionTool.Name = "flp_FunctionTool";
            this.flp_FunctionTool.Size = new System.Drawing.Size(343, 30);
            this.flp_FunctionTool.TabIndex = 3;
            // 
            // btn_Send
            // 
            this.btn_Send.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_Send.BackColor = System.Drawing.Color.Transparent;
            this.btn_Send.BaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_Send.BorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_Send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Send.DownBack = null;
            this.btn_Send.DownBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Send.FadeGlow = false;
            this.btn_Send.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Send.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Send.InnerBorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_Send.IsDrawBorder = false;
            this.btn_Send.IsDrawGlass = false;
            this.btn_Send.Location = new System.Drawing.Point(276, 2);
            this.btn_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btn_Send.MouseBack = null;
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.NormlBack = null;
            this.btn_Send.Radius = 24;
            this.btn_Send.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Send.Size = new System.Drawing.Size(64, 26);
            this.btn_Send.TabIndex = 5;
            this.btn_Send.Text = "发送";
            this.btn_Send.UseVisualStyleBackColor = false;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            this.btn_Send.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Send_MouseClick);
            this.btn_Send.MouseEnter += new System.EventHandler(this.btn_Send_MouseEnter);
            this.btn_Send.MouseLeave += new System.EventHandler(this.btn_Send_MouseLeave);
            this.btn_Send.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Send_MouseUp);
            // 
            // btn_AnotherAnswer
            // 
            this.btn_AnotherAnswer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_AnotherAnswer.BackColor = System.Drawing.Color.Transparent;
            this.btn_AnotherAnswer.BaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_AnotherAnswer.BorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_AnotherAnswer.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_AnotherAnswer.DownBack = null;
            this.btn_AnotherAnswer.DownBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_AnotherAnswer.FadeGlow = false;
            this.btn_AnotherAnswer.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_AnotherAnswer.GlowColor = System.Drawing.Color.Transparent;
            this.btn_AnotherAnswer.InnerBorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_AnotherAnswer.IsDrawBorder = false;
            this.btn_AnotherAnswer.IsDrawGlass = false;
            this.btn_AnotherAnswer.Location = new System.Drawing.Point(181, 2);
            this.btn_AnotherAnswer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btn_AnotherAnswer.MouseBack = null;
            this.btn_AnotherAnswer.Name = "btn_AnotherAnswer";
            this.btn_AnotherAnswer.NormlBack = null;
            this.btn_AnotherAnswer.Radius = 24;
            this.btn_AnotherAnswer.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_AnotherAnswer.Size = new System.Drawing.Size(89, 26);
            this.btn_AnotherAnswer.TabIndex = 6;
            this.btn_AnotherAnswer.Text = "换一个答案";
            this.btn_AnotherAnswer.UseVisualStyleBackColor = false;
            this.btn_AnotherAnswer.Visible = false;
            this.btn_AnotherAnswer.Click += new System.EventHandler(this.btn_AnotherAnswer_Click);
            this.btn_AnotherAnswer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_AnotherAnswer_MouseClick);
            this.btn_AnotherAnswer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_AnotherAnswer_MouseDown);
            this.btn_AnotherAnswer.MouseEnter += new System.EventHandler(this.btn_AnotherAnswer_MouseEnter);
            this.btn_AnotherAnswer.MouseLeave += new System.EventHandler(this.btn_AnotherAnswer_MouseLeave);
            this.btn_AnotherAnswer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_AnotherAnswer_MouseUp);
            // 
            // btn_LocalPaintImg
            // 
            this.btn_LocalPaintImg.BackColor = System.Drawing.Color.White;
            this.btn_LocalPaintImg.FlatAppearance.BorderSize = 0;
            this.btn_LocalPaintImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_LocalPaintImg.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_LocalPaintImg.ForeColor = System.Drawing.Color.FromArgb(174, 186, 204);
            this.btn_LocalPaintImg.Image = YxFudao_PC.Properties.Resources.渲染;
            this.btn_LocalPaintImg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_LocalPaintImg.Location = new System.Drawing.Point(93, 5);
            this.btn_LocalPaintImg.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.btn_LocalPaintImg.Name = "btn_LocalPaintImg";
            this.btn_LocalPaintImg.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btn_LocalPaintImg.Size = new System.Drawing.Size(82, 20);
            this.btn_LocalPaintImg.TabIndex = 3;
            this.btn_LocalPaintImg.Text = "本地渲染";
            this.btn_LocalPaintImg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_LocalPaintImg.UseVisualStyleBackColor = false;
            this.btn_LocalPaintImg.Visible = false;
            this.btn_LocalPaintImg.Click += new System.EventHandler(this.btn_LocalPaintImg_Click);
            // 
            // btn_DownLoadAgain
            // 
            this.btn_DownLoadAgain.BackColor = System.Drawing.Color.White;
            this.btn_DownLoadAgain.FlatAppearance.BorderSize = 0;
            this.btn_DownLoadAgain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DownLoadAgain.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_DownLoadAgain.ForeColor = System.Drawing.Color.FromArgb(174, 186, 204);
            this.btn_DownLoadAgain.Image = YxFudao_PC.Properties.Resources.下载;
            this.btn_DownLoadAgain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_DownLoadAgain.Location = new System.Drawing.Point(5, 5);
            this.btn_DownLoadAgain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.btn_DownLoadAgain.Name = "btn_DownLoadAgain";
            this.btn_DownLoadAgain.Size = new System.Drawing.Size(82, 20);
            this.btn_DownLoadAgain.TabIndex = 4;
            this.btn_DownLoadAgain.Text = "重新下载";
            this.btn_DownLoadAgain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_DownLoadAgain.UseVisualStyleBackColor = false;
            this.btn_DownLoadAgain.Click += new System.EventHandler(this.btn_DownLoadAgain_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Location = new System.Drawing.Point(0, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(53, 12);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "【题干】";
            // 
            // Panel_Body
            // 
            this.Panel_Body.BackColor = System.Drawing.Color.White;
            this.Panel_Body.Controls.Add(this.flp_body);
            this.Panel_Body.Controls.Add(this.pic_box);
            this.Panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Body.Location = new System.Drawing.Point(0, 30);
            this.Panel_Body.Name = "Panel_Body";
            this.Panel_Body.Size = new System.Drawing.Size(627, 50);
            this.Panel_Body.TabIndex = 1;
            // 
            // flp_body
            // 
            this.flp_body.Controls.Add(this.lbl_Body);
            this.flp_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_body.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_body.Location = new System.Drawing.Point(0, 0);
            this.flp_body.Name = "flp_body";
            this.flp_body.Size = new System.Drawing.Size(627, 50);
            this.flp_body.TabIndex = 2;
            // 
            // lbl_Body
            // 
            this.lbl_Body.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Body.AutoSize = true;
            this.lbl_Body.BackColor = System.Drawing.Color.White;
            this.lbl_Body.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_Body.Location = new System.Drawing.Point(3, 0);
            this.lbl_Body.Name = "lbl_Body";
            this.lbl_Body.Size = new System.Drawing.Size(53, 17);
            this.lbl_Body.TabIndex = 1;
            this.lbl_Body.Text = "加载中...";
            // 
            // pic_box
            // 
            this.pic_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_box.Location = new System.Drawing.Point(0, 0);
            this.pic_box.Name = "pic_box";
            this.pic_box.Size = new System.Drawing.Size(627, 50);
            this.pic_box.TabIndex = 0;
            this.pic_box.TabStop = false;
            // 
            // LessonImgDetailItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Body);
            this.Controls.Add(this.Panel_Top);
            this.Name = "LessonImgDetailItemControl";
            this.Size = new System.Drawing.Size(627, 80);
            this.Load += new System.EventHandler(this.LessonImgDetailItemControl_Load);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.flp_FunctionTool.ResumeLayout(false);
            this.Panel_Body.ResumeLayout(false);
            this.flp_body.ResumeLayout(false);
            this.flp_body.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        
    }
}
