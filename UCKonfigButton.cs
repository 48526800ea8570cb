/*
 * Shows one setting as a label next to a button that holds either a font or a color, picked by
 * whether the display name begins with "Schrift". In font mode the button's Font holds the value
 * and its text shows that font as a string. Otherwise the button's BackColor holds the value and
 * its text is blank. SettingValue reads and writes whichever of the two applies. A click opens the
 * matching dialog, and the custom colors are kept in FKonfig.customColor so every color button
 * shares them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
  {
  /// <summary>
  /// UserControl mit Button um Schriftart und Farbe zu setzen.
  /// <para>(sichtbar in ObdeVik.Settings)</para>
  /// </summary>
  public class UCKonfigButton : UserControl
    {
    private Label L;
    public Button B;
    private IContainer components = null;

    /// <summary>Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</summary>
    public string SettingName { get; private set; }
    /// <summary>Der Wert der Einstellung</summary>
    public string SettingValue
      {
      get
        {//--------- get: SettingValue ---------
        // The mode is tested on L.Text each time, so changing the label after construction would
        // switch the value between font and color.
        if (L.Text.StartsWith("Schrift")) return B.Font.AsString();
        else return B.BackColor.AsString();
        }//----- get: SettingValue ---------
      set
        {//--------- set: SettingValue ---------
        if (L.Text.StartsWith("Schrift"))
          {
          B.Font = value.ToFont();
          B.Text = B.Font.AsString();
          }
        else B.BackColor = value.AsColor();
        }//----- set: SettingValue ---------
      }

    /// <summary>Konstruktor</summary>
    /// <param name="settingName">Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</param>
    /// <param name="name">Der Anzeigename</param>
    /// <param name="value">Der Wert der Einstellung</param>
    public UCKonfigButton(string settingName, string name, string value)
      {
      InitializeComponent();
      SettingName = settingName;
      L.Text = name;
      if (name?.StartsWith("Schrift") == true)
        {
        B.Font = value.ToFont();
        B.Text = B.Font.AsString();
        }
      else
        {
        // The designer text is cleared so that only the color is shown.
        B.Text = "";
        B.BackColor = value.AsColor();
        }
      }

    private void B_Click(object sender, EventArgs e)
      {
      if (L.Text.StartsWith("Schrift")) B.ShowFontDialog();
      else FKonfig.customColor = B.ShowColorDialog(FKonfig.customColor);
      }

    private void L_MouseHover(object _sender, EventArgs _e)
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
      this.B = new Button();
      this.SuspendLayout();
      // L
      this.L.Dock = DockStyle.Fill;
      this.L.Location = new Point(0, 0);
      this.L.Margin = new Padding(4, 0, 4, 0);
      this.L.Name = "L";
      this.L.Size = new Size(500, 40);
      this.L.TabIndex = 0;
      this.L.Text = "Bezeichnung Langer Text Text Text Text Text";
      this.L.TextAlign = ContentAlignment.MiddleLeft;
      this.L.UseCompatibleTextRendering = true;
      this.L.MouseHover += new EventHandler(this.L_MouseHover);
      // B
      this.B.BackColor = Color.White;
      this.B.Dock = DockStyle.Right;
      this.B.FlatStyle = FlatStyle.Popup;
      this.B.Location = new Point(300, 0);
      this.B.Margin = new Padding(4);
      this.B.Name = "B";
      this.B.Size = new Size(200, 40);
      this.B.TabIndex = 1;
      this.B.Text = "Schrift oder Farbe";
      this.B.UseVisualStyleBackColor = false;
      this.B.Click += new EventHandler(this.B_Click);
      // UCKonfigButton
      this.AutoScaleDimensions = new SizeF(9F, 18F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.B);
      this.Controls.Add(this.L);
      this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(4);
      this.Name = "UCKonfigButton";
      this.Size = new Size(500, 40);
      this.ResumeLayout(false);
      }
    }
  }
