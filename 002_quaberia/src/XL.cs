using System;
namespace quaberia
{
    public class XL : WM
    {
        public override string jP(Z element, DN settings)
        {
            GA node = (GA)element;
            return PadWithSpaces(node, base.jP(element, settings));
        }

        /// <summary>
        /// A space is added on each side whose spacing value is greater than 1.
        /// </summary>
        private static string PadWithSpaces(GA node, string text)
        {
            if (node.Jy().my() > 1)
            {
                text = " " + text;
            }

            if (node.Jy().py() > 1)
            {
                text = text + " ";
            }

            return text;
        }

        /// <summary>
        /// The string is taken from kq, not from the base jP, so padding is not applied here.
        /// </summary>
        public override string parseMath(Z element, int size, CN options)
        {
            GA node = (GA)element;
            String txt = node.kq();
            return oP(txt, size, options);
        }
    }
}
