/*
 * Carries classroom signalling between an RTM channel and a ClassTransportListener. Incoming
 * packets are dispatched by header through a table of parser callbacks, which decode them and
 * forward the result to the listener. The public Send methods encode whiteboard, rich-media and
 * control actions into packets for rtm.Send. Before live traffic flows, the whiteboard history is
 * pulled page by page over HTTP, starting after the last ops id held in classCache. Until that
 * sync reaches its last page, incoming board ops are dropped and most outgoing packets are
 * withheld, with volatile flags shared between the background sync task and callers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using TalveLix.Concurrent;
using TalveLix.Http;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTM;
using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// 房间信令传输实现
    /// </summary>
    public class ClassTransportImplV2 : ClassTransport, OnRTMSendChannelMessageListener
    {
        private static readonly string TAG = "ClassTransport";

        /// <summary>
        /// Maps a packet header to its handler and is filled once in the constructor;
        /// Dictionary.Add throws on a repeated key, so each header registered below must be
        /// distinct.
        /// </summary>
        private Dictionary<string, Parser> parsers = new Dictionary<string, Parser>();
        private YxRTM rtm;
        private ClassTransportListener listener;
        private WhiteboardDecoder whiteboardDecoder;
        private WhiteboardEncoder whiteboardEncoder;
        private RichMediaDecoder richMediaDecoder;
        private RichMediaEncoder richMediaEncoder;
        private ControlDecoder controlDecoder;
        private ControlEncoder controlEncoder;
        private ClassCache classCache;
        /// <summary>
        /// True while a sync run is active. StopSyncBoard clears it from another thread while the
        /// task reads it, so the running loop stops at its next check and the progress, completion
        /// and error callbacks become no-ops.
        /// </summary>
        private volatile bool isStartSyncBoard;
        /// <summary>
        /// Set when a sync run reaches the final page and never cleared in this class; from then on
        /// live board ops are applied and sendPacket lets packets through.
        /// </summary>
        private volatile bool isSycnComplated;

        /// <summary>
        /// Source of outgoing whiteboard ops ids, seeded by setClientOpsId and advanced by getOpsId
        /// through the atomic counter.
        /// </summary>
        private AtomicInt clientOpsId = new AtomicInt();

        /// <summary>
        /// Ops applied so far across all pages of the current sync; only StartSyncBoard resets it,
        /// so RetrySyncbord keeps counting from where a previous attempt stopped.
        /// </summary>
        private volatile int currAlreadySyncCount;

        private bool isTeacher;

        /// <summary>
        /// Sent with every sync-board HTTP request to select the session's history.
        /// </summary>
        private int sessionId = 0;



        /// <summary>
        /// Builds the codecs, with both whiteboard codecs receiving the local and server page
        /// sizes, registers one parser per header and seeds the ops id counter.
        /// </summary>
        public ClassTransportImplV2(YxRTM rtm, ClassCache classCache, Size localPageSize,
            Size serverPageSize, ClassTransportListener listener, bool isTeacher, int sessionId)
        {
            this.rtm = rtm;
            this.listener = listener;
            this.isTeacher = isTeacher;
            whiteboardDecoder = new WhiteboardDecoder(localPageSize, serverPageSize);
            whiteboardEncoder = new WhiteboardEncoder(localPageSize, serverPageSize);
            richMediaDecoder = new RichMediaDecoder();
            richMediaEncoder = new RichMediaEncoder();
            controlDecoder = new ControlDecoder();
            controlEncoder = new ControlEncoder();
            this.classCache = classCache;
            this.sessionId = sessionId;

            // Only board ops are gated on sync completion; they are dropped, not queued, while
            // every other header below is decoded and forwarded at any time.
            parsers.Add(ClassPakcetKey.WhiteboardBoardOps(), new Parser((Packet packet) =>
            {
                if (isSycnComplated)
                {
                    parseBoardOpsPacket(packet);
                }
                else
                {
                    FenvaTixLogger.Info("还未同步完成，数据丢弃");
                }
            }));
            parsers.Add(ClassPakcetKey.RichMediaQuestion(), new Parser((Packet packet) =>
            {
                parseRichMediaQuestion(packet);
            }));
            parsers.Add(ClassPakcetKey.RichMediaGif(), new Parser((Packet packet) =>
            {
                parseRichMediaGif(packet);
            }));
            parsers.Add(ClassPakcetKey.ControlClientStatus(), new Parser((Packet packet) =>
            {
                parseControlClientStatus(packet);
            }));
            parsers.Add(ClassPakcetKey.JoinRoomNotify(), new Parser((Packet packet) =>
            {
                parseJoinRoomNotify(packet);
            }));
            parsers.Add(ClassPakcetKey.ServerQos(), new Parser((Packet packet) =>
            {
                parseServerQos(packet);
            }));
            parsers.Add(ClassPakcetKey.NotifyJoinRtc(), new Parser((Packet packet) =>
            {
                parseNotifyJoinRTC(packet);
            }));

            parsers.Add(ClassPakcetKey.SellerUpMicSucess(), new Parser((Packet packet) =>
            {
                parseSellerUpmicSucess(packet);
            }));

            parsers.Add(ClassPakcetKey.SellerUpMicReply(), new Parser((Packet packet) =>
            {
                parseSellerUpmicReply(packet);
            }));

            parsers.Add(ClassPakcetKey.SellerDownMicSucess(), new Parser((Packet packet) =>
            {
                parseSellerDownmicSucess(packet);
            }));

            setClientOpsId();
        }

        /// <summary>
        /// For a board op, packet.id holds the ops id assigned by the send method, and storing it
        /// as the last ops id means a later sync requests only ops after it; NotifyJoinRtc success
        /// is only logged.
        /// </summary>
        public void OnRTMSendChannelMessageSuccess(Packet packet)
        {
            logSendRtmMessageStatus(true, packet);
            if (packet.Head().Equals(ClassPakcetKey.WhiteboardBoardOps()))
            {
                FenvaTixLogger.Debug(string.Format("白板数据发送成功，保存opsId:{0}", packet.id));
                classCache.SetLstOpsId(packet.id);
            }
            else if (packet.Head().Equals(ClassPakcetKey.NotifyJoinRtc()))
            {
                FenvaTixStaticLog.Log(string.Format("send NotifyJoinRtc cmd success"));
                FenvaTixLogger.Debug(string.Format("加入rtc指令发送成功，发送id:{0}", packet.id));

            }
        }

        /// <summary>
        /// Only NotifyJoinRtc failures reach the listener, carrying packet.id, which
        /// SendNotifyJoinRtc sets to the attempt count; other failed sends are only logged.
        /// </summary>
        public void OnRTMSendChannelMessageFail(Packet packet, int state)
        {
            logSendRtmMessageStatus(false, packet);
            if (packet.Head().Equals(ClassPakcetKey.NotifyJoinRtc()))
            {
                FenvaTixStaticLog.Log(string.Format("send NotifyJoinRtc cmd failed, reason = {0}", state));
                FenvaTixLogger.Debug(string.Format("加入rtc指令发送失败，发送id:{0}", packet.id));
                listener.OnClassTransportSendNotifyJoinRtcFail(packet.id);
            }
        }

        /// <summary>
        /// Live path for board ops: decode, log the image-type ops, then apply through
        /// parseBoardOps; an undecodable packet is logged and ignored.
        /// </summary>
        private void parseBoardOpsPacket(Packet packet)
        {
            Liveroom.BoardOps boardOps = whiteboardDecoder.DecodePacket(packet);
            if (boardOps == null)
            {
                FenvaTixLogger.Error("ClassTransport 解码白板数据出错 ");
                return;
            }

            if (boardOps.Type == Liveroom.OpsType.TYPE_DRAW_IMAGE_URL)
            {
                FenvaTixStaticLog.Log(string.Format("rtm recive cmd = {0}", "DrawImageUrl"));
            }
            else if (boardOps.Type == Liveroom.OpsType.TYPE_DRAW_IMAGE)
            {
                FenvaTixStaticLog.Log(string.Format("rtm recive cmd = {0}", "DrawImage"));
            }
            parseBoardOps(boardOps);
        }

        /// <summary>
        /// Shared by the live path and the sync replay. The ops id is stored before decoding, so
        /// even an op that yields no drawable data advances the position the next sync page starts
        /// from.
        /// </summary>
        private void parseBoardOps(Liveroom.BoardOps boardOps)
        {

            classCache.SetLstOpsId(boardOps.opsID);

            WhiteboardData data = null;
            if (boardOps.Type == Liveroom.OpsType.TYPE_DRAW_IMAGE_URL)
            {
                FenvaTixStaticLog.Log(string.Format("load image start:url=@"));
                // The two capturing callbacks below write into these locals, which are read after
                // DecodeDrawImageURL returns; if they have not run by then, this default status
                // and the empty URL are what get logged.
                LoadImageFailStatus loadImageFailStatus = new LoadImageFailStatus();
                string loadImageUrl = string.Empty;
                data = whiteboardDecoder.DecodeDrawImageURL(boardOps, new Placeholder((WhiteboardData placeholder) =>
                {
                    // A failure while the listener draws the placeholder is caught and logged so
                    // it does not abort the URL decode.
                    try
                    {
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] start load placeholder image"));
                        listener.OnClassTransportRecvBoardOps(placeholder);
                    }
                    catch (Exception e)
                    {
                        // An exact type match, so a subclass of OutOfMemoryException falls to the
                        // general branch and is logged with the other reason code.
                        if (e.GetType() == typeof(OutOfMemoryException))
                        {
                            FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0},occur in draw placeholder]", loadImageUrl));
                            FenvaTixStaticLog.Log(string.Format("load image fail:reason={0}", (-5)));
                        }
                        else
                        {
                            FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0},occur in draw placeholder]", loadImageUrl));
                            FenvaTixStaticLog.Log(string.Format("load image fail:reason={0},{1}", (-99), e.Message));
                        }
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] load placeholder image exception Msg:{0} StackTrace:{1}", e.Message, e.StackTrace));
                    }
                }), new Action<LoadImageFailStatus>((LoadImageFailStatus loadFailStatus) =>
                {
                    // Captures the load status reported by the decoder for the logging below.
                    loadImageFailStatus = loadFailStatus;
                }), new Action<string>((string loadUrl) =>
                {
                    // Captures the URL the decoder loads so it can appear in the log lines.
                    loadImageUrl = loadUrl;
                }));

                // The data is forwarded before the status is inspected, so a failed status only
                // changes what gets logged, not whether the listener is called.
                if (data != null)
                {
                    try
                    {
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] start load whiteBoard image"));
                        listener.OnClassTransportRecvBoardOps(data);
                        if (loadImageFailStatus.StatusCode == LoadImageFailReason.OK)
                        {
                            FenvaTixStaticLog.Log(string.Format("load image success:url={0}", loadImageUrl));
                            FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image succ"));
                        }
                        else if (loadImageFailStatus.StatusCode == LoadImageFailReason.Other)
                        {
                            FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                            // The reason is the negated status code; a code of 3 is logged as -3,
                            // and only this branch adds the status description.
                            FenvaTixStaticLog.Log(string.Format("load image fail:reason={0},{1}", -(int)loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                            FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image fail: statusCode:{0}, statusDescription {1}", loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                        }
                        else
                        {
                            FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                            FenvaTixStaticLog.Log(string.Format("load image fail:reason={0}", (-(int)loadImageFailStatus.StatusCode)));
                            FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image fail: statusCode:{0}, statusDescription {1}", loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                        }
                    }
                    catch (Exception e)
                    {
                        // Same split as for the placeholder: listener exceptions are logged here
                        // instead of propagating into the sync loop or the RTM receive path.
                        if (e.GetType() == typeof(OutOfMemoryException))
                        {
                            FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                            FenvaTixStaticLog.Log(string.Format("load image fail:reason={0}", (-5)));
                        }
                        else
                        {
                            FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                            FenvaTixStaticLog.Log(string.Format("load image fail:reason={0},{1}", (-99), e.Message));
                        }
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image exception Msg:{0} StackTrace:{1}", e.Message, e.StackTrace));
                    }

                }
                else
                {
                    // With no data there is nothing to draw, so even an OK status is logged as a
                    // failure with the fixed reason and a description of the null data.
                    if (loadImageFailStatus.StatusCode == LoadImageFailReason.OK)
                    {
                        FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                        FenvaTixStaticLog.Log(string.Format("load image fail:reason={0},{1}", (-99), "WhiteboardData is null"));
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image data is null: statusCode:{0}, statusDescription {1}", loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                    }
                    else if (loadImageFailStatus.StatusCode == LoadImageFailReason.Other)
                    {
                        FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                        FenvaTixStaticLog.Log(string.Format("load image fail:reason={0},{1}", -(int)loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image data is null: statusCode:{0}, statusDescription {1}", loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                    }
                    else
                    {
                        FenvaTixStaticLog.Log(string.Format("sync image with url, detail = [url={0}]", loadImageUrl));
                        FenvaTixStaticLog.Log(string.Format("load image fail:reason={0}", (-(int)loadImageFailStatus.StatusCode)));
                        FenvaTixLogger.Info(string.Format("[WhiteBoard] load whiteBoard image data is null: statusCode:{0}, statusDescription {1}", loadImageFailStatus.StatusCode, loadImageFailStatus.StatusDescription));
                    }
                }
            }
            else
            {
                // Every other op type is decoded directly; a null result is skipped without
                // logging.
                data = whiteboardDecoder.DecodeBoardOps(boardOps);
                if (data != null)
                {
                    listener.OnClassTransportRecvBoardOps(data);
                }
            }
        }

        /// <summary>
        /// Question and gif results are forwarded only when decoding produced an object.
        /// </summary>
        private void parseRichMediaQuestion(Packet packet)
        {
            FenvaTixStaticLog.Log(string.Format("rtm receive cmd = {0}", "ReciveQuestion"));
            SyncSendQuestion question = richMediaDecoder.DecodeQuesion(packet);
            if (question != null)
            {
                listener.OnClassTransportReceiveQuestion(question);
            }
        }

        private void parseRichMediaGif(Packet packet)
        {
            SyncSendReward gif = richMediaDecoder.DecodeGif(packet);
            if (gif != null)
            {
                listener.OnClassTransportReceiveGif(gif);
            }
        }

        /// <summary>
        /// The decoded status is forwarded without a null check, unlike the rich-media parsers.
        /// </summary>
        private void parseControlClientStatus(Packet packet)
        {
            Liveroom.ClientStatus status = controlDecoder.DecodeNotifyClientStatus(packet);
            listener.OnClassTransportRecvOtherStateChanged(status);
        }

        private void parseJoinRoomNotify(Packet packet)
        {
            string uid = controlDecoder.DecodeJoinRoomNotify(packet);
            listener.OnClassTransportRecvJoinRoomNotify(uid);
        }

        private void parseServerQos(Packet packet)
        {
            int lost = controlDecoder.DecodeServerQos(packet);
            listener.OnClassTransportRecvServerQos(lost);
        }

        private void parseNotifyJoinRTC(Packet packet)
        {
            int agroaUid = controlDecoder.DecodeNotifyJoinRtc(packet);
            listener.OnClassTransportRecvNotifyJoinRtc(agroaUid);
        }


        private void parseSellerUpmicSucess(Packet packet)
        {
            Liveroom.McUpSuccess mcUpSuccess = controlDecoder.DecodeSellerUpMicSucess(packet);

            // The listener gets true only for RES_OK; every other result code maps to false.
            listener.OnClassTransportSellerUpMicSucess(mcUpSuccess.userName, mcUpSuccess.Result == Liveroom.Result.RES_OK);
        }

        private void parseSellerUpmicReply(Packet packet)
        {
            Liveroom.McReplyInvite mcreply = controlDecoder.DecodeSellerUpMicReply(packet);

            // Only an Agree reply maps to true; any other reply result is passed as false.
            listener.OnClassTransportSellerUpMicReply(mcreply.userName, mcreply.Result == Liveroom.McReplyInvite.ReplyResult.ReplyResult_Agree);
        }

        private void parseSellerDownmicSucess(Packet packet)
        {
            Liveroom.McDownSuccess mcDownSuccess = controlDecoder.DecodeSellerDownMicSucess(packet);

            listener.OnClassTransportSellerDownMicSucess(mcDownSuccess.userName, mcDownSuccess.Result == Liveroom.Result.RES_OK);
        }


        /// <summary>
        /// Each whiteboard send takes a fresh value from the shared atomic counter and copies it
        /// into packet.id as well as into the encoded op.
        /// </summary>
        private int getOpsId()
        {
            return clientOpsId.Increment();
        }

        /// <summary>
        /// Seeds the counter with the last six digits of a timestamp plus a role base. For digits
        /// 123456 a teacher starts at 1123456 and anyone else at 5123456; six digits never exceed
        /// 999999, so teacher seeds stay within 1000000 to 1999999 and others within 5000000 to
        /// 5999999. The timestamp string needs at least six characters, or Substring gets a
        /// negative start and throws.
        /// </summary>
        private void setClientOpsId()
        {

            var dtSTicks = WhiteBoardDll.WBTimeHelper.ConvertDataTimeToLong(DateTime.Now).ToString();
            int startIdx = dtSTicks.Length - 6;
            var ticksStr = dtSTicks.Substring(startIdx);//对时间戳取后6位
            int opsId = (isTeacher ? 1000000 : 5000000) + int.Parse(ticksStr);
            clientOpsId.Set(opsId);
            FenvaTixLogger.Info(string.Format("{0} init clientOpsId={1}", TAG, opsId));
        }

        /// <summary>
        /// The flag guard means a call while a run is active does nothing. The run itself goes on a
        /// thread-pool task because it blocks on HTTP requests and sleeps.
        /// </summary>
        public void RetrySyncbord()
        {
            if (isStartSyncBoard)
            {
                return;
            }
            FenvaTixLogger.Info(string.Format("{0} RetrySyncbord", TAG));
            isStartSyncBoard = true;
            System.Threading.Tasks.Task.Run(() =>
            {
                syncStart();
                doSycnBoard();
            });
        }

        /// <summary>
        /// Resets progress before a fresh run; if a run is already active, only the counter is
        /// reset and the running loop keeps using it.
        /// </summary>
        public void StartSyncBoard()
        {
            FenvaTixLogger.Info(string.Format("{0} StartSyncBoard", TAG));
            currAlreadySyncCount = 0;
            RetrySyncbord();
        }

        /// <summary>
        /// Only clears the flag; the task stops at its next check, and no completion or error
        /// callback follows because both check the flag first.
        /// </summary>
        public void StopSyncBoard()
        {
            FenvaTixLogger.Info(string.Format("{0} StopSyncBoard", TAG));
            isStartSyncBoard = false;
            FenvaTixStaticLog.Log("agora_rt_syncboard", "sync board stop");
        }

        /// <summary>
        /// Tells the listener a run has begun and logs the ops id the history will be fetched
        /// after.
        /// </summary>
        private void syncStart()
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            listener.OnClassTransportSyncStart();
            FenvaTixStaticLog.Log("agora_rt_syncboard", string.Format("sync board start,lastopsid={0}", classCache.GetLastOpsId()));
        }

        /// <summary>
        /// Progress is reported only while the run is still active.
        /// </summary>
        private void syncProgress(int curr, int total)
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            listener.OnClassTransportSyncProgress(curr, total);
        }

        /// <summary>
        /// isSycnComplated is set before the guard, so a run stopped during its last page still
        /// opens the live path, but the listener gets no completion callback.
        /// </summary>
        private void syncComplated()
        {
            isSycnComplated = true;
            if (!isStartSyncBoard)
            {
                return;
            }
            isStartSyncBoard = false;
            FenvaTixLogger.Info(string.Format("{0} doSycnBoard complated", TAG));
            listener.OnClassTransportSyncCompleted();      // 同步完成
            FenvaTixStaticLog.Log("agora_rt_syncboard", "sync board complated");
        }

        /// <summary>
        /// Ends the run and notifies the listener once. For a negative result code with a nonzero
        /// HTTP status the log shows the negated HTTP code, e.g. 404 becomes -404; otherwise it
        /// shows the result code itself.
        /// </summary>
        private void syncError(int reason, HfsfdHttpStatus httpStatus)
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            isStartSyncBoard = false;
            FenvaTixLogger.Info(string.Format("{0} doSycnBoard error:reason={1}", TAG, reason));
            listener.OnClassTransportSyncError();
            if (reason < 0)
            {
                if (httpStatus.StatusCode != 0)
                {
                    String httpDescription = string.IsNullOrEmpty(httpStatus.StatusDescription) ? "null" : httpStatus.StatusDescription;
                    FenvaTixStaticLog.Log("agora_rt_syncboard", string.Format("sync board fail:reason={0},{1}", ((-(int)httpStatus.StatusCode)), httpDescription));
                }
                else
                {
                    FenvaTixStaticLog.Log("agora_rt_syncboard", string.Format("sync board fail:reason={0},null", reason));
                }
            }
            else
            {
                FenvaTixStaticLog.Log("agora_rt_syncboard", string.Format("sync board fail:reason={0},null", reason));
            }

        }

        /// <summary>
        /// Fetches and applies one page per call. A page starts after the last ops id, and
        /// parseBoardOps writes each applied op's id into classCache, so the next page continues
        /// after the last applied op. Progress total = applied so far + this page + remaining: with
        /// 40 applied, a page of 20 and 60 remaining, the total is 120.
        /// </summary>
        private void doSycnBoard()
        {
            if (!isStartSyncBoard)
            {
                return;
            }
            int lastOpsId = classCache.GetLastOpsId();       // 白板最后的传输数据Id
            FenvaTixLogger.Info(string.Format("{0} doSycnBoard : lastOpsId={1}", TAG, lastOpsId));
            HfsfdHttpResult result = HfsfdRtcApi.PostSyncBoard(lastOpsId, FudaoGlobal.SYNC_BOARD_LIMIT, sessionId);
            // A non-null finaleObj of another type makes this cast throw; a null one stays null
            // and leads to syncError below.
            SyncBoardResult data = (SyncBoardResult)result.finaleObj;
            if (data != null && data.ops != null)
            {
                // Computed once per page, so the total shifts only when the next page reports a
                // new remaining count.
                int totalCount = currAlreadySyncCount + data.ops.Count + data.remainCount;
                foreach (string ops in data.ops)
                {
                    // Undecodable entries are skipped without counting toward progress, so the
                    // final count can end below the total.
                    Packet packet = PacketBase64.Decode(ops);
                    if (packet == null)
                    {
                        FenvaTixLogger.Error(string.Format("{0} doSycnBoard  decode error:data={1}", TAG, ops));
                        continue;
                    }
                    Liveroom.BoardOps boardOps = whiteboardDecoder.DecodePacket(packet);
                    if (boardOps == null)
                    {
                        FenvaTixLogger.Error("ClassTransport 解码白板数据出错 ");
                        continue;
                    }

                    // Each gif, video or audio op adds a one-second pause on the sync thread
                    // before it is applied.
                    if (boardOps.Type == Liveroom.OpsType.TYPE_DRAW_GIF || boardOps.Type == Liveroom.OpsType.TYPE_DRAW_VIDEO ||
                        boardOps.Type == Liveroom.OpsType.TYPE_DRAW_AUDIO)
                    {
                        Thread.Sleep(1000);
                    }
                    // Checked after the pause and before applying, so a stop during the pause
                    // takes effect before the op is drawn.
                    if (!isStartSyncBoard)
                    {
                        break;
                    }
                    parseBoardOps(boardOps);
                    currAlreadySyncCount++;
                    syncProgress(currAlreadySyncCount, totalCount);
                }
                // Each further page is a recursive call, so stack depth grows with the number of
                // pages in the history.
                if (!data.last)
                {
                    doSycnBoard();
                }
                else
                {
                    syncComplated();
                }
            }
            else
            {
                syncError(result.code, result.httpStatus);
            }
        }

        /// <summary>
        /// Until sync completes, packets are dropped with only a debug log; most send methods go
        /// through here.
        /// </summary>
        private void sendPacket(Packet packet)
        {
            if (!isSycnComplated)
            {
                FenvaTixLogger.Debug(string.Format("{0} sendPacket error,sync ing", TAG));
                return;
            }
            rtm.Send(packet);
        }

        /// <summary>
        /// Bypasses the sync gate so the packet is sent even while history is still being replayed.
        /// </summary>
        private void sendPacketDirectlly(Packet packet)
        {
            rtm.Send(packet);
        }

        /// <summary>
        /// All whiteboard sends follow this pattern: the same ops id goes into the encoded op and
        /// into packet.id, which OnRTMSendChannelMessageSuccess then saves as the last ops id.
        /// </summary>
        public void SendDockAction(WhiteBoardDll.SyncDockViewCmd cmd)
        {
            int opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDock(cmd, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        /// <summary>
        /// 绘制线条
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="topY"></param>
        /// <param name="bottomY"></param>
        public void SendLine(WhiteBoardDll.DrawMeta meta, float topY, float bottomY)
        {
            int opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDrawLine(meta, topY, bottomY, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="localImage"></param>
        /// <param name="topY"></param>
        /// <param name="bottomY"></param>
        public void SendImage(SyncCompressImage localImage, float topY, float bottomY)
        {
            int opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDrawImage(localImage, topY, bottomY, opsId);
            packet.id = opsId;
            // ExtraType lets logSendRtmMessageStatus tell image sends apart; sends without it are
            // not logged by kind.
            packet.ExtraType = (int)Liveroom.OpsType.TYPE_DRAW_IMAGE;
            sendPacket(packet);
        }

        /// <summary>
        /// 绘制网址
        /// </summary>
        /// <param name="localImage"></param>
        /// <param name="topY"></param>
        /// <param name="bottomY"></param>
        public void SendImageURL(SyncCompressImage localImage, string url, float topY, float bottomY)
        {
            int opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeDrawImageURL(localImage, topY, bottomY, opsId);
            packet.id = opsId;
            packet.ExtraType = (int)Liveroom.OpsType.TYPE_DRAW_IMAGE_URL;
            sendPacket(packet);
        }

        /// <summary>
        /// 方向旋转
        /// </summary>
        /// <param name="rotate"></param>
        /// <param name="topY"></param>
        /// <param name="bottomY"></param>
        public void SendRotate(WhiteBoardDll.SyncRotateCmd rotate, float topY, float bottomY)
        {
            int opsId = getOpsId();
            Packet packet = whiteboardEncoder.EncodeRotate(rotate, topY, bottomY, opsId);
            packet.id = opsId;
            sendPacket(packet);
        }

        /// <summary>
        /// 发送问题
        /// </summary>
        /// <param name="question"></param>
        public void SendQuestion(SyncSendQuestion question)
        {
            // Rich-media and control packets get no ops id, so a successful send does not touch
            // the last ops id in classCache.
            Packet packet = richMediaEncoder.EncodeQuestion(question);
            sendPacket(packet);
        }

        /// <summary>
        /// 发送 Gif 动画
        /// </summary>
        /// <param name="gif"></param>
        public void SendGif(SyncSendReward gif)
        {
            Packet packet = richMediaEncoder.EncodeGif(gif);
            sendPacket(packet);
        }

        /// <summary>
        /// 媒体状态上报
        /// </summary>
        /// <param name="status"></param>
        public void SendClientStatus(Liveroom.ClientStatus status)
        {
            Packet packet = controlEncoder.EncodeNotifyClientStatus(status);
            sendPacket(packet);
        }

        /// <summary>
        /// 课件加入房间通知
        /// </summary>
        /// <param name="uid"></param>
        public void SendJoinRoomNotify(string uid)
        {
            // Sent directly so the join notice goes out even while history sync is still running.
            Packet packet = controlEncoder.EncodeJoinRoomNotify(uid);
            sendPacketDirectlly(packet);
        }

        /// <summary>
        /// 丢包率上报
        /// </summary>
        /// <param name="lost"></param>
        public void SendOtherAudioLost(int lost)
        {
            Packet packet = controlEncoder.EncodeServerQos(lost);
            sendPacket(packet);
        }

        /// <summary>
        /// 通知对方加入rtc
        /// </summary>
        /// <param name="rtcUid"></param>
        /// <param name="notifyJoinRtcTimes"></param>
        public void SendNotifyJoinRtc(int rtcUid, int notifyJoinRtcTimes)
        {
            FenvaTixLogger.Debug(string.Format("{0} sendNotifyJoinRtc,notifyJoinRtcTimes:{1}", TAG, notifyJoinRtcTimes));
            Packet packet = controlEncoder.EncodeNotifyJoinRtc(rtcUid);
            // packet.id is reused to carry the attempt count, which comes back to the listener if
            // the send fails.
            packet.id = notifyJoinRtcTimes;
            sendPacketDirectlly(packet);
        }

        /// <summary>
        /// 销售老师发送上麦请求
        /// </summary> 
        /// <param name="sellername">销售老师</param>
        /// <param name="techername">老师</param>
        /// <param name="sessionid">课程id</param>
        public void SendSellerMicUp(string sellername, string techername, long sessionid)
        {
            // These seller mic requests pass through the sync gate and are dropped until sync
            // completes.
            Packet packet = controlEncoder.EncodeSellerUpMic(sellername, techername, sessionid);

            sendPacket(packet);
        }

        /// <summary>
        /// 销售老师取消发送上麦请求
        /// </summary> 
        /// <param name="sellername">销售老师</param>
        /// <param name="techername">老师</param>
        public void SendSellerMicUpCancel(string sellername, string techername, long sessionid)
        {
            Packet packet = controlEncoder.EncodeSellerUpMicCancel(sellername, techername, sessionid);

            sendPacket(packet);
        }

        /// <summary>
        /// 销售老师发送下麦请求
        /// </summary>
        /// <param name="sellername"></param>
        /// <param name="techername"></param>
        /// <param name="sessionid"></param>
        public void SendSellerDownMic(string sellername, string techername, long sessionid)
        {
            Packet packet = controlEncoder.EncodeSellerDownMic(sellername, techername, sessionid);

            sendPacket(packet);
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so any change made by a caller alters
        /// dispatch for this instance.
        /// </summary>
        public Dictionary<string, Parser> GetParsers()
        {
            return this.parsers;
        }

        /// <summary>
        /// Wrapped in try/catch so a logging error cannot escape into the send result callbacks;
        /// only question and image board-op sends are logged.
        /// </summary>
        private void logSendRtmMessageStatus(bool isSendSucc, Packet packet)
        {
            try
            {
                if (packet.Head().Equals(ClassPakcetKey.RichMediaQuestion()))
                {
                    FenvaTixStaticLog.Log(string.Format("rtm send cmd = {0}, status = {1}", "SendQuestion", isSendSucc ? "success" : "fail"));
                }
                else if (packet.Head().Equals(ClassPakcetKey.WhiteboardBoardOps()))
                {
                    if (packet.ExtraType == (int)Liveroom.OpsType.TYPE_DRAW_IMAGE_URL)
                    {
                        FenvaTixStaticLog.Log(string.Format("rtm send cmd = {0}, status = {1}", "DrawImageUrl", isSendSucc ? "success" : "fail"));
                    }
                    else if (packet.ExtraType == (int)Liveroom.OpsType.TYPE_DRAW_IMAGE)
                    {
                        FenvaTixStaticLog.Log(string.Format("rtm send cmd = {0}, status = {1}", "DrawImage", isSendSucc ? "success" : "fail"));
                    }
                }
            }
            catch (Exception e)
            {
                FenvaTixLogger.Error(string.Format("logSendRtmMessageStatus exception, isSendSucc:{0}, packet:{1}, ex:{2}",
                    isSendSucc, packet.ToString(), e.Message));
            }
        }
    }
}
