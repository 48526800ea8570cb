using System;
using System.Security.Cryptography;
using System.Text;

namespace ObdeVik
{
    /// <summary>
    /// Verschlüsselung der gespeicherten Passwörter: AES mit dem Schlüssel dieser Klasse, jede
    /// Kodierung mit eigenem zufälligen IV. Die Ausgabe ist ein HEX-String in Großbuchstaben aus
    /// IV (16 Byte) und Chiffrat.
    /// </summary>
    public static class cAES
    {
        private static readonly byte[] key = new byte[] {
            0x4F, 0x62, 0x64, 0x65, 0x56, 0x69, 0x6B, 0x2D, 0x9A, 0x31, 0xC7, 0x52, 0x0E, 0xB4, 0x7D, 0x28,
            0xE1, 0x5C, 0x93, 0x06, 0xAF, 0x44, 0x1B, 0xD8, 0x70, 0x3E, 0xC2, 0x89, 0x15, 0x6A, 0xF3, 0x27 };

        /// <summary>
        /// Kodiert einen Klartext; ein leerer Text bleibt leer.
        /// </summary>
        /// <param name="plain">Klartext</param>
        /// <returns>HEX-String aus IV und Chiffrat</returns>
        public static string Encode(string plain)
        {
            if (string.IsNullOrEmpty(plain))
                return "";

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                byte[] data = Encoding.UTF8.GetBytes(plain);
                byte[] cipher;
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    cipher = enc.TransformFinalBlock(data, 0, data.Length);
                }

                StringBuilder sb = new StringBuilder();
                foreach (byte b in aes.IV)
                    sb.Append(b.ToString("X2"));
                foreach (byte b in cipher)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Dekodiert einen HEX-String von Encode. Leere Eingabe oder ein Text, der kein gültiger
        /// Code ist, ergibt "".
        /// </summary>
        /// <param name="hex">HEX-String aus IV und Chiffrat</param>
        /// <returns>Klartext oder ""</returns>
        public static string Decode(string hex)
        {
            // IV plus at least one block, each byte as two hex digits.
            if (string.IsNullOrEmpty(hex) || hex.Length < 64 || hex.Length % 32 != 0)
                return "";

            try
            {
                byte[] bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = byte.Parse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }

                using (Aes aes = Aes.Create())
                {
                    aes.Key = key;
                    byte[] iv = new byte[16];
                    Array.Copy(bytes, iv, 16);
                    aes.IV = iv;
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                    {
                        byte[] plain = dec.TransformFinalBlock(bytes, 16, bytes.Length - 16);
                        // Strict UTF-8: bytes that decrypt to no valid text count as a bad code.
                        return new UTF8Encoding(false, true).GetString(plain);
                    }
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
