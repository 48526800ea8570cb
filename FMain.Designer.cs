using System;
namespace ObdeVik
{
	partial class FMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.MenuLeiste = new System.Windows.Forms.MenuStrip();
            this.MenuDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDateiLaden = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDateiSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSaveView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuComOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.profileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEinzelreadout = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSollmerkmalslisten = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLogbuch = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTagesstandsgang = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuMonatswerte = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHistoricData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTarifzeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tarifierungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTarifProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTarifzeitenU = new System.Windows.Forms.ToolStripMenuItem();
            this.parametrisierungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuParameterRW = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPasswortRW = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuManuellesKommando = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOptionen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuBERTest = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEncode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDecode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCurrentUser = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTestDataToProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGraphTest = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDebugMode = new System.Windows.Forms.ToolStripMenuItem();
            this.P_Status = new System.Windows.Forms.Panel();
            this.L_CountTimeout = new System.Windows.Forms.Label();
            this.L_WARNING = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_CountSelected = new System.Windows.Forms.TextBox();
            this.L_Count = new System.Windows.Forms.Label();
            this.TB_CountTotal = new System.Windows.Forms.TextBox();
            this.L_Job = new System.Windows.Forms.Label();
            this.L_Status = new System.Windows.Forms.Label();
            this.B_Abort = new System.Windows.Forms.Button();
            this.B_Debug = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.B_Save = new System.Windows.Forms.Button();
            this.B_Read = new System.Windows.Forms.Button();
            this.B_Write = new System.Windows.Forms.Button();
            this.B_Load = new System.Windows.Forms.Button();
            this.B_ManualReset = new System.Windows.Forms.Button();
            this.B_MonDelete = new System.Windows.Forms.Button();
            this.B_Filter = new System.Windows.Forms.Button();
            this.P_Body = new System.Windows.Forms.Panel();
            this.TC = new System.Windows.Forms.TabControl();
            this.TP_SMLIST = new System.Windows.Forms.TabPage();
            this.TP_SMARCHIV = new System.Windows.Forms.TabPage();
            this.TP_LOG = new System.Windows.Forms.TabPage();
            this.TP_RLM = new System.Windows.Forms.TabPage();
            this.TP_TARIF = new System.Windows.Forms.TabPage();
            this.TP_TARIFARCHIV = new System.Windows.Forms.TabPage();
            this.TP_DATENARCHIV = new System.Windows.Forms.TabPage();
            this.TP_HISTORY = new System.Windows.Forms.TabPage();
            this.TP_PARAMETER = new System.Windows.Forms.TabPage();
            this.TP_PASSWORT = new System.Windows.Forms.TabPage();
            this.TP_MANUAL = new System.Windows.Forms.TabPage();
            this.P_Head = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.L_Meter = new System.Windows.Forms.Label();
            this.L_Title = new System.Windows.Forms.Label();
            this.L_Tab = new System.Windows.Forms.Label();
            this.P_Menu = new System.Windows.Forms.Panel();
            this.P_Holder = new System.Windows.Forms.Panel();
            this.P_ManReset = new System.Windows.Forms.Panel();
            this.P_MonDelete = new System.Windows.Forms.Panel();
            this.P_Time = new System.Windows.Forms.Panel();
            this.P_To = new System.Windows.Forms.Panel();
            this.DTP_To = new System.Windows.Forms.DateTimePicker();
            this.CHB_To = new System.Windows.Forms.CheckBox();
            this.L_To = new System.Windows.Forms.Label();
            this.P_From = new System.Windows.Forms.Panel();
            this.DTP_From = new System.Windows.Forms.DateTimePicker();
            this.CHB_From = new System.Windows.Forms.CheckBox();
            this.L_From = new System.Windows.Forms.Label();
            this.P_More = new System.Windows.Forms.Panel();
            this.P_Save = new System.Windows.Forms.Panel();
            this.P_Load = new System.Windows.Forms.Panel();
            this.P_Write = new System.Windows.Forms.Panel();
            this.P_Read = new System.Windows.Forms.Panel();
            this.P_Meter = new System.Windows.Forms.Panel();
            this.CB_MeterId = new System.Windows.Forms.ComboBox();
            this.L_MeterId = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuCMS_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCMS_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCMS_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCMS_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuCMS_addline = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCMS_removeline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuCMS_toxml = new System.Windows.Forms.ToolStripMenuItem();
            this.P_AppBackground = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.CHB_UseDB = new System.Windows.Forms.CheckBox();
            this.MenuLeiste.SuspendLayout();
            this.P_Status.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P_Body.SuspendLayout();
            this.TC.SuspendLayout();
            this.P_Head.SuspendLayout();
            this.panel3.SuspendLayout();
            this.P_Menu.SuspendLayout();
            this.P_Holder.SuspendLayout();
            this.P_ManReset.SuspendLayout();
            this.P_MonDelete.SuspendLayout();
            this.P_Time.SuspendLayout();
            this.P_To.SuspendLayout();
            this.P_From.SuspendLayout();
            this.P_More.SuspendLayout();
            this.P_Save.SuspendLayout();
            this.P_Load.SuspendLayout();
            this.P_Write.SuspendLayout();
            this.P_Read.SuspendLayout();
            this.P_Meter.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.CMS.SuspendLayout();
            this.P_AppBackground.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuLeiste
            // 
            this.MenuLeiste.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MenuLeiste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDatei,
            this.profileToolStripMenuItem,
            this.tarifierungToolStripMenuItem,
            this.parametrisierungToolStripMenuItem,
            this.MenuTest});
            this.MenuLeiste.Location = new System.Drawing.Point(0, 0);
            this.MenuLeiste.Name = "MenuLeiste";
            this.MenuLeiste.Size = new System.Drawing.Size(1272, 24);
            this.MenuLeiste.TabIndex = 0;
            this.MenuLeiste.Text = "menuStrip1";
            // 
            // MenuDatei
            // 
            this.MenuDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDateiLaden,
            this.MenuDateiSpeichern,
            this.MenuSaveView,
            this.toolStripSeparator1,
            this.MenuComOptions,
            this.toolStripSeparator2,
            this.MenuInfo,
            this.toolStripSeparator3,
            this.MenuExit});
            this.MenuDatei.Name = "MenuDatei";
            this.MenuDatei.Size = new System.Drawing.Size(46, 20);
            this.MenuDatei.Text = "Datei";
            // 
            // MenuDateiLaden
            // 
            this.MenuDateiLaden.Name = "MenuDateiLaden";
            this.MenuDateiLaden.Size = new System.Drawing.Size(176, 22);
            this.MenuDateiLaden.Text = "Laden";
            this.MenuDateiLaden.Click += new System.EventHandler(this.MenuDateiLaden_Click);
            // 
            // MenuDateiSpeichern
            // 
            this.MenuDateiSpeichern.Name = "MenuDateiSpeichern";
            this.MenuDateiSpeichern.Size = new System.Drawing.Size(176, 22);
            this.MenuDateiSpeichern.Text = "Speichern";
            this.MenuDateiSpeichern.Click += new System.EventHandler(this.MenuDateiSpeichern_Click);
            // 
            // MenuSaveView
            // 
            this.MenuSaveView.Name = "MenuSaveView";
            this.MenuSaveView.Size = new System.Drawing.Size(176, 22);
            this.MenuSaveView.Text = "Ansicht Speichern";
            this.MenuSaveView.Visible = false;
            this.MenuSaveView.Click += new System.EventHandler(this.MenuSaveView_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(173, 6);
            // 
            // MenuComOptions
            // 
            this.MenuComOptions.Name = "MenuComOptions";
            this.MenuComOptions.Size = new System.Drawing.Size(176, 22);
            this.MenuComOptions.Text = "COM Einstellungen";
            this.MenuComOptions.Click += new System.EventHandler(this.MenuComOptions_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // MenuInfo
            // 
            this.MenuInfo.Name = "MenuInfo";
            this.MenuInfo.Size = new System.Drawing.Size(176, 22);
            this.MenuInfo.Text = "SW-Info";
            this.MenuInfo.Click += new System.EventHandler(this.MenuInfo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(173, 6);
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            this.MenuExit.Size = new System.Drawing.Size(176, 22);
            this.MenuExit.Text = "Beenden";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // profileToolStripMenuItem
            // 
            this.profileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEinzelreadout,
            this.MenuSollmerkmalslisten,
            this.MenuLogbuch,
            this.MenuTagesstandsgang,
            this.MenuMonatswerte,
            this.MenuHistoricData,
            this.MenuTarifzeiten});
            this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
            this.profileToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.profileToolStripMenuItem.Text = "Abfragen";
            // 
            // MenuEinzelreadout
            // 
            this.MenuEinzelreadout.Name = "MenuEinzelreadout";
            this.MenuEinzelreadout.Size = new System.Drawing.Size(239, 22);
            this.MenuEinzelreadout.Text = "Einzelabfrage (SM-Liste)";
            this.MenuEinzelreadout.ToolTipText = "Abfrage der Sollmerkmalsliste";
            this.MenuEinzelreadout.Click += new System.EventHandler(this.MenuEinzelreadout_Click);
            // 
            // MenuSollmerkmalslisten
            // 
            this.MenuSollmerkmalslisten.Name = "MenuSollmerkmalslisten";
            this.MenuSollmerkmalslisten.Size = new System.Drawing.Size(239, 22);
            this.MenuSollmerkmalslisten.Text = "Sollmerkmallisten-Archiv";
            this.MenuSollmerkmalslisten.ToolTipText = "Archiv von Einzelabfragen";
            this.MenuSollmerkmalslisten.Click += new System.EventHandler(this.MenuSollmerkmalslisten_Click);
            // 
            // MenuLogbuch
            // 
            this.MenuLogbuch.Name = "MenuLogbuch";
            this.MenuLogbuch.Size = new System.Drawing.Size(239, 22);
            this.MenuLogbuch.Text = "Logbuch";
            this.MenuLogbuch.ToolTipText = "Archiv mit Log-Einträgen";
            this.MenuLogbuch.Click += new System.EventHandler(this.MenuLogbuch_Click);
            // 
            // MenuTagesstandsgang
            // 
            this.MenuTagesstandsgang.Name = "MenuTagesstandsgang";
            this.MenuTagesstandsgang.Size = new System.Drawing.Size(239, 22);
            this.MenuTagesstandsgang.Text = "Tageszählerstandsgang";
            this.MenuTagesstandsgang.ToolTipText = "Archiv von RLM / Viertelstundenwerten";
            this.MenuTagesstandsgang.Click += new System.EventHandler(this.MenuTagesstandsgang_Click);
            // 
            // MenuMonatswerte
            // 
            this.MenuMonatswerte.Name = "MenuMonatswerte";
            this.MenuMonatswerte.Size = new System.Drawing.Size(239, 22);
            this.MenuMonatswerte.Text = "Monatsvorwerte";
            this.MenuMonatswerte.ToolTipText = "Archiv von Monatsvorwerten";
            this.MenuMonatswerte.Click += new System.EventHandler(this.MenuMonatswerte_Click);
            // 
            // MenuHistoricData
            // 
            this.MenuHistoricData.Name = "MenuHistoricData";
            this.MenuHistoricData.Size = new System.Drawing.Size(239, 22);
            this.MenuHistoricData.Text = "Historische Verbrauchsdaten";
            this.MenuHistoricData.ToolTipText = "Archiv von Tagesverbrauchsdaten (Differenzwerte zum Vortag)";
            this.MenuHistoricData.Click += new System.EventHandler(this.MenuHistoricData_Click);
            // 
            // MenuTarifzeiten
            // 
            this.MenuTarifzeiten.Name = "MenuTarifzeiten";
            this.MenuTarifzeiten.Size = new System.Drawing.Size(239, 22);
            this.MenuTarifzeiten.Text = "Tarifzeiten/Umschaltzeitpunkte";
            this.MenuTarifzeiten.ToolTipText = "Archiv von Tarif-Umschaltzeitpunkten";
            this.MenuTarifzeiten.Click += new System.EventHandler(this.MenuTarifzeiten_Click);
            // 
            // tarifierungToolStripMenuItem
            // 
            this.tarifierungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuTarifProgram,
            this.MenuTarifzeitenU});
            this.tarifierungToolStripMenuItem.Name = "tarifierungToolStripMenuItem";
            this.tarifierungToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.tarifierungToolStripMenuItem.Text = "Tarifierung";
            this.tarifierungToolStripMenuItem.ToolTipText = "Archiv von Tarif-Umschaltzeitpunkten";
            // 
            // MenuTarifProgram
            // 
            this.MenuTarifProgram.Name = "MenuTarifProgram";
            this.MenuTarifProgram.Size = new System.Drawing.Size(239, 22);
            this.MenuTarifProgram.Text = "Tarif-Programm";
            this.MenuTarifProgram.ToolTipText = "Tarif-Programm Lesen / Setzen";
            this.MenuTarifProgram.Click += new System.EventHandler(this.MenuTarifProgram_Click);
            // 
            // MenuTarifzeitenU
            // 
            this.MenuTarifzeitenU.Name = "MenuTarifzeitenU";
            this.MenuTarifzeitenU.Size = new System.Drawing.Size(239, 22);
            this.MenuTarifzeitenU.Text = "Tarifzeiten/Umschaltzeitpunkte";
            this.MenuTarifzeitenU.ToolTipText = "Archiv von Tarif-Umschaltzeitpunkten";
            this.MenuTarifzeitenU.Click += new System.EventHandler(this.MenuTarifzeitenU_Click);
            // 
            // parametrisierungToolStripMenuItem
            // 
            this.parametrisierungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuParameterRW,
            this.MenuPasswortRW,
            this.MenuManuellesKommando,
            this.MenuOptionen});
            this.parametrisierungToolStripMenuItem.Name = "parametrisierungToolStripMenuItem";
            this.parametrisierungToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.parametrisierungToolStripMenuItem.Text = "Konfiguration";
            // 
            // MenuParameterRW
            // 
            this.MenuParameterRW.Name = "MenuParameterRW";
            this.MenuParameterRW.Size = new System.Drawing.Size(200, 22);
            this.MenuParameterRW.Text = "Parameter Lesen/Setzen";
            this.MenuParameterRW.ToolTipText = "Konfiguration des Zählers / einzelner ObisIds";
            this.MenuParameterRW.Click += new System.EventHandler(this.MenuParameterRW_Click);
            // 
            // MenuPasswortRW
            // 
            this.MenuPasswortRW.Name = "MenuPasswortRW";
            this.MenuPasswortRW.Size = new System.Drawing.Size(200, 22);
            this.MenuPasswortRW.Text = "Eingabe Passwörter";
            this.MenuPasswortRW.ToolTipText = "Passwörter für die Kommunikation zwischen Tool und Zähler";
            this.MenuPasswortRW.Click += new System.EventHandler(this.MenuPasswortRW_Click);
            // 
            // MenuManuellesKommando
            // 
            this.MenuManuellesKommando.Name = "MenuManuellesKommando";
            this.MenuManuellesKommando.Size = new System.Drawing.Size(200, 22);
            this.MenuManuellesKommando.Text = "Manuelles Kommando";
            this.MenuManuellesKommando.ToolTipText = "Benutzerspezifische Kommandos über die Serielle verschicken";
            this.MenuManuellesKommando.Click += new System.EventHandler(this.MenuManuellesKommando_Click);
            // 
            // MenuOptionen
            // 
            this.MenuOptionen.Name = "MenuOptionen";
            this.MenuOptionen.Size = new System.Drawing.Size(200, 22);
            this.MenuOptionen.Text = "Optionen";
            this.MenuOptionen.Click += new System.EventHandler(this.MenuOptionen_Click);
            // 
            // MenuTest
            // 
            this.MenuTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuBERTest,
            this.MenuEncode,
            this.MenuDecode,
            this.MenuCurrentUser,
            this.MenuTestDataToProfile,
            this.MenuGraphTest,
            this.MenuDebugMode});
            this.MenuTest.Name = "MenuTest";
            this.MenuTest.Size = new System.Drawing.Size(46, 20);
            this.MenuTest.Text = "Tests";
            this.MenuTest.ToolTipText = "Nur für interne Tests";
            this.MenuTest.Visible = false;
            // 
            // MenuBERTest
            // 
            this.MenuBERTest.Name = "MenuBERTest";
            this.MenuBERTest.Size = new System.Drawing.Size(257, 22);
            this.MenuBERTest.Text = "Teste Validierung der BER-Sequenz";
            this.MenuBERTest.ToolTipText = "Prüft BER-Sequenzen, ob diese gültiges Tarif-Programm enthalten";
            this.MenuBERTest.Click += new System.EventHandler(this.MenuBERTest_Click);
            // 
            // MenuEncode
            // 
            this.MenuEncode.Name = "MenuEncode";
            this.MenuEncode.Size = new System.Drawing.Size(257, 22);
            this.MenuEncode.Text = "Test Passwort verschlüsseln";
            this.MenuEncode.ToolTipText = "Klartext Passwort so verschlüsseln, wie es in der Datenbank abelegt werden würde";
            this.MenuEncode.Click += new System.EventHandler(this.MenuEncode_Click);
            // 
            // MenuDecode
            // 
            this.MenuDecode.Name = "MenuDecode";
            this.MenuDecode.Size = new System.Drawing.Size(257, 22);
            this.MenuDecode.Text = "Test Passwort entschlüsseln";
            this.MenuDecode.ToolTipText = "Datenbank Passwort entschlüsseln";
            this.MenuDecode.Click += new System.EventHandler(this.MenuDecode_Click);
            // 
            // MenuCurrentUser
            // 
            this.MenuCurrentUser.Name = "MenuCurrentUser";
            this.MenuCurrentUser.Size = new System.Drawing.Size(257, 22);
            this.MenuCurrentUser.Text = "Benutzerwechsel";
            this.MenuCurrentUser.ToolTipText = "Wechseln der Benutzerrolle - für Ansichtstests";
            this.MenuCurrentUser.Click += new System.EventHandler(this.MenuCurrentUser_Click);
            // 
            // MenuTestDataToProfile
            // 
            this.MenuTestDataToProfile.Name = "MenuTestDataToProfile";
            this.MenuTestDataToProfile.Size = new System.Drawing.Size(257, 22);
            this.MenuTestDataToProfile.Text = "Daten an Profilanischt übergeben";
            this.MenuTestDataToProfile.ToolTipText = "Simuliert den Callback der seriellen Ausgabe an die UI";
            this.MenuTestDataToProfile.Click += new System.EventHandler(this.MenuTestDataToProfile_Click);
            // 
            // MenuGraphTest
            // 
            this.MenuGraphTest.Name = "MenuGraphTest";
            this.MenuGraphTest.Size = new System.Drawing.Size(257, 22);
            this.MenuGraphTest.Text = "Graph";
            this.MenuGraphTest.Visible = false;
            this.MenuGraphTest.Click += new System.EventHandler(this.MenuGraphTest_Click);
            // 
            // MenuDebugMode
            // 
            this.MenuDebugMode.Name = "MenuDebugMode";
            this.MenuDebugMode.Size = new System.Drawing.Size(257, 22);
            this.MenuDebugMode.Text = "DEBUG_MODE";
            this.MenuDebugMode.Click += new System.EventHandler(this.MenuDebugMode_Click);
            // 
            // P_Status
            // 
            this.P_Status.BackColor = System.Drawing.SystemColors.Control;
            this.P_Status.Controls.Add(this.L_CountTimeout);
            this.P_Status.Controls.Add(this.L_WARNING);
            this.P_Status.Controls.Add(this.panel1);
            this.P_Status.Controls.Add(this.L_Job);
            this.P_Status.Controls.Add(this.L_Status);
            this.P_Status.Controls.Add(this.B_Abort);
            this.P_Status.Controls.Add(this.B_Debug);
            this.P_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Status.Location = new System.Drawing.Point(0, 806);
            this.P_Status.Name = "P_Status";
            this.P_Status.Padding = new System.Windows.Forms.Padding(3, 1, 1, 3);
            this.P_Status.Size = new System.Drawing.Size(1272, 24);
            this.P_Status.TabIndex = 1;
            // 
            // L_CountTimeout
            // 
            this.L_CountTimeout.AccessibleName = "Response Timeouts";
            this.L_CountTimeout.AutoSize = true;
            this.L_CountTimeout.BackColor = System.Drawing.Color.Orange;
            this.L_CountTimeout.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_CountTimeout.ForeColor = System.Drawing.Color.Navy;
            this.L_CountTimeout.Location = new System.Drawing.Point(848, 1);
            this.L_CountTimeout.Name = "L_CountTimeout";
            this.L_CountTimeout.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_CountTimeout.Size = new System.Drawing.Size(110, 16);
            this.L_CountTimeout.TabIndex = 0;
            this.L_CountTimeout.Text = "5 Response Timeouts";
            this.L_CountTimeout.Visible = false;
            // 
            // L_WARNING
            // 
            this.L_WARNING.AutoSize = true;
            this.L_WARNING.BackColor = System.Drawing.Color.Yellow;
            this.L_WARNING.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_WARNING.ForeColor = System.Drawing.Color.Navy;
            this.L_WARNING.Location = new System.Drawing.Point(509, 1);
            this.L_WARNING.Name = "L_WARNING";
            this.L_WARNING.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_WARNING.Size = new System.Drawing.Size(339, 16);
            this.L_WARNING.TabIndex = 18;
            this.L_WARNING.Text = "Vorgang nicht erfolgreich, evtl. reicht verwendetes Passwort nicht aus!";
            this.L_WARNING.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.TB_CountSelected);
            this.panel1.Controls.Add(this.L_Count);
            this.panel1.Controls.Add(this.TB_CountTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1121, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 20);
            this.panel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label1.Size = new System.Drawing.Size(61, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "ausgewählt";
            // 
            // TB_CountSelected
            // 
            this.TB_CountSelected.Dock = System.Windows.Forms.DockStyle.Right;
            this.TB_CountSelected.Location = new System.Drawing.Point(60, 0);
            this.TB_CountSelected.Name = "TB_CountSelected";
            this.TB_CountSelected.ReadOnly = true;
            this.TB_CountSelected.Size = new System.Drawing.Size(40, 20);
            this.TB_CountSelected.TabIndex = 14;
            // 
            // L_Count
            // 
            this.L_Count.Dock = System.Windows.Forms.DockStyle.Right;
            this.L_Count.Location = new System.Drawing.Point(100, 0);
            this.L_Count.Name = "L_Count";
            this.L_Count.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Count.Size = new System.Drawing.Size(10, 20);
            this.L_Count.TabIndex = 13;
            this.L_Count.Text = "/";
            // 
            // TB_CountTotal
            // 
            this.TB_CountTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.TB_CountTotal.Location = new System.Drawing.Point(110, 0);
            this.TB_CountTotal.Name = "TB_CountTotal";
            this.TB_CountTotal.ReadOnly = true;
            this.TB_CountTotal.Size = new System.Drawing.Size(40, 20);
            this.TB_CountTotal.TabIndex = 15;
            // 
            // L_Job
            // 
            this.L_Job.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Job.Location = new System.Drawing.Point(215, 1);
            this.L_Job.Name = "L_Job";
            this.L_Job.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Job.Size = new System.Drawing.Size(294, 20);
            this.L_Job.TabIndex = 11;
            this.L_Job.Text = "Job";
            // 
            // L_Status
            // 
            this.L_Status.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Status.Location = new System.Drawing.Point(45, 1);
            this.L_Status.Name = "L_Status";
            this.L_Status.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.L_Status.Size = new System.Drawing.Size(170, 20);
            this.L_Status.TabIndex = 5;
            this.L_Status.Text = "Status";
            // 
            // B_Abort
            // 
            this.B_Abort.BackColor = System.Drawing.Color.White;
            this.B_Abort.Dock = System.Windows.Forms.DockStyle.Left;
            this.B_Abort.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.B_Abort.FlatAppearance.BorderSize = 2;
            this.B_Abort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.B_Abort.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Abort.ForeColor = System.Drawing.Color.Black;
            this.B_Abort.Location = new System.Drawing.Point(23, 1);
            this.B_Abort.Name = "B_Abort";
            this.B_Abort.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.B_Abort.Size = new System.Drawing.Size(22, 20);
            this.B_Abort.TabIndex = 17;
            this.B_Abort.Text = "X";
            this.toolTip.SetToolTip(this.B_Abort, "Abfrage abbrechen");
            this.B_Abort.UseCompatibleTextRendering = true;
            this.B_Abort.UseVisualStyleBackColor = false;
            this.B_Abort.Visible = false;
            this.B_Abort.Click += new System.EventHandler(this.B_Abort_Click);
            // 
            // B_Debug
            // 
            this.B_Debug.BackColor = System.Drawing.SystemColors.ControlDark;
            this.B_Debug.Dock = System.Windows.Forms.DockStyle.Left;
            this.B_Debug.FlatAppearance.BorderSize = 0;
            this.B_Debug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.B_Debug.Location = new System.Drawing.Point(3, 1);
            this.B_Debug.Name = "B_Debug";
            this.B_Debug.Size = new System.Drawing.Size(20, 20);
            this.B_Debug.TabIndex = 10;
            this.toolTip.SetToolTip(this.B_Debug, "Status der seriellen Schnittstelle. Anklicken zum Anzeigen der Datenübertragung.");
            this.B_Debug.UseVisualStyleBackColor = false;
            this.B_Debug.Click += new System.EventHandler(this.B_Debug_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 200;
            // 
            // B_Save
            // 
            this.B_Save.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Save.ForeColor = System.Drawing.Color.Black;
            this.B_Save.Location = new System.Drawing.Point(0, 14);
            this.B_Save.Margin = new System.Windows.Forms.Padding(0);
            this.B_Save.Name = "B_Save";
            this.B_Save.Size = new System.Drawing.Size(120, 25);
            this.B_Save.TabIndex = 4;
            this.B_Save.Text = "DATEI SPEICHERN";
            this.toolTip.SetToolTip(this.B_Save, "Werte in Datei speichern");
            this.B_Save.UseVisualStyleBackColor = false;
            this.B_Save.Click += new System.EventHandler(this.B_Save_Click);
            // 
            // B_Read
            // 
            this.B_Read.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Read.ForeColor = System.Drawing.Color.Black;
            this.B_Read.Location = new System.Drawing.Point(0, 14);
            this.B_Read.Margin = new System.Windows.Forms.Padding(0);
            this.B_Read.Name = "B_Read";
            this.B_Read.Size = new System.Drawing.Size(100, 25);
            this.B_Read.TabIndex = 4;
            this.B_Read.Text = "LESEN";
            this.toolTip.SetToolTip(this.B_Read, "Werte aus dem Zähler lesen");
            this.B_Read.UseVisualStyleBackColor = false;
            this.B_Read.Click += new System.EventHandler(this.B_Read_Click);
            // 
            // B_Write
            // 
            this.B_Write.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Write.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Write.ForeColor = System.Drawing.Color.Black;
            this.B_Write.Location = new System.Drawing.Point(0, 14);
            this.B_Write.Margin = new System.Windows.Forms.Padding(0);
            this.B_Write.Name = "B_Write";
            this.B_Write.Size = new System.Drawing.Size(100, 25);
            this.B_Write.TabIndex = 4;
            this.B_Write.Text = "SCHREIBEN";
            this.toolTip.SetToolTip(this.B_Write, "Werte zum Zähler übertragen");
            this.B_Write.UseVisualStyleBackColor = false;
            this.B_Write.Click += new System.EventHandler(this.B_Write_Click);
            // 
            // B_Load
            // 
            this.B_Load.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Load.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Load.ForeColor = System.Drawing.Color.Black;
            this.B_Load.Location = new System.Drawing.Point(0, 14);
            this.B_Load.Margin = new System.Windows.Forms.Padding(0);
            this.B_Load.Name = "B_Load";
            this.B_Load.Size = new System.Drawing.Size(100, 25);
            this.B_Load.TabIndex = 4;
            this.B_Load.Text = "DATEI LADEN";
            this.toolTip.SetToolTip(this.B_Load, "Werte aus Datei laden");
            this.B_Load.UseVisualStyleBackColor = false;
            this.B_Load.Click += new System.EventHandler(this.B_Load_Click);
            // 
            // B_ManualReset
            // 
            this.B_ManualReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_ManualReset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ManualReset.ForeColor = System.Drawing.Color.Black;
            this.B_ManualReset.Location = new System.Drawing.Point(0, 14);
            this.B_ManualReset.Margin = new System.Windows.Forms.Padding(0);
            this.B_ManualReset.Name = "B_ManualReset";
            this.B_ManualReset.Size = new System.Drawing.Size(196, 25);
            this.B_ManualReset.TabIndex = 4;
            this.B_ManualReset.Text = "MANUELLE RÜCKSTELLUNG";
            this.toolTip.SetToolTip(this.B_ManualReset, "Abrechnungszeitraum manuell schließen");
            this.B_ManualReset.UseVisualStyleBackColor = false;
            this.B_ManualReset.Click += new System.EventHandler(this.B_ManualReset_Click);
            // 
            // B_MonDelete
            // 
            this.B_MonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_MonDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_MonDelete.ForeColor = System.Drawing.Color.Black;
            this.B_MonDelete.Location = new System.Drawing.Point(0, 14);
            this.B_MonDelete.Margin = new System.Windows.Forms.Padding(0);
            this.B_MonDelete.Name = "B_MonDelete";
            this.B_MonDelete.Size = new System.Drawing.Size(196, 25);
            this.B_MonDelete.TabIndex = 4;
            this.B_MonDelete.Text = "MONATSVORWERTE LÖSCHEN";
            this.toolTip.SetToolTip(this.B_MonDelete, "löscht alle Monatsvorwerte vom Zähler");
            this.B_MonDelete.UseVisualStyleBackColor = false;
            this.B_MonDelete.Click += new System.EventHandler(this.B_Delete_Click);
            // 
            // B_Filter
            // 
            this.B_Filter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_Filter.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.B_Filter.Location = new System.Drawing.Point(0, 14);
            this.B_Filter.Margin = new System.Windows.Forms.Padding(0);
            this.B_Filter.Name = "B_Filter";
            this.B_Filter.Size = new System.Drawing.Size(30, 25);
            this.B_Filter.TabIndex = 25;
            this.B_Filter.Text = "Ø";
            this.toolTip.SetToolTip(this.B_Filter, "Filter Anzeigen/Verbergen");
            this.B_Filter.UseVisualStyleBackColor = true;
            this.B_Filter.Click += new System.EventHandler(this.B_Filter_Click);
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.TC);
            this.P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Body.Location = new System.Drawing.Point(0, 0);
            this.P_Body.Margin = new System.Windows.Forms.Padding(0);
            this.P_Body.Name = "P_Body";
            this.P_Body.Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
            this.P_Body.Size = new System.Drawing.Size(1272, 782);
            this.P_Body.TabIndex = 2;
            // 
            // TC
            // 
            this.TC.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TC.Controls.Add(this.TP_SMLIST);
            this.TC.Controls.Add(this.TP_SMARCHIV);
            this.TC.Controls.Add(this.TP_LOG);
            this.TC.Controls.Add(this.TP_RLM);
            this.TC.Controls.Add(this.TP_TARIF);
            this.TC.Controls.Add(this.TP_TARIFARCHIV);
            this.TC.Controls.Add(this.TP_DATENARCHIV);
            this.TC.Controls.Add(this.TP_HISTORY);
            this.TC.Controls.Add(this.TP_PARAMETER);
            this.TC.Controls.Add(this.TP_PASSWORT);
            this.TC.Controls.Add(this.TP_MANUAL);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TC.Location = new System.Drawing.Point(0, 35);
            this.TC.Margin = new System.Windows.Forms.Padding(0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1272, 747);
            this.TC.TabIndex = 4;
            this.TC.TabStop = false;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // TP_SMLIST
            // 
            this.TP_SMLIST.Location = new System.Drawing.Point(4, 29);
            this.TP_SMLIST.Margin = new System.Windows.Forms.Padding(0);
            this.TP_SMLIST.Name = "TP_SMLIST";
            this.TP_SMLIST.Size = new System.Drawing.Size(1264, 714);
            this.TP_SMLIST.TabIndex = 1;
            this.TP_SMLIST.Text = "Einzelabfrage (SM-Liste)";
            this.TP_SMLIST.UseVisualStyleBackColor = true;
            // 
            // TP_SMARCHIV
            // 
            this.TP_SMARCHIV.Location = new System.Drawing.Point(4, 29);
            this.TP_SMARCHIV.Margin = new System.Windows.Forms.Padding(0);
            this.TP_SMARCHIV.Name = "TP_SMARCHIV";
            this.TP_SMARCHIV.Size = new System.Drawing.Size(1264, 714);
            this.TP_SMARCHIV.TabIndex = 0;
            this.TP_SMARCHIV.Text = "SM-ARCHIV";
            this.TP_SMARCHIV.UseVisualStyleBackColor = true;
            // 
            // TP_LOG
            // 
            this.TP_LOG.Location = new System.Drawing.Point(4, 29);
            this.TP_LOG.Margin = new System.Windows.Forms.Padding(0);
            this.TP_LOG.Name = "TP_LOG";
            this.TP_LOG.Size = new System.Drawing.Size(1264, 714);
            this.TP_LOG.TabIndex = 2;
            this.TP_LOG.Text = "LOG";
            this.TP_LOG.UseVisualStyleBackColor = true;
            // 
            // TP_RLM
            // 
            this.TP_RLM.Location = new System.Drawing.Point(4, 29);
            this.TP_RLM.Margin = new System.Windows.Forms.Padding(0);
            this.TP_RLM.Name = "TP_RLM";
            this.TP_RLM.Size = new System.Drawing.Size(1264, 714);
            this.TP_RLM.TabIndex = 3;
            this.TP_RLM.Text = "TAGESZÄHLERSTANDSGANG";
            this.TP_RLM.UseVisualStyleBackColor = true;
            // 
            // TP_TARIF
            // 
            this.TP_TARIF.Location = new System.Drawing.Point(4, 29);
            this.TP_TARIF.Margin = new System.Windows.Forms.Padding(0);
            this.TP_TARIF.Name = "TP_TARIF";
            this.TP_TARIF.Size = new System.Drawing.Size(1264, 714);
            this.TP_TARIF.TabIndex = 4;
            this.TP_TARIF.Text = "TARIF-PROGRAMM";
            this.TP_TARIF.UseVisualStyleBackColor = true;
            // 
            // TP_TARIFARCHIV
            // 
            this.TP_TARIFARCHIV.Location = new System.Drawing.Point(4, 29);
            this.TP_TARIFARCHIV.Margin = new System.Windows.Forms.Padding(0);
            this.TP_TARIFARCHIV.Name = "TP_TARIFARCHIV";
            this.TP_TARIFARCHIV.Size = new System.Drawing.Size(1264, 714);
            this.TP_TARIFARCHIV.TabIndex = 9;
            this.TP_TARIFARCHIV.Text = "TARIF-ZEITEN";
            this.TP_TARIFARCHIV.UseVisualStyleBackColor = true;
            // 
            // TP_DATENARCHIV
            // 
            this.TP_DATENARCHIV.Location = new System.Drawing.Point(4, 29);
            this.TP_DATENARCHIV.Margin = new System.Windows.Forms.Padding(0);
            this.TP_DATENARCHIV.Name = "TP_DATENARCHIV";
            this.TP_DATENARCHIV.Size = new System.Drawing.Size(1264, 714);
            this.TP_DATENARCHIV.TabIndex = 7;
            this.TP_DATENARCHIV.Text = "DATEN-ARCHIV";
            this.TP_DATENARCHIV.UseVisualStyleBackColor = true;
            // 
            // TP_HISTORY
            // 
            this.TP_HISTORY.Location = new System.Drawing.Point(4, 29);
            this.TP_HISTORY.Margin = new System.Windows.Forms.Padding(0);
            this.TP_HISTORY.Name = "TP_HISTORY";
            this.TP_HISTORY.Size = new System.Drawing.Size(1264, 714);
            this.TP_HISTORY.TabIndex = 8;
            this.TP_HISTORY.Text = "HISTORISCHE-DATEN";
            this.TP_HISTORY.UseVisualStyleBackColor = true;
            // 
            // TP_PARAMETER
            // 
            this.TP_PARAMETER.Location = new System.Drawing.Point(4, 29);
            this.TP_PARAMETER.Margin = new System.Windows.Forms.Padding(0);
            this.TP_PARAMETER.Name = "TP_PARAMETER";
            this.TP_PARAMETER.Size = new System.Drawing.Size(1264, 714);
            this.TP_PARAMETER.TabIndex = 11;
            this.TP_PARAMETER.Text = "PARAMETER";
            this.TP_PARAMETER.UseVisualStyleBackColor = true;
            // 
            // TP_PASSWORT
            // 
            this.TP_PASSWORT.Location = new System.Drawing.Point(4, 29);
            this.TP_PASSWORT.Margin = new System.Windows.Forms.Padding(0);
            this.TP_PASSWORT.Name = "TP_PASSWORT";
            this.TP_PASSWORT.Size = new System.Drawing.Size(1264, 714);
            this.TP_PASSWORT.TabIndex = 10;
            this.TP_PASSWORT.Text = "PASSWORT";
            this.TP_PASSWORT.UseVisualStyleBackColor = true;
            // 
            // TP_MANUAL
            // 
            this.TP_MANUAL.Location = new System.Drawing.Point(4, 29);
            this.TP_MANUAL.Margin = new System.Windows.Forms.Padding(0);
            this.TP_MANUAL.Name = "TP_MANUAL";
            this.TP_MANUAL.Size = new System.Drawing.Size(1264, 714);
            this.TP_MANUAL.TabIndex = 12;
            this.TP_MANUAL.Text = "MANUELLES KOMMANDO";
            this.TP_MANUAL.UseVisualStyleBackColor = true;
            // 
            // P_Head
            // 
            this.P_Head.BackColor = System.Drawing.Color.Black;
            this.P_Head.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_Head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Head.Controls.Add(this.panel3);
            this.P_Head.Controls.Add(this.panel2);
            this.P_Head.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Head.Location = new System.Drawing.Point(0, 0);
            this.P_Head.Name = "P_Head";
            this.P_Head.Padding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.P_Head.Size = new System.Drawing.Size(1272, 60);
            this.P_Head.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.L_Meter);
            this.panel3.Controls.Add(this.L_Title);
            this.panel3.Controls.Add(this.L_Tab);
            this.panel3.Controls.Add(this.P_Menu);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(2, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel3.Size = new System.Drawing.Size(1070, 58);
            this.panel3.TabIndex = 1;
            // 
            // L_Meter
            // 
            this.L_Meter.AutoSize = true;
            this.L_Meter.BackColor = System.Drawing.Color.Transparent;
            this.L_Meter.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Meter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Meter.ForeColor = System.Drawing.Color.LightGreen;
            this.L_Meter.Location = new System.Drawing.Point(104, 2);
            this.L_Meter.Name = "L_Meter";
            this.L_Meter.Size = new System.Drawing.Size(0, 18);
            this.L_Meter.TabIndex = 4;
            // 
            // L_Title
            // 
            this.L_Title.AutoSize = true;
            this.L_Title.BackColor = System.Drawing.Color.Transparent;
            this.L_Title.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Title.ForeColor = System.Drawing.Color.AliceBlue;
            this.L_Title.Location = new System.Drawing.Point(104, 2);
            this.L_Title.Name = "L_Title";
            this.L_Title.Size = new System.Drawing.Size(0, 18);
            this.L_Title.TabIndex = 1;
            // 
            // L_Tab
            // 
            this.L_Tab.AutoSize = true;
            this.L_Tab.BackColor = System.Drawing.Color.Transparent;
            this.L_Tab.Dock = System.Windows.Forms.DockStyle.Left;
            this.L_Tab.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Tab.ForeColor = System.Drawing.Color.MintCream;
            this.L_Tab.Location = new System.Drawing.Point(0, 2);
            this.L_Tab.Name = "L_Tab";
            this.L_Tab.Size = new System.Drawing.Size(104, 18);
            this.L_Tab.TabIndex = 3;
            this.L_Tab.Text = "Einzelabfrage";
            // 
            // P_Menu
            // 
            this.P_Menu.BackColor = System.Drawing.Color.Transparent;
            this.P_Menu.Controls.Add(this.P_Holder);
            this.P_Menu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Menu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.P_Menu.ForeColor = System.Drawing.Color.Black;
            this.P_Menu.Location = new System.Drawing.Point(0, 20);
            this.P_Menu.Margin = new System.Windows.Forms.Padding(0);
            this.P_Menu.Name = "P_Menu";
            this.P_Menu.Size = new System.Drawing.Size(1070, 38);
            this.P_Menu.TabIndex = 2;
            // 
            // P_Holder
            // 
            this.P_Holder.Controls.Add(this.P_ManReset);
            this.P_Holder.Controls.Add(this.P_MonDelete);
            this.P_Holder.Controls.Add(this.P_Time);
            this.P_Holder.Controls.Add(this.P_More);
            this.P_Holder.Controls.Add(this.P_Save);
            this.P_Holder.Controls.Add(this.P_Load);
            this.P_Holder.Controls.Add(this.P_Write);
            this.P_Holder.Controls.Add(this.P_Read);
            this.P_Holder.Controls.Add(this.P_Meter);
            this.P_Holder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Holder.Location = new System.Drawing.Point(0, 0);
            this.P_Holder.Name = "P_Holder";
            this.P_Holder.Size = new System.Drawing.Size(1070, 38);
            this.P_Holder.TabIndex = 29;
            // 
            // P_ManReset
            // 
            this.P_ManReset.Controls.Add(this.B_ManualReset);
            this.P_ManReset.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_ManReset.Location = new System.Drawing.Point(1066, 0);
            this.P_ManReset.Margin = new System.Windows.Forms.Padding(0);
            this.P_ManReset.Name = "P_ManReset";
            this.P_ManReset.Size = new System.Drawing.Size(196, 38);
            this.P_ManReset.TabIndex = 30;
            this.P_ManReset.Visible = false;
            // 
            // P_MonDelete
            // 
            this.P_MonDelete.Controls.Add(this.B_MonDelete);
            this.P_MonDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_MonDelete.Location = new System.Drawing.Point(870, 0);
            this.P_MonDelete.Margin = new System.Windows.Forms.Padding(0);
            this.P_MonDelete.Name = "P_MonDelete";
            this.P_MonDelete.Size = new System.Drawing.Size(196, 38);
            this.P_MonDelete.TabIndex = 27;
            this.P_MonDelete.Visible = false;
            // 
            // P_Time
            // 
            this.P_Time.AutoSize = true;
            this.P_Time.Controls.Add(this.P_To);
            this.P_Time.Controls.Add(this.P_From);
            this.P_Time.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Time.Location = new System.Drawing.Point(570, 0);
            this.P_Time.Name = "P_Time";
            this.P_Time.Size = new System.Drawing.Size(300, 38);
            this.P_Time.TabIndex = 25;
            this.P_Time.Visible = false;
            // 
            // P_To
            // 
            this.P_To.Controls.Add(this.DTP_To);
            this.P_To.Controls.Add(this.CHB_To);
            this.P_To.Controls.Add(this.L_To);
            this.P_To.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_To.ForeColor = System.Drawing.Color.Black;
            this.P_To.Location = new System.Drawing.Point(150, 0);
            this.P_To.Margin = new System.Windows.Forms.Padding(0);
            this.P_To.Name = "P_To";
            this.P_To.Size = new System.Drawing.Size(150, 38);
            this.P_To.TabIndex = 26;
            this.P_To.Visible = false;
            // 
            // DTP_To
            // 
            this.DTP_To.Checked = false;
            this.DTP_To.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_To.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTP_To.Enabled = false;
            this.DTP_To.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTP_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_To.Location = new System.Drawing.Point(15, 15);
            this.DTP_To.Margin = new System.Windows.Forms.Padding(0);
            this.DTP_To.MaxDate = new System.DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_To.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_To.Name = "DTP_To";
            this.DTP_To.Size = new System.Drawing.Size(135, 21);
            this.DTP_To.TabIndex = 26;
            this.DTP_To.Tag = "timestamp";
            // 
            // CHB_To
            // 
            this.CHB_To.AutoSize = true;
            this.CHB_To.Dock = System.Windows.Forms.DockStyle.Left;
            this.CHB_To.Location = new System.Drawing.Point(0, 15);
            this.CHB_To.Name = "CHB_To";
            this.CHB_To.Size = new System.Drawing.Size(15, 23);
            this.CHB_To.TabIndex = 27;
            this.CHB_To.UseVisualStyleBackColor = true;
            this.CHB_To.CheckedChanged += new System.EventHandler(this.CHB_To_CheckedChanged);
            // 
            // L_To
            // 
            this.L_To.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_To.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_To.ForeColor = System.Drawing.Color.White;
            this.L_To.Location = new System.Drawing.Point(0, 0);
            this.L_To.Margin = new System.Windows.Forms.Padding(0);
            this.L_To.Name = "L_To";
            this.L_To.Size = new System.Drawing.Size(150, 15);
            this.L_To.TabIndex = 25;
            this.L_To.Text = "Bis:";
            // 
            // P_From
            // 
            this.P_From.Controls.Add(this.DTP_From);
            this.P_From.Controls.Add(this.CHB_From);
            this.P_From.Controls.Add(this.L_From);
            this.P_From.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_From.Location = new System.Drawing.Point(0, 0);
            this.P_From.Margin = new System.Windows.Forms.Padding(0);
            this.P_From.Name = "P_From";
            this.P_From.Size = new System.Drawing.Size(150, 38);
            this.P_From.TabIndex = 23;
            this.P_From.Visible = false;
            // 
            // DTP_From
            // 
            this.DTP_From.Checked = false;
            this.DTP_From.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTP_From.Enabled = false;
            this.DTP_From.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTP_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_From.Location = new System.Drawing.Point(15, 15);
            this.DTP_From.Margin = new System.Windows.Forms.Padding(0);
            this.DTP_From.MaxDate = new System.DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_From.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_From.Name = "DTP_From";
            this.DTP_From.Size = new System.Drawing.Size(135, 21);
            this.DTP_From.TabIndex = 23;
            this.DTP_From.Tag = "timestamp";
            // 
            // CHB_From
            // 
            this.CHB_From.AutoSize = true;
            this.CHB_From.Dock = System.Windows.Forms.DockStyle.Left;
            this.CHB_From.Location = new System.Drawing.Point(0, 15);
            this.CHB_From.Name = "CHB_From";
            this.CHB_From.Size = new System.Drawing.Size(15, 23);
            this.CHB_From.TabIndex = 24;
            this.CHB_From.UseVisualStyleBackColor = true;
            this.CHB_From.CheckedChanged += new System.EventHandler(this.CHB_From_CheckedChanged);
            // 
            // L_From
            // 
            this.L_From.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_From.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_From.ForeColor = System.Drawing.Color.White;
            this.L_From.Location = new System.Drawing.Point(0, 0);
            this.L_From.Margin = new System.Windows.Forms.Padding(0);
            this.L_From.Name = "L_From";
            this.L_From.Size = new System.Drawing.Size(150, 15);
            this.L_From.TabIndex = 22;
            this.L_From.Text = "Von:";
            // 
            // P_More
            // 
            this.P_More.Controls.Add(this.B_Filter);
            this.P_More.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_More.Location = new System.Drawing.Point(540, 0);
            this.P_More.Margin = new System.Windows.Forms.Padding(0);
            this.P_More.Name = "P_More";
            this.P_More.Size = new System.Drawing.Size(30, 38);
            this.P_More.TabIndex = 25;
            // 
            // P_Save
            // 
            this.P_Save.Controls.Add(this.B_Save);
            this.P_Save.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Save.Location = new System.Drawing.Point(420, 0);
            this.P_Save.Margin = new System.Windows.Forms.Padding(0);
            this.P_Save.Name = "P_Save";
            this.P_Save.Size = new System.Drawing.Size(120, 38);
            this.P_Save.TabIndex = 6;
            this.P_Save.Visible = false;
            // 
            // P_Load
            // 
            this.P_Load.Controls.Add(this.B_Load);
            this.P_Load.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Load.Location = new System.Drawing.Point(320, 0);
            this.P_Load.Margin = new System.Windows.Forms.Padding(0);
            this.P_Load.Name = "P_Load";
            this.P_Load.Size = new System.Drawing.Size(100, 38);
            this.P_Load.TabIndex = 29;
            this.P_Load.Visible = false;
            // 
            // P_Write
            // 
            this.P_Write.Controls.Add(this.B_Write);
            this.P_Write.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Write.Location = new System.Drawing.Point(220, 0);
            this.P_Write.Margin = new System.Windows.Forms.Padding(0);
            this.P_Write.Name = "P_Write";
            this.P_Write.Size = new System.Drawing.Size(100, 38);
            this.P_Write.TabIndex = 28;
            this.P_Write.Visible = false;
            // 
            // P_Read
            // 
            this.P_Read.Controls.Add(this.B_Read);
            this.P_Read.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Read.Location = new System.Drawing.Point(120, 0);
            this.P_Read.Margin = new System.Windows.Forms.Padding(0);
            this.P_Read.Name = "P_Read";
            this.P_Read.Size = new System.Drawing.Size(100, 38);
            this.P_Read.TabIndex = 3;
            // 
            // P_Meter
            // 
            this.P_Meter.Controls.Add(this.CB_MeterId);
            this.P_Meter.Controls.Add(this.L_MeterId);
            this.P_Meter.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Meter.Location = new System.Drawing.Point(0, 0);
            this.P_Meter.Margin = new System.Windows.Forms.Padding(0);
            this.P_Meter.Name = "P_Meter";
            this.P_Meter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.P_Meter.Size = new System.Drawing.Size(120, 38);
            this.P_Meter.TabIndex = 4;
            // 
            // CB_MeterId
            // 
            this.CB_MeterId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CB_MeterId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CB_MeterId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CB_MeterId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_MeterId.FormattingEnabled = true;
            this.CB_MeterId.Location = new System.Drawing.Point(0, 15);
            this.CB_MeterId.Margin = new System.Windows.Forms.Padding(0);
            this.CB_MeterId.Name = "CB_MeterId";
            this.CB_MeterId.Size = new System.Drawing.Size(120, 24);
            this.CB_MeterId.TabIndex = 5;
            this.CB_MeterId.Tag = "swt-id";
            this.CB_MeterId.TextChanged += new System.EventHandler(this.CB_MeterId_TextChanged);
            // 
            // L_MeterId
            // 
            this.L_MeterId.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_MeterId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MeterId.ForeColor = System.Drawing.Color.White;
            this.L_MeterId.Location = new System.Drawing.Point(0, 0);
            this.L_MeterId.Margin = new System.Windows.Forms.Padding(0);
            this.L_MeterId.Name = "L_MeterId";
            this.L_MeterId.Size = new System.Drawing.Size(120, 15);
            this.L_MeterId.TabIndex = 4;
            this.L_MeterId.Text = "Zählernummer:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(1072, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel2.Size = new System.Drawing.Size(200, 58);
            this.panel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ObdeVik.Properties.Resources.Logo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 55);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // CMS
            // 
            this.CMS.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCMS_cut,
            this.MenuCMS_copy,
            this.MenuCMS_paste,
            this.MenuCMS_delete,
            this.toolStripSeparator4,
            this.MenuCMS_addline,
            this.MenuCMS_removeline,
            this.toolStripSeparator5,
            this.MenuCMS_toxml});
            this.CMS.Name = "CMS";
            this.CMS.Size = new System.Drawing.Size(210, 170);
            // 
            // MenuCMS_cut
            // 
            this.MenuCMS_cut.Name = "MenuCMS_cut";
            this.MenuCMS_cut.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_cut.Text = "Ausschneiden        Strg+X";
            this.MenuCMS_cut.Click += new System.EventHandler(this.MenuCMS_cut_Click);
            // 
            // MenuCMS_copy
            // 
            this.MenuCMS_copy.Name = "MenuCMS_copy";
            this.MenuCMS_copy.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_copy.Text = "Kopieren                 Strg+C";
            this.MenuCMS_copy.Click += new System.EventHandler(this.MenuCMS_copy_Click);
            // 
            // MenuCMS_paste
            // 
            this.MenuCMS_paste.Name = "MenuCMS_paste";
            this.MenuCMS_paste.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_paste.Text = "Einfügen                 Strg+V";
            this.MenuCMS_paste.Click += new System.EventHandler(this.MenuCMS_paste_Click);
            // 
            // MenuCMS_delete
            // 
            this.MenuCMS_delete.Name = "MenuCMS_delete";
            this.MenuCMS_delete.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_delete.Text = "Löschen                  Entf";
            this.MenuCMS_delete.Click += new System.EventHandler(this.MenuCMS_delete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(206, 6);
            // 
            // MenuCMS_addline
            // 
            this.MenuCMS_addline.Name = "MenuCMS_addline";
            this.MenuCMS_addline.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_addline.Text = "Zeilen Erstellen      Strg+E";
            this.MenuCMS_addline.Click += new System.EventHandler(this.MenuCMS_addline_Click);
            // 
            // MenuCMS_removeline
            // 
            this.MenuCMS_removeline.Name = "MenuCMS_removeline";
            this.MenuCMS_removeline.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_removeline.Text = "Zeilen Löschen      Strg+L";
            this.MenuCMS_removeline.Click += new System.EventHandler(this.MenuCMS_removeline_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(206, 6);
            // 
            // MenuCMS_toxml
            // 
            this.MenuCMS_toxml.Name = "MenuCMS_toxml";
            this.MenuCMS_toxml.Size = new System.Drawing.Size(209, 22);
            this.MenuCMS_toxml.Text = "Als XML Anzeigen";
            this.MenuCMS_toxml.Click += new System.EventHandler(this.MenuCMS_toxml_Click);
            // 
            // P_AppBackground
            // 
            this.P_AppBackground.Controls.Add(this.panel4);
            this.P_AppBackground.Controls.Add(this.P_Body);
            this.P_AppBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_AppBackground.Location = new System.Drawing.Point(0, 24);
            this.P_AppBackground.Name = "P_AppBackground";
            this.P_AppBackground.Size = new System.Drawing.Size(1272, 782);
            this.P_AppBackground.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.P_Head);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1272, 60);
            this.panel4.TabIndex = 0;
            // 
            // CHB_UseDB
            // 
            this.CHB_UseDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHB_UseDB.AutoSize = true;
            this.CHB_UseDB.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CHB_UseDB.Location = new System.Drawing.Point(1133, 4);
            this.CHB_UseDB.Name = "CHB_UseDB";
            this.CHB_UseDB.Size = new System.Drawing.Size(135, 17);
            this.CHB_UseDB.TabIndex = 0;
            this.CHB_UseDB.Text = "Datenbank verwenden";
            this.CHB_UseDB.UseVisualStyleBackColor = false;
            this.CHB_UseDB.Visible = false;
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1272, 830);
            this.Controls.Add(this.CHB_UseDB);
            this.Controls.Add(this.P_AppBackground);
            this.Controls.Add(this.P_Status);
            this.Controls.Add(this.MenuLeiste);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenuLeiste;
            this.Name = "FMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRADETO/TORBENIX-Zähler";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMain_FormClosing);
            this.Load += new System.EventHandler(this.FMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyDown);
            this.MenuLeiste.ResumeLayout(false);
            this.MenuLeiste.PerformLayout();
            this.P_Status.ResumeLayout(false);
            this.P_Status.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.P_Body.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.P_Head.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.P_Menu.ResumeLayout(false);
            this.P_Holder.ResumeLayout(false);
            this.P_Holder.PerformLayout();
            this.P_ManReset.ResumeLayout(false);
            this.P_MonDelete.ResumeLayout(false);
            this.P_Time.ResumeLayout(false);
            this.P_To.ResumeLayout(false);
            this.P_To.PerformLayout();
            this.P_From.ResumeLayout(false);
            this.P_From.PerformLayout();
            this.P_More.ResumeLayout(false);
            this.P_Save.ResumeLayout(false);
            this.P_Load.ResumeLayout(false);
            this.P_Write.ResumeLayout(false);
            this.P_Read.ResumeLayout(false);
            this.P_Meter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.CMS.ResumeLayout(false);
            this.P_AppBackground.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip MenuLeiste;
		private System.Windows.Forms.ToolStripMenuItem MenuDatei;
		private System.Windows.Forms.ToolStripMenuItem MenuExit;
		private System.Windows.Forms.ToolStripMenuItem MenuSaveView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem MenuComOptions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem MenuInfo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		public System.Windows.Forms.Panel P_Body;
		private System.Windows.Forms.Panel P_Status;
		private System.Windows.Forms.Label L_Status;
		public System.Windows.Forms.ToolTip toolTip;
		public System.Windows.Forms.Button B_Debug;
        private System.Windows.Forms.Label L_Job;
        private System.Windows.Forms.Panel P_Head;
        public System.Windows.Forms.Label L_Title;
        private System.Windows.Forms.Panel P_Menu;
        public System.Windows.Forms.Panel P_To;
        public System.Windows.Forms.DateTimePicker DTP_To;
        public System.Windows.Forms.CheckBox CHB_To;
        private System.Windows.Forms.Label L_To;
        public System.Windows.Forms.Panel P_From;
        public System.Windows.Forms.DateTimePicker DTP_From;
        public System.Windows.Forms.CheckBox CHB_From;
        private System.Windows.Forms.Label L_From;
        public System.Windows.Forms.Panel P_Save;
        private System.Windows.Forms.Button B_Save;
        public System.Windows.Forms.Panel P_Read;
        private System.Windows.Forms.Button B_Read;
        public System.Windows.Forms.Panel P_Meter;
        public System.Windows.Forms.ComboBox CB_MeterId;
        private System.Windows.Forms.Label L_MeterId;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox TB_CountSelected;
        public System.Windows.Forms.Label L_Count;
        private System.Windows.Forms.TextBox TB_CountTotal;
        public System.Windows.Forms.Panel P_MonDelete;
        private System.Windows.Forms.Button B_MonDelete;
        public System.Windows.Forms.Panel P_Holder;
        public System.Windows.Forms.Panel P_Write;
        private System.Windows.Forms.Button B_Write;
        public System.Windows.Forms.Panel P_Load;
        private System.Windows.Forms.Button B_Load;
        private System.Windows.Forms.ToolStripMenuItem MenuBERTest;
        private System.Windows.Forms.ToolStripMenuItem MenuEncode;
        private System.Windows.Forms.ToolStripMenuItem MenuDecode;
        private System.Windows.Forms.ToolStripMenuItem MenuCurrentUser;
        private System.Windows.Forms.TabPage TP_SMARCHIV;
        private System.Windows.Forms.TabPage TP_LOG;
        private System.Windows.Forms.TabPage TP_RLM;
        private System.Windows.Forms.TabPage TP_TARIF;
        private System.Windows.Forms.TabPage TP_TARIFARCHIV;
        private System.Windows.Forms.TabPage TP_DATENARCHIV;
        private System.Windows.Forms.TabPage TP_HISTORY;
        private System.Windows.Forms.TabPage TP_PASSWORT;
        private System.Windows.Forms.TabPage TP_PARAMETER;
        private System.Windows.Forms.TabPage TP_MANUAL;
		private System.Windows.Forms.ToolStripMenuItem MenuDateiLaden;
		private System.Windows.Forms.ToolStripMenuItem MenuDateiSpeichern;
		private System.Windows.Forms.ToolStripMenuItem MenuTestDataToProfile;
		private System.Windows.Forms.ToolStripMenuItem profileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tarifierungToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem parametrisierungToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem MenuLogbuch;
		public System.Windows.Forms.ToolStripMenuItem MenuSollmerkmalslisten;
		public System.Windows.Forms.ToolStripMenuItem MenuTagesstandsgang;
		public System.Windows.Forms.ToolStripMenuItem MenuMonatswerte;
        public System.Windows.Forms.ToolStripMenuItem MenuHistoricData;
        public System.Windows.Forms.ToolStripMenuItem MenuTarifzeiten;
        public System.Windows.Forms.ToolStripMenuItem MenuEinzelreadout;
		public System.Windows.Forms.ToolStripMenuItem MenuTarifProgram;
		public System.Windows.Forms.ToolStripMenuItem MenuTarifzeitenU;
		public System.Windows.Forms.ToolStripMenuItem MenuParameterRW;
		public System.Windows.Forms.ToolStripMenuItem MenuPasswortRW;
		public System.Windows.Forms.ToolStripMenuItem MenuManuellesKommando;
		private System.Windows.Forms.Label L_Meter;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_cut;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_copy;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_paste;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_addline;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_removeline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuCMS_toxml;
        public System.Windows.Forms.ContextMenuStrip CMS;
        private System.Windows.Forms.ToolStripMenuItem MenuGraphTest;
        public System.Windows.Forms.Label L_Tab;
        public System.Windows.Forms.Button B_Abort;
        public System.Windows.Forms.Panel P_ManReset;
        private System.Windows.Forms.Button B_ManualReset;
        public System.Windows.Forms.ToolStripMenuItem MenuTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel P_AppBackground;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.TabPage TP_SMLIST;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button B_Filter;
        public System.Windows.Forms.Panel P_More;
        public System.Windows.Forms.Panel P_Time;
        public System.Windows.Forms.ToolStripMenuItem MenuDebugMode;
        public System.Windows.Forms.Label L_WARNING;
        public System.Windows.Forms.Label L_CountTimeout;
        private System.Windows.Forms.ToolStripMenuItem MenuOptionen;
        public System.Windows.Forms.CheckBox CHB_UseDB;
    }
}
