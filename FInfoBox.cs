/*
 * Shows an about dialog whose labels are filled from application attributes on FileIO, plus the
 * caller's changelog text and logo image.
 */
using System;
using System.Windows.Forms;
namespace ObdeVik
{
    public partial class FInfoBox : Form
    {
        public FInfoBox(string changelog, System.Drawing.Image logo)
        {
            InitializeComponent();

            {
                this.Text = string.Format("{0} Info", FileIO.APP_ATTRIBUTE_TITLE);
                L_Product.Text = FileIO.APP_ATTRIBUTE_PRODUCT;
                L_Version.Text = string.Format("Version {0}", FileIO.APP_ATTRIBUTE_VERSION);
                L_Copyright.Text = FileIO.APP_ATTRIBUTE_COPYRIGHT;
                L_Company.Text = FileIO.APP_ATTRIBUTE_COMPANY;
                L_Author.Text = FileIO.APP_ATTRIBUTE_DESCRIPTION;
                TB_ChangeLog.Text = changelog;
                logoPictureBox.BackgroundImage = logo;
            }
        }

        /// <summary>
        /// Focusing the read-only changelog on hover sends wheel scrolling to it. The Focused check
        /// keeps a selection the user already made, and DeselectAll clears any selection that
        /// taking focus created.
        /// </summary>
        private void TB_ChangeLog_MouseHover(object sender, EventArgs e)
        {
            if (!TB_ChangeLog.Focused)
            {
                TB_ChangeLog.Focus();
                TB_ChangeLog.DeselectAll();
            }
        }
    }
}
