/*
 * Runs one live class session over two channels: an RTM messaging channel that carries whiteboard
 * and control packets through the transport, and an RTC audio/video channel. The constructor
 * builds the cache, transport, whiteboard, rich media, heartbeat and QoS reporter. Open joins both
 * channels and registers this instance as listener on each, and Close tears them down again.
 * Callbacks arrive on library or thread-pool threads, where they update shared state (isOpened,
 * closeReason, the per-role RTC flags and the rtcUidRoles map), start reconnect-watch tasks, and
 * forward each user-visible event to the ClassSessionListener through uiThread.Invoke.
 */
using System;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// One instance acts both as the session API and as its own listener for RTM join, member and
    /// state events, RTC events and volumes, transport events and heartbeat events. The same object
    /// is added to rtm in Open, and to rtc in joinRtcChannel, and removed again in Close and
    /// leaveRtcChannel.
    /// </summary>
    public class ClassSessionImplV2: ClassSession, RTM.OnRTMJoinChannelListener, RTM.OnRTMGetChannelMembersListener,
        RTM.OnRTMChannelMemberChangeListener, RTM.OnRTMStateChangedListener, RTC.RTCListener,
        RTC.OnRTCAudioVolumeListener , ClassTransportListener, ClassHeartbeatListener
    {

        /// <summary>
        /// The first non-Normal reason recorded wins: setCloseReason ignores every later call once
        /// this holds anything but Normal. It is volatile because Close and the reportLeaveRoom
        /// task read it on different threads.
        /// </summary>
        private volatile CloseReason closeReason = CloseReason.Normal;

        private const string TAG = "ClassSession";
        private RTC.YxRTC rtc;
        private RTM.YxRTM rtm;
        /// <summary>
        /// The sessionId serves as both the RTM and the RTC channel name. This object also writes
        /// businessMcStatus whenever a consultant or planner goes on or off the RTC channel.
        /// </summary>
        private CoreApi.JoinRoomResult roomInfo;

        private WhiteboardImpl whiteboard;
        private RichMedia richMedia;
        private ClassTransport classTransport;
        private ClassSessionListener classSessionListener;
        private ClassHeartbeat classHeartbeat;
        private UIThread uiThread;
        private UserInfo userInfo;

        /// <summary>
        /// Keyed by sessionId. On the teacher side it records RTM traffic between Open and Close,
        /// and on every side it remembers whether the front cover was already drawn.
        /// </summary>
        private ClassCache classCache;

        /// <summary>
        /// Stays null until SetFrontCoverProvider is called, in which case the front cover step is
        /// skipped and board sync starts at once; it is read from a worker thread.
        /// </summary>
        private FrontCoverProvider frontCoverProvider;

        /// <summary>
        /// Makes Open and Close run their bodies at most once per transition. Background tasks,
        /// timers and timeout callbacks also check it so they do nothing after Close.
        /// </summary>
        private volatile bool isOpened = false;
        /// <summary>
        /// Set before rtc.Join and cleared before rtc.Leave, so a second joinRtcChannel or
        /// leaveRtcChannel call returns early.
        /// </summary>
        private volatile bool isLocalJoinedRtcChannel;
        private bool isSellerJoinedRtcChannel;
        private bool isTeacherJoinedRtcChannel;

        //本地用户是否是老师
        private bool isTeacher;

        private TalveLix.Cache.KVCache yxCache;
        private QosReport.QosReport qosReport;
        /// <summary>
        /// Taken from the draw board after SetServerInfo, so it reflects the server size passed in;
        /// the transport receives both this and serverPageSize.
        /// </summary>
        private System.Drawing.Size localPageSize;
        private System.Drawing.Size serverPageSize;

        /// <summary>
        /// True from RTM join success until the first UI-thread delivery of a member list
        /// containing both usernames; that delivery reports true to OnClassSessionOtherJoinRoom and
        /// every later one reports false.
        /// </summary>
        private bool isFirstCallGetMembers = false;

        //对端是否加入RTC频道
        private volatile bool isOppositeJoinRtcChannel;

        //RTC上其他人角色分类
        private System.Collections.Generic.Dictionary<int, string> rtcUidRoles  = new System.Collections.Generic.Dictionary<int, string>();


        /// <summary>
        /// These three flags record which roles are present on RTC; doUserOfflineDrop polls the
        /// teacher and student flags to detect a reconnect, and checkNeedLeaveRtc reads all three.
        /// </summary>
        private bool isteacherJoinRtc = false;
        private bool isstudentJoinRtc = false;
        private bool issellerJoinRtc = false;

        /// <summary>
        /// Order matters here: SetServerInfo must run before RealPageSize is read, and the
        /// transport must exist before the whiteboard, rich media and heartbeat, which all depend
        /// on it or on this instance. Nothing joins a channel until Open.
        /// </summary>
        public ClassSessionImplV2(WhiteBoardDll.DrawBoard drawBoard, CoreApi.JoinRoomResult roomInfo,
                                  UserInfo userInfo, FudaoConfig fudaoConfig, TalveLix.Cache.KVCache yxCache, RTM.YxRTM rtm, RTC.YxRTC rtc,
                                  UIThread uiThread, CacheConfig cacheConfig, IFileUploader fileUploader, ClassSessionListener listener)
        {
            this.roomInfo = roomInfo;
            this.userInfo = userInfo;
            this.yxCache = yxCache;
            this.rtm = rtm;
            this.rtc = rtc;
            this.uiThread = uiThread;
            this.classSessionListener = listener;
            this.classCache = new ClassCacheImpl(this.yxCache, roomInfo.sessionId, cacheConfig.classDataCachePath, fileUploader, fudaoConfig.udpClientServerTimeSpan, userInfo);

            // The server page size comes from the room's desktop limits and is handed to the draw
            // board together with the constant 5.
            this.serverPageSize = new System.Drawing.Size(roomInfo.desktop.maxWidth, roomInfo.desktop.maxHeight);
            drawBoard.SetServerInfo(this.serverPageSize, 5);
            this.localPageSize = drawBoard.RealPageSize;
            // Computed once; every later teacher/student branch in this class reads this flag,
            // except the two that call GetUserType again.
            this.isTeacher = userInfo.GetUserType() == UserTypeCore.Teacher;

            this.classTransport = new ClassTransportImplV2(rtm, this.classCache, this.localPageSize, serverPageSize,
                                                        this, isTeacher, roomInfo.sessionId);

            // A non-positive maxPage falls back to 200 pages. For example, with a local page
            // height of 600 and maxPage 0, width = 600 × 200 = 120000.
            int maxPage = roomInfo.desktop.maxPage > 0 ? roomInfo.desktop.maxPage : 200;
            int width = localPageSize.Height * maxPage;
            this.whiteboard = new WhiteboardImpl(drawBoard, this.classTransport, width);

            this.richMedia = new RichMediaImpl(this.classTransport);
            // The heartbeat reports back to this instance through
            // OnClassHeartbeatRefreshRoomState, OnClassHeartbeatClassFinished and
            // OnClassHeartbeatException.
            this.classHeartbeat = new ClassHeartbeat(FudaoGlobal.CLASSROOM_HEARTBEAT_INTERVAL, this.rtc, this.rtm, this, this.roomInfo.sessionId);

            // The first argument is 15 * 1000, i.e. 15000.
            this.qosReport = new QosReport.QosReportImpl(15 * 1000, this.roomInfo.sessionId, this.userInfo.GetUsername(), fileUploader);
        }

        public void Open()
        {
            // A second Open while already open does nothing, so parsers and listeners are never
            // registered twice.
            if (this.isOpened)
            {
                return;
            }
            this.isOpened = true;

            FenvaTixLogger.Info(String.Format("{0} Open:sessionId={1}", TAG, this.roomInfo.sessionId));
            FenvaTixStaticLog.Log("class session open");

            //注册RTM解析器、添加RTM发送监听器、添加RTM状态监听器
            this.rtm.GetPacketDispatcher().MultiOn(this.classTransport.GetParsers());
            this.rtm.AddOnRTMSendChannelMessageListener(this.classTransport);
            this.rtm.AddOnRTMJoinChannelListener(this);
            this.rtm.AddOnRTMGetMembersListener(this);
            this.rtm.AddOnRTMChannelMemberChangeListener(this);
            this.rtm.AddOnRTMStateChangedListener(this);
            // Only the teacher records channel traffic into the class cache; Close reverses both
            // steps under the same condition.
            if (this.isTeacher)
            {
                this.classCache.StartRecordData();
                this.rtm.AddOnRTMTransportListener(this.classCache);
            }

            // The join result arrives later in OnRTMJoinChannelSuccess or OnRTMJoinChannelFail;
            // the RTC join starts right away without waiting for it.
            this.rtm.Join(this.roomInfo.sessionId.ToString());
            this.joinRtcChannel();

            
            FenvaTixStaticLog.Log("agora_rtm_join", "rtm join channel");

            // Heartbeat and QoS reporting start only after both joins have been issued.
            this.classHeartbeat.Start();
            this.qosReport.Open();
            // The video module asks isOppositeRtcUid whether a uid is the counterpart; this can
            // trigger a blocking role lookup on the caller's thread.
            this.rtc.Video().SetCheckIsRemoteCallback(this.isOppositeRtcUid);
            
        }

        public void Close()
        {
            // Returns at once when not open, so error paths that already closed the session can
            // call Close again.
            if (!this.isOpened)
            {
                return;
            }
            FenvaTixLogger.Info(String.Format("ClassSession close,reason="+(int)this.closeReason));

            // Cleared early so that background tasks and timers started by this session see the
            // session as closed while teardown continues.
            this.isOpened = false;

            FenvaTixLogger.Info(String.Format("{0} Close", TAG));

            // Board sync is stopped before the channels are left, so the transport stops its sync
            // work before the RTM channel goes away.
            this.classTransport.StopSyncBoard();
            this.classHeartbeat.Stop();

            FenvaTixStaticLog.Log("agora_rt_heartbeat", "class heartbeat stop:code=" + (int)this.closeReason);

            // Runs on a pool thread and reads closeReason there. Callers that want a specific
            // reason reported must call setCloseReason before Close, as the heartbeat and error
            // handlers do.
            this.reportLeaveRoom();

            this.rtc.Audio().Close();
            this.rtc.Video().Close();
            // Audio and video are closed before the RTC channel is left; leaveRtcChannel also
            // removes this instance as RTC listener.
            this.leaveRtcChannel();

            this.rtm.Leave();
            FenvaTixStaticLog.Log("rtm leave channel");

            this.rtm.GetPacketDispatcher().MultiOff(
                new System.Collections.Generic.HashSet<String>(this.classTransport.GetParsers().Keys)
            );
            this.rtm.RemoveOnRTMSendChannelMessageListener(this.classTransport);
            this.rtm.RemoveOnRTMJoinChannelListener(this);
            this.rtm.RemoveOnRTMGetMembersListener(this);
            this.rtm.RemoveOnRTMChannelMemberChangeListener(this);
            this.rtm.RemoveOnRTMStateChangedListener(this);

            // A teacher stays logged in to RTM and only stops recording, while any other user logs
            // out of RTM completely.
            if (this.isTeacher)
            {
                this.rtm.RemoveOnRTMTransportListener(this.classCache);
                this.classCache.StopRecordData();
            }
            else
            {
                this.rtm.LoginManager().Logout();
            }

            // The whiteboard is disposed last, after no RTM parser can deliver board operations to
            // it anymore.
            this.whiteboard.Dispose();

            this.qosReport.Close();
        }

        private void onError(ClassSessionErrorCode errorCode, int reason)
        {
            // The reported number is the error code, with the reason added only if the code's
            // decimal text does not already end with the reason's digits. For example, code 3001
            // with reason 1 stays 3001, code 3001 with reason 5 becomes 3006, and reason 0 leaves
            // any code unchanged.
            int showReason = (int)errorCode;
            if (!showReason.ToString().EndsWith(reason.ToString()))
            {
                showReason = (int)errorCode + reason;
            }

            // Every error closes the session before the listener is told, so the UI is notified
            // only after teardown has run.
            this.Close();

            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionError(errorCode, showReason);
            });
        }

        private void onWarning(ClassSessionWarningCode warningCode, int reason)
        {
            // Uses the same code/reason merge as onError, but a warning leaves the session open.
            int showReason = (int)warningCode;
            if (!showReason.ToString().EndsWith(reason.ToString()))
            {
                showReason = (int)warningCode + reason;
            }
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionWarning(warningCode, showReason);
            });
        }

        //=============================================
        //Helpers
        //=============================================

        private void setCloseReason(CloseReason reason)
        {
            // Locked so that two error callbacks racing on different threads cannot both pass the
            // Normal check; whichever enters first decides the reason.
            lock (this)
            {
                if (this.closeReason != CloseReason.Normal)
                {
                    return;
                }
                FenvaTixLogger.Info(String.Format("{0} setCloseType:{1}", TAG, reason));
                this.closeReason = reason;
            }
        }

        private void reportLeaveRoom()
        {
            // Fire-and-forget on the thread pool, so Close does not wait for the HTTP call and its
            // result is not checked.
            System.Threading.Tasks.Task.Run(delegate ()
            {
                int reason = (int)this.closeReason;
                FenvaTixLogger.Info(String.Format("{0} reportLeaveRoom:reason={1}", TAG, reason));
                CoreApi.HfsfdRtcApi.PostUserLeavRoom(reason, this.roomInfo.sessionId);
            });
        }

        public void OnClassHeartbeatRefreshRoomState(CoreApi.RoomStatusResult roomState)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionRefreshRoomState(roomState);
            });
        }

        public void OnClassHeartbeatClassFinished()
        {
            FenvaTixLogger.Info(String.Format("{0} class finished", TAG));
            FenvaTixStaticLog.Log("class finished");
            // The reason is set before Close so that the leave report posted during Close carries
            // it.
            this.setCloseReason(CloseReason.HeartbeatClassRoomClose);
            this.Close();
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionClassFinished();
            });
        }

        public void OnClassHeartbeatException()
        {
            FenvaTixLogger.Info(String.Format("{0}, HeartBeat Exception", TAG));
            // Records the heartbeat reason first; onError then closes the session and reports
            // CLASS_ROOM_HEART_BEAT_EXCEPTION with reason 0.
            this.setCloseReason(CloseReason.HeartbeatError);
            this.onError(ClassSessionErrorCode.CLASS_ROOM_HEART_BEAT_EXCEPTION, 0);
        }

        public void RetrySync()
        {
            FenvaTixLogger.Info(String.Format("{0} RetrySync", TAG));
            this.classTransport.RetrySyncbord();
        }

        public void StopSync()
        {
            FenvaTixLogger.Info(String.Format("{0} StopSync", TAG));
            this.classTransport.StopSyncBoard();
        }

        /// <summary>
        /// Called after each successful RTM join and after each RTM relogin. It draws the front
        /// cover into the board at most once per class cache, and then starts board sync.
        /// </summary>
        private void drawFrontCoverAndSyncBoard()
        {

            FenvaTixLogger.Info(String.Format("{0} drawFrontCoverAndSyncBoard", TAG));

            // Drawing and uploading run off the UI thread. Every exit path below calls
            // StartSyncBoard except the early return when closed.
            System.Threading.Tasks.Task.Run(delegate ()
            {
                // The session may have been closed between scheduling and running this task.
                if (!this.isOpened)
                {
                    return;
                }
                // A local copy is used for the null check and the first provider call, so a
                // concurrent SetFrontCoverProvider cannot null it between them.
                FrontCoverProvider frontCoverProvider = this.frontCoverProvider;
                // Once the cache records the cover as drawn, or when no provider is set, the work
                // reduces to starting board sync.
                if (!this.classCache.IsDrewFrontCover() && frontCoverProvider != null)
                {
                    try
                    {
                        System.Drawing.Image frontCover = frontCoverProvider.OnClassSessionGetFrontCover();

                        if (frontCover == null)
                        {
                            FenvaTixLogger.Error(String.Format("{0} drawFrontCoverAndSyncBoard error:fronCover=null", TAG));
                            this.classTransport.StartSyncBoard();
                            return;
                        }

                        // Scale factor that fits the cover to the local page width. For example, a
                        // local width of 1200 and an image width of 1600 give 1200 / 1600 = 0.75.
                        float width = this.localPageSize.Width * 1.0f / frontCover.Width;

                        WhiteBoardDll.InsertImageMeta insertImageMeta = new WhiteBoardDll.InsertImageMeta();
                        insertImageMeta.srcImg = frontCover;
                        insertImageMeta.scaleX = 0;
                        insertImageMeta.scaleY = 0;
                        insertImageMeta.positionType = WhiteBoardDll.InsertImagePositionType.Rectangle;
                        insertImageMeta.imgType = WhiteBoardDll.InsertImageType.Image;
                        // The target rectangle keeps the image's own pixel size at the origin,
                        // with scaleX and scaleY left at 0; sizing to the page is carried by the
                        // scale set on the WhiteboardData.
                        insertImageMeta.targetRect = new System.Drawing.Rectangle(0, 0, frontCover.Width, frontCover.Height);


                        WhiteboardData insertImage = new WhiteboardData(WhiteBoardDll.SycDrawCmdType.InsertImage, insertImageMeta);
                        insertImage.scale = width;
                        this.whiteboard.Draw(insertImage);
                        // Marked as drawn right after Draw, so a later RTM reconnect that calls
                        // this method again does not insert a second cover.
                        this.classCache.SetDrewFrontCover(true);

                        FenvaTixStaticLog.Log("front cover draw success");
                        // Only the teacher turns the cover into a URL and posts it to the server;
                        // other users only draw it locally.
                        if (this.isTeacher)
                        {
                            FenvaTixLogger.Info(String.Format("{0} PostSetFrontCover", TAG));
                            string coverUrl = this.frontCoverProvider.OnClassSessionGetFrontCoverURL(frontCover);
                            try
                            {
                                //whiteboard.Draw(insertImage) 会不及时dispose掉,需要尝试手动dispose 
                                if (frontCover != null)
                                {
                                    frontCover.Dispose();
                                    frontCover = null;
                                }
                            }
                            catch { }
                            // Without a URL the upload is skipped, but the board still starts
                            // syncing.
                            if (coverUrl == null)
                            {
                                FenvaTixLogger.Error(String.Format("{0} GetFrontCoverURL error", TAG));
                                this.classTransport.StartSyncBoard();
                                return;
                            }

                            FenvaTixStaticLog.Log(String.Format("front cover upload"));

                            // A synchronous HTTP call on this worker thread. Success and failure
                            // are only logged, and board sync starts either way.
                            CoreApi.HfsfdHttpResult postResult = CoreApi.HfsfdRtcApi.PostSetFrontCover(this.roomInfo.sessionId, coverUrl);
                            if (postResult.Success())
                            {

                                FenvaTixLogger.Info(String.Format("{0} PostSetFrontCover success", TAG));
                                FenvaTixStaticLog.Log(String.Format("front cover upload success"));
                            }
                            else
                            {
                                FenvaTixLogger.Info(String.Format("{0} PostSetFrontCover failure:reason={1}", TAG, postResult.code));
                                FenvaTixStaticLog.Log("front cover upload failure,reason=" + postResult.code);
                            }
                        }
                        this.classTransport.StartSyncBoard();
                    }
                    catch (Exception e)
                    {
                        FenvaTixLogger.Error(String.Format("{0} drawFrontCoverAndSyncBoard error", TAG), e);
                        FenvaTixStaticLog.Log("front cover draw failure");
                        this.classTransport.StartSyncBoard();
                    }
                }
                else
                {
                    FenvaTixStaticLog.Log("front cover alread drew");
                    this.classTransport.StartSyncBoard();
                }
                 
            });
        }
        private void joinRtcChannel()
        {
            // Guards against a second join; the flag is cleared only by leaveRtcChannel.
            if (this.isLocalJoinedRtcChannel)
            {
                FenvaTixLogger.Error(String.Format("{0} joinRtcChannel Again,is error!!!!", TAG));
                return;
            }
            FenvaTixLogger.Info(String.Format("{0} joinRtcChannel ", TAG));
            this.isLocalJoinedRtcChannel = true;

            // Listeners are added before Join so the join result and the first volume reports are
            // delivered here; 500 is the interval passed for volume reports.
            this.rtc.AddRTCListener(this);
            this.rtc.AddOnRTCAudioVolumeListener(this, 500);

            // Joins as broadcaster with the room's RTC token, using the session id as channel name
            // and the room-assigned uid; the result comes back in OnRTCJoinChannelSuccess or
            // OnRTCJoinChannelFailure.
            this.rtc.Join(this.roomInfo.rtcToken, this.roomInfo.sessionId.ToString(), AgoraClrLibrary.ClientRoleType.ClientRole_Broadcaster, this.roomInfo.uid);

            FenvaTixStaticLog.Log("agora_rtc_join", "rtc join channel=" + this.roomInfo.sessionId.ToString() + ",uid=" + this.roomInfo.uid);
        }

        private void leaveRtcChannel()
        {
            // Does nothing when no join was issued, so Close can call it unconditionally.
            if (!this.isLocalJoinedRtcChannel)
            {
                return;
            }
            this.isLocalJoinedRtcChannel = false;

            FenvaTixStaticLog.Log("rtc leave channel");

            this.rtc.RemoveRTCListener(this);
            this.rtc.RemoveOnRTCAudioVolumeListener(this);
            this.rtc.Leave();
        }

        public void OnRTMJoinChannelSuccess()
        {
            FenvaTixLogger.Info(String.Format("{0} rtm join channel success", TAG));
            // Announces the local user to the channel under their own lesson username; the other
            // side receives it in OnClassTransportRecvJoinRoomNotify.
            if (userInfo.GetUserType() == UserTypeCore.Teacher)
            {
                this.classTransport.SendJoinRoomNotify(this.roomInfo.lessonInfo.teacherUsername);
            } else
            {
                this.classTransport.SendJoinRoomNotify(this.roomInfo.lessonInfo.studentUsername);
            }
            
            // Set before GetMembers so that the member list from this join is reported to the UI
            // as the other party already being present.
            this.isFirstCallGetMembers = true;
            this.rtm.GetMembers();
            FenvaTixStaticLog.Log("rtm get channel members");
            // Board sync is started only after the RTM join succeeds, because the transport sends
            // and receives over that channel.
            this.drawFrontCoverAndSyncBoard();

        }

        public void OnRTMJoinChannelFail(int code)
        {
            FenvaTixLogger.Error(String.Format("{0} rtm join channel failure:code={1}", TAG, code));
            // An RTM join failure is fatal: the session closes with RtmError and
            // JOIN_RTM_CHANNEL_ERROR is reported with the library's code.
            this.setCloseReason(CloseReason.RtmError);

            FenvaTixStaticLog.Log("rtm inner error,code=-1");
            this.onError(ClassSessionErrorCode.JOIN_RTM_CHANNEL_ERROR, code);
        }

        public void OnRTMGetChannelMembersSuccess(string[] membersUid, int userCount)
        {
            // Also called directly by OnClassTransportRecvJoinRoomNotify with a two-entry list;
            // userCount is only logged.
            string membersUidStr = String.Join(",", membersUid);

            FenvaTixLogger.Info(String.Format("{0} rtm get channel members success:membersUid={1},userCount={2}", TAG, membersUidStr, userCount));

            // Both lesson usernames must occur as substrings of the comma-joined list; if either
            // one is missing, the UI hears nothing.
            if (membersUidStr.Contains(this.roomInfo.lessonInfo.studentUsername) &&
                membersUidStr.Contains(this.roomInfo.lessonInfo.teacherUsername))
            {
                // The flag is read and cleared on the UI thread, so only the first qualifying
                // report after a join delivers true.
                this.uiThread.Invoke(delegate ()
                {
                    if (isFirstCallGetMembers)
                    {
                        this.classSessionListener.OnClassSessionOtherJoinRoom(true);
                    } else
                    {
                        this.classSessionListener.OnClassSessionOtherJoinRoom(false);
                    }
                    isFirstCallGetMembers = false;
                });
            }
        }

        public void OnRTMGetChannelMembersFailure(int reason)
        {
            FenvaTixLogger.Error(String.Format("{0} rtm get channel members success failure:reason={1}", TAG, reason));
            FenvaTixStaticLog.Log("rtm inner error,code=-2");


            // One-shot retry: with an infinite period the timer fires once, five seconds later,
            // and does nothing if the session was closed meanwhile. A repeated failure schedules
            // another retry through this same method.
            System.Threading.Timer timer = new System.Threading.Timer(delegate (object state) {
                if (!this.isOpened)
                {
                    return;
                }
                this.rtm.GetMembers();
            });

            timer.Change(TimeSpan.FromSeconds(5), System.Threading.Timeout.InfiniteTimeSpan);

            // The failure is only a warning; the session stays open while the retry is pending.
            this.onWarning(ClassSessionWarningCode.RTM_NORMAL_ERROR, 0);
        }

        public void OnRTMChannelMemberJoined(string uid)
        {
            FenvaTixLogger.Info(String.Format("{0} rtm channel member joined:uid={1}", TAG, uid));
            // Only the lesson's teacher or student username counts; any other member joining is
            // logged and ignored.
            if (this.roomInfo.lessonInfo.studentUsername.Equals(uid) ||
                this.roomInfo.lessonInfo.teacherUsername.Equals(uid))
            {
                // The flag is cleared before the UI delegate runs, so this path always reports
                // false to OnClassSessionOtherJoinRoom.
                this.isFirstCallGetMembers = false;
                //对方进入房间
                uiThread.Invoke(delegate ()
                {
                    if (isFirstCallGetMembers)
                    {
                        this.classSessionListener.OnClassSessionOtherJoinRoom(true);
                    }
                    else
                    {
                        this.classSessionListener.OnClassSessionOtherJoinRoom(false);
                    }
                    isFirstCallGetMembers = false;
                });
            }
        }

        public void OnRTMChennelMemberLeft(string uid)
        {
            FenvaTixLogger.Info(String.Format("{0} rtm channel member left:uid={1}", TAG, uid));
        }

        public void OnRTMStateLoginSuccess()
        {
            FenvaTixLogger.Info(String.Format("{0} rtm reconnected", TAG));
            // Has no effect when a non-Normal reason was already recorded, because setCloseReason
            // keeps the first such reason.
            this.setCloseReason(CloseReason.Normal);

            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionReconnected(false, false);
            });
            // After RTM relogin the front cover check and board sync run again; the cache flag
            // prevents the cover from being drawn a second time.
            this.drawFrontCoverAndSyncBoard();

        }

        public void OnRTMStateLoginFailure()
        {
            FenvaTixLogger.Error(String.Format("{0} rtm reconnect failure", TAG));
            // The RTM reconnect failure is reported with the fixed reason 3.
            FenvaTixStaticLog.Log("rtm inner error,code=" + 3);
            this.setCloseReason(CloseReason.RtmError);
            this.onError(ClassSessionErrorCode.RTM_DISCONNECTED_ERROR, 3);
        }

        public void OnRTMStateLoginTimeout()
        {
            FenvaTixLogger.Error(String.Format("{0} rtm reconnect timeout", TAG));
            FenvaTixStaticLog.Log("rtm inner error,code=" + (int)RtmErrorCode.LOGIN_TIMEOUT);
            this.setCloseReason(CloseReason.RtmError);
            this.onError(ClassSessionErrorCode.RTM_DISCONNECTED_ERROR, (int)RtmErrorCode.LOGIN_TIMEOUT);
        }

        public void OnRTMStateDisconnectd()
        {
            // In this class the listener's first flag is true only for counterpart events and the
            // second only for RTC events, hence false, false for the local RTM link.
            FenvaTixLogger.Error(String.Format("{0} rtm disconnected", TAG));
            FenvaTixStaticLog.Log("rtm bad network");

            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionDisconnected(false, false);
            });

            // Polls rtm.IsOnline until it returns true or 60 seconds pass, then reports either a
            // reconnect or a lost connection; nothing else is torn down here.
            this.disconnectProcess(DateTime.Now,
                delegate () {
                    return this.rtm.IsOnline();
                },
                delegate () {
                    this.uiThread.Invoke(delegate ()
                    {
                        this.classSessionListener.OnClassSessionReconnected(false, false);
                    });
                },
                delegate () {
                    this.uiThread.Invoke(delegate ()
                    {
                        // Checked on the UI thread, so a session closed during the minute does not
                        // report a lost connection.
                        if (!this.isOpened)
                        {
                            return;
                        }
                        FenvaTixStaticLog.Log("rtm bad network more than 1 minute");
                        this.classSessionListener.OnClassSessionConnectLost(false,false);
                    });
                }
            );
        }
        public void OnRTMStateBanned()
        {
            FenvaTixLogger.Error(String.Format("{0} rtm banned", TAG));
            FenvaTixStaticLog.Log("rtm inner error,code=" + (int)RtmErrorCode.BANNED);
            this.setCloseReason(CloseReason.RtmError);
            this.onError(ClassSessionErrorCode.RTM_BANNED, (int)RtmErrorCode.BANNED);
        }

        public void OnRTMStateKickout()
        {
            FenvaTixLogger.Error(String.Format("{0} rtm kickout", TAG));
            FenvaTixStaticLog.Log("rtm inner error,code=" + (int)RtmErrorCode.KICKOUT);
            // Unlike the other RTM failures, a kickout records KickOut as the close reason rather
            // than RtmError.
            this.setCloseReason(CloseReason.KickOut);
            this.onError(ClassSessionErrorCode.RTM_KICKOUT, (int)RtmErrorCode.KICKOUT);
        }


        //=============================================
        //RTC Listener
        public void OnRTCNotInited()
        {
            // The RTC engine not being initialized is fatal, reported as RTC_ERROR with reason 0.
            FenvaTixLogger.Error(String.Format("{0} rtc NotInited", TAG));
            this.setCloseReason(CloseReason.RtcError);
            FenvaTixStaticLog.Log("rtc inner error,code=0");
            this.onError(ClassSessionErrorCode.RTC_ERROR, 0);
        }

        public void OnRTCConnectionInterrupted()
        {
            // Interruption is only logged; the UI hears about a problem only through
            // OnRTCConnectionLost.
            FenvaTixLogger.Info(String.Format("{0} rtc connection interrupted", TAG));
        }

        public void OnRTCConnectionLost()
        {
            FenvaTixLogger.Info(String.Format("{0} rtc connection lost", TAG));
            FenvaTixStaticLog.Log("rtc bad network");

            // Same flow as the RTM disconnect, but flagged as RTC (false, true), and the watch
            // polls rtc.IsOnline.
            uiThread.Invoke(delegate ()
            {
                classSessionListener.OnClassSessionDisconnected(false, true);
            });

            this.disconnectProcess(DateTime.Now,
                delegate () {
                    return this.rtc.IsOnline();
                },
                delegate () {
                    this.uiThread.Invoke(delegate ()
                    {
                        classSessionListener.OnClassSessionReconnected(false, true);
                    });
                },
                delegate () {
                    this.uiThread.Invoke(delegate ()
                    {
                        if (!this.isOpened)
                        {
                            return;
                        }
                        FenvaTixStaticLog.Log("rtc bad network more than 1 minute");
                        classSessionListener.OnClassSessionConnectLost(false, true);
                    });
                });
        }

        public void OnRTCConnectionStateChanged(AgoraClrLibrary.ConnectionStateType state, AgoraClrLibrary.ConnectionChangedReasonType reason)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc connection state changed:state={1},reason={2}", TAG, state, reason));
        }

        public void OnRTCRefreshTokenFailure(int reason)
        {
            // The raw reason is converted twice: once to pick the error code, with RTC_TOKEN_ERROR
            // as default, and once to derive the reason value shown with it.
            FenvaTixLogger.Error(String.Format("{0} rtc refresh token failure:reason={1}", TAG, reason));
            FenvaTixStaticLog.Log("rtc inner error,code=-2");
            this.setCloseReason(CloseReason.RtcError);
            ClassSessionErrorCode errorCode = ErrorCodeConverter.ApiErrorCode2ClassSessionErrorCode(reason, ClassSessionErrorCode.RTC_TOKEN_ERROR);
            this.onError(errorCode, ErrorCodeConverter.GetClassSessionNetErrorReason(ClassSessionErrorCode.RTC_TOKEN_ERROR, reason));
        }

        public void OnRTCTokenWillExpire()
        {
            FenvaTixLogger.Info(String.Format("{0} rtc token will expire", TAG));
            // Only notifies the UI; renewing the token is left to a later ReAuth call.
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionWillExpire();
            });
        }

        public void OnRTCJoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc join channel success:channel={1},uid={2},elapsed={3}", TAG, channel, uid, elapsed));
            // Reports the join to the server in the background, then tells the counterpart over
            // RTM, starting the retry count at 1 (see OnClassTransportSendNotifyJoinRtcFail).
            this.repostJoinChannelSuccess();
            this.classTransport.SendNotifyJoinRtc(roomInfo.uid, 1);
            // The local user's own role flag is set, so checkNeedLeaveRtc and the drop watch see
            // the local side as present.
            if (isTeacher)
            {
                isteacherJoinRtc = true;
            } else
            {
                isstudentJoinRtc = true;
            }
        }
        public void OnRTCJoinChannelFailure(int code)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc join channel failure,reason={1}", TAG, code));
            this.setCloseReason(CloseReason.RtcError);
            FenvaTixStaticLog.Log("rtc inner error,code=-1");
            this.onError(ClassSessionErrorCode.RTC_JOIN_CHANNLE_FAILURE, code);
        }

        /// <summary>
        /// A rejoin repeats the join bookkeeping and also tells the UI the local RTC link is back.
        /// </summary>
        public void OnRTCRejoinChannelSuccess(string channel, int uid, int elapsed)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc rejoin channel success", TAG));
            this.repostJoinChannelSuccess();
            this.classTransport.SendNotifyJoinRtc(roomInfo.uid, 1);
            uiThread.Invoke(delegate ()
            {
                classSessionListener.OnClassSessionReconnected(false, true);
            });
            if (isTeacher)
            {
                isteacherJoinRtc = true;
            }
            else
            {
                isstudentJoinRtc = true;
            }

        }

        public void OnRTCLeaveChannel(AgoraClrLibrary.RtcStats stat)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc LeaveChanne", TAG));
            if (isTeacher)
            {
                isteacherJoinRtc = true;
            }
            else
            {
                isstudentJoinRtc = true;
            }
        }

        public void OnRTCUserJoined(int uid)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc user joined:uid={1}", TAG, uid));

            // Runs on the thread pool because isOppositeRtcUid may make a blocking HTTP role
            // lookup and fills rtcUidRoles for the role checks below.
            System.Threading.Tasks.Task.Run(delegate ()
            {
                if (this.isOppositeRtcUid(uid))
                {
                    // Only the counterpart's arrival is reported as a remote reconnect (true,
                    // true); roles such as consultant go through the branches below instead.
                    this.isOppositeJoinRtcChannel = true;
                    this.uiThread.Invoke(delegate ()
                    {
                        this.classSessionListener.OnClassSessionReconnected(true
                            , true);
                    });
                }


                // Setting the teacher or student flag here is what ends a pending
                // doUserOfflineDrop watch for that role with a reconnect.
                if (rtcUidRoles[uid] == "teacher")
                {
                    isteacherJoinRtc = true;
                }
                else if (rtcUidRoles[uid] == "student")
                {
                    isstudentJoinRtc = true;
                }
                else if (rtcUidRoles[uid] == "consultant" || rtcUidRoles[uid] == "planner")
                {
                    // A consultant or planner counts as the seller: businessMcStatus becomes 1 and
                    // the UI is told a third party joined RTC.
                    issellerJoinRtc = true;
                    this.roomInfo.businessMcStatus = 1;
                    this.uiThread.Invoke(delegate ()
                    {
                        this.classSessionListener.OnClassSessionJoinRtc();
                    });
                }
            });
        }

        public void OnRTCUserOffline(int uid,AgoraClrLibrary.UserOfflineType offlineType)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc user offline:uid={1},offlineType:{2}", TAG, uid, offlineType));

            // Handled on a pool thread so the drop watch and role lookups do not run on the RTC
            // callback thread; offline types other than the three below are ignored.
            System.Threading.Tasks.Task.Run(delegate ()
            {            
                if (offlineType == AgoraClrLibrary.UserOfflineType.QUIT)
                {
                    this.doUserOfflineQuit(uid);
                }
                else if (offlineType == AgoraClrLibrary.UserOfflineType.DROPPED)
                {
                    this.doUserOfflineDrop(uid);
                }
                else if (offlineType == AgoraClrLibrary.UserOfflineType.BECOME_AUDIENCE)
                {
                    this.doUserOfflineAudience(uid);
                }
            });
        }

        //leaveRtcChannel
        private bool checkNeedLeaveRtc()
        {
            // Returns false while another party is still on RTC: for a teacher, the seller or the
            // student; for a student, the seller or the teacher. For example, a teacher with only
            // issellerJoinRtc true gets false, and with all three flags false gets true.
            if (isTeacher)
            {
                if (issellerJoinRtc || isstudentJoinRtc)
                {
                    return false;
                }
            }

            if (!isTeacher)
            {
                if (issellerJoinRtc || isteacherJoinRtc)
                {
                    return false;
                }
            }
            return true;
        }

        private void doUserOfflineQuit(int uid)
        {
            // A uid never resolved by isOppositeRtcUid has no role, so its departure is ignored.
            if (!this.rtcUidRoles.ContainsKey(uid))
            {
                return;
            }
            // A teacher or student who quits is reported as leaving the room immediately, without
            // any reconnect grace period.
            if (this.rtcUidRoles[uid] == "teacher")
            {
                isteacherJoinRtc = false;
                this.uiThread.Invoke(delegate ()
                {
                    this.classSessionListener.OnClassSessionOtherLeaveRoom();
                });
            }
            else if (this.rtcUidRoles[uid] == "student")
            {
                isstudentJoinRtc = false;
                this.uiThread.Invoke(delegate ()
                {
                    this.classSessionListener.OnClassSessionOtherLeaveRoom();
                });
            }
            else if (this.rtcUidRoles[uid] == "consultant" || this.rtcUidRoles[uid] == "planner")
            {
                issellerJoinRtc = false;
                // The seller leaving resets businessMcStatus to 0, matching OnRTCUserJoined
                // setting it to 1.
                this.roomInfo.businessMcStatus = 0;
                uiThread.Invoke(delegate ()
                {
                    classSessionListener.OnClassSessionLeaveRtc();
                });
            }
        }
        /// <summary>
        /// A dropped uid, unlike a clean quit, gets a 60-second grace period for teacher and
        /// student roles.
        /// </summary>
        private void doUserOfflineDrop(int uid)
        {
            if (!this.rtcUidRoles.ContainsKey(uid))
            {
                return;
            }
            if (this.rtcUidRoles[uid] == "teacher")
            {
                isteacherJoinRtc = false;

                // The watch polls isteacherJoinRtc, which OnRTCUserJoined sets back to true if the
                // teacher's uid rejoins within the minute.
                this.disconnectProcess(DateTime.Now,
                    delegate () {
                        return this.isteacherJoinRtc;
                    },
                    delegate () {
                        FenvaTixStaticLog.Log("remote network reconnected");
                        this.uiThread.Invoke(delegate ()
                        {
                            this.classSessionListener.OnClassSessionReconnected(true
                                , true);
                        });
                    },
                    delegate () {
                        // Checked before anything is posted, so a closed session reports neither
                        // the lost connection nor the leave.
                        if (!this.isOpened)
                        {
                            return;
                        }
                        // On timeout the UI first hears of a lost remote RTC connection and then
                        // of the other party leaving, in that order.
                        this.uiThread.Invoke(delegate ()
                        {
                            this.classSessionListener.OnClassSessionConnectLost(true,true);
                        });
                        this.uiThread.Invoke(delegate ()
                        {
                            this.classSessionListener.OnClassSessionOtherLeaveRoom();
                        });
                    });
            }
            else if (this.rtcUidRoles[uid] == "student")
            {
                isstudentJoinRtc = false;

                // Same grace-period watch as for the teacher, polling isstudentJoinRtc instead.
                this.disconnectProcess(DateTime.Now,
                    delegate () {
                        return this.isstudentJoinRtc;
                    },
                    delegate () {
                        FenvaTixStaticLog.Log("remote network reconnected");
                        this.uiThread.Invoke(delegate ()
                        {
                            this.classSessionListener.OnClassSessionReconnected(true
                                , true);
                        });
                    },
                    delegate () {
                        if (!this.isOpened)
                        {
                            return;
                        }
                        this.uiThread.Invoke(delegate ()
                        {
                            this.classSessionListener.OnClassSessionConnectLost(true, true);
                        });
                        this.uiThread.Invoke(delegate ()
                        {
                            this.classSessionListener.OnClassSessionOtherLeaveRoom();
                        });
                    });
            }
            else if (this.rtcUidRoles[uid] == "consultant" || this.rtcUidRoles[uid] == "planner")
            {
                // A dropped seller gets no grace period and is treated like a seller who quit.
                issellerJoinRtc = false;
                this.roomInfo.businessMcStatus = 0;
                uiThread.Invoke(delegate ()
                {
                    classSessionListener.OnClassSessionLeaveRtc();
                });
            }
        }

        private void doUserOfflineAudience(int uid)
        {
            // Only consultant or planner roles react to becoming audience; teacher and student
            // uids are ignored here.
            if (this.rtcUidRoles[uid] == "consultant" || this.rtcUidRoles[uid] == "planner")
            {
                issellerJoinRtc = false;
                this.roomInfo.businessMcStatus = 0;
                this.uiThread.Invoke(delegate ()
                {
                    this.classSessionListener.OnClassSessionLeaveRtc();
                });
            }
        }
        public void OnRTCRemoteUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc remote user enable vidoe:uid={1},enabled={2}", TAG, uid, enabled));
            // The uid is only logged, so the listener receives only the enabled state.
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionRemoteEnableVideo(enabled);
            });
        }

        public void OnRTCRemoteUserEnableCamera(int uid, bool enabled)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc remote user enable camera:uid={1},enabled={2}", TAG, uid, enabled));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionRemoteEnableCamera(enabled);
            });
        }

        public void OnRTCOtherUserEnableVideo(int uid, bool enabled)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc other user enable vidoe:uid={1},enabled={2}", TAG, uid, enabled));
            // The Other variants mirror the Remote ones and reach separate listener methods; the
            // RTC library decides which callback fires.
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionOtherEnableVideo(enabled);
            });
        }

        public void OnRTCOtherUserEnableCamera(int uid, bool enabled)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc other user enable camera:uid={1},enabled={2}", TAG, uid, enabled));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionOtherEnableCamera(enabled);
            });
        }

        public void OnRTCCameraReady()
        {
            FenvaTixLogger.Info(String.Format("{0} rtc camera ready", TAG));
        }

        //RTC volume
        public void OnRTCAudioLocalVolume(uint volume)
        {
            // Volume samples are only stored for QoS reporting and never reach the UI.
            this.qosReport.SaveAudioVolume(volume);
        }

        public void OnRTCAudioRemoteVolume(uint volume)
        {
            this.qosReport.SaveRemoteAudioVolume(volume);
        }
        ////////////network quality
        public void OnRTCNetworkQuality(int uid, int txQuality, int rxQuality)
        {
            // uid 0 is handled as the local user; only the local user's quality is saved for QoS.
            if (uid == 0)
            {
                this.qosReport.SaveNetworkQuality(uid, txQuality, rxQuality);
            }

            AudioQuality aq = AudioQuality.Unconnected;
            // Both local and remote levels are derived from txQuality alone, through
            // netWorkQualityHandler.
            aq = this.netWorkQualityHandler(txQuality);

            //设置网络等级
            if (uid == 0)
            {
                // The local level goes to OnClassSessionLocalAudioQuality and the method returns,
                // so uid 0 never reaches the role lookups below.
                uiThread.Invoke(delegate ()
                {
                    this.classSessionListener.OnClassSessionLocalAudioQuality(aq);
                });
                return;
            }
            //更新老师或学生网络等级
            if (this.rtcUidRoles.ContainsKey(uid))
            {
                if (this.rtcUidRoles[uid] == "teacher" || this.rtcUidRoles[uid] == "student")
                {
                    uiThread.Invoke(delegate ()
                    {
                        this.classSessionListener.OnClassSessionRemoteAudioQuality(aq);
                    });
                }
            }
            //更新顾问网络等级
            if (this.rtcUidRoles.ContainsKey(uid))
            {
                if (this.rtcUidRoles[uid] == "consultant" || this.rtcUidRoles[uid] == "planner")
                {
                    uiThread.Invoke(delegate ()
                    {
                        this.classSessionListener.OnClassSessionOtherAudioQuality(aq);
                    });
                }
            }                  
        }

        public void OnRTCRtcStats(AgoraClrLibrary.RtcStats stat)
        {
            this.qosReport.SaveRtcStats(stat);
        }

        public void OnRTCLastmileQuality(int quality)
        {
            this.qosReport.SaveLastmileQuality(quality);
        }

        public void OnRTCLastmileProbeResult(AgoraClrLibrary.ClrLastmileProbeResult lastmileProbeResult)
        {
            this.qosReport.SaveLastmileProbeResult(lastmileProbeResult);
        }

        public void OnRTCRemoteAudioTransportStats(int uid, short delay, short lost, short rxKBitRate)
        {
            // The Good/Bad value is used only in the debug log: a loss under 20 logs Good, so 19
            // is Good and 20 is Bad.
            AudioQuality aq = AudioQuality.Bad;
            if (lost < 20)
            {
                aq = AudioQuality.Good;
            }
            FenvaTixLogger.Debug(string.Format("{0} OnRTCRemoteAudioTransportStats:lost={1},quality{2}", TAG, lost, aq));
            this.qosReport.SaveRemoteAudioTransportStats(uid, delay, lost, rxKBitRate);
            if (lost == 0)
            {
                //RTC 对方未加入频道则 lost=0 0丢包表示差
                lost = 1;
            }
            // The counterpart never receives 0. For example, a measured loss of 0 is sent as 1,
            // while 35 is sent unchanged.
            this.classTransport.SendOtherAudioLost(lost);
        }

        public void OnRTCRemoteAudioStats(AgoraClrLibrary.ClrRemoteAudioStats status)
        {
            this.qosReport.SaveRemoteAudioStats(status);
        }

        //Helper fucntion
        private AudioQuality netWorkQualityHandler(int txQuality)
        {
            // Values 1 to 3 map to Good, 4 to 6 to Bad, and anything else, including 0 or a
            // negative value, to Unconnected.
            AudioQuality aq = AudioQuality.Bad;
            if (txQuality == 1 || txQuality == 2 || txQuality == 3)
            {
                aq = AudioQuality.Good;
            }
            else if (txQuality == 5 || txQuality == 6 || txQuality == 4)
            {
                aq = AudioQuality.Bad;
            }
            else
            {
                aq = AudioQuality.Unconnected;
            }
            return aq;
        }

        public void OnRTCError(int reason)
        {
            FenvaTixLogger.Error(String.Format("{0} rtc error={1}", TAG, reason));
            FenvaTixStaticLog.Log("rtc inner error,code=" + reason);
            // Every RTC error closes the session with RtcError; only the error code reported to
            // the UI differs, with reason 109 mapped to RTC_TOKEN_EXPIRED.
            if (reason == 109)
            {
                this.setCloseReason(CloseReason.RtcError);
                this.onError(ClassSessionErrorCode.RTC_TOKEN_EXPIRED, reason);
            }
            else
            {
                this.setCloseReason(CloseReason.RtcError);
                this.onError(ClassSessionErrorCode.RTC_ERROR, reason);
            }
            
        }

        public void OnRTCWarning(int reason)
        {
            FenvaTixLogger.Info(String.Format("{0} rtc warning={1}", TAG, reason));


            // Warnings the converter maps to RTC_NORMAL_ERROR are dropped; the rest go to
            // onWarning, which leaves the session open.
            ClassSessionWarningCode warningCode = WarningCodeConverter.RTCWarningCode2ClassSessionWarningCode(reason);

            if (warningCode != ClassSessionWarningCode.RTC_NORMAL_ERROR)
            {
                this.onWarning(warningCode, reason);
            }
        }
        /// <summary>
        /// rol changed
        /// </summary>
        /// <param name="oldrole"></param>
        /// <param name="newrole"></param>
        public void OnClientRoleChanged(AgoraClrLibrary.ClientRoleType oldrole, AgoraClrLibrary.ClientRoleType newrole)
        {
            // Tracks the local user's role change: audience to broadcaster sets businessMcStatus
            // to 1, broadcaster to audience sets it to 0, and any other transition leaves it
            // unchanged.
            if (oldrole == AgoraClrLibrary.ClientRoleType.ClientRole_Audience && newrole == AgoraClrLibrary.ClientRoleType.ClientRole_Broadcaster)
            {
                this.roomInfo.businessMcStatus = 1;
            }
            else if (oldrole == AgoraClrLibrary.ClientRoleType.ClientRole_Broadcaster && newrole == AgoraClrLibrary.ClientRoleType.ClientRole_Audience)
            {
                this.roomInfo.businessMcStatus = 0;
            }
        }

        private void repostJoinChannelSuccess()
        {
            FenvaTixLogger.Info(String.Format("{0} repostJoinChannelSuccess", TAG));
            // Posted on every RTC join and every rejoin, in the background, with the result
            // unchecked.
            System.Threading.Tasks.Task.Run(delegate ()
            {
                CoreApi.HfsfdRtcApi.PostUserJoinRTC(this.roomInfo.sessionId);
            });
        }
        /// <summary>
        /// 启动监听，若1分钟内连接成功，则回调 reconnectSuccAction;如果1分钟后依然没有连接成功，则回调 reconnectTimeoutAction 
        /// </summary>
        private void disconnectProcess(DateTime disconnectTime, Func<bool> isReconnectSucc, Action reconnectSuccAction, Action reconnectTimeoutAction)
        {
            // Holds one pool thread for up to about 60 seconds, sleeping 500 ms between checks.
            // The elapsed time is evaluated before the predicate, so success is reported only if
            // it is seen before the 60-second mark, and exactly one of the two actions runs. For
            // example, a reconnect at 12.3 s is noticed on the next poll, at most 500 ms later.
            System.Threading.Tasks.Task.Run(delegate ()
            {
                bool isOver60SNow = false;
                bool connect = false;
                do
                {
                    isOver60SNow = (DateTime.Now - disconnectTime).TotalSeconds >= (60d);
                    connect = isReconnectSucc();
                    if (isOver60SNow || connect)
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
                while (true);
                if (connect && !isOver60SNow)
                {
                    reconnectSuccAction();
                }
                else if (isOver60SNow)
                {
                    reconnectTimeoutAction();
                }
            });
        }

        /// <summary>
        /// Returns true when the uid's role is the one opposite the local user: a student for a
        /// teacher, or a teacher for a student. A cached non-empty role answers immediately;
        /// otherwise a blocking HTTP lookup fills the cache first.
        /// </summary>
        private bool isOppositeRtcUid(int rtcUid)
        {
            if (this.rtcUidRoles.ContainsKey(rtcUid) &&
                !String.IsNullOrEmpty(this.rtcUidRoles[rtcUid]))
            {
                return (this.rtcUidRoles[rtcUid] == "student" && this.isTeacher) ||
                        (rtcUidRoles[rtcUid] == "teacher" && !isTeacher);
            }
            CoreApi.HfsfdHttpResult result = CoreApi.HfsfdRtcApi.PostGetUserInfo(this.roomInfo.lessonInfo.lessonId,
                                                                            this.roomInfo.sessionId, rtcUid);
            if (result.Success() && result.finaleObj != null)
            {
                string role = ((CoreApi.RoleResult)result.finaleObj).role;
                // Any old entry is removed first, so the Add below cannot hit a duplicate key when
                // two lookups for the same uid overlap.
                this.rtcUidRoles.Remove(rtcUid);
                if (!this.rtcUidRoles.ContainsKey(rtcUid))
                {
                    this.rtcUidRoles.Add(rtcUid, role);
                }
                else
                {
                    this.rtcUidRoles[rtcUid] = role;
                }
                try {
                    // In this lesson type, consultant and planner are stored as "teacher", so the
                    // join, offline and quality handlers treat them as the teacher role.
                    if (this.roomInfo.lessonInfo.lessonType == CoreApi.LessonType.SoftCheckLesson)
                    {
                        if (this.rtcUidRoles[rtcUid] == "consultant" || this.rtcUidRoles[rtcUid] == "planner")
                        {
                        //CRM-ST 时对方角色为微顾问时改回 teacher
                            this.rtcUidRoles[rtcUid] = "teacher";
                        }
                    }
                }catch (Exception e)
                {
                    FenvaTixLogger.Error(String.Format("{0} check is SoftCheckLesson type change error, {1}", TAG, e.Message));
                }
            }
            else
            {
                // A failed lookup stores an empty role. Because the cache check above requires a
                // non-empty value, the next call queries the server again, while the offline
                // handlers find the key but match no role.
                this.rtcUidRoles.Remove(rtcUid);
                this.rtcUidRoles.Add(rtcUid, String.Empty);
            }
            return (this.rtcUidRoles[rtcUid] == "student" && this.isTeacher) ||
                        (rtcUidRoles[rtcUid] == "teacher" && !isTeacher);
        }
        public void OnClassTransportSyncStart()
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSyncStart", TAG));
            // Sync start, progress, completion and error from the transport are each forwarded to
            // the UI thread unchanged.
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncStart();
            });
        }

        public void OnClassTransportSyncProgress(int curr, int total)
        {
            FenvaTixLogger.Debug(String.Format("{0} OnClassTransportSyncProgress:curr={1},total={2}", TAG, curr, total));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncProgress(curr, total);
            });
        }

        public void OnClassTransportSyncCompleted()
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSyncCompleted", TAG));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncCompleted();
            });
        }

        public void OnClassTransportSyncError()
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSyncError", TAG));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionSyncError();
            });
        }

        public void OnClassTransportRecvBoardOps(WhiteboardData data)
        {
            // Board operations are drawn on the transport's calling thread rather than marshalled
            // through uiThread.
            this.whiteboard.Draw(data);
        }

        public void OnClassTransportReceiveQuestion(SyncSendQuestion question)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionReceiveQuestion(question);
            });
        }

        public void OnClassTransportReceiveGif(SyncSendReward gifInfo)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionReceiveGif(gifInfo);
            });
        }

        public void OnClassTransportRecvOtherStateChanged(Liveroom.ClientStatus status)
        {
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionOtherStateChanged(status);
            });
        }

        public void OnClassTransportRecvServerQos(int lost)
        {
            this.uiThread.Invoke(delegate ()
            {
            });
        }

        public void OnClassTransportRecvJoinRoomNotify(string uid)
        {
            // The sender's uid is paired with the local username, and the pair is fed to the
            // members-success handler, so a join announcement counts as both users being present.
            string myUid = this.userInfo.GetUserType() == UserTypeCore.Teacher ? this.roomInfo.lessonInfo.teacherUsername : this.roomInfo.lessonInfo.studentUsername;
            string otherUid = uid;
            var channelMemberIds = new string[] { otherUid, myUid };
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportRecvJoinRoomNotify: myUid:{1},otherUid:{2}", TAG, myUid, otherUid));
            this.OnRTMGetChannelMembersSuccess(channelMemberIds, 1);
        }

        public void OnClassTransportRecvNotifyJoinRtc(int rtcUid)
        {
            FenvaTixStaticLog.Log("received NotifyJoinRtc cmd，uid = " + rtcUid);
        }

        public void OnClassTransportSendNotifyJoinRtcFail(int notifyJoinRtcTimes)
        {
            FenvaTixLogger.Info(String.Format("{0} OnClassTransportSendNotifyJoinRtcFail times:{1}", TAG, notifyJoinRtcTimes));
            // Retries with a 3-second delay while the reported attempt number is below 3. A
            // failure at attempt 1 resends as 2, a failure at 2 resends as 3, and a failure at 3
            // stops, so a chain sends at most three times.
            if (notifyJoinRtcTimes < 3)
            {
                System.Threading.Tasks.Task.Run(delegate ()
                {
                    System.Threading.Thread.Sleep(3000);//休眠3秒
                    this.classTransport.SendNotifyJoinRtc(this.roomInfo.uid, ++notifyJoinRtcTimes);
                });
            }
        }

        public void OnClassTransportSellerUpMicSucess(string realname, bool isUpMicSuccess)
        {
            // Mic results are logged and forwarded to the UI; the transport decides success or
            // failure.
            FenvaTixStaticLog.Log("up mic result：" + (isUpMicSuccess ? "success" : "failed"));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionUpMic(realname, isUpMicSuccess);
            });
        }

        public void OnClassTransportSellerUpMicReply(string realname, bool agree)
        {
            FenvaTixStaticLog.Log("receive reply invite result：" + (agree ? "accept":"reject"));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionInviteMicResult(realname, agree);
            });
        }

        public void OnClassTransportSellerDownMicSucess(string realname, bool isDownMicSuccess)
        {
            FenvaTixStaticLog.Log("down mic result：" + (isDownMicSuccess ? "success" : "failed"));
            this.uiThread.Invoke(delegate ()
            {
                this.classSessionListener.OnClassSessionDownMic(realname, isDownMicSuccess);
            });
        }

        //客户端障碍信息
        public void SetCloseReason(CloseReason reason)
        {
            // Public entry to the same first-non-Normal-reason-wins rule, used for reasons
            // reported by the client itself.
            this.setCloseReason(reason);
        }
        //=============================================
        //SetFrontCoverProvider
        public void SetFrontCoverProvider(FrontCoverProvider provider)
        {
            // Should be set before the RTM join succeeds for the cover to be drawn on that join; a
            // later RTM relogin also picks it up.
            this.frontCoverProvider = provider;
        }
        //SendClientStatus
        public void SendClientStatus(Liveroom.ClientStatus status)
        {
            this.classTransport.SendClientStatus(status);
        }
        // Re (Auth)
        public void ReAuth()
        {
            FenvaTixLogger.Info(String.Format("{0} ReAuth", TAG));
            // Refreshes with the lesson token and the session id, not the rtcToken used for the
            // original join.
            this.rtc.RefresToekn(this.roomInfo.lessonToken, this.roomInfo.sessionId);
        }

        //=============================================
        public void RetryNotifyJoinRtc()
        {
            FenvaTixLogger.Info(String.Format("{0} RetryNotifyJoinRtc", TAG));
            // Starts a new notification chain at attempt 1, giving it three more attempts through
            // OnClassTransportSendNotifyJoinRtcFail.
            this.classTransport.SendNotifyJoinRtc(this.roomInfo.uid, 1);
        }
        //=============================================
        //Getters
        public Whiteboard Whiteborad()
        {
            return this.whiteboard;
        }
        public RichMedia RichMedia()
        {
            return this.richMedia;
        }
        public RTC.Video Video()
        {
            return this.rtc.Video();
        }
        public RTC.Audio Audio()
        {
            return this.rtc.Audio();
        }
        //=============================================
        public void inviteMic(string username)
        {
            FenvaTixStaticLog.Log("send invite up mic");
            // Mic invitations, cancellations and down-mic requests all carry the lesson's teacher
            // username and the session id along with the target username.
            this.classTransport.SendSellerMicUp(username, this.roomInfo.lessonInfo.teacherUsername,this.roomInfo.sessionId);
        }

        public void cancelInviteMic(string username)
        {
            FenvaTixStaticLog.Log("cancel invite up mic");
            this.classTransport.SendSellerMicUpCancel(username, this.roomInfo.lessonInfo.teacherUsername, this.roomInfo.sessionId);
        }

        public void downMic(string username)
        {
            FenvaTixStaticLog.Log("send down mic");
            this.classTransport.SendSellerDownMic(username, this.roomInfo.lessonInfo.teacherUsername, this.roomInfo.sessionId);
        }

        #region 用于单个模块测试【RTC／RTM】
        /// <summary>
        /// 单个模块测试
        /// </summary>
        /// <param name="testCase"></param>
        public void OpenTest(string testCase) { 
            // Same open guard and listener registration as Open; only the join arguments differ by
            // testCase, and any other value behaves like Open.
            if (this.isOpened)
            {
                return;
            }
            this.isOpened = true;

            FenvaTixLogger.Info(String.Format("{0} Open:sessionId={1}", TAG, this.roomInfo.sessionId));
            FenvaTixStaticLog.Log("class session open");

            //注册RTM解析器、添加RTM发送监听器、添加RTM状态监听器
            this.rtm.GetPacketDispatcher().MultiOn(this.classTransport.GetParsers());
            this.rtm.AddOnRTMSendChannelMessageListener(this.classTransport);
            this.rtm.AddOnRTMJoinChannelListener(this);
            this.rtm.AddOnRTMGetMembersListener(this);
            this.rtm.AddOnRTMChannelMemberChangeListener(this);
            this.rtm.AddOnRTMStateChangedListener(this);
            if (this.isTeacher)
            {
                this.classCache.StartRecordData();
                this.rtm.AddOnRTMTransportListener(this.classCache);
            }

            if (testCase == "RTC")
            {
                this.rtm.Join(this.roomInfo.sessionId.ToString());
                // This branch inlines joinRtcChannel with a different token argument, and an early
                // return here also skips starting the heartbeat and QoS report.
                if (this.isLocalJoinedRtcChannel)
                {
                    FenvaTixLogger.Error(String.Format("{0} joinRtcChannel Again,is error!!!!", TAG));
                    return;
                }
                FenvaTixLogger.Info(String.Format("{0} joinRtcChannel ", TAG));
                this.isLocalJoinedRtcChannel = true;

                this.rtc.AddRTCListener(this);
                this.rtc.AddOnRTCAudioVolumeListener(this, 500);

                this.rtc.Join("", this.roomInfo.sessionId.ToString(), AgoraClrLibrary.ClientRoleType.ClientRole_Broadcaster, this.roomInfo.uid);
                FenvaTixStaticLog.Log("agora_rtc_join", "rtc join channel=" + this.roomInfo.sessionId.ToString() + ",uid=" + this.roomInfo.uid);
            } else if (testCase == "RTM")
            {
                // This case changes only the RTM channel argument, and the RTC join goes through
                // joinRtcChannel as in Open.
                this.rtm.Join("");
                this.joinRtcChannel();
            } else
            {
                this.rtm.Join(this.roomInfo.sessionId.ToString());
                this.joinRtcChannel();
            }

            FenvaTixStaticLog.Log("agora_rtm_join", "rtm join channel");

            // Same tail as Open: heartbeat, QoS report and the video counterpart callback.
            this.classHeartbeat.Start();
            this.qosReport.Open();
            this.rtc.Video().SetCheckIsRemoteCallback(this.isOppositeRtcUid);
        }
        #endregion
    }
}
