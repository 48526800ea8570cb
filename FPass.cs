/*
 * Lets the user pick the password for a retry after the meter rejected one. The meter's reply is
 * shown read-only, and radio buttons choose stored password 1, password 2, the PIN or typed input.
 * After the dialog closes, the caller reads the choice with GetRetryPassword, which takes stored
 * values from the meter's database entry and decodes them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Wird angezeigt, wenn der Zähler das Passwort abgelehnt hat: Auswahl eines anderen
    /// gespeicherten Passworts dieses Zählers oder Eingabe eines Passworts für die Wiederholung.
    /// </summary>
    public class FPass : Form
    {
        #region Variable declaration

        private System.ComponentModel.IContainer components;
        private Label L_Info;
        private TextBox TB_Reply;
        private TableLayoutPanel TLP;
        private RadioButton RB_Pass1;
        private RadioButton RB_Pass2;
        private RadioButton RB_Pin;
        private RadioButton RB_Input;
        private TextBox TB_Input;
        private Panel P_Buttons;
        private Button B_OK;
        private Button B_Cancel;

        #endregion

        /// <param name="input">Antwort des Zählers auf das abgelehnte Passwort</param>
        public FPass(string input)
        {
            InitializeComponent();

            TB_Reply.Text = input;

            // Kunde only knows the PIN, like on the password tab.
            if (Main.rolle.currentUser == Benutzer.Kunde)
            {
                RB_Pass1.Enabled = false;
                RB_Pass2.Enabled = false;
            }
            // Typed input is the default, so OK without another choice returns the text of
            // TB_Input.
            RB_Input.Checked = true;
        }

        /// <summary>
        /// Das gewählte Passwort: das eingegebene oder das gespeicherte (dekodierte) des Zählers
        /// </summary>
        public string GetRetryPassword(string meterId)
        {
            if (RB_Input.Checked)
                return TB_Input.Text;

            // Pass1 wins, then Pass2; with neither checked, the PIN column is read.
            colPass col = RB_Pass1.Checked ? colPass.Passwort1 : (RB_Pass2.Checked ? colPass.Passwort2 : colPass.PIN);
            // A meter id without a database entry gives "" instead of failing on the lookup.
            if (!Main.dMeterDB.ContainsKey(meterId))
                return "";
            return cAES.Decode(Main.dMeterDB[meterId].Get(tables.Password, col));
        }

        private void TB_Input_Enter(object sender, EventArgs e)
        {
            // Focusing the input box selects its radio button, so typed text is what
            // GetRetryPassword returns.
            RB_Input.Checked = true;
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
            this.L_Info = new System.Windows.Forms.Label();
            this.TB_Reply = new System.Windows.Forms.TextBox();
            this.TLP = new System.Windows.Forms.TableLayoutPanel();
            this.RB_Pass1 = new System.Windows.Forms.RadioButton();
            this.RB_Pass2 = new System.Windows.Forms.RadioButton();
            this.RB_Pin = new System.Windows.Forms.RadioButton();
            this.RB_Input = new System.Windows.Forms.RadioButton();
            this.TB_Input = new System.Windows.Forms.TextBox();
            this.P_Buttons = new System.Windows.Forms.Panel();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.TLP.SuspendLayout();
            this.P_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_Info
            // 
            this.L_Info.BackColor = System.Drawing.Color.Transparent;
            this.L_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_Info.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.L_Info.ForeColor = System.Drawing.Color.Black;
            this.L_Info.Location = new System.Drawing.Point(10, 10);
            this.L_Info.Name = "L_Info";
            this.L_Info.Size = new System.Drawing.Size(344, 36);
            this.L_Info.TabIndex = 10;
            this.L_Info.Text = "Das Passwort wurde vom Zähler abgelehnt. Anderes Passwort wählen oder eingeben:";
            this.L_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_Reply
            // 
            this.TB_Reply.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TB_Reply.Dock = System.Windows.Forms.DockStyle.Top;
            this.TB_Reply.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.TB_Reply.Location = new System.Drawing.Point(10, 46);
            this.TB_Reply.Multiline = true;
            this.TB_Reply.Name = "TB_Reply";
            this.TB_Reply.ReadOnly = true;
            this.TB_Reply.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TB_Reply.Size = new System.Drawing.Size(344, 48);
            this.TB_Reply.TabIndex = 11;
            this.TB_Reply.TabStop = false;
            // 
            // TLP
            // 
            this.TLP.BackColor = System.Drawing.Color.Transparent;
            this.TLP.ColumnCount = 2;
            this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.TLP.Controls.Add(this.RB_Pass1, 0, 0);
            this.TLP.Controls.Add(this.RB_Pass2, 0, 1);
            this.TLP.Controls.Add(this.RB_Pin, 0, 2);
            this.TLP.Controls.Add(this.RB_Input, 0, 3);
            this.TLP.Controls.Add(this.TB_Input, 1, 3);
            this.TLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP.Location = new System.Drawing.Point(10, 94);
            this.TLP.Margin = new System.Windows.Forms.Padding(0);
            this.TLP.Name = "TLP";
            this.TLP.RowCount = 4;
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.Size = new System.Drawing.Size(344, 116);
            this.TLP.TabIndex = 0;
            // 
            // RB_Pass1
            // 
            this.RB_Pass1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RB_Pass1.Font = new System.Drawing.Font("Arial", 9F);
            this.RB_Pass1.Name = "RB_Pass1";
            this.RB_Pass1.TabIndex = 1;
            this.RB_Pass1.Text = "Passwort 1";
            this.RB_Pass1.UseVisualStyleBackColor = true;
            // 
            // RB_Pass2
            // 
            this.RB_Pass2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RB_Pass2.Font = new System.Drawing.Font("Arial", 9F);
            this.RB_Pass2.Name = "RB_Pass2";
            this.RB_Pass2.TabIndex = 2;
            this.RB_Pass2.Text = "Passwort 2";
            this.RB_Pass2.UseVisualStyleBackColor = true;
            // 
            // RB_Pin
            // 
            this.RB_Pin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RB_Pin.Font = new System.Drawing.Font("Arial", 9F);
            this.RB_Pin.Name = "RB_Pin";
            this.RB_Pin.TabIndex = 3;
            this.RB_Pin.Text = "PIN";
            this.RB_Pin.UseVisualStyleBackColor = true;
            // 
            // RB_Input
            // 
            this.RB_Input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RB_Input.Font = new System.Drawing.Font("Arial", 9F);
            this.RB_Input.Name = "RB_Input";
            this.RB_Input.TabIndex = 4;
            this.RB_Input.Text = "Eingabe:";
            this.RB_Input.UseVisualStyleBackColor = true;
            // 
            // TB_Input
            // 
            this.TB_Input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Input.Font = new System.Drawing.Font("Arial", 10.2F);
            this.TB_Input.Name = "TB_Input";
            this.TB_Input.TabIndex = 5;
            this.TB_Input.UseSystemPasswordChar = true;
            this.TB_Input.Enter += new System.EventHandler(this.TB_Input_Enter);
            // 
            // P_Buttons
            // 
            this.P_Buttons.BackColor = System.Drawing.Color.Transparent;
            this.P_Buttons.Controls.Add(this.B_Cancel);
            this.P_Buttons.Controls.Add(this.B_OK);
            this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Buttons.Location = new System.Drawing.Point(10, 210);
            this.P_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.P_Buttons.Name = "P_Buttons";
            this.P_Buttons.Size = new System.Drawing.Size(344, 30);
            this.P_Buttons.TabIndex = 12;
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_OK.Font = new System.Drawing.Font("Arial", 9F);
            this.B_OK.Location = new System.Drawing.Point(224, 0);
            this.B_OK.Margin = new System.Windows.Forms.Padding(0);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(120, 30);
            this.B_OK.TabIndex = 6;
            this.B_OK.Text = "&WIEDERHOLEN";
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Cancel.Font = new System.Drawing.Font("Arial", 9F);
            this.B_Cancel.Location = new System.Drawing.Point(104, 0);
            this.B_Cancel.Margin = new System.Windows.Forms.Padding(0);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(120, 30);
            this.B_Cancel.TabIndex = 7;
            this.B_Cancel.Text = "ABBRECHEN";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // FPass
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(364, 250);
            this.Controls.Add(this.TLP);
            this.Controls.Add(this.TB_Reply);
            this.Controls.Add(this.L_Info);
            this.Controls.Add(this.P_Buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPass";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Passwort abgelehnt";
            this.TLP.ResumeLayout(false);
            this.TLP.PerformLayout();
            this.P_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
