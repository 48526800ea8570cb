/*
 * Edits a meter tariff program on three tabs: the active calendar, the passive calendar and the
 * special days, each built from stacks of user controls added at run time. Reading starts a
 * blockwise read sequence through Main.parser. The reply comes back through RequestEnd, is turned
 * into a string and is spread over the controls by way of cTariffProgram and the Load*Profiles
 * methods. Writing runs the other way: TarifProgramToHexSequence collects every control list into
 * a cTariffProgram, encodes it and hands the hex to a blockwise write sequence. The
 * writingTarifSequence flag, set before a write starts, tells RequestEnd which kind of reply it is
 * handling. Loading and saving files use the same hex text, and the user role decides who may do
 * either.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObdeVik
{

    /// <summary>
    /// Keeps one panel and one list per profile kind, so each list matches, in order, the controls
    /// shown in its panel.
    /// </summary>
    public class UCTarif : UIview
    {

        #region Fields, Properties
        /// <summary>
        /// The same address is used for both the blockwise read and the blockwise write, so both
        /// directions reach the same object on the meter.
        /// </summary>
        private const string TARIF_OBIS = "0.2.2";
        /// <summary>
        /// Set as the activity calendar's logical name on every program this control builds. On
        /// load, only the two calendar names and the special-day name are shown; this value is not
        /// read back.
        /// </summary>
        private const string ACTIVITY_CALENDER_NAME = "0100010800FF";
        /// <summary>
        /// Set by WriteRequestBegin before the write sequence starts, and read and cleared in
        /// RequestEnd. CheckInputForFailure also reads it to choose between the rejected message
        /// and the no-data message, so it must still be true while that check runs.
        /// </summary>
        private bool writingTarifSequence;

        /// <summary>
        /// Each count goes up by one with every AddUserControl on the matching list. It goes down
        /// by one per RemoveUserControl and drops to zero in InitTarifUI.
        /// </summary>
        public int CountTagesprofile
        { get { return lTagesprofile.Count; } }

        public int CountWochenprofile
        { get { return lWochenprofile.Count; } }

        public int CountSeasonprofile
        { get { return lSesonprofile.Count; } }

        public int CountPassiveTagesprofile
        { get { return lPassiveTagesprofile.Count; } }

        public int CountPassiveWochenprofile
        { get { return lPassiveWochenprofile.Count; } }

        public int CountPassiveSeasonprofile
        { get { return lPassiveSeasonprofile.Count; } }
        #endregion


        #region Constructor
        /// <summary>
        /// Each list is the model for one body panel: index order is the order of adding, and
        /// RemoveUserControl always takes the last entry. The Get*By* lookups and the name lists
        /// search these lists, not the panels.
        /// </summary>
        private List<UserControl> lTagesprofile = new List<UserControl>();
        private List<UserControl> lWochenprofile = new List<UserControl>();
        private List<UserControl> lSesonprofile = new List<UserControl>();
        private List<UserControl> lPassiveTagesprofile = new List<UserControl>();
        private List<UserControl> lPassiveWochenprofile = new List<UserControl>();
        private List<UserControl> lPassiveSeasonprofile = new List<UserControl>();
        /// <summary>
        /// The special-day list is shared: there is no active or passive split, and
        /// UpdateWochenComboboxen refreshes it for either side.
        /// </summary>
        private List<UserControl> lSpecialprofile = new List<UserControl>();

        public UCTarif() : base(false)
        {
            InitializeComponent();
            // Double buffering is switched on for the whole tree here. AddUserControl does the
            // same for every control added later.
            ExtControl.DoubleBufferRecursive(this, true);
            // Only the Techniker and Prüfstelle roles may edit. For any other role the three tab
            // pages are disabled, so none of their add, remove or text controls react.
            Boolean canEdit = (Main.rolle.currentUser == Benutzer.Techniker || Main.rolle.currentUser == Benutzer.Prüfstelle);
            TP_Active.Enabled = canEdit;
            TP_Passive.Enabled = canEdit;
            TP_Special.Enabled = canEdit;
        }
        #endregion

        #region UserControl override methods
        public override void ReadRequestBegin()
        {
            // The Job text is shown while the read runs. RequestEnd replaces it once the reply
            // arrives.
            Main.ui.Job = ConstName.TXT_READING_TARIFPROFILE;
            // Only the address is passed. The two nulls mean no payload for a read.
            Main.parser.StartSequence(Parser1107.Sequences.READBLOCKWISE, TARIF_OBIS, null, null);
        }

        public override void WriteRequestBegin()
        {
            // In debug mode all three name checks are skipped, and the program is built even with
            // empty names.
            if (!Main.ui.MenuDebugMode.Checked)
            {
                if (string.IsNullOrEmpty(TB_ACalendarName.Text))
                {
                    // Each failed check hands the UI back with EnDisableUI(true) and returns
                    // before the flag is set, so RequestEnd never sees a half-started write.
                    MessageBox.Show("Bitte noch den Namen/Nummer für 'Aktiven Tarif' vergeben.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Main.ui.EnDisableUI(true);
                    return;
                }
                if (string.IsNullOrEmpty(TB_PCalendarName.Text))
                {
                    MessageBox.Show("Bitte noch den Namen/Nummer für 'Passiven Tarif' vergeben.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Main.ui.EnDisableUI(true);
                    return;
                }
                if (string.IsNullOrEmpty(TB_SpecialName.Text))
                {
                    MessageBox.Show("Bitte noch den Namen/Nummer für 'Spezielle Tage' vergeben.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Main.ui.EnDisableUI(true);
                    return;
                }
            }
            Main.ui.Job = ConstName.TXT_WRITING_TARIFPROFILE;
            // The flag is set before the hex is built. If building fails, it is cleared again
            // below, so a later reply is not mistaken for a write answer.
            writingTarifSequence = true;
            // An invalid program produces an empty string, and the warning box has already been
            // shown inside TarifProgramToHexSequence.
            string dataHex = TarifProgramToHexSequence();
            // An invalid program has already been reported; nothing is sent.
            if (string.IsNullOrEmpty(dataHex))
            {
                writingTarifSequence = false;
                Main.ui.Job = "";
                Main.ui.EnDisableUI(true);
                return;
            }
            // The encoded program is the payload. Its reply goes to RequestEnd with
            // writingTarifSequence still true.
            Main.parser.StartSequence(Parser1107.Sequences.WRITEBLOCKWISE, TARIF_OBIS, dataHex, null);
        }

        public override List<Dictionary<string, string>> RequestEnd(string input = "")
        {
            // CheckInputForFailure, called next, replaces this Job text with either an error
            // message or an empty text.
            Main.ui.Job = ConstName.TXT_PROCESSING_DATA;
            // This must run before the flag is cleared below, because it reads
            // writingTarifSequence to pick its message.
            CheckInputForFailure(input);
            if (writingTarifSequence)
            {
                // A write reply is only passed to the retry check. Nothing is parsed or loaded
                // into the controls, and the method returns null.
                writingTarifSequence = false;
                Main.ui.DoRetryCheck(input);
                return null;
            }
            // The parser fills its own dicIdentification through the out parameter. The steps
            // below read the meter id, the data to save and the window title from that dictionary.
            string tarifAsString = Main.parser.TarifToString(input, out Main.parser.dicIdentification);
            // An empty result stops processing before any retry check, and the controls keep what
            // they held before.
            if (string.IsNullOrEmpty(tarifAsString))
            {
                Main.ui.Job = ConstName.TXT_NO_USEFUL_DATA;
                return null;
            }
            // If the retry check returns true, the rest of the processing is skipped and the
            // controls are not updated.
            if (Main.ui.DoRetryCheck(input))
            {
                return null;
            }
            // This runs before SaveMeterData and SetTitle, so that a reply without a meter id
            // already carries the id from the combobox.
            CheckAndUpdateSelectedMeter(Main.parser.dicIdentification);
            Main.ui.SaveMeterData(tables.Password, Main.parser.dicIdentification);
            Main.ui.SetTitle(Main.parser.dicIdentification);
            // The controls are rebuilt last, after the meter data is saved. InitTarifUI inside
            // this call throws away all profiles shown so far.
            TarifProgramFromHexSequence(tarifAsString);
            Main.ui.Job = "";
            return null;
        }

        public override void CustomMenuVisibility()
        {
            // Reading is offered to Kunde, Techniker and Prüfstelle. Writing is offered to
            // Ableser, Techniker and Prüfstelle. Both flags are recomputed on every call.
            Main.ui.P_Read.Visible = (Main.rolle.currentUser == Benutzer.Kunde || Main.rolle.currentUser == Benutzer.Techniker || Main.rolle.currentUser == Benutzer.Prüfstelle);
            Main.ui.P_Read.BringToFront();

            Main.ui.P_Write.Visible = (Main.rolle.currentUser == Benutzer.Ableser || Main.rolle.currentUser == Benutzer.Techniker || Main.rolle.currentUser == Benutzer.Prüfstelle);
            Main.ui.P_Write.BringToFront();

            // The load and save panels are only brought to the front. Their Visible state is left
            // unchanged here.
            Main.ui.P_Load.BringToFront();
            Main.ui.P_Save.BringToFront();
        }

        public override Dictionary<long, string[]> LoadFromDB(bool meterExists)
        {
            // No tariff-specific database handling: the base result is returned as it is.
            return base.LoadFromDB(meterExists);
        }

        public override void LoadFromFile()
        {
            // Only Ableser, Techniker and Kunde may load. For any other role the call does
            // nothing, without a message.
            if (Main.rolle.currentUser == Benutzer.Ableser || Main.rolle.currentUser == Benutzer.Techniker || Main.rolle.currentUser == Benutzer.Kunde)
            {
                string filepath = FileIO.ChooseFile(FileIO.DIR_START, "*.txt", ConstName.TXT_TXT_FILTER, ConstName.TXT_TXT_CHOOSE_TARIF, null);
                // An empty path from the file dialog means the choice was cancelled, and the
                // controls are left untouched.
                if (string.IsNullOrEmpty(filepath))
                {
                    return;
                }
                // The file text goes straight into the same path as a meter reply, so a file must
                // hold the same hex sequence that SaveToFile writes.
                TarifProgramFromHexSequence(FileIO.ReadAsString1252(filepath));
            }
        }

        public override void SaveToFile()
        {
            // Only Techniker and Kunde may save. Other roles get no dialog and no message.
            if (Main.rolle.currentUser == Benutzer.Techniker || Main.rolle.currentUser == Benutzer.Kunde)
            {
                var content = TarifProgramToHexSequence();
                // An invalid program returns an empty string after its own warning box, so no file
                // dialog opens.
                if (string.IsNullOrEmpty(content))
                {
                    return;
                }

                // The same hex text that would be written to the meter is saved, so LoadFromFile
                // can read it back unchanged.
                FileIO.SaveFile(content.AsBytes1252(), "txt", ConstName.TXT_TXT_SAVE_TARIF, "");
            }
        }
        #endregion

        /// <summary>
        /// Löscht den UI-Bereich auf dem die Tarif-Steuerelement dargestellt werden
        /// </summary>
        private void InitTarifUI()
        {
            //Panels aufräumen
            P_ADayBody.Controls.Clear();
            // Clearing the panels only detaches the controls. They are disposed further down
            // through the lists that still hold them.
            P_PDayBody.Controls.Clear();
            P_AWeekBody.Controls.Clear();
            P_PWeekBody.Controls.Clear();
            P_ASeasonBody.Controls.Clear();
            P_PSeasonBody.Controls.Clear();
            P_SpecialBody.Controls.Clear();

            //Texte löschen/initialisieren
            TB_ACalendarName.Text = "";
            // Each empty assignment fires the TextChanged handler. IsCorrect then fails on the
            // empty text and UpdateWrongText sets it to "00", so after this call all three name
            // boxes read "00" rather than empty.
            TB_PCalendarName.Text = "";
            TB_SpecialName.Text = "";
            // The value is reset to now here. TarifProgramFromHexSequence then sets it again from
            // the loaded program.
            DTP_PassiveActivation.Value = DateTime.Now;

            //Listen leeren
            // The profile controls cleared from the panels above are released with their lists.
            foreach (List<UserControl> l in new[] { lTagesprofile, lWochenprofile, lSesonprofile, lPassiveTagesprofile, lPassiveWochenprofile, lPassiveSeasonprofile, lSpecialprofile })
                l.ForEach(uc => uc.Dispose());
            // The lists are cleared only after every control in them has been disposed. Clearing
            // them first would leave nothing to dispose.
            lTagesprofile.Clear();
            lWochenprofile.Clear();
            lSesonprofile.Clear();
            lPassiveTagesprofile.Clear();
            lPassiveWochenprofile.Clear();
            lPassiveSeasonprofile.Clear();
            lSpecialprofile.Clear();
        }

        /// <summary>
        /// Überprüft, anhand der Antwort-Sequenz, ob das Lesen/Scheiben des Tarifprogramms erfolgreich war
        /// </summary>
        /// <param name="input">Der Rohstring aus der Antwort-Sequenz</param>
        /// <returns>True: Der Vorgang war erfolglos. False: Der Vorgang war erfolgreich.</returns>
        private bool CheckInputForFailure(string input)
        {
            // The result is returned to the caller, and as a side effect the Job text is set from
            // it in every case.
            bool err = false;

            // The reply is cut at each "<ACK><SOH>" marker, and empty pieces are dropped. An empty
            // input gives no pieces, so err stays false and the Job text is cleared.
            string[] messages = input.Split(new string[] { "<ACK><SOH>" }, StringSplitOptions.RemoveEmptyEntries);
            if (messages.Length > 0)
            {
                // A NAK in the last piece counts as failure, whatever came before it. For example,
                // "A<ACK><SOH>B<NAK>" gives the pieces "A" and "B<NAK>", so err is true.
                if (messages[messages.Length - 1].Contains("<NAK>"))
                {
                    err = true;
                }
                else if (messages[0].Length <= 24)
                {
                    err = true;
                }
            }

            if (err)
            {
                Main.ui.Job = writingTarifSequence ? ConstName.TXT_TARIFPROGRAMM_REJECTED : ConstName.TXT_NO_USEFUL_DATA;
            }
            else
            {
                Main.ui.Job = "";
            }

            return err;
        }

        /// <summary>
        /// Stellt über die Library cTariffProgram die gesamte Tarifprogramm-Sequenz dar als Basis darzustellen
        /// die einzelnen Profile in Panels angeordnet
        /// </summary>
        /// <param name="hexSequence">Die Tarifprogramm-Sequenz</param>
        private void TarifProgramFromHexSequence(string hexSequence)
        {
            // Every earlier profile control is disposed before any new one is created, so a load
            // never merges with what was shown before.
            InitTarifUI();
            cTariffProgram tarifProgramObj = new cTariffProgram(hexSequence);
            // Setting the names fires the TextChanged handlers. A name that does not match the
            // char006 pattern is turned red, and its first two characters are forced to "00".
            TB_ACalendarName.Text = tarifProgramObj.ActivityCalendar.CalendarNameActive;
            TB_PCalendarName.Text = tarifProgramObj.ActivityCalendar.CalendarNamePassive;
            Time1107 cosemTime = new Time1107(tarifProgramObj.ActivityCalendar.ActivatePassiveCalendarTime1107, false);
            // Three cases count as "no activation time": a parsed DateTime.MinValue, a value equal
            // to the picker's own MinDate, or the raw string literal compared here. In each case
            // the picker is left unchecked.
            if (cosemTime.DTValue == DateTime.MinValue || cosemTime.DTValue == DTP_PassiveActivation.MinDate || tarifProgramObj.ActivityCalendar.ActivatePassiveCalendarTime1107 == "0010101000000")
            {
                // Value is set before Checked is cleared. This is also the value
                // TarifProgramToHexSequence treats as unset, because it only reads Value when
                // Checked is true.
                DTP_PassiveActivation.Value = DTP_PassiveActivation.MinDate;
                DTP_PassiveActivation.Checked = false;
            }
            else
            {
                // Checked is set before Value so that the picker is active when it receives the
                // loaded time.
                DTP_PassiveActivation.Checked = true;
                DTP_PassiveActivation.Value = cosemTime.DTValue;
            }

            // Day profiles are loaded first, active then passive. LoadSpecialDayProfiles looks day
            // profiles up by id, so they must already exist when it runs.
            LoadDayProfiles(tarifProgramObj.ActivityCalendar.DayProfileTableActive, false);
            LoadDayProfiles(tarifProgramObj.ActivityCalendar.DayProfileTablePassive, true);
            LoadWeekProfiles(tarifProgramObj.ActivityCalendar.WeekProfileTableActive, false);
            LoadWeekProfiles(tarifProgramObj.ActivityCalendar.WeekProfileTablePassive, true);
            // Seasons come after weeks, in the same active-then-passive order.
            LoadSeasonProfiles(tarifProgramObj.ActivityCalendar.SeasonProfileActive, false);
            LoadSeasonProfiles(tarifProgramObj.ActivityCalendar.SeasonProfilePassive, true);

            TB_SpecialName.Text = tarifProgramObj.SpecialDayCalendar.LogicalName;
            // The special days are loaded last, because each entry looks up the active and the
            // passive day profile with its DayID.
            LoadSpecialDayProfiles(tarifProgramObj.SpecialDayCalendar.Entries);
        }

        /// <summary>
        /// Fügt, anhand der Einstellungen der einzelnen Panels und der dazugehörigen Steuerelementen, die gesamte Tarifprogramm-Sequenz zusammen.
        /// </summary>
        /// <returns>Die Tarifprogramm-Sequenz, das sequenziell in den Zähler geschrieben werden kann</returns>
        private string TarifProgramToHexSequence()
        {
            cTariffProgram tarifProgramObj = new cTariffProgram();

            // The activity calendar always gets the fixed logical name. The special-day calendar,
            // set further down, takes its logical name from TB_SpecialName.
            tarifProgramObj.ActivityCalendar.LogicalName = ACTIVITY_CALENDER_NAME;
            tarifProgramObj.ActivityCalendar.CalendarNameActive = TB_ACalendarName.Text;
            tarifProgramObj.ActivityCalendar.CalendarNamePassive = TB_PCalendarName.Text;
            // An unchecked picker writes the encoding of DateTime.MinValue, which
            // TarifProgramFromHexSequence reads back as "unchecked".
            if (DTP_PassiveActivation.Checked)
            {
                tarifProgramObj.ActivityCalendar.ActivatePassiveCalendarTime1107 = new Time1107(DTP_PassiveActivation.Value, 13, false).Value;
            }
            else
            {
                tarifProgramObj.ActivityCalendar.ActivatePassiveCalendarTime1107 = new Time1107(DateTime.MinValue, 13, false).Value;
            }
            // Each Add call runs on its own line, so all seven parts are added even after an
            // earlier one fails. The flags are only checked after encoding.
            bool ok1 = tarifProgramObj.ActivityCalendar.AddDayprofiles(lTagesprofile, false);
            bool ok2 = tarifProgramObj.ActivityCalendar.AddDayprofiles(lPassiveTagesprofile, true);
            bool ok3 = tarifProgramObj.ActivityCalendar.AddWeekprofiles(lWochenprofile, false);
            bool ok4 = tarifProgramObj.ActivityCalendar.AddWeekprofiles(lPassiveWochenprofile, true);
            bool ok5 = tarifProgramObj.ActivityCalendar.AddSeasonprofiles(lSesonprofile, false);
            bool ok6 = tarifProgramObj.ActivityCalendar.AddSeasonprofiles(lPassiveSeasonprofile, true);

            tarifProgramObj.SpecialDayCalendar.LogicalName = TB_SpecialName.Text;
            bool ok7 = tarifProgramObj.AddSpecialDayProfiles(lSpecialprofile);

            // Kodieren runs whether or not a part failed. Only the return value depends on the
            // seven flags.
            tarifProgramObj.Kodieren();

            // A single failed part, in any tab, rejects the whole program. The caller then gets ""
            // and must treat it as "nothing to send or save".
            if (!ok1 || !ok2 || !ok3 || !ok4 || !ok5 || !ok6 || !ok7)
            {
                MessageBox.Show("Tarifprofil ist unvollständig/ungültig. Bitte alle Felder befüllen/auswählen und Umschalzeitpunkte überprüfen.", "Tarifprofil ungültig", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }

            return tarifProgramObj.Hex_Sequence;
        }

        private void CheckAndUpdateSelectedMeter(Dictionary<string, string> dic)
        {
            // The meter id is taken from the identification dictionary under the parser's own key.
            var meterIdFromTarif = ExtDictionary.GetValue(dic, Main.parser.KeyMeterId);
            // When the reply carries a different, non-empty id, the combobox takes that id. When
            // the reply carries none, the dictionary takes the combobox's id instead. Equal ids
            // change nothing.
            if (Main.ui.CB_MeterId.Text != meterIdFromTarif)
            {
                if (!string.IsNullOrEmpty(meterIdFromTarif))
                {
                    Main.ui.CB_MeterId.Text = meterIdFromTarif;
                }
                else
                {
                    dic.SetValue(Main.parser.KeyMeterId, Main.ui.CB_MeterId.Text);
                }
            }
        }
        /// <summary>
        /// Liefert alle Namen/Nummern der einzelen definierten Tagesprofile zurück
        /// </summary>
        /// <param name="isPassive">True: Passiver Tarif, False: Aktiver Tarif</param>
        /// <returns>Liste von Namen/Nummern der Tagesprofile</returns>
        public List<string> GetTagesprofilnamen(bool isPassive)
        {
            // Every element is cast to UCTagesprofil. This holds because only the day-profile add
            // paths put controls into these two lists.
            List<UserControl> l = isPassive ? lPassiveTagesprofile : lTagesprofile;
            List<string> liste = new List<string>();
            // The names come back in list order, which is the order of adding, and duplicates are
            // kept.
            foreach (UCTagesprofil i in l)
                liste.Add(i.TB.Text);
            return liste;
        }

        /// <summary>
        /// Liefert alle Namen/Nummern der einzelen definierten Wochenprofile zurück
        /// </summary>
        /// <param name="isPassive">True: Passiver Tarif, False: Aktiver Tarif</param>
        /// <returns>Liste von Namen/Nummern der Wochenprofiles</returns>
        public List<string> GetWochenprofilnamen(bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveWochenprofile : lWochenprofile;
            List<string> liste = new List<string>();
            // Names are read from TB_WeekName, the same box GetWochenprofilByName matches against.
            foreach (UCWochenprofil i in l)
                liste.Add(i.TB_WeekName.Text);
            return liste;
        }

        /// <summary>
        /// Liefert alle Namen/Nummern der einzelen definierten Saisonprofile zurück
        /// </summary>
        /// <param name="isPassive">True: Passiver Tarif, False: Aktiver Tarif</param>
        /// <returns>Liste von Namen/Nummern der Saisonprofiles</returns>
        public List<string> GetSeasonprofilnamen(bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveSeasonprofile : lSesonprofile;
            List<string> liste = new List<string>();
            foreach (UCSeasonprofile i in l)
                liste.Add(i.TB.Text);
            return liste;
        }

        /// <summary>
        /// Sucht ein Tagesprofile-Steuerelement anhand des ID
        /// </summary>
        /// <returns>Tagesprofiel-Steuerelement bzw. null, falls es nicht existiert</returns>
        public UCTagesprofil GetTageprofilById(long id, bool isPassive)
        {
            // The search is linear and returns the first match. Duplicate ids cannot come from
            // LoadDayProfiles, because it reuses a control whose id is already present.
            var l = isPassive ? lPassiveTagesprofile : lTagesprofile;
            foreach (UCTagesprofil i in l)
            {
                if (i.Id == id)
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// Liefert ein Tagesprofil-Steuerelement für den angegebene Namen 
        /// </summary>
        public UCTagesprofil GetTagesprofilByName(string name, bool isPassive)
        {
            // Exact, case-sensitive text comparison; the first match wins.
            List<UserControl> l = isPassive ? lPassiveTagesprofile : lTagesprofile;

            foreach (UCTagesprofil i in l)
            {
                if (i.TB.Text == name)
                    return i;
            }

            return null;
        }

        /// <summary>
        /// Liefert ein Wochenprofil-Steuerelement für den angegebene Namen
        /// </summary>
        public UCWochenprofil GetWochenprofilByName(string name, bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveWochenprofile : lWochenprofile;

            foreach (UCWochenprofil i in l)
            {
                if (i.TB_WeekName.Text == name)
                    return i;
            }

            return null;
        }

        /// <summary>
        /// Liefert ein Season-Steuerelement für den angegebene Namen
        /// </summary>
        public UCSeasonprofile GetSeasonByName(string seasonName, string weekName, bool isPassive)
        {
            // A season matches only when both its week name and its season name are equal. The
            // same season name with another week name gives a separate control.
            List<UserControl> l = isPassive ? lPassiveSeasonprofile : lSesonprofile;

            foreach (UCSeasonprofile i in l)
            {
                if (i.CB.Text == weekName && i.TB.Text == seasonName)
                    return i;
            }

            return null;
        }

        /// <summary>
        /// Lädt alle Tagesprofile-Steuerelemente (UI) mit den entsprechenden Werten, der aus der Library erstellten generischen Liste
        /// </summary>
        /// <param name="DayProfiles">Generische Liste mit Tagesprofilen</param>
        /// <param name="isPassive">True: Ladet in die Passiven Kalender-UI-Elemente, False: In die Aktiven</param>
        public void LoadDayProfiles(List<cDayProfile> DayProfiles, bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveTagesprofile : lTagesprofile;
            // The isPassive flag picks both the list and the panel, so a control always lands in
            // the list that belongs to its panel.
            Panel p = isPassive ? P_PDayBody : P_ADayBody;

            // tg is declared outside the loop and reassigned at the start of each profile from the
            // id lookup.
            UCTagesprofil tg = null;
            foreach (cDayProfile dp in DayProfiles)
            {
                // Profiles are matched by DayID, so two entries with the same id add their switch
                // points to one control.
                tg = GetTageprofilById(dp.DayID, isPassive);
                // A profile with switch points gets one UCUmschaltpunkt per action. A profile with
                // none, or a null schedule, still gets an empty control with its id.
                if (dp.DaySchedule != null && dp.DaySchedule.Count > 0)
                {
                    foreach (cDayProfileAction da in dp.DaySchedule)
                    {
                        if (tg == null) //falls schon ein tag mit der id existiert verwenden wir den alten
                        {
                            tg = (UCTagesprofil)this.AddUserControl(p, new UCTagesprofil(this, isPassive), l); //neues steuerelement für neuen Umschaltpunkt, wenn das Tagesprofil (noch) nicht existiert
                            tg.Id = dp.DayID;
                        }
                        // An empty logical name leaves the box unchanged, so an earlier non-empty
                        // name from the same profile is kept.
                        if (!string.IsNullOrEmpty(da.LogicalName))
                        {
                            tg.TB.Text = da.LogicalName;
                        }
                        UCUmschaltpunkt uu = tg.AddUmschaltpunkt();
                        // The start time is converted with Time1107's second argument set to true,
                        // unlike the dates in the season and special-day loaders, which pass
                        // false.
                        uu.DTP.Value = new Time1107(da.StartTime1107, true).DTValue;
                        // Only a selection of 1 shows "T1". Any other value, for example 2 or 3,
                        // shows "T2".
                        uu.CB.Text = da.TarifSelection == 1 ? "T1" : "T2";
                    }
                }
                else
                {
                    if (tg == null) //falls schon ein tag mit der id existiert verwenden wir den alten
                    {
                        tg = (UCTagesprofil)this.AddUserControl(p, new UCTagesprofil(this, isPassive), l); //neues steuerelement für neuen Umschaltpunkt, wenn das Tagesprofil (noch) nicht existiert
                        tg.Id = dp.DayID;
                    }
                }
            }
        }

        /// <summary>
        /// Lädt alle Wochenprofile-Steuerelemente (UI) mit den entsprechenden Werten, der aus der Library erstellten generischen Liste
        /// </summary>
        /// <param name="WeekProfiles">Generische Liste mit Wochenprofilen</param>
        /// <param name="isPassive">True: Ladet in die Passiven Kalender-UI-Elemente, False: In die Aktiven</param>
        public void LoadWeekProfiles(List<cWeekProfile> WeekProfiles, bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveWochenprofile : lWochenprofile;
            Panel p = isPassive ? P_PWeekBody : P_AWeekBody;

            UCWochenprofil w = null;
            foreach (cWeekProfile wp in WeekProfiles)
            {
                // Week profiles are matched by name. A repeated name reuses the control, and the
                // seven day assignments below overwrite the earlier ones.
                w = GetWochenprofilByName(wp.WeekProfileName, isPassive);
                if (w == null) //falls Wochenprofil in der GUI noch nicht existiert -> neues erstellen
                {
                    w = (UCWochenprofil)this.AddUserControl(p, new UCWochenprofil(this, isPassive), l); //neues steuerelement für neuen Umschaltpunkt, wenn das Wochenprofil (noch) nicht existiert
                    w.TB_WeekName.Text = wp.WeekProfileName;
                }

                // All seven days are set on every match, whether the control is new or reused.
                w.SetMonday(wp.Monday);
                w.SetTuesday(wp.Tuesday);
                w.SetWednesday(wp.Wednesday);
                w.SetThursday(wp.Thursday);
                w.SetFriday(wp.Friday);
                w.SetSaturday(wp.Saturday);
                w.SetSunday(wp.Sunday);
            }
        }
        /// <summary>
        /// Lädt alle Saisonprofile-Steuerelemente (UI) mit den entsprechenden Werten, der aus der Library erstellten generischen Liste
        /// </summary>
        /// <param name="SeasonProfiles">Generische Liste mit Saisonprofilen</param>
        /// <param name="isPassive">True: Ladet in die Passiven Kalender-UI-Elemente, False: In die Aktiven</param>
        public void LoadSeasonProfiles(List<cSeason> SeasonProfiles, bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveSeasonprofile : lSesonprofile;
            Panel p = isPassive ? P_PSeasonBody : P_ASeasonBody;

            UCSeasonprofile s = null;
            foreach (cSeason sp in SeasonProfiles)
            {
                // The lookup uses both names, so an entry only reuses a control whose season name
                // and week name are both equal.
                s = GetSeasonByName(sp.SeasonName, sp.WeekName, isPassive);
                if (s == null) //falls Saisonprofil in der GUI noch nicht existiert -> neues erstellen
                {
                    s = (UCSeasonprofile)this.AddUserControl(p, new UCSeasonprofile(this, isPassive), l);
                    s.TB.Text = sp.SeasonName;
                    // The week name is added to the combobox items before CB.Text is set, so the
                    // text refers to an item already in the list.
                    s.AddComboboxElement(sp.WeekName);
                    s.CB.Text = sp.WeekName;
                }
                // The start date is written even when an existing control is reused, so the last
                // entry with these names sets the date.
                s.DTP.Value = new Time1107(sp.DatetimeStart, false).DTValue;
            }
        }

        /// <summary>
        /// Lädt alle Spezialtage-Steuerelemente (UI) mit den entsprechenden Werten, der aus der Library erstellten generischen Liste
        /// </summary>
        public void LoadSpecialDayProfiles(List<cSpecialDayEntry> SpecialDays)
        {
            // A null list is treated as having no special days, and the panel stays as InitTarifUI
            // left it.
            if (SpecialDays == null) { return; }

            foreach (cSpecialDayEntry sd in SpecialDays)
            {
                try
                {
                    // Each entry always gets a new control. Entries are not merged, unlike the
                    // day, week and season loaders.
                    UCSpecialprofil c = (UCSpecialprofil)this.AddUserControl(P_SpecialBody, new UCSpecialprofil(this), lSpecialprofile);
                    c.DTP.Value = new Time1107(sd.SpecialDayDate, false).DTValue;
                    // The same DayID is looked up on the active and on the passive side, and the
                    // two day-profile names are joined.
                    UCTagesprofil tAktiv = GetTageprofilById(sd.DayID, false);
                    UCTagesprofil tPassiv = GetTageprofilById(sd.DayID, true);
                    string aktiv = tAktiv != null ? tAktiv.TB.Text : "";
                    string passiv = tPassiv != null ? tPassiv.TB.Text : "";
                    // A missing side gives an empty part. For example, an active profile named "A"
                    // with no passive match gives "A/". With neither found, the text is just "/".
                    c.AddComboboxElement(aktiv + "/" + passiv);
                    c.CB.Text = aktiv + "/" + passiv;
                }
                catch (Exception e) { MessageBox.Show(e.Message); }
            }
        }

        public void UpdateSeasonComboboxen(bool isPassive)
        {
            // Called by the week add and remove handlers, so each season control can refresh its
            // list after the set of week profiles changes.
            List<UserControl> l = isPassive ? lPassiveSeasonprofile : lSesonprofile;
            foreach (UCSeasonprofile s in l)
            {
                s.UpdateComboboxes();
            }
        }

        public void UpdateWochenComboboxen(bool isPassive)
        {
            List<UserControl> l = isPassive ? lPassiveWochenprofile : lWochenprofile;
            foreach (UCWochenprofil w in l)
            {
                w.UpdateComboboxes();
            }
            // Special-day controls list active/passive day pairs, so they are refreshed whichever
            // side changed.
            foreach (UCSpecialprofil w in lSpecialprofile)
            {
                w.UpdateComboboxes();
            }
        }

        /// <summary>
        /// Fügt ein neues beliebiges UI-Element hinzu.
        /// </summary>
        /// <param name="p">Panel-Steuerelemente indem das user control liegen soll</param>
        /// <param name="uc">das user control, welches hinzugefügt werden soll</param>
        /// <param name="l">generische Liste mit allen user control vom Typ des hinzugefügten user controls</param>
        /// <returns>Das fertig formatierte user control in dem dynamisch erstellten UI</returns>
        private UserControl AddUserControl(Panel p, UserControl uc, List<UserControl> l)
        {
            // The panel is hidden while the control is docked and inserted, then shown again.
            p.Visible = false;
            ExtControl.DoubleBufferRecursive(uc, true);
            uc.Dock = DockStyle.Top;
            // The list entry is added before the panel entry, so the list and the panel grow
            // together.
            l.Add(uc);

            p.Controls.Add(uc);
            // Docking runs from the highest child index down, so index 0 is docked last. A
            // Top-docked control placed there sits below all earlier ones, which keeps the panel
            // order equal to the list order.
            p.Controls.SetChildIndex(uc, 0);
            p.AutoScroll = true;
            p.Visible = true;
            return uc;
        }

        /// <summary>
        /// Entfernt ein UI-Element
        /// </summary>
        /// <param name="p">Panel-Steuerelemente, welches das user control hostet</param>
        /// <param name="l">Generische Liste mit user controls</param>
        private void RemoveUserControl(Panel p, List<UserControl> l)
        {
            // The last list entry is the bottom control in the panel, because AddUserControl
            // inserts each new control at child index 0.
            int lastControl = (l.Count - 1);
            // An empty list removes nothing, and only AutoSize is set.
            if (lastControl >= 0)
            {
                p.Controls.Remove(l[lastControl]);
                // The control is taken out of the panel, then disposed, then taken out of the
                // list, so the list never holds a control that is no longer in the panel.
                l[lastControl].Dispose();
                l.Remove(l[lastControl]);
            }
            p.AutoSize = true;
        }

        /// <summary>
        /// Überprüft, ob der Texte den Formaten entspricht, die in Steuerelemente angewendet werden muss, anhand des Accessibility-Description
        /// </summary>
        /// <param name="c">Steuerelement</param>
        /// <returns>entspricht/entspricht nicht (true/false)</returns>
        private bool IsCorrect(Control c)
        {
            Boolean bReturn = true;

            // The AccessibleDescription property, set in the designer, selects the pattern. The
            // three name boxes use "char006".
            var sender_text = c.Text; //der derzeitige Text des steuerelements
            var sender_ad = c.AccessibleDescription; //die sogenannte accessabilityDescription, in der die Format-string festgelegt werden

            switch (sender_ad)
            {
                // "8digits": exactly eight decimal digits, so "12345678" passes and "1234567"
                // fails.
                case "8digits":
                    bReturn = (Regex.Match(sender_text, @"^[0-9]{8}$").Success);
                    break;
                case "char8":
                    // "char8": exactly eight ASCII letters or digits, with no spaces or umlauts.
                    bReturn = (Regex.Match(sender_text, @"^[A-Za-z0-9]{8}$").Success);
                    break;
                case "char006":
                    // "char006": "00" followed by exactly six ASCII letters or digits, so
                    // "00ABC123" passes and "00ABC12" fails.
                    bReturn = (Regex.Match(sender_text, @"^00[A-Za-z0-9]{6}$").Success);
                    break;
                // Any other description, or none, is accepted without a check.
                default:
                    break;
            }

            // The colour is set on every call, so text turns black again as soon as it matches.
            c.ForeColor = bReturn ? System.Drawing.Color.Black : System.Drawing.Color.Red;

            return bReturn;
        }

        #region Eventhandler
        /// <summary>
        /// Fügt ein neues Tagesprofile passives UI-Element hinzu
        /// </summary>
        private void B_PDayAdd_Click(object sender, EventArgs e)
        {
            // After a day profile is added, week controls, and on either side special-day
            // controls, refresh their choices.
            AddUserControl(P_PDayBody, new UCTagesprofil(this, true), lPassiveTagesprofile);
            UpdateWochenComboboxen(true);
        }

        /// <summary>
        /// Entfernt ein Tagesprofile passives UI-Element
        /// </summary>
        private void B_PDayRemove_Click(object sender, EventArgs e)
        {
            // Takes away the bottom-most passive day profile, then refreshes the same dependent
            // comboboxes as adding does.
            RemoveUserControl(P_PDayBody, lPassiveTagesprofile);
            UpdateWochenComboboxen(true);
        }

        /// <summary>
        /// Fügt ein neues Tagesprofile aktives UI-Element hinzu
        /// </summary>
        private void B_AddTagesprofil_Click(object sender, EventArgs e)
        {
            AddUserControl(P_ADayBody, new UCTagesprofil(this, false), lTagesprofile);
            UpdateWochenComboboxen(false);
        }

        /// <summary>
        /// Entfernt ein Tagesprofile aktives UI-Element
        /// </summary>
        private void B_RemoveTagesprofil_Click(object sender, EventArgs e)
        {
            RemoveUserControl(P_ADayBody, lTagesprofile);
            UpdateWochenComboboxen(false);
        }

        /// <summary>
        /// Fügt ein neues Wochenprofile passives UI-Element hinzu
        /// </summary>
        private void B_PWeekAdd_Click(object sender, EventArgs e)
        {
            // After a week profile changes, the season controls on the same side refresh their
            // choices.
            AddUserControl(P_PWeekBody, new UCWochenprofil(this, true), lPassiveWochenprofile);
            UpdateSeasonComboboxen(true);
        }

        /// <summary>
        /// Entfernt ein Wochenprofile passives UI-Element
        /// </summary>
        private void B_PWeekRemove_Click(object sender, EventArgs e)
        {
            RemoveUserControl(P_PWeekBody, lPassiveWochenprofile);
            UpdateSeasonComboboxen(true);
        }

        /// <summary>
        /// Fügt ein neues Wochenprofile aktives UI-Element hinzu
        /// </summary>
        private void B_AddWochenprofil_Click(object sender, EventArgs e)
        {
            AddUserControl(P_AWeekBody, new UCWochenprofil(this, false), lWochenprofile);
            UpdateSeasonComboboxen(false);
        }

        /// <summary>
        /// Entfernt ein Wochenprofile aktives UI-Element
        /// </summary>
        private void B_RemoveWochenprofil_Click(object sender, EventArgs e)
        {
            RemoveUserControl(P_AWeekBody, lWochenprofile);
            UpdateSeasonComboboxen(false);
        }

        /// <summary>
        /// Fügt ein neues Season-Steuerelement passives UI-Element hinzu
        /// </summary>
        private void B_PSeasonAdd_Click(object sender, EventArgs e)
        {
            // The season handlers refresh nothing, because the shown code has no other control
            // that lists season names.
            AddUserControl(P_PSeasonBody, new UCSeasonprofile(this, true), lPassiveSeasonprofile);
        }

        /// <summary>
        /// Entfernt ein passives Season-Steuerelement
        /// </summary>
        private void B_PSeasonRemove_Click(object sender, EventArgs e)
        {
            RemoveUserControl(P_PSeasonBody, lPassiveSeasonprofile);
        }

        /// <summary>
        /// Fügt ein neues Season-Steuerelement aktives UI-Element hinzu
        /// </summary>
        private void B_AddSeason_Click(object sender, EventArgs e)
        {
            AddUserControl(P_ASeasonBody, new UCSeasonprofile(this, false), lSesonprofile);
        }

        /// <summary>
        /// Entfernt ein Season-steuerelement aktives UI-Element
        /// </summary>
        private void B_RemoveSeason_Click(object sender, EventArgs e)
        {
            RemoveUserControl(P_ASeasonBody, lSesonprofile);
        }

        /// <summary>
        /// Fügt ein neues Spezialfeiertage-Steuerelement hinzu
        /// </summary>
        private void B_SpecialAdd_Click(object sender, EventArgs e)
        {
            // Special days have no active or passive side, so one panel and one list serve for
            // both.
            AddUserControl(P_SpecialBody, new UCSpecialprofil(this), lSpecialprofile);
        }

        /// <summary>
        /// Entfernt einen Special_day-Steuerelement eines Panels
        /// </summary>
        private void B_SpecialRemove_Click(object sender, EventArgs e)
        {
            RemoveUserControl(P_SpecialBody, lSpecialprofile);
        }

        /// <summary>
        /// Test/Fix der Eingabe auf den vereinbarten Name/Nummern-Format beim aktiven Kalendernamen
        /// </summary>
        private void TB_ACalendarName_TextChanged(object sender, EventArgs e)
        {
            // Each text change is checked. On failure the text is forced to start with "00", which
            // fires this handler again with the corrected text.
            if (!IsCorrect(TB_ACalendarName))
            {
                UpdateWrongText(TB_ACalendarName);
            }
        }

        /// <summary>
        /// Korrigiert die Eingabe, sodass sie mit "00" beginnt.
        /// </summary>
        private void UpdateWrongText(TextBox tb)
        {
            // Text shorter than two characters becomes "00". For example, "0" becomes "00", and so
            // does an empty box.
            if (tb.Text.Length < 2)
            {
                tb.Text = "00";
                return;
            }
            // The first two characters are replaced, not prefixed: "AB1234" becomes "001234", so
            // the length stays within MaxLength 8.
            if (!tb.Text.StartsWith("00"))
            {
                // Assigning Text fires TextChanged again. The new text starts with "00", so a
                // second pass through this method changes nothing and the recursion ends.
                tb.Text = "00" + tb.Text.Substring(2);
                return;
            }
        }

        /// <summary>
        /// Test/Fix der Eingabe auf den vereinbarten Name/Nummern-Format beim passiven Kalendernamen
        /// </summary>
        private void TB_PCalendarName_TextChanged(object sender, EventArgs e)
        {
            // Same check and fix-up as for the active name, here on the passive calendar's name
            // box.
            if (!IsCorrect(TB_PCalendarName))
            {
                UpdateWrongText(TB_PCalendarName);
            }
        }

        /// <summary>
        /// Test/Fix der Eingabe auf den vereinbarten Name/Nummern-Format beim Speziell-Tage-Kalendernamen
        /// </summary>
        private void TB_SpecialName_TextChanged(object sender, EventArgs e)
        {
            // Same check and fix-up, here on the special-day calendar's name box.
            if (!IsCorrect(TB_SpecialName))
            {
                UpdateWrongText(TB_SpecialName);
            }
        }
        #endregion

        #region Designer Object
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TP_Active;
        private System.Windows.Forms.Panel P_ASeason;
        private System.Windows.Forms.Panel P_ASeasonMenu;
        private System.Windows.Forms.Label L_ASeasonMenu;
        private System.Windows.Forms.Panel P_AWeek;
        private System.Windows.Forms.Panel P_AWeekMenu;
        private System.Windows.Forms.Label L_AWeekMenu;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel P_ADay;
        private System.Windows.Forms.Panel P_ADayMenu;
        private System.Windows.Forms.Label L_ADayMenu;
        private System.Windows.Forms.TabPage TP_Passive;
        private System.Windows.Forms.Button B_ASeasonAdd;
        private System.Windows.Forms.Button B_ASeasonRemove;
        private System.Windows.Forms.Button B_AWeekAdd;
        private System.Windows.Forms.Button B_AWeekRemove;
        private System.Windows.Forms.Button B_ADayAdd;
        private System.Windows.Forms.Button B_ADayRemove;
        private System.Windows.Forms.Panel P_ADayBody;
        private System.Windows.Forms.Panel P_AWeekBody;
        private System.Windows.Forms.Panel P_ASeasonBody;
        private System.Windows.Forms.Panel P_ABody;
        /// <summary>
        /// In InitializeComponent this box gets AccessibleDescription "char006", MaxLength 8 and
        /// the start text "00", which together match the IsCorrect and UpdateWrongText rules.
        /// </summary>
        private System.Windows.Forms.TextBox TB_ACalendarName;
        private System.Windows.Forms.Label L_ACalendarName;
        private System.Windows.Forms.Panel P_PBody;
        private System.Windows.Forms.Panel P_PSeason;
        private System.Windows.Forms.Panel P_PSeasonBody;
        private System.Windows.Forms.Panel P_PSeasonMenu;
        private System.Windows.Forms.Button B_PSeasonAdd;
        private System.Windows.Forms.Button B_PSeasonRemove;
        private System.Windows.Forms.Label L_PSeasonMenu;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel P_PWeek;
        private System.Windows.Forms.Panel P_PWeekBody;
        private System.Windows.Forms.Panel P_PWeekMenu;
        private System.Windows.Forms.Button B_PWeekAdd;
        private System.Windows.Forms.Button B_PWeekRemove;
        private System.Windows.Forms.Label L_PWeekMenu;
        private System.Windows.Forms.Panel P_PDay;
        private System.Windows.Forms.Panel P_PDayBody;
        private System.Windows.Forms.Panel P_PDayMenu;
        private System.Windows.Forms.Button B_PDayAdd;
        private System.Windows.Forms.Button B_PDayRemove;
        private System.Windows.Forms.Label L_PDayMenu;
        private System.Windows.Forms.TextBox TB_PCalendarName;
        private System.Windows.Forms.Label L_PCalendarName;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// ShowCheckBox is on. The checkbox decides whether TarifProgramToHexSequence writes the
        /// picked time or the encoded DateTime.MinValue, and the loader compares against this
        /// picker's MinDate.
        /// </summary>
        private System.Windows.Forms.DateTimePicker DTP_PassiveActivation;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.Splitter splitter6;
        private System.Windows.Forms.TabPage TP_Special;
        private System.Windows.Forms.Panel P_SBody;
        private System.Windows.Forms.Panel P_Special;
        private System.Windows.Forms.Panel P_SpecialBody;
        private System.Windows.Forms.Panel P_SpecialMenu;
        private System.Windows.Forms.Button B_SpecialAdd;
        private System.Windows.Forms.Button B_SpecialRemove;
        private System.Windows.Forms.Label L_SpecialMenu;
        private System.Windows.Forms.TextBox TB_SpecialName;
        private System.Windows.Forms.Label L_SpecialName;
        private System.Windows.Forms.Label L_Info;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel TLP_AHead;
        private System.Windows.Forms.TableLayoutPanel TLP_PHead;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel TLP_Spec;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The dynamic profile controls are
            // disposed in InitTarifUI and RemoveUserControl, or as children of their panels.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTarif));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TB_ACalendarName = new System.Windows.Forms.TextBox();
            this.TB_PCalendarName = new System.Windows.Forms.TextBox();
            this.TB_SpecialName = new System.Windows.Forms.TextBox();
            this.P_Body = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TP_Active = new System.Windows.Forms.TabPage();
            this.P_ABody = new System.Windows.Forms.Panel();
            this.P_ASeason = new System.Windows.Forms.Panel();
            this.P_ASeasonBody = new System.Windows.Forms.Panel();
            this.P_ASeasonMenu = new System.Windows.Forms.Panel();
            this.B_ASeasonAdd = new System.Windows.Forms.Button();
            this.B_ASeasonRemove = new System.Windows.Forms.Button();
            this.L_ASeasonMenu = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.P_AWeek = new System.Windows.Forms.Panel();
            this.P_AWeekBody = new System.Windows.Forms.Panel();
            this.P_AWeekMenu = new System.Windows.Forms.Panel();
            this.B_AWeekAdd = new System.Windows.Forms.Button();
            this.B_AWeekRemove = new System.Windows.Forms.Button();
            this.L_AWeekMenu = new System.Windows.Forms.Label();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.P_ADay = new System.Windows.Forms.Panel();
            this.P_ADayBody = new System.Windows.Forms.Panel();
            this.P_ADayMenu = new System.Windows.Forms.Panel();
            this.B_ADayAdd = new System.Windows.Forms.Button();
            this.B_ADayRemove = new System.Windows.Forms.Button();
            this.L_ADayMenu = new System.Windows.Forms.Label();
            this.TLP_AHead = new System.Windows.Forms.TableLayoutPanel();
            this.L_ACalendarName = new System.Windows.Forms.Label();
            this.L_Info = new System.Windows.Forms.Label();
            this.TP_Passive = new System.Windows.Forms.TabPage();
            this.P_PBody = new System.Windows.Forms.Panel();
            this.P_PSeason = new System.Windows.Forms.Panel();
            this.P_PSeasonBody = new System.Windows.Forms.Panel();
            this.P_PSeasonMenu = new System.Windows.Forms.Panel();
            this.B_PSeasonAdd = new System.Windows.Forms.Button();
            this.B_PSeasonRemove = new System.Windows.Forms.Button();
            this.L_PSeasonMenu = new System.Windows.Forms.Label();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.P_PWeek = new System.Windows.Forms.Panel();
            this.P_PWeekBody = new System.Windows.Forms.Panel();
            this.P_PWeekMenu = new System.Windows.Forms.Panel();
            this.B_PWeekAdd = new System.Windows.Forms.Button();
            this.B_PWeekRemove = new System.Windows.Forms.Button();
            this.L_PWeekMenu = new System.Windows.Forms.Label();
            this.splitter6 = new System.Windows.Forms.Splitter();
            this.P_PDay = new System.Windows.Forms.Panel();
            this.P_PDayBody = new System.Windows.Forms.Panel();
            this.P_PDayMenu = new System.Windows.Forms.Panel();
            this.B_PDayAdd = new System.Windows.Forms.Button();
            this.B_PDayRemove = new System.Windows.Forms.Button();
            this.L_PDayMenu = new System.Windows.Forms.Label();
            this.TLP_PHead = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DTP_PassiveActivation = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.L_PCalendarName = new System.Windows.Forms.Label();
            this.TP_Special = new System.Windows.Forms.TabPage();
            this.P_SBody = new System.Windows.Forms.Panel();
            this.P_Special = new System.Windows.Forms.Panel();
            this.P_SpecialBody = new System.Windows.Forms.Panel();
            this.P_SpecialMenu = new System.Windows.Forms.Panel();
            this.B_SpecialAdd = new System.Windows.Forms.Button();
            this.B_SpecialRemove = new System.Windows.Forms.Button();
            this.L_SpecialMenu = new System.Windows.Forms.Label();
            this.TLP_Spec = new System.Windows.Forms.TableLayoutPanel();
            this.L_SpecialName = new System.Windows.Forms.Label();
            this.P_Body.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TP_Active.SuspendLayout();
            this.P_ABody.SuspendLayout();
            this.P_ASeason.SuspendLayout();
            this.P_ASeasonMenu.SuspendLayout();
            this.P_AWeek.SuspendLayout();
            this.P_AWeekMenu.SuspendLayout();
            this.P_ADay.SuspendLayout();
            this.P_ADayMenu.SuspendLayout();
            this.TLP_AHead.SuspendLayout();
            this.TP_Passive.SuspendLayout();
            this.P_PBody.SuspendLayout();
            this.P_PSeason.SuspendLayout();
            this.P_PSeasonMenu.SuspendLayout();
            this.P_PWeek.SuspendLayout();
            this.P_PWeekMenu.SuspendLayout();
            this.P_PDay.SuspendLayout();
            this.P_PDayMenu.SuspendLayout();
            this.TLP_PHead.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TP_Special.SuspendLayout();
            this.P_SBody.SuspendLayout();
            this.P_Special.SuspendLayout();
            this.P_SpecialMenu.SuspendLayout();
            this.TLP_Spec.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_ACalendarName
            // 
            this.TB_ACalendarName.AccessibleDescription = "char006";
            this.TB_ACalendarName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_ACalendarName.Location = new System.Drawing.Point(63, 3);
            this.TB_ACalendarName.MaxLength = 8;
            this.TB_ACalendarName.Name = "TB_ACalendarName";
            this.TB_ACalendarName.Size = new System.Drawing.Size(194, 23);
            this.TB_ACalendarName.TabIndex = 3;
            this.TB_ACalendarName.Text = "00";
            this.toolTip1.SetToolTip(this.TB_ACalendarName, "Name muss aus acht Zeichen bestehen");
            this.TB_ACalendarName.TextChanged += new System.EventHandler(this.TB_ACalendarName_TextChanged);
            // 
            // TB_PCalendarName
            // 
            this.TB_PCalendarName.AccessibleDescription = "char006";
            this.TB_PCalendarName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_PCalendarName.Location = new System.Drawing.Point(63, 3);
            this.TB_PCalendarName.MaxLength = 8;
            this.TB_PCalendarName.Name = "TB_PCalendarName";
            this.TB_PCalendarName.Size = new System.Drawing.Size(194, 23);
            this.TB_PCalendarName.TabIndex = 3;
            this.TB_PCalendarName.Text = "00";
            this.toolTip1.SetToolTip(this.TB_PCalendarName, "Name muss aus acht Zeichen bestehen");
            this.TB_PCalendarName.TextChanged += new System.EventHandler(this.TB_PCalendarName_TextChanged);
            // 
            // TB_SpecialName
            // 
            this.TB_SpecialName.AccessibleDescription = "char006";
            this.TB_SpecialName.Dock = System.Windows.Forms.DockStyle.Left;
            this.TB_SpecialName.Location = new System.Drawing.Point(63, 3);
            this.TB_SpecialName.MaxLength = 8;
            this.TB_SpecialName.Name = "TB_SpecialName";
            this.TB_SpecialName.Size = new System.Drawing.Size(194, 23);
            this.TB_SpecialName.TabIndex = 3;
            this.TB_SpecialName.Text = "00";
            this.toolTip1.SetToolTip(this.TB_SpecialName, "Name muss aus acht Zeichen bestehen");
            this.TB_SpecialName.TextChanged += new System.EventHandler(this.TB_SpecialName_TextChanged);
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.tabControl1);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Location = new System.Drawing.Point(0, 0);
            this.P_Body.Margin = new System.Windows.Forms.Padding(0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new System.Drawing.Size(1100, 579);
            this.P_Body.TabIndex = 13;
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.TP_Active);
            this.tabControl1.Controls.Add(this.TP_Passive);
            this.tabControl1.Controls.Add(this.TP_Special);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1100, 579);
            this.tabControl1.TabIndex = 0;
            // 
            // TP_Active
            // 
            this.TP_Active.BackColor = System.Drawing.Color.Transparent;
            this.TP_Active.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.TP_Active.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TP_Active.Controls.Add(this.P_ABody);
            this.TP_Active.Controls.Add(this.TLP_AHead);
            this.TP_Active.Location = new System.Drawing.Point(4, 28);
            this.TP_Active.Name = "TP_Active";
            this.TP_Active.Padding = new System.Windows.Forms.Padding(3);
            this.TP_Active.Size = new System.Drawing.Size(1092, 547);
            this.TP_Active.TabIndex = 0;
            this.TP_Active.Text = "Aktiver Tarif";
            // 
            // P_ABody
            // 
            this.P_ABody.BackColor = System.Drawing.Color.Transparent;
            this.P_ABody.Controls.Add(this.P_ASeason);
            this.P_ABody.Controls.Add(this.splitter1);
            this.P_ABody.Controls.Add(this.P_AWeek);
            this.P_ABody.Controls.Add(this.splitter5);
            this.P_ABody.Controls.Add(this.P_ADay);
            this.P_ABody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ABody.Location = new System.Drawing.Point(3, 38);
            this.P_ABody.Name = "P_ABody";
            this.P_ABody.Size = new System.Drawing.Size(1086, 506);
            this.P_ABody.TabIndex = 0;
            // 
            // P_ASeason
            // 
            this.P_ASeason.BackColor = System.Drawing.Color.Transparent;
            this.P_ASeason.Controls.Add(this.P_ASeasonBody);
            this.P_ASeason.Controls.Add(this.P_ASeasonMenu);
            this.P_ASeason.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_ASeason.Location = new System.Drawing.Point(526, 0);
            this.P_ASeason.Name = "P_ASeason";
            this.P_ASeason.Size = new System.Drawing.Size(470, 506);
            this.P_ASeason.TabIndex = 4;
            // 
            // P_ASeasonBody
            // 
            this.P_ASeasonBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_ASeasonBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ASeasonBody.Location = new System.Drawing.Point(0, 32);
            this.P_ASeasonBody.Name = "P_ASeasonBody";
            this.P_ASeasonBody.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.P_ASeasonBody.Size = new System.Drawing.Size(470, 474);
            this.P_ASeasonBody.TabIndex = 3;
            // 
            // P_ASeasonMenu
            // 
            this.P_ASeasonMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_ASeasonMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_ASeasonMenu.Controls.Add(this.B_ASeasonAdd);
            this.P_ASeasonMenu.Controls.Add(this.B_ASeasonRemove);
            this.P_ASeasonMenu.Controls.Add(this.L_ASeasonMenu);
            this.P_ASeasonMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_ASeasonMenu.ForeColor = System.Drawing.Color.White;
            this.P_ASeasonMenu.Location = new System.Drawing.Point(0, 0);
            this.P_ASeasonMenu.Name = "P_ASeasonMenu";
            this.P_ASeasonMenu.Size = new System.Drawing.Size(470, 32);
            this.P_ASeasonMenu.TabIndex = 1;
            // 
            // B_ASeasonAdd
            // 
            this.B_ASeasonAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_ASeasonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_ASeasonAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ASeasonAdd.ForeColor = System.Drawing.Color.Black;
            this.B_ASeasonAdd.Location = new System.Drawing.Point(398, 0);
            this.B_ASeasonAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_ASeasonAdd.Name = "B_ASeasonAdd";
            this.B_ASeasonAdd.Size = new System.Drawing.Size(35, 30);
            this.B_ASeasonAdd.TabIndex = 6;
            this.B_ASeasonAdd.Text = "+";
            this.B_ASeasonAdd.UseCompatibleTextRendering = true;
            this.B_ASeasonAdd.UseVisualStyleBackColor = true;
            this.B_ASeasonAdd.Click += new System.EventHandler(this.B_AddSeason_Click);
            // 
            // B_ASeasonRemove
            // 
            this.B_ASeasonRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_ASeasonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_ASeasonRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ASeasonRemove.ForeColor = System.Drawing.Color.Black;
            this.B_ASeasonRemove.Location = new System.Drawing.Point(433, 0);
            this.B_ASeasonRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_ASeasonRemove.Name = "B_ASeasonRemove";
            this.B_ASeasonRemove.Size = new System.Drawing.Size(35, 30);
            this.B_ASeasonRemove.TabIndex = 7;
            this.B_ASeasonRemove.Text = "-";
            this.B_ASeasonRemove.UseCompatibleTextRendering = true;
            this.B_ASeasonRemove.UseVisualStyleBackColor = true;
            this.B_ASeasonRemove.Click += new System.EventHandler(this.B_RemoveSeason_Click);
            // 
            // L_ASeasonMenu
            // 
            this.L_ASeasonMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_ASeasonMenu.Location = new System.Drawing.Point(0, 0);
            this.L_ASeasonMenu.Name = "L_ASeasonMenu";
            this.L_ASeasonMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_ASeasonMenu.Size = new System.Drawing.Size(468, 30);
            this.L_ASeasonMenu.TabIndex = 1;
            this.L_ASeasonMenu.Text = "SAISONPROFILE";
            this.L_ASeasonMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(523, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 506);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // P_AWeek
            // 
            this.P_AWeek.BackColor = System.Drawing.Color.Transparent;
            this.P_AWeek.Controls.Add(this.P_AWeekBody);
            this.P_AWeek.Controls.Add(this.P_AWeekMenu);
            this.P_AWeek.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_AWeek.Location = new System.Drawing.Point(263, 0);
            this.P_AWeek.Name = "P_AWeek";
            this.P_AWeek.Size = new System.Drawing.Size(260, 506);
            this.P_AWeek.TabIndex = 2;
            // 
            // P_AWeekBody
            // 
            this.P_AWeekBody.AutoSize = true;
            this.P_AWeekBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_AWeekBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_AWeekBody.Location = new System.Drawing.Point(0, 32);
            this.P_AWeekBody.Name = "P_AWeekBody";
            this.P_AWeekBody.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.P_AWeekBody.Size = new System.Drawing.Size(260, 474);
            this.P_AWeekBody.TabIndex = 2;
            // 
            // P_AWeekMenu
            // 
            this.P_AWeekMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_AWeekMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_AWeekMenu.Controls.Add(this.B_AWeekAdd);
            this.P_AWeekMenu.Controls.Add(this.B_AWeekRemove);
            this.P_AWeekMenu.Controls.Add(this.L_AWeekMenu);
            this.P_AWeekMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_AWeekMenu.Location = new System.Drawing.Point(0, 0);
            this.P_AWeekMenu.Name = "P_AWeekMenu";
            this.P_AWeekMenu.Size = new System.Drawing.Size(260, 32);
            this.P_AWeekMenu.TabIndex = 1;
            // 
            // B_AWeekAdd
            // 
            this.B_AWeekAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_AWeekAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_AWeekAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_AWeekAdd.Location = new System.Drawing.Point(188, 0);
            this.B_AWeekAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_AWeekAdd.Name = "B_AWeekAdd";
            this.B_AWeekAdd.Size = new System.Drawing.Size(35, 30);
            this.B_AWeekAdd.TabIndex = 4;
            this.B_AWeekAdd.Text = "+";
            this.B_AWeekAdd.UseCompatibleTextRendering = true;
            this.B_AWeekAdd.UseVisualStyleBackColor = true;
            this.B_AWeekAdd.Click += new System.EventHandler(this.B_AddWochenprofil_Click);
            // 
            // B_AWeekRemove
            // 
            this.B_AWeekRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_AWeekRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_AWeekRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_AWeekRemove.Location = new System.Drawing.Point(223, 0);
            this.B_AWeekRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_AWeekRemove.Name = "B_AWeekRemove";
            this.B_AWeekRemove.Size = new System.Drawing.Size(35, 30);
            this.B_AWeekRemove.TabIndex = 5;
            this.B_AWeekRemove.Text = "-";
            this.B_AWeekRemove.UseCompatibleTextRendering = true;
            this.B_AWeekRemove.UseVisualStyleBackColor = true;
            this.B_AWeekRemove.Click += new System.EventHandler(this.B_RemoveWochenprofil_Click);
            // 
            // L_AWeekMenu
            // 
            this.L_AWeekMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_AWeekMenu.ForeColor = System.Drawing.Color.White;
            this.L_AWeekMenu.Location = new System.Drawing.Point(0, 0);
            this.L_AWeekMenu.Name = "L_AWeekMenu";
            this.L_AWeekMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_AWeekMenu.Size = new System.Drawing.Size(258, 30);
            this.L_AWeekMenu.TabIndex = 1;
            this.L_AWeekMenu.Text = "WOCHENPROFILE";
            this.L_AWeekMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter5
            // 
            this.splitter5.Location = new System.Drawing.Point(260, 0);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(3, 506);
            this.splitter5.TabIndex = 0;
            this.splitter5.TabStop = false;
            // 
            // P_ADay
            // 
            this.P_ADay.BackColor = System.Drawing.Color.Transparent;
            this.P_ADay.Controls.Add(this.P_ADayBody);
            this.P_ADay.Controls.Add(this.P_ADayMenu);
            this.P_ADay.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_ADay.Location = new System.Drawing.Point(0, 0);
            this.P_ADay.Name = "P_ADay";
            this.P_ADay.Size = new System.Drawing.Size(260, 506);
            this.P_ADay.TabIndex = 0;
            // 
            // P_ADayBody
            // 
            this.P_ADayBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_ADayBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_ADayBody.Location = new System.Drawing.Point(0, 32);
            this.P_ADayBody.Name = "P_ADayBody";
            this.P_ADayBody.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.P_ADayBody.Size = new System.Drawing.Size(260, 474);
            this.P_ADayBody.TabIndex = 1;
            // 
            // P_ADayMenu
            // 
            this.P_ADayMenu.BackColor = System.Drawing.Color.Transparent;
            this.P_ADayMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_ADayMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_ADayMenu.Controls.Add(this.B_ADayAdd);
            this.P_ADayMenu.Controls.Add(this.B_ADayRemove);
            this.P_ADayMenu.Controls.Add(this.L_ADayMenu);
            this.P_ADayMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_ADayMenu.ForeColor = System.Drawing.Color.White;
            this.P_ADayMenu.Location = new System.Drawing.Point(0, 0);
            this.P_ADayMenu.Name = "P_ADayMenu";
            this.P_ADayMenu.Size = new System.Drawing.Size(260, 32);
            this.P_ADayMenu.TabIndex = 0;
            // 
            // B_ADayAdd
            // 
            this.B_ADayAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_ADayAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_ADayAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ADayAdd.ForeColor = System.Drawing.Color.Black;
            this.B_ADayAdd.Location = new System.Drawing.Point(188, 0);
            this.B_ADayAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_ADayAdd.Name = "B_ADayAdd";
            this.B_ADayAdd.Size = new System.Drawing.Size(35, 30);
            this.B_ADayAdd.TabIndex = 2;
            this.B_ADayAdd.Text = "+";
            this.B_ADayAdd.UseCompatibleTextRendering = true;
            this.B_ADayAdd.UseVisualStyleBackColor = true;
            this.B_ADayAdd.Click += new System.EventHandler(this.B_AddTagesprofil_Click);
            // 
            // B_ADayRemove
            // 
            this.B_ADayRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_ADayRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_ADayRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ADayRemove.ForeColor = System.Drawing.Color.Black;
            this.B_ADayRemove.Location = new System.Drawing.Point(223, 0);
            this.B_ADayRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_ADayRemove.Name = "B_ADayRemove";
            this.B_ADayRemove.Size = new System.Drawing.Size(35, 30);
            this.B_ADayRemove.TabIndex = 3;
            this.B_ADayRemove.Text = "-";
            this.B_ADayRemove.UseCompatibleTextRendering = true;
            this.B_ADayRemove.UseVisualStyleBackColor = true;
            this.B_ADayRemove.Click += new System.EventHandler(this.B_RemoveTagesprofil_Click);
            // 
            // L_ADayMenu
            // 
            this.L_ADayMenu.BackColor = System.Drawing.Color.Transparent;
            this.L_ADayMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_ADayMenu.Location = new System.Drawing.Point(0, 0);
            this.L_ADayMenu.Name = "L_ADayMenu";
            this.L_ADayMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_ADayMenu.Size = new System.Drawing.Size(258, 30);
            this.L_ADayMenu.TabIndex = 0;
            this.L_ADayMenu.Text = "TAGESPROFILE";
            this.L_ADayMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TLP_AHead
            // 
            this.TLP_AHead.ColumnCount = 3;
            this.TLP_AHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TLP_AHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TLP_AHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP_AHead.Controls.Add(this.L_ACalendarName, 0, 0);
            this.TLP_AHead.Controls.Add(this.L_Info, 2, 0);
            this.TLP_AHead.Controls.Add(this.TB_ACalendarName, 1, 0);
            this.TLP_AHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.TLP_AHead.Location = new System.Drawing.Point(3, 3);
            this.TLP_AHead.Name = "TLP_AHead";
            this.TLP_AHead.RowCount = 1;
            this.TLP_AHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_AHead.Size = new System.Drawing.Size(1086, 35);
            this.TLP_AHead.TabIndex = 5;
            // 
            // L_ACalendarName
            // 
            this.L_ACalendarName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_ACalendarName.Location = new System.Drawing.Point(3, 0);
            this.L_ACalendarName.Name = "L_ACalendarName";
            this.L_ACalendarName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.L_ACalendarName.Size = new System.Drawing.Size(54, 35);
            this.L_ACalendarName.TabIndex = 2;
            this.L_ACalendarName.Text = "Name:";
            // 
            // L_Info
            // 
            this.L_Info.AutoSize = true;
            this.L_Info.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Info.Location = new System.Drawing.Point(263, 0);
            this.L_Info.Name = "L_Info";
            this.L_Info.Size = new System.Drawing.Size(685, 30);
            this.L_Info.TabIndex = 4;
            this.L_Info.Text = resources.GetString("L_Info.Text");
            // 
            // TP_Passive
            // 
            this.TP_Passive.BackColor = System.Drawing.Color.Transparent;
            this.TP_Passive.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.TP_Passive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TP_Passive.Controls.Add(this.P_PBody);
            this.TP_Passive.Controls.Add(this.TLP_PHead);
            this.TP_Passive.Location = new System.Drawing.Point(4, 28);
            this.TP_Passive.Name = "TP_Passive";
            this.TP_Passive.Padding = new System.Windows.Forms.Padding(3);
            this.TP_Passive.Size = new System.Drawing.Size(1092, 547);
            this.TP_Passive.TabIndex = 1;
            this.TP_Passive.Text = "Passiver Tarif";
            // 
            // P_PBody
            // 
            this.P_PBody.BackColor = System.Drawing.Color.Transparent;
            this.P_PBody.Controls.Add(this.P_PSeason);
            this.P_PBody.Controls.Add(this.splitter3);
            this.P_PBody.Controls.Add(this.P_PWeek);
            this.P_PBody.Controls.Add(this.splitter6);
            this.P_PBody.Controls.Add(this.P_PDay);
            this.P_PBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_PBody.Location = new System.Drawing.Point(3, 38);
            this.P_PBody.Name = "P_PBody";
            this.P_PBody.Size = new System.Drawing.Size(1086, 506);
            this.P_PBody.TabIndex = 1;
            // 
            // P_PSeason
            // 
            this.P_PSeason.BackColor = System.Drawing.Color.Transparent;
            this.P_PSeason.Controls.Add(this.P_PSeasonBody);
            this.P_PSeason.Controls.Add(this.P_PSeasonMenu);
            this.P_PSeason.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_PSeason.Location = new System.Drawing.Point(526, 0);
            this.P_PSeason.Name = "P_PSeason";
            this.P_PSeason.Size = new System.Drawing.Size(470, 506);
            this.P_PSeason.TabIndex = 4;
            // 
            // P_PSeasonBody
            // 
            this.P_PSeasonBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_PSeasonBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_PSeasonBody.Location = new System.Drawing.Point(0, 32);
            this.P_PSeasonBody.Name = "P_PSeasonBody";
            this.P_PSeasonBody.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.P_PSeasonBody.Size = new System.Drawing.Size(470, 474);
            this.P_PSeasonBody.TabIndex = 3;
            // 
            // P_PSeasonMenu
            // 
            this.P_PSeasonMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_PSeasonMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_PSeasonMenu.Controls.Add(this.B_PSeasonAdd);
            this.P_PSeasonMenu.Controls.Add(this.B_PSeasonRemove);
            this.P_PSeasonMenu.Controls.Add(this.L_PSeasonMenu);
            this.P_PSeasonMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_PSeasonMenu.Location = new System.Drawing.Point(0, 0);
            this.P_PSeasonMenu.Name = "P_PSeasonMenu";
            this.P_PSeasonMenu.Size = new System.Drawing.Size(470, 32);
            this.P_PSeasonMenu.TabIndex = 1;
            // 
            // B_PSeasonAdd
            // 
            this.B_PSeasonAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_PSeasonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_PSeasonAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_PSeasonAdd.Location = new System.Drawing.Point(398, 0);
            this.B_PSeasonAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_PSeasonAdd.Name = "B_PSeasonAdd";
            this.B_PSeasonAdd.Size = new System.Drawing.Size(35, 30);
            this.B_PSeasonAdd.TabIndex = 6;
            this.B_PSeasonAdd.Text = "+";
            this.B_PSeasonAdd.UseCompatibleTextRendering = true;
            this.B_PSeasonAdd.UseVisualStyleBackColor = true;
            this.B_PSeasonAdd.Click += new System.EventHandler(this.B_PSeasonAdd_Click);
            // 
            // B_PSeasonRemove
            // 
            this.B_PSeasonRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_PSeasonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_PSeasonRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_PSeasonRemove.Location = new System.Drawing.Point(433, 0);
            this.B_PSeasonRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_PSeasonRemove.Name = "B_PSeasonRemove";
            this.B_PSeasonRemove.Size = new System.Drawing.Size(35, 30);
            this.B_PSeasonRemove.TabIndex = 7;
            this.B_PSeasonRemove.Text = "-";
            this.B_PSeasonRemove.UseCompatibleTextRendering = true;
            this.B_PSeasonRemove.UseVisualStyleBackColor = true;
            this.B_PSeasonRemove.Click += new System.EventHandler(this.B_PSeasonRemove_Click);
            // 
            // L_PSeasonMenu
            // 
            this.L_PSeasonMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_PSeasonMenu.ForeColor = System.Drawing.Color.White;
            this.L_PSeasonMenu.Location = new System.Drawing.Point(0, 0);
            this.L_PSeasonMenu.Name = "L_PSeasonMenu";
            this.L_PSeasonMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_PSeasonMenu.Size = new System.Drawing.Size(468, 30);
            this.L_PSeasonMenu.TabIndex = 1;
            this.L_PSeasonMenu.Text = "SAISONPROFILE";
            this.L_PSeasonMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(523, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 506);
            this.splitter3.TabIndex = 6;
            this.splitter3.TabStop = false;
            // 
            // P_PWeek
            // 
            this.P_PWeek.BackColor = System.Drawing.Color.Transparent;
            this.P_PWeek.Controls.Add(this.P_PWeekBody);
            this.P_PWeek.Controls.Add(this.P_PWeekMenu);
            this.P_PWeek.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_PWeek.Location = new System.Drawing.Point(263, 0);
            this.P_PWeek.Name = "P_PWeek";
            this.P_PWeek.Size = new System.Drawing.Size(260, 506);
            this.P_PWeek.TabIndex = 2;
            // 
            // P_PWeekBody
            // 
            this.P_PWeekBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_PWeekBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_PWeekBody.Location = new System.Drawing.Point(0, 32);
            this.P_PWeekBody.Name = "P_PWeekBody";
            this.P_PWeekBody.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.P_PWeekBody.Size = new System.Drawing.Size(260, 474);
            this.P_PWeekBody.TabIndex = 2;
            // 
            // P_PWeekMenu
            // 
            this.P_PWeekMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_PWeekMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_PWeekMenu.Controls.Add(this.B_PWeekAdd);
            this.P_PWeekMenu.Controls.Add(this.B_PWeekRemove);
            this.P_PWeekMenu.Controls.Add(this.L_PWeekMenu);
            this.P_PWeekMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_PWeekMenu.Location = new System.Drawing.Point(0, 0);
            this.P_PWeekMenu.Name = "P_PWeekMenu";
            this.P_PWeekMenu.Size = new System.Drawing.Size(260, 32);
            this.P_PWeekMenu.TabIndex = 1;
            // 
            // B_PWeekAdd
            // 
            this.B_PWeekAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_PWeekAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_PWeekAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_PWeekAdd.Location = new System.Drawing.Point(188, 0);
            this.B_PWeekAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_PWeekAdd.Name = "B_PWeekAdd";
            this.B_PWeekAdd.Size = new System.Drawing.Size(35, 30);
            this.B_PWeekAdd.TabIndex = 4;
            this.B_PWeekAdd.Text = "+";
            this.B_PWeekAdd.UseCompatibleTextRendering = true;
            this.B_PWeekAdd.UseVisualStyleBackColor = true;
            this.B_PWeekAdd.Click += new System.EventHandler(this.B_PWeekAdd_Click);
            // 
            // B_PWeekRemove
            // 
            this.B_PWeekRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_PWeekRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_PWeekRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_PWeekRemove.Location = new System.Drawing.Point(223, 0);
            this.B_PWeekRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_PWeekRemove.Name = "B_PWeekRemove";
            this.B_PWeekRemove.Size = new System.Drawing.Size(35, 30);
            this.B_PWeekRemove.TabIndex = 5;
            this.B_PWeekRemove.Text = "-";
            this.B_PWeekRemove.UseCompatibleTextRendering = true;
            this.B_PWeekRemove.UseVisualStyleBackColor = true;
            this.B_PWeekRemove.Click += new System.EventHandler(this.B_PWeekRemove_Click);
            // 
            // L_PWeekMenu
            // 
            this.L_PWeekMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_PWeekMenu.ForeColor = System.Drawing.Color.White;
            this.L_PWeekMenu.Location = new System.Drawing.Point(0, 0);
            this.L_PWeekMenu.Name = "L_PWeekMenu";
            this.L_PWeekMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_PWeekMenu.Size = new System.Drawing.Size(258, 30);
            this.L_PWeekMenu.TabIndex = 1;
            this.L_PWeekMenu.Text = "WOCHENPROFILE";
            this.L_PWeekMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter6
            // 
            this.splitter6.Location = new System.Drawing.Point(260, 0);
            this.splitter6.Name = "splitter6";
            this.splitter6.Size = new System.Drawing.Size(3, 506);
            this.splitter6.TabIndex = 0;
            this.splitter6.TabStop = false;
            // 
            // P_PDay
            // 
            this.P_PDay.BackColor = System.Drawing.Color.Transparent;
            this.P_PDay.Controls.Add(this.P_PDayBody);
            this.P_PDay.Controls.Add(this.P_PDayMenu);
            this.P_PDay.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_PDay.Location = new System.Drawing.Point(0, 0);
            this.P_PDay.Name = "P_PDay";
            this.P_PDay.Size = new System.Drawing.Size(260, 506);
            this.P_PDay.TabIndex = 0;
            // 
            // P_PDayBody
            // 
            this.P_PDayBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_PDayBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_PDayBody.Location = new System.Drawing.Point(0, 32);
            this.P_PDayBody.Name = "P_PDayBody";
            this.P_PDayBody.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.P_PDayBody.Size = new System.Drawing.Size(260, 474);
            this.P_PDayBody.TabIndex = 1;
            // 
            // P_PDayMenu
            // 
            this.P_PDayMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_PDayMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_PDayMenu.Controls.Add(this.B_PDayAdd);
            this.P_PDayMenu.Controls.Add(this.B_PDayRemove);
            this.P_PDayMenu.Controls.Add(this.L_PDayMenu);
            this.P_PDayMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_PDayMenu.Location = new System.Drawing.Point(0, 0);
            this.P_PDayMenu.Name = "P_PDayMenu";
            this.P_PDayMenu.Size = new System.Drawing.Size(260, 32);
            this.P_PDayMenu.TabIndex = 0;
            // 
            // B_PDayAdd
            // 
            this.B_PDayAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_PDayAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_PDayAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_PDayAdd.Location = new System.Drawing.Point(188, 0);
            this.B_PDayAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_PDayAdd.Name = "B_PDayAdd";
            this.B_PDayAdd.Size = new System.Drawing.Size(35, 30);
            this.B_PDayAdd.TabIndex = 2;
            this.B_PDayAdd.Text = "+";
            this.B_PDayAdd.UseCompatibleTextRendering = true;
            this.B_PDayAdd.UseVisualStyleBackColor = true;
            this.B_PDayAdd.Click += new System.EventHandler(this.B_PDayAdd_Click);
            // 
            // B_PDayRemove
            // 
            this.B_PDayRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_PDayRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_PDayRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_PDayRemove.Location = new System.Drawing.Point(223, 0);
            this.B_PDayRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_PDayRemove.Name = "B_PDayRemove";
            this.B_PDayRemove.Size = new System.Drawing.Size(35, 30);
            this.B_PDayRemove.TabIndex = 3;
            this.B_PDayRemove.Text = "-";
            this.B_PDayRemove.UseCompatibleTextRendering = true;
            this.B_PDayRemove.UseVisualStyleBackColor = true;
            this.B_PDayRemove.Click += new System.EventHandler(this.B_PDayRemove_Click);
            // 
            // L_PDayMenu
            // 
            this.L_PDayMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_PDayMenu.ForeColor = System.Drawing.Color.White;
            this.L_PDayMenu.Location = new System.Drawing.Point(0, 0);
            this.L_PDayMenu.Name = "L_PDayMenu";
            this.L_PDayMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_PDayMenu.Size = new System.Drawing.Size(258, 30);
            this.L_PDayMenu.TabIndex = 0;
            this.L_PDayMenu.Text = "TAGESPROFILE";
            this.L_PDayMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TLP_PHead
            // 
            this.TLP_PHead.ColumnCount = 3;
            this.TLP_PHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TLP_PHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TLP_PHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP_PHead.Controls.Add(this.panel1, 2, 0);
            this.TLP_PHead.Controls.Add(this.L_PCalendarName, 0, 0);
            this.TLP_PHead.Controls.Add(this.TB_PCalendarName, 1, 0);
            this.TLP_PHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.TLP_PHead.Location = new System.Drawing.Point(3, 3);
            this.TLP_PHead.Name = "TLP_PHead";
            this.TLP_PHead.RowCount = 1;
            this.TLP_PHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_PHead.Size = new System.Drawing.Size(1086, 35);
            this.TLP_PHead.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DTP_PassiveActivation);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(263, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(830, 29);
            this.panel1.TabIndex = 0;
            // 
            // DTP_PassiveActivation
            // 
            this.DTP_PassiveActivation.Checked = false;
            this.DTP_PassiveActivation.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DTP_PassiveActivation.Dock = System.Windows.Forms.DockStyle.Left;
            this.DTP_PassiveActivation.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_PassiveActivation.Location = new System.Drawing.Point(281, 0);
            this.DTP_PassiveActivation.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.DTP_PassiveActivation.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.DTP_PassiveActivation.Name = "DTP_PassiveActivation";
            this.DTP_PassiveActivation.ShowCheckBox = true;
            this.DTP_PassiveActivation.Size = new System.Drawing.Size(230, 23);
            this.DTP_PassiveActivation.TabIndex = 29;
            this.DTP_PassiveActivation.Value = new System.DateTime(2018, 10, 8, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this.label1.Size = new System.Drawing.Size(281, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "Aktivierungsdatum für Passiven Kalender:";
            // 
            // L_PCalendarName
            // 
            this.L_PCalendarName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_PCalendarName.Location = new System.Drawing.Point(3, 0);
            this.L_PCalendarName.Name = "L_PCalendarName";
            this.L_PCalendarName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.L_PCalendarName.Size = new System.Drawing.Size(54, 35);
            this.L_PCalendarName.TabIndex = 2;
            this.L_PCalendarName.Text = "Name:";
            // 
            // TP_Special
            // 
            this.TP_Special.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.TP_Special.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TP_Special.Controls.Add(this.P_SBody);
            this.TP_Special.Controls.Add(this.TLP_Spec);
            this.TP_Special.Location = new System.Drawing.Point(4, 28);
            this.TP_Special.Name = "TP_Special";
            this.TP_Special.Padding = new System.Windows.Forms.Padding(3);
            this.TP_Special.Size = new System.Drawing.Size(1092, 547);
            this.TP_Special.TabIndex = 2;
            this.TP_Special.Text = "Spezielle Tage";
            this.TP_Special.UseVisualStyleBackColor = true;
            // 
            // P_SBody
            // 
            this.P_SBody.BackColor = System.Drawing.Color.Transparent;
            this.P_SBody.Controls.Add(this.P_Special);
            this.P_SBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_SBody.Location = new System.Drawing.Point(3, 38);
            this.P_SBody.Name = "P_SBody";
            this.P_SBody.Size = new System.Drawing.Size(1086, 506);
            this.P_SBody.TabIndex = 1;
            // 
            // P_Special
            // 
            this.P_Special.Controls.Add(this.P_SpecialBody);
            this.P_Special.Controls.Add(this.P_SpecialMenu);
            this.P_Special.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Special.Location = new System.Drawing.Point(0, 0);
            this.P_Special.Name = "P_Special";
            this.P_Special.Size = new System.Drawing.Size(350, 506);
            this.P_Special.TabIndex = 3;
            // 
            // P_SpecialBody
            // 
            this.P_SpecialBody.BackColor = System.Drawing.Color.Gainsboro;
            this.P_SpecialBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_SpecialBody.Location = new System.Drawing.Point(0, 32);
            this.P_SpecialBody.Name = "P_SpecialBody";
            this.P_SpecialBody.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.P_SpecialBody.Size = new System.Drawing.Size(350, 474);
            this.P_SpecialBody.TabIndex = 3;
            // 
            // P_SpecialMenu
            // 
            this.P_SpecialMenu.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_SpecialMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P_SpecialMenu.Controls.Add(this.B_SpecialAdd);
            this.P_SpecialMenu.Controls.Add(this.B_SpecialRemove);
            this.P_SpecialMenu.Controls.Add(this.L_SpecialMenu);
            this.P_SpecialMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_SpecialMenu.Location = new System.Drawing.Point(0, 0);
            this.P_SpecialMenu.Name = "P_SpecialMenu";
            this.P_SpecialMenu.Size = new System.Drawing.Size(350, 32);
            this.P_SpecialMenu.TabIndex = 2;
            // 
            // B_SpecialAdd
            // 
            this.B_SpecialAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_SpecialAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_SpecialAdd.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_SpecialAdd.Location = new System.Drawing.Point(278, 0);
            this.B_SpecialAdd.Margin = new System.Windows.Forms.Padding(0);
            this.B_SpecialAdd.Name = "B_SpecialAdd";
            this.B_SpecialAdd.Size = new System.Drawing.Size(35, 30);
            this.B_SpecialAdd.TabIndex = 4;
            this.B_SpecialAdd.Text = "+";
            this.B_SpecialAdd.UseCompatibleTextRendering = true;
            this.B_SpecialAdd.UseVisualStyleBackColor = true;
            this.B_SpecialAdd.Click += new System.EventHandler(this.B_SpecialAdd_Click);
            // 
            // B_SpecialRemove
            // 
            this.B_SpecialRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_SpecialRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_SpecialRemove.Font = new System.Drawing.Font("MS Reference Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_SpecialRemove.Location = new System.Drawing.Point(313, 0);
            this.B_SpecialRemove.Margin = new System.Windows.Forms.Padding(0);
            this.B_SpecialRemove.Name = "B_SpecialRemove";
            this.B_SpecialRemove.Size = new System.Drawing.Size(35, 30);
            this.B_SpecialRemove.TabIndex = 5;
            this.B_SpecialRemove.Text = "-";
            this.B_SpecialRemove.UseCompatibleTextRendering = true;
            this.B_SpecialRemove.UseVisualStyleBackColor = true;
            this.B_SpecialRemove.Click += new System.EventHandler(this.B_SpecialRemove_Click);
            //
            // L_SpecialMenu
            //
            this.L_SpecialMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_SpecialMenu.ForeColor = System.Drawing.Color.White;
            this.L_SpecialMenu.Location = new System.Drawing.Point(0, 0);
            this.L_SpecialMenu.Name = "L_SpecialMenu";
            this.L_SpecialMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.L_SpecialMenu.Size = new System.Drawing.Size(348, 30);
            this.L_SpecialMenu.TabIndex = 1;
            this.L_SpecialMenu.Text = "SPEZIELLE TAGE";
            this.L_SpecialMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TLP_Spec
            // 
            this.TLP_Spec.BackColor = System.Drawing.Color.Transparent;
            this.TLP_Spec.ColumnCount = 2;
            this.TLP_Spec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TLP_Spec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLP_Spec.Controls.Add(this.L_SpecialName, 0, 0);
            this.TLP_Spec.Controls.Add(this.TB_SpecialName, 1, 0);
            this.TLP_Spec.Dock = System.Windows.Forms.DockStyle.Top;
            this.TLP_Spec.Location = new System.Drawing.Point(3, 3);
            this.TLP_Spec.Name = "TLP_Spec";
            this.TLP_Spec.RowCount = 1;
            this.TLP_Spec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_Spec.Size = new System.Drawing.Size(1086, 35);
            this.TLP_Spec.TabIndex = 4;
            // 
            // L_SpecialName
            // 
            this.L_SpecialName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_SpecialName.Location = new System.Drawing.Point(3, 0);
            this.L_SpecialName.Name = "L_SpecialName";
            this.L_SpecialName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.L_SpecialName.Size = new System.Drawing.Size(54, 35);
            this.L_SpecialName.TabIndex = 2;
            this.L_SpecialName.Text = "Name:";
            // 
            // UCTarif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCTarif";
            this.Size = new System.Drawing.Size(1100, 579);
            this.P_Body.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.TP_Active.ResumeLayout(false);
            this.P_ABody.ResumeLayout(false);
            this.P_ASeason.ResumeLayout(false);
            this.P_ASeasonMenu.ResumeLayout(false);
            this.P_AWeek.ResumeLayout(false);
            this.P_AWeek.PerformLayout();
            this.P_AWeekMenu.ResumeLayout(false);
            this.P_ADay.ResumeLayout(false);
            this.P_ADayMenu.ResumeLayout(false);
            this.TLP_AHead.ResumeLayout(false);
            this.TLP_AHead.PerformLayout();
            this.TP_Passive.ResumeLayout(false);
            this.P_PBody.ResumeLayout(false);
            this.P_PSeason.ResumeLayout(false);
            this.P_PSeasonMenu.ResumeLayout(false);
            this.P_PWeek.ResumeLayout(false);
            this.P_PWeekMenu.ResumeLayout(false);
            this.P_PDay.ResumeLayout(false);
            this.P_PDayMenu.ResumeLayout(false);
            this.TLP_PHead.ResumeLayout(false);
            this.TLP_PHead.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TP_Special.ResumeLayout(false);
            this.P_SBody.ResumeLayout(false);
            this.P_Special.ResumeLayout(false);
            this.P_SpecialMenu.ResumeLayout(false);
            this.TLP_Spec.ResumeLayout(false);
            this.TLP_Spec.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
