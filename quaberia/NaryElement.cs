namespace quaberia
{

	/// <summary>
	/// A class to deal with MathML msupsub element. It consists of mchar element and mrow element.<br>
	/// An extended class inheriting Z; see this for extension.<br>
	/// </summary>
	public class NaryElement : MathMLElement
	{

		/// <summary>
		/// A data of [msup subSup] attribute.<br>
		/// subSup 目印の属性<br>
		/// ただし、外していても特に問題はない
		/// </summary>
		private string subSupAttr = "subSup";

		/// <summary>
		/// A data of [mchar char] attribute.<br>
		/// MathML mcharのchar属性
		/// </summary>
		private string chr = "";

		/// <summary>
		/// An element set by default to mchar element.<br>
		/// subのSubExpression<br>
		/// テンプレートマッチングなどで使うため、リードアクセスポイントにもなっている
		/// </summary>
		private IMathMLNode sub;

		/// <summary>
		/// A flag showing whether or not there is a value at subscript.
		/// </summary>
		private bool subFlag = false;

		/// <summary>
		/// An element set by default to mchar element.<br>
		/// supのSubExpression<br>
		/// テンプレートマッチングなどで使うため、リードアクセスポイントにもなっている
		/// </summary>
		private IMathMLNode sup;

		/// <summary>
		/// A flag showing whether or not there is a value at superscript.
		/// </summary>
		private bool supFlag = false;

		/// <summary>
		/// An element set by default to mrow element.<br>
		/// Base1のSubExpression<br>
		/// テンプレートマッチングなどで使うため、リードアクセスポイントにもなっている
		/// </summary>
		private IMathMLNode base1;

		/// <summary>
		/// Constructs an MSubsup object.
		/// </summary>
		/// <param name="yZ">   a SubExpression object to be possessed. </param>
		public NaryElement(IMathMLNode yZ) : base(yZ)
		{

		}

		/// <summary>
		/// Only passes the call on to the base.
		/// </summary>
		public override void ApplyContext(StyleContext dZ)
		{
			base.ApplyContext(dZ);
		}

		/// <summary>
		/// Gets a data (this subSup-attribute value of the [mchar subSup] attribute).
		/// </summary>
		/// <returns> a data (this subSup-attribute value of the [mchar subSup] attribute). </returns>
		public virtual string Mx()
		{
			// Defaults to subSup; it works only as a marker, and changing it has no effect in the
			// code shown.
			return subSupAttr;
		}

		/// <summary>
		/// Sets a data (this subSup-attribute value of the [mchar subSup] attribute).
		/// </summary>
		/// <param name="j2">    a data (this subSup-attribute value of the [mchar subSup] attribute). </param>
		public virtual void Nx(string j2)
		{
			subSupAttr = j2;
		}

		/// <summary>
		/// Gets a value (this chr-attribute value of the [mchar chr] attribute).
		/// </summary>
		/// <returns> a value (this chr-attribute value of the [mchar chr] attribute). </returns>
		public virtual string Ox()
		{
			// Starts as an empty string rather than null.
			return chr;
		}

		/// <summary>
		/// Sets a value (this chr-attribute value of the [mchar chr] attribute).
		/// </summary>
		/// <param name="k2">    a value (this chr-attribute value of the [mchar chr] attribute). </param>
		public virtual void Px(string k2)
		{
			chr = k2;
		}

		/// <summary>
		/// Gets a SubExpression object possessed by NaryElement object.
		/// </summary>
		/// <returns> a SubExpression object possessed by NaryElement object. </returns>
		public virtual IMathMLNode Qx()
		{
			// Sub, sup and base are only stored here; they stay null until their setters are
			// called.
			return sub;
		}

		/// <summary>
		/// Sets a SubExpression object possessed by NaryElement object.
		/// </summary>
		/// <param name="l2">  a SubExpression object possessed by this object. </param>
		public virtual void Rx(IMathMLNode l2)
		{
			sub = l2;
		}

		/// <summary>
		/// Gets a value of this subFlag (a calculated flag showing whether or not there is a value at subscript).
		/// </summary>
		/// <returns> a value of this subFlag (a calculated flag showing whether or not there is a value at subscript). </returns>
		public virtual bool Sx()
		{
			// Both flags start false and are never derived from the stored subexpressions; callers
			// must keep them in step.
			return subFlag;
		}

		/// <summary>
		/// Sets a flag showing whether or not there is a value at subscript.
		/// </summary>
		/// <param name="m2">   a flag showing whether or not there is a value at subscript. </param>
		public virtual void Tx(bool m2)
		{
			subFlag = m2;
		}

		/// <summary>
		/// Gets a SubExpression object possessed by super.
		/// </summary>
		/// <returns> a SubExpression object possessed by super. </returns>
		public virtual IMathMLNode Ux()
		{
			return sup;
		}

		/// <summary>
		/// Sets a SubExpression object possessed by super.
		/// </summary>
		/// <param name="n2">    a SubExpression object possessed by super. </param>
		public virtual void Vx(IMathMLNode n2)
		{
			sup = n2;
		}

		/// <summary>
		/// Gets a value of this supFlag (a calculated flag showing whether or not there is a a value at superscript).
		/// </summary>
		/// <returns> a value of this supFlag (a calculated flag showing whether or not there is a a value at superscript). </returns>
		public virtual bool Wx()
		{
			return supFlag;
		}

		/// <summary>
		/// Sets a showing whether or not there is a value at superscript.
		/// </summary>
		/// <param name="o2">     a flag showing whether or not there is a value at superscript. </param>
		public virtual void Xx(bool o2)
		{
			supFlag = o2;
		}

		/// <summary>
		/// Gets a SubExpression object possessed by base1.
		/// </summary>
		/// <returns> a SubExpression object possessed by base1. </returns>
		public virtual IMathMLNode Yx()
		{
			return base1;
		}

		/// <summary>
		/// Sets a SubExpression object possessed by base1.
		/// </summary>
		/// <param name="_e">    a SubExpression object possessed by base1. </param>
		public virtual void Zx(IMathMLNode _e)
		{
			base1 = _e;
		}
	}
}
