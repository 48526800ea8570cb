using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
  {
  /// <summary>
  /// UserControl mit CheckBox um einen Schalter einzustellen.
  /// <para>(sichtbar in ObdeVik.Settings)</para>
  /// </summary>
  public class UCKonfigCheckbox : UserControl
    {
    private Label L;
    /// <summary>
    /// The panel keeps the checkbox in a right-hand column 200 pixels wide, the same as the
    /// combobox, number and text rows.
    /// </summary>
    private Panel panel1;
    public CheckBox CHB;
    private IContainer components = null;

    /// <summary>Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</summary>
    public string SettingName { get; private set; }
    /// <summary>Der Wert der Einstellung</summary>
    public string SettingValue
      {
      get
        {//--------- get: SettingValue ---------
        // bool.ToString gives "True" or "False". The setter and the constructor read it back
        // through AsBool.
        return CHB.Checked.ToString();
        }//----- get: SettingValue ---------
      set
        {//--------- set: SettingValue ---------
        CHB.Checked = value.AsBool();
        }//----- set: SettingValue ---------
      }

    /// <summary>Konstruktor</summary>
    /// <param name="settingName">Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</param>
    /// <param name="name">Der Anzeigename</param>
    /// <param name="value">Der Wert der Einstellung</param>
    public UCKonfigCheckbox(string settingName, string name, string value)
      {
      InitializeComponent();
      SettingName = settingName;
      // This replaces the designer's placeholder caption.
      L.Text = name;
      CHB.Checked = value.AsBool();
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

    private void InitializeComponent()
      {
      this.L = new Label();
      this.CHB = new CheckBox();
      this.panel1 = new Panel();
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
      // CHB
      this.CHB.AutoSize = true;
      this.CHB.Dock = DockStyle.Fill;
      this.CHB.Location = new Point(0, 0);
      this.CHB.Name = "CHB";
      this.CHB.Size = new Size(200, 40);
      this.CHB.TabIndex = 2;
      this.CHB.UseVisualStyleBackColor = true;
      // panel1
      this.panel1.Controls.Add(this.CHB);
      this.panel1.Dock = DockStyle.Right;
      this.panel1.Location = new Point(300, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(200, 40);
      this.panel1.TabIndex = 5;
      // UCKonfigCheckbox
      this.AutoScaleDimensions = new SizeF(9F, 18F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.L);
      this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(4);
      this.Name = "UCKonfigCheckbox";
      this.Size = new Size(500, 40);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      }
    }
  }
