/*
 * Holds the program's fixed German interface texts as string constants, grouped by where they
 * appear, plus an enum of table kinds and an enum of user roles. There is no state or logic here;
 * other code reads the constants by name, for example UCTagesprofil builds its default label from
 * TXT_DAYPROFILE. Because the members are const, each value is copied into the using code at
 * compile time, so a changed text takes effect only where that code is rebuilt.
 */
namespace ObdeVik
{
	/// <summary>
	/// Members take the values 0 to 7 in declaration order, with None last, so inserting or
	/// reordering a member changes the number behind every later one wherever these values are
	/// stored or compared as integers.
	/// </summary>
	public enum tables
	{
		Readout,
		P98,
		P01,
		P02,
		P03,
		P04,
		Password,
		None
	};

	/// <summary>
	/// Serves only as a holder for const members, which are static, so they are read as ConstName.X
	/// and no instance is needed.
	/// </summary>
	public struct ConstName
	{
		#region ToolbarParameterTypes
		public const string TXT_FEHLERCODE = "Fehlercode";
		public const string TXT_TIMEOUT = "Timeout/Ende der Nachricht";
		/// <summary>
		/// These names match the P01 to P04 and P98 members of the tables enum, but nothing in this
		/// struct ties a constant to an enum member.
		/// </summary>
		public const string TXT_P01 = "Tageszählerstandsgang";
		public const string TXT_P02 = "Daten-Archiv";
		public const string TXT_P03 = "Historische-Daten";
		public const string TXT_P04 = "Tarif-Zeiten";
		public const string TXT_P98 = "Log";
		public const string TXT_SMARCHIV = "SM-Archiv";
		public const string TXT_SMLISTE = "SM-Liste";
		public const string TXT_UNKNOWN = "Unknown";
		public const string TXT_MANUAL_COMMAND = "Manuelles Kommando";
		public const string TXT_PARAMETER = "Parameter";
		public const string TXT_PASSWORD = "Passwort";
		public const string TXT_TARIFPROGRAMM = "Tarif-Programm";
		#endregion

		#region DataGridView
		/// <summary>
		/// Has the same text as TXT_PARAMETER but is a separate constant, so changing one leaves
		/// the other unchanged.
		/// </summary>
		public const string TXT_COLUMN_PARAMETER = "Parameter";
		public const string TXT_COLUMN_VALUE = "Value";
		public const string TXT_COLUMN_OBIS = "Obis";
		#endregion

		#region Standard Texts
		public const string TXT_ALL = "Alle";
		public const string TXT_DATEANDTIME = "Datum+Uhrzeit";
		public const string TXT_DATE = "Datum";
		public const string TXT_TIME = "Uhrzeit";
		public const string TXT_SEASON = "Saison";
		/// <summary>
		/// UCTagesprofil appends Id + 1 to this text, so Id 0 gives Tagesprofil1, or PTagesprofil1
		/// for a passive profile.
		/// </summary>
		public const string TXT_DAYPROFILE = "Tagesprofil";
		public const string TXT_WEEK = "Woche";
		#endregion

		#region Text for SplashScreen
		public const string TXT_READING_TARIFPROFILE = "Lese Tarifprofil wird ausgeführt...";	
		public const string TXT_PROCESSING_DATA = "Verarbeite Daten...";
		public const string TXT_WRITING_TARIFPROFILE = "Schreibe Tarifprofil wird ausgeführt...";
		public const string TXT_LOAD_PASSWORD = "Lade Passwort Daten...";
		public const string TXT_SAVE_PASSWORD = "Passwort wird gespeichert...";
		public const string TXT_READING_PARAMETER = "Lese Parameter wird ausgeführt...";
		public const string TXT_WRITING_PARAMETER = "Schreibe Parameter wird ausgeführt...";
		public const string TXT_PROCESSING_PARAMETER = "Verarbeite Parameter Daten...";
		/// <summary>
		/// Starts with a space so it can follow a count directly, e.g. "5" + this; it is the plural
		/// wording and the _1 variant below the singular one.
		/// </summary>
		public const string TXT_PARAMETER_EXTRACTED = " Parameter Einträge extrahiert";
		public const string TXT_PARAMETER_EXTRACTED_1 = " Parameter Eintrag extrahiert";
		public const string TXT_CHANGE_PARAMETER = "Parameter ändern...";
		public const string TXT_ADD_PARAMETER = "Parameter hinzufügen...";
		public const string TXT_DELETE_PARAMETER = "Parameter löschen...";
		public const string TXT_LOAD_PARAMETER = "Parameter laden...";
		public const string TXT_CREATING_SMLIST = "Erstelle SM-Liste...";
		public const string TXT_LOADING_SMLIST_DATA = "Lade SM-Liste Daten...";
		public const string TXT_PROCESSING = " wird ausgeführt...";
		public const string TXT_NO_USEFUL_DATA = "Keine brauchbaren Daten in der Ausgabe";
		public const string TXT_REPEAT_LAST_REQUEST = "Wiederhole letzte Abfrage mit anderem Passwort...";
		public const string TXT_CHANGE_COLUMN_CONFIG = "Ändere Spaltenkonfiguration...";
		public const string TXT_DELETE_CHOOSEN_ENTRIES = "Lösche ausgewählte Einträge...";
		public const string TXT_LOAD_DB_DATA = "Lade Daten aus der Datenbank...";
		public const string TXT_LOAD_PROFILE_DATA = "Lade Profil Daten...";
		#endregion

		#region Text for SaveDialog
		public const string TXT_CSV_SAVE = "CSV speichern";
		public const string TXT_TXT_SAVE_TARIF = "Tarifprogramm-Sequenz als TXT-Datei speichern";
		public const string TXT_TARIFPROGRAMM_REJECTED = "Tarifprogramm wurde vom Zähler abgelehnt";
		#endregion

		#region Text for OpenDialog
		public const string TXT_CSV_CHOOSE = "CSV-Datei auswählen";
		public const string TXT_XML_CHOOSE = "XML-Datei auswählen";
		public const string TXT_TXT_CHOOSE_TARIF = "TXT-Datei mit Tarifprogramm-Sequenz auswählen";
		#endregion

		#region Filter for SaveDialog & OpenDialog
		/// <summary>
		/// Each filter uses the FileDialog format of display name and pattern separated by a bar;
		/// combining two needs another bar between them, as in TXT_CSV_FILTER + "|" +
		/// TXT_XML_FILTER.
		/// </summary>
		public const string TXT_CSV_FILTER = "CSV-Datei|*.csv";
		public const string TXT_XML_FILTER = "XML-Datei|*.xml";
		public const string TXT_TXT_FILTER = "TXT-Datei|*.txt";
		#endregion

		#region Text for MessageBox
		public const string TXT_NOTICE_SAVE = "Bemerkung speichern?";
		public const string TXT_CONFIRM = "Bitte Bestätigen";
		public const string TXT_SAVING_NOTICE = "Speichere Bemerkung...";
		public const string TXT_SAVING_DATA = "Speichere Daten...";
		public const string TXT_ENTRIES_SAVED = " neue Einträge gespeichert";
		public const string TXT_XML_PREVIEW = "XML Ansicht";
		public const string TXT_DATASET = "Datensatz";
		public const string TXT_DATA = "Daten";
		public const string TXT_PROCESSING_PROFILE = "Verarbeite Profil Daten...";
		/// <summary>
		/// Ends with a space so a following name can be appended directly.
		/// </summary>
		public const string TXT_READ = "Lese ";
		public const string TXT_DELETING_MONTLY_VALUES = "Monatsvorwerte löschen wird ausgeführt...";
		public const string TXT_RESET_MONTLY_VALUES = "Manuelle Rückstellung wird ausgeführt...";
		public const string TXT_INIT_UI = "Initialisiere UI...";
		public const string TXT_INIT_DB = "Initialisiere Datenbanken...";
		public const string TXT_INIT_PARSER = "Initialisiere Parser...";
		public const string TXT_START_SEQUENCE = "Starte Sequenz...";
		public const string TXT_ENTRIES_EXTRACTED = " Einträge extrahiert";
		public const string TXT_SET_VALUES_OR_COMPARE = "Werte übernehmen oder nur vergleichen?";
		public const string TXT_SHOULD_TAKEOVER_LOADED_VALUES = "Sollen die geladenen Werte übernommen werden?";
		public const string TXT_ERROR_DATABASE_ALREADY_EXISTS = "Erstellen nicht möglich. Es existiert bereits eine Datenbank für diese ZählerId.";
		public const string TXT_ERROR_DATABASE_MISSING = "Löschen nicht möglich. Es wurde keine Datenbank für angegebene ZählerId gefunden.";
		public const string TXT_ERROR_DATABASE_MISSING_ON_UPDATE = "Update nicht möglich. Es wurde keine Datenbank für angegebene ZählerId gefunden.";
		public const string TXT_ERROR_DATABASE_MISSING_ON_READ = "Lesen der Tabelleneinträge nicht möglich. Es wurde keine Datenbank für angegebene ZählerId gefunden.";
		/// <summary>
		/// Ends with an equals sign so a meter number can follow it, and
		/// TXT_ERROR_COULD_NOT_CREATE_OR_EXECUTE starts with a space so it can close the same
		/// message.
		/// </summary>
		public const string TXT_DATABASE_FOR_METERNUMBER = "Datenbank oder Datenbanktabelle für Zählernummer=";
		public const string TXT_ERROR_COULD_NOT_CREATE_OR_EXECUTE = " konnte nicht angelegt/abgefragt werden.";
		public const string TXT_ERROR_COULD_NOT_DELETE_METERTABLELINES = "Löschen der Tabellenzeile nicht möglich. Es wurde keine Datenbank für angegebene ZählerId gefunden.";
		#endregion
	}

	/// <summary>
	/// Values 0 to 3 follow declaration order, so reordering changes each role's number; ToString
	/// returns the names as written, including the umlaut in Prüfstelle.
	/// </summary>
	public enum Benutzer
	{
		Prüfstelle,
		Techniker,
		Ableser,
		Kunde
	}
}
