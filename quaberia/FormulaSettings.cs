/// <summary>
/// ●デフォルトの設定値を保持するクラス
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Plain store of formatting settings, each a private field behind a getter and setter pair.
	/// Setters keep whatever they receive with no range or format check, and lI is the only one
	/// that does more than assign. ContentNumberElement and DomainOfApplicationElement take an
	/// instance in their constructors and pass it to their base classes.
	/// </summary>
	public class FormulaSettings
	{
		/// <summary>
		/// Settings with no initializer start at the C# defaults: 0 for ints, false for bools, and
		/// null for the strings dir and entityPrefix, unlike the other strings, which start as ""
		/// or a unit value.
		/// </summary>
		private int outputMode;
		private bool useContentMarkup;
		private bool useStyleAttributes;
		private bool keepWhitespace;
		private int indentWidth;
		private string dir;
		private bool showErrors;
		private bool strictMode;
		private bool useEntities;
		private string entityPrefix;
		private bool useFences;
		private int precision;
		private int maxDepth;
		private bool useMathVariant;
		/// <summary>
		/// Nothing here keeps rowCount and columnCount positive, or startIndex at or below
		/// endIndex. Fz, gB, qy and lv each set one of them on its own.
		/// </summary>
		private int rowCount;
		private int columnCount;
		private int startIndex;
		private int endIndex;
		private bool displayBlock;
		/// <summary>
		/// lineLength, read by Cz, is a separate int from lineWidth (40, read by rI), so setting
		/// one leaves the other unchanged.
		/// </summary>
		private int lineLength;
		private bool useLineBreaks;
		private bool prettyPrint;
		private bool useDecimalAlign;

		/// <summary>
		/// The values below are the defaults a fresh instance renders with. Lengths are kept as
		/// MathML unit strings such as "0.8em" or "1.0ex", not as numbers.
		/// </summary>
		private string errorColor = "#FF0000";
		/// <summary>
		/// The only bool field with an initializer, so autoFormat is the only flag that is true on
		/// a fresh instance.
		/// </summary>
		private bool autoFormat = true;
		/// <summary>
		/// A double such as 0.65. The superscript and subscript ratios further down are strings
		/// with a percent sign ("50%"), so the two kinds are read and set through different types.
		/// </summary>
		private double scriptSizeMultiplier = 0.65;
		private double fractionScale = 0.5;
		/// <summary>
		/// An int with no unit attached, unlike the length settings, which carry their units inside
		/// their strings.
		/// </summary>
		private int baseFontSize = 10;
		/// <summary>
		/// decimalPoint starts as "." while numberPrefix and numberSuffix start empty. Zz, bA and
		/// Mz each set one of them independently.
		/// </summary>
		private string numberPrefix = "";
		private string decimalPoint = ".";
		private string mathBackground = "";
		private string mathSize = "";
		private string tableAlign = "center";
		/// <summary>
		/// A count stored as the string "1" rather than an int, so ux hands callers text.
		/// </summary>
		private string spanCount = "1";
		/// <summary>
		/// Pairs with openFence "(" further down. Qv and Ov set the two separately, so nothing
		/// keeps the fences matched.
		/// </summary>
		private string closeFence = ")";
		private string columnAlign = "center";
		private string columnLines = "none";
		/// <summary>
		/// Spacing lengths mix units: columnSpacing is "0.8em" while rowSpacing is "1.0ex".
		/// </summary>
		private string columnSpacing = "0.8em";
		private string columnWidth = "";
		private string overbarThickness = "0.08em";
		/// <summary>
		/// rowLines, columnLines, frame and cellBorder all start as the keyword "none".
		/// </summary>
		private string rowLines = "none";
		private string ruleThickness = "0.05em";
		/// <summary>
		/// The three braces start empty, unlike openFence and closeFence, which start as "(" and
		/// ")".
		/// </summary>
		private string leftBrace = "";
		private string rightBrace = "";
		private string middleBrace = "";
		private string frame = "none";
		/// <summary>
		/// Holds two lengths in one space-separated string, "0.4em" then "0.5ex". zA returns it
		/// whole, so any splitting is up to the caller.
		/// </summary>
		private string frameSpacing = "0.4em 0.5ex";
		private string underbarThickness = "0.08em";
		private string notationStyle = "";
		private string contentNamespace = "";
		private string prefixText = "";
		private string suffixText = "";
		private string headerText = "";
		private string footerText = "";
		private string captionText = "";
		private string titleText = "";
		private string labelText = "";
		private string equationLabel = "";
		/// <summary>
		/// Starts as the keyword "auto" rather than a length, so a value read through rw may be
		/// either form.
		/// </summary>
		private string width = "auto";
		private string matrixStyle = "";
		private string fontFamily = "";
		private string fractionLineThickness = "0.08em";
		/// <summary>
		/// lineThickness and stackLineThickness start as the keyword "medium". The fraction,
		/// overbar, underbar and radical thicknesses start as "0.08em", and ruleThickness as
		/// "0.05em".
		/// </summary>
		private string lineThickness = "medium";
		private string variableName = "n";
		/// <summary>
		/// Separate from mathVariant, which starts as "normal", and from the useMathVariant flag;
		/// each has its own accessor pair.
		/// </summary>
		private string mathVariantName = "";
		/// <summary>
		/// The quotes are stored already entity-escaped, so the text can go straight into markup
		/// without escaping it again.
		/// </summary>
		private string leftQuote = "&quot;";
		private int lineWidth = 40;
		private string mathVariant = "normal";
		private string fontWeight = "";
		private string indentShift = "0.8em";
		/// <summary>
		/// Unlike the ratio strings such as "50%" and "150%", this value is stored as "200" with no
		/// percent sign.
		/// </summary>
		private string zoomPercent = "200";
		private string fontStyle = "";
		private string stackLineThickness = "medium";
		private string encloseNotation = "longdiv";
		private string separatorText = "";
		private string borderThickness = "medium";
		private string borderPadding = "0.3em";
		private string borderWidth = "medium";
		private string openFence = "(";
		private string numberSuffix = "";
		private string unitText = "";
		private string cellBorder = "none";
		private string rowSpacing = "1.0ex";
		private string radicalThickness = "0.08em";
		private string subscriptShift = "0.25ex";
		/// <summary>
		/// Same default as leftQuote, so both sides start as the same escaped quote text.
		/// </summary>
		private string rightQuote = "&quot;";
		private string fenceSeparators = ",";
		/// <summary>
		/// Defaults to "right", while columnAlign and tableAlign default to "center".
		/// </summary>
		private string numberAlign = "right";
		private string alignmentText = "";
		private string groupSeparator = "";
		private string equationNumber = "";
		private string lowerLimit = "";
		private string upperLimit = "";
		/// <summary>
		/// The spaces on the two sides differ, "0.2em" left and "0.15em" right. vI/wI and xI/yI set
		/// them separately.
		/// </summary>
		private string operatorLeftSpace = "0.2em";
		private string operatorRightSpace = "0.15em";
		private string decimalSpacing = "0.2em";
		/// <summary>
		/// A percentage, "100%", whereas the width setting starts as "auto".
		/// </summary>
		private string tableWidth = "100%";
		private string superscriptRatio = "50%";
		private string subscriptRatio = "50%";
		/// <summary>
		/// thinSpace and narrowSpace share the value "0.1em" but are separate fields, read by Vy
		/// and nD.
		/// </summary>
		private string thinSpace = "0.1em";
		private string narrowSpace = "0.1em";
		private string largeOperatorSize = "150%";
		/// <summary>
		/// 37.79 pixels per centimetre is about 96 pixels per inch, since 37.79 × 2.54 ≈ 96.
		/// </summary>
		private double pixelsPerCentimeter = 37.79;

		/// <summary>
		/// Unlike most strings here, these three start as names rather than lengths or keywords.
		/// fJ/gJ, hJ/iJ and jJ/kJ are their accessor pairs.
		/// </summary>
		private string exponentialFunctionName = "exp";
		private string eulerConstantName = "e";
		private string textElementName = "text";

		/// <summary>
		/// Every accessor is virtual so a subclass such as LJ can substitute its own backing field
		/// for a setting.
		/// </summary>
		public virtual double kI()
		{
			// Only reads the field; M.Yu runs on a change through lI, never on a read.
			return this.pixelsPerCentimeter;
		}

		/// <summary>
		/// Unlike the other setters, this one also passes the new value to M.Yu. Assigning the
		/// field directly would skip that call.
		/// </summary>
		public virtual void lI(double z7)
		{
			this.pixelsPerCentimeter = z7;
			M.Yu(this.pixelsPerCentimeter);
		}

		public virtual string mI()
		{
			return this.errorColor;
		}
		/// <summary>
		/// errorColor holds a hex colour string, "#FF0000" by default, and nI stores any text
		/// without checking its form.
		/// </summary>
		public virtual void nI(string A7)
		{
			this.errorColor = A7;
		}

		/// <summary>
		/// Sz reads outputMode and Tz writes it, and Tz keeps any int with no range check. As in
		/// every pair here, getter and setter names share no stem, so a pair is found by the field
		/// it touches.
		/// </summary>
		public virtual int Sz()
		{
			return this.outputMode;
		}
		public virtual void Tz(int F4)
		{
			this.outputMode = F4;
		}
		/// <summary>
		/// oI and Uz both read autoFormat, so the two always agree.
		/// </summary>
		public virtual bool oI()
		{
			return this.autoFormat;
		}
		/// <summary>
		/// Second getter for the same flag; a change to one also shows in the other.
		/// </summary>
		public virtual bool Uz()
		{
			return this.autoFormat;
		}
		public virtual void Vz(bool G4)
		{
			this.autoFormat = G4;
		}
		/// <summary>
		/// LJ overrides this pair, so on an LJ instance this base field is never read.
		/// </summary>
		public virtual double yz()
		{
			return this.scriptSizeMultiplier;
		}
		public virtual void zz(double B3)
		{
			this.scriptSizeMultiplier = B3;
		}
		public virtual int Wz()
		{
			return this.baseFontSize;
		}
		public virtual void Xz(int H4)
		{
			this.baseFontSize = H4;
		}
		public virtual string Yz()
		{
			return this.numberPrefix;
		}
		public virtual void Zz(string I4)
		{
			this.numberPrefix = I4;
		}
		public virtual string aA()
		{
			return this.decimalPoint;
		}
		public virtual void bA(string J4)
		{
			this.decimalPoint = J4;
		}
		/// <summary>
		/// useContentMarkup is read by Xw and written by Iy. The bool pairs pI/uA, qI/wA, pH/hy,
		/// qH/Dy, rH/Fy, sH/ky, mH/ty and tH/wy split the same way.
		/// </summary>
		public virtual bool Xw()
		{
			return this.useContentMarkup;
		}
		public virtual void Iy(bool P2)
		{
			this.useContentMarkup = P2;
		}
		public virtual bool mD()
		{
			return this.useStyleAttributes;
		}
		public virtual void dA(bool K4)
		{
			this.useStyleAttributes = K4;
		}
		/// <summary>
		/// mathBackground and mathSize start empty, so ox and eA return "" rather than null on a
		/// fresh instance.
		/// </summary>
		public virtual string ox()
		{
			return this.mathBackground;
		}
		public virtual void px(string O1)
		{
			this.mathBackground = O1;
		}
		public virtual string eA()
		{
			return this.mathSize;
		}
		public virtual void fA(string L4)
		{
			this.mathSize = L4;
		}
		public virtual bool dw()
		{
			return this.keepWhitespace;
		}
		public virtual void ew(bool QZ)
		{
			this.keepWhitespace = QZ;
		}
		public virtual string sx()
		{
			return this.tableAlign;
		}
		public virtual void tx(string Q1)
		{
			this.tableAlign = Q1;
		}
		public virtual string ux()
		{
			return this.spanCount;
		}
		public virtual void vx(string R1)
		{
			this.spanCount = R1;
		}
		public virtual string Pv()
		{
			return this.closeFence;
		}
		public virtual void Qv(string DZ)
		{
			this.closeFence = DZ;
		}
		public virtual string hA()
		{
			return this.columnAlign;
		}
		public virtual void iA(string M4)
		{
			this.columnAlign = M4;
		}
		public virtual string jA()
		{
			return this.columnLines;
		}
		public virtual void kA(string N4)
		{
			this.columnLines = N4;
		}
		public virtual string lA()
		{
			return this.columnSpacing;
		}
		public virtual void mA(string O4)
		{
			this.columnSpacing = O4;
		}
		/// <summary>
		/// indentWidth is an int, kept apart from the length string indentShift ("0.8em") that bB
		/// reads.
		/// </summary>
		public virtual int nA()
		{
			return this.indentWidth;
		}
		public virtual void oA(int P4)
		{
			this.indentWidth = P4;
		}
		public virtual string pA()
		{
			return this.columnWidth;
		}
		public virtual void qA(string Q4)
		{
			this.columnWidth = Q4;
		}
		public virtual string wz()
		{
			return this.rowLines;
		}
		public virtual void xz(string A3)
		{
			this.rowLines = A3;
		}
		public virtual string Xv()
		{
			return this.leftBrace;
		}
		public virtual void Yv(string NZ)
		{
			this.leftBrace = NZ;
		}
		public virtual string Xy()
		{
			return this.rightBrace;
		}
		public virtual void Yy(string Z2)
		{
			this.rightBrace = Z2;
		}
		/// <summary>
		/// Returns null until sA is called, so a caller reading rA on a fresh instance has to
		/// handle null.
		/// </summary>
		public virtual string rA()
		{
			return this.dir;
		}
		public virtual void sA(string R4)
		{
			this.dir = R4;
		}
		public virtual string ov()
		{
			return this.middleBrace;
		}
		public virtual void pv(string jZ)
		{
			this.middleBrace = jZ;
		}
		public virtual bool pI()
		{
			return this.showErrors;
		}
		public virtual void uA(bool S4)
		{
			this.showErrors = S4;
		}
		public virtual bool qI()
		{
			return this.strictMode;
		}
		public virtual void wA(bool T4)
		{
			this.strictMode = T4;
		}
		public virtual bool pH()
		{
			return this.useEntities;
		}
		public virtual void hy(bool F2)
		{
			this.useEntities = F2;
		}
		/// <summary>
		/// Like rA, this returns null until dy is called.
		/// </summary>
		public virtual string cy()
		{
			return this.entityPrefix;
		}
		public virtual void dy(string E2)
		{
			this.entityPrefix = E2;
		}
		public virtual string xA()
		{
			return this.frame;
		}
		public virtual void yA(string U4)
		{
			this.frame = U4;
		}
		public virtual string zA()
		{
			return this.frameSpacing;
		}
		public virtual void aB(string V4)
		{
			this.frameSpacing = V4;
		}
		public virtual string mv()
		{
			return this.notationStyle;
		}
		public virtual void nv(string hZ)
		{
			this.notationStyle = hZ;
		}
		public virtual string Pu()
		{
			return this.contentNamespace;
		}
		public virtual void kw(string VZ)
		{
			this.contentNamespace = VZ;
		}
		public virtual string tw()
		{
			return this.prefixText;
		}
		public virtual void uw(string j1)
		{
			this.prefixText = j1;
		}
		public virtual string zw()
		{
			return this.suffixText;
		}
		public virtual void Aw(string m1)
		{
			this.suffixText = m1;
		}
		public virtual string Dw()
		{
			return this.headerText;
		}
		public virtual void Ew(string o1)
		{
			this.headerText = o1;
		}
		public virtual string vw()
		{
			return this.footerText;
		}
		public virtual void ww(string k1)
		{
			this.footerText = k1;
		}
		public virtual string Bw()
		{
			return this.captionText;
		}
		public virtual void Cw(string n1)
		{
			this.captionText = n1;
		}
		public virtual string Fw()
		{
			return this.titleText;
		}
		public virtual void Gw(string p1)
		{
			this.titleText = p1;
		}
		public virtual string xw()
		{
			return this.labelText;
		}
		public virtual void yw(string l1)
		{
			this.labelText = l1;
		}
		public virtual bool qH()
		{
			return this.useFences;
		}
		public virtual void Dy(bool N2)
		{
			this.useFences = N2;
		}
		public virtual string Jz()
		{
			return this.equationLabel;
		}
		public virtual void Kz(string R3)
		{
			this.equationLabel = R3;
		}
		/// <summary>
		/// Iz accepts any int, negative included.
		/// </summary>
		public virtual int dv()
		{
			return this.precision;
		}
		public virtual void Iz(int Q3)
		{
			this.precision = Q3;
		}
		public virtual string rw()
		{
			return this.width;
		}
		public virtual void sw(string i1)
		{
			this.width = i1;
		}
		public virtual string Ly()
		{
			return this.matrixStyle;
		}
		public virtual void My(string R2)
		{
			this.matrixStyle = R2;
		}
		public virtual string Jw()
		{
			return this.fontFamily;
		}
		public virtual void Kw(string r1)
		{
			this.fontFamily = r1;
		}
		public virtual string Hw()
		{
			return this.fractionLineThickness;
		}
		public virtual void Iw(string q1)
		{
			this.fractionLineThickness = q1;
		}
		public virtual string Zv()
		{
			return this.lineThickness;
		}
		public virtual void aw(string OZ)
		{
			this.lineThickness = OZ;
		}
		public virtual string uz()
		{
			return this.variableName;
		}
		public virtual void vz(string z3)
		{
			this.variableName = z3;
		}
		public virtual string kx()
		{
			return this.mathVariantName;
		}
		public virtual void lx(string N1)
		{
			this.mathVariantName = N1;
		}
		public virtual string qz()
		{
			return this.leftQuote;
		}
		/// <summary>
		/// rz stores its text as given, and nothing in this class escapes it. An unescaped quote
		/// passed here therefore stays unescaped.
		/// </summary>
		public virtual void rz(string t3)
		{
			this.leftQuote = t3;
		}
		public virtual int my()
		{
			return this.maxDepth;
		}
		public virtual void ny(int H2)
		{
			this.maxDepth = H2;
		}
		public virtual int rI()
		{
			return this.lineWidth;
		}
		public virtual void sI(int B7)
		{
			this.lineWidth = B7;
		}
		/// <summary>
		/// This tI and uI access mathVariant and are unrelated to FontFile's tI and uI, which
		/// access that class's textB.
		/// </summary>
		public virtual string tI()
		{
			return this.mathVariant;
		}
		public virtual void uI(string C7)
		{
			this.mathVariant = C7;
		}
		public virtual string xy()
		{
			return this.fontWeight;
		}
		public virtual void yy(string L2)
		{
			this.fontWeight = L2;
		}
		public virtual string bB()
		{
			return this.indentShift;
		}
		public virtual void cB(string W4)
		{
			this.indentShift = W4;
		}
		public virtual string zy()
		{
			return this.fontStyle;
		}
		public virtual void Ay(string M2)
		{
			this.fontStyle = M2;
		}
		public virtual bool rH()
		{
			return this.useMathVariant;
		}
		public virtual void Fy(bool O2)
		{
			this.useMathVariant = O2;
		}
		public virtual string Nz()
		{
			return this.stackLineThickness;
		}
		public virtual void Oz(string T3)
		{
			this.stackLineThickness = T3;
		}
		public virtual string fx()
		{
			return this.encloseNotation;
		}
		public virtual void gx(string H1)
		{
			this.encloseNotation = H1;
		}
		public virtual string Vv()
		{
			return this.separatorText;
		}
		public virtual void Wv(string MZ)
		{
			this.separatorText = MZ;
		}
		public virtual string Nv()
		{
			return this.openFence;
		}
		public virtual void Ov(string CZ)
		{
			this.openFence = CZ;
		}
		public virtual int Ez()
		{
			return this.rowCount;
		}
		public virtual void Fz(int K3)
		{
			this.rowCount = K3;
		}
		public virtual string Lz()
		{
			return this.numberSuffix;
		}
		public virtual void Mz(string S3)
		{
			this.numberSuffix = S3;
		}
		public virtual string kz()
		{
			return this.unitText;
		}
		public virtual void lz(string o3)
		{
			this.unitText = o3;
		}
		public virtual string dB()
		{
			return this.cellBorder;
		}
		public virtual void eB(string X4)
		{
			this.cellBorder = X4;
		}
		public virtual string wx()
		{
			return this.rowSpacing;
		}
		public virtual void xx(string S1)
		{
			this.rowSpacing = S1;
		}
		public virtual int fB()
		{
			return this.columnCount;
		}
		public virtual void gB(int Y4)
		{
			this.columnCount = Y4;
		}
		public virtual string sz()
		{
			return this.rightQuote;
		}
		public virtual void tz(string u3)
		{
			this.rightQuote = u3;
		}
		public virtual int py()
		{
			return this.startIndex;
		}
		public virtual void qy(int I2)
		{
			this.startIndex = I2;
		}
		public virtual int kv()
		{
			return this.endIndex;
		}
		public virtual void lv(int fZ)
		{
			this.endIndex = fZ;
		}
		public virtual bool sH()
		{
			return this.displayBlock;
		}
		public virtual void ky(bool G2)
		{
			this.displayBlock = G2;
		}
		public virtual string Rv()
		{
			return this.fenceSeparators;
		}
		/// <summary>
		/// Sv keeps the whole string; the default holds a single comma.
		/// </summary>
		public virtual void Sv(string EZ)
		{
			this.fenceSeparators = EZ;
		}
		public virtual int Cz()
		{
			return this.lineLength;
		}
		public virtual void Dz(int J3)
		{
			this.lineLength = J3;
		}
		public virtual string hB()
		{
			return this.numberAlign;
		}
		public virtual void iB(string Z4)
		{
			this.numberAlign = Z4;
		}
		public virtual string qx()
		{
			return this.alignmentText;
		}
		public virtual void rx(string P1)
		{
			this.alignmentText = P1;
		}
		public virtual bool mH()
		{
			return this.useLineBreaks;
		}
		public virtual void ty(bool J2)
		{
			this.useLineBreaks = J2;
		}
		public virtual string Ex()
		{
			return this.groupSeparator;
		}
		public virtual void Hx(string d2)
		{
			this.groupSeparator = d2;
		}
		public virtual string jB()
		{
			return this.equationNumber;
		}
		public virtual void kB(string a5)
		{
			this.equationNumber = a5;
		}
		public virtual bool tH()
		{
			return this.prettyPrint;
		}
		public virtual void wy(bool K2)
		{
			this.prettyPrint = K2;
		}
		public virtual string lw()
		{
			return this.lowerLimit;
		}
		public virtual void mw(string WZ)
		{
			this.lowerLimit = WZ;
		}
		public virtual string Ou()
		{
			return this.upperLimit;
		}
		public virtual void jw(string UZ)
		{
			this.upperLimit = UZ;
		}
		public virtual string vI()
		{
			return this.operatorLeftSpace;
		}
		public virtual void wI(string D7)
		{
			this.operatorLeftSpace = D7;
		}
		public virtual string xI()
		{
			return this.operatorRightSpace;
		}
		public virtual void yI(string E7)
		{
			this.operatorRightSpace = E7;
		}
		/// <summary>
		/// useDecimalAlign is independent of decimalSpacing ("0.2em", accessed through fC and gC),
		/// and each is changed on its own.
		/// </summary>
		public virtual bool dC()
		{
			return this.useDecimalAlign;
		}
		public virtual void eC(bool j5)
		{
			this.useDecimalAlign = j5;
		}
		public virtual string fC()
		{
			return this.decimalSpacing;
		}
		public virtual void gC(string k5)
		{
			this.decimalSpacing = k5;
		}
		public virtual string hC()
		{
			return this.tableWidth;
		}
		public virtual void iC(string l5)
		{
			this.tableWidth = l5;
		}
		/// <summary>
		/// LJ overrides this pair and the subscript pair below with its own fields.
		/// </summary>
		public virtual string Ix()
		{
			return this.superscriptRatio;
		}
		public virtual void Jx(string e2)
		{
			this.superscriptRatio = e2;
		}
		public virtual string jC()
		{
			return this.subscriptRatio;
		}
		public virtual void kC(string n5)
		{
			this.subscriptRatio = n5;
		}
		public virtual string Vy()
		{
			return this.thinSpace;
		}
		public virtual void Wy(string V2)
		{
			this.thinSpace = V2;
		}
		public virtual string nD()
		{
			return this.narrowSpace;
		}
		public virtual void oD(string N5)
		{
			this.narrowSpace = N5;
		}
		/// <summary>
		/// largeOperatorSize keeps its percent sign, "150%", as do the superscript and subscript
		/// ratios at "50%".
		/// </summary>
		public virtual string Ny()
		{
			return this.largeOperatorSize;
		}
		public virtual void Oy(string S2)
		{
			this.largeOperatorSize = S2;
		}
		public virtual string zI()
		{
			return this.subscriptShift;
		}
		public virtual void aJ(string F7)
		{
			this.subscriptShift = F7;
		}
		public virtual double bJ()
		{
			return this.fractionScale;
		}
		public virtual void cJ(double G7)
		{
			this.fractionScale = G7;
		}
		public virtual string Az()
		{
			return this.ruleThickness;
		}
		public virtual void Bz(string C3)
		{
			this.ruleThickness = C3;
		}
		/// <summary>
		/// borderThickness and borderWidth both start as "medium" but are separate fields, kept
		/// apart by vB/wB and xB/yB.
		/// </summary>
		public virtual string vB()
		{
			return this.borderThickness;
		}
		public virtual void wB(string g5)
		{
			this.borderThickness = g5;
		}
		public virtual string xB()
		{
			return this.borderWidth;
		}
		public virtual void yB(string h5)
		{
			this.borderWidth = h5;
		}
		public virtual string zB()
		{
			return this.borderPadding;
		}
		public virtual void aC(string i5)
		{
			this.borderPadding = i5;
		}
		/// <summary>
		/// Returns the string as stored, for example "200", so any numeric use needs parsing first.
		/// </summary>
		public virtual string aD()
		{
			return this.zoomPercent;
		}
		public virtual void bD(string E5)
		{
			this.zoomPercent = E5;
		}
		public virtual string nC()
		{
			return this.overbarThickness;
		}
		public virtual void oC(string y5)
		{
			this.overbarThickness = y5;
		}
		public virtual string vC()
		{
			return this.radicalThickness;
		}
		public virtual void wC(string C5)
		{
			this.radicalThickness = C5;
		}
		public virtual string dJ()
		{
			return this.underbarThickness;
		}
		public virtual void eJ(string H7)
		{
			this.underbarThickness = H7;
		}
		public virtual string fJ()
		{
			return this.exponentialFunctionName;
		}
		public virtual void gJ(string I7)
		{
			this.exponentialFunctionName = I7;
		}
		public virtual string hJ()
		{
			return this.eulerConstantName;
		}
		public virtual void iJ(string J7)
		{
			this.eulerConstantName = J7;
		}
		public virtual string jJ()
		{
			return this.textElementName;
		}
		/// <summary>
		/// Like the other setters, kJ keeps null or empty input as it is.
		/// </summary>
		public virtual void kJ(string y7)
		{
			this.textElementName = y7;
		}
	}
}
