/*
 * Maps an OpenMath content dictionary name and a symbol name to the writer that renders that
 * symbol. Each known dictionary hands the symbol name to its own lookup, which chooses the writer
 * within that dictionary, so the dictionary name only decides which lookup runs.
 */
using System;

namespace quaberia {


public class ContentDictionaries  {
	
	/// <summary>
	/// Dispatches on the content dictionary name with exact, case-sensitive comparison. Any unknown
	/// dictionary yields a plain OpenMathWriter, so callers never receive null from this method. Both
	/// statistics dictionaries share one handler.
	/// </summary>
	public static  OpenMathWriter WriterFor(string dictionary, string name){
		// dictionary is dereferenced by the first Equals call, so it must not be null; name is
		// passed on untouched.
		if (dictionary.Equals("nums1")) {
			return Nums1Writers.ForName(name);
		}
		if (dictionary.Equals("complex1")) {
			return Complex1Writers.ForName(name);
		}
		if (dictionary.Equals("rounding1")) {
			return Rounding1Writers.ForName(name);
		}
		if (dictionary.Equals("set1")) {
			return Set1Writers.ForName(name);
		}
		if (dictionary.Equals("minmax1")) {
			return Minmax1Writers.ForName(name);
		}
		if (dictionary.Equals("list1")) {
			return List1Writers.ForName(name);
		}
		if (dictionary.Equals("calculus1")) {
			return Calculus1Writers.ForName(name);
		}
		// "no" is the one dictionary routed to SE.pD rather than to a ForName lookup.
		if (dictionary.Equals("no")) {
			return SE.pD(name);
		}
		if (dictionary.Equals("arith1")) {
			return Arith1Writers.ForName(name);
		}
		if (dictionary.Equals("quant1")) {
			return Quant1Writers.ForName(name);
		}
		if (dictionary.Equals("relation1")) {
			return Relation1Writers.ForName(name);
		}
		if (dictionary.Equals("setname1")) {
			return Setname1Writers.ForName(name);
		}
		if (dictionary.Equals("interval1")) {
			return Interval1Writers.ForName(name);
		}
		if (dictionary.Equals("fns1")) {
			return Fns1Writers.ForName(name);
		}
		if (dictionary.Equals("piece1")) {
			return Piece1Writers.ForName(name);
		}
		if (dictionary.Equals("integer1")) {
			return Integer1Writers.ForName(name);
		}
		if (dictionary.Equals("limit1")) {
			return Limit1Writers.ForName(name);
		}
		if (dictionary.Equals("linalg1")) {
			return Linalg1Writers.ForName(name);
		}
		if (dictionary.Equals("linalg2")) {
			return Linalg2Writers.ForName(name);
		}
		if (dictionary.Equals("transc1")) {
			return Transc1Writers.ForName(name);
		}
		if (dictionary.Equals("logic1")) {
			return Logic1Writers.ForName(name);
		}
		if (dictionary.Equals("veccalc1")) {
			return Veccalc1Writers.ForName(name);
		}
		if (dictionary.Equals("s_dist1") || dictionary.Equals("s_data1")) {
			return StatisticsWriters.ForName(name);
		}
		// For example, ("arith2", "times") matches no test and falls through to here, so the
		// symbol name is dropped.
		return  new OpenMathWriter();
	}
}
}
