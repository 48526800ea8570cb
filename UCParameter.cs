/*
 * Shows meter parameters in a four-column grid (name, OBIS code, value read, value to write) and
 * drives reading and saving them through the shared parser. The combo box picks which rows fill
 * the grid. GetObisParams turns the grid into an OBIS-to-write-value dictionary for the parser's
 * READPARAM or SAVEPARAM sequence. The parser's result comes back through RequestEnd, which fills
 * the read column and colors each write cell green or red by comparing it with the read value.
 * While the time-sync box is checked, a 100 ms timer rewrites the 0.9.1 row once per second. Users
 * with the Ableser role get only the date/time set, no add/remove buttons, and see only date/time
 * rows after a file load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Anzeige der Parameter-Anzeige. 
/// stellt auch die Funktionalitäten des Paramter Lesens und Speicherns zur verfügung
/// </summary>
namespace ObdeVik
{
    /// <summary>
    /// Base constructor gets true. The grid's row events keep its size and the sync box's
    /// visibility in step with the rows.
    /// </summary>
    public class UCParameter : UIview
    {
        /// <summary>
        /// Started and stopped only in CHB_SyncTime_CheckedChanged, so ticks do work only while
        /// time sync is switched on.
        /// </summary>
        private readonly Timer timer;
        /// <summary>
        /// Seconds field (0–59) of the last tick that rewrote the time row. A tick does work only
        /// when DateTime.Now.Second differs from it.
        /// </summary>
        private int currentSecond;
        /// <summary>
        /// A TextBox that is never placed on the form. DGV_CellEndEdit uses it only to hand a value
        /// and its format to FEditParam.IsCorrect.
        /// </summary>
        private TextBox tb_dummy;

        /// <summary>
        /// Owns toolTip1 and the timer, so Dispose releases both through it.
        /// </summary>
        private IContainer components;
        private Panel P_Body;
        private DataGridView DGV;
        private Panel P_ParamMenu;
        private Button B_ParamRemove;
        private Button B_ParamAdd;
        private ToolTip toolTip1;
        private ComboBox CB;
        private Button B_Takeover;
        private CheckBox CHB_Endlos;
        private Panel panel1;
        /// <summary>
        /// Rows are added as object arrays in column order: name, OBIS, read value, write value.
        /// </summary>
        private DataGridViewTextBoxColumn colParamName;
        private DataGridViewTextBoxColumn colParamObis;
        private DataGridViewTextBoxColumn colValueRead;
        private DataGridViewTextBoxColumn colValueWrite;
        /// <summary>
        /// Shown only while some row has OBIS 0.9.1 (see ShowHideSync).
        /// </summary>
        private CheckBox CHB_SyncTime;
        /// <summary>
        /// Seconds added to the current time when the timer fills the write value.
        /// WriteRequestBegin resets it to 0 after each write.
        /// </summary>
        private NumericUpDown NUD_Offset;
        private Panel P_Offset;
        private Label label1;

        /// <summary>
        /// Initializer of the UC-Parameter-class
        /// </summary>
        public UCParameter() : base(true)
        {
            InitializeComponent();
            ExtControl.DoubleBufferRecursive(this, true);
            // Exposes the designer grid through the inherited dgv field.
            dgv = DGV;

            // Created after InitializeComponent because components must exist by then. Passing the
            // container ties the timer's disposal to it.
            timer = new Timer(components);
            // A 100 ms interval means a change of second is noticed within a tenth of a second.
            timer.Interval = 100;
            timer.Tick += OnTimerTick;

            this.InitParamterView();            
        }               

        /// <summary>
        /// Write actual DateTime to Row with ObisCode 0.9.1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (CHB_SyncTime.Checked)
            {
                // start new value at each new second
                if (Math.Abs(DateTime.Now.Second - currentSecond) > 0)
                {
                    currentSecond = DateTime.Now.Second;

                    // Only the first row whose OBIS cell is exactly "0.9.1" is touched; every
                    // branch below ends the loop.
                    foreach (DataGridViewRow dgvr in DGV.Rows)
                    {
                        if ((dgvr.Cells[colParamObis.Index].Value as string) == "0.9.1")
                        {
                            string readVal = ExtDataGridView.GetVal(DGV, colValueRead, dgvr.Index);

                            // Example: an offset of 5 at 12:00:00 gives a write time of 12:00:05.
                            // The cast drops any fraction of the offset.
                            Time1107 tWrite = new Time1107(DateTime.Now.AddSeconds((int)NUD_Offset.Value), 7);
                            Time1107 tRead = new Time1107(readVal);
                            // Advances the shown read time by one second per changed second, so it
                            // keeps pace with the clock without reading the meter again.
                            tRead = new Time1107(tRead.DTValue.AddSeconds(1), 7);

                            ExtDataGridView.SetVal(DGV, colValueWrite, dgvr.Index, tWrite.Value);

                            // With no read value, only the write cell is refreshed; the read cell
                            // and the comparison are skipped.
                            if (String.IsNullOrEmpty(readVal))
                                break;

                            ExtDataGridView.SetVal(DGV, colValueRead, dgvr.Index, tRead.Value);
                            // The write cell turns green only when the advanced read string equals
                            // the write string, for example with offset 0 and a meter in step with
                            // the PC.
                            CompareSingle(tWrite.Value, tRead.Value, "0.9.1", dgvr.Index);

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the Paramter-View and sets the user rights
        /// </summary>
        public void InitParamterView()
        {
            // The job text stays set while the view is rebuilt and is cleared again at the end.
            Main.ui.Job = ConstName.TXT_INIT_UI;

            // Hidden by default and shown again below only for users other than Ableser.
            this.B_ParamAdd.Visible = false;
            this.B_ParamRemove.Visible = false;
            
            // Clearing raises RowsRemoved, which resizes the grid and hides the sync box.
            this.DGV.Rows.Clear();
            this.DGV.ContextMenuStrip = null;
            this.CB.Items.Clear();
            // The blank entry lets the selection be empty. Because CB is sorted, it stays at the
            // top.
            this.CB.Items.Add("");
            this.CB.Text = "";

            this.CB.Items.Add(ConstName.TXT_DATEANDTIME);

            // Ableser users are limited to the date/time entry: no "all" set, no single
            // parameters, no add/remove buttons and no context menu.
            if (Main.rolle.currentUser != Benutzer.Ableser)
            {
                this.CB.Items.Add(ConstName.TXT_ALL);

                ExtComboBox.AddItemsFromList(CB, FEditParam.GetAllParameterNames());
                this.B_ParamAdd.Visible = true;
                this.B_ParamRemove.Visible = true;
                this.DGV.ContextMenuStrip = Main.ui.CMS;
            }
            Main.ui.Job = "";

            // The endless-repeat box is offered only when Main.testuser is set.
            CHB_Endlos.Visible = Main.testuser;
            tb_dummy = new TextBox();
            tb_dummy.Name = "TB_Value";
        }

        /// <summary>
        /// Writes then settings of the param-grid-view to the smart-meter.
        /// The setting contains a dictionary of the obis-code and the value
        /// the process startes an the Parser1107-class 
        /// </summary>
        public override void WriteRequestBegin()
        {
            // Alle Parameter- mit der Option ReadOnly, auch das gesetzte Passwort löschen-
            Dictionary<string, string> valueObis = this.GetObisParams();
            // An empty grid starts no sequence and just re-enables the UI.
            if (valueObis.Count > 0)
            {
                Main.ui.Job = ConstName.TXT_WRITING_PARAMETER;

                // Read-only OBIS codes are dropped after the count check. A grid holding only
                // read-only parameters therefore still starts a save with an empty dictionary.
                foreach (string key in FEditParam.dicReadOnly.Keys)
                {
                    valueObis.Remove(key);
                }
                // Emptying the read column lets RequestEnd show only what the meter returns after
                // the save.
                this.ClearReadValues();
                Main.parser.StartSequence(Parser1107.Sequences.SAVEPARAM, valueObis);                
            }
            else
            {
                Main.ui.EnDisableUI(true);
            }
            // Runs on both branches, so the time offset always falls back to 0 after a write
            // request.
            this.NUD_Offset.Value = 0;
        }

        /// <summary>
        /// Load Params. Starts the read sequence of the parser 
        /// with the obis codes of the grid
        /// </summary>
        public override void ReadRequestBegin()
        {
            // The read column is cleared even when nothing is read.
            this.ClearReadValues();
            Dictionary<string, string> valueObis = this.GetObisParams();
            if (valueObis.Count > 0)
            {
                Main.ui.Job = ConstName.TXT_READING_PARAMETER;
                // The dictionary also carries the write values, as built by GetObisParams.
                Main.parser.StartSequence(Parser1107.Sequences.READPARAM, valueObis);               
            }
            else
            {
                Main.ui.EnDisableUI(true);
            }
        }

        /// <summary>
        /// this is the callback at the end of a request.
        /// transmits the received data into the parser, writes the read values
        /// into the grid and compares them with the write values.
        /// </summary>
        /// <param name="input">datastring from the SerialPort-Socket</param>
        /// <returns></returns>
        public override List<Dictionary<string, string>> RequestEnd(string input = "")
        {
            Main.ui.Job = ConstName.TXT_PROCESSING_PARAMETER;            
            // Every parsed dictionary is searched below. The title is set only when at least one
            // came back.
            List<Dictionary<string, string>> lData = Main.parser.ParseData(input, true);

            if (lData.Count > 0)
            {
                Main.ui.SetTitle(Main.parser.dicIdentification);
            }            

            // When DoRetryCheck returns true, the parsed data is returned before the grid is
            // touched.
            if (Main.ui.DoRetryCheck(input))
                return lData;

            // For each row, the first parsed dictionary containing the row's OBIS code supplies
            // its read value.
            foreach (DataGridViewRow dgvr in DGV.Rows)
            {                
                string paramObis = ExtDataGridView.GetVal(DGV, colParamObis, dgvr.Index);                
                string writeVal = ExtDataGridView.GetVal(DGV, colValueWrite, dgvr.Index);
                string readVal = string.Empty;
                bool foundValue = false;
                foreach (Dictionary<string, string> dicData in lData)
                {
                    if (dicData.ContainsKey(paramObis))
                    {
                        foundValue = true;
                        readVal = dicData[paramObis];

                        ExtDataGridView.SetVal(DGV, colValueRead, dgvr.Index, readVal);
                        break;
                    }
                }
                // An empty write value just whitens its cell. Otherwise it is compared with
                // readVal, which stays empty when nothing was found, so a set write value for a
                // missing OBIS turns red.
                if (String.IsNullOrEmpty(writeVal))                
                    DGV[colValueWrite.Index, dgvr.Index].Style.BackColor = Color.White;
                else
                    CompareSingle(writeVal, readVal, paramObis, dgvr.Index);                

                // Rows whose OBIS code came back in no dictionary get an empty, red read cell.
                if (!foundValue)  // markieren der fehlenden Einträge.
                {
                    ExtDataGridView.SetVal(DGV, colValueRead, dgvr.Index, "");
                    DGV[colValueRead.Index, dgvr.Index].Style.BackColor = Color.Red;
                }
                else
                {
                    DGV[colValueRead.Index, dgvr.Index].Style.BackColor = Color.White;
                }
            }

            // Counts only the entries of the first dictionary. For example, 3 entries give "3"
            // plus the plural text, and exactly 1 uses the singular text.
            int count = lData.Count > 0 ? lData[0].Count : 0;
            Main.ui.Job = count + (count == 1 ? ConstName.TXT_PARAMETER_EXTRACTED_1 : ConstName.TXT_PARAMETER_EXTRACTED) + " / bestätigt";
            Main.ui.SetCounts(DGV);

            // In endless mode the next read starts straight from this callback.
            if (CHB_Endlos.Checked)
                this.ReadRequestBegin();

            return lData;
        }

        /// <summary>
        /// loads the database information 
        /// </summary>
        /// <param name="meterExists">specifies if the meter exists in the file</param>
        /// <returns>liste mit datum +  paramater in grafischer form</returns>
        public override Dictionary<long, string[]> LoadFromDB(bool meterExists)
        {            
            return base.LoadFromDB(meterExists);
        }

        /// <summary>
        /// loads the text-file information
        /// </summary>
        public override void LoadFromFile()
        {
            base.LoadFromFile();
            Compare();
            this.DResize();
        }

        /// <summary>
        /// saves the input data into a file.
        /// </summary>
        public override void SaveToFile()
        {
            base.SaveToFile();            
        }

        /// <summary>
        /// draw the param params given as dictionary of obis and value
        /// a dictionary with param-obis and value is provided to the calling function
        /// its created from the paramlist, duplicate obis codes are ommited.
        /// </summary>        
        /// <returns>obis and formatted param-values</returns>
        private Dictionary<string, string> GetObisParams()
        {
            Dictionary<string, string> valueObis = new Dictionary<string, string>();

            foreach (DataGridViewRow dgvr in DGV.Rows)
            {                
                // The first row for an OBIS code wins. For example, two 0.9.1 rows with write
                // values A and B yield {0.9.1: A}.
                if (!valueObis.ContainsKey(ExtDataGridView.GetVal(DGV,colParamObis.Index, dgvr.Index)))
                    valueObis.Add(ExtDataGridView.GetVal(DGV, colParamObis.Index, dgvr.Index), ExtDataGridView.GetVal(DGV, colValueWrite.Index, dgvr.Index));
            }
            return valueObis;
        }

        /// <summary>
        /// clears the read-value-column to visually show a re-read action
        /// </summary>
        private void ClearReadValues()
        {
            DGV.ClearSelection();
            foreach (DataGridViewRow dgvr in DGV.Rows)
            {                
                // Both the read and write cells go back to white, clearing earlier red/green
                // marks.
                DGV[colValueRead.Index, dgvr.Index].Value = "";
                DGV[colValueRead.Index, dgvr.Index].Style.BackColor = Color.White;
                DGV[colValueWrite.Index, dgvr.Index].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Compares two strings of a datagrid-cell, sets the cell background color red if not equal
        /// </summary>
        /// <param name="writeVal">string of write value</param>
        /// <param name="readVal">string of read value</param>
        /// <param name="obis">obis code to determine the value format</param>
        /// <param name="rowIndx">row number of comparision</param>
        private void CompareSingle(string writeVal, string readVal, string obis, int rowIndx)
        {
            // For boolean parameters, one leading "0" is dropped from strings longer than one
            // character. So "01" matches "1", while "0" stays "0".
            if (FEditParam.GetFormatByObisID(obis) == "boolean")
            {
                if (writeVal.Length > 1 && writeVal.StartsWith("0"))
                    writeVal = writeVal.Substring(1);
                if (readVal.Length > 1 && readVal.StartsWith("0"))
                    readVal = readVal.Substring(1);
            }
            // Only the write cell is colored; the read cell keeps its color.
            DGV[colValueWrite.Index, rowIndx].Style.BackColor = writeVal != readVal ? Color.Red : Color.LimeGreen;
        }

        /// <summary>
        /// compares the read- and write-columns and reduces the rows by non-date-time entries
        /// </summary>
        private void Compare()
        {
            // Unlike RequestEnd, every row is compared here, even one with an empty write value.
            // Such a row turns red whenever its read value is not empty.
            foreach (DataGridViewRow dgvr in DGV.Rows)
            {
                string paramObis = ExtDataGridView.GetVal(DGV, colParamObis, dgvr.Index);
                string writeVal =  ExtDataGridView.GetVal(DGV, colValueWrite, dgvr.Index);
                string readVal = ExtDataGridView.GetVal(DGV, colValueRead, dgvr.Index);

                CompareSingle(writeVal, readVal, paramObis, dgvr.Index);
            }
            
            if (Main.rolle.currentUser == Benutzer.Ableser)
            {
                // Walking backwards keeps RemoveAt from shifting rows not yet checked.
                int rowIndx = DGV.Rows.Count;
                while (rowIndx > 0)
                {
                    rowIndx -= 1;
                    if (!FEditParam.IsObisDateTime(ExtDataGridView.GetVal(DGV, colParamObis, rowIndx)))
                    {
                        DGV.Rows.RemoveAt(rowIndx);
                    }
                }                
            }
        }

        /// <summary>
        /// add an param to the display-list by its name.
        /// </summary>
        /// <param name="name">the name citeria</param>
        /// <param name="autoClear">not used</param>
        private void AddParamByName(string name, bool autoClear = true)
        {
            // Only name, OBIS and an empty read value are given; the write cell stays unset.
            this.DGV.Rows.Add(new object[] { name, FEditParam.GetObisIDByParameterName(name), "" });
        }

        /// <summary>
        /// atogical action: this action takes place if the value is changed.
        /// depending on the value a different parameter set is selected, to be displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Main.ui.Job = ConstName.TXT_LOAD_PARAMETER;
            // Every selection rebuilds the grid from scratch. The blank entry, or text matching no
            // parameter, leaves it empty.
            this.DGV.Rows.Clear();

            // "All" adds each parameter from FEditParam.dicParameter, with its tooltip on the name
            // cell.
            if (CB.Text.Equals(ConstName.TXT_ALL))
            {
                foreach (string key in FEditParam.dicParameter.Keys)
                {
                    this.DGV.Rows.Add(new object[] { key, FEditParam.GetObisIDByParameterName(key), "" });
                    this.DGV.Rows[this.DGV.Rows.Count - 1].Cells[this.colParamName.Index].ToolTipText = FEditParam.GetTooltipByParameterName(key);
                }
            }
            else if (CB.Text.Equals(ConstName.TXT_DATEANDTIME))
            {
                this.AddParamByName(ConstName.TXT_DATE);
                this.AddParamByName(ConstName.TXT_TIME);
            }
            else if (FEditParam.dicParameter.Keys.Contains(CB.Text))
            {
                this.AddParamByName(CB.Text);
            }

            // Called directly so that the selection rows get on insertion is cleared.
            DGV_MouseHover(null, null);
            this.DResize();
            this.ShowHideSync();
            Main.ui.Job = "";
            Main.ui.SetCounts(DGV);
        }

        /// <summary>
        /// edits the parameter value in a dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            Main.ui.Job = ConstName.TXT_CHANGE_PARAMETER;            

            string writeVal = ExtDataGridView.GetVal(DGV, colValueWrite.Index, e.RowIndex);
            string readVal = ExtDataGridView.GetVal(DGV, colValueRead.Index, e.RowIndex);

            // create a new edit box of the given and selected parameter
            FEditParam f = new FEditParam(ExtDataGridView.GetVal(DGV, colParamName.Index, e.RowIndex),
                                            ExtDataGridView.GetVal(DGV, colParamObis.Index, e.RowIndex),
                                            String.IsNullOrEmpty(writeVal) ? readVal : writeVal);

            if (DialogResult.OK == f.ShowDialog())
            {
                // Confirming may change the row's name and OBIS code as well as its write value.
                ExtDataGridView.SetVal(DGV, colParamName.Index, e.RowIndex, f.CB_Name.Text);
                ExtDataGridView.SetVal(DGV, colParamObis.Index, e.RowIndex, f.CB_Obis.Text);
                ExtDataGridView.SetVal(DGV, colValueWrite.Index, e.RowIndex, f.TB_Value.Text);
                // The daylight-saving check runs here only when the write cell is not being edited
                // in place.
                if (!DGV[colValueWrite.Index, e.RowIndex].IsInEditMode)
                    CheckDateTimeFlag(f.CB_Obis.Text, f.TB_Value.Text);
                P_Body.Focus();
            }
            Main.ui.Job = "";
        }

        /// <summary>
        /// event which counts the selected cells 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_SelectionChanged(object sender, EventArgs e)
        {
            Main.ui.SetCounts(DGV);
        }
                
        /// <summary>
        /// ending the edit mode. check the value format of the value cell.
        /// Color the cell CellBackgroundColor according the value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {            
            string paramName = ExtDataGridView.GetVal(DGV, colParamName.Index, e.RowIndex);
            string obis = ExtDataGridView.GetVal(DGV, colParamObis.Index, e.RowIndex);
            string readVal = ExtDataGridView.GetVal(DGV, colValueRead.Index, e.RowIndex);
            string writeVal = ExtDataGridView.GetVal(DGV, colValueWrite.Index, e.RowIndex);

            // Only rows naming a known parameter are validated; other rows keep their colors.
            if (FEditParam.dicParameter.ContainsKey(paramName))
            {                              
                // The dummy box carries the OBIS format on AccessibleDescription and the value on
                // Text, the two inputs FEditParam.IsCorrect gets.
                tb_dummy.AccessibleDescription = FEditParam.GetFormatByObisID(obis);
                tb_dummy.Text = writeVal;
                if (FEditParam.IsCorrect(tb_dummy))
                    DGV[colValueWrite.Index, e.RowIndex].Style.BackColor = Color.White;
                else
                    DGV[colValueWrite.Index, e.RowIndex].Style.BackColor = Color.Red;

                CheckDateTimeFlag(obis, writeVal);

                DGV.ClearSelection();
            }
        }

        /// <summary>
        /// For a date/time OBIS with a value, finds the partner row (date and time pair) and warns
        /// when the leading 0/1 flag of the two write values differs.
        /// </summary>
        private void CheckDateTimeFlag(string obis, string val)
        {
            if (!val.IsNullOrEmpty() && FEditParam.IsObisDateTime(obis))
            {
                // Any OBIS containing "0.9.2" pairs with 0.9.1, and any other date/time OBIS pairs
                // with 0.9.2.
                string otherObis = obis.Contains("0.9.2") ? "0.9.1" : "0.9.2";

                int index = this.DGV.FindFirstRowIndexInColumnByValue(this.colParamObis.Index, otherObis);
                if (index >= 0)
                {
                    string writeVal = ExtDataGridView.GetVal(this.DGV, this.colValueWrite.Index, index);
                    if (!writeVal.IsNullOrEmpty())
                    {
                        // Example: a value starting with "1" against a partner starting with "0"
                        // shows the warning. A value starting with any other character never
                        // warns.
                        if (                            
                            (val.StartsWith("0") && !writeVal.StartsWith("0"))
                            ||
                            (val.StartsWith("1") && !writeVal.StartsWith("1"))
                            )
                        {
                            MessageBox.Show("DST-Flag von Datum+Zeit stimmt nicht überein", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// resizes the datagridview to the full width of the placeholder-panel 
        /// and defines the height according the number of lines
        /// </summary>
        private void DResize()
        {            
            // Two extra pixels are added each way when rows exist.
            ExtDataGridView.E_Resize(DGV, true);
            if (this.DGV.Rows.Count > 0)
            {
                DGV.Height = DGV.Height + 2;
                this.DGV.Width = this.DGV.Width + 2;
            }

            // The grid is hidden while it is 5 px tall or less, as after it shrinks with no rows.
            this.DGV.Visible = this.DGV.Height > 5;
        }

        /// <summary>
        /// delete all selections
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_MouseHover(object sender, EventArgs e)
        {
            this.DGV.ClearSelection(); 
        }

        /// <summary>
        /// fully resizes the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DResize();
        }

        /// <summary>
        /// rows added to the grid -> resize grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs once per added row, so filling "all" resizes the grid row by row.
            DResize();
            this.ShowHideSync();
        }

        /// <summary>
        /// rows deleted from the grid -> resize grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            DResize();
            this.ShowHideSync();
        }

        /// <summary>
        /// opens the parameter dialog form to add a new parameter row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_ParamAdd_Click(object sender, EventArgs e)
        {
            FEditParam f = new FEditParam("", "", "");
            if (DialogResult.OK == f.ShowDialog())
            {
                // The read cell stays empty and the dialog's value goes into the write column.
                this.DGV.Rows.Add(new object[] { f.CB_Name.Text, f.CB_Obis.Text, "", f.TB_Value.Text });
                Main.ui.SetCounts(DGV);
                DResize();
            }
            // Runs even when the dialog is cancelled.
            this.ShowHideSync();
        }

        /// <summary>
        /// deletes the selected parameter row from the param-grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_ParamRemove_Click(object sender, EventArgs e)
        {
            // Selected lines are deleted if any cell is selected; otherwise the last row goes.
            if (DGV.SelectedCells != null && DGV.SelectedCells.Count > 0)
            {
                ExtDataGridView.DeleteSelectedLines(DGV);                
            }
            else if (DGV.Rows.Count > 0)
            {
                DGV.Rows.Remove(DGV.Rows[DGV.Rows.Count - 1]);
            }
            Main.ui.SetCounts(DGV);
            DResize();
            this.ShowHideSync();
        }

        /// <summary>
        /// copies the read values to the right column for reconfiguration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_Takeover_Click(object sender, EventArgs e)
        {            
            // A row with at least one selected cell gets its read value copied into the write
            // cell, which is reset to white.
            foreach (DataGridViewRow dgvr in DGV.Rows)
            {
                // Prüfen das eine Zelle in der Zeile marktiert ist                
                foreach (var c in dgvr.Cells)
                {
                    if (((DataGridViewCell)c).Selected == true)
                    {
                        // kopiert die LeseCell in die SchreibCell
                        DGV[colValueWrite.Index, dgvr.Index].Value = DGV[colValueRead.Index, dgvr.Index].Value;
                        DGV[colValueWrite.Index, dgvr.Index].Style.BackColor = Color.White;
                        break;
                    }
                }
            }
        }

        private void ShowHideSync()
        {
            // Rebuilds the whole OBIS dictionary on each call, just to look for 0.9.1.
            CHB_SyncTime.Visible = GetObisParams().Keys.Contains("0.9.1");
        }

        private void CHB_SyncTime_CheckedChanged(object sender, EventArgs e)
        {
            // The timer runs only while this box is checked, and the offset panel is shown with
            // it.
            if (CHB_SyncTime.Checked)
                timer.Start();
            else
                timer.Stop();

            this.P_Offset.Visible = CHB_SyncTime.Checked;
            P_Offset.BringToFront();            
            this.CHB_Endlos.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the timer and tooltip added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. A top menu panel holds the add/remove buttons, combo box, copy
        /// button, sync box, offset panel and endless box, all docked left, with the grid below it.
        /// The handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCParameter));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.toolTip1 = new ToolTip(this.components);
            this.B_Takeover = new Button();
            this.B_ParamRemove = new Button();
            this.B_ParamAdd = new Button();
            this.CHB_SyncTime = new CheckBox();
            this.P_Body = new Panel();
            this.DGV = new DataGridView();
            this.colParamName = new DataGridViewTextBoxColumn();
            this.colParamObis = new DataGridViewTextBoxColumn();
            this.colValueRead = new DataGridViewTextBoxColumn();
            this.colValueWrite = new DataGridViewTextBoxColumn();
            this.P_ParamMenu = new Panel();
            this.CHB_Endlos = new CheckBox();
            this.P_Offset = new Panel();
            this.NUD_Offset = new NumericUpDown();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.CB = new ComboBox();
            this.P_Body.SuspendLayout();
            ((ISupportInitialize)(this.DGV)).BeginInit();
            this.P_ParamMenu.SuspendLayout();
            this.P_Offset.SuspendLayout();
            ((ISupportInitialize)(this.NUD_Offset)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            // 
            // B_Takeover
            // 
            this.B_Takeover.Dock = DockStyle.Left;
            this.B_Takeover.FlatStyle = FlatStyle.System;
            this.B_Takeover.Font = new Font("Wingdings", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.B_Takeover.Location = new Point(420, 0);
            this.B_Takeover.Margin = new Padding(0);
            this.B_Takeover.Name = "B_Takeover";
            this.B_Takeover.Padding = new Padding(2, 2, 0, 0);
            this.B_Takeover.Size = new Size(35, 30);
            this.B_Takeover.TabIndex = 6;
            this.B_Takeover.Text = "ð";
            this.toolTip1.SetToolTip(this.B_Takeover, "Parameter zum Schreiben kopieren. (Linke Spalte nach Rechts kopieren)");
            this.B_Takeover.UseCompatibleTextRendering = true;
            this.B_Takeover.UseVisualStyleBackColor = true;
            this.B_Takeover.Click += new EventHandler(this.B_Takeover_Click);
            // 
            // B_ParamRemove
            // 
            this.B_ParamRemove.Dock = DockStyle.Left;
            this.B_ParamRemove.FlatStyle = FlatStyle.System;
            this.B_ParamRemove.Font = new Font("MS Reference Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.B_ParamRemove.Location = new Point(35, 0);
            this.B_ParamRemove.Margin = new Padding(0);
            this.B_ParamRemove.Name = "B_ParamRemove";
            this.B_ParamRemove.Size = new Size(35, 30);
            this.B_ParamRemove.TabIndex = 1;
            this.B_ParamRemove.Text = "-";
            this.toolTip1.SetToolTip(this.B_ParamRemove, "Parameter Entfernen");
            this.B_ParamRemove.UseCompatibleTextRendering = true;
            this.B_ParamRemove.UseVisualStyleBackColor = true;
            this.B_ParamRemove.Click += new EventHandler(this.B_ParamRemove_Click);
            // 
            // B_ParamAdd
            // 
            this.B_ParamAdd.Dock = DockStyle.Left;
            this.B_ParamAdd.FlatStyle = FlatStyle.System;
            this.B_ParamAdd.Font = new Font("MS Reference Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.B_ParamAdd.ForeColor = Color.Black;
            this.B_ParamAdd.Location = new Point(0, 0);
            this.B_ParamAdd.Margin = new Padding(0);
            this.B_ParamAdd.Name = "B_ParamAdd";
            this.B_ParamAdd.Size = new Size(35, 30);
            this.B_ParamAdd.TabIndex = 0;
            this.B_ParamAdd.Text = "+";
            this.toolTip1.SetToolTip(this.B_ParamAdd, "Parameter Hinzufügen");
            this.B_ParamAdd.UseCompatibleTextRendering = true;
            this.B_ParamAdd.UseVisualStyleBackColor = true;
            this.B_ParamAdd.Click += new EventHandler(this.B_ParamAdd_Click);
            // 
            // CHB_SyncTime
            // 
            this.CHB_SyncTime.AutoSize = true;
            this.CHB_SyncTime.Dock = DockStyle.Left;
            this.CHB_SyncTime.Font = new Font("Arial", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CHB_SyncTime.Location = new Point(455, 0);
            this.CHB_SyncTime.Name = "CHB_SyncTime";
            this.CHB_SyncTime.Padding = new Padding(20, 2, 0, 0);
            this.CHB_SyncTime.Size = new Size(125, 30);
            this.CHB_SyncTime.TabIndex = 9;
            this.CHB_SyncTime.Text = "Sync Uhrzeit";
            this.toolTip1.SetToolTip(this.CHB_SyncTime, resources.GetString("CHB_SyncTime.ToolTip"));
            this.CHB_SyncTime.UseVisualStyleBackColor = true;
            this.CHB_SyncTime.CheckedChanged += new EventHandler(this.CHB_SyncTime_CheckedChanged);
            // 
            // P_Body
            // 
            this.P_Body.BackColor = Color.Transparent;
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.DGV);
            this.P_Body.Controls.Add(this.P_ParamMenu);
            this.P_Body.Dock = DockStyle.Fill;
            this.P_Body.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.P_Body.Location = new Point(0, 0);
            this.P_Body.Margin = new Padding(0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new Size(1000, 500);
            this.P_Body.TabIndex = 6;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.BackgroundColor = SystemColors.ControlDarkDark;
            this.DGV.BorderStyle = BorderStyle.Fixed3D;
            this.DGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.SlateGray;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.ColumnHeadersHeight = 22;
            this.DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV.ColumnHeadersVisible = false;
            this.DGV.Columns.AddRange(new DataGridViewColumn[] {
            this.colParamName,
            this.colParamObis,
            this.colValueRead,
            this.colValueWrite});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.EnableHeadersVisualStyles = false;
            this.DGV.GridColor = Color.WhiteSmoke;
            this.DGV.Location = new Point(0, 34);
            this.DGV.Margin = new Padding(3, 4, 3, 4);
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowHeadersWidth = 30;
            this.DGV.ShowEditingIcon = false;
            this.DGV.Size = new Size(802, 455);
            this.DGV.TabIndex = 19;
            this.DGV.Tag = "";
            this.DGV.CellDoubleClick += new DataGridViewCellEventHandler(this.DGV_CellDoubleClick);
            this.DGV.CellEndEdit += new DataGridViewCellEventHandler(this.DGV_CellEndEdit);
            this.DGV.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.DGV_ColumnWidthChanged);
            this.DGV.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DGV_RowsAdded);
            this.DGV.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.DGV_RowsRemoved);
            this.DGV.SelectionChanged += new EventHandler(this.DGV_SelectionChanged);
            this.DGV.MouseHover += new EventHandler(this.DGV_MouseHover);
            // 
            // colParamName
            // 
            dataGridViewCellStyle3.BackColor = Color.Gainsboro;
            dataGridViewCellStyle3.Font = new Font("Arial", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            this.colParamName.DefaultCellStyle = dataGridViewCellStyle3;
            this.colParamName.HeaderText = "Name";
            this.colParamName.Name = "colParamName";
            this.colParamName.ReadOnly = true;
            this.colParamName.Width = 340;
            // 
            // colParamObis
            // 
            dataGridViewCellStyle4.BackColor = Color.Gainsboro;
            dataGridViewCellStyle4.Font = new Font("Arial", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            this.colParamObis.DefaultCellStyle = dataGridViewCellStyle4;
            this.colParamObis.HeaderText = "Obis";
            this.colParamObis.Name = "colParamObis";
            this.colParamObis.ReadOnly = true;
            this.colParamObis.Width = 117;
            // 
            // colValueRead
            // 
            dataGridViewCellStyle5.Font = new Font("Arial", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colValueRead.DefaultCellStyle = dataGridViewCellStyle5;
            this.colValueRead.HeaderText = "WertLesen";
            this.colValueRead.MaxInputLength = 255;
            this.colValueRead.Name = "colValueRead";
            this.colValueRead.ReadOnly = true;
            this.colValueRead.Width = 170;
            // 
            // colValueWrite
            // 
            dataGridViewCellStyle6.Font = new Font("Arial", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colValueWrite.DefaultCellStyle = dataGridViewCellStyle6;
            this.colValueWrite.HeaderText = "WertSchreiben";
            this.colValueWrite.Name = "colValueWrite";
            this.colValueWrite.Width = 170;
            // 
            // P_ParamMenu
            // 
            this.P_ParamMenu.Controls.Add(this.CHB_Endlos);
            this.P_ParamMenu.Controls.Add(this.P_Offset);
            this.P_ParamMenu.Controls.Add(this.CHB_SyncTime);
            this.P_ParamMenu.Controls.Add(this.B_Takeover);
            this.P_ParamMenu.Controls.Add(this.panel1);
            this.P_ParamMenu.Controls.Add(this.B_ParamRemove);
            this.P_ParamMenu.Controls.Add(this.B_ParamAdd);
            this.P_ParamMenu.Dock = DockStyle.Top;
            this.P_ParamMenu.Location = new Point(0, 0);
            this.P_ParamMenu.Margin = new Padding(3, 4, 3, 4);
            this.P_ParamMenu.Name = "P_ParamMenu";
            this.P_ParamMenu.Size = new Size(1000, 30);
            this.P_ParamMenu.TabIndex = 20;
            // 
            // CHB_Endlos
            // 
            this.CHB_Endlos.AutoSize = true;
            this.CHB_Endlos.Dock = DockStyle.Left;
            this.CHB_Endlos.Font = new Font("Arial", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CHB_Endlos.Location = new Point(698, 0);
            this.CHB_Endlos.Name = "CHB_Endlos";
            this.CHB_Endlos.Padding = new Padding(15, 2, 0, 0);
            this.CHB_Endlos.Size = new Size(169, 30);
            this.CHB_Endlos.TabIndex = 7;
            this.CHB_Endlos.Text = "Endlos Wiederholen";
            this.CHB_Endlos.UseVisualStyleBackColor = true;
            this.CHB_Endlos.Visible = false;
            // 
            // P_Offset
            // 
            this.P_Offset.Controls.Add(this.NUD_Offset);
            this.P_Offset.Controls.Add(this.label1);
            this.P_Offset.Dock = DockStyle.Left;
            this.P_Offset.Location = new Point(580, 0);
            this.P_Offset.Name = "P_Offset";
            this.P_Offset.Padding = new Padding(0, 4, 0, 0);
            this.P_Offset.Size = new Size(118, 30);
            this.P_Offset.TabIndex = 21;
            this.P_Offset.Visible = false;
            // 
            // NUD_Offset
            // 
            this.NUD_Offset.Dock = DockStyle.Left;
            this.NUD_Offset.Location = new Point(70, 4);
            this.NUD_Offset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.NUD_Offset.Name = "NUD_Offset";
            this.NUD_Offset.Size = new Size(43, 25);
            this.NUD_Offset.TabIndex = 10;
            this.NUD_Offset.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Left;
            this.label1.Font = new Font("Arial", 10.2F);
            this.label1.Location = new Point(0, 4);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(0, 3, 0, 0);
            this.label1.Size = new Size(70, 26);
            this.label1.TabIndex = 22;
            this.label1.Text = "Offset [s]:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CB);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(70, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 1, 0, 0);
            this.panel1.Size = new Size(350, 30);
            this.panel1.TabIndex = 8;
            // 
            // CB
            // 
            this.CB.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.CB.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.CB.Dock = DockStyle.Fill;
            this.CB.DropDownWidth = 385;
            this.CB.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB.Location = new Point(0, 1);
            this.CB.Name = "CB";
            this.CB.Size = new Size(350, 25);
            this.CB.Sorted = true;
            this.CB.TabIndex = 5;
            this.CB.SelectedIndexChanged += new EventHandler(this.CB_SelectedIndexChanged);
            // 
            // UCParameter
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "UCParameter";
            this.Size = new Size(1000, 500);
            this.P_Body.ResumeLayout(false);
            ((ISupportInitialize)(this.DGV)).EndInit();
            this.P_ParamMenu.ResumeLayout(false);
            this.P_ParamMenu.PerformLayout();
            this.P_Offset.ResumeLayout(false);
            ((ISupportInitialize)(this.NUD_Offset)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
