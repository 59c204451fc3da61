
/*
 * Adds no behaviour; its constructor only passes the parent on.
 */
namespace quaberia {
public class PrescriptsElement : MathMLElement {
  public  PrescriptsElement( IMathMLNode parent) : base( parent) {}
}
}
