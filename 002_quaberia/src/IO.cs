namespace quaberia{
//
// **** IO ****
//
public class IO : MO{
    /// <summary>
    /// Adds nothing to MO; arguments pass straight to its constructor.
    /// </summary>
    public IO(MathMLElement E1, HO raa) : base(E1, raa){
    }
}
}
