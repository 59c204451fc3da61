/*
 * Rewrites text-mode commands in a LatexNode tree into LatexText nodes. iN scans each child list
 * for a LatexBlock whose text begins with the marker and that has a following sibling. It replaces
 * that block and the sibling with one LatexText, which takes the sibling's text and a mathvariant
 * chosen from the command name after the marker. Every child is then scanned recursively,
 * depth-first, so nested lists are converted too. getKeywords and getPrefix expose the recognised
 * command names and the marker string.
 */
namespace quaberia
{

    public class LatexTextModes
    {
        /// <summary>
        /// A backslash followed by latexTextMode, 14 characters in all; iN matches it only at the
        /// very start of a block's text.
        /// </summary>
        private static string textModeMarker = "\\latexTextMode";

        /// <summary>
        /// The list starts and ends with '|', so Split returns an empty string first and last, and
        /// getKeywords yields 25 entries for 23 names. Longer names come before their prefixes,
        /// such as textsfbi before textsf.
        /// </summary>
        private static string textCommands = "|textnormal|textrm|textit|textbf|textbi|textsfbi|textsfb|textsfi|textsf|texttt|textcalb|textcal|textfrakb|textfrak|textbbbi|textbbb|textbbi|textbb|textscrb|textscr|mbox|text|emph|";

        public static string[] getKeywords()
        {
            string str = textCommands;
            char[] chArr =
            {
                '|'
            };
            return str.Split(chArr);
        }

        public static string getPrefix()
        {
            return textModeMarker;
        }

        public static void iN(LatexNode node)
        {
            XP children = node.us();
            for (int i = 0; i < children.size(); i++) {
                LatexNode child = (LatexNode) children.@get(i);
                if (child is LatexBlock) {
                    string text = child.kq();
                    // The marker block must not be the last child, since its sibling supplies the
                    // text; a marker block in last place stays as it is.
                    if (text != null && text.IndexOf(textModeMarker) == 0 && i + 1 < children.size()) {
                        // The key is everything after the marker, with no trimming. Example: the
                        // text \latexTextModetextbf gives the key textbf.
                        string key = text.Substring(textModeMarker.Length, text.Length - textModeMarker.Length);
                        LatexNode next = (LatexNode) children.@get(i + 1);

                        LatexText element = createTextElement(key);
                        // Only the sibling's text is carried over; its children and style are
                        // dropped with it.
                        element.cD(next.kq());
                        // Both removals use index i: the first takes the marker block, after which
                        // the sibling has shifted down to i and the second takes it.
                        children.@remove(i);
                        children.@remove(i);
                        children.@add(i, element);
                        // Offsets the loop's i++ so that index i, now holding the new element, is
                        // visited next and recursed into.
                        i--;
                    }
                }
                // Runs for every child, not only converted ones, so nested child lists are
                // rewritten too.
                iN(child);
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. emph shares bold with textbf, textcal and textscr
        /// share script, textcalb and textscrb share bold-script, and textnormal and textrm share
        /// normal. Any other command, including mbox and text from the keyword list, gets a
        /// LatexText whose variant this method does not set.
        /// </summary>
        private static LatexText createTextElement(string command)
        {
            LatexText element = new LatexText();
            if ("textnormal".Equals(command) || "textrm".Equals(command)) {
                element.Tw().dP("normal");
            } else {
                if ("textit".Equals(command)) {
                    element.Tw().dP("italic");
                } else {
                    if ("textbf".Equals(command) || "emph".Equals(command)) {
                        element.Tw().dP("bold");
                    } else {
                        if ("textbi".Equals(command)) {
                            element.Tw().dP("bold-italic");
                        } else {
                            if ("textsf".Equals(command)) {
                                element.Tw().dP("sans-serif");
                            } else {
                                if ("textsfb".Equals(command)) {
                                    element.Tw().dP("bold-sans-serif");
                                } else {
                                    if ("textsfi".Equals(command)) {
                                        element.Tw().dP("sans-serif-italic");
                                    } else {
                                        if ("textsfbi".Equals(command)) {
                                            element.Tw().dP("sans-serif-bold-italic");
                                        } else {
                                            if ("texttt".Equals(command)) {
                                                element.Tw().dP("monospace");
                                            } else {
                                                if ("textfrak".Equals(command)) {
                                                    element.Tw().dP("fraktur");
                                                } else {
                                                    if ("textfrakb".Equals(command)) {
                                                        element.Tw().dP("bold-fraktur");
                                                    } else {
                                                        if ("textcal".Equals(command)) {
                                                            element.Tw().dP("script");
                                                        } else {
                                                            if ("textcalb".Equals(command)) {
                                                                element.Tw().dP("bold-script");
                                                            } else {
                                                                if ("textbb".Equals(command)) {
                                                                    element.Tw().dP("double-struck");
                                                                } else {
                                                                    if ("textbbb".Equals(command)) {
                                                                        element.Tw().dP("bold-double-struck");
                                                                    } else {
                                                                        if ("textbbi".Equals(command)) {
                                                                            element.Tw().dP("double-struck-italic");
                                                                        } else {
                                                                            if ("textbbbi".Equals(command)) {
                                                                                element.Tw().dP("double-struck-bold-italic");
                                                                            } else {
                                                                                if ("textscr".Equals(command)) {
                                                                                    element.Tw().dP("script");
                                                                                } else {
                                                                                    if ("textscrb".Equals(command)) {
                                                                                        element.Tw().dP("bold-script");
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return element;
        }
    }
}
