/*
 * Converts OMML equation XML into indented MathML text. CQ joins several equations into one math
 * element by calling DQ for each. DQ runs string passes over the OMML, parses it into an
 * XmlTreeNode tree and walks that tree from ProcessNode, which picks a handler by element name;
 * the handlers recurse back into ProcessNode and append to one shared output buffer. Each handler
 * receives a style and a base style: structural handlers mostly pass null as the style and a value
 * derived with Rz as the base, while ProcessRun supplies the style that GetVariantAttribute
 * compares with the base. The only state kept across calls is the static operators cache and the
 * XmlTreeNode flags, which DQ resets.
 */
using System;
namespace quaberia
{
    /// <summary>
    /// All members are static and no instance is ever needed; in this class the only field is the
    /// operators cache, so every conversion reads the same loaded operator table.
    /// </summary>
    public class OmmlConverter
    {
        /// <summary>
        /// Operator strings from OperatorTables.Eu(), split on ';'. The array is loaded on the
        /// first call of SplitByOperators or IsOperator, whichever runs first, and both reuse it
        /// afterwards. Null means not loaded yet.
        /// </summary>
        private static string[] operators;

        /**
         * OMMLからMathMLへ変換して文字列を返します。
         * @param ommls OMMLのテキスト配列
         * @return MathML
         */
        public static string CQ(XP ommls)
        {
            // A single outer math element is opened here and closed after the loop, and the output
            // of every equation is placed inside it.
            AQ sb = new AQ("");
            sb.append("<math>\n");
            for (int i = 0; i < ommls.size(); i++)
            {
                try
                {
                    // The cast is inside the try, so an element of another type becomes an error
                    // marker like any other failure instead of ending the loop.
                    string OMML = (string)ommls.@get(i);
                    string MML = DQ(OMML);
                    // DQ's output starts with the root tag that ProcessOMath writes. That tag and
                    // its closing tag are passed to WJ.fL together with mrow tags, because the
                    // equation sits inside the math element opened above.
                    MML = WJ.fL(MML, "<math mathvariant='italic'>", "<mrow>");
                    MML = WJ.fL(MML, "</math>", "</mrow>");
                    sb.append(MML);
                }
                catch (Exception)
                {
                    // Any exception from one equation is reduced to a fixed merror marker. Only
                    // that slot is lost, and the remaining equations are still converted.
                    sb.append("<merror>Error</merror>");
                }
                // Separators go only between equations. Three inputs give two newline mspace
                // elements, one input gives none, and an empty input yields just the empty math
                // element.
                if (i < ommls.size() - 1)
                {
                    sb.append("<mspace linebreak='newline'/>\n");
                }
            }
            sb.append("</math>\n");
            return sb.ex();
        }

        /**
         * OMMLからMathMLへ変換して文字列を返します。
         * @param OMML OMMLのテキスト
         * @return MathML
         */
        public static string DQ(string OMML)
        {
            // paa and qaa are static fields of XmlTreeNode. Clearing them before each conversion
            // stops values set during an earlier call from carrying into this one.
            XmlTreeNode.paa = false;
            XmlTreeNode.qaa = false;
            // The string passes run in this fixed order before parsing: WJ.nL with the rPr tags,
            // then K.Au, then CharacterEntities.qu with an empty second argument. The parser sees
            // only their combined output.
            OMML = WJ.nL(OMML, "<w:rPr>", "</w:rPr>");
            OMML = K.Au(OMML);
            OMML = CharacterEntities.qu(OMML, "");
            // DQ always converts with the default style from CreateDefaultParam; callers cannot
            // supply their own.
            return ConvertWithDefaults(OMML);
        }

        private static string EscapeNonAscii(string text)
        {
            // The string is walked by index while it grows. A char above 127 whose name from
            // CharacterEntities.du is non-empty after WJ.eL is replaced in place by "&name;". The
            // inserted entity is all ASCII, so the following iterations step over its letters
            // unchanged. Length is read on each pass, so the loop reaches the new end.
            for (int i = 0; i < text.Length; i++)
            {
                int code = text[i];
                if (code > 127)
                {
                    string unicode = CharacterEntities.du(code);
                    // A char without a name (null, or empty after WJ.eL) stays raw. AppendToken
                    // later writes such a lone char as an mo.
                    if (unicode != null)
                    {
                        unicode = WJ.eL(unicode);
                        if (unicode.Length > 0)
                        {
                            text = StringEx.JavaSubstring(text, 0, i) + "&" + unicode + ";" + StringEx.JavaSubstring(text, i + 1, text.Length);
                        }
                    }
                }
            }
            return text;
        }

        private static string ConvertWithDefaults(string OMML)
        {
            return OmmlConverter.ConvertOmml(OMML, OmmlConverter.CreateDefaultParam());
        }

        private static StyleContext CreateDefaultParam()
        {
            // The default style becomes the base for the whole tree: uI("italic"), sI(24d) and
            // tJ("#000000"). Runs derive their own contexts from it with Rz, and mathvariant is
            // written only where a run's tI() differs from its base's.
            StyleContext param = new StyleContext();
            param.uI("italic");
            param.sI(24d);
            param.tJ("#000000");
            return param;
        }

        private static string ConvertOmml(string OMML, StyleContext param)
        {
            // VJ.yK transforms the text before XmlTreeReader.Parse builds the tree that ConvertXml
            // walks.
            OMML = VJ.yK(OMML);
            return OmmlConverter.ConvertXml(XmlTreeReader.Parse(OMML), param);
        }

        private static string ConvertXml(XmlTreeNode xml, StyleContext param)
        {
            AQ mml = new AQ("");
            // VJ.wK is applied to the whole parsed tree before the walk. The walk starts at level
            // 0 with the default param as style and no base style. ProcessOMath then moves that
            // style into the base slot for its children, and the other handlers derive their
            // contexts from that base.
            VJ.wK(xml);
            OmmlConverter.ProcessNode(xml, mml, 0, param, null);
            // The finished MathML text passes through CharacterEntities.bu before it is returned.
            return CharacterEntities.bu(mml.ex());
        }

        private static void ProcessNode(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // A null node, or one without a local name, produces nothing. Handlers pass FindChild
            // results here without checking them, so a missing child simply adds no output.
            if (node == null || node.localName() == null)
            {
                return;
            }
            // Dispatch is case-insensitive and ignores a namespace prefix, so "m:sSup" becomes
            // "ssup". FindChild and FindChildren, by contrast, compare names exactly as written.
            string localName = node.localName().ToLower();
            if (StringEx.JavaIndexOf(localName, ":") > -1)
            {
                localName = StringEx.JavaSubstring(localName, StringEx.JavaIndexOf(localName, ":") + 1, localName.Length);
            }
            // At most one handler runs per element. An element whose name matches no branch is
            // dropped together with its whole subtree, so supporting a new OMML construct means
            // adding a branch to this chain.
            if (localName.Equals("omath"))
            {
                OmmlConverter.ProcessOMath(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("r"))
            {
                OmmlConverter.ProcessRun(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("t"))
            {
                OmmlConverter.ProcessText(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("f"))
            {
                OmmlConverter.ProcessFraction(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("rad"))
            {
                OmmlConverter.ProcessRadical(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("ssup"))
            {
                OmmlConverter.ProcessSuperscript(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("ssub"))
            {
                OmmlConverter.ProcessSubscript(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("ssubsup"))
            {
                OmmlConverter.ProcessSubSuperscript(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("spre"))
            {
                OmmlConverter.ProcessPreScripts(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("num") || localName.Equals("den") || localName.Equals("e") || localName.Equals("sup") || localName.Equals("sub"))
            {
                OmmlConverter.ProcessArgument(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("d"))
            {
                OmmlConverter.ProcessDelimiter(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("func"))
            {
                OmmlConverter.ProcessFunction(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("nary"))
            {
                OmmlConverter.ProcessNary(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("bar"))
            {
                OmmlConverter.ProcessBar(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("limlow"))
            {
                OmmlConverter.ProcessLimLow(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("limupp"))
            {
                OmmlConverter.ProcessLimUpp(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("acc"))
            {
                OmmlConverter.ProcessAccent(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("lim"))
            {
                OmmlConverter.ProcessLim(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("m"))
            {
                OmmlConverter.ProcessMatrix(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("eqarr"))
            {
                OmmlConverter.ProcessEquationArray(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("mpr"))
            {
            }
            else if (localName.Equals("mr"))
            {
                OmmlConverter.ProcessMatrixRow(node, sb, level, style, baseStyle);
            }
            else if (localName.Equals("groupchr"))
            {
                OmmlConverter.ProcessGroupChar(node, sb, level, style, baseStyle);
            }
        }

        private static void ProcessNodeOrDefault(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle, string def)
        {
            // The node is rendered with a null style into a separate buffer first, so the fallback
            // can be chosen afterwards. When nothing at all is produced (a null node, an unknown
            // element or an empty argument), def is written at this level instead. Script and root
            // handlers pass "<mrow />", so each script element still gets its child slot.
            AQ inner = new AQ("");
            OmmlConverter.ProcessNode(node, inner, level, null, baseStyle);
            string result = inner.ex();
            if (result.Length == 0)
            {
                sb.append(OmmlConverter.Indent(level) + def + "\n");
                return;
            }
            sb.append(inner.ex());
        }

        private static void ProcessOMath(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // Opens the per-equation root with mathvariant='italic', the tag that CQ hands to
            // WJ.fL. Children get null as the style and the incoming style as the base, so text
            // directly under omath carries no mathvariant, and runs derive their contexts from
            // this base.
            sb.append(OmmlConverter.Indent(level) + "<math mathvariant='italic'>\n");
            OmmlConverter.ProcessChildren(node, sb, level + 1, null, style);
            sb.append(OmmlConverter.Indent(level) + "</math>\n");
        }

        private static void ProcessChildren(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // Children are visited in document order at the same level, and each receives the
            // style pair unchanged. Children without a local name are skipped here.
            XmlTreeNode[] children = node.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                if (children[i].localName() != null)
                {
                    OmmlConverter.ProcessNode(children[i], sb, level, style, baseStyle);
                }
            }
        }

        private static void ProcessLim(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // A lim with several children (counting every child that GetChildren returns) is
            // grouped in one mrow, so it counts as a single script of munder or mover. A single
            // child is rendered directly with the incoming styles, and an empty lim writes
            // nothing.
            StyleContext styleCopy = baseStyle.Rz();
            if (node.GetChildren().Length > 1)
            {
                sb.append(OmmlConverter.Indent(level) + "<mrow>\n");
                OmmlConverter.ProcessChildren(node, sb, level + 1, null, styleCopy);
                sb.append(OmmlConverter.Indent(level) + "</mrow>\n");
                return;
            }
            if (node.GetChildren().Length == 1)
            {
                XmlTreeNode child = node.GetChildren()[0];
                OmmlConverter.ProcessNode(child, sb, level, style, baseStyle);
            }
        }

        private static void ProcessMatrix(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // Alignment is gathered before the table tag is written. baseAlign defaults to center
            // and is replaced by a baseJc val when one is found. Each mc under mPr/mcs that has an
            // mcPr adds its mcJc val to columnAligns, in column order.
            StyleContext styleCopy = baseStyle.Rz();
            XP columnAligns = new JavaArrayList();
            string baseAlign = "center";
            XmlTreeNode matrixProps = OmmlConverter.FindChild(node, "mPr");
            if (matrixProps != null)
            {
                XmlTreeNode baseJc = OmmlConverter.FindChild(node, "baseJc");
                if (baseJc != null)
                {
                    baseAlign = baseJc.JX("val");
                }
                XmlTreeNode columns = OmmlConverter.FindChild(matrixProps, "mcs");
                if (columns != null)
                {
                    XP columnList = OmmlConverter.FindChildren(columns, "mc");
                    for (int i = 0; i < columnList.size(); i++)
                    {
                        XmlTreeNode column = (XmlTreeNode)columnList.@get(i);
                        XmlTreeNode columnProps = OmmlConverter.FindChild(column, "mcPr");
                        if (columnProps != null)
                        {
                            XmlTreeNode columnJc = OmmlConverter.FindChild(columnProps, "mcJc");
                            columnAligns.@add(columnJc.JX("val"));
                        }
                    }
                }
            }
            // GetColumnAlignAttribute turns the collected values into a columnalign attribute or
            // into nothing. The rows come from ProcessChildren, which sends each mr to
            // ProcessMatrixRow; the mpr branch in ProcessNode writes nothing for mPr.
            sb.append(OmmlConverter.Indent(level) + "<mtable" + OmmlConverter.GetColumnAlignAttribute(baseAlign, columnAligns) + ">\n");
            OmmlConverter.ProcessChildren(node, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level) + "</mtable>\n");
        }

        private static void ProcessEquationArray(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // The column count is the largest number of alignment-mark columns found in the first
            // text of any row. The same count applies to every row, so each row gets the same
            // number of mtd cells.
            int columnCount = OmmlConverter.GetColumnCount(node);
            sb.append(OmmlConverter.Indent(level) + "<mtable>\n");
            XmlTreeNode[] children = node.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                XmlTreeNode row = children[i];
                // Only children named e become rows, and all other children are ignored.
                if (row.localName() != null && row.localName().Equals("e"))
                {
                    sb.append(OmmlConverter.Indent(level + 1) + "<mtr>\n");
                    // In multi-column mode, a row is rebuilt from the first t of its first r
                    // alone. GetColumnText cuts out cell j, and AppendToken writes it as one
                    // token, without the operator splitting that ProcessText applies. Other
                    // content of the row is not rendered in this mode.
                    if (columnCount > 1)
                    {
                        for (int j = 0; j < columnCount; j++)
                        {
                            // Cell 0 is right-aligned and later cells are left-aligned, so the row
                            // meets at the first alignment mark. For x&=1 this puts "x" on the
                            // right and "=1" on the left.
                            sb.append(OmmlConverter.Indent(level + 2) + "<mtd" + OmmlConverter.GetColumnAlign(j) + ">\n");
                            string cellText = OmmlConverter.GetColumnText(j, row);
                            OmmlConverter.AppendToken(cellText, sb, level + 3, style, styleCopy);
                            sb.append(OmmlConverter.Indent(level + 2) + "</mtd>\n");
                        }
                    }
                    else
                    {
                        // With a single column, every child of the row is rendered normally inside
                        // one mtd.
                        sb.append(OmmlConverter.Indent(level + 2) + "<mtd>\n");
                        XmlTreeNode[] rowChildren = row.GetChildren();
                        for (int k = 0; k < rowChildren.Length; k++)
                        {
                            XmlTreeNode rowChild = rowChildren[k];
                            OmmlConverter.ProcessNode(rowChild, sb, level + 3, style, styleCopy);
                        }
                        sb.append(OmmlConverter.Indent(level + 2) + "</mtd>\n");
                    }
                    sb.append(OmmlConverter.Indent(level + 1) + "</mtr>\n");
                }
            }
            sb.append(OmmlConverter.Indent(level) + "</mtable>\n");
        }

        private static string GetColumnAlign(int k)
        {
            if (k == 0)
            {
                return " columnalign='right'";
            }
            return " columnalign='left'";
        }

        private static string GetColumnText(int k, XmlTreeNode row)
        {
            // Returns cell k of the first t of the first r in the row, or "" when that text or
            // cell is absent. Each mark found is deleted from the text before cutting, so later
            // indexes shift left by one and the search resumes at the same index. Example "a&=b":
            // for k=0 the text becomes "a=b" and "a" is returned; for k=1, start becomes 1 and
            // "=b" is returned once no further marks are found.
            string result = "";
            XmlTreeNode run = OmmlConverter.FindChild(row, "r");
            if (run != null)
            {
                XmlTreeNode textNode = OmmlConverter.FindChild(run, "t");
                if (textNode != null)
                {
                    // Only the first child node of the t supplies the text.
                    string text = textNode.GetChildren()[0].GetText();
                    int column = 0;
                    int index = -1;
                    int start = 0;
                    int from = 0;
                    string cell = "";
                    // opening flips at each alignment mark. Only a mark met while opening is true
                    // starts a new column and moves start, which is the same rule CountColumns
                    // uses.
                    bool opening = true;
                    while ((index = StringEx.JavaIndexOf(text, "&", from)) > -1)
                    {
                        if (OmmlConverter.IsAlignmentMark(text, index))
                        {
                            text = StringEx.JavaSubstring(text, 0, index) + StringEx.JavaSubstring(text, index + 1, text.Length);
                            cell = StringEx.JavaSubstring(text, start, index);
                            if (column == k)
                            {
                                return cell;
                            }
                            if (opening)
                            {
                                start = index;
                                column++;
                                opening = false;
                            }
                            else
                            {
                                opening = true;
                            }
                            from = index;
                        }
                        else
                        {
                            // An & that is not a mark, such as the start of &lt;, is stepped over
                            // and left in the text.
                            from = index + 1;
                        }
                    }
                    if (column == k)
                    {
                        cell = StringEx.JavaSubstring(text, start, text.Length);
                        return cell;
                    }
                }
            }
            return result;
        }

        private static int GetColumnCount(XmlTreeNode node)
        {
            // The count starts at 1, so rows without marks, or rows lacking an r or t, count as
            // one column. Otherwise the result is the maximum of CountColumns over each e row's
            // first text.
            int count = 1;
            XmlTreeNode[] children = node.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                XmlTreeNode row = children[i];
                if (row.localName() != null && row.localName().Equals("e"))
                {
                    XmlTreeNode run = OmmlConverter.FindChild(row, "r");
                    if (run != null)
                    {
                        XmlTreeNode textNode = OmmlConverter.FindChild(run, "t");
                        if (textNode != null)
                        {
                            string text = textNode.GetChildren()[0].GetText();
                            int rowCount = OmmlConverter.CountColumns(text);
                            count = Math.Max(count, rowCount);
                        }
                    }
                }
            }
            return count;
        }

        private static int CountColumns(string text)
        {
            // Marks alternate between opening and closing, and only opening marks add a column.
            // "a&=b" gives 2. "a&=b&c&d" has three marks, the first and third of them opening, and
            // gives 3. Text with no mark gives 1.
            int count = 1;
            int index = -1;
            bool opening = true;
            while ((index = StringEx.JavaIndexOf(text, "&", index)) > -1)
            {
                if (OmmlConverter.IsAlignmentMark(text, index))
                {
                    if (opening)
                    {
                        count++;
                        opening = false;
                    }
                    else
                    {
                        opening = true;
                    }
                }
                // The index moves past the & just found, so each occurrence is examined once.
                index++;
            }
            return count;
        }

        private static bool IsAlignmentMark(string text, int index)
        {
            // An & counts as an alignment mark unless it begins one of the four entities &lt;,
            // &le;, &gt; or &ge;, which can appear as relation signs in the text. Any other & is
            // taken as a mark.
            if (StringEx.JavaIndexOf(text, "&lt;", index) == index)
            {
                return false;
            }
            if (StringEx.JavaIndexOf(text, "&le;", index) == index)
            {
                return false;
            }
            if (StringEx.JavaIndexOf(text, "&gt;", index) == index)
            {
                return false;
            }
            if (StringEx.JavaIndexOf(text, "&ge;", index) == index)
            {
                return false;
            }
            return true;
        }

        private static void ProcessMatrixRow(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // Each named child of the row becomes one mtd, and that child's own children are
            // rendered into it directly, with no mrow added.
            StyleContext styleCopy = baseStyle.Rz();
            sb.append(OmmlConverter.Indent(level) + "<mtr>\n");
            XmlTreeNode[] children = node.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                XmlTreeNode cell = children[i];
                if (cell.localName() != null)
                {
                    sb.append(OmmlConverter.Indent(level + 1) + "<mtd>\n");
                    XmlTreeNode[] cellChildren = cell.GetChildren();
                    for (int j = 0; j < cellChildren.Length; j++)
                    {
                        XmlTreeNode cellChild = cellChildren[j];
                        OmmlConverter.ProcessNode(cellChild, sb, level + 2, style, styleCopy);
                    }
                    sb.append(OmmlConverter.Indent(level + 1) + "</mtd>\n");
                }
            }
            sb.append(OmmlConverter.Indent(level) + "</mtr>\n");
        }

        private static string GetColumnAlignAttribute(string baseAlign, XP columnAligns)
        {
            // The attribute is written only when some value is left or right. Column values are
            // lower-cased but baseAlign is not. Example: base "center" with columns "center" and
            // "Left" gives " columnalign='center left'". All-center values give "". No column
            // values with base "right" give " columnalign='right'".
            if (baseAlign == null)
            {
                baseAlign = "center";
            }
            bool needed = false;
            if (baseAlign.Equals("left") || baseAlign.Equals("right"))
            {
                needed = true;
            }
            AQ aligns = new AQ("");
            int i;
            for (i = 0; i < columnAligns.size(); i++)
            {
                string align = (string)columnAligns.@get(i);
                align = align.ToLower();
                if (align.Equals("left") || align.Equals("right"))
                {
                    needed = true;
                }
                aligns.append(" " + align);
            }
            if (!needed)
            {
                return "";
            }
            string str = aligns.ex();
            str = str.Trim();
            // When any column alignments were collected they replace baseAlign entirely. baseAlign
            // is used only when the list yields nothing.
            if ("".Equals(str))
            {
                return " columnalign='" + baseAlign + "'";
            }
            return " columnalign='" + str + "'";
        }

        private static void ProcessGroupChar(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // The defaults put an under-brace below the element; chr and pos under groupChrPr
            // override them. Only pos "top" produces mover, and any other value produces munder.
            // In both cases the element comes first and the character second, matching MathML's
            // base-then-script order.
            string character = "&UnderBrace;";
            string position = "under";
            XmlTreeNode groupProps = OmmlConverter.FindChild(node, "groupChrPr");
            if (groupProps != null)
            {
                XmlTreeNode chr = OmmlConverter.FindChild(groupProps, "chr");
                if (chr != null)
                {
                    character = chr.JX("val");
                }
                XmlTreeNode pos = OmmlConverter.FindChild(groupProps, "pos");
                if (pos != null)
                {
                    position = pos.JX("val");
                }
            }
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            if (position.Equals("top"))
            {
                sb.append(OmmlConverter.Indent(level) + "<mover>\n");
                OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
                sb.append(OmmlConverter.Indent(level + 1) + "<mo>" + character + "</mo>\n");
                sb.append(OmmlConverter.Indent(level) + "</mover>\n");
                return;
            }
            sb.append(OmmlConverter.Indent(level) + "<munder>\n");
            OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level + 1) + "<mo>" + character + "</mo>\n");
            sb.append(OmmlConverter.Indent(level) + "</munder>\n");
        }

        private static void ProcessLimLow(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // The base e comes first, then the lim node. lim goes through ProcessNode to
            // ProcessLim, so it gets an mrow when it holds several children. A missing e or lim
            // adds nothing for that slot.
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode limit = OmmlConverter.FindChild(node, "lim");
            sb.append(OmmlConverter.Indent(level) + "<munder>\n");
            OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
            OmmlConverter.ProcessNode(limit, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level) + "</munder>\n");
        }

        private static void ProcessLimUpp(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // Same layout as ProcessLimLow, but with mover, so lim sits above the element.
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode limit = OmmlConverter.FindChild(node, "lim");
            sb.append(OmmlConverter.Indent(level) + "<mover>\n");
            OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
            OmmlConverter.ProcessNode(limit, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level) + "</mover>\n");
        }

        private static void ProcessAccent(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // The accent defaults to &Hat; and is replaced by the val of accPr/chr when present.
            // It is written after the base as an mo with accent='true', inside mover.
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode accentProps = OmmlConverter.FindChild(node, "accPr");
            string character = "&Hat;";
            if (accentProps != null)
            {
                XmlTreeNode chr = OmmlConverter.FindChild(accentProps, "chr");
                if (chr != null)
                {
                    character = chr.JX("val");
                }
            }
            sb.append(OmmlConverter.Indent(level) + "<mover>\n");
            OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level + 1) + "<mo accent='true'>" + character + "</mo>\n");
            sb.append(OmmlConverter.Indent(level) + "</mover>\n");
        }

        private static void ProcessBar(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // top starts as true, so a bar without barPr/pos sits above the element. Once pos
            // exists, only the value "top" keeps it above; anything else puts it below with
            // munder. The same &macr; accent mo is used in both positions.
            bool top = true;
            XmlTreeNode barProps = OmmlConverter.FindChild(node, "barPr");
            XmlTreeNode pos = barProps != null ? OmmlConverter.FindChild(barProps, "pos") : null;
            if (pos != null)
            {
                string value = pos.JX("val");
                top = "top".Equals(value);
            }
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            if (top)
            {
                sb.append(OmmlConverter.Indent(level) + "<mover>\n");
            }
            else
            {
                sb.append(OmmlConverter.Indent(level) + "<munder>\n");
            }
            OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level + 1) + "<mo accent='true'>&macr;</mo>\n");
            if (top)
            {
                sb.append(OmmlConverter.Indent(level) + "</mover>\n");
                return;
            }
            sb.append(OmmlConverter.Indent(level) + "</munder>\n");
        }

        private static void ProcessNary(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // Reads naryPr: chr, defaulting to &int;; limLoc, where only "subSup" selects the
            // msub/msup family and any other value or absence selects under/over placement; and
            // supHide/subHide, which hide a limit only when their val is exactly "on".
            StyleContext styleCopy = baseStyle.Rz();
            bool subSup = false;
            bool subHidden = false;
            bool supHidden = false;
            XmlTreeNode naryProps = OmmlConverter.FindChild(node, "naryPr");
            XmlTreeNode chr = naryProps != null ? OmmlConverter.FindChild(naryProps, "chr") : null;
            string character = "&int;";
            if (chr != null)
            {
                character = chr.JX("val");
            }
            XmlTreeNode limLoc = naryProps != null ? OmmlConverter.FindChild(naryProps, "limLoc") : null;
            if (limLoc != null)
            {
                subSup = limLoc.JX("val").Equals("subSup");
            }
            XmlTreeNode supHide = naryProps != null ? OmmlConverter.FindChild(naryProps, "supHide") : null;
            if (supHide != null)
            {
                string supHideValue = supHide.JX("val");
                if (supHideValue != null)
                {
                    supHidden = supHideValue.Equals("on");
                }
            }
            XmlTreeNode subHide = naryProps != null ? OmmlConverter.FindChild(naryProps, "subHide") : null;
            if (subHide != null)
            {
                string subHideValue = subHide.JX("val");
                if (subHideValue != null)
                {
                    subHidden = subHideValue.Equals("on");
                }
            }
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode sub = OmmlConverter.FindChild(node, "sub");
            XmlTreeNode sup = OmmlConverter.FindChild(node, "sup");
            // The element is rendered once into a scratch buffer only to test, after WJ.eL,
            // whether it produces anything. That text is not written; the element is rendered
            // again into sb further down.
            AQ elementBuffer = new AQ("");
            OmmlConverter.ProcessNode(element, elementBuffer, level + 1, null, styleCopy);
            bool wrapInRow = false;
            string elementText = elementBuffer.ex();
            elementText = WJ.eL(elementText);
            wrapInRow = !elementText.Equals("");
            if (wrapInRow)
            {
                // A non-empty element is grouped with its operator in an mrow. The exception is
                // directly under omath, where the operator and body are written as siblings at the
                // same level.
                XmlTreeNode parent = node.GetParent();
                if (parent != null)
                {
                    string parentName = parent.localName().ToLower();
                    if ("omath".Equals(parentName))
                    {
                        wrapInRow = false;
                    }
                }
            }
            int offset = 0;
            if (wrapInRow)
            {
                sb.append(OmmlConverter.Indent(level) + "<mrow>\n");
                offset = 1;
            }
            // With both limits hidden, the operator is a bare mo. Otherwise it becomes the base of
            // the tag from GetNaryTag, followed by the visible limits, sub before sup. Example: a
            // sum with both limits and no limLoc gives munderover containing the mo, then the sub
            // content, then the sup content.
            if (subHidden && supHidden)
            {
                sb.append(OmmlConverter.Indent(level + offset) + "<mo>" + character + "</mo>\n");
            }
            else
            {
                sb.append(OmmlConverter.Indent(level + offset) + "<" + OmmlConverter.GetNaryTag(subSup, subHidden, supHidden) + ">\n");
                sb.append(OmmlConverter.Indent(level + offset + 1) + "<mo>" + character + "</mo>\n");
                if (!subHidden)
                {
                    OmmlConverter.ProcessNode(sub, sb, level + offset + 1, null, styleCopy);
                }
                if (!supHidden)
                {
                    OmmlConverter.ProcessNode(sup, sb, level + offset + 1, null, styleCopy);
                }
                sb.append(OmmlConverter.Indent(level + offset) + "</" + OmmlConverter.GetNaryTag(subSup, subHidden, supHidden) + ">\n");
            }
            // The body follows the operator rather than being nested inside it, one level deeper
            // when an mrow was opened.
            OmmlConverter.ProcessNode(element, sb, level + offset, null, styleCopy);
            if (wrapInRow)
            {
                sb.append(OmmlConverter.Indent(level) + "</mrow>\n");
            }
        }

        private static string GetNaryTag(bool subSup, bool subHidden, bool supHidden)
        {
            // Maps placement and visibility to a MathML element and drops the hidden side. subSup
            // gives msubsup, msup or msub; otherwise the result is munderover, mover or munder.
            // Hiding sub leaves only the upper limit, hence msup or mover. ProcessNary never calls
            // this with both limits hidden, so it never gets the empty string from here.
            if (subSup)
            {
                if (!subHidden && !supHidden)
                {
                    return "msubsup";
                }
                if (subHidden)
                {
                    return "msup";
                }
                if (supHidden)
                {
                    return "msub";
                }
            }
            else
            {
                if (!subHidden && !supHidden)
                {
                    return "munderover";
                }
                if (subHidden)
                {
                    return "mover";
                }
                if (supHidden)
                {
                    return "munder";
                }
            }
            return "";
        }

        private static void ProcessRun(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // The run's style is derived from baseStyle with Rz and adjusted from rPr. The first
            // child that is not rPr is then rendered with this as its style and the untouched
            // baseStyle as its base, so GetVariantAttribute can detect where the run's tI()
            // differs from its surroundings. Only that one content child of the run is rendered.
            StyleContext styleCopy = baseStyle.Rz();
            XmlTreeNode runProps = OmmlConverter.FindChild(node, "rPr");
            if (runProps != null)
            {
                OmmlConverter.ApplyRunProperties(runProps, styleCopy);
            }
            XmlTreeNode content = OmmlConverter.FindOtherChild(node, "rPr");
            OmmlConverter.ProcessNode(content, sb, level, styleCopy, baseStyle);
        }

        private static void ApplyRunProperties(XmlTreeNode runProps, StyleContext style)
        {
            // scr maps to a uI value. The names monospace, sans-serif, double-struck, script and
            // fraktur pass through unchanged, roman becomes "normal", and an unknown name changes
            // nothing.
            XmlTreeNode sty = OmmlConverter.FindChild(runProps, "sty");
            XmlTreeNode scr = OmmlConverter.FindChild(runProps, "scr");
            if (scr != null)
            {
                string script = scr.JX("val");
                if (script.Equals("monospace"))
                {
                    style.uI("monospace");
                }
                else if (script.Equals("sans-serif"))
                {
                    style.uI("sans-serif");
                }
                else if (script.Equals("double-struck"))
                {
                    style.uI("double-struck");
                }
                else if (script.Equals("script"))
                {
                    style.uI("script");
                }
                else if (script.Equals("fraktur"))
                {
                    style.uI("fraktur");
                }
                else if (script.Equals("roman"))
                {
                    style.uI("normal");
                }
            }
            if (sty != null)
            {
                // sty sets the pJ/oJ pair: p gives false,false; i gives true,false; b gives
                // false,true; bi gives true,true. Each branch returns early, which skips nothing
                // because sty is handled last.
                string value = sty.JX("val");
                if (value.Equals("p"))
                {
                    style.pJ(false);
                    style.oJ(false);
                    return;
                }
                if (value.Equals("i"))
                {
                    style.pJ(true);
                    style.oJ(false);
                    return;
                }
                if (value.Equals("b"))
                {
                    style.pJ(false);
                    style.oJ(true);
                    return;
                }
                if (value.Equals("bi"))
                {
                    style.pJ(true);
                    style.oJ(true);
                }
            }
        }

        private static void ProcessArgument(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // A container with more than one child (counting every child from GetChildren) is
            // wrapped in mrow, so the parent still sees one argument. A single child is rendered
            // in place at the same level.
            StyleContext styleCopy = baseStyle.Rz();
            if (node.GetChildren().Length > 1)
            {
                sb.append(OmmlConverter.Indent(level) + "<mrow>\n");
                OmmlConverter.ProcessChildren(node, sb, level + 1, null, styleCopy);
                sb.append(OmmlConverter.Indent(level) + "</mrow>\n");
                return;
            }
            if (node.GetChildren().Length == 1)
            {
                OmmlConverter.ProcessChildren(node, sb, level, null, styleCopy);
                return;
            }
            // An empty container writes nothing, except an empty argument directly under sSub or
            // sSup, which gets an empty mrow to fill the script element's slot. The parent name is
            // compared case-sensitively here, unlike the dispatch in ProcessNode.
            XmlTreeNode parent = node.GetParent();
            if (parent != null && ("sSub".Equals(parent.localName()) || "sSup".Equals(parent.localName())))
            {
                sb.append(OmmlConverter.Indent(level) + "<mrow />\n");
            }
        }

        private static void ProcessFraction(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // type defaults to "bar", and GetFractionAttributes turns it into mfrac attributes.
            // num and then den are rendered as the two mfrac children through ProcessArgument.
            XmlTreeNode fractionProps = OmmlConverter.FindChild(node, "fPr");
            string type = "bar";
            if (fractionProps != null)
            {
                XmlTreeNode typeNode = OmmlConverter.FindChild(fractionProps, "type");
                if (typeNode != null)
                {
                    type = typeNode.JX("val");
                }
            }
            XmlTreeNode numerator = OmmlConverter.FindChild(node, "num");
            XmlTreeNode denominator = OmmlConverter.FindChild(node, "den");
            sb.append(OmmlConverter.Indent(level) + "<mfrac" + OmmlConverter.GetFractionAttributes(type) + ">\n");
            OmmlConverter.ProcessNode(numerator, sb, level + 1, null, styleCopy);
            OmmlConverter.ProcessNode(denominator, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level) + "</mfrac>\n");
        }

        private static string GetFractionAttributes(string type)
        {
            // lin and skw both map to bevelled='true', and noBar maps to a zero line thickness.
            // bar, null or any other value leaves a plain mfrac.
            if (type == null)
            {
                return "";
            }
            if ("lin".Equals(type) || "skw".Equals(type))
            {
                return " bevelled='true'";
            }
            if ("noBar".Equals(type))
            {
                return " linethickness='0'";
            }
            return "";
        }

        private static void ProcessRadical(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // mroot is chosen only when deg contains an r; an absent deg, or one without an r,
            // gives msqrt. The element's children are written directly rather than through
            // ProcessArgument. For mroot, the degree run follows as the index, and an empty mrow
            // is written if it renders nothing.
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode degree = OmmlConverter.FindChild(node, "deg");
            XmlTreeNode degreeRun = null;
            if (degree != null)
            {
                degreeRun = OmmlConverter.FindChild(degree, "r");
            }
            if (degreeRun != null)
            {
                sb.append(OmmlConverter.Indent(level) + "<mroot>\n");
                OmmlConverter.ProcessChildren(element, sb, level + 1, null, styleCopy);
                OmmlConverter.ProcessNodeOrDefault(degreeRun, sb, level + 1, null, styleCopy, "<mrow />");
                sb.append(OmmlConverter.Indent(level) + "</mroot>\n");
                return;
            }
            sb.append(OmmlConverter.Indent(level) + "<msqrt>\n");
            OmmlConverter.ProcessChildren(element, sb, level + 1, null, styleCopy);
            sb.append(OmmlConverter.Indent(level) + "</msqrt>\n");
        }

        private static void ProcessSuperscript(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // Both slots go through ProcessNodeOrDefault, so an absent or empty e or sup still
            // yields <mrow />, and msup keeps both of its children.
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode sup = OmmlConverter.FindChild(node, "sup");
            sb.append(OmmlConverter.Indent(level) + "<msup>\n");
            OmmlConverter.ProcessNodeOrDefault(element, sb, level + 1, null, styleCopy, "<mrow />");
            OmmlConverter.ProcessNodeOrDefault(sup, sb, level + 1, null, styleCopy, "<mrow />");
            sb.append(OmmlConverter.Indent(level) + "</msup>\n");
        }

        private static void ProcessSubscript(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // Same as ProcessSuperscript, with sub in the second slot of msub.
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode sub = OmmlConverter.FindChild(node, "sub");
            sb.append(OmmlConverter.Indent(level) + "<msub>\n");
            OmmlConverter.ProcessNodeOrDefault(element, sb, level + 1, null, styleCopy, "<mrow />");
            OmmlConverter.ProcessNodeOrDefault(sub, sb, level + 1, null, styleCopy, "<mrow />");
            sb.append(OmmlConverter.Indent(level) + "</msub>\n");
        }

        private static void ProcessSubSuperscript(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // The order inside msubsup is base, subscript, superscript. Each one falls back to
            // <mrow /> when it renders nothing.
            sb.append(OmmlConverter.Indent(level) + "<msubsup>\n");
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode sub = OmmlConverter.FindChild(node, "sub");
            XmlTreeNode sup = OmmlConverter.FindChild(node, "sup");
            OmmlConverter.ProcessNodeOrDefault(element, sb, level + 1, null, styleCopy, "<mrow />");
            OmmlConverter.ProcessNodeOrDefault(sub, sb, level + 1, null, styleCopy, "<mrow />");
            OmmlConverter.ProcessNodeOrDefault(sup, sb, level + 1, null, styleCopy, "<mrow />");
            sb.append(OmmlConverter.Indent(level) + "</msubsup>\n");
        }

        private static void ProcessPreScripts(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            StyleContext styleCopy = baseStyle.Rz();
            // The base is written before mprescripts, and the pre-subscript and pre-superscript
            // after it, which places both scripts to the left of the base.
            sb.append(OmmlConverter.Indent(level) + "<mmultiscripts>\n");
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            XmlTreeNode sub = OmmlConverter.FindChild(node, "sub");
            XmlTreeNode sup = OmmlConverter.FindChild(node, "sup");
            OmmlConverter.ProcessNodeOrDefault(element, sb, level + 1, null, styleCopy, "<mrow />");
            sb.append(OmmlConverter.Indent(level + 1) + "<mprescripts/>\n");
            OmmlConverter.ProcessNodeOrDefault(sub, sb, level + 1, null, styleCopy, "<mrow />");
            OmmlConverter.ProcessNodeOrDefault(sup, sb, level + 1, null, styleCopy, "<mrow />");
            sb.append(OmmlConverter.Indent(level) + "</mmultiscripts>\n");
        }

        private static void ProcessDelimiter(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // Delimiters default to (, ) and |, and each begChr, endChr or sepChr that is present
            // replaces its default. Only the open and close characters pass through WJ.eL, and
            // only when dPr exists.
            StyleContext styleCopy = baseStyle.Rz();
            string openChar = "(";
            string closeChar = ")";
            string separatorChar = "|";
            XmlTreeNode delimiterProps = OmmlConverter.FindChild(node, "dPr");
            if (delimiterProps != null)
            {
                XmlTreeNode begChr = OmmlConverter.FindChild(delimiterProps, "begChr");
                XmlTreeNode endChr = OmmlConverter.FindChild(delimiterProps, "endChr");
                XmlTreeNode sepChr = OmmlConverter.FindChild(delimiterProps, "sepChr");
                if (begChr != null)
                {
                    openChar = begChr.JX("val");
                }
                if (endChr != null)
                {
                    closeChar = endChr.JX("val");
                }
                if (sepChr != null)
                {
                    separatorChar = sepChr.JX("val");
                }
                openChar = WJ.eL(openChar);
                closeChar = WJ.eL(closeChar);
            }
            // Nothing at all is written when the delimiter has no e. Each e becomes one mfenced
            // child. separators is written only for two or more; two e's with no dPr give open='('
            // close=')' separators='|'.
            XP elements = OmmlConverter.FindChildren(node, "e");
            if (elements != null && elements.size() > 0)
            {
                string separators = "";
                if (elements.size() > 1)
                {
                    separators = " separators='" + separatorChar + "'";
                }
                sb.append(OmmlConverter.Indent(level) + "<mfenced open='" + openChar + "' close='" + closeChar + "'" + separators + ">\n");
                for (int i = 0; i < elements.size(); i++)
                {
                    XmlTreeNode element = (XmlTreeNode)elements.@get(i);
                    OmmlConverter.ProcessNode(element, sb, level + 1, null, styleCopy);
                }
                sb.append(OmmlConverter.Indent(level) + "</mfenced>\n");
            }
        }

        private static void ProcessFunction(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // The function name and its argument are placed side by side in one mrow. The children
            // of fName and of e are written directly, so the name's runs and the argument's
            // content become siblings.
            StyleContext styleCopy = baseStyle.Rz();
            XmlTreeNode functionName = OmmlConverter.FindChild(node, "fName");
            XmlTreeNode element = OmmlConverter.FindChild(node, "e");
            sb.append(OmmlConverter.Indent(level) + "<mrow>\n");
            OmmlConverter.ProcessChildren(functionName, sb, level + 1, null, styleCopy);
            if (element != null)
            {
                OmmlConverter.ProcessChildren(element, sb, level + 1, null, styleCopy);
            }
            sb.append(OmmlConverter.Indent(level) + "</mrow>\n");
        }

        private static XmlTreeNode FindChild(XmlTreeNode parent, string name)
        {
            // Returns the first child whose local name equals name exactly, case-sensitive and
            // including any prefix, or null when none matches. Callers rely on ProcessNode
            // ignoring null.
            XmlTreeNode[] children = parent.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                XmlTreeNode child = children[i];
                if (child.localName() != null && child.localName().Equals(name))
                {
                    return child;
                }
            }
            return null;
        }

        private static XmlTreeNode FindOtherChild(XmlTreeNode parent, string name)
        {
            // Returns the first named child whose name differs from the given one. ProcessRun uses
            // this to skip rPr and reach the content.
            XmlTreeNode[] children = parent.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                XmlTreeNode child = children[i];
                if (child.localName() != null && !child.localName().Equals(name))
                {
                    return child;
                }
            }
            return null;
        }

        private static XP FindChildren(XmlTreeNode parent, string name)
        {
            // Collects every matching child in document order. The returned list is new on each
            // call and is never null, only empty.
            XP list = new JavaArrayList();
            XmlTreeNode[] children = parent.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                XmlTreeNode child = children[i];
                if (child.localName() != null && child.localName().Equals(name))
                {
                    list.@add(child);
                }
            }
            return list;
        }

        private static void ProcessText(XmlTreeNode node, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            bool preserve = false;
            // A t whose JX("space") value is "preserve" is written as one mtext after WJ.oL and
            // WJ.qL. It is neither split into operators nor trimmed, as AppendToken would do.
            string space = node.JX("space");
            if (space != null && "preserve".Equals(space))
            {
                preserve = true;
            }
            // Only the first child node supplies the text, and an empty t writes nothing.
            if (node.GetChildren().Length == 0)
            {
                return;
            }
            string text = node.GetChildren()[0].GetText();
            if (text == null || text.Length == 0)
            {
                return;
            }
            if (preserve)
            {
                text = WJ.oL(text);
                text = WJ.qL(text);
                sb.append(OmmlConverter.Indent(level) + "<mtext" + OmmlConverter.GetVariantAttribute(style, baseStyle) + ">" + text + "</mtext>\n");
                return;
            }
            // Other text is split into operator and operand pieces. One piece becomes a single
            // token; several become tokens inside one mrow. Example: if "+" is in the operator
            // table, "x+1" gives x, + and 1, and AppendToken then classifies each piece.
            XP parts = OmmlConverter.SplitByOperators(text);
            if (parts.size() == 1)
            {
                string str = (string)parts.@get(0);
                OmmlConverter.AppendToken(str, sb, level, style, baseStyle);
                return;
            }
            sb.append(OmmlConverter.Indent(level) + "<mrow>\n");
            for (int i = 0; i < parts.size(); i++)
            {
                string str2 = (string)parts.@get(i);
                OmmlConverter.AppendToken(str2, sb, level + 1, style, baseStyle);
            }
            sb.append(OmmlConverter.Indent(level) + "</mrow>\n");
        }

        private static XP SplitByOperators(string text)
        {
            if (OmmlConverter.operators == null)
            {
                string operatorList = OperatorTables.Eu();
                OmmlConverter.operators = operatorList.Split(';');
            }
            XP list = new JavaArrayList();
            list.@add(text);
            // Each operator, in table order, is applied to the whole current list, so later
            // operators also split pieces produced by earlier ones. "." is skipped, so a number
            // such as 3.14 stays one piece.
            for (int i = 0; i < OmmlConverter.operators.Length; i++)
            {
                if (!".".Equals(OmmlConverter.operators[i]))
                {
                    OmmlConverter.SplitByOperator(list, OmmlConverter.operators[i]);
                }
            }
            return list;
        }

        private static void SplitByOperator(XP parts, string op)
        {
            // An empty operator would match at every position, so it is ignored.
            if (op.Length == 0)
            {
                return;
            }
            for (int i = 0; i < parts.size(); i++)
            {
                string text = (string)parts.@get(i);
                // For op "&", a piece that starts with & and ends with ; is a whole entity and is
                // left intact. Every other piece is removed and reinserted around each occurrence
                // of op.
                if (!"&".Equals(op) || StringEx.JavaIndexOf(text, "&") != 0 || StringEx.JavaIndexOf(text, ";") != text.Length - 1)
                {
                    parts.@remove(i);
                    // Example: list ["x+1"] with op "+". The piece at 0 is removed, then "x" is
                    // inserted at 0, "+" at 1 and the remainder "1" at 2, giving ["x","+","1"]. i
                    // is left on the last inserted piece, so the for loop moves past it. Empty
                    // text before an occurrence, or left at the end, is not inserted.
                    int index = StringEx.JavaIndexOf(text, op);
                    while (index > -1)
                    {
                        string before = StringEx.JavaSubstring(text, 0, index);
                        if (before.Length > 0)
                        {
                            parts.@add(i, before);
                            i++;
                        }
                        parts.@add(i, op);
                        i++;
                        text = StringEx.JavaSubstring(text, index + op.Length, text.Length);
                        index = StringEx.JavaIndexOf(text, op);
                    }
                    if (text.Length > 0)
                    {
                        parts.@add(i, text);
                    }
                }
            }
        }

        private static void AppendToken(string text, AQ sb, int level, StyleContext style, StyleContext baseStyle)
        {
            // The token is trimmed after WJ.oL, so whitespace-only tokens vanish. Escaping
            // follows, so later checks see entity forms such as "&name;" instead of raw non-ASCII
            // chars.
            text = WJ.oL(text);
            text = text.Trim();
            if (text.Length == 0)
            {
                return;
            }
            text = OmmlConverter.EscapeNonAscii(text);
            string variant = OmmlConverter.GetVariantAttribute(style, baseStyle);
            // A token equal to &thinsp; after escaping produces no element.
            if (text.Equals("&thinsp;"))
            {
                return;
            }
            // Tokens are classified in this order. FN.NR numbers become mn first. Tokens that
            // IsOperator accepts become mo, with w2='false' added when
            // OperatorTables.Fu(text).pH() is true. A lone char above U+007F that escaping left
            // raw also becomes mo.
            if (FN.NR(text))
            {
                sb.append(OmmlConverter.Indent(level) + "<mn" + OmmlConverter.GetVariantAttribute(style, baseStyle) + ">" + text + "</mn>\n");
                return;
            }
            if (OmmlConverter.IsOperator(text))
            {
                if (OperatorTables.Fu(text).pH())
                {
                    sb.append(OmmlConverter.Indent(level) + "<mo" + OmmlConverter.GetVariantAttribute(style, baseStyle) + OmmlConverter.GetAccentAttribute(text) + " w2='false'>" + text + "</mo>\n");
                    return;
                }
                sb.append(OmmlConverter.Indent(level) + "<mo" + OmmlConverter.GetVariantAttribute(style, baseStyle) + ">" + text + "</mo>\n");
                return;
            }
            else if (text.Length == 1 && text[0] > '\u007f')
            {
                sb.append(OmmlConverter.Indent(level) + "<mo" + OmmlConverter.GetVariantAttribute(style, baseStyle) + OmmlConverter.GetAccentAttribute(text) + ">" + text + "</mo>\n");
                return;
            }
            // The remaining tokens are identifiers: mi when the style adds no mathvariant,
            // otherwise mtext carrying the variant. A run styled differently from its base
            // therefore comes out as mtext.
            if ("".Equals(variant))
            {
                sb.append(OmmlConverter.Indent(level) + "<mi" + OmmlConverter.GetVariantAttribute(style, baseStyle) + ">" + text + "</mi>\n");
                return;
            }
            sb.append(OmmlConverter.Indent(level) + "<mtext" + OmmlConverter.GetVariantAttribute(style, baseStyle) + ">" + text + "</mtext>\n");
        }

        private static string GetVariantAttribute(StyleContext style, StyleContext baseStyle)
        {
            // mathvariant is written only for a non-null style whose tI() is set and differs from
            // baseStyle.tI(). Structural handlers mostly pass null as the style, which suppresses
            // the attribute for their children; ProcessRun supplies the non-null style that
            // reaches text.
            if (style == null || style.tI() == null)
            {
                return "";
            }
            if (style.tI().Equals(baseStyle.tI()))
            {
                return "";
            }
            return " mathvariant='" + style.tI() + "'";
        }

        private static string GetAccentAttribute(string c)
        {
            if (c.Length > 1)
            {
                c = CharacterEntities.fu(c);
            }
            return "";
        }

        private static string Indent(int level)
        {
            // Four spaces per level, so level 3 gives twelve spaces and level 0 gives "".
            AQ indent = new AQ("");
            for (int i = 0; i < level; i++)
            {
                indent.append("    ");
            }
            return indent.ex();
        }

        private static bool IsOperator(string text)
        {
            // Any token shaped like an entity, running from & to ;, counts as an operator.
            // Non-ASCII characters that escaping turned into entities are therefore written as mo
            // by AppendToken.
            if (text.Length == 0)
            {
                return false;
            }
            if (StringEx.JavaSubstring(text, 0, 1).Equals("&") && StringEx.JavaSubstring(text, text.Length - 1, text.Length).Equals(";"))
            {
                return true;
            }
            // Comma and slash are operators even if the table lacks them. Anything else must match
            // a table entry exactly.
            if (text.Equals(","))
            {
                return true;
            }
            if (text.Equals("/"))
            {
                return true;
            }
            // Loads the same shared cache as SplitByOperators when IsOperator runs first.
            if (OmmlConverter.operators == null)
            {
                OmmlConverter.operators = OperatorTables.Eu().Split(';');
            }
            for (int i = 0; i < OmmlConverter.operators.Length; i++)
            {
                if (OmmlConverter.operators[i].Equals(text))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
