/*
 * Wires the drawing board's left toolbar: picking the pen and its colour, the shape toolbar, the
 * resource panel, inserting a local image, rotating or docking a selected area, and the two
 * confirmation dialogs that leave the class. Handlers share a few fields. curSeletedPenBtn,
 * selectPenColor and lastPenRecord carry the pen choice into the whiteboard. curOperateOtherBotton
 * names the button whose popup is open, so its MouseLeave handler keeps the highlight.
 * isInRotateEditStatus tracks the rotate editor. Most click handlers first call
 * JudgeChartEditStatusFirst and/or JudgeRotateEditStatusFirst, which ask the user to leave shape
 * sending or rotate editing and stop the action if they decline. Pictures from the file dialog,
 * the resource panel's area capture and similar sources all reach the board through
 * SelectImgCallback.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Net.Sockets;

using FenvaTix.Core.Classroom;
using WhiteBoardDll;
using YxFudao_PC.Properties;

using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using TalveLix.Log;
using TalveLix;
using FenvaTix;
using YxFudao_PC.View.ClassRoom_new;
using CaldeTix;
using YxFudao_PC.View.ClassRoom_old;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DrawBoardMainForm : UserControl, ClassSessionListener, IMessageFilter
    {
        /// <summary>
        /// Maps curSeletedPenBtn's Name to a colour and also stores it in selectPenColor. Name
        /// checks run before the eraser reference check, and a name that matches nothing returns
        /// Black without touching selectPenColor. curSeletedPenBtn must be set before this is
        /// called.
        /// </summary>
        public Color GetCurrentSelectedPenColor()
        {
            if (curSeletedPenBtn.Name == "BlackPen")
            {
                selectPenColor = Color.Black;
                return Color.Black;
            }
            else if (curSeletedPenBtn.Name == "RedPen")
            {
                selectPenColor = Color.Red;
                return Color.Red;
            }
            else if (curSeletedPenBtn.Name == "BluePen")
            {
                selectPenColor = Color.Blue;
                return Color.Blue;
            }
            else if (curSeletedPenBtn.Name == "GreenPen")
            {
                // Opaque pure green (R 0, G 255, B 0); Color.Green in System.Drawing is the darker
                // (0,128,0), so the ARGB value is spelled out.
                selectPenColor = Color.FromArgb(255, 0, 255, 0);
                return Color.FromArgb(255, 0, 255, 0);
            }
            else if (curSeletedPenBtn == btnEraser)
            {
                selectPenColor = Color.Transparent;
                return Color.Transparent;
            }
            else
                return Color.Black;
        }

        /// <summary>
        /// Pen button click. After both edit-mode guards it records the pen in curSeletedPenBtn
        /// and, for the button named btnBlack, turns penFlag into a colour and a matching icon. It
        /// then rebuilds lastPenRecord with that colour, puts the whiteboard into line drawing,
        /// closes the other popups and toggles the pen tool popup.
        /// </summary>
        private void btnBlack_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            // || short-circuits, so if the user declines to leave shape sending, the rotate prompt
            // is never shown.
            if (!JudgeChartEditStatusFirst()||!JudgeRotateEditStatusFirst()) return;
            YxLogger.Info("【画板Info】:点击画笔...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.CLICK_DrawEvent_Pen.ToString());
            Button button = (Button)sender;
            curSeletedPenBtn = button;
            if (curSeletedPenBtn.Name == "btnBlack")
            {
                btnEraser.Image = Properties.Resources.橡皮常态;
                // penFlag 0–3 selects black, red, blue or green. Any other value leaves
                // selectPenColor at whatever an earlier call set, and the icon below follows that
                // earlier colour.
                if (0 == penFlag)
                {
                    selectPenColor = Color.Black;
                }
                else if (1 == penFlag)
                {
                    selectPenColor = Color.Red;
                }
                else if (2 == penFlag)
                {
                    selectPenColor = Color.Blue;
                }
                else if (3 == penFlag)
                {
                    selectPenColor = Color.FromArgb(255, 0, 255, 0);
                }
                // 设置画笔颜色
                if (selectPenColor == Color.Red)
                {
                    btnBlack.Image = Properties.Resources.画笔选中红色;
                }
                else if (selectPenColor == Color.FromArgb(255, 0, 255, 0))
                {
                    btnBlack.Image = Properties.Resources.画笔选中绿色;
                }
                else if (selectPenColor == Color.Blue)
                {
                    btnBlack.Image = Properties.Resources.画笔选中蓝色;
                }
                else if (selectPenColor == Color.Black)
                {
                    btnBlack.Image = Properties.Resources.画笔选中黑色;
                }
            }


            // Only the colour changes; the width comes from the previous lastPenRecord, which must
            // already exist.
            lastPenRecord = new Pen(selectPenColor, lastPenRecord.Width);
            whiteBoard.SwitchToDrawLineState(lastPenRecord.Color, lastPenRecord.Width);
            if (mChartToolBarFrm.Visible == true)
            {
                mChartToolBarFrm.Visible = false;
                btnSelect.Image = Resources.selectDefault;
                btnChart.Image = Resources.nav_icon_tx_default;
            }
            if (frmEraserTool.Visible == true)
            {
                frmEraserTool.Visible = false;
            }
            // A second click on an open pen popup closes it. Otherwise the popup opens 7 px right
            // of flp_LeftTool and 34 px below the button's top. For example, flp_LeftTool.Right =
            // 60 and button Y = 100 put it at (67, 134).
            if (frmPenTool.Visible == true)
            {
                SetFunctionBtnImageToDefault();
                frmPenTool.Visible = false;
            }
            else
            {
                SetFunctionBtnImageToDefault();
                frmPenTool.Visible = true;
                frmPenTool.BringToFront();
                frmPenTool.Location = new Point(flp_LeftTool.Right + 7, button.Location.Y + 34);
            }
            // Runs last so it sees the curSeletedPenBtn set above.
            setLeftPanelStyle(curSeletedPenBtn);
        }

        /// <summary>
        /// Hovering the pen button only opens the pen popup, never closes it, and positions it from
        /// btnBlack rather than from sender. The shape toolbar and eraser popup are closed first so
        /// only one popup shows.
        /// </summary>
        private void btnBlack_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button button = (Button)sender;
            if (mChartToolBarFrm.Visible == true)
            {
                mChartToolBarFrm.Visible = false;
                btnSelect.Image = Resources.selectDefault;
                btnChart.Image = Resources.nav_icon_tx_default;
            }
            if (frmEraserTool.Visible == true)
            {
                frmEraserTool.Visible = false;
            }
            
            if (frmPenTool.Visible == false)
            {
                SetFunctionBtnImageToDefault();
                frmPenTool.Visible = true;
                frmPenTool.BringToFront();
                frmPenTool.Location = new Point(flp_LeftTool.Right + 7, btnBlack.Location.Y + 34);
            }
        }
        /// <summary>
        /// 设置按钮资源状态
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="status"></param>
        public void SetTargetBtnBackImg(Button btn, int status)
        {
            if (btn == btnBlack)
            {
                if (status == 0)// 未选择
                {
                    btn.Image = Properties.Resources.画笔常态黑色;
                }
                else
                {
                    btn.Image = Properties.Resources.画笔选中黑色;
                }
            }
            else if (btn == btnEraser)
            {
                if (status == 1)
                {
                    btn.Image = Properties.Resources.橡皮选中;
                }
                else
                {
                    btn.Image = Properties.Resources.橡皮常态;
                }
            }
            else if (btn == btnSelect)
            {
                if (status == 1)
                {
                    btn.Image = Properties.Resources.selectPressed;
                }
                else
                {
                    btn.Image = Properties.Resources.selectDefault;
                }
            }
            else if (btn == btnUpload)
            {
                if (status == 1)
                {
                    btn.Image = Properties.Resources.nav_icon_wj__selected;
                }
                else
                {
                    btn.Image = Properties.Resources.nav_icon_wj__default;
                }
            }
            else if (btn == btnUploadImg)
            {
                if (status == 1)
                {
                    // Only the selected icon varies with mUserType; the default icon is the same
                    // for every user type.
                    btn.Image = mUserType == UserType.teacher? Properties.Resources.nav_icon_zp__selected: Properties.Resources.图片选择_主题二;
                }
                else
                {
                    btn.Image = Properties.Resources.nav_icon_zp__default;
                }
            }
            else if (btn == btnChart)
            {
                if (status == 1)
                {
                    btn.Image = Properties.Resources.nav_icon_tx__selected;
                }
                else
                {
                    btn.Image = Properties.Resources.nav_icon_tx_default;
                }
            }
            else if (btn == btnShieldEye)
            {
                if (status == 1)
                {
                    btn.Image = mUserType == UserType.teacher ? Properties.Resources.护眼模式选中 : Properties.Resources.护眼模式选中_主题二;
                }
                else
                {
                    btn.Image = mUserType == UserType.teacher ? Properties.Resources.护眼模式未选 : Properties.Resources.护眼模式常规_主题二;
                }
            }
            else if (btn == btn_CourseExtenInfo)
            {
                // The details button stays in its selected look while mCourseDetaiFrm is visible,
                // even when status is 0.
                if (status == 1|| mCourseDetaiFrm.Visible)
                {
                    btn.Image = mUserType == UserType.teacher ? Properties.Resources.课堂详情_主题1: Properties.Resources.详情选中_主题二;
                }
                else
                {
                    btn.Image = mUserType == UserType.teacher ? Properties.Resources.shangke_icon_xiangqing_disabled : Properties.Resources.详情_主题二;
                }
            }
            else if (btn == this.btnClose)
            {
                // btnClose has four icons per user type: selected or normal, each in a muted and
                // an unmuted form chosen by TeacherSetMicMute.
                if (mUserType == UserType.teacher)
                {
                    if (status == 1)
                    {
                        if (TeacherSetMicMute == true)
                        {
                            btn.Image = Properties.Resources.课堂设置静音选中_主题1;
                        }
                        else
                        {
                            btn.Image = Properties.Resources.课堂设置选中_主题1;
                        }

                    }
                    else
                    {
                        if (TeacherSetMicMute == true)
                        {
                            btn.Image = Properties.Resources.课堂设置静音_主题1;
                        }
                        else
                        {
                            btn.Image = Properties.Resources.课堂设置_主题1;
                        }
                    }
                }
                else
                {
                    if (status == 1)
                    {
                        if (TeacherSetMicMute == true)
                        {
                            btn.Image = Properties.Resources.课堂设置静音选中_主题2;
                        }
                        else
                        {
                            btn.Image = Properties.Resources.课堂设置选中_主题2;
                        }

                    }
                    else
                    {
                        if (TeacherSetMicMute == true)
                        {
                            btn.Image = Properties.Resources.课堂设置静音_主题2;
                        }
                        else
                        {
                            btn.Image = Properties.Resources.课堂设置_主题2;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 恢复功能按钮的初始状态
        /// </summary>
        private void SetFunctionBtnImageToDefault()
        {
            
            btnChart.Image = Resources.nav_icon_tx_default;
            btnUpload.Image = Resources.nav_icon_wj__default;
            btnUploadImg.Image = Resources.nav_icon_zp__default;
        }

        /// <summary>
        /// Receives a finished shape image, draws it on the session whiteboard with
        /// ImageDrawType.BOTH, and returns focus to btnChart.
        /// </summary>
        private void mChartDrawBoardFrm_ChartFinishedCallBack(WhiteBoardDll.InsertImageMeta meta)
        {
            InsertImageMeta tempMeta = meta.Clone();
            classSession.Whiteborad().DrawImage(meta, ImageDrawType.BOTH);
            tempMeta.Dispose();
            btnChart.Focus();
        }

        /// <summary>
        /// While the shape toolbar is the active popup (curOperateOtherBotton is btnChart), leaving
        /// the button keeps its highlight.
        /// </summary>
        private void btnChart_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
                return;
            SetTargetBtnBackImg(btnChart, 0);
        }

        /// <summary>
        /// Opens the shape toolbar. Marking btnChart as curOperateOtherBotton keeps it highlighted
        /// after the pointer leaves. The pen popup, resource page and selection popup are hidden so
        /// only this toolbar is open.
        /// </summary>
        private void btnChart_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (!JudgeRotateEditStatusFirst()) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.CLICK_DrawEvent_TuXing.ToString());
            YxLogger.Info("【画板Info】:点击快捷图形...");
            HidePicChartShow();
            Button btn = (Button)sender;
            curOperateOtherBotton = btnChart;
            if (frmPenTool.Visible == true)
            {
                frmPenTool.Visible = false;
                btnSelect.Image = Resources.selectDefault;
            }
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnChart, 1);
            mChartToolBarFrm.BringToFront();
            // x = 1; y sits three btnClose heights above flp_LeftDown's bottom. For example,
            // Bottom 700, toolbar height 200 and btnClose height 40 give y = 700 − 200 − 120 =
            // 380.
            mChartToolBarFrm.Location = new Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 3 * btnClose.Height);
            mChartToolBarFrm.Visible = true;
            if (_resPage != null && _resPage.Visible)
            {
                _resPage.Visible = false;
            }
            if (mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
        }

        /// <summary>
        /// e.Location is relative to the button, so the rectangle is its client area. The toolbar
        /// shows while the pointer is reported inside that area and hides as soon as a move is
        /// reported outside it.
        /// </summary>
        private void btnChart_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle rec = new Rectangle(0, 0, btnChart.Width, btnChart.Height);
            if (!rec.Contains(e.Location))
            {
                mChartToolBarFrm.Visible = false;
            }
            else
            {
                mChartToolBarFrm.Visible = true;
                mChartToolBarFrm.Location = new Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 3 * btnClose.Height);

                SetTargetBtnBackImg(btnChart, 1);
            }
        }

        /// <summary>
        /// Returns true at once when not in shape editing. Otherwise it shows a modal yes/no alert:
        /// OK leaves shape editing and returns true, while any other result returns false so the
        /// caller abandons its action.
        /// </summary>
        bool JudgeChartEditStatusFirst()
        { 
               if(IsInChartEditStatus ){
                   FrmAlert m_alert=new FrmAlert(AlertType.YesOrNo,"退出编辑","进行其他操作，请先退出发送图形，是否退出发送图形?","退出","取消");
                   if (m_alert.ShowDialog() == DialogResult.OK)
                   {
                       this.mChartDrawBoardFrm.LeaveEdit();
                        return true;
                   }
                   else
                   {
                        return false;
                   }

               }

               return true;

        }
        private void flp_LeftTool_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a left click in the 25×25 square at the top-right corner closes the chart preview.
        /// With a width of 300 that is x 275–299 and y 0–24, since Rectangle.Contains excludes the
        /// right and bottom edges.
        /// </summary>
        private void picChartShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int xylength = 25;
                Rectangle rec = new Rectangle(picChartShow.Width - xylength, 0, xylength, xylength);
                if (rec.Contains(e.Location))
                {
                    HidePicChartShow();
                }
            }
        }

        /// <summary>
        /// Shared hover handler: any button it is attached to shows its selected icon through
        /// SetTargetBtnBackImg.
        /// </summary>
        private void OtherBtn_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            SetTargetBtnBackImg(btn, 1);
        }

        /// <summary>
        /// The button with an open popup keeps its highlight, and btnBlack is skipped because its
        /// icon reflects the pen colour rather than hover.
        /// </summary>
        private void OtherBtn_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
                return;
            if (btn == btnBlack) return;

            SetTargetBtnBackImg(btn, 0);
        }

        /// <summary>
        /// 课件教室课件上传（本地图片选择上传）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUploadImage_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            LogManager.WriteInfo("【画板Info】:点击本地图片选择发送...");
            if (!JudgeChartEditStatusFirst()) return;
            if (!JudgeRotateEditStatusFirst()) return;
            if (_resPage != null && _resPage.Visible)
            {
                _resPage.Visible = false;
            }
            if (mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
            }
            if (mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnUploadImg, 1);

            curOperateOtherBotton = btnUploadImg;

            OpenFileDialog ofd = new OpenFileDialog();
            // Four description|pattern pairs, one extension each; the user sees one type at a time
            // in the dialog's type list.
            ofd.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png|JPEG|*.jpeg";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The selector is shown maximized and modally with the chosen path; when a picture
                // is confirmed in it, SelectImgCallback is the delegate it is given to call.
                FrmImgSelector frmImgSelector = new FrmImgSelector(ImgSelectorMode.Show);
                frmImgSelector.SetOpResourceFormType(ResourceMain.OpResourceForm.DrawBoard,false);
                frmImgSelector.StartPosition = FormStartPosition.CenterScreen;
                frmImgSelector.WindowState = FormWindowState.Maximized;
                frmImgSelector.ImgName = ofd.FileName;
                frmImgSelector.selectDelegate = SelectImgCallback;
                frmImgSelector.ShowDialog();
                ofd.Dispose();
            }
            curOperateOtherBotton = null;
            SetTargetBtnBackImg(btnUploadImg, 0);
        }

        /// <summary>
        /// 图片选择完成后的回调
        /// </summary>
        /// <param name="selectImg"></param>
        public void SelectImgCallback(Image selectImg, double scalex = 0.6)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    LessonImgMeta lessonImgMeta = new LessonImgMeta();
                    lessonImgMeta.m_eImgType = LessonImgType.PdfImg;
                    InsertImageMeta meta = new InsertImageMeta();
                    meta.srcImg = selectImg;
                    meta.scaleX = scalex;
                    // Horizontal scale comes from the argument, vertical scale is fixed. For
                    // example, scalex 0.8 gives 0.8 × 0.6, while the default gives 0.6 × 0.6.
                    meta.scaleY = 0.6;

                    meta.positionType = InsertImagePositionType.Center;
                    meta.imgType = InsertImageType.PDF_Img;
                    lessonImgMeta.insertImgMeta = meta;

                    loadCourseImgComp_HandleLoadNextImgItemCallBack(lessonImgMeta);

                };
                this.Invoke(method);
            }
            else
            {
                LessonImgMeta lessonImgMeta = new LessonImgMeta();
                lessonImgMeta.m_eImgType = LessonImgType.PdfImg;
                InsertImageMeta meta = new InsertImageMeta();
                meta.srcImg = selectImg;
                meta.scaleX = scalex;
                meta.scaleY = 0.6;
                meta.positionType = InsertImagePositionType.Center;
                meta.imgType = InsertImageType.PDF_Img;
                lessonImgMeta.insertImgMeta = meta;
                loadCourseImgComp_HandleLoadNextImgItemCallBack(lessonImgMeta);
            }

        }

        /// <summary>
        /// Toggles the resource page. If it is open, it is hidden, the file button is
        /// un-highlighted and panel_left repainted. Otherwise the page is created on first use,
        /// shown at (132, 20) and brought to front, with the shape toolbar and selection popup
        /// hidden.
        /// </summary>
        private void btnUploadFile_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.CLICK_DrawEvent_File.ToString());
            LogManager.WriteInfo("【画板Info】:点击文件"); 
            if (!JudgeChartEditStatusFirst()) return;
            if (!JudgeRotateEditStatusFirst()) return;

            if (_resPage != null && _resPage.Visible)
            {
                if (_resPage != null)
                {
                    _resPage.Visible = false;
                }
                SetTargetBtnBackImg(btnUpload, 0);
                curOperateOtherBotton = null;

                panel_left.Refresh();
            }
            else
            {
                SetFunctionBtnImageToDefault();
                curOperateOtherBotton = btnUpload;
                SetTargetBtnBackImg(btnUpload, 1);

                // The page is built once, so its three callbacks are subscribed only once no
                // matter how often it is reopened.
                if (_resPage == null)
                {

                    //创建ResourceMain界面
                    _resPage = new ResourceMain(ResourceMain.OpResourceForm.DrawBoard);
                    _resPage.ResourceSelectedCallBack += _resPage_ResourceSelectedCallBack;
                    _resPage.CurAreaImageCallBack += _resPage_CurAreaImageCallBack;
                    _resPage.LessonImgShowItemSelectedCallBack += _resPage_LessonImgShowItemSelectedCallBack;
                    _resPage.Location = new System.Drawing.Point(132, 20);
                    // The Contains check keeps the page from being added to this.Controls twice.
                    if(!this.Controls.Contains(_resPage))
                        this.Controls.Add(_resPage);

                }
                _resPage.Visible = true;
                _resPage.BringToFront();
                if (mChartToolBarFrm != null && mChartToolBarFrm.Visible)
                {
                    mChartToolBarFrm.Visible = false;
                }
                if (mToolboxItemSeletecdDrawSelectFrm.Visible)
                {
                    mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                }

            }



        }

        /// <summary>
        /// An area picked in the resource page is inserted like a local picture, at the given
        /// scale, and the file button's highlight is cleared.
        /// </summary>
        private void _resPage_CurAreaImageCallBack(Image targetImage, double scale=0.6)
        {
            SelectImgCallback(targetImage, scale);
            SetTargetBtnBackImg(btnUpload, 0);
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// Only DOCUMENT resources are handled. In RGBimg mode the resource is recorded in cwinfo's
        /// courseware list and loaded into loadCourseImgComp, which is made visible. Other document
        /// modes only clear the highlight, and non-document resources change nothing, so the file
        /// button stays highlighted.
        /// </summary>
        private void _resPage_ResourceSelectedCallBack(YxFudao_PC.SynerelApi.TeacherResource res)
        {

            if (res.ResType == ResourceType.DOCUMENT)
            {
                if (res.showMode == ResShowMode.RGBimg)//PDF文档显示方式，替换共享桌面显示
                {
                    if (btnAddRes.Visible) btnAddRes.Visible = false;
                    loadCourseImgComp.Visible = true;
                    CSItem csitem = new CSItem();
                    csitem.id = res.id;
                    csitem.type = 1; 
                    csitem.name = res.title;
                    csitem.resourceUrl = res.url;
                    cwinfo.CourseWaresInfoList.Add(csitem);
                    loadCourseImgComp.AddResource(res);
                }
                SetTargetBtnBackImg(btnUpload, 0);
                curOperateOtherBotton = null;
            }
        }

        /// <summary>
        /// The item's dataItem joins the courseware list only when present; the item itself is
        /// added to loadCourseImgComp either way.
        /// </summary>
        private void _resPage_LessonImgShowItemSelectedCallBack(LessonImgShowItem item, Object obj)
        {
            if (btnAddRes.Visible) btnAddRes.Visible = false;
            if (item.dataItem != null)
            {
                cwinfo.CourseWaresInfoList.Add(item.dataItem);
            }
            loadCourseImgComp.AddImgShowItem(item, obj,true);
            SetTargetBtnBackImg(btnUpload, 0);
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// Ignored while the rotate editor is already visible. Otherwise it puts the whiteboard
        /// into rotate-area selection and closes the selection popup with its highlight.
        /// </summary>
        private void btnRotate_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (isInRotateEditStatus && rotateDrawBoard != null && rotateDrawBoard.Visible) return;
            YxLogger.Info("【Info】点击旋转图");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.CLICK_DrawEvent_RotatePicture.ToString());
            whiteBoard.BeginToSelectRotateArea();
            if (mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                SetTargetBtnBackImg(btnSelect, 0);
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            curOperateOtherBotton = null;
        }

        /// <summary>
        /// Builds the rotate editor hidden inside panelDish and wires its presenter. On finish, the
        /// rotated result is drawn on the session whiteboard, but only when both the session and
        /// the result are non-null. On leaving edit mode, focus moves on, the editor hides and
        /// isInRotateEditStatus and the toolbar highlights are cleared.
        /// </summary>
        private void initRotateFrm()
        {
            rotateDrawBoard = new RotateDrawBoard();
            rotateDrawBoard.Visible = false;
            rotateDrawBoardPresenter = new RotateDrawBoardPresenter(rotateDrawBoard);
            rotateDrawBoardPresenter.SetFinishRotateHandler((targetMeta,rotateType)=>
               {
                   if (classSession == null || targetMeta == null) 
                   { 
                   }else
                       classSession.Whiteborad().DrawRotate(targetMeta, rotateType);
               });
            rotateDrawBoardPresenter.SetLeaveRotateEidtHandler(() =>
            {
                whiteBoard.SetNextFocus();
                rotateDrawBoard.Visible = false;
                curOperateOtherBotton = null;
                SetFunctionBtnImageToDefault();
                isInRotateEditStatus = false;
            });
            panelDish.Controls.Add(rotateDrawBoard);
        }

        /// <summary>
        /// Clears the presenter only when both the editor and presenter were created by
        /// initRotateFrm.
        /// </summary>
        private void closeRotateFrm()
        {
            if (rotateDrawBoard != null && rotateDrawBoardPresenter != null)
            {
                rotateDrawBoardPresenter.ClearAll();
            }
        }
        /// <summary>
        /// A zero-size area (start equals end, as from a click without a drag) is ignored.
        /// Otherwise, if the editor exists and is hidden, the whole visible canvas is captured as
        /// background, the area is handed to the presenter in that order, and the editor is shown.
        /// </summary>
        private void TransferRotateMetaCallBack(DrawMeta meta)
        {
            if (meta.startPoint.X == meta.endPoint.X && meta.startPoint.Y == meta.endPoint.Y)
            {
            }else if(rotateDrawBoard!=null&&!rotateDrawBoard.Visible)
            {
                isInRotateEditStatus = true;
                InsertImageMeta backImage = whiteBoard.GetCurVisibleBoardImageMeta(
                    CaptureCanvasLevel.CompleteCanvas_Image_Other);
                rotateDrawBoardPresenter.ResetBackgroundImage(backImage);
                rotateDrawBoardPresenter.ResetRotateMeta(meta);
                rotateDrawBoard.Visible = true;
                rotateDrawBoard.BringToFront();
                whiteBoard.SetNextFocus();
            }
        }
        /// <summary>
        /// true,表示退出
        /// </summary>
        /// <returns></returns>
        bool JudgeRotateEditStatusFirst()
        {
            if (isInRotateEditStatus && rotateDrawBoard != null && rotateDrawBoard.Visible)
            {
                FrmAlert m_alert = new FrmAlert(AlertType.YesOrNo, "退出编辑", "进行其他操作，请先退出发送旋转图形，是否退出发送旋转图形?", "退出", "取消");
                if (m_alert.ShowDialog() == DialogResult.OK)
                {
                    if (rotateDrawBoardPresenter != null&& rotateDrawBoard!=null)
                    {
                        rotateDrawBoardPresenter.doOnCancelRotate();

                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                isInRotateEditStatus = false;
                return true;
            }
        }

        /// <summary>
        /// Starts dock-area selection on the whiteboard after the rotate guard, and closes the
        /// selection popup and its highlight.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (!JudgeRotateEditStatusFirst()) return;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.CLICK_DrawEvent_BlackChoose.ToString());
            whiteBoard.BeginToSelectDockArea();
            if (mToolboxItemSeletecdDrawSelectFrm.Visible)
            {
                SetTargetBtnBackImg(btnSelect, 0);
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            curOperateOtherBotton = null;
            YxLogger.Info("【Info】点击选择区域");
        }

        /// <summary>
        /// Opens the selection popup, highlighted as the current button. It sits one btnClose
        /// height higher than the shape toolbar (four heights above flp_LeftDown's bottom instead
        /// of three). The resource page and shape toolbar are hidden.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            YxLogger.Info("【画板Info】:点击锁定黑板...");
            if (!JudgeChartEditStatusFirst()) return;
            curOperateOtherBotton = btnSelect;
            SetFunctionBtnImageToDefault();
            SetTargetBtnBackImg(btnUpload, 0);
            SetTargetBtnBackImg(btnSelect, 1);
            mToolboxItemSeletecdDrawSelectFrm.Visible = true;
            mToolboxItemSeletecdDrawSelectFrm.BringToFront();
            mToolboxItemSeletecdDrawSelectFrm.Location = new Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 4 * btnClose.Height);
            if (_resPage != null && _resPage.Visible)
            {
                _resPage.Visible = false;
            }
            if (mChartToolBarFrm != null && mChartToolBarFrm.Visible)
            {
                mChartToolBarFrm.Visible = false;
            }
        }

        /// <summary>
        /// Same hover rule as btnChart_MouseMove: the popup shows while the pointer is over the
        /// button's client area and hides once a move is reported outside it.
        /// </summary>
        private void btnSelect_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            Rectangle rec = new Rectangle(0, 0, btnSelect.Width, btnSelect.Height);
            if (!rec.Contains(e.Location))
            {
                mToolboxItemSeletecdDrawSelectFrm.Visible = false;
            }
            else
            {
                mToolboxItemSeletecdDrawSelectFrm.Visible = true;
                mToolboxItemSeletecdDrawSelectFrm.Location = new Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 4 * btnClose.Height);
                SetTargetBtnBackImg(btnSelect, 1);
            }
        }

        /// <summary>
        /// The selection button keeps its highlight while it is curOperateOtherBotton.
        /// </summary>
        private void btnSelect_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            if (btn == curOperateOtherBotton)
                return;
            SetTargetBtnBackImg(btn, 0);
        }
        /// <summary>
        /// 关闭直播课
        /// </summary>
        private void CloseQAclass()
        {
            m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "确认要结束本次辅导吗？", "确认结束", "取消");
            m_alert.bt_Close_Visible(false);
            m_alert.YesHandler += (obj, args) =>
            {
                m_alert.InvokeClose();
                StartRemark();
                CloseClassShow(true);
            };
            m_alert.NoHandler += (obj, args) =>
            {
            };
            m_alert.ShowDialog();
            m_alert.Close();
        }
        /// <summary>
        /// 小于5分钟退出课堂
        /// </summary>
        private void CloseClassBeforeFiveMinu()
        {
            m_alert = new FrmAlert(AlertType.YesOrNo, "提示", "选择退出后，本节课还可以再进入，请确认是否要退出？", "确认", "取消");
            m_alert.bt_Close_Visible(true);
            m_alert.YesHandler += (obj, args) =>
            {
                CloseClassShow(false);
                YxLogger.Info(string.Format("关闭课堂界面..."));
                m_alert.InvokeClose();
                ShowToast("成功退出课堂");
            };
            m_alert.NoHandler += (obj, args) =>
            {
                m_alert.InvokeClose();
            };
            m_alert.ShowDialog();
        }

    }
}
