/*
 * Holds one knowledge-base question and turns it into display text joined with "<br/>" separators.
 * QuestionStr starts with the description and then adds each stem with its lettered options, and
 * AnalysisStr joins the solutions. The type string is matched against the descriptions of the
 * KbTiType values. IsOneSelectedQuestion reads one stem's options and one answer to decide whether
 * the question can be shown as a choice question. Option text is parsed from JSON each time
 * OptionDic is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    public class KbQuestion
    {
        public string category;
        public long id;
        public string subject;
        public string period;
        public string description;
        public string comment;
        public string type;
        public string difficulty;
        /// <summary>
        /// When blocks is null, QuestionStr is just the description and AnalysisStr is empty.
        /// </summary>
        public KbQuestionBlock blocks;

        /// <summary>
        /// A non-empty description is followed by one "&lt;br/&gt;" before the stem text, so a
        /// question with only a description ends in a break.
        /// </summary>
        public string QuestionStr
        {
            get
            {
                string txt = "";
                string line = "<br/>";
                if (!string.IsNullOrEmpty(this.description))
                {
                    txt += this.description;
                    txt += line;
                }

                if (this.blocks != null)
                {
                    txt += blocks.StemStr;
                }

                return txt;

            }
        }

        public string AnalysisStr
        {
            get
            {
                if (this.blocks != null)
                {
                    return blocks.AnalysisStr;
                }

                return "";

            }
        }

        /// <summary>
        /// Each read scans every KbTiType value and returns the first one whose description, from
        /// EnumHelper, equals type exactly; with no match it returns Unknown.
        /// </summary>
        public KbTiType CurTiType
        {
            get
            {
                string strTiType;
                foreach (KbTiType eTiType in Enum.GetValues(typeof(KbTiType)))
                {
                    strTiType = EnumHelper.GetDescription(eTiType, true);
                    if (strTiType == this.type)
                    {
                        return eTiType;
                    }
                }

                return KbTiType.Unknown;
            }
        }

        /// <summary>
        /// 试题是否为单选题
        /// </summary>
        /// <param name="answers">正确答案列表（ABCDE）</param>
        /// <param name="options">选项（ABCDE）</param>
        /// <returns>true:单选题；false:非单选题</returns>
        public bool IsOneSelectedQuestion(out List<string> answers, out List<string> options)
        {
            // Both out lists are created first, so callers get empty lists rather than null when
            // the method returns false.
            options = new List<string>();
            answers = new List<string>();

            if (string.IsNullOrEmpty(this.type))
                return false;

            // Only one stem and one answer entry are accepted, so questions with several sub-stems
            // or answer entries fail here.
            if(null == this.blocks || null == this.blocks.stems || this.blocks.stems.Count != 1
                || null == this.blocks.answers || this.blocks.answers.Count != 1)
            {
                return false;
            }


            KbStemItem stems = this.blocks.stems[0];

            if (null == stems.OptionDic)
                return false;

            foreach (string key in stems.OptionDic.Keys)
            {
                options.Add(key);
            }

            
            // At least two option keys are needed for a choice.
            if (options.Count <= 1)
                return false;

            
            // Every letter in the answer counts, after it is made upper case, and other characters
            // are dropped. For example, "b, d" gives ["B", "D"].
            string sAns = this.blocks.answers[0].ToString().ToUpper();
            for (int i = 0; i < sAns.Length; i++)
            {
                if (sAns[i] >= 'A' && sAns[i] <= 'Z')
                {
                    answers.Add(sAns[i].ToString());
                }
            }

            // The method returns true only when there are letters in the answer, but those letters
            // are not checked against the option keys.
            if (options.Count > 0 && answers.Count > 0)
            {
                return true;
            }

            return false;
        }


    }

    public class KbQuestionBlock
    {
        /// <summary>
        /// The answer entries are typed as object, and IsOneSelectedQuestion reads only their
        /// ToString() form.
        /// </summary>
        public List<object> answers;
        public List<string> solutions;
        public List<KbStemItem> stems;

        public string StemStr
        {
            get
            {
                string txt = "";
                string line = "<br/>";
                // Each option is written as key + "." + text. For example, {"A":"1","B":"2"} gives
                // "A.1<br/>B.2<br/>" after the stem line.
                foreach (KbStemItem item in this.stems)
                {
                    txt += item.stem + line;
                    if(null!=item.options)
                    {
                        Dictionary<string, string> optlist = item.OptionDic;
                        if(null != optlist && optlist.Count >0)
                        {
                            foreach(string opt in optlist.Keys)
                            {
                                string t = opt + "." + optlist[opt];
                                txt += t + line;
                            }
                        }
                    }
                }

                return txt;
            }
        }

        public string AnalysisStr
        {
            get
            {
                // A null or empty solution list gives an empty string rather than a lone break.
                if (this.solutions == null || this.solutions.Count == 0)
                    return "";

                string txt = "";
                string line = "<br/>";

                foreach(string s in this.solutions)
                {
                    txt += s + line;
                }

                return txt;
            }
        }

        
    }

    public class KbStemItem
    {
        /// <summary>
        /// The options field keeps the raw value, and OptionDic turns its string form into key/text
        /// pairs.
        /// </summary>
        public object options;

        public string stem;

        public Dictionary<string,string> OptionDic
        {
            get
            {
                if (null == this.options)
                    return null;

                Dictionary<string, string> JsDic = new Dictionary<string, string>();

                // The string form must parse as a JSON object. Each read builds a new dictionary
                // in the order the properties appear, with the option key as the property name.
                Newtonsoft.Json.Linq.JObject stujo = Newtonsoft.Json.Linq.JObject.Parse(this.options.ToString());
                foreach (Newtonsoft.Json.Linq.JProperty item in stujo.Properties())
                {
                    Newtonsoft.Json.Linq.JToken ss = null;
                    if (stujo.TryGetValue(item.Name, out ss) && ss != null)
                    {
                        JsDic.Add(item.Name, ss.ToString());
                    }
                }

                return JsDic;

            }
        }

    }


}
