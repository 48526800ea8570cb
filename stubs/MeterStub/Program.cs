// Stand-in for the electricity meter (IEC 62056-21 mode C behind the optical head), a device that cannot be had here.
// It replaces the meter at the far end of the serial line: it opens its end of a socat pseudo-terminal pair as a plain
// file and answers the program's telegrams from its own state (meter number, passwords, registers, clock, energy
// registers growing with time, profiles P.01-P.04/P.98 generated from that state, tariff program 0.2.2).
// Baud rate and parity are ignored (it is a pty); received bytes are taken as 7-bit data. Apart from the identification
// it answers only in programming mode; W5 and E2 need an accepted password. Each telegram is logged to stdout.
//
//   mono MeterStub.exe /tmp/obdevik-meter [--id 12345678] [--flag XYZ] [--z 5] [--ident STUB-ZAEHLER]
//                      [--password 00000000 --password 1234 ...] [--tariff BERHEX] [--quiet]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MeterStub
{
    internal class Program
    {
        const byte SOH = 0x01, STX = 0x02, ETX = 0x03, EOT = 0x04, ACK = 0x06, NAK = 0x15, LF = 0x0A;
        const int BlockSize = 128;
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Tariff program the meter starts with: the BER string of FMain.MenuBERTest.
        const string TariffSeed = "30803080040C3031303030313041303046463180300D020100040507E20A0303020100300D020101040507E20A1F03020100000000003080040C303130303031303830304646040831323334353637383180301E0407536561736F6E31040C07E20101010000000000000004055765656B31301E0407536561736F6E32040C07E20601050000000000000104055765656B3200003180301C04055765656B31020100020100020100020100020100020101020101301C04055765656B320201010201010201010201010201010201010201010000318030800201003180301204040000000004075765726B74616702010130120404090F000004075765726B74616702010200000000308002010131803015040400000000040A576F6368656E656E6465020102301504040F1E0000040A576F6368656E656E64650201010000000000000409393837343536333231318000003180000031800000040C07E20A0F01100E310000000100000000";

        // Status words of the log P.98 (one event per record).
        const string EvPowerDown = "00000004", EvPowerUp = "00000008", EvClockSet = "00000020", EvReset = "00000100",
            EvDeleted = "00000200", EvParameter = "00002000", EvTariff = "00004000";

        // Energy: tariff 1 from 06:00 to 22:00, tariff 2 the rest of the day, constant power each, counted from Origin.
        static readonly DateTime Origin = new DateTime(2015, 1, 1);
        /// <summary>
        /// Unlike a real meter, whose registers follow the energy it measures, this stub measures
        /// nothing. Its energy registers and the profiles built on them are worked out from the
        /// clock alone, at these fixed powers for each part of the day counted from Origin.
        /// </summary>
        const double PowerT1 = 0.35, PowerT2 = 0.2;

        /// <summary>
        /// The mode has no inactivity timeout here; it stays until the next identification or B0. A
        /// meter working to IEC 62056-21 falls back to waiting for a sign-on after a period without
        /// traffic.
        /// </summary>
        enum Mode { Idle, Identified, Programming }

        // Settings (command line)
        string meterId = "12345678", flag = "XYZ", ident = "STUB-ZAEHLER";
        char z = '5';
        readonly List<string> passwords = new List<string>();
        bool quiet;

        // State
        Mode mode = Mode.Idle;
        bool passwordOk;
        TimeSpan clockOffset = TimeSpan.Zero;
        readonly Dictionary<string, string> settings = new Dictionary<string, string> { { "F.F", "00" }, { "0.8.0", "15" }, { "0.9.8", "1" } };
        int resetCounter;
        string tariff = TariffSeed;
        DateTime monthlyDeletedAt = DateTime.MinValue;
        readonly List<DateTime> manualResets = new List<DateTime>();
        readonly List<KeyValuePair<DateTime, string>> events = new List<KeyValuePair<DateTime, string>>();
        List<byte[]> blocksOut;
        int blockNext;
        StringBuilder tariffIn;
        byte[] lastTelegram;

        readonly List<byte> buf = new List<byte>();
        FileStream output;

        static int Main(string[] args)
        {
            Program p = new Program();
            string path = p.ParseArgs(args);
            if (path == null)
            {
                Console.Error.WriteLine("Aufruf: mono MeterStub.exe <pty> [--id NR] [--flag XYZ] [--z 0-9] [--ident TEXT] [--password PW]... [--tariff BERHEX] [--quiet]");
                return 2;
            }
            try { p.Run(path); }
            catch (IOException ex) { Console.Error.WriteLine("MeterStub: " + ex.Message); return 1; }
            return 0;
        }

        string ParseArgs(string[] args)
        {
            string path = null;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (!a.StartsWith("--")) { if (path != null) return null; path = a; continue; }
                if (a == "--quiet") { quiet = true; continue; }
                if (i + 1 >= args.Length) return null;
                string v = args[++i];
                switch (a)
                {
                    case "--id": meterId = v; break;
                    case "--flag": if (v.Length != 3) return null; flag = v; break;
                    case "--z": if (v.Length != 1 || !char.IsDigit(v[0])) return null; z = v[0]; break;
                    case "--ident": ident = v; break;
                    case "--password": passwords.Add(v); break;
                    case "--tariff": if (!IsValidProgram(v.ToUpperInvariant())) return null; tariff = v.ToUpperInvariant(); break;
                    default: return null;
                }
            }
            if (passwords.Count == 0) { passwords.Add("00000000"); passwords.Add("1234"); }
            return path;
        }

        void Run(string path)
        {
            using (FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("Zähler " + meterId + " bereit an " + path);
                byte[] chunk = new byte[4096];
                while (true)
                {
                    int n = input.Read(chunk, 0, chunk.Length);
                    if (n <= 0) { System.Threading.Thread.Sleep(20); continue; }
                    for (int i = 0; i < n; i++) buf.Add((byte)(chunk[i] & 0x7F));
                    while (ProcessOne()) { }
                }
            }
        }

        DateTime Now { get { DateTime t = DateTime.Now + clockOffset; return t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond)); } }

        // ---- Framing ----

        /// <summary>Takes one complete PC telegram off the buffer and answers it; false when none is complete.</summary>
        bool ProcessOne()
        {
            if (buf.Count == 0) return false;
            byte b = buf[0];
            if (b == NAK)
            {
                Take(1, "PC");
                if (lastTelegram != null) Send(lastTelegram);
                return true;
            }
            if (b == ACK)
            {
                if (blocksOut != null) { Take(1, "PC"); SendNextBlock(); return true; }
                if (buf.Count < 2) return false;
                if (buf[1] < '0' || buf[1] > '9') { Take(1, "PC (ignoriert)"); return true; }
                int lf = buf.IndexOf(LF);
                if (lf < 0) return false;
                OnOption(Text(Take(lf + 1, "PC")));
                return true;
            }
            if (b == '/')
            {
                int lf = buf.IndexOf(LF);
                if (lf < 0) return false;
                OnIdent(Text(Take(lf + 1, "PC")));
                return true;
            }
            if (b == SOH)
            {
                int end = buf.FindIndex(1, x => x == ETX || x == EOT);
                if (end < 0 || buf.Count < end + 2) return false;
                OnCommand(Take(end + 2, "PC"));
                return true;
            }
            int next = buf.FindIndex(x => x == '/' || x == ACK || x == NAK || x == SOH);
            Take(next < 0 ? buf.Count : next, "PC (ignoriert)");
            return true;
        }

        byte[] Take(int count, string who)
        {
            byte[] t = buf.GetRange(0, count).ToArray();
            buf.RemoveRange(0, count);
            Log(who + ": " + Readable(t));
            return t;
        }

        static string Text(byte[] b) { return Latin1.GetString(b); }

        static byte Bcc(byte[] d, int count)
        {
            byte bcc = 0;
            for (int i = 1; i < count; i++) bcc ^= d[i];
            return bcc;
        }

        /// <summary>start + body + end + BCC (XOR of everything after start up to and including end).</summary>
        static byte[] Frame(byte start, string body, byte end)
        {
            List<byte> t = new List<byte> { start };
            t.AddRange(Latin1.GetBytes(body));
            t.Add(end);
            byte[] a = t.ToArray();
            return a.Concat(new[] { Bcc(a, a.Length) }).ToArray();
        }

        void Send(byte[] t)
        {
            lastTelegram = t;
            output.Write(t, 0, t.Length);
            output.Flush();
            Log("Zähler: " + Readable(t));
        }

        void Send(byte single) { Send(new[] { single }); }

        void Log(string s)
        {
            if (!quiet) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", Inv) + " " + s);
        }

        static readonly Dictionary<byte, string> Names = new Dictionary<byte, string>
        {
            { SOH, "<SOH>" }, { STX, "<STX>" }, { ETX, "<ETX>" }, { EOT, "<EOT>" }, { ACK, "<ACK>" }, { NAK, "<NAK>" }, { 0x0D, "<CR>" }, { LF, "<LF>" }
        };

        static string Readable(byte[] t)
        {
            string name;
            return string.Concat(t.Select(b => Names.TryGetValue(b, out name) ? name : b < 0x20 ? "<" + b.ToString("X2") + "h>" : ((char)b).ToString()));
        }

        // ---- Telegrams ----

        void OnIdent(string s)
        {
            mode = Mode.Idle;
            passwordOk = false;
            blocksOut = null;
            tariffIn = null;
            if (!s.StartsWith("/?") || !s.EndsWith("!\r\n")) return;
            string address = s.Substring(2, s.Length - 5);
            if (address != "" && address.TrimStart('0') != meterId.TrimStart('0')) { Log("andere Zählernummer, keine Antwort"); return; }
            mode = Mode.Identified;
            Send(Latin1.GetBytes("/" + flag + z + ident + "\r\n"));
        }

        void OnOption(string s)
        {
            // <ACK> V Z Y <CR><LF>: Y = '1' programming mode, '0' data readout.
            if (mode != Mode.Identified || s.Length != 6) return;
            mode = Mode.Idle;
            if (s[3] == '1')
            {
                mode = Mode.Programming;
                Send(Frame(SOH, "P0\x02(" + meterId + ")", ETX));
            }
            else if (s[3] == '0')
            {
                StringBuilder sb = new StringBuilder();
                foreach (string obis in new[] { "0.0.0", "F.F", "0.9.1", "0.9.2", "0.8.0", "0.9.8", "0.1.0", "1.8.0", "1.8.1", "1.8.2" })
                {
                    sb.Append(obis + "(" + ReadRegister(obis) + ")\r\n");
                }
                Send(Frame(STX, sb + "!\r\n", ETX));
            }
        }

        void OnCommand(byte[] t)
        {
            if (mode != Mode.Programming) { Log("ignoriert (nicht im Programmiermodus)"); return; }
            if (t.Length < 4 || Bcc(t, t.Length - 1) != t[t.Length - 1]) { Send(NAK); return; }
            bool last = t[t.Length - 2] == ETX;
            string s = Latin1.GetString(t, 1, t.Length - 3);
            if (s.Length < 2) { Send(NAK); return; }
            string cmd = s.Substring(0, 2);
            string data = s.Length > 3 && s[2] == STX ? s.Substring(3) : "";
            int open = data.IndexOf('(');
            string obis = open < 0 ? data : data.Substring(0, open);
            string arg = open < 0 || !data.EndsWith(")") ? null : data.Substring(open + 1, data.Length - open - 2);
            if (!(cmd == "W5" && obis == "0.2.2")) tariffIn = null;
            blocksOut = null;

            switch (cmd)
            {
                case "B0":
                    mode = Mode.Idle;
                    passwordOk = false;
                    return;
                case "P1":
                    passwordOk = arg != null && passwords.Contains(arg);
                    Send(passwordOk ? ACK : NAK);
                    return;
                case "R5":
                    if (obis == "0.2.2") StartBlockRead();
                    else if (obis.StartsWith("P.")) ReadProfile(obis, arg);
                    else Send(Frame(STX, obis + "(" + (ReadRegister(obis) ?? "ERROR") + ")", ETX));
                    return;
                case "W5":
                    if (!passwordOk || arg == null) Send(NAK);
                    else if (obis == "0.2.2") WriteTariffBlock(arg, last);
                    else Send(WriteRegister(obis, arg) ? ACK : NAK);
                    return;
                case "E2":
                    if (!passwordOk || arg != "") { Send(NAK); return; }
                    if (obis == "P.02")
                    {
                        monthlyDeletedAt = Now;
                        manualResets.Clear();
                        AddEvent(EvDeleted);
                    }
                    else if (obis == "0.1.0")
                    {
                        manualResets.Add(Now);
                        resetCounter++;
                        AddEvent(EvReset);
                    }
                    else { Send(NAK); return; }
                    Send(ACK);
                    return;
                default:
                    Send(NAK);
                    return;
            }
        }

        // ---- Registers ----

        static string Flag(DateTime t) { return TimeZoneInfo.Local.IsDaylightSavingTime(t) ? "1" : "0"; }

        static string Kwh(double v) { return v.ToString("000000.0", Inv); }

        string ReadRegister(string obis)
        {
            DateTime now = Now;
            double[] e = Energy(now);
            switch (obis)
            {
                case "0.0.0": return meterId;
                case "0.9.1": return Flag(now) + now.ToString("HHmmss", Inv);
                case "0.9.2": return Flag(now) + now.ToString("yyMMdd", Inv);
                case "0.1.0": return resetCounter.ToString(Inv);
                case "1.8.0": return Kwh(e[0] + e[1]) + "*kWh";
                case "1.8.1": return Kwh(e[0]) + "*kWh";
                case "1.8.2": return Kwh(e[1]) + "*kWh";
            }
            string v;
            return settings.TryGetValue(obis, out v) ? v : null;
        }

        /// <summary>Stores a writable register; false for read-only or unknown registers and for values out of form.</summary>
        bool WriteRegister(string obis, string value)
        {
            DateTime parsed;
            int minutes;
            switch (obis)
            {
                case "0.9.1":
                    if (!Regex.IsMatch(value, @"^[01]\d{6}$") || !DateTime.TryParseExact(value.Substring(1), "HHmmss", Inv, DateTimeStyles.None, out parsed)) return false;
                    clockOffset += Now.Date + parsed.TimeOfDay - Now;
                    AddEvent(EvClockSet);
                    return true;
                case "0.9.2":
                    if (!Regex.IsMatch(value, @"^[01]\d{6}$") || !DateTime.TryParseExact(value.Substring(1), "yyMMdd", Inv, DateTimeStyles.None, out parsed)) return false;
                    clockOffset += parsed.Date + Now.TimeOfDay - Now;
                    AddEvent(EvClockSet);
                    return true;
                case "0.8.0":
                    if (!int.TryParse(value, NumberStyles.None, Inv, out minutes) || minutes < 1 || minutes > 1440) return false;
                    break;
                case "0.9.8":
                    if (value != "0" && value != "1") return false;
                    break;
                default:
                    return false;
            }
            settings[obis] = value;
            AddEvent(EvParameter);
            return true;
        }

        void AddEvent(string status) { events.Add(new KeyValuePair<DateTime, string>(Now, status)); }

        /// <summary>Tariff 1 and tariff 2 energy in kWh at time t.</summary>
        static double[] Energy(DateTime t)
        {
            double days = Math.Floor((t - Origin).TotalDays);
            double h = (t - t.Date).TotalHours;
            return new[]
            {
                (days * 16 + Math.Min(Math.Max(h - 6, 0), 16)) * PowerT1,
                (days * 8 + Math.Min(h, 6) + Math.Max(h - 22, 0)) * PowerT2
            };
        }

        // ---- Profiles ----

        void ReadProfile(string obis, string arg)
        {
            string[] bounds = (arg ?? "").Split(';');
            DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
            List<KeyValuePair<DateTime, string>> records = Records(obis);
            if (records == null || bounds.Length != 2 || !ParseBound(bounds[0], false, ref from) || !ParseBound(bounds[1], true, ref to))
            {
                Send(Frame(STX, obis + "(ERROR)", ETX));
                return;
            }
            string text = string.Concat(records.Where(r => r.Key >= from && r.Key <= to).OrderBy(r => r.Key).Select(r => r.Value));
            Send(Frame(STX, text == "" ? "()" : text, ETX));
        }

        /// <summary>"" leaves the bound open; "FyyMMddHHmm" (the upper bound takes the whole minute) or "FyyMMddHHmmss".</summary>
        static bool ParseBound(string s, bool upper, ref DateTime bound)
        {
            if (s == "") return true;
            if (s.Length != 11 && s.Length != 13) return false;
            DateTime t;
            if (!DateTime.TryParseExact(s.Substring(1), s.Length == 11 ? "yyMMddHHmm" : "yyMMddHHmmss", Inv, DateTimeStyles.None, out t)) return false;
            bound = upper && s.Length == 11 ? t.AddSeconds(59) : t;
            return true;
        }

        static KeyValuePair<DateTime, string> Record(string obis, DateTime t, string status, string period, string[] registers, string[] values)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(obis + "(" + Flag(t) + t.ToString("yyMMddHHmmss", Inv) + ")(" + status + ")(" + period + ")(" + registers.Length / 2 + ")");
            foreach (string r in registers) sb.Append("(" + r + ")");
            sb.Append("\r\n");
            if (values != null) sb.Append(string.Concat(values.Select(v => "(" + v + ")")) + "\r\n");
            return new KeyValuePair<DateTime, string>(t, sb.ToString());
        }

        /// <summary>The records of a profile up to now, generated from the state; null for an unknown profile.</summary>
        List<KeyValuePair<DateTime, string>> Records(string obis)
        {
            DateTime now = Now;
            List<KeyValuePair<DateTime, string>> list = new List<KeyValuePair<DateTime, string>>();
            switch (obis)
            {
                case "P.01":
                    for (int d = 39; d >= 0; d--)
                    {
                        DateTime t = now.Date.AddDays(-d);
                        double[] e = Energy(t);
                        list.Add(Record(obis, t, "00000000", "1440", new[] { "1.8.1", "kWh", "1.8.2", "kWh", "F.F", "" }, new[] { Kwh(e[0]), Kwh(e[1]), settings["F.F"] }));
                    }
                    break;
                case "P.02":
                    DateTime month = new DateTime(now.Year, now.Month, 1);
                    IEnumerable<DateTime> billing = Enumerable.Range(0, 15).Select(m => month.AddMonths(m - 14)).Where(t => t > monthlyDeletedAt);
                    foreach (DateTime t in billing.Concat(manualResets))
                    {
                        double[] e = Energy(t);
                        list.Add(Record(obis, t, "00000000", "", new[] { "1.8.0", "kWh", "1.8.1", "kWh", "1.8.2", "kWh" }, new[] { Kwh(e[0] + e[1]), Kwh(e[0]), Kwh(e[1]) }));
                    }
                    break;
                case "P.03":
                    int period = int.Parse(settings["0.8.0"], Inv);
                    DateTime end = now.Date.AddMinutes(Math.Floor((now - now.Date).TotalMinutes / period) * period);
                    for (int k = 1440 / period - 1; k >= 0; k--)
                    {
                        DateTime t = end.AddMinutes(-k * period);
                        double[] e = Energy(t), e0 = Energy(t.AddMinutes(-period));
                        double kw = (e[0] + e[1] - e0[0] - e0[1]) * 60 / period;
                        list.Add(Record(obis, t, "00000000", period.ToString(Inv), new[] { "1.8.0", "kWh", "1.5.0", "kW" }, new[] { Kwh(e[0] + e[1]), kw.ToString("00.000", Inv) }));
                    }
                    break;
                case "P.04":
                    for (int d = 39; d >= 0; d--)
                    {
                        list.Add(Record(obis, now.Date.AddDays(-d).AddHours(6), "00000000", "", new[] { "96.14.0", "" }, new[] { "0001" }));
                        list.Add(Record(obis, now.Date.AddDays(-d).AddHours(22), "00000000", "", new[] { "96.14.0", "" }, new[] { "0002" }));
                    }
                    break;
                case "P.98":
                    for (int d = 39; d >= 0; d--)
                    {
                        DateTime day = now.Date.AddDays(-d);
                        if (day.DayOfYear % 9 != 0) continue;
                        list.Add(Record(obis, day.Add(new TimeSpan(3, 12, 5)), EvPowerDown, "", new string[0], null));
                        list.Add(Record(obis, day.Add(new TimeSpan(3, 14, 40)), EvPowerUp, "", new string[0], null));
                    }
                    list.AddRange(events.Select(ev => Record(obis, ev.Key, ev.Value, "", new string[0], null)));
                    break;
                default:
                    return null;
            }
            return list.Where(r => r.Key <= now).ToList();
        }

        // ---- Tariff program 0.2.2 ----

        void StartBlockRead()
        {
            blocksOut = new List<byte[]>();
            for (int i = 0; i == 0 || i < tariff.Length; i += BlockSize)
            {
                bool last = i + BlockSize >= tariff.Length;
                blocksOut.Add(Frame(STX, "0.2.2(" + tariff.Substring(i, Math.Min(BlockSize, tariff.Length - i)) + ")", last ? ETX : EOT));
            }
            blockNext = 0;
            SendNextBlock();
        }

        void SendNextBlock()
        {
            byte[] t = blocksOut[blockNext++];
            if (blockNext >= blocksOut.Count) blocksOut = null;
            Send(t);
        }

        void WriteTariffBlock(string part, bool last)
        {
            if (tariffIn == null) tariffIn = new StringBuilder();
            tariffIn.Append(part);
            if (!last) { Send(ACK); return; }
            string program = tariffIn.ToString().ToUpperInvariant();
            tariffIn = null;
            if (!IsValidProgram(program)) { Send(NAK); return; }
            tariff = program;
            AddEvent(EvTariff);
            Send(ACK);
        }

        static bool IsValidProgram(string hex)
        {
            return hex.Length % 2 == 0 && Regex.IsMatch(hex, "^[0-9A-F]*$") && hex.StartsWith("3080") && hex.EndsWith("0000");
        }
    }
}
