/*
 * Turns a courseware record's slide lists and question lists into one ordered list of
 * LessonImgMeta descriptors. Each descriptor carries an image URL, a cache file path, a category
 * text and a display title. GenerateImageMetaList is the only public entry point: it splits the
 * courseware-level pptJson by slide type, walks each category for point, question and summary
 * slides, and then joins the sections in a fixed order. Question descriptors also get an analysis
 * descriptor from getAnalysis and a step-answer descriptor from getXbAnswer. File paths come from
 * getFileSavePath or a name built from the meta id, under the caller's saverootpath. Every section
 * catches and logs its own exceptions, so bad data shortens the result rather than failing the
 * call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// API返回的java原始数据转换而来的讲义对象
    /// </summary>
    public class CoursewareModel
    {
        /// <summary>
        /// Courseware id that is built into every generated meta id, as in "theme_{id}_{i}",
        /// "categorypoint_{id}_{c}_{i}" or "analysis_{id}_{questionId}_{c}_{i}". Two courseware
        /// objects that share an id produce the same meta ids. A cache path uses the meta id only
        /// when a slide has no image URL; step-answer file names always use it.
        /// </summary>
        public string id;

        public string teacherId;

        public string studentId;

        public string studentName;

        public string lessonId;

        public string timetableId;

        public string homeworkId;

        public string studyPhase;

        public string selectedPeriod;

        public string subject;

        public string model;

        public string material;

        public string bookId;

        public string bookName;

        public string name;

        public List<CoursewarePoint> points; //课程的复数知识点

        #region 课程讲义（四大块）
        //这里公用的是courseware的pptjsonlist
        public List<CoursewarePPTJson> pptJson;

        //按目录组织的讲义
        public List<CoursewareCategorie> categories;
        #endregion

        /// <summary>
        /// 生产图片meta，包括本地图片路径
        /// </summary>
        /// <param name="saverootpath"></param>
        /// <returns></returns>
        public List<LessonImgMeta> GenerateImageMetaList(string saverootpath,string imgextention = ".jpg" )
        {
            // This builds the ordered slide descriptors from the courseware-level pptJson and from
            // each category's pptJson and questions. A null or empty pptJson and categories give
            // an empty list, not an error.
            var list = new List<LessonImgMeta>();

            //课程讲义,theme只有图片，没有小标题
            var imgmetalist_theme = new List<LessonImgMeta>();
            // Theme slides go straight into imgmetalist_theme with no temporary list. If an
            // exception occurs partway through, the slides added before it stay and only the
            // remaining ones are lost. The ready, review, introduce, target, course summary, plan
            // and end sections below work the same way.
            try
            {
                // Each courseware-level section repeats this check on its own. A null or empty
                // pptJson leaves all of those sections empty, while the category block can still
                // produce slides from each category's own data.
                if (pptJson != null && pptJson.Count > 0)
                {
                    // Slides are matched by getPptType against the enum value and keep the order
                    // they have in pptJson. A slide whose type matches no section produces
                    // nothing.
                    var pptjsonlist_theme = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.theme);
                    if (pptjsonlist_theme != null && pptjsonlist_theme.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_theme.Count; i++)
                        {
                            var themeimg = new LessonImgMeta();
                            // For example, the first theme slide of courseware "42" gets id
                            // "theme_42_0". A null courseware id is formatted as empty text, which
                            // gives "theme__0".
                            themeimg.id = string.Format("theme_{0}_{1}", id, i);
                            themeimg.m_eImgType = LessonImgType.CourseTheme;
                            themeimg.m_sUrl = pptjsonlist_theme[i].image;
                            themeimg.m_QuestionKbStr = pptjsonlist_theme[i].content;
                            themeimg.originId = pptjsonlist_theme[i].id;
                            // For courseware-level slides, CategoryStr is the text
                            // EnumHelper.GetDescription returns for the section's enum value, so
                            // all slides in one section share the same category text.
                            themeimg.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.theme);
                            // The cache path is worked out before the empty-URL check below. An
                            // image-less slide would get a path built from its meta id, but that
                            // slide is then dropped, so every theme slide that reaches the result
                            // has a path derived from its URL.
                            themeimg.m_sLocalSaveFullPath = getFileSavePath(themeimg.m_sUrl, themeimg.id, saverootpath, imgextention);
                            themeimg.ShowTitle = pptjsonlist_theme[i].name;
                            // Slides without an image are dropped after i has advanced. Ids and
                            // numbers therefore keep the slide's position among all theme slides
                            // and may have gaps. Theme titles come from the slide name, not a
                            // numbered label.
                            if (!string.IsNullOrEmpty(themeimg.m_sUrl))
                            {
                                imgmetalist_theme.Add(themeimg);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The full exception text is logged and the method continues. The next section
                // starts with its own fresh list and its own try block, so one failure does not
                // affect the others.
                LogManager.WriteError(string.Format("【在线讲义】generate courseware theme exception:{0}", e.ToString()));
            }

            #region ready
            // Ready slides follow the theme pattern, with their own list, the id prefix "ready_"
            // and LessonImgType.CourseReady. Their title is a numbered label instead of the slide
            // name.
            var imgmetalist_ready = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    // FindAll keeps matching slides in their pptJson order, so i is the slide's
                    // position among ready slides only, not its index in the full pptJson list.
                    var pptjsonlist_ready = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.ready);
                    if (pptjsonlist_ready != null && pptjsonlist_ready.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_ready.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            imgmeta.id = string.Format("ready_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CourseReady;
                            imgmeta.m_sUrl = pptjsonlist_ready[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_ready[i].content;
                            imgmeta.originId = pptjsonlist_ready[i].id;
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.ready);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            // Titles number from 1 while ids count from 0. For example, the third
                            // ready slide of courseware "42" gets id "ready_42_2" and title
                            // "课前准备3".
                            imgmeta.ShowTitle = string.Format("课前准备{0}",(i+1));
                            // A ready slide with no image leaves a gap in the numbering. If the
                            // second of three ready slides has no image, the result holds "课前准备1"
                            // and "课前准备3".
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_ready.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware ready exception:{0}", e.ToString()));
            }
            #endregion

            #region review
            // Review slides are built the same way, with the id prefix "review_",
            // LessonImgType.CourseReview and numbered titles.
            var imgmetalist_review = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    // Review slides are selected by getPptType matching the review enum value.
                    // Other slide types in the same pptJson are ignored here and picked up by
                    // their own section.
                    var pptjsonlist_review = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.review);
                    if (pptjsonlist_review != null && pptjsonlist_review.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_review.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            imgmeta.id = string.Format("review_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CourseReview;
                            imgmeta.m_sUrl = pptjsonlist_review[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_review[i].content;
                            imgmeta.originId = pptjsonlist_review[i].id;
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.review);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            imgmeta.ShowTitle = pptjsonlist_review[i].name;
                            // This replaces the name assigned just above, so review titles are
                            // always the numbered label.
                            imgmeta.ShowTitle = string.Format("作业/复习回顾{0}",(i+1));
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_review.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware review exception:{0}", e.ToString()));
            }
            #endregion

            //课程引言
            #region introduction
            var imgmetalist_introduce = new List<LessonImgMeta>();
            // Introduction slides use the id prefix "introduce_" and
            // LessonImgType.CourseIntroduce. In the returned list they come straight after the
            // review slides.
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    var pptjsonlist_introduce = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.introduce);
                    if (pptjsonlist_introduce != null && pptjsonlist_introduce.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_introduce.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            imgmeta.id = string.Format("introduce_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CourseIntroduce;
                            imgmeta.m_sUrl = pptjsonlist_introduce[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_introduce[i].content;
                            imgmeta.originId = pptjsonlist_introduce[i].id;
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.introduce);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            // The number counts the slide's position among introduction slides
                            // from 1, including any dropped image-less slides before it.
                            imgmeta.ShowTitle = string.Format("自我介绍{0}",(i+1));
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_introduce.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware introduce exception:{0}", e.ToString()));
            }
            #endregion

            // These two lists are filled inside the category loop but appended outside the
            // category block. That is why they are declared before the loop.
            var imgmetalist_judge = new List<LessonImgMeta>();
            // imgmetalist_judge and imgmetalist_original start empty. They stay empty when
            // categories is null or empty, or when no question has the judge or original link.
            var imgmetalist_original = new List<LessonImgMeta>();

            #region target
            // Target slides are built here, after introduce. In the returned list the judge
            // questions come between introduce and target.
            var imgmetalist_target = new List<LessonImgMeta>();

            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    // Target slides are taken from the courseware-level pptJson, so a category
                    // cannot contribute target slides.
                    var pptjsonlist_target = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.target);
                    if (pptjsonlist_target != null && pptjsonlist_target.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_target.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            imgmeta.id = string.Format("target_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CourseTarget;
                            imgmeta.m_sUrl = pptjsonlist_target[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_target[i].content;
                            imgmeta.originId = pptjsonlist_target[i].id;
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.target);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            // Target titles are numbered labels such as "课程目标1", so the slide's
                            // own name is not shown as the title.
                            imgmeta.ShowTitle = string.Format("课程目标{0}",(i+1));
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_target.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware target exception:{0}", e.ToString()));
            }
            #endregion

            #region category
            //点、例题为需要从目录讲义中去取
            var imgmetalist_category = new List<LessonImgMeta>();

            // Each category contributes its point slides, then focus questions, then practice
            // questions, then summary slides. Categories follow their order in the list.
            if (categories != null && categories.Count > 0)
            {
                // c is the category's index in categories. It goes into every category-derived
                // meta id, and this keeps ids distinct across categories even though i restarts at
                // 0 in each one.
                for (int c = 0; c < categories.Count; c++)
                {
                    // Point and summary slides read this category's own pptJson, not the
                    // courseware-level pptJson used by the sections above.
                    var pptlist_category = categories[c].pptJson;
                    // A category's questions list is filtered separately by each of the four
                    // question groups below: within, practice, judge and original. A question goes
                    // into whichever group matches its getQuestionLink value.
                    var questionlist_cate = categories[c].questions;
                    //知识讲解
                    try
                    {
                        // Point slides collect in a temporary list and join the category output
                        // only after the loop finishes. An exception partway through drops every
                        // point slide of this category, not just the failing one.
                        var tempimgmeta_categpoint = new List<LessonImgMeta>();
                        // A category with a null or empty pptJson gets no point or summary slides,
                        // but its questions are still processed.
                        if (pptlist_category != null && pptlist_category.Count > 0)
                        {
                            // Point slides are matched by getPptType against category_point within
                            // this category's own pptJson. They keep the order that list gives
                            // them.
                            var pptlist_categpoint = pptlist_category.FindAll(p => p.getPptType() == (int)CoursewarePptType.category_point);
                            if (pptlist_categpoint != null && pptlist_categpoint.Count > 0)
                            {
                                for (int i = 0; i < pptlist_categpoint.Count; i++)
                                {
                                    var category_categpoint = new LessonImgMeta();
                                    // Ids carry the courseware id, the category index and the
                                    // slide index. For example, the third point slide in the
                                    // second category of courseware "42" is
                                    // "categorypoint_42_1_2", titled "知识讲解3". Numbering restarts
                                    // in each category.
                                    category_categpoint.id = string.Format("categorypoint_{0}_{1}_{2}", id, c, i);
                                    category_categpoint.m_eImgType = LessonImgType.Category_point;
                                    category_categpoint.m_sUrl = pptlist_categpoint[i].image;
                                    category_categpoint.m_QuestionKbStr = pptlist_categpoint[i].content;
                                    category_categpoint.originId = pptlist_categpoint[i].id;
                                    // Category point slides take the category's name as
                                    // CategoryStr. Slides from the same category can therefore be
                                    // grouped by that text.
                                    category_categpoint.CategoryStr = categories[c].name;
                                    // As in the courseware-level sections, the path comes from the
                                    // image URL when one is present. Slides without a URL are
                                    // filtered out two lines below.
                                    category_categpoint.m_sLocalSaveFullPath = getFileSavePath(category_categpoint.m_sUrl, category_categpoint.id, saverootpath, imgextention);
                                    category_categpoint.ShowTitle = string.Format("知识讲解{0}",(i+1));
                                    if (!string.IsNullOrEmpty(category_categpoint.m_sUrl))
                                    {
                                        tempimgmeta_categpoint.Add(category_categpoint);
                                    }
                                }
                            }
                        }

                        // The temporary list is appended only when it holds something. Point
                        // slides of category c therefore come before its focus, practice and
                        // summary slides in imgmetalist_category.
                        if (tempimgmeta_categpoint != null && tempimgmeta_categpoint.Count > 0)
                        {
                            imgmetalist_category.AddRange(tempimgmeta_categpoint);
                        }
                    }
                    catch (Exception e)
                    {
                        LogManager.WriteError(string.Format("【在线讲义】generate courseware category_point exception:{0}", e.ToString()));
                    }
                    //先讲
                    #region focus
                    try
                    {
                        // Focus questions join the category output only after the whole loop.
                        // Anything outside the per-question try that throws, such as getAnalysis
                        // on a question with a null pptJson, drops the entire focus group of this
                        // category.
                        var tempimgmeta_categwithin = new List<LessonImgMeta>();
                        if (questionlist_cate != null && questionlist_cate.Count > 0)
                        {
                            // Questions are grouped by getQuestionLink. A question whose link is
                            // none of within, practice, judge or original produces no slide.
                            var questionlist_categfocus = questionlist_cate.FindAll(p => p.getQuestionLink() == (int)CoursewareQuestionLink.within);
                            // Focus questions are those whose getQuestionLink equals the within
                            // enum value. They are shown with the title "例题讲解".
                            if (questionlist_categfocus != null && questionlist_categfocus.Count > 0)
                            {
                                for (int i = 0; i < questionlist_categfocus.Count; i++)
                                {
                                    var category_categfocus = new LessonImgMeta();
                                    // For example, the second focus question in the first category
                                    // of courseware "42" gets id "within_42_0_1". The question's
                                    // own id is kept separately in originId.
                                    category_categfocus.id = string.Format("within_{0}_{1}_{2}", id, c, i);
                                    // originId is set before the per-question try. An exception
                                    // here is caught only by the group-level try and drops the
                                    // whole focus group of this category.
                                    category_categfocus.originId = questionlist_categfocus[i].id.ToString();
                                    category_categfocus.CategoryStr = categories[c].name;
                                    category_categfocus.m_eImgType = LessonImgType.Category_within;
                                    //获取试题的截图
                                    try
                                    {
                                        // Silver questions always show QuestionPic. Other
                                        // questions prefer the first stem slide
                                        // image and fall back to QuestionPic only when that slide
                                        // is missing or its image is empty.
                                        if (questionlist_categfocus[i].type != (int)CoursewareQuestionType.SiliverQuestion)
                                        {
                                            // List.Find returns the first stem slide or null.
                                            // Later stem slides of a non-silver question do not
                                            // affect its image.
                                            var pptjson_category_within = questionlist_categfocus[i].pptJson.Find(p => p.getPptType() == (int)CoursewarePptType.stem);
                                            if (pptjson_category_within != null)
                                            {
                                                category_categfocus.m_sUrl = pptjson_category_within.image;
                                            }

                                            // This covers both a missing stem slide and a stem
                                            // slide whose image is empty. If QuestionPic is empty
                                            // too, m_sUrl stays empty and the slide is still kept.
                                            if (string.IsNullOrEmpty(category_categfocus.m_sUrl))
                                            {
                                                category_categfocus.m_sUrl = questionlist_categfocus[i].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            // For silver questions the displayed URL is
                                            // QuestionPic even when stem slides exist. The stem
                                            // slides only affect the cache path below.
                                            category_categfocus.m_sUrl = questionlist_categfocus[i].QuestionPic;
                                            var saveUrl = string.Empty;
                                            // Every stem image is appended in list
                                            // order with no separator. The result only feeds the
                                            // cache path and is never shown as m_sUrl.
                                            questionlist_categfocus[i].pptJson.ForEach(pptjson =>
                                            {
                                                //针对161494，银卡题图片地址list拼接
                                                if (pptjson.getPptType() == (int)CoursewarePptType.stem)//10
                                                {
                                                    // For example, stem images "a.png" and "b.png" give
                                                    // saveUrl "a.pngb.png". The cache name is then
                                                    // derived from that whole string.
                                                    saveUrl = saveUrl + pptjson.image;
                                                }
                                            });
                                            // Silver questions take their cache path from all
                                            // their stem images joined end to end,
                                            // while m_sUrl keeps QuestionPic. The cached file name
                                            // therefore does not follow the URL that is shown.
                                            // When there are no such images, saveUrl stays empty
                                            // and the path falls back to the meta id. The path is
                                            // set here, so the empty-path check below leaves it
                                            // alone.
                                            category_categfocus.m_sLocalSaveFullPath = getFileSavePath(saveUrl, category_categfocus.id, saverootpath, imgextention);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        LogManager.WriteError(string.Format("【在线讲义】generate m_sUrl category_within exception:{0}", e.ToString()));
                                        // A question whose image lookup throws, for example one
                                        // with a null pptJson, is logged and skipped. Later
                                        // questions in this category still run. Their ids and
                                        // titles keep counting from i, so a number can be missing.
                                        continue;
                                    }

                                    // Only non-silver questions reach this with an empty path.
                                    // Silver questions already took their path from the joined
                                    // image list and keep it.
                                    if (string.IsNullOrEmpty(category_categfocus.m_sLocalSaveFullPath))
                                    {
                                        // For non-silver questions the path is derived from
                                        // m_sUrl. When m_sUrl is empty it falls back to a name
                                        // built from the meta id, such as "within_42_0_1.jpg".
                                        category_categfocus.m_sLocalSaveFullPath = getFileSavePath(category_categfocus.m_sUrl, category_categfocus.id, saverootpath, imgextention);
                                    }

                                    // questionObj is attached before
                                    // SetSelectedQuesitonRelatedInfo is called through it. That
                                    // call, getAnalysis and getXbAnswer all sit outside the
                                    // per-question try, so an exception from any of them drops the
                                    // whole focus group of this category.
                                    category_categfocus.questionObj = questionlist_categfocus[i];
                                    // m_QuestionKbStr comes from the question's QuesitonKbStr, the
                                    // spelling used by the question type, not from a slide's
                                    // content field as it does for plain slides.
                                    category_categfocus.m_QuestionKbStr = questionlist_categfocus[i].QuesitonKbStr;

                                    //题目相关信息初始化
                                    category_categfocus.questionObj.SetSelectedQuesitonRelatedInfo();
                                    //解析
                                    category_categfocus.relatedAnalysisMeta = getAnalysis(questionlist_categfocus[i], string.Format("analysis_{0}_{1}_{2}_{3}", id, questionlist_categfocus[i].id, c, i), saverootpath,imgextention);
                                    //有步骤答案
                                    category_categfocus.relateXbAnswerMeta = getXbAnswer(questionlist_categfocus[i], string.Format("perfect_{0}_{1}_{2}_{3}", id, questionlist_categfocus[i].id, c, i), saverootpath, imgextention);

                                    // pptJsons is the question's own slide list. It is non-null at
                                    // this point: a null list would already have thrown at the
                                    // stem lookup and been skipped by the continue.
                                    category_categfocus.pptJsons = questionlist_categfocus[i].pptJson;
                                    // Titles are numbered per category from 1. For example, two
                                    // categories with two focus questions each give "例题讲解1",
                                    // "例题讲解2", "例题讲解1", "例题讲解2" in the final list.
                                    category_categfocus.ShowTitle = string.Format("例题讲解{0}",(i+1));
                                    // Question slides are kept even when no image URL was found.
                                    // Unlike the plain slides, there is no empty-URL check here.
                                    // So m_sUrl may be empty, and the cache path then falls back
                                    // to the meta id.
                                    tempimgmeta_categwithin.Add(category_categfocus);
                                }
                            }

                        }
                        // Focus questions are appended after the point slides of the same
                        // category. Nothing is appended if every question was skipped or the group
                        // failed.
                        if (tempimgmeta_categwithin != null && tempimgmeta_categwithin.Count > 0)
                        {
                            imgmetalist_category.AddRange(tempimgmeta_categwithin);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure here skips only this category's focus group. Practice,
                        // summary, judge and original still run for the same category.
                        LogManager.WriteError(string.Format("【在线讲义】generate courseware category_within exception:{0}", e.ToString()));
                    }
                    #endregion

                    //后练
                    #region practice 
                    try
                    {
                        // Practice questions follow the same all-or-nothing rule per category as
                        // the focus group above.
                        var tempimgmeta_categpractice = new List<LessonImgMeta>();
                        // Practice questions use the same steps as focus questions, with the id
                        // prefix "practice_", LessonImgType.Category_practice and titles like
                        // "应用练习1".
                        if (questionlist_cate != null && questionlist_cate.Count > 0)
                        {
                            // Only questions whose getQuestionLink equals the practice enum value
                            // are taken. They keep their order in the category's questions list.
                            var questionlist_categpractice = questionlist_cate.FindAll(p => p.getQuestionLink() == (int)CoursewareQuestionLink.practice);
                            if (questionlist_categpractice != null && questionlist_categpractice.Count > 0)
                            {
                                for (int i = 0; i < questionlist_categpractice.Count; i++)
                                {
                                    var category_categpractice = new LessonImgMeta();
                                    // For example, the first practice question of the third
                                    // category of courseware "42" gets id "practice_42_2_0".
                                    category_categpractice.id = string.Format("practice_{0}_{1}_{2}", id, c, i);
                                    category_categpractice.originId = questionlist_categpractice[i].id.ToString();
                                    category_categpractice.CategoryStr = categories[c].name;
                                    category_categpractice.m_eImgType = LessonImgType.Category_practice;

                                    try
                                    {
                                        // The same silver/non-silver split as the focus group
                                        // decides the displayed URL and the source string for the
                                        // cache path.
                                        if (questionlist_categpractice[i].type != (int)CoursewareQuestionType.SiliverQuestion)
                                        {
                                            var pptjson_category_within = questionlist_categpractice[i].pptJson.Find(p => p.getPptType() == (int)CoursewarePptType.stem);
                                            if (pptjson_category_within != null)
                                            {
                                                category_categpractice.m_sUrl = pptjson_category_within.image;
                                            }
                                            if (string.IsNullOrEmpty(category_categpractice.m_sUrl))
                                            {
                                                category_categpractice.m_sUrl = questionlist_categpractice[i].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            // The displayed URL for a silver practice question is
                                            // always QuestionPic, even when that is empty.
                                            category_categpractice.m_sUrl = questionlist_categpractice[i].QuestionPic;
                                            var saveUrl = string.Empty;
                                            questionlist_categpractice[i].pptJson.ForEach(pptjson =>
                                            {
                                                //针对161494，银卡题图片地址list拼接
                                                if (pptjson.getPptType() == (int)CoursewarePptType.stem)//10
                                                {
                                                    saveUrl = saveUrl + pptjson.image;
                                                }
                                            });
                                            // The silver path is set inside the try, so the
                                            // empty-path check below does not replace it.
                                            category_categpractice.m_sLocalSaveFullPath = getFileSavePath(saveUrl, category_categpractice.id, saverootpath, imgextention);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        LogManager.WriteError(string.Format("【在线讲义】generate m_sUrl category_practice exception:{0}", e.ToString()));
                                        // Skipping a question leaves its index unused, so the
                                        // titles that follow are not renumbered.
                                        continue;
                                    }

                                    // Only non-silver practice questions get their path here, from
                                    // m_sUrl or, failing that, from the meta id.
                                    if (string.IsNullOrEmpty(category_categpractice.m_sLocalSaveFullPath))
                                    {
                                        category_categpractice.m_sLocalSaveFullPath = getFileSavePath(category_categpractice.m_sUrl, category_categpractice.id, saverootpath, imgextention);
                                    }

                                    // As with focus questions, SetSelectedQuesitonRelatedInfo and
                                    // the analysis and answer builders run outside the
                                    // per-question try. One failure among them loses this
                                    // category's whole practice group.
                                    category_categpractice.questionObj = questionlist_categpractice[i];
                                    category_categpractice.m_QuestionKbStr = questionlist_categpractice[i].QuesitonKbStr;

                                    //题目相关信息初始化
                                    category_categpractice.questionObj.SetSelectedQuesitonRelatedInfo();
                                    //解析
                                    category_categpractice.relatedAnalysisMeta = getAnalysis(questionlist_categpractice[i], string.Format("analysis_{0}_{1}_{2}_{3}", id, questionlist_categpractice[i].id, c, i), saverootpath, imgextention);
                                    //有步骤答案
                                    category_categpractice.relateXbAnswerMeta = getXbAnswer(questionlist_categpractice[i], string.Format("perfect_{0}_{1}_{2}_{3}", id, questionlist_categpractice[i].id, c, i), saverootpath, imgextention);

                                    // The slide list is attached as is. Its stem, analysis and
                                    // other slides all remain reachable through pptJsons.
                                    category_categpractice.pptJsons = questionlist_categpractice[i].pptJson;
                                    // Practice numbering restarts in each category and counts
                                    // skipped questions.
                                    category_categpractice.ShowTitle = string.Format("应用练习{0}",(i+1));
                                    tempimgmeta_categpractice.Add(category_categpractice);
                                }
                            }

                        }
                        // Practice slides are appended after this category's focus slides and
                        // before its summary slides.
                        if (tempimgmeta_categpractice != null && tempimgmeta_categpractice.Count > 0)
                        {
                            imgmetalist_category.AddRange(tempimgmeta_categpractice);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is logged and the loop moves on to this category's summary
                        // slides.
                        LogManager.WriteError(string.Format("【在线讲义】generate courseware category_practice exception:{0}", e.ToString()));
                    }
                    #endregion

                    //课堂小结
                    #region summary
                    try
                    {
                        // Category summary slides join the output only after the loop, so one
                        // exception drops all of them for this category.
                        var tempimgmeta_categsummary = new List<LessonImgMeta>();
                        // Summary slides are read from the category's own pptJson, the same list
                        // the point slides used.
                        if (pptlist_category != null && pptlist_category.Count > 0)
                        {
                            // Slides are matched against the category_summary enum value. These
                            // differ from the courseware-level summary slides, which come from the
                            // top-level pptJson.
                            var pptlist_categsummary = pptlist_category.FindAll(p => p.getPptType() == (int)CoursewarePptType.category_summary);
                            if (pptlist_categsummary != null && pptlist_categsummary.Count > 0)
                            {
                                for (int i = 0; i < pptlist_categsummary.Count; i++)
                                {
                                    var category_categsummary = new LessonImgMeta();
                                    // For example, the first summary slide in category 0 of
                                    // courseware "42" gets id "categorysummary_42_0_0".
                                    category_categsummary.id = string.Format("categorysummary_{0}_{1}_{2}", id, c, i);
                                    category_categsummary.m_eImgType = LessonImgType.Category_summary;
                                    category_categsummary.m_sUrl = pptlist_categsummary[i].image;
                                    category_categsummary.m_QuestionKbStr = pptlist_categsummary[i].content;
                                    category_categsummary.originId = pptlist_categsummary[i].id;
                                    category_categsummary.CategoryStr = categories[c].name;
                                    category_categsummary.m_sLocalSaveFullPath = getFileSavePath(category_categsummary.m_sUrl, category_categsummary.id, saverootpath, imgextention);
                                    // The label is the same text for every category, so only
                                    // CategoryStr, set from the category name, tells two
                                    // categories' summaries apart.
                                    category_categsummary.ShowTitle = string.Format("课堂小结{0}",(i+1));
                                    if (!string.IsNullOrEmpty(category_categsummary.m_sUrl))
                                    {
                                        tempimgmeta_categsummary.Add(category_categsummary);
                                    }
                                }
                            }
                        }
                        // This is the last append for category c, so each category's block ends
                        // with its summary slides.
                        if (tempimgmeta_categsummary != null && tempimgmeta_categsummary.Count > 0)
                        {
                            imgmetalist_category.AddRange(tempimgmeta_categsummary);
                        }
                    }
                    catch (Exception e)
                    {
                        LogManager.WriteError(string.Format("【在线讲义】generate courseware category_summary exception:{0}", e.ToString()));
                    }
                    #endregion

                    //试题：包括判断，原题证明，略
                    #region judge
                    try
                    {
                        // Judge questions go straight into imgmetalist_judge and are gathered
                        // across all categories. They are not part of the category block. In the
                        // returned list they sit before the target slides. An exception keeps the
                        // judge questions already added.
                        if (questionlist_cate != null && questionlist_cate.Count > 0)
                        {
                            // Judge questions from every category collect in one list. Because i
                            // restarts per category, the titles can repeat, such as two entries
                            // both titled "确认预判1", while ids stay distinct through c.
                            var questionlist_categjudge = questionlist_cate.FindAll(
                                p => p.getQuestionLink() == (int)CoursewareQuestionLink.judge);
                            if (questionlist_categjudge != null && questionlist_categjudge.Count > 0)
                            {
                                for (int i = 0; i < questionlist_categjudge.Count; i++)
                                {
                                    var category_categjudge = new LessonImgMeta();

                                    // For example, the first judge question of category 1 in
                                    // courseware "42" gets id "judge_42_1_0".
                                    category_categjudge.id = string.Format("judge_{0}_{1}_{2}", id, c, i);
                                    category_categjudge.originId = questionlist_categjudge[i].id.ToString();
                                    // Judge and original slides take their category text from the
                                    // link enum's description. The other category slides use the
                                    // category name.
                                    category_categjudge.CategoryStr = EnumHelper.GetDescription(CoursewareQuestionLink.judge);
                                    category_categjudge.m_eImgType = LessonImgType.CoourseJudge;
                                    try
                                    {
                                        // Judge questions use the same image choice as the other
                                        // question groups: silver questions show QuestionPic, and
                                        // others prefer the first stem slide.
                                        if (questionlist_categjudge[i].type != (int)CoursewareQuestionType.SiliverQuestion)
                                        {
                                            var pptjson_category_within = questionlist_categjudge[i].pptJson.Find(p => p.getPptType() == (int)CoursewarePptType.stem);
                                            if (pptjson_category_within != null)
                                            {
                                                category_categjudge.m_sUrl = pptjson_category_within.image;
                                            }

                                            if (string.IsNullOrEmpty(category_categjudge.m_sUrl))
                                            {
                                                category_categjudge.m_sUrl = questionlist_categjudge[i].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            category_categjudge.m_sUrl = questionlist_categjudge[i].QuestionPic;
                                            var saveUrl = string.Empty;
                                            questionlist_categjudge[i].pptJson.ForEach(pptjson =>
                                            {
                                                //针对161494，银卡题图片地址list拼接
                                                if (pptjson.getPptType() == (int)CoursewarePptType.stem)//10
                                                {
                                                    saveUrl = saveUrl + pptjson.image;
                                                }
                                            });
                                            // The silver path comes from the joined stem images.
                                            // With no stem images it falls back to the meta id.
                                            category_categjudge.m_sLocalSaveFullPath = getFileSavePath(saveUrl, category_categjudge.id, saverootpath, imgextention);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        LogManager.WriteError(string.Format("【在线讲义】generate m_sUrl courseware judge exception:{0}", e.ToString()));
                                        // A skipped judge question is not added, and questions
                                        // that follow keep their original index.
                                        continue;
                                    }

                                    if (string.IsNullOrEmpty(category_categjudge.m_sLocalSaveFullPath))
                                    {
                                        category_categjudge.m_sLocalSaveFullPath = getFileSavePath(category_categjudge.m_sUrl, category_categjudge.id, saverootpath, imgextention);
                                    }

                                    // The question is attached before its related info is set.
                                    // Exceptions from here on end this category's judge loop, but
                                    // judge questions already added in it are kept.
                                    category_categjudge.questionObj = questionlist_categjudge[i];
                                    category_categjudge.m_QuestionKbStr = questionlist_categjudge[i].QuesitonKbStr;

                                    //题目相关信息初始化
                                    category_categjudge.questionObj.SetSelectedQuesitonRelatedInfo();
                                    //解析
                                    category_categjudge.relatedAnalysisMeta = getAnalysis(questionlist_categjudge[i], string.Format("analysis_{0}_{1}_{2}_{3}", id, questionlist_categjudge[i].id, c, i), saverootpath, imgextention);
                                    //有步骤答案
                                    category_categjudge.relateXbAnswerMeta = getXbAnswer(questionlist_categjudge[i], string.Format("perfect_{0}_{1}_{2}_{3}", id, questionlist_categjudge[i].id, c, i), saverootpath, imgextention);

                                    category_categjudge.pptJsons = questionlist_categjudge[i].pptJson;
                                    // These titles are numbered within each category, not across
                                    // the whole judge list.
                                    category_categjudge.ShowTitle = string.Format("确认预判{0}",(i+1));

                                    // Judge slides go straight into the shared list with no
                                    // temporary list. A later exception in this category does not
                                    // remove them.
                                    imgmetalist_judge.Add(category_categjudge);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // After this log, the category's original questions are still processed.
                        LogManager.WriteError(string.Format("【在线讲义】generate courseware courseware judge exception:{0}", e.ToString()));
                    }
                    #endregion

                    //原题证明
                    #region  original
                    try
                    {
                        // Original questions are likewise gathered across all categories into
                        // their own list. That list goes after the whole category block. Questions
                        // added before an exception are kept.
                        if (questionlist_cate != null && questionlist_cate.Count > 0)
                        {
                            // Questions whose getQuestionLink equals the original enum value go
                            // into imgmetalist_original, which is shared across categories.
                            var questionlist_categoriginal = questionlist_cate.FindAll(p => p.getQuestionLink() == (int)CoursewareQuestionLink.original);
                            if (questionlist_categoriginal != null && questionlist_categoriginal.Count > 0)
                            {
                                for (int i = 0; i < questionlist_categoriginal.Count; i++)
                                {
                                    var category_categoriginal = new LessonImgMeta();

                                    // The prefix is "origin_", not "original_". For example, the
                                    // first such question in category 0 of courseware "42" gets id
                                    // "origin_42_0_0".
                                    category_categoriginal.id = string.Format("origin_{0}_{1}_{2}", id, c, i);
                                    category_categoriginal.originId = questionlist_categoriginal[i].id.ToString();
                                    // Like judge slides, original slides all share the category
                                    // text that EnumHelper.GetDescription gives for the original
                                    // link, whatever category they came from.
                                    category_categoriginal.CategoryStr = EnumHelper.GetDescription(CoursewareQuestionLink.original);
                                    // Original slides use LessonImgType.CourseOrigin. This is how
                                    // code reading the list can tell them apart from category
                                    // question slides.
                                    category_categoriginal.m_eImgType = LessonImgType.CourseOrigin;
                                    try
                                    {
                                        if (questionlist_categoriginal[i].type != (int)CoursewareQuestionType.SiliverQuestion)
                                        {
                                            var pptjson_category_within = questionlist_categoriginal[i].pptJson.Find(p => p.getPptType() == (int)CoursewarePptType.stem);
                                            if (pptjson_category_within != null)
                                            {
                                                category_categoriginal.m_sUrl = pptjson_category_within.image;
                                            }

                                            if (string.IsNullOrEmpty(category_categoriginal.m_sUrl))
                                            {
                                                category_categoriginal.m_sUrl = questionlist_categoriginal[i].QuestionPic;
                                            }
                                        }
                                        else
                                        {
                                            category_categoriginal.m_sUrl = questionlist_categoriginal[i].QuestionPic;
                                            var saveUrl = string.Empty;
                                            questionlist_categoriginal[i].pptJson.ForEach(pptjson =>
                                            {
                                                //针对161494，银卡题图片地址list拼接
                                                if (pptjson.getPptType() == (int)CoursewarePptType.stem)//10
                                                {
                                                    saveUrl = saveUrl + pptjson.image;
                                                }
                                            });
                                            // For silver original questions the cache path comes
                                            // from the joined stem images while the displayed URL
                                            // stays QuestionPic.
                                            category_categoriginal.m_sLocalSaveFullPath = getFileSavePath(saveUrl, category_categoriginal.id, saverootpath, imgextention);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        LogManager.WriteError(string.Format("【在线讲义】generate m_sUrl courseware original exception:{0}", e.ToString()));
                                        continue;
                                    }

                                    if (string.IsNullOrEmpty(category_categoriginal.m_sLocalSaveFullPath))
                                    {
                                        // Non-silver original questions get a path derived from
                                        // their displayed URL, or from the meta id when that URL
                                        // is empty.
                                        category_categoriginal.m_sLocalSaveFullPath = getFileSavePath(category_categoriginal.m_sUrl, category_categoriginal.id, saverootpath, imgextention);
                                    }

                                    category_categoriginal.questionObj = questionlist_categoriginal[i];
                                    category_categoriginal.m_QuestionKbStr = questionlist_categoriginal[i].QuesitonKbStr;

                                    //题目相关信息初始化
                                    category_categoriginal.questionObj.SetSelectedQuesitonRelatedInfo();
                                    //解析
                                    category_categoriginal.relatedAnalysisMeta = getAnalysis(questionlist_categoriginal[i], string.Format("analysis_{0}_{1}_{2}_{3}", id, questionlist_categoriginal[i].id, c, i), saverootpath, imgextention);
                                    //有步骤答案
                                    category_categoriginal.relateXbAnswerMeta = getXbAnswer(questionlist_categoriginal[i], string.Format("perfect_{0}_{1}_{2}_{3}", id, questionlist_categoriginal[i].id, c, i), saverootpath, imgextention);

                                    category_categoriginal.pptJsons = questionlist_categoriginal[i].pptJson;
                                    // Numbering restarts in each category, so titles such as
                                    // "原题证明1" can repeat in the shared list.
                                    category_categoriginal.ShowTitle = string.Format("原题证明{0}",(i+1));

                                    // Slides added here stay in the list even if a later original
                                    // question in the same category throws outside the
                                    // per-question try.
                                    imgmetalist_original.Add(category_categoriginal);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // This is the last step for category c. The loop then moves on to the next
                        // category.
                        LogManager.WriteError(string.Format("【在线讲义】generate courseware courseware original exception:{0}", e.ToString()));
                    }
                    #endregion
                }
            }
            #endregion

            //课程小结
            #region summary
            var imgmetalist_summary = new List<LessonImgMeta>();
            // The courseware-level summary is built after the category loop, and it comes after
            // the original questions in the result.
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    // These are slides of the top-level summary type, separate from the
                    // category_summary slides gathered per category.
                    var pptjsonlist_summary = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.summary);
                    if (pptjsonlist_summary != null && pptjsonlist_summary.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_summary.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            // For example, the first course summary slide of courseware "42" gets
                            // id "summary_42_0". This does not clash with the category summary
                            // ids, which start with "categorysummary_".
                            imgmeta.id = string.Format("summary_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CourseSummary;
                            imgmeta.m_sUrl = pptjsonlist_summary[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_summary[i].content;
                            imgmeta.originId = pptjsonlist_summary[i].id;
                            // The category text comes from the summary enum's description, not
                            // from any category name.
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.summary);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            imgmeta.ShowTitle = pptjsonlist_summary[i].name;
                            // This replaces the name assigned just above, so course summary titles
                            // are always the numbered label.
                            imgmeta.ShowTitle = string.Format("课堂大总结{0}",(i+1));
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_summary.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware courseware summary exception:{0}", e.ToString()));
            }
            #endregion

            #region plan
            var imgmetalist_plan = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    // Plan slides come from the courseware-level pptJson and follow the course
                    // summary in the result.
                    var pptjsonlist_plan = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.plan);
                    if (pptjsonlist_plan != null && pptjsonlist_plan.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_plan.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            imgmeta.id = string.Format("plan_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CoursePlan;
                            imgmeta.m_sUrl = pptjsonlist_plan[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_plan[i].content;
                            imgmeta.originId = pptjsonlist_plan[i].id;
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.plan);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            // Titles are numbered labels, so the slide name is not used, the same
                            // as for the ready and target sections.
                            imgmeta.ShowTitle = string.Format("规划预期{0}",(i+1));
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_plan.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware courseware plan exception:{0}", e.ToString()));
            }
            #endregion

            #region end
            var imgmetalist_end = new List<LessonImgMeta>();
            try
            {
                if (pptJson != null && pptJson.Count > 0)
                {
                    // End slides are the last section in the result. Each end slide with an image
                    // appears there in its pptJson order.
                    var pptjsonlist_end = pptJson.FindAll(p => p.getPptType() == (int)CoursewarePptType.end);
                    if (pptjsonlist_end != null && pptjsonlist_end.Count > 0)
                    {
                        for (int i = 0; i < pptjsonlist_end.Count; i++)
                        {
                            var imgmeta = new LessonImgMeta();
                            // For example, the first end slide of courseware "42" gets id
                            // "end_42_0". Ids still carry the index even though titles do not.
                            imgmeta.id = string.Format("end_{0}_{1}", id, i);
                            imgmeta.m_eImgType = LessonImgType.CourseEnd;
                            imgmeta.m_sUrl = pptjsonlist_end[i].image;
                            imgmeta.m_QuestionKbStr = pptjsonlist_end[i].content;
                            imgmeta.originId = pptjsonlist_end[i].id;
                            imgmeta.CategoryStr = EnumHelper.GetDescription(CoursewarePptType.end);
                            imgmeta.m_sLocalSaveFullPath = getFileSavePath(imgmeta.m_sUrl, imgmeta.id, saverootpath, imgextention);
                            // Every end slide gets this same title, with no number.
                            imgmeta.ShowTitle = string.Format("课堂结束页");
                            if (!string.IsNullOrEmpty(imgmeta.m_sUrl))
                            {
                                imgmetalist_end.Add(imgmeta);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.WriteError(string.Format("【在线讲义】generate courseware courseware end exception:{0}", e.ToString()));
            }
            #endregion

            //整合meta
            if (imgmetalist_theme != null && imgmetalist_theme.Count > 0)
            {
                // The returned order is theme, ready, review, introduce, judge, target, all
                // category blocks, original, course summary, plan, end. This order is fixed here
                // and does not depend on the order the sections were built above. Each section
                // catches its own exceptions, so a failing section leaves the others in the list.
                list.AddRange(imgmetalist_theme);
            }

            // Sections are appended only when they hold something. An empty section leaves no
            // marker or gap in the list.
            if (imgmetalist_ready != null && imgmetalist_ready.Count > 0)
            {
                list.AddRange(imgmetalist_ready);
            }

            if (imgmetalist_review != null && imgmetalist_review.Count > 0)
            {
                list.AddRange(imgmetalist_review);
            }

            if (imgmetalist_introduce != null && imgmetalist_introduce.Count > 0)
            {
                list.AddRange(imgmetalist_introduce);
            }

            // Judge questions from all categories go in as one run here, before the target slides
            // and the category blocks.
            if (imgmetalist_judge != null && imgmetalist_judge.Count > 0)
            {
                list.AddRange(imgmetalist_judge);
            }

            // Target slides follow the judge questions and come before the first category block.
            if (imgmetalist_target != null && imgmetalist_target.Count > 0)
            {
                list.AddRange(imgmetalist_target);
            }

            // The category block holds, for each category in turn, its point, focus, practice and
            // summary slides.
            if (imgmetalist_category != null && imgmetalist_category.Count > 0)
            {
                list.AddRange(imgmetalist_category);
            }

            // Original questions from all categories follow the full category block as one run.
            if (imgmetalist_original != null && imgmetalist_original.Count > 0)
            {
                list.AddRange(imgmetalist_original);
            }

            if (imgmetalist_summary != null && imgmetalist_summary.Count > 0)
            {
                list.AddRange(imgmetalist_summary);
            }

            if (imgmetalist_plan != null && imgmetalist_plan.Count > 0)
            {
                list.AddRange(imgmetalist_plan);
            }

            // End slides are appended last, so the list always finishes with them when any exist.
            if (imgmetalist_end != null && imgmetalist_end.Count > 0)
            {
                list.AddRange(imgmetalist_end);
            }

            // The returned list is never null. It is empty when no section produced anything.
            return list;
        }


        /// <summary>
        /// This builds the analysis slide for one question from its mew_back slide. Its id is
        /// passed in by the caller.
        /// </summary>
        private LessonImgMeta getAnalysis(CoursewareQuestion originQuestion, string metaId, string saverootpath, string imgextention = ".jpg")
        {
            // This returns null when the question has no mew_back slide or that slide's image is
            // empty, so relatedAnalysisMeta may be null. A question with a null pptJson throws
            // here. Callers run this outside the per-question try, so that exception ends the rest
            // of the question group for the category.
            var analysisimg = originQuestion.pptJson.Find(p => p.getPptType() == (int)CoursewarePptType.analysis);
            // Only the first slide of the analysis type is used. Any later analysis slides of the
            // same question are ignored.
            if (analysisimg == null || string.IsNullOrEmpty(analysisimg.image))
            {
                return null;
            }
            else
            {
                // A new descriptor is created for each call, so the focus, practice, judge and
                // original groups each get their own analysis descriptor object.
                var analysisimgmeta = new LessonImgMeta();
                // The id comes from the caller, for example "analysis_42_7_0_1" for courseware 42,
                // question 7, category 0, index 1.
                analysisimgmeta.id = metaId;
                analysisimgmeta.m_eImgType = LessonImgType.Analysis;
                // The analysis slide takes its category text from the question's own category
                // field, not from the slide it belongs to.
                analysisimgmeta.CategoryStr = originQuestion.category;
                analysisimgmeta.m_sUrl = analysisimg.image;
                if (string.IsNullOrEmpty(analysisimgmeta.m_sUrl))
                {
                    analysisimgmeta.m_sUrl = originQuestion.AnalysisPic;
                }

                // The question's analysis text goes into m_QuestionKbStr, the same field that
                // question slides use for the question text.
                analysisimgmeta.m_QuestionKbStr = originQuestion.AnalysisKbStr;
                // At this point m_sUrl is the non-empty analysis image, so the path is always
                // derived from the URL and metaId serves only as the descriptor's id.
                analysisimgmeta.m_sLocalSaveFullPath = getFileSavePath(analysisimgmeta.m_sUrl, analysisimgmeta.id, saverootpath, imgextention);

                return analysisimgmeta;
            }

        }

        /// <summary>
        /// This builds one descriptor holding all step-answer image URLs of the question, plus a
        /// local path for each.
        /// </summary>
        private LessonImgMeta getXbAnswer(CoursewareQuestion originQuestion, string metaId, string saverootpath, string imgextention = ".jpg")
        {
            // This returns null unless the question has at least one step-answer image. With none,
            // relateXbAnswerMeta stays null.
            if (originQuestion.ixlanoQuestion != null && originQuestion.ixlanoQuestion.xbAnswers != null && originQuestion.ixlanoQuestion.xbAnswers.Count > 0)
            {
                // The check above requires ixlanoQuestion and its xbAnswers to be non-null and
                // non-empty before anything is built.
                var xbanswerimgmeta = new LessonImgMeta();
                xbanswerimgmeta.id = metaId;
                xbanswerimgmeta.m_eImgType = LessonImgType.PerfectAnswer;
                // The URL list is assigned directly from the question's xbAnswers, and local names
                // are generated for it in the loop below.
                xbanswerimgmeta.xbAnswerUrlList = originQuestion.ixlanoQuestion.xbAnswers;
                // The local list is built fresh with one entry for each URL. This keeps the two
                // lists the same length when the method returns.
                xbanswerimgmeta.xbAnswerLocalImgList = new List<string>();
                // Unlike getFileSavePath, these names do not depend on the URLs. The same question
                // at the same position always maps to the same files.
                for (int i = 0; i < xbanswerimgmeta.xbAnswerUrlList.Count; i++)
                {
                    // Step-answer images are named by meta id and position, not by URL hash. For
                    // example, id "perfect_42_7_0_1" gives "perfect_42_7_0_1_0.jpg", then
                    // "perfect_42_7_0_1_1.jpg", and so on. Entry i of xbAnswerLocalImgList is the
                    // local file for entry i of xbAnswerUrlList, so the two lists must keep the
                    // same order and length.
                    var localfilefullpath = Path.Combine(saverootpath, xbanswerimgmeta.id + "_" + i.ToString() + imgextention);
                    // Entries are added in URL order, so index i in both lists refers to the same
                    // step image.
                    xbanswerimgmeta.xbAnswerLocalImgList.Add(localfilefullpath);
                }
                // m_sUrl and m_sLocalSaveFullPath are left unset on this descriptor. Its images
                // live only in the two lists.
                return xbanswerimgmeta;
            }
            else
                return null;
        }

        /// <summary>
        /// This gives the local cache path for one image: the URL hash when there is a URL,
        /// otherwise the meta id.
        /// </summary>
        private string getFileSavePath(string url, string id, string saverootpath, string imgextention)
        {
            
            var localfilefullpath = string.Empty;
            // A null or empty url takes the id branch. For example, id "within_42_0_3" with ".jpg"
            // gives saverootpath combined with "within_42_0_3.jpg".
            if (!string.IsNullOrEmpty(url))
            {
                // The file name is the hash of the URL, not the meta id. Every slide or question
                // that points at the same image therefore shares one cached file. If a URL
                // changes, the name changes too, and the file under the old hash is no longer
                // referenced here.
                var md5Res = StringUtility.MD5Encrypt(url);
                // The extension is always imgextention, whatever the URL ends with, so with the
                // default a ".png" URL is still cached under a ".jpg" name. Path.Combine throws on
                // a null saverootpath, and the callers' try blocks log that.
                return Path.Combine(saverootpath, md5Res + imgextention);
            }
            else
                return Path.Combine(saverootpath, id + imgextention);
        }
    }
}
