namespace ObdeVik
{
    /// <summary>
    /// Rolle des angemeldeten Benutzers; bestimmt, welche Menüpunkte FMain zeigt.
    /// </summary>
    public class Benutzerrolle
    {
        public Benutzer currentUser { get; set; }

        public Benutzerrolle(Benutzer benutzer)
        {
            currentUser = benutzer;
        }

        /// <summary>
        /// Profile, Parameter, Passwort und Tarifprogramm sehen alle Rollen; die Ansichten begrenzen
        /// selbst, was gelesen und geschrieben wird. Manuelle Kommandos nur für Techniker und Prüfstelle.
        /// </summary>
        public void SetVisiblity()
        {
            Main.ui.MenuManuellesKommando.Visible = (currentUser == Benutzer.Techniker || currentUser == Benutzer.Prüfstelle);
        }
    }
}
