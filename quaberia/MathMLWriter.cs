/*
 * Serializes a tree of MathML elements into markup text, then, depending on the chosen encoding,
 * passes the result through one of two character-conversion steps. Write is the entry point: it
 * builds a fresh FormulaSettings and a TJ indent value, and ConvertNode sends each node by its
 * runtime type to one ConvertX method per element kind. Each ConvertX builds an attribute string
 * with GetCommonAttributes, GetRowAttributes, GetTokenAttributes or GetStyleAttributes plus the
 * Append helpers. Those helpers mostly drop a value that is null or equal to a default. The writer
 * then emits the start tag, recurses into the children with indent.pK(1), and emits the end tag.
 * The only instance state is the encoding, read once after the whole tree is converted; ConvertMi
 * also changes the identifier node it writes.
 */
namespace quaberia
{
	using System;

	/// <summary>
	/// This class converts an MML node tree to text.
	/// </summary>
	public class MathMLWriter
	{

		/// <summary>
		/// Chosen encoding. Write reads it only after the tree is converted and compares it with
		/// Equals, which relies on the constructor never leaving it null.
		/// </summary>
		private string encoding;

		/// <summary>
		/// Creates an instance of this MML converting class.
		/// </summary>
		/// <param name="encoding">
		///            Text encoding to use on the conversion; if null, the
		///            default encoding is used. </param>
		public MathMLWriter(string encoding)
		{
			this.encoding = encoding;
			// A null encoding falls back to CharacterModes.Entities, so the encoding field is never null after
			// construction.
			if (this.encoding == null)
			{
				this.encoding = CharacterModes.Entities;
			}
		}

		/// <summary>
		/// Converts an MML node tree to text.
		/// </summary>
		/// <param name="root"> The XML node tree. </param>
		/// <param name="encoding"> Encoding to use on the conversion; if null, the
		///            default encoding is used.</param>
		/// <param name="flag"> Formatting flag for the output. </param>
		/// <returns> The converted text. </returns>
		public static string Write(MathMLElement root, string encoding, bool flag)
		{
			// Converts the tree and then re-encodes the text. The CharacterEntities.bu or CharacterEntities.hu step runs only when
			// the encoding is one of the two known CharacterModes values, and any other value leaves the text
			// as built.
			FormulaSettings settings = new FormulaSettings();
			MathMLWriter converter = new MathMLWriter(encoding);
			// The indent starts at 0 and carries the caller's flag. Every nesting level below
			// hands indent.pK(1) to its children, and each writer passes the indent to WJ.rL and
			// WJ.sL around its tags.
			TJ indent = new TJ(0, flag);
			// ConvertNode returns the complete markup of the root including all descendants. An
			// ignored or unknown root yields an empty string, which still goes through the
			// encoding step.
			string val = converter.ConvertNode(root, indent, settings);
			if (converter.encoding.Equals(CharacterModes.Entities))
			{
				val = CharacterEntities.bu(val);
			}
			else if (converter.encoding.Equals(CharacterModes.Unicode))
			{
				val = CharacterEntities.hu(val);
			}

			return val;
		}

		/// <summary>
		/// Every element writer takes the node, the indent for its own tags and the shared
		/// settings, and returns the whole markup of that node's subtree.
		/// </summary>
		private string ConvertNode(MathMLElement node, TJ indent, FormulaSettings settings)
		{
			// A generated node, or one with an ignoreNode attribute of any value (even empty), is
			// written as nothing. Its entire subtree is dropped with it, because the children are
			// never visited.
			if (node.IsGenerated() || node.GetAttribute("ignoreNode") != null)
			{
				return "";
			}
			// The tests run in order and the first match wins, so a type has to be tested before
			// any type it derives from.
			if (node is MathElement)
			{
				return ConvertMath(node, indent, settings);
			}
			if (node is GlyphElement)
			{
				return ConvertMglyph(node, indent, settings);
			}
			if (node is IdentifierElement)
			{
				return ConvertMi(node, indent, settings);
			}
			if (node is NumberElement)
			{
				return ConvertMn(node, indent, settings);
			}
			if (node is OperatorElement)
			{
				return ConvertMo(node, indent, settings);
			}
			if (node is TextElement)
			{
				return ConvertMtext(node, indent, settings);
			}
			if (node is TextNode)
			{
				return ConvertText(node, indent, settings);
			}
			if (node is SpaceElement)
			{
				return ConvertMspace(node, indent, settings);
			}
			if (node is StringLiteralElement)
			{
				return ConvertMs(node, indent, settings);
			}
			if (node is FractionElement)
			{
				return ConvertMfrac(node, indent, settings);
			}
			if (node is SquareRootElement)
			{
				return ConvertMsqrt(node, indent, settings);
			}
			if (node is RootElement)
			{
				return ConvertMroot(node, indent, settings);
			}
			if (node is ErrorElement)
			{
				return ConvertMerror(node, indent, settings);
			}
			if (node is PaddedElement)
			{
				return ConvertMpadded(node, indent, settings);
			}
			if (node is PhantomElement)
			{
				return ConvertMphantom(node, indent, settings);
			}
			if (node is FencedElement)
			{
				return ConvertMfenced(node, indent, settings);
			}
			if (node is EncloseElement)
			{
				return ConvertMenclose(node, indent, settings);
			}
			if (node is SubscriptElement)
			{
				return ConvertMsub(node, indent, settings);
			}
			if (node is SuperscriptElement)
			{
				return ConvertMsup(node, indent, settings);
			}
			if (node is SubSuperscriptElement)
			{
				return ConvertMsubsup(node, indent, settings);
			}
			if (node is UnderElement)
			{
				return ConvertMunder(node, indent, settings);
			}
			if (node is OverElement)
			{
				return ConvertMover(node, indent, settings);
			}
			if (node is UnderOverElement)
			{
				return ConvertMunderover(node, indent, settings);
			}
			if (node is MultiscriptsElement)
			{
				return ConvertMmultiscripts(node, indent, settings);
			}
			if (node is PrescriptsElement)
			{
				return ConvertMprescripts(node, indent, settings);
			}
			if (node is TableElement)
			{
				return ConvertMtable(node, indent, settings);
			}
			// LabeledRowElement is handed to GetTableRowAttributes, which takes a TableRowElement,
			// so this test has to come before the TableRowElement test. With the order swapped, a
			// labeled row would come out as a plain mtr and would lose the separate kD()
			// conversion.
			if (node is LabeledRowElement)
			{
				return ConvertMlabeledtr(node, indent, settings);
			}
			if (node is TableRowElement)
			{
				return ConvertMtr(node, indent, settings);
			}
			if (node is TableCellElement)
			{
				return ConvertMtd(node, indent, settings);
			}
			if (node is AlignGroupElement)
			{
				return ConvertMaligngroup(node, indent, settings);
			}
			if (node is AlignMarkElement)
			{
				return ConvertMalignmark(node, indent, settings);
			}
			if (node is StackElement)
			{
				return ConvertMstack(node, indent, settings);
			}
			if (node is LongDivisionElement)
			{
				return ConvertMlongdiv(node, indent, settings);
			}
			if (node is StackGroupElement)
			{
				return ConvertMsgroup(node, indent, settings);
			}
			if (node is StackRowElement)
			{
				return ConvertMsrow(node, indent, settings);
			}
			if (node is CarriesElement)
			{
				return ConvertMscarries(node, indent, settings);
			}
			if (node is CarryElement)
			{
				return ConvertMscarry(node, indent, settings);
			}
			if (node is StackLineElement)
			{
				return ConvertMsline(node, indent, settings);
			}
			if (node is NoneElement)
			{
				return ConvertNone(node, indent, settings);
			}
			if (node is ActionElement)
			{
				return ConvertMaction(node, indent, settings);
			}
			if (node is StyleElement)
			{
				return ConvertMstyle(node, indent, settings);
			}
			// RowElement is tested last. The row-like types above are passed to GetRowAttributes as RowElement, so
			// they probably derive from it, and moving this test up would send them to
			// ConvertMrow.
			if (node is RowElement)
			{
				return ConvertMrow(node, indent, settings);
			}
			// A node type not listed above yields an empty string, so it and its subtree vanish
			// from the output without any error.
			return "";
		}

		/// <summary>
		/// Writes maction. actiontype and selection are written whenever they are non-null, with no
		/// default check, and each child is converted one level deeper through ConvertChildren.
		/// </summary>
		private string ConvertMaction(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			ActionElement maction = (ActionElement)node;
			// Each writer collects its text in an AQ that starts empty and returns its ex()
			// result.
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(maction, settings);

			keyVal = AppendAttribute(keyVal, "actiontype", maction.iv());
			keyVal = AppendAttribute(keyVal, "selection", maction.kv());

			sb.append(WJ.rL(indent) + "<maction" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</maction" + WJ.sL(">", indent));
			return sb.ex();
		}

		/// <summary>
		/// Writes a self-closing none tag with no attributes at all, so even an id, style or
		/// mathcolor on the node is not written. ConvertMprescripts behaves the same way.
		/// </summary>
		private string ConvertNone(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			AQ sb = new AQ("");
			sb.append(WJ.rL(indent) + "<none/" + WJ.sL(">", indent));
			return sb.ex();
		}

		/// <summary>
		/// Writes msline as an empty start/end pair and converts no children. The attributes go
		/// through FormatAttributes, so WJ.sL is applied once, after the end tag, instead of after
		/// the start tag as CloseStartTag does.
		/// </summary>
		private string ConvertMsline(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			StackLineElement ms = (StackLineElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(ms, settings);
			keyVal = AppendIfNotDefault(keyVal, "position", ms.Ez(), "0");
			// The length is turned into text before the comparison. A zero length becomes "0",
			// equals the default and is left out; a length of 3 is written as length="3".
			keyVal = AppendIfNotDefault(keyVal, "length", Convert.ToString(ms.dv()), "0");
			keyVal = AppendIfNotDefault(keyVal, "leftoverhang", ms.Jz(), ms.Rw().Jz());
			keyVal = AppendIfNotDefault(keyVal, "rightoverhang", ms.Lz(), ms.Rw().Lz());
			// mslinethickness is dropped when it matches either the Rw() value or the settings
			// value.
			keyVal = AppendIfNotDefaults(keyVal, "mslinethickness", ms.Nz(), ms.Rw().Nz(), settings.Nz());

			sb.append(WJ.rL(indent) + "<msline" + FormatAttributes(keyVal) + "></msline" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMscarry(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			CarryElement mc = (CarryElement)node;
			AQ sb = new AQ("");
			// mscarry takes the row attribute set from GetRowAttributes, which accepts only a
			// RowElement.
			string keyVal = GetRowAttributes(mc, settings);

			// The ?? "" turns a null into an empty string, and AppendAttribute skips only null. So
			// location, crossout and carrythickness are written on every mscarry, as location=""
			// when unset.
			keyVal = AppendAttribute(keyVal, "location", mc.uz() ?? "");
			keyVal = AppendAttribute(keyVal, "crossout", mc.wz() ?? "");
			keyVal = AppendAttribute(keyVal, "carrythickness", mc.Az() ?? "");
			sb.append(WJ.rL(indent) + "<mscarry" + CloseStartTag(keyVal, indent));
			// Children go through ConvertInferredRowChildren, which skips the tag of each direct
			// child and writes that child's own children.
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mscarry" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMscarries(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			CarriesElement kb = (CarriesElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(kb, settings);
			// Here position is a number and is written only when it is not exactly 0; a position
			// of 2 is written as position="2".
			keyVal = AppendNumberIfNotDefault(keyVal, "position", kb.Ez(), 0d);
			keyVal = AppendIfNotDefaults(keyVal, "location", kb.uz(), kb.Rw().uz(), settings.uz());
			keyVal = AppendIfNotDefaults(keyVal, "crossout", kb.wz(), kb.Rw().wz(), settings.wz());
			// A null carrythickness becomes "" before the comparison, so it is written as
			// carrythickness="" unless one of the two defaults is also "".
			keyVal = AppendIfNotDefaults(keyVal, "carrythickness", kb.Az() ?? "", kb.Rw().Az(), settings.Az());
			// scriptsizemultiplier is compared as text against settings.bJ() converted to a
			// string. The two must format identically to count as equal.
			keyVal = AppendIfNotDefault(keyVal, "scriptsizemultiplier", kb.yz(), Convert.ToString(settings.bJ()));
			sb.append(WJ.rL(indent) + "<mscarries" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mscarries" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMsrow(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			StackRowElement msrow = (StackRowElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(msrow, settings);
			// position is written only when it is not exactly 0.
			keyVal = AppendNumberIfNotDefault(keyVal, "position", msrow.Ez(), 0d);
			sb.append(WJ.rL(indent) + "<msrow" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</msrow" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMsgroup(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			StackGroupElement msgroup = (StackGroupElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(msgroup, settings);
			keyVal = AppendNumberIfNotDefault(keyVal, "position", msgroup.Ez(), 0d);
			// shift, like position, is compared as a double and left out only when it is exactly
			// 0.
			keyVal = AppendNumberIfNotDefault(keyVal, "shift", msgroup.Cz(), 0d);
			sb.append(WJ.rL(indent) + "<msgroup" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</msgroup" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMlongdiv(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			LongDivisionElement stack = (LongDivisionElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(stack, settings);
			// mlongdiv writes the mstack attribute set and adds longdivstyle. align and stackalign
			// are compared only with the Rw() value; charalign and charspacing are also compared
			// with the settings value.
			keyVal = AppendIfNotDefault(keyVal, "align", stack.ox(), stack.Rw().ox());
			keyVal = AppendIfNotDefault(keyVal, "stackalign", stack.qx(), stack.Rw().qx());
			keyVal = AppendIfNotDefaults(keyVal, "charalign", stack.sx(), stack.Rw().sx(), settings.sx());
			keyVal = AppendIfNotDefaults(keyVal, "charspacing", stack.ux(), stack.Rw().ux(), settings.ux());
			// rowspacing is compared with settings.zI() alone, not with any value from Rw().
			keyVal = AppendIfNotDefault(keyVal, "rowspacing", stack.wx(), settings.zI());
			keyVal = AppendIfNotDefault(keyVal, "longdivstyle", stack.kx(), stack.Rw().kx());
			sb.append(WJ.rL(indent) + "<mlongdiv" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mlongdiv" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMstack(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			StackElement stack = (StackElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(stack, settings);
			// Same attribute rules as ConvertMlongdiv, without longdivstyle.
			keyVal = AppendIfNotDefault(keyVal, "align", stack.ox(), stack.Rw().ox());
			keyVal = AppendIfNotDefault(keyVal, "stackalign", stack.qx(), stack.Rw().qx());
			keyVal = AppendIfNotDefaults(keyVal, "charalign", stack.sx(), stack.Rw().sx(), settings.sx());
			keyVal = AppendIfNotDefaults(keyVal, "charspacing", stack.ux(), stack.Rw().ux(), settings.ux());
			keyVal = AppendIfNotDefault(keyVal, "rowspacing", stack.wx(), settings.zI());
			sb.append(WJ.rL(indent) + "<mstack" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mstack" + WJ.sL(">", indent));
			return sb.ex();
		}

		/// <summary>
		/// malignmark and maligngroup are written as self-closing tags: "/&gt;" is passed to WJ.sL
		/// instead of "&gt;", and no children are converted.
		/// </summary>
		private string ConvertMalignmark(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			AlignMarkElement malignmark = (AlignMarkElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(malignmark, settings);
			keyVal = AppendIfNotDefault(keyVal, "edge", malignmark.ov(), malignmark.Rw().ov());
			sb.append(WJ.rL(indent) + "<malignmark" + FormatAttributes(keyVal) + WJ.sL("/>", indent));
			return sb.ex();
		}

		private string ConvertMaligngroup(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			AlignGroupElement maligngroup = (AlignGroupElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(maligngroup, settings);
			keyVal = AppendIfNotDefault(keyVal, "groupalign", maligngroup.mv(), maligngroup.Rw().mv());
			sb.append(WJ.rL(indent) + "<maligngroup" + FormatAttributes(keyVal) + WJ.sL("/>", indent));
			return sb.ex();
		}

		private string ConvertMtd(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			TableCellElement mtd = (TableCellElement)node;
			AQ sb = new AQ("");
			// mtd gets the row attribute set. columnalign, rowspan and columnspan are written
			// whenever non-null; only groupalign is compared with a default.
			string keyVal = GetRowAttributes(mtd, settings);
			keyVal = AppendAttribute(keyVal, "columnalign", mtd.hA());
			keyVal = AppendAttribute(keyVal, "rowspan", mtd.fB());
			keyVal = AppendAttribute(keyVal, "columnspan", mtd.nA());
			keyVal = AppendIfNotDefault(keyVal, "groupalign", mtd.mv(), mtd.Rw().mv());
			sb.append(WJ.rL(indent) + "<mtd" + CloseStartTag(keyVal, indent));
			// Cell content goes through ConvertInferredRowChildren, so the tag of each direct
			// child of the cell is not written.
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mtd" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMtr(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			TableRowElement mtr = (TableRowElement)node;
			AQ sb = new AQ("");
			string keyVal = GetTableRowAttributes(mtr, settings);
			sb.append(WJ.rL(indent) + "<mtr" + CloseStartTag(keyVal, indent));
			// Each child of the row goes through ConvertNode one level deeper, so cells keep their
			// own mtd tags.
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mtr" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMlabeledtr(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			LabeledRowElement mlabeledtr = (LabeledRowElement)node;
			AQ sb = new AQ("");
			string keyVal = GetTableRowAttributes(mlabeledtr, settings);
			sb.append(WJ.rL(indent) + "<mlabeledtr" + CloseStartTag(keyVal, indent));
			// The label from kD() is written first, one level deeper, and the row's children
			// follow it.
			sb.append(ConvertNode(mlabeledtr.kD(), indent.pK(1), settings));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mlabeledtr" + WJ.sL(">", indent));
			return sb.ex();
		}

		/// <summary>
		/// Shared by mtr and mlabeledtr. rowalign, columnalign and columnspacing are written
		/// whenever non-null, with no default check.
		/// </summary>
		private string GetTableRowAttributes(TableRowElement mr, FormulaSettings settings)
		{
			string keyVal = GetCommonAttributes(mr, settings);
			keyVal = AppendAttribute(keyVal, "rowalign", mr.kz());
			keyVal = AppendAttribute(keyVal, "columnalign", mr.hA());
			keyVal = AppendAttribute(keyVal, "columnspacing", mr.lA());
			return keyVal;
		}

		private string ConvertMtable(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			TableElement mtable = (TableElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mtable, settings);

			// align is left out when it equals the Rw() value or "axis", and rowalign when it
			// equals the Rw() value or "baseline". Any other non-null value, such as align="top",
			// is written.
			keyVal = AppendIfNotDefaults(keyVal, "align", mtable.ox(), mtable.Rw().ox(), "axis");
			keyVal = AppendIfNotDefaults(keyVal, "rowalign", mtable.kz(), mtable.Rw().kz(), "baseline");
			keyVal = AppendIfNotDefault(keyVal, "columnalign", mtable.hA(), mtable.Rw().hA());
			keyVal = AppendIfNotDefault(keyVal, "groupalign", mtable.mv(), mtable.Rw().mv());
			keyVal = AppendIfNotDefault(keyVal, "alignmentscope", mtable.eA(), mtable.Rw().eA());
			// columnwidth is compared only against "auto", while width and height are written
			// whenever non-null.
			keyVal = AppendIfNotDefault(keyVal, "columnwidth", mtable.pA(), "auto");
			keyVal = AppendAttribute(keyVal, "width", mtable.Ou());
			keyVal = AppendAttribute(keyVal, "height", mtable.Pu());
			keyVal = AppendIfNotDefaults(keyVal, "rowspacing", mtable.wx(), mtable.Rw().wx(), settings.wx());
			keyVal = AppendIfNotDefaults(keyVal, "columnspacing", mtable.lA(), mtable.Rw().lA(), settings.lA());
			keyVal = AppendIfNotDefaults(keyVal, "rowlines", mtable.dB(), mtable.Rw().dB(), settings.dB());
			// The row line, column line and frame colors are each compared with Tw().Lt(), and a
			// color equal to it is left out.
			keyVal = AppendIfNotDefault(keyVal, "rowlinescolor", mtable.tC(), mtable.Tw().Lt());
			keyVal = AppendIfNotDefault(keyVal, "rowlineswidth", mtable.vC(), settings.vC());
			keyVal = AppendIfNotDefaults(keyVal, "columnlines", mtable.jA(), mtable.Rw().jA(), settings.jA());
			keyVal = AppendIfNotDefault(keyVal, "columnlinescolor", mtable.lC(), mtable.Tw().Lt());
			keyVal = AppendIfNotDefault(keyVal, "columnlineswidth", mtable.nC(), settings.nC());
			keyVal = AppendIfNotDefaults(keyVal, "frame", mtable.xA(), mtable.Rw().xA(), settings.xA());
			keyVal = AppendIfNotDefault(keyVal, "framecolor", mtable.pC(), mtable.Tw().Lt());
			// framewidth is compared with settings.dJ().
			keyVal = AppendIfNotDefault(keyVal, "framewidth", mtable.rC(), settings.dJ());
			keyVal = AppendIfNotDefaults(keyVal, "framespacing", mtable.zA(), mtable.Rw().zA(), settings.zA());
			// equalrows and equalcolumns are left out when they equal "false" or the Rw() value,
			// so only a differing value such as "true" appears.
			keyVal = AppendIfNotDefaults(keyVal, "equalrows", mtable.vA(), mtable.Rw().vA(), "false");
			keyVal = AppendIfNotDefaults(keyVal, "equalcolumns", mtable.tA(), mtable.Rw().tA(), "false");
			keyVal = AppendIfNotDefaults(keyVal, "side", mtable.hB(), mtable.Rw().hB(), settings.hB());
			keyVal = AppendIfNotDefaults(keyVal, "minlabelspacing", mtable.bB(), mtable.Rw().bB(), settings.bB());
			sb.append(WJ.rL(indent) + "<mtable" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mtable" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMprescripts(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			AQ sb = new AQ("");
			sb.append(WJ.rL(indent) + "<mprescripts/" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMmultiscripts(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			MultiscriptsElement mm = (MultiscriptsElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mm, settings);
			// Each shift is left out when it equals its paired value from Rw().
			keyVal = AppendIfNotDefault(keyVal, "superscriptshift", mm.Fx(), mm.Rw().jB());
			keyVal = AppendIfNotDefault(keyVal, "subscriptshift", mm.Ex(), mm.Rw().Ex());

			sb.append(WJ.rL(indent) + "<mmultiscripts" + CloseStartTag(keyVal, indent));
			sb.append(ConvertChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mmultiscripts" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMunderover(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			UnderOverElement munderover = (UnderOverElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(munderover, settings);
			// With a non-null Rw().cA(), the node's bool is lowered to "true" or "false" and
			// written only when it differs from that text; for example, cA() "false" with mD()
			// true writes accentunder="true". With no such value, accentunder="true" is written
			// only when mD() is true and the underscript is not itself an accent, so "false" is
			// then never written.
			string uval = munderover.Rw().cA();

			string uval2;

			if (uval != null)
			{
				uval2 = Convert.ToString(munderover.mD()).ToLowerInvariant();
				if (!uval.Equals(uval2))
				{
					// These hand-built attributes skip EscapeAttribute, since the value can only
					// be "true" or "false". They end with the same trailing space the Append
					// helpers add.
					keyVal += "accentunder=\"" + uval2 + "\" ";
				}
			}
			else if (munderover.mD() && !munderover.GetUnderscript().IsAccent())
			{
				keyVal += "accentunder=\"" + Convert.ToString(munderover.mD()).ToLowerInvariant() + "\" ";
			}

			// The accent attribute follows the same rule, using Rw().Hy(), IsAccent() and the
			// overscript.
			string oval = munderover.Rw().Hy();
			string oval2;
			if (oval != null)
			{
				oval2 = Convert.ToString(munderover.IsAccent()).ToLowerInvariant();
				if (!oval.Equals(oval2))
				{
					keyVal += "accent=\"" + oval2 + "\" ";
				}
			}
			else if (munderover.IsAccent() && !munderover.GetOverscript().IsAccent())
			{
				keyVal += "accent=\"" + Convert.ToString(munderover.IsAccent()).ToLowerInvariant() + "\" ";
			}

			keyVal = AppendIfNotDefault(keyVal, "align", munderover.ox(), munderover.Rw().ox());
			keyVal = AppendIfNotDefault(keyVal, "underspace", munderover.nD(), settings.nD());
			keyVal = AppendIfNotDefault(keyVal, "overspace", munderover.Vy(), settings.Vy());

			sb.append(WJ.rL(indent) + "<munderover" + CloseStartTag(keyVal, indent));
			// Children are written in the fixed order base, underscript, overscript, each one
			// level deeper.
			sb.append(ConvertNode(munderover.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(munderover.GetUnderscript(), indent.pK(1), settings));
			sb.append(ConvertNode(munderover.GetOverscript(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</munderover" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMover(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			OverElement mover = (OverElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mover, settings);

			// Same accent rule as in ConvertMunderover; the base is then written before the
			// overscript.
			string oval = mover.Rw().Hy();
			if (oval != null)
			{
				string oval2 = Convert.ToString(mover.IsAccent()).ToLowerInvariant();
				if (!oval.Equals(oval2))
				{
					keyVal += "accent=\"" + oval2 + "\" ";
				}
			}
			else if (mover.IsAccent() && !mover.GetOverscript().IsAccent())
			{
				keyVal += "accent=\"" + Convert.ToString(mover.IsAccent()).ToLowerInvariant() + "\" ";
			}

			keyVal = AppendIfNotDefault(keyVal, "align", mover.ox(), mover.Rw().ox());
			keyVal = AppendIfNotDefault(keyVal, "overspace", mover.Vy(), settings.Vy());

			sb.append(WJ.rL(indent) + "<mover" + CloseStartTag(keyVal, indent));
			sb.append(ConvertNode(mover.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(mover.GetOverscript(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</mover" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMunder(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			UnderElement munder = (UnderElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(munder, settings);

			// Same accentunder rule as in ConvertMunderover; the base is then written before the
			// underscript.
			string uval = munder.Rw().cA();
			if (uval != null)
			{
				string uval2 = Convert.ToString(munder.mD()).ToLowerInvariant();
				if (!uval.Equals(uval2))
				{
					keyVal += "accentunder=\"" + uval2 + "\" ";
				}
			}
			else if (munder.mD() && !munder.GetUnderscript().IsAccent())
			{
				keyVal += "accentunder=\"" + Convert.ToString(munder.mD()).ToLowerInvariant() + "\" ";
			}

			keyVal = AppendIfNotDefault(keyVal, "align", munder.ox(), munder.Rw().ox());
			keyVal = AppendIfNotDefault(keyVal, "underspace", munder.nD(), settings.nD());

			sb.append(WJ.rL(indent) + "<munder" + CloseStartTag(keyVal, indent));
			sb.append(ConvertNode(munder.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(munder.GetUnderscript(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</munder" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMsubsup(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			SubSuperscriptElement msubsup = (SubSuperscriptElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(msubsup, settings);
			// Each shift is left out when it equals the value from Rw(). Children follow in base,
			// subscript, superscript order.
			keyVal = AppendIfNotDefault(keyVal, "superscriptshift", msubsup.jB(), msubsup.Rw().jB());
			keyVal = AppendIfNotDefault(keyVal, "subscriptshift", msubsup.Ex(), msubsup.Rw().Ex());

			sb.append(WJ.rL(indent) + "<msubsup" + CloseStartTag(keyVal, indent));
			sb.append(ConvertNode(msubsup.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(msubsup.GetSubscript(), indent.pK(1), settings));
			sb.append(ConvertNode(msubsup.GetSuperscript(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</msubsup" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMsup(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			SuperscriptElement msup = (SuperscriptElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(msup, settings);
			keyVal = AppendIfNotDefault(keyVal, "superscriptshift", msup.jB(), msup.Rw().jB());

			sb.append(WJ.rL(indent) + "<msup" + CloseStartTag(keyVal, indent));
			sb.append(ConvertNode(msup.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(msup.GetSuperscript(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</msup" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMsub(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			SubscriptElement msub = (SubscriptElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(msub, settings);
			keyVal = AppendIfNotDefault(keyVal, "subscriptshift", msub.Ex(), msub.Rw().Ex());

			sb.append(WJ.rL(indent) + "<msub" + CloseStartTag(keyVal, indent));
			sb.append(ConvertNode(msub.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(msub.GetSubscript(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</msub" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMenclose(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			EncloseElement menclose = (EncloseElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(menclose, settings);
			// Each menclose attribute is left out when it equals either the settings value or the
			// Rw() value. AppendIfNotDefaults treats its two defaults alike, so their order does
			// not matter.
			keyVal = AppendIfNotDefaults(keyVal, "notation", menclose.fx(), settings.fx(), menclose.Rw().fx());
			keyVal = AppendIfNotDefaults(keyVal, "linethickness", menclose.Zv(), settings.Zv(), menclose.Rw().vB());
			keyVal = AppendIfNotDefaults(keyVal, "space", menclose.fw(), settings.xB(), menclose.Rw().xB());
			keyVal = AppendIfNotDefaults(keyVal, "rounded", menclose.hx(), settings.zB(), menclose.Rw().zB());

			sb.append(WJ.rL(indent) + "<menclose" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</menclose" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMfenced(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			FencedElement mfenced = (FencedElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(mfenced, settings);
			// When Rw() has no open value, "(" is the default: an open of "(" is left out and "["
			// is written as open="[". Otherwise the Rw() value is the default. close works the
			// same way with ")".
			if (mfenced.Rw().Nv() == null)
			{
				keyVal = AppendIfNotDefault(keyVal, "open", mfenced.Nv(), "(");
			}
			else
			{
				keyVal = AppendIfNotDefault(keyVal, "open", mfenced.Nv(), mfenced.Rw().Nv());
			}
			if (mfenced.Rw().Pv() == null)
			{
				keyVal = AppendIfNotDefault(keyVal, "close", mfenced.Pv(), ")");
			}
			else
			{
				keyVal = AppendIfNotDefault(keyVal, "close", mfenced.Pv(), mfenced.Rw().Pv());
			}
			// separators is compared only with the Rw() value.
			keyVal = AppendIfNotDefault(keyVal, "separators", mfenced.Rv(), mfenced.Rw().Rv());

			sb.append(WJ.rL(indent) + "<mfenced" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mfenced" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMphantom(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			PhantomElement mphantom = (PhantomElement)node;
			AQ sb = new AQ("");
			// mphantom writes only the row attributes and the inferred-row content.
			string keyVal = GetRowAttributes(mphantom, settings);
			sb.append(WJ.rL(indent) + "<mphantom" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mphantom" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMpadded(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			PaddedElement mpadded = (PaddedElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(mpadded, settings);
			// The five size attributes of mpadded are written whenever non-null, with no default
			// comparison.
			keyVal = AppendAttribute(keyVal, "width", mpadded.Ou());
			keyVal = AppendAttribute(keyVal, "lspace", mpadded.my());
			keyVal = AppendAttribute(keyVal, "height", mpadded.Pu());
			keyVal = AppendAttribute(keyVal, "depth", mpadded.Xy());
			keyVal = AppendAttribute(keyVal, "voffset", mpadded.Zy());
			sb.append(WJ.rL(indent) + "<mpadded" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mpadded" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMerror(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			ErrorElement merror = (ErrorElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(merror, settings);
			// The settings error color is cut out of the attribute text. The search string begins
			// with a space, which is the trailing space of the attribute before mathcolor or the
			// leading space from StyleAttribute, and it ends at the closing quote. For example, '
			// id="e" mathcolor="red" ' with mI() "red" becomes ' id="e" '. Only the first match is
			// removed, and a mathcolor with any other value stays.
			string errorColor = " mathcolor=\"" + settings.mI() + "\"";
			if (StringEx.JavaIndexOf(keyVal, errorColor) > -1)
			{
				int index = StringEx.JavaIndexOf(keyVal, errorColor);
				keyVal = StringEx.JavaSubstring(keyVal, 0, index) + StringEx.JavaSubstring(keyVal, index + errorColor.Length, keyVal.Length);
			}

			sb.append(WJ.rL(indent) + "<merror" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</merror" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMroot(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			RootElement mroot = (RootElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mroot, settings);

			// closed is written only when it differs from settings.dC(). The bool goes in by
			// string concatenation, so it appears as True or False.
			if (mroot.cz() != settings.dC())
			{
				keyVal += "closed=\"" + mroot.cz() + "\" ";
			}

			// closedlength is considered only for a closed root and is compared with
			// settings.fC().
			if (mroot.cz())
			{
				keyVal = AppendIfNotDefault(keyVal, "closedlength", mroot.ez(), settings.fC());
			}

			keyVal = AppendIfNotDefault(keyVal, "thickness", mroot.gz(), settings.hC());

			sb.append(WJ.rL(indent) + "<mroot" + CloseStartTag(keyVal, indent));
			// The base is written before the index, each one level deeper.
			sb.append(ConvertNode(mroot.GetBase(), indent.pK(1), settings));
			sb.append(ConvertNode(mroot.GetIndex(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</mroot" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMsqrt(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			SquareRootElement msqrt = (SquareRootElement)node;
			AQ sb = new AQ("");
			// msqrt takes the row attributes and writes its content as an inferred row, whereas
			// mroot takes the common attributes and two fixed children. The closed, closedlength
			// and thickness rules are the same as in mroot.
			string keyVal = GetRowAttributes(msqrt, settings);

			if (msqrt.cz() != settings.dC())
			{
				keyVal += "closed=\"" + msqrt.cz() + "\" ";
			}

			if (msqrt.cz())
			{
				keyVal = AppendIfNotDefault(keyVal, "closedlength", msqrt.ez(), settings.fC());
			}

			keyVal = AppendIfNotDefault(keyVal, "thickness", msqrt.gz(), settings.hC());

			sb.append(WJ.rL(indent) + "<msqrt" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</msqrt" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMfrac(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			FractionElement mfrac = (FractionElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mfrac, settings);

			// linethickness is left out when it matches the settings value or the Rw() value.
			// lineCapMargin and space are compared only with settings values.
			keyVal = AppendIfNotDefaults(keyVal, "linethickness", mfrac.Zv(), settings.Zv(), mfrac.Rw().Zv());
			keyVal = AppendIfNotDefault(keyVal, "lineCapMargin", mfrac.bw(), settings.vI());
			keyVal = AppendIfNotDefault(keyVal, "space", mfrac.fw(), settings.xI());
			// bevelled is compared as text against the inherited style value. With no inherited
			// value, it is written only when true. The bool is written in lower case, as "true" or
			// "false".
			string oval = mfrac.Rw().gA();
			if (oval != null)
			{
				string oval2 = Convert.ToString(mfrac.dw()).ToLowerInvariant();
				if (!oval.Equals(oval2))
				{
					keyVal += "bevelled=\"" + oval2 + "\" ";
				}
			}
			else if (mfrac.dw())
			{
				keyVal += "bevelled=\"" + Convert.ToString(mfrac.dw()).ToLowerInvariant() + "\" ";
			}
			keyVal = AppendIfNotDefault(keyVal, "numalign", mfrac.Vv(), mfrac.Rw().Vv());
			keyVal = AppendIfNotDefault(keyVal, "denomalign", mfrac.Xv(), mfrac.Rw().Xv());

			sb.append(WJ.rL(indent) + "<mfrac" + CloseStartTag(keyVal, indent));
			// The numerator is written before the denominator, each one level deeper.
			sb.append(ConvertNode(mfrac.GetNumerator(), indent.pK(1), settings));
			sb.append(ConvertNode(mfrac.GetDenominator(), indent.pK(1), settings));
			sb.append(WJ.rL(indent) + "</mfrac" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMs(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			StringLiteralElement ms = (StringLiteralElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(ms, settings);
			// lquote and rquote are considered only when they are not a double quote. Any other
			// quote is written unless it equals the Rw() value.
			if (!"\"".Equals(ms.qz()))
			{
				keyVal = AppendIfNotDefault(keyVal, "lquote", ms.qz(), ms.Rw().qz());
			}
			if (!"\"".Equals(ms.sz()))
			{
				keyVal = AppendIfNotDefault(keyVal, "rquote", ms.sz(), ms.Rw().sz());
			}

			// The converted child text is expected to carry both quotes: the lquote length is cut
			// from its start and the rquote length from its end. With double quotes on both sides
			// and child text abc wrapped in them, one character goes from each side, leaving abc.
			string cont = ConvertChildren(node, indent, settings);
			cont = StringEx.JavaSubstring(cont, ms.qz().Length, cont.Length - ms.sz().Length);

			// The ms content sits between the tags in one string, with WJ.sL applied only after
			// the end tag.
			sb.append(WJ.rL(indent) + "<ms" + FormatAttributes(keyVal) + ">" + cont + "</ms" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMspace(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			SpaceElement mspace = (SpaceElement)node;
			AQ sb = new AQ("");
			// mspace goes through GetTokenAttributes, so it gets the line-break and indent
			// attributes as well as the common ones. width, height and depth are dropped when they
			// equal the Rw() values.
			string keyVal = GetTokenAttributes(mspace, settings);
			keyVal = AppendIfNotDefault(keyVal, "width", mspace.Ou(), mspace.Rw().Ou());
			keyVal = AppendIfNotDefault(keyVal, "height", mspace.Pu(), mspace.Rw().Pu());
			keyVal = AppendIfNotDefault(keyVal, "depth", mspace.Xy(), mspace.Rw().Xy());
			sb.append(WJ.rL(indent) + "<mspace" + FormatAttributes(keyVal) + "></mspace" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertText(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			// A text node produces only its escaped characters, with no tag and no WJ.rL or WJ.sL
			// call, so it joins the surrounding tag text directly.
			TextNode mtext = (TextNode)node;
			return EscapeText(mtext.kq());
		}

		private string EscapeText(string source)
		{
			// Only < and > are replaced in text; & and quotes stay as they are. The order of the
			// two replacements does not matter, since neither replacement contains the other
			// character.
			source = WJ.fL(source, "<", "&lt;");
			source = WJ.fL(source, ">", "&gt;");
			return source;
		}

		/// <summary>
		/// Attribute values are written in double quotes, so '"' is escaped as well as '&lt;' and
		/// '&gt;'. '&amp;' passes through as in text, since the reader keeps entity references
		/// literal.
		/// </summary>
		private static string EscapeAttribute(string source)
		{
			source = WJ.fL(source, "<", "&lt;");
			source = WJ.fL(source, ">", "&gt;");
			return WJ.fL(source, "\"", "&quot;");
		}

		private string ConvertMtext(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			TextElement mtext = (TextElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mtext, settings);
			// mtext, mn and mi place the converted children inline between the start and end tags,
			// each child at indent.pK(1).
			sb.append(WJ.rL(indent) + "<mtext" + FormatAttributes(keyVal) + ">" + ConvertChildren(node, indent, settings) + "</mtext" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMo(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			OperatorElement mo = (OperatorElement)node;
			AQ sb = new AQ("");
			string keyVal = GetTokenAttributes(mo, settings);
			// Each operator attribute is left out when it is null or equals its counterpart from
			// Rw(). The counterpart is often a differently named member; for example, form is
			// compared against cy().
			keyVal = AppendIfNotDefault(keyVal, "form", mo.by(), mo.Rw().cy());
			keyVal = AppendIfNotDefault(keyVal, "fence", mo.fy(), mo.Rw().gy());
			keyVal = AppendIfNotDefault(keyVal, "separator", mo.iy(), mo.Rw().jy());
			keyVal = AppendIfNotDefault(keyVal, "lspace", mo.ly(), mo.Rw().my());
			keyVal = AppendIfNotDefault(keyVal, "rspace", mo.oy(), mo.Rw().py());
			keyVal = AppendIfNotDefault(keyVal, "accent", mo.Gy(), mo.Rw().Hy());
			keyVal = AppendIfNotDefault(keyVal, "stretchy", mo.ry(), mo.Rw().sy());
			keyVal = AppendIfNotDefault(keyVal, "maxsize", mo.xy(), mo.Rw().xy());
			keyVal = AppendIfNotDefault(keyVal, "minsize", mo.zy(), mo.Rw().zy());
			keyVal = AppendIfNotDefault(keyVal, "largeop", mo.By(), mo.Rw().Cy());
			keyVal = AppendIfNotDefault(keyVal, "movablelimits", mo.Ey(), mo.Rw().Yw());
			keyVal = AppendIfNotDefault(keyVal, "linebreakmultchar", mo.Ly(), mo.Rw().Ly());

			sb.append(WJ.rL(indent) + "<mo" + FormatAttributes(keyVal) + ">" + ConvertChildren(node, indent, settings) + "</mo" + WJ.sL(">", indent));
			return sb.ex();
		}

		/// <summary>
		/// Adds name="value" with the value escaped and followed by one space, when the value is
		/// non-null and equals neither default. A null value writes nothing, and a null default
		/// never matches because Equals(null) is false. Every attribute produced this way ends in a
		/// space, which separates it from the next one.
		/// </summary>
		private string AppendIfNotDefaults(string attributes, string name, string value, string default1, string default2)
		{
			if (value != null && !value.Equals(default1) && !value.Equals(default2))
			{
				attributes = attributes + name + "=\"" + EscapeAttribute(value) + "\" ";
			}
			return attributes;
		}

		/// <summary>
		/// Writes the attribute for any non-null value, including an empty string, which gives
		/// name="".
		/// </summary>
		private string AppendAttribute(string attributes, string name, string value)
		{
			if (value != null)
			{
				attributes = attributes + name + "=\"" + EscapeAttribute(value) + "\" ";
			}
			return attributes;
		}

		/// <summary>
		/// Single-default form of AppendIfNotDefaults. With value "top" and default "top", nothing
		/// is added.
		/// </summary>
		private string AppendIfNotDefault(string attributes, string name, string value, string defaultValue)
		{
			if (value != null && !value.Equals(defaultValue))
			{
				attributes = attributes + name + "=\"" + EscapeAttribute(value) + "\" ";
			}
			return attributes;
		}

		/// <summary>
		/// Doubles are compared exactly, so -0.0 counts as equal to a 0 default, while NaN never
		/// equals anything and is always written. The number is appended unescaped by string
		/// concatenation, which uses the current culture's number format.
		/// </summary>
		private string AppendNumberIfNotDefault(string attributes, string name, double value, double defaultValue)
		{
			if (value != defaultValue)
			{
				attributes = attributes + name + "=\"" + value + "\" ";
			}
			return attributes;
		}

		/// <summary>
		/// The number is written only when it differs from both defaults, with the same exact
		/// comparison and formatting as AppendNumberIfNotDefault.
		/// </summary>
		private string AppendNumberIfNotDefaults(string attributes, string name, double value, double default1, double default2)
		{
			if (value != default1 && value != default2)
			{
				attributes = attributes + name + "=\"" + value + "\" ";
			}
			return attributes;
		}

		/// <summary>
		/// Same test and output as AppendIfNotDefaults. GetStyleAttributes uses it where a value is
		/// compared with both the parent's value and a settings value.
		/// </summary>
		private string AppendInheritedIfNotDefaults(string attributes, string name, string value, string default1, string default2)
		{
			if (value != null && !value.Equals(default1) && !value.Equals(default2))
			{
				attributes = attributes + name + "=\"" + EscapeAttribute(value) + "\" ";
			}
			return attributes;
		}

		private string GetTokenAttributes(BreakableTokenElement node, FormulaSettings settings)
		{
			string keyVal = GetCommonAttributes(node, settings);
			keyVal = AppendIfNotDefault(keyVal, "linebreak", node.rw(), node.Rw().rw());
			keyVal = AppendIfNotDefault(keyVal, "lineleading", node.Hw(), node.Rw().Hw());
			// A style equal to the Rw().Yz() value is written as the keyword infixlinebreakstyle
			// instead of its own text. This test runs first, so it wins even when the style also
			// equals the Rw().Jw() value. For example, style "before" with Yz() "before" gives
			// linebreakstyle="infixlinebreakstyle". Otherwise the style is written only when it
			// differs from Rw().Jw().
			if (node.Jw() != null)
			{
				string style = node.Jw();
				string infixStyle = node.Rw().Yz();
				string defaultStyle = node.Rw().Jw();
				if (style.Equals(infixStyle))
				{
					keyVal += "linebreakstyle=\"infixlinebreakstyle\" ";
				}
				else if (!style.Equals(defaultStyle))
				{
					keyVal += "linebreakstyle=\"" + EscapeAttribute(style) + "\" ";
				}
			}
			keyVal = AppendIfNotDefault(keyVal, "indentalign", node.tw(), node.Rw().tw());
			keyVal = AppendIfNotDefault(keyVal, "indentshift", node.vw(), node.Rw().vw());
			keyVal = AppendIfNotDefault(keyVal, "indenttarget", node.xw(), node.Rw().xw());
			keyVal = AppendIfNotDefault(keyVal, "indentalignfirst", node.zw(), node.Rw().zw());
			keyVal = AppendIfNotDefault(keyVal, "indentshiftfirst", node.Bw(), node.Rw().Bw());
			keyVal = AppendIfNotDefault(keyVal, "indentalignlast", node.Dw(), node.Rw().Dw());
			keyVal = AppendIfNotDefault(keyVal, "indentshiftlast", node.Fw(), node.Rw().Fw());
			return keyVal;
		}

		private string ConvertMn(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			NumberElement mn = (NumberElement)node;
			AQ sb = new AQ("");
			string keyVal = GetCommonAttributes(mn, settings);
			sb.append(WJ.rL(indent) + "<mn" + FormatAttributes(keyVal) + ">" + ConvertChildren(node, indent, settings) + "</mn" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMi(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			IdentifierElement mi = (IdentifierElement)node;
			AQ sb = new AQ("");
			string keyVal = "";

			// For this case the mathvariant attribute is rewritten before the common attributes
			// are read: "italic" is removed, and any other value is passed through StyleContext.dK. The flag
			// on Tw() is turned off for that time and then set back to true.
			if (mi.pw() && mi.Tw().zJ())
			{
				mi.Tw().pJ(false);
				string mathvariant = mi.GetAttribute("mathvariant");
				if (mathvariant != null && "italic".Equals(mathvariant))
				{
					// Removing or rewriting mathvariant changes the node itself and is not undone
					// after writing; only the Tw() flag is set back afterwards. A second write of
					// the same tree therefore sees the changed mathvariant.
					mi.RemoveAttribute("mathvariant");
				}
				else if (mathvariant != null)
				{
					mathvariant = StyleContext.dK(mathvariant, false);
					mi.SetAttribute("mathvariant", mathvariant);
				}
				// GetCommonAttributes reads mathvariant through GetFontAttributes, so it has to
				// run after the rewrite and before the flag is restored.
				keyVal = GetCommonAttributes(mi, settings);
				mi.Tw().pJ(true);
			}
			else
			{
				keyVal = GetCommonAttributes(mi, settings);
			}

			sb.append(WJ.rL(indent) + "<mi" + FormatAttributes(keyVal) + ">" + ConvertChildren(node, indent, settings) + "</mi" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMglyph(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			GlyphElement mglyph = (GlyphElement)node;
			// mglyph is written without WJ.rL or WJ.sL, so unlike the other elements its text gets
			// no indent handling. src, width, height, valign and alt are written whenever
			// non-null.
			string keyVal = GetCommonAttributes(mglyph, settings);

			keyVal = AppendAttribute(keyVal, "src", mglyph.hw());
			keyVal = AppendAttribute(keyVal, "width", mglyph.Ou());
			keyVal = AppendAttribute(keyVal, "height", mglyph.Pu());
			keyVal = AppendAttribute(keyVal, "valign", mglyph.lw());
			keyVal = AppendAttribute(keyVal, "alt", mglyph.nw());

			AQ sbg = new AQ("");
			sbg.append("<mglyph" + FormatAttributes(keyVal) + "/>");
			return sbg.ex();
		}

		private string ConvertMstyle(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			StyleElement ms = (StyleElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(ms, settings);
			// mstyle writes its row attributes followed by every style value that differs from its
			// parent's, as built by GetStyleAttributes.
			keyVal += GetStyleAttributes(ms, settings);
			sb.append(WJ.rL(indent) + "<mstyle" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mstyle" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMrow(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			RowElement mrow = (RowElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(mrow, settings);
			sb.append(WJ.rL(indent) + "<mrow" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			sb.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));
			return sb.ex();
		}

		private string ConvertMath(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			MathElement math = (MathElement)node;
			AQ sb = new AQ("");
			string keyVal = GetRowAttributes(math, settings);
			keyVal += GetStyleAttributes(math, settings);
			// display="inline" is added only when Rw().Uz() is exactly "false".
			// GetStyleAttributes, called just before, may also write that value as displaystyle
			// when it differs from the parent's.
			string val = math.Rw().Uz();
			if ((val != null) && "false".Equals(val))
			{
				keyVal += "display=\"inline\" ";
			}
			keyVal = AppendAttribute(keyVal, "maxwidth", math.Lw());
			keyVal = AppendAttribute(keyVal, "overflow", math.Nw());
			sb.append(WJ.rL(indent) + "<math" + CloseStartTag(keyVal, indent));
			sb.append(ConvertInferredRowChildren(node, indent, settings));
			// The math end tag is written as "</math>" directly, without WJ.sL, unlike every other
			// end tag.
			sb.append(WJ.rL(indent) + "</math>");
			return sb.ex();
		}

		/// <summary>
		/// The row attribute set is the common attributes plus rowalign and linestyle whenever
		/// non-null, and lineleading unless it equals settings.Hw().
		/// </summary>
		private string GetRowAttributes(RowElement node, FormulaSettings settings)
		{
			string keyVal = GetCommonAttributes(node, settings);
			keyVal = AppendAttribute(keyVal, "rowalign", node.kz());
			keyVal = AppendAttribute(keyVal, "linestyle", node.nz());
			keyVal = AppendIfNotDefault(keyVal, "lineleading", node.Hw(), settings.Hw());
			return keyVal;
		}

		/// <summary>
		/// Builds attributes in a fixed order: style, the font attributes, id, xref, href,
		/// mathcolor, mathbackground, editorSelected, toSelect. The result starts with the space
		/// from StyleAttribute, and each attribute ends in a space.
		/// </summary>
		private string GetCommonAttributes(MathMLElement node, FormulaSettings settings)
		{
			string keyVal = GetFontAttributes(node, settings);
			if (node.GetAttribute("id") != null)
			{
				keyVal += "id=\"" + EscapeAttribute(node.GetAttribute("id")) + "\" ";
			}
			keyVal = AppendAttribute(keyVal, "xref", node.GetXref());
			keyVal = AppendAttribute(keyVal, "href", node.GetHref());
			// mathcolor and mathbackground are dropped when the style attribute already sets color
			// or background; for instance, style "color:red" suppresses mathcolor.
			if (!HasStyleProperty(node, "color"))
			{
				keyVal = AppendAttribute(keyVal, "mathcolor", node.GetAttribute("mathcolor"));
			}
			if (!HasStyleProperty(node, "background"))
			{
				keyVal = AppendAttribute(keyVal, "mathbackground", node.GetAttribute("mathbackground"));
			}
			if (node.GetAttribute("editorSelected") != null)
			{
				keyVal = AppendAttribute(keyVal, "editorSelected", node.GetAttribute("editorSelected"));
			}
			if (node.GetAttribute("toSelect") != null)
			{
				keyVal = AppendAttribute(keyVal, "toSelect", node.GetAttribute("toSelect"));
			}
			return keyVal;
		}

		/// <summary>
		/// True only when att followed by a colon stands at the very start of the style or right
		/// after a semicolon, matched on the exact text. "background-color:red" does not count as
		/// color, and neither does "a:1; color:red", because of the space after the semicolon. An
		/// empty or missing style gives false.
		/// </summary>
		private bool HasStyleProperty(MathMLElement node, string att)
		{
			string value = node.GetAttribute("style");
			if (value == null || value.Length == 0)
			{
				return false;
			}
			if (StringEx.JavaIndexOf(value, att + ":") == 0)
			{
				return true;
			}
			if (StringEx.JavaIndexOf(value, ";" + att + ":") > -1)
			{
				return true;
			}
			return false;
		}

		private string GetFontAttributes(MathMLElement node, FormulaSettings settings)
		{
			string keyVal = StyleAttribute(node, settings);
			keyVal = AppendAttribute(keyVal, "mathvariant", node.GetAttribute("mathvariant"));
			keyVal = AppendAttribute(keyVal, "fontweight", node.GetAttribute("fontweight"));
			keyVal = AppendAttribute(keyVal, "fontstyle", node.GetAttribute("fontstyle"));
			keyVal = AppendAttribute(keyVal, "mathsize", node.GetAttribute("mathsize"));
			keyVal = AppendAttribute(keyVal, "dir", node.GetAttribute("dir"));
			return keyVal;
		}

		/// <summary>
		/// The result always begins with one space, even when there is no style. A non-empty style
		/// is escaped and followed by a space, giving ' style="color:red" '.
		/// </summary>
		public static string StyleAttribute(MathMLElement node, FormulaSettings settings)
		{
			string keyVal = " ";
			string value = node.GetAttribute("style");
			if (value != null && value.Length > 0)
			{
				keyVal += "style=\"" + EscapeAttribute(value) + "\" ";
			}
			return keyVal;
		}

		/// <summary>
		/// Writes the children of each direct child, not the direct children themselves. A node
		/// whose list holds one row with children a and b comes out as a and b, each one level
		/// deeper, and the row's own tag and attributes are not written. The generated and
		/// ignoreNode checks in ConvertNode therefore apply only to those grandchildren. A null
		/// child list writes nothing.
		/// </summary>
		private string ConvertInferredRowChildren(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			AQ sb = new AQ("");
			XP content = node.us();
			if (content != null)
			{
				for (int i = 0; i < content.size(); i++)
				{
					MathMLElement child = (MathMLElement)content.get(i);
					sb.append(ConvertChildren(child, indent, settings));
				}
			}
			return sb.ex();
		}

		/// <summary>
		/// Converts each direct child with ConvertNode at indent.pK(1), casting every child to
		/// MathMLElement. A null child list yields an empty string.
		/// </summary>
		private string ConvertChildren(IMathMLNode node, TJ indent, FormulaSettings settings)
		{
			AQ sb = new AQ("");
			XP content = node.us();
			if (content != null)
			{
				for (int i = 0; i < content.size(); i++)
				{
					MathMLElement child = (MathMLElement)content.get(i);
					sb.append(ConvertNode(child, indent.pK(1), settings));
				}
			}
			return sb.ex();
		}

		private string GetStyleAttributes(MathMLElement node, FormulaSettings settings)
		{
			// la holds this node's Rw() values and ra its parent's. A node without a parent is
			// compared against a new YA instead.
			YA la = node.Rw();
			YA ra = new YA();
			if (node.GetParent() != null)
			{
				MathMLElement parent = node.GetParent();
				ra = parent.Rw();
			}
			string att = "";

			// Each value is written only when it differs from the parent's, so a scriptlevel equal
			// to the parent's is left out, and a null value is never written. The calls that take
			// a third default also drop a value equal to the settings value.
			att = AppendIfNotDefault(att, "scriptlevel", la.Sz(), ra.Sz());
			att = AppendIfNotDefault(att, "displaystyle", la.Uz(), ra.Uz());
			// scriptsizemultiplier is compared as a number, and settings.Wz() is turned into text
			// before scriptminsize is compared with it.
			att = AppendNumberIfNotDefaults(att, "scriptsizemultiplier", la.yz(), ra.yz(), settings.yz());
			att = AppendInheritedIfNotDefaults(att, "scriptminsize", la.Wz(), ra.Wz(), Convert.ToString(settings.Wz()));
			att = AppendIfNotDefault(att, "infixlinebreakstyle", la.Yz(), ra.Yz());
			att = AppendInheritedIfNotDefaults(att, "decimalpoint", la.aA(), ra.aA(), settings.aA());
			att = AppendIfNotDefault(att, "accent", la.Hy(), ra.Hy());
			att = AppendIfNotDefault(att, "accentunder", la.cA(), ra.cA());
			att = AppendIfNotDefault(att, "align", la.ox(), ra.ox());
			att = AppendIfNotDefault(att, "alignmentscope", la.eA(), ra.eA());
			att = AppendIfNotDefault(att, "bevelled", la.gA(), ra.gA());
			att = AppendIfNotDefault(att, "charalign", la.sx(), ra.sx());
			att = AppendIfNotDefault(att, "charspacing", la.ux(), ra.ux());
			att = AppendIfNotDefault(att, "close", la.Pv(), ra.Pv());
			att = AppendIfNotDefault(att, "columnalign", la.hA(), ra.hA());
			att = AppendIfNotDefault(att, "columnlines", la.jA(), ra.jA());
			att = AppendIfNotDefault(att, "columnspacing", la.lA(), ra.lA());
			att = AppendIfNotDefault(att, "columnspan", la.nA(), ra.nA());
			att = AppendIfNotDefault(att, "columnwidth", la.pA(), ra.pA());
			att = AppendIfNotDefault(att, "crossout", la.wz(), ra.wz());
			att = AppendIfNotDefault(att, "denomalign", la.Xv(), ra.Xv());
			att = AppendIfNotDefault(att, "depth", la.Xy(), ra.Xy());
			att = AppendIfNotDefault(att, "dir", la.rA(), ra.rA());
			att = AppendIfNotDefault(att, "edge", la.ov(), ra.ov());
			att = AppendIfNotDefault(att, "equalcolumns", la.tA(), ra.tA());
			att = AppendIfNotDefault(att, "equalrows", la.vA(), ra.vA());
			att = AppendIfNotDefault(att, "fence", la.gy(), ra.gy());
			att = AppendIfNotDefault(att, "form", la.cy(), ra.cy());
			att = AppendIfNotDefault(att, "frame", la.xA(), ra.xA());
			att = AppendIfNotDefault(att, "framespacing", la.zA(), ra.zA());
			att = AppendIfNotDefault(att, "groupalign", la.mv(), ra.mv());
			att = AppendIfNotDefault(att, "height", la.Pu(), ra.Pu());
			att = AppendIfNotDefault(att, "indentalign", la.tw(), ra.tw());
			att = AppendIfNotDefault(att, "indentalignfirst", la.zw(), ra.zw());
			att = AppendIfNotDefault(att, "indentalignlast", la.Dw(), ra.Dw());
			att = AppendIfNotDefault(att, "indentshift", la.vw(), ra.vw());
			att = AppendIfNotDefault(att, "indentshiftfirst", la.Bw(), ra.Bw());
			att = AppendIfNotDefault(att, "indentshiftlast", la.Fw(), ra.Fw());
			att = AppendIfNotDefault(att, "indenttarget", la.xw(), ra.xw());
			att = AppendIfNotDefault(att, "largeop", la.Cy(), ra.Cy());
			att = AppendIfNotDefault(att, "leftoverhang", la.Jz(), ra.Jz());
			att = AppendIfNotDefault(att, "length", la.dv(), ra.dv());
			att = AppendIfNotDefault(att, "linebreak", la.rw(), ra.rw());
			att = AppendIfNotDefault(att, "linebreakmultchar", la.Ly(), ra.Ly());
			att = AppendIfNotDefault(att, "linebreakstyle", la.Jw(), ra.Jw());
			att = AppendIfNotDefault(att, "lineleading", la.Hw(), ra.Hw());
			att = AppendIfNotDefault(att, "linethickness", la.Zv(), ra.Zv());
			att = AppendIfNotDefault(att, "location", la.uz(), ra.uz());
			att = AppendIfNotDefault(att, "longdivstyle", la.kx(), ra.kx());
			att = AppendInheritedIfNotDefaults(att, "lquote", la.qz(), ra.qz(), settings.qz());
			att = AppendIfNotDefault(att, "lspace", la.my(), ra.my());
			att = AppendIfNotDefault(att, "maxsize", la.xy(), ra.xy());
			att = AppendIfNotDefault(att, "minlabelspacing", la.bB(), ra.bB());
			att = AppendIfNotDefault(att, "minsize", la.zy(), ra.zy());
			att = AppendIfNotDefault(att, "movablelimits", la.Yw(), ra.Yw());
			att = AppendIfNotDefault(att, "mslinethickness", la.Nz(), ra.Nz());
			att = AppendIfNotDefault(att, "notation", la.fx(), ra.fx());
			att = AppendIfNotDefault(att, "numalign", la.Vv(), ra.Vv());
			att = AppendIfNotDefault(att, "open", la.Nv(), ra.Nv());
			att = AppendIfNotDefault(att, "position", la.Ez(), ra.Ez());
			att = AppendIfNotDefault(att, "rightoverhang", la.Lz(), ra.Lz());
			att = AppendIfNotDefault(att, "rowalign", la.kz(), ra.kz());
			att = AppendIfNotDefault(att, "rowlines", la.dB(), ra.dB());
			att = AppendIfNotDefault(att, "rowspacing", la.wx(), ra.wx());
			att = AppendIfNotDefault(att, "rowspan", la.fB(), ra.fB());
			att = AppendInheritedIfNotDefaults(att, "rquote", la.sz(), ra.sz(), settings.sz());
			att = AppendIfNotDefault(att, "rspace", la.py(), ra.py());
			att = AppendIfNotDefault(att, "selection", la.kv(), ra.kv());
			att = AppendIfNotDefault(att, "separators", la.Rv(), ra.Rv());
			att = AppendIfNotDefault(att, "shift", la.Cz(), ra.Cz());
			att = AppendIfNotDefault(att, "side", la.hB(), ra.hB());
			att = AppendIfNotDefault(att, "stackalign", la.qx(), ra.qx());
			att = AppendIfNotDefault(att, "stretchy", la.sy(), ra.sy());
			att = AppendIfNotDefault(att, "subscriptshift", la.Ex(), ra.Ex());
			att = AppendIfNotDefault(att, "superscriptshift", la.jB(), ra.jB());
			att = AppendIfNotDefault(att, "symmetric", la.vy(), ra.vy());
			att = AppendIfNotDefault(att, "valign", la.lw(), ra.lw());
			att = AppendIfNotDefault(att, "voffset", la.Zy(), ra.Zy());
			att = AppendIfNotDefault(att, "width", la.Ou(), ra.Ou());
			att = AppendIfNotDefault(att, "enclosethickness", la.vB(), ra.vB());
			att = AppendIfNotDefault(att, "enclosespace", la.xB(), ra.xB());
			return att;
		}

		/// <summary>
		/// Applies WJ.eL to the attribute text. When anything is left, one space separates it from
		/// the tag name, then "&gt;" goes through WJ.sL. An element without attributes becomes
		/// "&lt;mrow" followed directly by the WJ.sL result.
		/// </summary>
		private string CloseStartTag(string val, TJ indent)
		{
			string retVal = WJ.eL(val);
			if (retVal.Length > 0)
			{
				retVal = " " + retVal;
			}
			retVal += WJ.sL(">", indent);
			return retVal;
		}

		/// <summary>
		/// Same as CloseStartTag without the closing "&gt;"; callers add the closing text
		/// themselves.
		/// </summary>
		private string FormatAttributes(string val)
		{
			string retVal = WJ.eL(val);
			if (retVal.Length > 0)
			{
				retVal = " " + retVal;
			}
			return retVal;
		}
	}

}
