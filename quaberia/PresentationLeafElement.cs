using System;

namespace quaberia
{

	public class PresentationLeafElement : ContentElement
	{
		private string counterName;
		/// <summary>
		/// variableNames and variableValues are parallel lists. A value sits at the same index as
		/// its name, and both lists are created and shrunk together.
		/// </summary>
		private XP variableNames = null; // string MathML variable
		private XP variableValues = null; // string TeX variable

		public PresentationLeafElement(FormulaSettings sX) : base(sX)
		{
		}

		/// <returns> Returns the counter variable.</returns>
		public virtual string oF()
		{
			return counterName;
		}

		/// <param name="e6"> The variable name (no slash) Example: eq_num</param>
		public virtual void kE(string e6)
		{
			counterName = e6;
		}

		/// <returns> The variable names.</returns>
		public virtual XP pF()
		{
			return variableNames;
		}

		/// <param name="D6"> The variable names.</param>
		public virtual void qF(XP D6)
		{
			variableNames = D6;
		}

		/// <returns> The variable values (string replacements in TeX input)</returns>
		public virtual XP rF()
		{
			return variableValues;
		}

		/// <param name="E6"> The variable values (string replacements in TeX input)</param>
		public virtual void sF(XP E6)
		{
			variableValues = E6;
		}

		/// <summary>
		/// Register a new string variable (for inline substitution of a MathML string in TeX notation).
		/// For example the string \lambda can either be an a element like
		/// &lt;mi&gt;λ&lt;/mi&gt; or an addable variable of TeX markup.
		/// Null means that the variable should be removed from the set
		/// </summary>
		/// <param name="e6"> Example: "λ"</param>
		/// <param name="F6"> Example: "\lambda "</param>
		public virtual void Cv(string e6, string F6)
		{
			// A null name is ignored, and a null value removes the name. Names are not checked for
			// duplicates, so registering one twice keeps both entries.
			if (e6 == null)
			{
				return;
			}

			if (variableNames == null)
			{
				variableNames = new JavaArrayList();
				variableValues = new JavaArrayList();
			}

			if (F6 == null)
			{
				Bv(e6);
				return;
			}

			variableNames.add(e6);
			variableValues.add(F6);
		}

		/// <summary>
		/// Remove a specific string variable from the set
		/// </summary>
		public virtual void Bv(string e6)
		{
			if (e6 == null)
			{
				return;
			}
			if (variableNames == null)
			{
				return;
			}

			// Only the first matching entry is removed, from both lists at the same index.
			for (int n = 0; n < variableNames.size(); n++)
			{
				string str = (string) variableNames.get(n);
				if (e6.Equals(str))
				{
					variableNames.remove(n);
					variableValues.remove(n);
					break;
				}
			}
		}

		public override void Build()
		{
			// hj.zG runs only after hj is registered through wE and AppendChildNodes has run.
			OpenMathPresentationNode hj = new OpenMathPresentationNode(this.zD());
			hj.gE(this);
			this.SetNode(hj);
			this.AppendChildNodes();
			hj.Build();
		}
	}

}
