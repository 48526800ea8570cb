using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObdeVik.Tests
{
    public class LibraryTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "obdevik-lib-" + Guid.NewGuid().ToString("N"));
        private static readonly List<string> profile = Enum.GetNames(typeof(colProfile)).ToList();

        public LibraryTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { try { Directory.Delete(dir, true); } catch { } }

        private SQLiteDB OpenMeter(List<string> columns)
        {
            var db = new SQLiteDB(Path.Combine(dir, "meter1.db"));
            db.AddTable("P01", columns);
            return db;
        }

        private static List<string> Ids(SQLiteDB db)
        {
            return db.CustomSelect("SELECT id FROM P01 ORDER BY id").Values.Select(r => r[0]).ToList();
        }

        [Fact]
        public void AddTable_CreatesTheTable_AndRebuildsItWhenTheColumnsChanged()
        {
            var db = OpenMeter(new List<string> { "id", "Daten" });
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "a" } });
            db.Close();

            db = OpenMeter(new List<string> { "id", "Daten" });
            Assert.Equal(1, db.GetRowCount(0));
            db.Close();

            db = OpenMeter(profile);
            Assert.Equal(profile, db.GetColumnNamesFromDB(0));
            Assert.True(db.IsTableEmpty(0));
            db.Close();
        }

        [Fact]
        public void AddTableRow_NumbersFromMaxIdPlusOne()
        {
            var db = OpenMeter(profile);
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "a" } });
            db.AddTableRow(0, new string[] { "10", "", "", "", "b", "", "" });
            db.AddTableRow(0, new Dictionary<string, string> { { "id", "3" }, { "Daten", "c" } });
            Assert.Equal(new List<string> { "1", "10", "11" }, Ids(db));
            db.Close();
        }

        [Fact]
        public void UpdateTableRow_SetsColumnsByName_OnlyWhereMatched()
        {
            var db = OpenMeter(profile);
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "a" }, { "Anzahl", "1" } });
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "b" }, { "Anzahl", "1" } });
            db.UpdateTableRow(0, new Dictionary<string, string> { { "Anzahl", "3" }, { "unbekannt", "x" } }, "id=2");
            Assert.Equal("1", db.GetColumnValue(0, (int)colProfile.Anzahl, "id=1"));
            Assert.Equal("3", db.GetColumnValue(0, (int)colProfile.Anzahl, "id=2"));
            Assert.Equal("b", db.GetColumnValue(0, (int)colProfile.Daten, "id=2"));
            db.Close();
        }

        [Theory]
        [InlineData("Status", "OK", null, null, false, null, null, "3,1")]
        [InlineData("Status", "O", null, null, false, null, null, "")]
        [InlineData("Status", "all", "Daten", "bc", false, null, null, "2,1")]
        [InlineData(null, null, "Daten", "bc", true, null, null, "3")]
        [InlineData(null, null, null, null, false, "2024-02-02 00:00", null, "3,2")]
        [InlineData(null, null, null, null, false, "2024-02-02 00:00", "2024-02-02 23:59", "2")]
        public void GetFiltered_LikeAndDateFilters(string col1, string val1, string col2, string val2, bool negate, string from, string to, string ids)
        {
            var db = OpenMeter(profile);
            string[,] rows = { { "2024-01-01 12:00", "OK", "abc" }, { "2024-02-02 12:00", "ERR", "xbcx" }, { "2024-03-03 12:00", "OK", "zzz" } };
            for (int i = 0; i < 3; i++)
            {
                string ts = DateTime.Parse(rows[i, 0]).ToFileTime().ToString();
                db.AddTableRow(0, new Dictionary<string, string> { { "Zeitstempel", ts }, { "Status", rows[i, 1] }, { "Daten", rows[i, 2] } });
            }

            DataTable dt = db.GetFiltered(0, col1, val1, col2, val2, negate, Picker(from), Picker(to));
            Assert.Equal(ids, string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["id"].ToString())));
            db.Close();
        }

        private static DateTimePicker Picker(string value)
        {
            if (value == null) return null;
            // GetFiltered parses the picker text, so the format must read back in any culture; Tag
            // names the time stamp column. The text exists once the control is created, as on the form.
            var dtp = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Value = DateTime.Parse(value), Tag = "Zeitstempel" };
            dtp.CreateControl();
            return dtp;
        }

        private FKonfig OpenKonfig(long version, bool dropSmallerVersion, string comportDefault = "COM1")
        {
            var k = new FKonfig();
            k.AddText("COMPORT", comportDefault);
            k.AddCheckbox("DB-USAGE", "True");
            // As InitDatabase does, with the file in the test folder.
            k.settings = new SQLiteSettingsDatabase(Path.Combine(dir, "settings.db"), version, k.dicDefaults, dropSmallerVersion);
            return k;
        }

        private static void CloseKonfig(FKonfig k)
        {
            k.settings.Close();
            k.Dispose();
        }

        [Fact]
        public void Konfig_WritesDefaultsOnce_AndSetValuesSurviveReopening()
        {
            var k = OpenKonfig(1, true);
            Assert.Equal("COM1", k.Get("COMPORT"));
            k.Set("DB-USAGE", "False");
            CloseKonfig(k);

            k = OpenKonfig(1, true, "COM2");
            Assert.Equal("COM1", k.Get("COMPORT"));
            Assert.Equal("False", k.Get("DB-USAGE"));
            CloseKonfig(k);
        }

        [Theory]
        [InlineData(true, "True")]
        [InlineData(false, "False")]
        public void Konfig_OlderVersionIsResetOnlyWithDropSmallerVersion(bool dropSmallerVersion, string expected)
        {
            var k = OpenKonfig(1, dropSmallerVersion);
            k.Set("DB-USAGE", "False");
            CloseKonfig(k);

            k = OpenKonfig(2, dropSmallerVersion);
            Assert.Equal(expected, k.Get("DB-USAGE"));
            CloseKonfig(k);
        }

        [Fact]
        public void Windows1252_RoundTripsTheSerialBytes()
        {
            byte[] raw = { 0x01, 0x2F, 0x3F, 0x21, 0x0D, 0x0A, 0x80, 0xE4, 0xFC, 0xDF };
            Assert.Equal("\u0001/?!\r\n€äüß", raw.AsString1252());
            Assert.Equal(raw, raw.AsString1252().AsBytes1252());
            Assert.Equal("", ((byte[])null).AsString1252());
            Assert.Empty(((string)null).AsBytes1252());
        }

        [Theory]
        [InlineData(new byte[] { 0x01, 0x2C, 0xAB }, "012CAB", "01 2C AB")]
        [InlineData(new byte[0], "", "")]
        public void Hex_RoundTripsTheSerialLogLine(byte[] bytes, string hex, string spaced)
        {
            Assert.Equal(hex, bytes.AsHex(true));
            Assert.Equal(spaced, bytes.AsHex());
            Assert.Equal(bytes, spaced.HexStringToBytes());
            // A line of the serial HEX log, read back as the BCC check does.
            Assert.Equal(bytes, ExtString.SubstringFrom("10:11:12.345  " + hex, " ", true).Trim().HexStringToBytes());
        }
    }
}
