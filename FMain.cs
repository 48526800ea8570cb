/*
 * Main window logic of the meter tool. It wires the menu bar, the tab control and the header
 * buttons to one view per tab, and it keeps a SQLite store per meter in Main.dMeterDB, keyed by
 * the meter number typed in CB_MeterId. Most actions find the UIview on the selected tab and pass
 * Read, Write, Delete, Reset, Load or Save on to it. Device requests disable the UI, and
 * ResponseCallback enables it again once the parser holds a reply in Main.parser.In. Password
 * lookup, the retry dialog and the deduplicating save of time series also work against the store
 * of the current meter number. The constructor must run its init steps in order, because later
 * steps read the config, the stores and the parser that earlier steps create.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Readout archive view on TP_SMARCHIV and parameter view on TP_PARAMETER. Both are public
        /// so code outside the form can reach them, and InitUserControls replaces both each time it
        /// runs.
        /// </summary>
        public UCProfile ucRead;
        public UCParameter ucParameter;

        /// <summary>
        /// Serial monitor window, created once in InitDebugger. B_Debug only toggles its visibility
        /// and never creates a new one.
        /// </summary>
        private FSerial debugger;

        /// <summary>
        /// When not null, GetPasswort returns this value instead of any stored password.
        /// DoRetryCheck fills it from the password dialog before it repeats the request.
        /// </summary>
        public string retryPassword;

        public string Status { get { return L_Status.Text; } set { L_Status.Text = value; } }
        /// <summary>
        /// Application.DoEvents lets the label repaint while long synchronous work, such as
        /// SaveMeterData, keeps the UI thread busy. Status has no such call.
        /// </summary>
        public string Job { get { return L_Job.Text; } set { L_Job.Text = value; Application.DoEvents(); } } //Status und Job auf dem Formular anzeigen
        public string CountSelected { get { return TB_CountSelected.Text; } set { TB_CountSelected.Text = value; } }
        public string CountTotal { get { return TB_CountTotal.Text; } set { TB_CountTotal.Text = value; } }
        /// <summary>
        /// Whether abort is possible is simply whether B_Abort is visible. ResponseCallback and
        /// B_Abort_Click both set it back to false.
        /// </summary>
        public bool CanAbort { get { return B_Abort.Visible; } set { B_Abort.Visible = value; } }

        /// <summary>
        /// Table type of the view on the selected tab, or tables.None when that tab holds no
        /// UIview. The day/month remapping method further down can change what this reports for
        /// TP_RLM and TP_DATENARCHIV.
        /// </summary>
        public tables ProfileTableType { get { Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true); if (c != null) { return ((UIview)c).tableType; } return tables.None; } }

        public FMain()
        {
            // The form registers itself as Main.ui. DoRetryCheck and other code reach its fields
            // through that reference.
            InitializeComponent();
            Main.ui = this;
            Text = FileIO.APP_NAME_AND_VERISON;

            // The role starts as Kunde and applies its visibility rules before any views are
            // built. MenuCurrentUser_Click can change the role later and then rebuilds the views.
            Main.rolle = new Benutzerrolle(Benutzer.Kunde); //default ist Kunde
            Main.rolle.SetVisiblity();

            // The Tests menu is shown only for a test user. Otherwise it stays hidden.
            MenuTest.Visible = Main.testuser;

            // The window title becomes the application name and version, followed by the role in
            // parentheses.
            Text = Text + " (" + Main.rolle.currentUser.ToString() + ")";
            FileIO.CheckOrCreateDir(FileIO.PATH_STORE);

            // Order matters here. InitDatabases creates the config and fills Main.dMeterDB, and
            // InitCombobox lists those keys. The selection further down raises
            // CB_MeterId_TextChanged, which clears parser state, so the parser must already exist
            // by then.
            InitDatabases();
            InitParser();
            InitUserControls();
            InitCombobox();
            InitDebugger();

            CountTotal = "0";
            CountSelected = "0";

            // Tab headers copy the menu texts, so a tab and the menu item that selects it show the
            // same name, and L_Tab later shows that text too.
            this.DoubleBufferRecursive(true);
            TP_DATENARCHIV.Text = MenuMonatswerte.Text;
            TP_HISTORY.Text = MenuHistoricData.Text;
            TP_LOG.Text = MenuLogbuch.Text;
            TP_MANUAL.Text = MenuManuellesKommando.Text;
            TP_PARAMETER.Text = MenuParameterRW.Text;
            TP_PASSWORT.Text = MenuPasswortRW.Text;
            TP_RLM.Text = MenuTagesstandsgang.Text;
            TP_SMARCHIV.Text = MenuSollmerkmalslisten.Text;
            TP_SMLIST.Text = MenuEinzelreadout.Text;
            TP_TARIF.Text = MenuTarifProgram.Text;
            TP_TARIFARCHIV.Text = MenuTarifzeiten.Text;
            // Pick a starting meter, skipping the first entry if it is empty and another follows.
            // Items ["", "123"] select index 1, ["123"] selects index 0, and an empty list selects
            // nothing.
            if (CB_MeterId.Items.Count > 0)
            {
                if ((string.IsNullOrEmpty(CB_MeterId.Items[0].ToString()) && (CB_MeterId.Items.Count > 1)))
                {
                    CB_MeterId.SelectedIndex = 1;
                }
                else
                {
                    CB_MeterId.SelectedIndex = 0;
                }
            }
            // Called directly so that the header label and the first view are loaded even when no
            // selection change fired.
            TC_SelectedIndexChanged(null, null);
        }

        private void FMain_Load(object sender, EventArgs e)
        {
            //NOTE: Nur 1280er Bildschirme auf rechte Seite (aka Prio 1 setzen)..
            if(this.Width == 1288) { Location = new Point(640, 0); }
        }

        #region Konstruktor
        private void InitDatabases()
        {
            // The config is created first because the DB-USAGE setting read next decides whether
            // the list form of SaveMeterData writes anything at all.
            Job = ConstName.TXT_INIT_DB;
            Setting.CreateConfig();
            CHB_UseDB.Checked = Main.config.Get("DB-USAGE").AsBool();

            // Each file matching meter*.db in the store directory is registered again. The meter
            // number is the file name with "meter" and ".db" removed, so meter12345.db registers
            // "12345" through CreateNewMeter without a message.
            Main.dMeterDB = new Dictionary<string, SQLiteDB>();
            foreach (string s in FileIO.GetDirFileList(FileIO.PATH_STORE, "meter*.db", false))
            {
                string meterID = FileIO.ExtractFileName(s).Replace("meter", "").Replace(".db", "");
                CreateNewMeter(meterID, null, true);
            }
        }

        private void InitParser()
        {
            Job = ConstName.TXT_INIT_PARSER;
            // The parser is handed B_Debug, the status button in the bottom bar, and is kept in
            // Main.parser for all later requests.
            Main.parser = new Parser1107(B_Debug);
        }

        private void InitUserControls()
        {
            Job = ConstName.TXT_INIT_UI;
            foreach (TabPage tp in TC.TabPages)
            {
                // Clearing first lets this method be called again after a role change without
                // stacking a second set of views; the old views are disposed, which removes them.
                while (tp.Controls.Count > 0) { tp.Controls[0].Dispose(); }
            }

            // Each tab gets exactly one view. The five archive tabs use UCProfile bound to P01,
            // P02, P03, P04 and P98. TP_SMARCHIV and TP_SMLIST both work on the Readout table, one
            // as an archive profile and one as a list.
            UCProfile ucDayArchive = new UCProfile(tables.P01); // VerbrauchsTagArchiv/Tageszählerstandsgang
            ucDayArchive.Dock = DockStyle.Fill;
            TP_RLM.Controls.Add(ucDayArchive);

            UCProfile ucMonthArchive = new UCProfile(tables.P02); // VerbrauchsMonArchiv/Monatsvorwerte
            ucMonthArchive.Dock = DockStyle.Fill;
            TP_DATENARCHIV.Controls.Add(ucMonthArchive);

            UCProfile ucHistory = new UCProfile(tables.P03); // Verbrauchsdaten-Archiv/historische Verbrauchsdaten
            ucHistory.Dock = DockStyle.Fill;
            TP_HISTORY.Controls.Add(ucHistory);

            UCProfile ucTariffTimes = new UCProfile(tables.P04); // Tarifzeiten
            ucTariffTimes.Dock = DockStyle.Fill;
            TP_TARIFARCHIV.Controls.Add(ucTariffTimes);

            UCProfile ucLog = new UCProfile(tables.P98); // LOG
            ucLog.Dock = DockStyle.Fill;
            TP_LOG.Controls.Add(ucLog);

            ucRead = new UCProfile(tables.Readout); //Profil allein für die Readout Tabelle
            ucRead.Dock = DockStyle.Fill;
            TP_SMARCHIV.Controls.Add(ucRead);

            UCList ucSMLIST = new UCList(tables.Readout); //S0-Liste für die aktuellen Zählerständer
            ucSMLIST.Dock = DockStyle.Fill;
            TP_SMLIST.Controls.Add(ucSMLIST);

            UCPasswort ucPass = new UCPasswort(tables.Password);
            ucPass.Dock = DockStyle.Fill;
            TP_PASSWORT.Controls.Add(ucPass);

            ucParameter = new UCParameter();
            ucParameter.Dock = DockStyle.Fill;
            TP_PARAMETER.Controls.Add(ucParameter);

            UCTarif ucTarif = new UCTarif(); //Tarif-Program
            ucTarif.Dock = DockStyle.Fill;
            TP_TARIF.Controls.Add(ucTarif);

            UCManual ucMan = new UCManual();
            ucMan.Dock = DockStyle.Fill;
            TP_MANUAL.Controls.Add(ucMan);
        }

        private void InitCombobox()
        {
            // Clearing before adding keeps the list equal to the keys of Main.dMeterDB.
            // CreateNewMeter and DeleteMeter keep it in step afterwards when CB_MeterId is passed
            // to them.
            CB_MeterId.Items.Clear();
            CB_MeterId.AddItemsFromList(Main.dMeterDB.Keys.ToList());
        }

        private void InitDebugger()
        {
            debugger = new FSerial();
        }
        #endregion

        private void FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings and every meter store are closed before temporary files are removed. The
            // null checks cover a config that was never created.
            if (Main.config != null && Main.config.settings != null) { Main.config.settings.Close(); }
            foreach (string meterID in Main.dMeterDB.Keys)
            {
                Main.dMeterDB[meterID].Close();
            }
            FileIO.DeleteTemporaryToolFiles();
        }


        #region SQL
        public void CheckCreateMeterDB()
        {
            // A meter counts as usable only if its store exists and has the Password table.
            // Otherwise any existing entry and file are dropped silently and a new store is built,
            // with an error box only if creation reports failure.
            if (!Main.dMeterDB.ContainsKey(CB_MeterId.Text) || !Main.dMeterDB[CB_MeterId.Text].DoesTableExists((int)tables.Password))
            {
                DeleteMeter(CB_MeterId.Text, CB_MeterId, true);
                if (!CreateNewMeter(CB_MeterId.Text, CB_MeterId, true))
                {
                    MessageBox.Show(ConstName.TXT_DATABASE_FOR_METERNUMBER + CB_MeterId.Text + ConstName.TXT_ERROR_COULD_NOT_CREATE_OR_EXECUTE, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public bool CreateNewMeter(string meterId, ComboBox cb = null, bool silent = false)
        {
            // A store is created only for an unknown meter number. Example: meterId "12345" opens
            // PATH_STORE + "meter12345.db" and adds the Readout, P98, P01, P02, P03 and P04 tables
            // with the profile columns, plus the Password table with the password columns. A known
            // number returns false, with an info box unless silent is set.
            if (!Main.dMeterDB.ContainsKey(meterId))
            {
                SQLiteDB db = new SQLiteDB(FileIO.PATH_STORE + "meter" + meterId + ".db");
                db.AddTable(Enum.GetName(typeof(tables), tables.Readout), Setting.COLUMNS_PROFILE);
                db.AddTable(Enum.GetName(typeof(tables), tables.P98), Setting.COLUMNS_PROFILE);
                db.AddTable(Enum.GetName(typeof(tables), tables.P01), Setting.COLUMNS_PROFILE);
                db.AddTable(Enum.GetName(typeof(tables), tables.P02), Setting.COLUMNS_PROFILE);
                db.AddTable(Enum.GetName(typeof(tables), tables.P03), Setting.COLUMNS_PROFILE);
                db.AddTable(Enum.GetName(typeof(tables), tables.P04), Setting.COLUMNS_PROFILE);
                db.AddTable(Enum.GetName(typeof(tables), tables.Password), Setting.COLUMNS_PASS);

                string[] def = new string[Setting.COLUMNS_PASS.Count];
                for (int i = 0; i < def.Length; i++) { def[i] = ""; }
                // The password table gets a single default row in which every column is empty
                // except id, which is set to "0".
                def[(int)colPass.id] = "0";
                db.AddDefaultRow((int)tables.Password, def);

                // Registration in Main.dMeterDB is what every other method checks. The combo box
                // entry is added only when a box is passed.
                Main.dMeterDB.Add(meterId, db);

                if (cb != null) { cb.AddItem(meterId); }
                return true;
            }
            else
            {
                if (!silent) { MessageBox.Show(ConstName.TXT_ERROR_DATABASE_ALREADY_EXISTS, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                return false;
            }
        }

        public void DeleteMeter(string meterId, ComboBox cb = null, bool silent = false)
        {
            if (Main.dMeterDB.ContainsKey(meterId))
            {
                // The store is closed before its entry and file are removed, so the file is no
                // longer held open when it is deleted.
                Main.dMeterDB[meterId].Close();
                Main.dMeterDB.Remove(meterId);
                FileIO.DeleteFile(FileIO.PATH_STORE + "meter" + meterId + ".db");
                if (cb != null) { cb.Items.Remove(meterId); }
            }
            else
            {
                if (!silent) { MessageBox.Show(ConstName.TXT_ERROR_DATABASE_MISSING, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
        }

        //Based on current CB_MeterID text!
        public void UpdateMeter(tables tableType, int colID, string value, string where = "", bool silent = false)
        {
            // Works on the meter number currently typed in CB_MeterId, not on a parameter. The
            // where text is passed on to UpdateColumnValue as the row condition.
            if (Main.dMeterDB.ContainsKey(CB_MeterId.Text))
            {
                Main.dMeterDB[CB_MeterId.Text].UpdateColumnValue((int)tableType, colID, value, where);
            }
            else
            {
                if (!silent) { MessageBox.Show(ConstName.TXT_ERROR_DATABASE_MISSING_ON_UPDATE, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
        }

        public void DeleteMeterTableLine(tables tableType, string id)
        {
            if (Main.dMeterDB.ContainsKey(CB_MeterId.Text))
            {
                // Rows are removed by their id column. MenuCMS_removeline_Click calls this once
                // per selected cell, inside its own transaction.
                Main.dMeterDB[CB_MeterId.Text].DeleteFrom((int)tableType, "id=" + id);
            }
            else
            {
                MessageBox.Show(ConstName.TXT_ERROR_COULD_NOT_DELETE_METERTABLELINES, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void SaveMeterData(tables tableType, Dictionary<string, string> dic)
        {
            // Makes sure a store exists for the current number before writing, and silent hides
            // the already-exists message on every later save. The Password table holds a single
            // row that is updated in place; every other table gets a new row.
            CreateNewMeter(CB_MeterId.Text, CB_MeterId, true);
            if (tableType == tables.Password)
            {
                Main.dMeterDB[CB_MeterId.Text].UpdateTableRow((int)tableType, dic);
            }
            else
            {
                Main.dMeterDB[CB_MeterId.Text].AddTableRow((int)tableType, dic);
            }
        }

        /// <summary>
        /// Speichert eine Zeitreihe; bereits vorhandene Einträge (Timestamp + Data) werden nur in ihrer Anzahl aktualisiert.
        /// </summary>
        /// <returns>Neu hinzugefügte Einträge</returns>
        public List<Dictionary<string, string>> SaveMeterData(tables tableType, List<Dictionary<string, string>> l)
        {
            // With the database switch off, the input list is returned as if every entry were new,
            // and nothing is written.
            if(!CHB_UseDB.Checked) { return l; }
            Job = ConstName.TXT_SAVING_DATA;
            CreateNewMeter(CB_MeterId.Text, CB_MeterId, true);
            int countNew = 0;
            int countOld = 0;
            int countRedundant = 0;
            List<Dictionary<string, string>> lNew = new List<Dictionary<string, string>>();
            List<Dictionary<string, string>> lAdd = new List<Dictionary<string, string>>();
            if (l.Count > 0)
            {
                #region Redundanz Suche
                // First pass: entries are grouped by their AsString key. The first occurrence goes
                // into lNew and later ones only raise the count. Example: input A, A, B gives A=2,
                // B=1, countRedundant 1 and lNew [A, B].
                SortedDictionary<string, int> dicRedundant = new SortedDictionary<string, int>();
                foreach (var dic in l)
                {
                    string compare = dic.AsString(""); //Timestamp + Data + Status
                    if (dicRedundant.ContainsKey(compare))
                    {
                        dicRedundant[compare]++;
                        countRedundant++;
                    }
                    else
                    {
                        dicRedundant.Add(compare, 1);
                        lNew.Add(dic);
                    }
                }
                #endregion

                #region Speichern
                // The second pass runs in one transaction. Each unique entry gets its group count
                // as Anzahl. If no row with the same timestamp and data exists, the entry is
                // inserted and returned; otherwise only that row's Anzahl is overwritten.
                // Continuing the example with B already stored: A is inserted with Anzahl 2, B's
                // row gets Anzahl 1, Job reads "3 Einträge extrahiert: 1 Neu, 1 Alt, 1 Redundant",
                // and only A is returned.
                Main.dMeterDB[CB_MeterId.Text].BeginTransaction();
                foreach (var dic in lNew)
                {
                    // The key is rebuilt before SetValue writes into the dictionary, so it matches
                    // the string stored in the first pass.
                    string anzahlS = dicRedundant[dic.AsString("")].ToString();
                    dic.SetValue(Main.parser.KeyAnzahl, anzahlS);
                    string ts = dic.GetValue(Main.parser.KeyTimestamp);
                    string data = dic.GetValue(Main.parser.KeyData);
                    // Single quotes are doubled so that a quote in the value stays inside the SQL
                    // string literal. A null value is compared as an empty string.
                    string tsSql = (ts ?? "").Replace("'", "''");
                    string dataSql = (data ?? "").Replace("'", "''");
                    Dictionary<long, string[]> search = Main.dMeterDB[CB_MeterId.Text].CustomSelect("SELECT * FROM " + Enum.GetName(typeof(tables), tableType) + " WHERE " + Main.parser.KeyTimestamp + "=\'" + tsSql + "\' AND " + Main.parser.KeyData + "=\'" + dataSql + "\'");

                    if (search.Count == 0)
                    {
                        Main.dMeterDB[CB_MeterId.Text].AddTableRow((int)tableType, dic);
                        lAdd.Add(dic);
                        countNew++;
                    }
                    else
                    {
                        //Mehrfache Values zu einem Key schreiben wäre denkbar - überspringen wir aber
                        string searchID = search[0][(int)colProfile.id];
                        // Existing rows keep their other columns. Only the count is replaced by
                        // the count from this batch; it is not added to the old value.
                        Main.dMeterDB[CB_MeterId.Text].UpdateColumnValue((int)tableType, (int)colProfile.Anzahl, anzahlS, "id=" + searchID);
                        countOld++;
                    }
                }
                Main.dMeterDB[CB_MeterId.Text].EndTransaction();
                #endregion
            }
            Job = l.Count + " Einträge extrahiert: " + countNew + " Neu, " + countOld + " Alt, " + countRedundant + " Redundant";
            return lAdd;
        }
        #endregion

        #region Menüpunkte
        private void MenuDateiLaden_Click(object sender, EventArgs e)
        {
            // The file menu items reuse the header button handlers and so act on the view of the
            // selected tab.
            B_Load_Click(null, null);
        }

        private void MenuDateiSpeichern_Click(object sender, EventArgs e)
        {
            B_Save_Click(null, null);
        }

        private void MenuSaveView_Click(object sender, EventArgs e)
        {
            // Exports the selected tab as CSV text encoded with code page 1252.
            FileIO.SaveFile(ExtControl.ToStringCSV(TC.SelectedTab).AsBytes1252(), "csv", ConstName.TXT_CSV_SAVE);
        }

        public void MenuComOptions_Click(object sender, EventArgs e)
        {
            FCOMOptions f = new FCOMOptions();
            if (DialogResult.OK == f.ShowDialog())
            {
                // The port is set up again only when the dialog is confirmed.
                Main.parser.InitComPort();
            }
        }

        private void MenuInfo_Click(object sender, EventArgs e)
        {
            FInfoBox fInfo = new FInfoBox(Properties.Resources.Changelog, Properties.Resources.Logo);
            fInfo.ShowDialog();
        }

        private void MenuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuLogbuch_Click(object sender, EventArgs e)
        {
            // Each of these menu handlers only selects a tab; loading its view happens in
            // TC_SelectedIndexChanged. Both tariff-time entries lead to the same tab.
            TC.SelectedTab = TP_LOG;
        }

        private void MenuSollmerkmalslisten_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_SMARCHIV;
        }

        private void MenuTagesstandsgang_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_RLM;
        }

        private void MenuMonatswerte_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_DATENARCHIV;
        }

        private void MenuHistoricData_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_HISTORY;
        }

        private void MenuTarifzeiten_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_TARIFARCHIV;
        }

        private void MenuTarifProgram_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_TARIF;
        }

        private void MenuTarifzeitenU_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_TARIFARCHIV;
        }

        private void MenuEinzelreadout_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_SMLIST; //Readout
        }

        private void MenuParameterRW_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_PARAMETER;
        }

        private void MenuPasswortRW_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_PASSWORT;
        }

        private void MenuManuellesKommando_Click(object sender, EventArgs e)
        {
            TC.SelectedTab = TP_MANUAL;
        }

        private void MenuOptionen_Click(object sender, EventArgs e)
        {
            using(FOptionen f = new FOptionen())
            {
                f.ShowDialog();
                // After the options dialog closes, the view on the selected tab reloads, from the
                // database only when a store exists for the current meter number.
                Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
                if(c != null) { ((UIview)c).LoadFromDB(Main.dMeterDB.ContainsKey(CB_MeterId.Text)); } 
            }
        }
        #endregion
        #region Event-Ausgelöste Funktionen
        private void CHB_From_CheckedChanged(object sender, EventArgs e)
        {
            // A date bound can be edited only while its checkbox is ticked.
            DTP_From.Enabled = CHB_From.Checked;
        }

        private void CHB_To_CheckedChanged(object sender, EventArgs e)
        {
            DTP_To.Enabled = CHB_To.Checked;
        }

        private void CB_MeterId_TextChanged(object sender, EventArgs e)
        {
            // A new meter number drops the identification the parser collected for the previous
            // one, then the current view reloads for the new number. This runs on every text
            // change in the box, keystrokes included.
            Main.parser.dicIdentification.Clear();
            TC_SelectedIndexChanged(null, null);
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view loads from the database only when a store exists for the typed number;
            // otherwise LoadFromDB gets false.
            bool loadFromDB = Main.dMeterDB.ContainsKey(CB_MeterId.Text);
            L_Tab.Text = TC.SelectedTab.Text;

            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) { ((UIview)c).LoadFromDB(loadFromDB); }
        }

        private void B_Filter_Click(object sender, EventArgs e)
        {
            // The button text doubles as the toggle state: the first glyph shows P_Time and
            // switches to the second, which hides it again.
            if (B_Filter.Text == "Ø")
            {
                B_Filter.Text = "×";
                P_Time.Visible = true;
            }
            else
            {
                B_Filter.Text = "Ø";
                P_Time.Visible = false;
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn auf den "Lesen" Button geklickt wird
        /// </summary>
        private void B_Read_Click(object sender, EventArgs e)
        {
            // Read, Write, Delete and Reset disable the UI and leave it disabled. The request goes
            // on through the parser, and ResponseCallback enables the UI again. A warning left
            // from an earlier reply is hidden before a new read or write starts.
            EnDisableUI(false);

            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) 
            { 
                L_WARNING.Visible = false;
                ((UIview)c).ReadRequestBegin(); 
            }
        }

        private void B_Write_Click(object sender, EventArgs e)
        {
            EnDisableUI(false);

            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) 
            { 
                L_WARNING.Visible = false;
                ((UIview)c).WriteRequestBegin(); 
            }
        }

        private void B_Delete_Click(object sender, EventArgs e)
        {
            // Same pattern as B_Read_Click, except that L_WARNING keeps its current state.
            EnDisableUI(false);

            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) { ((UIview)c).DeleteRequestBegin(); }
        }

        private void B_ManualReset_Click(object sender, EventArgs e)
        {
            EnDisableUI(false);

            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) { ((UIview)c).ResetRequestBegin(); }
        }

        public void ResponseCallback()
        {
            // Hands the parser's received text to the view on the selected tab so it can finish
            // the request it started.
            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if(c != null)
            {
                ((UIview)c).RequestEnd(Main.parser.In);
                // The warning is raised when the reply holds both "<SOH>P1<STX>" and "<NAK>", and
                // the text SubstringTo returns for "<NAK>" does not end with "<ETX>". A reply
                // without both markers clears the warning.
                bool warning = false;
                if (Main.parser.In.Contains("<SOH>P1<STX>") && Main.parser.In.Contains("<NAK>"))
                {
                    warning = !Main.parser.In.SubstringTo("<NAK>", true).EndsWith("<ETX>");
                }
                L_WARNING.Visible = warning;
            }
            // Abort and UI state are reset even when the tab has no view, so the form is usable
            // again after every callback.
            CanAbort = false;
            EnDisableUI(true);
        }

        private void B_Load_Click(object sender, EventArgs e)
        {
            // Loading and saving finish before this handler returns, so the UI is enabled again
            // right away rather than by ResponseCallback.
            EnDisableUI(false);
            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) { ((UIview)c).LoadFromFile(); }
            EnDisableUI(true);
        }

        private void B_Save_Click(object sender, EventArgs e)
        {
            EnDisableUI(false);

            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null) { ((UIview)c).SaveToFile(); }
            EnDisableUI(true);
        }
        #endregion

        private void B_Debug_Click(object sender, EventArgs e)
        {
            debugger.ToggleVisibility();
        }

        private void B_Abort_Click(object sender, EventArgs e)
        {
            // Ends the running sequence in the parser. This handler itself does not enable the UI
            // again.
            Main.parser.EndSequence();
            CanAbort = false;
        }

        public void ResetTimeoutCount()
        {
            // The label's TabIndex serves as the timeout counter. Resetting sets it to 0 and hides
            // the label.
            L_CountTimeout.TabIndex = 0;
            L_CountTimeout.Visible = false;
        }

        public void UpdateTimeoutCount()
        {
            // Example: three calls after a reset show "3 Response Timeouts". The counter rises for
            // every user, but only a test user sees the label.
            L_CountTimeout.TabIndex++;
            L_CountTimeout.Text = L_CountTimeout.TabIndex + " Response Timeouts";
            L_CountTimeout.Visible = Main.testuser;
        }

        public void EnDisableUI(bool enable)
        {
            // P_Status is left out, so B_Abort and B_Debug stay clickable while a request runs.
            MenuLeiste.Enabled = enable;
            P_Head.Enabled = enable;
            P_Body.Enabled = enable;
        }


        //Needed in XDLMS Tables with double mapping: Tageszählerstandsgang and Verbrauchsmonatsarchiv
        public void FixRENVOVELTableTypeSonderfall(bool isDNTmeter)
        {
            // Only the view on the selected tab is remapped. On the day tab a RENVOVEL meter uses
            // P02, otherwise P01; the month tab uses the reverse mapping.
            if (TC.SelectedTab.Name.Equals("TP_RLM"))
            {
                // Changing tableType points the selected view at the other table. This also
                // changes what ProfileTableType reports and which table MenuCMS_removeline_Click
                // deletes rows from.
                Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
                if (c != null) { ((UIview)c).tableType = (isDNTmeter ? tables.P02 : tables.P01); }
                return;
            }
            else if (TC.SelectedTab.Name.Equals("TP_DATENARCHIV"))
            {
                Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
                if (c != null) {  ((UIview)c).tableType = (isDNTmeter ? tables.P01 : tables.P02); }
                return;
            }
        }

        public void SetCounts(DataGridView dgv)
        {
            // The selected count comes from the SelectedRowsCount extension, the total from
            // RowCount.
            CountSelected = dgv.SelectedRowsCount().ToString();
            CountTotal = dgv.RowCount.ToString();
        }

        public void SetTitle(Dictionary<string, string> dic)
        {
            // Manufacturer, meter number and type are joined with spaces and then trimmed, so
            // missing outer parts leave no stray spaces. With an empty manufacturer and type and
            // number 123, the label shows "123".
            L_Meter.Text = dic.GetValue(Main.parser.KeyHersteller) + " " + dic.GetValue(Main.parser.KeyMeterId) + " " + dic.GetValue(Main.parser.KeyType);
            L_Meter.Text = L_Meter.Text.Trim();
        }

        public void SetTitleFromDB()
        {
            // Needs a store for the current number in Main.dMeterDB. The values come from the
            // Password table.
            string meterId = Main.dMeterDB[CB_MeterId.Text].Get(tables.Password, colPass.MeterId);
            string hersteller = Main.dMeterDB[CB_MeterId.Text].Get(tables.Password, colPass.Hersteller);
            string typ = Main.dMeterDB[CB_MeterId.Text].Get(tables.Password, colPass.Typ);
            L_Meter.Text = hersteller + " " + meterId + " " + typ;
            L_Meter.Text = L_Meter.Text.Trim();
        }

        public string GetPasswort(string meterid)
        {
            // A retry password from FPass takes precedence over the stored ones, for every meter
            // id.
            if (retryPassword != null)
            {
                return retryPassword;
            }
            string passwort1 = "";
            string passwort2 = "";
            string pin = "";

            if (Main.dMeterDB.ContainsKey(meterid))
            {
                // Only roles other than Kunde get the two passwords; Kunde gets only the PIN.
                if (Main.rolle.currentUser != Benutzer.Kunde)
                {
                    passwort1 = cAES.Decode(Main.dMeterDB[meterid].Get(tables.Password, colPass.Passwort1));
                    passwort2 = cAES.Decode(Main.dMeterDB[meterid].Get(tables.Password, colPass.Passwort2));
                }
                pin = cAES.Decode(Main.dMeterDB[meterid].Get(tables.Password, colPass.PIN));
            }

            // Priority is Passwort1, then Passwort2, then PIN. Example: Passwort1 empty, Passwort2
            // "abc" and PIN "9" return "abc"; for Kunde the same store returns "9". Without a
            // store, the result is empty.
            string result = (string.IsNullOrEmpty(passwort1) ? passwort2 : passwort1);
            result = (string.IsNullOrEmpty(result) ? pin : result);

            return result;
        }

        public colPass GetPasswortEnum(string meterid, string passwort)
        {
            // Maps a password back to the column it came from, using the same role rule as
            // GetPasswort.
            string passwort1 = "";
            string passwort2 = "";
            string pin = "";
            

            if (Main.dMeterDB.ContainsKey(meterid))
            {
                if (Main.rolle.currentUser != Benutzer.Kunde)
                {
                    passwort1 = cAES.Decode(Main.dMeterDB[meterid].Get(tables.Password, colPass.Passwort1));
                    passwort2 = cAES.Decode(Main.dMeterDB[meterid].Get(tables.Password, colPass.Passwort2));
                }
                pin = cAES.Decode(Main.dMeterDB[meterid].Get(tables.Password, colPass.PIN));
            }
            // The check order is Passwort1, Passwort2, PIN, so when two columns hold the same
            // value the earlier one is reported.
            if (passwort == passwort1) { return colPass.Passwort1; }
            if (passwort == passwort2) { return colPass.Passwort2; }
            if (passwort == pin) { return colPass.PIN; }

            return colPass.id; //Gibt es nicht
        }

        public bool DoRetryCheck(string input)
        {
            // The dialog appears only for a rejection the parser detects, and DEBUG_MODE
            // suppresses it. On OK, the new password goes into retryPassword, where GetPasswort
            // picks it up, and the last request is repeated. Cancel or no rejection returns false.
            if (Main.parser.IsPasswordRejected(input) && !MenuDebugMode.Checked)
            {
                using (FPass f = new FPass(input))
                {
                    if (DialogResult.OK == f.ShowDialog())
                    {
                        Main.ui.Job = ConstName.TXT_REPEAT_LAST_REQUEST;
                        Main.ui.retryPassword = f.GetRetryPassword(Main.ui.CB_MeterId.Text);
                        Main.parser.RetrySequence();
                        return true;
                    }
                }
            }
            return false;
        }

        //DEBUG - interne Tests
        private void MenuCurrentUser_Click(object sender, EventArgs e)
        {
            // Input that is not a number becomes 0 through TryParse. The parsed number is cast
            // directly to Benutzer.
            string s = ExtString.ShowDialog("", "BenutzerId angeben [0=Prüfstelle, 1=Techniker, 2=Ableser, 3=Kunde]", true, false).Trim();
            int j = 0;
            int.TryParse(s, out j);

            // The title is reset first so the role suffix is replaced, not appended a second time.
            // InitUserControls rebuilds all views under the new visibility rules.
            Text = FileIO.APP_NAME_AND_VERISON;
            Main.rolle.currentUser = (Benutzer)j;
            Main.rolle.SetVisiblity();
            InitUserControls();
            Text = Text + " (" + Main.rolle.currentUser.ToString() + ")";
            TC.SelectedTab = TP_SMLIST;
        }

        private void MenuBERTest_Click(object sender, EventArgs e)
        {
            //ASN1 SMALL
            ASN1.DecodeNumber(ASN1.EncodeNumber(5777L));
            // Round trips through the encoders and decoders; the decoded results are discarded.
            ASN1.DecodeDateTime(ASN1.EncodeDateTime("11809211408"));
            ASN1.DecodeOctetString(ASN1.EncodeOctetString("blablubb"));
            ASN1.DecodeDate(ASN1.EncodeDate("1180921"));
            ASN1.DecodeTime(ASN1.EncodeTime("1140800"));

            //ASN1 BIG
            string srcX = "30803080040C3031303030313041303046463180300D020100040507E20A0303020100300D020101040507E20A1F03020100000000003080040C303130303031303830304646040831323334353637383180301E0407536561736F6E31040C07E20101010000000000000004055765656B31301E0407536561736F6E32040C07E20601050000000000000104055765656B3200003180301C04055765656B31020100020100020100020100020100020101020101301C04055765656B320201010201010201010201010201010201010201010000318030800201003180301204040000000004075765726B74616702010130120404090F000004075765726B74616702010200000000308002010131803015040400000000040A576F6368656E656E6465020102301504040F1E0000040A576F6368656E656E64650201010000000000000409393837343536333231318000003180000031800000040C07E20A0F01100E310000000100000000";
            srcX = ExtString.ShowDialog(srcX, "Eingabe BER-STRING eingeben, mit Enter bestätigen oder schließen", true, false);
            srcX = ExtString.RemoveCRLFTAB(srcX);
            // Two objects are parsed from the same input: one supplies isValid, the other is
            // encoded again to show the resulting BER string. The warning appears only for
            // non-empty input.
            cTariffProgram dX = new cTariffProgram(srcX);
            cTariffProgram cX = new cTariffProgram(srcX);
            string sX = cX.Kodieren();
            if (dX.isValid)
            {
                MessageBox.Show("Tarifprogramm validiert", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ExtString.ShowDialog(sX, "Ausgabe BER-STRING", true, false);
            }
            else
            {
                if (!string.IsNullOrEmpty(srcX)) { MessageBox.Show("Ungültiges Tarifprogramm", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
        }

        private void MenuEncode_Click(object sender, EventArgs e)
        {
            string src = ExtString.ShowDialog("", "Klartext Passwort eingeben (mit Enter bestätigen)", true, false);
            // The input is trimmed before encoding, and the result is shown in a text dialog.
            ExtString.ShowDialog(cAES.Encode(src.Trim()), "Passwort AES kodiert - Ausgabe als HEX String", true, false);
        }

        private void MenuDecode_Click(object sender, EventArgs e)
        {
            string src = ExtString.ShowDialog("", "Passwort AES kodiert - als HEX String eingeben (mit Enter bestätigen)", true, false);
            ExtString.ShowDialog(cAES.Decode(src.Trim()), "Klartext Passwort", true, false);
        }

        //Lade Test-Daten (ohne Zähler) in Protokollansicht ein
        private void MenuTestDataToProfile_Click(object sender, EventArgs e)
        {
            // Simulates a reply: the typed text becomes Main.parser.In, its byte translation
            // becomes InRaw in code page 1252, and ResponseCallback runs as if the device had
            // answered.
            if (Main.parser != null)
            {
                string data = ExtString.ShowDialog("", "Daten Kommunikation eintragen (readable ASCII)", true, false);
                Main.parser.In = data;
                Main.parser.InRaw = Transmission.TranslateToByteString(data).AsString1252();
                ResponseCallback();
            }
        }

        private void MenuGraphTest_Click(object sender, EventArgs e)
        {
            // Draws the grid that GetControlByType finds on the selected tab.
            FGraphic f = new FGraphic((DataGridView)TC.SelectedTab.GetControlByType(typeof(DataGridView), false));
            f.ShowDialog();
        }

        private void MenuDebugMode_Click(object sender, EventArgs e)
        {
            // DoRetryCheck reads this checked state and skips the retry dialog while it is set.
            MenuDebugMode.Checked = !MenuDebugMode.Checked;
        }

        private void FMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control does. Only Ctrl
            // combinations or Delete go further, and outside TP_PARAMETER only Ctrl+L does. The
            // focused control must be exactly a DataGridView with a context menu. Ctrl+L removes
            // lines; other keys go to PerformKeyEvents.
            if (e.Control || (e.KeyCode == Keys.Delete))
            {
                if ((e.KeyCode == Keys.L) || (TC.SelectedTab == TP_PARAMETER)) //DataGridView Events auswerten
                {
                    Control c = TC.SelectedTab.GetFocused();
                    if (c != null)
                    {
                        if (c.GetType() == typeof(DataGridView))
                        {
                            DataGridView dgv = (DataGridView)c;
                            if (dgv.ContextMenuStrip != null) //Mehrfachzeilenauswahl zulässig
                            {
                                // The grid is passed as sender, and MenuCMS_removeline_Click falls
                                // back to it when CMS.SourceControl gives no grid.
                                if (e.Control && (e.KeyCode == Keys.L)) { MenuCMS_removeline_Click(dgv, null); return; }
                                dgv.PerformKeyEvents(e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These clipboard and line handlers cast CMS.SourceControl to DataGridView, so they need
        /// the menu to have been opened from a grid.
        /// </summary>
        private void MenuCMS_cut_Click(object sender, EventArgs e)
        {
            ((DataGridView)CMS.SourceControl).Cut();
        }

        private void MenuCMS_copy_Click(object sender, EventArgs e)
        {
            ((DataGridView)CMS.SourceControl).Copy();
        }

        private void MenuCMS_paste_Click(object sender, EventArgs e)
        {
            ((DataGridView)CMS.SourceControl).Paste();
        }

        private void MenuCMS_delete_Click(object sender, EventArgs e)
        {
            ((DataGridView)CMS.SourceControl).ClearSelectedCells();
        }

        private void MenuCMS_addline_Click(object sender, EventArgs e)
        {
            ((DataGridView)CMS.SourceControl).AddLines();
        }

        private void MenuCMS_removeline_Click(object sender, EventArgs e)
        {
            // Database rows are removed only on a UCProfile view, using its current tableType and
            // the id column of each selected row. On other views only the grid lines are removed.
            DataGridView dgv = (DataGridView)CMS.SourceControl;
            Control c = TC.SelectedTab.GetControlByType(typeof(UIview), true);
            if (c != null && c.GetType() == typeof(UCProfile))
            {
                // Without a database for the current meter id, DeleteMeterTableLine reports it and
                // only the grid lines are removed.
                bool hasDB = Main.dMeterDB.ContainsKey(CB_MeterId.Text);
                // One transaction wraps all the deletes when a store exists.
                if (hasDB) { Main.dMeterDB[CB_MeterId.Text].BeginTransaction(); }
                // Falls back to the sender when the context menu gave no grid, as on the Ctrl+L
                // path. A sender that is not a grid ends the handler.
                if (dgv == null && sender != null) { try { dgv = (DataGridView)sender; } catch { return; } }

                // Each selected cell triggers a delete for the id of its row. Several cells in one
                // row repeat the same delete.
                foreach (DataGridViewCell dgvc in dgv.SelectedCells)
                {
                    // A RowIndex below 0 belongs to a header cell and is skipped.
                    if(dgvc.RowIndex >= 0) { DeleteMeterTableLine(((UIview)c).tableType, dgv.GetVal((int)colProfile.id, dgvc.RowIndex)); }                 
                }
                if (hasDB) { Main.dMeterDB[CB_MeterId.Text].EndTransaction(); }
            }
            // If no grid was found, nothing is removed and the counts stay as they were.
            if (dgv != null)
            {
                // Grid lines are removed after the database rows, then the status bar counts are
                // refreshed.
                dgv.DeleteSelectedLines();
                SetCounts(dgv);
            }
        }

        private void MenuCMS_toxml_Click(object sender, EventArgs e)
        {
            // The grid is turned into XML using the data and dataset names from ConstName, then
            // shown in an XML preview.
            string xml = ((DataGridView)CMS.SourceControl).ToXML(ConstName.TXT_DATA, ConstName.TXT_DATASET, false);
            XmlIO.ShowXml(ConstName.TXT_XML_PREVIEW, xml, true);
        }

        public void CMSlimits(bool showAll)
        {
            // With showAll false, only Zeilen Löschen, its separator and Als XML Anzeigen stay
            // visible. True shows the editing items again.
            MenuCMS_addline.Visible = showAll;
            MenuCMS_copy.Visible = showAll;
            MenuCMS_cut.Visible = showAll;
            MenuCMS_delete.Visible = showAll;
            MenuCMS_paste.Visible = showAll;
            toolStripSeparator4.Visible = showAll;
        }
    }
}
