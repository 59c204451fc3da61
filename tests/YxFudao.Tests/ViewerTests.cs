/*
 * Tests drive the playback form's volume button, the playback view's cache download and the PDF
 * viewer's wheel zoom by reflecting on their non-public members, running every UI step through
 * Invoke on the control from Session.Core. The two download tests open a raw TcpListener on a
 * loopback port and write HTTP responses by hand, using ManualResetEvents to fix the order in
 * which the server answers and the test checks the files. The icon test swaps in a tagging
 * resource manager and restores the original afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;

namespace YxFudao.Tests
{
    // The playback player (its full-screen form and the cache download) and the PDF viewer.
    [Collection("backend")]
    public class ViewerTests
    {
        /// <summary>
        /// These flags reach the private instance fields (btn_volume, pB_page) and handlers
        /// (btn_volume_Click, pB_page_MouseWheel) that the tests read and call directly.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Backend backend;
        public ViewerTests(Backend backend) { this.backend = backend; }

        // Every image resource is the same placeholder: this manager names each image it hands out in its Tag.
        private class NamingResources : ResourceManager
        {
            private readonly ResourceManager inner;
            public NamingResources(ResourceManager inner) { this.inner = inner; }
            /// <summary>
            /// Fetches the object through the wrapped manager, then writes the requested name into
            /// Image.Tag so a test can tell which resource a control shows; non-image values pass
            /// through untouched.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                object o = inner.GetObject(name, culture);
                if (o is Image) ((Image)o).Tag = name;
                return o;
            }
        }

        [Fact]
        public void FullScreenPlayer_MuteThenUnmute_TheButtonShowsTheMutedIconOnlyWhileMuted()
        {
            Session.InitCore();
            Control ui = Session.Core;
            // Resources keeps its manager in the private static resourceMan field; overwriting it
            // routes lookups through NamingResources until the finally block puts the original
            // back.
            var field = typeof(YxFudao_PC.Properties.Resources).GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            var own = YxFudao_PC.Properties.Resources.ResourceManager;
            field.SetValue(null, new NamingResources(own));
            try
            {
                // The form is built, clicked and disposed on the UI thread, and only the two tags
                // leave the delegate, so no control is touched from the test thread.
                var icons = (object[])ui.Invoke(new Func<object[]>(() =>
                {
                    using (var player = new PlayBackVideoFrm(new VideoPlayerDtata { videoUrl = "", Volume = 50 }))
                    {
                        var button = (Button)typeof(PlayBackVideoFrm).GetField("btn_volume", Flags).GetValue(player);
                        // The click handler is invoked directly, with the button as sender, in
                        // place of a real mouse click.
                        Action click = () => typeof(PlayBackVideoFrm).GetMethod("btn_volume_Click", Flags).Invoke(player, new object[] { button, EventArgs.Empty });
                        click(); // mute
                        object muted = button.BackgroundImage.Tag;
                        click(); // unmute
                        return new[] { muted, button.BackgroundImage.Tag };
                    }
                }));
                // Expected order: the mute icon after the first click, the normal volume icon
                // after the second.
                Assert.Equal(new object[] { "videoVolumeMute", "videoVolume" }, icons);
            }
            finally
            {
                field.SetValue(null, own);
            }
        }

        [Fact]
        public void Playback_TwoCacheDownloadsAtOnce_EachVideoIsSavedToItsOwnFile()
        {
            // the user opens one session's playback, then another while the first video still downloads
            var server = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which LocalEndpoint reports once the
            // listener has started.
            server.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
            // Guid names keep the two cache files apart and unused by earlier runs.
            string first = Path.Combine(Backend.Temp, Guid.NewGuid() + ".mp4"), second = Path.Combine(Backend.Temp, Guid.NewGuid() + ".mp4");
            var firstAsked = new ManualResetEvent(false);
            // The server accepts and reads the first request, signals, then keeps that connection
            // open while it accepts and fully answers the second; only then does it answer the
            // first, so the two downloads overlap.
            var serving = new Thread(() =>
            {
                using (TcpClient a = server.AcceptTcpClient())
                {
                    ReadRequest(a);
                    firstAsked.Set();
                    using (TcpClient b = server.AcceptTcpClient())
                    {
                        ReadRequest(b);
                        Answer(b, "second video");
                    }
                    Answer(a, "first video"); // the first download ends after the second started
                }
            }) { IsBackground = true };
            serving.Start();

            Session.InitCore();
            Control ui = Session.Core;
            var view = (PlayBackVideo)ui.Invoke(new Func<PlayBackVideo>(() => new PlayBackVideo(new Control(), new List<PlayBackResultData>(), 0, DateTime.Now)));
            try
            {
                MethodInfo download = typeof(PlayBackVideo).GetMethod("downLoadVideoFromUrl", Flags);
                download.Invoke(view, new object[] { url + "5001.mp4", first, "5001" });
                // Waiting on firstAsked makes sure the first download is in flight before the
                // second one starts.
                Assert.True(firstAsked.WaitOne(10000));
                download.Invoke(view, new object[] { url + "5002.mp4", second, "5002" });
                // Reading can fail while the downloader still holds the file open, so an
                // IOException counts as not ready yet and yields null.
                Func<string, string> text = p => { try { return File.ReadAllText(p); } catch (IOException) { return null; } };
                // Polls for up to 10000 ms; the asserts that follow report which file was wrong if
                // the wait ran out.
                Ui.Until(() => text(first) == "first video" && text(second) == "second video", 10000);
                Assert.Equal("first video", text(first));
                Assert.Equal("second video", text(second));
            }
            finally
            {
                server.Stop();
                // The view is disposed through the UI thread it was created on.
                ui.Invoke(new Action(view.Dispose));
            }
        }

        [Fact]
        public void Playback_CacheDownloadUnderWay_LeavesNoCutOffVideoWhereTheNextVisitPlaysFrom()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string path = Path.Combine(Backend.Temp, Guid.NewGuid() + ".mp4");
            var firstPart = new ManualResetEvent(false);
            var checkedPath = new ManualResetEvent(false);
            new Thread(() =>
            {
                using (TcpClient a = server.AcceptTcpClient())
                {
                    ReadRequest(a);
                    // The header announces 100000 bytes but only a short prefix is sent, and the
                    // connection stays open until checkedPath is set, so the download cannot
                    // finish during the check.
                    byte[] bytes = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100000\r\nConnection: close\r\n\r\nthe first part");
                    a.GetStream().Write(bytes, 0, bytes.Length);
                    firstPart.Set();
                    checkedPath.WaitOne(10000);
                }
            }) { IsBackground = true }.Start();

            Session.InitCore();
            Control ui = Session.Core;
            var view = (PlayBackVideo)ui.Invoke(new Func<PlayBackVideo>(() => new PlayBackVideo(new Control(), new List<PlayBackResultData>(), 0, DateTime.Now)));
            try
            {
                typeof(PlayBackVideo).GetMethod("downLoadVideoFromUrl", Flags).Invoke(view, new object[] { "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/5003.mp4", path, "5003" });
                Assert.True(firstPart.WaitOne(10000));
                // The pause gives the downloader time to write what it received, so the assertion
                // sees the state mid-download rather than before any bytes arrived.
                Thread.Sleep(1000);
                // the user closes the program now: the next visit would play a half video found at the cache path
                Assert.False(File.Exists(path));
            }
            finally
            {
                // Releasing checkedPath lets the server thread close its connection, ending the
                // unfinished download.
                checkedPath.Set();
                server.Stop();
                ui.Invoke(new Action(view.Dispose));
            }
        }

        /// <summary>
        /// Consumes the request a byte at a time until the blank line that ends the headers, or
        /// until the stream ends; the text is discarded, it is only read so the response comes
        /// after it.
        /// </summary>
        private static void ReadRequest(TcpClient client)
        {
            var request = new StringBuilder();
            NetworkStream stream = client.GetStream();
            while (!request.ToString().Contains("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0) break;
                request.Append((char)b);
            }
        }

        private static void Answer(TcpClient client, string body)
        {
            // Content-Length is body.Length, which matches the byte count because the bodies are
            // ASCII.
            byte[] bytes = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        [Fact]
        public void PdfPreview_WheelUpOverThePage_EnlargesIt()
        {
            Session.InitCore();
            Control ui = Session.Core;
            var widths = (int[])ui.Invoke(new Func<int[]>(() =>
            {
                // ResourceMain in Preview mode is the host passed to the viewer; both are disposed
                // before the delegate returns.
                using (var resources = new ResourceMain(ResourceMain.OpResourceForm.Preview))
                using (var viewer = new PDFViewer(new TeacherResource { id = "R1", title = "lesson.pdf" }, resources))
                {
                    var page = (PictureBox)typeof(PDFViewer).GetField("pB_page", Flags).GetValue(viewer);
                    int before = page.Width;
                    // A delta of 120 is one upward wheel notch at point (10, 10), passed to the
                    // handler directly.
                    typeof(PDFViewer).GetMethod("pB_page_MouseWheel", Flags).Invoke(viewer, new object[] { page, new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120) });
                    return new[] { before, page.Width };
                }
            }));
            // Only growth is checked, not a particular zoom factor.
            Assert.True(widths[1] > widths[0], "width " + widths[0] + " -> " + widths[1]);
        }
    }
}
