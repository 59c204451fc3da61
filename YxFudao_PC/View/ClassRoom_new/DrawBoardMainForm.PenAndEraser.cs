/*
 * Part of the whiteboard control that handles the pen and eraser tools, the eye-shield mode, the
 * first-use hint bubbles and the classroom chat window. Clicks and popup callbacks change the
 * shared tool state (selected colour, widths, selected button) and pass it to the whiteboard
 * through its SwitchTo… methods. PreFilterMessage runs for every mouse move in the application and
 * keeps each tool popup open only while the cursor stays over its button or the popup itself. The
 * eye-shield popup sets setClassEyeClassVisible, and while that flag is set the filter keeps the
 * settings popup from closing. The eraser overlay mirrors erase strokes received from the other
 * side of the class over the drawing panel.
 */
using AxWMPLib;
using Ionic.Zip;
using KS3;
using log4net;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RobotpenGateway;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using WhiteBoardDll;
using TalveLix.Log;
using FenvaTix.Core.Classroom;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ClassRoom_old;
using Timer = System.Windows.Forms.Timer;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 画板主窗体
    /// </summary>
    public partial class DrawBoardMainForm : UserControl, ClassSessionListener, IMessageFilter
    {
		#region 摄像头拍照

		public void ShowPicChartShow()
		{
			// Only teachers get the chart-button hint; for any other user type it is hidden. The
			// settings hint below is checked for every user type.
			if (mUserType == UserType.teacher)
			{
				if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ChartBtn))
				{
					// The hint is placed relative to the bottom of the lower toolbar, in button
					// heights: with btnClose 40 px high it sits 240 px above flp_LeftDown.Bottom.
					picChartShow.Location = new Point(1, flp_LeftDown.Bottom - 6 * btnClose.Height);
					picChartShow.Visible = true;
					QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ChartBtn, 1);
				}
			}
			else
			{
				HidePicChartShow();
			}


			if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ClassrSet))
			{
				picSetShow.Location = new Point(1, flp_LeftDown.Bottom - 3 * btnClose.Height + 47);
				picSetShow.Visible = true;
				QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ClassrSet, 1);
			}
		}
		#endregion
		#region 橡皮擦相关
		private void initEraserToolFrm()
		{
			frmEraserTool = new FrmEraserTool();

			frmEraserTool.BringToFront();
			// Choosing a size (small 15, middle 30, big 60 px, told by the eraser button's name)
			// re-runs the eraser click with btnEraser as sender so that the new width is applied.
			// That click also toggles the eraser popup's visibility.
			frmEraserTool.frmEraserSelectCallBack += delegate (Button eraserBtn)
			{
				int eraserWidth = eraserBtn.Name == "bigEraser" ? 60 : eraserBtn.Name == "middleEraser" ? 30 : 15;
				selectEraserWidth = eraserWidth;
				btnEraser_Click(btnEraser, null);
				TalveLix.Log.YxLogger.Info("【画板Info】:橡皮擦宽度：" + selectEraserWidth);
			};
			frmEraserTool.TopLevel = true;
			frmEraserTool.Owner = ParentForm;
		}

		private void btnEraser_Click(object sender, EventArgs e)
		{
			if (sender == null)
				return;


			// The eraser is not switched on while a chart edit or a rotate edit still has to be
			// settled.
			if (!JudgeChartEditStatusFirst() || !JudgeRotateEditStatusFirst())
				return;

			TalveLix.Log.YxLogger.Info("【画板Info】:点击橡皮擦...");
			// Puts the pen button back to its unselected image in the current colour. This happens
			// only when the colour equals one of the four colours tested here.
			if (selectPenColor == Color.Black)
			{
				btnBlack.Image = Resources.画笔常态黑色;
			}
			else if (selectPenColor == Color.Red)
			{
				btnBlack.Image = Resources.画笔常态红色;
			}
			else if (selectPenColor == Color.Green)
			{
				btnBlack.Image = Resources.画笔常态绿色;
			}
			else if (selectPenColor == Color.Blue)
			{
				btnBlack.Image = Resources.画笔常态蓝色;
			}


			TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Inperfect, StaticsEvent.AE_CL_ToolEraser.ToString());
			Button btn = (Button)sender;
			// Opening the eraser closes the pen popup and resets the select and chart buttons to
			// their default images.
			if (frmPenTool.Visible)
			{
				frmPenTool.Visible = false;
				btnSelect.Image = Resources.selectDefault;
                btnChart.Image = Resources.nav_icon_tx_default;
            }
			if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.Eraser))
			{
				frmEraserGuide.Location = new Point(flp_LeftTool.Right + 2, btnEraser.Top + flp_LeftTool.Top);
				frmEraserGuide.Visible = true;
				QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.Eraser, 3);
			}

			SetTargetBtnBackImg(btn, 1);
			curSeletedPenBtn = btn;


			whiteBoard.SwitchToEraseState(selectEraserWidth);
            // While a shape or rectangle is being drawn, the draw type is left as it is, so only
            // the eraser width is changed.
            if (whiteBoard.CurrentDrawType != DrawOpType.DRAWING_SHAPE && whiteBoard.CurrentDrawType != DrawOpType.DRAWING_RECTANGLE)
            {
                whiteBoard.CurrentDrawType = DrawOpType.ERASE;
            }

            // The popup is placed 7 px to the right of the tool bar and 34 px below the top of the
            // clicked button.
            if (frmEraserTool.Visible)
			{
				frmEraserTool.Visible = false;
			}
			else
			{
				frmEraserTool.Visible = true;
				frmEraserTool.BringToFront();
				frmEraserTool.Location = new Point(flp_LeftTool.Right + 7, btn.Location.Y + 34);
			}
			SetFunctionBtnImageToDefault();
			setLeftPanelStyle(curSeletedPenBtn);
		}
		/// <summary>
		/// 鼠标悬浮到橡皮按钮上
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEraser_MouseEnter(object sender, EventArgs e)
		{
			if (sender == null)
				return;
			Button btn = (Button)sender;
			// Hovering the eraser closes the chart toolbar and the pen popup together, even if
			// only one of them was open.
			if (mChartToolBarFrm.Visible || frmPenTool.Visible)
			{
				mChartToolBarFrm.Visible = false;
				frmPenTool.Visible = false;
				btnChart.Image = Resources.nav_icon_tx_default;
			}
			SetFunctionBtnImageToDefault();
			// Hovering only ever opens the eraser popup. Closing it is left to PreFilterMessage or
			// to a click.
			if (!frmEraserTool.Visible)
			{
				SetFunctionBtnImageToDefault();
				frmEraserTool.Visible = true;
				frmEraserTool.BringToFront();
				frmEraserTool.Location = new Point(flp_LeftTool.Right + 7, btnEraser.Location.Y + 34);
			}
		}
		#endregion
		private void SetPenFlag(int intFlag)
		{
			penFlag = intFlag;
		}
		private void initReciveEraserFrm()
		{
			// The overlay is sized and placed in screen coordinates over panelDish, so it covers
			// the drawing area.
			frmEraserArea.setFormProperty(PointToScreen(panelDish.Location), panelDish.Width, panelDish.Height);
			frmEraserArea.BringToFront();
			frmEraserArea.Owner = ParentForm;
			// Whenever the overlay becomes visible, its isVisible flag decides whether it stays
			// visible. Hiding goes through without a check.
			frmEraserArea.VisibleChanged += (s, e) =>
			{
				//如果需要显示擦除框
				if (!frmEraserArea.Visible)
				{
					return;
				}
				frmEraserArea.Visible = frmEraserArea.isVisible;
			};
			// Show creates the overlay window, and the next line hides it at once, so it is ready
			// before the first erase arrives.
			frmEraserArea.Show();
			frmEraserArea.Visible = false;
		}
		/// <summary>
		/// 接收对应橡皮擦的参数
		/// </summary>
		/// <param name="pointmeta"></param>
		/// <param name="offsetTop"></param>
		private void ReciveEraserCallBack(DrawMeta pointmeta, int offsetTop)
		{
			//老师端上课当中缩小学习界面
			if (frmEraserArea == null || isCurMainFormMinmized)
			{
				return;
			}
			// The overlay's eraser size follows the width of the received pen.
			frmEraserArea.setEraserWidth((int)pointmeta.drawPen.Width);
			frmEraserArea.BringToFront();
			// Each point moves the overlay in turn, so it ends at the last point of the stroke. Y
			// is shifted up by offsetTop: the point (200, 350) with offsetTop 50 places it at
			// (200, 300).
			for (int index = 0; index < pointmeta.pointLsit.Count; index++)
			{
				int y = (int)pointmeta.pointLsit[index].Y - offsetTop;
				int x = (int)pointmeta.pointLsit[index].X;
				frmEraserArea.setEraserLocation(x, y);
			}

		}
		private void frmPenTool_frmPenSelectCallBack(Button btn, float penWidth)
		{

			// Choosing a pen resets the cursor to the arrow and the eraser button to its normal
			// image, which undoes any eraser selection.
			if (btn == null) return;
			whiteBoard.SetMouseIcon(Cursors.Arrow);
			btnEraser.Image = Resources.橡皮常态;
			curSeletedPenBtn = btn;
			// The button name chooses the colour and the penFlag value 0 to 3. For any other name
			// the previous colour is kept.
			if (btn.Name == "BlackPen")
			{
				btnBlack.Image = Resources.画笔选中黑色;
				selectPenColor = Color.Black;
				SetPenFlag(0);
				TalveLix.Log.YxLogger.Info("【画板Info】:点击【黑色】画笔...");
			}
			else if (btn.Name == "RedPen")
			{
				btnBlack.Image = Resources.画笔选中红色;
				selectPenColor = Color.Red;
				SetPenFlag(1);
				TalveLix.Log.YxLogger.Info("【画板Info】:点击【红色】画笔...");
			}
			else if (btn.Name == "BluePen")
			{
				btnBlack.Image = Resources.画笔选中蓝色;
				selectPenColor = Color.Blue;
				SetPenFlag(2);
				TalveLix.Log.YxLogger.Info("【画板Info】:点击【蓝色】画笔...");
			}
			else if (btn.Name == "GreenPen")
			{
				btnBlack.Image = Resources.画笔选中绿色;
				// Green is set as ARGB (0, 255, 0), not as Color.Green.
				selectPenColor = Color.FromArgb(0, 255, 0);
				SetPenFlag(3);
				TalveLix.Log.YxLogger.Info("【画板Info】:点击【绿色】画笔...");
			}
			TalveLix.Log.YxLogger.Info("【画板Info】:画笔宽度：" + penWidth.ToString());
			// The pen is stored in lastPenRecord and recordPenColor so the last colour and width
			// stay known after a switch to another tool.
			lastPenRecord = new Pen(selectPenColor, penWidth);
			whiteBoard.SwitchToDrawLineState(lastPenRecord.Color, lastPenRecord.Width);
			recordPenColor = selectPenColor;
			if (frmPenTool.Visible)
			{
				// Focus moves to the pen button before its popup is hidden.
				btnBlack.Focus();
				frmPenTool.Visible = false;
			}
			// Whatever button chose the pen, the pen button becomes the selected one.
			curSeletedPenBtn = btnBlack;
			setLeftPanelStyle(btnBlack);
		}
		/// <summary>
		/// The selected button is drawn 75 px wide and the other one 56 px. Any other button leaves
		/// both widths as they are.
		/// </summary>
		private void setLeftPanelStyle(Button btn)
		{
			panel_left.Width = 78;
			if (btn == btnEraser)
			{
				btnEraser.Width = 75;
				btnBlack.Width = 56;
			}
			else if (btn == btnBlack)
			{
				btnEraser.Width = 56;
				btnBlack.Width = 75;
			}
		}
		private void btnShieldEye_Click(object sender, EventArgs e)
		{
			if (sender == null)
				return;

			TalveLix.Log.YxLogger.Info("【画板Info】:点击护眼模式...");

			TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Inperfect, StaticsEvent.AE_CL_ToolEyeShield.ToString());

			frmShield.Visible = true;
			// The flag keeps the settings popup open in PreFilterMessage while the eye-shield
			// popup is shown.
			setClassEyeClassVisible = true;
			frmShield.Location = new Point(flp_LeftDown.Right + 7 + classTeacherSetFrm.Width, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 152);
			whiteBoard.SetNextFocus();
		}
		private void btnShieldEye_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null)
				return;
			Rectangle rect = new Rectangle(0, 0, btnShieldEye.Width, btnShieldEye.Height);
			// The rectangle is in the button's own client coordinates, the same space as
			// e.Location, so the popup hides as soon as the cursor leaves the button.
			if (!rect.Contains(e.Location))
			{
				frmShield.Visible = false;
			}
			else
			{
				frmShield.Visible = true;
				frmShield.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - frmShield.Height - 2 * btnClose.Height - btn_CourseExtenInfo.Height - 5);
				SetTargetBtnBackImg(btnShieldEye, 1);
			}

		}
		private void btnShieldEye_MouseLeave(object sender, EventArgs e)
		{
			if (sender == null)
				return;
			Button btn = (Button)sender;
			// The selected button keeps its highlighted background when the mouse leaves it.
			if (btn == curSeletedPenBtn)
				return;
			SetTargetBtnBackImg(btn, 0);
		}
		private void frmShield_sheildEyeColorCallBack(ShieldEyeMode mode, float val)
		{
			frmShieldEye.Visible = true;
			frmShieldEye.ShowFrmShieldEyeMode(mode, val);
		}
		private void frmShield_shieldTransparentValueCallBack(float value)
		{
			// Transparency changes arriving before the eye-shield layer exists are dropped.
			if (frmShieldEye == null)
				return;
			frmShieldEye.SetFrmShieldEyeTransparent(value);
		}

		/// <summary>
		/// Returns false on every path, so the message is never consumed and still reaches its
		/// control. Only 0x200 (WM_MOUSEMOVE) messages are handled.
		/// </summary>
		public bool PreFilterMessage(ref Message message)
		{
			Message msg = message;
			int _convertMove = 34;
			int _convertGap = 2;
			if (msg.Msg != 0x200)
			{
				return false;
			}
			Control obj1 = Control.FromHandle(msg.HWnd);
			if (obj1 == null)
			{
				return false;
			}
			// Control.MousePosition is in screen coordinates. Each button's hot zone is also
			// converted to screen coordinates and is 80×56 px from the button's top-left corner.
			Point p = Control.MousePosition;
			// The filter stays installed while the form is torn down, so disposed controls end the
			// check here.
			if (flp_LeftTool.IsDisposed || btnBlack.IsDisposed || frmPenTool.IsDisposed || frmEraserTool.IsDisposed)
				return false;
			Rectangle rtPenTool1 = new Rectangle((flp_LeftTool.Right), _convertMove, frmPenTool.Width, frmPenTool.Height);
			Rectangle pentoolbtn = new Rectangle(btnBlack.RectangleToScreen(btnBlack.ClientRectangle).Location, new Size(80, 56));
			// Inside a hot zone, a hidden popup stays hidden, because hovering does not open it
			// here. A visible popup is pinned back to its place. Outside the zone the popup is
			// closed. The same pattern repeats for every popup below.
			if (pentoolbtn.Contains(p) || rtPenTool1.Contains(p))
			{
				if (frmPenTool.Visible != true)
					frmPenTool.Visible = false;
				else
				{
					frmPenTool.Visible = true;
					frmPenTool.Location = new Point(flp_LeftTool.Right + 7, btnBlack.Location.Y + _convertMove);

				}

			}
			else
			{
				if (frmPenTool.Visible)
				{
					frmPenTool.Visible = false;
				}
			}
			Rectangle erasertoolbtn = new Rectangle(btnEraser.RectangleToScreen(btnEraser.ClientRectangle).Location, new Size(80, 56));
			Rectangle rtEraserTool1 = new Rectangle((flp_LeftTool.Right), _convertMove + btnEraser.Location.Y, frmEraserTool.Width, frmEraserTool.Height);
			if (erasertoolbtn.Contains(p) || rtEraserTool1.Contains(p))
			{
				if (frmEraserTool.Visible != true)
					frmEraserTool.Visible = false;
				else
				{
					frmEraserTool.Visible = true;
					frmEraserTool.Location = new Point(flp_LeftTool.Right + 7, btnEraser.Top + _convertMove);
				}
			}
			else
			{
				if (frmEraserTool.Visible)
				{
					frmEraserTool.Visible = false;
				}
			}

			//Chartbtn
			Rectangle Chartbtn = new Rectangle(btnChart.RectangleToScreen(btnChart.ClientRectangle).Location, new Size(80, 56));
			Rectangle rtChartbtn = new Rectangle(flp_LeftDown.Right + _convertGap, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 2 * btnClose.Height - 8,
				mChartToolBarFrm.Width + _convertGap, mChartToolBarFrm.Height);
			if (Chartbtn.Contains(p) || rtChartbtn.Contains(p))
			{
				if (mChartToolBarFrm.Visible != true)
					mChartToolBarFrm.Visible = false;
				else
				{
					mChartToolBarFrm.Visible = true;
					mChartToolBarFrm.Location = new Point(1, flp_LeftDown.Bottom - mChartToolBarFrm.Height - 3 * btnClose.Height);
				}

			}
			else
			{
				if (mChartToolBarFrm.Visible)
				{
					mChartToolBarFrm.Visible = false;
                    btnChart.Image = Resources.nav_icon_tx_default;
                }
			}

			//Drawbtn
			Rectangle Drawbtn = new Rectangle(btnSelect.RectangleToScreen(btnSelect.ClientRectangle).Location, new Size(80, 56));
			Rectangle rtDrawbtn = new Rectangle(flp_LeftDown.Right + _convertGap, Drawbtn.Y - mToolboxItemSeletecdDrawSelectFrm.Height / 2 + 10,
				mToolboxItemSeletecdDrawSelectFrm.Width + _convertGap, mToolboxItemSeletecdDrawSelectFrm.Height);
			if (Drawbtn.Contains(p) || rtDrawbtn.Contains(p))
			{
				if (mToolboxItemSeletecdDrawSelectFrm.Visible != true)
					mToolboxItemSeletecdDrawSelectFrm.Visible = false;
				else
				{
					mToolboxItemSeletecdDrawSelectFrm.Visible = true;
					mToolboxItemSeletecdDrawSelectFrm.Location = new Point(1, flp_LeftDown.Bottom - mToolboxItemSeletecdDrawSelectFrm.Height - 4 * btnClose.Height);
				}
			}
			else
			{
				if (mToolboxItemSeletecdDrawSelectFrm.Visible)
				{
					mToolboxItemSeletecdDrawSelectFrm.Visible = false;
					btnSelect.Image = Resources.selectDefault;
                }
            }

            //classroomBtn
            Rectangle shieldbtn = new Rectangle(flp_LeftDown.Right + 7 + classTeacherSetFrm.Width, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 189, frmShield.Width + _convertGap + 2, frmShield.Height + 5);
			Rectangle shieldClass = new Rectangle(flp_LeftDown.Right + 7, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 192, classTeacherSetFrm.Width + _convertGap + 3, 73);
			// This block runs before the settings block: when the cursor leaves the eye-shield
			// area, the flag is cleared first, so the settings popup can close in the same mouse
			// move.
			if (shieldbtn.Contains(p) || shieldClass.Contains(p))
			{
				if (frmShield.Visible != true)
					frmShield.Visible = false;
				else
				{
					frmShield.Visible = true;
					frmShield.Location = new Point(flp_LeftDown.Right + 7 + classTeacherSetFrm.Width, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 152);
				}
			}
			else
			{
				if (frmShield.Visible)
				{
					frmShield.Visible = false;
					setClassEyeClassVisible = false;
				}
			}

			// Without the course detail popup the filter returns here, and the settings popup is
			// neither kept nor closed by this pass.
			if (mCourseDetaiFrm == null)
			{
				return false;
			}
			Rectangle CourseDetaibtn = new Rectangle(btn_CourseExtenInfo.RectangleToScreen(btn_CourseExtenInfo.ClientRectangle).Location, new Size(80, 56));
			Rectangle rtCourseDetaiFrm = new Rectangle(flp_LeftDown.Right + _convertGap, CourseDetaibtn.Y - mCourseDetaiFrm.Height + btn_CourseExtenInfo.Height + 25,
				mCourseDetaiFrm.Width + _convertGap, mCourseDetaiFrm.Height);
			if (rtCourseDetaiFrm.Contains(p) || CourseDetaibtn.Contains(p))
			{
				if (mCourseDetaiFrm.Visible != true)
					mCourseDetaiFrm.Visible = false;
				else
				{
					mCourseDetaiFrm.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - mCourseDetaiFrm.Height - btnClose.Height);
					mCourseDetaiFrm.Visible = true;
					SetTargetBtnBackImg(btn_CourseExtenInfo, 1);
				}

			}
			else
			{
				if (mCourseDetaiFrm.Visible)
				{
					mCourseDetaiFrm.Visible = false;
					SetTargetBtnBackImg(btn_CourseExtenInfo, 0);
				}
			}

			Rectangle closebtn = new Rectangle(btnClose.RectangleToScreen(btnClose.ClientRectangle).Location, new Size(80, 56));
			Rectangle rtSetting = new Rectangle(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 25,
				classTeacherSetFrm.Width + _convertGap + 3, classTeacherSetFrm.Height + 5);
			if (closebtn.Contains(p) || rtSetting.Contains(p))
			{
				if (classTeacherSetFrm.Visible != true)
					classTeacherSetFrm.Visible = false;
				else
				{
					classTeacherSetFrm.Visible = true;
					classTeacherSetFrm.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 25);
					SetTargetBtnBackImg(btnClose, 1);
				}
			}
			else
			{
				// The settings popup closes outside its area only when the eye-shield popup has
				// not set the flag.
				if (!setClassEyeClassVisible)
				{
					classTeacherSetFrm.Visible = false;
					SetTargetBtnBackImg(btnClose, 0);
				}
			}

			return false;
		}
		#region 公共方法
		private void CloseOrOpenMic(bool flag, object sender, EventArgs e)
		{
			// The mute toggle itself is done by the course detail popup's mic handler. Here the
			// flag is stored, the settings button is highlighted and the choice is logged.
			mCourseDetaiFrm.btnMic_Click(sender, e);
			TeacherSetMicMute = flag;
			SetTargetBtnBackImg(btnClose, 1);
			var logdis = flag ? "click mute audio true" : "click mute audio false";
			YxStaticLoger.Instance.LogWithType(EnumHelper.GetDescription(TalveLix.Log.StaticLogInfoBll.LogType.StrongRemind, true), logdis);
		}
		private void picSetShow_MouseDown(object sender, MouseEventArgs e)
		{
			picSetShow.Visible = false;
			// The hint is removed from its parent as well as hidden, so it does not come back. The
			// parent check covers a second click after removal.
			if (picSetShow.Parent != null)
			{
				picSetShow.Parent.Controls.Remove(picSetShow);
			}
		}
		protected override void WndProc(ref Message m)
		{
			// Dropping 0x14 (WM_ERASEBKGND) means the control's background is not erased before
			// painting.
			if (m.Msg == 0x14) return;
			base.WndProc(ref m);
		}
		/// <summary>
		/// 添加ImChatframe
		/// </summary>
		private void SetClassImChatFrm()
		{
			try
			{
				account = Global.g_peerUserName;
				// If there is no peer account, the chat cannot be built: a warning is shown and
				// the chat panel is hidden.
				if (account == "" || account == null)
				{
					ToastShowControl.ShowToast(ToastType.Warning, "获取课堂消息联系人信息失败", null, ShowLocation.CenterParent, 2);
					panelIM.Visible = false;
					return;
				}
				chatRoomFrm = new IMRoomFrm(account, TalveLix.Process.IM.ImProcessManager.Instance.imManager);
				//回调事件
				chatRoomFrm.SetKickoutCallback(new TalveLix.Process.IM.IMKickoutInClassHandler(() =>
				{
					// The chat lost its sign-in and the user chose to log in again: the window is told
					// first (it closes with Abort, which goes back to the login), then the class display ends.
					if (KickOutNewDrwaBoardMainFormHandler != null)
						KickOutNewDrwaBoardMainFormHandler();
					CloseClassShow(false);
				}));
				// A new message only swaps the chat button's image to its incoming-message
				// version.
				chatRoomFrm.SetReciveNewMessageHintCallback(new IMRoomFrm.ReciveNewMessageHintHandler(() =>
				{
					btn_IMForm.Image = Resources.课堂消息来电;
				}));
				chatRoomFrm.Location = new Point(100, 100);
				chatRoomShadow = new ChatRoomShadow();
				chatRoomShadow.Location = new Point(100, 100);
				chatRoomShadow.BringToFront();
				chatRoomShadow.MouseDown += new MouseEventHandler(chatRoomShadow_MouseDown);
				chatRoomShadow.MouseMove += new MouseEventHandler(chatRoomShadow_MouseMove);
				chatRoomShadow.MouseUp += new MouseEventHandler(chatRoomShadow_MouseUp);
				chatRoomShadow.VisibleChanged += new EventHandler(ChatRoomShadow_VisibleChanged);
				chatRoomShadow.transferMouseWheelEventCallback += new ChatRoomShadow.transferMouseWheelEventHandler(chatRoomFrm.textBoxMouseWheelEventCallback);
				chatRoomShadow.transferMouseClickEventCallback += new ChatRoomShadow.transferMouseClickEventHandler(chatRoomFrm.textBoxMouseDownEventCallback);
				// Owner chain: the chat window is owned by the shadow window, and the shadow is
				// owned by the parent form. The shadow passes mouse wheel and click events on to
				// the chat window's handlers.
				chatRoomFrm.Owner = chatRoomShadow;
				chatRoomShadow.Owner = ParentForm;
			}
			catch (Exception ex)
			{
				// Any failure while building the chat is only logged, and the class keeps running
				// without the chat.
				YxLogger.Error(String.Format("【ERROR】SetClassImChatFrm,{0}" + ex.Message, ex));
			}
		}
        #endregion
    }
}
