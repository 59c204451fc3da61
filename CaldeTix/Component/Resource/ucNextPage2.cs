/*
 * Draws a rounded card that shows the current courseware title, its page position, and a "send
 * next" action, and reacts to clicks and to UI dispatcher messages. Messages of type
 * "DocPreviewInfo" reach SetInfo, which keeps infoList as a most-recent-first history with one
 * entry per ParentId. Messages of type "UsingCoursewaresInClass" fill previewedResItemList and the
 * ids of the open document and online courseware. Clicks in the left column open the current
 * resource and preview its page. Clicks in the lower right send the next page to the whiteboard,
 * and clicks in the upper right push the history out as a selector list. The paint handler lays
 * everything out from ScaleLeft and ScaleRight, and on each paint it updates CourseLength and
 * CoursePoint from the title layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Common;
using TalveLix.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using TalveLix.Models;
using CaldeTix.Component.DrawBoardTools;
using CaldeTix.Process.WhiteBoard;

namespace CaldeTix.Component.Resource
{
    public partial class ucNextPage2 : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Turns on user painting with double buffering and registers with the dispatcher so
        /// HandleMessage starts receiving events. The rounded Region is built from the size at this
        /// moment, which is 227x68 from the designer.
        /// </summary>
        public ucNextPage2()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            CheckForIllegalCrossThreadCalls = false;
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
            RefreshRadiusRegion();
            this.Invalidate();
        }
        /// <summary>
        /// Fractions of the width. The left 38% holds the label and page counter, and the right 62%
        /// holds the title and the send action. At a width of 227, the split falls at x = 86.
        /// </summary>
        internal const double ScaleLeft = 0.38;
        internal const double ScaleRight = 0.62;
        /// <summary>
        /// The last PreviewItemInfo given to SetInfo. Left-column clicks use it to find the page to
        /// preview.
        /// </summary>
        PreviewItemInfo info;
        System.Drawing.Color boderColor = Color.FromArgb(219, 219, 219);
        private GraphicsPath path;
        private GraphicsPath framepath;
        /// <summary>
        /// Zero-based page index. It is painted as pageIndex + 1 over totalPage.
        /// </summary>
        private int pageIndex = 0;
        private int totalPage = 0;
        private float scalex = 1;
        private Point StartTrianglePoint { get; set; }
        private Point EndTrianglePoint { get; set; }
        /// <summary>
        /// Recomputed on every paint. CourseLength spans from the title start to the end of the
        /// arrow, and CoursePoint sits 80% of the way down the title text.
        /// </summary>
        public int CourseLength { get; set; }
        public Point CoursePoint { get; set; }
        /// <summary>
        /// ParentId of the entry currently shown. sendNextPage finds its history entry by this id.
        /// </summary>
        string currentResId = string.Empty;
        /// <summary>
        /// Ids of the online courseware and the document last opened. notifyOpenRes does nothing
        /// for a resource that matches either one.
        /// </summary>
        string currentPreviewCoursewareId = string.Empty;
        string currentPreviewPdfId = string.Empty;
        /// <summary>
        /// Preview history, most recent first. SetInfo and sendNextPage move an entry to the front
        /// instead of adding a duplicate.
        /// </summary>
        List<PreviewItemInfo> infoList = new List<PreviewItemInfo>();
        /// <summary>
        /// Resources reported as used in class, one per id. notifyOpenRes can only open resources
        /// found here.
        /// </summary>
        List<ResItemData> previewedResItemList = new List<ResItemData>();

        private int _radius = 0;
        /// <summary>
        /// The setter ignores values below 0 or above Height. An accepted value rebuilds the
        /// region, but the rounding always uses the fixed size 10 passed inside
        /// RefreshRadiusRegion.
        /// </summary>
        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                if (value <= Height && value >= 0)
                {
                    _radius = value;
                    RefreshRadiusRegion();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// True while the selector list is open. The paint handler flips the arrow to point up
        /// while it is set.
        /// </summary>
        private bool IsShowSelect { get; set; }
        string usingCoursewaresName = string.Empty;
        /// <summary>
        /// The fill path is inset by 1 px. The frame path is one pixel smaller than the control so
        /// the 2 px border stays inside the clip Region, which covers the full size.
        /// </summary>
        private void RefreshRadiusRegion()
        {
            path = GetRoundedRectPath(new Rectangle(1, 1, this.Width - 2, this.Height - 2), 10);
            framepath = GetRoundedRectPath(new Rectangle(0, 0, this.Width - 1, this.Height - 1), 10);
            GraphicsPath gp;
            Rectangle rt = new Rectangle(0, 0, Width, Height);
            gp = GetRoundedRectPath(rt, 10);
            Region = new Region(gp);
        }
        /// <summary>
        /// Moves or inserts the entry for info.ParentId at the front, shows the control, and copies
        /// the page index, page count, title and id used by painting and clicks.
        /// </summary>
        public void SetInfo(PreviewItemInfo info, float scalex)
        {
            var item = infoList.Find(p => p.ParentId == info.ParentId);
            if (item != null)
            {
                infoList.Remove(item);
            }
            infoList.Insert(0, info);
            // The check runs after the insert, so the history is capped at 15. When a 15-entry
            // list gets a new parent, it reaches 16 and the oldest entry is dropped.
            if (infoList.Count() >= 16) infoList.RemoveAt(infoList.Count() - 1);
            Visible = true;
            this.info = info;
            // A null page list gives a total of 0, which is painted as "/0".
            totalPage = info.parentList == null ? 0 : info.parentList.Count;
            this.scalex = scalex;
            pageIndex = info.PageIndex;
            usingCoursewaresName = info.ParentTitle;
            currentResId = info.ParentId;
            Invalidate();
        }

        /// <summary>
        /// Works from the history entry for currentResId rather than from info. For example,
        /// PageIndex 4 in a 5-page list gives newindex 5, and since 5 &lt; 6 the method returns
        /// without sending anything.
        /// </summary>
        void sendNextPage()
        {
            var item = infoList.Find(p => p.ParentId == currentResId);
            if (item == null) return;
            int newindex = item.PageIndex + 1;
            if (item.parentList == null || item.parentList.Count < (newindex + 1)) return;
            LessonImgMeta meta = item.parentList[newindex];
            if (meta == null) return;
            var m = item.parentList[newindex];
            // g_kejianScale is read as a percentage, so a value of 80 gives a scale of 0.8.
            var sendImgScale = Global.g_kejianScale * 1.0 / 100;

            // The callback clears the loading flag set below and shows an error toast when the
            // result is 1.
            WhiteBoardManager.GetInstance().sendImage(m, sendImgScale, (result) =>
            {
                UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", false);
                if (result == 1) ToastShowControl.ShowToast(ToastType.Error, "发送失败");
            }, false);
            UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", true);
            // Stores the sent page so that a later ChangeCoursewaresEvent for this entry can
            // preview it again.
            item.AttachData = m;
            // pageIndex takes the entry's stored PageIndex, which this method does not advance.
            // The displayed page changes when SetInfo is next called with a new index.
            pageIndex = item.PageIndex;
            infoList.Remove(item);
            infoList.Insert(0, item);
            Invalidate();
        }

        /// <summary>
        /// Sends title and id pairs in history order, most recent first. The local list shares the
        /// field's name but is a separate list, and the field is left unchanged.
        /// </summary>
        void ShowCoursewaresComboBox() 
        {
            IsShowSelect = true;
            List<FloaterWindowItemInfo> previewedResItemList = new List<FloaterWindowItemInfo>();
            infoList.ForEach(p =>
                {
                    FloaterWindowItemInfo info = new FloaterWindowItemInfo(p.ParentTitle, p.ParentId);
                    previewedResItemList.Add(info);
                });
            UIMessageDisptcher.Instance.PushMessage("ShowCoursewaresComboBoxEvent", previewedResItemList);
            Invalidate();
        }
        /// <summary>
        /// Runs when CloseNextPageCoursewaresEvent arrives, returning the arrow to its closed,
        /// downward shape.
        /// </summary>
        void CloseTriangle()
        {
            IsShowSelect = false;
            Invalidate();
        }

        /// <summary>
        /// Hit regions for the 227x68 default size: x &lt; 86.26 is the left column; otherwise y
        /// &gt; 34 sends the next page, and y &lt;= 34 opens the selector.
        /// </summary>
        private void ucNextPage_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.X < Width * ScaleLeft)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.clickshowcurrentcoursedetailonteacherpage.ToString());
                notifyOpenRes(currentResId);
                // Bounds check so a page index beyond the page list pushes nothing.
                if (info != null && info.parentList != null && info.parentList.Count > pageIndex)
                    UIMessageDisptcher.Instance.PushMessage("DocPreviewPage", info.parentList[pageIndex]);
            }
            else if (e.Location.Y > this.Height / 2)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.clickchangetonextpdfonteacherpage.ToString());
                sendNextPage();
            }
            else
            {
                ShowCoursewaresComboBox();
            }
        }
        /// <summary>
        /// New fonts, brushes and pens are created on every paint. The title sits at one quarter of
        /// the free height and the send action and counter at three quarters, with a divider
        /// between the columns.
        /// </summary>
        private void ucNextPage_Paint(object sender, PaintEventArgs e)
        {
            int trianglewidth = 12;
            StringFormat format = StringFormat.GenericTypographic;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            if (path != null) e.Graphics.FillPath(new SolidBrush(Color.White), path);
            if (framepath != null) e.Graphics.DrawPath(new Pen(Color.FromArgb(234, 234, 234), 2), framepath);
            Font titlefont = new Font("微软雅黑", 10, System.Drawing.FontStyle.Bold);
            int trianglemargin = 5;
            string s = usingCoursewaresName;    
            // Titles longer than 8 characters keep their first 8 characters and gain "...".
            if (s.Length > 8)
            {                
                s = s.Substring(0, 8) + "...";
            }
            SizeF titlesize = e.Graphics.MeasureString(s, titlefont, 0, format);
            // Centers the title plus the 5 px margin and the 12 px arrow within the right column.
            // With a width of 227 and a 60 px title, x = 86 + (140.74 - 77) / 2, which is about
            // 117.
            Point befordslen = new Point((int)(Width * ScaleLeft) + (int)((Width * ScaleRight - (int)titlesize.Width - trianglewidth - trianglemargin) / 2), (Height - (int)titlesize.Height) / 4);
            e.Graphics.DrawString(s, titlefont, new SolidBrush(Color.Black), befordslen);

            Point startTriangle = new Point();
            Point MidTriangle = new Point();
            Point lastpoint = new Point();
            // Closed: the middle vertex lies 6 px below the ends, so the chevron points down.
            // Open: the vertex lies 6 px above the ends, so it points up. Both shapes are 12 px
            // wide.
            if (!IsShowSelect)
			{
                startTriangle.X = befordslen.X + (int)titlesize.Width + trianglemargin;
                startTriangle.Y = befordslen.Y + trianglewidth / 2;
                MidTriangle = new Point(startTriangle.X + trianglewidth / 2, befordslen.Y + trianglewidth);
                lastpoint.X = startTriangle.X + trianglewidth;
                lastpoint.Y = startTriangle.Y;
                e.Graphics.DrawLine(new Pen(Color.Black, 2), startTriangle, MidTriangle);
                e.Graphics.DrawLine(new Pen(Color.Black, 2), lastpoint, MidTriangle);
            }
            else
            {
                startTriangle.X = befordslen.X + (int)titlesize.Width + trianglemargin;
                startTriangle.Y = befordslen.Y + trianglewidth;
                MidTriangle = new Point(startTriangle.X + trianglewidth / 2, befordslen.Y + trianglewidth / 2);

                var x3 = startTriangle.X + (MidTriangle.X - startTriangle.X) * 2;
                lastpoint.X = x3;
                lastpoint.Y = startTriangle.Y;
                e.Graphics.DrawLine(new Pen(Color.Black, 2), new Point(startTriangle.X, startTriangle.Y), MidTriangle);
                e.Graphics.DrawLine(new Pen(Color.Black, 2), new Point(x3, startTriangle.Y), MidTriangle);
            }
            // Equals the title width plus 5 + 12, since the arrow ends 17 px past the title.
            CourseLength = lastpoint.X - befordslen.X;
            CoursePoint = new Point( befordslen.X , befordslen.Y + (int)titlesize.Height * 16 / 20);

            string sendnexpage = "发送下一张";
            Font sendnexpagefont = new Font("微软雅黑", 10, System.Drawing.FontStyle.Bold);
            SizeF sendnexpagesize = e.Graphics.MeasureString(sendnexpage, sendnexpagefont, 0, format);
            // Centered in the right column on the same baseline fraction that the page counter
            // uses.
            Point sendnexpagepoint = new Point((int)(Width * ScaleLeft) + (int)((Width * ScaleRight - (int)sendnexpagesize.Width) / 2), (Height - (int)sendnexpagesize.Height) * 3 / 4);
            e.Graphics.DrawString(sendnexpage, sendnexpagefont, new SolidBrush(Color.FromArgb(32, 151, 255)), sendnexpagepoint);

            string pagecount = (pageIndex + 1).ToString();
            Font pagecountfont = new Font("微软雅黑", 10, System.Drawing.FontStyle.Bold);
            SizeF pagecountsize = e.Graphics.MeasureString(pagecount, pagecountfont);
            string totalpage = string.Format("/{0}", totalPage);
            Font totalpagefont = new Font("微软雅黑", 10, System.Drawing.FontStyle.Regular);
            SizeF totalpagesize = e.Graphics.MeasureString(totalpage, totalpagefont);
            // The bold index and the regular "/total" are measured without the typographic format
            // and centered together in the left column. Their y uses the send text's height so all
            // three line up.
            int pagecountx = ((int)(Width * ScaleLeft) - (int)pagecountsize.Width - (int)totalpagesize.Width) / 2;
            Point pagecountpoint = new Point(pagecountx, (Height - (int)sendnexpagesize.Height) * 3 / 4);
            e.Graphics.DrawString(pagecount, pagecountfont, new SolidBrush(Color.Black), pagecountpoint);

            Point totalpagepoint = new Point(pagecountpoint.X + (int)pagecountsize.Width, (Height - (int)sendnexpagesize.Height) * 3 / 4);
            e.Graphics.DrawString(totalpage, totalpagefont, new SolidBrush(boderColor), totalpagepoint);

            string course = "课件";
            Font coursefont = new Font("微软雅黑", 10, System.Drawing.FontStyle.Bold);
            SizeF coursesize = e.Graphics.MeasureString(course, coursefont);
            Point coursepoint = new Point(((int)(Width * ScaleLeft) - (int)coursesize.Width) / 2, (Height - (int)titlesize.Height) / 4);
            e.Graphics.DrawString(course, coursefont, new SolidBrush(Color.Black), coursepoint);

            // Vertical divider at the column split, running from 15% to 85% of the height.
            e.Graphics.DrawLine(new Pen(Color.FromArgb(204, 204, 204), 1), (int)(Width * ScaleLeft), (int)(Height * 0.85), (int)(Width * ScaleLeft), (int)(Height * 0.15));
        }

        /// <summary>
        /// Each payload is an object[]. Only "DocPreviewInfo" is marshalled to the UI thread; the
        /// other branches run on the caller's thread.
        /// </summary>
        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (IsDisposed) return;
            if (eventname == "DocPreviewInfo")
            {
                PreviewItemInfo info = (PreviewItemInfo)((object[])data)[0];
                float scalex = 1;
                // If parsing fails, TryParse sets scalex to 0 instead of keeping 1.
                float.TryParse(((object[])data)[1].ToString(), out scalex);
                this.BeginInvoke(new MethodInvoker(() => SetInfo(info, scalex)));
            }
            else if (eventname == "UsingCoursewaresInClass")
            {
                ResItemData resItem = (ResItemData)((object[])data)[0];
               
                // A resource is added and its use posted in the background only the first time its
                // id is seen by this instance.
                var item = previewedResItemList.Find(p => p.id == resItem.id);
                if (item == null) 
                {
                    previewedResItemList.Add(resItem);
                    Task.Run(() => { TeacherScoreIndexHelper.PostUsedCourseware(resItem); });
                }
                // Marks the resource as already open so notifyOpenRes will not open it again.
                if (resItem.resType == YxFudao_PC.SynerelApi.ResourceType.DOCUMENT)
                {
                    currentPreviewPdfId = resItem.id;
                }
                else if (resItem.resType == YxFudao_PC.SynerelApi.ResourceType.ONLINEJIANGYI)
                {
                    currentPreviewCoursewareId = resItem.id;
                }
            }
            else if (eventname == "ChangeCoursewaresEvent")
            {
                string title = (string)((object[])data)[0];
                string resId = (string)((object[])data)[1];
                var item = infoList.Find(p => p.ParentId == resId);
                // Ids missing from the history, such as entries dropped past the 15-entry cap, are
                // ignored.
                if (item == null) return;
                notifyOpenRes(resId);
                UIMessageDisptcher.Instance.PushMessage("DocPreviewPage", item.AttachData);
            }
            else if (eventname == "CloseNextPageCoursewaresEvent")
            {
                CloseTriangle();
            }
        }

        public string GetHandlerName()
        {
            // Hash-code suffix gives each instance its own handler name.
            return "CaldeTix_" + GetHashCode();
        }

        public bool IsInterestEvent(string eventname)
        {
           
            // Limits delivery to the four events that HandleMessage branches on.
            if (eventname == "DocPreviewInfo"  //ucNextPage.SetInfo
                || eventname == "UsingCoursewaresInClass"
                || eventname == "ChangeCoursewaresEvent"
                || eventname == "CloseNextPageCoursewaresEvent")
            {
                return true;
            }
            else return false;

        }

        /// <summary>
        /// The radius argument is used as the corner arc's box size, so 10 gives corners with a 5
        /// px radius. Arcs are added clockwise from the top-left, and then the figure is closed.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // 左上角
            path.AddArc(arcRect, 180, 90);
            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }

        private void notifyOpenRes(string resId)
        {
            // The document id and the courseware id are tracked separately. Opening a document
            // leaves the courseware id unchanged, so clicking that courseware again does nothing.
            if (resId == currentPreviewPdfId || resId == currentPreviewCoursewareId) return;
            var res = previewedResItemList.Find(p => p.id == resId);
            // Only resources reported through "UsingCoursewaresInClass" can be opened, and only if
            // they are documents or online coursewares. Any other id produces no message.
            if (res != null)
            {
                if (res.resType == YxFudao_PC.SynerelApi.ResourceType.ONLINEJIANGYI)
                {
                    UIMessageDisptcher.Instance.PushMessage("resgotojiangyidetail", new object[] { res });
                    currentPreviewCoursewareId = res.id;
                }
                else if (res.resType == YxFudao_PC.SynerelApi.ResourceType.DOCUMENT)
                {
                    UIMessageDisptcher.Instance.PushMessage("resgotodocdetail", new object[] { res });
                    currentPreviewPdfId = res.id;
                }
            }
        }
    }
}
