/*
 * Builds the element tree for a MathML string. A static Parse creates a translator, which resets
 * the XmlTreeNode flags, runs the text through WJ.nL and XmlTreeReader, passes the tree to
 * ContentMathConverter.bG, then walks the result with Translate. Translate maps each element name
 * to a Build method, adds the shared attributes through AddAttributeIDStyleClass, and recurses
 * into the children. Each element is therefore built and given its attributes before any of its
 * children. Most values resolve the same way: a non-empty XML attribute wins, then the value in
 * the element's YA style, then a configuration default where one is given. The static helpers at
 * the end build operator and text elements that copy style from a parent.
 */
using System;

namespace quaberia
{

	//
	//Translates MathML (XML) to a tree of layout objects. This class maps each
	//MathML element to the corresponding object and applies its attributes.
	//
	public class MathMLTranslator
	{

		/// <summary>
		/// Supplies every default used when an attribute is absent; it is read by almost every
		/// Build method.
		/// </summary>
		private FormulaSettings config;

		/// <summary>
		/// Supplies ids for elements without an id attribute; ids are requested in depth-first
		/// order, parents before children.
		/// </summary>
		private IJ idGenerator;

		/// <summary>
		/// Only the first math or mathml element this translator meets becomes a MathElement; later
		/// ones are built as mrow. Each static Parse creates a new translator, so every parse
		/// starts with this flag true.
		/// </summary>
		private bool firstMath = true;

		//
		//Creates the translator.
		//
		//@param config
		//          the configuration providing the default values.
		//
		public MathMLTranslator(FormulaSettings config)
		{
			this.config = config;
			this.idGenerator = new IJ();
		}

		//
		//Convert a MathML String to an Object that represent it in architecture
		//of the Object component, using a new context built from the configuration.
		//
		//@param mathML
		//          the MathML String
		//@param config
		//          the configuration
		//@return the Object component.
		//
		public static MathMLElement Parse(string mathML, FormulaSettings config)
		{
			// A new StyleContext receives config through nJ, and the translation is then done by
			// the overload taking an explicit context.
			StyleContext context = new StyleContext();
			context.nJ(config);
			return Parse(mathML, config, context);
		}

		//
		//Convert a MathML String to an Object that represent it in architecture
		//of the Object component, a global context is needed.This context is refered
		//by the context object.
		//
		//@param mathML
		//          the MathML String
		//@param config
		//          the configuration
		//@param initContext
		//          the context needed to convert to Object component
		//@return the Object component.
		//
		public static MathMLElement Parse(string mathML, FormulaSettings config, StyleContext initContext)
		{
			// When the root is not a MathElement, for example a document whose root is an mrow, it
			// is wrapped in a new parentless MathElement that takes the child's Rw() style. Either
			// way the caller gets a MathElement with the context applied.
			MathMLTranslator api = new MathMLTranslator(config);
			MathMLElement parsed = api.Parse(mathML);
			if (parsed is MathElement)
			{
				parsed.ApplyContext(initContext);
				return parsed;
			}
			MathElement top = new MathElement(null);
			top.Sw(parsed.Rw());
			top.AddChild(parsed);
			top.ApplyContext(initContext);
			return top;
		}

		//
		//Convert a MathML String to an Object that represent it in architecture
		//of the Object component (without context).
		//
		//@param mathML
		//          the MathML String
		//@return the Object component.
		//
		private MathMLElement Parse(string mathML)
		{
			// These are static fields on XmlTreeNode shared by every parse, so each call resets
			// them before reading.
			XmlTreeNode.paa = false;
			XmlTreeNode.qaa = false;
			mathML = WJ.nL(mathML, "<!--", "-->");
			XmlTreeNode xML = XmlTreeReader.Parse(mathML);

			return Parse2(xML);
		}

		//
		//Convert a MathML document to internal representation of
		//MathML, without context.
		//
		//@return the object Component.
		//
		private MathMLElement Parse2(XmlTreeNode xml)
		{
			ContentMathConverter normalizer = new ContentMathConverter(config);
			// Translation works on the tree returned by normalizer.bG, not on the one
			// XmlTreeReader produced.
			xml = normalizer.bG(xml);
			// The root is translated with a null parent, so buildStyle starts it from a new YA.
			MathMLElement ret = Translate(xml, null);

			return ret;
		}

		//
		// Translate MathML document to an internal representation of
		// MathML.
		//
		//@param xml
		//          the XML element to translate.
		//@param parent
		//          the parent of the object to build.
		//@return the object built, or null if the element is not supported.
		//
		private MathMLElement Translate(XmlTreeNode xml, MathMLElement parent)
		{

			MathMLElement current = null;

			// A null local name marks a text node, which BuildText turns into a TextNode or drops.
			string name = xml.localName();
			if (name == null)
			{
				current = BuildText(xml, parent);
			}
			else
			{
				// Names are lowercased and lose any prefix before matching: "M:MFRAC" becomes
				// "m:mfrac" and then "mfrac".
				name = name.ToLower();

				if (System.StringEx.JavaIndexOf(name, ":") > -1)
				{
					name = System.StringEx.JavaSubstring(name, System.StringEx.JavaIndexOf(name, ":") + 1, name.Length);
				}
				if (name.Equals("math") || name.Equals("mathml"))
				{
					// The first math element turns the flag off, so a nested math element falls
					// through to the mrow branch below.
					if (firstMath == true)
					{
						firstMath = false;
					}
					else
					{
						name = "mrow";
					}
				}
				if (name.Equals("mrow"))
				{
					current = BuildMRow(xml, parent);
				}
				else if (name.Equals("math") || name.Equals("mathml"))
				{
					current = BuildMath(xml, parent);
				}
				// mstyle 
				else if (name.Equals("mstyle"))
				{
					current = BuildMStyle(xml, parent);
				}
				else if (name.Equals("mglyph"))
				{
					current = BuildMGlyph(xml, parent);
				}
				// token elements
				else if (name.Equals("mi"))
				{
					current = BuildMI(xml, parent);
				}
				else if (name.Equals("mn"))
				{
					current = BuildMN(xml, parent);
				}
				else if (name.Equals("mo"))
				{
					current = BuildMO(xml, parent);
				}
				else if (name.Equals("mtext"))
				{
					current = BuildMText(xml, parent);
				}
				else if (name.Equals("mspace"))
				{
					current = BuildMSpace(xml, parent);
				}
				else if (name.Equals("ms"))
				{
					current = BuildMS(xml, parent);
				}
				else if (name.Equals("mfrac"))
				{
					current = BuildMFrac(xml, parent);
				}
				else if (name.Equals("msqrt"))
				{
					current = BuildMSqrt(xml, parent);
				}
				else if (name.Equals("mroot"))
				{
					current = BuildMRoot(xml, parent);
				}
				else if (name.Equals("merror"))
				{
					current = BuildMError(xml, parent);
				}
				else if (name.Equals("mpadded"))
				{
					current = BuildMPadded(xml, parent);
				}
				else if (name.Equals("mphantom"))
				{
					current = BuildMPhantom(xml, parent);
				}
				else if (name.Equals("mfenced"))
				{
					current = BuildMFenced(xml, parent);
				}
				else if (name.Equals("menclose"))
				{
					current = BuildMEnclose(xml, parent);
				}
				else if (name.Equals("msub"))
				{
					current = BuildMSub(xml, parent);
				}
				else if (name.Equals("msup"))
				{
					current = BuildMSup(xml, parent);
				}
				else if (name.Equals("msubsup"))
				{
					current = BuildMSubsup(xml, parent);
				}
				else if (name.Equals("munder"))
				{
					current = BuildMUnder(xml, parent);
				}
				else if (name.Equals("mover"))
				{
					current = BuildMOver(xml, parent);
				}
				else if (name.Equals("munderover"))
				{
					current = BuildMUnderOver(xml, parent);
				}
				else if (name.Equals("mmultiscripts"))
				{
					current = BuildMMultiscript(xml, parent);
				}
				else if (name.Equals("mprescripts"))
				{
					// mprescripts and none have no Build method and are constructed directly; the
					// shared attributes below still apply to them.
					current = new PrescriptsElement(parent);
				}
				else if (name.Equals("mtable"))
				{
					current = BuildMTable(xml, parent);
				}
				else if (name.Equals("mlabeledtr"))
				{
					current = BuildMLabeledTr(xml, parent);
				}
				else if (name.Equals("mtr"))
				{
					current = BuildMTr(xml, parent);
				}
				else if (name.Equals("mtd"))
				{
					current = BuildMTd(xml, parent);
				}
				else if (name.Equals("maligngroup"))
				{
					current = BuildMAlignGroup(xml, parent);
				}
				else if (name.Equals("malignmark"))
				{
					current = BuildMAlignMark(xml, parent);
				}
				else if (name.Equals("mstack"))
				{
					current = BuildMStack(xml, parent);
				}
				else if (name.Equals("mlongdiv"))
				{
					current = BuildMLongDiv(xml, parent);
				}
				else if (name.Equals("msgroup"))
				{
					current = BuildMsGroup(xml, parent);
				}
				else if (name.Equals("msrow"))
				{
					current = BuildMsRow(xml, parent);
				}
				else if (name.Equals("mscarries"))
				{
					current = BuildMsCarries(xml, parent);
				}
				else if (name.Equals("mscarry"))
				{
					current = BuildMsCarry(xml, parent);
				}
				else if (name.Equals("msline"))
				{
					current = BuildMsLine(xml, parent);
				}
				else if (name.Equals("none"))
				{
					current = new NoneElement(parent);
				}
				else if (name.Equals("maction"))
				{
					current = BuildMAction(xml, parent);
				}
			}
			// Unknown names and dropped text return null, and translateChildren skips null, so the
			// whole subtree under an unsupported element is lost.
			if (current == null)
			{
				return null;
			}
			// The shared attributes are applied before the children are translated, so each child
			// is built under a parent whose attributes are already set.
			AddAttributeIDStyleClass(xml, current);
			translateChildren(xml, current);
			return current;
		}

		//
		//Tells whether the name is a supported MathML element.
		//
		//@param name
		//          the element name.
		//
		public static bool isElement(string name)
		{
			// Matching is exact: unlike Translate this check neither lowercases nor strips a
			// prefix, so "MFRAC" and "m:mfrac" return false. The names are the same ones Translate
			// handles.
			if (name.Equals("math") || name.Equals("mathml") || name.Equals("mrow") || name.Equals("mstyle") || name.Equals("mglyph") || name.Equals("mi") || name.Equals("mn") || name.Equals("mo") || name.Equals("mtext") || name.Equals("mspace") || name.Equals("ms") || name.Equals("mfrac") || name.Equals("msqrt") || name.Equals("mroot") || name.Equals("merror") || name.Equals("mpadded") || name.Equals("mphantom") || name.Equals("mfenced") || name.Equals("menclose") || name.Equals("msub") || name.Equals("msup") || name.Equals("msubsup") || name.Equals("munder") || name.Equals("mover") || name.Equals("munderover") || name.Equals("mmultiscripts") || name.Equals("mprescripts") || name.Equals("mtable") || name.Equals("mlabeledtr") || name.Equals("mtr") || name.Equals("mtd") || name.Equals("maligngroup") || name.Equals("malignmark") || name.Equals("mstack") || name.Equals("mlongdiv") || name.Equals("msgroup") || name.Equals("msrow") || name.Equals("mscarries") || name.Equals("mscarry") || name.Equals("msline") || name.Equals("none") || name.Equals("maction"))
			{
				return true;
			}
			return false;
		}
		private string readText(XmlTreeNode xml)
		{
			// The text is passed through WJ.eL and CharacterEntities.iu with an empty second
			// argument; a null or empty result becomes null so BuildText can drop it.
			string text = xml.GetText();
			text = WJ.eL(text);
			text = CharacterEntities.iu(text, "");
			if (text == null || text.Length == 0)
			{
				return null;
			}
			return text;
		}
		private YA buildStyle(XmlTreeNode xml, MathMLElement parent)
		{

			// Starts from the parent's Rw().Rz() when the parent has a style, otherwise from a new
			// YA. Attributes on this element then overwrite single entries.
			YA style = new YA();
			if (parent != null && parent.Rw() != null)
			{
				style = parent.Rw().Rz();
			}

			// JX is read through .Length, so a missing attribute must come back as a string, not
			// null; an attribute given as "" is treated as absent.
			if (xml.JX("scriptlevel").Length > 0)
			{
				style.Tz(xml.JX("scriptlevel"));
			}
			if (xml.JX("displaystyle").Length > 0)
			{
				style.Vz(xml.JX("displaystyle"));
			}
			if (xml.JX("scriptsizemultiplier").Length > 0)
			{
				// The value is converted by FN.RR with 0.65 as its second argument. Without the
				// attribute config.yz() is stored, replacing any value from the parent.
				style.zz(FN.RR(xml.JX("scriptsizemultiplier"), 0.65));
			}
			else
			{
				style.zz(config.yz());
			}
			if (xml.JX("scriptminsize").Length > 0)
			{
				style.Xz(xml.JX("scriptminsize"));
			}
			else
			{
				// string.Concat gives Xz the string form of config.Wz(); as with
				// scriptsizemultiplier, an absent attribute brings back the configuration value
				// instead of the parent's.
				style.Xz(string.Concat(config.Wz()));
			}
			if (xml.JX("infixlinebreakstyle").Length > 0)
			{
				style.Zz(xml.JX("infixlinebreakstyle"));
			}
			if (xml.JX("decimalpoint").Length > 0)
			{
				// decimalpoint, from the attribute or from config.aA(), is always passed through
				// CharacterEntities.gu.
				style.bA(CharacterEntities.gu(xml.JX("decimalpoint")));
			}
			else
			{
				style.bA(CharacterEntities.gu(config.aA()));
			}
			if (xml.JX("accent").Length > 0)
			{
				style.Iy(xml.JX("accent"));
			}
			if (xml.JX("accentunder").Length > 0)
			{
				style.dA(xml.JX("accentunder"));
			}
			if (xml.JX("align").Length > 0)
			{
				style.px(xml.JX("align"));
			}
			if (xml.JX("alignmentscope").Length > 0)
			{
				style.fA(xml.JX("alignmentscope"));
			}
			if (xml.JX("bevelled").Length > 0)
			{
				style.ew(xml.JX("bevelled"));
			}
			if (xml.JX("charalign").Length > 0)
			{
				style.tx(xml.JX("charalign"));
			}
			if (xml.JX("charspacing").Length > 0)
			{
				style.vx(xml.JX("charspacing"));
			}
			if (xml.JX("close").Length > 0)
			{
				style.Qv(xml.JX("close"));
			}
			if (xml.JX("columnalign").Length > 0)
			{
				style.iA(xml.JX("columnalign"));
			}
			if (xml.JX("columnlines").Length > 0)
			{
				style.kA(xml.JX("columnlines"));
			}
			if (xml.JX("columnspacing").Length > 0)
			{
				style.mA(xml.JX("columnspacing"));
			}
			if (xml.JX("columnspan").Length > 0)
			{
				style.oA(xml.JX("columnspan"));
			}
			if (xml.JX("columnwidth").Length > 0)
			{
				style.qA(xml.JX("columnwidth"));
			}
			if (xml.JX("crossout").Length > 0)
			{
				style.xz(xml.JX("crossout"));
			}
			if (xml.JX("denomalign").Length > 0)
			{
				style.Yv(xml.JX("denomalign"));
			}
			if (xml.JX("depth").Length > 0)
			{
				style.Yy(xml.JX("depth"));
			}
			if (xml.JX("dir").Length > 0)
			{
				style.sA(xml.JX("dir"));
			}
			else
			{
				// dir also falls back to config.rA() whenever the element has no dir attribute of
				// its own.
				style.sA(config.rA());
			}
			if (xml.JX("edge").Length > 0)
			{
				style.pv(xml.JX("edge"));
			}
			if (xml.JX("equalcolumns").Length > 0)
			{
				style.uA(xml.JX("equalcolumns"));
			}
			if (xml.JX("equalrows").Length > 0)
			{
				style.wA(xml.JX("equalrows"));
			}
			if (xml.JX("fence").Length > 0)
			{
				style.hy(xml.JX("fence"));
			}
			if (xml.JX("form").Length > 0)
			{
				style.dy(xml.JX("form"));
			}
			if (xml.JX("frame").Length > 0)
			{
				style.yA(xml.JX("frame"));
			}
			if (xml.JX("framespacing").Length > 0)
			{
				style.aB(xml.JX("framespacing"));
			}
			if (xml.JX("groupalign").Length > 0)
			{
				style.nv(xml.JX("groupalign"));
			}
			if (xml.JX("height").Length > 0)
			{
				style.kw(xml.JX("height"));
			}
			if (xml.JX("indentalign").Length > 0)
			{
				style.uw(xml.JX("indentalign"));
			}
			if (xml.JX("indentalignfirst").Length > 0)
			{
				style.Aw(xml.JX("indentalignfirst"));
			}
			if (xml.JX("indentalignlast").Length > 0)
			{
				style.Ew(xml.JX("indentalignlast"));
			}
			if (xml.JX("indentshift").Length > 0)
			{
				style.ww(xml.JX("indentshift"));
			}
			if (xml.JX("indentshiftfirst").Length > 0)
			{
				style.Cw(xml.JX("indentshiftfirst"));
			}
			if (xml.JX("indentshiftlast").Length > 0)
			{
				style.Gw(xml.JX("indentshiftlast"));
			}
			if (xml.JX("indenttarget").Length > 0)
			{
				style.yw(xml.JX("indenttarget"));
			}
			if (xml.JX("largeop").Length > 0)
			{
				style.Dy(xml.JX("largeop"));
			}
			if (xml.JX("leftoverhang").Length > 0)
			{
				style.Kz(xml.JX("leftoverhang"));
			}
			if (xml.JX("length").Length > 0)
			{
				style.Iz(xml.JX("length"));
			}
			if (xml.JX("linebreak").Length > 0)
			{
				style.sw(xml.JX("linebreak"));
			}
			if (xml.JX("linebreakmultchar").Length > 0)
			{
				style.My(xml.JX("linebreakmultchar"));
			}
			if (xml.JX("linebreakstyle").Length > 0)
			{
				style.Kw(xml.JX("linebreakstyle"));
			}
			if (xml.JX("lineleading").Length > 0)
			{
				style.Iw(xml.JX("lineleading"));
			}
			if (xml.JX("linethickness").Length > 0)
			{
				style.aw(xml.JX("linethickness"));
			}
			if (xml.JX("location").Length > 0)
			{
				style.vz(xml.JX("location"));
			}
			if (xml.JX("longdivstyle").Length > 0)
			{
				style.lx(xml.JX("longdivstyle"));
			}
			if (xml.JX("lquote").Length > 0)
			{
				style.rz(xml.JX("lquote"));
			}
			// The configuration quote is used only when the style still has none, so a quote from
			// a parent is kept.
			if (style.qz() == null)
			{
				style.rz(config.qz());
			}
			if (xml.JX("lspace").Length > 0)
			{
				style.ny(xml.JX("lspace"));
			}
			if (xml.JX("maxsize").Length > 0)
			{
				style.yy(xml.JX("maxsize"));
			}
			if (xml.JX("minlabelspacing").Length > 0)
			{
				style.cB(xml.JX("minlabelspacing"));
			}
			if (xml.JX("minsize").Length > 0)
			{
				style.Ay(xml.JX("minsize"));
			}
			if (xml.JX("movablelimits").Length > 0)
			{
				style.Fy(xml.JX("movablelimits"));
			}
			if (xml.JX("mslinethickness").Length > 0)
			{
				style.Oz(xml.JX("mslinethickness"));
			}
			if (xml.JX("notation").Length > 0)
			{
				style.gx(xml.JX("notation"));
			}
			if (xml.JX("numalign").Length > 0)
			{
				style.Wv(xml.JX("numalign"));
			}
			if (xml.JX("open").Length > 0)
			{
				style.Ov(xml.JX("open"));
			}
			if (xml.JX("position").Length > 0)
			{
				style.Fz(xml.JX("position"));
			}
			if (xml.JX("rightoverhang").Length > 0)
			{
				style.Mz(xml.JX("rightoverhang"));
			}
			if (xml.JX("rowalign").Length > 0)
			{
				style.lz(xml.JX("rowalign"));
			}
			if (xml.JX("rowlines").Length > 0)
			{
				style.eB(xml.JX("rowlines"));
			}
			if (xml.JX("rowspacing").Length > 0)
			{
				style.xx(xml.JX("rowspacing"));
			}
			if (xml.JX("rowspan").Length > 0)
			{
				style.gB(xml.JX("rowspan"));
			}
			if (xml.JX("rquote").Length > 0)
			{
				style.tz(xml.JX("rquote"));
			}
			// Same rule for rquote: config.sz() fills in only when no quote was set or inherited.
			if (style.sz() == null)
			{
				style.tz(config.sz());
			}
			if (xml.JX("rspace").Length > 0)
			{
				style.qy(xml.JX("rspace"));
			}
			if (xml.JX("selection").Length > 0)
			{
				style.lv(xml.JX("selection"));
			}
			if (xml.JX("separators").Length > 0)
			{
				style.Sv(xml.JX("separators"));
			}
			if (xml.JX("shift").Length > 0)
			{
				style.Dz(xml.JX("shift"));
			}
			if (xml.JX("side").Length > 0)
			{
				style.iB(xml.JX("side"));
			}
			if (xml.JX("stackalign").Length > 0)
			{
				style.rx(xml.JX("stackalign"));
			}
			if (xml.JX("stretchy").Length > 0)
			{
				style.ty(xml.JX("stretchy"));
			}
			if (xml.JX("subscriptshift").Length > 0)
			{
				style.Hx(xml.JX("subscriptshift"));
			}
			if (xml.JX("superscriptshift").Length > 0)
			{
				style.kB(xml.JX("superscriptshift"));
			}
			if (xml.JX("symmetric").Length > 0)
			{
				style.wy(xml.JX("symmetric"));
			}
			if (xml.JX("valign").Length > 0)
			{
				style.mw(xml.JX("valign"));
			}
			if (xml.JX("voffset").Length > 0)
			{
				style.az(xml.JX("voffset"));
			}
			if (xml.JX("width").Length > 0)
			{
				style.jw(xml.JX("width"));
			}
			if (xml.JX("enclosethickness").Length > 0)
			{
				style.wB(xml.JX("enclosethickness"));
			}
			if (xml.JX("enclosespace").Length > 0)
			{
				style.yB(xml.JX("enclosespace"));
			}
			// Any non-empty value, even "false", sets the empty-linebreak flag to true.
			if (xml.JX(WConst.SEMANTIC_ATTRIBUTE_EMPTY_LINEBREAK).Length > 0)
			{
				style.eC(true);
			}
			if (xml.JX(WConst.SEMANTIC_ATTRIBUTE_REPLACEBYINDEXCHILD).Length > 0)
			{
				style.gC(xml.JX(WConst.SEMANTIC_ATTRIBUTE_REPLACEBYINDEXCHILD));
			}
			if (xml.JX(WConst.SEMANTIC_ATTRIBUTE_REPLACEBYNAMECHILD).Length > 0)
			{
				style.iC(xml.JX(WConst.SEMANTIC_ATTRIBUTE_REPLACEBYNAMECHILD));
			}
			return style;
		}

		//
		//Add the common attributes (id, links, colors, fonts, style, borders)
		//of a MathML element to an RWidget.
		//
		//@param xml
		//          the DOM element containing the attributes
		//@param box
		//          the RWidget
		//
		private void AddAttributeIDStyleClass(XmlTreeNode xml, MathMLElement box)
		{
			// The order decides precedence, since later steps overwrite earlier ones. mathvariant
			// from fontfamily is replaced by a style font-family, and both by an explicit
			// mathvariant. mathsize from fontsize gives way to style font-size, then to mathsize.
			// A style color or background replaces mathcolor or mathbackground from the
			// attributes, and a border attribute replaces a style border.
			number(xml, box);

			simplifiedFontAttributes(xml, box);

			sizeAndStyle(xml.JX("style"), box);

			color(xml, box);

			styleExtended(xml, box);
		}

		private void styleExtended(XmlTreeNode xml, MathMLElement box)
		{
			MathMLElement target = box;
			YA style = target.Rw();
			if (xml.JX("border").Length > 0)
			{
				target.Vw().zs(xml.JX("border"));
			}
			if (xml.JX("bordercolor").Length > 0)
			{
				target.Vw().Qs(xml.JX("bordercolor"));
			}
			if (xml.JX("shiftX").Length > 0)
			{
				target.Vw().ct(xml.JX("shiftX"));
			}
			if (xml.JX("shiftY").Length > 0)
			{
				target.Vw().Zs(xml.JX("shiftY"));
			}
			// Each of the four line flags is turned on by the mere presence of its attribute,
			// whatever its value; otherwise it takes the value from the element's own Rw() style.
			if (xml.JX("baseline").Length > 0)
			{
				target.Tw().mB(true);
			}
			else
			{
				target.Tw().mB(style.lB());
			}
			if (xml.JX("axisline").Length > 0)
			{
				target.Tw().oB(true);
			}
			else
			{
				target.Tw().oB(style.nB());
			}
			if (xml.JX("superscriptline").Length > 0)
			{
				target.Tw().qB(true);
			}
			else
			{
				target.Tw().qB(style.pB());
			}
			if (xml.JX("maxwidthline").Length > 0)
			{
				target.Tw().sB(true);
			}
			else
			{
				target.Tw().sB(style.rB());
			}
		}

		//
		//Add the math attributes id, xref, href, colors and editor selection
		//flags to an RWidget.
		//
		//@param xml
		//          the DOM element containing the attributes
		//@param box
		//          the RWidget
		//
		private void number(XmlTreeNode xml, MathMLElement box)
		{

			//"id"
			if (xml.JX("id").Length > 0)
			{
				// An explicit id becomes both the element id and an "id" attribute; a generated id
				// from idGenerator.hH() sets only the element id.
				box.SetId(xml.JX("id"));
				box.SetAttribute("id", xml.JX("id"));
			}
			else
			{
				box.SetId(idGenerator.hH());
			}
			//"xref"
			if (xml.JX("xref").Length > 0)
			{
				box.SetXref(xml.JX("xref"));
			}
			//"href"
			if (xml.JX("href").Length > 0)
			{
				box.SetHref(xml.JX("href"));
			}

			//"mathcolor"
			if (xml.JX("mathcolor").Length > 0)
			{
				box.SetAttribute("mathcolor", xml.JX("mathcolor"));
			}
			// When both mathcolor and color are present, color wins because it is written second;
			// background likewise wins over mathbackground.
			if (xml.JX("color").Length > 0)
			{
				box.SetAttribute("mathcolor", xml.JX("color"));
			}

			//"mathbackground"
			if (xml.JX("mathbackground").Length > 0)
			{
				box.SetAttribute("mathbackground", xml.JX("mathbackground"));
			}
			if (xml.JX("background").Length > 0)
			{
				box.SetAttribute("mathbackground", xml.JX("background"));
			}
			if (xml.JX("editorSelected").Length > 0)
			{
				box.SetAttribute("editorSelected", xml.JX("editorSelected"));
			}
			if (xml.JX("toSelect").Length > 0)
			{
				box.SetAttribute("toSelect", xml.JX("toSelect"));
			}
		}

		//
		//Add the math attributes fontfamily, fontweight, fontstyle and fontsize
		//
		//@param xml
		//          the DOM element containing the attributes
		//@param box
		//          the RWidget
		//
		private void simplifiedFontAttributes(XmlTreeNode xml, MathMLElement box)
		{
			//"fontfamily"
			if (xml.JX("fontfamily").Length > 0)
			{
				// fontfamily is stored under mathvariant and fontsize under mathsize, so later
				// steps can overwrite them.
				box.SetAttribute("mathvariant", xml.JX("fontfamily"));
			}

			//"fontweight"
			if (xml.JX("fontweight").Length > 0)
			{
				box.SetAttribute("fontweight", xml.JX("fontweight"));
			}

			//"fontstyle"
			if (xml.JX("fontstyle").Length > 0)
			{
				box.SetAttribute("fontstyle", xml.JX("fontstyle"));
			}

			//"fontsize"
			if (xml.JX("fontsize").Length > 0)
			{
				box.SetAttribute("mathsize", xml.JX("fontsize"));
			}
		}

		//
		//Parse the style String and add each attribute to an RWidget
		//
		//@param s
		//          the style att
		//@param box
		//          the RWidget
		//
		public static void sizeAndStyle(string s, MathMLElement box)
		{
			// A null style string returns before anything is written; an empty one still sets an
			// empty "style" attribute.
			if (s == null)
			{
				return;
			}
			// Matching uses a lowercased copy, so property names are case-insensitive and the
			// values taken from the parts are lowercased too; only the "style" attribute keeps the
			// original text.
			string sl = s.ToLower();

			string[] parts = sl.Split(new char[]{ ';'});

			box.SetAttribute("style", s);
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				// Only the first part that mentions font-family is used, even when it has no
				// colon; the text after its first colon, passed through WJ.eL, becomes
				// mathvariant.
				if (System.StringEx.JavaIndexOf(part.ToLower(), "font-family") > -1)
				{
					string family = parts[i];
					if (System.StringEx.JavaIndexOf(family, ":") > -1)
					{
						family = System.StringEx.JavaSubstring(family, System.StringEx.JavaIndexOf(family, ":") + 1, family.Length);
						family = WJ.eL(family);

						box.SetAttribute("mathvariant", family);
					}
					break;
				}
			}

			MathMLElement target = box;

			for (int j = 0; j < parts.Length; j++)
			{
				string entry = parts[j];
				// Each part is split at its first colon, so a value may itself hold colons:
				// "background:url(a:b)" gives name "background" and value "url(a:b)" before WJ.eL.
				// Parts without a colon and unknown names are ignored.
				if (System.StringEx.JavaIndexOf(entry, ":") > -1)
				{
					int colon = System.StringEx.JavaIndexOf(entry, ":");

					string name = System.StringEx.JavaSubstring(entry, 0, colon);
					name = WJ.eL(name);
					string value = System.StringEx.JavaSubstring(entry, colon + 1, entry.Length);
					value = WJ.eL(value);

					if (name.Equals("font-size"))
					{
						box.SetAttribute("mathsize", value);
					}
					else if (name.Equals("font-weight"))
					{
						box.SetAttribute("fontweight", value);
					}
					else if (name.Equals("font-style"))
					{
						box.SetAttribute("fontstyle", value);
					}
					else if (name.Equals("color"))
					{
						box.SetAttribute("mathcolor", value);
					}
					else if (name.Equals("background"))
					{
						box.SetAttribute("mathbackground", value);
					}
					else if (name.Equals("border"))
					{
                        // Border, margin and padding properties each go to their own Vw() setter
                        // on the same element.
                        target.Vw().zs(value);
					}
					else if (name.Equals("border-top"))
					{
                        target.Vw().As(value);
					}
					else if (name.Equals("border-bottom"))
					{
                        target.Vw().Bs(value);
					}
					else if (name.Equals("border-left"))
					{
                        target.Vw().Cs(value);
					}
					else if (name.Equals("border-right"))
					{
                        target.Vw().Ds(value);
					}
					else if (name.Equals("border-top-color"))
					{
                        target.Vw().Es(value);
					}
					else if (name.Equals("border-top-style"))
					{
                        target.Vw().Is(value);
					}
					else if (name.Equals("border-top-width"))
					{
                        target.Vw().Ms(value);
					}
					else if (name.Equals("border-bottom-color"))
					{
                        target.Vw().Fs(value);
					}
					else if (name.Equals("border-bottom-style"))
					{
                        target.Vw().Js(value);
					}
					else if (name.Equals("border-bottom-width"))
					{
                        target.Vw().Ns(value);
					}
					else if (name.Equals("border-left-color"))
					{
                        target.Vw().Gs(value);
					}
					else if (name.Equals("border-left-style"))
					{
                        target.Vw().Ks(value);
					}
					else if (name.Equals("border-left-width"))
					{
                        target.Vw().Os(value);
					}
					else if (name.Equals("border-right-color"))
					{
                        target.Vw().Hs(value);
					}
					else if (name.Equals("border-right-style"))
					{
                        target.Vw().Ls(value);
					}
					else if (name.Equals("border-right-width"))
					{
                        target.Vw().Ps(value);
					}
					else if (name.Equals("border-color"))
					{
                        target.Vw().Qs(value);
					}
					else if (name.Equals("border-style"))
					{
                        target.Vw().Rs(value);
					}
					else if (name.Equals("border-width"))
					{
                        target.Vw().Ss(value);
					}
					else if (name.Equals("margin"))
					{
                        target.Vw().Ts(value);
					}
					else if (name.Equals("margin-top"))
					{
                        target.Vw().Us(value);
					}
					else if (name.Equals("margin-bottom"))
					{
                        target.Vw().Vs(value);
					}
					else if (name.Equals("margin-left"))
					{
                        target.Vw().Xs(value);
					}
					else if (name.Equals("margin-right"))
					{
                        target.Vw().Ws(value);
					}
					else if (name.Equals("padding"))
					{
                        target.Vw().Ys(value);
					}
					else if (name.Equals("padding-top"))
					{
                        target.Vw().Zs(value);
					}
					else if (name.Equals("padding-bottom"))
					{
                        target.Vw().at(value);
					}
					else if (name.Equals("padding-left"))
					{
                        target.Vw().ct(value);
					}
					else if (name.Equals("padding-right"))
					{
                        target.Vw().Ws(value);
					}
				}
			}
		}

		//
		//Set the mathvariant, mathsize and dir math attributes to an RWidget
		//
		//@param xml
		//          the DOM element containing the attribute
		//@param box
		//          the RWidget
		//
		private void color(XmlTreeNode xml, MathMLElement box)
		{
			// Runs after sizeAndStyle, so an explicit mathvariant, mathsize or dir attribute
			// replaces the value taken from the style string.
			if (xml.JX("mathvariant").Length > 0)
			{
				box.SetAttribute("mathvariant", xml.JX("mathvariant"));
			}
			//"mathsize"
			if (xml.JX("mathsize").Length > 0)
			{
				box.SetAttribute("mathsize", xml.JX("mathsize"));
			}
			//"dir"
			if (xml.JX("dir").Length > 0)
			{
				box.SetAttribute("dir", xml.JX("dir"));
			}
		}

		//
		//Build function for a Math tag.
		//
		//@param xml
		//          the DOM element
		//@param parent
		//          the parent of the object to build.
		//@return the object built.
		//
		private MathMLElement BuildMath(XmlTreeNode xml, MathMLElement parent)
		{
			MathElement root = new MathElement(parent);

			// The new MathElement itself is passed to buildStyle as the parent, so the style
			// starts from root.Rw() as it stands at that point.
			root.Sw(buildStyle(xml, root));

			//display and mode (mode is deprecated)
			YA style = root.Rw();
			if (xml.JX("display").Length > 0)
			{
				// display="inline" is stored as "false" through Vz, and any other non-empty value
				// as "true". mode is read after display, so it wins when both are present.
				style.Vz(xml.JX("display").Equals("inline") ? "false" : "true");
			}
			if (xml.JX("mode").Length > 0)
			{
				style.Vz(xml.JX("mode").Equals("inline") ? "false" : "true");
			}

			//MathML maxwidth attribute (width + overflow)
			if (xml.JX("maxwidth").Length > 0)
			{
				// maxwidth and overflow are stored only on the MathElement; no other builder reads
				// them.
				root.Mw(xml.JX("maxwidth"));
			}
			//display math overflow
			if (xml.JX("overflow").Length > 0)
			{
				root.Ow(xml.JX("overflow"));
			}
			applyRowAttributes(xml, root);
			return root;
		}

		private MathMLElement BuildMStyle(XmlTreeNode xml, MathMLElement parent)
		{
			StyleElement root = new StyleElement(parent);

			// An mstyle's style is built from the XML parent's style, so its attributes are
			// layered over what the parent already carries.
			root.Sw(buildStyle(xml, parent));

			applyRowAttributes(xml, root);

			return root;
		}

		private void translateChildren(XmlTreeNode xml, MathMLElement parent)
		{
			// Children are translated in document order and only non-null results are attached, so
			// sibling order is kept and unsupported children are left out.
			for (int i = 0; i < xml.GetChildren().Length; i++)
			{
				IMathMLNode ret = Translate(xml.GetChildren()[i], parent);
				if (ret != null)
				{
					parent.AddChild(ret);
				}
			}
		}

		private MathMLElement BuildMGlyph(XmlTreeNode xml, MathMLElement parent)
		{
			GlyphElement glyph = new GlyphElement(parent);

			// Glyph attributes are copied only when present; nothing is inherited or defaulted.
			if (xml.JX("src").Length > 0)
			{
				glyph.iw(xml.JX("src"));
			}

			if (xml.JX("width").Length > 0)
			{
				glyph.jw(xml.JX("width"));
			}
			if (xml.JX("height").Length > 0)
			{
				glyph.kw(xml.JX("height"));
			}

			if (xml.JX("valign").Length > 0)
			{
				glyph.mw(xml.JX("valign"));
			}

			if (xml.JX("alt").Length > 0)
			{
				glyph.ow(xml.JX("alt"));
			}

			return glyph;
		}

		private MathMLElement BuildMI(XmlTreeNode xml, MathMLElement parent)
		{

			// mi needs nothing beyond the shared attributes; its text arrives later as a TextNode
			// child from BuildText, and mn and mtext are built the same way.
			IdentifierElement identifier = new IdentifierElement(parent);

			return identifier;
		}

		private MathMLElement BuildMN(XmlTreeNode xml, MathMLElement parent)
		{

			NumberElement number = new NumberElement(parent);

			return number;
		}

		private MathMLElement BuildMText(XmlTreeNode xml, MathMLElement parent)
		{

			TextElement text = new TextElement(parent);

			return text;
		}

		private MathMLElement BuildMS(XmlTreeNode xml, MathMLElement parent)
		{

			StringLiteralElement literal = new StringLiteralElement(parent);


			// Each quote comes from the attribute or else from the element's Rw() style, and
			// whichever is set is then passed through CharacterEntities.gu.
			YA style = literal.Rw();
			if (xml.JX("lquote").Length > 0)
			{
				literal.rz(xml.JX("lquote"));
			}
			else if (style.qz() != null)
			{
				literal.rz(style.qz());
			}


			if (literal.qz() != null)
			{
				literal.rz(CharacterEntities.gu(literal.qz()));
			}

			if (xml.JX("rquote").Length > 0)
			{
				literal.tz(xml.JX("rquote"));
			}
			else if (style.sz() != null)
			{
				literal.tz(style.sz());
			}

			if (literal.sz() != null)
			{
				literal.tz(CharacterEntities.gu(literal.sz()));
			}

			return literal;
		}

		private MathMLElement BuildMO(XmlTreeNode xml, MathMLElement parent)
		{

			OperatorElement op = new OperatorElement(parent);

			// Each operator property follows one rule: a non-empty attribute wins, else the
			// operator's Rw() value when non-null, else it stays unset.
			YA style = op.Rw();
			if (xml.JX("form").Length > 0)
			{
				op.dy(xml.JX("form"));
			}
			else if (style.cy() != null)
			{
				op.dy(style.cy());
			}

			if (xml.JX("fence").Length > 0)
			{
				op.hy(xml.JX("fence"));
			}
			else if (style.gy() != null)
			{
				op.hy(style.gy());
			}

			if (xml.JX("separator").Length > 0)
			{
				op.ky(xml.JX("separator"));
			}
			else if (style.jy() != null)
			{
				op.ky(style.jy());
			}

			if (xml.JX("lspace").Length > 0)
			{
				op.ny(xml.JX("lspace"));
			}
			else if (style.my() != null)
			{
				op.ny(style.my());
			}

			if (xml.JX("rspace").Length > 0)
			{
				op.qy(xml.JX("rspace"));
			}
			else if (style.py() != null)
			{
				op.qy(style.py());
			}

			if (xml.JX("accent").Length > 0)
			{
				op.Iy(xml.JX("accent"));
			}
			else if (style.Hy() != null)
			{
				op.Iy(style.Hy());
			}

			if (xml.JX("stretchy").Length > 0)
			{
				op.ty(xml.JX("stretchy"));
			}
			else if (style.sy() != null)
			{
				op.ty(style.sy());
			}

			if (xml.JX("symmetric").Length > 0)
			{
				op.wy(xml.JX("symmetric"));
			}
			else if (style.vy() != null)
			{
				op.wy(style.vy());
			}

			if (xml.JX("maxsize").Length > 0)
			{
				op.yy(xml.JX("maxsize"));
			}
			else if (style.xy() != null)
			{
				op.yy(style.xy());
			}

			if (xml.JX("minsize").Length > 0)
			{
				op.Ay(xml.JX("minsize"));
			}
			else if (style.zy() != null)
			{
				op.Ay(style.zy());
			}

			if (xml.JX("largeop").Length > 0)
			{
				op.Dy(xml.JX("largeop"));
			}
			else if (style.Cy() != null)
			{
				op.Dy(style.Cy());
			}

			if (xml.JX("movablelimits").Length > 0)
			{
				op.Fy(xml.JX("movablelimits"));
			}
			else if (style.Yw() != null)
			{
				op.Fy(style.Yw());
			}

			if (xml.JX("largeOpMultiplier").Length > 0)
			{
				op.Oy(xml.JX("largeOpMultiplier"));
			}
			else
			{
				// largeOpMultiplier is the only operator property that falls back to the
				// configuration, through config.Ny().
				op.Oy(config.Ny());
			}

			// linebreakmultchar goes through CharacterEntities.gu whichever source supplies it.
			if (xml.JX("linebreakmultchar").Length > 0)
			{
				op.My(CharacterEntities.gu(xml.JX("linebreakmultchar")));
			}
			else if (style.Ly() != null)
			{
				op.My(CharacterEntities.gu(style.Ly()));
			}

			applyLineBreakAttributes(xml, op);

			return op;
		}

		private void applyLineBreakAttributes(XmlTreeNode xml, BreakableTokenElement box)
		{
			// Shared by mo and mspace: each line-breaking and indentation property takes the
			// attribute first, then the element's Rw() value.
			YA style = box.Rw();
			if (xml.JX("linebreak").Length > 0)
			{
				box.sw(xml.JX("linebreak"));
			}
			else if (style.rw() != null)
			{
				box.sw(style.rw());
			}

			if (xml.JX("lineleading").Length > 0)
			{
				box.Iw(xml.JX("lineleading"));
			}
			else if (style.Hw() != null)
			{
				box.Iw(style.Hw());
			}

			if (xml.JX("linebreakstyle").Length > 0)
			{
				// The value "infixlinebreakstyle" is not stored literally; style.Yz() is stored in
				// its place.
				if ("infixlinebreakstyle".Equals(xml.JX("linebreakstyle")))
				{
					box.Kw(style.Yz());
				}
				else
				{
					box.Kw(xml.JX("linebreakstyle"));
				}
			}
			else if (style.Jw() != null)
			{
				box.Kw(style.Jw());
			}

			if (xml.JX("indentalign").Length > 0)
			{
				box.uw(xml.JX("indentalign"));
			}
			else if (style.tw() != null)
			{
				box.uw(style.tw());
			}

			if (xml.JX("indentshift").Length > 0)
			{
				box.ww(xml.JX("indentshift"));
			}
			else if (style.vw() != null)
			{
				box.ww(style.vw());
			}

			if (xml.JX("indenttarget").Length > 0)
			{
				box.yw(xml.JX("indenttarget"));
			}
			else if (style.xw() != null)
			{
				box.yw(style.xw());
			}

			if (xml.JX("indentalignfirst").Length > 0)
			{
				box.Aw(xml.JX("indentalignfirst"));
			}
			else if (style.zw() != null)
			{
				box.Aw(style.zw());
			}

			if (xml.JX("indentshiftfirst").Length > 0)
			{
				box.Cw(xml.JX("indentshiftfirst"));
			}
			else if (style.Bw() != null)
			{
				box.Cw(style.Bw());
			}

			if (xml.JX("indentalignlast").Length > 0)
			{
				box.Ew(xml.JX("indentalignlast"));
			}
			else if (style.Dw() != null)
			{
				box.Ew(style.Dw());
			}

			if (xml.JX("indentshiftlast").Length > 0)
			{
				box.Gw(xml.JX("indentshiftlast"));
			}
			else if (style.Fw() != null)
			{
				box.Gw(style.Fw());
			}
		}

		private MathMLElement BuildText(XmlTreeNode xml, MathMLElement parent)
		{

			string s = readText(xml);
			// Text is kept only directly under a TokenElement. Text found elsewhere, for example
			// between the children of an mrow, is dropped, as is text that readText turns to null.
			if (s == null)
			{
				return null;
			}
			if (parent is TokenElement)
			{
				TextNode text = new TextNode(parent);
				text.cD(s);
				return text;
			}
			return null;
		}

		private MathMLElement BuildMSpace(XmlTreeNode xml, MathMLElement parent)
		{

			SpaceElement s = new SpaceElement(parent);
			// width, height and depth take the attribute or else the style value from Ou, Pu and
			// Xy.
			YA style = s.Rw();
			if (xml.JX("width").Length > 0)
			{
				s.jw(xml.JX("width"));
			}
			else if (style.Ou() != null)
			{
				s.jw(style.Ou());
			}


			if (xml.JX("height").Length > 0)
			{
				s.kw(xml.JX("height"));
			}
			else if (style.Pu() != null)
			{
				s.kw(style.Pu());
			}


			if (xml.JX("depth").Length > 0)
			{
				s.Yy(xml.JX("depth"));
			}
			else if (style.Xy() != null)
			{
				s.Yy(style.Xy());
			}

			// linebreak is resolved here and again in applyLineBreakAttributes with the same rule,
			// so both give the same value.
			if (xml.JX("linebreak").Length > 0)
			{
				s.sw(xml.JX("linebreak"));
			}
			else if (style.rw() != null)
			{
				s.sw(style.rw());
			}

			applyLineBreakAttributes(xml, s);

			return s;
		}

		private MathMLElement BuildMRow(XmlTreeNode xml, MathMLElement parent)
		{

			RowElement row = new RowElement(parent);
			applyRowAttributes(xml, row);
			return row;
		}

		private void applyRowAttributes(XmlTreeNode xml, RowElement box)
		{
			// Used by every row-like builder. rowalign and linestyle come only from attributes,
			// and the four first/last indentation values come only from the style.
			YA style = box.Rw();
			if (xml.JX("rowalign").Length > 0)
			{
				box.lz(xml.JX("rowalign"));
			}

			if (xml.JX("linestyle").Length > 0)
			{
				box.mz(xml.JX("linestyle"));
			}

			if (style.zw() != null)
			{
				box.Aw(style.zw());
			}
			if (style.Bw() != null)
			{
				box.Cw(style.Bw());
			}
			if (style.Dw() != null)
			{
				box.Ew(style.Dw());
			}
			if (style.Fw() != null)
			{
				box.Gw(style.Fw());
			}
			if (xml.JX("lineleading").Length > 0)
			{
				box.Iw(xml.JX("lineleading"));
			}
			else
			{
				// lineleading is the only row value with a configuration fallback, config.Hw().
				box.Iw(config.Hw());
			}
		}

		private MathMLElement BuildMFrac(XmlTreeNode xml, MathMLElement parent)
		{

			FractionElement fraction = new FractionElement(parent);

			// linethickness resolves in three steps: the attribute, then the style's Zv(), then
			// config.Zv() when still null.
			YA style = fraction.Rw();
			if (xml.JX("linethickness").Length > 0)
			{
				fraction.aw(xml.JX("linethickness"));
			}
			else if (style.Zv() != null)
			{
				fraction.aw(style.Zv());
			}

			if (fraction.Zv() == null)
			{
				fraction.aw(config.Zv());
			}

			// linecapmargin and space skip the style and fall back straight to the configuration.
			if (xml.JX("linecapmargin").Length > 0)
			{
				fraction.cw(xml.JX("linecapmargin"));
			}
			else
			{
				fraction.cw(config.vI());
			}

			if (xml.JX("space").Length > 0)
			{
				fraction.gw(xml.JX("space"));
			}
			else
			{
				fraction.gw(config.xI());
			}

			if (xml.JX("bevelled").Length > 0)
			{
				// bevelled is converted by FN.SR with false as its second argument, from either
				// the attribute or style.gA().
				fraction.ew(FN.SR(xml.JX("bevelled"),false));
			}
			else if (style.gA() != null)
			{
				fraction.ew(FN.SR(style.gA(), false));
			}

			if (xml.JX("numalign").Length > 0)
			{
				fraction.Wv(xml.JX("numalign"));
			}
			else if (style.Vv() != null)
			{
				fraction.Wv(style.Vv());
			}

			if (xml.JX("denomalign").Length > 0)
			{
				fraction.Yv(xml.JX("denomalign"));
			}
			else if (style.Xv() != null)
			{
				fraction.Yv(style.Xv());
			}

			return fraction;
		}

		private MathMLElement BuildMSqrt(XmlTreeNode xml, MathMLElement parent)
		{

			SquareRootElement sqrt = new SquareRootElement(parent);

			applyRowAttributes(xml, sqrt);

			// closed is converted by FN.SR with false as its second argument, and falls back to
			// config.dC() when absent.
			if (xml.JX("closed").Length > 0)
			{
				sqrt.dz(FN.SR(xml.JX("closed"), false));
			}
			else
			{
				sqrt.dz(config.dC());
			}

			if (xml.JX("closedlength").Length > 0)
			{
				sqrt.fz(xml.JX("closedlength"));
			}
			else
			{
				sqrt.fz(config.fC());
			}

			// A thickness attribute is applied only when M.Zu accepts it; otherwise no thickness
			// is set. Without the attribute the value comes from the element's Rw().hC().
			if (xml.JX("thickness").Length > 0)
			{
				if (M.Zu(xml.JX("thickness")))
				{
					sqrt.hz(xml.JX("thickness"));
				}
			}
			else
			{
				sqrt.hz(sqrt.Rw().hC());
			}

			return sqrt;
		}

		private MathMLElement BuildMRoot(XmlTreeNode xml, MathMLElement parent)
		{

			RootElement root = new RootElement(parent);

			// Same closed and thickness rules as msqrt, except that a missing thickness comes from
			// config.hC(); no row attributes are applied here.
			if (xml.JX("closed").Length > 0)
			{
				root.dz(FN.SR(xml.JX("closed"), false));
			}
			else
			{
				root.dz(config.dC());
			}

			if (xml.JX("closedlength").Length > 0)
			{
				root.fz(xml.JX("closedlength"));
			}
			else
			{
				root.fz(config.fC());
			}

			if (xml.JX("thickness").Length > 0)
			{
				if (M.Zu(xml.JX("thickness")))
				{
					root.hz(xml.JX("thickness"));
				}
			}
			else
			{
				root.hz(config.hC());
			}

			return root;
		}

		private MathMLElement BuildMError(XmlTreeNode xml, MathMLElement parent)
		{

			ErrorElement error = new ErrorElement(parent);
			// merror gets its mathcolor from config.mI() here. The shared attributes are applied
			// afterwards in Translate, so a mathcolor, color or style color on the element
			// replaces it.
			error.SetAttribute("mathcolor", config.mI());
			applyRowAttributes(xml, error);
			return error;
		}

		private MathMLElement BuildMPadded(XmlTreeNode xml, MathMLElement parent)
		{

			PaddedElement padded = new PaddedElement(parent);

			// width, lspace, height, depth and voffset each take the attribute, else the style
			// value, else stay unset.
			YA style = padded.Rw();
			if (xml.JX("width").Length > 0)
			{
				padded.jw(xml.JX("width"));
			}
			else if (style.Ou() != null)
			{
				padded.jw(style.Ou());
			}

			if (xml.JX("lspace").Length > 0)
			{
				padded.ny(xml.JX("lspace"));
			}
			else if (style.my() != null)
			{
				padded.ny(style.my());
			}

			if (xml.JX("height").Length > 0)
			{
				padded.kw(xml.JX("height"));
			}
			else if (style.Pu() != null)
			{
				padded.kw(style.Pu());
			}

			if (xml.JX("depth").Length > 0)
			{
				padded.Yy(xml.JX("depth"));
			}
			else if (style.Xy() != null)
			{
				padded.Yy(style.Xy());
			}

			if (xml.JX("voffset").Length > 0)
			{
				padded.az(xml.JX("voffset"));
			}
			else if (style.Zy() != null)
			{
				padded.az(style.Zy());
			}

			applyRowAttributes(xml, padded);

			return padded;
		}

		private MathMLElement BuildMPhantom(XmlTreeNode xml, MathMLElement parent)
		{

			PhantomElement phantom = new PhantomElement(parent);

			applyRowAttributes(xml, phantom);

			return phantom;
		}

		private MathMLElement BuildMFenced(XmlTreeNode xml, MathMLElement parent)
		{
			FencedElement fenced = new FencedElement(parent);


			// open, close and separators each come from the attribute or the style and are then
			// passed through CharacterEntities.gu; an empty attribute counts as absent.
			YA style = fenced.Rw();
			if (xml.JX("open").Length > 0)
			{
				fenced.Ov(xml.JX("open"));
			}
			else if (style.Nv() != null)
			{
				fenced.Ov(style.Nv());
			}


			if (fenced.Nv() != null)
			{
				fenced.Ov(CharacterEntities.gu(fenced.Nv()));
			}

			if (xml.JX("close").Length > 0)
			{
				fenced.Qv(xml.JX("close"));
			}
			else if (style.Pv() != null)
			{
				fenced.Qv(style.Pv());
			}


			if (fenced.Pv() != null)
			{
				fenced.Qv(CharacterEntities.gu(fenced.Pv()));
			}

			if (xml.JX("separators").Length > 0)
			{
				fenced.Sv(xml.JX("separators"));
			}
			else if (style.Rv() != null)
			{
				fenced.Sv(style.Rv());
			}


			if (fenced.Rv() != null)
			{
				fenced.Sv(CharacterEntities.gu(fenced.Rv()));
			}

			applyRowAttributes(xml, fenced);

			return fenced;
		}

		private MathMLElement BuildMEnclose(XmlTreeNode xml, MathMLElement parent)
		{
			EncloseElement enclose = new EncloseElement(parent);

			// notation, linethickness, space and rounded each fall back from the attribute to the
			// style and then to the configuration. For linethickness the style source is vB(), not
			// Zv().
			YA style = enclose.Rw();

			if (xml.JX("notation").Length > 0)
			{
				enclose.gx(xml.JX("notation"));
			}
			else if (style.fx() != null)
			{
				enclose.gx(style.fx());
			}

			if (enclose.fx() == null)
			{
				enclose.gx(config.fx());
			}

			if (xml.JX("linethickness").Length > 0)
			{
				enclose.aw(xml.JX("linethickness"));
			}
			else if (style.vB() != null)
			{
				enclose.aw(style.vB());
			}

			if (enclose.Zv() == null)
			{
				enclose.aw(config.vB());
			}

			if (xml.JX("space").Length > 0)
			{
				enclose.gw(xml.JX("space"));
			}
			else if (style.xB() != null)
			{
				enclose.gw(style.xB());
			}

			if (enclose.fw() == null)
			{
				enclose.gw(config.xB());
			}

			if (xml.JX("rounded").Length > 0)
			{
				enclose.ix(xml.JX("rounded"));
			}
			else if (style.zB() != null)
			{
				enclose.ix(style.zB());
			}

			if (enclose.hx() == null)
			{
				enclose.ix(config.zB());
			}

			applyRowAttributes(xml, enclose);
			return enclose;
		}

		private MathMLElement BuildMSub(XmlTreeNode xml, MathMLElement parent)
		{

			SubscriptElement sub = new SubscriptElement(parent);

			YA style = sub.Rw();
			if (xml.JX("subscriptshift").Length > 0)
			{
				sub.Hx(xml.JX("subscriptshift"));
			}
			else if (style.Ex() != null)
			{
				sub.Hx(style.Ex());
			}

			// config.Ix() is always applied, whatever the attributes say.
			sub.Jx(config.Ix());

			return sub;
		}

		private MathMLElement BuildMSup(XmlTreeNode xml, MathMLElement parent)
		{

			SuperscriptElement sup = new SuperscriptElement(parent);

			YA style = sup.Rw();
			if (xml.JX("superscriptshift").Length > 0)
			{
				sup.kB(xml.JX("superscriptshift"));
			}
			else if (style.jB() != null)
			{
				sup.kB(style.jB());
			}

			// config.jC() is always passed to kC; superscriptshift goes through kB.
			sup.kC(config.jC());
			return sup;
		}

		private MathMLElement BuildMSubsup(XmlTreeNode xml, MathMLElement parent)
		{

			SubSuperscriptElement subsup = new SubSuperscriptElement(parent);

			YA style = subsup.Rw();
			if (xml.JX("subscriptshift").Length > 0)
			{
				subsup.Hx(xml.JX("subscriptshift"));
			}
			else if (style.Ex() != null)
			{
				subsup.Hx(style.Ex());
			}

			if (xml.JX("superscriptshift").Length > 0)
			{
				subsup.kB(xml.JX("superscriptshift"));
			}
			else if (style.jB() != null)
			{
				subsup.kB(style.jB());
			}

			// Both configuration values are always applied, after the two shifts have been
			// resolved.
			subsup.kC(config.jC());

			subsup.Jx(config.Ix());

			return subsup;
		}

		private MathMLElement BuildMUnder(XmlTreeNode xml, MathMLElement parent)
		{

			UnderElement under = new UnderElement(parent);

			YA style = under.Rw();
			if (xml.JX("accentunder").Length > 0)
			{
				under.dA(xml.JX("accentunder"));
			}
			else if (style.cA() != null)
			{
				under.dA(style.cA());
			}

			if (xml.JX("align").Length > 0)
			{
				under.px(xml.JX("align"));
			}
			else if (style.ox() != null)
			{
				under.px(style.ox());
			}

			// underspace skips the style and falls back straight to config.nD().
			if (xml.JX("underspace").Length > 0)
			{
				under.oD(xml.JX("underspace"));
			}
			else
			{
				under.oD(config.nD());
			}
			return under;
		}

		private MathMLElement BuildMOver(XmlTreeNode xml, MathMLElement parent)
		{

			OverElement over = new OverElement(parent);

			YA style = over.Rw();
			if (xml.JX("accent").Length > 0)
			{
				over.Iy(xml.JX("accent"));
			}
			else if (style.Hy() != null)
			{
				over.Iy(style.Hy());
			}

			if (xml.JX("align").Length > 0)
			{
				over.px(xml.JX("align"));
			}
			else if (style.ox() != null)
			{
				over.px(style.ox());
			}

			// overspace likewise falls back straight to config.Vy().
			if (xml.JX("overspace").Length > 0)
			{
				over.Wy(xml.JX("overspace"));
			}
			else
			{
				over.Wy(config.Vy());
			}

			return over;
		}

		private MathMLElement BuildMUnderOver(XmlTreeNode xml, MathMLElement parent)
		{

			UnderOverElement underOver = new UnderOverElement(parent);

			YA style = underOver.Rw();
			if (xml.JX("accent").Length > 0)
			{
				underOver.Iy(xml.JX("accent"));
			}
			else if (style.Hy() != null)
			{
				underOver.Iy(style.Hy());
			}

			if (xml.JX("accentunder").Length > 0)
			{
				underOver.dA(xml.JX("accentunder"));
			}
			else if (style.cA() != null)
			{
				underOver.dA(style.cA());
			}

			if (xml.JX("align").Length > 0)
			{
				underOver.px(xml.JX("align"));
			}
			else if (style.ox() != null)
			{
				underOver.px(style.ox());
			}

			if (xml.JX("overspace").Length > 0)
			{
				underOver.Wy(xml.JX("overspace"));
			}
			else
			{
				underOver.Wy(config.Vy());
			}

			if (xml.JX("underspace").Length > 0)
			{
				underOver.oD(xml.JX("underspace"));
			}
			else
			{
				underOver.oD(config.nD());
			}

			return underOver;
		}

		private MathMLElement BuildMMultiscript(XmlTreeNode xml, MathMLElement parent)
		{

			MultiscriptsElement multiscripts = new MultiscriptsElement(parent);

			// Unlike msup, the superscript shift goes through Gx here and the configuration value
			// through Lx.
			YA style = multiscripts.Rw();
			if (xml.JX("subscriptshift").Length > 0)
			{
				multiscripts.Hx(xml.JX("subscriptshift"));
			}
			else if (style.Ex() != null)
			{
				multiscripts.Hx(style.Ex());
			}

			if (xml.JX("superscriptshift").Length > 0)
			{
				multiscripts.Gx(xml.JX("superscriptshift"));
			}
			else if (style.jB() != null)
			{
				multiscripts.Gx(style.jB());
			}

			multiscripts.Jx(config.Ix());
			multiscripts.Lx(config.jC());
			return multiscripts;
		}

		private MathMLElement BuildMTable(XmlTreeNode xml, MathMLElement parent)
		{

			TableElement table = new TableElement(parent);

			// Table properties resolve from the attribute, then the style, then either a literal
			// default or a configuration value. The literal defaults are align "axis", rowalign
			// "baseline", and equalrows and equalcolumns "false".
			YA style = table.Rw();
			if (xml.JX("align").Length > 0)
			{
				table.px(xml.JX("align"));
			}
			else if (style.ox() != null)
			{
				table.px(style.ox());
			}

			if (table.ox() == null)
			{
				table.px("axis");
			}

			if (xml.JX("rowalign").Length > 0)
			{
				table.lz(xml.JX("rowalign"));
			}
			else if (style.kz() != null)
			{
				table.lz(style.kz());
			}

			if (table.kz() == null)
			{
				table.lz("baseline");
			}

			if (xml.JX("columnalign").Length > 0)
			{
				table.iA(xml.JX("columnalign"));
			}
			else if (style.hA() != null)
			{
				table.iA(style.hA());
			}

			if (xml.JX("groupalign").Length > 0)
			{
				table.nv(xml.JX("groupalign"));
			}
			else if (style.mv() != null)
			{
				table.nv(style.mv());
			}

			if (xml.JX("alignmentscope").Length > 0)
			{
				table.fA(xml.JX("alignmentscope"));
			}
			else if (style.eA() != null)
			{
				table.fA(style.eA());
			}

			if (xml.JX("columnwidth").Length > 0)
			{
				table.qA(xml.JX("columnwidth"));
			}
			else
			{
				// columnwidth defaults to "auto" without consulting the style; width and height
				// have no fallback at all.
				table.qA("auto");
			}

			if (xml.JX("width").Length > 0)
			{
				table.jw(xml.JX("width"));
			}

			if (xml.JX("height").Length > 0)
			{
				table.kw(xml.JX("height"));
			}


			if (xml.JX("rowspacing").Length > 0)
			{
				table.xx(xml.JX("rowspacing"));
			}
			else if (style.wx() != null)
			{
				table.xx(style.wx());
			}
			if (table.wx() == null)
			{
				table.xx(config.wx());
			}


			if (xml.JX("columnspacing").Length > 0)
			{
				table.mA(xml.JX("columnspacing"));
			}
			else if (style.lA() != null)
			{
				table.mA(style.lA());
			}
			if (table.lA() == null)
			{
				table.mA(config.lA());
			}


			if (xml.JX("rowlines").Length > 0)
			{
				table.eB(xml.JX("rowlines"));
			}
			else if (style.dB() != null)
			{
				table.eB(style.dB());
			}
			if (table.dB() == null)
			{
				table.eB(config.dB());
			}


			// The three colour attributes, rowlinescolor, columnlinescolor and framecolor, have no
			// fallback and stay unset when absent.
			if (xml.JX("rowlinescolor").Length > 0)
			{
				table.uC(xml.JX("rowlinescolor"));
			}


			// Line and frame thicknesses skip the style and fall back straight to the
			// configuration.
			if (xml.JX("rowlinethickness").Length > 0)
			{
				table.wC(xml.JX("rowlinethickness"));
			}
			else
			{
				table.wC(config.vC());
			}


			if (xml.JX("columnlines").Length > 0)
			{
				table.kA(xml.JX("columnlines"));
			}
			else if (style.jA() != null)
			{
				table.kA(style.jA());
			}

			if (table.jA() == null)
			{
				table.kA(config.jA());
			}


			if (xml.JX("columnlinescolor").Length > 0)
			{
				table.mC(xml.JX("columnlinescolor"));
			}


			if (xml.JX("columnlinethickness").Length > 0)
			{
				table.oC(xml.JX("columnlinethickness"));
			}
			else
			{
				table.oC(config.nC());
			}


			if (xml.JX("frame").Length > 0)
			{
				table.yA(xml.JX("frame"));
			}
			else if (style.xA() != null)
			{
				table.yA(style.xA());
			}
			if (table.xA() == null)
			{
				table.yA(config.xA());
			}


			if (xml.JX("framecolor").Length > 0)
			{
				table.qC(xml.JX("framecolor"));
			}


			if (xml.JX("framelinethickness").Length > 0)
			{
				table.sC(xml.JX("framelinethickness"));
			}
			else
			{
				table.sC(config.dJ());
			}


			if (xml.JX("framespacing").Length > 0)
			{
				table.aB(xml.JX("framespacing"));
			}
			else if (style.zA() != null)
			{
				table.aB(style.zA());
			}
			if (table.zA() == null)
			{
				table.aB(config.zA());
			}


			if (xml.JX("equalrows").Length > 0)
			{
				table.wA(xml.JX("equalrows"));
			}
			else if (style.vA() != null)
			{
				table.wA(style.vA());
			}


			if (table.vA() == null)
			{
				table.wA("false");
			}


			if (xml.JX("equalcolumns").Length > 0)
			{
				table.uA(xml.JX("equalcolumns"));
			}
			else if (style.tA() != null)
			{
				table.uA(style.tA());
			}

			if (table.tA() == null)
			{
				table.uA("false");
			}


			if (xml.JX("side").Length > 0)
			{
				table.iB(xml.JX("side"));
			}
			else if (style.hB() != null)
			{
				table.iB(style.hB());
			}
			if (table.hB() == null)
			{
				table.iB(config.hB());
			}


			if (xml.JX("minlabelspacing").Length > 0)
			{
				table.cB(xml.JX("minlabelspacing"));
			}
			else if (style.bB() != null)
			{
				table.cB(style.bB());
			}
			if (table.bB() == null)
			{
				table.cB(config.bB());
			}


			// table.bD always receives config.aD(), regardless of any attribute.
			table.bD(config.aD());
			return table;
		}

		private MathMLElement BuildMTr(XmlTreeNode xml, MathMLElement parent)
		{

			TableRowElement row = new TableRowElement(parent);

			applyTableRowAttributes(row, xml, parent);
			return row;
		}

		private MathMLElement BuildMLabeledTr(XmlTreeNode xml, MathMLElement parent)
		{

			LabeledRowElement row = new LabeledRowElement(parent);

			applyTableRowAttributes(row, xml, parent);
			return row;
		}

		private void applyTableRowAttributes(TableRowElement row, XmlTreeNode xml, MathMLElement parent)
		{
			// Shared by mtr and mlabeledtr; rowalign, columnalign and columnspacing come only from
			// attributes, with nothing inherited.
			if (xml.JX("rowalign").Length > 0)
			{
				row.lz(xml.JX("rowalign"));
			}

			if (xml.JX("columnalign").Length > 0)
			{
				row.iA(xml.JX("columnalign"));
			}


			if (xml.JX("columnspacing").Length > 0)
			{
				row.mA(xml.JX("columnspacing"));
			}
		}

		private MathMLElement BuildMTd(XmlTreeNode xml, MathMLElement parent)
		{
			TableCellElement cell = new TableCellElement(parent);
			// Only groupalign inherits from the style; rowspan and columnspan are stored as the
			// strings given.
			YA style = cell.Rw();

			if (xml.JX("rowalign").Length > 0)
			{
				cell.lz(xml.JX("rowalign"));
			}

			if (xml.JX("columnalign").Length > 0)
			{
				cell.iA(xml.JX("columnalign"));
			}

			if (xml.JX("rowspan").Length > 0)
			{
				cell.gB(xml.JX("rowspan"));
			}

			if (xml.JX("columnspan").Length > 0)
			{
				cell.oA(xml.JX("columnspan"));
			}

			if (xml.JX("groupalign").Length > 0)
			{
				cell.nv(xml.JX("groupalign"));
			}
			else if (style.mv() != null)
			{
				cell.nv(style.mv());
			}

			applyRowAttributes(xml, cell);

			return cell;
		}

		private MathMLElement BuildMAlignMark(XmlTreeNode xml, MathMLElement parent)
		{
			AlignMarkElement mark = new AlignMarkElement(parent);
			YA style = mark.Rw();
			// edge takes the attribute or else the style's ov(); it has no configuration default.
			if (xml.JX("edge").Length > 0)
			{
				mark.pv(xml.JX("edge"));
			}
			else if (style.ov() != null)
			{
				mark.pv(style.ov());
			}
			return mark;
		}

		private MathMLElement BuildMAlignGroup(XmlTreeNode xml, MathMLElement parent)
		{
			AlignGroupElement group = new AlignGroupElement(parent);

			YA style = group.Rw();
			// groupalign takes the attribute or else the style's mv().
			if (xml.JX("groupalign").Length > 0)
			{
				group.nv(xml.JX("groupalign"));
			}
			else if (style.mv() != null)
			{
				group.nv(style.mv());
			}

			return group;
		}

		private MathMLElement BuildMStack(XmlTreeNode xml, MathMLElement parent)
		{

			StackElement stack = new StackElement(parent);

			// charalign and charspacing fall back from the attribute to the style and then to the
			// configuration. rowspacing skips the style and defaults to config.zI().
			YA style = stack.Rw();
			if (xml.JX("align").Length > 0)
			{
				stack.px(xml.JX("align"));
			}
			else if (style.ox() != null)
			{
				stack.px(style.ox());
			}

			if (xml.JX("stackalign").Length > 0)
			{
				stack.rx(xml.JX("stackalign"));
			}
			else if (style.qx() != null)
			{
				stack.rx(style.qx());
			}

			if (xml.JX("charalign").Length > 0)
			{
				stack.tx(xml.JX("charalign"));
			}
			else if (style.sx() != null)
			{
				stack.tx(style.sx());
			}
			if (stack.sx() == null)
			{
				stack.tx(config.sx());
			}


			if (xml.JX("charspacing").Length > 0)
			{
				stack.vx(xml.JX("charspacing"));
			}
			else if (style.ux() != null)
			{
				stack.vx(style.ux());
			}
			if (stack.ux() == null)
			{
				stack.vx(config.ux());
			}

			if (xml.JX("rowspacing").Length > 0)
			{
				stack.xx(xml.JX("rowspacing"));
			}
			if (stack.wx() == null)
			{
				stack.xx(config.zI());
			}


			return stack;
		}

		private MathMLElement BuildMLongDiv(XmlTreeNode xml, MathMLElement parent)
		{

			LongDivisionElement longDiv = new LongDivisionElement(parent);

			// Same resolution as mstack, plus longdivstyle from the attribute or the style, with
			// no configuration default.
			YA style = longDiv.Rw();
			if (xml.JX("align").Length > 0)
			{
				longDiv.px(xml.JX("align"));
			}
			else if (style.ox() != null)
			{
				longDiv.px(style.ox());
			}

			if (xml.JX("stackalign").Length > 0)
			{
				longDiv.rx(xml.JX("stackalign"));
			}
			else if (style.qx() != null)
			{
				longDiv.rx(style.qx());
			}

			if (xml.JX("charalign").Length > 0)
			{
				longDiv.tx(xml.JX("charalign"));
			}
			else if (style.sx() != null)
			{
				longDiv.tx(style.sx());
			}
			if (longDiv.sx() == null)
			{
				longDiv.tx(config.sx());
			}
			if (xml.JX("charspacing").Length > 0)
			{
				longDiv.vx(xml.JX("charspacing"));
			}
			else if (style.ux() != null)
			{
				longDiv.vx(style.ux());
			}
			if (longDiv.ux() == null)
			{
				longDiv.vx(config.ux());
			}


			if (xml.JX("rowspacing").Length > 0)
			{
				longDiv.xx(xml.JX("rowspacing"));
			}
			if (longDiv.wx() == null)
			{
				longDiv.xx(config.zI());
			}


			if (xml.JX("longdivstyle").Length > 0)
			{
				longDiv.lx(xml.JX("longdivstyle"));
			}
			else if (style.kx() != null)
			{
				longDiv.lx(style.kx());
			}

			return longDiv;
		}

		private MathMLElement BuildMsGroup(XmlTreeNode xml, MathMLElement parent)
		{

			StackGroupElement group = new StackGroupElement(parent);
			// position and shift are converted by M.dv with 0.0 as the second argument and
			// truncated toward zero: 2.7 becomes 2 and -2.7 becomes -2.
			if (xml.JX("position").Length > 0)
			{
				group.Fz((int) M.dv(xml.JX("position"), 0.0));
			}

			if (xml.JX("shift").Length > 0)
			{
				group.Dz((int) M.dv(xml.JX("shift"), 0.0));
			}
			return group;
		}

		private MathMLElement BuildMsRow(XmlTreeNode xml, MathMLElement parent)
		{

			StackRowElement row = new StackRowElement(parent);
			// position is converted and truncated the same way as for msgroup.
			if (xml.JX("position").Length > 0)
			{
				row.Fz((int) M.dv(xml.JX("position"), 0.0));
			}
			return row;
		}

		private MathMLElement BuildMsCarries(XmlTreeNode xml, MathMLElement parent)
		{

			CarriesElement carries = new CarriesElement(parent);

			// location, crossout and carrythickness each fall back from the attribute to the style
			// and then to the configuration.
			YA style = carries.Rw();
			if (xml.JX("position").Length > 0)
			{
				carries.Fz((int) M.dv(xml.JX("position"), 0.0));
			}
			if (xml.JX("location").Length > 0)
			{
				carries.vz(xml.JX("location"));
			}
			else if (style.uz() != null)
			{
				carries.vz(style.uz());
			}
			if (carries.uz() == null)
			{
				carries.vz(config.uz());
			}


			if (xml.JX("crossout").Length > 0)
			{
				carries.xz(xml.JX("crossout"));
			}
			else if (style.wz() != null)
			{
				carries.xz(style.wz());
			}
			if (carries.wz() == null)
			{
				carries.xz(config.wz());
			}


			if (xml.JX("carrythickness").Length > 0)
			{
				carries.Bz(xml.JX("carrythickness"));
			}
			else if (style.Az() != null)
			{
				carries.Bz(style.Az());
			}
			if (carries.Az() == null)
			{
				carries.Bz(config.Az());
			}

			// scriptsizemultiplier is stored as given; when still null the string form of
			// config.bJ() is used.
			if (xml.JX("scriptsizemultiplier").Length > 0)
			{
				carries.zz(xml.JX("scriptsizemultiplier"));
			}
			if (carries.yz() == null)
			{
				carries.zz(string.Concat(config.bJ()));
			}

			return carries;
		}

		private MathMLElement BuildMsCarry(XmlTreeNode xml, MathMLElement parent)
		{

			CarryElement carry = new CarryElement(parent);
			// A single carry copies location, crossout and carrythickness only from its own
			// attributes.
			if (xml.JX("location").Length > 0)
			{
				carry.vz(xml.JX("location"));
			}

			if (xml.JX("crossout").Length > 0)
			{
				carry.xz(xml.JX("crossout"));
			}

			if (xml.JX("carrythickness").Length > 0)
			{
				carry.Bz(xml.JX("carrythickness"));
			}

			applyRowAttributes(xml, carry);
			return carry;
		}

		private MathMLElement BuildMsLine(XmlTreeNode xml, MathMLElement parent)
		{

			StackLineElement line = new StackLineElement(parent);
			YA style = line.Rw();
			// position stays a string here, while length is converted by M.dv and truncated to
			// int; mslinethickness ends with a configuration fallback.
			if (xml.JX("position").Length > 0)
			{
				line.Fz(xml.JX("position"));
			}

			if (xml.JX("length").Length > 0)
			{
				line.Iz((int) M.dv(xml.JX("length"), 0.0));
			}

			if (xml.JX("leftoverhang").Length > 0)
			{
				line.Kz(xml.JX("leftoverhang"));
			}
			else if (style.Jz() != null)
			{
				line.Kz(style.Jz());
			}

			if (xml.JX("rightoverhang").Length > 0)
			{
				line.Mz(xml.JX("rightoverhang"));
			}
			else if (style.Lz() != null)
			{
				line.Mz(style.Lz());
			}

			if (xml.JX("mslinethickness").Length > 0)
			{
				line.Oz(xml.JX("mslinethickness"));
			}
			else if (style.Nz() != null)
			{
				line.Oz(style.Nz());
			}
			if (line.Nz() == null)
			{
				line.Oz(config.Nz());
			}
			return line;
		}

		private MathMLElement BuildMAction(XmlTreeNode xml, MathMLElement parent)
		{

			// actiontype and selection are copied only when present, with no inheritance or
			// default.
			ActionElement action = new ActionElement(parent);
			if (xml.JX("actiontype").Length > 0)
			{
				action.jv(xml.JX("actiontype"));
			}
			if (xml.JX("selection").Length > 0)
			{
				action.lv(xml.JX("selection"));
			}
			return action;
		}

		public static OperatorElement kr(MathMLElement parent, string content)
		{
			// Builds an operator holding one TextNode with the given content. Style is copied from
			// parent onto both, then parent.Tw() is applied to the operator. The TextNode is
			// constructed with parent, not the new operator, as its parent argument.
			OperatorElement ret = new OperatorElement(parent);
			inheritStyle(ret, parent);
			TextNode text = new TextNode(parent);
			text.cD(content);
			inheritStyle(text, parent);
			ret.AddChild(text);
			ret.ApplyContext(parent.Tw());
			return ret;
		}

		public static TextElement CreateTextBox(MathMLElement parent, string content)
		{
			// Built the same way as kr, but the result is a TextElement.
			TextElement ret = new TextElement(parent);
			inheritStyle(ret, parent);
			TextNode text = new TextNode(parent);
			text.cD(content);
			inheritStyle(text, parent);
			ret.AddChild(text);
			ret.ApplyContext(parent.Tw());
			return ret;
		}

		public static TextNode mr(MathMLElement parent, string content)
		{
			// Returns null for null content or for content that WJ.eL reduces to ""; otherwise the
			// node receives the original content, not the WJ.eL result.
			if (content == null)
			{
				return null;
			}

			string value = WJ.eL(content);
			if (value.Length == 0)
			{
				return null;
			}

			TextNode text = new TextNode(parent);
			text.cD(content);
			inheritStyle(text, parent);
			text.ApplyContext(parent.Tw());

			return text;
		}

		private static void inheritStyle(MathMLElement target, MathMLElement source)
		{
			// Called before ApplyContext in each helper, so the new node starts with the source's
			// rA, oI and Sz values and the source's Rw() style.
			target.Tw().sA(source.Tw().rA());
			target.Tw().Vz(source.Tw().oI());
			target.Tw().Tz(source.Tw().Sz());
			target.Sw(source.Rw());
		}
	}

}
