using System;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// One switching point of a day profile: the time of day and the tariff (T1/T2) that starts then.
    /// </summary>
    public partial class UCUmschaltpunkt : UserControl
    {
        private UCTagesprofil parent;
        private bool isPassive;

        public UCUmschaltpunkt(UCTagesprofil _parent, bool _isPassive)
        {
            InitializeComponent();

            parent = _parent;
            isPassive = _isPassive;
            // A new point starts at 00:00:00 with tariff T1; only the time of day is used.
            DTP.Value = DateTime.Today;
            CB.SelectedIndex = 0;
        }
    }
}
