using System.Collections.Generic;

namespace ObdeVik
{
    /// <summary>
    /// Gemeinsame Objekte des Programms: Oberfläche, Parser, Zählerdatenbanken, Rolle und Einstellungen.
    /// </summary>
    public static class Main
    {
        public static FMain ui;
        public static Parser1107 parser;
        public static Dictionary<string, SQLiteDB> dMeterDB;
        public static Benutzerrolle rolle;
        public static FKonfig config;
        public static bool testuser;
    }
}
