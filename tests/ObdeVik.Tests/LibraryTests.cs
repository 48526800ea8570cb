using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    }
}
