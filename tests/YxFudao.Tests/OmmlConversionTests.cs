using System.Text.RegularExpressions;
using Xunit;

namespace YxFudao.Tests
{
    // The OMML (Word equation) to MathML conversion of the formula renderer
    public class OmmlConversionTests
    {
        private static string MathML(string omml)
        {
            return Regex.Replace(quaberia.OmmlConverter.DQ(omml), @"\s+", "");
        }

        [Fact]
        public void Omml_BarAndNaryWithoutProperties_UseTheDefaults()
        {
            // the properties children are optional: a bar is then drawn on top, an n-ary is an integral with limits under and over
            Assert.Equal("<mathmathvariant='italic'><mover><mi>x</mi><moaccent='true'>&macr;</mo></mover></math>",
                MathML("<m:oMath><m:bar><m:e><m:r><m:t>x</m:t></m:r></m:e></m:bar></m:oMath>"));
            Assert.Equal("<mathmathvariant='italic'><munderover><mo>&int;</mo><mn>0</mn><mn>1</mn></munderover><mi>x</mi></math>",
                MathML("<m:oMath><m:nary><m:sub><m:r><m:t>0</m:t></m:r></m:sub><m:sup><m:r><m:t>1</m:t></m:r></m:sup><m:e><m:r><m:t>x</m:t></m:r></m:e></m:nary></m:oMath>"));
        }
    }
}
