using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Lesbare Schreibweise der Telegramme: Steuerzeichen als &lt;NAME&gt; (z.B. &lt;SOH&gt;, &lt;ETX&gt;), alle anderen Zeichen in Codepage 1252.
    /// </summary>
    public static class Transmission
    {
        private static readonly string[] NAMES = { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
                                                   "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US" };
        private static readonly Regex rxName = new Regex("<(" + string.Join("|", NAMES) + "|DEL)>");
        private static readonly Encoding enc = Encoding.GetEncoding(1252);

        /// <summary>
        /// Lesbarer Text -> Bytes: bekannte &lt;NAME&gt; werden zum Steuerzeichen, alles andere bleibt wörtlich (auch ein BCC "&lt;").
        /// </summary>
        public static byte[] TranslateToByteString(string readable)
        {
            string raw = rxName.Replace(readable ?? "", m => ((char)(m.Groups[1].Value == "DEL" ? 127 : System.Array.IndexOf(NAMES, m.Groups[1].Value))).ToString());
            return enc.GetBytes(raw);
        }

        /// <summary>
        /// Rohtext (1252) -> lesbarer Text; Umkehrung von TranslateToByteString.
        /// </summary>
        public static string TranslateToReadableASCII(this string raw)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in raw ?? "")
            {
                if (c < 32) { sb.Append("<" + NAMES[c] + ">"); }
                else if (c == 127) { sb.Append("<DEL>"); }
                else { sb.Append(c); }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Füllt die Auswahl mit den vorhandenen Schnittstellen; die gewählte bleibt erhalten, wenn es sie noch gibt.
        /// </summary>
        public static void UpdateAvailablePorts(ComboBox cb)
        {
            string selected = cb.Text;
            cb.Items.Clear();
            cb.Items.AddRange(SerialPort.GetPortNames().Distinct().OrderBy(s => s).ToArray<object>());
            if (cb.Items.Contains(selected)) { cb.Text = selected; }
        }
    }
}
