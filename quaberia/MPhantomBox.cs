namespace quaberia{
//
// **** IO ****
//
public class MPhantomBox : MRowBox{
    /// <summary>
    /// Adds nothing to MRowBox; arguments pass straight to its constructor.
    /// </summary>
    public MPhantomBox(MathMLElement E1, LayoutBox raa) : base(E1, raa){
    }
}
}
