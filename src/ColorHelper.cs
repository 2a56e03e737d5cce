/*
 * Picks contrasting colours and lightens or darkens colours; IsDark drives the contrast methods,
 * and ChangeBrightness drives the shading ones.
 */
using System.Drawing;

namespace App.Grids
{
    /// <summary>
    /// Colour arithmetic for the grids' looks.
    /// </summary>
    internal static class ColorHelper
    {
        public static bool IsDark(Color color)
        {
            // GetBrightness is HSL lightness in 0 to 1, (max+min)/2, so pure blue (0,0,255) gives
            // exactly 0.5, counts as light and gets black as its contrast.
            return color.GetBrightness() < 0.5f;
        }

        public static Color GetContrastColor(Color color)
        {
            return IsDark(color) ? Color.White : Color.Black;
        }

        public static Color Contrast(Color color)
        {
            return GetContrastColor(color);
        }

        public static Color EnsureContrast(Color foreColor, Color backColor)
        {
            // The fore colour is kept when its darkness differs from the back colour's; otherwise
            // the back colour's contrast replaces it.
            return IsDark(foreColor) == IsDark(backColor) ? GetContrastColor(backColor) : foreColor;
        }

        /// <summary>
        /// Negative factors scale toward black and positive ones toward white, and alpha is kept:
        /// 200 at -0.5 gives 100, and 100 at 0.2 gives 131 after truncation. Factors outside -1 to
        /// 1 push channels past 0 to 255, and Color.FromArgb then throws.
        /// </summary>
        public static Color ChangeBrightness(Color color, float factor)
        {
            float red = color.R, green = color.G, blue = color.B;
            if (factor < 0)
            {
                red *= 1 + factor;
                green *= 1 + factor;
                blue *= 1 + factor;
            }
            else
            {
                red += (255 - red) * factor;
                green += (255 - green) * factor;
                blue += (255 - blue) * factor;
            }
            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }

        public static Color Shade(Color color, double factor)
        {
            return ChangeBrightness(color, (float)factor);
        }

        public static Color GetLighter(Color color)
        {
            return ChangeBrightness(color, 0.2f);
        }
    }
}
