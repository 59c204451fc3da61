/*
 * Au turns text into output text: it replaces a few named entities, remaps some code points, then
 * converts each character through FN.TR and concatenates the results.
 */
using System;

namespace quaberia {
public class K {
	public static string Au( string text){
		int start=-1;
		// Unknown entities stay unchanged and the scan resumes past them. "&par;" becomes
		// "&Verbar;", which is skipped in the same way and so stays as entity text. An '&' with no
		// later ';' is stepped over one character at a time.
		while (StringEx.JavaIndexOf( text, "&", start) > -1) {
			start=StringEx.JavaIndexOf( text, "&", start);
			int end=StringEx.JavaIndexOf( text, ";", start);
			if (end > -1) {
				string entity=StringEx.JavaSubstring( text, start, end + 1);
				string replacement=replaceEntity( entity);
				text=text.Substring( 0,  start) + replacement + text.Substring( end + 1);
				// Resuming just past the replacement keeps the scan from reading the inserted text
				// again.
				start=start + replacement.Length;
			} else {
				start++;
			}
		}
		string result="";
		for (int i=0; i < text.Length; i++) {
			int code=text[i];
			if (code == 8722) {
				code=45;
			}
			if (code == 774) {
				code=9181;
			}
			if (code == 8193) {
				code=32;
			}
			if (code == 771) {
				code=126;
			}
			string converted=FN.TR( code);
			result=result + converted;
		}
		return result;
	}

	private static  string replaceEntity( string entity){
		if (entity.Equals( "&minus;")) {
			return "-";
		}
		if (entity.Equals( "&mid;")) {
			return "|";
		}
		if (entity.Equals( "&emsp13;")) {
			return " ";
		}
		if (entity.Equals( "&par;")) {
			return "&Verbar;";
		}
		if (entity.Equals( "&#65279;")) {
			return "";
		}
		return entity;
	}
}
}
