/*
 * Turns a color-code string into a solid GDI+ brush by reading three two-digit hex fields for red,
 * green and blue.
 */
using System;
using System.Drawing;

namespace Galdelin.Nengajou.Print.Color
{
    public class ColorExchangeClass
    {
        public static Brush exchangeAsColor(String colorCode)
        {
            // Characters 0 to 2 are skipped, so "#FF1A2B3C" gives R 26, G 43 and B 60. A string
            // shorter than nine characters throws.
            String strR = colorCode.Substring(3, 2);
            String strG = colorCode.Substring(5, 2);
            String strB = colorCode.Substring(7, 2);

            int iR = int.Parse(strR, System.Globalization.NumberStyles.HexNumber);
            int iG = int.Parse(strG, System.Globalization.NumberStyles.HexNumber);
            int iB = int.Parse(strB, System.Globalization.NumberStyles.HexNumber);

            return new SolidBrush(System.Drawing.Color.FromArgb(iR, iG, iB));
        }
    }
}
