/*
 * Shows one setting as a label, a text box holding a path, and a small button that fills the text
 * box by browsing. The constructor stores the extension in TB.Tag. A non-empty extension makes the
 * button choose a file, and a null or empty one makes it choose a directory starting from the
 * current text. SettingValue is the text box content without change, so whatever is typed or
 * chosen is returned as it is.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
  {
  /// <summary>
  /// UserControl mit Textbox und Choose-Button um einen Setting Name und Pfad/Datei bearbeiten zu können.
  /// <para>(sichtbar in ObdeVik.Settings)</para>
  /// </summary>
  public class UCKonfigPath : UserControl
    {
    private Label L;
    private Panel panel1;
    public TextBox TB;
    private Button B_ChoosePath;
    private Panel panel2;
    private IContainer components = null;

    /// <summary>Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</summary>
    public string SettingName { get; private set; }
    /// <summary>Der Wert der Einstellung</summary>
    public string SettingValue
      {
      get
        {//--------- get: SettingValue ---------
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
    public UCKonfigPath(string settingName, string name, string value, string extension)
      {
      InitializeComponent();
      SettingName = settingName;
      L.Text = name;
      TB.Text = value;
      // The Tag is the only place the extension is kept, and the click handler reads it back from
      // there.
      TB.Tag = extension;
      }

    private void B_ChoosePath_Click(object sender, EventArgs e)
      {
      // Tag is checked for null before ToString, so a control built with a null extension falls
      // back to choosing a directory.
      if ((TB.Tag != null) && (TB.Tag.ToString().Length > 0)) FileIO.ChooseFile(TB, TB.Tag.ToString());
      else FileIO.ChooseDirectory(TB.Text, TB);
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
      this.panel1 = new Panel();
      this.TB = new TextBox();
      this.B_ChoosePath = new Button();
      this.panel2 = new Panel();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // L
      this.L.Dock = DockStyle.Fill;
      this.L.Location = new Point(0, 0);
      this.L.Margin = new Padding(0);
      this.L.Name = "L";
      this.L.Size = new Size(500, 40);
      this.L.TabIndex = 2;
      this.L.Text = "Bezeichnung Langer Text Text Text Text Text";
      this.L.TextAlign = ContentAlignment.MiddleLeft;
      this.L.UseCompatibleTextRendering = true;
      this.L.MouseHover += new EventHandler(this.L_MouseHover);
      // panel1
      this.panel1.Controls.Add(this.TB);
      this.panel1.Dock = DockStyle.Right;
      this.panel1.Location = new Point(164, 0);
      this.panel1.Margin = new Padding(0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new Padding(0, 7, 0, 0);
      this.panel1.Size = new Size(300, 40);
      this.panel1.TabIndex = 4;
      // TB
      this.TB.Dock = DockStyle.Fill;
      this.TB.Location = new Point(0, 7);
      this.TB.Margin = new Padding(0);
      this.TB.Name = "TB";
      this.TB.Size = new Size(300, 26);
      this.TB.TabIndex = 2;
      this.TB.Text = "Textbeispiel";
      // B_ChoosePath
      this.B_ChoosePath.BackColor = SystemColors.Control;
      this.B_ChoosePath.BackgroundImageLayout = ImageLayout.Zoom;
      this.B_ChoosePath.Dock = DockStyle.Fill;
      this.B_ChoosePath.FlatStyle = FlatStyle.Popup;
      this.B_ChoosePath.Font = new Font("Wingdings", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
      this.B_ChoosePath.Location = new Point(4, 4);
      this.B_ChoosePath.Name = "B_ChoosePath";
      this.B_ChoosePath.Size = new Size(32, 32);
      this.B_ChoosePath.TabIndex = 3;
      this.B_ChoosePath.Text = "0";
      this.B_ChoosePath.TextAlign = ContentAlignment.MiddleLeft;
      this.B_ChoosePath.UseVisualStyleBackColor = false;
      this.B_ChoosePath.Click += new EventHandler(this.B_ChoosePath_Click);
      // panel2
      this.panel2.Controls.Add(this.B_ChoosePath);
      this.panel2.Dock = DockStyle.Right;
      this.panel2.Location = new Point(464, 0);
      this.panel2.Name = "panel2";
      this.panel2.Padding = new Padding(4, 4, 0, 4);
      this.panel2.Size = new Size(36, 40);
      this.panel2.TabIndex = 3;
      // UCKonfigPath
      this.AutoScaleDimensions = new SizeF(9F, 18F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.L);
      this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(4);
      this.Name = "UCKonfigPath";
      this.Size = new Size(500, 40);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
      }
    }
  }
