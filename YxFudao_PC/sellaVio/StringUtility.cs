using System;
using System.Linq;
using System.Text;

namespace sellaVio
{
    public class StringUtility
    {
        public static int ToInt32Default(String s, int defValue)
        {
            try
            {
                // Null and empty strings are rejected before Parse, and any parse failure lands in
                // the catch, so the method always returns a value.
                if (string.IsNullOrEmpty(s))
                    return defValue;
                // Int32.Parse uses the current culture, and values outside the int range raise
                // OverflowException, which the catch turns into the default.
                return Int32.Parse(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static long ToLongDefault(String s, long defValue = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                return long.Parse(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static double ToDoubleDefault(String s, double defValue)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                return Double.Parse(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static float ToFloatDefault(String s, float defValue)
        {
            try
            {
                if (string.IsNullOrEmpty(s))
                    return defValue;
                // The text is parsed as a double and narrowed, so values beyond the float range
                // become infinity instead of reaching the catch.
                return (float)Double.Parse(s);
            }
            catch (Exception)
            {
                return defValue;
            }
        }

        public static bool ToBooleanDefault(String s)
        {
            // The comparison ignores case, so "TRUE" and "True" both match. Null, empty and every
            // other text give false.
            if (String.Compare(s, "true", true) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// 字符串转unicode
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string StringToUnicode(string s)
        {
            char[] charbuffers = s.ToCharArray();
            byte[] buffer;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < charbuffers.Length; i++)
            {
                buffer = System.Text.Encoding.Unicode.GetBytes(charbuffers[i].ToString());
                sb.Append(String.Format("\\u{0:X2}{1:X2}", buffer[1], buffer[0]));
            }
            return sb.ToString();
        }


        /// <summary>
        /// unicode转字符串
        /// </summary>
        /// <param name="srcText"></param>
        /// <returns></returns>
        public static string UnicodeToString(string srcText)
        {
            string dst = "";
            string src = srcText;
            // The input is read in fixed six-character groups, so trailing characters beyond a
            // multiple of six are ignored.
            int len = srcText.Length / 6;
            for (int i = 0; i <= len - 1; i++)
            {
                string str = "";
                // The first two characters of each group are skipped without checking them, and
                // the next four are read as hex.
                str = src.Substring(0, 6).Substring(2);
                src = src.Substring(6);
                byte[] bytes = new byte[2];
                bytes[1] = byte.Parse(int.Parse(str.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString());
                bytes[0] = byte.Parse(int.Parse(str.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString());
                dst += System.Text.Encoding.Unicode.GetString(bytes);
            }
            return dst;
        }


        /// <summary>
        /// GBK转UTF8
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GbkToUtf8(string str)
        {
            //GBK数据流变为UTF8  
            System.Text.Encoding utf8 = System.Text.Encoding.GetEncoding("UTF-8");
            System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
            byte[] temp = gb2312.GetBytes(str);
            // The GB2312 bytes are transcoded to UTF-8 and decoded back, so the returned string
            // holds the same characters as the input. Characters that GB2312 cannot represent are
            // replaced by that encoding's fallback.
            temp = System.Text.Encoding.Convert(gb2312, utf8, temp);
            //UTF8数据流变为string  
            return utf8.GetString(temp);
        }

        /// <summary>
        /// UTF8转GBK
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Utf8ToGbk(string str)
        {
            //UTF8数据流变为GBK  
            byte[] temp = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);
            // The same round trip runs the other way, so only characters outside GB2312 change.
            temp = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("UTF-8"), System.Text.Encoding.GetEncoding("GB2312"), temp);
            //GBK数据流变为string  
            return System.Text.Encoding.GetEncoding("GB2312").GetString(temp);
        }

        /// <summary>
        /// 变成Base64格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToBase64Str(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Null and empty input give an empty string rather than an exception.
                return "";
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(bytes);
        }
    }
}
