using System;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Fragt die Anzahl der zu erstellenden Zeilen ab. numLines bleibt 0, wenn abgebrochen wird.
    /// </summary>
    public class FAddLines : Form
    {
        public int numLines = 0;

        public FAddLines(bool topMost)
        {
            InitializeComponent();
            TopMost = topMost;
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // Only the OK click sets this, so Cancel or the close box leave 0; a confirmed value
            // is 1..100000.
            numLines = (int)NUD.Value;
        }

        private void InitializeComponent()
        {
            this.L = new System.Windows.Forms.Label();
            this.NUD = new System.Windows.Forms.NumericUpDown();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUD)).BeginInit();
            this.SuspendLayout();
            // 
            // L
            // 
            this.L.Location = new System.Drawing.Point(12, 15);
            this.L.Name = "L";
            this.L.Size = new System.Drawing.Size(120, 23);
            this.L.TabIndex = 0;
            this.L.Text = "Anzahl Zeilen";
            this.L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NUD
            // 
            this.NUD.Location = new System.Drawing.Point(138, 15);
            this.NUD.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.NUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUD.Name = "NUD";
            this.NUD.Size = new System.Drawing.Size(100, 23);
            this.NUD.TabIndex = 1;
            this.NUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point(57, 55);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(85, 27);
            this.B_OK.TabIndex = 2;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(153, 55);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(85, 27);
            this.B_Cancel.TabIndex = 3;
            this.B_Cancel.Text = "Abbrechen";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // FAddLines
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(252, 95);
            this.Controls.Add(this.L);
            this.Controls.Add(this.NUD);
            this.Controls.Add(this.B_OK);
            this.Controls.Add(this.B_Cancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAddLines";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zeilen erstellen";
            ((System.ComponentModel.ISupportInitialize)(this.NUD)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label L;
        private System.Windows.Forms.NumericUpDown NUD;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_Cancel;
    }
}
