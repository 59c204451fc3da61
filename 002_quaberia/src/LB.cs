using System;

namespace quaberia {


public class LB  {
	
	/// <summary>
	/// Maps arith1 symbol names to renderer nodes; an unmatched name falls back to a plain LC
	/// rather than null.
	/// </summary>
	public static  OpenMathWriter pD(string key){
		if (key.Equals("lcm")) {
			return  new PB();
		}
		if (key.Equals("gcd")) {
			return  new OB();
		}
		if (key.Equals("plus")) {
			return  new RB();
		}
		if (key.Equals("unary_minus")) {
			return  new XB();
		}
		if (key.Equals("minus")) {
			return  new QB();
		}
		if (key.Equals("times")) {
			return  new WB();
		}
		if (key.Equals("divide")) {
			return  new NB();
		}
		if (key.Equals("power")) {
			return  new SB();
		}
		if (key.Equals("abs")) {
			return  new MB();
		}
		if (key.Equals("root")) {
			return  new UB();
		}
		if (key.Equals("sum")) {
			return  new VB();
		}
		if (key.Equals("product")) {
			return  new TB();
		}
		return  new OpenMathWriter();
	}
}
}
