/*
 * Shows one check box for database use, filled from the DB-USAGE setting when the form is built.
 * When the dialog closes with OK, the new state is written back to the configuration and copied to
 * the main window's check box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Programmoptionen; die Werte werden beim Öffnen aus Main.config gelesen und nur beim
    /// Schließen mit OK zurückgeschrieben.
    /// </summary>
    public class FOptionen : Form
    {
        #region Variable declaration

        private System.ComponentModel.IContainer components;
        private Panel P_Body;
        private CheckBox CHB_UseDB;
        private Panel P_Buttons;
        private Button B_OK;
        private Button B_Cancel;

        #endregion

        public FOptionen()
        {
            InitializeComponent();

            CHB_UseDB.Checked = Main.config.Get("DB-USAGE").AsBool();
        }

        private void FOptionen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is OK only when B_OK closed the dialog, because its DialogResult
            // property is set. Escape maps to B_Cancel, so every other way of closing discards the
            // change.
            if (DialogResult == DialogResult.OK)
            {
                Main.config.Set("DB-USAGE", CHB_UseDB.Checked.ToString());
                Main.ui.CHB_UseDB.Checked = CHB_UseDB.Checked;
            }
        }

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
            this.P_Body = new System.Windows.Forms.Panel();
            this.CHB_UseDB = new System.Windows.Forms.CheckBox();
            this.P_Buttons = new System.Windows.Forms.Panel();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.P_Body.SuspendLayout();
            this.P_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Body
            // 
            this.P_Body.BackColor = System.Drawing.Color.Transparent;
            this.P_Body.Controls.Add(this.CHB_UseDB);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.P_Body.Location = new System.Drawing.Point(10, 10);
            this.P_Body.Margin = new System.Windows.Forms.Padding(0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new System.Drawing.Size(264, 40);
            this.P_Body.TabIndex = 9;
            // 
            // CHB_UseDB
            // 
            this.CHB_UseDB.Dock = System.Windows.Forms.DockStyle.Top;
            this.CHB_UseDB.Font = new System.Drawing.Font("Arial", 9F);
            this.CHB_UseDB.ForeColor = System.Drawing.Color.Black;
            this.CHB_UseDB.Location = new System.Drawing.Point(0, 0);
            this.CHB_UseDB.Name = "CHB_UseDB";
            this.CHB_UseDB.Size = new System.Drawing.Size(264, 28);
            this.CHB_UseDB.TabIndex = 1;
            this.CHB_UseDB.Text = "Datenbank verwenden";
            this.CHB_UseDB.UseVisualStyleBackColor = false;
            // 
            // P_Buttons
            // 
            this.P_Buttons.BackColor = System.Drawing.Color.Transparent;
            this.P_Buttons.Controls.Add(this.B_Cancel);
            this.P_Buttons.Controls.Add(this.B_OK);
            this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Buttons.Location = new System.Drawing.Point(10, 50);
            this.P_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.P_Buttons.Name = "P_Buttons";
            this.P_Buttons.Size = new System.Drawing.Size(264, 30);
            this.P_Buttons.TabIndex = 10;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_OK.Font = new System.Drawing.Font("Arial", 9F);
            this.B_OK.Location = new System.Drawing.Point(144, 0);
            this.B_OK.Margin = new System.Windows.Forms.Padding(0);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(120, 30);
            this.B_OK.TabIndex = 2;
            this.B_OK.Text = "&OK";
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Cancel.Font = new System.Drawing.Font("Arial", 9F);
            this.B_Cancel.Location = new System.Drawing.Point(24, 0);
            this.B_Cancel.Margin = new System.Windows.Forms.Padding(0);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(120, 30);
            this.B_Cancel.TabIndex = 3;
            this.B_Cancel.Text = "ABBRECHEN";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // FOptionen
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 90);
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FOptionen";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Optionen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOptionen_FormClosing);
            this.P_Body.ResumeLayout(false);
            this.P_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
