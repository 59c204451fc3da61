/*
 * Turns one courseware record, made of its top-level PPT pages and its per-category pages and
 * questions, into an ordered list of LessonImgMeta slide entries. Each entry carries a remote
 * image URL and a local path to save it under. GenerateImageMetaList builds one list per section,
 * picking pages by getPptType and questions by getQuestionLink, then appends the sections in a
 * fixed order. Question entries also get an analysis entry from getAnalysis and a perfect-answer
 * entry from getXbAnswer. Most local paths come from getFileSavePath, which names a file by an MD5
 * of its URL or, when there is no URL, by the entry id. Each section runs in its own try/catch, so
 * a failure empties or cuts short only that section.
 */
using System;
using System.Collections.Generic;
using TalveLix.Util;
using System.IO;

namespace TalveLix.Models
{
    /// <summary>
    /// 反向排课后的课件结构
    /// </summary>
    public class CoursewareModel
    {
        /// <summary>
        /// 课程讲义ID
        /// </summary>
        public string id;
        /// <summary>
        /// 老师ID
        /// </summary>
        public string teacherId;
        /// <summary>
        /// 学生ID
        /// </summary>
        public string studentId;
        /// <summary>
        /// 学生名称
        /// </summary>
        public string studentName;
        /// <summary>
        /// 课次ID
        /// </summary>
        public string lessonId;
        /// <summary>
        /// 时间表ID
        /// </summary>
        public string timetableId;
        /// <summary>
        /// 作业ID
        /// </summary>
        public string homeworkId;
        /// <summary>
        /// 学段
        /// </summary>
        public string studyPhase;
        /// <summary>
        /// 年级
        /// </summary>
        public string selectedPeriod;
        /// <summary>
        /// 科目名称
        /// </summary>
        public string subject;
        /// <summary>
        /// 课件类型
        /// </summary>
        public string model;
        /// <summary>
        /// 版本名称
        /// </summary>
        public string material;
        /// <summary>
        /// 教材ID
        /// </summary>
        public string bookId;
        /// <summary>
        /// 教材名称
        /// </summary>
        public string bookName;
        /// <summary>
        /// 课程讲义名称
        /// </summary>
        public string name;
        /// <summary>
        /// 点件列表
        /// </summary>
        public List<CoursewarePoint> points;
        /// <summary>
        /// PPT页面列表
        /// </summary>
        public List<CoursewarePPTJson> pptJson;
        /// <summary>
        /// 点件分类列表
        /// </summary>
        public List<CoursewareCategorie> categories;



        /// <summary>
        /// 生成图片对象列表
        /// </summary>
        /// <param name="saverootpath"></param>
        /// <param name="imgextention"></param>
        /// <returns></returns>
        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath, string imgextention = ".jpg")
        {
            // Nothing is added to retlist until every section has been built. The append order at
            // the end of the method alone decides the slide order, not the order the sections are
            // built in.
            var retlist = new List<LessonImgMeta>();

            #region 课件主题
            // The list is declared outside the try, so theme entries added before an exception
            // stay in the result. Only the remaining theme pages are lost.
            var themelist = new List<LessonImgMeta>();
            try
            {
                // A null or empty top-level page list skips the section and leaves it empty. Every
                // later top-level section repeats this same check.
                if (pptJson != null && pptJson.Count > 0)
                {
                    // FindAll keeps the pages in their original order. The comparison is made
                    // against the enum cast to int, because getPptType returns an int code.
                    var themejson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.theme; });
                    if (themejson != null && themejson.Count > 0)
                    {
                        for (int i = 0; i < themejson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            // The index counts every matching page, including ones dropped below
                            // for having no image. For example, with three theme pages where the
                            // second has no image, the ids are theme_{id}_0 and theme_{id}_2.
                            newmeta.id = string.Format("theme_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseTheme;
                            newmeta.m_sUrl = themejson[i].image;
                            newmeta.m_QuestionKbStr = themejson[i].content;
                            newmeta.originId = themejson[i].id;
                            // The section label comes from the enum's description, not from the
                            // page. Every theme entry therefore shares the same CategoryStr.
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.theme, true);
                            // The path is computed before the empty-URL check. A page without an
                            // image still gets an id-based path, even though it is then discarded.
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            // Theme entries use the page's own name as their title, while most
                            // other top-level sections use a numbered fixed label.
                            newmeta.ShowTitle = themejson[i].name;
                            // Pages with no image URL are dropped. This filter applies to every
                            // plain page section, but not to the question sections further down.
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                themelist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            #region 课前准备
            // Pre-class pages follow the same pattern as the theme section: filter by type, build
            // one entry per page, and keep only those with an image.
            var readylist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var readyjson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.ready; });
                    if (readyjson != null && readyjson.Count > 0)
                    {
                        for (int i = 0; i < readyjson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("ready_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseReady;
                            newmeta.m_sUrl = readyjson[i].image;
                            newmeta.m_QuestionKbStr = readyjson[i].content;
                            newmeta.originId = readyjson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.ready, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            // The number is 1-based and counts skipped pages too. With readyjson
                            // holding three pages, the third is titled 课前准备3 even if the second
                            // was dropped.
                            newmeta.ShowTitle = string.Format("课前准备{0}", i + 1);
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                readylist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            #region 作业回顾
            // Homework-review pages follow the same filter, build and keep-if-imaged pattern as
            // the sections above.
            var reviewlist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var reviewjson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.review; });
                    if (reviewjson != null && reviewjson.Count > 0)
                    {
                        for (int i = 0; i < reviewjson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("review_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseReview;
                            newmeta.m_sUrl = reviewjson[i].image;
                            newmeta.m_QuestionKbStr = reviewjson[i].content;
                            newmeta.originId = reviewjson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.review, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            newmeta.ShowTitle = reviewjson[i].name;
                            // This numbered label is the title that is kept. For example, the
                            // second matching review page is shown as 作业/复习回顾2.
                            newmeta.ShowTitle = string.Format("作业/复习回顾{0}", i + 1);
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                reviewlist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            #region 自我介绍
            // Self-introduction pages follow the same pattern. Their titles are numbered 自我介绍1,
            // 自我介绍2 and so on.
            var introducelist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var introducejson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.introduce; });
                    if (introducejson != null && introducejson.Count > 0)
                    {
                        for (int i = 0; i < introducejson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("introduce_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseIntroduce;
                            newmeta.m_sUrl = introducejson[i].image;
                            newmeta.m_QuestionKbStr = introducejson[i].content;
                            newmeta.originId = introducejson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.introduce, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            newmeta.ShowTitle = string.Format("自我介绍{0}", i + 1);
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                introducelist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            // These two lists live at method level rather than inside a category. They collect
            // judge and original questions from all categories and are emitted as separate blocks:
            // judge before the course target, original after all category content.
            var judgelist = new List<LessonImgMeta>();
            var originlist = new List<LessonImgMeta>();

            #region 课程目标
            // Course-target pages follow the same pattern as the other top-level sections,
            // numbered 课程目标1, 课程目标2 and so on.
            var targetlist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var targetjson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.target; });
                    if (targetjson != null && targetjson.Count > 0)
                    {
                        for (int i = 0; i < targetjson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("target_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseTarget;
                            newmeta.m_sUrl = targetjson[i].image;
                            newmeta.m_QuestionKbStr = targetjson[i].content;
                            newmeta.originId = targetjson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.target, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            newmeta.ShowTitle = string.Format("课程目标{0}", i + 1);
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                targetlist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            #region 点件课件
            // This list accumulates each category's content in category order. Within one category
            // the order is point pages, within questions, practice questions, then the category
            // summary.
            var categorylist = new List<LessonImgMeta>();
            // If categories is null or empty, no category, judge or original entries are produced
            // at all.
            if (categories != null && categories.Count > 0)
            {
                for (int i = 0; i < categories.Count; i++)
                {
                    // Each category feeds two sources. Its pptJson pages give the point and
                    // summary slides, and its questions give the within, practice, judge and
                    // original slides.
                    var categoryjson = categories[i].pptJson;//点件课件
                    var questions = categories[i].questions;//例题课件

                    #region 知识讲解
                    try
                    {
                        // Unlike the top-level sections, this list lives inside the try and is
                        // only merged after the loop. An exception discards every point page of
                        // this category, not just the remaining ones.
                        var pointlist = new List<LessonImgMeta>();
                        if (categoryjson != null && categoryjson.Count > 0)
                        {
                            // Only pages typed as pointquestion become knowledge-explanation
                            // slides. Pointsummary pages from the same list are picked up later in
                            // the category summary region.
                            var ccjson = categoryjson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.pointquestion; });
                            if (ccjson != null && ccjson.Count > 0)
                            {
                                for (int j = 0; j < ccjson.Count; j++)
                                {
                                    var newmeta = new LessonImgMeta();
                                    // The id carries both the category index and the page index.
                                    // For example, the first point page of category 2 is
                                    // categorypoint_{id}_2_0, which keeps ids unique across
                                    // categories.
                                    newmeta.id = string.Format("categorypoint_{0}_{1}_{2}", id, i, j);
                                    newmeta.m_eImgType = LessonImgType.Category_point;
                                    newmeta.m_sUrl = ccjson[j].image;
                                    newmeta.m_QuestionKbStr = ccjson[j].content;
                                    newmeta.originId = ccjson[j].id;
                                    // Category-level entries are labelled with the category's own
                                    // name, which groups them by category. Judge and original
                                    // entries instead use an enum description.
                                    newmeta.CategoryStr = categories[i].name;
                                    newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                                    newmeta.ShowTitle = string.Format("知识讲解{0}", j + 1);
                                    if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                                    {
                                        pointlist.Add(newmeta);
                                    }
                                }
                            }
                        }
                        // Merging here, after the loop, means categorylist only ever receives a
                        // complete set of point pages for a category.
                        if (pointlist != null && pointlist.Count > 0)
                        {
                            categorylist.AddRange(pointlist);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion

                    #region 例题讲解
                    try
                    {
                        // Within-question entries are gathered per category and merged only after
                        // the loop. A failure outside the per-question try therefore drops this
                        // category's whole within list.
                        var withinlist = new List<LessonImgMeta>();
                        if (questions != null && questions.Count > 0)
                        {
                            // Questions are selected by their link code rather than a page type.
                            // The same questions list is filtered again for practice, judge and
                            // original.
                            var ccjson = questions.FindAll(p => { return p.getQuestionLink() == (int)CoursewareQuestionLink.within; });
                            if (ccjson != null && ccjson.Count > 0)
                            {
                                for (int j = 0; j < ccjson.Count; j++)
                                {
                                    var newmeta = new LessonImgMeta();
                                    newmeta.id = string.Format("within_{0}_{1}_{2}", id, i, j);
                                    // The question id is not a string, so ToString is used to fill
                                    // originId.
                                    newmeta.originId = ccjson[j].id.ToString();
                                    newmeta.CategoryStr = categories[i].name;
                                    newmeta.m_eImgType = LessonImgType.Category_within;
                                    // This inner try isolates URL resolution. If it throws, for
                                    // example because the question's pptJson is null and Find or
                                    // ForEach dereferences it, the continue skips only this
                                    // question.
                                    try
                                    {
                                        // For a non-video question, the image is the first cover
                                        // page's image. When there is no cover page, or the
                                        // cover's image is empty, it falls back to QuestionPic.
                                        if (ccjson[j].type != (int)QuestionType.StepVideo)
                                        {
                                            var readyjson = ccjson[j].pptJson.Find(p => { return p.getPptType() == (int)CoursewarePptType.cover; });
                                            if (readyjson != null)
                                            {
                                                newmeta.m_sUrl = readyjson.image;
                                            }
                                            if (string.IsNullOrEmpty(newmeta.m_sUrl))
                                            {
                                                newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            #region 视频课件
                                            // For a step-video question, the displayed image is
                                            // always QuestionPic. The local file name, however, is
                                            // derived from the cover pages' images rather than
                                            // from that URL.
                                            newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            string saveUrl = string.Empty;
                                            // All cover images are joined in order into one
                                            // string. Two covers with image a and b give saveUrl
                                            // "ab", which getFileSavePath then hashes into a
                                            // single file name.
                                            ccjson[j].pptJson.ForEach(pptjson => {
                                                if (pptjson.getPptType() == (int)CoursewarePptType.cover)
                                                {
                                                    saveUrl += pptjson.image;
                                                }
                                            });
                                            // With no cover pages, saveUrl stays empty, so the
                                            // path falls back to the entry id, for example
                                            // within_{id}_{i}_{j} plus the extension.
                                            newmeta.m_sLocalSaveFullPath = getFileSavePath(saveUrl, newmeta.id, saverootpath, imgextention);
                                            #endregion
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Skipping here means the question produces no entry, and
                                        // the j-based ids and titles of later questions keep their
                                        // own index. This can leave gaps.
                                        continue;
                                    }
                                    // Only the non-video branch reaches this with the path still
                                    // empty. Its local path is then derived from the resolved
                                    // display URL.
                                    if (string.IsNullOrEmpty(newmeta.m_sLocalSaveFullPath))
                                    {
                                        newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                                    }
                                    newmeta.questionObj = ccjson[j];
                                    newmeta.m_QuestionKbStr = ccjson[j].QuesitonKbStr;
                                    // This is called after questionObj is assigned, so it acts on
                                    // the question attached to this entry.
                                    newmeta.questionObj.SetSelectedQuesitonRelatedInfo();
                                    // The analysis id combines the courseware id, question id,
                                    // category index and question index, for example
                                    // analysis_{id}_{qid}_1_0. getAnalysis returns null when the
                                    // question has no usable analysis page.
                                    newmeta.relatedAnalysisMeta = getAnalysis(ccjson[j], string.Format("analysis_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    // This entry is null unless the question carries at least one
                                    // perfect-answer URL.
                                    newmeta.relateXbAnswerMeta = getXbAnswer(ccjson[j], string.Format("perfect_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    // The question's full page list is attached, so other code can
                                    // reach its cover and analysis pages through this entry.
                                    newmeta.pptJsons = ccjson[j].pptJson;
                                    newmeta.ShowTitle = string.Format("例题讲解{0}", j + 1);
                                    // Question entries are added even when their display URL is
                                    // empty. There is no empty-URL filter here, unlike the plain
                                    // page sections.
                                    withinlist.Add(newmeta);
                                }
                            }
                        }
                        if (withinlist != null && withinlist.Count > 0)
                        {
                            categorylist.AddRange(withinlist);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion

                    #region 应用练习
                    // Practice questions are handled exactly like within questions, including the
                    // cover-or-QuestionPic rule, the video branch and the attached analysis and
                    // answer entries. Only the link filter, id prefix and title differ.
                    try
                    {
                        var practicelist = new List<LessonImgMeta>();
                        if (questions != null && questions.Count > 0)
                        {
                            // A question whose link code matches neither within nor practice is
                            // left out of this category's slides, unless it is a judge or original
                            // question.
                            var ccjson = questions.FindAll(p => { return p.getQuestionLink() == (int)CoursewareQuestionLink.practice; });
                            if (ccjson != null && ccjson.Count > 0)
                            {
                                for (int j = 0; j < ccjson.Count; j++)
                                {
                                    var newmeta = new LessonImgMeta();
                                    newmeta.id = string.Format("practice_{0}_{1}_{2}", id, i, j);
                                    newmeta.originId = ccjson[j].id.ToString();
                                    newmeta.CategoryStr = categories[i].name;
                                    newmeta.m_eImgType = LessonImgType.Category_practice;
                                    try
                                    {
                                        if (ccjson[j].type != (int)QuestionType.StepVideo)
                                        {
                                            var readyjson = ccjson[j].pptJson.Find(p => { return p.getPptType() == (int)CoursewarePptType.cover; });
                                            if (readyjson != null)
                                            {
                                                newmeta.m_sUrl = readyjson.image;
                                            }
                                            if (string.IsNullOrEmpty(newmeta.m_sUrl))
                                            {
                                                newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            #region 视频课件
                                            newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            string saveUrl = string.Empty;
                                            ccjson[j].pptJson.ForEach(pptjson =>
                                            {
                                                if (pptjson.getPptType() == (int)CoursewarePptType.cover)
                                                {
                                                    saveUrl += pptjson.image;
                                                }
                                            });
                                            // As in the within section, an empty saveUrl leaves
                                            // the path id-based, so the later empty-path fallback
                                            // does not replace it.
                                            newmeta.m_sLocalSaveFullPath = getFileSavePath(saveUrl, newmeta.id, saverootpath, imgextention);
                                            #endregion
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The failing question is skipped while the rest of this
                                        // category's practice questions are still processed.
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(newmeta.m_sLocalSaveFullPath))
                                    {
                                        newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                                    }
                                    newmeta.questionObj = ccjson[j];
                                    newmeta.m_QuestionKbStr = ccjson[j].QuesitonKbStr;
                                    newmeta.questionObj.SetSelectedQuesitonRelatedInfo();
                                    newmeta.relatedAnalysisMeta = getAnalysis(ccjson[j], string.Format("analysis_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    newmeta.relateXbAnswerMeta = getXbAnswer(ccjson[j], string.Format("perfect_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    newmeta.pptJsons = ccjson[j].pptJson;
                                    newmeta.ShowTitle = string.Format("应用练习{0}", j + 1);
                                    // Titles count from 1 per category, so every category restarts
                                    // at 应用练习1.
                                    practicelist.Add(newmeta);
                                }
                            }
                        }
                        if (practicelist != null && practicelist.Count > 0)
                        {
                            categorylist.AddRange(practicelist);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion

                    #region 课堂小结
                    // Category summary pages come from the same category page list as the point
                    // pages. Like the point section, they are merged only after the whole loop
                    // succeeds.
                    try
                    {
                        var pointsummarylist = new List<LessonImgMeta>();
                        if (categoryjson != null && categoryjson.Count > 0)
                        {
                            // Only pages typed pointsummary are used here, so the category's point
                            // pages and summary pages never overlap.
                            var ccjson = categoryjson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.pointsummary; });
                            if (ccjson != null && ccjson.Count > 0)
                            {
                                for (int j = 0; j < ccjson.Count; j++)
                                {
                                    var newmeta = new LessonImgMeta();
                                    // For example, the first summary page of category 0 gets the
                                    // id categorysummary_{id}_0_0.
                                    newmeta.id = string.Format("categorysummary_{0}_{1}_{2}", id, i, j);
                                    newmeta.m_eImgType = LessonImgType.Category_summary;
                                    newmeta.m_sUrl = ccjson[j].image;
                                    newmeta.m_QuestionKbStr = ccjson[j].content;
                                    newmeta.originId = ccjson[j].id;
                                    newmeta.CategoryStr = categories[i].name;
                                    newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                                    newmeta.ShowTitle = string.Format("课堂小结{0}", j + 1);
                                    if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                                    {
                                        pointsummarylist.Add(newmeta);
                                    }
                                }
                            }
                        }
                        // Summaries are appended after the practice entries, which places them
                        // last within each category's block.
                        if (pointsummarylist != null && pointsummarylist.Count > 0)
                        {
                            categorylist.AddRange(pointsummarylist);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion

                    #region 巩固预判
                    // Judge questions are collected from every category into the method-level
                    // judgelist. They appear as one block, placed before the course target pages
                    // rather than inside their category.
                    try
                    {
                        if (questions != null && questions.Count > 0)
                        {
                            // If judge questions exist in several categories, their entries follow
                            // the category order and then the question order within each category.
                            var ccjson = questions.FindAll(p => { return p.getQuestionLink() == (int)CoursewareQuestionLink.judge; });
                            if (ccjson != null && ccjson.Count > 0)
                            {
                                for (int j = 0; j < ccjson.Count; j++)
                                {
                                    var newmeta = new LessonImgMeta();
                                    // The category index in the id keeps judge entries unique,
                                    // even though each category's titles restart at 1.
                                    newmeta.id = string.Format("judge_{0}_{1}_{2}", id, i, j);
                                    newmeta.originId = ccjson[j].id.ToString();
                                    // Judge entries share one enum-derived label instead of their
                                    // category's name.
                                    newmeta.CategoryStr = EnumHelper.GetDescription(CoursewareQuestionLink.judge, true);
                                    newmeta.m_eImgType = LessonImgType.CoourseJudge;
                                    try
                                    {
                                        if (ccjson[j].type != (int)QuestionType.StepVideo)
                                        {
                                            var readyjson = ccjson[j].pptJson.Find(p => { return p.getPptType() == (int)CoursewarePptType.cover; });
                                            if (readyjson != null)
                                            {
                                                newmeta.m_sUrl = readyjson.image;
                                            }
                                            if (string.IsNullOrEmpty(newmeta.m_sUrl))
                                            {
                                                newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            #region 视频课件
                                            newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            string saveUrl = string.Empty;
                                            ccjson[j].pptJson.ForEach(pptjson =>
                                            {
                                                if (pptjson.getPptType() == (int)CoursewarePptType.cover)
                                                {
                                                    saveUrl += pptjson.image;
                                                }
                                            });
                                            newmeta.m_sLocalSaveFullPath = getFileSavePath(saveUrl, newmeta.id, saverootpath, imgextention);
                                            #endregion
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(newmeta.m_sLocalSaveFullPath))
                                    {
                                        newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                                    }
                                    newmeta.questionObj = ccjson[j];
                                    newmeta.m_QuestionKbStr = ccjson[j].QuesitonKbStr;
                                    newmeta.questionObj.SetSelectedQuesitonRelatedInfo();
                                    newmeta.relatedAnalysisMeta = getAnalysis(ccjson[j], string.Format("analysis_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    newmeta.relateXbAnswerMeta = getXbAnswer(ccjson[j], string.Format("perfect_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    newmeta.pptJsons = ccjson[j].pptJson;
                                    newmeta.ShowTitle = string.Format("确认预判{0}", j + 1);
                                    // judgelist lives outside the try, so an exception after this
                                    // point keeps the entries already added. Only this category's
                                    // remaining judge questions are lost.
                                    judgelist.Add(newmeta);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion

                    #region 原题证明
                    // Original-proof questions are collected like judge questions, into the
                    // method-level originlist. That block is placed after all category content.
                    try
                    {
                        if (questions != null && questions.Count > 0)
                        {
                            var ccjson = questions.FindAll(p => { return p.getQuestionLink() == (int)CoursewareQuestionLink.original; });
                            if (ccjson != null && ccjson.Count > 0)
                            {
                                for (int j = 0; j < ccjson.Count; j++)
                                {
                                    var newmeta = new LessonImgMeta();
                                    newmeta.id = string.Format("origin_{0}_{1}_{2}", id, i, j);
                                    newmeta.originId = ccjson[j].id.ToString();
                                    // As with judge entries, the label is the enum description of
                                    // the original link, not the category name.
                                    newmeta.CategoryStr = EnumHelper.GetDescription(CoursewareQuestionLink.original, true);
                                    newmeta.m_eImgType = LessonImgType.CourseOrigin;
                                    try
                                    {
                                        if (ccjson[j].type != (int)QuestionType.StepVideo)
                                        {
                                            var readyjson = ccjson[j].pptJson.Find(p => { return p.getPptType() == (int)CoursewarePptType.cover; });
                                            if (readyjson != null)
                                            {
                                                newmeta.m_sUrl = readyjson.image;
                                            }
                                            if (string.IsNullOrEmpty(newmeta.m_sUrl))
                                            {
                                                newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            #region 视频课件
                                            newmeta.m_sUrl = ccjson[j].QuestionPic;
                                            string saveUrl = string.Empty;
                                            ccjson[j].pptJson.ForEach(pptjson => {
                                                if (pptjson.getPptType() == (int)CoursewarePptType.cover)
                                                {
                                                    saveUrl += pptjson.image;
                                                }
                                            });
                                            newmeta.m_sLocalSaveFullPath = getFileSavePath(saveUrl, newmeta.id, saverootpath, imgextention);
                                            #endregion
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(newmeta.m_sLocalSaveFullPath))
                                    {
                                        newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                                    }
                                    newmeta.questionObj = ccjson[j];
                                    newmeta.m_QuestionKbStr = ccjson[j].QuesitonKbStr;
                                    newmeta.questionObj.SetSelectedQuesitonRelatedInfo();
                                    newmeta.relatedAnalysisMeta = getAnalysis(ccjson[j], string.Format("analysis_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    newmeta.relateXbAnswerMeta = getXbAnswer(ccjson[j], string.Format("perfect_{0}_{1}_{2}_{3}", id, ccjson[j].id, i, j), saverootpath, imgextention);
                                    newmeta.pptJsons = ccjson[j].pptJson;
                                    newmeta.ShowTitle = string.Format("原题证明{0}", j + 1);
                                    // Entries added before a later failure stay, because
                                    // originlist is declared outside this try.
                                    originlist.Add(newmeta);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    #endregion

                }
            }
            #endregion

            #region 课堂大总结
            // The closing summary pages come from the top-level page list. Only pages with an
            // image are kept.
            var summarylist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var summaryjson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.summary; });
                    if (summaryjson != null && summaryjson.Count > 0)
                    {
                        for (int i = 0; i < summaryjson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("summary_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseSummary;
                            newmeta.m_sUrl = summaryjson[i].image;
                            newmeta.m_QuestionKbStr = summaryjson[i].content;
                            newmeta.originId = summaryjson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.summary, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            newmeta.ShowTitle = summaryjson[i].name;
                            // This numbered label is the title that is kept. For example, the
                            // first matching page is shown as 课堂大总结1.
                            newmeta.ShowTitle = string.Format("课堂大总结{0}", i + 1);
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                summarylist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            #region 规划预期
            // Plan pages follow the same top-level pattern, numbered 规划预期1, 规划预期2 and so on.
            var planlist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var planjson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.plan; });
                    if (planjson != null && planjson.Count > 0)
                    {
                        for (int i = 0; i < planjson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("plan_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CoursePlan;
                            newmeta.m_sUrl = planjson[i].image;
                            newmeta.m_QuestionKbStr = planjson[i].content;
                            newmeta.originId = planjson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.plan, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            newmeta.ShowTitle = string.Format("规划预期{0}", i + 1);
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                planlist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            #region 课程结束页
            // End pages come last in the result and are built the same way as the other top-level
            // pages.
            var endlist = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var endjson = pptJson.FindAll(p => { return p.getPptType() == (int)CoursewarePptType.end; });
                    if (endjson != null && endjson.Count > 0)
                    {
                        for (int i = 0; i < endjson.Count; i++)
                        {
                            var newmeta = new LessonImgMeta();
                            newmeta.id = string.Format("end_{0}_{1}", id, i);
                            newmeta.m_eImgType = LessonImgType.CourseEnd;
                            newmeta.m_sUrl = endjson[i].image;
                            newmeta.m_QuestionKbStr = endjson[i].content;
                            newmeta.originId = endjson[i].id;
                            newmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.end, true);
                            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
                            // Every end page gets the same unnumbered title, so several end pages
                            // cannot be told apart by title.
                            newmeta.ShowTitle = string.Format("课堂结束页");
                            if (!string.IsNullOrEmpty(newmeta.m_sUrl))
                            {
                                endlist.Add(newmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            #endregion

            // Sections are appended in a fixed order: theme, ready, review, introduce, judge,
            // target, category content, original, summary, plan, end. Empty sections add nothing.
            if (themelist != null && themelist.Count > 0)
            {
                retlist.AddRange(themelist);
            }
            if (readylist != null && readylist.Count > 0)
            {
                retlist.AddRange(readylist);
            }
            if (reviewlist != null && reviewlist.Count > 0)
            {
                retlist.AddRange(reviewlist);
            }
            if (introducelist != null && introducelist.Count > 0)
            {
                retlist.AddRange(introducelist);
            }
            //确认预判
            if (judgelist != null && judgelist.Count > 0)
            {
                // Judge questions go here, ahead of the course target and all category content,
                // even though they were gathered inside the category loop.
                retlist.AddRange(judgelist);
            }
            //课程目标
            if (targetlist != null && targetlist.Count > 0)
            {
                retlist.AddRange(targetlist);
            }
            //点件课件
            if (categorylist != null && categorylist.Count > 0)
            {
                // All categories' point, within, practice and summary entries go in as one block,
                // in category order.
                retlist.AddRange(categorylist);
            }
            //原题证明
            if (originlist != null && originlist.Count > 0)
            {
                // Original-proof questions follow the category block, before the closing summary.
                retlist.AddRange(originlist);
            }
            //课堂大总结
            if (summarylist != null && summarylist.Count > 0)
            {
                retlist.AddRange(summarylist);
            }
            //规划预期
            if (planlist != null && planlist.Count > 0)
            {
                retlist.AddRange(planlist);
            }
            if (endlist != null && endlist.Count > 0)
            {
                retlist.AddRange(endlist);
            }

            // The list can be empty, but it is never null. Failed sections simply contribute
            // nothing.
            return retlist;
        }

        /// <summary>
        /// 获取关联的分析过程数据
        /// </summary>
        /// <param name="originQuestion"></param>
        /// <param name="metaId"></param>
        /// <param name="saverootpath"></param>
        /// <param name="imgextention"></param>
        /// <returns></returns>
        private LessonImgMeta getAnalysis(CoursewareQuestion originQuestion, string metaId, string saverootpath, string imgextention = ".jpg")
        {
            // Only the first analysis-typed page is used. If the question's pptJson is null, Find
            // throws and the exception reaches the calling section's handler.
            var anajson = originQuestion.pptJson.Find(p => { return p.getPptType() == (int)CoursewarePptType.analysis; });
            // A missing analysis page, or one without an image, means no analysis entry. The
            // caller stores null in relatedAnalysisMeta.
            if (anajson == null || string.IsNullOrEmpty(anajson.image))
            {
                return null;
            }
            var newmeta = new LessonImgMeta();
            newmeta.id = metaId;
            newmeta.m_eImgType = LessonImgType.Analysis;
            // The label is the question's own category string, not the enclosing category's name.
            newmeta.CategoryStr = originQuestion.category;
            newmeta.m_sUrl = anajson.image;
            if (string.IsNullOrEmpty(newmeta.m_sUrl))
            {
                newmeta.m_sUrl = originQuestion.AnalysisPic;
            }
            // The knowledge string comes from the question's analysis text rather than from the
            // analysis page's content.
            newmeta.m_QuestionKbStr = originQuestion.AnalysisKbStr;
            // Because the URL is non-empty here, the file is named by the MD5 of the analysis
            // image URL, not by metaId.
            newmeta.m_sLocalSaveFullPath = getFileSavePath(newmeta.m_sUrl, newmeta.id, saverootpath, imgextention);
            return newmeta;
        }

        /// <summary>
        /// 获取关联的分析完美答案数据
        /// </summary>
        /// <param name="originQuestion"></param>
        /// <param name="metaId"></param>
        /// <param name="saverootpath"></param>
        /// <param name="imgextention"></param>
        /// <returns></returns>
        private LessonImgMeta getXbAnswer(CoursewareQuestion originQuestion, string metaId, string saverootpath, string imgextention = ".jpg")
        {
            // A perfect-answer entry is produced only when hfsQuestion exists and has at least one
            // xbAnswers URL. Otherwise the method returns null.
            if (originQuestion.hfsQuestion != null && originQuestion.hfsQuestion.xbAnswers != null && originQuestion.hfsQuestion.xbAnswers.Count > 0)
            {
                var newmeta = new LessonImgMeta();
                newmeta.id = metaId;
                newmeta.m_eImgType = LessonImgType.PerfectAnswer;

                // The answer URLs are kept as a list rather than a single m_sUrl. Each URL gets
                // its own local path below.
                newmeta.xbAnswerUrlList = originQuestion.hfsQuestion.xbAnswers;
                newmeta.xbAnswerLocalImgList = new List<string>();
                for (int i = 0; i < newmeta.xbAnswerUrlList.Count; i++)
                {
                    // Local names are positional, not hashed. For example, metaId
                    // perfect_{id}_{qid}_0_1 with ".jpg" gives perfect_{id}_{qid}_0_1_0.jpg for
                    // the first URL under saverootpath.
                    var tmpstr = System.IO.Path.Combine(saverootpath, newmeta.id + "_" + i + imgextention);
                    newmeta.xbAnswerLocalImgList.Add(tmpstr);
                }
                return newmeta;
            }
            return null;
        }


        /// <summary>
        /// 获取需要保存的文件路径
        /// </summary>
        /// <param name="url"></param>
        /// <param name="id"></param>
        /// <param name="saverootpath"></param>
        /// <param name="imgextention"></param>
        /// <returns></returns>
        private string getFileSavePath(string url, string id, string saverootpath, string imgextention)
        {
            // Both branches return a path under saverootpath. The result is non-empty whenever
            // Path.Combine succeeds.
            var retstr = string.Empty;
            if (!string.IsNullOrEmpty(url))
            {
                // Hashing the URL means every entry sharing the same image URL maps to the same
                // local file. The caller's extension is appended whatever the URL's real file type
                // is.
                var filename = StringHelper.MD5Encrypt(url);
                retstr = Path.Combine(saverootpath, filename + imgextention);
            }
            else
            {
                // With no URL, the entry id becomes the file name. For example, id theme_{id}_0
                // with ".jpg" gives theme_{id}_0.jpg under saverootpath.
                retstr = Path.Combine(saverootpath, id + imgextention);
            }
            return retstr;
        }
    }
}
