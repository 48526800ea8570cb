namespace ObdeVik
{
    partial class FInfoBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TLP = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TB_ChangeLog = new System.Windows.Forms.TextBox();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.L_Product = new System.Windows.Forms.Label();
            this.L_Version = new System.Windows.Forms.Label();
            this.L_Copyright = new System.Windows.Forms.Label();
            this.L_Company = new System.Windows.Forms.Label();
            this.L_Author = new System.Windows.Forms.Label();
            this.TLP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // TLP
            // 
            this.TLP.BackColor = System.Drawing.Color.Transparent;
            this.TLP.ColumnCount = 2;
            this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56F));
            this.TLP.Controls.Add(this.groupBox1, 1, 5);
            this.TLP.Controls.Add(this.L_Product, 1, 0);
            this.TLP.Controls.Add(this.logoPictureBox, 0, 0);
            this.TLP.Controls.Add(this.L_Version, 1, 1);
            this.TLP.Controls.Add(this.L_Copyright, 1, 2);
            this.TLP.Controls.Add(this.L_Company, 1, 3);
            this.TLP.Controls.Add(this.L_Author, 1, 4);
            this.TLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP.Location = new System.Drawing.Point(10, 10);
            this.TLP.Margin = new System.Windows.Forms.Padding(0);
            this.TLP.Name = "TLP";
            this.TLP.RowCount = 6;
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLP.Size = new System.Drawing.Size(724, 322);
            this.TLP.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TB_ChangeLog);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(318, 160);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(406, 158);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Änderungslog";
            // 
            // TB_ChangeLog
            // 
            this.TB_ChangeLog.BackColor = System.Drawing.Color.DimGray;
            this.TB_ChangeLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_ChangeLog.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_ChangeLog.ForeColor = System.Drawing.Color.White;
            this.TB_ChangeLog.Location = new System.Drawing.Point(0, 16);
            this.TB_ChangeLog.Margin = new System.Windows.Forms.Padding(0);
            this.TB_ChangeLog.Multiline = true;
            this.TB_ChangeLog.Name = "TB_ChangeLog";
            this.TB_ChangeLog.ReadOnly = true;
            this.TB_ChangeLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TB_ChangeLog.Size = new System.Drawing.Size(406, 142);
            this.TB_ChangeLog.TabIndex = 1;
            this.TB_ChangeLog.TabStop = false;
            this.TB_ChangeLog.MouseHover += new System.EventHandler(this.TB_ChangeLog_MouseHover);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.White;
            this.logoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.logoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPictureBox.Location = new System.Drawing.Point(3, 4);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.logoPictureBox.Name = "logoPictureBox";
            this.TLP.SetRowSpan(this.logoPictureBox, 6);
            this.logoPictureBox.Size = new System.Drawing.Size(312, 314);
            this.logoPictureBox.TabIndex = 12;
            this.logoPictureBox.TabStop = false;
            // 
            // L_Product
            // 
            this.L_Product.AutoSize = true;
            this.L_Product.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Product.Location = new System.Drawing.Point(321, 0);
            this.L_Product.Name = "L_Product";
            this.L_Product.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Product.Size = new System.Drawing.Size(400, 32);
            this.L_Product.TabIndex = 1;
            this.L_Product.Text = "Product Name";
            // 
            // L_Version
            // 
            this.L_Version.AutoSize = true;
            this.L_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Version.Location = new System.Drawing.Point(321, 32);
            this.L_Version.Name = "L_Version";
            this.L_Version.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Version.Size = new System.Drawing.Size(400, 32);
            this.L_Version.TabIndex = 13;
            this.L_Version.Text = "Version";
            // 
            // L_Copyright
            // 
            this.L_Copyright.AutoSize = true;
            this.L_Copyright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Copyright.Location = new System.Drawing.Point(321, 64);
            this.L_Copyright.Name = "L_Copyright";
            this.L_Copyright.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Copyright.Size = new System.Drawing.Size(400, 32);
            this.L_Copyright.TabIndex = 14;
            this.L_Copyright.Text = "Copyright";
            // 
            // L_Company
            // 
            this.L_Company.AutoSize = true;
            this.L_Company.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Company.Location = new System.Drawing.Point(321, 96);
            this.L_Company.Name = "L_Company";
            this.L_Company.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Company.Size = new System.Drawing.Size(400, 32);
            this.L_Company.TabIndex = 15;
            this.L_Company.Text = "Company Name";
            // 
            // L_Author
            // 
            this.L_Author.AutoSize = true;
            this.L_Author.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Author.Location = new System.Drawing.Point(321, 128);
            this.L_Author.Name = "L_Author";
            this.L_Author.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Author.Size = new System.Drawing.Size(400, 32);
            this.L_Author.TabIndex = 16;
            this.L_Author.Text = "Author";
            // 
            // FInfoBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(744, 342);
            this.Controls.Add(this.TLP);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 320);
            this.Name = "FInfoBox";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "INFO";
            this.TLP.ResumeLayout(false);
            this.TLP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel TLP;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.TextBox TB_ChangeLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label L_Product;
        private System.Windows.Forms.Label L_Version;
        private System.Windows.Forms.Label L_Copyright;
        private System.Windows.Forms.Label L_Company;
        private System.Windows.Forms.Label L_Author;
    }
}
