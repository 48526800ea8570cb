using System;
using System.Globalization;

namespace ObdeVik
{
    /// <summary>
    /// Date and time in the text form of the meter: a leading flag digit ('1' = daylight saving time
    /// of the local time zone, '0' = normal time) followed by the digits yyMMddHHmmss (date and time)
    /// or HHmmss (time only); yy counts from 2000. An odd length carries the flag digit, an even
    /// length has none, and shorter lengths cut digits off the end.
    /// Examples: "1180921140800" (13), "11809211408" (11), "1140800" (7), "140800" (6).
    /// </summary>
    public class Time1107
    {
        /// <summary>
        /// The text form, e.g. "1180921140800"
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The local date and time
        /// </summary>
        public DateTime DTValue { get; set; }

        /// <summary>
        /// Erzeugt die Textform aus Datum/Uhrzeit
        /// </summary>
        /// <param name="dt">Datum und Uhrzeit (lokale Zeit)</param>
        /// <param name="length">Länge der Textform: 13 "FyyMMddHHmmss", 11 "FyyMMddHHmm", 7 "FHHmmss", 6 "HHmmss"</param>
        /// <param name="timeOnly">True: nur die Uhrzeit, False: Datum und Uhrzeit</param>
        public Time1107(DateTime dt, int length, bool timeOnly = true)
        {
            DTValue = dt;

            string digits = dt.ToString(timeOnly ? "HHmmss" : "yyMMddHHmmss", CultureInfo.InvariantCulture);
            bool withFlag = (length % 2) == 1;
            int count = Math.Max(0, Math.Min(digits.Length, withFlag ? length - 1 : length));

            Value = (withFlag ? (TimeZoneInfo.Local.IsDaylightSavingTime(dt) ? "1" : "0") : "") + digits.Substring(0, count);
        }

        /// <summary>
        /// Liest die Textform ein. Ein leerer oder ungültiger Text gibt bei einer Uhrzeit heute 00:00,
        /// bei einem Datum den 2001-01-01 00:00 zurück (so liest sich auch "0010101000000", die
        /// Textform von DateTime.MinValue), damit der Wert in jeder Datumsauswahl darstellbar bleibt.
        /// </summary>
        /// <param name="value">Textform, z.B. "1180921" (7), "11809211408" (11), "1180921140800" (13), "1140800" oder "140800"</param>
        /// <param name="timeOnly">True: nur die Uhrzeit (Datum = heute), False: Datum und Uhrzeit</param>
        public Time1107(string value, bool timeOnly = true)
        {
            Value = value ?? "";

            DateTime dt;
            if (!TryParse(Value, timeOnly, out dt))
            {
                dt = timeOnly ? DateTime.Today : new DateTime(2001, 1, 1);
            }
            DTValue = dt;
        }

        private static bool TryParse(string value, bool timeOnly, out DateTime dt)
        {
            dt = DateTime.Today;
            // The flag digit does not change the local time, so it is skipped.
            string digits = (value.Length % 2) == 1 ? value.Substring(1) : value;

            int[] parts = new int[6];       // yy, MM, dd, HH, mm, ss
            int first = timeOnly ? 3 : 0;
            int count = digits.Length / 2;
            // A date needs at least yyMMdd, a time at least HHmm.
            if (count < (timeOnly ? 2 : 3) || first + count > parts.Length) return false;

            for (int i = 0; i < count; i++)
            {
                if (!int.TryParse(digits.Substring(2 * i, 2), NumberStyles.None, CultureInfo.InvariantCulture, out parts[first + i]))
                    return false;
            }

            if (parts[3] > 23 || parts[4] > 59 || parts[5] > 59) return false;
            if (timeOnly)
            {
                dt = DateTime.Today.Add(new TimeSpan(parts[3], parts[4], parts[5]));
                return true;
            }

            int year = 2000 + parts[0];
            if (parts[1] < 1 || parts[1] > 12 || parts[2] < 1 || parts[2] > DateTime.DaysInMonth(year, parts[1])) return false;
            dt = new DateTime(year, parts[1], parts[2], parts[3], parts[4], parts[5]);
            return true;
        }
    }
}
