using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Dialog zum Bearbeiten eines Parameters (Name, Obis, Wert) und der Katalog der bekannten
    /// Parameter mit Obis-Kennzahl, Werteformat und Hinweistext.
    /// </summary>
    public class FEditParam : Form
    {
        #region Parameterkatalog

        /// <summary>
        /// Eintrag des Parameterkatalogs
        /// </summary>
        public class cParameter
        {
            public string Obis;
            public string Format;
            public string Tooltip;

            public cParameter(string obis, string format, string tooltip)
            {
                Obis = obis;
                Format = format;
                Tooltip = tooltip;
            }
        }

        private const string FORMAT_TIME = "Fhhmmss";
        private const string FORMAT_DATE = "FyyMMdd";
        private const string FORMAT_BOOLEAN = "boolean";
        private const string FORMAT_NUMERIC = "numeric";
        private const string FORMAT_HEX = "hex";
        private const string FORMAT_TEXT = "text";

        /// <summary>
        /// Name -> Obis, Format, Hinweis
        /// </summary>
        public static readonly Dictionary<string, cParameter> dicParameter = new Dictionary<string, cParameter>()
        {
            { "Zählernummer", new cParameter("0.0.0", FORMAT_TEXT, "Zählernummer (nur lesbar)") },
            { "Fehlerregister", new cParameter("F.F", FORMAT_HEX, "Fehlerregister, 00 = kein Fehler (nur lesbar)") },
            { "Uhrzeit", new cParameter("0.9.1", FORMAT_TIME, "Uhrzeit als Fhhmmss (F: 1 = Sommerzeit, 0 = Winterzeit)") },
            { "Datum", new cParameter("0.9.2", FORMAT_DATE, "Datum als FyyMMdd (F: 1 = Sommerzeit, 0 = Winterzeit)") },
            { "Messperiode", new cParameter("0.8.0", FORMAT_NUMERIC, "Messperiode in Minuten") },
            { "Sommerzeitumstellung", new cParameter("0.9.8", FORMAT_BOOLEAN, "Automatische Sommerzeitumstellung (1 = ein, 0 = aus)") },
            { "Rückstellzähler", new cParameter("0.1.0", FORMAT_NUMERIC, "Anzahl der Rückstellungen (nur lesbar)") }
        };

        /// <summary>
        /// Obis -> Name der Parameter, die nie geschrieben werden
        /// </summary>
        public static readonly Dictionary<string, string> dicReadOnly = new Dictionary<string, string>()
        {
            { "0.0.0", "Zählernummer" },
            { "F.F", "Fehlerregister" },
            { "0.1.0", "Rückstellzähler" }
        };

        public static List<string> GetAllParameterNames()
        {
            return dicParameter.Keys.ToList();
        }

        public static string GetObisIDByParameterName(string name)
        {
            cParameter p;
            // Dictionary.TryGetValue throws on a null key, so null is caught here and yields "".
            if (name != null && dicParameter.TryGetValue(name, out p))
                return p.Obis;
            return "";
        }

        public static string GetTooltipByParameterName(string name)
        {
            cParameter p;
            if (name != null && dicParameter.TryGetValue(name, out p))
                return p.Tooltip;
            return "";
        }

        public static string GetParameterNameByObisID(string obis)
        {
            foreach (KeyValuePair<string, cParameter> kv in dicParameter)
            {
                // Returns the first match; the catalog's Obis values are all different, so at most
                // one name fits.
                if (kv.Value.Obis == obis)
                    return kv.Key;
            }
            return "";
        }

        /// <summary>
        /// Werteformat einer Obis-Kennzahl, "" wenn sie nicht im Katalog steht
        /// </summary>
        public static string GetFormatByObisID(string obis)
        {
            foreach (cParameter p in dicParameter.Values)
            {
                if (p.Obis == obis)
                    return p.Format;
            }
            return "";
        }

        public static bool IsObisDateTime(string obis)
        {
            string format = GetFormatByObisID(obis);
            return format == FORMAT_TIME || format == FORMAT_DATE;
        }

        /// <summary>
        /// Prüft tb.Text gegen das Format in tb.AccessibleDescription. Ein leerer Wert (nur lesen)
        /// und ein unbekanntes Format gelten als korrekt.
        /// </summary>
        public static bool IsCorrect(TextBox tb)
        {
            string val = tb.Text;
            // An empty value is always accepted, whatever the format.
            if (string.IsNullOrEmpty(val))
                return true;

            DateTime dt;
            switch (tb.AccessibleDescription)
            {
                case FORMAT_TIME:
                    // F + hhmmss, F = DST-Flag
                    return Regex.IsMatch(val, "^[01][0-9]{6}$")
                        && DateTime.TryParseExact(val.Substring(1), "HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                case FORMAT_DATE:
                    // Same layout as the time: one flag digit, then yyMMdd checked against the
                    // calendar. For example, "0240230" fails because February has no 30th day.
                    return Regex.IsMatch(val, "^[01][0-9]{6}$")
                        && DateTime.TryParseExact(val.Substring(1), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                case FORMAT_BOOLEAN:
                    // Accepts "0", "1", "00" and "01"; anything else is rejected.
                    return Regex.IsMatch(val, "^0?[01]$");
                case FORMAT_NUMERIC:
                    return Regex.IsMatch(val, "^[0-9]+$");
                case FORMAT_HEX:
                    return Regex.IsMatch(val, "^[0-9A-Fa-f]+$");
                case FORMAT_TEXT:
                    // Klammern würden das Telegramm obis(wert) zerstören
                    return val.IndexOfAny(new char[] { '(', ')' }) < 0;
                // An Obis that is not in the catalog gets format "", so its value is not checked
                // at all.
                default:
                    return true;
            }
        }

        #endregion

        #region Variable declaration

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel TLP;
        private Label L_Name;
        private Label L_Obis;
        private Label L_Value;
        private Label L_Format;
        public ComboBox CB_Name;
        public ComboBox CB_Obis;
        public TextBox TB_Value;
        private Panel P_Buttons;
        private Button B_OK;
        private Button B_Cancel;
        private ToolTip toolTip1;

        #endregion

        public FEditParam(string name, string obis, string value)
        {
            InitializeComponent();

            // CB_Name is sorted, so its list is alphabetical; CB_Obis keeps the catalog order.
            CB_Name.Items.AddRange(GetAllParameterNames().ToArray());
            foreach (cParameter p in dicParameter.Values)
                CB_Obis.Items.Add(p.Obis);

            CB_Name.Text = name;
            CB_Obis.Text = obis;
            TB_Value.Text = value;
            // Setting the texts above fires the TextChanged handlers only when a text actually
            // changes. This call makes sure the format, tooltip and colour are set even when
            // nothing changed, for example when everything is empty.
            UpdateFormat();

            // Ableser may only change the value of the date and time rows.
            if (Main.rolle.currentUser == Benutzer.Ableser)
            {
                CB_Name.Enabled = false;
                CB_Obis.Enabled = false;
            }
        }

        /// <summary>
        /// Format und Hinweis zur gewählten Obis-Kennzahl anzeigen, Wert prüfen
        /// </summary>
        private void UpdateFormat()
        {
            string format = GetFormatByObisID(CB_Obis.Text);
            // IsCorrect reads the format from AccessibleDescription, so it must be set before the
            // check below.
            TB_Value.AccessibleDescription = format;
            L_Format.Text = "Format: " + format;
            toolTip1.SetToolTip(TB_Value, GetTooltipByParameterName(CB_Name.Text));
            TB_Value.BackColor = IsCorrect(TB_Value) ? Color.White : Color.Red;
        }

        private void CB_Name_TextChanged(object sender, EventArgs e)
        {
            // Only a complete catalog name updates the Obis. Partly typed or unknown names would
            // otherwise set the Obis to "".
            if (dicParameter.ContainsKey(CB_Name.Text))
                CB_Obis.Text = GetObisIDByParameterName(CB_Name.Text);
            UpdateFormat();
        }

        private void CB_Obis_TextChanged(object sender, EventArgs e)
        {
            string name = GetParameterNameByObisID(CB_Obis.Text);
            // The name is only set when it differs. This stops the two TextChanged handlers from
            // setting each other in a loop, and leaves an unknown Obis alone.
            if (name != "" && name != CB_Name.Text)
                CB_Name.Text = name;
            UpdateFormat();
        }

        private void TB_Value_TextChanged(object sender, EventArgs e)
        {
            TB_Value.BackColor = IsCorrect(TB_Value) ? Color.White : Color.Red;
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // When the value is invalid, DialogResult is not set, so the dialog stays open for
            // correction.
            if (!IsCorrect(TB_Value))
            {
                MessageBox.Show("Der Wert entspricht nicht dem Format " + TB_Value.AccessibleDescription, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TLP = new System.Windows.Forms.TableLayoutPanel();
            this.L_Name = new System.Windows.Forms.Label();
            this.L_Obis = new System.Windows.Forms.Label();
            this.L_Value = new System.Windows.Forms.Label();
            this.L_Format = new System.Windows.Forms.Label();
            this.CB_Name = new System.Windows.Forms.ComboBox();
            this.CB_Obis = new System.Windows.Forms.ComboBox();
            this.TB_Value = new System.Windows.Forms.TextBox();
            this.P_Buttons = new System.Windows.Forms.Panel();
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TLP.SuspendLayout();
            this.P_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP
            // 
            this.TLP.BackColor = System.Drawing.Color.Transparent;
            this.TLP.ColumnCount = 2;
            this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.TLP.Controls.Add(this.L_Name, 0, 0);
            this.TLP.Controls.Add(this.CB_Name, 1, 0);
            this.TLP.Controls.Add(this.L_Obis, 0, 1);
            this.TLP.Controls.Add(this.CB_Obis, 1, 1);
            this.TLP.Controls.Add(this.L_Value, 0, 2);
            this.TLP.Controls.Add(this.TB_Value, 1, 2);
            this.TLP.Controls.Add(this.L_Format, 1, 3);
            this.TLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP.Location = new System.Drawing.Point(10, 10);
            this.TLP.Margin = new System.Windows.Forms.Padding(0);
            this.TLP.Name = "TLP";
            this.TLP.RowCount = 4;
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLP.Size = new System.Drawing.Size(364, 124);
            this.TLP.TabIndex = 0;
            // 
            // L_Name
            // 
            this.L_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Name.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Name.ForeColor = System.Drawing.Color.Black;
            this.L_Name.Name = "L_Name";
            this.L_Name.TabIndex = 10;
            this.L_Name.Text = "Name:";
            this.L_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_Name
            // 
            this.CB_Name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CB_Name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CB_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Name.Font = new System.Drawing.Font("Arial", 10.2F);
            this.CB_Name.FormattingEnabled = true;
            this.CB_Name.Name = "CB_Name";
            this.CB_Name.Sorted = true;
            this.CB_Name.TabIndex = 1;
            this.CB_Name.TextChanged += new System.EventHandler(this.CB_Name_TextChanged);
            // 
            // L_Obis
            // 
            this.L_Obis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Obis.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Obis.ForeColor = System.Drawing.Color.Black;
            this.L_Obis.Name = "L_Obis";
            this.L_Obis.TabIndex = 11;
            this.L_Obis.Text = "Obis:";
            this.L_Obis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_Obis
            // 
            this.CB_Obis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_Obis.Font = new System.Drawing.Font("Arial", 10.2F);
            this.CB_Obis.FormattingEnabled = true;
            this.CB_Obis.Name = "CB_Obis";
            this.CB_Obis.TabIndex = 2;
            this.CB_Obis.TextChanged += new System.EventHandler(this.CB_Obis_TextChanged);
            // 
            // L_Value
            // 
            this.L_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Value.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Value.ForeColor = System.Drawing.Color.Black;
            this.L_Value.Name = "L_Value";
            this.L_Value.TabIndex = 12;
            this.L_Value.Text = "Wert:";
            this.L_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_Value
            // 
            this.TB_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Value.Font = new System.Drawing.Font("Arial", 10.2F);
            this.TB_Value.Name = "TB_Value";
            this.TB_Value.TabIndex = 3;
            this.TB_Value.TextChanged += new System.EventHandler(this.TB_Value_TextChanged);
            // 
            // L_Format
            // 
            this.L_Format.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_Format.Font = new System.Drawing.Font("Arial", 9F);
            this.L_Format.ForeColor = System.Drawing.Color.Black;
            this.L_Format.Name = "L_Format";
            this.L_Format.TabIndex = 13;
            this.L_Format.Text = "Format:";
            this.L_Format.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // P_Buttons
            // 
            this.P_Buttons.BackColor = System.Drawing.Color.Transparent;
            this.P_Buttons.Controls.Add(this.B_Cancel);
            this.P_Buttons.Controls.Add(this.B_OK);
            this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Buttons.Location = new System.Drawing.Point(10, 134);
            this.P_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.P_Buttons.Name = "P_Buttons";
            this.P_Buttons.Size = new System.Drawing.Size(364, 30);
            this.P_Buttons.TabIndex = 10;
            // 
            // B_OK
            // 
            this.B_OK.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_OK.Font = new System.Drawing.Font("Arial", 9F);
            this.B_OK.Location = new System.Drawing.Point(244, 0);
            this.B_OK.Margin = new System.Windows.Forms.Padding(0);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(120, 30);
            this.B_OK.TabIndex = 4;
            this.B_OK.Text = "&OK";
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.B_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Cancel.Font = new System.Drawing.Font("Arial", 9F);
            this.B_Cancel.Location = new System.Drawing.Point(124, 0);
            this.B_Cancel.Margin = new System.Windows.Forms.Padding(0);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(120, 30);
            this.B_Cancel.TabIndex = 5;
            this.B_Cancel.Text = "ABBRECHEN";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // FEditParam
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 174);
            this.Controls.Add(this.TLP);
            this.Controls.Add(this.P_Buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEditParam";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter bearbeiten";
            this.TLP.ResumeLayout(false);
            this.TLP.PerformLayout();
            this.P_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
