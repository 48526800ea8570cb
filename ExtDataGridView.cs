/*
 * Extension methods for WinForms DataGridView that read and write cell values as strings and give
 * it spreadsheet-style editing: clipboard cut, copy and paste, fill-down, incrementing fill,
 * clearing, and row and column deletion. They also find columns by header or tooltip text, and
 * convert grid contents to and from dictionaries, semicolon-separated text and XML. Many loops
 * stop one row short when AllowUserToAddRows is set, so the trailing new-row placeholder is not
 * treated as data. Methods that add rows call UpdateIndexColumn afterwards so a column headed
 * "Index" keeps its 1-based numbering. CreateLegend builds a legend grid from a chart's series,
 * and E_Legend_CellContentClick later finds those series again by their legend text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using System.Text;

namespace ObdeVik
{
    public static class ExtDataGridView
    {
        /// <summary>
        /// Foreground colour that MarkSearchedCells gives to matching cells. It is public, static
        /// and writable, so changing it affects all later marking on every grid.
        /// </summary>
        public static Color colorSelect = Color.FromArgb(128, 0, 255);

        /// <summary>
        /// Unlike the other overloads, this one returns null rather than "" when the grid or cell
        /// is null. Otherwise it delegates to the index overload using the cell's own column and
        /// row.
        /// </summary>
        public static string GetVal(this DataGridView dgv, DataGridViewCell cell) {
            if (dgv == null || cell == null) return null;
            return dgv.GetVal(cell.ColumnIndex, cell.RowIndex);
        }

        /// <summary>
        /// Returns "" for a null grid, for a row index outside 0..Rows.Count-1, or for a null
        /// value. The placeholder row is in range and its null value also yields "". The column
        /// index is not checked, so an invalid colIdx reaches the grid indexer, which throws.
        /// </summary>
        public static string GetVal(this DataGridView dgv, int colIdx, int rowIdx) {
            if (dgv == null) return "";
            if (rowIdx < 0 || dgv.Rows.Count <= rowIdx) return "";
            object obj = dgv[colIdx, rowIdx].Value;
            return obj == null ? "" : obj.ToString();
        }

        /// <summary>
        /// Resolves the column through its Index, so it works for any column object belonging to
        /// this grid. A null column gives "".
        /// </summary>
        public static string GetVal(this DataGridView dgv, DataGridViewColumn col, int rowIdx) {
            if (dgv == null || col == null) return "";
            return dgv.GetVal(col.Index, rowIdx);
        }

        /// <summary>
        /// Both indices go straight to the grid indexer without range checks. The value is stored
        /// as a string whatever the cell type.
        /// </summary>
        public static void SetVal(this DataGridView dgv, int colIdx, int rowIdx, string val) {
            if (dgv == null) return;
            dgv[colIdx, rowIdx].Value = val;
        }

        public static void SetVal(this DataGridView dgv, DataGridViewColumn col, int rowIdx, string val) {
            if (dgv == null || col == null) return;
            dgv[col.Index, rowIdx].Value = val;
        }

        /// <summary>
        /// Copies the selection to the clipboard, then blanks each selected cell to "". Rows and
        /// columns stay in place.
        /// </summary>
        public static void Cut(this DataGridView dgv) {
            if (dgv == null) return;
            // The content and its formats come from GetClipboardContent, which follows the grid's
            // ClipboardCopyMode. Passing true keeps the data on the clipboard after the
            // application exits.
            Clipboard.SetDataObject(dgv.GetClipboardContent(), true);
            dgv.ClearSelectedCells();
        }

        public static void Copy(this DataGridView dgv) {
            if (dgv == null) return;
            Clipboard.SetDataObject(dgv.GetClipboardContent(), true);
        }

        /// <summary>
        /// Writes clipboard text into the grid starting at the current cell. Lines go down the rows
        /// and tab-separated values go across visible columns, with rows added when the text runs
        /// past the end.
        /// </summary>
        public static void Paste(this DataGridView dgv) {
            if (dgv == null) return;
            IDataObject dataObject = Clipboard.GetDataObject();
            // Clipboard content with no text format yields null and the method returns without
            // changes.
            string pastedText = (string)dataObject.GetData(DataFormats.Text);
            if (pastedText == null) return;
            // Removing LF lets both CRLF and bare CR endings split on CR. Trace:
            // "a\tb\r\nc\td\r\n" becomes "a\tb\rc\td\r", which splits into "a\tb" and "c\td".
            // RemoveEmptyEntries drops the trailing empty piece and any blank lines.
            pastedText = pastedText.Replace("\n", "");

            //Split the copied text into rows
            string[] splitRows = pastedText.Split(new string[] { "\r" }, StringSplitOptions.RemoveEmptyEntries);

            // Without a current cell there is no anchor, so nothing is pasted even though the
            // clipboard has been read.
            if (dgv.CurrentCell == null) return;
            int currRow = dgv.CurrentCell.RowIndex;

            //How many new rows we are going to add
            int splitRowCount = splitRows.Count();

            //Allow to use an extra row when data to be copied is added
            int userAddedRow = dgv.AllowUserToAddRows ? 1 : 0;

            //If we have to add rows because the copied data exceeds the DataGridView row count
            if (dgv.Rows.Count <= currRow + splitRowCount) {
                // Example with the placeholder shown: 5 rows (placeholder at index 4), current row
                // 3, 4 lines. 5 <= 7, so rowAdd = 3 + 4 - 5 + 1 = 3, giving 8 rows, and rows 3..6
                // receive data ahead of the placeholder at 7. Without the placeholder, rowAdd is
                // 2, giving 7 rows.
                int rowAdd = currRow + splitRowCount - dgv.Rows.Count + userAddedRow;//How many rows we have to add

                // The index column is renumbered after every single added row, not once at the
                // end.
                for (int i = 0; i < rowAdd; i++) {
                    dgv.Rows.Add();
                    dgv.UpdateIndexColumn();
                }
            }
            int currColumn = dgv.CurrentCell.ColumnIndex;
            // Each clipboard line goes to the next row down, and currRow advances after each line.
            for (int rowIdx = 0; rowIdx < splitRowCount; rowIdx++) {
                //Split the row on tab to individual cells and check if this can be pasted on selected cells
                currColumn = dgv.CurrentCell.ColumnIndex;
                string[] splitValues = splitRows[rowIdx].Split(new char[] { '\t' });
                int countSplitValues = splitValues.Count();
                int idx = 0;
                bool dataEmbedded = false;
                // Columns are walked in collection (Index) order. Once the anchor column is
                // reached, dataEmbedded keeps writing into each later visible column, and hidden
                // columns are skipped without using up a value.
                foreach (DataGridViewColumn col in dgv.Columns) {
                    if (col.Visible && (col.Index == currColumn || dataEmbedded)) {
                        dataEmbedded = true;
                        dgv[col.Index, currRow].Value = splitValues[idx];
                        idx++;
                        // Stops when the line's values run out. Values beyond the last visible
                        // column are dropped. Example with 4 columns: "a\tb\tc" pasted at column 2
                        // puts a in 2 and b in 3, and c is lost.
                        if (idx == countSplitValues) break;
                    }
                }
                currRow++;
            }
        }

        /// <summary>
        /// Fill-down over the bounding rectangle of the selection. For each column, the value in
        /// the top selected row is copied into every row down to the bottom one. A positive
        /// manualNumCells sets the end to fromRow + manualNumCells, so n+1 rows including the
        /// source are written: n = 3 from row 2 fills rows 2..5.
        /// </summary>
        public static void AutoFill(this DataGridView dgv, int manualNumCells = 0) {
            if (dgv == null) return;
            if (dgv.SelectedCells.Count > 0) {
                // Min/max over all selected cells, so a scattered selection is treated as the full
                // rectangle that encloses it.
                int fromCol = int.MaxValue;
                int toCol = 0;
                int fromRow = int.MaxValue;
                int toRow = 0;
                foreach (DataGridViewCell cell in dgv.SelectedCells) {
                    if (cell.ColumnIndex < fromCol) fromCol = cell.ColumnIndex;
                    if (cell.ColumnIndex > toCol) toCol = cell.ColumnIndex;
                    if (cell.RowIndex < fromRow) fromRow = cell.RowIndex;
                    if (cell.RowIndex > toRow) toRow = cell.RowIndex;
                }
                if (manualNumCells > 0) {
                    toRow = fromRow + manualNumCells;
                }
                // Adds rows until the target end lies above the last row, which keeps a spare row
                // below the fill.
                if (dgv.Rows.Count - 1 <= toRow) {
                    // Example: Rows.Count 5 and toRow 6 gives 4 <= 6, so 6 - 5 + 2 = 3 rows are
                    // added. That makes 8 rows, and the last index, 7, lies below the filled
                    // range.
                    dgv.Rows.Add(toRow - dgv.Rows.Count + 2);
                    dgv.UpdateIndexColumn();
                }
                for (int col = fromCol; col <= toCol; col++) {
                    // The source is read as text. Non-string values are written back as their
                    // ToString form, and a null source writes "" into the whole column range.
                    string fillWith = dgv[col, fromRow].Value != null ? dgv[col, fromRow].Value.ToString() : "";
                    for (int row = fromRow; row <= toRow; row++) {
                        dgv[col, row].Value = fillWith;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a row count through the add-lines dialog and fills down that many rows below
        /// the top of the selection. A result of zero or less does nothing.
        /// </summary>
        public static void AutoFillCount(this DataGridView dgv) {
            if (dgv == null) return;
            int manualNumCells = StartAddLineWindow();
            if (manualNumCells > 0) {
                dgv.AutoFill(manualNumCells);
            }
        }

        /// <summary>
        /// Same rectangle and row-adding logic as AutoFill, but each column's top value is turned
        /// into a numbered series down the rows.
        /// </summary>
        public static void AutoInc(this DataGridView dgv, int manualNumCells = 0) {
            if (dgv == null) return;
            if (dgv.SelectedCells.Count > 0) {
                int fromCol = int.MaxValue;
                int toCol = 0;
                int fromRow = int.MaxValue;
                int toRow = 0;
                foreach (DataGridViewCell cell in dgv.SelectedCells) {
                    if (cell.ColumnIndex < fromCol) fromCol = cell.ColumnIndex;
                    if (cell.ColumnIndex > toCol) toCol = cell.ColumnIndex;
                    if (cell.RowIndex < fromRow) fromRow = cell.RowIndex;
                    if (cell.RowIndex > toRow) toRow = cell.RowIndex;
                }
                if (manualNumCells > 0) {
                    toRow = fromRow + manualNumCells;
                }
                if (dgv.Rows.Count - 1 <= toRow) {
                    dgv.Rows.Add(toRow - dgv.Rows.Count + 2);
                    dgv.UpdateIndexColumn();
                }
                for (int col = fromCol; col <= toCol; col++) {
                    string fillWith = dgv[col, fromRow].Value != null ? dgv[col, fromRow].Value.ToString() : "";
                    // An empty top cell makes each row hold its own 0-based row index as an int,
                    // not a string: rows 2..4 receive 2, 3 and 4.
                    if (string.IsNullOrEmpty(fillWith)) {
                        for (int row = fromRow; row <= toRow; row++) {
                            dgv[col, row].Value = row;
                        }
                    } else {
                        string endNum = "";
                        // Scans from the last character leftwards, collecting the run of ASCII
                        // digits. sposEnd ends at the last non-digit, or stays -1 when every
                        // character is a digit.
                        int endNumCap = fillWith.Length - 1;
                        int sposEnd = -1;
                        // Trace for "AB009": indices 4, 3 and 2 are digits, so endNum is "009".
                        // Index 1 is 'B', so sposEnd = 1 and the prefix becomes "AB".
                        for (int indexEnd = endNumCap; indexEnd >= 0; indexEnd--) {
                            char c = fillWith[indexEnd];
                            if (c >= '0' && c <= '9') {
                                endNum = c.ToString() + endNum;
                            } else {
                                sposEnd = indexEnd;
                                break;
                            }
                        }
                        int addAfter = 0;
                        long endNumFinal;
                        // No trailing digits leaves endNum empty, the parse fails, and the text is
                        // copied unchanged. An all-digit value such as "42" gives an empty prefix
                        // and 42, 43, 44. The numbers keep the width of the digit run, so leading
                        // zeros stay: "AB009" gives AB009, AB010, AB011.
                        if (long.TryParse(endNum, out endNumFinal)) {
                            string startText = fillWith.Substring(0, sposEnd + 1);
                            for (int row = fromRow; row <= toRow; row++) {
                                // PadLeft only widens, so a number that outgrows its run simply
                                // gets longer: "99" gives 99, 100, 101. A run of more than 19
                                // digits does not fit a long, the parse fails, and the text is
                                // copied unchanged.
                                dgv[col, row].Value = startText + (endNumFinal + addAfter).ToString().PadLeft(endNum.Length, '0');
                                addAfter++;
                            }
                        } else {
                            for (int row = fromRow; row <= toRow; row++) {
                                dgv[col, row].Value = fillWith;
                                addAfter++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a row count through the add-lines dialog and runs the incrementing fill over
        /// that many rows. A result of zero or less does nothing.
        /// </summary>
        public static void AutoIncCount(this DataGridView dgv) {
            if (dgv == null) return;
            int manualNumCells = StartAddLineWindow();
            if (manualNumCells > 0) {
                dgv.AutoInc(manualNumCells);
            }
        }

        /// <summary>
        /// Sets "" instead of null. GetVal still returns "", and skipEmpty in RowToDictionary drops
        /// the cell.
        /// </summary>
        public static void ClearSelectedCells(this DataGridView dgv) {
            if (dgv == null) return;
            foreach (DataGridViewCell cell in dgv.SelectedCells) {
                cell.Value = "";
            }
        }

        /// <summary>
        /// Removes the row of every selected cell. Cells with a negative row index are skipped.
        /// </summary>
        public static void DeleteSelectedLines(this DataGridView dgv) {
            if (dgv == null) return;
            // With the placeholder shown, the comparison value is its index (Count-1), so that row
            // is never removed. Without it the value is Count, which matches no real row.
            int userAddedRow = dgv.AllowUserToAddRows ? 1 : 0;
            foreach (DataGridViewCell cell in dgv.SelectedCells) {
                if (cell.RowIndex != dgv.Rows.Count - userAddedRow && cell.RowIndex >= 0) dgv.Rows.Remove(dgv.Rows[cell.RowIndex]);
            }
        }

        /// <summary>
        /// Collects distinct column indices and removes them from highest to lowest. Example: for
        /// columns 1 and 3, removing 3 first leaves column 1 at the same index, whereas removing 1
        /// first would move 3 down to 2.
        /// </summary>
        public static void DeleteSelectedColumns(this DataGridView dgv) {
            if (dgv == null) return;
            List<int> selCols = new List<int>();
            foreach (DataGridViewCell cell in dgv.SelectedCells) {
                if (!selCols.Contains(cell.ColumnIndex)) selCols.Add(cell.ColumnIndex);
            }
            selCols.Sort((x, y) => y.CompareTo(x));
            foreach (int idx in selCols) dgv.Columns.RemoveAt(idx);
        }

        /// <summary>
        /// Keeps only columns whose tooltip (or header, when keyIsToolTip is false) appears in
        /// notDelete, and removes every other column. A null list removes all columns.
        /// </summary>
        public static void DeleteColumns(this DataGridView dgv, List<string> notDelete, bool keyIsToolTip = true) {
            if (dgv == null) return;
            if (notDelete == null) notDelete = new List<string>();
            for (int cIdx = 0; cIdx < dgv.Columns.Count; cIdx++) {
                bool delete = keyIsToolTip ? !notDelete.Contains(dgv.Columns[cIdx].ToolTipText) : !notDelete.Contains(dgv.Columns[cIdx].HeaderText);
                if (delete) {
                    dgv.Columns.RemoveAt(dgv.Columns[cIdx].Index);
                    // After a removal the next column has moved into cIdx, so the counter steps
                    // back to test that position again.
                    cIdx--;
                }
            }
        }

        /// <summary>
        /// Appends one text column whose name and header are both "col" plus a new GUID, so
        /// repeated calls never clash on column name.
        /// </summary>
        public static void AddColumns(this DataGridView dgv) {
            if (dgv == null) return;
            string name = "col" + Guid.NewGuid().ToString();
            dgv.Columns.Add(name, name);
        }


        /// <summary>
        /// Shows an FAddLines dialog modally and returns its numLines field after the dialog
        /// closes. Every caller acts only when the result is positive.
        /// </summary>
        private static int StartAddLineWindow() {
            int rows = 0;
            using (FAddLines addLines = new FAddLines(false)) {
                addLines.ShowDialog();
                rows = addLines.numLines;
            }
            return rows;
        }
        
        /// <summary>
        /// Appends the number of rows entered in the dialog and renumbers the index column.
        /// </summary>
        public static void AddLines(this DataGridView dgv) {
            if (dgv == null) return;
            int rows = StartAddLineWindow();
            if (rows > 0) {
                dgv.Rows.Add(rows);
                dgv.UpdateIndexColumn();
            }
        }

        /// <summary>
        /// Returns every cell of one row as text, with null shown as "". The row is the first entry
        /// of SelectedRows when there is one, otherwise the row of the first entry of
        /// SelectedCells. Returns null when nothing is selected.
        /// </summary>
        public static string[] CopySelectedLine(this DataGridView dgv) {
            if (dgv == null) return null;
            int tempIdx = 0;
            if (dgv.SelectedRows.Count > 0)
                tempIdx = dgv.SelectedRows[0].Index;
            else if (dgv.SelectedCells.Count > 0)
                tempIdx = dgv.SelectedCells[0].RowIndex;
            else
                return null;
            DataGridViewRow tempRow = dgv.Rows[tempIdx];
            string[] rowStr = new string[dgv.ColumnCount];
            for (int i = 0; i < dgv.ColumnCount; i++) {
                rowStr[i] = tempRow.Cells[i].Value == null ? "" : tempRow.Cells[i].Value.ToString();
            }
            return rowStr;
        }

        /// <summary>
        /// With hide true, each column is hidden unless some row, the placeholder included, holds a
        /// non-empty value. With hide false, every column is made visible, including columns hidden
        /// for other reasons.
        /// </summary>
        public static void ShowHideEmptyColumns(this DataGridView dgv, bool hide) {
            if (dgv == null) return;
            object obj;
            foreach (DataGridViewColumn col in dgv.Columns) {
                if (hide) {
                    col.Visible = false;
                    foreach (DataGridViewRow row in dgv.Rows) {
                        obj = dgv[col.Index, row.Index].Value;
                        if (obj != null && !string.IsNullOrEmpty(obj.ToString())) {
                            col.Visible = true;
                            break;
                        }
                    }
                } else {
                    col.Visible = true;
                }
            }
        }

        /// <summary>
        /// Compares the exact runtime type, so a class derived from DataGridViewComboBoxCell
        /// returns false.
        /// </summary>
        public static bool IsComboBox(this DataGridViewCell cell) {
            if (cell == null) return false;
            return cell.GetType() == typeof(DataGridViewComboBoxCell);
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into the column headed "Index", matched case-insensitively, for
        /// every data row. The placeholder row is left empty. Grids without such a column are left
        /// alone.
        /// </summary>
        public static void UpdateIndexColumn(this DataGridView dgv) {
            if (dgv == null) return;
            int colIndex = dgv.GetColumnIndexEquals("Index", false, false);
            if (colIndex == -1) return;
            int idx = 1;
            // Holds the row index at which numbering stops: the placeholder's index when it is
            // shown, otherwise Count, which the loop never reaches.
            int userAddedRow = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;
            foreach (DataGridViewRow row in dgv.Rows) {
                if (row.Index == userAddedRow) {
                    break;
                }
                row.Cells[colIndex].Value = idx;
                idx++;
            }
        }

        /// <summary>
        /// Returns the first column, in collection order, whose tooltip (the default) or header
        /// text equals text, or -1 when none does. Case-insensitive matching lowercases both sides
        /// with the current culture.
        /// </summary>
        public static int GetColumnIndexEquals(this DataGridView dgv, string text, bool isToolTip = true, bool caseSensitive = true) {
            if (dgv == null || text == null) return -1;
            string serchedText = caseSensitive ? text : text.ToLower();
            string tmpText = "";
            foreach (DataGridViewColumn col in dgv.Columns) {
                tmpText = isToolTip ? col.ToolTipText : col.HeaderText;
                if (!caseSensitive) tmpText = tmpText.ToLower();
                if (tmpText.Equals(serchedText)) return col.Index;
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetColumnIndexEquals but with a prefix test. An empty text matches the
        /// first column.
        /// </summary>
        public static int GetColumnIndexStartsWith(this DataGridView dgv, string text, bool isToolTip = true, bool caseSensitive = true) {
            if (dgv == null || text == null) return -1;
            string serchedText = caseSensitive ? text : text.ToLower();
            string tmpText = "";
            foreach (DataGridViewColumn col in dgv.Columns) {
                tmpText = isToolTip ? col.ToolTipText : col.HeaderText;
                if (!caseSensitive) tmpText = tmpText.ToLower();
                if (tmpText.StartsWith(serchedText)) return col.Index;
            }
            return -1;
        }

        /// <summary>
        /// Same search with a substring test. An empty text matches the first column.
        /// </summary>
        public static int GetColumnIndexContains(this DataGridView dgv, string text, bool isToolTip = true, bool caseSensitive = true) {
            if (dgv == null || text == null) return -1;
            string serchedText = caseSensitive ? text : text.ToLower();
            string tmpText = "";
            foreach (DataGridViewColumn col in dgv.Columns) {
                tmpText = isToolTip ? col.ToolTipText : col.HeaderText;
                if (!caseSensitive) tmpText = tmpText.ToLower();
                if (tmpText.Contains(serchedText)) return col.Index;
            }
            return -1;
        }

        /// <summary>
        /// Adds each value the combo box cell does not already list. Any exception, such as the
        /// cell not being a combo box cell or an index out of range, is caught and ignored, and
        /// items added before it remain.
        /// </summary>
        public static void AddComboBoxCellItems(this DataGridView dgv, List<string> values, int colIndex, int rowIndex) {
            if (dgv == null || values == null) return;
            try {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgv[colIndex, rowIndex];
                foreach (string value in values) {
                    if (!cell.Items.Contains(value)) cell.Items.Add(value);
                }
            } catch {
            }
        }

        /// <summary>
        /// Puts a new, empty combo box cell with a flat drop-down button at the position.
        /// AddComboBoxCellItems is the way to give it items.
        /// </summary>
        public static void AddComboBoxCell(this DataGridView dgv, int colIndex, int rowIndex) {
            if (dgv == null) return;
            using (DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell() {
                DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                FlatStyle = FlatStyle.Flat
            }) {
                dgv[colIndex, rowIndex] = cell;
            }
        }

        /// <summary>
        /// Compares each row's cell text to value by ordinal string equality. Null cells never
        /// match, including the placeholder's. Returns the first matching row index or -1.
        /// </summary>
        public static int FindFirstRowIndexInColumnByValue(this DataGridView dgv, int colIndex, string value) {
            if (dgv == null) return -1;
            foreach (DataGridViewRow row in dgv.Rows) {
                if (row.Cells[colIndex].Value != null && row.Cells[colIndex].Value.ToString() == value) return row.Index;
            }
            return -1;
        }

        /// <summary>
        /// A null grid yields -1 from the search and so false.
        /// </summary>
        public static bool HasColumnThisValue(this DataGridView dgv, int colIndex, string value) {
            return dgv.FindFirstRowIndexInColumnByValue(colIndex, value) >= 0;
        }

        /// <summary>
        /// Maps one row to key/value pairs keyed by each column's tooltip or header text.
        /// Dictionary.Add throws when two included columns share a key, such as two empty tooltips.
        /// </summary>
        public static Dictionary<string, string> RowToDictionary(this DataGridView dgv, int rowIndex, bool keyIsToolTip, bool skipEmpty, bool skipNotVisible = false) {
            if (dgv == null) return null;
            Dictionary<string, string> dicData = new Dictionary<string, string>();
            string key = "", val = "";
            object obj;
            foreach (DataGridViewColumn col in dgv.Columns) {
                if (!skipNotVisible || (skipNotVisible && col.Visible)) {
                    key = (keyIsToolTip ? col.ToolTipText : col.HeaderText);
                    obj = dgv[col.Index, rowIndex].Value;
                    val = (obj != null ? obj.ToString() : "");
                    // With skipEmpty, both null and "" cells are left out, so a reader cannot tell
                    // them apart.
                    bool saveCond = skipEmpty ? !String.IsNullOrEmpty(val) : true;
                    if (saveCond) dicData.Add(key, val);
                }
            }
            return dicData;
        }

        /// <summary>
        /// Outer keys are the 0-based row indices of the data rows. The placeholder is excluded,
        /// and hidden columns are included because skipNotVisible is passed as false.
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> ToDictionary(this DataGridView dgv, bool keyIsToolTip = true, bool skipEmpty = true) {
            if (dgv == null) return null;
            int userAddedRow = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;
            Dictionary<int, Dictionary<string, string>> dicData = new Dictionary<int, Dictionary<string, string>>();
            foreach (DataGridViewRow row in dgv.Rows) {
                if (row.Index == userAddedRow) {
                    break;
                }
                dicData.Add(row.Index, dgv.RowToDictionary(row.Index, keyIsToolTip, skipEmpty, false));
            }
            return dicData;
        }
        /// <summary>
        /// Clears the rows and adds one row per entry, in the dictionary's enumeration order. The
        /// outer keys are not used for placement, so rows are numbered consecutively from 0. Each
        /// inner key goes to the first column whose tooltip or header equals it, and keys with no
        /// such column are dropped.
        /// </summary>
        public static void FromDictionary(this DataGridView dgv, Dictionary<int, Dictionary<string, string>> dic, bool keyIsToolTip = true, bool updateIndex = true) {
            if (dgv == null) return;
            dgv.Rows.Clear();
            int row = 0;
            if (dic != null) {
                Dictionary<string, string> rowValues;
                foreach (int key in dic.Keys) {
                    rowValues = dic[key];
                    dgv.Rows.Add();
                    foreach (string col in rowValues.Keys) {
                        foreach (DataGridViewColumn column in dgv.Columns) {
                            bool save = keyIsToolTip ? column.ToolTipText == col : column.HeaderText == col;
                            if (save) {
                                dgv[column.Index, row].Value = rowValues[col];
                                break;
                            }
                        }
                    }
                    row++;
                }
            }
            if (updateIndex) dgv.UpdateIndexColumn();
        }

        /// <summary>
        /// An empty search resets every cell's foreground to black.
        /// </summary>
        public static void UnmarkAll(this DataGridView dgv) {
            dgv.MarkSearchedCells("");
        }

        /// <summary>
        /// Case-insensitive, trimmed substring search. Matching cells get colorSelect and all other
        /// cells get black. A column whose tooltip or header contains the search text is then
        /// marked in full. Trace: "  Foo " becomes "foo", which matches a cell reading "FOOBAR".
        /// </summary>
        public static void MarkSearchedCells(this DataGridView dgv, string findValue, bool isToolTip = true) {
            if (dgv == null) return;
            dgv.ClearSelection();
            object obj;
            string mySearch = findValue == null ? "" : findValue.ToLower();
            mySearch = mySearch.Trim();
            foreach (DataGridViewColumn col in dgv.Columns) {
                foreach (DataGridViewRow row in dgv.Rows) {
                    obj = dgv[col.Index, row.Index].Value;
                    // Null cells, and every cell when the search is empty, are set back to black.
                    if (obj != null && !string.IsNullOrEmpty(mySearch)) {
                        if (obj.ToString().ToLower().Contains(mySearch)) {
                            dgv[col.Index, row.Index].Style.ForeColor = colorSelect;
                        } else {
                            dgv[col.Index, row.Index].Style.ForeColor = Color.Black;
                        }
                    } else dgv[col.Index, row.Index].Style.ForeColor = Color.Black;
                }
                if (!String.IsNullOrEmpty(mySearch)) {
                    bool headerMatch = isToolTip ? col.ToolTipText.ToLower().Contains(mySearch) : col.HeaderText.ToLower().Contains(mySearch);
                    if (headerMatch) {
                        foreach (DataGridViewRow row in dgv.Rows) {
                            dgv[col.Index, row.Index].Style.ForeColor = colorSelect;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks a cell by turning its text red. Indices are not range-checked.
        /// </summary>
        public static void MarkAsBadCell(this DataGridView dgv, int colIdx, int rowIdx) {
            if (dgv == null) return;
            dgv[colIdx, rowIdx].Style.ForeColor = Color.Red;
        }

        /// <summary>
        /// Turns the text back to the same black that MarkSearchedCells uses for non-matches.
        /// </summary>
        public static void MarkAsGoodCell(this DataGridView dgv, int colIdx, int rowIdx) {
            if (dgv == null) return;
            dgv[colIdx, rowIdx].Style.ForeColor = Color.Black;
        }

        /// <summary>
        /// count is an exclusive end row index, not a number of rows: startIndex 2 with count 5
        /// bolds rows 2, 3 and 4. Indices past the last row are skipped, and each cell gets its own
        /// new Font.
        /// </summary>
        public static void MarkBold(this DataGridView dgv, int colIdx, int count, int startIndex = 0, float fontSize = 8f) {
            if (dgv == null) return;
            dgv.SuspendLayout();
            for (int i = startIndex; i < count; i++) {
                if (i < dgv.Rows.Count) {
                    dgv[colIdx, i].Style.Font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold);
                }
            }
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Keyboard map: Ctrl+C copy, Ctrl+V or Ctrl+Insert paste, Ctrl+X cut, Ctrl+E add lines,
        /// Ctrl+Delete or plain Delete clear, Ctrl+L delete rows, Ctrl+OemQuestion fill down,
        /// Ctrl+Oemplus incrementing fill. e.Handled is left unchanged.
        /// </summary>
        public static void PerformKeyEvents(this DataGridView dgv, KeyEventArgs e) {
            if (dgv == null || e == null) return;
            if (e.Control) {
                if (e.KeyCode == Keys.C) {
                    dgv.Copy();
                } else if (e.KeyCode == Keys.V || e.KeyCode == Keys.Insert) {
                    dgv.Paste();
                } else if (e.KeyCode == Keys.X) {
                    dgv.Cut();
                } else if (e.KeyCode == Keys.E) {
                    dgv.AddLines();
                } else if (e.KeyCode == Keys.Delete) {
                    dgv.ClearSelectedCells();
                } else if (e.KeyCode == Keys.L) {
                    dgv.DeleteSelectedLines();
                } else if (e.KeyCode == Keys.OemQuestion) {
                    dgv.AutoFill();
                } else if (e.KeyCode == Keys.Oemplus) {
                    dgv.AutoInc();
                }
            } else if (e.KeyCode == Keys.Delete) {
                dgv.ClearSelectedCells();
            }
        }

        /// <summary>
        /// Builds one row as text, with every field followed by ";" and the row ended by CRLF. A
        /// null value gives an empty field, and a row index at or past Rows.Count gives "".
        /// </summary>
        public static string RowToString(this DataGridView dgv, int rowIdx) {
            if (dgv == null) return null;
            StringBuilder retText = new StringBuilder();
            if (dgv.Rows.Count > rowIdx) {
                object obj;
                foreach (DataGridViewColumn col in dgv.Columns) {
                    obj = dgv[col.Index, rowIdx].Value;
                    if (obj != null) {
                        string toTxt = obj.ToString().RemoveCRLFTAB();
                        // Semicolons inside a value become commas so the field separator stays
                        // unambiguous: "a;b" is written as "a,b".
                        if (toTxt.Contains(';')) toTxt = toTxt.Replace(';', ',');
                        retText.Append(toTxt);
                    }
                    retText.Append(";");
                }
                retText.Append("\r\n");
            }
            return retText.ToString();
        }
        /// <summary>
        /// Reads the file's lines, clears the rows and adds one row per line, split on ';'. Each
        /// line is fitted to the column count by padding with "" or truncating.
        /// </summary>
        public static void FromCSV(this DataGridView dgv, string filePath, bool withoutHeader = false) {
            if (String.IsNullOrEmpty(filePath) || dgv == null) return;
            List<string> rows = FileIO.ReadLinesUTF(filePath);
            dgv.Rows.Clear();
            int colCount = dgv.Columns.Count;
            foreach (string row in rows) {
                if (withoutHeader) {
                    // The parameter itself serves as the skip flag and is cleared after the first
                    // line, so only one line is skipped.
                    withoutHeader = false;
                } else {
                    string[] cols = row.Split(new string[] { ";" }, StringSplitOptions.None);
                    // Lines written by ToCSVString end with ';', so "a;b;" splits into three
                    // parts. On a two-column grid that goes to the padding/truncating branch and
                    // keeps "a" and "b".
                    if (cols.Length == colCount) {
                        dgv.Rows.Add(cols);
                    } else {
                        List<string> finalCol = new List<string>();
                        for (int i = 0; i < colCount; i++) {
                            if (cols.Length > i) finalCol.Add(cols[i]); else finalCol.Add("");
                        }
                        dgv.Rows.Add(finalCol.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Writes a header line of tooltip or header texts, then one line per data row (placeholder
        /// excluded), using the same escaping and separators as RowToString.
        /// </summary>
        public static string ToCSVString(this DataGridView dgv, bool keyIsToolTip = true) {
            if (dgv == null) return null;
            // Hides all-empty columns so they are left out of both the header and the rows.
            dgv.ShowHideEmptyColumns(true);
            StringBuilder retText = new StringBuilder();
            object obj;
            foreach (DataGridViewColumn col in dgv.Columns) {
                if (col.Visible) {
                    if (keyIsToolTip) retText.Append(dgv.Columns[col.Index].ToolTipText);
                    else retText.Append(dgv.Columns[col.Index].HeaderText);
                    retText.Append(";");
                }
            }
            retText.Append("\r\n");
            int userAddedRow = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;
            foreach (DataGridViewRow row in dgv.Rows) {
                if (row.Index == userAddedRow) {
                    break;
                }
                foreach (DataGridViewColumn col in dgv.Columns) {
                    if (col.Visible) {
                        obj = dgv[col.Index, row.Index].Value;
                        if (obj != null) {
                            string toTxt = obj.ToString().RemoveCRLFTAB();
                            if (toTxt.Contains(';')) toTxt = toTxt.Replace(';', ',');
                            retText.Append(toTxt);
                        }
                        retText.Append(";");
                    }
                }
                retText.Append("\r\n");
            }
            // This makes every column visible, not only the ones hidden above, so columns hidden
            // before the call are visible afterwards.
            dgv.ShowHideEmptyColumns(false);
            return retText.ToString();
        }

        /// <summary>
        /// Counts rows whose cell text equals value.ToString(). A colIndex of 0 or less, or a null
        /// value, returns 0, and empty cells are never counted, even for an empty search value.
        /// </summary>
        public static int CountSameValues(this DataGridView dgv, int colIndex, object value) {
            if (dgv == null) return 0;
            int count = 0;
            if (colIndex > 0 && value != null) {
                string searched = value.ToString();
                object obj;
                foreach (DataGridViewRow row in dgv.Rows) {
                    obj = row.Cells[colIndex].Value;
                    if (obj != null && !String.IsNullOrEmpty(obj.ToString()) && obj.ToString() == searched) count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Replaces the grid's columns and rows with a four-column legend: colour button, Show
        /// checkbox, read-only text and marker combo box. It adds one row per series that is
        /// visible in the legend, in series order, or in reverse order when reversed is set because
        /// each row is then inserted at the top. Column names get GUID suffixes so they stay
        /// unique.
        /// </summary>
        public static void CreateLegend(this DataGridView dgv, Chart chart, bool reversed = false) {
            if (dgv == null || chart == null) return;
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            using (DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn()) {
                buttonColumn.Name = "Color" + Guid.NewGuid().ToString();
                buttonColumn.FlatStyle = FlatStyle.Flat;
                buttonColumn.HeaderText = "Color";
                buttonColumn.Width = 25;
                buttonColumn.Resizable = DataGridViewTriState.False;
                buttonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(buttonColumn);
            }
            using (DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn()) {
                checkColumn.Name = "Show" + Guid.NewGuid().ToString();
                checkColumn.HeaderText = "Show";
                checkColumn.Width = 25;
                checkColumn.Resizable = DataGridViewTriState.False;
                checkColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(checkColumn);
            }
            using (DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn()) {
                textColumn.Name = "Text" + Guid.NewGuid().ToString();
                textColumn.HeaderText = "Text";
                textColumn.Width = 80;
                textColumn.Resizable = DataGridViewTriState.False;
                textColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                textColumn.ReadOnly = true;
                dgv.Columns.Add(textColumn);
            }
            using (DataGridViewComboBoxColumn comboColumn = new DataGridViewComboBoxColumn()) {
                comboColumn.Name = "Form" + Guid.NewGuid().ToString();

                // These items are the names of the MarkerStyle members. The series loop writes
                // exactly such a name, and a combo box cell reports a data error for a value
                // missing from its items.
                comboColumn.Items.AddRange("Circle", "Cross", "Diamond", "None", "Triangle", "Square", "Star10", "Star4", "Star5", "Star6");
                comboColumn.HeaderText = "Form";
                comboColumn.Width = 65;
                comboColumn.Resizable = DataGridViewTriState.False;
                comboColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns.Add(comboColumn);
            }
            foreach (Series s in chart.Series) {
                if (s.IsVisibleInLegend) {
                    int addAt;
                    if (reversed) {
                        dgv.Rows.Insert(0, 1);
                        addAt = 0;
                    } else {
                        dgv.Rows.Add();
                        addAt = dgv.Rows.Count - 1;
                    }
                    // Cells are addressed by position 0..3, so the order in which the columns are
                    // added above must not change. The series colour is shown as the button cell's
                    // background.
                    dgv[0, addAt].Style.BackColor = s.Color;
                    dgv[1, addAt].Value = s.Enabled;
                    // The legend text is the key E_Legend_CellContentClick uses to find the series
                    // again.
                    dgv[2, addAt].Value = s.LegendText;
                    dgv[3, addAt].Value = Enum.GetName(typeof(MarkerStyle), s.MarkerStyle);
                }
            }
            dgv.E_Resize(true);
            // Makes the first row's Show checkbox current. The guard keeps this off an empty grid.
            if (dgv.Columns.Count > 1 && dgv.Rows.Count > 0) dgv.CurrentCell = dgv[1, 0];
        }

        /// <summary>
        /// Shows the current cell's text in an information box. A null value shows nothing.
        /// </summary>
        public static void E_CurrentCell_Show(this DataGridView dgv) {
            if (dgv != null && dgv.CurrentCell != null && dgv.CurrentCell.Value != null) {
                MessageBox.Show(dgv.CurrentCell.Value.ToString(), "Cell-Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// When the current cell is a combo box whose displayed choice differs from its stored
        /// value, the edited text is stored as the Value and editing ends. This commits the choice
        /// at once instead of when the cell is left.
        /// </summary>
        public static void E_CurrentCell_ConfirmDirtyState_ComboBox(this DataGridView dgv) {
            if (dgv == null || dgv.CurrentCell == null) return;
            if (dgv.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell)) {
                if (dgv.CurrentCell.EditedFormattedValue.ToString() != dgv.CurrentCell.FormattedValue.ToString()) {
                    dgv.CurrentCell.Value = dgv.CurrentCell.EditedFormattedValue.ToString();
                    dgv.EndEdit();
                }
            }
        }

        /// <summary>
        /// Starts editing the current cell with its whole text selected, unless the cell is
        /// read-only.
        /// </summary>
        public static void E_CurrentCell_OneClickEdit(this DataGridView dgv) {
            if (dgv != null && dgv.CurrentCell != null && !dgv.CurrentCell.ReadOnly) dgv.BeginEdit(true);
        }

        /// <summary>
        /// Sets the height to the summed row heights plus 28, capped at the parent's height minus
        /// 18. The width is kept.
        /// </summary>
        public static void E_ResizeHeigh(this DataGridView dgv) {
            if (dgv == null) return;
            int newHeight = dgv.Rows.GetRowsHeight(DataGridViewElementStates.None) + 28;
            if (dgv.Parent != null) {
                if (newHeight > dgv.Parent.Height - 18) newHeight = dgv.Parent.Height - 18;
            }
            dgv.Size = new Size(dgv.Width, newHeight);
        }

        /// <summary>
        /// Makes the grid visible and computes a height from the column header plus 2, plus either
        /// the first row alone (minimal) or all visible rows, plus 18 when the visible columns are
        /// wider than the grid. Without a parent nothing is resized.
        /// </summary>
        public static void E_ResizeHeigh(this DataGridView dgv, Control parent, bool minimal = false) {
            if (dgv == null) return;
            dgv.Visible = true;
            int newHeight = dgv.ColumnHeadersHeight + 2;
            if (minimal) newHeight += (dgv.Rows.Count >= 1 ? dgv.Rows[0].Height : 0);
            else newHeight += dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible);
            if (dgv.Width < dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible)) {
                newHeight += 18;
            }
            if (parent != null) {
                parent.Visible = true;
                // A Fill-docked grid takes its size from the parent, so the parent is resized.
                // Otherwise the grid's own height is set.
                if (dgv.Dock == DockStyle.Fill) parent.Height = newHeight;
                else dgv.Height = newHeight;
                // An exact TabControl type gets 30 extra pixels, set after the branch above.
                if (parent.GetType() == typeof(TabControl)) {
                    parent.Height = newHeight + 30;
                }
            }
        }

        public static void E_Resize(this DataGridView dgv, bool noSpace = false) {
            if (dgv == null) return;
            // Fits size to all columns plus 3 and all rows plus 28. When capped by the parent, 18
            // pixels of width are added. noSpace takes 24 off the height.
            // Summed over all columns and rows: Mono's GetColumnsWidth/GetRowsHeight give 0 for
            // DataGridViewElementStates.None.
            int newWidth = dgv.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) + 3;
            int newHeight = dgv.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) + 28;
            if (dgv.Parent != null) {
                if (newHeight > dgv.Parent.Height - 18) {
                    newHeight = dgv.Parent.Height - 18;
                    // Example: parent height 300 and rows summing to 400 give 428, which is more
                    // than 282. The height becomes 282 and the width grows by 18.
                    newWidth += 18;
                }
            }
            // Continuing the example, noSpace gives a height of 282 - 24 = 258.
            if (noSpace) dgv.Size = new Size(newWidth, newHeight - 24);
            else dgv.Size = new Size(newWidth, newHeight);
        }

        /// <summary>
        /// Handles clicks on the legend from CreateLegend. Header clicks (RowIndex &lt; 0) are
        /// ignored, and pending edits are committed first. Column 0 opens a colour picker. Column 1
        /// toggles Enabled on the matching series instead of reading the checkbox, so series and
        /// checkbox agree only while they start equal, as CreateLegend makes them.
        /// </summary>
        public static void E_Legend_CellContentClick(this DataGridView dgv, Chart chart, DataGridViewCellEventArgs e) {
            if (dgv == null || chart == null || e == null || e.RowIndex < 0) return;
            dgv.ClearSelection();
            dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (e.ColumnIndex == 0) {
                using (ColorDialog colorDlg = new ColorDialog()) {
                    if (colorDlg.ShowDialog() == DialogResult.OK) {
                        Color newColor = colorDlg.Color;
                        // The series is located by the row's legend text in column 2.
                        string serName = dgv[2, e.RowIndex].Value.ToString();
                        foreach (Series ser in chart.Series) {
                            // Every series with that legend text is recoloured, and the button
                            // background follows the chosen colour.
                            if (ser.LegendText == serName) {
                                ser.Color = newColor;
                                dgv[0, e.RowIndex].Style.BackColor = newColor;
                            }
                        }
                    }
                }
            } else if (e.ColumnIndex == 1) {
                string serName = dgv[2, e.RowIndex].Value.ToString();
                foreach (Series ser in chart.Series) {
                    if (ser.LegendText == serName) ser.Enabled = !ser.Enabled;
                }
            }
        }

        /// <summary>
        /// Opens a viewer for the clicked cell. Text beginning exactly with "&lt;?xml" goes to
        /// XmlIO.ShowXml, so leading whitespace sends it to the plain-text dialog instead. With
        /// allowSet, the string returned by that dialog is written back into the cell. Null cells
        /// and header clicks do nothing.
        /// </summary>
        public static void E_CurrentCell_ShowContent(this DataGridView dgv, DataGridViewCellEventArgs e, bool allowSet = false) {
            if (dgv == null || e == null || e.RowIndex < 0) return;
            object obj = dgv[e.ColumnIndex, e.RowIndex].Value;
            if (obj != null) {
                if (obj.ToString().StartsWith("<?xml")) {
                    XmlIO.ShowXml(dgv.Columns[e.ColumnIndex].HeaderText, obj.ToString(), true);
                } else {
                    if (allowSet) dgv[e.ColumnIndex, e.RowIndex].Value = obj.ToString().ShowDialog(dgv.Columns[e.ColumnIndex].HeaderText, false, false);
                    else obj.ToString().ShowDialog(dgv.Columns[e.ColumnIndex].HeaderText, false, false);
                }
            }
        }

        /// <summary>
        /// Counts rows with at least one selected cell, so rows selected only through cell
        /// selection are included.
        /// </summary>
        public static int SelectedRowsCount(this DataGridView dgv) {
            if (dgv == null) return 0;
            int count = 0;
            foreach (DataGridViewRow row in dgv.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    if (cell.Selected) {
                        count++;
                        break;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// True when any cell of the row is selected. A null row gives false.
        /// </summary>
        public static bool IsRowSelected(this DataGridViewRow row) {
            if (row != null) {
                foreach (DataGridViewCell cell in row.Cells) {
                    if (cell.Selected) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Exports only the selected cells, one dictionary per row that has any, keyed by header
        /// text. The first cell wins when two columns share a header. Outer keys run 0, 1, 2 and so
        /// on regardless of row index. Without a current row the result is "".
        /// </summary>
        public static string ToXML(this DataGridView dgv, string rootName, string dataSetName, bool skipNotVisible) {
            if (dgv != null && dgv.CurrentRow != null) {
                Dictionary<int, Dictionary<string, string>> xmlDic = new Dictionary<int, Dictionary<string, string>>();
                foreach (DataGridViewRow row in dgv.Rows) {
                    Dictionary<string, string> newRow = new Dictionary<string, string>();
                    foreach (DataGridViewCell cell in row.Cells) {
                        if (cell.Selected) {
                            string key = dgv.Columns[cell.ColumnIndex].HeaderText;
                            string val = dgv.GetVal(cell.ColumnIndex, row.Index);
                            if (!newRow.ContainsKey(key)) newRow.Add(key, val);
                        }
                    }
                    if (newRow.Count > 0) xmlDic.Add(xmlDic.Count, newRow);
                }
                return XmlIO.CreateXMLDocumentFromDic(xmlDic, rootName, "", dataSetName).AsString();
            } else return "";
        }

        /// <summary>
        /// Hides and undocks the grid, lets pending window messages run, then docks it to Fill and
        /// shows it again. The grid always ends Fill-docked. DoEvents can run other event handlers
        /// during this call.
        /// </summary>
        public static void RefreshScroll(this DataGridView dgv) {
            if (dgv == null) return;
            dgv.Visible = false;
            dgv.Dock = DockStyle.None;
            Application.DoEvents();
            dgv.Dock = DockStyle.Fill;
            dgv.Visible = true;
        }

        /// <summary>
        /// Appends one row per entry, with the key in the first column and the value in the second.
        /// Existing rows are kept. skipEmpty tests the key, not the value.
        /// </summary>
        public static void FromDictionary(this DataGridView dgv, Dictionary<string, string> dic, bool skipEmpty = false) {
            if (dgv == null || dic == null) return;
            foreach (string key in dic.Keys) {
                if (!skipEmpty || (skipEmpty && !String.IsNullOrEmpty(key)))
                    dgv.Rows.Add(key, dic[key]);
            }
        }

        /// <summary>
        /// procházi prvními dvěma sloupci, kde je u kazdého řádku
        /// první string klíč a druhý string hodnota zapsude dic
        /// takže je zde záměrně pod sebou uložen klíč a hodnota
        /// </summary>
        public static Dictionary<string, string> ToTwoColumnsDictionary(this DataGridView dgv) {
            // Rows are read in order and the first occurrence of a key wins. The placeholder row
            // contributes a "" key when none exists yet. A grid with fewer than two columns gives
            // an empty dictionary.
            if (dgv == null) return null;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (dgv.ColumnCount >= 2) {
                string key;
                foreach (DataGridViewRow row in dgv.Rows) {
                    key = dgv.GetVal(0, row.Index);
                    if (!dic.ContainsKey(key)) dic.Add(key, dgv.GetVal(1, row.Index));
                }
            }
            return dic;
        }

        /// <summary>
        /// Parses the file into an XmlDocument and collects every element named dataSetElementName
        /// below the root. It then clears the rows and adds one row per element that has child
        /// data. Each child name goes to the first column whose header text equals it exactly
        /// (tooltips are not used), and names with no such column are dropped.
        /// </summary>
        public static void FromXML(this DataGridView dgv, string filePath, string dataSetElementName) {
            if (dgv == null || String.IsNullOrEmpty(filePath)) return;
            XmlDocument xDoc = XmlIO.GetXmlDocumentFromString(FileIO.ReadAsString1252(filePath));
            List<XmlNode> nodes = new List<XmlNode>();
            xDoc.DocumentElement.FindNodesByName(ref nodes, dataSetElementName);
            dgv.Rows.Clear();
            foreach (XmlNode node in nodes) {
                Dictionary<string, string> childDic = node.ToChildDictionary(false);
                if (childDic.Count == 0) continue;
                // Rows.Add returns the new row's index, which stays correct when the row is
                // inserted ahead of the placeholder.
                int rIdx = dgv.Rows.Add();
                foreach (string key in childDic.Keys) {
                    foreach (DataGridViewColumn c in dgv.Columns) {
                        if (c.HeaderText.Equals(key)) {
                            dgv[c.Index, rIdx].Value = childDic.GetValue(key);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the loader from the path ending, ignoring case: "xml" loads XML, and "csv" loads
        /// CSV with its first line skipped as a header. Because only the letters are tested, a name
        /// like "dataxml" also counts as XML. Any other ending throws NotImplementedException.
        /// </summary>
        public static void FromFile(this DataGridView dgv, string filePath, string dataSetName = "") {
            if (dgv == null || String.IsNullOrEmpty(filePath)) return;
            if (filePath.ToLower().EndsWith("xml")) FromXML(dgv, filePath, dataSetName);
            else if (filePath.ToLower().EndsWith("csv")) FromCSV(dgv, filePath, true);
            else throw new NotImplementedException("unsupported extension");
        }

        /// <summary>
        /// Returns the Name, not the header text, of each visible column, in collection order.
        /// </summary>
        public static List<string> GetListOfVisibleColumns(this DataGridView dgv) {
            if (dgv == null) return null;
            List<string> retValue = new List<string>();
            foreach (DataGridViewColumn col in dgv.Columns) {
                if (col.Visible) retValue.Add(col.Name);
            }
            return retValue;
        }

        /// <summary>
        /// Shows only rows whose column value, from startCompareIdx on, parses to a number in
        /// [minValue, maxValue]. Text that does not parse, or ends before startCompareIdx, counts
        /// as 0. Null cells stay visible. Returns the number of visible rows.
        /// </summary>
        public static int FilterLong(this DataGridView dgv, string columnName, int startCompareIdx = 0, long minValue = long.MinValue, long maxValue = long.MaxValue) {
            int result = 0;
            // A missing column, or a null grid, returns 0 and leaves every row's visibility
            // unchanged.
            if (dgv != null && dgv.Columns.Contains(columnName)) {
                foreach (DataGridViewRow row in dgv.Rows) {
                    object obj = row.Cells[columnName].Value;
                    if (obj != null) {
                        string text = obj.ToString();
                        // Example: text "ID0042" with startCompareIdx 2 gives "0042", which parses
                        // to 42.
                        string lNum = text.Length > startCompareIdx ? text.Substring(startCompareIdx) : "";
                        long lNumParsed;
                        // TryParse sets the value to 0 on failure, so with the default range such
                        // rows stay visible, while a range that excludes 0 hides them.
                        long.TryParse(lNum, out lNumParsed);
                        row.Visible = (lNumParsed >= minValue && lNumParsed <= maxValue);
                    } else row.Visible = true;
                    if (row.Visible) result++;
                }
            }
            return result;
        }

    }
}
