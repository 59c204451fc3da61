/*
 * Handles the classroom whiteboard's question, scoring and session events. Question details and
 * score hints are added as controls stacked at the whiteboard's DrawBottom, which grows after each
 * addition; their pictures are also pushed to the remote board. On scroll, RefreshControlLocation
 * moves them again from their stored default positions. Questions are sent and received through
 * classSession.RichMedia(): students and parents get an answer picker, and teachers get an alert
 * with the student's result. The ClassSessionListener callbacks show join, leave and network
 * toasts. RecoveryDrawBoard replays saved board images on a background thread until
 * OnClassSessionSyncCompleted closes its alert.
 */
namespace YxFudao_PC.View.ClassRoom_old
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using WMPLib;
    using TalveLix;
    using TalveLix.Log;
    using DorvoTia.Core.Classroom;
    using YxFudao_PC;
    using YxFudao_PC.SynerelApi;
    using YxFudao_PC.Properties;
    using YxFudao_PC.UtilityHelper;
    using YxFudao_PC.View;

    public partial class DrawBoardMainForm : UserControl, ClassSessionListener, IDisposable, IMessageFilter
    {
        /// <summary>
        /// Builds one SyncSendQuestion for a lesson image and sends it through the session. Nothing
        /// is sent when meta is null. The question id defaults to meta.originId.
        /// </summary>
        private void GenerateAndSendQuestionCmd(LessonImgMeta meta, string questionid = "")
        {
            if (meta != null)
            {
                if (string.IsNullOrEmpty(questionid))
                {
                    questionid = meta.originId;
                }
                // Only styles 1 and 2 carry choices. Their option and answer lists are flattened
                // into comma-separated strings, so options ["A","B","C"] become "A,B,C".
                if ((meta.newQuestionObj != null) && ((meta.newQuestionObj.style == 1) || (meta.newQuestionObj.style == 2)))
                {
                    SyncSendQuestion message = new SyncSendQuestion();
                    message.questionId = questionid;
                    message.options = string.Join(",", meta.newQuestionObj.options.ToArray());
                    // A null answer list is replaced on meta itself, so later calls for the same
                    // meta find an empty list and join it to "".
                    if (meta.newQuestionObj.answers == null)
                    {
                        meta.newQuestionObj.answers = new List<object>();
                    }
                    message.answers = string.Join(",", meta.newQuestionObj.answers.ToArray());
                    // The sender leaves stuanswers empty. The student's reply fills it when the
                    // message comes back through
                    // ansSelectedComp_stuSendQuestionAnswerHandleCallBack.
                    message.stuanswers = "";
                    this.classSession.RichMedia().SendQuestion(message);
                }
                else
                {
                    // Other questions go out with empty options and answers.
                    // ReceiveSyncSendQuestionData in this class returns early on such a message,
                    // so it opens no answer picker there.
                    SyncSendQuestion message = new SyncSendQuestion();
                    message.questionId = questionid;
                    message.options = "";
                    message.answers = "";
                    message.stuanswers = "";
                    this.classSession.RichMedia().SendQuestion(message);
                }
            }
        }

        /// <summary>
        /// Appends a question detail component for a lesson image below everything drawn so far,
        /// then mirrors its index title to the remote board. Nothing happens when meta is null.
        /// </summary>
        public void AddQuestionDetailFrm(LessonImgMeta meta, int index)
        {
            if (meta != null)
            {
                // The detail form is created once and hosted hidden inside this control. Every
                // component's ShowMax handler reuses it through CommonHelper.OpenImg.
                if (this._checkLessonImgDetailFrm == null)
                {
                    this._checkLessonImgDetailFrm = new CheckLessonImgDetailForm(CheckLessonImgDetailForm.ShowMode.Max);
                    this._checkLessonImgDetailFrm.TopLevel = false;
                    this._checkLessonImgDetailFrm.Visible = false;
                    this._checkLessonImgDetailFrm.Location = new Point(5, 1);
                    base.Controls.Add(this._checkLessonImgDetailFrm);
                }
                QuestionDetailComponent item = new QuestionDetailComponent(meta, 5);
                // The component is placed at the current DrawBottom, read before DrawBottom grows
                // further down. Each new component therefore stacks directly under the previous
                // one.
                Point defaultLocaition = new Point(0, this.whiteBoard.DrawBottom);
                item.SetDefaultLocation(defaultLocaition);
                item.SetCurShowIndexText(index.ToString());
                // Opening the enlarged view first needs the OpenImg class right. On success, both
                // counters on meta are bumped before the shared detail form is shown.
                item.ShowMaxHandler += new EventHandler(delegate (object sender, EventArgs e) {
                    UserLevel classUserLevel = UserLevel.Dafault;
                    if (CurrentFudaoData.JudgeIfHaveClassRights(HandType.OpenImg, out classUserLevel))
                    {
                        meta.setTimes++;
                        meta.displayTimes++;
                        CommonHelper.OpenImg(ref this._checkLessonImgDetailFrm, meta, HandType.OpenImg);
                    }
                });
                this.questionDetailFrmList.Add(item);
                this.panelDish.Controls.Add(item);
                item.BringToFront();
                item.Focus();
                // The new item was brought to front above. The first DrawDock in the panel is
                // raised again so the drawing dock stays on top of it.
                foreach (Control control in this.panelDish.Controls)
                {
                    if (control is WhiteBoardDll.DrawDock)
                    {
                        control.BringToFront();
                        break;
                    }
                }
                if (meta.m_eImgType == LessonImgType.Question)
                {
                    item.SetQfrmVisual(true);
                }
                else
                {
                    item.SetQfrmVisual(false);
                }
                item.Show();
                // Positions are refreshed against the current scroll before DrawBottom is advanced
                // by the item's height.
                this.RefreshQuestionDetailFrmLocation();
                this.whiteBoard.DrawBottom += item.Height;
                // The title rectangle spans the full real page width at the item's default
                // position. The title image is synced and then disposed, because SyncImageToRemote
                // has already handed it to the session.
                Rectangle targetRect = new Rectangle(defaultLocaition.X, defaultLocaition.Y, this.whiteBoard.RealPageSize.Width, item.Height);
                Image drawIndexTitlteImage = item.DrawStuQuestionIndexTitleImg(index, targetRect.Width, targetRect.Height);
                this.SyncImageToRemote(drawIndexTitlteImage, targetRect, WhiteBoardDll_old.SyncImageShowType.ImgShowToFull);
                drawIndexTitlteImage.Dispose();
                // Also sends a white image of the same rectangle as an index-title insert with
                // zero scale. It is drawn with the pan draw type, anchored relative to the top.
                WhiteBoardDll_old.InsertImageMeta meta2 = new WhiteBoardDll_old.InsertImageMeta();
                meta2.srcImg = WhiteBoardDll_old.ImageHelper.CreateImage(new SolidBrush(Color.White), targetRect.Width, targetRect.Height);
                meta2.targetRect = targetRect;
                meta2.imgType = WhiteBoardDll_old.InsertImageType.IndexTitleType;
                meta2.scaleX = 0.0;
                meta2.scaleY = 0.0;
                meta2.pointyType = WhiteBoardDll_old.PointYType.Up;
                meta2.positionType = WhiteBoardDll_old.InsertImagePositionType.PositionRelativeToTop;
                meta2.imgShowType = WhiteBoardDll_old.SyncImageShowType.ImgShowToFull;
                this.classSession.Whiteborad().DrawImage(meta2, ImageDrawType.DRAW_IMAGE_PAN);
            }
        }

        /// <summary>
        /// Adds a centred score-status hint below the board content and syncs its end-of-index
        /// picture. Both models must be non-null, but only preScoreHintIndexMode drives what the
        /// hint shows.
        /// </summary>
        public void AddIndexScoreHint(int index, UserType user, ScoreIndexHintModel scoreHintIndexMode, ScoreIndexHintModel preScoreHintIndexMode)
        {
            if ((scoreHintIndexMode != null) && (preScoreHintIndexMode != null))
            {
                IndexScoreStatusHint indexHint = new IndexScoreStatusHint();
                // Centres the hint horizontally on the draw board. With a board width of 1000 and
                // a hint width of 400, X is 300, at the current DrawBottom.
                Point defaultLocaition = new Point((this.drawBoardSize.Width - indexHint.Width) / 2, this.whiteBoard.DrawBottom);
                indexHint.SetDefaultLocation(defaultLocaition);
                indexHint.SetCurShowIndex(user, preScoreHintIndexMode, preScoreHintIndexMode.hasScore);
                this.indexHintList.Add(indexHint);
                this.panelDish.Controls.Add(indexHint);
                indexHint.BringToFront();
                indexHint.Show();
                // Reserves the hint's height plus a 10-pixel gap before anything else is stacked
                // below it.
                this.whiteBoard.DrawBottom += indexHint.Height + 10;
                Image stuIndexCourseImg = indexHint.DrawStuIndexCourseEndImg(index, false);
                int width = stuIndexCourseImg.Width;
                int height = stuIndexCourseImg.Height;
                // The synced picture is centred on the hint rather than on its left edge. With the
                // hint at X 300, width 400 and a 300-wide image, centerX is 500 and positionX is
                // 350.
                int centerX = defaultLocaition.X + (indexHint.Width / 2);
                int positionY = defaultLocaition.Y;
                int positionX = centerX - (width / 2);
                this.SyncImageToRemote(stuIndexCourseImg, new Rectangle(positionX, positionY, width, height), WhiteBoardDll_old.SyncImageShowType.ImgShowToFull);
                stuIndexCourseImg.Dispose();
            }
        }

        /// <summary>
        /// Sends an image to the remote whiteboard as a compressed sync image on the client bottom
        /// layer, using PDF coordinates and the suggested rectangle. A null image is ignored.
        /// Callers in this file dispose their image right after this returns.
        /// </summary>
        public void SyncImageToRemote(Image targetimage, Rectangle suggestedRect, WhiteBoardDll_old.SyncImageShowType imgshowtype = WhiteBoardDll_old.SyncImageShowType.ImgShowToFull)
        {
            if (targetimage != null)
            {
                Image taragetimageScaled = targetimage;
                DorvoTia.Core.Classroom.SyncCompressImage meta = new DorvoTia.Core.Classroom.SyncCompressImage
                {
                    dataId = default(DateTime).Millisecond,
                    rect = suggestedRect,
                    pointType = WhiteBoardDll_old.CoordinateType.PDF
                };
                meta.imgShowType = imgshowtype;
                meta.layers = Liveroom.Layers.CLIENT_BOTTOM_IMAGE;
                // The image goes through ResizeImage at its own width and height, and that result
                // is what the session draws.
                meta.image = WhiteBoardDll_old.ImageHelper.ResizeImage(taragetimageScaled, new Size(taragetimageScaled.Width, taragetimageScaled.Height));
                this.classSession.Whiteborad().DrawImage(meta, ImageDrawType.DRAW_IMAGE_SYNCIMAGE);
            }
        }

        /// <summary>
        /// Moves each question detail component to its default Y position shifted by paddingval and
        /// the whiteboard scroll, skipping components that stay out of view.
        /// </summary>
        private void RefreshQuestionDetailFrmLocation()
        {
            Point defalutLocationPoint;
            int curDarg;
            using (List<QuestionDetailComponent>.Enumerator enumerator = this.questionDetailFrmList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    bool ifChange;
                    QuestionDetailComponent current = enumerator.Current;
                    if (current != null)
                    {
                        defalutLocationPoint = current.GetDefaultLocaitonPoint();
                        // For example, a default Y of 1200, a padding of 10 and a scroll of 900
                        // place the component at 310 in panel coordinates.
                        curDarg = (defalutLocationPoint.Y + this.paddingval) - this.whiteBoard.ScrollValue;
                        // The component is moved only if it is visible now or will be at the
                        // target Y, checked against both the top and bottom of VisualRect.
                        // Components far off-screen keep their stale location until they come near
                        // view.
                        if (((current.Bottom >= 0) || ((curDarg + current.Height) >= 0)) && ((current.Top <= this.whiteBoard.VisualRect.Height) || (curDarg <= this.whiteBoard.VisualRect.Height)))
                        {
                            // Location is assigned only on a real change, so unchanged components
                            // are not moved again.
                            ifChange = curDarg != current.Location.Y;
                            if (ifChange)
                            {
                                current.Location = new Point(current.Location.X, curDarg);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scroll-following rule as RefreshQuestionDetailFrmLocation, applied to the score
        /// hints in indexHintList.
        /// </summary>
        private void RefreshIndexScoreHintLocation()
        {
            Point defalutLocationPoint;
            int curDarg;
            using (List<IndexScoreStatusHint>.Enumerator enumerator = this.indexHintList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    bool ifChange;
                    IndexScoreStatusHint current = enumerator.Current;
                    if (current != null)
                    {
                        defalutLocationPoint = current.GetDefaultLocaitonPoint();
                        curDarg = (defalutLocationPoint.Y + this.paddingval) - this.whiteBoard.ScrollValue;
                        if (((current.Bottom >= 0) || ((curDarg + current.Height) >= 0)) && ((current.Top <= this.whiteBoard.VisualRect.Height) || (curDarg <= this.whiteBoard.VisualRect.Height)))
                        {
                            ifChange = curDarg != current.Location.Y;
                            if (ifChange)
                            {
                                current.Location = new Point(current.Location.X, curDarg);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-places both kinds of stacked controls after the whiteboard scrolls or resizes.
        /// </summary>
        private void RefreshControlLocation()
        {
            this.RefreshQuestionDetailFrmLocation();
            this.RefreshIndexScoreHintLocation();
        }

        /// <summary>
        /// After a stroke ends, puts the eraser back in its normal image and restores the
        /// left-panel selection to the current pen button.
        /// </summary>
        private void whiteBoard_OnMouseUpEvent()
        {
            this.btnEraser.Image = Resources.橡皮常态;
            this.setLeftPanelStyle(this.curSeletedPenBtn);
            // The pen button image is picked from the last pen colour: red, pure green (ARGB
            // 255,0,255,0), blue or black. Any other colour leaves the previous image in place.
            if (this.lastPenRecord.Color == Color.Red)
            {
                this.btnBlack.Image = Resources.画笔选中红色;
            }
            else if (this.lastPenRecord.Color == Color.FromArgb(0xff, 0, 0xff, 0))
            {
                this.btnBlack.Image = Resources.画笔选中绿色;
            }
            else if (this.lastPenRecord.Color == Color.Blue)
            {
                this.btnBlack.Image = Resources.画笔选中蓝色;
            }
            else if (this.lastPenRecord.Color == Color.Black)
            {
                this.btnBlack.Image = Resources.画笔选中黑色;
            }
            // Resets the fixed widths: 56 pixels for the eraser button and 75 for the pen button.
            this.btnEraser.Width = 0x38;
            this.btnBlack.Width = 0x4b;
        }

        /// <summary>
        /// Hides the score guide toast when it is left-clicked inside a 25-pixel square whose
        /// top-left corner is at (0, 25) of the toast.
        /// </summary>
        private void Toast_scoreGuide_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    int closeButtonSize = 0x19;
                    if (new Rectangle(0, closeButtonSize, closeButtonSize, closeButtonSize).Contains(e.Location))
                    {
                        this.HidePicScoreGuid();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the guide and also detaches it from its parent's controls.
        /// </summary>
        private void HidePicScoreGuid()
        {
            this.Toast_scoreGuide.Visible = false;
            if (this.Toast_scoreGuide.Parent != null)
            {
                this.Toast_scoreGuide.Parent.Controls.Remove(this.Toast_scoreGuide);
            }
        }

        /// <summary>
        /// For teachers, shows the score-button guide only while QuickToastShowBll says it still
        /// needs showing, then records that it was shown. Any other user type gets the guide hidden
        /// and detached.
        /// </summary>
        private void PicScoreGuidShow()
        {
            if (this.mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ScoreBtn))
                {
                    this.Toast_scoreGuide.Visible = true;
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ScoreBtn, 2);
                }
            }
            else
            {
                this.HidePicScoreGuid();
            }
        }

        /// <summary>
        /// Hovering swaps the score button to background state 1, and leaving restores state 0 (see
        /// btn_Score_MouseLeave).
        /// </summary>
        private void btn_Score_MouseEnter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Control btnscore = (Control)sender;
                this.SetTargetBtnBackImg(btnscore, 1);
            }
        }

        private void btn_Score_MouseLeave(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Control btnscore = (Control)sender;
                this.SetTargetBtnBackImg(btnscore, 0);
            }
        }

        /// <summary>
        /// Records the press time and the grab point inside the button. MouseMove and MouseUp use
        /// them to tell a click from a drag.
        /// </summary>
        private void btn_Score_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.mouseDownTime = DateTime.Now;
                    this.scoreBtnOriginPoint = e.Location;
                }
            }
        }

        /// <summary>
        /// Drags the score button once the left button has been held for at least clickToMoveSlash
        /// milliseconds, keeping it inside the client area.
        /// </summary>
        private void btn_Score_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                // The limits keep a 25-pixel margin on the right and bottom. In an 800-wide client
                // with a 60-wide button, X is clamped to 0..715.
                int btnRightPositionLimit = ((base.ClientSize.Width - this.btn_Score.Width) - 0x19);
                int btnBottomPositionLimit = ((base.ClientSize.Height - this.btn_Score.Height) - 0x19);
                Control btn_receivSynGuideActionMst = sender as Control;
                if (e.Button == MouseButtons.Left)
                {
                    if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) >= this.clickToMoveSlash)
                    {
                        // The new position is the current location plus how far the pointer moved
                        // from the original grab point. The button therefore follows the cursor
                        // without jumping to it.
                        Point finalP = new Point(btn_receivSynGuideActionMst.Location.X + (e.X - this.scoreBtnOriginPoint.X), btn_receivSynGuideActionMst.Location.Y + (e.Y - this.scoreBtnOriginPoint.Y));
                        if (finalP.X < 0)
                        {
                            finalP.X = 0;
                        }
                        if (finalP.X > btnRightPositionLimit)
                        {
                            finalP.X = btnRightPositionLimit;
                        }
                        if (finalP.Y < 0)
                        {
                            finalP.Y = 0;
                        }
                        if (finalP.Y > btnBottomPositionLimit)
                        {
                            finalP.Y = btnBottomPositionLimit;
                        }
                        btn_receivSynGuideActionMst.Location = finalP;
                    }
                }
            }
        }

        /// <summary>
        /// A left release within clickTimeSlash milliseconds of the press counts as a click and
        /// opens the score dialog. Any other release is treated as the end of a drag.
        /// </summary>
        private void btn_Score_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender != null)
            {
                if ((e.Button == MouseButtons.Left) && (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < this.clickTimeSlash))
                {
                    this.TeacherScoreFrmShow();
                }
                else
                {
                    // The old background bitmap is disposed before it is replaced, so repeated
                    // drags don't pile up undisposed images.
                    if (btn_Score.BackgroundImage != null)
                    {
                        btn_Score.BackgroundImage.Dispose();
                        btn_Score.BackgroundImage = null;
                    }
                    // Copies the screen pixels at the button's new screen position into a bitmap
                    // and uses it as the button background, so the button blends with what lies
                    // behind it.
                    Bitmap tmpBitmap = new Bitmap(this.btn_Score.Size.Width, this.btn_Score.Size.Height);
                    Graphics scoreBtnGraphic = Graphics.FromImage(tmpBitmap);
                    Point btnLocation = btn_Score.Parent.PointToScreen(this.btn_Score.Location);
                    scoreBtnGraphic.CopyFromScreen(btnLocation, new Point(0, 0), tmpBitmap.Size);
                    btn_Score.BackgroundImage = tmpBitmap;
                }
            }
        }

        /// <summary>
        /// Opens the teacher's score dialog for the current index. Once hasScore is set, the index
        /// cannot be scored again through here.
        /// </summary>
        public void TeacherScoreFrmShow()
        {
            if (!this.currentScoreIndexMode.hasScore)
            {
                FrmScore scoreFrm = new FrmScore();
                scoreFrm.SetFrmScoreIndex(this.currentScoreIndexMode);
                // When the dialog reports a score, the model records the end time in milliseconds
                // since the lesson's begin time, marks itself scored and stores the value. It then
                // posts both the resolve time and the score for that index.
                scoreFrm.ScoreValDelegateCallBack += val => {
                    this.currentScoreIndexMode.endTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.CurrentFudaoData.beginTime, DateTime.Now);
                    this.currentScoreIndexMode.hasScore = true;
                    this.currentScoreIndexMode.teacherScoreValue = val;
                    this._TeacherScoreDateManger.PostCurIndexModelResoleTimeInfo(this.currentScoreIndexMode.index, true);
                    this._TeacherScoreDateManger.PostCurIndexModelScoreVal(this.currentScoreIndexMode.index, true);
                };
                // On OK the button text shows which index was scored and the button stays in state
                // 1. On cancel it goes back to state 0.
                if (scoreFrm.ShowDialog() == DialogResult.OK)
                {
                    this.btn_Score.ShowText = string.Format("第{0}张已打分", this.currentScoreIndexMode.index);
                    this.SetTargetBtnBackImg(this.btn_Score, 1);
                    ToastShowControl.ShowToast(ToastType.Success, "打分成功！", (Control)null, ShowLocation.CenterParent, 2);
                }
                else
                {
                    this.SetTargetBtnBackImg(this.btn_Score, 0);
                }
            }
        }

        /// <summary>
        /// Logs the click and hides the score guide toast. The score dialog itself opens from
        /// MouseUp, not from here.
        /// </summary>
        private void btn_Score_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                TalveLix.Log.YxLogger.Info("【课堂Info】:点击打分...");
                if (this.Toast_scoreGuide.Visible)
                {
                    this.Toast_scoreGuide.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides and disposes the answer picker and clears the field, so the next question builds a
        /// fresh one. It is safe to call when the picker is already null.
        /// </summary>
        public void DisposeAnsSelectedComp()
        {
            if (this.ansSelectedComp != null)
            {
                this.ansSelectedComp.Visible = false;
                this.ansSelectedComp.Dispose();
                this.ansSelectedComp = null;
            }
        }

        /// <summary>
        /// Shows the answer-button guide for students and parents, only while QuickToastShowBll
        /// still wants it shown, then records the showing.
        /// </summary>
        private void BtnChooseAnswerGuidShow()
        {
            if ((this.mUserType == UserType.student) || (this.mUserType == UserType.parent))
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.StuAnswerBtn))
                {
                    this.Toast_ChooseAnswerGuide.StartShow(this.Toast_ChooseAnswerGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.StuAnswerBtn, 2);
                }
            }
        }

        /// <summary>
        /// Creates a fresh top-most, hidden answer picker outside the taskbar, after disposing any
        /// previous one. It wires the picker's answer callback and visibility handler.
        /// </summary>
        private void InitialAnswerSelectedComponent()
        {
            this.DisposeAnsSelectedComp();
            this.ansSelectedComp = new AnswerSelectedComponent();
            this.ansSelectedComp.ShowInTaskbar = false;
            this.ansSelectedComp.BringToFront();
            this.ansSelectedComp.Visible = false;
            this.ansSelectedComp.TopMost = true;
            this.ansSelectedComp.stuSendQuestionAnswerHandleCallBack += new AnswerSelectedComponent.StuSendQuestionAnswerHandle(this.ansSelectedComp_stuSendQuestionAnswerHandleCallBack);
            this.ansSelectedComp.VisibleChanged += new EventHandler(this.ansSelectedComp_VisibleChanged);
        }

        /// <summary>
        /// Each time the picker becomes visible, it is repositioned and forced back on top.
        /// </summary>
        private void ansSelectedComp_VisibleChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (this.ansSelectedComp.Visible)
                {
                    this.SetAnsSelectedComponentLocation();
                    this.ansSelectedComp.BringToFront();
                    this.ansSelectedComp.TopMost = true;
                }
            }
        }

        /// <summary>
        /// Places the answer picker near the right edge, around the vertical middle. The
        /// choose-answer guide toast is anchored 62 pixels to the picker's left and 15 pixels
        /// lower.
        /// </summary>
        private void SetAnsSelectedComponentLocation()
        {
            if (this.ansSelectedComp != null)
            {
                // With a 1000 by 700 control and a 200-wide picker, X is 1000-200-30 = 770 and Y
                // is ((700-186)/2 - 80) + 270 = 447.
                Point openPoint = new Point((base.Width - this.ansSelectedComp.Width) - 30, (((base.Height - 0xba) / 2) - 80) + 270);
                // A picker with no parent is a top-level form, so its point and visual rectangle
                // are converted to screen coordinates. A parented picker keeps client coordinates
                // with a (0,0) origin.
                if (this.ansSelectedComp.Parent == null)
                {
                    openPoint = base.PointToScreen(openPoint);
                }
                Rectangle vRect = new Rectangle {
                    Location = new Point(0, 0)
                };
                if (this.ansSelectedComp.Parent == null)
                {
                    vRect.Location = this.Parent.PointToScreen(this.Location);
                }
                vRect.Size = base.ClientSize;
                this.ansSelectedComp.visualRect = vRect;
                this.ansSelectedComp.Location = openPoint;
                int offsetToToast = 0x3e;
                int cXToToast = 15;
                this.Toast_ChooseAnswerGuide.Location = new Point(this.ansSelectedComp.Location.X - offsetToToast, this.ansSelectedComp.Location.Y + cXToToast);
            }
        }

        /// <summary>
        /// Handles an incoming question on the UI thread. Invoke blocks the calling thread until
        /// the re-entered call has run.
        /// </summary>
        public void ReceiveSyncSendQuestionData(DorvoTia.Core.Classroom.SyncSendQuestion sendQuestion)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = () => this.ReceiveSyncSendQuestionData(sendQuestion);
                base.Invoke(mi);
            }
            else
            {
                // Messages with no options and no answers, such as the non-choice questions from
                // GenerateAndSendQuestionCmd, are dropped here.
                if (string.IsNullOrEmpty(sendQuestion.options) && string.IsNullOrEmpty(sendQuestion.answers))
                {
                    return;
                }
                if ((this.mUserType == UserType.student) || (this.mUserType == UserType.parent))
                {
                    // Students and parents get the picker created on demand and loaded with the
                    // question.
                    if (this.ansSelectedComp == null)
                    {
                        this.InitialAnswerSelectedComponent();
                    }
                    this.ansSelectedComp.SetQuestion(sendQuestion);
                    // The guide and picker placement run only for the first question with options,
                    // because isAlreadyIn stays true afterwards.
                    if (sendQuestion.options != "")
                    {
                        if (!this.isAlreadyIn)
                        {
                            this.BtnChooseAnswerGuidShow();
                            this.SetAnsSelectedComponentLocation();
                        }
                        this.isAlreadyIn = true;
                    }
                }
                // The teacher gets a modal alert showing the student's choice and the correct
                // answer. Its wording depends on whether IsStuanswersSameWithAnswer reports a
                // match.
                if (this.mUserType == UserType.teacher)
                {
                    if (sendQuestion.IsStuanswersSameWithAnswer)
                    {
                        string infoText = $"学生选择的是{sendQuestion.stuanswers} 答案是{sendQuestion.answers}，学生作正确，快夸奖学生吧~";
                        FrmAlert alert = new FrmAlert(AlertType.Yes, "学生作答结果", infoText, "", "");
                        alert.SetBtnYesText($"知道了");
                        alert.ShowDialog();
                    }
                    else
                    {
                        string infoText = $"学生选择的是{ sendQuestion.stuanswers } 答案是{ sendQuestion.answers }，学生作答错误，了解孩子错在哪里，并解决孩子问题吧~";
                        FrmAlert alert = new FrmAlert(AlertType.Yes, "学生作答结果", infoText, "", "");
                        alert.SetBtnYesText($"知道了");
                        alert.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the picker reports a chosen answer. A null message is ignored. Off the UI
        /// thread, the call is marshalled and the original invocation returns.
        /// </summary>
        private void ansSelectedComp_stuSendQuestionAnswerHandleCallBack(DorvoTia.Core.Classroom.SyncSendQuestion syncStuSendQuestion)
        {
            if (syncStuSendQuestion != null)
            {
                if (this.InvokeRequired)
                {
                    MethodInvoker invoker = () => this.ansSelectedComp_stuSendQuestionAnswerHandleCallBack(syncStuSendQuestion);
                    base.Invoke(invoker);
                    return;
                }
                else
                {
                    // The chosen answer goes back through the session, and the choose-answer guide
                    // is hidden once the student has answered.
                    this.classSession.RichMedia().SendQuestion(syncStuSendQuestion);
                    if (this.Toast_ChooseAnswerGuide.Visible)
                    {
                        this.Toast_ChooseAnswerGuide.Visible = false;
                    }
                }
                // Students and parents get local feedback: a GIF overlay for a correct answer, or
                // a short text toast otherwise.
                if ((this.mUserType == UserType.student) || (this.mUserType == UserType.parent))
                {
                    if (syncStuSendQuestion.IsStuanswersSameWithAnswer)
                    {
                        Font textFont = new Font("Microsoft YaHei UI", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
                        Color textColor = Color.FromArgb(0x33, 0x33, 3);
                        Size imgGuidSize = new Size(0xf5, 0xff);
                        Size imgMaxSize = new Size(220, 200);
                        Size textBorderSize = new Size(0xf5, 0x19);
                        Image guidImg = Resources.学生666;
                        // The GIF overlay is shown with empty text, using fixed sizes for the
                        // guide image, the maximum image size and the text area.
                        string text = string.Format("", new object[0]);
                        this.ShadowGif(guidImg, text, textFont, textColor, this.pageBackGroundColor, imgGuidSize, imgMaxSize, textBorderSize, ShowLocation.CenterParent, 2);
                    }
                    else
                    {
                        string strToast = string.Format("不对哦,问问老师吧~继续加油相信你", new object[0]);
                        // The toast is sized by measuring its text with a 12-pixel font on this
                        // control's graphics.
                        Graphics gs = base.CreateGraphics();
                        Font font = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                        SizeF sizeText = gs.MeasureString(strToast, font);
                        ToastShowControl.ShowToast(ToastType.None, strToast, sizeText, Color.Transparent, Color.FromArgb(0x77, 0x87, 0x95), null, ShowLocation.CenterScreen, 2);
                    }
                }
                // Keeps the picker above other windows after the feedback is shown.
                this.ansSelectedComp.BringToFront();
                this.ansSelectedComp.TopMost = true;
            }
        }

        /// <summary>
        /// Creates the observer toast and its shadow form, anchored to the bottom-right of the
        /// primary screen's working area, 20 pixels from the right and 35 from the bottom.
        /// </summary>
        private void SetObserverToast()
        {
            this.observerToastShadow = new ClassToastShadow();
            this.observerToastShadow.Owner = base.ParentForm;
            this.observerToast = new ObserverToast();
            // With a 1920 by 1040 working area and a 300 by 120 toast, the toast sits at (1600,
            // 885).
            this.observerToast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.observerToast.Width - 20, (Screen.PrimaryScreen.WorkingArea.Height - this.observerToast.Height) - 0x23);
            this.observerToast.SetFormShadow(this.observerToastShadow);
            // When the toast resizes, it and its shadow are re-anchored so the bottom-right
            // margins stay the same.
            this.observerToast.SetSizeChangeHandle(delegate {
                this.observerToast.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.observerToast.Width - 20, (Screen.PrimaryScreen.WorkingArea.Height - this.observerToast.Height) - 0x23);
                this.observerToastShadow.Location = this.observerToast.Location;
            });
        }

        /// <summary>
        /// Forwards observer changes to the toast, which must already exist from SetObserverToast.
        /// </summary>
        private void onObserverChange(List<ObserverAction> observerActions)
        {
            this.observerToast.OnObserverChanged(observerActions);
        }

        /// <summary>
        /// Closes the observer toast and whatever it shows. It does nothing if the toast was never
        /// created.
        /// </summary>
        private void closeObserverToast()
        {
            if (this.observerToast != null)
            {
                this.observerToast.CloseAll();
            }
        }

        /// <summary>
        /// Enables or disables the left toolbar buttons together, then repaints the control.
        /// </summary>
        private void SetLeftBtnEnable(bool b)
        {
            this.btnChart.Enabled = b;
            this.btnUploadImg.Enabled = b;
            this.btnUpload.Enabled = b;
            this.btnSelect.Enabled = b;
            this.btnShieldEye.Enabled = b;
            this.btnEraser.Enabled = b;
            this.btnBlack.Enabled = b;
            this.btnClose.Enabled = b;
            base.Refresh();
        }

        /// <summary>
        /// Reacts to the other side joining. before is true when they were already in the room at
        /// our own join. Calls within 2 seconds of the last handled one are ignored.
        /// </summary>
        public void OnClassSessionOtherJoinRoom(bool before)
        {
            if ((DateTime.Now - this.joinRoomInterval).TotalSeconds >= 2.0)
            {
                this.joinRoomInterval = DateTime.Now;
                this.otherReallyCorrectJoinClass = true;
                YxLogger.Info(string.Format("【对方已在课堂】:{0}", before));
                // When they were already present, only an already-in-class toast is shown, with no
                // mute or ring.
                if (before)
                {
                    if (this.mUserType == UserType.teacher)
                    {
                        this.ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudnetAlreadyInClassroom, true), 3);
                    }
                    else
                    {
                        this.ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherAlreadyEnterClassRoom, true), 3);
                    }
                }
                else
                {
                    // A fresh join reapplies local muting to the session audio if mute is set.
                    if (this.mute)
                    {
                        this.classSession.Audio().Mute(true);
                    }
                    if (this.mUserType == UserType.teacher)
                    {
                        // The toast text depends on whether g_startTime has been set yet, so the
                        // first join of the lesson is worded differently from a later rejoin.
                        if (Global.g_startTime <= 0L)
                        {
                            this.ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentEnteredClassroom, true), 5);
                        }
                        else
                        {
                            this.ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentEnterClassroom, true), 5);
                        }
                    }
                    else if ((this.mUserType == UserType.student) || (this.mUserType == UserType.parent))
                    {
                        if (Global.g_startTime <= 0L)
                        {
                            this.ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherEnteredClassroom, true), 5);
                        }
                        else
                        {
                            this.ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherEntered, true), 5);
                        }
                    }
                    // The join ring plays only once per session, and never for QA lessons.
                    if (!this.dingring && (Global.g_lessonType != SchedulingLessonType.QALESSON))
                    {
                        Global.PlayClassTipRing(SysSettingBll.Instance.fudaoRingMusicFullPath);
                    }
                }
                // dingring is set on both branches, so an already-present notification also stops
                // any later ring.
                this.dingring = true;
                // The lesson start time is stamped once, on the first handled join, and is kept
                // afterwards.
                if (Global.g_startTime == 0L)
                {
                    Global.g_startTime = TimeHelper.ConvertDataTimeToLong(DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Shows a reconnecting toast and logs the disconnect. Reconnection is reported through
        /// OnClassSessionReconnected.
        /// </summary>
        public void OnClassSessionDisconnected()
        {
            ShowToast("网络断开，正在重连... 请稍等");
            YxLogger.Info(string.Format("【ClassSession】连接断开", new object[0]));
        }

        public void OnClassSessionReconnected()
        {
            ShowToast("网络已经连接上");
            YxLogger.Info(string.Format("【RTM】OnReconnected...", new object[0]));
        }

        /// <summary>
        /// Only Leave, the two network-unusual states and a backend kick produce a toast. Other
        /// states are ignored.
        /// </summary>
        public void OnClassSessionOtherStateChanged(Liveroom.ClientStatus state)
        {
            switch (state)
            {
                case Liveroom.ClientStatus.Leave:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextSix, true));
                    break;

                case Liveroom.ClientStatus.Local_Network_unusual:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextSeven, true));
                    break;

                case Liveroom.ClientStatus.Remote_Network_unusual:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextEight, true));
                    break;

                case Liveroom.ClientStatus.KickOff_By_Backend:
                    this.ShowToast(EnumHelper.GetDescription(UserStatusText.TextTen, true));
                    break;
            }
        }

        /// <summary>
        /// Passes a received reward GIF to the reward handler, then logs its type and URL.
        /// </summary>
        public void OnClassSessionReceiveGif(DorvoTia.Core.Classroom.SyncSendReward gifInfo)
        {
            this.ReceivedSyncSendRewardData(gifInfo);
            YxLogger.Info(string.Format("收到动态图:rewardType = {0},url={1}", gifInfo.rewardType, gifInfo.url));
        }

        /// <summary>
        /// Passes a received question to ReceiveSyncSendQuestionData before logging it, so the log
        /// follows the UI handling.
        /// </summary>
        public void OnClassSessionReceiveQuestion(DorvoTia.Core.Classroom.SyncSendQuestion question)
        {
            this.ReceiveSyncSendQuestionData(question);
            YxLogger.Info(string.Format("【INFO】收到题目,questionId:{0},answers:{1}", question.questionId, question.answers));
        }

        /// <summary>
        /// Restores this session's saved local board images on a background thread while a
        /// modal-looking alert and an opaque layer cover the whiteboard. Live sync data is
        /// re-enabled only when the replay ends.
        /// </summary>
        private void RecoveryDrawBoard(int sessionId)
        {
            LogManager.WriteInfo(string.Format("开始恢复本地画板", new object[0]));
            // Saved files live in a folder named by the session id under the board image path, as
            // board_BG{n}.json and board_BG{n}.png.
            string BgPath = Path.Combine(SysSettingBll.g_PelrozoBoardImgPath, sessionId.ToString());
            string format = "png";
            string originname = "board_BG";
            int originNum = FileHelper.FindMaxNumFile(BgPath, format, originname);
            // At least 5 slots are always tried. If the highest numbered file is 3 or none exists,
            // i runs 1..5; if it is 8, i runs 1..8.
            if ((originNum == -1) || (originNum < 5))
            {
                originNum = 5;
            }
            this.recoverFrmAlert = new FrmAlert(AlertType.Yes, "提示", "正在恢复本节课画板的历史内容，请稍等...", "退出课堂", "");
            Thread thr = new Thread(delegate {
                for (int i = 1; i <= originNum; i++)
                {
                    Rectangle targetRect = default(Rectangle);
                    // This branch runs only while itemReadJson is null and slot i has a json file.
                    // ReadJsonFile is given the text, and itemReadJson is read afterwards to place
                    // the matching png.
                    if ((itemReadJson == null) && File.Exists(string.Format(@"{0}\{1}.json", BgPath, "board_BG" + i)))
                    {
                        using (StreamReader reader = File.OpenText(string.Format(@"{0}\{1}.json", BgPath, "board_BG" + i)))
                        {
                            string text = reader.ReadToEnd();
                            if (text != null)
                            {
                                this.ReadJsonFile(text);
                            }
                            // The uploading-cache flag is raised before the image is drawn. Any
                            // failure while loading or drawing is written to the console and the
                            // loop moves on.
                            Global.UploadingCacheStatus = true;
                            try
                            {
                                if (itemReadJson != null)
                                {
                                    targetRect = new Rectangle(itemReadJson.x, itemReadJson.y, itemReadJson.width, itemReadJson.height);
                                    Image img = Image.FromFile(string.Format(@"{0}\{1}.png", BgPath, "board_BG" + i));
                                    switch (itemReadJson.boardShowMode)
                                    {
                                        // Inner-size mode shrinks an image larger than the real
                                        // page to the page size, otherwise draws it as is.
                                        case BoardShowMode.ModeInnerSize:
                                            if ((img.Width > this.whiteBoard.RealPageSize.Width) || (img.Height > this.whiteBoard.RealPageSize.Height))
                                            {
                                                Image temImgScale = (Image)ImageHelper.ZoomPicture(new Bitmap(img), new Size(this.whiteBoard.RealPageSize.Width, this.whiteBoard.RealPageSize.Height));
                                                this.whiteBoard.DrawImage(temImgScale);
                                            }
                                            else
                                            {
                                                this.whiteBoard.DrawImage(img);
                                            }
                                            break;

                                        // Image-show mode compares against the single image area
                                        // and draws into the saved rectangle, using a page-size
                                        // zoomed copy when the image is larger.
                                        case BoardShowMode.ModeImgShow:
                                            if ((img.Width > this.whiteBoard.SingleImageArea.Width) || (img.Height > this.whiteBoard.SingleImageArea.Height))
                                            {
                                                Image temImgScale = (Image)ImageHelper.ZoomPicture(new Bitmap(img), new Size(this.whiteBoard.RealPageSize.Width, this.whiteBoard.RealPageSize.Height));
                                                this.whiteBoard.DrawImageByRect(temImgScale, targetRect);
                                            }
                                            else
                                            {
                                                this.whiteBoard.DrawImageByRect(img, targetRect);
                                            }
                                            break;

                                        // Keep-size mode draws a bitmap copy at the saved
                                        // rectangle without scaling.
                                        case BoardShowMode.ModeKeepSize:
                                            this.whiteBoard.DrawImageByRect(new Bitmap(img), targetRect);
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex);
                            }
                        }
                        // Each saved transform is replayed as a fixed-position move over the saved
                        // rectangle at Y 90. Its alpha is capped by the current tool alpha, so a
                        // transform alpha of 0.5 gives 127 unless the tool alpha is lower.
                        if ((itemReadJson != null) && (itemReadJson.transformList != null))
                        {
                            foreach (ItemTransform trs in itemReadJson.transformList)
                            {
                                this.whiteBoard.DoActionMove(targetRect.X, 90, targetRect.Width, targetRect.Height, null, Color.FromArgb(Math.Min(this.toolColor.Alpha, Convert.ToInt32(trs.alpha * 255.0)), this.drawToolColor), size, style, MoveStatus.moveFixPos);
                            }
                        }
                        // A 200 ms pause between slots paces the replay.
                        Thread.Sleep(200);
                    }
                    else if (itemReadJson != null)
                    {
                        targetRect = new Rectangle(itemReadJson.x, itemReadJson.y, itemReadJson.width, itemReadJson.height);
                        using (StreamReader reader = File.OpenText(string.Format(@"{0}\{1}.json", BgPath, itemReadJson.BorQId)))
                        {
                            string originalJson = reader.ReadToEnd();
                            if (originalJson != null)
                            {
                                this.ReadJsonFile(originalJson);
                            }
                            try
                            {
                                if ((itemReadJson.boardShowMode == BoardShowMode.ModeImgShow) && (itemReadJson != null))
                                {
                                    foreach (ItemTransform trs in itemReadJson.transformList)
                                    {
                                        this.whiteBoard.DoActionMove(targetRect.X, 90, targetRect.Width, targetRect.Height, null, Color.FromArgb(Math.Min(this.toolColor.Alpha, Convert.ToInt32(trs.alpha * 255.0)), this.drawToolColor), size, style, MoveStatus.moveFixPos);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex);
                            }
                        }
                        Thread.Sleep(200);
                    }
                    else
                    {
                        Thread.Sleep(200);
                    }
                }
                // After the last slot and a 700 ms wait, sync receiving is re-enabled and the
                // whiteboard is told the operation finished, unless the board was disposed
                // meanwhile.
                Thread.Sleep(0x2bc);
                if (!this.whiteBoard.IsDisposed)
                {
                    this.EnableClassframReciveSyncDataEvent();
                    this.whiteBoard.SetOptionFinished();
                }
            });
            // The alert's close button is hidden, so its Yes button is the only way out of it.
            this.recoverFrmAlert.bt_Close_Visible(false);
            // Yes stops sync receiving, aborts the replay thread, finishes the whiteboard
            // operation and closes the alert. It then quits the classroom with an End status
            // through BeginInvoke, after this handler returns.
            this.recoverFrmAlert.YesHandler += new EventHandler(delegate (object sender, EventArgs e) {
                this.DisEnableClassframReciveSyncDataEvent();
                thr.Abort();
                this.whiteBoard.SetOptionFinished();
                this.recoverFrmAlert.Close();
                base.BeginInvoke(new Action(() => this.QuitClassroom(YxFudao_PC.SynerelApi.LiveStatus.End)));
            });
            // The opaque layer blocks the whiteboard until OnClassSessionSyncCompleted hides it.
            this.opRecoveryCmd.ShowOpaqueLayer(this.whiteBoard, 100, true, "");
            this.recoverFrmAlert.TopMost = true;
            this.recoverFrmAlert.Show();
            // Marked as background so the replay thread does not keep the process alive.
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// Logs the start of remote board sync. The UI stays locked until
        /// OnClassSessionSyncCompleted.
        /// </summary>
        public void OnClassSessionSyncStart()
        {
            YxLogger.Info(string.Format("【同步远端画板】开始.", new object[0]));
        }

        /// <summary>
        /// Unlocks the toolbar and removes the recovery overlay. recoverFrmAlert must already have
        /// been created by RecoveryDrawBoard.
        /// </summary>
        public void OnClassSessionSyncCompleted()
        {
            YxLogger.Info(string.Format("【同步画板】完成.", new object[0]));
            this.SetLeftBtnEnable(true);
            this.opRecoveryCmd.HideOpaqueLayer(this.whiteBoard);
            // If the recovery alert is still open, it is closed and the board scrolls to show its
            // lowest content.
            if (!this.recoverFrmAlert.IsDisposed)
            {
                this.recoverFrmAlert.Close();
                // The scroll target is how far the content runs past one page. A DrawBottom of
                // 2400 with a page height of 1600 scrolls to 800, and content shorter than a page
                // causes no scroll.
                int val = this.whiteBoard.DrawBottom - this.whiteBoard.RealPageSize.Height;
                if (val > 0)
                {
                    this.whiteBoard.ScrollTo(val);
                }
            }
        }
    }
}
