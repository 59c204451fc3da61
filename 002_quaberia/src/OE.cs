
namespace quaberia {
public class OE : OpenMathWriter {
    private string text;

	public virtual  string kq(){
		return text;
	}

	public virtual  void  cD(string value){
		text=value;
	}

	/// <summary>
	/// Text is passed through WJ.oL before being placed inside mn.
	/// </summary>
	public override string toMathML(TJ format){
		return WJ.rL(format) + "<mn>" + WJ.oL(text) + "</mn" + WJ.sL(">", format);
	}

	public override string getText(){
		return text;
	}
}
}
