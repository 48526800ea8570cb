namespace ObdeVik
{
    partial class UCProfile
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P_Body = new System.Windows.Forms.Panel();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.P_Spalten = new System.Windows.Forms.Panel();
            this.P_Low = new System.Windows.Forms.Panel();
            this.CLB = new System.Windows.Forms.CheckedListBox();
            this.P_Top = new System.Windows.Forms.Panel();
            this.B_Resize = new System.Windows.Forms.Button();
            this.L_Spalten = new System.Windows.Forms.Label();
            this.P_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.P_Spalten.SuspendLayout();
            this.P_Low.SuspendLayout();
            this.P_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.DGV);
            this.P_Body.Controls.Add(this.splitter2);
            this.P_Body.Controls.Add(this.P_Spalten);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Location = new System.Drawing.Point(0, 0);
            this.P_Body.Margin = new System.Windows.Forms.Padding(0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new System.Drawing.Size(1000, 500);
            this.P_Body.TabIndex = 32;
            // 
            // DGV
            // 
            this.DGV.AccessibleDescription = "";
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToOrderColumns = true;
            this.DGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.BackgroundColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DGV.ColumnHeadersHeight = 30;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.EnableHeadersVisualStyles = false;
            this.DGV.GridColor = System.Drawing.Color.White;
            this.DGV.Location = new System.Drawing.Point(0, 203);
            this.DGV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowHeadersWidth = 30;
            this.DGV.ShowEditingIcon = false;
            this.DGV.Size = new System.Drawing.Size(1000, 297);
            this.DGV.TabIndex = 1;
            this.DGV.Tag = "graph";
            this.DGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellEndEdit);
            this.DGV.SelectionChanged += new System.EventHandler(this.DGV_SelectionChanged);
            this.DGV.Sorted += new System.EventHandler(this.DGV_Sorted);
            this.DGV.MouseHover += new System.EventHandler(this.DGV_MouseHover);
            // 
            // splitter2
            // 
            this.splitter2.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 200);
            this.splitter2.Margin = new System.Windows.Forms.Padding(0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1000, 3);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // P_Spalten
            // 
            this.P_Spalten.BackColor = System.Drawing.Color.Transparent;
            this.P_Spalten.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.P_Spalten.Controls.Add(this.P_Low);
            this.P_Spalten.Controls.Add(this.P_Top);
            this.P_Spalten.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Spalten.Font = new System.Drawing.Font("Arial", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Spalten.Location = new System.Drawing.Point(0, 0);
            this.P_Spalten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P_Spalten.Name = "P_Spalten";
            this.P_Spalten.Size = new System.Drawing.Size(1000, 200);
            this.P_Spalten.TabIndex = 31;
            // 
            // P_Low
            // 
            this.P_Low.Controls.Add(this.CLB);
            this.P_Low.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Low.Location = new System.Drawing.Point(0, 24);
            this.P_Low.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P_Low.Name = "P_Low";
            this.P_Low.Size = new System.Drawing.Size(996, 172);
            this.P_Low.TabIndex = 33;
            // 
            // CLB
            // 
            this.CLB.CheckOnClick = true;
            this.CLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CLB.FormattingEnabled = true;
            this.CLB.Location = new System.Drawing.Point(0, 0);
            this.CLB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CLB.MultiColumn = true;
            this.CLB.Name = "CLB";
            this.CLB.Size = new System.Drawing.Size(996, 172);
            this.CLB.Sorted = true;
            this.CLB.TabIndex = 0;
            this.CLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CLB_ItemCheck);
            this.CLB.MouseHover += new System.EventHandler(this.CLB_MouseHover);
            // 
            // P_Top
            // 
            this.P_Top.Controls.Add(this.B_Resize);
            this.P_Top.Controls.Add(this.L_Spalten);
            this.P_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_Top.Location = new System.Drawing.Point(0, 0);
            this.P_Top.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P_Top.Name = "P_Top";
            this.P_Top.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.P_Top.Size = new System.Drawing.Size(996, 24);
            this.P_Top.TabIndex = 34;
            // 
            // B_Resize
            // 
            this.B_Resize.Dock = System.Windows.Forms.DockStyle.Left;
            this.B_Resize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Resize.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.B_Resize.Location = new System.Drawing.Point(169, 0);
            this.B_Resize.Margin = new System.Windows.Forms.Padding(0);
            this.B_Resize.Name = "B_Resize";
            this.B_Resize.Size = new System.Drawing.Size(30, 20);
            this.B_Resize.TabIndex = 31;
            this.B_Resize.Text = "0";
            this.B_Resize.UseCompatibleTextRendering = true;
            this.B_Resize.UseVisualStyleBackColor = true;
            this.B_Resize.Click += new System.EventHandler(this.B_Resize_Click);
            // 
            // L_Spalten
            // 
            this.L_Spalten.AutoSize = true;
            this.L_Spalten.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Spalten.Location = new System.Drawing.Point(0, 0);
            this.L_Spalten.Name = "L_Spalten";
            this.L_Spalten.Size = new System.Drawing.Size(169, 16);
            this.L_Spalten.TabIndex = 16;
            this.L_Spalten.Text = "SPALTENKONFIGURATION";
            // 
            // UCProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCProfile";
            this.Size = new System.Drawing.Size(1000, 500);
            this.P_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.P_Spalten.ResumeLayout(false);
            this.P_Low.ResumeLayout(false);
            this.P_Top.ResumeLayout(false);
            this.P_Top.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel P_Spalten;
        private System.Windows.Forms.Panel P_Low;
        private System.Windows.Forms.CheckedListBox CLB;
        private System.Windows.Forms.Panel P_Top;
        private System.Windows.Forms.Button B_Resize;
        private System.Windows.Forms.Label L_Spalten;
        private System.Windows.Forms.DataGridView DGV;
    }
}
