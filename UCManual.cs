/*
 * Sends hand-written protocol telegrams. A drop-down picks a preset from dicCommand, which fills
 * an editable box with readable control-code markup such as <SOH> or <ETX>. The send button turns
 * that text into bytes and passes them to Main.parser, changing the baud rate around acknowledge
 * and identification telegrams. The BCC button recomputes the check byte after <ETX> in place.
 */
using ObdeVik.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    public class UCManual : UIview
    {
        /// <summary>
        /// Presets in readable form; the character after &lt;ETX&gt; is the stored BCC, which the
        /// BCC button can recompute after edits. The Identification text is replaced on selection
        /// by a request built from the meter id.
        /// </summary>
        public static Dictionary<string, string> dicCommand = new Dictionary<string, string>()
	    {
	        {"Identification", "/?!<CR><LF>"},
            {"ACK","<ACK>"},
            {"NAK","<NAK>"},
            {"Acknowledge", "<ACK>051<CR><LF>"},
            {"Break","<SOH>B0<ETX>q"},
            {"Passwort","<SOH>P1<STX>(00000000)<ETX>a"},
            {"ReadProfile","<SOH>R5<STX>P.01(;)<ETX>#"},
            {"ReadParameter","<SOH>R5<STX>0.0.0()<ETX>W"},
            {"WriteParameter","<SOH>W5<STX>0.0.0(1234)<ETX>V"}
	    };

        private IContainer components;
        private ComboBox CB_ToSend;
        private Button B_Send;
        private ComboBox CB_Command;
        private Button B_BCC;
        private Panel P_Body;
        private Panel panel1;

        public UCManual() : base(false)
        {
            InitializeComponent();
            ExtControl.DoubleBufferRecursive(this, true);

            //Add to Combobox
            CB_Command.Items.Clear();
            // The empty first item lets the user choose no preset, which clears the send box.
            CB_Command.Items.Add("");
            ExtComboBox.AddItemsFromList(CB_Command, dicCommand.Keys.ToList());
        }

        /// <summary>
        /// Manual commands answer in the serial window; the panels of the other views are hidden.
        /// </summary>
        public override void CustomMenuVisibility()
        {
            Main.ui.P_Read.Visible = false;
            Main.ui.P_Load.Visible = false;
            Main.ui.P_Save.Visible = false;
        }

        private void B_Send_Click(object sender, EventArgs e)
        {
            byte[] command;
            command = Transmission.TranslateToByteString(CB_ToSend.Text);

            //Special Case für Acknowledge mit BaudratenWechsel
            if (CB_ToSend.Text.StartsWith("<ACK>") && CB_ToSend.Text.EndsWith("<CR><LF>"))
            {
                // The telegram is sent first and the baud changes afterwards. Text[6] is the
                // second character after <ACK>: for "<ACK>051<CR><LF>", index 5 is '0' and index 6
                // is '5', so '5' is passed.
                Main.parser.SendToPort(command);
                Main.parser.ChangeBaud(CB_ToSend.Text[6]);
            }
            else
            {
                //Special Case für Identifikation mit Rücksetzen auf 9600 und Remote-ID
                if (CB_Command.Text == "Identification")
                {
                    // The baud is reset with '0' before the identification is sent, the reverse of
                    // the acknowledge order.
                    Main.parser.ChangeBaud('0');
                    Main.parser.SendToPort(command);
                }
                else
                {
                    //Standard-Kommandos
                    Main.parser.SendToPort(command);
                }
            }
        }

        private void CB_Command_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dicCommand.ContainsKey(CB_Command.Text))
            {
                if (CB_Command.Text == "Identification")
                {
                    // Built from the meter id in the main UI and shown in readable form instead of
                    // the preset text.
                    CB_ToSend.Text = Commands1107.CreateIdRequest(Main.ui.CB_MeterId.Text).AsString1252().TranslateToReadableASCII();
                }
                else
                {
                    CB_ToSend.Text = dicCommand[CB_Command.Text];
                }
            }
            else
            {
                // Any other selection, including the empty first item, clears the text.
                CB_ToSend.Text = "";
            }
        }

        private void B_BCC_Click(object sender, EventArgs e)
        {
            //BCC im letzten Zeichen neu berechnen
            if (CB_ToSend.Text.Contains("<ETX>"))
            {
                // The last byte is the BCC slot after ETX; with nothing after ETX a slot is added.
                byte[] command = Transmission.TranslateToByteString(CB_ToSend.Text);
                // Otherwise the final byte is overwritten. E.g. <SOH>B0<ETX>q gives bytes 01 42 30
                // 03 71, and the 'q' at index 4 becomes CalculateBCC(command, 4).
                if (Array.IndexOf(command, (byte)3) == command.Length - 1) { Array.Resize(ref command, command.Length + 1); }
                command[command.Length - 1] = Commands1107.CalculateBCC(command, command.Length - 1);
                // Converted back to readable markup so the user sees the new BCC before sending.
                CB_ToSend.Text = command.AsString1252().TranslateToReadableASCII();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CB_Command is a DropDownList, so only preset names can be picked, while CB_ToSend
        /// accepts free text.
        /// </summary>
        private void InitializeComponent()
        {
            this.CB_ToSend = new ComboBox();
            this.B_Send = new Button();
            this.CB_Command = new ComboBox();
            this.B_BCC = new Button();
            this.P_Body = new Panel();
            this.panel1 = new Panel();
            this.P_Body.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_ToSend
            // 
            this.CB_ToSend.Dock = DockStyle.Fill;
            this.CB_ToSend.FormattingEnabled = true;
            this.CB_ToSend.Location = new Point(0, 1);
            this.CB_ToSend.Name = "CB_ToSend";
            this.CB_ToSend.Size = new Size(324, 21);
            this.CB_ToSend.TabIndex = 34;
            // 
            // B_Send
            // 
            this.B_Send.Dock = DockStyle.Right;
            this.B_Send.FlatStyle = FlatStyle.System;
            this.B_Send.Location = new Point(488, 0);
            this.B_Send.Name = "B_Send";
            this.B_Send.Size = new Size(75, 20);
            this.B_Send.TabIndex = 36;
            this.B_Send.Text = "SENDEN";
            this.B_Send.UseVisualStyleBackColor = true;
            this.B_Send.Click += new EventHandler(this.B_Send_Click);
            // 
            // CB_Command
            // 
            this.CB_Command.Dock = DockStyle.Left;
            this.CB_Command.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Command.FormattingEnabled = true;
            this.CB_Command.Location = new Point(0, 0);
            this.CB_Command.Name = "CB_Command";
            this.CB_Command.Size = new Size(114, 21);
            this.CB_Command.TabIndex = 37;
            this.CB_Command.SelectedIndexChanged += new EventHandler(this.CB_Command_SelectedIndexChanged);
            // 
            // B_BCC
            // 
            this.B_BCC.Dock = DockStyle.Right;
            this.B_BCC.FlatStyle = FlatStyle.System;
            this.B_BCC.Location = new Point(438, 0);
            this.B_BCC.Name = "B_BCC";
            this.B_BCC.Size = new Size(50, 20);
            this.B_BCC.TabIndex = 38;
            this.B_BCC.Text = "CRC";
            this.B_BCC.UseVisualStyleBackColor = true;
            this.B_BCC.Click += new EventHandler(this.B_BCC_Click);
            // 
            // P_Body
            // 
            this.P_Body.BackColor = Color.Transparent;
            this.P_Body.Controls.Add(this.panel1);
            this.P_Body.Controls.Add(this.B_BCC);
            this.P_Body.Controls.Add(this.CB_Command);
            this.P_Body.Controls.Add(this.B_Send);
            this.P_Body.Dock = DockStyle.Top;
            this.P_Body.Location = new Point(0, 0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Padding = new Padding(0, 0, 0, 1);
            this.P_Body.Size = new Size(563, 21);
            this.P_Body.TabIndex = 39;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CB_ToSend);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(114, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 1, 0, 0);
            this.panel1.Size = new Size(324, 20);
            this.panel1.TabIndex = 39;
            // 
            // UCManual
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.P_Body);
            this.Name = "UCManual";
            this.Padding = new Padding(0, 0, 0, 3);
            this.Size = new Size(563, 24);
            this.P_Body.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
