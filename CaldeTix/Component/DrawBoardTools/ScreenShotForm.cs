/*
 * Shows an image in a borderless form, lets the user drag or resize a selection rectangle over it,
 * and returns the cropped (and optionally rotated) region through ClipImg and DialogResult. The
 * mouse handlers share selectstate, anchorrow/anchorcol and selectZone: a hover pass in
 * OnMouseMove finds the anchor under the cursor, OnMouseDown turns that into a resize or move
 * state, further moves reshape selectZone, and OnMouseUp ends the drag and brings back the
 * toolbar. OnPaint draws the image, a dark mask outside the selection, the border and anchors from
 * that state. When isScreen is set, selection coordinates are multiplied by the screen scale to
 * reach image pixels. After the first rotation the selection is frozen and the buttons only
 * rotate, save, confirm or cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using TalveLix;
using Util = YxFudao_PC.UtilityHelper;
namespace CaldeTix.Component.DrawBoardTools
{
    public partial class ScreenShotForm : Form
    {
       
        /// <summary>
        /// Source image; in rotate mode its selected area is painted white, so the shown image
        /// changes.
        /// </summary>
        private Image img;
        /// <summary>
        /// Result read by the caller after the dialog closes; set by confirm or save.
        /// </summary>
        public Image ClipImg;
        /// <summary>
        /// Rectangle the image is drawn into, in form coordinates; on screen captures it is the
        /// pixel size divided by the scale factor.
        /// </summary>
        private Rectangle imgZone;
        private Point downpos;
        /// <summary>
        /// Copy of selectZone taken on mouse down; a move drag offsets this copy, not the current
        /// zone, so the offset never accumulates.
        /// </summary>
        private Rectangle downselectZone;
        /// <summary>
        /// Current selection in form coordinates, kept inside imgZone by the resize and move code.
        /// </summary>
        private Rectangle selectZone;
        //此矩形匹配源图片的大小，没有缩放。
        public Rectangle imgsrczone;
        /// <summary>
        /// Drag state: -1 idle, 1 resizing from an anchor, 2 moving the whole selection.
        /// </summary>
        private int selectstate = -1;
        /// <summary>
        /// Anchor under the cursor, found during hover; row 0 is top, 1 middle, 2 bottom, -1 means
        /// none.
        /// </summary>
        private int anchorrow = -1;
        private int anchorcol = -1;
        /// <summary>
        /// Rotated copy of the selection; once set, mouse editing stops and OnPaint draws it over
        /// the selection.
        /// </summary>
        private Image rotateImg = null;
        /// <summary>
        /// Three rows of anchor rectangles: three on top, two in the middle (left, right), three on
        /// the bottom.
        /// </summary>
        private List<List<Rectangle>> anchorsZone = new List<List<Rectangle>>();
        private Color selectColor = Color.Blue;
      
        /// <summary>
        /// Total rotation in degrees, cycling 0, 90, 180, 270.
        /// </summary>
        public int rotatedegree = 0;
        private bool isScreen = false;//是否是在当前屏幕进行截图
        /// <summary>
        /// The type picks which buttons show: screenshot shows all four, dockboard only cancel and
        /// confirm, rotate hides only save.
        /// </summary>
        public ScreenShotForm(Image img,bool flag,ScreenShotType type)
        {
            InitializeComponent();

            // User painting with double buffering lets OnPaint redraw the whole image and mask on
            // every move without flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);            
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.img = img;
            isScreen = flag;
            if (type == ScreenShotType.screenshot)
            {
                btnRotate.Visible = true;
                btnSave.Visible = true;
                btnCancel.Visible = true;
                btnConfirm.Visible = true;
            }
            else if (type == ScreenShotType.dockboard)
            {
                btnRotate.Visible = false;
                btnSave.Visible = false;
                btnCancel.Visible = true;
                btnConfirm.Visible = true;
            }
            else if (type == ScreenShotType.rotate)
            {
                btnRotate.Visible = true;
                btnSave.Visible = false;
                btnCancel.Visible = true;
                btnConfirm.Visible = true;
            }
        }

        private void FrmImageClip_KeyDown(object sender, KeyEventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it, so Escape cancels
            // like the cancel button.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRotate_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the first click captures the selection and blanks it in img; later clicks just
            // rotate the captured copy again.
            if (rotateImg == null)
            {
                rotateImg = getSelectZoneImg();
                //img是原图，这里截取截图控件选择的框内的截图，会变为白色。
                Graphics g = Graphics.FromImage(img);
                // For screen captures the selection is scaled to image pixels, e.g. at ScaleX 1.5
                // a selection at X=100, width 200 blanks pixels 150 to 450.
                if (isScreen)
                {
                    imgsrczone = new Rectangle((int)(selectZone.X * Util.PrimaryScreen.ScaleX), (int)(selectZone.Y * Util.PrimaryScreen.ScaleY), (int)(selectZone.Width * Util.PrimaryScreen.ScaleX), (int)(selectZone.Height * Util.PrimaryScreen.ScaleY));
                }
                else
                {
                    imgsrczone = selectZone;
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ZiXi, ((int)StaticsEvent.XueShouChiXuZhuanZhuang).ToString());
                }
                // Whiting out the source area keeps the unrotated content from showing around the
                // rotated copy once its shape no longer matches.
                g.FillRectangle(Brushes.White, imgsrczone);
                g.Dispose();
            }

            // RotateFlip turns the bitmap in place, so repeated clicks keep adding 90 degrees.
            rotateImg.RotateFlip(RotateFlipType.Rotate90FlipNone);

            // Width and height swap to match the rotated bitmap, keeping the top-left corner; a
            // 400x300 selection becomes 300x400.
            selectZone = new Rectangle(selectZone.X, selectZone.Y, selectZone.Height, selectZone.Width);
            rotatedegree = (rotatedegree + 90) % 360;

            // Emptying the anchors stops OnPaint drawing them and leaves pointInAnchors nothing to
            // hit.
            anchorsZone.Clear();
            relocationtool();
            Invalidate();
        }
      /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_MouseClick(object sender, MouseEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Title = "请选择保存路径";

            // Timestamp down to milliseconds gives each suggested file name its own value.
            string shotName = DateTime.Now.ToString("yyyyMMdd_HHmmssfff");
            sfd.FileName = "好分数辅导" + shotName + ".bmp";

            sfd.InitialDirectory = Application.StartupPath;
            Bitmap bitSrc;
            string fileName;
            sfd.Filter = "PNG|*.png|BMP|*.bmp|JPEG|*.jpeg;*.jpg";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // A rotated image is saved as it stands; otherwise a fresh crop of the selection
                // is saved.
                bitSrc = rotateImg != null ? (Bitmap)rotateImg : getSelectZoneImg();
                fileName = sfd.FileName;
                if (rotateImg != null)
                {
                    ClipImg = rotateImg;
                }
                else
                {
                    ClipImg = getSelectZoneImg();
                }
                bitSrc.Save(fileName);
            }
            // Saving still closes the dialog as cancelled, even though ClipImg was set.
            DialogResult = DialogResult.Cancel;
            if (isScreen)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ZiXi, ((int)StaticsEvent.JieTuBaocun).ToString());
        }

        private void btnCancel_MouseClick(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (isScreen)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ZiXi, ((int)StaticsEvent.QuXiaotapingjietu).ToString());
        }

        private void btnConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            // Confirm returns the rotated image if any rotation happened, else a new crop of the
            // current selection.
            if (rotateImg != null)
            {
                ClipImg = rotateImg;
            }
            else
            {
                ClipImg = getSelectZoneImg();
            }
            DialogResult = DialogResult.OK;
            // Which statistics event is logged depends only on whether this was a screen capture.
            if (isScreen)
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ZiXi, ((int)StaticsEvent.QueRendeRu).ToString());
            else
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.ZiXi, ((int)StaticsEvent.QueRendeBaocun).ToString());
        }

        /// <summary>
        /// Builds a bitmap at the selection's form size and stretches the matching image pixels
        /// into it; at scale 1.5 a 200x100 selection reads 300x150 pixels. It also writes
        /// imgsrczone as a side effect.
        /// </summary>
        private Bitmap getSelectZoneImg()
        {
            Bitmap bit = new Bitmap(selectZone.Width, selectZone.Height);
            Graphics g = Graphics.FromImage(bit);
            if (isScreen)
                imgsrczone = new Rectangle((int)(selectZone.X * Util.PrimaryScreen.ScaleX), (int)(selectZone.Y * Util.PrimaryScreen.ScaleY), (int)(selectZone.Width * Util.PrimaryScreen.ScaleX), (int)(selectZone.Height * Util.PrimaryScreen.ScaleY));
            else
                imgsrczone = selectZone;
            // The source rectangle is in image pixels (GraphicsUnit.Pixel), which is why
            // imgsrczone and not selectZone is used here.
            g.DrawImage(img, new Rectangle(0, 0, selectZone.Width, selectZone.Height), imgsrczone, GraphicsUnit.Pixel);
            g.Dispose();
            return bit;
        }
        protected override void OnLoad(EventArgs e)
        {
            // init runs before base.OnLoad so the selection and toolbar are placed before Load
            // handlers and the first paint.
            init();
            base.OnLoad(e);
        }

        private void init()
        {
            // Dividing by the scale fits the capture to form coordinates, e.g. a 1920-pixel-wide
            // capture at 1.5 occupies 1280 units.
            if(isScreen)
                imgZone = new Rectangle(0, 0, (int)(img.Width / Util.PrimaryScreen.ScaleX), (int)(img.Height / Util.PrimaryScreen.ScaleY));
            else
                imgZone = new Rectangle(0, 0, img.Width , img.Height );
            // Starts with a centered selection half the image's size: an 800x600 zone gives (200,
            // 150, 400, 300).
            selectZone = new Rectangle(imgZone.Width / 4, imgZone.Height / 4, imgZone.Width / 2, imgZone.Height / 2);
            refreshAnchorZone();
            relocationtool();
            Invalidate();
        }

        /// <summary>
        /// Rebuilds the anchor grid from selectZone and must run after every change to it, or hits
        /// and drawing use stale positions.
        /// </summary>
        private void refreshAnchorZone()
        {
            // With integer division 6/3 is 2, 6/2 is 3 and 6/5*4 is 4, so left anchors start 2
            // units left of the edge and right ones 4 units left of Right.
            int anchorWidth = 6;
            List<Rectangle> zoneTopRow = new List<Rectangle>();
            Rectangle rectTopXZone = new Rectangle(selectZone.X - anchorWidth / 3, selectZone.Y - anchorWidth / 2, anchorWidth, anchorWidth);
            Rectangle rectTopMZone = new Rectangle(selectZone.X + selectZone.Width / 2 - anchorWidth / 2, selectZone.Y - anchorWidth / 2, anchorWidth, anchorWidth);
            Rectangle rectTopEZone = new Rectangle(selectZone.Right - anchorWidth / 5 * 4, selectZone.Y - anchorWidth / 2, anchorWidth, anchorWidth);
            zoneTopRow.Add(rectTopXZone);
            zoneTopRow.Add(rectTopMZone);
            zoneTopRow.Add(rectTopEZone);

            List<Rectangle> zoneMiddleRow = new List<Rectangle>();
            Rectangle rectMiddleXZone = new Rectangle(selectZone.X - anchorWidth / 3, selectZone.Y + selectZone.Height / 2 - anchorWidth / 2, anchorWidth, anchorWidth);
            Rectangle rectMiddleEZone = new Rectangle(selectZone.Right - anchorWidth / 5 * 4, selectZone.Y + selectZone.Height / 2 - anchorWidth / 2, anchorWidth, anchorWidth);
            zoneMiddleRow.Add(rectMiddleXZone);
            zoneMiddleRow.Add(rectMiddleEZone);

            List<Rectangle> zoneBottomRow = new List<Rectangle>();
            Rectangle rectBottomXZone = new Rectangle(selectZone.X - anchorWidth / 3, selectZone.Bottom - anchorWidth / 5 * 4, anchorWidth, anchorWidth);
            Rectangle rectBottomMZone = new Rectangle(selectZone.X + selectZone.Width / 2 - anchorWidth / 5 * 4, selectZone.Bottom - anchorWidth / 2, anchorWidth, anchorWidth);
            Rectangle rectBottomEZone = new Rectangle(selectZone.Right - anchorWidth / 5 * 4, selectZone.Bottom - anchorWidth / 5 * 4, anchorWidth, anchorWidth);
            zoneBottomRow.Add(rectBottomXZone);
            zoneBottomRow.Add(rectBottomMZone);
            zoneBottomRow.Add(rectBottomEZone);

            // Replacing the list wholesale keeps the row and column indices fixed for
            // pointInAnchors and OnPaint.
            anchorsZone.Clear();
            anchorsZone.Add(zoneTopRow);
            anchorsZone.Add(zoneMiddleRow);
            anchorsZone.Add(zoneBottomRow);
        }

        /// <summary>
        /// 保证开始,结束点坐标在容器范围内
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private void fixStartEndPos(ref Point start, ref Point end)
        {
            #region Start
            // Each coordinate of both points is clamped on its own to imgZone, with Right and
            // Bottom allowed as values.
            if (start.X < imgZone.X)
            {
                start.X = imgZone.X;
            }
            if (start.X > imgZone.Right)
            {
                start.X = imgZone.Right;
            }
            if (start.Y < imgZone.Y)
            {
                start.Y = imgZone.Y;
            }
            if (start.Y > imgZone.Bottom)
            {
                start.Y = imgZone.Bottom;
            }
            #endregion
            #region End
            if (end.X < imgZone.X)
            {
                end.X = imgZone.X;
            }
            if (end.X > imgZone.Right)
            {
                end.X = imgZone.Right;
            }
            if (end.Y < imgZone.Y)
            {
                end.Y = imgZone.Y;
            }
            if (end.Y > imgZone.Bottom)
            {
                end.Y = imgZone.Bottom;
            }
            #endregion
        }

        /// <summary>
        /// 获取外接矩形
        /// </summary>
        /// <param name="selectStartPos"></param>
        /// <param name="selectEndPos"></param>
        /// <returns></returns>
        private Rectangle getPointRect(Point selectStartPos, Point selectEndPos)
        {
            // Takes the smaller coordinates as the corner and absolute differences as size, so
            // dragging past the opposite edge flips the rectangle; (50,80) and (20,10) give
            // (20,10,30,70).
            int locationX = (selectStartPos.X < selectEndPos.X ? selectStartPos.X : selectEndPos.X);
            int locationY = (selectStartPos.Y < selectEndPos.Y ? selectStartPos.Y : selectEndPos.Y);
            int width = Math.Abs(selectStartPos.X - selectEndPos.X);
            int height = Math.Abs(selectStartPos.Y - selectEndPos.Y);
            return new Rectangle(locationX, locationY, width, height);
        }

        /// <summary>
        /// Scans every anchor without stopping, so if anchors overlap the last match wins; returns
        /// -1,-1 when none contains the point.
        /// </summary>
        private void pointInAnchors(Point mousepos, out int row, out int col)
        {
            row = -1;
            col = -1;
            for (int i = 0; i < anchorsZone.Count; i++)
            {
                for (int j = 0; j < anchorsZone[i].Count; j++)
                {
                    if (anchorsZone[i][j].Contains(mousepos))
                    {
                        row = i;
                        col = j;
                    }
                }
            }
        }

        private void relocationtool()
        {
            // The toolbar's right edge lines up with the selection's right edge, 2 units below it;
            // with width 280 and Right 600 it starts at x 320.
            int toolx = selectZone.Right - pnlTool.Width;
            int tooly = selectZone.Bottom + 2;
            // If the toolbar would pass the form's bottom it is pinned to the bottom edge,
            // overlapping the selection.
            if (tooly + pnlTool.Height > Height)
            {
                tooly = Height - pnlTool.Height;
            }
            pnlTool.Location = new Point(toolx, tooly);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Once a rotation exists the selection can no longer be resized or moved.
            if (rotateImg != null)
            {
                return;
            }
            // The idle pass sets anchorrow/anchorcol, which OnMouseDown reads to start a resize;
            // without a hover first, a press starts no resize.
            if (selectstate == -1)
            {
                if (selectZone.Width > 0 && selectZone.Height > 0)
                {
                    anchorrow = -1;
                    anchorcol = -1;
                    pointInAnchors(e.Location, out anchorrow, out anchorcol);
                    if (anchorrow >= 0 && anchorcol >= 0)
                    {
                        if ((anchorrow == 0 && anchorcol == 0) || (anchorrow == 2 && anchorcol == 2))
                        {
                            Cursor = Cursors.SizeNWSE;

                        }
                        else if ((anchorrow == 0 && anchorcol == 1) || (anchorrow == 2 && anchorcol == 1))
                        {
                            Cursor = Cursors.SizeNS;
                        }
                        else if ((anchorrow == 1 && anchorcol == 0) || (anchorrow == 1 && anchorcol == 1))
                        {
                            Cursor = Cursors.SizeWE;
                        }
                        else if ((anchorrow == 0 && anchorcol == 2) || (anchorrow == 2 && anchorcol == 0))
                        {
                            Cursor = Cursors.SizeNESW;
                        }

                    }
                    else if (selectZone.Contains(e.Location))
                    {
                        Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            else if (selectstate == 1)
            {
                // Resizing works on the two opposite corners; each anchor replaces the coordinates
                // it controls and leaves the others.
                Point start = new Point(selectZone.X, selectZone.Y);
                Point end = new Point(selectZone.Right, selectZone.Bottom);
                if (anchorrow == 0 && anchorcol == 0)
                {
                    start = e.Location;
                }
                else if (anchorrow == 2 && anchorcol == 2)
                {
                    end = e.Location;
                }
                else if (anchorrow == 0 && anchorcol == 2)
                {
                    start = new Point(start.X, e.Location.Y);
                    end = new Point(e.Location.X, end.Y);
                }
                else if (anchorrow == 2 && anchorcol == 0)
                {
                    start = new Point(e.Location.X, start.Y);
                    end = new Point(end.X, e.Location.Y);
                }
                else if (anchorrow == 0 && anchorcol == 1)
                {
                    start = new Point(start.X, e.Location.Y);
                }
                else if (anchorrow == 2 && anchorcol == 1)
                    end = new Point(end.X, e.Location.Y);
                else if (anchorrow == 1 && anchorcol == 0)
                {
                    start = new Point(e.Location.X, start.Y);
                }
                else if (anchorrow == 1 && anchorcol == 1)
                {
                    end = new Point(e.Location.X, end.Y);
                }
                // Clamping before normalising keeps the resized rectangle inside imgZone even when
                // the mouse leaves it.
                fixStartEndPos(ref start, ref end);
                Rectangle resized = getPointRect(start, end);
                // A zero width or height is rejected and the last valid selection is kept.
                if (resized.Width > 0 && resized.Height > 0)
                    selectZone = resized;
                refreshAnchorZone();
                Invalidate();
            }
            else if (selectstate == 2)
            {
                // The offset is measured from the press point and added to the selection as it was
                // at press time.
                int movex = e.Location.X - downpos.X;
                int movey = e.Location.Y - downpos.Y;
                Point start = new Point(downselectZone.X + movex, downselectZone.Y + movey);
                Point end = new Point(start.X + downselectZone.Width, start.Y + downselectZone.Height);
                // Each clamp moves both points together so the size stays fixed; the right and
                // bottom checks come last and win if the selection is larger than the image.
                if (start.X < imgZone.X)
                {
                    start.X = imgZone.X;
                    end = new Point(start.X + downselectZone.Width, start.Y + downselectZone.Height);
                }
                if (start.Y < imgZone.Y)
                {
                    start.Y = imgZone.Y;
                    end = new Point(start.X + downselectZone.Width, start.Y + downselectZone.Height);
                }
                if (end.X > imgZone.Right)
                {
                    end.X = imgZone.Right;
                    start.X = end.X - downselectZone.Width;
                }
                if (end.Y > imgZone.Bottom)
                {
                    end.Y = imgZone.Bottom;
                    start.Y = end.Y - downselectZone.Height;
                }
                selectZone = new Rectangle(start.X, start.Y, downselectZone.Width, downselectZone.Height);
                refreshAnchorZone();
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The toolbar hides for the whole press, even after rotation, and reappears on mouse
            // up.
            pnlTool.Visible = false;
            downpos = e.Location;
            downselectZone = selectZone;
            if (rotateImg != null)
            {
                return;
            }
            // An anchor found by the last hover starts a resize; otherwise a press inside the
            // selection starts a move, and outside it nothing.
            if (anchorrow >= 0 && anchorcol >= 0)
            {
                selectstate = 1;
            }
            else if (selectZone.Contains(e.Location))
            {
                Cursor = Cursors.SizeAll;
                selectstate = 2;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ending any drag returns to idle so the next move is a hover pass again.
            selectstate = -1;
            relocationtool();
            pnlTool.Visible = true;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (img != null)
            {
                // The whole image is stretched into imgZone, shrinking screen captures to form
                // coordinates.
                e.Graphics.DrawImage(img, imgZone, new Rectangle(new Point(0, 0), img.Size), GraphicsUnit.Pixel);
            }
            if (rotateImg != null)
            {
                // The rotated copy is stretched into the selection, whose size was swapped to its
                // shape.
                e.Graphics.DrawImage(rotateImg, selectZone);
            }

            //画遮罩层
            Color aroundColor = Color.FromArgb(125, Color.Black);
            using (Brush aroundBrush = new SolidBrush(aroundColor))
            {
                // Four bands (above, below, left, right) darken everything outside the selection
                // without covering it.
                e.Graphics.FillRectangle(aroundBrush, new Rectangle(0, 0, Width, selectZone.Top));
                e.Graphics.FillRectangle(aroundBrush, new Rectangle(0, selectZone.Bottom, Width, Height - selectZone.Bottom));
                e.Graphics.FillRectangle(aroundBrush, new Rectangle(0, selectZone.Top, selectZone.Left, selectZone.Height));
                e.Graphics.FillRectangle(aroundBrush, new Rectangle(selectZone.Right, selectZone.Top, Width - selectZone.Right, selectZone.Height));
            }

            //画选中区域  选中矩形框  
            using (Pen selectPen = new Pen(selectColor, 2))
            {
                // The rectangle is inset by 1 unit so the 2-unit pen stays inside the selection.
                e.Graphics.DrawRectangle(selectPen, new Rectangle(selectZone.X + 1, selectZone.Y + 1, selectZone.Width - 2, selectZone.Height - 2));
            }
            // Anchors are skipped while the list is empty, which is the state after a rotation.
            if (anchorsZone.Count > 0)
            {
                //画点
                using (Pen anchorPen = new Pen(selectColor, 1))
                {
                    //左上角
                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[0][0]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[0][0]);

                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[0][1]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[0][1]);

                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[0][2]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[0][2]);

                    // The middle row has only indices 0 and 1, the left and right anchors.
                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[1][0]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[1][0]);

                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[1][1]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[1][1]);

                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[2][0]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[2][0]);

                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[2][1]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[2][1]);

                    e.Graphics.FillEllipse(Brushes.White, anchorsZone[2][2]);
                    e.Graphics.DrawEllipse(anchorPen, anchorsZone[2][2]);
                }
            }


            // Base painting runs last, after the custom drawing.
            base.OnPaint(e);
        }

    }
}
