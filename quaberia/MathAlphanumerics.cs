/*
 * Converts between character codes and styled-letter labels. yu maps a code in one of a set of
 * fixed numeric ranges to a style prefix such as bold: or fraktur:, followed by FN.TR of a base
 * value found by subtracting the range start and adding a fixed start value; codes outside every
 * range give null. xu and NormalizeCharacters walk a string one UTF-16 unit at a time and build a
 * new string by concatenation, passing numeric values to FN.TR, and NormalizeCharacters also pairs
 * a 55349 unit with the unit after it.
 */
using System;

namespace quaberia
{
    public class MathAlphanumerics
    {
        public static String xu(String text)
        {
            String result = "";
            // Each unit's numeric value goes to FN.TR and the results are concatenated in order;
            // an empty string returns empty and a null string throws on text.Length.
            for (int i = 0; i < text.Length; i++)
            {
                int value = text[i];
                if (value > 65536)
                    value -= 65536;
                result += FN.TR(value);
            }
            return result;
        }

        public static String yu(int code)
        {
            // Each Latin-style range spans 52 codes: the first 26 add their offset to 65 and the
            // next 26 to 97, and some styles also have a 10-code run based at 48. Example: 54300
            // lies in 54298..54323, so 97 + 2 = 99 goes to FN.TR with prefix bold:.
            if ((code >= 54272 && code <= 54323) || (code >= 55246 && code <= 55255))
                return "bold:" + FN.TR((code >= 54272 && code <= 54297) ? 65 + (code - 54272) : ((code >= 54298 && code <= 54323) ? 97 + (code - 54298) : 48 + (code - 55246)));
            if ((code >= 54324 && code <= 54375))
                return "italic:" + FN.TR((code >= 54324 && code <= 54349) ? 65 + (code - 54324) : 97 + (code - 54350));
            if ((code >= 54376 && code <= 54427))
                return "bold-italic:" + FN.TR((code >= 54376 && code <= 54401) ? 65 + (code - 54376) : 97 + (code - 54402));
            if ((code >= 54428 && code <= 54479))
                return "script:" + FN.TR((code >= 54428 && code <= 54453) ? 65 + (code - 54428) : ((code >= 54454 && code <= 54479) ? 97 + (code - 54454) : -1));
            if ((code >= 54480 && code <= 54531))
                return "bold-script:" + FN.TR((code >= 54480 && code <= 54505) ? 65 + (code - 54480) : ((code >= 54506 && code <= 54531) ? 97 + (code - 54506) : -1));
            if ((code >= 54532 && code <= 54583))
                return "fraktur:" + FN.TR((code >= 54532 && code <= 54557) ? 65 + (code - 54532) : ((code >= 54558 && code <= 54583) ? 97 + (code - 54558) : -1));
            if ((code >= 54584 && code <= 54635) || (code >= 55256 && code <= 55265))
                return "double-struck:" + FN.TR((code >= 54584 && code <= 54609) ? 65 + (code - 54584) : ((code >= 54610 && code <= 54635) ? 97 + (code - 54610) : ((code >= 55256 && code <= 55265) ? 48 + (code - 55256) : -1)));
            if ((code >= 54636 && code <= 54687))
                return "bold-fraktur:" + FN.TR((code >= 54636 && code <= 54661) ? 65 + (code - 54636) : ((code >= 54662 && code <= 54687) ? 97 + (code - 54662) : -1));
            if ((code >= 54688 && code <= 54739) || (code >= 55266 && code <= 55275))
                return "sans-serif:" + FN.TR((code >= 54688 && code <= 54713) ? 65 + (code - 54688) : ((code >= 54714 && code <= 54739) ? 97 + (code - 54714) : ((code >= 55266 && code <= 55275) ? 48 + (code - 55266) : -1)));
            if ((code >= 54740 && code <= 54791) || (code >= 55276 && code <= 55285))
                return "bold-sans-serif:" + FN.TR((code >= 54740 && code <= 54765) ? 65 + (code - 54740) : ((code >= 54766 && code <= 54791) ? 97 + (code - 54766) : ((code >= 55276 && code <= 55285) ? 48 + (code - 55276) : -1)));
            if ((code >= 54792 && code <= 54843))
                return "sans-serif-italic:" + FN.TR((code >= 54792 && code <= 54817) ? 65 + (code - 54792) : ((code >= 54818 && code <= 54843) ? 97 + (code - 54818) : -1));
            if ((code >= 54844 && code <= 54895))
                return "sans-serif-bold-italic:" + FN.TR((code >= 54844 && code <= 54869) ? 65 + (code - 54844) : ((code >= 54870 && code <= 54895) ? 97 + (code - 54870) : -1));
            if ((code >= 54896 && code <= 54947) || (code >= 55286 && code <= 55295))
                return "monospace:" + FN.TR((code >= 54896 && code <= 54921) ? 65 + (code - 54896) : ((code >= 54922 && code <= 54947) ? 97 + (code - 54922) : ((code >= 55286 && code <= 55295) ? 48 + (code - 55286) : -1)));
            // Each Greek-style range spans 58 codes. Among the first 25, 54969 maps to 1012 and
            // the rest add their offset to 913; the 26th maps to 8711, the next 25 add to 945, and
            // the last seven map one by one to fixed values. Example: 54980 gives 945 + 2 = 947
            // with prefix bold:, the same prefix as the Latin bold range.
            if ((code >= 54952 && code <= 55009))
                return "bold:" + FN.TR(((code >= 54952 && code <= 54976) && code != 54969) ? 913 + (code - 54952) : ((code == 54969) ? 1012 : ((code == 54977) ? 8711 : ((code >= 54978 && code <= 55002) ? 945 + (code - 54978) : ((code == 55003) ? 8706 : ((code == 55004) ? 8714 : ((code == 55005) ? 977 : ((code == 55006) ? 1008 : ((code == 55007) ? 981 : ((code == 55008) ? 1009 : ((code == 55009) ? 982 : -1)))))))))));
            if ((code >= 55010 && code <= 55067))
                return "italic:" + FN.TR(((code >= 55010 && code <= 55034) && code != 55027) ? 913 + (code - 55010) : ((code == 55027) ? 1012 : ((code == 55035) ? 8711 : ((code >= 55036 && code <= 55060) ? 945 + (code - 55036) : ((code == 55061) ? 8706 : ((code == 55062) ? 8714 : ((code == 55063) ? 977 : ((code == 55064) ? 1008 : ((code == 55065) ? 981 : ((code == 55066) ? 1009 : ((code == 55067) ? 982 : -1)))))))))));
            if ((code >= 55068 && code <= 55125))
                return "bold-italic:" + FN.TR(((code >= 55068 && code <= 55092) && code != 55085) ? 913 + (code - 55068) : ((code == 55085) ? 1012 : ((code == 55093) ? 8711 : ((code >= 55094 && code <= 55118) ? 945 + (code - 55094) : ((code == 55119) ? 8706 : ((code == 55120) ? 8714 : ((code == 55121) ? 977 : ((code == 55122) ? 1008 : ((code == 55123) ? 981 : ((code == 55124) ? 1009 : ((code == 55125) ? 982 : -1)))))))))));
            if ((code >= 55126 && code <= 55183))
                return "bold-sans-serif:" + FN.TR(((code >= 55126 && code <= 55150) && code != 55143) ? 913 + (code - 55126) : ((code == 55143) ? 1012 : ((code == 55151) ? 8711 : ((code >= 55152 && code <= 55176) ? 945 + (code - 55152) : ((code == 55177) ? 8706 : ((code == 55178) ? 8714 : ((code == 55179) ? 977 : ((code == 55180) ? 1008 : ((code == 55181) ? 981 : ((code == 55182) ? 1009 : ((code == 55183) ? 982 : -1)))))))))));
            if ((code >= 55184 && code <= 55241))
                return "sans-serif-bold-italic:" + FN.TR(((code >= 55184 && code <= 55208) && code != 55201) ? 913 + (code - 55184) : ((code == 55201) ? 1012 : ((code == 55209) ? 8711 : ((code >= 55210 && code <= 55234) ? 945 + (code - 55210) : ((code == 55235) ? 8706 : ((code == 55236) ? 8714 : ((code == 55237) ? 977 : ((code == 55238) ? 1008 : ((code == 55239) ? 981 : ((code == 55240) ? 1009 : ((code == 55241) ? 982 : -1)))))))))));
            // Codes in the gaps 54948..54951 and 55242..55245, and any code below 54272 or above
            // 55295, reach this null.
            return null;
        }
        private static String NormalizeCharacters(String text)
        {
            String result = "";
            for (int i = 0; i < text.Length; i++)
            {
                int value = text[i];
                // A 55349 unit consumes the next unit, which is lowered by 0x800 so it can land in
                // the 54272..55295 span that yu reads; for example 56320 becomes 54272. If 55349
                // is the last unit, text[i] throws IndexOutOfRangeException.
                if (value == 55349)
                {
                    i++;
                    value = text[i];
                    value -= 0x00000800;
                }
                // Values in that span are appended as a raw char instead of going through FN.TR,
                // whether or not they followed a 55349.
                if (value >= 54272 && value <= 55295)
                {
                    result += (char)value;
                }
                else
                {
                    // plain stays 0 only when none of the three ranges matches, since every mapped
                    // value is at least 48, and the value then goes to FN.TR unchanged. Example:
                    // 65314 maps to 65 + 1 = 66.
                    int plain = 0;
                    if (value >= 65313 && value <= 65338)
                        plain = 65 + (value - 65313);
                    else if (value >= 65345 && value <= 65370)
                        plain = 97 + (value - 65345);
                    else if (value >= 65296 && value <= 65305)
                        plain = 48 + (value - 65296);

                    if (plain == 0)
                        result += FN.TR(value);
                    else
                        result += FN.TR(plain);
                }
            }
            return result;

        }

    }
}
