/*
 * Stores a font as a name, a size and two style flags, rebuilds a System.Drawing.Font from them on
 * request, and can read them back from an existing Font.
 */
using System.Windows;
using System.Web.Script.Serialization;
using System.Drawing;

namespace TableClock.calendar
{
    public class font_parameter
    {
        public string name;
        public float size;
        public bool bold;
        public bool italic;

        public font_parameter(string n, float s, bool b, bool i)
        {
            name = n;
            size = s;
            bold = b;
            italic = i;
        }

        public System.Drawing.Font get_Font()
        {
            System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
            if (bold == true)
            {
                fs = System.Drawing.FontStyle.Bold;
            }
            if (italic == true)
            {
                // Bold and Italic are separate flag bits, so XOR adds Italic here: with both flags
                // set the style becomes Bold | Italic, and with only italic it is Italic.
                fs = fs ^ System.Drawing.FontStyle.Italic;
            }
            return new System.Drawing.Font(name, size, fs);

        }

        public font_parameter duplicate()
        {
            return new font_parameter(name, size, bold, italic);
        }

        /// <summary>
        /// Only Bold and Italic are read back; underline or strikeout on the given font is not
        /// kept.
        /// </summary>
        public void set_parameter(Font font)
        {
            name = font.Name;
            size = font.Size;
            bold = font.Bold;
            italic = font.Italic;

        }

    }
}
