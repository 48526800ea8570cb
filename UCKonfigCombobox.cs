using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
  {
  /// <summary>
  /// UserControl mit ComboBox um einen Setting Name und Wert zu bearbeiten
  /// <para>(sichtbar in ObdeVik.Settings)</para>
  /// </summary>
  public class UCKonfigCombobox : UserControl
    {
    private Label L;
    private Panel panel1;
    public ComboBox CB;
    private IContainer components = null;

    /// <summary>Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</summary>
    public string SettingName { get; private set; }
    /// <summary>Der Wert der Einstellung</summary>
    public string SettingValue
      {
      get
        {//--------- get: SettingValue ---------
        // Because the box is a DropDownList, this is the text of the selected entry, so a stored
        // value should match an entry of lselect.
        return CB.Text;
        }//----- get: SettingValue ---------
      set
        {//--------- set: SettingValue ---------
        CB.Text = value;
        }//----- set: SettingValue ---------
      }

    /// <summary>Konstruktor</summary>
    /// <param name="settingName">Der Name der Einstellung (Ist gleichzeitig der Name in den INI und REG Dateien)</param>
    /// <param name="name">Der Anzeigename</param>
    /// <param name="value">Der Wert der Einstellung</param>
    /// <param name="lselect">Die Liste der wählbaren Einträge</param>
    public UCKonfigCombobox(string settingName, string name, string value, List<string> lselect)
      {
      InitializeComponent();
      SettingName = settingName;
      L.Text = name;
      // Items go in before the text is set. With DropDownList the text can only select an existing
      // entry, so a value set earlier would find nothing to select.
      CB.AddItemsFromList(lselect);
      CB.Text = value;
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
      this.panel1 = new Panel();
      this.CB = new ComboBox();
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
      // panel1
      this.panel1.Controls.Add(this.CB);
      this.panel1.Dock = DockStyle.Right;
      this.panel1.Location = new Point(300, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new Padding(0, 7, 0, 0);
      this.panel1.Size = new Size(200, 40);
      this.panel1.TabIndex = 4;
      // CB
      this.CB.Dock = DockStyle.Fill;
      this.CB.DropDownStyle = ComboBoxStyle.DropDownList;
      this.CB.FormattingEnabled = true;
      this.CB.Location = new Point(0, 7);
      this.CB.Name = "CB";
      this.CB.Size = new Size(200, 26);
      this.CB.TabIndex = 0;
      // UCKonfigCombobox
      this.AutoScaleDimensions = new SizeF(9F, 18F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.L);
      this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(4);
      this.Name = "UCKonfigCombobox";
      this.Size = new Size(500, 40);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      }
    }
  }
