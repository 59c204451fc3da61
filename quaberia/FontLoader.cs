/*
 * Loads the font configuration once, registers each font file that a formula's characters need in
 * the shared PrivateFontCollection naa, and caches glyph images, all while walking a MathMLElement
 * tree passed to UR. The configuration comes from fonts.properties and from each family's
 * descriptor.properties, read from a URL or a file depending on
 * ApplicationConfiguration.isWebApp(). Text nodes are cut into TextRun parts, one per run of
 * characters resolved to the same font file, and the parts are appended to the node. The static
 * lists and the initialized flag are shared across calls, so getImage finds an image only after a
 * tree containing that glyph has gone through UR.
 */
using System;
using System.Collections;
using System.Net;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Diagnostics;
using System.Security.Policy;
using System.Runtime.CompilerServices;


namespace quaberia {


public class FontLoader  {

		/// <summary>
		/// Set once the configuration has loaded and never reset, so fonts.properties is read at
		/// most once per process.
		/// </summary>
		private static bool initialized=false;
		
		/// <summary>
		/// FontFile entries already added to naa; registerFont scans this list with Equals so that
		/// each font file is added once.
		/// </summary>
		private static XP loadedFonts=new JavaArrayList();
		
		/// <summary>
		/// imageNames and images are parallel lists: the entry at index i of images belongs to the
		/// name at index i, because loadImage always adds to both together.
		/// </summary>
		private static XP imageNames=new JavaArrayList();

		private static XP images=new JavaArrayList();


		/// <summary>
		/// Receives every font file that registerFont loads, whether or not the application runs as
		/// a web app.
		/// </summary>
		public static PrivateFontCollection naa=new PrivateFontCollection();
	
	/// <summary>
	/// Font configuration loads only on the first call, and the FontFamilies.GR() font is registered before
	/// any node is processed. Synchronized, so threads that draw their first formulas at the same
	/// time do not load the configuration twice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public static  void UR(MathMLElement node){
		if (!initialized) {
			loadFontConfiguration(ApplicationConfiguration.isWebApp(), ApplicationConfiguration.getFolderUrlForFonts());
			initialized=true;
			registerFont(FontFamilies.GR());
		}
		processNode(node);
	}


	/// <summary>
	/// Depth-first walk in which text and glyph nodes end the walk for their branch; a
	/// LabeledRowElement has its kD() element visited before its own children.
	/// </summary>
	private static  void processNode(MathMLElement node){
		if (node  is  TextNode) {
			splitText((TextNode) node);
			return;
		}
		if (node  is  GlyphElement) {
			loadImage((GlyphElement) node);
			return;
		}
		if (node  is  LabeledRowElement) {
			LabeledRowElement wrapper=(LabeledRowElement) node;
			processNode(wrapper.kD());
		}
		// A null child list is allowed and is treated as a leaf.
		XP children=node.us();
		if (children != null) {
			for (int i=0; i < children.size(); i++) {
				MathMLElement child=(MathMLElement) children.get(i);
				processNode(child);
			}
		}
	}


	/// <summary>
	/// Linear lookup by exact name. It returns null both when the name was never loaded and when
	/// loading it failed, because a failed load stores a null image.
	/// </summary>
	public static   Bitmap getImage(string src){
		for (int i=0; i < imageNames.size(); i++) {
			string name=(string) imageNames.get(i);
			if (src.Equals(name)) {
				return (Bitmap) images.get(i);
			}
		}
		return null;
	}


	/// <summary>
	/// availableFontFamilies is a comma list, and each name selects its
	/// font.&lt;name&gt;.urlFolder, .preload and .useClientFont keys. Only the exact string "true"
	/// turns a flag on. The family's descriptor is then read from the folder given by
	/// fontFamily.HS().
	/// </summary>
	private static  void loadFontConfiguration(bool fromURL, string folder){
		JavaProperties properties=loadProperties(fromURL, folder, "fonts.properties");
		FontFamilies.FS("true".Equals((properties.getProperty("searchSymbolInAllFonts"))));
		FontFamilies.BS(properties.getProperty("availableFontFamilies"));
		FontFamilies.DS(properties.getProperty("defaultFontFamily"));
		string families=properties.getProperty("availableFontFamilies");
		char[] separators= { ',' };
		string[] names=families.Split(separators);
		for (int i=0; i < names.Length; i++) {
			string family=names[i];
			FontFamilyConfig fontFamily=new FontFamilyConfig();
			fontFamily.GS(family);
			fontFamily.IS(properties.getProperty("font." + family + ".urlFolder"));
			fontFamily.MS("true".Equals((properties.getProperty("font." + family + ".preload"))));
			fontFamily.KS("true".Equals((properties.getProperty("font." + family + ".useClientFont"))));
			FontFamilies.zS(fontFamily);
			loadFontDescriptor(fromURL, folder, fontFamily.HS(), fontFamily);
		}
	}


	private static  void loadFontDescriptor(bool fromURL, string folder, string familyFolder, FontFamilyConfig fontFamily){
		JavaProperties descriptor=loadProperties(fromURL, folder + "/" + familyFolder, "descriptor.properties");
		XP fonts=new JavaArrayList();
        string loadOrder = descriptor.getProperty("load_order");
		// Without load_order, fonts follow the order in which keySet() enumerates the descriptor
		// keys. With it, the listed keys are used in the given order, and empty entries such as
		// one after a trailing comma are skipped.
		if (loadOrder == null || loadOrder.Length == 0) {
			IEnumerator keys=descriptor.keySet().GetEnumerator();
			while (keys.MoveNext()) {
				string key=(string) keys.Current;
				string value=descriptor.getProperty(key);
				// A suffix after the first underscore is dropped to form the style, so keys such
				// as bold_2 and bold both give style bold.
				if (key.IndexOf("_") > -1) {
					key=key.Substring(0, key.IndexOf("_"));
				}
				fonts.@add(parseFontFile(value, folder, familyFolder, fontFamily, key));
			}
		} else {
			char[] separators= { ','};
			string[] names=loadOrder.Split(separators);
			for (int i=0; i < names.Length; i++) {
				if (names[i].Length != 0) {
					string name=names[i];
					string value=descriptor.getProperty(name);
					if (name.IndexOf("_") > -1) {
						name=name.Substring(0, name.IndexOf("_"));
					}
					fonts.@add(parseFontFile(value, folder, familyFolder, fontFamily, name));
				}
			}
		}
		fontFamily.PS(fonts);
	}


	/// <summary>
	/// descriptor has the form file|field|name;rest. For "a.ttf|X|N;R" the path is
	/// folder/familyFolder/a.ttf, X goes through E.Ft, N goes to WS, and ";R", semicolon included,
	/// goes to ZS. A value without two '|' and a later ';' makes Substring throw.
	/// </summary>
	private static  FontFile parseFontFile(string descriptor, string folder, 
	string familyFolder, FontFamilyConfig fontFamily, string style){
		FontFile fontFile=new FontFile();
		fontFile.US(fontFamily.wS());
		fontFile.uI(style);
		fontFile.YS(folder + "/" 
				+ familyFolder + "/" + descriptor.Substring( 0, descriptor.IndexOf("|")));
		descriptor=descriptor.Substring( descriptor.IndexOf("|") + 1);
		fontFile.dT(E.Ft( descriptor.Substring( 0, descriptor.IndexOf("|"))));
		descriptor=descriptor.Substring( descriptor.IndexOf("|") + 1);
		fontFile.WS(descriptor.Substring( 0, descriptor.IndexOf(";")));
		descriptor=descriptor.Substring( descriptor.IndexOf(";"));
		fontFile.ZS(descriptor);
		return fontFile;
	}


	private static  JavaProperties loadProperties(bool fromURL, string url, 
	string fileName){
		if (fromURL) {
			return loadConfigurationFromURL(url, fileName);
		}
		return loadConfigurationFromFile(url, fileName);
	}


	/// <summary>
	/// Any IOException from opening or reading the URL is wrapped in FontConfigurationException.
	/// </summary>
	private static  JavaProperties loadConfigurationFromURL(string 
	urlRepository, string fileName){
		JavaProperties properties=new JavaProperties();
		Url url=null;
		try {
            url = new Url(urlRepository + "/" + fileName);
            properties.load(url.openStream());
            
		} catch (IOException e) {
			throw new FontConfigurationException( e);
		}
		return properties;
	}


	/// <summary>
	/// Every exception, including a missing file, becomes FontConfigurationException; the reader is
	/// closed in finally, and a failure to close it is ignored.
	/// </summary>
	private static  JavaProperties loadConfigurationFromFile(string folder, string fileName){
		JavaProperties properties=new JavaProperties();
		StreamReader bufReader=null;
		try {
			bufReader=new StreamReader(folder + "/" + fileName);
			properties.load(bufReader);
		} catch (Exception e) {
			throw new FontConfigurationException( e);
		} finally {
			if (bufReader != null) {
				try {
					bufReader.Close();
				} catch (IOException e1) {}
			}
		}
		return properties;
	}


	/// <summary>
	/// Styles without a mapped family use FontFamilies.CS(). Characters for which tS finds no font
	/// are skipped in the switch test and stay in the current run. A run ends when the next
	/// resolved font has a different XS() path. Example: for "ab" with a in font P and b in font Q,
	/// i=1 emits run 0..1 in P and the tail emits run 1..2 in Q.
	/// </summary>
	private static  void splitText(TextNode node){
		string text=node.kq();
		string style=node.Tw().tI();
		string family=FontFamilies.wS(style);
		if (family == null || family.Length == 0) {
			family=FontFamilies.CS();
		}
		int start=-1;
		FontFile font=null;
		FontFile currentFont=null;
		for (int i=0; i < text.Length; i++) {
			char c=text[i];
			font=FontFamilies.tS(family, style, "" + c);
			if (font != null) {
				if (currentFont == null) {
					currentFont=font;
				}
				registerFont(font);
				if (!font.XS().Equals(currentFont.XS())) {
					addTextPart(text, start, i, currentFont, node);
					currentFont=font;
					start=i;
				}
			}
		}
		// Emits the last run; start is still -1 if no font switch happened, which addTextPart
		// treats as 0.
		if (start < text.Length) {
			addTextPart(text, start, text.Length, currentFont, node);
		}
	}


	private static  void addTextPart(string text, 
	int start, int end, FontFile font, TextNode node){
		// -1 means the run begins at the start of the text, so leading characters without a font
		// join the first run.
		if (start == -1) {
			start=0;
		}
		// Nothing is added when no character resolved to a font or when the text is empty.
		if (font == null || text.Length == 0) {
			return;
		}
		TextRun part=createTextRun(StringEx.JavaSubstring( text, start, end), font, node.Tw());
		node.dD().@add(part);
	}


	public static  TextRun createTextRun(string text, FontFile font, 
	StyleContext style){
		TextRun part=new TextRun();
		part.cD(text);
		part.dP(font);
		part.fP((int) style.rI());
		part.tJ(F.Lt(style.Lt(), 0));
		return part;
	}


	/// <summary>
	/// Static synchronized methods share the type lock with UR, so a call from inside UR re-enters
	/// it without blocking.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	private static void registerFont(FontFile font){
		if (font == null) {
			return;
		}
		for (int i=0; i < loadedFonts.size(); i++) {
			FontFile loaded=(FontFile) loadedFonts.get(i);
			if (loaded.Equals(font)) {
				return;
			}
		}
		// The font is recorded only after AddFontFile returns, so if adding it throws it stays
		// unrecorded and a later call tries again.
		loadFontFile(font);
		loadedFonts.@add(font);
	}


	/// <summary>
	/// Both branches hand the XS() path to naa.AddFontFile; the web-app branch does not fetch
	/// anything over the network.
	/// </summary>
	private static  void loadFontFile(FontFile font){
		if (ApplicationConfiguration.isWebApp()) {
			loadFontFileFromURL(font);
			return;
		}
		loadFontFileFromFile(font);
	}


	private static  void loadFontFileFromFile(FontFile font){
 		naa.AddFontFile( font.XS());		
	}


	private static  void loadFontFileFromURL(FontFile font){
        naa.AddFontFile(font.XS());
	}


	/// <summary>
	/// Each glyph name is fetched once: in a web app over WebRequest from the glyph URL folder,
	/// otherwise from the file system.
	/// </summary>
	private static  void loadImage(GlyphElement imageNode){
		string name=imageNode.hw();
		if (name == null) {
			return;
		}
		for (int i=0; i < imageNames.size(); i++) {
			string loaded=(string) imageNames.get(i);
			if (name.Equals(loaded)) {
				return;
			}
		}
		Image image=null;
		try {
			if (ApplicationConfiguration.isWebApp()) {
				WebRequest requestObj = WebRequest.Create(ApplicationConfiguration.getFolderUrlForGlyphs() + "/" + name);
				WebResponse response = requestObj.GetResponse();
				Stream stream = response.GetResponseStream();
				image=Image.FromStream(stream);
			} else {
				image=Image.FromFile(ApplicationConfiguration.getFolderUrlForGlyphs() + "/" + name);
			}
		} catch (IOException) {
			Trace.TraceInformation("" + "Error loading image:" + ApplicationConfiguration.getFolderUrlForGlyphs()
					+ "/" + name);
		}
		// The name is recorded even after an IOException, with a null image, so a failed load is
		// not retried.
		imageNames.@add(name);
		images.@add(image);
	}
}
}
