/*
 * Drives the main window end to end against a MeterStub process, over a pair of pseudo-terminals
 * linked by socat. StandInMeter is an xUnit class fixture. It builds the stub if it is missing,
 * links the two terminal ends and starts the stub on one of them. It then shows FMain and points
 * the shared Main.config and Main.parser at the other end with a 50 ms read timeout. Dispose
 * closes the port, restores the settings it changed, deletes the meter's data and stops both
 * processes. Each MeterTests test starts a job the way a button does and waits in RunJob until the
 * parser is done. It then checks the raw exchange in Main.parser.In, the view's grid, or the rows
 * in Main.dMeterDB.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ObdeVik.Tests
{
    /// <summary>
    /// One main window with its parser on a pseudo-terminal, the stand-in meter (stubs/MeterStub) at the other end.
    /// The program's end is named /dev/ttyUSB&lt;pid&gt;, so the COM dialog lists it.
    /// </summary>
    public sealed class StandInMeter : IDisposable
    {
        /// <summary>
        /// Passed to the stub with --id and typed into the window's meter-id box by the tests.
        /// </summary>
        public const string ID = "77000001";
        /// <summary>
        /// The process id in the name keeps two test runs on one machine apart.
        /// </summary>
        public readonly string Port = "/dev/ttyUSB" + Process.GetCurrentProcess().Id;
        public readonly FMain ui;
        /// <summary>
        /// The second terminal end, to which the stub process is attached.
        /// </summary>
        private readonly string end = "/tmp/obdevik-test-meter" + Process.GetCurrentProcess().Id;
        private readonly Process socat, meter;
        /// <summary>
        /// keep names the settings the fixture changes; old holds their earlier values in the same
        /// order, so Dispose can put them back index by index.
        /// </summary>
        private readonly string[] keep = { "COMPORT", "TIMEOUT-READ [ms]", "DB-USAGE" }, old;

        public StandInMeter()
        {
            // Checks that the preload library is mapped into this process before any port is
            // opened.
            Assert.True(File.ReadAllText("/proc/self/maps").Contains("libptyserial"),
                "SerialPort cannot open a pty without LD_PRELOAD=<repo>/stubs/serialline/libptyserial.so (see .ci/run)");
            // The repository root lies two levels above the folder of this source file, whose path
            // comes from CallerFilePath at compile time.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "..", ".."));
            string stub = Path.Combine(root, "stubs/MeterStub/bin/Debug/net48/MeterStub.exe");
            // The stub is built only when its executable is missing, and the constructor waits for
            // the build to finish.
            if (!File.Exists(stub)) { Run("dotnet", "build \"" + Path.Combine(root, "stubs/MeterStub/MeterStub.csproj") + "\"").WaitForExit(); }
            Assert.True(File.Exists(stub), stub);

            // Creates two raw, non-echoing terminals joined to each other and reachable at the
            // Port and end links.
            socat = Run("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={end}");
            // Polls up to 50 times 100 ms, about 5 s, for both links before the stub is started on
            // one of them.
            for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(end)); i++) { Thread.Sleep(100); }
            meter = Run("mono", $"\"{stub}\" {end} --id {ID} --quiet");

            ui = new FMain();
            // Read before any Set below, so Dispose restores the values from before the fixture.
            old = keep.Select(Main.config.Get).ToArray();
            ui.Show();
            // The role is set and the visibility refreshed before any test opens a tab.
            Main.rolle.currentUser = Benutzer.Techniker;
            Main.rolle.SetVisiblity();
            Main.config.Set("COMPORT", Port);
            Main.config.Set("TIMEOUT-READ [ms]", "50");
            // Reopens the serial port using the new COMPORT value.
            Main.parser.InitComPort();
            ui.retryPassword = "00000000";
        }

        public void Dispose()
        {
            // Close the port: an empty name cannot be opened
            Main.config.Set("COMPORT", "");
            Main.parser.InitComPort();
            // Restores the saved values in the order of keep.
            for (int i = 0; i < keep.Length; i++) { Main.config.Set(keep[i], old[i]); }
            ui.retryPassword = null;
            // Removes what the tests stored for ID.
            ui.DeleteMeter(ID, null, true);
            ui.Dispose();
            // Both processes are stopped before their link files are deleted.
            meter.Kill();
            socat.Kill();
            File.Delete(Port);
            File.Delete(end);
        }

        private static Process Run(string file, string args)
        {
            // Starts the program directly instead of through the shell.
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
        }

        private static string SourceFile([CallerFilePath] string path = "") { return path; }
    }

    /// <summary>
    /// The jobs of the main window against the stand-in meter, started as the window's buttons start them.
    /// </summary>
    public class MeterTests : IClassFixture<StandInMeter>
    {
        private const string ID = StandInMeter.ID;
        private readonly StandInMeter meter;
        private readonly FMain ui;

        /// <summary>
        /// The fixture is shared by all tests in the class, while this constructor runs before each
        /// test and puts the meter id back into the box.
        /// </summary>
        public MeterTests(StandInMeter meter)
        {
            this.meter = meter;
            ui = meter.ui;
            ui.CB_MeterId.Text = ID;
        }

        private T Open<T>(string tab) where T : UIview
        {
            // Finds the tab page by name, makes it the selected tab, and returns its first control
            // as the view.
            TabPage tp = AppTests.Find<TabPage>(ui, tab);
            ((TabControl)tp.Parent).SelectedTab = tp;
            return (T)tp.Controls[0];
        }

        private int Rows(string table)
        {
            // Counts the rows of one table in the meter's database. It gives 0 when Main.dMeterDB
            // has no entry for ID, for example after DeleteMeter.
            return Main.dMeterDB.ContainsKey(ID) ? Main.dMeterDB[ID].CustomSelect("SELECT * FROM " + table).Count : 0;
        }

        /// <summary>
        /// Starts a job and waits until the parser has ended it (ResponseCallback has run).
        /// </summary>
        private void RunJob(Action start)
        {
            // Starts a job and then waits for it to end. It pumps window messages while waiting,
            // so callbacks on the UI thread can run. It waits until CanAbort has been seen true
            // and then false again, within 20 s, and the failure message carries the raw exchange.
            start();
            bool started = false;
            for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end && !(started && !ui.CanAbort);)
            {
                Application.DoEvents();
                // started stays true once CanAbort was seen, so the loop ends at the first poll
                // after CanAbort drops again.
                started |= ui.CanAbort;
                Thread.Sleep(5);
            }
            Assert.True(started && !ui.CanAbort, "Auftrag nicht beendet: " + Main.parser.In);
        }

        /// <summary>
        /// P.01: a second read finds the same records again; a meter id the meter does not have ends in reply timeouts.
        /// </summary>
        [Fact]
        public void Profile_ReadTwice_CountsOld_UnknownMeterTimesOut()
        {
            UIview view = Open<UIview>("TP_RLM");
            // Deleting the meter first makes the first read store into an empty P01 table.
            ui.DeleteMeter(ID, ui.CB_MeterId, true);
            ui.CB_MeterId.Text = ID;
            // With both range boxes off, the request has an empty range, as the next assertion
            // shows: P.01(;).
            ui.CHB_From.Checked = ui.CHB_To.Checked = false;

            RunJob(view.ReadRequestBegin);
            Assert.Contains("<SOH>R5<STX>P.01(;)<ETX>", Main.parser.In);
            // The number of records parsed from the raw exchange; every one of them is expected to
            // be stored.
            int records = Main.parser.ParseData(Main.parser.In).Count;
            Assert.True(records > 0, Main.parser.In);
            Assert.Equal(records, Rows("P01"));
            // The label joins manufacturer, meter id and type from the identification.
            Assert.Equal("XYZ " + ID + " STUB-ZAEHLER", AppTests.Find<Label>(ui, "L_Meter").Text);

            RunJob(view.ReadRequestBegin);
            Assert.Equal(records, Rows("P01"));
            // The second read finds the same records, so they all count as old and none as new.
            Assert.Contains(" 0 Neu, " + records + " Alt", ui.Job);

            // The meter does not answer this id.
            ui.CB_MeterId.Text = "4711";
            RunJob(view.ReadRequestBegin);
            Assert.Equal(3, ui.L_CountTimeout.TabIndex);
            // Splitting on "/?4711!" gives one more part than there are occurrences, so three
            // identification requests are expected.
            Assert.Equal(3, Main.parser.In.Split(new[] { "/?4711!" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void SMList_ListsTheReadoutRegisters_AndStoresOneReadout()
        {
            UCList view = Open<UCList>("TP_SMLIST");
            int before = Rows("Readout");

            RunJob(view.ReadRequestBegin);
            // The register lines start at the first <STX> of the exchange.
            string data = Main.parser.In.Substring(Main.parser.In.IndexOf("<STX>"));
            DataGridView dgv = AppTests.Find<DataGridView>(view, "DGV");
            // Each register line ends with ")<CR><LF>", and the grid is expected to have one row
            // per line.
            Assert.Equal(Regex.Matches(data, @"\)<CR><LF>").Count, dgv.RowCount);
            // Columns 1 and 2 hold the code and the value, which together form one line of the
            // readout.
            for (int r = 0; r < dgv.RowCount; r++) { Assert.Contains(dgv.GetVal(1, r) + "(" + dgv.GetVal(2, r) + ")<CR><LF>", data); }
            Assert.Equal("Messperiode", dgv.GetVal(0, Enumerable.Range(0, dgv.RowCount).First(r => dgv.GetVal(1, r) == "0.8.0")));
            // One read adds exactly one row to the Readout table.
            Assert.Equal(before + 1, Rows("Readout"));
        }

        /// <summary>
        /// The delete confirmation is not clicked: the test starts the sequence that MONATSVORWERTE LÖSCHEN starts after it.
        /// </summary>
        [Fact]
        public void MonthlyValues_ManualResetAddsOne_DeleteLeavesNone()
        {
            UIview view = Open<UIview>("TP_DATENARCHIV");
            ui.CHB_From.Checked = ui.CHB_To.Checked = false;
            RunJob(view.ReadRequestBegin);
            // The number of monthly values before the reset, used as the baseline.
            int values = Main.parser.ParseData(Main.parser.In).Count;

            RunJob(view.ResetRequestBegin);
            // The reset is sent as an E2 command for 0.1.0 with empty data.
            Assert.Contains("<SOH>E2<STX>0.1.0()<ETX>", Main.parser.In);
            RunJob(view.ReadRequestBegin);
            Assert.Equal(values + 1, Main.parser.ParseData(Main.parser.In).Count);

            // Starts the sequence that follows the confirmation in the window, without showing the
            // confirmation.
            RunJob(() => Main.parser.StartSequence(Parser1107.Sequences.DELETEMONVALUES));
            RunJob(view.ReadRequestBegin);
            Assert.Contains("<SOH>R5<STX>P.02(;)<ETX>", Main.parser.In);
            // After the delete, the P.02 read is expected to yield no record at all.
            Assert.Empty(Main.parser.ParseData(Main.parser.In));
        }

        [Fact]
        public void Parameter_WritesAndReadsBack_ButNotReadOnlyCodes()
        {
            UCParameter view = Open<UCParameter>("TP_PARAMETER");
            // With this choice both codes used below are in the grid; row() would throw for a
            // missing code.
            AppTests.Find<ComboBox>(view, "CB").SelectedItem = "Alle";
            DataGridView dgv = AppTests.Find<DataGridView>(view, "DGV");
            // Looks a row up by the OBIS code in colParamObis.
            Func<string, DataGridViewRow> row = obis => dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colParamObis"].Value == obis);
            row("0.8.0").Cells["colValueWrite"].Value = "30";
            // Also given a value, but this code is expected never to be sent as a W5 write.
            row("0.0.0").Cells["colValueWrite"].Value = "99999999";

            RunJob(view.WriteRequestBegin);
            Assert.Contains("<SOH>W5<STX>0.8.0(30)<ETX>", Main.parser.In);
            Assert.DoesNotContain("<SOH>W5<STX>0.0.0(", Main.parser.In);
            // The value read back after the write is shown in colValueRead, and the write cell
            // turns LimeGreen.
            Assert.Equal("30", row("0.8.0").Cells["colValueRead"].Value);
            Assert.Equal(Color.LimeGreen, row("0.8.0").Cells["colValueWrite"].Style.BackColor);
        }

        [Fact]
        public void Tariff_WrittenProgram_IsReadBackTheSame()
        {
            UCTarif view = Open<UCTarif>("TP_TARIF");
            // Reads the meter's program first, so the name change below is a real change.
            RunJob(view.ReadRequestBegin);
            TextBox name = AppTests.Find<TextBox>(view, "TB_ACalendarName");
            Assert.NotEqual("00TARIF1", name.Text);
            name.Text = "00TARIF1";
            // The program's hex form before writing, compared with the read-back below.
            string written = Hex(view);

            RunJob(view.WriteRequestBegin);
            // The exchange is expected to end with the meter's <ACK> followed by the break
            // command.
            Assert.EndsWith("<ACK><SOH>B0<ETX>q", Main.parser.In);
            // The name is cleared, so the value after the read can only come from the meter.
            name.Text = "";
            RunJob(view.ReadRequestBegin);
            Assert.Equal("00TARIF1", name.Text);
            // The blocks read back, joined by TarifToString, give the same hex as the written
            // program.
            Assert.Equal(written, Main.parser.TarifToString(Main.parser.In, out _));
            Assert.Equal(written, Hex(view));

            // Two switching points at the same time: the warning shows and nothing is sent.
            UCTagesprofil day = (UCTagesprofil)view.GetControlByType(typeof(UCTagesprofil), true);
            // Gives the first two switching points the same time.
            day.lUmschalt[0].DTP.Value = day.lUmschalt[1].DTP.Value;
            AppTests.CloseMessageBox();
            view.WriteRequestBegin();
            // Waits about 1 s; since CanAbort never turns true, no job was started.
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end && !ui.CanAbort;) { Application.DoEvents(); Thread.Sleep(5); }
            Assert.False(ui.CanAbort);
        }

        private static string Hex(UCTarif view)
        {
            // Calls the view's TarifProgramToHexSequence method by name through
            // TariffTests.Invoke.
            return (string)TariffTests.Invoke(view, "TarifProgramToHexSequence");
        }

        [Fact]
        public void ManualCommand_AnswerReachesParserAndSerialWindow()
        {
            UCManual view = Open<UCManual>("TP_MANUAL");
            AppTests.Find<ComboBox>(view, "CB_Command").SelectedItem = "Identification";
            // Only the part of the exchange after this position is compared, so earlier tests do
            // not matter.
            int from = Main.parser.In.Length;

            AppTests.Find<Button>(view, "B_Send").PerformClick();
            string answer = "/XYZ5STUB-ZAEHLER<CR><LF>";
            // Polls for up to 5 s until the identification answer has arrived.
            for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end && !Main.parser.In.Substring(from).Contains(answer);)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // The new part is exactly the identification request followed by the answer.
            Assert.Equal("/?" + ID + "!<CR><LF>" + answer, Main.parser.In.Substring(from));
            Assert.Contains(answer, AppTests.Find<RichTextBox>(Main.parser.serialView, "RTB").Text);

            // With the BCC check on, a send while the last received block still lacks its BCC is logged.
            CheckBox bcc = AppTests.Find<CheckBox>(Main.parser.serialView, "CHB_CheckBCC");
            bcc.Checked = true;
            try
            {
                // A received block ending in <ETX> with no BCC after it.
                Main.parser.serialView.AddReceive("\u0002(00)\u0003");
                Main.parser.serialView.AddSend(new byte[] { 6 }, "<ACK>");
                // The <ACK> sent while the BCC is still missing is expected at the end of the
                // window text.
                Assert.EndsWith("<ACK>", AppTests.Find<RichTextBox>(Main.parser.serialView, "RTB").Text.TrimEnd());
            }
            finally { bcc.Checked = false; }
        }

        [Fact]
        public void ComSettings_OK_StoresTheFields_AndTheParserOpensThePort()
        {
            // An empty port name leaves the port closed, which B_Debug shows in red.
            Main.config.Set("COMPORT", "");
            Main.parser.InitComPort();
            Assert.Equal(Color.Red, ui.B_Debug.BackColor);

            // The handler is registered before the menu click opens the dialog; it fills the
            // fields and presses OK.
            AppTests.Answer<FCOMOptions>(f =>
            {
                AppTests.Find<ComboBox>(f, "CB_Comport").Text = meter.Port;
                AppTests.Find<NumericUpDown>(f, "NU_Timeout").Value = 60;
                AppTests.Find<Button>(f, "B_OK").PerformClick();
            });
            try
            {
                ui.MenuComOptions_Click(null, null);
                Assert.Equal(meter.Port, Main.config.Get("COMPORT"));
                Assert.Equal("60", Main.config.Get("TIMEOUT-READ [ms]"));
                // Green once the parser has opened the port named in the dialog.
                Assert.Equal(Color.LimeGreen, ui.B_Debug.BackColor);
            }
            finally
            {
                // Puts the fixture's port back even if an assertion failed.
                Main.config.Set("COMPORT", meter.Port);
                Main.parser.InitComPort();
            }
        }

        [Fact]
        public void Options_WithoutDatabase_ProfileReadStoresNoRows()
        {
            UIview view = Open<UIview>("TP_RLM");
            ui.DeleteMeter(ID, ui.CB_MeterId, true);
            ui.CB_MeterId.Text = ID;
            ui.CHB_From.Checked = ui.CHB_To.Checked = false;
            AppTests.Answer<FOptionen>(f =>
            {
                AppTests.Find<CheckBox>(f, "CHB_UseDB").Checked = false;
                AppTests.Find<Button>(f, "B_OK").PerformClick();
            });
            // Looks through the drop-down items of every top-level menu for MenuOptionen and
            // clicks it like a user would.
            ui.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(m => m.Name == "MenuOptionen").PerformClick();
            try
            {
                Assert.Equal("False", Main.config.Get("DB-USAGE"));
                RunJob(view.ReadRequestBegin);
                int records = Main.parser.ParseData(Main.parser.In).Count;
                Assert.True(records > 0, Main.parser.In);
                // The read still fills the grid with every parsed record.
                Assert.Equal(records, AppTests.Find<DataGridView>(view, "DGV").RowCount);
                // Nothing is stored for the meter while database use is off.
                Assert.Equal(0, Rows("P01"));
            }
            finally
            {
                // Turns database use back on both in the settings and in the window's checkbox.
                Main.config.Set("DB-USAGE", "True");
                ui.CHB_UseDB.Checked = true;
            }
        }
    }
}
