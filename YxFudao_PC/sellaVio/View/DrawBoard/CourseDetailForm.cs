/*
 * Shows a fixed-size panel of live tutoring session details with network-stability bars, and
 * drives microphone mute and playback volume. At construction a background worker fetches the
 * session's extended info and both parties' display names into shared global data, then sets the
 * other-party label. Callers push samples through AddNetWorkStatus or refreshCourseDetailForm.
 * Each marshals to the UI thread, rebuilds the labels from the globals through SetBasicInfo,
 * appends a sample to the own or other list, and invalidates the matching picture box, whose paint
 * handler draws the newest bars. refreshCourseDetailForm also reports today's total seconds to
 * subscribers, while mute and volume fields pick the button icons on click, hover and leave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using sellaVio.Class;
using sellaVio.Class.Audio;
using sellaVio.Class.Fudao;
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.Gui;
using sellaVio.Properties;

namespace sellaVio.View.DrawBoard
{
	/// <summary>
	/// Session-details panel. All public update methods re-enter themselves on the UI thread
	/// through a blocking Invoke, so every label and list change happens on that thread.
	/// </summary>
	public class CourseDetailForm : GuiMain
	{
		/// <summary>
		/// Receives today's total in seconds, as computed by TotalTotalSec.
		/// </summary>
		public delegate void RefreshTodayTimeDelegate(int totalsec);

		private const int Statis_Seconds_Total = 180;

		private const int Add_Meta_Seconde_Span = 4;

		public EventHandler CloseHandler;

		/// <summary>
		/// Backing field for RefreshTodayTimeCallBack. refreshCourseDetailForm reads it directly to
		/// raise the event.
		/// </summary>
		private RefreshTodayTimeDelegate _refreshTodayTimeCallBack;

		/// <summary>
		/// Server-reported total for today. The background worker writes it and UI-thread code
		/// reads it, and it stays 0 until a fetch succeeds.
		/// </summary>
		private int todayTotalMiliSec;

		/// <summary>
		/// Seconds elapsed since g_fudaoBeginTime. It is recomputed on every SetBasicInfo call, so
		/// any value assigned from outside is overwritten by the next refresh.
		/// </summary>
		public int curTimesTotalSec = 0;

		/// <summary>
		/// Microphone mute state. Only btnMic_Click flips it, and each new network sample copies
		/// it.
		/// </summary>
		public bool mute = false;

		/// <summary>
		/// Tracks only the speaker button's click toggle, and only btnSpeak_Click reads it.
		/// </summary>
		private bool bSpeaker = false;

		private CourseExtenInfo courseExtinfo;

		/// <summary>
		/// Own-side samples. Entries are only appended, and painting reads just the newest ones.
		/// </summary>
		private List<NetStatusDrawMeta> netWorkStatusDataList_Self;

		private List<NetStatusDrawMeta> netWorkStatusDataList_Other;

		/// <summary>
		/// Defaults kept when the constructor rejects its arguments. Both thresholds are handed to
		/// every NetStatusDrawMeta created here.
		/// </summary>
		private int goodThresh = 80;

		private int badThresh = 30;

		/// <summary>
		/// Last clamped volume. It starts at 1, so the speaker icon shows the sound-on state until
		/// the slider first moves.
		/// </summary>
		private uint volumeSpeakTag = 1u;

		private BackgroundWorker loadCourseExtenWork;

		/// <summary>
		/// The constructor overwrites this default with the caller's user type.
		/// </summary>
		private UserType curUserType = UserType.teacher;

		private IContainer components;

		private Label label1;

		private Panel p_topBar;

		private CCWin.SkinControl.SkinLabel skinLabel1;

		private CCWin.SkinControl.SkinLabel skinLabel2;

		private CCWin.SkinControl.SkinLabel skinLabel3;

		private CCWin.SkinControl.SkinLabel skinLabel4;

		private CCWin.SkinControl.SkinLabel lbl_CourseType;

		private CCWin.SkinControl.SkinLabel lbl_TeacherUserName;

		private CCWin.SkinControl.SkinLabel lbl_CourseBeginTime;

		private CCWin.SkinControl.SkinLabel lbl_TodayTimeTotal;

		private CCWin.SkinControl.SkinLabel lbl_StuUserName;

		private CCWin.SkinControl.SkinLabel skinLabel12;

		private CCWin.SkinControl.SkinLabel skinLabel5;

		private PictureBox pb_NetWorkStatus;

		private CCWin.SkinControl.SkinLabel slbl_curKeepTime;

		private CCWin.SkinControl.SkinLabel skinLabel7;

		private CCWin.SkinControl.SkinLabel skinLabel6;

		private PictureBox pb_NetWorkStatusOther;

		private CCWin.SkinControl.SkinLabel skinLabel8;

		private CCWin.SkinControl.SkinLabel lbl_Other;

		private CCWin.SkinControl.SkinLine skinLine1;

		private Button btnMic;

		private Button btnSpeak;

		private CCWin.SkinControl.SkinLabel skinLabel9;

		private MB.Controls.ColorSlider colorSlider;

		private CCWin.SkinControl.SkinLabel lbl_SessionId;

		private CCWin.SkinControl.SkinLabel SessionId;

		/// <summary>
		/// Subscribers are called synchronously on the UI thread from refreshCourseDetailForm.
		/// </summary>
		public event RefreshTodayTimeDelegate RefreshTodayTimeCallBack
		{
			add
			{
				// Lock-free subscribe. If another thread swaps the delegate between the read and
				// the CompareExchange, the loop recombines against the new value, so no handler is
				// lost.
				RefreshTodayTimeDelegate refreshTodayTimeDelegate = this._refreshTodayTimeCallBack;
				RefreshTodayTimeDelegate refreshTodayTimeDelegate2;
				do
				{
					refreshTodayTimeDelegate2 = refreshTodayTimeDelegate;
					RefreshTodayTimeDelegate value2 = (RefreshTodayTimeDelegate)Delegate.Combine(refreshTodayTimeDelegate2, value);
					refreshTodayTimeDelegate = System.Threading.Interlocked.CompareExchange<RefreshTodayTimeDelegate>(ref this._refreshTodayTimeCallBack, value2, refreshTodayTimeDelegate2);
				}
				while (refreshTodayTimeDelegate != refreshTodayTimeDelegate2);
			}
			// Uses the same retry pattern with Delegate.Remove. Removing a handler that isn't
			// subscribed leaves the delegate unchanged, so the exchange succeeds on the first
			// pass.
			remove
			{
				RefreshTodayTimeDelegate refreshTodayTimeDelegate = this._refreshTodayTimeCallBack;
				RefreshTodayTimeDelegate refreshTodayTimeDelegate2;
				do
				{
					refreshTodayTimeDelegate2 = refreshTodayTimeDelegate;
					RefreshTodayTimeDelegate value2 = (RefreshTodayTimeDelegate)Delegate.Remove(refreshTodayTimeDelegate2, value);
					refreshTodayTimeDelegate = System.Threading.Interlocked.CompareExchange<RefreshTodayTimeDelegate>(ref this._refreshTodayTimeCallBack, value2, refreshTodayTimeDelegate2);
				}
				while (refreshTodayTimeDelegate != refreshTodayTimeDelegate2);
			}
		}

		public int TotalTotalSec
		{
			get
			{
				// Mixes units: milliseconds from the server plus seconds counted locally. For
				// example, 600000 ms and 300 s give 900 s.
				return this.todayTotalMiliSec / 1000 + this.curTimesTotalSec;
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because the lines below touch btnMic and the worker
		/// later sets lbl_Other.
		/// </summary>
		public CourseDetailForm(int goodthr, int badthr, UserType curtype)
		{
			this.InitializeComponent();
			// The designer creates the mic button hidden, and this line always shows it.
			this.btnMic.Visible = true;
			this.curUserType = curtype;
			// Equal thresholds are accepted. Inverted ones, goodthr above 99, or badthr below 1
			// all fall back to 80/30. For example, (20, 40) becomes (80, 30) and (50, 50) is kept.
			if (goodthr < badthr || goodthr > 99 || badthr < 1)
			{
				this.goodThresh = 80;
				this.badThresh = 30;
			}
			else
			{
				this.goodThresh = goodthr;
				this.badThresh = badthr;
			}
			this.netWorkStatusDataList_Self = new List<NetStatusDrawMeta>();
			this.netWorkStatusDataList_Other = new List<NetStatusDrawMeta>();
			this.loadCourseExtenWork = new BackgroundWorker();
			this.loadCourseExtenWork.DoWork += delegate(object s, DoWorkEventArgs args)
			{
				try
				{
					string text = Global.g_xingLingToFudaoData.sessionInfo.sessionId;
					// The session id is read once here. If it is empty, no request is made. The
					// loop repeats only while the request ends in a WebException, with no delay
					// between tries. A success, or any other failure type, ends it. Exceptions are
					// swallowed, so the values from any earlier pass stay in place.
					while (!string.IsNullOrEmpty(text) && !this.Disposing)
					{
						// Each pass reads the session id from the globals again rather than
						// reusing the captured copy.
						BaseResult courseExtenInfo = FudaoHttpApi.GetCourseExtenInfo(Global.g_xingLingToFudaoData.sessionInfo.sessionId, this.curUserType, null);
						if (courseExtenInfo.type == BaseResultType.Success && !string.IsNullOrEmpty(courseExtenInfo.result))
						{
							this.courseExtinfo = JsonHelper.DeserializeJsonObj<CourseExtenInfo>(courseExtenInfo.result);
							if (this.courseExtinfo != null)
							{
								// totalTime is held in milliseconds; every reader divides it by
								// 1000. If deserialization returns null, the previous value stays
								// and the log line below still prints it.
								this.todayTotalMiliSec = this.courseExtinfo.data.totalTime;
							}
							Console.WriteLine(string.Format("获取实时辅导连线详情信息成功，返回持续时长totalTime={0}", this.todayTotalMiliSec));
							// The teacher side looks names up through TeacherFlatApi, and every
							// other user type goes through FudaoBeApi using the teacher id.
							if (this.curUserType == UserType.teacher)
							{
								// A teacher fetches the student's display name and takes its own
								// name from the login data. If the lookup fails, stuRealName keeps
								// whatever it held before.
								HttpResponseResult usernameConversion = TeacherFlatApi.GetUsernameConversion(Global.g_xingLingToFudaoData.sessionInfo.studentId);
								if (usernameConversion.CurrentErrorType == TeacherFlatApi.TeacherFlatApiErrorType.NoError && usernameConversion.finaleObj != null)
								{
									UsernameInfoConversion usernameInfoConversion = (UsernameInfoConversion)usernameConversion.finaleObj;
									Global.CurrentFudaoData.stuRealName = usernameInfoConversion.ShowName;
								}
								Global.CurrentFudaoData.teaRealName = Global.g_oLoginResponseData.RealName_ADD;
								// A format string with no placeholders comes back unchanged.
								// SetOtherLabelText blocks this worker thread until the UI thread
								// has applied the text.
								this.SetOtherLabelText(string.Format("学生", new object[0]));
							}
							else
							{
								HttpResponseResult usernameConversion2 = FudaoBeApi.GetUsernameConversion(Global.g_xingLingToFudaoData.sessionInfo.teacherId);
								if (usernameConversion2.CurrentErrorType == TeacherFlatApi.TeacherFlatApiErrorType.NoError && usernameConversion2.finaleObj != null)
								{
									UsernameInfoConversion usernameInfoConversion2 = (UsernameInfoConversion)usernameConversion2.finaleObj;
									Global.CurrentFudaoData.teaRealName = usernameInfoConversion2.ShowName;
									Global.CurrentFudaoData.teaFamilyName = usernameInfoConversion2.familyName;
								}
								Global.CurrentFudaoData.stuRealName = Global.g_oLoginResponseData.RealName_ADD;
								this.SetOtherLabelText(string.Format("老师", new object[0]));
							}
							// A successful fetch ends the loop even when the name lookups failed.
							break;
						}
						if (courseExtenInfo.type != BaseResultType.WebException)
						{
							break;
						}
					}
				}
				catch
				{
				}
			};
			base.Height -= 3;
			// The fetch starts last, after the thresholds and lists are set, and the constructor
			// returns without waiting for it.
			this.loadCourseExtenWork.RunWorkerAsync();
		}

		/// <summary>
		/// Sets the label naming the other party's bar. The Invoke blocks the calling thread until
		/// the UI thread has run the update.
		/// </summary>
		private void SetOtherLabelText(string text)
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = delegate()
				{
					this.SetOtherLabelText(text);
				};
				base.Invoke(method);
				return;
			}
			this.lbl_Other.Text = text;
		}

		private void CourseDetailForm_Load(object sender, EventArgs e)
		{
			// A 12 px circle replaces the slider's default thumb shape.
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddPie(0, 35, 12, 12, 0f, 360f);
			this.colorSlider.ThumbCustomShape = graphicsPath;
		}

		private void CourseDetailForm_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds every label from the global session data and the clock. AddNetWorkStatus and
		/// refreshCourseDetailForm call it on every sample, so elapsed minutes advance at the
		/// sample rate and names the worker filled in appear on the next call.
		/// </summary>
		public void SetBasicInfo()
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = delegate()
				{
					this.SetBasicInfo();
				};
				base.Invoke(method);
				return;
			}
			// The local test path fills fixed placeholder text and returns before the session id
			// is set.
			if (Global.IsLocalTest)
			{
				this.lbl_CourseType.Text = "正式课";
				this.lbl_SessionId.Text = "20180103";
				if (this.curUserType == UserType.teacher)
				{
					this.lbl_TeacherUserName.Visible = false;
					this.lbl_StuUserName.Text = "PC测试学生";
					this.lbl_StuUserName.Visible = true;
					this.skinLabel2.Visible = false;
					this.skinLabel12.Visible = true;
				}
				else if (this.curUserType == UserType.student || this.curUserType == UserType.parent)
				{
					this.lbl_StuUserName.Visible = false;
					this.lbl_TeacherUserName.Text = string.Format("{0}老师", "PC测试");
					this.lbl_TeacherUserName.Visible = true;
					this.skinLabel2.Visible = true;
					this.skinLabel12.Visible = false;
				}
				// The millisecond difference is cast to int before dividing, so 125400 ms becomes
				// 125 s.
				this.curTimesTotalSec = (int)TimeHelper.GetTwoTimeDiffMS(Global.g_fudaoBeginTime, DateTime.Now) / 1000;
				this.lbl_CourseBeginTime.Text = "2019年01月01日";
				this.slbl_curKeepTime.Text = string.Format("已进行0分钟", new object[0]);
				this.lbl_TodayTimeTotal.Text = string.Format("0 分钟", new object[0]);
				return;
			}
			// Three known lesson types get their own text, and any other value shows the
			// unknown-course text.
			if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeFormal)
			{
				this.lbl_CourseType.Text = "正式课";
			}
			else if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeFree)
			{
				this.lbl_CourseType.Text = "试听课";
			}
			else if (Global.g_xingLingToFudaoData.roomInfo.Type == Signalingproto.LessonType.LessonTypeQA)
			{
				this.lbl_CourseType.Text = "答疑课";
			}
			else
			{
				this.lbl_CourseType.Text = "未知课";
			}
			// The teacher sees the student row, while students and parents see the teacher row.
			// Any other user type leaves both rows as they were.
			if (this.curUserType == UserType.teacher)
			{
				this.lbl_TeacherUserName.Visible = false;
				this.lbl_StuUserName.Text = Global.CurrentFudaoData.stuRealName;
				this.lbl_StuUserName.Visible = true;
				this.skinLabel2.Visible = false;
				this.skinLabel12.Visible = true;
			}
			else if (this.curUserType == UserType.student || this.curUserType == UserType.parent)
			{
				this.lbl_StuUserName.Visible = false;
				// The student and parent side shows the teacher's family name with a teacher
				// suffix.
				this.lbl_TeacherUserName.Text = string.Format("{0}老师", Global.CurrentFudaoData.teaFamilyName);
				this.lbl_TeacherUserName.Visible = true;
				this.skinLabel2.Visible = true;
				this.skinLabel12.Visible = false;
			}
			this.curTimesTotalSec = (int)TimeHelper.GetTwoTimeDiffMS(Global.g_fudaoBeginTime, DateTime.Now) / 1000;
			// The month has no leading zero, the day always has two digits, and the time uses a
			// 24-hour clock.
			this.lbl_CourseBeginTime.Text = Global.g_fudaoBeginTime.ToString("yyyy年M月dd日 HH:mm");
			// Whole minutes, truncated. For example, 179 s shows 2.
			this.slbl_curKeepTime.Text = string.Format("已进行{0}分钟", this.curTimesTotalSec / 60);
			// Integer minutes, truncated. For example, 125000 ms plus 100 s is 225 s, which shows
			// 3.
			this.lbl_TodayTimeTotal.Text = (this.todayTotalMiliSec / 1000 + this.curTimesTotalSec) / 60 + "分钟";
			// The session id label is set only on this non-test path.
			this.lbl_SessionId.Text = Global.g_xingLingToFudaoData.sessionInfo.sessionId;
			Console.WriteLine(string.Format("课程号：{0}", Global.g_xingLingToFudaoData.sessionInfo.sessionId));
			Console.WriteLine(string.Format("今日累计时长：{0},本节课:{1}", this.lbl_TodayTimeTotal.Text, this.slbl_curKeepTime.Text));
		}

		/// <summary>
		/// Appends one count-based sample to a bar, chosen by type, after refreshing the labels.
		/// Sample values from this path go through RefreshNetWorkStatus's ordering check.
		/// </summary>
		public void AddNetWorkStatus(int val, int type)
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = delegate()
				{
					this.AddNetWorkStatus(val, type);
				};
				base.Invoke(method);
				return;
			}
			this.SetBasicInfo();
			// Type 3 feeds the own bar. Type 4 feeds the other party's bar, but only on the
			// teacher side. Any other type only refreshes the labels above.
			if (type == 3)
			{
				// The list field is passed by ref, but the callee only appends to it.
				this.RefreshNetWorkStatus(val, ref this.netWorkStatusDataList_Self, this.pb_NetWorkStatus);
			}
			else
			{
				if (type != 4 || this.curUserType != UserType.teacher)
				{
					return;
				}
				this.RefreshNetWorkStatus(val, ref this.netWorkStatusDataList_Other, this.pb_NetWorkStatusOther);
			}
		}

		/// <summary>
		/// Compares val with the notifyAudioCout of the last stored sample and passes both to the
		/// new sample.
		/// </summary>
		private void RefreshNetWorkStatus(int val, ref List<NetStatusDrawMeta> metalist, PictureBox picbox)
		{
			if (metalist == null || picbox == null)
			{
				return;
			}
			// With an empty list the previous count is 0. A sample whose count is lower than the
			// last stored one is dropped, so the list only moves forward.
			int num = 0;
			if (metalist.Count != 0)
			{
				num = metalist[metalist.Count - 1].notifyAudioCout;
			}
			// An equal value is kept. For example, with a last count of 10, a val of 10 is
			// appended and a val of 9 is dropped.
			if (val >= num)
			{
				// The mute state is captured with each sample, so later toggles don't recolor bars
				// already stored.
				NetStatusDrawMeta item = new NetStatusDrawMeta(val, num, this.goodThresh, this.badThresh, this.mute);
				metalist.Add(item);
				// A hidden form skips the repaint request, and the VisibleChanged handler catches
				// up when it is shown again.
				if (base.Visible)
				{
					picbox.Invalidate();
				}
			}
		}

		/// <summary>
		/// Takes packet-loss fractions for both sides and appends one sample to each bar every
		/// call. Unlike AddNetWorkStatus, it fills the other side for every user type.
		/// </summary>
		public void refreshCourseDetailForm(float udpLoss, float otherudpLoss)
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = delegate()
				{
					this.refreshCourseDetailForm(udpLoss, otherudpLoss);
				};
				base.Invoke(method);
				return;
			}
			Console.WriteLine(string.Format("刷新后返回的持续总时长：{0}", this.todayTotalMiliSec));
			this.SetBasicInfo();
			// Loss fraction to stability percent, truncated. For example, 0.25 loss gives 75.
			this.RewriteRefreshNetWorkStatus((int)((1f - udpLoss) * 100f), ref this.netWorkStatusDataList_Self, this.pb_NetWorkStatus);
			this.RewriteRefreshNetWorkStatus((int)((1f - otherudpLoss) * 100f), ref this.netWorkStatusDataList_Other, this.pb_NetWorkStatusOther);
			// Fired after the labels are refreshed, with today's total in seconds.
			if (this._refreshTodayTimeCallBack != null)
			{
				this._refreshTodayTimeCallBack(this.TotalTotalSec);
			}
		}

		private void RewriteRefreshNetWorkStatus(int val, ref List<NetStatusDrawMeta> metalist, PictureBox picbox)
		{
			if (metalist == null || picbox == null)
			{
				return;
			}
			// Unlike RefreshNetWorkStatus, every sample is appended with no ordering check.
			NetStatusDrawMeta item = new NetStatusDrawMeta(val, this.goodThresh, this.badThresh, this.mute);
			metalist.Add(item);
			if (base.Visible)
			{
				picbox.Invalidate();
			}
		}

		/// <summary>
		/// Draws the own-side bar from its sample list on each repaint.
		/// </summary>
		private void pb_NetWorkStatus_Paint(object sender, PaintEventArgs e)
		{
			this.NetWorkStatusPaint(this.netWorkStatusDataList_Self, this.pb_NetWorkStatus, e.Graphics);
		}

		private void pb_NetWorkStatusOther_Paint(object sender, PaintEventArgs e)
		{
			// A hidden other-side box skips drawing, but its samples keep accumulating.
			if (this.pb_NetWorkStatusOther.Visible)
			{
				this.NetWorkStatusPaint(this.netWorkStatusDataList_Other, this.pb_NetWorkStatusOther, e.Graphics);
			}
		}

		private void NetWorkStatusPaint(List<NetStatusDrawMeta> datalist, PictureBox picbox, Graphics g)
		{
			if (datalist == null || datalist.Count == 0 || picbox == null || g == null)
			{
				return;
			}
			// Only the newest 45 samples are drawn; older entries stay in the list. At the
			// designer width of 324 px each bar is 324/45 = 7 px, so 45 bars fill 315 px and leave
			// 9 px blank on the right.
			int num = 45;
			int num2 = 0;
			// If the box is narrower than 45 px, the bar width is 0 and nothing visible is drawn.
			int num3 = picbox.Width / num;
			if (datalist.Count > num)
			{
				// For example, 60 samples give a start index of 15, so samples 15 to 59 are drawn
				// left to right from x = 0.
				num2 = datalist.Count - num;
			}
			for (int i = num2; i < datalist.Count; i++)
			{
				// Bars are Height - 1 tall, which is 9 px in the 10 px designer box.
				Rectangle rectangle = new Rectangle((i - num2) * num3, 0, num3, picbox.Height - 1);
				SolidBrush brush = new SolidBrush(datalist[i].DrawColor);
				g.FillRectangle(brush, rectangle);
			}
		}

		/// <summary>
		/// Toggles the microphone. The mute call goes to whichever audio library
		/// Global.AudioLibModule selects.
		/// </summary>
		private void btnMic_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			// The audio call, icon and event name follow the state before the toggle; the flag
			// flips last. Audio modes other than NewModule and OldModule change only the icon and
			// the flag.
			if (!this.mute)
			{
				if (Global.AudioLibModule == AudioMode.NewModule)
				{
					FudaoAudioBll.audio_set_mute(true);
				}
				else if (Global.AudioLibModule == AudioMode.OldModule)
				{
					FudaoAudioBll.audio_set_mute_Old(true);
				}
				this.btnMic.Image = Resources.悬停录音关闭红色;
				StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_skxq_Bgbmkf", false);
			}
			else
			{
				if (Global.AudioLibModule == AudioMode.NewModule)
				{
					FudaoAudioBll.audio_set_mute(false);
				}
				else if (Global.AudioLibModule == AudioMode.OldModule)
				{
					FudaoAudioBll.audio_set_mute_Old(false);
				}
				this.btnMic.Image = Resources.录音;
				StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_skxq_Bkqmkf", false);
			}
			this.mute = !this.mute;
		}

		/// <summary>
		/// Each scroll event logs one usage event before applying the volume.
		/// </summary>
		private void colorSlider_Scroll(object sender, ScrollEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_skxq_Bysqhg", false);
			// NewValue is cast to uint with no range check here, and VolumeCharge bounds it
			// afterwards.
			this.VolumeCharge((uint)e.NewValue);
		}

		private void VolumeCharge(uint value)
		{
			if (base.InvokeRequired)
			{
				MethodInvoker method = delegate()
				{
					this.VolumeCharge(value);
				};
				base.Invoke(method);
				return;
			}
			// The icon is chosen from the raw value. The clamp below bounds what is stored and
			// sent to the audio library to 0..100.
			if (value == 0u)
			{
				this.btnSpeak.Image = Resources.声音关闭;
			}
			else
			{
				this.btnSpeak.Image = Resources.悬停声音;
			}
			if (value < 0u)
			{
				value = 0u;
			}
			else if (value > 100u)
			{
				// For example, 150 becomes 100. The icon was already chosen from the raw value,
				// which is non-zero either way.
				value = 100u;
			}
			// SetTargetBtnBackImg reads this value to pick the speaker icon on hover and leave.
			this.volumeSpeakTag = value;
			if (Global.AudioLibModule == AudioMode.NewModule)
			{
				// The same value is passed for both volume arguments.
				FudaoAudioBll.pelrozo_set_volume(value, value);
			}
			else if (Global.AudioLibModule == AudioMode.OldModule)
			{
				FudaoAudioBll.pelrozo_set_volume_Old(value, value);
			}
		}

		/// <summary>
		/// Status 1 means hover, anything else means normal. The image is picked from the current
		/// mute or volume state so hovering doesn't show the wrong state.
		/// </summary>
		private void SetTargetBtnBackImg(Button btn, int status)
		{
			// Buttons other than these two are left unchanged.
			if (btn == this.btnSpeak)
			{
				if (status == 1)
				{
					if (this.volumeSpeakTag == 0u)
					{
						btn.Image = Resources.悬停声音关闭;
					}
					else
					{
						btn.Image = Resources.悬停声音;
					}
				}
				else if (this.volumeSpeakTag == 0u)
				{
					btn.Image = Resources.声音关闭;
				}
				else
				{
					btn.Image = Resources.声音;
				}
			}
			else if (btn == this.btnMic)
			{
				// Hover and normal images for the mic follow the mute flag, so toggling while
				// hovering changes what the next leave shows.
				if (status == 1)
				{
					if (!this.mute)
					{
						btn.Image = Resources.悬停录音;
					}
					else
					{
						btn.Image = Resources.录音关闭红色;
					}
				}
				else if (!this.mute)
				{
					btn.Image = Resources.录音;
				}
				else
				{
					btn.Image = Resources.悬停录音关闭红色;
				}
			}
		}

		private void btnSpeak_MouseEnter(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			// The designer wires this handler only to a Button, so the cast holds.
			Button btn = (Button)sender;
			this.SetTargetBtnBackImg(btn, 1);
		}

		private void btnSpeak_MouseLeave(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			Button btn = (Button)sender;
			this.SetTargetBtnBackImg(btn, 0);
		}

		private void btnMic_MouseEnter(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			Button btn = (Button)sender;
			this.SetTargetBtnBackImg(btn, 1);
		}

		private void btnMic_MouseLeave(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			Button btn = (Button)sender;
			this.SetTargetBtnBackImg(btn, 0);
		}

		/// <summary>
		/// Any icon set here is replaced on the next hover or leave, because SetTargetBtnBackImg
		/// picks the image from volumeSpeakTag, not from bSpeaker.
		/// </summary>
		private void btnSpeak_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			// Only the icon and the usage event change here. Volume reaches the audio library only
			// through the slider.
			if (!this.bSpeaker)
			{
				this.btnSpeak.Image = Resources.悬停声音关闭;
				StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_skxq_Bgbysq", false);
			}
			else
			{
				this.btnSpeak.Image = Resources.悬停声音;
				StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, "course_skjm_skxq_Bkqysq", false);
			}
			this.bSpeaker = !this.bSpeaker;
		}

		/// <summary>
		/// RefreshNetWorkStatus skips Invalidate while the form is hidden, so showing it again must
		/// repaint to bring the bars up to date.
		/// </summary>
		private void CourseDetailForm_VisibleChanged(object sender, EventArgs e)
		{
			base.Invalidate();
		}

		/// <summary>
		/// Disposes the designer container when one exists, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a fixed 400 by 380 layout, with minimum and maximum sizes equal. Both stability
		/// boxes and the slider are 324 px wide. The mic button starts hidden, lbl_Other starts
		/// with the student text, and the handlers for paint, click, hover, scroll, load and
		/// visibility are wired here. Layout is suspended while controls are added and resumed at
		/// the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.p_topBar = new Panel();
			this.skinLine1 = new CCWin.SkinControl.SkinLine();
			this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
			this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
			this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
			this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
			this.lbl_CourseType = new CCWin.SkinControl.SkinLabel();
			this.lbl_TeacherUserName = new CCWin.SkinControl.SkinLabel();
			this.lbl_CourseBeginTime = new CCWin.SkinControl.SkinLabel();
			this.lbl_TodayTimeTotal = new CCWin.SkinControl.SkinLabel();
			this.lbl_StuUserName = new CCWin.SkinControl.SkinLabel();
			this.skinLabel12 = new CCWin.SkinControl.SkinLabel();
			this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
			this.pb_NetWorkStatus = new PictureBox();
			this.slbl_curKeepTime = new CCWin.SkinControl.SkinLabel();
			this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
			this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
			this.pb_NetWorkStatusOther = new PictureBox();
			this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
			this.lbl_Other = new CCWin.SkinControl.SkinLabel();
			this.btnMic = new Button();
			this.btnSpeak = new Button();
			this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
			this.colorSlider = new MB.Controls.ColorSlider();
			this.lbl_SessionId = new CCWin.SkinControl.SkinLabel();
			this.SessionId = new CCWin.SkinControl.SkinLabel();
			this.p_topBar.SuspendLayout();
			((ISupportInitialize)this.pb_NetWorkStatus).BeginInit();
			((ISupportInitialize)this.pb_NetWorkStatusOther).BeginInit();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.White;
			this.label1.FlatStyle = FlatStyle.Flat;
			this.label1.Font = new Font("Microsoft YaHei UI", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
			this.label1.ForeColor = Color.FromArgb(51, 51, 51);
			this.label1.Location = new Point(15, 8);
			this.label1.Name = "label1";
			this.label1.Size = new Size(74, 21);
			this.label1.TabIndex = 35;
			this.label1.Text = "上课详情";
			this.p_topBar.BackColor = Color.White;
			this.p_topBar.Controls.Add(this.label1);
			this.p_topBar.Controls.Add(this.skinLine1);
			this.p_topBar.Location = new Point(0, 0);
			this.p_topBar.Name = "p_topBar";
			this.p_topBar.Size = new Size(400, 40);
			this.p_topBar.TabIndex = 36;
			this.skinLine1.BackColor = Color.Transparent;
			this.skinLine1.LineColor = Color.FromArgb(238, 238, 239);
			this.skinLine1.LineHeight = 1;
			this.skinLine1.Location = new Point(23, 37);
			this.skinLine1.Name = "skinLine1";
			this.skinLine1.Size = new Size(356, 2);
			this.skinLine1.TabIndex = 58;
			this.skinLine1.Text = "skinLine1";
			this.skinLabel1.AutoSize = true;
			this.skinLabel1.BackColor = Color.Transparent;
			this.skinLabel1.BorderColor = Color.White;
			this.skinLabel1.Font = new Font("微软雅黑", 9f);
			this.skinLabel1.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel1.Location = new Point(19, 60);
			this.skinLabel1.Name = "skinLabel1";
			this.skinLabel1.Size = new Size(68, 17);
			this.skinLabel1.TabIndex = 37;
			this.skinLabel1.Text = "辅导类型：";
			this.skinLabel2.AutoSize = true;
			this.skinLabel2.BackColor = Color.Transparent;
			this.skinLabel2.BorderColor = Color.White;
			this.skinLabel2.Font = new Font("微软雅黑", 9f);
			this.skinLabel2.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel2.Location = new Point(19, 88);
			this.skinLabel2.Name = "skinLabel2";
			this.skinLabel2.Size = new Size(68, 17);
			this.skinLabel2.TabIndex = 38;
			this.skinLabel2.Text = "辅导老师：";
			this.skinLabel3.AutoSize = true;
			this.skinLabel3.BackColor = Color.Transparent;
			this.skinLabel3.BorderColor = Color.White;
			this.skinLabel3.Font = new Font("微软雅黑", 9f);
			this.skinLabel3.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel3.Location = new Point(19, 118);
			this.skinLabel3.Name = "skinLabel3";
			this.skinLabel3.Size = new Size(68, 17);
			this.skinLabel3.TabIndex = 39;
			this.skinLabel3.Text = "开始时间：";
			this.skinLabel4.AutoSize = true;
			this.skinLabel4.BackColor = Color.Transparent;
			this.skinLabel4.BorderColor = Color.White;
			this.skinLabel4.Font = new Font("微软雅黑", 9f);
			this.skinLabel4.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel4.Location = new Point(19, 144);
			this.skinLabel4.Name = "skinLabel4";
			this.skinLabel4.Size = new Size(68, 17);
			this.skinLabel4.TabIndex = 40;
			this.skinLabel4.Text = "持续时长：";
			this.lbl_CourseType.AutoSize = true;
			this.lbl_CourseType.BackColor = Color.Transparent;
			this.lbl_CourseType.BorderColor = Color.White;
			this.lbl_CourseType.Font = new Font("微软雅黑", 9f);
			this.lbl_CourseType.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_CourseType.Location = new Point(84, 60);
			this.lbl_CourseType.Name = "lbl_CourseType";
			this.lbl_CourseType.Size = new Size(56, 17);
			this.lbl_CourseType.TabIndex = 41;
			this.lbl_CourseType.Text = "正式辅导";
			this.lbl_TeacherUserName.AutoSize = true;
			this.lbl_TeacherUserName.BackColor = Color.Transparent;
			this.lbl_TeacherUserName.BorderColor = Color.White;
			this.lbl_TeacherUserName.Font = new Font("微软雅黑", 9f);
			this.lbl_TeacherUserName.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_TeacherUserName.Location = new Point(85, 88);
			this.lbl_TeacherUserName.Name = "lbl_TeacherUserName";
			this.lbl_TeacherUserName.Size = new Size(0, 17);
			this.lbl_TeacherUserName.TabIndex = 42;
			this.lbl_CourseBeginTime.AutoSize = true;
			this.lbl_CourseBeginTime.BackColor = Color.Transparent;
			this.lbl_CourseBeginTime.BorderColor = Color.White;
			this.lbl_CourseBeginTime.Font = new Font("微软雅黑", 9f);
			this.lbl_CourseBeginTime.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_CourseBeginTime.Location = new Point(85, 118);
			this.lbl_CourseBeginTime.Name = "lbl_CourseBeginTime";
			this.lbl_CourseBeginTime.Size = new Size(0, 17);
			this.lbl_CourseBeginTime.TabIndex = 43;
			this.lbl_TodayTimeTotal.AutoSize = true;
			this.lbl_TodayTimeTotal.BackColor = Color.Transparent;
			this.lbl_TodayTimeTotal.BorderColor = Color.White;
			this.lbl_TodayTimeTotal.Font = new Font("微软雅黑", 9f);
			this.lbl_TodayTimeTotal.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_TodayTimeTotal.Location = new Point(83, 144);
			this.lbl_TodayTimeTotal.Name = "lbl_TodayTimeTotal";
			this.lbl_TodayTimeTotal.Size = new Size(0, 17);
			this.lbl_TodayTimeTotal.TabIndex = 44;
			this.lbl_StuUserName.AutoSize = true;
			this.lbl_StuUserName.BackColor = Color.Transparent;
			this.lbl_StuUserName.BorderColor = Color.White;
			this.lbl_StuUserName.Font = new Font("微软雅黑", 9f);
			this.lbl_StuUserName.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_StuUserName.Location = new Point(85, 90);
			this.lbl_StuUserName.Name = "lbl_StuUserName";
			this.lbl_StuUserName.Size = new Size(0, 17);
			this.lbl_StuUserName.TabIndex = 48;
			this.skinLabel12.AutoSize = true;
			this.skinLabel12.BackColor = Color.Transparent;
			this.skinLabel12.BorderColor = Color.White;
			this.skinLabel12.Font = new Font("微软雅黑", 9f);
			this.skinLabel12.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel12.Location = new Point(19, 90);
			this.skinLabel12.Name = "skinLabel12";
			this.skinLabel12.Size = new Size(68, 17);
			this.skinLabel12.TabIndex = 47;
			this.skinLabel12.Text = "辅导学生：";
			this.skinLabel5.AutoSize = true;
			this.skinLabel5.BackColor = Color.Transparent;
			this.skinLabel5.BorderColor = Color.White;
			this.skinLabel5.Font = new Font("微软雅黑", 9f);
			this.skinLabel5.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel5.Location = new Point(19, 174);
			this.skinLabel5.Name = "skinLabel5";
			this.skinLabel5.Size = new Size(111, 17);
			this.skinLabel5.TabIndex = 49;
			this.skinLabel5.Text = "3分钟内网络稳定性";
			this.pb_NetWorkStatus.BackColor = Color.Ivory;
			this.pb_NetWorkStatus.Location = new Point(55, 209);
			this.pb_NetWorkStatus.Name = "pb_NetWorkStatus";
			this.pb_NetWorkStatus.Size = new Size(324, 10);
			this.pb_NetWorkStatus.TabIndex = 50;
			this.pb_NetWorkStatus.TabStop = false;
			this.pb_NetWorkStatus.Paint += new PaintEventHandler(this.pb_NetWorkStatus_Paint);
			this.slbl_curKeepTime.AutoSize = true;
			this.slbl_curKeepTime.BackColor = Color.Transparent;
			this.slbl_curKeepTime.BorderColor = Color.White;
			this.slbl_curKeepTime.Font = new Font("微软雅黑", 9f);
			this.slbl_curKeepTime.ForeColor = Color.FromArgb(164, 164, 164);
			this.slbl_curKeepTime.Location = new Point(223, 118);
			this.slbl_curKeepTime.Name = "slbl_curKeepTime";
			this.slbl_curKeepTime.Size = new Size(0, 17);
			this.slbl_curKeepTime.TabIndex = 52;
			this.skinLabel7.AutoSize = true;
			this.skinLabel7.BackColor = Color.Transparent;
			this.skinLabel7.BorderColor = Color.White;
			this.skinLabel7.Font = new Font("微软雅黑", 9f);
			this.skinLabel7.ForeColor = Color.FromArgb(164, 164, 164);
			this.skinLabel7.Location = new Point(139, 174);
			this.skinLabel7.Name = "skinLabel7";
			this.skinLabel7.Size = new Size(136, 17);
			this.skinLabel7.TabIndex = 53;
			this.skinLabel7.Text = "(橙色不稳定，绿色稳定)";
			this.skinLabel6.AutoSize = true;
			this.skinLabel6.BackColor = Color.Transparent;
			this.skinLabel6.BorderColor = Color.White;
			this.skinLabel6.Font = new Font("微软雅黑", 9f);
			this.skinLabel6.ForeColor = Color.FromArgb(164, 164, 164);
			this.skinLabel6.Location = new Point(133, 144);
			this.skinLabel6.Name = "skinLabel6";
			this.skinLabel6.Size = new Size(40, 17);
			this.skinLabel6.TabIndex = 54;
			this.skinLabel6.Text = "(今天)";
			this.pb_NetWorkStatusOther.BackColor = Color.Ivory;
			this.pb_NetWorkStatusOther.Location = new Point(55, 241);
			this.pb_NetWorkStatusOther.Name = "pb_NetWorkStatusOther";
			this.pb_NetWorkStatusOther.Size = new Size(324, 10);
			this.pb_NetWorkStatusOther.TabIndex = 55;
			this.pb_NetWorkStatusOther.TabStop = false;
			this.pb_NetWorkStatusOther.Paint += new PaintEventHandler(this.pb_NetWorkStatusOther_Paint);
			this.skinLabel8.AutoSize = true;
			this.skinLabel8.BackColor = Color.Transparent;
			this.skinLabel8.BorderColor = Color.White;
			this.skinLabel8.Font = new Font("微软雅黑", 9f);
			this.skinLabel8.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel8.Location = new Point(20, 205);
			this.skinLabel8.Name = "skinLabel8";
			this.skinLabel8.Size = new Size(32, 17);
			this.skinLabel8.TabIndex = 56;
			this.skinLabel8.Text = "我的";
			this.lbl_Other.AutoSize = true;
			this.lbl_Other.BackColor = Color.Transparent;
			this.lbl_Other.BorderColor = Color.White;
			this.lbl_Other.Font = new Font("微软雅黑", 9f);
			this.lbl_Other.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_Other.Location = new Point(20, 237);
			this.lbl_Other.Name = "lbl_Other";
			this.lbl_Other.Size = new Size(32, 17);
			this.lbl_Other.TabIndex = 57;
			this.lbl_Other.Text = "学生";
			this.btnMic.FlatAppearance.BorderSize = 0;
			this.btnMic.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnMic.FlatStyle = FlatStyle.Flat;
			this.btnMic.Image = Resources.录音;
			this.btnMic.Location = new Point(20, 344);
			this.btnMic.Name = "btnMic";
			this.btnMic.Size = new Size(25, 28);
			this.btnMic.TabIndex = 58;
			this.btnMic.UseVisualStyleBackColor = true;
			this.btnMic.Visible = false;
			this.btnMic.Click += new EventHandler(this.btnMic_Click);
			this.btnMic.MouseEnter += new EventHandler(this.btnMic_MouseEnter);
			this.btnMic.MouseLeave += new EventHandler(this.btnMic_MouseLeave);
			this.btnSpeak.FlatAppearance.BorderSize = 0;
			this.btnSpeak.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnSpeak.FlatStyle = FlatStyle.Flat;
			this.btnSpeak.Image = Resources.悬停声音;
			this.btnSpeak.Location = new Point(22, 301);
			this.btnSpeak.Name = "btnSpeak";
			this.btnSpeak.Size = new Size(25, 22);
			this.btnSpeak.TabIndex = 59;
			this.btnSpeak.UseVisualStyleBackColor = true;
			this.btnSpeak.Click += new EventHandler(this.btnSpeak_Click);
			this.btnSpeak.MouseEnter += new EventHandler(this.btnSpeak_MouseEnter);
			this.btnSpeak.MouseLeave += new EventHandler(this.btnSpeak_MouseLeave);
			this.skinLabel9.AutoSize = true;
			this.skinLabel9.BackColor = Color.Transparent;
			this.skinLabel9.BorderColor = Color.White;
			this.skinLabel9.Font = new Font("微软雅黑", 9f);
			this.skinLabel9.ForeColor = Color.FromArgb(77, 77, 77);
			this.skinLabel9.Location = new Point(20, 270);
			this.skinLabel9.Name = "skinLabel9";
			this.skinLabel9.Size = new Size(68, 17);
			this.skinLabel9.TabIndex = 60;
			this.skinLabel9.Text = "音量控制：";
			this.colorSlider.BackColor = Color.Transparent;
			this.colorSlider.BarInnerColor = Color.FromArgb(239, 249, 254);
			this.colorSlider.BarOuterColor = Color.FromArgb(239, 249, 254);
			this.colorSlider.BarPenColor = Color.FromArgb(239, 249, 254);
			this.colorSlider.BorderRoundRectSize = new Size(8, 8);
			this.colorSlider.DrawFocusRectangle = false;
			this.colorSlider.ElapsedInnerColor = Color.FromArgb(29, 173, 246);
			this.colorSlider.ElapsedOuterColor = Color.FromArgb(29, 173, 246);
			this.colorSlider.LargeChange = 5u;
			this.colorSlider.Location = new Point(55, 307);
			this.colorSlider.MouseEffects = false;
			this.colorSlider.Name = "colorSlider";
			this.colorSlider.Size = new Size(324, 16);
			this.colorSlider.SmallChange = 1u;
			this.colorSlider.TabIndex = 61;
			this.colorSlider.Text = "colorSlider1";
			this.colorSlider.ThumbInnerColor = Color.FromArgb(29, 173, 246);
			this.colorSlider.ThumbOuterColor = Color.FromArgb(29, 173, 246);
			this.colorSlider.ThumbPenColor = Color.FromArgb(29, 173, 246);
			this.colorSlider.ThumbRoundRectSize = new Size(8, 8);
			this.colorSlider.Scroll += new ScrollEventHandler(this.colorSlider_Scroll);
			this.lbl_SessionId.AutoSize = true;
			this.lbl_SessionId.BackColor = Color.Transparent;
			this.lbl_SessionId.BorderColor = Color.White;
			this.lbl_SessionId.Font = new Font("微软雅黑", 9f);
			this.lbl_SessionId.ForeColor = Color.FromArgb(77, 77, 77);
			this.lbl_SessionId.Location = new Point(228, 60);
			this.lbl_SessionId.Name = "lbl_SessionId";
			this.lbl_SessionId.Size = new Size(56, 17);
			this.lbl_SessionId.TabIndex = 63;
			this.lbl_SessionId.Text = "正式辅导";
			this.SessionId.AutoSize = true;
			this.SessionId.BackColor = Color.Transparent;
			this.SessionId.BorderColor = Color.White;
			this.SessionId.Font = new Font("微软雅黑", 9f);
			this.SessionId.ForeColor = Color.FromArgb(77, 77, 77);
			this.SessionId.Location = new Point(174, 60);
			this.SessionId.Name = "SessionId";
			this.SessionId.Size = new Size(56, 17);
			this.SessionId.TabIndex = 62;
			this.SessionId.Text = "课程号：";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(400, 380);
			base.Controls.Add(this.lbl_SessionId);
			base.Controls.Add(this.SessionId);
			base.Controls.Add(this.colorSlider);
			base.Controls.Add(this.skinLabel9);
			base.Controls.Add(this.btnSpeak);
			base.Controls.Add(this.btnMic);
			base.Controls.Add(this.lbl_Other);
			base.Controls.Add(this.skinLabel8);
			base.Controls.Add(this.pb_NetWorkStatusOther);
			base.Controls.Add(this.skinLabel6);
			base.Controls.Add(this.skinLabel7);
			base.Controls.Add(this.slbl_curKeepTime);
			base.Controls.Add(this.pb_NetWorkStatus);
			base.Controls.Add(this.skinLabel5);
			base.Controls.Add(this.lbl_StuUserName);
			base.Controls.Add(this.skinLabel12);
			base.Controls.Add(this.lbl_TodayTimeTotal);
			base.Controls.Add(this.lbl_CourseBeginTime);
			base.Controls.Add(this.lbl_TeacherUserName);
			base.Controls.Add(this.lbl_CourseType);
			base.Controls.Add(this.skinLabel4);
			base.Controls.Add(this.skinLabel3);
			base.Controls.Add(this.skinLabel2);
			base.Controls.Add(this.skinLabel1);
			base.Controls.Add(this.p_topBar);
			base.MaximumSize = new Size(400, 380);
			base.MinimumSize = new Size(400, 380);
			base.Name = "CourseDetailForm";
			this.Text = "";
			base.Load += new EventHandler(this.CourseDetailForm_Load);
			base.Shown += new EventHandler(this.CourseDetailForm_Shown);
			this.VisibleChanged += new EventHandler(this.CourseDetailForm_VisibleChanged);
			this.p_topBar.ResumeLayout(false);
			this.p_topBar.PerformLayout();
			((ISupportInitialize)this.pb_NetWorkStatus).EndInit();
			((ISupportInitialize)this.pb_NetWorkStatusOther).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
