/*
 * Applies style markers in a LaTeX node tree. lM walks each parent's children and deletes any
 * block whose text begins with the text in stylePrefix. The rest of that text is the style name,
 * and the following sibling gets a matching variant such as "bold" through Tw().dP. A "textcolor"
 * marker instead hands the next sibling's text to the sibling after it through Tw().tJ and removes
 * that color block. getKeywords and getPrefix expose the names and the prefix.
 */
using System;
namespace quaberia
{
    public class LatexStyles
    {
        private static string stylePrefix = "\\latexStyle";

        /// <summary>
        /// The list starts and ends with '|', so splitting it gives an empty first and last entry;
        /// callers of getKeywords get those blanks too.
        /// </summary>
        private static string styleNames = "|mathnormal|mathrm|mathit|mathbfup|mathbf|mathbi|mathsfbi|mathsfb|mathsfi|mathsf|mathtt|mathfrakb|mathfrak|mathcalb|mathcal|mathbbbi|mathbbb|mathbbi|mathbb|mathscrb|mathscr|textcolor|emph|";

        public static string[] getKeywords()
        {
            return styleNames.Split('|');
        }

        public static string getPrefix()
        {
            return stylePrefix;
        }

        public static void lM(LatexNode parent)
        {
            XP children = parent.us();

            // size() is read again on every pass because entries are removed during the walk.
            for (int index = 0; index < children.size(); index++)
            {
                LatexNode child = (LatexNode)children.get(index);
                // next and afterNext are captured before any removal, so they still point at the
                // marker's original right-hand neighbors.
                LatexNode next = null;

                if (index + 1 < children.size())
                {
                    next = (LatexNode)children.get(index + 1);
                }

                LatexNode afterNext = null;

                if (index + 2 < children.size())
                {
                    afterNext = (LatexNode)children.get(index + 2);
                }

                if (child is LatexBlock)
                {
                    string text = child.kq();
                    // Only a match at position 0 counts; marker text that appears later in a block
                    // is ignored.
                    if (text != null && (text.IndexOf(stylePrefix) == 0))
                    {
                        // For example "\latexStylemathbf" yields the style "mathbf".
                        string style = text.Substring(stylePrefix.Length, text.Length - (stylePrefix.Length));
                        children.remove(index);
                        // Stepping the index back makes the loop increment land on this same slot,
                        // which now holds next, so that sibling is still visited and recursed
                        // into.
                        index += -1;

                        // A marker with no following sibling is simply dropped.
                        if (next != null)
                        {
                            // Names match exactly, and a name outside these branches, including
                            // "textcolor", sets no variant on next.
                            if ("mathnormal".Equals(style) || "mathrm".Equals(style))
                            {
                                next.Tw().dP("normal");
                            }
                            else if ("mathit".Equals(style))
                            {
                                next.Tw().dP("italic");
                            }
                            else if ("mathbfup".Equals(style) || "mathbf".Equals(style) || "emph".Equals(style))
                            {
                                next.Tw().dP("bold");
                            }
                            else if ("mathbi".Equals(style))
                            {
                                next.Tw().dP("bold-italic");
                            }
                            else if ("mathsf".Equals(style))
                            {
                                next.Tw().dP("sans-serif");
                            }
                            else if ("mathsfb".Equals(style))
                            {
                                next.Tw().dP("bold-sans-serif");
                            }
                            else if ("mathsfi".Equals(style))
                            {
                                next.Tw().dP("sans-serif-italic");
                            }
                            else if ("mathsfbi".Equals(style))
                            {
                                next.Tw().dP("sans-serif-bold-italic");
                            }
                            else if ("mathbb".Equals(style))
                            {
                                next.Tw().dP("double-struck");
                            }
                            else if ("mathbbb".Equals(style))
                            {
                                next.Tw().dP("bold-double-struck");
                            }
                            else if ("mathbbi".Equals(style))
                            {
                                next.Tw().dP("double-struck-italic");
                            }
                            else if ("mathbbbi".Equals(style))
                            {
                                next.Tw().dP("double-struck-bold-italic");
                            }
                            else if ("mathfrak".Equals(style))
                            {
                                next.Tw().dP("fraktur");
                            }
                            else if ("mathfrakb".Equals(style))
                            {
                                next.Tw().dP("bold-fraktur");
                            }
                            else if ("mathcal".Equals(style))
                            {
                                // "mathcal" and "mathscr" both map to "script", and their bold
                                // forms both map to "bold-script".
                                next.Tw().dP("script");
                            }
                            else if ("mathscr".Equals(style))
                            {
                                next.Tw().dP("script");
                            }
                            else if ("mathcalb".Equals(style))
                            {
                                next.Tw().dP("bold-script");
                            }
                            else if ("mathscrb".Equals(style))
                            {
                                next.Tw().dP("bold-script");
                            }
                            else if ("mathtt".Equals(style))
                            {
                                next.Tw().dP("monospace");
                            }
                        }

                        // Worked case: children [marker, color, x] sit at 0, 1 and 2. Removing the
                        // marker sets index to -1, so remove(index + 1) takes slot 0, the color
                        // block. This leaves [x], and x has received the color block's text.
                        if ((afterNext != null) && "textcolor".Equals(style))
                        {
                            afterNext.Tw().tJ(next.kq());
                            children.remove(index + 1);
                        }
                    }
                }
                // Recursion runs for every child, including a marker that was just removed, and
                // finishes its subtree before the loop moves on.
                lM(child);
            }
        }
    }
}
