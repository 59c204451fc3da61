/*
 * Exercises chat behaviour through the program's own types, reaching private members by
 * reflection. The merge tests compare MsgItem lists with MsgListEquality. The cache and old-panel
 * tests run inside AsOldPanelUser, which sets Global.g_userName to a test user and hands the body
 * that user's message folder. Afterwards it restores the user name, the SocketChannelManager
 * instance and the cross-thread check, and deletes the folder. The IM page test builds its form on
 * the shared UI thread from Ui.First. It checks that a contact list completed on a worker appears
 * only after it is marshalled back to that thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;
using YxFudao_PC;
using YxFudao_PC.GaldaNo;
using YxFudao_PC.Model;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View.ChatRefactor;
using sellaVio.Chat;
using MsgType = YxFudao_PC.Model.MsgType;

namespace YxFudao.Tests
{
    // The chat's message merge, the old chat panel (ChatForm: unread batches, incoming names, old histories) and the
    // IM page's contact list loading before the page is shown.
    public class ChatFixesTests
    {
        /// <summary>
        /// Flags for the private instance fields, properties and methods that the tests read or
        /// call by reflection.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The user the old-panel tests act as; its message folder is read from
        /// Global.g_CurrentUserMessageDic once g_userName holds this name.
        /// </summary>
        private const string Me = "chatfixes1";
        public ChatFixesTests() { Session.KeepTestConfig(); } // log4net, as the program starts it

        [Fact]
        public void MessageMerge_TwoMessagesOfOneSecond_BothStay_CopiesOfOneMessageAreOne()
        {
            // Two local messages with the same time in seconds, different texts and different ids:
            // both must come through the merge.
            var local = new List<MsgItem>
            {
                new MsgItem("teacher1", "", "student1", "第一题", "1700000000", MsgType.text) { msgId = "1700000000123" },
                new MsgItem("teacher1", "", "student1", "第二题", "1700000000", MsgType.text) { msgId = "1700000000456" },
            };
            // the server's copy of the first one: its own id, the time in milliseconds
            var server = new List<MsgItem> { new MsgItem("teacher1", "", "student1", "第一题", "1700000000400", MsgType.text) { msgId = "m7" } };
            // Union keeps the local order and drops the server copy, because the comparer counts
            // it as equal to the first local message despite its other id and millisecond time;
            // the result is the two local texts only.
            var merged = local.Union(server, new MsgListEquality()).ToList();
            Assert.Equal(new[] { "第一题", "第二题" }, merged.Select(m => m.content).ToArray());
            // Distinct over the local list alone must keep the two same-second messages apart, so
            // the count stays 2.
            Assert.Equal(2, local.Distinct(new MsgListEquality()).Count());
        }

        [Fact]
        public void MessageCache_TwoMessagesOfOneSecond_BothStay_ACopyOrAFailedSendOfThatSecondRemovesNeither()
        {
            AsOldPanelUser(dir =>
            {
                // The cache writes on its own BackgroundWorker, fetched below by reflection, so
                // the reads wait until that worker is idle.
                var cache = new MessageCacheImpl();
                // The cache writes the peer's folder as Me + "\\student9": one name beside Me's folder under Mono
                // without MONO_IOMAP (the program runs with it, .ci/start), Me/student9 with it. The reader is
                // pointed at it as a user folder of that name, with no peer.
                string folder = Path.Combine(Path.GetDirectoryName(dir), Me + "\\student9");
                // Reads by switching the user name to the peer folder's name, so the cache reads
                // that folder as a user's own with an empty peer. The texts are sorted ordinally
                // so file order does not matter, and the finally puts Me back even when the read
                // throws.
                Func<List<string>> read = () =>
                {
                    Global.g_userName = Me + "\\student9";
                    try { return cache.GetMessageListFormLocal("").Select(m => m.content).OrderBy(c => c, StringComparer.Ordinal).ToList(); }
                    finally { Global.g_userName = Me; }
                };
                try
                {
                    // Three saves in one second: two distinct messages, then a server copy of the
                    // first, which must not add a third text.
                    cache.SaveMessageToLocal(new MsgItem("student9", "", Me, "第一题", "1700000000", MsgType.text) { msgId = "m1" });
                    cache.SaveMessageToLocal(new MsgItem("student9", "", Me, "第二题", "1700000000", MsgType.text) { msgId = "m2" });
                    // the server's copy of the first one: its own id, the time in milliseconds
                    cache.SaveMessageToLocal(new MsgItem("student9", "", Me, "第一题", "1700000000400", MsgType.text) { msgId = "m7" });
                    // The private saveMsgWorker; without waiting on it the read could run before
                    // the lines are written.
                    var worker = (System.ComponentModel.BackgroundWorker)typeof(MessageCacheImpl).GetField("saveMsgWorker", Private).GetValue(cache);
                    // Polls every 50 ms for up to 5 s until the save worker has finished.
                    Assert.True(Ui.Until(() => !worker.IsBusy, 5000));
                    Assert.Equal(new[] { "第一题", "第二题" }, read());
                    // a reply of that second whose send failed
                    cache.DeleteSendErrorMessageInLocal(new MsgItem(Me, "", "student9", "好的", "1700000000", MsgType.text) { msgId = "m3" });
                    // Until returns false when a .msg file is still in the folder after one
                    // second, so the assertion holds only while the file stays. Deleting a failed
                    // send of that same second must not remove it.
                    Assert.False(Ui.Until(() => !Directory.EnumerateFiles(folder, "*.msg").Any(), 1000), "the second's file went");
                    Assert.Equal(new[] { "第一题", "第二题" }, read());
                }
                finally
                {
                    // Removes the peer folder whether or not the test passed; a folder that is
                    // already gone is ignored.
                    try { Directory.Delete(folder, true); } catch (Exception) { }
                }
            });
        }

        // Runs f with the old chat panel's user set to a fresh message folder, and puts the shared state back after.
        private static void AsOldPanelUser(Action<string> f)
        {
            string user = Global.g_userName;
            // The static _instance is read here and written back in the finally, so whatever the
            // body leaves in it does not reach later tests.
            var socket = typeof(SocketChannelManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);
            object channel = socket.GetValue(null);
            // Saved for the same reason and restored in the finally.
            bool crossThread = Control.CheckForIllegalCrossThreadCalls;
            Global.g_userName = Me;
            // Read after g_userName is set, so this is Me's folder; the finally deletes it.
            string dir = Global.g_CurrentUserMessageDic;
            try
            {
                f(dir);
            }
            finally
            {
                Global.g_userName = user;
                socket.SetValue(null, channel);
                Control.CheckForIllegalCrossThreadCalls = crossThread;
                // Deletion errors are swallowed so that cleanup cannot hide the body's own
                // failure.
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }

        /// <summary>
        /// The form's private dictionary of chat boxes, keyed by the contact's account.
        /// </summary>
        private static Dictionary<string, ChatMsgBox> Boxes(ChatForm form)
        {
            return (Dictionary<string, ChatMsgBox>)typeof(ChatForm).GetProperty("m_ChatControlDic", Private).GetValue(form);
        }

        [Fact]
        public void OldChatPanel_UnreadBatchWithASelfToSelfItemFirst_StillShowsTheRest()
        {
            AsOldPanelUser(dir =>
            {
                using (var form = new ChatForm())
                {
                    // A batch whose first item is sent from Me to Me, followed by a real message
                    // to student9.
                    var batch = new Im.MsgList();
                    batch.Items.Add(new Im.MsgItem { Sender = Me, Receiver = Me, Content = "备忘", Type = Im.MsgItem.ContentType.Text, serverTimestamp = 1700000000, serverMsgID = "m1" });
                    batch.Items.Add(new Im.MsgItem { Sender = Me, Receiver = "student9", Content = "明天上课", Type = Im.MsgItem.ContentType.Text, serverTimestamp = 1700000001, serverMsgID = "m2" });
                    // The self-to-self item must not stop the batch: student9 still gets a box,
                    // and its last message is the second item.
                    form.HandleIMMessage(batch);
                    Assert.True(Boxes(form).ContainsKey("student9"));
                    Assert.Equal("明天上课", Boxes(form)["student9"].ChatingUserData.lastMsg.content);
                }
            });
        }

        [Fact]
        public void OldChatPanel_IncomingMessage_KeepsTheContactsName()
        {
            AsOldPanelUser(dir =>
            {
                using (var form = new ChatForm())
                {
                    // A contact that carries a display name different from its account.
                    var contact = new ChatUserData { account = "student9", displayname = "李明", lastMsg = new MsgItem() };
                    // The private CreateMsgShowBox registers a box for the contact before any
                    // message arrives, so the incoming message finds that box.
                    typeof(ChatForm).GetMethod("CreateMsgShowBox", Private).Invoke(form, new object[] { contact });
                    form.HandleIMMessage(new Im.MsgItem { Sender = "student9", Receiver = Me, Content = "老师好", Type = Im.MsgItem.ContentType.Text, serverTimestamp = 1700000000, serverMsgID = "m3" });
                    Assert.Equal("老师好", contact.lastMsg.content);
                    // The incoming message sets the last message but leaves the display name as it
                    // was, rather than replacing it.
                    Assert.Equal("李明", contact.displayname);
                }
            });
        }

        [Fact]
        public void OldChatPanel_TwoOldHistoriesOfOneDay_EachContactKeepsItsOwn()
        {
            AsOldPanelUser(dir =>
            {
                // the histories of an earlier version: one file per contact, no contact file yet
                File.WriteAllText(Path.Combine(dir, "a.txt"), "{\"total\":1,\"records\":[{\"msgId\":\"m1\",\"sender\":\"student8\",\"receiver\":\"" + Me + "\",\"content\":\"甲\",\"msgType\":\"text\",\"msgTime\":\"1700000000\",\"isRead\":\"true\"}]}");
                // A second contact's history, 60 seconds after the first.
                File.WriteAllText(Path.Combine(dir, "b.txt"), "{\"total\":1,\"records\":[{\"msgId\":\"m2\",\"sender\":\"student9\",\"receiver\":\"" + Me + "\",\"content\":\"乙\",\"msgType\":\"text\",\"msgTime\":\"1700000060\",\"isRead\":\"true\"}]}");
                // Both times format to the same day, which the next line asserts, so each
                // contact's converted file has the same name in its own folder.
                string day = Utility.ConvertStringToDateTime("1700000000", "yyyy-MM-dd");
                Assert.Equal(day, Utility.ConvertStringToDateTime("1700000060", "yyyy-MM-dd"));
                // Constructing the form converts the old files; disposing it straight away is
                // enough.
                using (new ChatForm()) { } // converts them at start
                foreach (var expected in new[] { new[] { "student8", "甲" }, new[] { "student9", "乙" } })
                {
                    // A converted history is expected at dir/account/day.msg.
                    string file = Path.Combine(dir, expected[0], day + ".msg");
                    Assert.True(File.Exists(file), file);
                    var read = File.ReadAllLines(file).Select(l => JsonHelper.DeserializeJsonToObject<MsgItem>(l)).ToList(); // as ChatMsgBox reads it
                    Assert.Equal(expected[1], Assert.Single(read).content);
                }
            });
        }

        [Fact]
        public void OldChatPanel_OldHistoryLastSentByTheUser_IsFiledUnderThePartner()
        {
            AsOldPanelUser(dir =>
            {
                // One old file with two records: student8 to Me, then a reply from Me to student8.
                // The last sender is Me, yet the history belongs to student8.
                File.WriteAllText(Path.Combine(dir, "a.txt"), "{\"total\":2,\"records\":[{\"msgId\":\"m1\",\"sender\":\"student8\",\"receiver\":\"" + Me + "\",\"content\":\"老师好\",\"msgType\":\"text\",\"msgTime\":\"1700000000\",\"isRead\":\"true\"},{\"msgId\":\"m2\",\"sender\":\"" + Me + "\",\"receiver\":\"student8\",\"content\":\"你好\",\"msgType\":\"text\",\"msgTime\":\"1700000060\",\"isRead\":\"true\"}]}");
                using (var form = new ChatForm()) // converts it at start
                {
                    // The private GetAllChatUserData must list exactly one contact, student8, and
                    // not Me.
                    var contacts = (List<ChatUserData>)typeof(ChatForm).GetMethod("GetAllChatUserData", Private).Invoke(form, null);
                    Assert.Equal("student8", Assert.Single(contacts).account);
                }
                // The file's day comes from the last record's time.
                Assert.True(File.Exists(Path.Combine(dir, "student8", Utility.ConvertStringToDateTime("1700000060", "yyyy-MM-dd") + ".msg")));
            });
        }

        /// <summary>
        /// True when the first group of the private contactList has a sub-item whose NicName is the
        /// account.
        /// </summary>
        private static bool Listed(IMForm form, string account)
        {
            var list = (ChatListBox)typeof(IMForm).GetField("contactList", Private).GetValue(form);
            return list.Items[0].SubItems.Cast<ChatListSubItem>().Any(s => s.NicName == account);
        }

        [Fact]
        public void IMPage_ContactListLoadedBeforeThePageIsShown_IsShownOnTheUiThread_AndNoLoadingOverlayStays()
        {
            string user = Global.g_userName;
            Global.g_userName = null; // the page's own load stops at the contact cache: only the list below completes
            Control ui = Ui.First;
            try
            {
                var list = new List<ChatUserData> { new ChatUserData { account = "student9", displayname = "李明", lastMsg = new MsgItem() } };
                IMForm form = null;
                // Invoke runs this on the UI thread and blocks it, so an update the worker posts
                // back cannot run before this returns.
                bool listedAtOnce = (bool)ui.Invoke(new Func<bool>(() =>
                {
                    form = new IMForm(Me);
                    // the load completes on a worker while the UI thread is busy and the page not yet shown
                    var worker = new Thread(() => form.onLoadContactListCompleted(list));
                    worker.Start();
                    // Join keeps the UI thread busy until the worker has finished its completion
                    // call.
                    worker.Join();
                    return Listed(form, "student9");
                }));
                // A list that already holds student9 here would mean the worker changed the
                // control directly instead of posting to the UI thread.
                Assert.False(listedAtOnce, "the worker touched the list itself");
                // Once Invoke has returned, the UI thread runs the posted update; this polls on
                // that thread for up to 5 s.
                Assert.True(Ui.Until(() => (bool)ui.Invoke(new Func<bool>(() => Listed(form, "student9"))), 5000));
                var host = (Form)ui.Invoke(new Func<Form>(() =>
                {
                    var f = new Form();
                    f.Controls.Add(form);
                    f.Show(); // the page's Load, if its handle did not raise it already (Mono raises it there)
                    return f;
                }));
                // Gives the page's load time to run before the overlay is checked.
                Thread.Sleep(300);
                // Any visible OpaqueLayer among the page's controls counts as an overlay that
                // stayed.
                bool overlay = (bool)ui.Invoke(new Func<bool>(() => form.Controls.OfType<YxFudao_PC.Component.OpaqueLayer>().Any(l => l.Visible)));
                // The host is disposed before the assertion, so a failure does not leave the form
                // open on the shared UI thread.
                ui.Invoke((MethodInvoker)host.Dispose);
                Assert.False(overlay, "the loading overlay stays");
            }
            finally
            {
                // Restores the user name that was cleared for the page's own load.
                Global.g_userName = user;
            }
        }
    }
}
