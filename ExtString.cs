using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtString
    {
        /// <summary>
        /// Modal box prefilled with text, the title is the prompt. Enter confirms; the box text is
        /// returned however the box is closed, so the result is never null.
        /// </summary>
        public static string ShowDialog(this string text, string title, bool selectAll, bool readOnly)
        {
            using (Form frm = new Form())
            {
                TextBox tb = new TextBox();
                Button b = new Button();
                frm.Text = title;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Size = new Size(640, 240);
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.ShowIcon = false;
                frm.ShowInTaskbar = false;

                // Multi-line and wrapped so long strings can be read, but Enter still confirms.
                tb.Multiline = true;
                tb.WordWrap = true;
                tb.AcceptsReturn = false;
                tb.ScrollBars = ScrollBars.Vertical;
                tb.Dock = DockStyle.Fill;
                tb.ReadOnly = readOnly;
                tb.Text = text ?? "";

                b.Text = "OK";
                b.Dock = DockStyle.Bottom;
                b.DialogResult = DialogResult.OK;

                frm.Controls.Add(tb);
                frm.Controls.Add(b);
                frm.AcceptButton = b;
                frm.Shown += (s, e) => { if (selectAll) tb.SelectAll(); else tb.Select(tb.TextLength, 0); };
                frm.ShowDialog();
                return tb.Text;
            }
        }

        /// <summary>
        /// The text before the first marker, with the marker unless excludeMarker is set. Without
        /// the marker the whole text is returned.
        /// </summary>
        public static string SubstringTo(this string s, string marker, bool excludeMarker)
        {
            if (s == null) return "";
            int idx = s.IndexOf(marker, StringComparison.Ordinal);
            if (idx < 0) return s;
            return s.Substring(0, excludeMarker ? idx : idx + marker.Length);
        }

        /// <summary>
        /// The text after the first marker, with the marker unless excludeMarker is set. Without
        /// the marker the whole text is returned.
        /// </summary>
        public static string SubstringFrom(this string s, string marker, bool excludeMarker)
        {
            if (s == null) return "";
            int idx = s.IndexOf(marker, StringComparison.Ordinal);
            if (idx < 0) return s;
            return s.Substring(excludeMarker ? idx + marker.Length : idx);
        }

        public static string RemoveCRLFTAB(this string s)
        {
            if (s == null) return "";
            return s.Replace("\r", "").Replace("\n", "").Replace("\t", "");
        }

        public static byte[] AsBytes1252(this string s)
        {
            if (s == null) return new byte[0];
            return Encoding.GetEncoding(1252).GetBytes(s);
        }

        /// <summary>
        /// "True"/"False" in any case; anything else is false.
        /// </summary>
        public static bool AsBool(this string s)
        {
            bool val = false;
            bool.TryParse(s, out val);
            return val;
        }

        public static int AsInt(this string s)
        {
            int val = 0;
            int.TryParse(s, out val);
            return val;
        }

        public static long AsLong(this string s)
        {
            long val = 0;
            long.TryParse(s, out val);
            return val;
        }

        /// <summary>
        /// Inverse of Color.AsString; bad input gives white.
        /// </summary>
        public static Color AsColor(this string s)
        {
            if (string.IsNullOrEmpty(s)) return Color.White;
            try
            {
                return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(s);
            }
            catch
            {
                return Color.White;
            }
        }

        /// <summary>
        /// Inverse of Font.AsString; bad input gives the default font.
        /// </summary>
        public static Font ToFont(this string s)
        {
            Font f = null;
            if (!string.IsNullOrEmpty(s))
            {
                try
                {
                    f = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(s);
                }
                catch
                {
                }
            }
            return f ?? SystemFonts.DefaultFont;
        }

        /// <summary>
        /// Inverse of ExtDateTime.AsIsoDate, also accepting a trailing Z. Throws on other input.
        /// </summary>
        public static DateTime IsoDateStringToDateTime(this string s)
        {
            return DateTime.ParseExact(s, new string[] { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss'Z'" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>
        /// "01AB" (as written by AsHex) to bytes; spaces are skipped.
        /// </summary>
        public static byte[] HexStringToBytes(this string s)
        {
            if (string.IsNullOrEmpty(s)) return new byte[0];
            string hex = s.Replace(" ", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }
    }
}
