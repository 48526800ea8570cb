/*
 * Checks two dialog helpers. The first is the cAES encode and decode round trip, including
 * malformed input, which is expected to decode to an empty string instead of throwing. The second
 * is FEditParam.IsCorrect against the format that FEditParam.GetFormatByObisID returns for an OBIS
 * code; that format reaches IsCorrect through the TextBox's AccessibleDescription.
 */
using System.Windows.Forms;
using Xunit;

namespace ObdeVik.Tests
{
    public class DialogTests
    {
        [Fact]
        public void AES_RoundTrip_And_BadInput()
        {
            string code = cAES.Encode("00000000");
            // The encoded form is expected to hold only uppercase hex digits.
            Assert.Matches("^[0-9A-F]+$", code);
            Assert.Equal("00000000", cAES.Decode(code));
            Assert.Equal("äöü 1234", cAES.Decode(cAES.Encode("äöü 1234")));

            // An empty string, non-hex text, and 64 hex characters that do not decode are each
            // expected to give "" rather than an exception.
            Assert.Equal("", cAES.Decode(""));
            Assert.Equal("", cAES.Decode("XYZ"));
            Assert.Equal("", cAES.Decode(new string('G', 64)));
            Assert.Equal("", cAES.Decode(new string('0', 64)));
        }

        /// <summary>
        /// Rows come in pairs per format, one accepted value and one rejected. For example, 0.9.2
        /// accepts seven digits "0181231" but rejects the six-digit "181231".
        /// </summary>
        [Theory]
        [InlineData("0.9.1", "1235959", true)]
        [InlineData("0.9.1", "1246000", false)]
        [InlineData("0.9.2", "0181231", true)]
        [InlineData("0.9.2", "181231", false)]
        [InlineData("0.9.8", "01", true)]
        [InlineData("0.9.8", "2", false)]
        [InlineData("0.8.0", "15", true)]
        [InlineData("0.8.0", "1a", false)]
        [InlineData("F.F", "0A", true)]
        [InlineData("F.F", "0G", false)]
        [InlineData("0.0.0", "12345678", true)]
        [InlineData("0.0.0", "12(34)", false)]
        public void EditParam_IsCorrect_PerCatalogFormat(string obis, string value, bool expected)
        {
            TextBox tb = new TextBox();
            // IsCorrect takes only the box, so the format has to be stored on the box before the
            // check.
            tb.AccessibleDescription = FEditParam.GetFormatByObisID(obis);
            tb.Text = value;
            Assert.Equal(expected, FEditParam.IsCorrect(tb));
        }
    }
}
