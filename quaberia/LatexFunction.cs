/*
 * Keeps a function name and its one argument block as the node's only child; ToMathML emits markup
 * only for the name "bar", and any other name gives an empty string.
 */
namespace quaberia
{
    public class LatexFunction : LatexBlock
    {
        private string functionName;


        public LatexFunction(string name, LatexBlock argument) : base("func")
        {
            functionName = name;
            us().add(argument);
        }

        public override string ToMathML(int indent)
        {
            AQ output = new AQ("");

            if ("bar".Equals(functionName))
            {
                // The argument is placed inside mover, one level deeper, under an overline accent
                // mo.
                output.append(fw(indent) + "<mover" + rN() + ">\n");
                LatexNode child = (LatexNode)us().get(0);
                output.append(child.ToMathML(indent + 1));
                output.append(fw(indent + 1) + "<mo accent='true'>&oline;</mo>\n");
                output.append(fw(indent) + "</mover>\n");
            }
            return output.ex();
        }
    }
}
