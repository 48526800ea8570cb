/*
 * Shows one week profile as seven day rows, each pairing a read-only day label with a drop-down of
 * the parent's day-profile names, plus an editable week name. The constructor fills the drop-downs
 * from the parent and starts a timer that tells the parent to refresh its season combo boxes,
 * either once after three seconds or after a Return in the name box. All seven drop-downs hold the
 * same item list, so CB1 is checked on behalf of all of them. Day ids are read and written by
 * matching drop-down text against the parent's day profiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    public partial class UCWochenprofil : UserControl
    {
        private UCTarif parent;
        /// <summary>
        /// Holds CB1 to CB7 in Monday-to-Sunday order, so every loop over it touches all seven
        /// days.
        /// </summary>
        private List<ComboBox> lComboboxes = new List<ComboBox>();
        private Timer timer;
        private bool isPassive;

        public UCWochenprofil(UCTarif _parent, bool _isPassive)
        {
            InitializeComponent();

            parent = _parent;
            isPassive = _isPassive;
            // The default name is the text constant followed by the parent's active or passive
            // week-profile count plus one; a count of 2 gives the suffix 3.
            TB_WeekName.Text = ConstName.TXT_WEEK + ((isPassive ? parent.CountPassiveWochenprofile : parent.CountWochenprofile) + 1);

            lComboboxes.Add(CB1);
            lComboboxes.Add(CB2);
            lComboboxes.Add(CB3);
            lComboboxes.Add(CB4);
            lComboboxes.Add(CB5);
            lComboboxes.Add(CB6);
            lComboboxes.Add(CB7);

            UpdateComboboxes();

            // This works as a one-shot timer: the tick handler stops it before notifying the
            // parent, so only a restart from typing makes it fire again.
            timer = new Timer();
            timer.Interval = 3000;
            timer.Tick += new EventHandler(timerWTick);
            timer.Start();
        }

        public void UpdateComboboxes()
        {
            // Adds each name from the parent that is not yet listed, then drops every listed name
            // the parent no longer returns.
            List<string> lTagesprofile = parent.GetTagesprofilnamen(isPassive);

            foreach (string s in lTagesprofile)
            {
                foreach (ComboBox cb in lComboboxes)
                {
                    if (!cb.Items.Contains(s))
                        cb.Items.Add(s);
                }
            }

            
            // entferne favoriten welche gelöscht wurden

            // zuerst sammle favoriten
            List<string> lToRemove = new List<string>();

            // The names are copied out first because removing items from CB1.Items while
            // enumerating it would throw.
            foreach (string s in CB1.Items)
            {
                lToRemove.Add(s);
            }

            // nun entferne nicht mehr vorhandene favoriten

            foreach (string s in lToRemove)
            {
                if (!lTagesprofile.Contains(s))
                {
                    foreach (ComboBox cb in lComboboxes)
                    {
                        cb.Items.Remove(s);
                    }
                }
            }
            
        }

        public void AddComboboxElement(string name)
        {
            // Checking CB1 is enough because all seven drop-downs keep the same items.
            if (CB1.Items.Contains(name))
                return;

            foreach (ComboBox cb in lComboboxes)
            {
                cb.Items.Add(name);
            }
        }

        private void timerWTick(object sender, EventArgs e)
        {
            timer.Stop();
            parent.UpdateSeasonComboboxen(isPassive);
        }

        public long GetComboday(ComboBox cb)
        {
            // Any text with no matching day profile yields -1.
            UCTagesprofil ucT = parent.GetTagesprofilByName(cb.Text, isPassive);

            if (ucT != null)
                return ucT.Id;

            return -1;
        }
        public long GetModayDayId()
        {
            return GetComboday(CB1);
        }
        public long GetTuesdayDayId()
        {
            return GetComboday(CB2);
        }
        public long GetWednesdayDayId()
        {
            return GetComboday(CB3);
        }
        public long GetThursdayDayId()
        {
            return GetComboday(CB4);
        }
        public long GetFridayDayId()
        {
            return GetComboday(CB5);
        }
        public long GetSaturdayDayId()
        {
            return GetComboday(CB6);
        }
        public long GetSundayDayId()
        {
            return GetComboday(CB7);
        }

        /// <summary>
        /// An id the parent does not know leaves the drop-down unchanged. The name is added before
        /// it is set because a DropDownList combo only accepts Text that matches an item.
        /// </summary>
        public void SetComboday(long dayId, ComboBox cb)
        {
            UCTagesprofil ucT = parent.GetTageprofilById(dayId, isPassive);

            if (ucT != null)
            {
                AddComboboxElement(ucT.TB.Text);
                cb.Text = ucT.TB.Text;
            }
        }
        public void SetMonday(long dayId)
        {
            SetComboday(dayId, CB1);
        }
        public void SetTuesday(long dayId)
        {
            SetComboday(dayId, CB2);
        }
        public void SetWednesday(long dayId)
        {
            SetComboday(dayId, CB3);
        }
        public void SetThursday(long dayId)
        {
            SetComboday(dayId, CB4);
        }
        public void SetFriday(long dayId)
        {
            SetComboday(dayId, CB5);
        }
        public void SetSaturday(long dayId)
        {
            SetComboday(dayId, CB6);
        }
        public void SetSunday(long dayId)
        {
            SetComboday(dayId, CB7);
        }

        /// <summary>
        /// Each key release restarts the three-second countdown, so the parent refresh comes three
        /// seconds after the last keystroke. Return refreshes at once and leaves the timer stopped.
        /// </summary>
        private void TB_WeekName_KeyUp(object sender, KeyEventArgs e)
        {
            timer.Stop();
            if (e.KeyCode == Keys.Return)
            {
                parent.UpdateSeasonComboboxen(isPassive);
                return;
            }
            timer.Start();
        }
    }
}
