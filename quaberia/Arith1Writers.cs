using System;

namespace quaberia {


public class Arith1Writers  {
	
	/// <summary>
	/// Maps arith1 symbol names to renderer nodes; an unmatched name falls back to a plain OpenMathWriter
	/// rather than null.
	/// </summary>
	public static  OpenMathWriter ForName(string key){
		if (key.Equals("lcm")) {
			return  new LcmWriter();
		}
		if (key.Equals("gcd")) {
			return  new GcdWriter();
		}
		if (key.Equals("plus")) {
			return  new PlusWriter();
		}
		if (key.Equals("unary_minus")) {
			return  new UnaryMinusWriter();
		}
		if (key.Equals("minus")) {
			return  new MinusWriter();
		}
		if (key.Equals("times")) {
			return  new TimesWriter();
		}
		if (key.Equals("divide")) {
			return  new DivideWriter();
		}
		if (key.Equals("power")) {
			return  new PowerWriter();
		}
		if (key.Equals("abs")) {
			return  new AbsWriter();
		}
		if (key.Equals("root")) {
			return  new NthRootWriter();
		}
		if (key.Equals("sum")) {
			return  new SumWriter();
		}
		if (key.Equals("product")) {
			return  new ProductWriter();
		}
		return  new OpenMathWriter();
	}
}
}
