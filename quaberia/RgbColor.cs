/*
 * Holds a color name plus red, green and blue components parsed from a color string and packed
 * into one int; only the name can change after construction.
 */
using System;

namespace quaberia
{
    public class RgbColor
    {
        private String colorText;
        private String name;
        private int rgb;
        private int r;
        private int g;
        private int b;
        public RgbColor(String color, String colorName) 
        {
            colorText = color;
            name = colorName;
            if (colorText != null)
            {
                if (colorText.IndexOf('#') == 0)
                    colorText = colorText.Substring(1, colorText.Length - 1);
                // Six or more characters: the first six are split into three two-character pieces
                // passed to E.Ht, and any extra characters are ignored.
                if (colorText.Length > 5)
                {
                    r = E.Ht(colorText.Substring(0, 2));
                    g = E.Ht(colorText.Substring(2, 2));
                    b = E.Ht(colorText.Substring(4, 2));
                }
                else
                if (colorText.Length > 2)
                {
                    r = E.Ht(colorText.Substring(0, 1) + colorText.Substring(0, 1));
                    g = E.Ht(colorText.Substring(1, 1) + colorText.Substring(1, 1));
                    b = E.Ht(colorText.Substring(2, 1) + colorText.Substring(2, 1));
                }
            }
            // Example: r=1, g=2, b=3 gives 3 + 512 + 65536 = 66051.
            rgb = b + g * 256 + r * 65536;
        }
        public virtual String oF()
        {
            return name;
        }
        public virtual void kE(String colorName)
        {
            name = colorName;
        }
        public virtual int sK()
        {
            return r;
        }
        public virtual int tK()
        {
            return g;
        }
        public virtual int uK()
        {
            return b;
        }
        public virtual int vK()
        {
            return rgb;
        }
    }
}
