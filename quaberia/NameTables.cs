/*
 * Keeps every name and character table as a readonly string of delimited records, set once when
 * the class is initialised and never changed, so it holds no state and needs no call order. The
 * delimiter on both sides of each record lets a key be found by a plain substring search.
 * Character codes are upper-case hexadecimal code points without leading zeros in every table, so
 * a code read from one table can be looked up in another. MY/LY, RY/SY and XY/YY are paired by
 * position, so any edit to one list needs the same edit at the same place in its partner.
 */
namespace quaberia
{
	/// <summary>
	/// The table of names: the LaTeX and MathML character entities, the
	/// colour names, the LaTeX fences and their MathML characters, the function names and the
	/// spaces of LaTeX, and the tables that join a character with a following combining mark
	/// into one precomposed character.
	/// </summary>
	public static class NameTables
	{
		/// <summary>
		/// LaTeX commands that stand for one character, as |hex|\name| records; a character
		/// with several commands has one record for each.
		/// </summary>
		public static readonly string latexEntities =
			"|3B1|\\alpha|3B2|\\beta|3B3|\\gamma|3B4|\\delta|3F5|\\epsilon|3B5|\\varepsilon|3B6|\\zeta|3B7|\\eta|3B8|\\the" +
			"ta|3D1|\\vartheta|3B9|\\iota|3BA|\\kappa|3BB|\\lambda|3BC|\\mu|3BD|\\nu|3BE|\\xi|3BF|\\omicron|3C0|\\pi|3D6|\\" +
			"varpi|3C1|\\rho|3F1|\\varrho|3C3|\\sigma|3C2|\\varsigma|3C4|\\tau|3C5|\\upsilon|3D5|\\phi|3C6|\\varphi|3C7|\\" +
			"chi|3C8|\\psi|3C9|\\omega|393|\\Gamma|394|\\Delta|398|\\Theta|39B|\\Lambda|39E|\\Xi|3A0|\\Pi|3A3|\\Sigma|3A5|" +
			"\\Upsilon|3A6|\\Phi|3A8|\\Psi|3A9|\\Omega|D7|\\times|F7|\\div|B1|\\pm|2213|\\mp|22C5|\\cdot|2217|\\ast|22C6|\\s" +
			"tar|2218|\\circ|2219|\\bullet|2229|\\cap|222A|\\cup|2228|\\vee|2228|\\lor|2227|\\wedge|2227|\\land|2216|\\set" +
			"minus|2240|\\wr|2295|\\oplus|2296|\\ominus|2297|\\otimes|2298|\\oslash|2299|\\odot|2020|\\dagger|2021|\\ddag" +
			"ger|2A3F|\\amalg|2264|\\leq|2264|\\le|2265|\\geq|2265|\\ge|2260|\\neq|2260|\\ne|2261|\\equiv|2248|\\approx|22" +
			"45|\\cong|223C|\\sim|2243|\\simeq|224D|\\asymp|221D|\\propto|226A|\\ll|226B|\\gg|227A|\\prec|227B|\\succ|2AAF" +
			"|\\preceq|2AB0|\\succeq|2282|\\subset|2283|\\supset|2286|\\subseteq|2287|\\supseteq|228A|\\subsetneq|228B|\\" +
			"supsetneq|2208|\\in|2209|\\notin|220B|\\ni|22A5|\\perp|2225|\\parallel|2223|\\mid|2224|\\nmid|2226|\\nparall" +
			"el|22A2|\\vdash|22A3|\\dashv|22A8|\\models|2250|\\doteq|2266|\\leqq|2267|\\geqq|2A7D|\\leqslant|2A7E|\\geqsl" +
			"ant|2268|\\lneqq|2269|\\gneqq|226E|\\nless|226F|\\ngtr|2270|\\nleq|2271|\\ngeq|3C|\\lt|3E|\\gt|2190|\\leftarr" +
			"ow|2190|\\gets|2192|\\rightarrow|2192|\\to|2194|\\leftrightarrow|21D0|\\Leftarrow|21D2|\\Rightarrow|21D4|\\" +
			"Leftrightarrow|2191|\\uparrow|2193|\\downarrow|2195|\\updownarrow|21D1|\\Uparrow|21D3|\\Downarrow|21D5|\\U" +
			"pdownarrow|27F5|\\longleftarrow|27F6|\\longrightarrow|27F7|\\longleftrightarrow|27F8|\\Longleftarrow|27F" +
			"9|\\Longrightarrow|27FA|\\Longleftrightarrow|21A6|\\mapsto|27FC|\\longmapsto|2197|\\nearrow|2198|\\searrow" +
			"|2199|\\swarrow|2196|\\nwarrow|21CC|\\rightleftharpoons|21C0|\\rightharpoonup|21BC|\\leftharpoonup|21A9|\\" +
			"hookleftarrow|21AA|\\hookrightarrow|21D2|\\implies|21D4|\\iff|2211|\\sum|220F|\\prod|2210|\\coprod|222B|\\i" +
			"nt|222C|\\iint|222D|\\iiint|222E|\\oint|22C2|\\bigcap|22C3|\\bigcup|2A01|\\bigoplus|2A02|\\bigotimes|22C1|\\" +
			"bigvee|22C0|\\bigwedge|221E|\\infty|2202|\\partial|2207|\\nabla|2200|\\forall|2203|\\exists|2204|\\nexists|" +
			"AC|\\neg|AC|\\lnot|2205|\\emptyset|2205|\\varnothing|2220|\\angle|2221|\\measuredangle|25B3|\\triangle|25B3" +
			"|\\bigtriangleup|25BD|\\bigtriangledown|25A1|\\square|25A1|\\Box|25C7|\\Diamond|2234|\\therefore|2235|\\bec" +
			"ause|2032|\\prime|B0|\\degree|2026|\\ldots|2026|\\dots|22EF|\\cdots|22EE|\\vdots|22F1|\\ddots|2113|\\ell|210" +
			"F|\\hbar|2135|\\aleph|2118|\\wp|211C|\\Re|2111|\\Im|221A|\\surd|2663|\\clubsuit|2662|\\diamondsuit|2661|\\hea" +
			"rtsuit|2660|\\spadesuit|266D|\\flat|266E|\\natural|266F|\\sharp|27E8|\\langle|27E9|\\rangle|2308|\\lceil|23" +
			"09|\\rceil|230A|\\lfloor|230B|\\rfloor|7B|\\lbrace|7D|\\rbrace|7C|\\vert|7C|\\lvert|7C|\\rvert|2016|\\Vert|20" +
			"16|\\lVert|2016|\\rVert|5C|\\backslash|7B|\\{|7D|\\}|25|\\%|23|\\#|24|\\$|26|\\&|5F|\\_|5F|\\lowbar|26|\\amp|A7|" +
			"\\S|B6|\\P|A9|\\copyright|A3|\\pounds|2713|\\checkmark|22C4|\\diamond|25CB|\\bigcirc|";

		/// <summary>
		/// MathML entity names, as ;hex=name=name; records (hex upper case without leading
		/// zeros).
		/// </summary>
		public static readonly string mathMLEntities =
			";3B1=alpha;3B2=beta;3B3=gamma;3B4=delta;3B5=epsi=epsilon;3F5=epsiv=varepsilon=straightepsilon;3B6=ze" +
			"ta;3B7=eta;3B8=theta;3D1=thetav=vartheta=thetasym;3B9=iota;3BA=kappa;3BB=lambda;3BC=mu;3BD=nu;3BE=xi" +
			";3BF=omicron;3C0=pi;3D6=piv=varpi;3C1=rho;3F1=rhov=varrho;3C3=sigma;3C2=sigmav=varsigma=sigmaf;3C4=t" +
			"au;3C5=upsi=upsilon;3D5=phi;3C6=phiv=varphi;3C7=chi;3C8=psi;3C9=omega;391=Alpha;392=Beta;393=Gamma;3" +
			"94=Delta;395=Epsilon;396=Zeta;397=Eta;398=Theta;399=Iota;39A=Kappa;39B=Lambda;39C=Mu;39D=Nu;39E=Xi;3" +
			"9F=Omicron;3A0=Pi;3A1=Rho;3A3=Sigma;3A4=Tau;3A5=Upsilon=Upsi;3A6=Phi;3A7=Chi;3A8=Psi;3A9=Omega=ohm;D" +
			"7=times;F7=divide=div;B1=plusmn=pm=PlusMinus;2213=mnplus=mp=MinusPlus;2212=minus;2B=plus;3D=equals;2" +
			"2C5=sdot;B7=middot=centerdot=CenterDot;2217=lowast;2218=compfn=SmallCircle;2219=bullet;2022=bull;22C" +
			"6=sstarf=Star;2606=star;2605=starf;2264=le=leq;2265=ge=geq=GreaterEqual;2260=ne=NotEqual;2261=equiv=" +
			"Congruent;2248=asymp=approx=TildeTilde;2245=cong=TildeFullEqual;223C=sim=Tilde;2243=sime=simeq=Tilde" +
			"Equal;221D=prop=propto=Proportional;226A=ll=Lt;226B=gg=Gt;2266=lE=leqq=LessFullEqual;2267=gE=geqq=Gr" +
			"eaterFullEqual;2A7D=les=leqslant;2A7E=ges=geqslant;226E=nlt=nless;226F=ngt=ngtr;2270=nle;2271=nge;22" +
			"62=nequiv;2249=nap=napprox;3C=lt=LT;3E=gt=GT;26=amp=AMP;22=quot=QUOT;27=apos;2208=isin=isinv=Element" +
			"=in;2209=notin=NotElement;220B=ni=niv=ReverseElement;220C=notni;2282=sub=subset;2283=sup=supset=Supe" +
			"rset;2286=sube=subseteq=SubsetEqual;2287=supe=supseteq=SupersetEqual;2284=nsub;2285=nsup;2288=nsube;" +
			"2289=nsupe;228A=subne=subsetneq;228B=supne=supsetneq;2229=cap;222A=cup;2216=setmn=setminus=Backslash" +
			"=smallsetminus;2205=empty=emptyv=emptyset=varnothing;2200=forall=ForAll;2203=exist=Exists;2204=nexis" +
			"t=NotExists;AC=not;2227=and=wedge;2228=or=vee;22A5=perp=bottom=UpTee;2225=par=parallel=DoubleVertica" +
			"lBar;2226=npar=nparallel;2223=mid=VerticalBar;2224=nmid;2220=ang=angle;2221=angmsd=measuredangle;25B" +
			"3=xutri=bigtriangleup;2234=there4=therefore=Therefore;2235=becaus=because=Because;2190=larr=leftarro" +
			"w=LeftArrow=slarr;2192=rarr=rightarrow=RightArrow=srarr=to;2194=harr=leftrightarrow=LeftRightArrow;2" +
			"191=uarr=uparrow=UpArrow;2193=darr=downarrow=DownArrow;2195=varr=updownarrow;21D0=lArr=Leftarrow=Dou" +
			"bleLeftArrow;21D2=rArr=Rightarrow=Implies=DoubleRightArrow;21D4=hArr=iff=Leftrightarrow=DoubleLeftRi" +
			"ghtArrow;21D1=uArr=Uparrow;21D3=dArr=Downarrow;21A6=map=mapsto=RightTeeArrow;27F6=xrarr=longrightarr" +
			"ow=LongRightArrow;27F5=xlarr=longleftarrow=LongLeftArrow;27F7=xharr=longleftrightarrow;27F9=xrArr=Lo" +
			"ngrightarrow;27F8=xlArr=Longleftarrow;27FA=xhArr=Longleftrightarrow;21CC=rlhar=rightleftharpoons=Equ" +
			"ilibrium;2211=sum=Sum;220F=prod=Product;2210=coprod=Coproduct;222B=int=Integral;222C=Int;222D=tint=i" +
			"iint;222E=oint=conint=ContourIntegral;22C2=xcap=bigcap=Intersection;22C3=xcup=bigcup=Union;22C1=xvee" +
			"=bigvee=Vee;22C0=xwedge=bigwedge=Wedge;2295=oplus=CirclePlus;2296=ominus=CircleMinus;2297=otimes=Cir" +
			"cleTimes;2299=odot=CircleDot;2298=osol;221E=infin;2202=part=PartialD;2207=nabla=Del;221A=radic=Sqrt;" +
			"B0=deg;2032=prime;2033=Prime;2034=tprime;2026=hellip=mldr;22EF=ctdot;22EE=vellip;22F1=dtdot;2025=nld" +
			"r;2113=ell;210F=hbar=planck=hslash;2135=aleph;2118=weierp=wp;211C=real=Re=realpart;2111=image=Im=ima" +
			"gpart;2102=Copf=complexes;2115=Nopf=naturals;2119=Popf=primes;211A=Qopf=rationals;211D=Ropf=reals;21" +
			"24=Zopf=integers;2061=ApplyFunction=af;2145=DD=CapitalDifferentialD;2146=dd=DifferentialD;2147=ee=Ex" +
			"ponentialE=exponentiale;2148=ii=ImaginaryI;5E=Hat;2AA7=gtcc;2062=InvisibleTimes=it;2063=InvisibleCom" +
			"ma=ic;2064=InvisiblePlus;A0=nbsp=NonBreakingSpace;2009=thinsp=ThinSpace;200A=hairsp=VeryThinSpace;20" +
			"5F=MediumSpace;2002=ensp;2003=emsp;2004=emsp13;2005=emsp14;200B=ZeroWidthSpace=NegativeThinSpace=Neg" +
			"ativeMediumSpace=NegativeThickSpace=NegativeVeryThinSpace;27E8=lang=langle=LeftAngleBracket;27E9=ran" +
			"g=rangle=RightAngleBracket;2308=lceil=LeftCeiling;2309=rceil=RightCeiling;230A=lfloor=LeftFloor;230B" +
			"=rfloor=RightFloor;7B=lcub=lbrace;7D=rcub=rbrace;28=lpar;29=rpar;5B=lsqb=lbrack;5D=rsqb=rbrack;7C=ve" +
			"rbar=vert=VerticalLine;2016=Verbar=Vert;5F=lowbar=UnderBar;203E=oline=OverBar;AF=macr=strns;2C6=circ" +
			";2DC=tilde=DiacriticalTilde;2D9=dot=DiacriticalDot;A8=die=uml=Dot;B4=acute=DiacriticalAcute;60=grave" +
			"=DiacriticalGrave;2D8=breve=Breve;2C7=caron=Hacek;2DA=ring;23DE=OverBrace;23DF=UnderBrace;23B4=OverB" +
			"racket=tbrk;23B5=UnderBracket=bbrk;2020=dagger;2021=Dagger=ddagger;A7=sect;B6=para;A9=copy;AE=reg;21" +
			"22=trade;A2=cent;A3=pound;A5=yen;20AC=euro;2030=permil;25A1=square=squ=Square;25CB=cir;2660=spades;2" +
			"663=clubs;2665=hearts;2666=diams;2713=check=checkmark;2717=cross;";

		/// <summary>
		/// HTML and CSS colour names, as ;name=RRGGBB; records.
		/// </summary>
		public static readonly string allColorsNames =
			";aliceblue=F0F8FF;antiquewhite=FAEBD7;aqua=00FFFF;aquamarine=7FFFD4;azure=F0FFFF;beige=F5F5DC;bisque" +
			"=FFE4C4;black=000000;blanchedalmond=FFEBCD;blue=0000FF;blueviolet=8A2BE2;brown=A52A2A;burlywood=DEB8" +
			"87;cadetblue=5F9EA0;chartreuse=7FFF00;chocolate=D2691E;coral=FF7F50;cornflowerblue=6495ED;cornsilk=F" +
			"FF8DC;crimson=DC143C;cyan=00FFFF;darkblue=00008B;darkcyan=008B8B;darkgoldenrod=B8860B;darkgray=A9A9A" +
			"9;darkgreen=006400;darkgrey=A9A9A9;darkkhaki=BDB76B;darkmagenta=8B008B;darkolivegreen=556B2F;darkora" +
			"nge=FF8C00;darkorchid=9932CC;darkred=8B0000;darksalmon=E9967A;darkseagreen=8FBC8F;darkslateblue=483D" +
			"8B;darkslategray=2F4F4F;darkturquoise=00CED1;darkviolet=9400D3;deeppink=FF1493;deepskyblue=00BFFF;di" +
			"mgray=696969;dodgerblue=1E90FF;firebrick=B22222;floralwhite=FFFAF0;forestgreen=228B22;fuchsia=FF00FF" +
			";gainsboro=DCDCDC;ghostwhite=F8F8FF;gold=FFD700;goldenrod=DAA520;gray=808080;grey=808080;green=00800" +
			"0;greenyellow=ADFF2F;honeydew=F0FFF0;hotpink=FF69B4;indianred=CD5C5C;indigo=4B0082;ivory=FFFFF0;khak" +
			"i=F0E68C;lavender=E6E6FA;lavenderblush=FFF0F5;lawngreen=7CFC00;lemonchiffon=FFFACD;lightblue=ADD8E6;" +
			"lightcoral=F08080;lightcyan=E0FFFF;lightgoldenrodyellow=FAFAD2;lightgray=D3D3D3;lightgreen=90EE90;li" +
			"ghtgrey=D3D3D3;lightpink=FFB6C1;lightsalmon=FFA07A;lightseagreen=20B2AA;lightskyblue=87CEFA;lightsla" +
			"tegray=778899;lightsteelblue=B0C4DE;lightyellow=FFFFE0;lime=00FF00;limegreen=32CD32;linen=FAF0E6;mag" +
			"enta=FF00FF;maroon=800000;mediumaquamarine=66CDAA;mediumblue=0000CD;mediumorchid=BA55D3;mediumpurple" +
			"=9370DB;mediumseagreen=3CB371;mediumslateblue=7B68EE;mediumspringgreen=00FA9A;mediumturquoise=48D1CC" +
			";mediumvioletred=C71585;midnightblue=191970;mintcream=F5FFFA;mistyrose=FFE4E1;moccasin=FFE4B5;navajo" +
			"white=FFDEAD;navy=000080;oldlace=FDF5E6;olive=808000;olivedrab=6B8E23;orange=FFA500;orangered=FF4500" +
			";orchid=DA70D6;palegoldenrod=EEE8AA;palegreen=98FB98;paleturquoise=AFEEEE;palevioletred=DB7093;papay" +
			"awhip=FFEFD5;peachpuff=FFDAB9;peru=CD853F;pink=FFC0CB;plum=DDA0DD;powderblue=B0E0E6;purple=800080;re" +
			"d=FF0000;rosybrown=BC8F8F;royalblue=4169E1;saddlebrown=8B4513;salmon=FA8072;sandybrown=F4A460;seagre" +
			"en=2E8B57;seashell=FFF5EE;sienna=A0522D;silver=C0C0C0;skyblue=87CEEB;slateblue=6A5ACD;slategray=7080" +
			"90;snow=FFFAFA;springgreen=00FF7F;steelblue=4682B4;tan=D2B48C;teal=008080;thistle=D8BFD8;tomato=FF63" +
			"47;turquoise=40E0D0;violet=EE82EE;wheat=F5DEB3;white=FFFFFF;whitesmoke=F5F5F5;yellow=FFFF00;yellowgr" +
			"een=9ACD32;";

		/// <summary>
		/// Characters whose LaTeX command must be the given one although the entity table has
		/// another first (codes in MY, command names in LY, by position).
		/// </summary>
		public static readonly string MY = "3F5,3B5,3D5,3C6";

		/// <summary>
		/// Matched to MY by position, so both lists must keep the same count (four) and the same
		/// order: 3F5 gives epsilon, 3B5 varepsilon, 3D5 phi and 3C6 varphi. The MathML table names
		/// the two epsilons the other way round (3B5=epsilon, 3F5=varepsilon), so a character's
		/// MathML name can't be used as its LaTeX command here. Names are written without the
		/// backslash that the records in latexEntities carry.
		/// </summary>
		public static readonly string LY = "epsilon,varepsilon,phi,varphi";

		/// <summary>
		/// The fences that may follow \left and \right, and (by position in SY) the MathML
		/// character of each; "." is the empty fence.
		/// </summary>
		public static readonly string RY = "(,),[,],\\{,\\},\\lbrace,\\rbrace,|,\\|,\\vert,\\Vert,\\lvert,\\rvert,\\lVert,\\rVert," +
			"\\langle,\\rangle,\\lceil,\\rceil,\\lfloor,\\rfloor,/,\\backslash,\\uparrow,\\downarrow,.";

		/// <summary>
		/// Matched to RY by position, with 27 entries each. For example, \Vert is the twelfth entry
		/// in RY and gives U+2016, the twelfth entry here. Several fences share one character: |,
		/// \vert, \lvert and \rvert all give |, and \{ and \lbrace both give {. The text after the
		/// final comma is empty, so the last entry, which pairs with '.', is the empty string. The
		/// "\\" entry is a single backslash, the character for \backslash. Because the comma
		/// separates entries, neither list can hold a comma fence.
		/// </summary>
		public static readonly string SY = "(,),[,],{,},{,},|,\u2016,|,\u2016,|,|,\u2016,\u2016," +
			"\u27E8,\u27E9,\u2308,\u2309,\u230A,\u230B,/,\\,\u2191,\u2193,";

		/// <summary>
		/// LaTeX function names written upright (\sin x ...). A name that begins another one
		/// comes after it, because the commands are found by their beginning.
		/// </summary>
		public static readonly string WY = "arcsin,arccos,arctan,arccot,sinh,cosh,tanh,coth,sin,cos,tan,cot,sec,csc," +
			"limsup,liminf,lim,log,lg,ln,exp,max,min,det,gcd,dim,ker,hom,arg,Pr";

		/// <summary>
		/// LaTeX spaces: the names (after the backslash) and, by position in YY, their widths;
		/// newline is the forced line break.
		/// </summary>
		public static readonly string XY = "|qquad|quad|,|:|;|!| |enspace|thinspace|medspace|thickspace|negthinspace|newline|";

		/// <summary>
		/// Matched to XY by position, with 13 entries each. \quad gives 1em, \, gives 0.1667em, \!
		/// gives -0.1667em, and the backslash-space entry gives 0.2778em. The newline entry holds
		/// the word newline instead of a width, so a reader must test for it before parsing an em
		/// value. Both lists start and end with '|', so a search for |quad| matches the whole name
		/// and not the tail of |qquad|.
		/// </summary>
		public static readonly string YY = "|2em|1em|0.1667em|0.2222em|0.2778em|-0.1667em|0.2778em|0.5em|0.1667em|0.2222em|0.2778em|-0.1667em|newline|";

		/// <summary>
		/// Base character followed by a combining mark, as ;base=precomposed; records for the
		/// marks 6A, 331, 333, 338, 200A, 20D2, 20E5 and FE00. Only U+0338 (the negating slash)
		/// has precomposed characters in Unicode.
		/// </summary>
		public static readonly string NY = ";";

		/// <summary>
		/// Consists only of the ';' that opens every table of this kind, so it has no records and a
		/// search for ';base=' in it never matches.
		/// </summary>
		public static readonly string PY = ";";

		/// <summary>
		/// Has no records, like PY. A record added here would read 'base=precomposed;' with both
		/// codes in the same hex spelling as the entity tables. It must end in ';', because that
		/// character is the leading delimiter of the next record.
		/// </summary>
		public static readonly string QY = ";";

		/// <summary>
		/// Each record gives a base code and the single character that the base followed by U+0338
		/// becomes. For example, ';3D=2260;' turns '=' plus the slash into U+2260, which
		/// latexEntities lists as \neq and mathMLEntities as ne. The leading ';' on a key matters:
		/// 'E' is 45, which has no record, but '45=' occurs inside ';2245=2247;'. A search without
		/// the ';' would therefore return U+2247, while ';45=' correctly finds nothing.
		/// </summary>
		public static readonly string doubleChars338 = ";3D=2260;3C=226E;3E=226F;2208=2209;220B=220C;2203=2204;2282=2284;" +
			"2283=2285;2286=2288;2287=2289;2261=2262;2248=2249;223C=2241;2243=2244;2245=2247;2264=2270;2265=2271;" +
			"2223=2224;2225=2226;227A=2280;227B=2281;2272=2274;2273=2275;2276=2278;2277=2279;";

		/// <summary>
		/// Another table with no records. Since it already begins with ';', appending
		/// 'base=precomposed;' is enough to add the first one.
		/// </summary>
		public static readonly string OY = ";";

		/// <summary>
		/// Holds no records, so this table merges no base character with a following U+20D2.
		/// </summary>
		public static readonly string doubleChars20D2 = ";";

		/// <summary>
		/// Empty in the same way, so no base character is merged here with a following U+20E5.
		/// </summary>
		public static readonly string doubleChars20E5 = ";";

		/// <summary>
		/// Has no records either, so a base character followed by U+FE00 finds no precomposed
		/// character in this table.
		/// </summary>
		public static readonly string doubleCharsFE00 = ";";
	}
}
