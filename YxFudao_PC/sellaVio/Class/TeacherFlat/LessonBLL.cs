/*
 * Converts the JSON for one lesson into lesson data, then starts a background thread that fetches
 * the student's basic info and an after-lesson report chosen by lesson type. Until that thread
 * finishes, the student-info, report and course-plan properties can still be null or empty. The
 * static methods build slide lists for the lesson: a rendered title page, the images of each
 * knowledge point, and a rendered Q&A page. Each list is saved under the PPT data root in a folder
 * named by lessonId. Dispose aborts the background download thread only while it is in the Running
 * state.
 */
using YxFudao_PC;
using YxFudao_PC.Properties;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using TalveLix.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;

using Ionic.Zip;

namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// 讲课数据格式转换
    /// </summary>
    public class LessonBLL : IDisposable
    {
        /// <summary>
        /// Used as the file extension for the generated first and Q&amp;A pages, and passed to
        /// every knowledge point when it builds its own image paths, so all slide files share one
        /// format.
        /// </summary>
        public const string IMG_SAVE_EXTENSION = ".jpg";
        /// <summary>
        /// Stopped and cleared by Dispose; nothing shown here assigns it.
        /// </summary>
        public Thread m_oBackDownloadThr;
        #region 变量定义
        /// <summary>
        /// 课节详细
        /// </summary>
        private CurrentLessonData m_oLessonData;
        /// <summary>
        /// 学生的基本信息
        /// </summary>
        private StuBasicInfo m_StuBasicInfo;
        /// <summary>
        /// 试听课对象
        /// </summary>
        public FreeLesson m_CurFreeLessonData;
        /// <summary>
        /// 试听课课后报告
        /// </summary>
        FreeLessonReport _lessonReport;
        /// <summary>
        /// 课程计划课信息
        /// </summary>
        private CoursePlanLessonDetail m_CurCoursePlanLesson;

        #endregion

        #region 属性

        public List<LessonImgMeta> LessonImgList
        {
            get
            {
                // The field is set both by its initializer and by the constructor, so this check
                // only matters if something later sets it to null.
                if (m_oLessonImgList == null)
                {
                    m_oLessonImgList = new List<LessonImgMeta>();
                }
                return m_oLessonImgList;
            }
        }
        private List<LessonImgMeta> m_oLessonImgList = new List<LessonImgMeta>();

        public CurrentLessonData CurLessonData
        {
            get { return m_oLessonData; } 
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 讲课中间件，初始化
        /// </summary>
        /// <param name="jsondata">课后响应的讲课课节信息</param>
        public LessonBLL(string jsondata, bool downloadimg = true)
        {
            // Reset before parsing, so each instance starts with an empty image list even when
            // parsing fails.
            m_oLessonImgList = new List<LessonImgMeta>();
            try
            {
                m_oLessonData = JsonHelper.DeserializeJsonObj<CurrentLessonData>(jsondata);
            }
            catch
            {
                // Any parse error is replaced by a plain Exception with a fixed message, so
                // callers do not see the serializer's own error.
                throw new Exception("当前课节的信息无法解析");
            }
            //临时的学生id用“”填充
            Global.CurrentFudaoData.stuId = "";
            // If the JSON parses to null, the global student id stays empty and no background
            // fetch is started.
            if (m_oLessonData != null)
            {
                //如果没有给课节标识guid，那么自动创建
                if (string.IsNullOrEmpty(m_oLessonData.lessonId))
                {
                    // Gives the lesson a unique id, for example "guid" followed by a new
                    // 36-character Guid. This id names the slide folder and is sent to the
                    // lesson-detail calls.
                    m_oLessonData.lessonId = "guid" + Guid.NewGuid().ToString();
                }
                // Replaces the empty placeholder set above, so the global id always matches the
                // lesson's student once parsing succeeds.
                Global.CurrentFudaoData.stuId = m_oLessonData.studentId;
                //准备课后需上传的数据
                SetLessonDetail();
            }
        }
        #endregion

        #region 下载讲课PPT资料
        /// <summary>
        /// 灌入课节课件数据
        /// </summary>
        /// <returns></returns>
        public static List<LessonImgShowItem> GetImgShowItemListFromLessonData(CurrentLessonData lessondata)
        {
            // Returns an empty list, without creating a folder or rendering anything, when there
            // is no lesson data or no knowledge points.
            List<LessonImgShowItem> lstResult = new List<LessonImgShowItem>();
            if (lessondata == null || lessondata.knowledgePoints == null || lessondata.knowledgePoints.Count == 0)
            {
                return lstResult;
            }
            string strSaveDir = System.IO.Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
            FileHelper.CreateDir(strSaveDir);
            // The first and Q&A pages are rendered once, and the same two objects are shared by
            // every item in the result.
            LessonImgMeta first_page = GenerateFirstPage(lessondata, strSaveDir);
            LessonImgMeta qa_page = GenerateQAPage(lessondata, strSaveDir);
            //依次灌入每个知识点课件数据
            for (int i = 0; i < lessondata.knowledgePoints.Count; i++)
            {
                KnowledgePoint kp = lessondata.knowledgePoints[i];
                LessonImgShowItem item = new LessonImgShowItem();
                // Combines the knowledge point id with its index, for example id "k7" at index 0
                // gives "ld_k7_0", so ids stay distinct even if two points share an id.
                item.id = string.Format("ld_{0}_{1}", kp.id,i);
                item.type = LessonImgShowItem.ShowItemType.PPT;
                item.showTitle = string.Format("{0}_Part{1}", lessondata.name, i);
                item.imgMetaList = new List<LessonImgMeta>();
                item.imgMetaList.Add(first_page);
                item.curShowIndex = 0;
                item.imgMetaList.AddRange(kp.GenerateImageMetaList(strSaveDir, IMG_SAVE_EXTENSION));

                lstResult.Add(item);
                // Added after the item is placed in lstResult. This still works because the item
                // is a reference, so each item ends up as the first page, then the point's images,
                // then the Q&A page.
                item.imgMetaList.Add(qa_page);
            }
            return lstResult;
        }
        public static List<LessonImgMeta> GetImgMetaListFromLessonData(CurrentLessonData lessondata, string savedir)
        {
            // Unlike the method above, this builds one flat list. For example, two knowledge
            // points with 3 and 4 images give 1 + 3 + 4 + 1 = 9 entries.
            List<LessonImgMeta> lstResult = new List<LessonImgMeta>();
            if (lessondata == null || lessondata.knowledgePoints == null || lessondata.knowledgePoints.Count == 0)
            {
                return lstResult;
            }
            // The folder is always derived from the root path and lessonId.
            string strSaveDir = System.IO.Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);

            FileHelper.CreateDir(strSaveDir);
            //首页
            lstResult.Add(GenerateFirstPage(lessondata, strSaveDir));
            //依次灌入每个知识点课件数据
            for (int i = 0; i < lessondata.knowledgePoints.Count; i++)
            {
                KnowledgePoint kp = lessondata.knowledgePoints[i];
                lstResult.AddRange(kp.GenerateImageMetaList(strSaveDir, IMG_SAVE_EXTENSION));
            }
            //Q&A页
            lstResult.Add(GenerateQAPage(lessondata, strSaveDir));
            return lstResult;
        }
        /// <summary>
        /// 生成问答页
        /// </summary>
        /// <param name="lessondata"></param>
        /// <param name="saverootpath"></param>
        /// <returns></returns>
        private static LessonImgMeta GenerateQAPage(CurrentLessonData lessondata, string saverootpath = "")
        {
            LessonImgMeta qa_page = new LessonImgMeta();
            qa_page.id = "qa";
            qa_page.m_eImgType = LessonImgType.QAPage;
            //如果未给路径，那么重新生成路径
            if (string.IsNullOrEmpty(saverootpath))
            {
                // An empty path means the caller gave no folder, so the per-lesson folder under
                // the PPT root is created here.
                string strSaveDir = System.IO.Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
                FileHelper.CreateDir(strSaveDir);
                saverootpath = strSaveDir;
            }
            // The file is always named "qa" plus the extension, so each call overwrites the same
            // Q&A image in that folder.
            qa_page.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, qa_page.id + IMG_SAVE_EXTENSION);
            //生成问答页面
            try
            {
                Image img = new Bitmap(Resources.ppt_home_bg);
                Graphics g = Graphics.FromImage(img);
                string str = "答疑时间Q&A";
                Font f = new Font("宋体", 20, FontStyle.Bold);
                SizeF strsizef = g.MeasureString(str, f);
                // Fixed anchor on the background image. The text is centred horizontally on X, and
                // its top edge sits half a text height below Y.
                Point mintaincenter = new Point(638, 370);
                //计算偏移点
                PointF point = new PointF();
                // For example, text 200 wide and 30 high gives X = 638 - (100 + 1) = 537 and Y =
                // 370 + 15 = 385.
                point.X = mintaincenter.X - (strsizef.Width / 2 + 1);
                point.Y = mintaincenter.Y + strsizef.Height / 2;

                g.DrawString(str, f, Brushes.Black, point);

                g.Save();
                g.Dispose();
                FileHelper.SafetySaveImg(img, qa_page.m_sLocalSaveFullPath, true);
            }
            catch (Exception ex)
            {
                // Drawing or saving errors are only logged, so the metadata is still returned even
                // if no image file was written.
                LogManager.WriteError("绘制QA页失败，详情：" + ex.Message);
            }
            return qa_page;
        }
        /// <summary>
        /// Renders the title page with the same layout as the Q&amp;A page, but has no try/catch,
        /// so drawing or saving errors reach the caller.
        /// </summary>
        private static LessonImgMeta GenerateFirstPage(CurrentLessonData lessondata, string saverootpath = "")
        {
            LessonImgMeta first_page = new LessonImgMeta();
            first_page.id = "first";
            first_page.m_eImgType = LessonImgType.FirstPage;
            //如果未给路径，那么重新生成路径
            if (string.IsNullOrEmpty(saverootpath))
            {
                string strSaveDir = System.IO.Path.Combine(SysSettingBll.g_PPTdataRootPath, lessondata.lessonId);
                FileHelper.CreateDir(strSaveDir);
                saverootpath = strSaveDir;
            }
            first_page.m_sLocalSaveFullPath = System.IO.Path.Combine(saverootpath, first_page.id + IMG_SAVE_EXTENSION);
            //生成第一页
            Image img = new Bitmap(Resources.ppt_home_bg);
            Graphics g = Graphics.FromImage(img);
            Point mintaincenter = new Point(638, 370);
            // Student name and subject, followed by one of two labels: type 1 gets the first label
            // and any other type gets the second.
            string str = $"{lessondata.studentName}{lessondata.subjectText}{(lessondata.type == 1 ? "试听课" : "正式课")}";
            Font f = new Font("宋体", 20, FontStyle.Bold);
            SizeF strsizef = g.MeasureString(str, f);
            //计算偏移点
            PointF point = new PointF();
            point.X = mintaincenter.X - (strsizef.Width / 2 + 1);
            point.Y = mintaincenter.Y + strsizef.Height / 2;

            g.DrawString(str, f, Brushes.Black, point);
            str = $"授课老师：{lessondata.teacherName}";
            // The teacher line is anchored one title height below the title's top. For example, a
            // title at Y 385 and 30 high puts the anchor at 415, and the smaller text is then
            // placed half its own height below that.
            mintaincenter = new Point(638, (int)(point.Y + strsizef.Height));
            f = new Font("宋体", 12, FontStyle.Regular);
            strsizef = g.MeasureString(str, f);
            point.X = mintaincenter.X - (strsizef.Width / 2 + 1);
            point.Y = mintaincenter.Y + strsizef.Height / 2;
            g.DrawString(str, f, Brushes.Black, point);
            g.Save();
            g.Dispose();
            FileHelper.SafetySaveImg(img, first_page.m_sLocalSaveFullPath, true);
            return first_page;
        }
        #endregion

        #region StuBasicInfo 获取
        public StuBasicInfo CurStuBasicInfo
        {
            get { return m_StuBasicInfo; }
        }
        #endregion

        #region CurFreeLessonReport  本节课课后报告

        /// <summary>
        /// 本节课课后报告
        /// </summary>
        public FreeLessonReport CurFreeLessonReport
        {
            get
            {
                // Creates an empty report with non-null members if the background fetch has not
                // set one yet. A later fetch with refresh replaces this object rather than filling
                // it.
                if (_lessonReport == null)
                {
                    _lessonReport = new FreeLessonReport();
                    _lessonReport.knowledgePoints = new List<KnowledgeAssessment>();
                    _lessonReport.learningBehavior = new LearningBehaviorAssessment();
                    _lessonReport.lessonComprehensive = new LessonComprehensiveAssessment();
                    _lessonReport.suggestion = "";
                }
                return _lessonReport;
            }
        }
        #endregion

        #region CurCoursePlanLesson
        /// <summary>
        /// 课程计划课的信息
        /// </summary>
        public CoursePlanLessonDetail CurCoursePlanLesson
        {
            get { return m_CurCoursePlanLesson; }
        }
        #endregion

        #region SetLessonDetail 设置课后需要提交数据所要用到的数据源（试听课，课程计划课）
        /// <summary>
        /// 设置课后需要提交数据所要用到的数据源（试听课，课程计划课）
        /// </summary>
        public void SetLessonDetail()
        {
            if (m_oLessonData == null) return;
            // Runs the network calls off the calling thread. The results land in fields that
            // readers may access before the thread finishes.
            Thread m_ThreadGetCourseModule = new Thread(delegate ()
            {
                try
                {
                    //获取学生的基本信息
                    m_StuBasicInfo = GetStuBasicInfo();
                    // Type 1 loads the trial-lesson report and type 2 loads the course-plan
                    // lesson. Any other type fetches only the student's basic info.
                    if (m_oLessonData.type == 1)
                    {
                        //试听课
                        GetFreeLessonReport(true);
                    }
                    else if (m_oLessonData.type == 2)
                    {
                        //课程计划课
                        GetCoursePlanLessonReport(true);
                    }

                }
                catch (Exception oDataEx)
                {
                    // Only the message is logged. Fields set before the failure keep their values.
                    LogManager.WriteError(oDataEx.Message);
                }

            });
            m_ThreadGetCourseModule.Start();
        }
        #endregion

        #region 方法：GetCoursePlanLessonReport      获取课后报告详情
        /// <summary>
        /// 课程计划课，获取课后报告详情
        /// </summary>
        /// <returns></returns>
        public CoursePlanLessonDetail GetCoursePlanLessonReport(bool refresh = false)
        {
            // Returns the cached lesson unless refresh is requested. After a failed call the
            // previous value, possibly null, is returned unchanged.
            if (m_CurCoursePlanLesson != null && !refresh) return m_CurCoursePlanLesson;
            HttpResponseResult result = TeacherFlatApi.GetCourseLessonDetail(m_oLessonData.coursePlanId, m_oLessonData.lessonId, true);
            if (result != null && result.data != null && result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                m_CurCoursePlanLesson = JsonHelper.DeserializeToObject<CoursePlanLessonDetail>(result.data.ToString());
            }
            return m_CurCoursePlanLesson;
        }
        #endregion

        #region 方法： GetFreeLessonReport              获取学生课后报告详情

        /// <summary>
        ///试听课，获取课后报告详情
        /// </summary>
        /// <returns></returns>
        public FreeLessonReport GetFreeLessonReport(bool refresh = false)
        {
            // With refresh, the old report is always discarded and rebuilt, even if the network
            // call that follows fails.
            if (_lessonReport != null && !refresh) return _lessonReport;
            //重新初始化
            _lessonReport = new FreeLessonReport();
            _lessonReport.knowledgePoints = new List<KnowledgeAssessment>();
            _lessonReport.learningBehavior = new LearningBehaviorAssessment();
            _lessonReport.lessonComprehensive = new LessonComprehensiveAssessment();
            _lessonReport.suggestion = "";
            // For any type other than 1, or when the call fails, the caller gets an empty report
            // with initialised members rather than null.
            if (m_oLessonData.type == 1)
            {
                HttpResponseResult result = TeacherFlatApi.GetFreeLessonDetail(m_oLessonData.lessonId);
                if (result != null && result.data != null && result.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    // Also stored publicly, so the trial-lesson data stays available after the
                    // report is built.
                    m_CurFreeLessonData = JsonHelper.DeserializeToObject<FreeLesson>(result.data.ToString());
                    if (m_CurFreeLessonData != null && m_CurFreeLessonData.knowledgePoints != null)
                    {
                        foreach (KnowledgePoint kp in m_CurFreeLessonData.knowledgePoints)
                        {
                            KnowledgeAssessment ka = new KnowledgeAssessment();
                            ka.id = kp.id;
                            ka.name = kp.name;
                            // Each knowledge point of the trial lesson starts with degree 0, to be
                            // filled in by the teacher afterwards.
                            ka.degree = 0;
                            _lessonReport.knowledgePoints.Add(ka);
                        }
                    }
                }
            }
            return _lessonReport;
        }
        #endregion

        #region 方法：GetStuBasicInfo            获取学生基本信息
        /// <summary>
        /// 只取学生的基本信息
        /// </summary>
        /// <returns></returns>
        public StuBasicInfo GetStuBasicInfo()
        {
            // Returns null when the call fails or returns no data. It does not change
            // m_StuBasicInfo, which SetLessonDetail assigns from this result.
            StuBasicInfo stuInfo = null;
            HttpResponseResult result = TeacherFlatApi.GetStuBasicInfo(m_oLessonData.studentId);
            if (result != null && result.CurrentErrorType == ErrorCode.SUCCESS && result.data != null)
            {
                stuInfo = JsonHelper.DeserializeToObject<StuBasicInfo>(result.data.ToString());
            }
            return stuInfo;
        }

        #endregion

        #region 退出，释放资源
        /// <summary>
        /// 总体释放资源
        /// </summary>
        public void Dispose()
        {
            // Only a thread whose state is exactly Running is aborted; a thread that is sleeping,
            // waiting or not started is left alone and the field is kept.
            if(m_oBackDownloadThr!=null && m_oBackDownloadThr.ThreadState == ThreadState.Running)
            {
                try
                {
                    m_oBackDownloadThr.Abort();
                }
                finally
                {
                    // Cleared in finally, so the reference is dropped even if Abort throws.
                    m_oBackDownloadThr = null;
                }
            }
        }
        #endregion
    }
    

}
