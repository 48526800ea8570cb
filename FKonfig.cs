/*
 * Builds a settings dialog from entries the caller registers and saves the edits to an
 * SQLite-backed settings store. Each Add* call gives its entry the next generated key, records the
 * default under that key and maps the display name to it. InitDatabase must run after all Add*
 * calls and before Get, Set or ShowKonfig, because settings stays null until then. ShowKonfig
 * stacks one control per entry, loads its stored value and shows the form modally. The OK button
 * writes every control's value back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace ObdeVik
{
    public partial class FKonfig : Form
    {
        public FKonfig()
        {
            InitializeComponent();

            dicButton = new SortedDictionary<string, UCKonfigButton>();
            dicCheckbox = new SortedDictionary<string, UCKonfigCheckbox>();
            dicCombobox = new SortedDictionary<string, UCKonfigCombobox>();
            dicNumeric = new SortedDictionary<string, UCKonfigNumeric>();
            dicTextbox = new SortedDictionary<string, UCKonfigTextbox>();
            dicPath = new SortedDictionary<string, UCKonfigPath>();
            dicDefaults = new Dictionary<string, string>();
            dicTextSettingname = new Dictionary<string, string>();
        }

        /// <summary>
        /// Static, so one value is shared by every FKonfig instance; ShowKonfig resets it to white
        /// each time it runs.
        /// </summary>
        public static Color customColor;
        public SQLiteSettingsDatabase settings;
        /// <summary>
        /// Maps generated key to default value. Its Count is the counter the Add* methods use for
        /// the next key, and InitDatabase hands it to the store.
        /// </summary>
        public Dictionary<string, string> dicDefaults;
        /// <summary>
        /// Maps display name to generated key; Get and Set resolve names through it.
        /// </summary>
        Dictionary<string, string> dicTextSettingname;
        /// <summary>
        /// Keyed by display name, so the controls of each kind are laid out and saved in sorted
        /// name order.
        /// </summary>
        SortedDictionary<string, UCKonfigButton> dicButton;
        SortedDictionary<string, UCKonfigCheckbox> dicCheckbox;
        SortedDictionary<string, UCKonfigCombobox> dicCombobox;
        SortedDictionary<string, UCKonfigTextbox> dicTextbox;
        SortedDictionary<string, UCKonfigPath> dicPath;
        SortedDictionary<string, UCKonfigNumeric> dicNumeric;



        //BEFORE SHOWKONFIG
        public string Get(string name)
        {
            // Resolves the display name to its generated key, then reads that key from the store.
            return settings.GetSys(dicTextSettingname.GetValue(name));
        }
        public void Set(string name, string value)
        {
            // Writes straight to the store under the resolved key; no dialog control is updated.
            settings.SetSys(dicTextSettingname.GetValue(name), value);
        }

        //BEFORE INITDB
        public void AddButton(string name, string defValue)
        {
            // All Add* methods share one counter. The first entry of any kind gets "s0"; after
            // three entries Count is 3, so the fourth gets "s3". If the name is already in
            // dicButton, Add throws here before dicDefaults or dicTextSettingname change.
            string settingName = "s" + dicDefaults.Count.ToString();
            dicButton.Add(name, new UCKonfigButton(settingName, name, defValue));
            dicDefaults.Add(settingName, defValue);
            dicTextSettingname.Add(name, settingName);
        }
        public void AddCheckbox(string name, string defValue)
        {
            string settingName = "s" + dicDefaults.Count.ToString();
            dicCheckbox.Add(name, new UCKonfigCheckbox(settingName, name, defValue));
            dicDefaults.Add(settingName, defValue);
            dicTextSettingname.Add(name, settingName);
        }
        public void AddCombobox(string name, string defValue, List<string> lselect)
        {
            string settingName = "s" + dicDefaults.Count.ToString();
            dicCombobox.Add(name, new UCKonfigCombobox(settingName, name, defValue, lselect));
            dicDefaults.Add(settingName, defValue);
            dicTextSettingname.Add(name, settingName);
        }
        public void AddNumeric(string name, string defValue, int min, int max)
        {
            string settingName = "s" + dicDefaults.Count.ToString();
            // min and max go only to the control; the default is stored as text like every other
            // setting.
            dicNumeric.Add(name, new UCKonfigNumeric(settingName, name, defValue, min, max));
            dicDefaults.Add(settingName, defValue);
            dicTextSettingname.Add(name, settingName);
        }
        public void AddText(string name, string defValue)
        {
            string settingName = "s" + dicDefaults.Count.ToString();
            dicTextbox.Add(name, new UCKonfigTextbox(settingName, name, defValue));
            dicDefaults.Add(settingName, defValue);
            dicTextSettingname.Add(name, settingName);
        }
        public void AddPath(string name, string defValue, string extension)
        {
            string settingName = "s" + dicDefaults.Count.ToString();
            dicPath.Add(name, new UCKonfigPath(settingName, name, defValue, extension));
            dicDefaults.Add(settingName, defValue);
            dicTextSettingname.Add(name, settingName);
        }

        //AFTER ALLE DICS
        public void InitDatabase(string name, long dbVersion, bool dropOlderVersion)
        {
            // The store path is PATH_STORE with name appended directly, so PATH_STORE must end in
            // a separator for the file to land inside it. dicDefaults is handed over here, so
            // every Add* call should come first.
            settings = new SQLiteSettingsDatabase(FileIO.PATH_STORE + name, dbVersion, dicDefaults, dropOlderVersion);
        }
        public DialogResult ShowKonfig()
        {
            //TOP
            Text = "Konfiguration " + FileIO.APP_NAME_AND_VERISON;
            // Keeps the width and takes the full height of the primary screen. Because
            // FKonfig_Load moves the form to (0,0), it spans that screen from top to bottom.
            Size = new Size(Width, Screen.PrimaryScreen.Bounds.Height);
            customColor = Color.White;

            //AUSGABE BUTTONS
            foreach (var x in dicButton.Keys)
            {
                UCKonfigButton buttonab = dicButton[x];
                buttonab.Dock = DockStyle.Top;
                P_Body.Controls.Add(buttonab);
                buttonab.BringToFront();

                // The stored value replaces whatever the control showed, so the dialog opens with
                // what the store currently holds.
                buttonab.SettingValue = settings.GetSys(buttonab.SettingName);
            }
            foreach (var x in dicPath.Keys)
            {
                UCKonfigPath buttonab = dicPath[x];
                buttonab.Dock = DockStyle.Top;
                P_Body.Controls.Add(buttonab);
                buttonab.BringToFront();

                buttonab.SettingValue = settings.GetSys(buttonab.SettingName);
            }

            //AUSGABE LABELS
            foreach (var x in dicTextbox.Keys)
            {
                UCKonfigTextbox labelab = dicTextbox[x];
                labelab.Dock = DockStyle.Top;
                P_Body.Controls.Add(labelab);
                labelab.BringToFront();

                labelab.SettingValue = settings.GetSys(labelab.SettingName);
            }
            foreach (var x in dicCombobox.Keys)
            {
                UCKonfigCombobox labelab = dicCombobox[x];
                labelab.Dock = DockStyle.Top;
                P_Body.Controls.Add(labelab);
                labelab.BringToFront();

                labelab.SettingValue = settings.GetSys(labelab.SettingName);
            }
            foreach (var x in dicNumeric.Keys)
            {
                UCKonfigNumeric labelab = dicNumeric[x];
                labelab.Dock = DockStyle.Top;
                P_Body.Controls.Add(labelab);
                labelab.BringToFront();

                labelab.SettingValue = settings.GetSys(labelab.SettingName);
            }
            foreach (var x in dicCheckbox.Keys)
            {
                UCKonfigCheckbox labelab = dicCheckbox[x];
                labelab.Dock = DockStyle.Top;
                P_Body.Controls.Add(labelab);
                labelab.BringToFront();

                labelab.SettingValue = settings.GetSys(labelab.SettingName);
            }
            // Blocks until the form closes. B_OK has DialogResult OK, so clicking it or pressing
            // Enter (AcceptButton) returns OK.
            return ShowDialog();
        }

        private void FKonfig_FormClosing(object sender, FormClosingEventArgs e)
        { Hide(); }
        /// <summary>
        /// Works together with the designer's StartPosition Manual, so the form opens at the
        /// screen's top-left corner.
        /// </summary>
        private void FKonfig_Load(object sender, EventArgs e)
        { Location = new Point(0, 0); }
        /// <summary>
        /// Writes each control's value back under its generated key. Only this handler saves;
        /// closing the dialog any other way leaves the store as it was.
        /// </summary>
        private void B_OK_Click(object sender, EventArgs e)
        {
            foreach (var x in dicButton.Keys)
            {
                var uc = dicButton[x];
                settings.SetSys(uc.SettingName, uc.SettingValue);
            }
            foreach (var x in dicPath.Keys)
            {
                var uc = dicPath[x];
                settings.SetSys(uc.SettingName, uc.SettingValue);
            }
            foreach (var x in dicTextbox.Keys)
            {
                var uc = dicTextbox[x];
                settings.SetSys(uc.SettingName, uc.SettingValue);
            }
            foreach (var x in dicCheckbox.Keys)
            {
                var uc = dicCheckbox[x];
                settings.SetSys(uc.SettingName, uc.SettingValue);
            }
            foreach (var x in dicCombobox.Keys)
            {
                var uc = dicCombobox[x];
                settings.SetSys(uc.SettingName, uc.SettingValue);
            }
            foreach (var x in dicNumeric.Keys)
            {
                var uc = dicNumeric[x];
                settings.SetSys(uc.SettingName, uc.SettingValue);
            }
        }
    }
}
