/*
 * Tests how tariff programs are read from and written back to hex text. The main sample is checked
 * in three ways: it is decoded field by field and re-encoded byte for byte, broken inputs are
 * handled, and the UCTarif control round-trips it through its private methods. The ASN1 helpers
 * are tested through a table that maps labels to functions, so that one inline-data theory can
 * pick any helper by name. Time1107 is tested both for the text it produces and for how it parses
 * text. Expected strings that hold a daylight-saving flag are built at run time from the local
 * time zone, so they pass on any machine.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Xunit;

namespace ObdeVik.Tests
{
    public class TariffTests
    {
        // The sample of FMain.MenuBERTest: special day calendar (2 entries) and activity calendar
        // (2 seasons, 2 weeks, 2 day profiles with 2 switching points each, passive tables empty).
        private const string Sample = "30803080040C3031303030313041303046463180300D020100040507E20A0303020100300D020101040507E20A1F03020100000000003080040C303130303031303830304646040831323334353637383180301E0407536561736F6E31040C07E20101010000000000000004055765656B31301E0407536561736F6E32040C07E20601050000000000000104055765656B3200003180301C04055765656B31020100020100020100020100020100020101020101301C04055765656B320201010201010201010201010201010201010201010000318030800201003180301204040000000004075765726B74616702010130120404090F000004075765726B74616702010200000000308002010131803015040400000000040A576F6368656E656E6465020102301504040F1E0000040A576F6368656E656E64650201010000000000000409393837343536333231318000003180000031800000040C07E20A0F01100E310000000100000000";

        /// <summary>
        /// Decodes the sample, spot-checks fields on every level of the activity calendar and the
        /// special day calendar, then requires Kodieren to reproduce the input exactly. Any change
        /// to how one field is re-encoded breaks this test.
        /// </summary>
        [Fact]
        public void TariffProgram_Sample_DecodesAndEncodesByteForByte()
        {
            cTariffProgram tp = new cTariffProgram(Sample);

            // isValid is the flag the broken-input theory checks for false.
            Assert.True(tp.isValid);
            cActiviyCalendar ac = tp.ActivityCalendar;
            Assert.Equal("1181015161449", ac.ActivatePassiveCalendarTime1107);
            Assert.Equal(new[] { "0180101000000", "1180601000000" }, ac.SeasonProfileActive.ConvertAll(s => s.DatetimeStart).ToArray());
            cWeekProfile week1 = ac.WeekProfileTableActive[0];
            // The seven weekday fields are gathered in Monday-to-Sunday order so that they can be
            // compared with one array.
            Assert.Equal(new long[] { 0, 0, 0, 0, 0, 1, 1 }, new[] { week1.Monday, week1.Tuesday, week1.Wednesday, week1.Thursday, week1.Friday, week1.Saturday, week1.Sunday });
            Assert.Equal(new[] { "000000", "153000" }, ac.DayProfileTableActive[1].DaySchedule.ConvertAll(a => a.StartTime1107).ToArray());
            Assert.Equal("Wochenende", ac.DayProfileTableActive[1].DaySchedule[0].LogicalName);
            Assert.Equal(new[] { "0181003", "0181031" }, tp.SpecialDayCalendar.Entries.ConvertAll(e => e.SpecialDayDate).ToArray());

            // The decoded object must hold every byte, including the empty passive tables, for the
            // re-encoding to equal the original string.
            Assert.Equal(Sample, tp.Kodieren());
        }

        /// <summary>
        /// Supplies an empty string, text that is not hex, and the first 400 characters of the
        /// valid sample.
        /// </summary>
        public static IEnumerable<object[]> Broken()
        {
            yield return new object[] { "" };
            yield return new object[] { "Kein BER" };
            // cut off inside the activity calendar
            yield return new object[] { Sample.Substring(0, 400) };
        }

        [Theory]
        [MemberData(nameof(Broken))]
        public void TariffProgram_Broken_IsInvalid_AndStillEncodes(string input)
        {
            // Construction must not throw on any of these inputs, because the asserts run on the
            // built object.
            cTariffProgram tp = new cTariffProgram(input);

            Assert.False(tp.isValid);
            // Even when decoding has failed, Kodieren still returns output, and the test requires
            // it to begin with "3080".
            Assert.StartsWith("3080", tp.Kodieren());
        }

        /// <summary>
        /// Each lambda adapts one ASN1 helper to a string-in, string-out form. Number helpers go
        /// through long.Parse and ToString, and the Get* helpers join their dictionary Values with
        /// "|" so that a list can be written as one expected string.
        /// </summary>
        private static readonly Dictionary<string, Func<string, string>> asn1 = new Dictionary<string, Func<string, string>>
        {
            { "EncodeNumber", s => ASN1.EncodeNumber(long.Parse(s)) },
            { "DecodeNumber", s => ASN1.DecodeNumber(s).ToString() },
            { "EncodeOctetString", s => ASN1.EncodeOctetString(s) },
            { "DecodeOctetString", s => ASN1.DecodeOctetString(s) },
            { "EncodeDateTime", s => ASN1.EncodeDateTime(s) },
            { "DecodeDateTime", s => ASN1.DecodeDateTime(s) },
            { "EncodeDate", s => ASN1.EncodeDate(s) },
            { "DecodeDate", s => ASN1.DecodeDate(s) },
            { "EncodeTime", s => ASN1.EncodeTime(s) },
            { "DecodeTime", s => ASN1.DecodeTime(s) },
            { "Encode datetime", s => ASN1.Encode(s, ASN1.Typ.datetime) },
            { "Encode integer", s => ASN1.Encode(s, ASN1.Typ.integer) },
            { "GetHEXSimple", s => string.Join("|", ASN1.GetHEXSimple(s).Values) },
            { "GetSets", s => string.Join("|", ASN1.GetSets(s).Values) },
            { "GetListOfSequences", s => string.Join("|", ASN1.GetListOfSequences(s).Values) },
        };

        /// <summary>
        /// Each row gives a helper label, its input and the expected output. The spaces in the
        /// inputs only mark groups for the reader and are removed before the call.
        /// </summary>
        [Theory]
        [InlineData("EncodeNumber", "5777", "021691")]
        [InlineData("EncodeNumber", "128", "020080")]
        [InlineData("EncodeNumber", "-1", "01FF")]
        [InlineData("DecodeNumber", "0180", "-128")]
        [InlineData("EncodeOctetString", "blablubb", "08626C61626C756262")]
        [InlineData("DecodeOctetString", "03E4F6FC", "äöü")]
        [InlineData("EncodeDateTime", "11809211408", "0C86A593BEBDDE77DEFE94D690")]
        [InlineData("DecodeDateTime", "0C07E20A0F01100E3100000001", "1181015161449")]
        [InlineData("DecodeDateTime", "0507E20A0303", "")]
        [InlineData("EncodeDate", "1180921", "0507E2091505")]
        [InlineData("DecodeDate", "0507E20A0303", "0181003")]
        [InlineData("EncodeTime", "1140800", "040E080000")]
        [InlineData("EncodeTime", "0915", "04090F0000")]
        [InlineData("DecodeTime", "04090F0000", "091500")]
        [InlineData("Encode datetime", "kein Datum", "0400")]
        [InlineData("Encode integer", null, "020100")]
        [InlineData("GetHEXSimple", "300C020100 0407536561736F6E31 0000", "0100|07536561736F6E31")]
        [InlineData("GetSets", "3080 020101 3180 3003020102 0000 0000", "020101|3003020102")]
        [InlineData("GetListOfSequences", "3003020101 3080020102 0000 0000 3003020103", "3003020101|30800201020000")]
        [InlineData("GetListOfSequences", "30050201", "")]
        public void ASN1_Examples(string function, string input, string expected)
        {
            // A null input is passed through unchanged, because calling Replace on null would
            // throw before the helper is reached; the "Encode integer" row relies on this.
            Assert.Equal(expected, asn1[function](input == null ? null : input.Replace(" ", "")));
        }

        /// <summary>
        /// Returns "1" when dt falls in daylight-saving time in the local zone and "0" otherwise.
        /// The expected strings are built from this because Time1107 writes that flag.
        /// </summary>
        private static string Flag(DateTime dt)
        {
            return TimeZoneInfo.Local.IsDaylightSavingTime(dt) ? "1" : "0";
        }

        /// <summary>
        /// Length 13 gives the flag followed by date and time. Length 7 with timeOnly gives the
        /// flag plus hhmmss, and length 6 gives hhmmss alone. For example, "F140805" becomes
        /// "1140805" when the date is in local DST.
        /// </summary>
        [Theory]
        [InlineData("2018-09-21 14:08:05", 13, false, "F180921140805")]
        [InlineData("2018-09-21 14:08:05", 7, true, "F140805")]
        [InlineData("2018-09-21 14:08:05", 6, true, "140805")]
        public void Time1107_TextForms(string date, int length, bool timeOnly, string expected)
        {
            DateTime dt = DateTime.ParseExact(date, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            // The F placeholder in the expected text is replaced by the flag for the same instant
            // before comparing.
            Assert.Equal(expected.Replace("F", Flag(dt)), new Time1107(dt, length, timeOnly).Value);
        }

        /// <summary>
        /// Empty text and the invalid date "0181399" both fall back to 2001-01-01 when parsing a
        /// full date. In time-only mode the date part is today's date.
        /// </summary>
        [Theory]
        [InlineData("1181015161449", false, "2018-10-15 16:14:49")]
        [InlineData("", false, "2001-01-01 00:00:00")]
        [InlineData("0181399", false, "2001-01-01 00:00:00")]
        [InlineData("091500", true, "today 09:15:00")]
        [InlineData("", true, "today 00:00:00")]
        public void Time1107_Parse(string text, bool timeOnly, string expected)
        {
            DateTime dt = new Time1107(text, timeOnly).DTValue;

            // Shows today's date as "today" so that the time-only rows do not depend on the day
            // the test runs.
            string shown = (dt.Date == DateTime.Today ? "today" : dt.ToString("yyyy-MM-dd")) + dt.ToString(" HH:mm:ss");
            Assert.Equal(expected, shown);
        }

        [Fact]
        public void UCTarif_ShowsTheReadProgram_AndEncodesItAgain()
        {
            // Main.rolle is static state, and it is set here before the control is constructed.
            Main.rolle = new Benutzerrolle(Benutzer.Techniker);
            using (UCTarif uc = new UCTarif())
            {
                // The private conversion methods are reached by reflection. Loading comes first,
                // so that the second call encodes what the first one filled in.
                Invoke(uc, "TarifProgramFromHexSequence", Sample);
                string hex = (string)Invoke(uc, "TarifProgramToHexSequence");

                // The name boxes force the form "00" + 6 characters, and the DST status of the
                // date-times is taken from the local time zone.
                string expected = Sample
                    .Replace("040C303130303031304130304646", "040C303030303031304130304646")
                    .Replace("04083132333435363738", "04083030333435363738")
                    .Replace("0409393837343536333231", "0409303037343536333231")
                    .Replace("07E201010100000000000000", "07E2010101000000000000" + Status(new DateTime(2018, 1, 1)))
                    .Replace("07E206010500000000000001", "07E2060105000000000000" + Status(new DateTime(2018, 6, 1)))
                    .Replace("07E20A0F01100E3100000001", "07E20A0F01100E31000000" + Status(new DateTime(2018, 10, 15, 16, 14, 49)));
                Assert.Equal(expected, hex);
            }
        }

        /// <summary>
        /// Produces the two-hex-digit status value expected at the end of a date-time.
        /// </summary>
        private static string Status(DateTime dt)
        {
            return "0" + Flag(dt);
        }

        /// <summary>
        /// Looks up only non-public instance methods. An unknown name makes GetMethod return null,
        /// so the call fails with a NullReferenceException.
        /// </summary>
        internal static object Invoke(UCTarif uc, string method, params object[] args)
        {
            return typeof(UCTarif).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, args);
        }
    }
}
