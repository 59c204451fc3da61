
/*
 * Holds a number's text, which getValue and getText return unchanged and toMathML writes inside an
 * <mn> element after WJ.oL.
 */
namespace quaberia {
public class OpenMathNumberWriter : OpenMathWriter {
    private string text;

	public virtual  string getValue(){
		return text;
	}

	public virtual  void  setValue(string value){
		text=value;
	}

	public override string toMathML(TJ format){
		return WJ.rL(format) + "<mn>" + WJ.oL(text) + "</mn" + WJ.sL(">", format);
	}

	public override string getText(){
		return text;
	}
}
}
