using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
  {
  /// <summary>
  /// UserControl mit Numeric-Updown um eine Zahl einzustellen.
  /// <para>(sichtbar in ObdeVik.Settings)</para>
  /// </summary>
  public class UCKonfigNumeric : UserControl
    {
    private Label L;
    private Panel panel1;
    public NumericUpDown NUD;
    private IContainer components = null;

    /// <summary>Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</summary>
    public string SettingName { get; private set; }
    /// <summary>Der Wert der Einstellung</summary>
    public string SettingValue
      {
      get
        {//--------- get: SettingValue ---------
        return NUD.Value.ToString();
        }//----- get: SettingValue ---------
      set
        {//--------- set: SettingValue ---------
        // This parses as long, while the constructor parses as int. A value outside
        // Minimum..Maximum throws ArgumentOutOfRangeException.
        NUD.Value = value.AsLong();
        }//----- set: SettingValue ---------
      }

    /// <summary>Konstruktor</summary>
    /// <param name="settingName">Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</param>
    /// <param name="name">Der Anzeigename</param>
    /// <param name="value">Der Wert der Einstellung</param>
    /// <param name="min">mögliches Minimum</param>
    /// <param name="max">mögliches Maximum</param>
    public UCKonfigNumeric(string settingName, string name, string value, int min, int max)
      {
      InitializeComponent();
      SettingName = settingName;
      L.Text = name;
      // Minimum and Maximum are set before Value, because NumericUpDown throws when Value lies
      // outside its range, and the default range is 0 to 100.
      NUD.Minimum = min;
      NUD.Maximum = max;
      NUD.Value = value.AsInt();
      }

    private void L_MouseHover(object sender, EventArgs e)
      {
      L.Focus();
      }

    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
      }

    /// <summary>
    /// BeginInit and EndInit hold back the range check until the designer properties are all set.
    /// </summary>
    private void InitializeComponent()
      {
      this.L = new Label();
      this.NUD = new NumericUpDown();
      this.panel1 = new Panel();
      ((ISupportInitialize)(this.NUD)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // L
      this.L.Dock = DockStyle.Fill;
      this.L.Location = new Point(0, 0);
      this.L.Margin = new Padding(4, 0, 4, 0);
      this.L.Name = "L";
      this.L.Size = new Size(500, 40);
      this.L.TabIndex = 1;
      this.L.Text = "Bezeichnung Langer Text Text Text Text Text";
      this.L.TextAlign = ContentAlignment.MiddleLeft;
      this.L.UseCompatibleTextRendering = true;
      this.L.MouseHover += new EventHandler(this.L_MouseHover);
      // NUD
      this.NUD.Dock = DockStyle.Fill;
      this.NUD.Location = new Point(0, 7);
      this.NUD.Name = "NUD";
      this.NUD.Size = new Size(200, 26);
      this.NUD.TabIndex = 2;
      // panel1
      this.panel1.Controls.Add(this.NUD);
      this.panel1.Dock = DockStyle.Right;
      this.panel1.Location = new Point(300, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new Padding(0, 7, 0, 0);
      this.panel1.Size = new Size(200, 40);
      this.panel1.TabIndex = 3;
      // UCKonfigNumeric
      this.AutoScaleDimensions = new SizeF(9F, 18F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.L);
      this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(4);
      this.Name = "UCKonfigNumeric";
      this.Size = new Size(500, 40);
      ((ISupportInitialize)(this.NUD)).EndInit();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      }
    }
  }
