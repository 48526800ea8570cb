namespace ObdeVik
{
    partial class UCSeasonprofile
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
            this.TB = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TB_Week = new System.Windows.Forms.TextBox();
            this.CB = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TB_Start = new System.Windows.Forms.TextBox();
            this.DTP = new System.Windows.Forms.DateTimePicker();
            this.GB.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB
            // 
            this.GB.BackColor = System.Drawing.Color.Transparent;
            this.GB.Controls.Add(this.TB);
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
            this.GB.UseCompatibleTextRendering = true;
            // 
            // TB
            // 
            this.TB.Location = new System.Drawing.Point(9, 0);
            this.TB.Name = "TB";
            this.TB.Size = new System.Drawing.Size(100, 20);
            this.TB.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TB_Week);
            this.panel2.Controls.Add(this.CB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(8, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(284, 22);
            this.panel2.TabIndex = 3;
            // 
            // TB_Week
            // 
            this.TB_Week.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Week.Location = new System.Drawing.Point(0, 0);
            this.TB_Week.Name = "TB_Week";
            this.TB_Week.ReadOnly = true;
            this.TB_Week.Size = new System.Drawing.Size(134, 20);
            this.TB_Week.TabIndex = 1;
            this.TB_Week.Text = "Wochenprofil";
            // 
            // CB
            // 
            this.CB.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB.FormattingEnabled = true;
            this.CB.Location = new System.Drawing.Point(134, 0);
            this.CB.Name = "CB";
            this.CB.Size = new System.Drawing.Size(150, 21);
            this.CB.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TB_Start);
            this.panel1.Controls.Add(this.DTP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(8, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 22);
            this.panel1.TabIndex = 2;
            // 
            // TB_Start
            // 
            this.TB_Start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Start.Location = new System.Drawing.Point(0, 0);
            this.TB_Start.Name = "TB_Start";
            this.TB_Start.ReadOnly = true;
            this.TB_Start.Size = new System.Drawing.Size(134, 20);
            this.TB_Start.TabIndex = 1;
            this.TB_Start.Text = "Beginn";
            // 
            // DTP
            // 
            this.DTP.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DTP.Dock = System.Windows.Forms.DockStyle.Right;
            this.DTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP.Location = new System.Drawing.Point(134, 0);
            this.DTP.Name = "DTP";
            this.DTP.Size = new System.Drawing.Size(150, 20);
            this.DTP.TabIndex = 2;
            // 
            // UCSeasonprofile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.GB);
            this.Name = "UCSeasonprofile";
            this.Size = new System.Drawing.Size(300, 74);
            this.GB.ResumeLayout(false);
            this.GB.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox TB_Week;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox TB_Start;
        public System.Windows.Forms.TextBox TB;
        public System.Windows.Forms.DateTimePicker DTP;
        public System.Windows.Forms.ComboBox CB;
    }
}
