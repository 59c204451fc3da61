/*
 * Names an OpenMath symbol by a URI, either set whole through uF or built from base, cd and name,
 * and turns it into a writer.
 */
using System;

namespace quaberia
{
	public class OpenMathSymbol : OpenMathNode
	{
		private string cdBase = "http://www.openmath.org/cd";
		private string fullUri;
		private string cdName;
		private string symbolName;

		public OpenMathSymbol(FormulaSettings sX) : base(sX)
		{
		}

		public virtual string GetUri()
		{
			if (fullUri != null)
			{
				return fullUri;
			}
			return cdBase + "/" + cdName + "#" + symbolName;
		}

		private string GetCd()
		{
			string uri = GetUri();
			// For a built URI base/arith1#plus, the cut at the first '#' leaves base/arith1, and
			// the part after the last '/' is arith1.
			uri = uri.Substring(0, uri.IndexOf("#"));
			return uri.Substring(uri.LastIndexOf("/") + 1);
		}

		private string GetName()
		{
			string uri = GetUri();
			return uri.Substring(uri.IndexOf("#") + 1);
		}

		public virtual void SetCdBase(string J6)
		{
			cdBase = J6;
		}

		public virtual void SetCd(string K6)
		{
			cdName = K6;
		}

		public virtual void SetName(string L6)
		{
			symbolName = L6;
		}

		public virtual void cD(string G5)
		{
			symbolName = G5;
		}

		public virtual void uF(string I6)
		{
			fullUri = I6;
		}

		/// <summary>
		/// Ignores any value stored by SetValue and asks ContentDictionaries on every call, giving
		/// the result this node's settings.
		/// </summary>
		public override OpenMathWriter GetValue()
		{
			OpenMathWriter result = ContentDictionaries.WriterFor(GetCd(), GetName());
			result.setSettings(zD());
			return result;
		}
	}
}
