using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ObdeVik
{
    /// <summary>
    /// BER-Kodierung (ASN.1) des Tarifprogramms als Hex-String (Großbuchstaben, ohne Trennzeichen).
    /// 
    /// TLV: tag + length + value of one element, e.g. "020100".
    /// LV:  the same element without its tag byte, e.g. "0100".
    /// The typed encoders return LV, Encode returns TLV. The decoders take LV.
    /// Lengths are short (&lt;128), long (81xx, 82xxxx, 83xxxxxx) or, for constructed elements,
    /// indefinite (80 … end-of-contents 0000). Bad input never throws: splitters return the parts
    /// found up to the fault, decoders return "" or 0.
    /// </summary>
    public static class ASN1
    {
        public enum Typ { integer, octet, datetime, date, time }

        private const int TAG_SET = 0x31;
        private const int CONSTRUCTED = 0x20;

        private static readonly Encoding enc1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Position of one element in a hex string (all values are character indexes)
        /// </summary>
        private struct Tlv
        {
            public int Tag;
            public int Start;
            public int ContentStart;
            public int ContentEnd;
            public int End;
        }

        #region Encoder
        /// <summary>
        /// Kodiert einen Wert als vollständiges Element (TLV): INTEGER (02) oder OCTET STRING (04)
        /// </summary>
        /// <param name="value">Zahl als Text, Text oder Zeit in Textform (Time1107)</param>
        /// <param name="t">Typ des Wertes</param>
        /// <returns>z.B. Encode("5", Typ.integer) = "020105"</returns>
        public static string Encode(string value, Typ t)
        {
            switch (t)
            {
                case Typ.integer:
                    long l;
                    if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                        l = 0;
                    return "02" + EncodeNumber(l);
                case Typ.datetime:
                    return "04" + EncodeDateTime(value);
                case Typ.date:
                    return "04" + EncodeDate(value);
                case Typ.time:
                    return "04" + EncodeTime(value);
                default:
                    return "04" + EncodeOctetString(value);
            }
        }

        /// <summary>
        /// Kodiert eine Zahl im kürzesten Zweierkomplement (LV)
        /// </summary>
        /// <returns>z.B. 0 = "0100", 5777 = "021691", 128 = "020080", -1 = "01FF"</returns>
        public static string EncodeNumber(long value)
        {
            byte[] b = new byte[8];
            for (int i = 0; i < 8; i++)
                b[i] = (byte)(value >> (8 * (7 - i)));

            // Leading bytes that only repeat the sign of the next byte are left out.
            int start = 0;
            while (start < 7 && ((b[start] == 0x00 && (b[start + 1] & 0x80) == 0) || (b[start] == 0xFF && (b[start + 1] & 0x80) != 0)))
                start++;

            byte[] v = new byte[8 - start];
            Array.Copy(b, start, v, 0, v.Length);
            return EncodeLength(v.Length) + ToHex(v);
        }

        /// <summary>
        /// Kodiert einen Text (Windows-1252) als OCTET STRING (LV)
        /// </summary>
        /// <returns>z.B. "blablubb" = "08626C61626C756262", "" = "00"</returns>
        public static string EncodeOctetString(string value)
        {
            byte[] v = enc1252.GetBytes(value ?? "");
            return EncodeLength(v.Length) + ToHex(v);
        }

        /// <summary>
        /// Kodiert Datum+Uhrzeit als COSEM date-time (LV, 12 Bytes): Jahr, Monat, Tag, Wochentag,
        /// Stunde, Minute, Sekunde, Hundertstel 00, Abweichung 0000, Status (01 = Sommerzeit)
        /// </summary>
        /// <param name="t1107">"FyyMMddHHmmss" oder "FyyMMddHHmm" (Sekunden 00)</param>
        /// <returns>z.B. "11809211408" = "0C07E20915050E080000000001", ungültig = "00"</returns>
        public static string EncodeDateTime(string t1107)
        {
            int[] d;
            bool dst;
            if (!SplitDigits(t1107, 5, 6, out d, out dst))
                return "00";

            int year = 2000 + d[0];
            return "0C" + year.ToString("X4") + ToHex(d[1], d[2], CosemDayOfWeek(year, d[1], d[2]), d[3], d[4], d[5]) + "00" + "0000" + (dst ? "01" : "00");
        }

        /// <summary>
        /// Kodiert ein Datum als COSEM date (LV, 5 Bytes): Jahr, Monat, Tag, Wochentag
        /// </summary>
        /// <param name="t1107">"FyyMMdd"; von "FyyMMddHHmm(ss)" zählt nur das Datum</param>
        /// <returns>z.B. "1180921" = "0507E2091505", ungültig = "00"</returns>
        public static string EncodeDate(string t1107)
        {
            int[] d;
            bool dst;
            if (!SplitDigits(t1107, 3, 6, out d, out dst))
                return "00";

            int year = 2000 + d[0];
            return "05" + year.ToString("X4") + ToHex(d[1], d[2], CosemDayOfWeek(year, d[1], d[2]));
        }

        /// <summary>
        /// Kodiert eine Uhrzeit als COSEM time (LV, 4 Bytes): Stunde, Minute, Sekunde, Hundertstel 00
        /// </summary>
        /// <param name="t1107">"HHmmss", "FHHmmss" oder "HHmm" (Sekunden 00)</param>
        /// <returns>z.B. "1140800" = "040E080000", ungültig = "00"</returns>
        public static string EncodeTime(string t1107)
        {
            int[] d;
            bool dst;
            if (!SplitDigits(t1107, 2, 3, out d, out dst))
                return "00";

            return "04" + ToHex(d[0], d[1], d[2]) + "00";
        }
        #endregion

        #region Decoder
        /// <summary>
        /// Liest eine Zahl (Zweierkomplement) aus LV, z.B. "021691" = 5777; ungültig = 0
        /// </summary>
        public static long DecodeNumber(string lv)
        {
            byte[] v = ReadValue(lv);
            if (v == null || v.Length == 0 || v.Length > 8)
                return 0;

            long value = (sbyte)v[0];
            for (int i = 1; i < v.Length; i++)
                value = (value << 8) | v[i];
            return value;
        }

        /// <summary>
        /// Liest einen Text (Windows-1252) aus LV, z.B. "08626C61626C756262" = "blablubb"; ungültig = ""
        /// </summary>
        public static string DecodeOctetString(string lv)
        {
            byte[] v = ReadValue(lv);
            return v == null ? "" : enc1252.GetString(v);
        }

        /// <summary>
        /// Liest ein COSEM date-time aus LV
        /// </summary>
        /// <returns>"FyyMMddHHmmss" (F = 1 bei Status 01), z.B. "0C07E20A0F01100E3100000001" = "1181015161449"; ungültig = ""</returns>
        public static string DecodeDateTime(string lv)
        {
            byte[] v = ReadValue(lv);
            if (v == null || v.Length < 12)
                return "";

            return (v[11] == 0x01 ? "1" : "0") + ToDigits(((v[0] << 8) | v[1]) % 100, v[2], v[3], v[5], v[6], v[7]);
        }

        /// <summary>
        /// Liest ein COSEM date aus LV
        /// </summary>
        /// <returns>"0yyMMdd" (ohne Sommerzeit-Kennung), z.B. "0507E20A0303" = "0181003"; ungültig = ""</returns>
        public static string DecodeDate(string lv)
        {
            byte[] v = ReadValue(lv);
            if (v == null || v.Length < 4)
                return "";

            return "0" + ToDigits(((v[0] << 8) | v[1]) % 100, v[2], v[3]);
        }

        /// <summary>
        /// Liest eine COSEM time aus LV
        /// </summary>
        /// <returns>"HHmmss" wie Time1107(dt, 6, true), z.B. "04090F0000" = "091500"; ungültig = ""</returns>
        public static string DecodeTime(string lv)
        {
            byte[] v = ReadValue(lv);
            if (v == null || v.Length < 3)
                return "";

            return ToDigits(v[0], v[1], v[2]);
        }
        #endregion

        #region Splitter
        /// <summary>
        /// Zerlegt das Tarifprogramm in seine beiden Teile (je als TLV):
        /// [0] Sonderkalender (special day calendar), [1] Aktivitätskalender (activity calendar).
        /// Leerzeichen und Zeilenumbrüche werden entfernt.
        /// </summary>
        public static Dictionary<int, string> GetTarifClasses(string input)
        {
            string hex = Clean(input);
            Dictionary<int, string> parts = new Dictionary<int, string>();
            foreach (Tlv c in Children(hex, 0))
            {
                parts.Add(parts.Count, hex.Substring(c.Start, c.End - c.Start));
            }
            return parts;
        }

        /// <summary>
        /// Zerlegt ein zusammengesetztes Element (TLV) in seine Teile: ein SET (31) liefert seinen
        /// Inhalt ohne Kopf und Ende-Kennung, jedes andere Teil sich selbst als TLV.
        /// </summary>
        public static Dictionary<int, string> GetSets(string tlv)
        {
            string hex = tlv ?? "";
            Dictionary<int, string> parts = new Dictionary<int, string>();
            foreach (Tlv c in Children(hex, 0))
            {
                if (c.Tag == TAG_SET)
                    parts.Add(parts.Count, hex.Substring(c.ContentStart, c.ContentEnd - c.ContentStart));
                else
                    parts.Add(parts.Count, hex.Substring(c.Start, c.End - c.Start));
            }
            return parts;
        }

        /// <summary>
        /// Liefert alle einfachen Elemente (auch aus zusammengesetzten) in ihrer Reihenfolge als LV,
        /// z.B. "3006020100020101" = {"0100", "0101"}
        /// </summary>
        public static Dictionary<int, string> GetHEXSimple(string input)
        {
            string hex = input ?? "";
            Dictionary<int, string> parts = new Dictionary<int, string>();
            int p = 0;
            while (p < hex.Length)
            {
                int tag, contentStart, length;
                if (!ReadHeader(hex, p, out tag, out contentStart, out length))
                    break;

                if ((tag & CONSTRUCTED) != 0)
                {
                    // The walk goes on inside the constructed element.
                    p = contentStart;
                    continue;
                }
                int end = contentStart + 2 * length;
                if (end > hex.Length)
                    break;
                // End-of-contents (0000) is no value.
                if (tag != 0)
                    parts.Add(parts.Count, hex.Substring(p + 2, end - p - 2));
                p = end;
            }
            return parts;
        }

        /// <summary>
        /// Zerlegt eine Folge von SEQUENCEs (definite oder indefinite Länge) in einzelne TLVs; endet an
        /// der ersten Ende-Kennung (0000).
        /// </summary>
        public static Dictionary<int, string> GetListOfSequences(string input)
        {
            string hex = input ?? "";
            Dictionary<int, string> parts = new Dictionary<int, string>();
            int p = 0;
            Tlv t;
            while (p < hex.Length && !IsEoc(hex, p) && TryRead(hex, p, out t))
            {
                parts.Add(parts.Count, hex.Substring(t.Start, t.End - t.Start));
                p = t.End;
            }
            return parts;
        }

        /// <summary>
        /// Zerlegt eine Folge von Klassen-Sequenzen (3080…0000) in einzelne TLVs, jede mit ihren
        /// eigenen Ende-Kennungen.
        /// </summary>
        public static Dictionary<int, string> GetClassSequences(string input)
        {
            return GetListOfSequences(input);
        }
        #endregion

        #region Helper
        /// <summary>
        /// Direct children of the constructed element at pos; stops at the end-of-contents or at the
        /// first faulty child.
        /// </summary>
        private static List<Tlv> Children(string hex, int pos)
        {
            List<Tlv> list = new List<Tlv>();
            int tag, contentStart, length;
            if (!ReadHeader(hex, pos, out tag, out contentStart, out length) || (tag & CONSTRUCTED) == 0)
                return list;

            int limit = length < 0 ? hex.Length : Math.Min(hex.Length, contentStart + 2 * length);
            int p = contentStart;
            Tlv c;
            while (p < limit && !IsEoc(hex, p) && TryRead(hex, p, out c) && c.End <= limit)
            {
                list.Add(c);
                p = c.End;
            }
            return list;
        }

        private static bool TryRead(string hex, int pos, out Tlv t)
        {
            t = new Tlv();
            int tag, contentStart, length;
            if (!ReadHeader(hex, pos, out tag, out contentStart, out length))
                return false;
            int end = ElementEnd(hex, pos);
            if (end < 0)
                return false;

            t.Tag = tag;
            t.Start = pos;
            t.ContentStart = contentStart;
            t.End = end;
            t.ContentEnd = length < 0 ? end - 4 : end;
            return true;
        }

        /// <summary>
        /// End (character index) of the element at pos, -1 if it is faulty or cut off. Nested
        /// indefinite lengths are followed by counting, not by recursion.
        /// </summary>
        private static int ElementEnd(string hex, int pos)
        {
            int depth = 0;
            int p = pos;
            while (true)
            {
                if (depth > 0 && IsEoc(hex, p))
                {
                    p += 4;
                    depth--;
                    if (depth == 0)
                        return p;
                    continue;
                }

                int tag, contentStart, length;
                if (!ReadHeader(hex, p, out tag, out contentStart, out length))
                    return -1;
                if (length < 0)
                {
                    depth++;
                    p = contentStart;
                    continue;
                }

                p = contentStart + 2 * length;
                if (p > hex.Length)
                    return -1;
                if (depth == 0)
                    return p;
            }
        }

        /// <summary>
        /// Reads tag and length at pos. length -1 means indefinite (only for constructed elements).
        /// </summary>
        private static bool ReadHeader(string hex, int pos, out int tag, out int contentStart, out int length)
        {
            tag = ByteAt(hex, pos);
            int l = ByteAt(hex, pos + 2);
            contentStart = pos + 4;
            length = 0;
            if (tag < 0 || l < 0)
                return false;

            if (l < 0x80)
            {
                length = l;
                return true;
            }
            if (l == 0x80)
            {
                length = -1;
                return (tag & CONSTRUCTED) != 0;
            }

            int n = l & 0x7F;
            if (n > 3)
                return false;
            for (int i = 0; i < n; i++)
            {
                int b = ByteAt(hex, contentStart);
                if (b < 0)
                    return false;
                length = (length << 8) | b;
                contentStart += 2;
            }
            return true;
        }

        /// <summary>
        /// Value bytes of an LV string; null if it is faulty or cut off.
        /// </summary>
        private static byte[] ReadValue(string lv)
        {
            if (string.IsNullOrEmpty(lv))
                return null;

            // A dummy tag byte in front makes the header reader usable for LV.
            string hex = "04" + lv;
            int tag, contentStart, length;
            if (!ReadHeader(hex, 0, out tag, out contentStart, out length) || contentStart + 2 * length > hex.Length)
                return null;

            byte[] v = new byte[length];
            for (int i = 0; i < length; i++)
            {
                int b = ByteAt(hex, contentStart + 2 * i);
                if (b < 0)
                    return null;
                v[i] = (byte)b;
            }
            return v;
        }

        private static bool IsEoc(string hex, int pos)
        {
            return pos + 4 <= hex.Length && string.CompareOrdinal(hex, pos, "0000", 0, 4) == 0;
        }

        /// <summary>
        /// Byte value of the two hex digits at pos, -1 if there are none.
        /// </summary>
        private static int ByteAt(string hex, int pos)
        {
            if (pos < 0 || pos + 2 > hex.Length)
                return -1;
            int hi = Nibble(hex[pos]);
            int lo = Nibble(hex[pos + 1]);
            return (hi < 0 || lo < 0) ? -1 : (hi << 4) | lo;
        }

        private static int Nibble(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }

        private static string EncodeLength(int length)
        {
            if (length < 0x80) return length.ToString("X2");
            if (length <= 0xFF) return "81" + length.ToString("X2");
            if (length <= 0xFFFF) return "82" + length.ToString("X4");
            return "83" + length.ToString("X6");
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        private static string ToHex(params int[] values)
        {
            StringBuilder sb = new StringBuilder(values.Length * 2);
            foreach (int v in values)
                sb.Append(((byte)v).ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Two decimal digits per value, e.g. (18, 9, 21) = "180921"
        /// </summary>
        private static string ToDigits(params int[] values)
        {
            StringBuilder sb = new StringBuilder(values.Length * 2);
            foreach (int v in values)
                sb.Append((v % 100).ToString("D2", CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        /// <summary>
        /// Splits a Time1107 text into two-digit numbers. An odd length starts with the flag digit
        /// (1 = summer time). Missing numbers up to maxPairs are 0.
        /// </summary>
        private static bool SplitDigits(string text, int minPairs, int maxPairs, out int[] pairs, out bool dst)
        {
            pairs = new int[maxPairs];
            text = text ?? "";
            bool withFlag = (text.Length % 2) == 1;
            dst = withFlag && text[0] == '1';
            string digits = withFlag ? text.Substring(1) : text;

            int count = digits.Length / 2;
            if (count < minPairs || count > maxPairs)
                return false;
            for (int i = 0; i < count; i++)
            {
                if (!int.TryParse(digits.Substring(2 * i, 2), NumberStyles.None, CultureInfo.InvariantCulture, out pairs[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// COSEM day of week: 1 = Monday … 7 = Sunday, FF for an invalid date
        /// </summary>
        private static int CosemDayOfWeek(int year, int month, int day)
        {
            if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
                return 0xFF;
            return ((int)new DateTime(year, month, day).DayOfWeek + 6) % 7 + 1;
        }

        private static string Clean(string input)
        {
            if (input == null)
                return "";
            StringBuilder sb = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (!char.IsWhiteSpace(c))
                    sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }
        #endregion
    }
}
