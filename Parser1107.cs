/*
 * Runs one meter job at a time over the serial port. A 20 ms UI timer polls incoming characters,
 * starts a scheduled job, and moves a step machine from the identification request through baud
 * and mode selection and password login to the job's command telegrams. Each send waits for a
 * complete reply and is repeated after silence. Every job ends in Finish, which logs off after
 * programming mode, resets the baud rate and calls the UI callback once. The parse methods then
 * split the In transcript into identification, records, register values or tariff blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Ablauf der Zählerkommunikation nach IEC 62056-21 (Mode C) über die serielle Schnittstelle und Auswertung der
    /// Antworten. Die Schritte laufen auf einem Timer im UI-Thread: senden, Antwort abholen, nächster Schritt.
    /// Am Ende eines Auftrags steht die ganze Kommunikation lesbar in In und roh in InRaw, dann folgt
    /// Main.ui.ResponseCallback().
    /// </summary>
    public class Parser1107
    {
        /// <summary>
        /// NONE means no job is running; Timer_Tick starts a scheduled job only while sequence is
        /// NONE.
        /// </summary>
        public enum Sequences { NONE, PROFILE, READPARAM, SAVEPARAM, DELETEMONVALUES, RESETMONVALUES, READBLOCKWISE, WRITEBLOCKWISE }

        /// <summary>
        /// Names the reply expected next: Ident answers the identification request, Login the
        /// option-select acknowledgement, Password the P1 telegram, Data the readout, and Command
        /// each job telegram.
        /// </summary>
        private enum Step { Ident, Login, Password, Data, Command }

        #region Felder
        public FSerial serialView;
        /// <summary>
        /// Holds the manufacturer flag, type and meter id of the latest identification. Begin
        /// clears it, and ReadIdentification refills it whenever ParseData runs.
        /// </summary>
        public Dictionary<string, string> dicIdentification = new Dictionary<string, string>();
        /// <summary>
        /// Set by Begin and not reset by Finish, so the callback can still see which job just
        /// ended.
        /// </summary>
        public Sequences lastSequenceId = Sequences.NONE;
        /// <summary>
        /// Gesendete und empfangene Telegramme in lesbarer Schreibweise (BCC als Zeichen)
        /// </summary>
        public string In { get; set; } = "";
        /// <summary>
        /// Dieselben Telegramme roh (Codepage 1252)
        /// </summary>
        public string InRaw { get; set; } = "";

        /// <summary>
        /// Column names used as keys in the dictionaries built by Record and ReadIdentification.
        /// </summary>
        public readonly string KeyTimestamp = nameof(colProfile.Zeitstempel);
        public readonly string KeyData = nameof(colProfile.Daten);
        public readonly string KeyStatus = nameof(colProfile.Status);
        public readonly string KeyAnzahl = nameof(colProfile.Anzahl);
        public readonly string KeyMeterId = nameof(colPass.MeterId);
        public readonly string KeyHersteller = nameof(colPass.Hersteller);
        public readonly string KeyType = nameof(colPass.Typ);

        private const char ACK = '\x06', NAK = '\x15', ETX = '\x03', EOT = '\x04';
        /// <summary>
        /// Hex characters per W5 telegram in a WRITEBLOCKWISE job.
        /// </summary>
        private const int TARIF_BLOCK = 128;
        /// <summary>
        /// Sends per telegram before the job gives up: the first send plus two repeats after
        /// silence.
        /// </summary>
        private const int MAX_ATTEMPTS = 3;
        /// <summary>
        /// Wartezeit auf eine Antwort in Vielfachen von TIMEOUT-READ
        /// </summary>
        private const int TIMEOUT_PERIODS = 10;
        /// <summary>
        /// Indexed by the Z digit of the identification: '0' is 300, '5' is 9600 and '9' is 115200.
        /// </summary>
        private static readonly int[] BAUDRATES = { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// Runs on readable text and matches only at the start or right after a translated control
        /// token. flag is the three-letter manufacturer code, z the baud digit, and ident the rest
        /// up to CR LF.
        /// </summary>
        private static readonly Regex rxIdent = new Regex(@"(?<![^>])/(?<flag>[A-Za-z]{3})(?<z>\d)(?<ident>[^<]*)<CR><LF>");
        /// <summary>
        /// The lookbehind skips blocks preceded by SOH and two characters, which are the command
        /// telegrams this class sends, so only meter data blocks are captured.
        /// </summary>
        private static readonly Regex rxBlock = new Regex(@"(?<!<SOH>..)<STX>(.*?)<(?:ETX|EOT)>");
        private static readonly Regex rxHeader = new Regex(@"^P\.\d\d\(");
        private static readonly Regex rxRegister = new Regex(@"^([^()<>!/]+)\(([^()]*)\)");
        private static readonly Regex rxBrackets = new Regex(@"\(([^()]*)\)");
        /// <summary>
        /// Register 0.0.0 only at the start or right after a control token, so it is not matched
        /// inside a longer address.
        /// </summary>
        private static readonly Regex rxMeterId = new Regex(@"(?<![^>])0\.0\.0\(([^()]+)\)");
        /// <summary>
        /// Matches an E2 telegram, then its BCC written either as a two- or three-letter token or
        /// as one character, then the meter's ACK. Group 1 is the command content.
        /// </summary>
        private static readonly Regex rxAckedCommand = new Regex(@"<SOH>E2<STX>([^<]*)<ETX>(?:<[A-Z0-9]{2,3}>|.)<ACK>");
        /// <summary>
        /// Matches a P1 telegram and its BCC followed by NAK or by an error telegram.
        /// </summary>
        private static readonly Regex rxPasswordRejected = new Regex(@"<SOH>P1<STX>\([^)]*\)<ETX>(?:<[A-Z0-9]{2,3}>|.)(?:<NAK>|<STX>\(ERROR)");
        /// <summary>
        /// Matches only meter blocks holding register 0.2.2, using the same lookbehind as rxBlock.
        /// </summary>
        private static readonly Regex rxTarif = new Regex(@"(?<!<SOH>..)<STX>0\.2\.2\(([^()]*)\)<(?:ETX|EOT)>");

        /// <summary>
        /// OpenPort colours this button green or red by port state.
        /// </summary>
        private readonly Button status;
        private readonly SerialPort port = new SerialPort();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly Encoding enc = Encoding.GetEncoding(1252);

        // Auftrag (bleibt für RetrySequence erhalten)
        private Sequences sequence = Sequences.NONE;
        /// <summary>
        /// Set by Schedule; Begin does not clear these fields, so RetrySequence reruns the same job
        /// with the same values.
        /// </summary>
        private Sequences jobId;
        private tables jobTable;
        /// <summary>
        /// Their meaning depends on the job: the bound pickers and table for PROFILE, an OBIS
        /// dictionary for READPARAM and SAVEPARAM, and an OBIS and a hex string for the block jobs.
        /// </summary>
        private object p1, p2, p3;
        private bool startPending;

        // Ablauf
        private Step step;
        /// <summary>
        /// inTick blocks re-entrant ticks and ending blocks a re-entrant Finish. programmingMode
        /// records that the meter was put into programming mode and needs B0 at the end.
        /// </summary>
        private bool inTick, ending, programmingMode;
        private readonly Queue<byte[]> commands = new Queue<byte[]>();
        /// <summary>
        /// pending waits for its send time; lastSent is kept so it can be repeated after a timeout.
        /// </summary>
        private byte[] pending, lastSent;
        /// <summary>
        /// Baud digit to switch to right after pending is sent; '\0' means no change.
        /// </summary>
        private char pendingBaud;
        /// <summary>
        /// Reply to the last sent telegram: SendToPort clears it, Poll appends to it, and NextStep
        /// hands it on once complete.
        /// </summary>
        private string rx = "";
        /// <summary>
        /// lastActivity is the last send or receipt, so a timeout measures silence rather than time
        /// since sending.
        /// </summary>
        private DateTime sendAt, lastActivity;
        private int attempts, replyWait, delay;
        #endregion

        public Parser1107(Button status)
        {
            this.status = status;
            // The timer runs for the parser's lifetime even without a job, so Poll also collects
            // replies to manually sent commands.
            timer.Interval = 20;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        #region Schnittstelle
        /// <summary>
        /// Nach den COM-Einstellungen: Schnittstelle schließen und mit der neuen Konfiguration öffnen
        /// </summary>
        public void InitComPort()
        {
            // OpenPort configures only a closed port, so closing first makes the new settings take
            // effect.
            if (port.IsOpen) { port.Close(); }
            OpenPort();
        }

        private bool OpenPort()
        {
            if (!port.IsOpen)
            {
                try
                {
                    port.PortName = Main.config.Get("COMPORT");
                    port.DataBits = Main.config.Get("DATABITS").AsInt();
                    port.Parity = (Parity)Enum.Parse(typeof(Parity), Main.config.Get("PARITY"), true);
                    port.StopBits = Main.config.Get("STOPBITS") == "2" ? StopBits.Two : StopBits.One;
                    port.BaudRate = Main.config.Get("START BAUDRATE").AsInt();
                    port.Encoding = enc;
                    port.Open();
                }
                catch (Exception e)
                {
                    // On failure the message goes to the status line and OpenPort returns false,
                    // so callers stop or end the job.
                    Main.ui.Status = port.PortName + ": " + e.Message;
                }
                status.BackColor = port.IsOpen ? Color.LimeGreen : Color.Red;
            }
            return port.IsOpen;
        }

        /// <summary>
        /// Baudrate nach dem Z-Zeichen der Identifikation; '0' = START BAUDRATE, höchstens MAX BAUDRATE
        /// </summary>
        public void ChangeBaud(char z)
        {
            int baud = Main.config.Get("START BAUDRATE").AsInt();
            // Example: digit '6' with MAX BAUDRATE 9600 gives min(19200, 9600) = 9600. '0' or any
            // non-digit keeps START BAUDRATE.
            if (z > '0' && z <= '9') { baud = Math.Min(BAUDRATES[z - '0'], Main.config.Get("MAX BAUDRATE").AsInt()); }
            if (baud > 0 && port.BaudRate != baud) { port.BaudRate = baud; }
        }

        /// <summary>
        /// Sendet ein Telegramm (öffnet die Schnittstelle bei Bedarf) und kehrt zurück, wenn es übertragen ist
        /// </summary>
        public void SendToPort(byte[] cmd)
        {
            if (!OpenPort()) { return; }
            string raw = enc.GetString(cmd);
            // Clearing rx before the write makes everything received afterwards count as the reply
            // to this telegram.
            rx = "";
            port.Write(cmd, 0, cmd.Length);
            if (serialView != null) { serialView.AddSend(cmd, raw.TranslateToReadableASCII()); }
            Append(raw);
            // 10 Bit je Zeichen (7E1) plus Reserve
            Thread.Sleep(cmd.Length * 11000 / port.BaudRate);
            lastActivity = DateTime.Now;
        }

        private void Append(string raw)
        {
            InRaw += raw;
            In += raw.TranslateToReadableASCII();
        }

        /// <summary>
        /// Holt empfangene Zeichen ab, auch ohne laufenden Auftrag (manuelle Kommandos)
        /// </summary>
        private void Poll()
        {
            // When nothing arrives, lastActivity is left unchanged, so the timeout keeps running.
            if (!port.IsOpen || port.BytesToRead == 0) { return; }
            string chunk = port.ReadExisting();
            rx += chunk;
            lastActivity = DateTime.Now;
            if (serialView != null) { serialView.AddReceive(chunk); }
            Append(chunk);
        }
        #endregion

        #region Aufträge
        public void StartProfileSequence(tables t, object from, object to, object table)
        {
            // The PROFILE job keeps t as jobTable: from and to are the interval bounds, and table
            // is the fallback table for BuildCommands.
            Schedule(Sequences.PROFILE, t, from, to, table);
        }

        public void StartSequence(Sequences id, object p1 = null, object p2 = null, object p3 = null)
        {
            Schedule(id, tables.None, p1, p2, p3);
        }

        /// <summary>
        /// Wiederholt den letzten Auftrag (z.B. mit anderem Passwort); startet erst nach dem laufenden ResponseCallback
        /// </summary>
        public void RetrySequence()
        {
            // Reuses jobId and p1 to p3 from the last Schedule. Finish sets sequence to NONE
            // before ResponseCallback, so the rerun starts on the first tick after the callback
            // returns.
            startPending = true;
        }

        /// <summary>
        /// Beendet den laufenden Auftrag (Abbruch); ohne Auftrag ohne Wirkung
        /// </summary>
        public void EndSequence()
        {
            Finish();
        }

        /// <summary>
        /// Ein Auftrag beginnt beim nächsten Timer-Schritt; so darf er auch aus RequestEnd heraus gestartet werden.
        /// </summary>
        private void Schedule(Sequences id, tables t, object a, object b, object c)
        {
            // Overwrites the parameters at once, even while a job runs; the new job starts only
            // after the running one has finished.
            jobId = id;
            jobTable = t;
            p1 = a;
            p2 = b;
            p3 = c;
            startPending = true;
        }

        private void Begin()
        {
            startPending = false;
            sequence = lastSequenceId = jobId;
            // Clearing these makes In hold only this job's communication when ResponseCallback
            // reads it.
            In = "";
            InRaw = "";
            dicIdentification.Clear();
            commands.Clear();
            pending = null;
            programmingMode = false;
            Main.ui.ResetTimeoutCount();
            Main.ui.EnDisableUI(false);
            Main.ui.CanAbort = true;
            // Example: a TIMEOUT-READ of 100 ms allows 1000 ms of silence before a repeat.
            replyWait = TIMEOUT_PERIODS * Main.config.Get("TIMEOUT-READ [ms]").AsInt();
            delay = Main.config.Get("DELAY-READ/WRITE [ms]").AsInt();
            // When the port does not open, programmingMode is still false, so Finish sends no B0
            // and the callback sees an empty transcript.
            if (!OpenPort()) { Finish(); return; }
            Main.ui.Status = port.PortName + " " + Main.config.Get("START BAUDRATE") + " Baud";
            ChangeBaud('0');
            step = Step.Ident;
            // Queued without delay, so the NextStep in the same tick sends it at START BAUDRATE.
            Queue(Commands1107.CreateIdRequest(Main.ui.CB_MeterId.Text), false);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Job setzt Application.DoEvents ab, ResponseCallback kann Dialoge öffnen: kein zweiter Schritt dazwischen
            if (inTick) { return; }
            inTick = true;
            try
            {
                // A scheduled job is taken only when idle; otherwise startPending waits until
                // Finish has run.
                if (startPending && sequence == Sequences.NONE) { Begin(); }
                // Polling before NextStep lets a reply that arrives in this tick complete the step
                // at once.
                Poll();
                if (sequence != Sequences.NONE) { NextStep(); }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is InvalidOperationException || ex is UnauthorizedAccessException)
            {
                // Schnittstelle weg (z.B. Tastkopf abgezogen)
                Main.ui.Status = ex.Message;
                // Only these port exceptions end the job here; any other exception propagates
                // after inTick is reset.
                Finish();
            }
            finally
            {
                inTick = false;
            }
        }

        private void Queue(byte[] telegram, bool withDelay = true, char baud = '\0')
        {
            // One telegram is outstanding at a time; the job's remaining telegrams wait in
            // commands until Next dequeues them.
            pending = telegram;
            pendingBaud = baud;
            attempts = 0;
            sendAt = DateTime.Now.AddMilliseconds(withDelay ? delay : 0);
        }

        private void NextStep()
        {
            if (pending != null)
            {
                // Before sendAt nothing happens. After the send the tick returns, so the reply is
                // checked only on later ticks.
                if (DateTime.Now < sendAt) { return; }
                lastSent = pending;
                pending = null;
                SendToPort(lastSent);
                // The switch comes after the send because the option-select acknowledgement goes
                // out at the old rate and the meter answers at the new one.
                if (pendingBaud != '\0') { ChangeBaud(pendingBaud); }
                return;
            }
            if (IsComplete(rx))
            {
                string reply = rx;
                rx = "";
                OnReply(reply);
            }
            else if ((DateTime.Now - lastActivity).TotalMilliseconds > replyWait)
            {
                Main.ui.UpdateTimeoutCount();
                // Repeats the same telegram; the third timeout in a row ends the job.
                if (++attempts < MAX_ATTEMPTS) { SendToPort(lastSent); }
                else { Finish(); }
            }
        }

        /// <summary>
        /// Antwort vollständig: ACK/NAK, Identifikation bis CR LF oder Telegramm bis ETX/EOT mit BCC
        /// </summary>
        private static bool IsComplete(string r)
        {
            if (r.Length == 0) { return false; }
            // ACK or NAK is complete as a single character.
            if (r[0] == ACK || r[0] == NAK) { return true; }
            if (r[0] == '/') { return r.EndsWith("\r\n"); }
            int i = r.IndexOfAny(new[] { ETX, EOT });
            // ETX or EOT must be followed by one more character, the BCC, so "<STX>1.8.0(5)<ETX>"
            // without its BCC is not yet complete.
            return i >= 0 && r.Length > i + 1;
        }

        private void OnReply(string r)
        {
            switch (step)
            {
                case Step.Ident:
                    // Matched on the readable form because the pattern expects tokens such as
                    // <CR><LF>.
                    Match m = rxIdent.Match(r.TranslateToReadableASCII());
                    // Without an identification the job ends, and the callback sees whatever was
                    // received.
                    if (!m.Success) { Finish(); return; }
                    string hersteller = m.Groups["flag"].Value;
                    // Only a PROFILE job on the Readout table reads data directly; every other job
                    // logs in.
                    bool readout = sequence == Sequences.PROFILE && jobTable == tables.Readout;
                    if (sequence == Sequences.PROFILE && !readout) { Main.ui.FixRENVOVELTableTypeSonderfall(hersteller == "RENVOVEL" || hersteller == "SAG"); }
                    // Z' = min(Z des Zählers, Z von MAX BAUDRATE)
                    int maxBaud = Main.config.Get("MAX BAUDRATE").AsInt();
                    // Example: MAX BAUDRATE 9600 counts six rates up to 9600, giving '5'. A meter
                    // offering '6' is held to '5', which is 9600 baud.
                    char z = (char)Math.Min(m.Groups["z"].Value[0], '0' + Math.Max(0, BAUDRATES.Count(b => b <= maxBaud) - 1));
                    programmingMode = !readout;
                    step = readout ? Step.Data : Step.Login;
                    // Option select is ACK 0 Z Y CR LF, with Y '0' for data readout and '1' for
                    // programming mode. The configured delay applies, and the port switches to Z
                    // right after sending.
                    Queue(Transmission.TranslateToByteString("<ACK>0" + z + (readout ? "0" : "1") + "<CR><LF>"), true, z);
                    break;
                case Step.Login:
                    // The content of this reply is not checked; the password to send comes from
                    // the UI for the current meter id.
                    string passwort = Main.ui.GetPasswort(Main.ui.CB_MeterId.Text);
                    colPass slot = Main.ui.GetPasswortEnum(Main.ui.CB_MeterId.Text, passwort);
                    Main.ui.Status = port.PortName + " " + port.BaudRate + " Baud, Passwort: " + (slot == colPass.id ? "manuell" : slot.ToString());
                    step = Step.Password;
                    Queue(Commands1107.CreateCommand("P1", "(" + passwort + ")"));
                    break;
                case Step.Password:
                    // Any reply other than ACK ends the job. The rejection stays in In, where
                    // IsPasswordRejected can find it.
                    if (r[0] != ACK) { Finish(); return; }
                    BuildCommands();
                    step = Step.Command;
                    Next();
                    break;
                case Step.Data:
                    // In readout mode the meter's full data telegram completes the job.
                    Finish();
                    break;
                case Step.Command:
                    // Teilblock des Tarifprogramms: mit ACK den nächsten anfordern
                    if (r.Length > 1 && r[r.Length - 2] == EOT && sequence == Sequences.READBLOCKWISE) { Queue(new[] { (byte)ACK }); return; }
                    // A NAK to one block stops the remaining blocks from being sent.
                    if (r[0] == NAK && sequence == Sequences.WRITEBLOCKWISE) { Finish(); return; }
                    // Every other reply, including a NAK in the other jobs, moves on to the next
                    // telegram.
                    Next();
                    break;
            }
        }

        private void Next()
        {
            if (commands.Count > 0) { Queue(commands.Dequeue()); }
            else { Finish(); }
        }

        /// <summary>
        /// Telegramme des Auftrags nach erfolgreicher Anmeldung
        /// </summary>
        private void BuildCommands()
        {
            // Called only after the meter acknowledged P1.
            switch (sequence)
            {
                case Sequences.PROFILE:
                    // Nach FixRENVOVELTableTypeSonderfall bestimmt die Ansicht die Tabelle
                    tables t = Main.ui.ProfileTableType;
                    // When the view reports a type outside P98 to P04, the table passed as p3 is
                    // used instead.
                    if (t < tables.P98 || t > tables.P04) { t = (tables)p3; }
                    // Dropping the first letter of the enum name turns tables.P98 into
                    // "P.98(from;to)". A bound that is not a DateTimePicker stays empty, as in
                    // "P.98(;)".
                    commands.Enqueue(Commands1107.CreateCommand("R5", "P." + t.ToString().Substring(1) + "(" + Bound(p1) + ";" + Bound(p2) + ")"));
                    break;
                case Sequences.READPARAM:
                    // Only the keys are used; the values of this dictionary are ignored.
                    foreach (string obis in ((Dictionary<string, string>)p1).Keys) { commands.Enqueue(Commands1107.CreateCommand("R5", obis + "()")); }
                    break;
                case Sequences.SAVEPARAM:
                    // Schreiben, dann zur Bestätigung zurücklesen
                    var dic = (Dictionary<string, string>)p1;
                    // Empty values are not written, but the loop below still reads every key back.
                    foreach (var kv in dic.Where(kv => !string.IsNullOrEmpty(kv.Value))) { commands.Enqueue(Commands1107.CreateCommand("W5", kv.Key + "(" + kv.Value + ")")); }
                    foreach (string obis in dic.Keys) { commands.Enqueue(Commands1107.CreateCommand("R5", obis + "()")); }
                    break;
                case Sequences.DELETEMONVALUES:
                    commands.Enqueue(Commands1107.CreateCommand("E2", "P.02()"));
                    break;
                case Sequences.RESETMONVALUES:
                    commands.Enqueue(Commands1107.CreateCommand("E2", "0.1.0()"));
                    break;
                case Sequences.READBLOCKWISE:
                    commands.Enqueue(Commands1107.CreateCommand("R5", p1 + "()"));
                    break;
                case Sequences.WRITEBLOCKWISE:
                    string hex = (string)p2 ?? "";
                    // The i == 0 test sends one empty telegram for an empty string. Example: 300
                    // hex characters give blocks at 0, 128 and 256 of sizes 128, 128 and 44, and
                    // the last flag is true only for 256, since 256 + 128 >= 300.
                    for (int i = 0; i == 0 || i < hex.Length; i += TARIF_BLOCK)
                    {
                        commands.Enqueue(Commands1107.CreateCommand("W5", p1 + "(" + hex.Substring(i, Math.Min(TARIF_BLOCK, hex.Length - i)) + ")", i + TARIF_BLOCK >= hex.Length));
                    }
                    break;
            }
        }

        private static string Bound(object dtp)
        {
            return dtp is DateTimePicker ? new Time1107(((DateTimePicker)dtp).Value, 11, false).Value : "";
        }

        /// <summary>
        /// Auftragsende: Abmelden (B0), Grundgeschwindigkeit, dann genau einmal ResponseCallback
        /// </summary>
        private void Finish()
        {
            // Returns at once when no job runs or when Finish is already on the stack, for example
            // when EndSequence is called from the callback.
            if (sequence == Sequences.NONE || ending) { return; }
            ending = true;
            pending = null;
            try
            {
                // B0 is sent only after programming mode, so a readout or a failed identification
                // ends without it.
                if (programmingMode && port.IsOpen) { SendToPort(Commands1107.CreateCommand("B0", null)); }
                ChangeBaud('0');
            }
            catch (Exception e)
            {
                Main.ui.Status = e.Message;
            }
            // Setting NONE before the callback lets the callback schedule a new job, which the
            // next tick starts.
            sequence = Sequences.NONE;
            // Zählernummer aus den Daten vorher übernehmen: TextChanged leert sonst dicIdentification mitten in RequestEnd
            try
            {
                // DataOf limits the search to meter blocks, so an id inside a sent command is not
                // taken.
                Match id = rxMeterId.Match(DataOf(In));
                if (id.Success && Main.ui.CB_MeterId.Text != id.Groups[1].Value) { Main.ui.CB_MeterId.Text = id.Groups[1].Value; }
                Main.ui.ResponseCallback();
            }
            finally
            {
                ending = false;
            }
        }
        #endregion

        #region Auswertung
        /// <summary>
        /// Passwort (P1) vom Zähler mit NAK oder Fehlertelegramm abgelehnt
        /// </summary>
        public bool IsPasswordRejected(string input)
        {
            return rxPasswordRejected.IsMatch(input ?? "");
        }

        /// <summary>
        /// Inhalt der Datentelegramme des Zählers (STX..ETX/EOT), zeilenweise; ohne Telegramme die Eingabe selbst (gespeicherte Daten)
        /// </summary>
        private static string DataOf(string input)
        {
            // Joins the contents of the meter blocks with <CR><LF>. Text without any blocks, such
            // as stored data, is returned unchanged.
            var blocks = rxBlock.Matches(input).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            return blocks.Count > 0 ? string.Join("<CR><LF>", blocks) : input;
        }

        /// <summary>
        /// Zerlegt eine Kommunikation (lesbar) oder gespeicherte Daten.
        /// Profile: ein Eintrag je Datensatz (Kopfzeile + Werte); Readout: ein Eintrag je Auslesung;
        /// E2-Kommandos: ein Eintrag je bestätigtem Kommando; paramMode: ein Eintrag OBIS -> Wert.
        /// </summary>
        public List<Dictionary<string, string>> ParseData(string input, bool paramMode = false)
        {
            var l = new List<Dictionary<string, string>>();
            if (string.IsNullOrEmpty(input)) { return l; }
            string data = DataOf(input);
            // Every parse refreshes the shared dicIdentification, not only parses made during a
            // job.
            ReadIdentification(input, data, dicIdentification);

            // Each acknowledged E2 command gives one entry with the current time and status "ACK".
            // When there is any, the data lines are not parsed.
            foreach (Match m in rxAckedCommand.Matches(input))
            {
                l.Add(Record(DateTime.Now, "ACK", m.Groups[1].Value, new Dictionary<string, string>()));
            }
            if (l.Count > 0) { return l; }

            string[] lines = data.Split(new[] { "<CR><LF>" }, StringSplitOptions.RemoveEmptyEntries);
            if (paramMode)
            {
                var d = new Dictionary<string, string>();
                foreach (string line in lines)
                {
                    Match m = rxRegister.Match(line);
                    if (m.Success) { d.SetValue(m.Groups[1].Value, m.Groups[2].Value); }
                }
                // An input without register lines gives an empty list rather than one empty entry.
                if (d.Count > 0) { l.Add(d); }
                return l;
            }

            // Datensätze: eine Profil-Kopfzeile beginnt einen neuen, Wertzeilen "(..)" gehören dazu; Readout-Zeilen bilden einen Satz
            var records = new List<string>();
            string record = null;
            bool profile = false;
            foreach (string line in lines)
            {
                if (rxHeader.IsMatch(line))
                {
                    if (record != null) { records.Add(record); }
                    record = line;
                    profile = true;
                }
                else if ((profile && line.StartsWith("(") && line != "()") || (!profile && rxRegister.IsMatch(line)))
                {
                    record = record == null ? line : record + "<CR><LF>" + line;
                }
            }
            // The last open record is added here, because only a following header closes a record
            // inside the loop.
            if (record != null) { records.Add(record); }

            foreach (string r in records)
            {
                DateTime dt;
                string state;
                var values = ParseRecord(r, out dt, out state);
                l.Add(Record(dt, state, r, values));
            }
            return l;
        }

        private void ReadIdentification(string input, string data, Dictionary<string, string> dic)
        {
            // The identification is searched in the whole input, the meter id only in the data
            // blocks.
            Match m = rxIdent.Match(input);
            if (m.Success)
            {
                // Cleared only when a new identification is found, so a meter id from earlier
                // input stays when the identification is missing.
                dic.Clear();
                dic.SetValue(KeyHersteller, m.Groups["flag"].Value);
                dic.SetValue(KeyType, m.Groups["ident"].Value);
            }
            Match id = rxMeterId.Match(data);
            if (id.Success) { dic.SetValue(KeyMeterId, id.Groups[1].Value); }
        }

        /// <summary>
        /// Werte eines Datensatzes (Profil: Kopfzeile + Werte, Readout: Zeilen OBIS(Wert)) als OBIS -> Wert
        /// </summary>
        public Dictionary<string, string> ProfileLineToDictionary(string line)
        {
            DateTime dt;
            string state;
            return ParseRecord(line, out dt, out state);
        }

        private Dictionary<string, string> ParseRecord(string line, out DateTime dt, out string state)
        {
            var values = new Dictionary<string, string>();
            dt = DateTime.Now;
            state = "";
            if (string.IsNullOrEmpty(line)) { return values; }
            string[] lines = line.Split(new[] { "<CR><LF>" }, StringSplitOptions.RemoveEmptyEntries);

            if (rxHeader.IsMatch(lines[0]))
            {
                // P.0n(Zeit)(Status)(Periode)(Anzahl)(OBIS)(Einheit)... und die Werte (..)(..)
                List<string> head = rxBrackets.Matches(lines[0]).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                List<string> val = lines.Skip(1).SelectMany(s => rxBrackets.Matches(s).Cast<Match>().Select(m => m.Groups[1].Value)).ToList();
                dt = new Time1107(head.FirstOrDefault(), false).DTValue;
                state = head.Count > 1 ? head[1] : "";
                for (int i = 4, k = 0; i < head.Count; i += 2, k++)
                {
                    // Example: head [t, s, 15, 2, 1.5.0, kW, 2.5.0, kW] with values [1.2, 0.0]
                    // gives 1.5.0 → 1.2 and 2.5.0 → 0.0. Missing values become "".
                    values.SetValue(head[i], k < val.Count ? val[k] : "");
                }
            }
            else
            {
                foreach (string s in lines)
                {
                    Match m = rxRegister.Match(s);
                    if (m.Success) { values.SetValue(m.Groups[1].Value, m.Groups[2].Value); }
                }
                // Zeit der Auslesung aus Datum 0.9.2 (FyyMMdd) und Uhrzeit 0.9.1 (Fhhmmss)
                string date = values.GetValue("0.9.2") ?? "", time = values.GetValue("0.9.1") ?? "";
                // Example: date "0240115" and time "0123045" join to "0240115123045". Other
                // lengths keep the current time.
                if (date.Length == 7 && time.Length == 7) { dt = new Time1107(date + time.Substring(1), false).DTValue; }
                state = values.GetValue("F.F") ?? "";
            }
            return values;
        }

        /// <summary>
        /// Zeile für die Profiltabelle: Zeitstempel, Datum, Status, Daten und ein Eintrag je Wert
        /// </summary>
        private Dictionary<string, string> Record(DateTime dt, string state, string data, Dictionary<string, string> values)
        {
            var d = new Dictionary<string, string>();
            // Stored as file time, a number that increases with time.
            d.Add(KeyTimestamp, dt.ToFileTime().ToString());
            d.Add(nameof(colProfile.Datum), dt.AsIsoDate());
            d.Add(KeyStatus, state);
            d.Add(KeyData, data);
            // Register values are added after the fixed columns, one column per OBIS.
            foreach (var kv in values) { d.SetValue(kv.Key, kv.Value); }
            return d;
        }

        /// <summary>
        /// Wert des Fehlerregisters F.F aus einem Datensatz, sonst ""
        /// </summary>
        public string GetFFRegisterValueFromLine(string line)
        {
            return ProfileLineToDictionary(line).GetValue("F.F") ?? "";
        }

        /// <summary>
        /// Tarifprogramm (0.2.2) aus den Blöcken der Antwort als zusammenhängende HEX-Folge, "" ohne Blöcke
        /// </summary>
        public string TarifToString(string input, out Dictionary<string, string> ident)
        {
            ident = new Dictionary<string, string>();
            input = input ?? "";
            ReadIdentification(input, DataOf(input), ident);
            // Joins the 0.2.2 contents of all blocks in order, so blocks "AB12" and "CD34" give
            // "AB12CD34".
            return string.Concat(rxTarif.Matches(input).Cast<Match>().Select(m => m.Groups[1].Value));
        }
        #endregion
    }
}
