using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Editor for one season profile: the season name, its start (date and time) and the week
    /// profile that applies from then on, chosen by name from the parent's week profiles.
    /// </summary>
    public partial class UCSeasonprofile : UserControl
    {
        private UCTarif parent;
        private bool isPassive;

        public UCSeasonprofile(UCTarif _parent, bool _isPassive)
        {
            InitializeComponent();

            parent = _parent;
            isPassive = _isPassive;
            // Default name numbers seasons from one, e.g. one existing season profile gives "Saison2".
            TB.Text = ConstName.TXT_SEASON + ((isPassive ? parent.CountPassiveSeasonprofile : parent.CountSeasonprofile) + 1);
            DTP.Value = DateTime.Today;

            UpdateComboboxes();
        }

        public void UpdateComboboxes()
        {
            List<string> lWochenprofile = parent.GetWochenprofilnamen(isPassive);

            CB.AddItemsFromList(lWochenprofile);

            // entferne Wochenprofile, welche gelöscht oder umbenannt wurden
            List<string> lToRemove = new List<string>();
            foreach (string s in CB.Items)
            {
                lToRemove.Add(s);
            }
            foreach (string s in lToRemove)
            {
                if (!lWochenprofile.Contains(s))
                    CB.Items.Remove(s);
            }
        }

        public void AddComboboxElement(string name)
        {
            CB.AddItem(name);
        }
    }
}
