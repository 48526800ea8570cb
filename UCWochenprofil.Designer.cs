namespace ObdeVik
{
    partial class UCWochenprofil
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
            this.TB_WeekName = new System.Windows.Forms.TextBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.TB_Sunday = new System.Windows.Forms.TextBox();
            this.CB7 = new System.Windows.Forms.ComboBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.TB_Saturday = new System.Windows.Forms.TextBox();
            this.CB6 = new System.Windows.Forms.ComboBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.TB_Friday = new System.Windows.Forms.TextBox();
            this.CB5 = new System.Windows.Forms.ComboBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.TB_Thursday = new System.Windows.Forms.TextBox();
            this.CB4 = new System.Windows.Forms.ComboBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.TB_Wednesday = new System.Windows.Forms.TextBox();
            this.CB3 = new System.Windows.Forms.ComboBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.TB_Tuesday = new System.Windows.Forms.TextBox();
            this.CB2 = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.TB_Monday = new System.Windows.Forms.TextBox();
            this.CB1 = new System.Windows.Forms.ComboBox();
            this.GB.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB
            // 
            this.GB.BackColor = System.Drawing.Color.Transparent;
            this.GB.Controls.Add(this.TB_WeekName);
            this.GB.Controls.Add(this.panel18);
            this.GB.Controls.Add(this.panel17);
            this.GB.Controls.Add(this.panel16);
            this.GB.Controls.Add(this.panel15);
            this.GB.Controls.Add(this.panel14);
            this.GB.Controls.Add(this.panel13);
            this.GB.Controls.Add(this.panel10);
            this.GB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GB.Location = new System.Drawing.Point(0, 0);
            this.GB.Margin = new System.Windows.Forms.Padding(0);
            this.GB.Name = "GB";
            this.GB.Padding = new System.Windows.Forms.Padding(8);
            this.GB.Size = new System.Drawing.Size(300, 184);
            this.GB.TabIndex = 31;
            this.GB.TabStop = false;
            this.GB.UseCompatibleTextRendering = true;
            // 
            // TB_WeekName
            // 
            this.TB_WeekName.Location = new System.Drawing.Point(9, 0);
            this.TB_WeekName.Name = "TB_WeekName";
            this.TB_WeekName.Size = new System.Drawing.Size(100, 20);
            this.TB_WeekName.TabIndex = 9;
            this.TB_WeekName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TB_WeekName_KeyUp);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.TB_Sunday);
            this.panel18.Controls.Add(this.CB7);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(8, 153);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(284, 22);
            this.panel18.TabIndex = 8;
            // 
            // TB_Sunday
            // 
            this.TB_Sunday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Sunday.Location = new System.Drawing.Point(0, 0);
            this.TB_Sunday.Name = "TB_Sunday";
            this.TB_Sunday.ReadOnly = true;
            this.TB_Sunday.Size = new System.Drawing.Size(189, 20);
            this.TB_Sunday.TabIndex = 1;
            this.TB_Sunday.Text = "Sonntag";
            // 
            // CB7
            // 
            this.CB7.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB7.FormattingEnabled = true;
            this.CB7.Location = new System.Drawing.Point(189, 0);
            this.CB7.Name = "CB7";
            this.CB7.Size = new System.Drawing.Size(95, 21);
            this.CB7.TabIndex = 3;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.TB_Saturday);
            this.panel17.Controls.Add(this.CB6);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(8, 131);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(284, 22);
            this.panel17.TabIndex = 7;
            // 
            // TB_Saturday
            // 
            this.TB_Saturday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Saturday.Location = new System.Drawing.Point(0, 0);
            this.TB_Saturday.Name = "TB_Saturday";
            this.TB_Saturday.ReadOnly = true;
            this.TB_Saturday.Size = new System.Drawing.Size(189, 20);
            this.TB_Saturday.TabIndex = 1;
            this.TB_Saturday.Text = "Samstag";
            // 
            // CB6
            // 
            this.CB6.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB6.FormattingEnabled = true;
            this.CB6.Location = new System.Drawing.Point(189, 0);
            this.CB6.Name = "CB6";
            this.CB6.Size = new System.Drawing.Size(95, 21);
            this.CB6.TabIndex = 3;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.TB_Friday);
            this.panel16.Controls.Add(this.CB5);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(8, 109);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(284, 22);
            this.panel16.TabIndex = 6;
            // 
            // TB_Friday
            // 
            this.TB_Friday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Friday.Location = new System.Drawing.Point(0, 0);
            this.TB_Friday.Name = "TB_Friday";
            this.TB_Friday.ReadOnly = true;
            this.TB_Friday.Size = new System.Drawing.Size(189, 20);
            this.TB_Friday.TabIndex = 1;
            this.TB_Friday.Text = "Freitag";
            // 
            // CB5
            // 
            this.CB5.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB5.FormattingEnabled = true;
            this.CB5.Location = new System.Drawing.Point(189, 0);
            this.CB5.Name = "CB5";
            this.CB5.Size = new System.Drawing.Size(95, 21);
            this.CB5.TabIndex = 3;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.TB_Thursday);
            this.panel15.Controls.Add(this.CB4);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(8, 87);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(284, 22);
            this.panel15.TabIndex = 5;
            // 
            // TB_Thursday
            // 
            this.TB_Thursday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Thursday.Location = new System.Drawing.Point(0, 0);
            this.TB_Thursday.Name = "TB_Thursday";
            this.TB_Thursday.ReadOnly = true;
            this.TB_Thursday.Size = new System.Drawing.Size(189, 20);
            this.TB_Thursday.TabIndex = 1;
            this.TB_Thursday.Text = "Donnerstag";
            // 
            // CB4
            // 
            this.CB4.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB4.FormattingEnabled = true;
            this.CB4.Location = new System.Drawing.Point(189, 0);
            this.CB4.Name = "CB4";
            this.CB4.Size = new System.Drawing.Size(95, 21);
            this.CB4.TabIndex = 3;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.TB_Wednesday);
            this.panel14.Controls.Add(this.CB3);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(8, 65);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(284, 22);
            this.panel14.TabIndex = 4;
            // 
            // TB_Wednesday
            // 
            this.TB_Wednesday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Wednesday.Location = new System.Drawing.Point(0, 0);
            this.TB_Wednesday.Name = "TB_Wednesday";
            this.TB_Wednesday.ReadOnly = true;
            this.TB_Wednesday.Size = new System.Drawing.Size(189, 20);
            this.TB_Wednesday.TabIndex = 1;
            this.TB_Wednesday.Text = "Mittwoch";
            // 
            // CB3
            // 
            this.CB3.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB3.FormattingEnabled = true;
            this.CB3.Location = new System.Drawing.Point(189, 0);
            this.CB3.Name = "CB3";
            this.CB3.Size = new System.Drawing.Size(95, 21);
            this.CB3.TabIndex = 3;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.TB_Tuesday);
            this.panel13.Controls.Add(this.CB2);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(8, 43);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(284, 22);
            this.panel13.TabIndex = 3;
            // 
            // TB_Tuesday
            // 
            this.TB_Tuesday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Tuesday.Location = new System.Drawing.Point(0, 0);
            this.TB_Tuesday.Name = "TB_Tuesday";
            this.TB_Tuesday.ReadOnly = true;
            this.TB_Tuesday.Size = new System.Drawing.Size(189, 20);
            this.TB_Tuesday.TabIndex = 1;
            this.TB_Tuesday.Text = "Dienstag";
            // 
            // CB2
            // 
            this.CB2.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB2.FormattingEnabled = true;
            this.CB2.Location = new System.Drawing.Point(189, 0);
            this.CB2.Name = "CB2";
            this.CB2.Size = new System.Drawing.Size(95, 21);
            this.CB2.TabIndex = 3;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.TB_Monday);
            this.panel10.Controls.Add(this.CB1);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(8, 21);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(284, 22);
            this.panel10.TabIndex = 2;
            // 
            // TB_Monday
            // 
            this.TB_Monday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Monday.Location = new System.Drawing.Point(0, 0);
            this.TB_Monday.Name = "TB_Monday";
            this.TB_Monday.ReadOnly = true;
            this.TB_Monday.Size = new System.Drawing.Size(189, 20);
            this.TB_Monday.TabIndex = 1;
            this.TB_Monday.Text = "Montag";
            // 
            // CB1
            // 
            this.CB1.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB1.FormattingEnabled = true;
            this.CB1.Location = new System.Drawing.Point(189, 0);
            this.CB1.Name = "CB1";
            this.CB1.Size = new System.Drawing.Size(95, 21);
            this.CB1.TabIndex = 3;
            // 
            // UCWochenprofil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.GB);
            this.Name = "UCWochenprofil";
            this.Size = new System.Drawing.Size(300, 184);
            this.GB.ResumeLayout(false);
            this.GB.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TextBox TB_Sunday;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TextBox TB_Saturday;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox TB_Friday;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TextBox TB_Thursday;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TextBox TB_Wednesday;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.TextBox TB_Tuesday;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox TB_Monday;
        public System.Windows.Forms.TextBox TB_WeekName;
        public System.Windows.Forms.ComboBox CB1;
        public System.Windows.Forms.ComboBox CB2;
        public System.Windows.Forms.ComboBox CB3;
        public System.Windows.Forms.ComboBox CB4;
        public System.Windows.Forms.ComboBox CB5;
        public System.Windows.Forms.ComboBox CB6;
        public System.Windows.Forms.ComboBox CB7;
    }
}
