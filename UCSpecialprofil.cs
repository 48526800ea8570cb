using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Editor for one special day: the date and the day profile that applies on it. Day profiles
    /// are chosen by id; each choice shows the names of the active and the passive day profile with
    /// that id as "aktiv/passiv" (a missing side stays empty, e.g. "Tagesprofil1/").
    /// </summary>
    public partial class UCSpecialprofil : UserControl
    {
        private UCTarif parent;

        public UCSpecialprofil(UCTarif _parent)
        {
            InitializeComponent();

            parent = _parent;
            DTP.Value = DateTime.Today;

            UpdateComboboxes();
        }

        /// <summary>
        /// Choice text for one day id, or null if neither calendar has a day profile with that id
        /// </summary>
        private string GetTagesprofilPaar(long id)
        {
            UCTagesprofil tAktiv = parent.GetTageprofilById(id, false);
            UCTagesprofil tPassiv = parent.GetTageprofilById(id, true);
            if (tAktiv == null && tPassiv == null)
                return null;

            return (tAktiv != null ? tAktiv.TB.Text : "") + "/" + (tPassiv != null ? tPassiv.TB.Text : "");
        }

        public void UpdateComboboxes()
        {
            List<string> lPaare = new List<string>();
            int count = Math.Max(parent.CountTagesprofile, parent.CountPassiveTagesprofile);
            for (int id = 0; id < count; id++)
            {
                string s = GetTagesprofilPaar(id);
                if (s != null)
                    lPaare.Add(s);
            }

            CB.AddItemsFromList(lPaare);

            // entferne Tagesprofile, welche gelöscht oder umbenannt wurden
            List<string> lToRemove = new List<string>();
            foreach (string s in CB.Items)
            {
                lToRemove.Add(s);
            }
            foreach (string s in lToRemove)
            {
                if (!lPaare.Contains(s))
                    CB.Items.Remove(s);
            }
        }

        public void AddComboboxElement(string name)
        {
            CB.AddItem(name);
        }

        /// <summary>
        /// Id of the chosen day profile pair; -1 when nothing or no longer existing pair is chosen.
        /// </summary>
        public long GetDayId()
        {
            int count = Math.Max(parent.CountTagesprofile, parent.CountPassiveTagesprofile);
            for (int id = 0; id < count; id++)
            {
                if (GetTagesprofilPaar(id) == CB.Text)
                    return id;
            }
            return -1;
        }
    }
}
