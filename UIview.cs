/*
 * Abstract base for the views shown in tab pages. LoadFromDB rebuilds the shared header bar, but
 * only while the view's own tab is selected. It then sets the title and remembers the meter id,
 * and reads the view's table from that meter's database. The CSV load and save methods work
 * through the dgv and dataTable fields and return early while dgv is null. The request hooks only
 * call Main.ui.EnDisableUI(true) and leave the result to overrides.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Basis aller Ansichten in den Registerkarten von FMain: Kopfleiste, Datenbank, Datei und
    /// Anfragen an den Zähler.
    /// </summary>
    public abstract class UIview : UserControl
    {
        /// <summary>
        /// tables.None means the view has no table: LoadFromDB returns null and the From/To buttons
        /// stay hidden.
        /// </summary>
        public tables tableType;

        /// <summary>
        /// Volles Kontextmenü der Tabelle (Ausschneiden, Einfügen, Zeilen erstellen...).
        /// </summary>
        protected bool editable;
        protected DataGridView dgv;
        protected DataTable dataTable;
        protected string lastMeterId;
        /// <summary>
        /// When not null, this query replaces the default "SELECT * FROM " plus the tableType name.
        /// </summary>
        protected string customDBrequest;

        protected UIview(tables table, bool editable)
        {
            this.tableType = table;
            this.editable = editable;
        }

        protected UIview(bool editable) : this(tables.None, editable)
        {
        }

        #region Datenbank
        /// <summary>
        /// Setzt die Kopfleiste für diese Ansicht und liest die Tabelle des aktuellen Zählers.
        /// </summary>
        /// <returns>Zeilen 0..n-1, null ohne Zähler oder Tabelle</returns>
        public virtual Dictionary<long, string[]> LoadFromDB(bool meterExists)
        {
            TabPage tp = Parent as TabPage;
            // A view loading in a tab that is not selected leaves the shared header bar as it is.
            if (tp != null && tp.Parent is TabControl && ((TabControl)tp.Parent).SelectedTab == tp)
            {
                // Reset must come first; otherwise it would hide the buttons CustomMenuVisibility
                // just showed.
                ResetMenuVisibility();
                CustomMenuVisibility();
                Main.ui.CMSlimits(editable);
            }

            if (meterExists) { Main.ui.SetTitleFromDB(); }
            else { Main.ui.SetTitle(new Dictionary<string, string>()); }

            // Recorded before the early return, so it is set even without a meter.
            lastMeterId = Main.ui.CB_MeterId.Text;
            if (!meterExists || tableType == tables.None) { return null; }

            return Main.dMeterDB[Main.ui.CB_MeterId.Text].CustomSelect(customDBrequest ?? "SELECT * FROM " + tableType);
        }

        private void ResetMenuVisibility()
        {
            Main.ui.P_Read.Visible = true;
            Main.ui.P_Load.Visible = true;
            Main.ui.P_Save.Visible = true;
            // These buttons start hidden; CustomMenuVisibility shows the ones this view offers.
            Main.ui.P_Write.Visible = false;
            Main.ui.P_From.Visible = false;
            Main.ui.P_To.Visible = false;
            Main.ui.P_MonDelete.Visible = false;
            Main.ui.P_ManReset.Visible = false;

            // Reihenfolge aus dem Designer (links angedockt), die eine Ansicht mit BringToFront
            // verschoben haben kann.
            Control[] order = { Main.ui.P_ManReset, Main.ui.P_MonDelete, Main.ui.P_Time, Main.ui.P_More, Main.ui.P_Save, Main.ui.P_Load, Main.ui.P_Write, Main.ui.P_Read, Main.ui.P_Meter };
            // Each panel gets its position in the array as its child index, which puts the docking
            // order back.
            for (int i = 0; i < order.Length; i++) { Main.ui.P_Holder.Controls.SetChildIndex(order[i], i); }
        }

        /// <summary>
        /// Zeigt die Knöpfe der Kopfleiste, die diese Ansicht anbietet.
        /// </summary>
        public virtual void CustomMenuVisibility()
        {
            Main.ui.P_From.Visible = (tableType != tables.None);
            Main.ui.P_To.Visible = (tableType != tables.None);
            Main.ui.P_Write.Visible = editable;

            // Month delete and manual reset need a tab label starting with "Monat" and a Techniker
            // or Prüfstelle user.
            bool monthTab = Main.ui.L_Tab.Text.StartsWith("Monat");
            bool allowed = (Main.rolle.currentUser == Benutzer.Techniker || Main.rolle.currentUser == Benutzer.Prüfstelle);
            Main.ui.P_MonDelete.Visible = monthTab && allowed;
            Main.ui.P_ManReset.Visible = monthTab && allowed;
        }
        #endregion

        #region Datei
        public virtual void LoadFromFile()
        {
            if (dgv == null) { return; }
            string path = FileIO.ChooseFile(FileIO.DIR_START, "*.csv", ConstName.TXT_CSV_FILTER, ConstName.TXT_CSV_CHOOSE, null);
            // An empty path ends the load without changing the grid.
            if (path == "") { return; }

            // A grid bound to dataTable is loaded through the table; any other grid is filled
            // directly.
            if (dataTable != null && dgv.DataSource == dataTable) { dataTable.FromCSV(path, true); }
            else { dgv.FromFile(path, ConstName.TXT_DATASET); }
            Main.ui.SetCounts(dgv);
        }

        public virtual void SaveToFile()
        {
            if (dgv == null) { return; }
            StringBuilder sb = new StringBuilder();
            // Every header, the last one included, is followed by ";".
            foreach (DataGridViewColumn col in dgv.Columns) { sb.Append(col.HeaderText + ";"); }
            sb.Append("\r\n");
            // The new-row placeholder is left out, e.g. 5 grid rows with AllowUserToAddRows export
            // 4.
            int rows = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;
            for (int i = 0; i < rows; i++) { sb.Append(dgv.RowToString(i)); }

            FileIO.SaveFile(Encoding.UTF8.GetBytes(sb.ToString()), "csv", ConstName.TXT_CSV_SAVE);
        }
        #endregion

        #region Anfragen an den Zähler
        public virtual void ReadRequestBegin() { Main.ui.EnDisableUI(true); }

        public virtual void WriteRequestBegin() { Main.ui.EnDisableUI(true); }

        public virtual void DeleteRequestBegin() { Main.ui.EnDisableUI(true); }

        public virtual void ResetRequestBegin() { Main.ui.EnDisableUI(true); }

        /// <summary>
        /// The base returns null for any input.
        /// </summary>
        public virtual List<Dictionary<string, string>> RequestEnd(string input = "")
        {
            return null;
        }
        #endregion
    }
}
