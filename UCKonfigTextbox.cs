using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
  {
  /// <summary>
  /// UserControl mit Textbox um einen Setting Name und Wert zu bearbeiten
  /// <para>(sichtbar in ObdeVik.Settings)</para>
  /// </summary>
  public class UCKonfigTextbox : UserControl
    {
    private Label L;
    private Panel panel1;
    public TextBox TB;
    private IContainer components = null;

    /// <summary>Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</summary>
    public string SettingName { get; private set; }
    /// <summary>Der Wert der Einstellung</summary>
    public string SettingValue
      {
      get
        {//--------- get: SettingValue ---------
        // The text passes through unchanged both ways, with no parsing or checking.
        return TB.Text;
        }//----- get: SettingValue ---------
      set
        {//--------- set: SettingValue ---------
        TB.Text = value;
        }//----- set: SettingValue ---------
      }

    /// <summary>Konstruktor</summary>
    /// <param name="settingName">Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</param>
    /// <param name="name">Der Anzeigename</param>
    /// <param name="value">Der Wert der Einstellung</param>
    public UCKonfigTextbox(string settingName, string name, string value)
      {
      InitializeComponent();
      SettingName = settingName;
      L.Text = name;
      // This replaces the designer's placeholder "Textbeispiel".
      TB.Text = value;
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
    /// A top padding of 7 centres the 26-pixel box in the 40-pixel row: 7 + 26 + 7 = 40.
    /// </summary>
    private void InitializeComponent()
      {
      this.L = new Label();
      this.TB = new TextBox();
      this.panel1 = new Panel();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // L
      this.L.Dock = DockStyle.Fill;
      this.L.Location = new Point(0, 0);
      this.L.Margin = new Padding(0);
      this.L.Name = "L";
      this.L.Size = new Size(500, 40);
      this.L.TabIndex = 1;
      this.L.Text = "Bezeichnung Langer Text Text Text Text Text";
      this.L.TextAlign = ContentAlignment.MiddleLeft;
      this.L.UseCompatibleTextRendering = true;
      this.L.MouseHover += new EventHandler(this.L_MouseHover);
      // TB
      this.TB.Dock = DockStyle.Fill;
      this.TB.Location = new Point(0, 7);
      this.TB.Margin = new Padding(0);
      this.TB.Name = "TB";
      this.TB.Size = new Size(200, 26);
      this.TB.TabIndex = 2;
      this.TB.Text = "Textbeispiel";
      // panel1
      this.panel1.Controls.Add(this.TB);
      this.panel1.Dock = DockStyle.Right;
      this.panel1.Location = new Point(300, 0);
      this.panel1.Margin = new Padding(0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new Padding(0, 7, 0, 0);
      this.panel1.Size = new Size(200, 40);
      this.panel1.TabIndex = 3;
      // UCKonfigTextbox
      this.AutoScaleDimensions = new SizeF(9F, 18F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.L);
      this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(0);
      this.Name = "UCKonfigTextbox";
      this.Size = new Size(500, 40);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      }
    }
  }
