/*
 * LatexBlock built with base argument "mo", its text set through cD and Tw().dP given "normal".
 */
using System;

namespace quaberia
{
    public class VK : LatexBlock
    {
        public VK(String text)
            : base("mo")
        {
            cD(text);
            Tw().dP("normal");
        }
    }
}
