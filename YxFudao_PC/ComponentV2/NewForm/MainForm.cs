/*
 * Main window shown after login: it builds a teacher or a student tab layout, keeps the RT
 * connection alive through LorroRo, and hands off to the classroom windows. The constructor
 * subscribes to named application events; on Load, initUI sizes the form to the screen, builds the
 * tab modules into tabMiddle, and logs in to RT with this form as the dial and login-state
 * listener. Modules are stored twice: in modules by their Constants name, and in tabNames by their
 * tab and menu position, so index-based handlers (menu, refresh) and name-based handlers (events)
 * reach the same controls. Entering a class hides this window behind a modal classroom form. Every
 * exit goes through CloseOrReconnect, and isLogout decides whether it returns to the login form or
 * ends the process in OnClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix;
using TalveLix.Component;
using TalveLix.Log;
using CaldeTix.Component;
using FenvaTix.Core.Classroom.Helper;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using YxFudao_PC.ComponentV2.ClassForm;
using YxFudao_PC.ComponentV2.ClassTable;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ComponentV2.IM;
using YxFudao_PC.ComponentV2.OrderClass;
using YxFudao_PC.ComponentV2.Playback;
using YxFudao_PC.ComponentV2.Resource;
using YxFudao_PC.ComponentV2.StudentOnlineOrder;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.ProcessV2.Common;
using Constants = YxFudao_PC.ProcessV2.Common.Constants;
using FrmAlert = YxFudao_PC.ComponentV2.Common.FrmAlert;
using YxFudao_PC.ProcessV2.Main;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;
using YxFudao_PC.VersionController;
using YxFudao_PC.GaldaNo;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public partial class MainForm : BaseForm, OnReceiveDialListener, OnRTStateChangedListener
    {
        /// <summary>
        /// Set from the constructor argument before Load; any value other than teacher gets the
        /// student layout, and parent only changes the logo.
        /// </summary>
        private UserType userType = UserType.teacher;

        /// <summary>
        /// Tab controls keyed by their Constants tab name; filled only by initTeacherLayout or
        /// initStudentLayout, so keys of the other role are absent and indexing them throws.
        /// </summary>
        private Dictionary<string, Control> modules = new Dictionary<string, Control>();

        /// <summary>
        /// Tab position to tab name; positions match the left menu's item indices, e.g. student 0 =
        /// class table, 1 = order class, 2 = IM, 3 = playback, 4 = account, 5 = online order.
        /// </summary>
        private Dictionary<int, string> tabNames = new Dictionary<int, string>();

        /// <summary>
        /// Read in OnClosed: true returns to the login form and keeps the process alive, false ends
        /// the process with Environment.Exit.
        /// </summary>
        public bool isLogout = false;
        /// <summary>
        /// Updated only by the menu's SelectIndexChangeEvent, and used to look up tabNames for the
        /// refresh message.
        /// </summary>
        private int currentSelectTabIndex = 0;
        // 标识是否在教室内
        private bool isInClass = false;

        /// <summary>
        /// RTC log path from the login step, passed on to both classroom window kinds.
        /// </summary>
        private string rtclogpath;
        // 标记是否点过关闭按钮
        private bool isCloseClicked = false;

        // 初始化
        public MainForm(UserType type, string rtclog)
        {
            // Controls must exist before the event handlers below can run, because they touch
            // tabMiddle and the menus.
            InitializeComponent();

            userType = type;
            rtclogpath = rtclog;

            // Each registered handler may be raised off the UI thread, so each of them marshals
            // itself back with Invoke or BeginInvoke before touching controls.
            AppendEvent(Constants.NotifySelectIm, NotifySelectImHandle);
            AppendEvent(Constants.NotifyEnterRoom, NotifyEnterRoomHandle);
            AppendEvent(Constants.StudentOrderClassSucc, StudentOrderClassSucc);
            // The toast event carries its message text as a string in data.
            AppendEvent("ShowToastHint", showToast);
        }

        #region "UI事件处理"
        // 加载
        private void MainForm_Load(object sender, EventArgs e)
        {
            // All setup runs on Load rather than in the constructor, so the form's handle exists
            // and MinimumSize from the designer is already applied.
            initUI();
        }

        // 修正窗体尺寸
        private void fixScreen()
        {
            // Starts from the designer minimum (1024x768) and shrinks each side that does not fit
            // the primary screen's working area.
            Size formSize = this.MinimumSize;
            string log1 = "[MainForm:initUI] start working width:" + Screen.PrimaryScreen.WorkingArea.Width.ToString()
                        + " height:" + Screen.PrimaryScreen.WorkingArea.Height.ToString();
            YxLogger.Info(log1);

            string log = "[MainForm:initUI] start Main Form width:" + this.Width.ToString()
                       + " height:" + this.Height.ToString();

            YxLogger.Info(log);

            // Example: on a 1366x728 working area, width 1024 fits, but height 768 does not, so
            // the minimum becomes 1024x728.
            if (this.MinimumSize.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                formSize.Width = Screen.PrimaryScreen.WorkingArea.Width;
                // Setting the size here can be held back by the old MinimumSize; the clamps below
                // run again after the minimum has been lowered, and those are the ones that hold.
                this.Width     = formSize.Width;
            }

            if (this.MinimumSize.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                formSize.Height = Screen.PrimaryScreen.WorkingArea.Height;
                this.Height     = formSize.Height;
            }

            // Lowered before the final clamps, since a form cannot be sized below its MinimumSize.
            this.MinimumSize = formSize;

            if (this.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            }

            if (this.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }

            log = "[MainForm:initUI] Main Form width:" + this.Width.ToString()
                       + " height:" + this.Height.ToString();
            YxLogger.Info(log);
        }

        // 初始UI数据
        private void initUI()
        {
            // Any exception stops the remaining steps (for example RT login never runs if a tab
            // fails to build) and is only written to the console.
            try
            {
                //全局滚轮事件
                Application.AddMessageFilter(GlobalMouseHandler.Instance);
                Console.WriteLine("[MainForm:initUI] start,{0},account:{1}", DateTime.Now.ToString(), Global.g_userName);

                // Runs before the layout is built so the tabs are laid out at the final window
                // size.
                fixScreen();

                // These helpers get this form as their main control, presumably as the owner or
                // invoke target for their dialogs and callbacks.
                ClassVersionManager.Instance.SetMainControl(this);
                UpgradeHelper.Instance.SetMainControl(this);
                VersionHelper.Instance.SetMainControl(this);

                if (userType == UserType.teacher)
                {
                    menuTeacher.Visible = true;
                    menuStudent.Visible = false;
                    pnlLeft.BackColor = Color.FromArgb(32, 151, 255);

                    // The layout is built before the menu handler is attached, so the name-based
                    // selection it makes at its end does not go through
                    // menu_SelectIndexChangeEvent.
                    initTeacherLayout();
                    // Attached before ItemSelectIndex is set to 0, so that if the setter raises
                    // the event, currentSelectTabIndex and the shown page follow the first item.
                    menuTeacher.SelectIndexChangeEvent += menu_SelectIndexChangeEvent;
                    menuTeacher.ItemSelectIndex = 0;
                    menuTeacher.IsReturnToLoginForm += IsReturnToLoginFormMouseClickHandle;
                    menuTeacher.UserName = Global.g_oLoginResponseData.RealName_ADD;
                    menuTeacher.HeadImageUrl = Global.g_oLoginResponseData.Avatar_ADD;

                    pnl_AppImage.BackgroundImage = Resources.icon_main_top_logo_teacher;
                }
                else
                {
                    menuTeacher.Visible = false;
                    menuStudent.Visible = true;
                    pnlLeft.BackColor = Color.FromArgb(255, 77, 43);

                    // Parents also take this branch and share the student tabs and menu; only the
                    // logo differs.
                    initStudentLayout();
                    menuStudent.SelectIndexChangeEvent += menu_SelectIndexChangeEvent;
                    menuStudent.ItemSelectIndex = 0;
                    menuStudent.IsReturnToLoginForm += IsReturnToLoginFormMouseClickHandle;
                    menuStudent.UserName = Global.g_oLoginResponseData.RealName_ADD;
                    menuStudent.HeadImageUrl = Global.g_oLoginResponseData.Avatar_ADD;

                    pnl_AppImage.BackgroundImage = Resources.icon_main_top_logo_student;
                }

                // Overrides the student logo set just above, so this check must stay after the
                // if/else.
                if (userType == UserType.parent)
                    pnl_AppImage.BackgroundImage = Resources.icon_main_top_logo_parent;

                lbl_Version.Text = string.Format("V{0}", Utility.GetAppVersion().ToString());

                // Paired with ProcessManager.Instance.UnInit in ClearAll.
                ProcessManager.Instance.Init();
                // Both listeners are removed again in CloseOrReconnect before logout, so RT
                // callbacks stop once the form starts closing.
                LorroRo.AddOnReceiveDialListener(this);
                LorroRo.AddOnRTLoginListener(this);
                // Login result arrives asynchronously through the OnRTLogin* and OnRT* callbacks
                // further down.
                LorroRo.Login();

                Console.WriteLine("[MainForm:initUI] end,{0}", DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The menu's item index is used directly as tabMiddle's page index, which holds because
        /// the Init lists put the tabs in menu order.
        /// </summary>
        private void menu_SelectIndexChangeEvent(int index)
        {
            currentSelectTabIndex = index;
            tabMiddle.TabSelectPage(index);

            // Index 1 of the student menu (the parent's too) is the order-class tab (tabNames[1]),
            // which is reset every time it is chosen. This index must follow the tab order in initStudentLayout.
            if(userType != UserType.teacher && index == 1)
            {
                // The cast yields null if the module is not a ucOrderClass, and the lookup throws
                // if the student layout was not built.
                ucOrderClass oc = modules[Constants.StudentOrderClass] as ucOrderClass;
                oc.Reset();
            }
        }

        private void IsReturnToLoginFormMouseClickHandle(object sender, MouseEventArgs e)
        {
            // Set before CloseOrReconnect so the close path returns to the login form instead of
            // exiting.
            isLogout = true;
            CloseOrReconnect();
        }

        #endregion

        #region "UI处理"
        // UI
        private void menuSelectByTabname(string tabname)
        {
            // Selects the page by name, then moves the menu highlight to the matching item and
            // records a statistics event for most tabs; names not listed leave the menu as it is.
            tabMiddle.TabSelectPage(tabname);

            if (userType == UserType.teacher)
            {
                // Teacher menu order: 0 class table, 1 IM, 2 resource; the resource tab records no
                // statistics event.
                if (tabname == Constants.TeacherClassTable)
                {
                    menuTeacher.ItemSelectIndex = 0;
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.startClassList.ToString());
                }
                else if (tabname == Constants.TeacherIm)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.startConversation.ToString());
                    menuTeacher.ItemSelectIndex = 1;
                }
                else if (tabname == Constants.TeacherResource)
                    menuTeacher.ItemSelectIndex = 2;
            }
            else
            {
                // Student menu indices here must agree with the order in initStudentLayout's Init
                // list and with tabNames.
                if (tabname == Constants.StudentClassTable)
                {
                    menuStudent.ItemSelectIndex = 0;
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.startClassList.ToString());
                }
                else if (tabname == Constants.StudentOrderClass)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.startMaketClass.ToString());
                    menuStudent.ItemSelectIndex = 1;
                }
                else if (tabname == Constants.StudentIm)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.startConversation.ToString());
                    menuStudent.ItemSelectIndex = 2;
                }
                else if (tabname == Constants.StudentPlayback)
                {
                    // Playback is recorded as a Module meta rather than an Event, unlike the other
                    // tabs.
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Module, StaticsEvent.startPlaybackModuel.ToString());
                    menuStudent.ItemSelectIndex = 3;
                }
                else if (tabname == Constants.StudentAccount)
                    menuStudent.ItemSelectIndex = 4;
                else if (tabname == Constants.StudentOnlineOrder)
                    menuStudent.ItemSelectIndex = 5;
            }
        }

        // 初始化教师
        private void initTeacherLayout()
        {
            Console.WriteLine("[MainForm:initTeacherLayout] init start,{0}",DateTime.Now.ToString());

            // DrawBoard is registered as a tab name but gets no control or module entry here; only
            // the first three names get modules.
            tabMiddle.Init(new List<string>()
            {
                Constants.TeacherClassTable,
                Constants.TeacherIm,
                Constants.TeacherResource,
                Constants.DrawBoard
            });

            // tab 1
            var tabCtrl_1 = new ucClassTable();
            tabCtrl_1.Dock = DockStyle.Fill;
            // The control is added to tabMiddle under its name and stored in modules and tabNames,
            // so name lookups and index lookups reach the same instance.
            tabMiddle.ControlsAdd(Constants.TeacherClassTable,tabCtrl_1);
            modules[Constants.TeacherClassTable] = tabCtrl_1;
            tabNames[0] = Constants.TeacherClassTable;

            // tab 2
            var tabCtrl_2 = new ucImMain();
            tabCtrl_2.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.TeacherIm,tabCtrl_2);
            modules[Constants.TeacherIm] = tabCtrl_2;
            tabNames[1] = Constants.TeacherIm;

            // tab 3
            var tabCtrl_3 = new ucResource();
            tabCtrl_3.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.TeacherResource,tabCtrl_3);
            modules[Constants.TeacherResource] = tabCtrl_3;
            tabNames[2] = Constants.TeacherResource;

            // Shows the class table first; at this point no menu handler is attached yet, so
            // currentSelectTabIndex stays at its initial 0.
            menuSelectByTabname(Constants.TeacherClassTable);
            Console.WriteLine("[MainForm:initTeacherLayout] init end,{0}", DateTime.Now.ToString());
        }

        // 初始化学生
        private void initStudentLayout()
        {
            Console.WriteLine("[MainForm:initStudentLayout] start,{0}", DateTime.Now.ToString());
            // Seven page names, six built controls; DrawBoard again has no module.
            tabMiddle.Init(new List<string>()
            {
                Constants.StudentClassTable,
                Constants.StudentOrderClass,
                Constants.StudentIm,
                Constants.StudentPlayback,
                Constants.StudentAccount,
                Constants.StudentOnlineOrder,
                Constants.DrawBoard
            });

            // tab 1
            var tabCtrl_1 = new ucClassTable();
            tabCtrl_1.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.StudentClassTable, tabCtrl_1);
            modules[Constants.StudentClassTable] = tabCtrl_1;
            tabNames[0] = Constants.StudentClassTable;

            // tab 2
            var tabCtrl_2 = new ucOrderClass();
            tabCtrl_2.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.StudentOrderClass, tabCtrl_2);
            modules[Constants.StudentOrderClass] = tabCtrl_2;
            tabNames[1] = Constants.StudentOrderClass;

            // tab 3
            var tabCtrl_3 = new ucImMain();
            tabCtrl_3.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.StudentIm, tabCtrl_3);
            modules[Constants.StudentIm] = tabCtrl_3;
            tabNames[2] = Constants.StudentIm;

            // tab 4
            var tabCtrl_4 = new ucPlayBack();
            tabCtrl_4.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.StudentPlayback, tabCtrl_4);
            modules[Constants.StudentPlayback] = tabCtrl_4;
            tabNames[3] = Constants.StudentPlayback;

            // tab 5
            var tabCtrl_5 = new Account.AccountMainInterface();
            // Account module lives in the Account namespace, unlike the other tab controls.
            tabCtrl_5.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.StudentAccount, tabCtrl_5);
            modules[Constants.StudentAccount] = tabCtrl_5;
            tabNames[4] = Constants.StudentAccount;

            // tab 6
            var tabCtrl_6 = new ucStudentOnlineOrder();
            tabCtrl_6.Dock = DockStyle.Fill;
            tabMiddle.ControlsAdd(Constants.StudentOnlineOrder, tabCtrl_6);
            modules[Constants.StudentOnlineOrder] = tabCtrl_6;
            tabNames[5] = Constants.StudentOnlineOrder;

            // Class table is the first page for students and parents.
            menuSelectByTabname(Constants.StudentClassTable);

            Console.WriteLine("[MainForm:initStudentLayout] end,{0}", DateTime.Now.ToString());
        }
        #endregion

        #region "变更事件处理"
        /// <summary>
        /// data must be the IM user id as a string; any other type makes the cast throw on the UI
        /// thread.
        /// </summary>
        public void NotifySelectImHandle(object data)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has switched tabs.
                Invoke(new MethodInvoker(() => NotifySelectImHandle(data)));
            }
            else
            {
                string imUserID = (string)data;
                if (userType == UserType.teacher)
                {
                    tabMiddle.TabSelectPage(Constants.TeacherIm);
                    // Fetched by the role's IM key; the lookup throws if that role's layout was
                    // not built.
                    ucImMain im = modules[Constants.TeacherIm] as ucImMain;
                    menuSelectByTabname(Constants.TeacherIm);
                    // Called after the tab switch so the conversation opens inside the visible IM
                    // page.
                    im.SelectUserTab(imUserID);
                }
                else
                {
                    tabMiddle.TabSelectPage(Constants.StudentIm);
                    ucImMain im = modules[Constants.StudentIm] as ucImMain;
                    menuSelectByTabname(Constants.StudentIm);
                    im.SelectUserTab(imUserID);
                }
            }
        }

        // 进入教室同步界面, 新增加一个参数，用于区别进入老版还是新版教室
        public void NotifyEnterRoomHandle(object data)
        {
            // Runs the whole classroom session synchronously on the UI thread, because each
            // classroom window below is shown with ShowDialog.
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => NotifyEnterRoomHandle(data)));
            }
            else
            {
                // Hidden first so only the classroom window is visible; each exit from this method
                // that is shown below shows the form again, except the cases listed next.
                this.Hide();
                try
                {
                    // data must be an object[] with the class version as an int at 0 and the class
                    // information at 1; a bad shape is caught below, logged, and the form is shown
                    // again.
                    var dataArr = (object[])data;
                    var classVersion = (int)dataArr[0];
                    object classInfomation = dataArr[1];
                    // Set while a classroom window is open, so OnRTKickout ignores kick-outs
                    // during class.
                    isInClass = true;
                    // 版本2使用新版教室界面
                    if (classVersion == 2)
                    {
                        YxStaticLoger.Instance.Log("use new UI version");
                        // Room information is put into the shared configuration before
                        // CreateConfigHashtable, so the new classroom gets it along with
                        // rtcLogPath.
                        ConfigerHelper.Instance.AddConifg("roomInfo", classInfomation);

                        var config = ConfigerHelper.Instance.CreateConfigHashtable();
                        config.Add("rtcLogPath", rtclogpath);
                        var classMainForm = new ClassMainForm(classInfomation, config);
                        // The new classroom fills the primary screen's working area.
                        classMainForm.Size = Screen.PrimaryScreen.WorkingArea.Size;

                        classMainForm.ShowDialog();
                        if (classMainForm.DialogResult == DialogResult.OK)
                        {
                            //进入下次上课流程
                            this.Show();
                        }
                        else if (classMainForm.DialogResult == DialogResult.Abort)
                        {
                            //“其它设备登录了您的账号...”
                            this.Show();
                            // Abort from the classroom leads to logout: isLogout makes
                            // CloseOrReconnect go back to the login form.
                            isLogout = true;
                            CloseOrReconnect();
                        }
                    }
                    else if (classVersion == 1 || classVersion == 0)
                    {
                        // The older classroom gets the whole data array, not just the class
                        // information.
                        var frmClassMain = new ClassForm.ClassForm(data, rtclogpath);
                        frmClassMain.ShowDialog();

                        if (frmClassMain.DialogResult == DialogResult.OK)
                        {
                            //进入下次上课流程
                            this.Show();
                        }
                        else if (frmClassMain.DialogResult == DialogResult.Abort)
                        {
                            //“其它设备登录了您的账号...”
                            this.Show();
                            isLogout = true;
                            CloseOrReconnect();
                        }
                    }
                    // Reached after either classroom closes; any other version or dialog result
                    // leaves the form hidden and only clears the flag.
                    isInClass = false;
                }
                catch (Exception e)
                {
                    YxLogger.Error("[MainForm:NotifyEnterRoomHandle] {0}", e);
                    isInClass = false;
                    this.Show();
                }
            }
        }

        /// <summary>
        /// Raised after a successful booking: shows a two-second success toast, jumps to the class
        /// table, and asks the current tab to refresh.
        /// </summary>
        public void StudentOrderClassSucc(object data)
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(() => StudentOrderClassSucc(data)));
            }
            else
            {
                View.ToastShowControl.ShowToast(View.ToastType.Success, "约课成功", null, View.ShowLocation.CenterParent, 2);

                menuSelectByTabname(Constants.StudentClassTable);

                // Uses currentSelectTabIndex, which changes only if the menu selection made above
                // raises SelectIndexChangeEvent; the lookup throws if that index is missing in
                // tabNames.
                UIMessageDisptcher.Instance.PushMessage(Constants.AllRefresh, tabNames[currentSelectTabIndex]);
            }
        }

        #endregion

        #region "退出事件处理"

        // 关闭
        private void btn_close_MouseClick(object sender, MouseEventArgs e)
        {
            // Guards against repeated clicks while the update check and shutdown run; the flag is
            // never cleared in this form, so later clicks do nothing.
            if (isCloseClicked)
                return;

            isCloseClicked = true;
            // Global flag set before shutdown starts; other code may read it to know the app is
            // ending.
            Global.Allisend = true;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.closeClick.ToString());
            CheckUpdateWhenExit(()=> 
            {
                // Closing by the button always exits the process, not a logout.
                this.isLogout = false;
                CloseOrReconnect();
            });
        }

        /// <summary>
        /// Passes three callbacks to the version check: the first and third just run closeAction,
        /// while the second receives the newest version data and offers a forced update.
        /// </summary>
        private void CheckUpdateWhenExit(Action closeAction)
        {
            UpgradeHelper.Instance.CheckVersionWhenExit(
                () => {
                    closeAction();
                },
                (newestVersionData) => {
                    //强制更新,确保弹框是否可以返回正常的结果
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        InformNewVersionForm inforForm = new InformNewVersionForm(newestVersionData, true);

                        if (inforForm.ShowDialog() == DialogResult.OK)
                        {
                            // Accepting the update hides the main window and runs the updater
                            // modally; closeAction is not called on this path.
                            this.Visible = false;
                            FrmUpdate updateForm = new FrmUpdate(newestVersionData, true);
                            updateForm.ShowDialog();
                        }
                        else
                        {
                            // Declining the update falls back to the normal close.
                            closeAction();
                        }
                    }));
                },
                () => {
                    closeAction();
                });
        }

        // 关闭或重连
        public void CloseOrReconnect()
        {
            // BeginInvoke returns at once, so a caller on another thread does not wait for
            // shutdown to start.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    CloseOrReconnect();
                }));
            }
            else
            {
                #region "打印调用堆栈"
                string stackTraceModelName = StackTraceHelper.GetStackTraceModelName();
                #endregion

                // Listeners are removed and RT is logged out first, so no dial or kick-out
                // callback can arrive during teardown.
                LorroRo.RemoveOnReceiveDialListener(this);
                LorroRo.RemoveOnRTLoginListener(this);
                LorroRo.Logout();
                // isLogout picks the branch: true flushes logs and returns to the login form,
                // false saves data, releases RT resources and ends the program.
                if (isLogout)
                {
                    YxLogger.Info($"退出到登陆界面,堆栈调用:{stackTraceModelName}");

                    // Log upload runs on a worker thread so the UI stays responsive while the
                    // loading overlay shows.
                    Task.Run(() => 
                    {
                        //上传日志时可能出现上传请求出现异常,导致日志上传数据一直存储在队列中,占用队列中的首位置
                        //结果导致timer进去的时候队列的时间一直判断不过去,然后退不出去
                        try
                        {
                            StaticLogInfoBll.Instance.ForceUploadLog(false, true);
                            StaticsBll.Instance.ForceSaveEvent(false);
                        }
                        catch (Exception exception)
                        {
                            LogManager.WriteError($"退出登录上传kibana日志出现异常:{exception.Message}");
                        }
                    }).ContinueWith(task => {
                        // Teardown is posted back to the UI thread, because ClearAll and the form
                        // calls must run there.
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            ClearAll();
                            // DialogResult Cancel is set before closing, so code that showed this
                            // form modally can tell a logout from other results.
                            this.DialogResult = DialogResult.Cancel;
                            FrmLoading.Instance.CloseLoading();
                            // Back to the login form, hidden since the login opened this window.
                            if (Global.g_frmLogin != null)
                                Global.g_frmLogin.Show();
                            this.Dispose();
                            this.Close();
                        }));
                    });
                }
                else
                {
                    YxLogger.Info($"关闭软件堆栈调用:{stackTraceModelName}");

                    // Save, log flush and RT release run off the UI thread; an exception skips the
                    // rest of the try block but still reaches the continuation, so the window
                    // always closes.
                    Task.Run(() => 
                    {
                        try
                        {
                            Global.SaveInitData();
                            StaticLogInfoBll.Instance.ForceUploadLog(true, false);
                            StaticsBll.Instance.ForceSaveEvent(true);
                            LogManager.WriteInfo("[MainForm:CloseOrReconnect] before release tasks completed");
                            LorroRo.ReleaseResource();
                            LogManager.WriteInfo("[MainForm:CloseOrReconnect] release agora resource completed");
                        }
                        catch (Exception e)
                        {
                            LogManager.WriteError($"[MainForm:CloseOrReconnect] release exception：{e.ToString()}");
                        }
                    }).ContinueWith(task =>
                    {
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            ClearAll();

                            FrmLoading.Instance.CloseLoading();
                            // With isLogout false, this Close leads into OnClosed, which ends the
                            // process.
                            Close();
                        }));
                    });
                }

                // Runs before either continuation, because those are posted to the UI thread and
                // cannot run until this method returns.
                FrmLoading.Instance.ShowLoading(pnlMain, true);
            }
        }

        // 前台清除
        public void ClearAll()
        {
            // 关闭白板
            if (Global.g_OldDrawBoard != null)
            {
                // Draw board instances are disposed and their globals set to null so a later
                // session does not find a disposed board.
                Global.g_OldDrawBoard.Dispose();
                Global.g_OldDrawBoard = null;
            }

            if (Global.g_NewDrawBoard != null)
            {
                Global.g_NewDrawBoard.Dispose();
                Global.g_NewDrawBoard = null;
            }



            // 清除当前课程信息
            Global.CurrentFudaoData = null;
            // Clears the global main-form reference, so other code no longer reaches this window
            // through Global.
            Global.g_frmMain = null;
            Global.g_isInClassRooom = false;

            // Stops, disposes and clears the shared socket channel; a later session must create a
            // new instance.
            SocketChannelManager.Instance.Stop();
            SocketChannelManager.Instance.Dispose();
            SocketChannelManager.Instance = null;

            // Only the teacher layout stores TeacherIm, so this disposes the IM module for
            // teachers only.
            if (modules.ContainsKey(Constants.TeacherIm))
            {
                modules[Constants.TeacherIm].Dispose();
            }
            // Undoes ProcessManager.Instance.Init from initUI.
            ProcessManager.Instance.UnInit();
        }

        #endregion

        #region "public方法"
        /// <summary>
        /// Handler for the "ShowToastHint" event; data must be the message text as a string.
        /// </summary>
        private void showToast(object data)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => showToast(data)));
            }
            else
            {
                string msg = (string)data;

                // The message is measured in the toast's 18-pixel font so the toast can be sized
                // to fit the text.
                Graphics g = this.CreateGraphics();
                Font f = new Font("Microsoft YaHei UI", 18.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF fontSize = g.MeasureString(msg, f);

                // Semi-transparent black background (alpha 100) with black text, centred on this
                // form, shown for 2 (the same duration argument the success toast uses).
                YxFudao_PC.View.ToastShowControl.ShowToast(YxFudao_PC.View.ToastType.None, msg, fontSize, Color.FromArgb(100, 0, 0, 0), Color.Black, null, YxFudao_PC.View.ShowLocation.CenterParent, 2);
            }
        }

        /// <summary>
        /// The timetable tab's calendar, the old main window's calendar control; null before the
        /// tabs are built.
        /// </summary>
        public ucCalendar2 _CanlendarCtrl
        {
            get
            {
                // Tab 0 is the class table in both layouts; before the layout is built, tabNames
                // has no key 0 and null is returned.
                ucClassTable classTable = tabNames.ContainsKey(0) ? modules[tabNames[0]] as ucClassTable : null;
                return classTable == null ? null : classTable.Calendar;
            }
        }

        /// <summary>
        /// Shows the tab of an old main window's screen; Calendar is the timetable tab.
        /// </summary>
        public void ShowTargetForm(ShowFrmType type)
        {
            // Only Calendar is handled; any other type, or a call before the layout exists, does
            // nothing.
            if (type == ShowFrmType.Calendar && tabNames.ContainsKey(0))
            {
                menuSelectByTabname(tabNames[0]);
            }
        }

        /// <summary>
        /// Whether the first-time guide is still to be shown: the booking screen writes
        /// userGuide.file into the data folder once its guide is closed.
        /// </summary>
        public bool CheckNeedToShowGuide(ShowFrmType type)
        {
            // Only the file's existence matters; the type argument is not used.
            return !System.IO.File.Exists(System.IO.Path.Combine(Global.g_PelrozoDataRootPath, "userGuide.file"));
        }
        #endregion

        /// <summary>
        /// Wired to pnlTop's MouseDown in the designer, so pressing the top bar starts moving the
        /// window.
        /// </summary>
        private void pnl_TopTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released before the message is sent, so the window rather than the
            // panel takes over the press that follows.
            Win32.ReleaseCapture();
            Win32.SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            // Toggles between Normal and Maximized and swaps the button image to match.
            if (WindowState == FormWindowState.Normal)
            {
                btnMax.BackgroundImage = Resources.icon_main_top_max;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                btnMax.BackgroundImage = Resources.formmax;
                WindowState = FormWindowState.Normal;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Only a non-logout close ends the whole process; on logout, the process stays alive
            // for the login form shown again in CloseOrReconnect.
            if (!isLogout)
            {
                System.Environment.Exit(0);
            }
            base.OnClosed(e);
        }

        #region "RT消息相关"
        public void OnRTLoginSuccess()
        {
        }

        /// <summary>
        /// Incoming question call: only a teacher reacts, with a ringtone and a connecting dialog
        /// whose life is driven by ClassVersionManager's callbacks.
        /// </summary>
        public void OnReceiveDial(string student, QAContent content)
        {
            if (content == null)
            {
                return;
            }

            // Checks the global role, not this form's userType field.
            if (Global.utype != UserType.teacher)
            {
                return;
            }

            Global.PlayMedia(SysSettingBll.Instance.fudaoRingMusicFullPath);
            var QAConnectingFrm = new FrmConnecting(Global.utype, student, "答疑课",
                string.Format("学生{0}向你发出辅导邀请。辅导类型：答疑课", content.realname));

            // Three callbacks follow: the first shows the dialog, the second closes it and stops
            // the ring, the third does the same and also reports the error.
            ClassVersionManager.Instance.CreateReciveDail(student, content,
                () => {
                    // Each callback posts to the UI thread with BeginInvoke; the dialog then opens
                    // modally in that posted call.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        QAConnectingFrm.TopLevel = true;
                        QAConnectingFrm.TopMost = true;
                        QAConnectingFrm.BringToFront();
                        QAConnectingFrm.ShowDialog();
                    }));
                },
                () => {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        QAConnectingFrm.Close();
                        Global.StopPlay();
                    }));
                },
                (code, reason) => {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        QAConnectingFrm.Close();
                        Global.StopPlay();

                        // Reasons whose text ends in "1003" close the dialog without showing an
                        // error hint.
                        if (reason.ToString().EndsWith("1003"))
                            return;

                        ClientErrorHint.ShowAcceptQACallErrorFrm(code, reason);
                    }));
                });

            // The user's choice in the dialog: OK accepts the call, any other close type refuses
            // it; the ringtone stops either way.
            QAConnectingFrm.CloseFrmCallBack += (closeType) =>
            {
                if (closeType == FrmConnecting.CloseType.OK)
                {
                    ClassVersionManager.Instance.AcceptDail();
                    Global.StopPlay();
                }
                else
                {
                    ClassVersionManager.Instance.RefuseDail();
                    Global.StopPlay();
                }
            };
        }

        public void OnRTReconnected()
        {
            LogManager.WriteInfo($"【RT】重连...");
        }

        public void OnRTLoginFail(LoginErrorCode errorCode, int reason)
        {
            LogManager.WriteInfo($"【RT】登录失败...");
        }

        public void OnRTBanned()
        {
            LogManager.WriteInfo($"【RT】不可用，禁用...");
        }

        public void OnRTKickout()
        {
            // Kick-outs during class are ignored here; the classroom windows report them through
            // DialogResult.Abort in NotifyEnterRoomHandle.
            if (isInClass)
                return;

            LogManager.WriteInfo($"【RT】被踢出...");

            var frmAlert = new FrmAlert();
            // Blocks until the user answers; only OK leads to logout, and any other result leaves
            // the form open.
            frmAlert.ShowDialog("提示", "", "其他设备登录了您的账号，如不是本人操作，请重置密码后重新登录",
                "重新登录", "", MessageBoxButtons.OK, MessageBoxIcon.None);

            if (frmAlert.DialogResult == DialogResult.OK)
            {
                // Same logout path as the menu's return-to-login action; the sender and event
                // arguments are not used.
                IsReturnToLoginFormMouseClickHandle(null, null);
            }
        }

        public void OnRTDisconnected()
        {
            LogManager.WriteInfo($"【RT】未连接成功！");
        }
        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Sends the shared refresh message with the name of the tab last chosen in the menu;
            // the lookup throws if that index has no entry in tabNames.
            UIMessageDisptcher.Instance.PushMessage(Constants.AllRefresh, tabNames[currentSelectTabIndex]);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
