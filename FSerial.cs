/*
 * Shows serial traffic in a window that is never really closed, with a readable ASCII pane (RTB)
 * and a timestamped hex pane (HEX) side by side. AddSend writes outgoing commands in blue and
 * AddReceive writes incoming data in red. Each first checks the ASCII text length against the
 * buffer limit, then hands its prepared text to LogSerial, which appends it to both panes and, if
 * enabled, to two log files. The constructor registers the form with Main.parser as its serial
 * view. Scrolling the ASCII pane is mirrored to the hex pane through Win32 messages.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using ObdeVik.Properties;
using System.Drawing;

namespace ObdeVik
{
    public class FSerial : Form
    {
        #region Scrollen mit rtb1 - Einklinken der Nachrichten

        /// <summary>
        /// Window message codes passed to SendMessage; WM_VSCROLL drives the scroll sync of the hex
        /// pane.
        /// </summary>
        public enum Message : uint
        {
            WM_VSCROLL = 0x115, WM_MOUSEWHEEL = 0x020
        };

        /// <summary>
        /// Bar selectors for GetScrollPos; SbVert picks the vertical scroll bar.
        /// </summary>
        public enum ScrollBarType : uint
        {
            SbHorz = 0,
            SbVert = 1,
            SbCtl = 2,
            SbBoth = 3
        };

        public enum ScrollBarCommands : uint
        {
            /// <summary>
            /// SB_THUMBPOSITION goes into the low word of the WM_VSCROLL wParam, with the position
            /// in the high word.
            /// </summary>
            SB_THUMBPOSITION = 4,
        };

        /// <summary>
        /// Returns the current thumb position of the chosen scroll bar of a window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern Int32 GetScrollPos(IntPtr hWnd, Int32 nBar);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern Int32 SendMessage(
                  IntPtr hWnd,                 // handle to destination window
                  UInt32 msg,                  // message 
                  UIntPtr wParam,              // first message parameter
                  UIntPtr lParam               // second message parameter
                  );

        #endregion

        private IContainer components;
        private Panel P_Body;
        private RichTextBox RTB;
        private RichTextBox HEX;
        private Splitter splitter1;
        private Panel panel1;
        private Panel panel2;
        private NumericUpDown NUD_MaxBuffer;
        private Label label1;
        private Panel P_Spalten;
        private Panel P_Low;
        private Panel P_Top;
        private Button B_Resize;
        private Label L_Spalten;
        private CheckBox CHB_LogSerial;
        private Button B_DeleteLog;
        private Button B_ShowLog;
        private ToolTip toolTip1;
        private CheckBox CHB_CheckBCC;

        /// <summary>
        /// Constructor
        /// </summary>
        public FSerial()
        {
            InitializeComponent();
            // Hands this instance to the parser as its serial view, so parser output lands in this
            // window.
            Main.parser.serialView = this;
            // Runs the resize handler once to set the starting state of the option panel; the
            // handler ignores its arguments, so null is passed.
            B_Resize_Click(null, null);
        }

        /// <summary>
        /// Clear Textboxes
        /// </summary>
        public void Clear()
        {
            RTB.Clear();
            HEX.Clear();
        }

        /// <summary>
        /// Get last char from RTB
        /// </summary>
        /// <returns></returns>
        public char GetLastChar()
        {
            // Precondition: RTB must hold at least one character, otherwise the index is -1 and
            // the access throws.
            return RTB.Text[RTB.Text.Length - 1];
        }

        /// <summary>
        /// Get last char from HEX
        /// </summary>
        /// <returns></returns>
        public char GetHEXLastChar()
        {
            // Same precondition as GetLastChar, for HEX.
            return HEX.Text[HEX.Text.Length - 1];
        }

        /// <summary>
        /// Is last Line in Textbox empty
        /// </summary>
        /// <param name="rb"></param>
        /// <returns></returns>
        public bool LastLineIsEmpty(RichTextBox rb)
        {
            // Text ending in a line break yields an empty last entry in Lines, so this returns
            // true right after NewLine or a send.
            var count = rb.Lines.Count();
            if (count == 0) return true;
            return rb.Lines[count - 1].Length == 0;
        }

        /// <summary>
        /// Current Time with 3 digits after comma
        /// </summary>
        /// <returns></returns>
        public string GetTime()
        {
            // 24-hour clock with milliseconds, e.g. 14:03:07.250; used as the prefix of each new
            // hex line.
            return DateTime.Now.ToString("HH:mm:ss.fff");
        }

        /// <summary>
        /// Add NewLine to HEX and RTB
        /// </summary>
        public void NewLine()
        {
            HEX.AppendText(Environment.NewLine);
            RTB.AppendText(Environment.NewLine);
        }

        /// <summary>
        /// Check if buffer limit is reached -> close sequence on limit
        /// </summary>
        private void CheckBuffer()
        {
            // Compares the ASCII pane's length, not the hex pane's, against the limit (100000 to
            // 90000000, default 500000). Once the limit is exceeded, the parser is told to end its
            // sequence.
            if (RTB.Text.Length > NUD_MaxBuffer.Value) Main.parser.EndSequence();
        }

        /// <summary>
        /// Add sended or received bytes to serial log & file
        /// </summary>
        /// <param name="ascii"></param>
        /// <param name="hex"></param>
        private void LogSerial(string ascii, string hex)
        {
            // AddSend and AddReceive set SelectionColor just before this call, so the appended
            // text takes their colour.
            HEX.AppendText(hex); //Update Hex
            RTB.AppendText(ascii); //Update ASCII

            // Files are appended only while the box is checked; each pane goes to its own file
            // under PATH_STORE, converted with AsBytes1252.
            if (CHB_LogSerial.Checked) //Logging
            {
                FileIO.WriteAppend(FileIO.PATH_STORE + @"logASCII.txt", ascii.AsBytes1252()); //Log to file
                FileIO.WriteAppend(FileIO.PATH_STORE + @"logHEX.txt", hex.AsBytes1252()); //Log to file
            }
        }

        /// <summary>
        /// Check the BCC from lastlines in HEX-Box - by newline or ETX
        /// </summary>
        private void CheckBCC()
        {              
            // The last hex line is turned back into bytes and cut to start at the first SOH (1) or
            // STX (2). The byte right after the first ETX (3) or EOT (4) is then taken as the BCC.
            // E.g. for 01 42 30 03 71, ETX is at index 3 and count becomes 4. The length 5 exceeds
            // it, so 71 is compared with CalculateBCC(bytes, 4).
            if (CHB_CheckBCC.Checked && !LastLineIsEmpty(HEX))
            {
                //Letzte Zeile zu enthalten Bytes convertieren
                var hexLastLineBytes = ExtString.SubstringFrom(HEX.Lines[HEX.Lines.Count() - 1], " ", true).Trim().HexStringToBytes();

                //Teilstrings nach Startzeichen suchen
                if (hexLastLineBytes.Contains((byte)1) || hexLastLineBytes.Contains((byte)2))
                {
                    int count = 0;
                    foreach (byte b in hexLastLineBytes)
                        if (b == 1 || b == 2) break; else count++;
                    hexLastLineBytes = hexLastLineBytes.SubBytes(count);

                    //Teilstrings nach Endzeichen suchen
                    if (hexLastLineBytes.Contains((byte)3) || hexLastLineBytes.Contains((byte)4))
                    {
                        count = 0;
                        foreach (byte b in hexLastLineBytes)
                            if (b == 3 || b == 4) break; else count++;
                        // Moves count past the end byte, so it now indexes the BCC byte.
                        count++;

                        //Teilstring BCC berechnen
                        // Only once the BCC after the end byte has arrived.
                        if (hexLastLineBytes.Length > count)
                        {
                            byte bcc = hexLastLineBytes[count];
                            var nbcc = Commands1107.CalculateBCC(hexLastLineBytes, count);
                            // A mismatch only shows a warning; the data stays in the panes and
                            // logs.
                            if (nbcc != bcc) MessageBox.Show("BCC ist=" + bcc.AsHex() + "\nBCC soll=" + nbcc.AsHex() + "\n\nFehler erkannt in Zeile: " + HEX.Lines[HEX.Lines.Count() - 1], "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add new command to textbox - in blue
        /// </summary>
        /// <param name="command"></param>
        public void AddSend(byte[] command, string readable)
        {
            // The limit is checked before appending, so this send can still push the text past it;
            // the next call catches that.
            CheckBuffer();

            HEX.SelectionColor = Color.Blue;
            RTB.SelectionColor = Color.Blue;

            // A fresh line is started in each pane if the previous output, such as a partial
            // reply, did not end with one. The send then ends with a line break, so the reply
            // starts on its own line.
            var shex = "";
            var sasc = "";

            //HEX Vorbereitung
            shex = (!LastLineIsEmpty(HEX) ? Environment.NewLine : "") + GetTime() + "  " + command.AsHex(true) + Environment.NewLine;
            //ASC Vorbereitung
            sasc = (!LastLineIsEmpty(RTB) ? Environment.NewLine : "") + readable + Environment.NewLine;

            // Runs before the send is appended, so it checks the last received line, not this
            // command.
            CheckBCC();
            LogSerial(sasc, shex);
        }

        /// <summary>
        /// Add new received serial data to HEX & RTB, in red
        /// </summary>
        /// <param name="raw"></param>
        public void AddReceive(string raw)
        {
            CheckBuffer();

            HEX.SelectionColor = Color.Red;
            RTB.SelectionColor = Color.Red;

            // Received data continues the current line; a timestamp is added only when the hex
            // line is still empty, that is, at the start of a new line.
            var shex = "";
            var sasc = "";

            //HEX Vorbereitung
            shex += (LastLineIsEmpty(HEX) ? GetTime() + "  " : "");
            // The raw string is turned into bytes with AsBytes1252 and shown as hex.
            shex += ExtString.AsBytes1252(raw).AsHex(true);

            //ASC Vorbereitung
            sasc = Transmission.TranslateToReadableASCII(raw);
            // Breaks the ASCII pane after each <LF> marker so each protocol line gets its own row;
            // the hex pane gets no such break here.
            sasc = sasc.Replace("<LF>", "<LF>" + Environment.NewLine);

            LogSerial(sasc, shex);
        }

        #region RTB - Syncronisation
        private void RTB_VScroll(object sender, EventArgs e)
        {
            SynchronizeRTB(RTB, HEX);
        }

        private void SynchronizeRTB(RichTextBox rtb1, RichTextBox rtb2)
        {
            // Example: position 120 shifted left by 16 gives 7864320; OR with SB_THUMBPOSITION (4)
            // gives wParam 7864324.
            Int32 nPos = GetScrollPos(rtb1.Handle, (Int32)ScrollBarType.SbVert);
            nPos <<= 16;

            UInt32 wParam = (UInt32)((Int32)ScrollBarCommands.SB_THUMBPOSITION | nPos);
            try
            {
                // The empty catch drops any exception from the message call, so scrolling never
                // raises here.
                SendMessage(rtb2.Handle, (UInt32)Message.WM_VSCROLL, (UIntPtr)wParam, UIntPtr.Zero);
            }
            catch
            {
            }
        }
        #endregion

        #region Window Buttons


        private void FSerial_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual, so this top-left location is the one used.
            this.Location = new Point(0, 0);
        }

        public void ToggleVisibility()
        {
            if (Visible) { Hide(); }
            else { Show(); BringToFront(); }
        }

        private void FSerial_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance alive, so the parser's reference stays valid
            // and ToggleVisibility can show it again.
            e.Cancel = true;
            this.Hide();
        }

        private void B_Resize_Click(object sender, EventArgs e)
        {
            P_Spalten.ResizeClapPanel(B_Resize, false, 20);
        }

        private void B_DeleteLog_Click(object sender, EventArgs e)
        {
            // Removes both files written by LogSerial.
            FileIO.DeleteFile(FileIO.PATH_STORE + @"logASCII.txt");
            FileIO.DeleteFile(FileIO.PATH_STORE + @"logHEX.txt");
        }

        private void B_ShowLog_Click(object sender, EventArgs e)
        {
            // Each file is opened only if it exists.
            if( FileIO.Exists(FileIO.PATH_STORE + @"logASCII.txt") ) FileIO.OpenFile(FileIO.PATH_STORE + @"logASCII.txt");
            if( FileIO.Exists(FileIO.PATH_STORE + @"logHEX.txt") ) FileIO.OpenFile(FileIO.PATH_STORE + @"logHEX.txt");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NUD_MaxBuffer gets range 100000 to 90000000 with default 500000, and RTB.VScroll is
        /// hooked for the scroll sync. HEX fills the space right of RTB and the splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FSerial));
            this.P_Body = new Panel();
            this.splitter1 = new Splitter();
            this.HEX = new RichTextBox();
            this.RTB = new RichTextBox();
            this.P_Spalten = new Panel();
            this.P_Low = new Panel();
            this.B_ShowLog = new Button();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.NUD_MaxBuffer = new NumericUpDown();
            this.label1 = new Label();
            this.B_DeleteLog = new Button();
            this.CHB_LogSerial = new CheckBox();
            this.P_Top = new Panel();
            this.B_Resize = new Button();
            this.L_Spalten = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.CHB_CheckBCC = new CheckBox();
            this.P_Body.SuspendLayout();
            this.P_Spalten.SuspendLayout();
            this.P_Low.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.NUD_MaxBuffer)).BeginInit();
            this.P_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.splitter1);
            this.P_Body.Controls.Add(this.HEX);
            this.P_Body.Controls.Add(this.RTB);
            this.P_Body.Controls.Add(this.P_Spalten);
            this.P_Body.Dock = DockStyle.Fill;
            this.P_Body.Location = new Point(0, 0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new Size(624, 810);
            this.P_Body.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(260, 90);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 720);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // HEX
            // 
            this.HEX.Dock = DockStyle.Fill;
            this.HEX.Location = new Point(260, 90);
            this.HEX.Name = "HEX";
            this.HEX.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            this.HEX.Size = new Size(364, 720);
            this.HEX.TabIndex = 2;
            this.HEX.Text = "";
            this.HEX.WordWrap = false;
            // 
            // RTB
            // 
            this.RTB.Dock = DockStyle.Left;
            this.RTB.Location = new Point(0, 90);
            this.RTB.Name = "RTB";
            this.RTB.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            this.RTB.Size = new Size(260, 720);
            this.RTB.TabIndex = 0;
            this.RTB.Text = "";
            this.RTB.WordWrap = false;
            this.RTB.VScroll += new EventHandler(this.RTB_VScroll);
            // 
            // P_Spalten
            // 
            this.P_Spalten.BackColor = Color.Transparent;
            this.P_Spalten.BorderStyle = BorderStyle.Fixed3D;
            this.P_Spalten.Controls.Add(this.P_Low);
            this.P_Spalten.Controls.Add(this.P_Top);
            this.P_Spalten.Dock = DockStyle.Top;
            this.P_Spalten.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.P_Spalten.Location = new Point(0, 0);
            this.P_Spalten.Margin = new Padding(3, 4, 3, 4);
            this.P_Spalten.Name = "P_Spalten";
            this.P_Spalten.Size = new Size(624, 90);
            this.P_Spalten.TabIndex = 32;
            // 
            // P_Low
            // 
            this.P_Low.Controls.Add(this.B_ShowLog);
            this.P_Low.Controls.Add(this.panel1);
            this.P_Low.Controls.Add(this.B_DeleteLog);
            this.P_Low.Controls.Add(this.CHB_CheckBCC);
            this.P_Low.Controls.Add(this.CHB_LogSerial);
            this.P_Low.Dock = DockStyle.Fill;
            this.P_Low.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.P_Low.Location = new Point(0, 20);
            this.P_Low.Margin = new Padding(0);
            this.P_Low.Name = "P_Low";
            this.P_Low.Size = new Size(620, 66);
            this.P_Low.TabIndex = 33;
            // 
            // B_ShowLog
            // 
            this.B_ShowLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.B_ShowLog.FlatStyle = FlatStyle.System;
            this.B_ShowLog.Font = new Font("Webdings", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 2);
            this.B_ShowLog.Location = new Point(177, -1);
            this.B_ShowLog.Name = "B_ShowLog";
            this.B_ShowLog.Size = new Size(31, 22);
            this.B_ShowLog.TabIndex = 6;
            this.B_ShowLog.Text = "2";
            this.toolTip1.SetToolTip(this.B_ShowLog, "Log-Dateien anzeigen");
            this.B_ShowLog.UseCompatibleTextRendering = true;
            this.B_ShowLog.UseVisualStyleBackColor = true;
            this.B_ShowLog.Click += new EventHandler(this.B_ShowLog_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(620, 24);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.NUD_MaxBuffer);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(385, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(80, 24);
            this.panel2.TabIndex = 2;
            // 
            // NUD_MaxBuffer
            // 
            this.NUD_MaxBuffer.Dock = DockStyle.Fill;
            this.NUD_MaxBuffer.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NUD_MaxBuffer.Location = new Point(0, 0);
            this.NUD_MaxBuffer.Maximum = new decimal(new int[] { 90000000, 0, 0, 0 });
            this.NUD_MaxBuffer.Minimum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.NUD_MaxBuffer.Name = "NUD_MaxBuffer";
            this.NUD_MaxBuffer.Size = new Size(80, 22);
            this.NUD_MaxBuffer.TabIndex = 1;
            this.NUD_MaxBuffer.Value = new decimal(new int[] { 500000, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Left;
            this.label1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(6, 1, 0, 0);
            this.label1.Size = new Size(385, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sequenz automatisch beenden nach maximaler Anzahl Zeichen:";
            // 
            // B_DeleteLog
            // 
            this.B_DeleteLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.B_DeleteLog.FlatStyle = FlatStyle.System;
            this.B_DeleteLog.Font = new Font("Webdings", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 2);
            this.B_DeleteLog.Location = new Point(214, -1);
            this.B_DeleteLog.Name = "B_DeleteLog";
            this.B_DeleteLog.Size = new Size(31, 22);
            this.B_DeleteLog.TabIndex = 5;
            this.B_DeleteLog.Text = "r";
            this.toolTip1.SetToolTip(this.B_DeleteLog, "Log-Dateien löschen");
            this.B_DeleteLog.UseCompatibleTextRendering = true;
            this.B_DeleteLog.UseVisualStyleBackColor = true;
            this.B_DeleteLog.Click += new EventHandler(this.B_DeleteLog_Click);
            // 
            // CHB_LogSerial
            // 
            this.CHB_LogSerial.AutoSize = true;
            this.CHB_LogSerial.Dock = DockStyle.Top;
            this.CHB_LogSerial.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CHB_LogSerial.Location = new Point(0, 0);
            this.CHB_LogSerial.Name = "CHB_LogSerial";
            this.CHB_LogSerial.Padding = new Padding(10, 0, 0, 0);
            this.CHB_LogSerial.Size = new Size(620, 20);
            this.CHB_LogSerial.TabIndex = 3;
            this.CHB_LogSerial.Text = "Ausgabe in Datei loggen";
            this.toolTip1.SetToolTip(this.CHB_LogSerial, "Seielle Ausgabe in Datei speichern");
            this.CHB_LogSerial.UseVisualStyleBackColor = true;
            // 
            // P_Top
            // 
            this.P_Top.Controls.Add(this.B_Resize);
            this.P_Top.Controls.Add(this.L_Spalten);
            this.P_Top.Dock = DockStyle.Top;
            this.P_Top.Location = new Point(0, 0);
            this.P_Top.Margin = new Padding(3, 4, 3, 4);
            this.P_Top.Name = "P_Top";
            this.P_Top.Padding = new Padding(0, 0, 0, 4);
            this.P_Top.Size = new Size(620, 20);
            this.P_Top.TabIndex = 34;
            // 
            // B_Resize
            // 
            this.B_Resize.Dock = DockStyle.Left;
            this.B_Resize.FlatStyle = FlatStyle.System;
            this.B_Resize.Font = new Font("Webdings", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 2);
            this.B_Resize.Location = new Point(0, 0);
            this.B_Resize.Margin = new Padding(3, 4, 3, 4);
            this.B_Resize.Name = "B_Resize";
            this.B_Resize.Size = new Size(30, 16);
            this.B_Resize.TabIndex = 31;
            this.B_Resize.Text = "0";
            this.B_Resize.UseCompatibleTextRendering = true;
            this.B_Resize.UseVisualStyleBackColor = true;
            this.B_Resize.Click += new EventHandler(this.B_Resize_Click);
            // 
            // L_Spalten
            // 
            this.L_Spalten.AutoSize = true;
            this.L_Spalten.Dock = DockStyle.Left;
            this.L_Spalten.Location = new Point(0, 0);
            this.L_Spalten.Name = "L_Spalten";
            this.L_Spalten.Size = new Size(0, 13);
            this.L_Spalten.TabIndex = 16;
            // 
            // CHB_CheckBCC
            // 
            this.CHB_CheckBCC.AutoSize = true;
            this.CHB_CheckBCC.Dock = DockStyle.Top;
            this.CHB_CheckBCC.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CHB_CheckBCC.Location = new Point(0, 20);
            this.CHB_CheckBCC.Name = "CHB_CheckBCC";
            this.CHB_CheckBCC.Padding = new Padding(10, 0, 0, 0);
            this.CHB_CheckBCC.Size = new Size(620, 20);
            this.CHB_CheckBCC.TabIndex = 7;
            this.CHB_CheckBCC.Text = "BCC prüfen";
            this.toolTip1.SetToolTip(this.CHB_CheckBCC, "BCC Prüfung während des Datenempfangs");
            this.CHB_CheckBCC.UseVisualStyleBackColor = true;
            // 
            // FSerial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 810);
            this.Controls.Add(this.P_Body);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSerial";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Serielle";
            this.FormClosing += new FormClosingEventHandler(this.FSerial_FormClosing);
            this.Load += new EventHandler(this.FSerial_Load);
            this.P_Body.ResumeLayout(false);
            this.P_Spalten.ResumeLayout(false);
            this.P_Low.ResumeLayout(false);
            this.P_Low.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.NUD_MaxBuffer)).EndInit();
            this.P_Top.ResumeLayout(false);
            this.P_Top.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
