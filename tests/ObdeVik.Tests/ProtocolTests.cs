/*
 * Checks the protocol helpers offline, with no port, on a Parser1107 created with a bare Button.
 * It covers BCC calculation against UCManual's command strings, the readable <NAME> notation for
 * control bytes and its inverse, and ParseData on profile, readout, command and parameter answers.
 * It also covers how TarifToString joins blocks and how IsPasswordRejected reads the answer after
 * the password. Inputs are in the readable form that the parser keeps in In.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ObdeVik.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so dicIdentification filled by one test never
        /// carries into another.
        /// </summary>
        private readonly Parser1107 parser = new Parser1107(new Button());

        /// <summary>
        /// A full profile exchange: identification, password, a P.01 request, and two records of a
        /// header line plus a value line, followed by the break command.
        /// </summary>
        private const string PROFILE_ANSWER = "/?!<CR><LF>/XYZ5STUB-ZAEHLER<CR><LF><ACK>051<CR><LF><SOH>P0<STX>(12345678)<ETX>`"
            + "<SOH>P1<STX>(00000000)<ETX>a<ACK><SOH>R5<STX>P.01(;)<ETX>#<STX>"
            + "P.01(1181015000000)(00000000)(1440)(3)(1.8.1)(kWh)(1.8.2)(kWh)(F.F)()<CR><LF>(001234.5)(000567.8)(00)<CR><LF>"
            + "P.01(1181016000000)(00000008)(1440)(3)(1.8.1)(kWh)(1.8.2)(kWh)(F.F)()<CR><LF>(001240.1)(000570.0)(04)<CR><LF>"
            + "<ETX>x<SOH>B0<ETX>q";

        [Fact]
        public void BCC_MatchesEveryManualCommand()
        {
            // Only commands with <ETX> carry a BCC, which is their last byte.
            foreach (string readable in UCManual.dicCommand.Values.Where(s => s.Contains("<ETX>")))
            {
                byte[] t = Transmission.TranslateToByteString(readable);
                // The BCC over every byte except the last must equal that last byte.
                Assert.Equal(t[t.Length - 1], Commands1107.CalculateBCC(t, t.Length - 1));
            }
            // CreateCommand builds the same bytes as the stored readable strings for the password
            // and the break.
            Assert.Equal(UCManual.dicCommand["Passwort"], Encoding.GetEncoding(1252).GetString(Commands1107.CreateCommand("P1", "(00000000)")).TranslateToReadableASCII());
            Assert.Equal(UCManual.dicCommand["Break"], Encoding.GetEncoding(1252).GetString(Commands1107.CreateCommand("B0", null)).TranslateToReadableASCII());
        }

        [Fact]
        public void ReadableNotation_IsExactInverse()
        {
            byte[] all = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
            // Every byte value from 0 to 255 is turned into readable text and back, and the bytes
            // are expected unchanged.
            string readable = Encoding.GetEncoding(1252).GetString(all).TranslateToReadableASCII();
            Assert.Equal(all, Transmission.TranslateToByteString(readable));
            // A BCC '<' and unknown names stay literal
            Assert.Equal(new byte[] { 2, (byte)'x', 3, (byte)'<', 6 }, Transmission.TranslateToByteString("<STX>x<ETX><<ACK>"));
            // An unknown name such as <FOO> stays as its literal characters.
            Assert.Equal("<FOO>", Encoding.ASCII.GetString(Transmission.TranslateToByteString("<FOO>")));
            Assert.Equal(UCManual.dicCommand["Identification"], Encoding.ASCII.GetString(Commands1107.CreateIdRequest("")).TranslateToReadableASCII());
        }

        [Fact]
        public void ParseData_ProfileAnswer_OneSelfContainedRecordPerHeader()
        {
            var l = parser.ParseData(PROFILE_ANSWER);

            // Two header lines give two records.
            Assert.Equal(2, l.Count);
            // The header time 1181015000000 gives midnight on 2018-10-15, kept as FILETIME text.
            Assert.Equal(new DateTime(2018, 10, 15).ToFileTime().ToString(), l[0][parser.KeyTimestamp]);
            Assert.Equal("2018-10-16T00:00:00", l[1]["Datum"]);
            // The status comes from the header's second field.
            Assert.Equal("00000008", l[1][parser.KeyStatus]);
            // Each value takes the register code at the same position in the header, so the first
            // value of the second record is 1.8.1.
            Assert.Equal("001240.1", l[1]["1.8.1"]);
            Assert.Equal("04", parser.GetFFRegisterValueFromLine(l[1][parser.KeyData]));
            Assert.Equal(new[] { "1.8.1", "1.8.2", "F.F" }, parser.ProfileLineToDictionary(l[1][parser.KeyData]).Keys);
            // Parsing a record's KeyData alone gives the same record, so each record carries its
            // own header.
            Assert.Equal(l[1], parser.ParseData(l[1][parser.KeyData]).First());
            // Manufacturer and type are split from the "/XYZ5STUB-ZAEHLER" line.
            Assert.Equal("XYZ", parser.dicIdentification[parser.KeyHersteller]);
            Assert.Equal("STUB-ZAEHLER", parser.dicIdentification[parser.KeyType]);
            // No record in the range
            Assert.Empty(parser.ParseData("<SOH>R5<STX>P.98(;)<ETX>3<STX>()<ETX>+"));
        }

        [Fact]
        public void ParseData_ReadoutAndCommandAnswers()
        {
            // A readout answer: the date from 0.9.2(1181015) and the time from 0.9.1(1101530)
            // combine into 2018-10-15T10:15:30.
            var readout = parser.ParseData("/?!<CR><LF>/XYZ5STUB-ZAEHLER<CR><LF><ACK>050<CR><LF><STX>0.0.0(12345678)<CR><LF>F.F(00)<CR><LF>"
                + "0.9.1(1101530)<CR><LF>0.9.2(1181015)<CR><LF>1.8.1(001234.5*kWh)<CR><LF>!<CR><LF><ETX>v");
            Assert.Single(readout);
            Assert.Equal("2018-10-15T10:15:30", readout[0]["Datum"]);
            Assert.Equal("001234.5*kWh", parser.ProfileLineToDictionary(readout[0][parser.KeyData])["1.8.1"]);
            // The meter id is taken from the 0.0.0 register.
            Assert.Equal("12345678", parser.dicIdentification[parser.KeyMeterId]);

            // A command answered with <ACK> gives one record, and the same command answered with
            // <NAK> gives none.
            Assert.Single(parser.ParseData("<SOH>P1<STX>(1)<ETX>a<ACK><SOH>E2<STX>P.02()<ETX>(<ACK><SOH>B0<ETX>q"));
            Assert.Empty(parser.ParseData("<SOH>P1<STX>(1)<ETX>a<ACK><SOH>E2<STX>P.02()<ETX>(<NAK><SOH>B0<ETX>q"));
        }

        [Fact]
        public void ParseData_ParameterAnswer_ReadValuesOnly()
        {
            // With the second argument true, only the R5 reads are collected: the written
            // 0.8.0(30) is ignored in favour of the read 15.
            var l = parser.ParseData("<SOH>P1<STX>(00000000)<ETX>a<ACK><SOH>W5<STX>0.8.0(30)<ETX>x<ACK><SOH>R5<STX>0.8.0()<ETX>x<STX>0.8.0(15)<ETX>x"
                + "<SOH>R5<STX>0.9.1()<ETX>x<STX>0.9.1(1101530)<ETX>x<SOH>R5<STX>9.9.9()<ETX>x<STX>9.9.9(ERROR)<ETX>x<SOH>B0<ETX>q", true);

            Assert.Single(l);
            Assert.Equal("15", l[0]["0.8.0"]);
            Assert.Equal("1101530", l[0]["0.9.1"]);
            // An ERROR answer is kept as the register's value.
            Assert.Equal("ERROR", l[0]["9.9.9"]);
            Assert.Equal(3, l[0].Count);
        }

        [Fact]
        public void TarifToString_JoinsBlocks()
        {
            // A block that ends in <EOT> continues in the next one, so the values 30803080 and
            // AB0000 are joined.
            Assert.Equal("30803080AB0000", parser.TarifToString("/?!<CR><LF>/XYZ5STUB-ZAEHLER<CR><LF><SOH>R5<STX>0.2.2()<ETX>x<STX>0.2.2(30803080)<EOT>x<ACK><STX>0.2.2(AB0000)<ETX>x", out var ident));
            Assert.Equal("XYZ", ident[parser.KeyHersteller]);
            Assert.Equal("STUB-ZAEHLER", ident[parser.KeyType]);
            // A <NAK> after the password gives an empty string.
            Assert.Equal("", parser.TarifToString("<SOH>P1<STX>(1)<ETX>a<NAK>", out ident));
        }

        /// <summary>
        /// A &lt;NAK&gt; right after the password counts as a rejection, even with '&lt;' inside
        /// the data and as the BCC. A &lt;NAK&gt; after a later W5 command does not count.
        /// </summary>
        [Theory]
        [InlineData("<SOH>P1<STX>(00000000)<ETX>a<NAK><SOH>B0<ETX>q", true)]
        [InlineData("<SOH>P1<STX>(0000000<)<ETX><<NAK><SOH>B0<ETX>q", true)]
        [InlineData("<SOH>P1<STX>(00000000)<ETX>a<ACK><SOH>W5<STX>0.0.0(1)<ETX>V<NAK><SOH>B0<ETX>q", false)]
        public void IsPasswordRejected(string input, bool expected)
        {
            Assert.Equal(expected, parser.IsPasswordRejected(input));
        }
    }
}
