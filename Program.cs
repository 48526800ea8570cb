using System;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    static class Program
    {
        /// <summary>
        /// Startet das Programm. Mit dem Schalter /test wird der Testbenutzer aktiviert (Menü Tests,
        /// Benutzerwechsel).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ObdeVik.Main.testuser = args.Contains("/test");
            Application.Run(new FMain());
        }
    }
}
