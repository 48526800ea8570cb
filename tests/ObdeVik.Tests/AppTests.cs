/*
 * Runs xUnit tests against the main window FMain and its views, using the meter database in
 * Main.dMeterDB under a fixed test meter id. Each test deletes that meter first, creates it where
 * it needs one, and deletes it again in a finally block. Modal dialogs that would block a test are
 * handled by Answer, which polls the open forms on a Windows Forms timer and acts on the first
 * visible match. Answer must be armed before the call that shows the dialog. Two private members,
 * a menu handler and the file dialog's focus, are reached through reflection or the form's
 * controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in the static class Main, so tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObdeVik.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Test meter id used by every test; any data already stored under it is deleted at the
        /// start and end of each test.
        /// </summary>
        private const string ID = "99000001";

        /// <summary>
        /// Searches all nested children and casts the first match; with no control of that name,
        /// indexing the empty array throws IndexOutOfRangeException.
        /// </summary>
        internal static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MeterDatabase_IsListedAgainByNewMainWindow()
        {
            using (FMain first = new FMain())
            {
                // Removes the meter left over from an earlier failed run, so CreateNewMeter starts
                // without one and the list assertions prove something.
                first.DeleteMeter(ID, null, true);
                Assert.True(first.CreateNewMeter(ID, first.CB_MeterId));
                Assert.True(first.CB_MeterId.Items.Contains(ID));
            }
            // Built after the first window is disposed; it must find the meter again through the
            // static Main.dMeterDB rather than through the first window.
            using (FMain second = new FMain())
            {
                try
                {
                    Assert.True(Main.dMeterDB.ContainsKey(ID));
                    Assert.True(second.CB_MeterId.Items.Contains(ID));
                }
                finally { second.DeleteMeter(ID, null, true); }
            }
        }

        [Fact]
        public void RoleChange_GovernsMenusAndPasswordSlots()
        {
            using (FMain ui = new FMain())
            {
                ui.DeleteMeter(ID, null, true);
                ui.CreateNewMeter(ID, ui.CB_MeterId, true);
                try
                {
                    ui.CB_MeterId.Text = ID;
                    // The role is set directly and SetVisiblity is then called to apply it; the
                    // menu check shows the role reached the window.
                    Main.rolle.currentUser = Benutzer.Techniker;
                    Main.rolle.SetVisiblity();
                    Assert.True(ui.MenuManuellesKommando.Available);

                    // Techniker stores both passwords and the PIN, encoded, and reads them back.
                    UCPasswort pass = new UCPasswort(tables.Password);
                    Find<TextBox>(pass, "TB_Pass1").Text = "00000000";
                    Find<TextBox>(pass, "TB_Pass2").Text = "";
                    Find<TextBox>(pass, "TB_Pin").Text = "1234";
                    pass.Speichern();
                    Assert.NotEqual("00000000", Main.dMeterDB[ID].Get(tables.Password, colPass.Passwort1));
                    pass.LoadFromDB(true);
                    Assert.Equal("00000000", Find<TextBox>(pass, "TB_Pass1").Text);
                    Assert.Equal("1234", Find<TextBox>(pass, "TB_Pin").Text);
                    Assert.Equal("00000000", ui.GetPasswort(ID));
                    Assert.Equal(colPass.PIN, ui.GetPasswortEnum(ID, "1234"));

                    // Kunde gets the PIN only, in the view and for the meter.
                    Main.rolle.currentUser = Benutzer.Kunde;
                    Main.rolle.SetVisiblity();
                    Assert.False(ui.MenuManuellesKommando.Available);
                    pass.LoadFromDB(true);
                    Assert.Equal("", Find<TextBox>(pass, "TB_Pass1").Text);
                    Assert.Equal("1234", Find<TextBox>(pass, "TB_Pin").Text);
                    Assert.Equal("1234", ui.GetPasswort(ID));

                    // Kunde saving a new PIN keeps both passwords.
                    Find<TextBox>(pass, "TB_Pin").Text = "4321";
                    pass.Speichern();
                    Assert.Equal("00000000", cAES.Decode(Main.dMeterDB[ID].Get(tables.Password, colPass.Passwort1)));
                    Assert.Equal("4321", ui.GetPasswort(ID));
                }
                finally { ui.DeleteMeter(ID, null, true); }
            }
        }

        [Fact]
        public void View_SavedToFile_LoadsBackSameRows_AndLinesAreRemoved()
        {
            string file = Path.Combine(Path.GetTempPath(), "obdevik-view.csv");
            // File.Delete does not throw when the file is absent, so this also works on the first
            // run.
            File.Delete(file);
            using (FMain ui = new FMain())
            {
                ui.DeleteMeter(ID, null, true);
                ui.CreateNewMeter(ID, ui.CB_MeterId, true);
                try
                {
                    ui.CB_MeterId.Text = ID;
                    var rows = new List<Dictionary<string, string>>();
                    for (int i = 1; i <= 3; i++)
                    {
                        // Three records with distinct values, so a row lost or changed during the
                        // file round trip shows up in the comparison.
                        rows.Add(new Dictionary<string, string> { { "Zeitstempel", "10" + i }, { "Datum", "2026-01-0" + i + "T00:00:00" }, { "Status", "0000000" + i }, { "Daten", "P.98(02601010000" + i + ")(0000000" + i + ")()(0)" } });
                    }
                    ui.SaveMeterData(tables.P98, rows);
                    UIview log = (UIview)Find<TabPage>(ui, "TP_LOG").Controls[0];
                    log.LoadFromDB(true);

                    // Armed before SaveToFile, because the save dialog is modal and SaveToFile
                    // does not return until the timer has answered it.
                    AnswerFileDialog(file);
                    log.SaveToFile();
                    Assert.True(File.Exists(file));

                    // The file loads into another view with the same rows, here for a meter id without a database.
                    TabPage tp = Find<TabPage>(ui, "TP_HISTORY");
                    ((TabControl)tp.Parent).SelectedTab = tp;
                    // Per the comment above, 99000002 has no database, so the history view holds
                    // only what it read from the file.
                    ui.CB_MeterId.Text = "99000002";
                    UIview history = (UIview)tp.Controls[0];
                    AnswerFileDialog(file);
                    history.LoadFromFile();
                    DataGridView a = Find<DataGridView>(log, "DGV"), b = Find<DataGridView>(history, "DGV");
                    Assert.Equal(3, b.RowCount);
                    for (int r = 0; r < a.RowCount; r++) { Assert.Equal(a.RowToString(r), b.RowToString(r)); }

                    // Zeilen löschen (Ctrl+L): without a database only the grid line goes, after a message; with
                    // one, the line leaves the database too.
                    CloseMessageBox();
                    RemoveLine(ui, b);
                    Assert.Equal(2, b.RowCount);
                    tp = Find<TabPage>(ui, "TP_LOG");
                    ((TabControl)tp.Parent).SelectedTab = tp;
                    ui.CB_MeterId.Text = ID;
                    RemoveLine(ui, a);
                    Assert.Equal(2, a.RowCount);
                    // The database count falls from 3 to 2, which shows the line was removed from
                    // storage and not just from the grid.
                    Assert.Equal(2, Main.dMeterDB[ID].CustomSelect("SELECT * FROM P98").Count);
                }
                finally { ui.DeleteMeter(ID, null, true); }
            }
        }

        /// <summary>
        /// Tests > Daten an Profilansicht übergeben; its input dialog (ExtString.ShowDialog) is not clicked, the test sets
        /// the text as the menu handler does after it.
        /// </summary>
        [Fact]
        public void TestData_ShowsItsRecordsInTheCurrentProfileView()
        {
            using (FMain ui = new FMain())
            {
                ui.DeleteMeter(ID, null, true);
                ui.CB_MeterId.Text = ID;
                try
                {
                    TabPage tp = Find<TabPage>(ui, "TP_RLM");
                    ((TabControl)tp.Parent).SelectedTab = tp;
                    // Readable telegram text with <SOH>-style names for the control bytes. In
                    // holds this text, and InRaw holds the same telegram as bytes in a
                    // Windows-1252 string, made by TranslateToByteString.
                    string data = "<SOH>R5<STX>P.01(;)<ETX>#<STX>P.01(1181015000000)(00000000)(1440)(2)(1.8.1)(kWh)(F.F)()<CR><LF>(001234.5)(00)<CR><LF>"
                        + "P.01(1181016000000)(00000008)(1440)(2)(1.8.1)(kWh)(F.F)()<CR><LF>(001240.1)(04)<CR><LF><ETX>x";
                    Main.parser.In = data;
                    Main.parser.InRaw = Transmission.TranslateToByteString(data).AsString1252();
                    // Processes the response as if it had arrived from the meter; the selected
                    // TP_RLM tab decides which profile view receives it.
                    ui.ResponseCallback();

                    DataGridView dgv = Find<DataGridView>(tp, "DGV");
                    Assert.Equal(2, dgv.RowCount);
                    // Column 3 holds the F.F values; they are sorted before comparing, so the test
                    // does not depend on the row order.
                    Assert.Equal(new[] { "00", "04" }, new[] { 0, 1 }.Select(r => dgv.GetVal(3, r)).OrderBy(s => s));
                    // No CreateNewMeter was called for this id, so the test expects storing the
                    // records to create the meter's database as well.
                    Assert.Equal(2, Main.dMeterDB[ID].CustomSelect("SELECT * FROM P01").Count);
                }
                finally { ui.DeleteMeter(ID, null, true); }
            }
        }

        /// <summary>
        /// Als XML anzeigen without the browser form: the selected rows as the menu turns them into XML, read back by the
        /// grid's file reader.
        /// </summary>
        [Fact]
        public void Xml_OfTheSelectedRows_ReadsBackTheSameRows()
        {
            string file = Path.Combine(Path.GetTempPath(), "obdevik-view.xml");
            using (FMain ui = new FMain())
            {
                ui.DeleteMeter(ID, null, true);
                ui.CreateNewMeter(ID, ui.CB_MeterId, true);
                try
                {
                    ui.CB_MeterId.Text = ID;
                    // The readout splits into four rows, one per register line; 0.9.9(<&>) carries
                    // characters that XML must escape, so the round trip tests that escaping.
                    ui.SaveMeterData(tables.Readout, new List<Dictionary<string, string>> { new Dictionary<string, string> { { "Zeitstempel", "1" },
                        { "Daten", "0.0.0(" + ID + ")<CR><LF>F.F(00)<CR><LF>1.8.1(001234.5*kWh)<CR><LF>0.9.9(<&>)" } } });
                    ui.Show();
                    ((TabControl)ui.TP_SMLIST.Parent).SelectedTab = ui.TP_SMLIST;
                    UIview list = (UIview)ui.TP_SMLIST.Controls[0];
                    list.LoadFromDB(true);
                    DataGridView dgv = Find<DataGridView>(list, "DGV");
                    string[] rows = Enumerable.Range(0, dgv.RowCount).Select(dgv.RowToString).ToArray();
                    Assert.Equal(4, rows.Length);

                    dgv.SelectAll();
                    // Written as Windows-1252 so that FromFile reads it back with the same bytes;
                    // "Datensatz" is the element name FromFile is given.
                    File.WriteAllText(file, dgv.ToXML("Daten", "Datensatz", false), Encoding.GetEncoding(1252));
                    dgv.Rows.Clear();
                    dgv.FromFile(file, "Datensatz");
                    Assert.Equal(rows, Enumerable.Range(0, dgv.RowCount).Select(dgv.RowToString));
                }
                finally { ui.DeleteMeter(ID, null, true); }
            }
        }

        /// <summary>
        /// Selects the first row through a cell in column 1, then calls the private menu handler
        /// with the grid as sender and null event arguments. Renaming the handler makes GetMethod
        /// return null and the test fails at run time.
        /// </summary>
        private static void RemoveLine(FMain ui, DataGridView dgv)
        {
            dgv.ClearSelection();
            dgv[1, 0].Selected = true;
            typeof(FMain).GetMethod("MenuCMS_removeline_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui, new object[] { dgv, null });
        }

        /// <summary>
        /// Answers the next visible dialog of type T (that which accepts, if given) once it is shown.
        /// </summary>
        internal static void Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI message loop, so it keeps firing while a modal
            // dialog runs its own loop on the same thread.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (which == null || which(x)));
                if (f == null) { return; }
                // Stopped before answering, so each call handles only one dialog. Until a matching
                // form appears, the timer keeps polling every 100 ms.
                t.Stop();
                answer(f);
            };
            t.Start();
        }

        /// <summary>
        /// Closes the next message box once it is shown.
        /// </summary>
        internal static void CloseMessageBox()
        {
            // Message boxes are recognised by their form class name only.
            Answer<Form>(f => f.Close(), f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// Types the path into the next file dialog and confirms it.
        /// </summary>
        private static void AnswerFileDialog(string path)
        {
            // The file dialog's form starts with the focus in its file name box.
            Answer<Form>(f =>
            {
                f.ActiveControl.Text = path;
                f.AcceptButton.PerformClick();
            }, f => f.AcceptButton != null && f.ActiveControl is ComboBox);
        }
    }
}
