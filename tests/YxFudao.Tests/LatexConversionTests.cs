using System.Text.RegularExpressions;
using Xunit;

namespace YxFudao.Tests
{
    // The LaTeX to MathML passes of the formula renderer
    public class LatexConversionTests
    {
        [Fact]
        public void Spaces_TwoKindsInOneText_EachTextPartAppearsOnce()
        {
            // the thin space is found first, then the thick space in the text before it
            Assert.Equal("<math><mtext>a</mtext><mspace width='0.2778em'></mspace><mtext>b</mtext><mspace width='0.1667em'></mspace><mtext>c</mtext></math>",
                Regex.Replace(new quaberia.MathMLFormula().convertLatexToMathML("a\\;b\\,c"), @">\s+<", "><").Trim());
        }

        [Fact]
        public void BarForm_OnTheLastToken_PutsTheOverlineOverIt()
        {
            // a bar marker followed by its base and nothing more: the bar needs only the one token after it
            var root = new quaberia.LatexBlock(null);
            var bar = new quaberia.LatexBlock(null); bar.cD("\\latexSubSupbar");
            var x = new quaberia.LatexBlock(null); x.cD("x");
            root.us().@add(bar); root.us().@add(x);
            quaberia.LatexSubSuperscripts.buildPrescriptsAndBars(root);
            Assert.Equal("<mrow><mover><mrow><mi>x</mi></mrow><mrow><mo>\u203E</mo></mrow></mover></mrow>", Regex.Replace(root.ToMathML(0), @"\s+", "")); // not the marker as text before x
        }
    }
}
