/*
 * Shows one meter readout as a list of registers. ReadRequestBegin starts a readout sequence
 * through the parser. RequestEnd parses the reply, reconciles the meter id between the data and
 * the selection box, stores the identification and the readout, and then fills the grid.
 * LoadFromDB shows the newest stored readout instead. Both paths fill the grid through
 * ShowRegisters.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Einzelabfrage (SM-Liste): liest ein Readout, legt es im SM-Archiv (Tabelle Readout) ab und
    /// listet seine Register.
    /// </summary>
    public class UCList : UIview
    {
        private DataGridView DGV;
        private DataGridViewTextBoxColumn colParameter;
        private DataGridViewTextBoxColumn colObis;
        private DataGridViewTextBoxColumn colValue;

        public UCList(tables table) : base(table, false)
        {
            InitializeComponent();
            ExtControl.DoubleBufferRecursive(this, true);
            // Hands this grid to the base class field dgv.
            dgv = DGV;
            DGV.ContextMenuStrip = Main.ui.CMS;
        }

        public override void ReadRequestBegin()
        {
            Main.ui.Job = ConstName.TXT_READ + ConstName.TXT_SMLISTE + ConstName.TXT_PROCESSING;
            Main.parser.StartProfileSequence(tables.Readout, null, null, tableType);
        }

        public override List<Dictionary<string, string>> RequestEnd(string input = "")
        {
            Main.ui.Job = ConstName.TXT_CREATING_SMLIST;
            var l = Main.parser.ParseData(input);
            // An empty parse result stops here with a retry check; nothing is saved, and the grid
            // keeps its previous rows.
            if (l.Count == 0)
            {
                Main.ui.Job = ConstName.TXT_NO_USEFUL_DATA;
                Main.ui.DoRetryCheck(input);
                return l;
            }

            // Changing the meter id clears the parser's identification, so a copy is saved.
            var ident = new Dictionary<string, string>(Main.parser.dicIdentification);
            // If the data carry no meter id, the id from the box is stored with them. Otherwise
            // the box is set to the id from the data, so the data take precedence.
            string idFromData = ident.GetValue(Main.parser.KeyMeterId);
            if (string.IsNullOrEmpty(idFromData)) { ident.SetValue(Main.parser.KeyMeterId, Main.ui.CB_MeterId.Text); }
            else if (Main.ui.CB_MeterId.Text != idFromData) { Main.ui.CB_MeterId.Text = idFromData; }

            Main.ui.SaveMeterData(tables.Password, ident);
            Main.ui.SetTitle(ident);
            Main.ui.SaveMeterData(tables.Readout, l);

            // All parsed entries were saved, but only the first one is shown.
            ShowRegisters(l[0].GetValue(Main.parser.KeyData));
            return l;
        }

        /// <summary>
        /// Zeigt das neueste Readout des Zählers aus dem SM-Archiv.
        /// </summary>
        public override Dictionary<long, string[]> LoadFromDB(bool meterExists)
        {
            Main.ui.Job = ConstName.TXT_LOADING_SMLIST_DATA;
            // Sorting by timestamp in descending order with LIMIT 1 returns just the newest
            // readout row.
            customDBrequest = "SELECT * FROM " + tables.Readout + " ORDER BY " + Main.parser.KeyTimestamp + " DESC LIMIT 1";
            var dic = base.LoadFromDB(meterExists);
            // When no stored row exists, an empty string is passed, which leaves the grid empty.
            ShowRegisters((dic != null && dic.Count > 0) ? dic.Values.First()[(int)colProfile.Daten] : "");
            Main.ui.Job = "";
            return dic;
        }

        /// <summary>
        /// Nur Lesen, Laden und Speichern; kein Zeitraum.
        /// </summary>
        public override void CustomMenuVisibility()
        {
        }

        private void ShowRegisters(string data)
        {
            // The grid is cleared first, so empty data leave an empty list, and SetCounts still
            // runs.
            DGV.Rows.Clear();
            if (!string.IsNullOrEmpty(data))
            {
                foreach (var reg in Main.parser.ProfileLineToDictionary(data))
                {
                    // Each register becomes one row: the parameter name looked up by its OBIS key,
                    // then the key, then the value.
                    DGV.Rows.Add(FEditParam.GetParameterNameByObisID(reg.Key), reg.Key, reg.Value);
                }
            }
            Main.ui.SetCounts(DGV);
        }

        private void InitializeComponent()
        {
            this.DGV = new DataGridView();
            this.colParameter = new DataGridViewTextBoxColumn();
            this.colObis = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.BackgroundColor = Color.White;
            this.DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV.Columns.AddRange(new DataGridViewColumn[] { this.colParameter, this.colObis, this.colValue });
            this.DGV.Dock = DockStyle.Fill;
            this.DGV.Location = new Point(0, 0);
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.RowHeadersVisible = false;
            this.DGV.Size = new Size(800, 500);
            this.DGV.TabIndex = 0;
            // 
            // colParameter
            // 
            this.colParameter.HeaderText = ConstName.TXT_COLUMN_PARAMETER;
            this.colParameter.Name = "colParameter";
            this.colParameter.Width = 250;
            // 
            // colObis
            // 
            this.colObis.HeaderText = ConstName.TXT_COLUMN_OBIS;
            this.colObis.Name = "colObis";
            this.colObis.Width = 150;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = ConstName.TXT_COLUMN_VALUE;
            this.colValue.Name = "colValue";
            // 
            // UCList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.DGV);
            this.Name = "UCList";
            this.Padding = new Padding(3);
            this.Size = new Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
