/*
 * XML helpers that work on a node tree and on raw markup text. wK and xK walk a tree depth-first
 * and delete child text nodes whose text is empty after WJ.eL, except those under an element named
 * "t". yK rewrites an XML string by dropping prefixed namespace declarations and then the prefixes
 * on tag and attribute names. bL takes an element name from the start of a tag string.
 */
using System;
namespace quaberia
{
    public class VJ
    {
        public static void wK(XmlTreeNode node)
        {
            xK(node);
        }

        public static void xK(XmlTreeNode node)
        {
            string name = node.localName();

            for (int index = 0; index < node.GetChildren().Length; index++)
            {
                XmlTreeNode child = node.GetChildren()[index];

                // A null localName marks a text node; text children of "t" elements go to the else
                // branch and are kept.
                if (child.localName() == null && !name.Equals("t"))
                {
                    string text = child.GetText();
                    text = WJ.eL(text);

                    if (text.Length == 0)
                    {
                        XmlTreeReader.xmlDeleteChild(node, child.GetIndex());
                        // Deleting shifts later children left, so the index steps back to visit
                        // the child that moved into this slot.
                        index--;
                    }
                }
                else
                {
                    xK(child);
                }
            }
        }

        public static string yK(String xml)
        {
            while (xml.IndexOf(" xmlns:") > -1)
            {
                int start = xml.IndexOf(" xmlns:");
                int urlStart = xml.IndexOf("http", start);
                // If no "http" comes before the tag's ">", the search for the end starts just
                // after the leading space.
                if (urlStart == -1 || urlStart > xml.IndexOf(">", start))
                    urlStart = start + 1;
                int end = start;
                int candidate = xml.IndexOf(" ", urlStart);
                if (candidate > -1)
                    end = candidate;
                candidate = xml.IndexOf(">", urlStart);
                // The end is the nearer of the next space and the next ">", and that character is
                // kept. For example, <a xmlns:p="q" b> becomes <a b>.
                if (candidate > -1 && (end == start || candidate < end))
                    end = candidate;
                xml = xml.Substring(0, start) + xml.Substring(end);
            }
            xml = RemoveTagPrefixes(xml);
            return xml;
        }

        private static string RemoveTagPrefixes(string xml)
        {
            for (int tagStart = xml.IndexOf("<"); tagStart > -1; tagStart = xml.IndexOf("<", tagStart))
            {
                int tagEnd = xml.IndexOf(">", tagStart);
                if (tagEnd == -1)
                    break;
                string tag = xml.Substring(tagStart, tagEnd - tagStart);
                int nameStart = 1;
                if (tag.IndexOf("</") == 0)
                {
                    nameStart = 2;
                }

                if (tag.IndexOf(":") > -1)
                {
                    // The prefix runs from the name start, which is offset 2 for a closing tag, up
                    // to the first colon.
                    String prefix = tag.Substring(nameStart, tag.IndexOf(":") - nameStart);
                    tag = WJ.fL(tag, prefix + ":", "");
                    tag = RemoveAttributePrefixes(tag);
                    xml = xml.Substring(0, tagStart)
                                    + tag
                                    + xml.Substring(tagEnd);
                }
                tagStart += tag.Length;
            }
            return xml;
        }


        private static string RemoveAttributePrefixes(string tag)
        {
            if (tag.IndexOf(":") == -1)
            {
                return tag;
            }

            int colon = tag.IndexOf(":");
            int space = tag.LastIndexOf(" ", colon);
            // If '=' or a quote lies between the space and the colon, the colon sits inside an
            // attribute value, so the search moves on to the next colon.
            while (colon > -1 && space > -1
                   && tag.IndexOfAny(new char[] { '=', '"', '\'' }, space, colon - space) > -1)
            {
                colon = tag.IndexOf(":", colon + 1);
                space = colon > -1 ? tag.LastIndexOf(" ", colon) : -1;
            }

            if (space == -1)
            {
                return tag;
            }

            // Keeps the text through the space and resumes after the colon, so <a x:y="1" becomes
            // <a y="1"; the recursion repeats until no such colon remains.
            tag = tag.Substring(0, space + 1) + tag.Substring(colon + 1, tag.Length - (colon + 1));
            return RemoveAttributePrefixes(tag);
        }

        public static string bL(string xml)
        {
            if (xml == null)
            {
                return null;
            }

            xml = WJ.eL(xml);
            int end = xml.IndexOf(" ");
            int close = xml.IndexOf(">");

            if (close > -1)
            {
                if (end > -1)
                {
                    if (close < end)
                    {
                        end = close;
                    }
                }
                else
                {
                    end = close;
                }
            }
            // The name runs from index 1 to the earlier of the first space and the first ">", so
            // "<mi x='1'>" gives "mi"; one of the two must be present.
            return xml.Substring(1, end - (1));
        }
    }
}
