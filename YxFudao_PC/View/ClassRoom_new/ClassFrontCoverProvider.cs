/*
 * Builds a pre-class cover image and uploads it. OnClassSessionGetFrontCover reads the lesson and
 * teacher names from Global, draws them centred in white on a background resource, then copies the
 * result and resizes it to 986x768. OnClassSessionGetFrontCoverURL saves an image to a
 * session-specific file, tries to upload it up to three times, deletes the file on a background
 * worker and returns the URL. FrontImageFullPath is rebuilt from Global on every access, so
 * saving, uploading and deleting reach the same file only while the data root and session id stay
 * unchanged.
 */
using System.Drawing;
using FenvaTix.Core.Classroom;
using YxFudao_PC.UtilityHelper;
using System.IO;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
namespace YxFudao_PC.View.ClassRoom_new
{
    class ClassFrontCoverProvider: FrontCoverProvider
    {
        public Image OnClassSessionGetFrontCover()//获取课前封面图片
        {
            Image frontCoverImg = null;

            Subject subject = Global.g_frontCoverLessonSubject;
            string teacherName = Global.g_frontCoverTeacherName;
            string lessonName = Global.g_frontCoverLessonName;
            // Draws the names onto a copy of the background resource; the resource itself is not
            // drawn on.
            Image reImgByBg = drawClassFrontCoverTest(Properties.Resources.kejian_img_fengmian, lessonName, teacherName);
            Bitmap bmp = new Bitmap(reImgByBg);
            // The 986x768 target matches the width used to centre the text, so the centring holds
            // only if the background has that width.
            frontCoverImg = WhiteBoardDll.ImageHelper.ResizeImage(bmp,new Size(986,768));
            bmp.Dispose();
            return frontCoverImg;
        }

        public string OnClassSessionGetFrontCoverURL(Image image)//获取课前封面图片地址
        {
            string frontCoverURL = "";
            string sha1 = "";
            bool isSuccess = false;
            FileHelper.SafetySaveImg(image, FrontImageFullPath, true);
            // The loop stops at the first successful upload or after three attempts. The URL
            // returned is whatever the last call left in frontCoverURL, which stays empty if no
            // attempt set it.
            for (int i = 0; i < 3 && (!isSuccess); i++)
            {
                isSuccess = KsManagerBll.UploadImageAndGetUrl(FrontImageFullPath, ref frontCoverURL, ref sha1);
            }
            // Deletion is queued after the upload attempts, whether or not any of them succeeded.
            deleteFrontCoverFromLocal();
            return frontCoverURL;
        }

        private string FrontImageFullPath
        {
            get
            {
                // For example, session id 123 gives the file name "123frontImg.jpeg" under the
                // data root.
                return Path.Combine(Global.g_PelrozoDataRootPath, Global.g_sessionId.ToString() + "frontImg.jpeg");
            }
        }
        #region 课前封面



        private Image drawClassFrontCoverTest(Image backgroundImg, string title, string teacher)
        {
            Image frontImg = new Bitmap(backgroundImg);
            Graphics g = Graphics.FromImage(frontImg);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            Font font1 = new Font("微软雅黑", 30, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            Brush titleBrush = new SolidBrush(Color.White);

            SizeF titleSize = g.MeasureString(title, font1);
            // Centres horizontally on a 986-pixel-wide canvas: a title measuring 300 pixels starts
            // at x = (986 - 300) / 2 = 343.
            float titleStarX = (986 - titleSize.Width) / 2;
            int titlePointY = 422;
            g.DrawString(title, font1, titleBrush, new PointF(titleStarX, titlePointY));

            SizeF teacherNameSize = g.MeasureString(teacher, font1);
            float lessonNameStarX = (986 - teacherNameSize.Width) / 2;
            // The teacher line sits 50 pixels below the title, at y = 472, centred the same way
            // from its own measured width.
            int teacherNamePointY = 422 + 50;
            g.DrawString(teacher, font1, titleBrush, new PointF(lessonNameStarX, teacherNamePointY));

            g.Dispose();
            return frontImg;
        }

        /// <summary>
        /// 删除课前封面
        /// </summary>
        public void deleteFrontCoverFromLocal()
        {
            System.ComponentModel.BackgroundWorker taskThread = new System.ComponentModel.BackgroundWorker();
            taskThread.DoWork += new System.ComponentModel.DoWorkEventHandler((object s, System.ComponentModel.DoWorkEventArgs r) =>
            {

                    FileHelper.DeleteFile(FrontImageFullPath);
            }
                );
            // A newly created worker is not yet busy, so this check passes on every call.
            if (!taskThread.IsBusy)
            {
                taskThread.RunWorkerAsync();
            }
        }
        #endregion
    }
}
