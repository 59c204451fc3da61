/*
 * Holds courseware data: categories that group slide entries and questions, the questions
 * themselves, display items for lesson images, and a simple tree of named nodes. A question
 * carries one of three payloads, chosen by its type. For type 1 the raw question object is parsed
 * into a KbQuestion once and cached, and both text getters and SetSelectedQuesitonRelatedInfo read
 * that cache. That method then fills style, answers and options from the payload that matches the
 * type. getQuestionLink and getPptType turn a string into an enum value by matching member names,
 * and store the result in a field.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    public class CoursewarePoint
    {
        public string id;
        public string name;
    }

    /// <summary>
    /// A category groups its slide entries with its questions.
    /// </summary>
    public class CoursewareCategorie
    {
        public string id;
        public string name;
        public List<CoursewarePPTJson> pptJson;
        public List<CoursewareQuestion> questions;
    }

    public class CoursewareQuestion
    {
        public string id;
        public int type; //1：单个题  2：自定义题型  3:题库模板
        public string link;
        public string categoryId;
        public string category;
        public string teachingTip;
        public string difficulty;
        /// <summary>
        /// Starts as UNKNOWN and is only changed by SetSelectedQuesitonRelatedInfo.
        /// </summary>
        public int style = (int)QuestionStyle.UNKNOWN;
        public List<string> knowledgeNames;

        /// <summary>
        /// Stays -1 until getQuestionLink finds an enum member whose name equals link.
        /// </summary>
        public int questionLink = -1;


        //单题
        public object question;
        /// <summary>
        /// Parsed form of a type 1 question. Once it is set it is never cleared, so later changes
        /// to question or type are not seen.
        /// </summary>
        KbQuestion QuestionTypeFstObj = null;
        //自定义
        public CustomQuestion customQuestion;
        //题库模板
        public IXLANOQuestion ixlanoQuestion;


        #region get question str
        /// <summary>
        /// Returns "" when type is not 1, question is null, or parsing gives null. While the cache
        /// is still null, the parse is tried again on every read.
        /// </summary>
        public string QuesitonKbStr
        {
            get
            {
                if (QuestionTypeFstObj == null)
                {
                    if (type == 1)
                    {
                        if (question != null)
                        {
                            // The raw object is turned into text with ToString, then parsed into a
                            // KbQuestion and cached.
                            QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                        }
                    }
                }
                if (QuestionTypeFstObj != null)
                {
                    return QuestionTypeFstObj.QuestionStr;
                }
                return "";
            }
        }
        /// <summary>
        /// Uses the same lazy parse as QuesitonKbStr, so whichever getter runs first fills the
        /// cache for both.
        /// </summary>
        public string AnalysisKbStr
        {
            get
            {
                if (QuestionTypeFstObj == null)
                {
                    if (type == 1)
                    {
                        if (question != null)
                        {
                            QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
                        }
                    }
                }
                if (QuestionTypeFstObj != null)
                {
                    return QuestionTypeFstObj.AnalysisStr;
                }

                return "";
            }
        }
        #endregion
        public string questionPic;
        public string answerAnalysisPic;
        /// <summary>
        /// Maps a null picture value to "", so callers always get a non-null string.
        /// </summary>
        public string QuestionPic
        {
            get
            {
                if (!string.IsNullOrEmpty(questionPic))
                {
                    return questionPic;
                }
                return "";
            }
        }
        public string AnalysisPic
        {
            get
            {
                if (!string.IsNullOrEmpty(answerAnalysisPic))
                {
                    return answerAnalysisPic;
                }
                return "";
            }
        }
        public List<CoursewarePPTJson> pptJson;
        /// <summary>
        /// Passes 3 as the fallback value to StringUtility.ToInt32Default when converting the
        /// difficulty text.
        /// </summary>
        public int Difficulty
        {
            get
            {
                return StringUtility.ToInt32Default(difficulty, 3);
            }
        }

        /// <summary>
        /// Returns the QuestionStyle member whose numeric value equals style. A number that matches
        /// no member gives SUBJECTIVE rather than an error.
        /// </summary>
        public QuestionStyle QuesStyle
        {
            get
            {
                foreach (QuestionStyle quesStyle in Enum.GetValues(typeof(QuestionStyle)))
                {
                    if (style == (int)quesStyle)
                    {
                        return quesStyle;
                    }
                }
                return QuestionStyle.SUBJECTIVE;
            }
        }

        public List<string> options;
        public List<string> answers;
        public List<List<string>> xbAnswers;//下标答案

        /// <summary>
        /// Reads QuestionTypeFstObj, parsing a type 1 question here when the QuesitonKbStr and
        /// AnalysisKbStr getters have not filled it in yet.
        /// </summary>
        public void SetSelectedQuesitonRelatedInfo()
        {
            // Reset first, so SUBJECTIVE remains the result when a type 1 question is not a
            // one-selected question, or when type has no matching payload.
            style = (int)QuestionStyle.SUBJECTIVE;
            if (QuestionTypeFstObj == null && type == 1 && question != null)
            {
                QuestionTypeFstObj = JsonHelper.DeserializeJsonObj<KbQuestion>(question.ToString());
            }

            // When no payload exists, style becomes UNKNOWN and answers and options are left as
            // they were.
            if (QuestionTypeFstObj == null && customQuestion == null && ixlanoQuestion == null)
            {
                style = (int)QuestionStyle.UNKNOWN;
                return;
            }
            if (type == 1 && QuestionTypeFstObj != null)
            {
                // Being out parameters, answers and options are overwritten even when this returns
                // false.
                if (QuestionTypeFstObj.IsOneSelectedQuestion(out answers, out options))
                {
                    // For example, two correct answers give MULTI_CHOICE, and a single answer
                    // gives SINGLE_CHOICE.
                    if (answers.Count > 1)
                    {
                        style = (int)QuestionStyle.MULTI_CHOICE;
                    }
                    else
                    {
                        style = (int)QuestionStyle.SINGLE_CHOICE;
                    }
                }
            }
            else if (type == 2 && customQuestion != null)
            {
                //自定义题型 的选择题目解析
                style = customQuestion.style;
                // These lists are the payload's own objects, not copies, so later edits show up on
                // both sides.
                answers = customQuestion.answers;
                options = customQuestion.options;
                // Null lists are replaced with empty ones, so callers can iterate without checks.
                if (answers == null)
                {
                    answers = new List<string>();
                }
                if (options == null)
                {
                    options = new List<string>();
                }

            }
            else if (type == 3 && ixlanoQuestion != null)
            {
                style = ixlanoQuestion.style;
                answers = ixlanoQuestion.answer;
                options = ixlanoQuestion.options;
                // Set only for type 3 and kept as-is, even when null.
                xbAnswers = ixlanoQuestion.xbAnswers;
                if (answers == null)
                {
                    answers = new List<string>();
                }
                if (options == null)
                {
                    options = new List<string>();
                }
            }
        }

        /// <summary>
        /// Compares link with each CoursewareQuestionLink member name, case-sensitively. On a match
        /// it stores the numeric value. With no match the previous questionLink is returned, which
        /// starts as -1.
        /// </summary>
        public int getQuestionLink()
        {
            foreach (CoursewareQuestionLink quesLink in Enum.GetValues(typeof(CoursewareQuestionLink)))
            {
                if (quesLink.ToString() == link)
                {
                    this.questionLink = (int)quesLink;
                    break;
                }
            }
            return questionLink;
        }
    }

    public class CoursewarePPTJson
    {
        public string id;
        public string type;
        public string name;
        public string content;
        public string image;
        /// <summary>
        /// Stays -1 until getPptType finds a CoursewarePptType member named the same as type.
        /// </summary>
        public int pptType = -1;

        /// <summary>
        /// Works like getQuestionLink, but matches the type string against CoursewarePptType names.
        /// </summary>
        public int getPptType()
        {
            foreach (CoursewarePptType pptStyle in Enum.GetValues(typeof(CoursewarePptType)))
            {
                if (pptStyle.ToString() == type)
                {
                    this.pptType = (int)pptStyle;
                    break;
                }
            }
            return pptType;
        }
    }

    public class LessonImgShowItem
    {
        public CSItem dataItem;
        public enum ShowItemType
        {
            PDFimg = 0, PPT = 1, 
        }
        public ShowItemType type = ShowItemType.PDFimg;
        public string id;
        public string guid;
        public string showTitle;
        public List<LessonImgMeta> imgMetaList;
        public int curShowIndex = 0;
        public object AttachData = null;


        /// <summary>
        /// Every instance gets a fresh guid, so clones are always told apart from their source.
        /// </summary>
        public LessonImgShowItem()
        {
            guid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gives two leading spaces plus the title. An empty title is replaced in the field itself,
        /// so a call to ToString changes showTitle.
        /// </summary>
        public override string ToString()
        {
            string resultstr = "  ";
            if (string.IsNullOrEmpty(this.showTitle))
            {
                this.showTitle = "当前课件-未命名";
            }
            resultstr += this.showTitle;
            return resultstr;
        }

        /// <summary>
        /// The clone gets a new guid from the constructor, and AttachData is not copied.
        /// </summary>
        public LessonImgShowItem Clone()
        {
            LessonImgShowItem newLessonShowItem = new LessonImgShowItem();
            newLessonShowItem.id = this.id;
            newLessonShowItem.curShowIndex = this.curShowIndex;
            newLessonShowItem.showTitle = this.showTitle;
            newLessonShowItem.type = this.type;
            newLessonShowItem.dataItem = this.dataItem;

            // The new list holds the same LessonImgMeta objects. AddRange requires a non-null
            // imgMetaList on the source.
            newLessonShowItem.imgMetaList = new List<LessonImgMeta>();
            newLessonShowItem.imgMetaList.AddRange(this.imgMetaList);
            return newLessonShowItem;
        }
    }

    /// <summary>
    /// A tree node whose children are held in Subs.
    /// </summary>
    public class CoursewareStruct
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<CoursewareStruct> Subs { get; set; }
        public Object AttachData{ get; set; }
    }

}
