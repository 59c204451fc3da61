/*
 * Models a knowledge-base question whose content sits in a KbQuestionBlock of stems, answers and
 * solutions, and turns it into display text joined by "<br/>" breaks. The options of each stem are
 * held as loosely typed JSON and parsed on demand by KbStemItem.OptionDic, which both StemStr and
 * IsOneSelectedQuestion read. CurTiType matches the free-text type against enum descriptions.
 * IsOneSelectedQuestion checks for the single-stem, single-answer, multi-option shape and extracts
 * the option keys and answer letters.
 */
using sellaVio.UtilityHelper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace sellaVio.Class.TeacherFlat
{
    public class KbQuestion
    {
        public string category; //题目类型:0 基础知识；1 同步习题；2 课后作业; 3 学案作业; 4 教辅
        public long id;
        public string subject; //科目: 语文 数学 英语 物理 化学 生物 政治 历史 地理
        public string period; //学段: 小学 初中 高中
        public string description; //题目描述，可以为空
        public string comment; //可以为空
        public string type; //题目类型:单选题，多选题etc
        public string difficulty; //难度 0 简单 1 中等 2 困难
        public KbQuestionBlock blocks; //题目内容


        /// <summary>
        /// The description, when not empty, comes first with a break, then the block's stem text;
        /// the result is empty when both are missing. Example: description "Read", stem "1+1=?" and
        /// options {"A":"1","B":"2"} give
        /// "Read&lt;br/&gt;1+1=?&lt;br/&gt;A.1&lt;br/&gt;B.2&lt;br/&gt;".
        /// </summary>
        public string QuestionStr
        {
            get
            {
                string questionStr = "";
                string splitStr = "<br/>";
                if (!string.IsNullOrEmpty(description))
                {
                    questionStr += description;
                    questionStr += splitStr;
                }
                
                if (blocks != null)
                {
                    questionStr += blocks.StemStr;
                }
                return questionStr;
            }
        }

        public string AnalysisStr
        {
            get
            {
                if (blocks != null)
                {
                    return blocks.AnalysisStr;
                }
                return "";
            }

        }
        /// <summary>
        /// Scans every KbTiType value and returns the first whose description equals type exactly;
        /// a null or unmatched type gives Unknown. The scan runs again on each access.
        /// </summary>
        public KbTiType CurTiType
        {
            get
            {
                foreach (KbTiType v in Enum.GetValues(typeof(KbTiType)))
                {
                    string desstr = EnumHelper.GetDescription(v, true);
                    if (desstr == type)
                    {
                        return v;
                    }
                }
                return KbTiType.Unknown;
            }
        }

        /// <summary>
        /// Both out lists are always created, so callers get empty lists rather than null when this
        /// returns false. A true result needs a non-empty type, exactly one stem, exactly one
        /// answer and at least two options.
        /// </summary>
        public bool IsOneSelectedQuestion(out List<string> answers,out List<string> options)
        {
            options = new List<string>();
            answers = new List<string>();
            if (string.IsNullOrEmpty(type))
            {
                return false;
            }
            if (blocks == null || blocks.stems == null || blocks.stems.Count !=1 
                || blocks.answers == null || blocks.answers.Count != 1)
            {
                return false;
            }
            KbStemItem stem = blocks.stems[0];
            if (stem.OptionDic == null)
            {
                return false;
            }
            foreach (string option in stem.OptionDic.Keys)
            {
                options.Add(option);
            }
            if (options.Count <= 1)
            {
                return false;
            }
            // The answer is upper-cased and every letter in it is collected while other characters
            // are dropped, so more than one letter can come back. Example: "a, c" becomes "A, C"
            // and yields ["A", "C"]. Letters are not checked against the option keys.
            string answer = blocks.answers[0].ToString();
            answer = answer.ToUpper();
            for(int i=0;i< answer.Length; i++)
            {
                if (answer[i] >= 'A' && answer[i] <= 'Z')
                {
                    answers.Add(answer[i].ToString());
                }
            }

            // options already holds at least two entries here, so the result depends on finding at
            // least one letter.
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
        /// Answers are kept as plain objects; IsOneSelectedQuestion reads only the first one,
        /// through ToString().
        /// </summary>
        public List<Object> answers;
        public List<string> solutions;
        public List<KbStemItem> stems;

        /// <summary>
        /// Each stem is followed by a break, then by each of its options as "key.value" with its
        /// own break. A stem whose options are null or an empty object adds only its stem line, and
        /// OptionDic is parsed anew for every stem on each access.
        /// </summary>
        public string StemStr
        {
            get
            {
                string questionStr = "";
                string splitStr = "<br/>";
                if (stems == null)
                {
                    return questionStr;
                }
                foreach (KbStemItem item in stems)
                {
                    questionStr += item.stem + splitStr;
                    if (item.options != null)
                    {
                        var options = item.OptionDic;
                        if (options!=null && options.Count > 0)
                        {
                            foreach (string key in options.Keys)
                            {
                                string option = key + "." + options[key];
                                questionStr += option + splitStr;
                            }
                        }
                    }
                   
                }
                return questionStr;
            }
        }

        /// <summary>
        /// Joins every solution with a trailing break; a null or empty list gives an empty string.
        /// </summary>
        public string AnalysisStr
        {
            get
            {
                if (solutions == null || solutions.Count==0)
                {
                    return "";
                }
                string analysisstr = "";
                string splitStr = "<br/>";
                foreach (string item in solutions)
                {
                    analysisstr += item + splitStr;
                }
                return analysisstr;
            }

        }
    }
    public class KbStemItem
    {
        /// <summary>
        /// Raw options value; its ToString() text must be a JSON object, because OptionDic passes
        /// it to JObject.Parse, which throws on anything else.
        /// </summary>
        public object options;
        public string stem;

        /// <summary>
        /// Returns null when options is null, otherwise a new dictionary from property name to
        /// token text. String values come out as plain text, and nested objects or arrays as JSON
        /// text. TryGetValue looks up names taken from the same object, so it finds each of them.
        /// </summary>
        public Dictionary<string,string> OptionDic
        {
            get
            {
                if (options==null)
                {
                    return null;
                }
                Dictionary<string, string> result = new Dictionary<string, string>();
                JObject jo = JObject.Parse(options.ToString());
                foreach (JProperty v in jo.Properties())
                {
                    JToken joobj = null;
                    bool isok=jo.TryGetValue(v.Name, out joobj);
                    if (isok && joobj!=null)
                    {
                        result.Add(v.Name,joobj.ToString());
                    }
                }
                return result;
            }
        }
    }
}
