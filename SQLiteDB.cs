/*
 * Maps named SQLite tables onto a fixed column layout and reads and writes their rows as strings.
 * SQLiteDB keeps one open connection and a registry of DBTable definitions, keyed by sequential
 * ids from AddTable; almost every method uses that id to look up the table and column names it
 * builds into SQL text. In every table the first registered column becomes a BIGINT primary key
 * and the others become TEXT. SQLiteSettingsDatabase stores settings as columns of a single row,
 * plus a version table, and rebuilds its file or settings table when that stored version calls for
 * it. Most failures are caught and shown in a MessageBox or turned into empty or zero results.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.Text;

namespace ObdeVik
{
	public class SQLiteDB
	{
		private SQLiteConnection connection;
		private SQLiteTransaction transaction;
		/// <summary>
		/// Keys run 0..Count-1 in registration order because AddTable uses Tables.Count as the next
		/// id, so the "Tables.Count &gt; tableID" guards below rely on that numbering.
		/// </summary>
		public Dictionary<int,DBTable> Tables;
		
		/// <summary>
		/// The connection opens here and stays open until Close, and every command in this class
		/// reuses it.
		/// </summary>
		public SQLiteDB(string dbpath)
		{
			connection = new SQLiteConnection();
			connection.ConnectionString = "Data Source=" + dbpath;
			connection.Open();
			Tables = new Dictionary<int, DBTable>();
		}
		
		public void Close()
		{
			if (connection != null) connection.Close();
		}
		
		/// <summary>
		/// The transaction is kept in a field so that EndTransaction, or the rollback in
		/// UpdateTableRow, can act on it later; calls must come in that order.
		/// </summary>
		public void BeginTransaction()
		{
			transaction = connection.BeginTransaction();
		}
		
		public void EndTransaction()
		{
			transaction.Commit();
		}
		
		/// <summary>
		/// Checks only the registered definition, not the live schema.
		/// </summary>
		public bool HasColumnName(int tableID, string name)
		{			
			return (Tables.Count > tableID) ? Tables[tableID].HasColumn(name) : false;
		}

		public bool DoesTableExists(int tableID)
		{
			// Quotes in the name are doubled so that the name can sit inside the SQL string
			// literal; no matching row in sqlite_master, or a failed query, counts as absent.
			var read = CustomSelect("SELECT name FROM sqlite_master WHERE type='table' AND name='"+Tables[tableID].TableName.Replace("'", "''")+"'");
			
			return (read.Count > 0);
		}
		
		public bool IsTableEmpty(int tableID)
		{
			// GetRowCount returns 0 on any error as well, so a missing table also reads as empty.
			return (GetRowCount(tableID) == 0) ? true : false;
		}
		
		public int GetColumnCount(int tableID)
		{
			return (Tables.Count > tableID) ? Tables[tableID].Columns.Count : 0;
		}
		
		public long GetRowCount(int tableID)
		{
			return GetLongCustomSelect(tableID, "Count(*)");
		}
		
		/// <summary>
		/// On an empty table Max(id) is NULL, which GetLongCustomSelect turns into 0.
		/// </summary>
		public long GetMaxId(int tableID)
		{
			return GetLongCustomSelect(tableID, "Max(id)");
		}
		
		public List<string> GetColumnNames(int tableID)
		{
			return (Tables.Count > tableID) ? Tables[tableID].ColumnNames() : new List<string>();
		}
		
		public List<string> GetColumnNamesFromDB(int tableID)
		{			
			var list = new List<string>();
			if (Tables.Count > tableID)
			{
				var read = CustomSelect("PRAGMA table_info(" + Tables[tableID].TableName + ")");
				
				foreach (long rid in read.Keys)
				{
					list.Add(read[rid][1]);
				}
			}
            return list;
        }
		
		/// <summary>
		/// Builds a WHERE clause from up to four optional filters joined with AND; an empty or null
		/// column, or a value that is empty or "all", switches a text filter off, and a null or
		/// disabled picker switches a date bound off.
		/// </summary>
		public DataTable GetFiltered(int tableID, string filterCol1, string filterVal1, string filterCol2, string filterVal2, bool negateFilter2, DateTimePicker from, DateTimePicker to)
		{
			
			bool hasFilter1 = (!string.IsNullOrEmpty(filterCol1) && filterVal1 != "all" && !string.IsNullOrEmpty(filterVal1));
			bool hasFilter2 = (!string.IsNullOrEmpty(filterCol2) && filterVal2 != "all" && !string.IsNullOrEmpty(filterVal2));
			bool hasFrom   = (from != null && from.Enabled);
			bool hasTo     = (to != null && to.Enabled);
			
			var sb = new StringBuilder();
			
			if (hasFilter2) {
					// Filter 2 is a substring match: the value is wrapped in % wildcards, and
					// negateFilter2 inserts NOT. For example, column "name", value "ab", negate
					// true gives "[name] NOT LIKE '%ab%'".
					sb.Append("[" + filterCol2 + "] " + (negateFilter2 ? "NOT" : "") + " LIKE '%" + filterVal2.Replace("'", "''") + "%'");
			}
			
			if (hasFilter1)
			{
				if (sb.Length != 0) sb.Append(" AND ");
				// Filter 1 has no wildcards added, so it matches the whole value, and any % or _
				// typed in it still acts as a pattern character.
				sb.Append("[" + filterCol1 + "] LIKE '" + filterVal1.Replace("'", "''") + "'");
			}
			
			if (hasFrom)
			{
				if (sb.Length != 0) sb.Append(" AND ");
				// The picker's Tag holds the column name, and its text is parsed with the current
				// culture and compared as a FILETIME number, so the column must store values in
				// that form.
				sb.Append("[" + from.Tag.ToString() + "] >= " + DateTime.Parse(from.Text).ToFileTime());
			}
			
			if (hasTo)
			{
				if (sb.Length != 0) sb.Append(" AND ");
				sb.Append("[" + to.Tag.ToString() + "] <= " + DateTime.Parse(to.Text).ToFileTime());
			}
			
			return GetFiltered(tableID, sb.ToString());
		}

		/// <summary>
		/// Rows come back newest first by id, and the column headers come from the registered
		/// definition, not from the query, so the stored schema must have the same column count and
		/// order (AddTable enforces that).
		/// </summary>
		public DataTable GetFiltered(int tableID, string condition)
		{
			var dt = new DataTable();
			
			dt.Locale = CultureInfo.InvariantCulture;
			
			using (var cmd = new SQLiteCommand(connection))
			{
				
				cmd.CommandText = "SELECT * FROM " + Tables[tableID].TableName + (string.IsNullOrEmpty(condition) ? "" : " WHERE " + condition) + " ORDER BY id DESC";
				
				var fltData = ExecuteReader(cmd);
				
				foreach (int ck in Tables[tableID].Columns.Keys) dt.Columns.Add(Tables[tableID].Columns[ck].ColumnName);
				
				// Each row is a string[], so it fills the DataRow's columns in position order.
				foreach (long rk in fltData.Keys) dt.Rows.Add(fltData[rk]);
				
			}
			
			return dt;
		}

		/// <summary>
		/// Returns only the first row the query yields, mapped from registered column names to
		/// values; if nothing matches or the query fails, the dictionary is empty.
		/// </summary>
		public Dictionary<string,string> GetTableRow(int tableID, string where = "")
		{
			var dicColVal = new Dictionary<string,string>();
			
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("SELECT * FROM ");
					cmdText.Append(Tables[tableID].TableName);
					
					if (!string.IsNullOrEmpty(where)) cmdText.Append(" WHERE " + where);
					
					cmd.CommandText = cmdText.ToString();
					var rows = ExecuteReader(cmd);
					if (rows.Count > 0)
					{
						var rowV = rows[0];
						for (int i = 0; i < Tables[tableID].Columns.Count; i++)
							dicColVal.Add(Tables[tableID].Columns[i].ColumnName, rowV[i]);
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"SQLiteDB GetTableRow Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return dicColVal;
		}

		/// <summary>
		/// Inserts one row with the values given by column position; INSERT OR IGNORE skips the row
		/// without error when its primary key already exists.
		/// </summary>
		public void AddTableRow(int tableID, string[] values)
		{
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("INSERT OR IGNORE INTO ");
					cmdText.Append(Tables[tableID].TableName);
					cmdText.Append(" (");
					
					foreach (int colk in Tables[tableID].Columns.Keys)
					{
						cmdText.Append(Tables[tableID].Columns[colk].ColumnName);
						// Adds the comma after every key below Count-1, which works because
						// DBTable numbers its columns 0..Count-1.
						if (colk < Tables[tableID].Columns.Count - 1) cmdText.Append(", ");
					}
					
					cmdText.Append(") VALUES (");
					
					foreach (int colk in Tables[tableID].Columns.Keys)
					{
						cmdText.Append("@val" + colk.ToString());
						if (colk < Tables[tableID].Columns.Count - 1) cmdText.Append(", ");
					}
					
					cmdText.Append(")");
					
					cmd.CommandText = cmdText.ToString();
					cmd.CommandType = CommandType.Text;
					
					if (values != null)
					{
						foreach (int colk in Tables[tableID].Columns.Keys)
						{
							// Parameters are bound only for positions that the array covers, so a
							// short array leaves the later placeholders without a parameter.
							if (values.Length > colk) cmd.Parameters.Add(new SQLiteParameter("@val"+colk.ToString(),values[colk]));
						}
					}
					
					cmd.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDB AddTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Inserts the row only when the row count equals id. With id 0, an empty table gets its
		/// first row, and later calls see a count of 1 and skip it.
		/// </summary>
		public void AddDefaultRow(int tableID, string[] defValues, int id = 0)
		{
			if (GetRowCount(tableID) == id) AddTableRow(tableID, defValues);
		}
		
		/// <summary>
		/// Writes every registered column of the rows that match, from the array by position; with
		/// an empty where, every row in the table is updated.
		/// </summary>
		public void UpdateTableRow(int tableID, string[] values, string where = "")
		{
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("UPDATE ");
					cmdText.Append(Tables[tableID].TableName);
					cmdText.Append(" SET ");
					
					foreach (int colk in Tables[tableID].Columns.Keys)
					{
						cmdText.Append(Tables[tableID].Columns[colk].ColumnName);
						cmdText.Append("=");
						if (values != null && values.Length > colk)
						{
							cmdText.Append("@val" + colk.ToString());
							cmd.Parameters.Add(new SQLiteParameter("@val" + colk.ToString(), values[colk]));
						}
						if (colk < Tables[tableID].Columns.Count - 1) cmdText.Append(", ");
					}
					
					if (!string.IsNullOrEmpty(where)) cmdText.Append(" WHERE " + where);
					
					cmd.CommandText = cmdText.ToString();
					
					cmd.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDB UpdateTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Gives the new row the id Max(id)+1, places each dictionary value at the index of the
		/// column with that name, ignores unknown keys, and leaves unmatched columns null before
		/// inserting by position.
		/// </summary>
		public void AddTableRow(int tableID, Dictionary<string,string> dicColVal)
		{
			try
			{
				// For a table whose ids are 1, 2 and 5 the new id is 6; for an empty table Max
				// reads as 0, so the new id is 1.
				long newId = GetMaxId(tableID);
				newId = newId + 1;
				dicColVal.SetValue("id", newId.ToString());
				var cols = new string[Tables[tableID].Columns.Count];
				
				cols.Initialize();
				var tableID_columnNames = GetColumnNames(tableID);
				if (dicColVal != null)
				{
					foreach (string key in dicColVal.Keys)
					{
						var index = tableID_columnNames.IndexOf(key);
						if (index >= 0)
							cols[index] = dicColVal[key];
					}
				}
				
				AddTableRow(tableID, cols);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDB AddTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Issues one single-column UPDATE per dictionary key inside one transaction, so the
		/// changes commit together; keys that are not columns give index -1, which
		/// UpdateColumnValue ignores.
		/// </summary>
		public void UpdateTableRow(int tableID, Dictionary<string,string> dicColVal, string where = "")
		{
			if (dicColVal == null) return;
			try
			{
				BeginTransaction();
				var tableID_columnNames = GetColumnNames(tableID);
				foreach (string key in dicColVal.Keys)
				{
					UpdateColumnValue(tableID, tableID_columnNames.IndexOf(key), dicColVal[key], where);
				}
				EndTransaction();
			}
			catch(Exception e)
			{
				transaction.Rollback();
				MessageBox.Show(e.Message, "SQLiteDB UpdateTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
		}
		
		/// <summary>
		/// The unboxing casts accept only boxed ints; any other boxed type throws
		/// InvalidCastException here, before the query runs.
		/// </summary>
		public string Get(object tableID, object columnID)
		{
			return GetColumnValue((int)tableID, (int)columnID);
		}
		
		public string Get(int tableID, int columnID)
		{
			return GetColumnValue(tableID, columnID);
		}
		
		/// <summary>
		/// Reads the column from the first row returned; with no rows or on error it returns "",
		/// and a NULL cell also becomes "" through ExecuteReader's ToString.
		/// </summary>
		public string GetColumnValue(int tableID, int columnID, string where = "")
		{
			string value = "";
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("SELECT ");
					cmdText.Append(Tables[tableID].Columns[columnID].ColumnName);
					cmdText.Append(" FROM ");
					cmdText.Append(Tables[tableID].TableName);
					
					if (!string.IsNullOrEmpty(where)) cmdText.Append(" WHERE " + where);
					
					cmd.CommandText = cmdText.ToString();
					var data = ExecuteReader(cmd);
					if (data.Count > 0)
					{
						value = data[0].FirstOrDefault();
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDB GetColumnValue Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return value;
		}

		public void UpdateColumnValue(int tableID, int columnID, string value, string where = "")
		{
			// A negative id or column index means "not found" to callers such as UpdateTableRow,
			// so nothing is written.
			if ((tableID < 0) || (columnID < 0)) return;
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("UPDATE ");
					cmdText.Append(Tables[tableID].TableName);
					cmdText.Append(" SET ");
					cmdText.Append(Tables[tableID].Columns[columnID].ColumnName);
					cmdText.Append("=");
					cmdText.Append("@value");
					
					if (!string.IsNullOrEmpty(where)) cmdText.Append(" WHERE " + where);
					
					cmd.CommandText = cmdText.ToString();
					// A null value is stored as an empty string, not as SQL NULL.
					cmd.Parameters.Add(new SQLiteParameter("@value", value ?? ""));
					cmd.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDB SetColumnValue Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The condition is required: an empty one leaves a bare WHERE, which fails and returns
		/// false, so it never deletes every row.
		/// </summary>
		public bool DeleteFrom(int tableID, string condition)
		{
			return (Tables.Count > tableID) ? CustomNonQuery("DELETE FROM " + Tables[tableID].TableName + " WHERE " + condition) : false;
		}		
		
		public bool DropTable(int tableID)
		{
			return (Tables.Count > tableID) ? CustomNonQuery("DROP TABLE IF EXISTS main." + Tables[tableID].TableName) : false;
		}

		/// <summary>
		/// Columns are created in registration order; for columns id, name and date this issues
		/// "CREATE TABLE IF NOT EXISTS t (id BIGINT NOT NULL PRIMARY KEY, name TEXT DEFAULT NULL,
		/// date TEXT DEFAULT NULL)". An existing table is left unchanged, even if its columns
		/// differ.
		/// </summary>
		public void CreateTable(int tableID)
		{
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("CREATE TABLE IF NOT EXISTS ");
					cmdText.Append(Tables[tableID].TableName);
					cmdText.Append(" (");
					
					foreach (int colk in Tables[tableID].Columns.Keys)
					{
						cmdText.Append(Tables[tableID].Columns[colk].ColumnName);
						if (colk == 0)
						{
							cmdText.Append(" BIGINT NOT NULL PRIMARY KEY");
						} else {
							cmdText.Append(" TEXT DEFAULT NULL");
						}
						if (colk < Tables[tableID].Columns.Count - 1) cmdText.Append(", ");
					}
					
					cmdText.Append(")");
					cmd.CommandText = cmdText.ToString();
					
					cmd.ExecuteNonQuery();
					
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDatabase CreateTable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Reads every row into memory, keyed 0, 1, 2… in reader order, and turns each field into a
		/// string; DBNull becomes "".
		/// </summary>
		private Dictionary<long,string[]> ExecuteReader(SQLiteCommand command)
		{
			var list = new Dictionary<long, string[]>();
			using (SQLiteDataReader reader = command.ExecuteReader())
			{
				long rowID = 0;
				while(reader.Read())
				{
					int numfields = reader.FieldCount;
					string[] data = new string[numfields];
					for (int c = 0; c < numfields; c++)
						data[c] = reader.GetValue(c).ToString();
					
					list.Add(rowID, data);
					rowID++;
				}
				reader.Close();
			}
			return list;
		}
		
		/// <summary>
		/// Any exception is swallowed, so a failed query and a query with no rows both return an
		/// empty dictionary.
		/// </summary>
		public Dictionary<long,string[]> CustomSelect(string commandtext)
		{
			var list = new Dictionary<long, string[]>();
			if (!string.IsNullOrEmpty(commandtext))
			{
				try
				{
					
					using (var command = new SQLiteCommand(connection))
					{
						command.CommandText = commandtext;
						list = ExecuteReader(command);
					}
				}
				catch {}
			}
			return list;
		}
		
		/// <summary>
		/// Runs "SELECT &lt;expression&gt; FROM &lt;table&gt;" and returns the first field of the
		/// first row as a long; an unreadable value, such as NULL, keeps 0, and a failed query
		/// returns 0.
		/// </summary>
		private long GetLongCustomSelect(int tableID, string selectOperation)
		{
			try
			{			
				long count = 0;
				
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("SELECT " + selectOperation + " FROM ");
					cmdText.Append(Tables[tableID].TableName);
					cmd.CommandText = cmdText.ToString();
					using (var reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							try
							{
								count = reader.GetInt64(0);
							}
							catch
							{
								
							}
						}
						reader.Close();
					}
				}
				
				return count;
			}
			catch
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Returns true if the statement ran, false if it threw; it does not report how many rows
		/// changed.
		/// </summary>
		public bool CustomNonQuery(string commandtext)
		{
			try
			{
                using (var command = new SQLiteCommand(connection))
                {
                    command.CommandText = commandtext;
                    command.ExecuteNonQuery();
                }
                
                return true;
            }
			catch
			{
                return false;
            }
		}
		
		/// <summary>
		/// Registers the table under the next id, creates it if needed, and then compares the
		/// stored column names with the requested ones; any difference in count or in
		/// ExtList.AsString's form of the lists drops and recreates the table, which deletes its
		/// rows. A name that is already registered is ignored.
		/// </summary>
		public void AddTable(string name, List<string> columnNames)
		{
			if (!HasTable(name))
			{
				int id = Tables.Count;
				Tables.Add(id,new DBTable(name,columnNames));
				CreateTable(id);
				var dbColumnNames = GetColumnNamesFromDB(id);
				var colNumDb = (dbColumnNames == null) ? 0 : dbColumnNames.Count;
				var colNumLoaded = (columnNames == null) ? 0 : columnNames.Count;
				if (colNumDb != colNumLoaded || (ExtList.AsString(dbColumnNames, "") != ExtList.AsString(columnNames, "")))
				{
					DropTable(id);
					CreateTable(id);
				}
			}
		}
		
		/// <summary>
		/// Table names are compared exactly, case included.
		/// </summary>
		public bool HasTable(string name)
		{
			bool hasit = false;
			foreach (int k in Tables.Keys)
			{
				if (Tables[k].TableName == name) hasit = true;
			}
			return hasit;
		}
		
		public List<string> TableNames()
		{
			var names = new List<string>();
			if (Tables != null)
			{
				foreach (int k in Tables.Keys) names.Add(Tables[k].TableName);
			}
			return names;
		}
	}

	/// <summary>
	/// Column keys are assigned as Columns.Count at insertion, so they stay 0..Count-1 in the order
	/// given, and duplicate names are skipped.
	/// </summary>
	public class DBTable
	{
		public string TableName;
		public Dictionary<int,DBColumn> Columns;
		
		public DBTable(string name, List<string> columnNames)
		{
			TableName = name;
			Columns = new Dictionary<int,DBColumn>();
			if (columnNames != null)
			{
				foreach(string col in columnNames) AddColumn(col);
			}
		}
		
		public void AddColumn(string name)
		{
			if (!HasColumn(name)) Columns.Add(Columns.Count, new DBColumn(name));
		}
		
		public bool HasColumn(string name)
		{
			bool hasit = false;
			foreach (int k in Columns.Keys)
			{
				if (Columns[k].ColumnName == name) hasit = true;
			}
			return hasit;
		}

		public List<string> ColumnNames()
		{
			var names = new List<string>();
			if (Columns != null)
			{
				foreach (int k in Columns.Keys) names.Add(Columns[k].ColumnName);
			}
			return names;
		}
	}

	public class DBColumn
	{
		public string ColumnName;

		public DBColumn(string name)
		{
			ColumnName = name;
		}
	}

	/// <summary>
	/// Keeps settings as columns of a single row with id 0 in the settings table, and the schema
	/// version in a one-column table whose only column is also its primary key.
	/// </summary>
	public class SQLiteSettingsDatabase
	{
		private SQLiteConnection connection;
		private string databasePath;
		private Dictionary<string,string> dicDefaults;
		private Dictionary<string, string> dicVersion;
		public string SYS_TABLE_SETTINGS = "settings";
		private string COL_VERSION = "version";
		public string SYS_TABLE_VERSION = "version";
		public long SYS_DB_CURRENT_VERSION { get; private set; }
		public long SYS_DB_LOADED_VERSION { get; private set; }
		/// <summary>
		/// When true, a loaded version lower than the current one drops the settings table, so it
		/// is rebuilt from the defaults.
		/// </summary>
		private bool dropSmallerVersion = false;
		
		public SQLiteSettingsDatabase(string dbpath, long version, Dictionary<string,string> _dicDefaults, bool _dropSmallerVersion)
		{
			connection = new SQLiteConnection();
			
			try
			{
				dropSmallerVersion = _dropSmallerVersion;
				databasePath = dbpath;
				connection.ConnectionString = "Data Source=" + dbpath;
				connection.Open();
				
				SYS_DB_CURRENT_VERSION = version;
				
				dicDefaults = new Dictionary<string, string>();
				// "id" goes in first so that it is the first column and therefore the primary key;
				// a caller default also named "id" makes Add throw, and the constructor's catch
				// reports that.
				dicDefaults.Add("id", "0");
				
				if (_dicDefaults != null)
				{
					foreach (string key in _dicDefaults.Keys) dicDefaults.Add(key, _dicDefaults[key]);
				}
				
				// Version handling runs before the tables are created, so a settings table dropped
				// here is recreated at once with the current defaults.
				DoDatabaseVersionDependentUpdates();
				
				CreateTable(SYS_TABLE_SETTINGS, dicDefaults.Keys.ToList());
				// INSERT OR IGNORE with id 0 adds the default row only when none exists, so stored
				// settings keep their values.
				CreateDefaults(SYS_TABLE_SETTINGS, dicDefaults);
				
				CreateTable(SYS_TABLE_VERSION, new List<string>{COL_VERSION});
				dicVersion = new Dictionary<string, string>();
				dicVersion.Add(COL_VERSION, SYS_DB_CURRENT_VERSION.ToString());
				// The version value is the primary key here, so on an existing database this
				// insert adds nothing, and the row set by UpdateTableValue remains.
				CreateDefaults(SYS_TABLE_VERSION, dicVersion);
				
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"SQLiteDatabase - Init Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		public void Close()
		{
			if (connection != null) connection.Close();
		}
		
		/// <summary>
		/// A file with no version table, or a path that FileIO reports as missing, is deleted from
		/// the store folder and reopened, which starts an empty database; otherwise the stored
		/// version is read, the settings table is dropped if needed, the current version is
		/// written, and the hook runs.
		/// </summary>
		private void DoDatabaseVersionDependentUpdates()
		{			
			bool dbFileExists = FileIO.Exists(databasePath);
			
			if (!DoesTableExists(SYS_TABLE_VERSION) || !dbFileExists)
			{
				Close();
				
				FileIO.DeleteFile(FileIO.PATH_STORE + FileIO.ExtractFileName(databasePath));
				
				connection.Open();
			}
			else
			{
	            // The version is read before it is overwritten, so SYS_DB_LOADED_VERSION keeps the
	            // earlier number for OnSpecificVersion.
	            SYS_DB_LOADED_VERSION = CommandGetColumnValue(COL_VERSION, SYS_TABLE_VERSION).AsLong();
				
				//versions with smaller numbers than current are deleted for updates
				if (dropSmallerVersion)
				{
					if (SYS_DB_LOADED_VERSION < SYS_DB_CURRENT_VERSION)
	            		DropTable(SYS_TABLE_SETTINGS);
				}
				
				UpdateTableValue(SYS_TABLE_VERSION, COL_VERSION, SYS_DB_CURRENT_VERSION.ToString());
				
				OnSpecificVersion();
			}
			
		}
		
		/// <summary>
		/// Runs from the base constructor, so an override executes before the derived class's
		/// constructor body has run; it is called only when an existing versioned database was
		/// opened.
		/// </summary>
		public virtual void OnSpecificVersion()	{}
		
		/// <summary>
		/// With no where clause this updates every row, which is the single settings row; the
		/// setting name goes into the SQL as a column name.
		/// </summary>
		public void SetSys(string setting, string value)
		{
			CommandSetColumnValue(setting, SYS_TABLE_SETTINGS, value);
		}		
		
		/// <summary>
		/// Returns "" if the setting column does not exist, after showing the error.
		/// </summary>
		public string GetSys(string setting)
		{
			return CommandGetColumnValue(setting, SYS_TABLE_SETTINGS);
		}
		
		private bool DoesTableExists(string tableName)
		{
			var read = CustomSelect("SELECT name FROM sqlite_master WHERE type='table' AND name='"+tableName.Replace("'", "''")+"'");
			
			return (read.Count > 0);
		}		
		
		private void CommandSetColumnValue(string columnName, string tableName, string value, string where = "")
		{
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					cmd.CommandText = "UPDATE " + tableName + " SET " + columnName + "=@value";
					
					if (!string.IsNullOrEmpty(where)) cmd.CommandText += " WHERE " + where;
					
					cmd.Parameters.Add(new SQLiteParameter("@value", value ?? ""));
					cmd.ExecuteNonQuery();
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDatabase CommandSetColumnValue Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private string CommandGetColumnValue(string columnName, string tableName, string where = "")
		{
			string value = "";
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					cmd.CommandText = "SELECT " + columnName + " FROM " + tableName;
					
					if (!string.IsNullOrEmpty(where)) cmd.CommandText += " WHERE " + where;
					
					var data = ExecuteReader(cmd);
					if (data.Count > 0)
					{
						value = data[0].FirstOrDefault();
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteDatabase CommandGetColumnValue Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return value;
		}
		

		private Dictionary<long,string[]> CustomSelect(string commandtext)
		{
			var list = new Dictionary<long, string[]>();
			
			if (!string.IsNullOrEmpty(commandtext))
			{
				try
				{
					
					using (var command = new SQLiteCommand(connection))
					{
						command.CommandText = commandtext;
						list = ExecuteReader(command);
					}
				}
				catch {}
			}
			
			return list;
		}
		
		public bool CustomNonQuery(string commandtext)
		{
            try
            {
                using (var command = new SQLiteCommand(connection))
                {
                    command.CommandText = commandtext;
                    command.ExecuteNonQuery();
                }
                
                return true;
            }
            catch
            {
                return false;
            }
		}	
		
		private Dictionary<long,string[]> ExecuteReader(SQLiteCommand command)
		{
			var list = new Dictionary<long, string[]>();
			using (SQLiteDataReader reader = command.ExecuteReader())
			{
				long rowID = 0;
				while(reader.Read())
				{
					int numfields = reader.FieldCount;
					string[] data = new string[numfields];
					for (int c = 0; c < numfields; c++)
						data[c] = reader.GetValue(c).ToString();
					
					list.Add(rowID, data);
					rowID++;
				}
				reader.Close();
			}
			return list;
		}

		private void AddTableRow(string tableName, Dictionary<string,string> dic)
		{
			using (var cmd = new SQLiteCommand(connection))
			{
				var cmdText = new StringBuilder();
				cmdText.Append("INSERT OR IGNORE INTO ");
				cmdText.Append(tableName);
				cmdText.Append(" (");
				
				int numArgs = dic.Count;
				foreach (string key in dic.Keys)
				{
					cmdText.Append(key);
					numArgs--;
					if (numArgs > 0) cmdText.Append(", ");
				}
				
				cmdText.Append(") ");
				
				string[] values = dic.Values.ToArray<string>();
				
				numArgs = dic.Count;
				
				cmdText.Append("VALUES (");
				for(int c = 0; c < numArgs; c++)
				{
					cmdText.Append("@val"+c.ToString());
					
					if (c < numArgs - 1)
						cmdText.Append(", ");
				}
				cmdText.Append(")");				
				cmd.CommandText = cmdText.ToString();
				cmd.CommandType = CommandType.Text;
				
				
				for(int c = 0; c < numArgs; c++)
				{
					cmd.Parameters.Add(new SQLiteParameter("@val"+c.ToString(),values[c]));
				}
				
				cmd.ExecuteNonQuery();
			}
		}

		private void CreateDefaults(string tableName, Dictionary<string,string> dicDef)
		{
			AddTableRow(tableName, dicDef);
		}

		/// <summary>
		/// Uses the same layout as SQLiteDB.CreateTable: the first name in the list is a BIGINT
		/// primary key and the rest are nullable TEXT.
		/// </summary>
		private void CreateTable(string tableName, List<string> lOfColumns)
		{
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					int numArgs = lOfColumns.Count;
					cmdText.Append("CREATE TABLE IF NOT EXISTS ");
					cmdText.Append(tableName);
					cmdText.Append(" (");
					
					for(int c = 0; c < numArgs; c++)
					{
						cmdText.Append(lOfColumns[c]);
						if (c == 0)
						{
							cmdText.Append(" BIGINT NOT NULL PRIMARY KEY");
						} else {
							cmdText.Append(" TEXT DEFAULT NULL");
						}
						if (c < numArgs - 1) cmdText.Append(", ");
					}
					cmdText.Append(")");
					cmd.CommandText = cmdText.ToString();
					
					cmd.ExecuteNonQuery();
					
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "SQLiteSettingDatabase CreateTable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		public bool DropTable(string tableName)
		{
			return CustomNonQuery("DROP TABLE IF EXISTS main." + tableName);			
		}
		
		/// <summary>
		/// With the default id of -1 there is no WHERE clause and every row is updated; otherwise
		/// only rows whose idColName equals id are updated. Errors are ignored.
		/// </summary>
		public void UpdateTableValue(string tableName, string key, string value, long id = -1, string idColName = "id")
		{
			try
			{
				using (var cmd = new SQLiteCommand(connection))
				{
					var cmdText = new StringBuilder();
					cmdText.Append("UPDATE ");
					cmdText.Append(tableName);
					cmdText.Append(" SET ");
					cmdText.Append(key);
					cmdText.Append("=@value");
					if (id >= 0)
					{
						cmdText.Append(" WHERE "+idColName+"=");
						cmdText.Append(id.ToString());
					}
					cmd.CommandText = cmdText.ToString();
					cmd.Parameters.Add(new SQLiteParameter("@value", value ?? ""));
					
					cmd.ExecuteNonQuery();
					
				}		
			}
			catch
			{}
		}
	}	
}
