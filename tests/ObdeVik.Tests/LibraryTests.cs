/*
 * Exercises library helpers on temporary files and WinForms controls. It covers SQLiteDB table
 * creation, row numbering and updates; the DataGridView auto-fill, auto-increment, XML import and
 * filter extensions; RichTextBox block parsing and search-replace; and FKonfig settings kept in a
 * versioned settings database. Each test instance gets its own folder under the temp path, created
 * in the constructor and deleted in Dispose. A file reopened inside one test therefore keeps its
 * contents, while tests do not see each other's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ObdeVik.Tests
{
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, and xUnit creates one instance per test, so every test writes
        /// to a fresh folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "obdevik-lib-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The columns are taken from the colProfile names, so an enum value such as
        /// (int)colProfile.Anzahl is also that column's index in the table.
        /// </summary>
        private static readonly List<string> profileColumns = Enum.GetNames(typeof(colProfile)).ToList();

        public LibraryTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// Errors while deleting are swallowed, so a file still held open cannot fail an otherwise
        /// passing test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch { } }

        private SQLiteDB OpenMeter(List<string> columns)
        {
            // Every call opens the same meter1.db, so a second call in one test sees what the
            // first one wrote.
            var db = new SQLiteDB(Path.Combine(dir, "meter1.db"));
            // The table added here is addressed afterwards by index 0.
            db.AddTable("P01", columns);
            return db;
        }

        private static List<string> Ids(SQLiteDB db)
        {
            // Returns the id column of every row in ascending id order, as strings.
            return db.CustomSelect("SELECT id FROM P01 ORDER BY id").Values.Select(r => r[0]).ToList();
        }

        [Fact]
        public void AddTable_CreatesTheTable_AndRebuildsItWhenTheColumnsChanged()
        {
            var db = OpenMeter(new List<string> { "id", "Daten" });
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "a" } });
            db.Close();

            // Reopening with the same column list is expected to keep the existing row.
            db = OpenMeter(new List<string> { "id", "Daten" });
            Assert.Equal(1, db.GetRowCount(0));
            db.Close();

            // A different column list is expected to rebuild the table: afterwards its columns
            // equal the new list and it holds no rows.
            db = OpenMeter(profileColumns);
            Assert.Equal(profileColumns, db.GetColumnNamesFromDB(0));
            Assert.True(db.IsTableEmpty(0));
            db.Close();
        }

        [Fact]
        public void AddTableRow_NumbersFromMaxIdPlusOne()
        {
            var db = OpenMeter(profileColumns);
            // No id is given, so the empty table numbers this row 1.
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "a" } });
            // The positional form puts "10" in the first column, so this row gets id 10.
            db.AddTableRow(0, new string[] { "10", "", "", "", "b", "", "" });
            // The supplied id 3 is below the current maximum. Max 10 plus 1 gives 11, so the
            // stored ids are expected to be 1, 10, 11.
            db.AddTableRow(0, new Dictionary<string, string> { { "id", "3" }, { "Daten", "c" } });
            Assert.Equal(new List<string> { "1", "10", "11" }, Ids(db));
            db.Close();
        }

        [Fact]
        public void UpdateTableRow_SetsColumnsByName_OnlyWhereMatched()
        {
            var db = OpenMeter(profileColumns);
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "a" }, { "Anzahl", "1" } });
            db.AddTableRow(0, new Dictionary<string, string> { { "Daten", "b" }, { "Anzahl", "1" } });
            // "unbekannt" matches no column and is expected to be ignored, while Anzahl changes
            // only in the row matched by id=2.
            db.UpdateTableRow(0, new Dictionary<string, string> { { "Anzahl", "3" }, { "unbekannt", "x" } }, "id=2");
            Assert.Equal("1", db.GetColumnValue(0, (int)colProfile.Anzahl, "id=1"));
            Assert.Equal("3", db.GetColumnValue(0, (int)colProfile.Anzahl, "id=2"));
            Assert.Equal("b", db.GetColumnValue(0, (int)colProfile.Daten, "id=2"));
            db.Close();
        }

        private static string[] Column(DataGridView dgv, int col, int rows)
        {
            // Reads the first rows of one column through the GetVal extension.
            return Enumerable.Range(0, rows).Select(r => dgv.GetVal(col, r)).ToArray();
        }

        /// <summary>
        /// Ctrl+? and Ctrl++ with a row count from the dialog (AutoFillCount, AutoIncCount) past the grid's last row.
        /// </summary>
        [Fact]
        public void AutoFill_AndAutoInc_AddTheRowsForTheCount_AndKeepTheDigitWidth()
        {
            using (DataGridView dgv = new DataGridView())
            {
                dgv.Columns.Add("A", "A");
                dgv.Columns.Add("B", "B");
                dgv.Rows.Add("AB000", "AB009");
                // Both cells of row 0 are selected, so each column is continued from its own start
                // value.
                dgv[0, 0].Selected = dgv[1, 0].Selected = true;
                // Three rows are added below row 0. The trailing number counts up with its width
                // kept: AB009 becomes AB010, not AB10.
                dgv.AutoInc(3);
                Assert.Equal(new[] { "AB000", "AB001", "AB002", "AB003" }, Column(dgv, 0, 4));
                Assert.Equal(new[] { "AB009", "AB010", "AB011", "AB012" }, Column(dgv, 1, 4));

                dgv.ClearSelection();
                dgv[0, 0].Selected = true;
                // With only column 0 selected, AB000 is copied into six more rows, giving seven
                // equal values in rows 0 to 6.
                dgv.AutoFill(6);
                Assert.Equal(Enumerable.Repeat("AB000", 7), Column(dgv, 0, 7));
                // The row after the filled ones is expected to read as empty.
                Assert.Equal("", dgv.GetVal(0, 7));
            }
        }

        /// <summary>
        /// A grid with the new-row placeholder (the default) reads an XML file, then is filtered from the second character on.
        /// </summary>
        [Fact]
        public void FromXML_FillsTheAddedRows_AndFilterLong_HidesShortText()
        {
            string file = Path.Combine(dir, "grid.xml");
            // The file is written in windows-1252 to match its XML declaration. Each Datensatz
            // element becomes one row, and its child element names match the column names.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"windows-1252\"?><Daten><Datensatz><Name>a</Name><Wert>P12</Wert></Datensatz>"
                + "<Datensatz><Name>b</Name><Wert>7</Wert></Datensatz></Daten>", Encoding.GetEncoding(1252));
            using (DataGridView dgv = new DataGridView())
            {
                dgv.Columns.Add("Name", "Name");
                dgv.Columns.Add("Wert", "Wert");
                dgv.FromFile(file, "Datensatz");
                Assert.Equal(new[] { "a", "b" }, Column(dgv, 0, 2));
                Assert.Equal(new[] { "P12", "7" }, Column(dgv, 1, 2));

                // With these arguments the row whose Wert is "P12" stays visible, and the row with
                // the one-character "7" is hidden.
                dgv.FilterLong("Wert", 2, 1, 20);
                Assert.Equal(new[] { true, false }, new[] { dgv.Rows[0].Visible, dgv.Rows[1].Visible });
            }
        }

        [Fact]
        public void RichTextBox_BlockEndsAfterTheLastLine_AndReplacingTheLastMatchEndsTheSearch()
        {
            using (RichTextBox rtb = new RichTextBox())
            {
                // The first line gives the keys and each further line one dictionary, so entry [1]
                // is the line "B;2".
                rtb.Text = "Name;Wert\nA;1\nB;2";
                int end;
                Assert.Equal("2", rtb.ToDictionary(0, out end)[1]["Wert"]);
                // The block covers three lines, so end is 3, one past the last line.
                Assert.Equal(3, end);

                rtb.Text = "x;ab";
                int idx = 0;
                // With replace on and an empty replacement, the match "ab" is removed from the
                // text.
                rtb.MarkNextSearch("ab", ref idx, true, "");
                Assert.Equal("x;", rtb.Text);
                // Nothing is left to find, so the index is set to -1.
                rtb.MarkNextSearch("ab", ref idx, true, "");
                Assert.Equal(-1, idx);
            }
        }

        private FKonfig OpenKonfig(long version, bool dropSmallerVersion, string comportDefault = "COM1")
        {
            // The form registers COMPORT and DB-USAGE with their defaults before the settings
            // database is opened with them.
            var k = new FKonfig();
            k.AddText("COMPORT", comportDefault);
            k.AddCheckbox("DB-USAGE", "True");
            // As InitDatabase does, with the file in the test folder.
            k.settings = new SQLiteSettingsDatabase(Path.Combine(dir, "settings.db"), version, k.dicDefaults, dropSmallerVersion);
            return k;
        }

        private static void CloseKonfig(FKonfig k)
        {
            // The settings database is closed before the form is disposed; the next OpenKonfig
            // opens the same settings.db again.
            k.settings.Close();
            k.Dispose();
        }

        [Fact]
        public void Konfig_WritesDefaultsOnce_AndSetValuesSurviveReopening()
        {
            var k = OpenKonfig(1, true);
            // The first open writes the registered defaults into the new database.
            Assert.Equal("COM1", k.Get("COMPORT"));
            k.Set("DB-USAGE", "False");
            CloseKonfig(k);

            // The default is now COM2, but the stored COM1 is expected to win, because defaults
            // are only written where no value is stored yet.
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

            // The version rises from 1 to 2. With dropSmallerVersion the stored values are reset
            // to the defaults ("True"); without it the "False" set above stays.
            k = OpenKonfig(2, dropSmallerVersion);
            Assert.Equal(expected, k.Get("DB-USAGE"));
            CloseKonfig(k);
        }
    }
}
