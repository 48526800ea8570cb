/*
 * Edits two passwords and a PIN from the Password table, showing them masked and read-only until
 * the user clicks a field. LoadFromDB decodes the stored row into the text boxes and copies each
 * value into the box's Tag, which holds the last loaded or saved value. Clicking a field clears it
 * for new entry; abort, save or a click on the background puts the Tag values back. Speichern
 * encodes the boxes and passes them to SaveMeterData. One shared 3-second timer masks all fields
 * again after a show button reveals one, or after typing stops.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
    public class UCPasswort : UIview
    {
        /// <summary>
        /// Shared by all three fields. timerTick stops it, so it fires once, 3000 ms after its last
        /// start.
        /// </summary>
        private Timer timer;
        System.ComponentModel.IContainer components;
        private Panel P_Body;
        private Panel P_PASS_F0;
        private TextBox TB_Pin;
        private Label L_Pin;
        private Panel P_PASS_F1;
        private TextBox TB_Pass2;
        private Label L_Pass2;
        private Panel P_PASS_F2;
        private TextBox TB_Pass1;
        private Label L_Pass1;
        private Panel panel1;
        private Button B_Save;
        private Panel panel4;
        private Button B_ShowPW3;
        private Panel panel3;
        private Button B_ShowPW2;
        private Panel panel2;
        private Button B_ShowPW1;
        private Button B_Abort;

        public UCPasswort(tables table) : base(table, false)
        {
            InitializeComponent();
            this.DoubleBufferRecursive(true);
            // Test users get the show buttons enabled at once, and EnDisable never disables them
            // for test users.
            if (Main.testuser)
            {
                B_ShowPW1.Enabled = true;
                B_ShowPW2.Enabled = true;
                B_ShowPW3.Enabled = true;
            }
            // The container owns the timer, so Dispose releases the timer together with the
            // container.
            this.components = new System.ComponentModel.Container();
            this.timer = new Timer(this.components);
            this.timer.Interval = 3000;
            this.timer.Tick += new EventHandler(this.timerTick);
        }

        public override void LoadFromFile()
        {
        }

        public override void SaveToFile()
        {
        }

        public override void CustomMenuVisibility()
        {
            Main.ui.P_Read.Visible = false;
            Main.ui.P_Write.Visible = false;
            Main.ui.P_Load.Visible = false;
            Main.ui.P_Save.Visible = false;
            Main.ui.P_From.Visible = false;
            Main.ui.P_To.Visible = false;
            Main.ui.P_MonDelete.Visible = false;
        }

        public override System.Collections.Generic.Dictionary<long, string[]> LoadFromDB(bool meterExists)
        {
            Main.ui.CheckCreateMeterDB();
            var dic = base.LoadFromDB(meterExists);

            string[] row = null;
            // Only row key 0 is used. A null dictionary or a missing key blanks all three boxes.
            if (dic != null && dic.TryGetValue(0, out row))
            {
                // For Kunde users the passwords are blanked and disabled, but the PIN is still
                // decoded and shown.
                if (Main.rolle.currentUser != Benutzer.Kunde)
                {
                    TB_Pass1.Text = cAES.Decode(row.GetValue((int)colPass.Passwort1).ToString());
                    TB_Pass2.Text = cAES.Decode(row.GetValue((int)colPass.Passwort2).ToString());
                }
                else
                {
                    TB_Pass1.Enabled = false;
                    TB_Pass2.Enabled = false;
                    TB_Pass1.Text = "";
                    TB_Pass2.Text = "";
                }
                // The row returned by the base class is in colPass column order.
                TB_Pin.Text = cAES.Decode(row.GetValue((int)colPass.PIN).ToString());
            }
            else
            {
                TB_Pass1.Text = "";
                TB_Pass2.Text = "";
                TB_Pin.Text = "";
            }
            // Set on every path, the empty one included, because EnDisable(false) restores each
            // box's text from its Tag.
            TB_Pass1.Tag = TB_Pass1.Text;
            TB_Pass2.Tag = TB_Pass2.Text;
            TB_Pin.Tag = TB_Pin.Text;
            return dic;
        }

        /// <summary>
        /// Runs from the timer and directly on Enter with null arguments. It masks all three boxes
        /// and resets every show button's colour, whichever field was revealed.
        /// </summary>
        private void timerTick(Object sender, EventArgs e)
        {
            timer.Stop();
            TB_Pass1.UseSystemPasswordChar = true;
            TB_Pass2.UseSystemPasswordChar = true;
            TB_Pin.UseSystemPasswordChar = true;
            B_ShowPW1.BackColor = Color.White;
            B_ShowPW2.BackColor = Color.White;
            B_ShowPW3.BackColor = Color.White;
        }

        public void Speichern()
        {
            Main.ui.Job = ConstName.TXT_SAVE_PASSWORD;
            // Tags are refreshed before saving because B_Save_Click next calls P_Body_MouseClick,
            // which restores text from the Tags. Without this step the old values would reappear.
            TB_Pass1.Tag = TB_Pass1.Text;
            TB_Pass2.Tag = TB_Pass2.Text;
            TB_Pin.Tag = TB_Pin.Text;
            var dic = new System.Collections.Generic.Dictionary<string, string>();
            // Keys are the colPass enum names, so renaming an enum member changes the column
            // written. Customers see the passwords blanked, so only the PIN is written for them.
            if (Main.rolle.currentUser != Benutzer.Kunde)
            {
                dic.Add(Enum.GetName(typeof(colPass), colPass.Passwort1), cAES.Encode(TB_Pass1.Text));
                dic.Add(Enum.GetName(typeof(colPass), colPass.Passwort2), cAES.Encode(TB_Pass2.Text));
            }
            dic.Add(Enum.GetName(typeof(colPass), colPass.PIN), cAES.Encode(TB_Pin.Text));
            Main.ui.SaveMeterData(tables.Password, dic);
            Main.ui.Job = "";
        }

        /// <summary>
        /// Each key-up restarts the countdown, so a revealed field stays visible while the user
        /// types. Enter masks it at once.
        /// </summary>
        private void TB_Pass1_KeyUp(object sender, KeyEventArgs e)
        {
            timer.Stop();
            if (e.KeyCode == Keys.Enter)
            {
                timerTick(null, null);
            }
            else
                timer.Start();
        }
        private void TB_Pass2_KeyUp(object sender, KeyEventArgs e)
        {
            timer.Stop();
            if (e.KeyCode == Keys.Enter)
            {
                timerTick(null, null);
            }
            else
                timer.Start();
        }
        private void TB_Pin_KeyUp(object sender, KeyEventArgs e)
        {
            timer.Stop();
            if (e.KeyCode == Keys.Enter)
            {
                timerTick(null, null);
            }
            else
                timer.Start();
        }

        /// <summary>
        /// Saving comes first so the Tags already hold the new values when every field is locked
        /// again.
        /// </summary>
        private void B_Save_Click(object sender, EventArgs e)
        {
            Speichern();
            P_Body_MouseClick(null, null);
        }

        private void TB_Pass1_MouseClick(object sender, MouseEventArgs e)
        {
            EnDisable(TB_Pass1, B_ShowPW1, enable: true);
        }

        private void TB_Pass2_MouseClick(object sender, MouseEventArgs e)
        {
            EnDisable(TB_Pass2, B_ShowPW2, enable: true);
        }

        private void TB_Pin_MouseClick(object sender, MouseEventArgs e)
        {
            EnDisable(TB_Pin, B_ShowPW3, enable: true);
        }

        private void P_Body_MouseClick(object sender, MouseEventArgs e)
        {
            EnDisable(TB_Pass1, B_ShowPW1, enable: false);
            EnDisable(TB_Pass2, B_ShowPW2, enable: false);
            EnDisable(TB_Pin, B_ShowPW3, enable: false);
            B_Abort.Enabled = false;
            B_Save.Enabled = false;
        }

        /// <summary>
        /// Enabling clears a read-only box so a new value is typed from scratch. For example, the
        /// first click on a PIN box showing 1234 empties it, and a second click keeps what was
        /// typed. Disabling writes the Tag back, which discards unsaved edits.
        /// </summary>
        private void EnDisable(TextBox tb, Button b, bool enable)
        {
            if (enable)
            {
                tb.Text = tb.ReadOnly ? "" : tb.Text;
                tb.ReadOnly = false;
                b.Enabled = true;
                B_Abort.Enabled = true;
                B_Save.Enabled = true;
            }
            else
            {
                tb.Text = tb.Tag.ToString();
                tb.ReadOnly = true;
                if (!Main.testuser)
                    b.Enabled = false;
            }
        }

        /// <summary>
        /// Reveals only this field, but when the timer fires it masks all three.
        /// </summary>
        private void B_ShowPW1_Click(object sender, EventArgs e)
        {
            TB_Pass1.UseSystemPasswordChar = false;
            B_ShowPW1.BackColor = Color.LightGreen;
            timer.Start();
        }

        private void B_ShowPW2_Click(object sender, EventArgs e)
        {
            TB_Pass2.UseSystemPasswordChar = false;
            B_ShowPW2.BackColor = Color.LightGreen;
            timer.Start();
        }

        private void B_ShowPW3_Click(object sender, EventArgs e)
        {
            TB_Pin.UseSystemPasswordChar = false;
            B_ShowPW3.BackColor = Color.LightGreen;
            timer.Start();
        }

        /// <summary>
        /// Discards edits, because locking restores each box from its Tag.
        /// </summary>
        private void B_Abort_Click(object sender, EventArgs e)
        {
            P_Body_MouseClick(null, null);
        }

        /// <summary>
        /// Also releases the timer created in the constructor, since the container owns it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Boxes start read-only and masked, with the PIN limited to 6 characters and the passwords
        /// to 16. Save and Abort start disabled. The click and key-up handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.P_Body = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.B_Save = new System.Windows.Forms.Button();
            this.B_Abort = new System.Windows.Forms.Button();
            this.P_PASS_F0 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.B_ShowPW3 = new System.Windows.Forms.Button();
            this.TB_Pin = new System.Windows.Forms.TextBox();
            this.L_Pin = new System.Windows.Forms.Label();
            this.P_PASS_F1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.B_ShowPW2 = new System.Windows.Forms.Button();
            this.TB_Pass2 = new System.Windows.Forms.TextBox();
            this.L_Pass2 = new System.Windows.Forms.Label();
            this.P_PASS_F2 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.B_ShowPW1 = new System.Windows.Forms.Button();
            this.TB_Pass1 = new System.Windows.Forms.TextBox();
            this.L_Pass1 = new System.Windows.Forms.Label();
            this.P_Body.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P_PASS_F0.SuspendLayout();
            this.panel4.SuspendLayout();
            this.P_PASS_F1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.P_PASS_F2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // P_Body
            // 
            this.P_Body.BackColor = System.Drawing.Color.Transparent;
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.panel1);
            this.P_Body.Controls.Add(this.P_PASS_F0);
            this.P_Body.Controls.Add(this.P_PASS_F1);
            this.P_Body.Controls.Add(this.P_PASS_F2);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Location = new System.Drawing.Point(0, 0);
            this.P_Body.Margin = new System.Windows.Forms.Padding(0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.P_Body.Size = new System.Drawing.Size(1000, 500);
            this.P_Body.TabIndex = 4;
            this.P_Body.MouseClick += new System.Windows.Forms.MouseEventHandler(this.P_Body_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.B_Save);
            this.panel1.Controls.Add(this.B_Abort);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 130);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(1000, 30);
            this.panel1.TabIndex = 3;
            // 
            // B_Save
            // 
            this.B_Save.Dock = System.Windows.Forms.DockStyle.Left;
            this.B_Save.Enabled = false;
            this.B_Save.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Save.Location = new System.Drawing.Point(160, 0);
            this.B_Save.Name = "B_Save";
            this.B_Save.Size = new System.Drawing.Size(150, 30);
            this.B_Save.TabIndex = 3;
            this.B_Save.Text = "SPEICHERN";
            this.B_Save.UseVisualStyleBackColor = true;
            this.B_Save.Click += new System.EventHandler(this.B_Save_Click);
            // 
            // B_Abort
            // 
            this.B_Abort.Dock = System.Windows.Forms.DockStyle.Left;
            this.B_Abort.Enabled = false;
            this.B_Abort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Abort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Abort.Location = new System.Drawing.Point(10, 0);
            this.B_Abort.Name = "B_Abort";
            this.B_Abort.Size = new System.Drawing.Size(150, 30);
            this.B_Abort.TabIndex = 4;
            this.B_Abort.Text = "ABBRECHEN";
            this.B_Abort.UseVisualStyleBackColor = true;
            this.B_Abort.Click += new System.EventHandler(this.B_Abort_Click);
            // 
            // P_PASS_F0
            // 
            this.P_PASS_F0.BackColor = System.Drawing.Color.Transparent;
            this.P_PASS_F0.Controls.Add(this.panel4);
            this.P_PASS_F0.Controls.Add(this.TB_Pin);
            this.P_PASS_F0.Controls.Add(this.L_Pin);
            this.P_PASS_F0.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_PASS_F0.Location = new System.Drawing.Point(0, 90);
            this.P_PASS_F0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P_PASS_F0.Name = "P_PASS_F0";
            this.P_PASS_F0.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.P_PASS_F0.Size = new System.Drawing.Size(1000, 40);
            this.P_PASS_F0.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.B_ShowPW3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(275, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(30, 40);
            this.panel4.TabIndex = 5;
            // 
            // B_ShowPW3
            // 
            this.B_ShowPW3.BackColor = System.Drawing.Color.White;
            this.B_ShowPW3.Dock = System.Windows.Forms.DockStyle.Top;
            this.B_ShowPW3.FlatAppearance.BorderSize = 0;
            this.B_ShowPW3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.B_ShowPW3.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.B_ShowPW3.Location = new System.Drawing.Point(0, 0);
            this.B_ShowPW3.Name = "B_ShowPW3";
            this.B_ShowPW3.Size = new System.Drawing.Size(30, 22);
            this.B_ShowPW3.TabIndex = 3;
            this.B_ShowPW3.Text = "N";
            this.B_ShowPW3.UseCompatibleTextRendering = true;
            this.B_ShowPW3.UseVisualStyleBackColor = false;
            this.B_ShowPW3.Click += new System.EventHandler(this.B_ShowPW3_Click);
            // 
            // TB_Pin
            // 
            this.TB_Pin.Dock = System.Windows.Forms.DockStyle.Left;
            this.TB_Pin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Pin.Location = new System.Drawing.Point(175, 0);
            this.TB_Pin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_Pin.MaxLength = 6;
            this.TB_Pin.Name = "TB_Pin";
            this.TB_Pin.ReadOnly = true;
            this.TB_Pin.Size = new System.Drawing.Size(100, 22);
            this.TB_Pin.TabIndex = 0;
            this.TB_Pin.UseSystemPasswordChar = true;
            this.TB_Pin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Pin_MouseClick);
            this.TB_Pin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TB_Pin_KeyUp);
            // 
            // L_Pin
            // 
            this.L_Pin.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Pin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Pin.Location = new System.Drawing.Point(10, 0);
            this.L_Pin.Name = "L_Pin";
            this.L_Pin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.L_Pin.Size = new System.Drawing.Size(165, 40);
            this.L_Pin.TabIndex = 1;
            this.L_Pin.Text = "Eingabe PIN:";
            // 
            // P_PASS_F1
            // 
            this.P_PASS_F1.BackColor = System.Drawing.Color.Transparent;
            this.P_PASS_F1.Controls.Add(this.panel3);
            this.P_PASS_F1.Controls.Add(this.TB_Pass2);
            this.P_PASS_F1.Controls.Add(this.L_Pass2);
            this.P_PASS_F1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_PASS_F1.Location = new System.Drawing.Point(0, 50);
            this.P_PASS_F1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P_PASS_F1.Name = "P_PASS_F1";
            this.P_PASS_F1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.P_PASS_F1.Size = new System.Drawing.Size(1000, 40);
            this.P_PASS_F1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.B_ShowPW2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(375, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(30, 40);
            this.panel3.TabIndex = 5;
            // 
            // B_ShowPW2
            // 
            this.B_ShowPW2.BackColor = System.Drawing.Color.White;
            this.B_ShowPW2.Dock = System.Windows.Forms.DockStyle.Top;
            this.B_ShowPW2.FlatAppearance.BorderSize = 0;
            this.B_ShowPW2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.B_ShowPW2.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.B_ShowPW2.Location = new System.Drawing.Point(0, 0);
            this.B_ShowPW2.Name = "B_ShowPW2";
            this.B_ShowPW2.Size = new System.Drawing.Size(30, 22);
            this.B_ShowPW2.TabIndex = 3;
            this.B_ShowPW2.Text = "N";
            this.B_ShowPW2.UseCompatibleTextRendering = true;
            this.B_ShowPW2.UseVisualStyleBackColor = false;
            this.B_ShowPW2.Click += new System.EventHandler(this.B_ShowPW2_Click);
            // 
            // TB_Pass2
            // 
            this.TB_Pass2.Dock = System.Windows.Forms.DockStyle.Left;
            this.TB_Pass2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Pass2.Location = new System.Drawing.Point(175, 0);
            this.TB_Pass2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_Pass2.MaxLength = 16;
            this.TB_Pass2.Name = "TB_Pass2";
            this.TB_Pass2.ReadOnly = true;
            this.TB_Pass2.Size = new System.Drawing.Size(200, 22);
            this.TB_Pass2.TabIndex = 0;
            this.TB_Pass2.UseSystemPasswordChar = true;
            this.TB_Pass2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Pass2_MouseClick);
            this.TB_Pass2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TB_Pass2_KeyUp);
            // 
            // L_Pass2
            // 
            this.L_Pass2.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Pass2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Pass2.Location = new System.Drawing.Point(10, 0);
            this.L_Pass2.Name = "L_Pass2";
            this.L_Pass2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.L_Pass2.Size = new System.Drawing.Size(165, 40);
            this.L_Pass2.TabIndex = 1;
            this.L_Pass2.Text = "Eingabe Passwort 2:";
            // 
            // P_PASS_F2
            // 
            this.P_PASS_F2.BackColor = System.Drawing.Color.Transparent;
            this.P_PASS_F2.Controls.Add(this.panel2);
            this.P_PASS_F2.Controls.Add(this.TB_Pass1);
            this.P_PASS_F2.Controls.Add(this.L_Pass1);
            this.P_PASS_F2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_PASS_F2.Location = new System.Drawing.Point(0, 10);
            this.P_PASS_F2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P_PASS_F2.Name = "P_PASS_F2";
            this.P_PASS_F2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.P_PASS_F2.Size = new System.Drawing.Size(1000, 40);
            this.P_PASS_F2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.B_ShowPW1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(375, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 40);
            this.panel2.TabIndex = 4;
            // 
            // B_ShowPW1
            // 
            this.B_ShowPW1.BackColor = System.Drawing.Color.White;
            this.B_ShowPW1.Dock = System.Windows.Forms.DockStyle.Top;
            this.B_ShowPW1.FlatAppearance.BorderSize = 0;
            this.B_ShowPW1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.B_ShowPW1.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.B_ShowPW1.Location = new System.Drawing.Point(0, 0);
            this.B_ShowPW1.Name = "B_ShowPW1";
            this.B_ShowPW1.Size = new System.Drawing.Size(30, 22);
            this.B_ShowPW1.TabIndex = 3;
            this.B_ShowPW1.Text = "N";
            this.B_ShowPW1.UseCompatibleTextRendering = true;
            this.B_ShowPW1.UseVisualStyleBackColor = false;
            this.B_ShowPW1.Click += new System.EventHandler(this.B_ShowPW1_Click);
            // 
            // TB_Pass1
            // 
            this.TB_Pass1.Dock = System.Windows.Forms.DockStyle.Left;
            this.TB_Pass1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Pass1.Location = new System.Drawing.Point(175, 0);
            this.TB_Pass1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TB_Pass1.MaxLength = 16;
            this.TB_Pass1.Name = "TB_Pass1";
            this.TB_Pass1.ReadOnly = true;
            this.TB_Pass1.Size = new System.Drawing.Size(200, 22);
            this.TB_Pass1.TabIndex = 0;
            this.TB_Pass1.UseSystemPasswordChar = true;
            this.TB_Pass1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TB_Pass1_MouseClick);
            this.TB_Pass1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TB_Pass1_KeyUp);
            // 
            // L_Pass1
            // 
            this.L_Pass1.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Pass1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Pass1.Location = new System.Drawing.Point(10, 0);
            this.L_Pass1.Name = "L_Pass1";
            this.L_Pass1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.L_Pass1.Size = new System.Drawing.Size(165, 40);
            this.L_Pass1.TabIndex = 1;
            this.L_Pass1.Text = "Eingabe Passwort 1:";
            // 
            // UCPasswort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCPasswort";
            this.Size = new System.Drawing.Size(1000, 500);
            this.P_Body.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.P_PASS_F0.ResumeLayout(false);
            this.P_PASS_F0.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.P_PASS_F1.ResumeLayout(false);
            this.P_PASS_F1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.P_PASS_F2.ResumeLayout(false);
            this.P_PASS_F2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
