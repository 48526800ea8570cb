namespace ObdeVik
{
    partial class UCUmschaltpunkt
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
            this.DTP = new System.Windows.Forms.DateTimePicker();
            this.CB = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // DTP
            // 
            this.DTP.CustomFormat = "HH:mm:ss";
            this.DTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP.Location = new System.Drawing.Point(0, 0);
            this.DTP.Name = "DTP";
            this.DTP.ShowUpDown = true;
            this.DTP.Size = new System.Drawing.Size(139, 20);
            this.DTP.TabIndex = 1;
            // 
            // CB
            // 
            this.CB.Dock = System.Windows.Forms.DockStyle.Right;
            this.CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB.FormattingEnabled = true;
            this.CB.Items.AddRange(new object[] {
            "T1",
            "T2"});
            this.CB.Location = new System.Drawing.Point(139, 0);
            this.CB.Name = "CB";
            this.CB.Size = new System.Drawing.Size(95, 21);
            this.CB.TabIndex = 2;
            // 
            // UCUmschaltpunkt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.DTP);
            this.Controls.Add(this.CB);
            this.Name = "UCUmschaltpunkt";
            this.Size = new System.Drawing.Size(234, 22);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DateTimePicker DTP;
        public System.Windows.Forms.ComboBox CB;
    }
}
