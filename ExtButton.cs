using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtButton
    {
        /// <summary>
        /// Font dialog starting from the button's font; OK sets the font and shows its name.
        /// </summary>
        public static void ShowFontDialog(this Button b)
        {
            using (FontDialog fd = new FontDialog())
            {
                fd.Font = b.Font;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    b.Font = fd.Font;
                    b.Text = fd.Font.AsString();
                }
            }
        }

        /// <summary>
        /// Colour dialog starting from the button's back colour, offering custom as a custom colour.
        /// OK sets the back colour and returns it; cancel returns custom.
        /// </summary>
        public static Color ShowColorDialog(this Button b, Color custom)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = b.BackColor;
                cd.CustomColors = new int[] { ColorTranslator.ToOle(custom) };
                if (cd.ShowDialog() != DialogResult.OK) return custom;
                b.BackColor = cd.Color;
                return cd.Color;
            }
        }
    }
}
