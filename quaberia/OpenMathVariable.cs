
/*
 * Builds an identifier leaf from three strings set through its accessors. Build creates an
 * OpenMathIdentifierWriter whose value is the alternative when one is set, else the text, and
 * whose type is the format. That writer is handed to SetValue.
 */
namespace quaberia {
public class OpenMathVariable : OpenMathLeaf {
    private string text;
    private string format;
    private string alternative;
	
	public OpenMathVariable( FormulaSettings parent) : base( parent) {}

	public virtual  void cD( string value){
        text = value;
	}

	public virtual  string oF(){
        return text;
	}

    /// <summary>
    /// kE writes the same field as cD.
    /// </summary>
    public virtual void kE(string value)
    {
        text = value;
    }

	public virtual  string aH(){
		return alternative;
	}

	public virtual  void bH( string value){
		alternative=value;
	}


	/// <summary>
	/// The alternative text, when set, overrides the main text in the produced result.
	/// </summary>
	public virtual  string cH(){
		// Only null falls back to the text: text "x" with alternative "y" gives "y", and with a
		// null alternative gives "x".
		if (alternative != null) {
			return alternative;
		}
        return text;
	}

	public virtual  string hE(){
        return format;
	}

    public virtual  void iE(string value)
    {
        format = value;
	}


	public override void Build(){
		// The fields are read when Build runs, so setters called afterwards leave the writer
		// already passed to SetValue unchanged.
		OpenMathIdentifierWriter result=new OpenMathIdentifierWriter();
		result.setValue(cH());
        result.setType(format);
		SetValue( result);
	}
}
}
