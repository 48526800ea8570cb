/*
 * Shows meter profile records in a grid bound to a DataTable, with a sorted checked list that
 * picks which columns are visible. Reads, deletes and resets are started through Main.parser;
 * RequestEnd receives the telegram, parses it into records, saves them through Main.ui, appends
 * them to dataTable and sorts by Zeitstempel. That sort raises DGV_Sorted, which highlights the
 * rows of the last request held in cachedRequest. LoadFromDB may switch tableType between P01 and
 * P02 and then rebuilds the table and the column list. The state these paths share is dataTable,
 * tableType, lColumns, lCheckedColumns and cachedRequest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace ObdeVik
{
    public partial class UCProfile : UIview
    {
        /// <summary>
        /// Names of the default columns, built from the colProfile enum. For P01, the entry named
        /// by the parser's status key is replaced by the error-code heading.
        /// </summary>
        private List<string> lColumns = new List<string>();
        /// <summary>
        /// Column names to show again after the table is rebuilt. It is filled from the grid's
        /// visible columns before a rebuild, and UpdateCLB reads it.
        /// </summary>
        private List<string> lCheckedColumns = new List<string>();
        /// <summary>
        /// Records of the last request that had data. It stays null until then, and while it is
        /// null, sorting marks nothing.
        /// </summary>
        private List<Dictionary<string, string>> cachedRequest = null;

        #region Konstruktor

        public UCProfile(tables table) : base(table, false)
        {
            InitializeComponent();
            ExtControl.DoubleBufferRecursive(this, true);

            // Hands the designer grid to the base view's dgv field.
            dgv = DGV;

            Main.ui.Job = ConstName.TXT_INIT_UI;

            lColumns = Enum.GetNames(typeof(colProfile)).ToList();
            if (tableType == tables.P01)//Load
            {
                // KeyStatus must be one of colProfile's names. Otherwise IndexOf returns -1 and
                // the next line throws.
                int index = lColumns.IndexOf(Main.parser.KeyStatus);
                lColumns[index] = ConstName.TXT_FEHLERCODE;
            }

            // After this assignment both fields refer to the same list object, so a change to one
            // shows in the other until one of them is reassigned.
            lCheckedColumns = lColumns;

            B_Resize_Click(null, null);

            // The table and grid columns are built first; InitCLB then fills the list from the
            // same names and checks every item.
            InitProfileDataTable();
            InitCLB(true);

            DGV.ContextMenuStrip = Main.ui.CMS;

            Main.ui.Job = "";
        }

        
        private void InitProfileDataTable()
        {
            dataTable = new DataTable();

            // Columns follow the order of lColumns, which comes from the enum names. That is why
            // the (int)colProfile casts below address the matching column.
            dataTable.AddColumnsFromList(lColumns);
            dataTable.SetAllColumnsReadOnly(true);
            // The id column is typed as long so it sorts by number; as text, 10 would come before 9.
            dataTable.Columns[(int)colProfile.id].DataType = typeof(long);
            // Info is the remark column and stays editable. DGV_CellEndEdit saves edits made to it.
            dataTable.Columns[(int)colProfile.Info].ReadOnly = false;

            // The grid is unbound before its rows and columns are cleared, because a data-bound
            // DataGridView does not allow Rows.Clear.
            DGV.DataSource = null;
            DGV.Rows.Clear();
            DGV.Columns.Clear();
            DGV.DataSource = dataTable;

            DGV.Columns[(int)colProfile.id].Width = 40;
            // P01 gets a wider date column and a narrower data column than the other profile
            // types.
            if (tableType == tables.P01)
            {
                DGV.Columns[(int)colProfile.Datum].Width = 170;
                DGV.Columns[(int)colProfile.Daten].Width = 540;
            }
            else
            {
                DGV.Columns[(int)colProfile.Datum].Width = 150;
                DGV.Columns[(int)colProfile.Daten].Width = 560;
            }

            DGV.Columns[(int)colProfile.Zeitstempel].Width = 130;
            DGV.Columns[(int)colProfile.Status].Width = 95;
            DGV.Columns[(int)colProfile.Info].Width = 175;
            DGV.Columns[(int)colProfile.Anzahl].Width = 80;
           
            DGV.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Replaces every list item with the default column names. It then checks all of them or
        /// none, depending on doCheckDefaults.
        /// </summary>
        private void InitCLB(bool doCheckDefaults)
        {
            CLB.FromList(lColumns);
            CLB.SetAllItemsChecked(doCheckDefaults);
        }
        #endregion

        #region parser.StartSequence()
        public override void ReadRequestBegin()
        {
            // Each bound is passed as its date picker control when its checkbox is ticked,
            // otherwise as null, which leaves that side of the range open.
            object from = Main.ui.CHB_From.Checked ? Main.ui.DTP_From : null;
            object to = Main.ui.CHB_To.Checked ? Main.ui.DTP_To : null;
            object table = tableType;

            Main.ui.Job = ConstName.TXT_READ + Main.ui.L_Tab.Text + ConstName.TXT_PROCESSING;
            Main.parser.StartProfileSequence(tableType, from, to, table);
        }

        public override void DeleteRequestBegin()
        {

            // The default button is No, so pressing Enter cancels. On No no sequence starts, so
            // the UI is re-enabled here.
            if (MessageBox.Show("Bitte bestätigen Sie den Löschvorgang.", "Bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Main.ui.Job = ConstName.TXT_DELETING_MONTLY_VALUES;
                Main.parser.StartSequence(Parser1107.Sequences.DELETEMONVALUES);
            }
            else { Main.ui.EnDisableUI(true); }
        }

        public override void ResetRequestBegin()
        {
            // Unlike deletion, the reset starts without a confirmation.
            Main.ui.Job = ConstName.TXT_RESET_MONTLY_VALUES;
            Main.parser.StartSequence(Parser1107.Sequences.RESETMONVALUES);
        }
        #endregion

        #region Parser -> (RequestEnd)-> dataTable
        /// <param name="input">Telegramm</param>
        /// <returns>Liste alle parsbaren Daten</returns>
        public override List<Dictionary<string, string>> RequestEnd(string input = "")
        {
            Main.ui.Job = ConstName.TXT_PROCESSING_PROFILE;

            var records = Main.parser.ParseData(input);

            // With no parsed records the table is left as it is, and the input is handed to the
            // retry check.
            if (records.Count == 0)
            {
                Main.ui.Job = ConstName.TXT_NO_USEFUL_DATA;
                Main.ui.DoRetryCheck(input);
                return records;
            }

            bool tableReloaded = false;
            // If the first record's field count differs from the table's column count, the columns
            // no longer fit. The visible columns are saved, the table is rebuilt and the stored
            // rows are loaded again.
            if (records.Count > 0 && dataTable.Columns.Count != records[0].Count)
            {
                lCheckedColumns = DGV.GetListOfVisibleColumns();
                InitProfileDataTable();

                lastMeterId = null;
                LoadFromDB(Main.dMeterDB.ContainsKey(Main.ui.CB_MeterId.Text));
                tableReloaded = true;
            }

            // This may write the combo box's meter id into the identification dictionary, so it
            // runs before that dictionary is saved and used for the title.
            CheckAndUpdateSelectedMeter(Main.parser.dicIdentification);

             Main.ui.SaveMeterData(tables.Password, Main.parser.dicIdentification);

             Main.ui.SetTitle(Main.parser.dicIdentification);

            // Delete and reset sequences only carry identification data, so no profile rows are
            // added.
            if (Main.parser.lastSequenceId == Parser1107.Sequences.DELETEMONVALUES || Main.parser.lastSequenceId == Parser1107.Sequences.RESETMONVALUES)
            {
                Main.ui.Job = "";
                return records;
            }
            // After a reload, LoadFromDB already rebuilt the list through UpdateCLB when it found
            // stored rows. Otherwise the list is reset to the defaults and each record's keys are
            // appended.
            if(!tableReloaded)
            {
                InitCLB(true);
                foreach (var item in records)
                {
                    CLB.AppendFromDictionary(item);
                }
            }

            //Present Profil values
            var d = Main.ui.SaveMeterData(tableType, records);
            
            // The cache is set before the sort below, because the sort raises DGV_Sorted, and
            // MarkRequested needs these records to mark them.
            cachedRequest = records;
            // For P01 the status value of each row is replaced by the FF register value before the
            // rows are added.
            UpdateFFAusgabe(d);
            dataTable.AddFromListDictionary(d);
            // The newest timestamp ends up at the top.
            DGV.Sort(DGV.Columns[(int)colProfile.Zeitstempel], ListSortDirection.Descending);
            DGV.RefreshScroll();

            Main.ui.SetCounts(DGV);
            return records;
        }

        #endregion

        public override Dictionary<long, string[]> LoadFromDB(bool meterExists)
        {
            if (meterExists)
            {
                string hersteller = Main.dMeterDB[Main.ui.CB_MeterId.Text].Get(tables.Password, colPass.Hersteller);

                // The table is switched only for the two manufacturer values named below, and only
                // when the tab label's prefix does not match the current table type. The query is
                // then built from the switched tableType.
                if (tableType == tables.P01 && Main.ui.L_Tab.Text.StartsWith("Tages"))
                {
                    if (hersteller == "RENVOVEL" || hersteller == "SAG")
                        tableType = tables.P02;
                }
                else if (tableType == tables.P02 && Main.ui.L_Tab.Text.StartsWith("Monat"))
                {
                    if (hersteller == "RENVOVEL" || hersteller == "SAG")
                        tableType = tables.P01;
                }

                customDBrequest = $"SELECT * FROM {tableType}";
            }

            // The table is reset before the base class loads, so the column widths follow any
            // switched tableType.
            InitProfileDataTable();

            Dictionary<long, string[]> dic;
            dic = base.LoadFromDB(meterExists);

            // With a null result no rows are added and the column list is not rebuilt, but the
            // counts are still refreshed.
            if (dic != null)
            {
                UpdateFFAusgabe(dic);
                dataTable.AddRowsFromDictionary(dic);
                UpdateCLB();
            }

            Main.ui.SetCounts(DGV);
            return dic;
        }

        public override void LoadFromFile()
        {
            base.LoadFromFile();
            // The column list is rebuilt from the rows the file loaded.
            UpdateCLB();
        }

        public override void SaveToFile()
        {
            base.SaveToFile();
        }

        /// <summary>
        /// For each cached record, every grid row whose Zeitstempel text matches is given a bold id
        /// cell. The scan keeps the smallest and largest timestamp with their Datum values. For
        /// example, matches 100, 250 and 180 give oldest 100, newest 250, and selIdx points at the
        /// row for 250.
        /// </summary>
        private void MarkRequested()
        {
            string time;
            string col = Enum.GetName(typeof(colProfile), colProfile.Zeitstempel);
            int tCol = (int)colProfile.Zeitstempel;

            int count = dataTable.Rows.Count;
            int selIdx = 0;

            long tVal = 0, newest = 0, oldest = long.MaxValue;
            DateTime newestDate = DateTime.MinValue, oldestDate = DateTime.MaxValue;

            // Any exception ends the scan silently, and the values found up to then are kept.
            try
            {                
                foreach (var item in cachedRequest)
                {
                    time = item.GetValue(col);

                    // A timestamp that cannot be parsed gives 0, which never raises newest.
                    long.TryParse(time, out tVal);

                    for (int i = 0; i < count; i++)
                    {
                        if (DGV[tCol, i].Value.ToString().Equals(time))
                        {
                            DGV[(int)colProfile.id, i].Style.Font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);

                            if (tVal < oldest)
                            {
                                oldestDate = DGV[(int)colProfile.Datum, i].Value.ToString().IsoDateStringToDateTime();
                                oldest = tVal;
                            }
                            if (tVal > newest)
                            {
                                newestDate = DGV[(int)colProfile.Datum, i].Value.ToString().IsoDateStringToDateTime();
                                newest = tVal;
                                selIdx = i;
                            }
                        }
                    }
                }
            }
            catch { }

            // An empty grid, e.g. after switching to a meter without rows, has no row to mark.
            if (count == 0) { return; }
            // The whole selIdx row is coloured yellow. If no row matched, selIdx is still 0, so
            // the top row is coloured.
            foreach (DataGridViewColumn col2 in DGV.Columns)
            {
                DGV[col2.Index, selIdx].Style.BackColor = Color.Yellow;
            }

            //Zeitraum for KHE
            if (tableType == tables.P03)
            {
                // P03 only: an empty remark receives the span in days between the oldest and
                // newest matched Datum, so dates three days apart give "Zeitraum=3Tag(e)". If
                // nothing matched, oldestDate is still MaxValue and "Zeitraum=0 Tage" is written.
                bool remarkEmpty = (DGV[(int)colProfile.Info, selIdx].Value == null) || (DGV[(int)colProfile.Info, selIdx].Value.ToString() == "");
                if ((oldestDate != DateTime.MaxValue) && remarkEmpty)
                    DGV[(int)colProfile.Info, selIdx].Value = "Zeitraum=" + newestDate.Subtract(oldestDate).TotalDays + "Tag(e)";
                else if ((oldestDate == DateTime.MaxValue) && remarkEmpty)
                    DGV[(int)colProfile.Info, selIdx].Value = "Zeitraum=0 Tage";
            }
        }

        private Dictionary<string, string> GetDictionaryFromData(string data)
        {
            // P01 rows hold a whole telegram, and its first parsed record is used. Other tables
            // hold a single profile line.
            if(tableType == tables.P01)
            {
                return Main.parser.ParseData(data).FirstOrDefault();
            }
            else
            {
                return Main.parser.ProfileLineToDictionary(data);
            }
        }

        /// <summary>
        /// Blendet Columns ein oder aus
        /// </summary>
        /// <param name="name"></param>
        /// <param name="visible"></param>
        private void ShowHideDataTableColumn(string name, bool visible)
        {
            // If the column is missing, it is added to the table and filled row by row from each
            // row's data field. In that case the visible argument is not used, and the grid shows
            // the column it generates. Only columns that already exist are shown or hidden.
            Main.ui.Job = ConstName.TXT_CHANGE_COLUMN_CONFIG;
            DGV.SuspendLayout();

            if (!dataTable.Columns.Contains(name))
            {
                dataTable.Columns.Add(name);
                foreach (DataRow row in dataTable.Rows)
                {
                    string data = "";
                    try
                    {
                        // Field<string> throws when the column name is unknown. In that case the
                        // "Line" column is tried next, and if that fails too, data stays empty.
                        data = row.Field<string>(Main.parser.KeyData);
                    }
                    catch
                    {
                        try
                        {
                            data = row.Field<string>("Line");
                        }
                        catch { }
                    }
                    row.SetField(name, GetDictionaryFromData(data).GetValue(name));
                    //https://msdn.microsoft.com/en-us/library/bb300673.aspx
                }
            }
            else
            {
                DGV.Columns[name].Visible = visible;
            }

            DGV.ResumeLayout();
            Main.ui.Job = "";
        }

        private void CheckAndUpdateSelectedMeter(Dictionary<string, string> dic)
        {
            // If the ids differ, a non-empty id from the data overrides the combo box. An empty
            // one is filled in from the combo box.
            string idFromData = dic.GetValue(Main.parser.KeyMeterId);

            if (Main.ui.CB_MeterId.Text != idFromData)
            {
                if (!string.IsNullOrEmpty(idFromData))
                    Main.ui.CB_MeterId.Text = idFromData;
                else
                    dic.SetValue(Main.parser.KeyMeterId, Main.ui.CB_MeterId.Text);
            }
        }


        private void UpdateFFAusgabe(Dictionary<long, string[]> dic)
        {
            if(tableType == tables.P01)
            {
                // The string arrays in dic are changed in place. Each Status entry becomes the FF
                // register value read from that line's Daten.
                foreach (long id in dic.Keys)
                {
                    string[] line = dic[id];
                    line[(int)colProfile.Status] = Main.parser.GetFFRegisterValueFromLine(line[(int)colProfile.Daten]);
                }
            }
        }

        private void UpdateFFAusgabe(List<Dictionary<string,string>> l)
        {
            if (tableType == tables.P01)
            {
               foreach(var item in l)
                {
                    // This writes under the error-code heading that the constructor put in place
                    // of the status column for P01.
                    item.SetValue(ConstName.TXT_FEHLERCODE, Main.parser.GetFFRegisterValueFromLine(item.GetValue(Main.parser.KeyData)));
                }
            }
        }

        private void UpdateCLB()
        {
            //Hier richtige Spalten anzeigen
            
            InitCLB(false);

            if (dataTable.Rows.Count > 0)
            {
                try
                {
                    if (tableType == tables.P01)
                    {
                        var row = dataTable.Rows[0];
                        CLB.AppendFromDictionary(Main.parser.ParseData(row.Field<string>((int)colProfile.Daten)).FirstOrDefault());
                    }
                    else
                    {
                        foreach (DataRow row in dataTable.Rows)
                        {
                            CLB.AppendFromDictionary(Main.parser.ProfileLineToDictionary(row.Field<string>((int)colProfile.Daten)));
                        }
                    }
                    
                }
                catch { }

                // The grid stays hidden while every column is hidden and the saved columns are
                // shown again, so it redraws once when shown.
                DGV.Visible = false;
                foreach (DataGridViewColumn item in DGV.Columns)
                    item.Visible = false;


                // A name the rebuilt list does not contain is skipped; each name must match a list
                // entry exactly.
                foreach (string item in lCheckedColumns)
                {
                    int idx = CLB.Items.IndexOf(item);
                    if (idx < 0) { continue; }
                    // SetItemChecked raises ItemCheck, and CLB_ItemCheck acts on the currently
                    // selected item, not on idx.
                    CLB.SetItemChecked(idx, true);
                    ShowHideDataTableColumn(item, true);
                }

                DGV.Visible = true;
            }
        }
        #region EventHandler

        private void B_Resize_Click(object sender, EventArgs e)
        {
            ExtPanel.ResizeClapPanel(P_Spalten, B_Resize);
        }

        private void CLB_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so negating GetItemChecked gives the
            // new state. With CheckOnClick, the clicked item is also the selected one.
            if (CLB.SelectedIndex >= 0)
            {
                ShowHideDataTableColumn(CLB.SelectedItem.ToString(), !CLB.GetItemChecked(CLB.SelectedIndex));
            }
        }

        private void CLB_MouseHover(object sender, EventArgs e)
        {
            // Focus on hover means mouse-wheel input goes to the list.
            if (!CLB.Focused)
                CLB.Focus();
        }

        #endregion

        private void DGV_MouseHover(object sender, EventArgs e)
        {
            if (!DGV.Focused)
                DGV.Focus();
        }

        private void DGV_SelectionChanged(object sender, EventArgs e)
        {
            Main.ui.SetCounts(DGV);
        }

        private void DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the Info column are saved, and only after the user confirms. The row's
            // id selects the stored record; an id that does not parse becomes 0.
            if (e.ColumnIndex == (int)colProfile.Info && System.Windows.Forms.DialogResult.Yes == MessageBox.Show(ConstName.TXT_NOTICE_SAVE, ConstName.TXT_CONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                Main.ui.Job = ConstName.TXT_SAVING_NOTICE;
                var cellVal = DGV[e.ColumnIndex, e.RowIndex].Value.ToString();
                long lID = 0;
                long.TryParse(DGV.GetVal((int)colProfile.id, e.RowIndex), out lID);
                
                Main.ui.UpdateMeter(tableType, e.ColumnIndex, cellVal, $"id={lID.ToString()}", false);
                Main.ui.Job = "";
            }
        }

        private void DGV_Sorted(object sender, EventArgs e)
        {
            // This runs after RequestEnd's sort and after sorting by column header. It marks rows
            // only once a request has filled the cache.
            if (cachedRequest != null)
                MarkRequested();
        }
    }
}
