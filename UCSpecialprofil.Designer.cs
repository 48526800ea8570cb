namespace ObdeVik
{
    partial class UCSpecialprofil
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GB = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TB_Day = new System.Windows.Forms.TextBox();
            this.CB = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TB_Date = new System.Windows.Forms.TextBox();
            this.DTP = new System.Windows.Forms.DateTimePicker();
            this.GB.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB
            // 
            this.GB.BackColor = System.Drawing.Color.Transparent;
            this.GB.Controls.Add(this.panel2);
            this.GB.Controls.Add(this.panel1);
            this.GB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GB.Location = new System.Drawing.Point(0, 0);
            this.GB.Margin = new System.Windows.Forms.Padding(0);
            this.GB.Name = "GB";
            this.GB.Padding = new System.Windows.Forms.Padding(8);
            this.GB.Size = new System.Drawing.Size(300, 74);
            this.GB.TabIndex = 31;
            this.GB.TabStop = false;
            this.GB.Text = "Spezieller Tag";
            this.GB.UseCompatibleTextRendering = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TB_Day);
            this.panel2.Controls.Add(this.CB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(8, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(284, 22);
            this.panel2.TabIndex = 3;
            // 
            // TB_Day
            // 
            this.TB_Day.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Day.Location = new System.Drawing.Point(0, 0);
            this.TB_Day.Name = "TB_Day";
            this.TB_Day.ReadOnly = true;
            this.TB_Day.Size = new System.Drawing.Size(109, 20);
            this.TB_Day.TabIndex = 1;
            this.TB_Day.Text = "Tagesprofil";
            // 
            // CB
            // 
            this.CB.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB.FormattingEnabled = true;
            this.CB.Location = new System.Drawing.Point(109, 0);
            this.CB.Name = "CB";
            this.CB.Size = new System.Drawing.Size(175, 21);
            this.CB.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TB_Date);
            this.panel1.Controls.Add(this.DTP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(8, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 22);
            this.panel1.TabIndex = 2;
            // 
            // TB_Date
            // 
            this.TB_Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Date.Location = new System.Drawing.Point(0, 0);
            this.TB_Date.Name = "TB_Date";
            this.TB_Date.ReadOnly = true;
            this.TB_Date.Size = new System.Drawing.Size(109, 20);
            this.TB_Date.TabIndex = 1;
            this.TB_Date.Text = "Datum";
            // 
            // DTP
            // 
            this.DTP.CustomFormat = "yyyy-MM-dd";
            this.DTP.Dock = System.Windows.Forms.DockStyle.Right;
            this.DTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP.Location = new System.Drawing.Point(109, 0);
            this.DTP.Name = "DTP";
            this.DTP.Size = new System.Drawing.Size(175, 20);
            this.DTP.TabIndex = 2;
            // 
            // UCSpecialprofil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.GB);
            this.Name = "UCSpecialprofil";
            this.Size = new System.Drawing.Size(300, 74);
            this.GB.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox TB_Day;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox TB_Date;
        public System.Windows.Forms.DateTimePicker DTP;
        public System.Windows.Forms.ComboBox CB;
    }
}
