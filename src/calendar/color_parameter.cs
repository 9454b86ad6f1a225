/*
 * Keeps a colour as four separate ARGB integers so it can be copied and edited field by field,
 * converting to and from System.Drawing.Color when asked.
 */
using System.Windows;
using System.Drawing;

namespace TableClock.calendar
{
    public class color_parameter
    {
        public int alpha;
        public int red;
        public int green;
        public int blue;

        public color_parameter(int a, int r, int g, int b)
        {
            alpha = a;
            red = r;
            green = g;
            blue = b;
        }

        public color_parameter(System.Drawing.Color color)
        {
            alpha = color.A;
            red = color.R;
            green = color.G;
            blue = color.B;

        }

        /// <summary>
        /// Overwrites all four channels in place, so every holder of this instance sees the new
        /// colour; duplicate gives an independent copy.
        /// </summary>
        public void set_parameter(System.Drawing.Color color)
        {
            alpha = color.A;
            red = color.R;
            green = color.G;
            blue = color.B;

        }

        public color_parameter duplicate()
        {
            return new color_parameter(alpha, red, green, blue);
        }

        public System.Drawing.Color get_Color()
        {
            return System.Drawing.Color.FromArgb(alpha, red, green, blue);

        }
        /// <summary>
        /// Uses the given value as alpha and ignores the stored one; FromArgb throws if any value
        /// lies outside 0 to 255.
        /// </summary>
        public System.Drawing.Color get_Color(int transparence)
        {
            return System.Drawing.Color.FromArgb(transparence, red, green, blue);

        }
    }
}
