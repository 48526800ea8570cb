/*
 * Shows a dialog for editing the serial port settings held in Main.config, and writes them back
 * only when the dialog is confirmed. The constructor fills the port list, loads each saved setting
 * into its control, and enables editing by role. Opening the port dropdown refreshes the list of
 * ports. On closing, the settings are saved only if the dialog result is OK; any other close
 * leaves the stored values unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
  public class FCOMOptions : Form
  {
    #region Variable declaration

    private System.ComponentModel.IContainer components;
    private Label L_Comport;
    private Panel P_Body;
    private Button B_OK;
    private Label L_Baudrate;
    private Label L_Databits;
    private ComboBox CB_Comport;
    private ComboBox CB_Databits;
    private ComboBox CB_Parity;
    private Label L_Parity;
    private ComboBox CB_Stopbits;
    private Label L_Stopbits;
    private NumericUpDown NU_Timeout;
    private Label L_Timeout;
    private NumericUpDown NU_Delay;
    private Label L_Delay;
    private ComboBox CB_Baudrate;
    private ComboBox CB_MaxBaud;
    private Label label1;
    private TableLayoutPanel TLP;
    private Panel P_Buttons;
    private Button B_Cancel;

    #endregion

    public FCOMOptions() // Contructor
    {
      InitializeComponent();

      // The port list is filled before COMPORT is read, so the saved port can be selected among
      // the listed items.
      Transmission.UpdateAvailablePorts(CB_Comport); // available ports

      CB_Comport.Text = Main.config.Get("COMPORT");
      CB_Databits.Text = Main.config.Get("DATABITS");
      CB_Parity.Text = Main.config.Get("PARITY");
      CB_Stopbits.Text = Main.config.Get("STOPBITS");
      CB_Baudrate.Text = Main.config.Get("START BAUDRATE");
      CB_MaxBaud.Text = Main.config.Get("MAX BAUDRATE");
      // NumericUpDown.Value throws if the stored number is outside the designer range of 50 to
      // 2500.
      NU_Timeout.Value = Main.config.Get("TIMEOUT-READ [ms]").AsInt();
      NU_Delay.Value = Main.config.Get("DELAY-READ/WRITE [ms]").AsInt();

      // Only Techniker may edit the line parameters and timeout; the port stays selectable for
      // every role.
      if(Main.rolle.currentUser == Benutzer.Techniker)
      {
        CB_Baudrate.Enabled = true;
        CB_MaxBaud.Enabled = true;
        CB_Databits.Enabled = true;
        CB_Parity.Enabled = true;
        CB_Stopbits.Enabled = true;
        NU_Timeout.Enabled = true;
        // The delay control stays disabled for both roles and is hidden in the designer.
        NU_Delay.Enabled = false;
      }
      else
      {
        CB_Baudrate.Enabled = false;
        CB_MaxBaud.Enabled = false;
        CB_Databits.Enabled = false;
        CB_Parity.Enabled = false;
        CB_Stopbits.Enabled = false;
        NU_Timeout.Enabled = false;
        NU_Delay.Enabled = false;
      }
    }

    private void FOptions_FormClosing(object sender, FormClosingEventArgs e)
    {
      // B_OK sets DialogResult to OK, so only that button leads to a save.
      if(DialogResult == DialogResult.OK)
      {
        Main.config.Set("COMPORT", CB_Comport.Text);
        Main.config.Set("DATABITS", CB_Databits.Text);
        Main.config.Set("PARITY", CB_Parity.Text);
        Main.config.Set("STOPBITS", CB_Stopbits.Text);
        Main.config.Set("START BAUDRATE", CB_Baudrate.Text);
        Main.config.Set("MAX BAUDRATE", CB_MaxBaud.Text);
        // Decimal values are stored as text, for example 300 becomes "300".
        Main.config.Set("TIMEOUT-READ [ms]", NU_Timeout.Value.ToString());
        Main.config.Set("DELAY-READ/WRITE [ms]", NU_Delay.Value.ToString());
      }
    }

    private void CB_COM_DropDown(object sender, EventArgs e)
    {
      // Refreshing on each dropdown picks up ports attached after the form opened.
      Transmission.UpdateAvailablePorts(CB_Comport); // available ports
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FCOMOptions));
      this.CB_Comport = new System.Windows.Forms.ComboBox();
      this.L_Comport = new System.Windows.Forms.Label();
      this.P_Body = new System.Windows.Forms.Panel();
      this.TLP = new System.Windows.Forms.TableLayoutPanel();
      this.NU_Delay = new System.Windows.Forms.NumericUpDown();
      this.NU_Timeout = new System.Windows.Forms.NumericUpDown();
      this.CB_Stopbits = new System.Windows.Forms.ComboBox();
      this.L_Delay = new System.Windows.Forms.Label();
      this.L_Timeout = new System.Windows.Forms.Label();
      this.CB_Parity = new System.Windows.Forms.ComboBox();
      this.L_Stopbits = new System.Windows.Forms.Label();
      this.CB_Databits = new System.Windows.Forms.ComboBox();
      this.L_Parity = new System.Windows.Forms.Label();
      this.CB_MaxBaud = new System.Windows.Forms.ComboBox();
      this.L_Databits = new System.Windows.Forms.Label();
      this.CB_Baudrate = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.L_Baudrate = new System.Windows.Forms.Label();
      this.B_OK = new System.Windows.Forms.Button();
      this.P_Buttons = new System.Windows.Forms.Panel();
      this.B_Cancel = new System.Windows.Forms.Button();
      this.P_Body.SuspendLayout();
      this.TLP.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NU_Delay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NU_Timeout)).BeginInit();
      this.P_Buttons.SuspendLayout();
      this.SuspendLayout();
      // 
      // CB_Comport
      // 
      this.CB_Comport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_Comport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB_Comport.Font = new System.Drawing.Font("Arial", 10.2F);
      this.CB_Comport.FormattingEnabled = true;
      this.CB_Comport.Location = new System.Drawing.Point(174, 3);
      this.CB_Comport.Name = "CB_Comport";
      this.CB_Comport.Size = new System.Drawing.Size(87, 24);
      this.CB_Comport.TabIndex = 2;
      this.CB_Comport.DropDown += new System.EventHandler(this.CB_COM_DropDown);
      // 
      // L_Comport
      // 
      this.L_Comport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Comport.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Comport.ForeColor = System.Drawing.Color.Black;
      this.L_Comport.Location = new System.Drawing.Point(3, 0);
      this.L_Comport.Name = "L_Comport";
      this.L_Comport.Size = new System.Drawing.Size(165, 28);
      this.L_Comport.TabIndex = 8;
      this.L_Comport.Text = "COMPORT:";
      this.L_Comport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // P_Body
      // 
      this.P_Body.BackColor = System.Drawing.Color.Transparent;
      this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.P_Body.Controls.Add(this.TLP);
      this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
      this.P_Body.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.P_Body.Location = new System.Drawing.Point(10, 10);
      this.P_Body.Margin = new System.Windows.Forms.Padding(0);
      this.P_Body.Name = "P_Body";
      this.P_Body.Size = new System.Drawing.Size(264, 228);
      this.P_Body.TabIndex = 9;
      // 
      // TLP
      // 
      this.TLP.BackColor = System.Drawing.Color.Transparent;
      this.TLP.ColumnCount = 2;
      this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
      this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
      this.TLP.Controls.Add(this.NU_Delay, 1, 7);
      this.TLP.Controls.Add(this.NU_Timeout, 1, 6);
      this.TLP.Controls.Add(this.CB_Stopbits, 1, 5);
      this.TLP.Controls.Add(this.L_Delay, 0, 7);
      this.TLP.Controls.Add(this.L_Timeout, 0, 6);
      this.TLP.Controls.Add(this.CB_Parity, 1, 4);
      this.TLP.Controls.Add(this.L_Stopbits, 0, 5);
      this.TLP.Controls.Add(this.CB_Databits, 1, 3);
      this.TLP.Controls.Add(this.L_Parity, 0, 4);
      this.TLP.Controls.Add(this.CB_MaxBaud, 1, 2);
      this.TLP.Controls.Add(this.L_Databits, 0, 3);
      this.TLP.Controls.Add(this.CB_Baudrate, 1, 1);
      this.TLP.Controls.Add(this.label1, 0, 2);
      this.TLP.Controls.Add(this.L_Comport, 0, 0);
      this.TLP.Controls.Add(this.L_Baudrate, 0, 1);
      this.TLP.Controls.Add(this.CB_Comport, 1, 0);
      this.TLP.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TLP.Location = new System.Drawing.Point(0, 0);
      this.TLP.Margin = new System.Windows.Forms.Padding(0);
      this.TLP.Name = "TLP";
      this.TLP.RowCount = 8;
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
      this.TLP.Size = new System.Drawing.Size(264, 228);
      this.TLP.TabIndex = 11;
      // 
      // NU_Delay
      // 
      this.NU_Delay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.NU_Delay.Font = new System.Drawing.Font("Arial", 10.2F);
      this.NU_Delay.Location = new System.Drawing.Point(174, 199);
      this.NU_Delay.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
      this.NU_Delay.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.NU_Delay.Name = "NU_Delay";
      this.NU_Delay.Size = new System.Drawing.Size(87, 23);
      this.NU_Delay.TabIndex = 16;
      this.NU_Delay.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
      this.NU_Delay.Visible = false;
      // 
      // NU_Timeout
      // 
      this.NU_Timeout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.NU_Timeout.Font = new System.Drawing.Font("Arial", 10.2F);
      this.NU_Timeout.Location = new System.Drawing.Point(174, 171);
      this.NU_Timeout.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
      this.NU_Timeout.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.NU_Timeout.Name = "NU_Timeout";
      this.NU_Timeout.Size = new System.Drawing.Size(87, 23);
      this.NU_Timeout.TabIndex = 14;
      this.NU_Timeout.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      // 
      // CB_Stopbits
      // 
      this.CB_Stopbits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_Stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB_Stopbits.Font = new System.Drawing.Font("Arial", 10.2F);
      this.CB_Stopbits.FormattingEnabled = true;
      this.CB_Stopbits.Items.AddRange(new object[] {
            "2",
            "1"});
      this.CB_Stopbits.Location = new System.Drawing.Point(174, 143);
      this.CB_Stopbits.Name = "CB_Stopbits";
      this.CB_Stopbits.Size = new System.Drawing.Size(87, 24);
      this.CB_Stopbits.TabIndex = 12;
      // 
      // L_Delay
      // 
      this.L_Delay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Delay.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Delay.ForeColor = System.Drawing.Color.Black;
      this.L_Delay.Location = new System.Drawing.Point(3, 196);
      this.L_Delay.Name = "L_Delay";
      this.L_Delay.Size = new System.Drawing.Size(165, 32);
      this.L_Delay.TabIndex = 10;
      this.L_Delay.Text = "DELAY-READ/WRITE [ms]:";
      this.L_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.L_Delay.Visible = false;
      // 
      // L_Timeout
      // 
      this.L_Timeout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Timeout.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Timeout.ForeColor = System.Drawing.Color.Black;
      this.L_Timeout.Location = new System.Drawing.Point(3, 168);
      this.L_Timeout.Name = "L_Timeout";
      this.L_Timeout.Size = new System.Drawing.Size(165, 28);
      this.L_Timeout.TabIndex = 10;
      this.L_Timeout.Text = "TIMEOUT-READ [ms]:";
      this.L_Timeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // CB_Parity
      // 
      this.CB_Parity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB_Parity.Font = new System.Drawing.Font("Arial", 10.2F);
      this.CB_Parity.FormattingEnabled = true;
      this.CB_Parity.Items.AddRange(new object[] {
            "NONE",
            "SPACE",
            "MARK",
            "ODD",
            "EVEN"});
      this.CB_Parity.Location = new System.Drawing.Point(174, 115);
      this.CB_Parity.Name = "CB_Parity";
      this.CB_Parity.Size = new System.Drawing.Size(87, 24);
      this.CB_Parity.TabIndex = 10;
      // 
      // L_Stopbits
      // 
      this.L_Stopbits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Stopbits.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Stopbits.ForeColor = System.Drawing.Color.Black;
      this.L_Stopbits.Location = new System.Drawing.Point(3, 140);
      this.L_Stopbits.Name = "L_Stopbits";
      this.L_Stopbits.Size = new System.Drawing.Size(165, 28);
      this.L_Stopbits.TabIndex = 12;
      this.L_Stopbits.Text = "STOPBITS:";
      this.L_Stopbits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // CB_Databits
      // 
      this.CB_Databits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_Databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB_Databits.Font = new System.Drawing.Font("Arial", 10.2F);
      this.CB_Databits.FormattingEnabled = true;
      this.CB_Databits.Items.AddRange(new object[] {
            "8",
            "7"});
      this.CB_Databits.Location = new System.Drawing.Point(174, 87);
      this.CB_Databits.Name = "CB_Databits";
      this.CB_Databits.Size = new System.Drawing.Size(87, 24);
      this.CB_Databits.TabIndex = 8;
      // 
      // L_Parity
      // 
      this.L_Parity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Parity.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Parity.ForeColor = System.Drawing.Color.Black;
      this.L_Parity.Location = new System.Drawing.Point(3, 112);
      this.L_Parity.Name = "L_Parity";
      this.L_Parity.Size = new System.Drawing.Size(165, 28);
      this.L_Parity.TabIndex = 11;
      this.L_Parity.Text = "PARITY:";
      this.L_Parity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // CB_MaxBaud
      // 
      this.CB_MaxBaud.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_MaxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB_MaxBaud.Font = new System.Drawing.Font("Arial", 10.2F);
      this.CB_MaxBaud.FormattingEnabled = true;
      this.CB_MaxBaud.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
      this.CB_MaxBaud.Location = new System.Drawing.Point(174, 59);
      this.CB_MaxBaud.Name = "CB_MaxBaud";
      this.CB_MaxBaud.Size = new System.Drawing.Size(87, 24);
      this.CB_MaxBaud.TabIndex = 6;
      // 
      // L_Databits
      // 
      this.L_Databits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Databits.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Databits.ForeColor = System.Drawing.Color.Black;
      this.L_Databits.Location = new System.Drawing.Point(3, 84);
      this.L_Databits.Name = "L_Databits";
      this.L_Databits.Size = new System.Drawing.Size(165, 28);
      this.L_Databits.TabIndex = 10;
      this.L_Databits.Text = "DATABITS:";
      this.L_Databits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // CB_Baudrate
      // 
      this.CB_Baudrate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CB_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CB_Baudrate.Font = new System.Drawing.Font("Arial", 10.2F);
      this.CB_Baudrate.FormattingEnabled = true;
      this.CB_Baudrate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
      this.CB_Baudrate.Location = new System.Drawing.Point(174, 31);
      this.CB_Baudrate.Name = "CB_Baudrate";
      this.CB_Baudrate.Size = new System.Drawing.Size(87, 24);
      this.CB_Baudrate.TabIndex = 4;
      // 
      // label1
      // 
      this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.label1.Font = new System.Drawing.Font("Arial", 9F);
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Location = new System.Drawing.Point(3, 56);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(165, 28);
      this.label1.TabIndex = 9;
      this.label1.Text = "MAX BAUDRATE:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // L_Baudrate
      // 
      this.L_Baudrate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.L_Baudrate.Font = new System.Drawing.Font("Arial", 9F);
      this.L_Baudrate.ForeColor = System.Drawing.Color.Black;
      this.L_Baudrate.Location = new System.Drawing.Point(3, 28);
      this.L_Baudrate.Name = "L_Baudrate";
      this.L_Baudrate.Size = new System.Drawing.Size(165, 28);
      this.L_Baudrate.TabIndex = 9;
      this.L_Baudrate.Text = "START BAUDRATE:";
      this.L_Baudrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
      this.B_OK.TabIndex = 18;
      this.B_OK.Text = "&OK";
      // 
      // P_Buttons
      // 
      this.P_Buttons.BackColor = System.Drawing.Color.Transparent;
      this.P_Buttons.Controls.Add(this.B_Cancel);
      this.P_Buttons.Controls.Add(this.B_OK);
      this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.P_Buttons.Location = new System.Drawing.Point(10, 238);
      this.P_Buttons.Margin = new System.Windows.Forms.Padding(0);
      this.P_Buttons.Name = "P_Buttons";
      this.P_Buttons.Size = new System.Drawing.Size(264, 30);
      this.P_Buttons.TabIndex = 10;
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
      this.B_Cancel.TabIndex = 1;
      this.B_Cancel.Text = "ABBRECHEN";
      this.B_Cancel.UseVisualStyleBackColor = true;
      // 
      // FCOMOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.ClientSize = new System.Drawing.Size(284, 278);
      this.Controls.Add(this.P_Body);
      this.Controls.Add(this.P_Buttons);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(273, 78);
      this.Name = "FCOMOptions";
      this.Padding = new System.Windows.Forms.Padding(10);
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "COM Einstellungen";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOptions_FormClosing);
      this.P_Body.ResumeLayout(false);
      this.TLP.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.NU_Delay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NU_Timeout)).EndInit();
      this.P_Buttons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
