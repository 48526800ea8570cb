/*
 * Builds the program's settings form Main.config with serial-port and timing entries and their
 * defaults, then binds it to the settings database file. It also provides the column name lists
 * for the profile and password tables, taken from their enums.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeVik
{
    /// <summary>
    /// Programmeinstellungen (Main.config) und die Spalten der Zählerdatenbanken.
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// Enum.GetNames returns names in order of the enum values, so a list index matches the
        /// enum value cast to int, as in colProfile.Daten.
        /// </summary>
        public static readonly List<string> COLUMNS_PROFILE = Enum.GetNames(typeof(colProfile)).ToList();
        public static readonly List<string> COLUMNS_PASS = Enum.GetNames(typeof(colPass)).ToList();

        private const string SETTINGS_FILE = "settings.db";
        private const long SETTINGS_VERSION = 1;

        public static void CreateConfig()
        {
            // Both baud-rate boxes share this one list, so the start rate and the maximum rate
            // offer the same choices.
            List<string> baud = new List<string>() { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

            Main.config = new FKonfig();
            Main.config.AddText("COMPORT", "COM1");
            Main.config.AddCombobox("DATABITS", "7", new List<string>() { "8", "7" });
            Main.config.AddCombobox("PARITY", "EVEN", new List<string>() { "NONE", "SPACE", "MARK", "ODD", "EVEN" });
            Main.config.AddCombobox("STOPBITS", "1", new List<string>() { "2", "1" });
            Main.config.AddCombobox("START BAUDRATE", "300", baud);
            Main.config.AddCombobox("MAX BAUDRATE", "9600", baud);
            Main.config.AddNumeric("TIMEOUT-READ [ms]", "500", 50, 2500);
            Main.config.AddNumeric("DELAY-READ/WRITE [ms]", "300", 50, 2500);
            Main.config.AddCheckbox("DB-USAGE", "True");
            // Runs after every entry has been added, using the file name and version constants
            // above.
            Main.config.InitDatabase(SETTINGS_FILE, SETTINGS_VERSION, true);
        }
    }
}
