using System;

namespace quaberia {


public class MC  {
	
	/// <summary>
	/// Dispatches on the content dictionary name with exact, case-sensitive comparison. Any unknown
	/// dictionary yields a plain LC, so callers never receive null from this method. Both
	/// statistics dictionaries share one handler.
	/// </summary>
	public static  OpenMathWriter cE(string dictionary, string name){
		if (dictionary.Equals("nums1")) {
			return CF.pD(name);
		}
		if (dictionary.Equals("complex1")) {
			return EC.pD(name);
		}
		if (dictionary.Equals("rounding1")) {
			return XF.pD(name);
		}
		if (dictionary.Equals("set1")) {
			return SG.pD(name);
		}
		if (dictionary.Equals("minmax1")) {
			return HE.pD(name);
		}
		if (dictionary.Equals("list1")) {
			return WD.pD(name);
		}
		if (dictionary.Equals("calculus1")) {
			return YB.pD(name);
		}
		if (dictionary.Equals("no")) {
			return SE.pD(name);
		}
		if (dictionary.Equals("arith1")) {
			return LB.pD(name);
		}
		if (dictionary.Equals("quant1")) {
			return KF.pD(name);
		}
		if (dictionary.Equals("relation1")) {
			return SF.pD(name);
		}
		if (dictionary.Equals("setname1")) {
			return UG.pD(name);
		}
		if (dictionary.Equals("interval1")) {
			return DD.pD(name);
		}
		if (dictionary.Equals("fns1")) {
			return WC.pD(name);
		}
		if (dictionary.Equals("piece1")) {
			return GF.pD(name);
		}
		if (dictionary.Equals("integer1")) {
			return BD.pD(name);
		}
		if (dictionary.Equals("limit1")) {
			return HD.pD(name);
		}
		if (dictionary.Equals("linalg1")) {
			return OD.pD(name);
		}
		if (dictionary.Equals("linalg2")) {
			return SD.pD(name);
		}
		if (dictionary.Equals("transc1")) {
			return ZG.pD(name);
		}
		if (dictionary.Equals("logic1")) {
			return FE.pD(name);
		}
		if (dictionary.Equals("veccalc1")) {
			return FH.pD(name);
		}
		if (dictionary.Equals("s_dist1") || dictionary.Equals("s_data1")) {
			return CG.pD(name);
		}
		return  new OpenMathWriter();
	}
}
}
