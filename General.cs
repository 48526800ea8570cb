/*
 * Extension methods that fill DataTables from dictionaries and semicolon-separated text, format
 * dates, and read or write Dictionary and SortedDictionary entries with defaults instead of
 * exceptions. Others turn ints into byte arrays, hex or random values, and drive WinForms ListBox,
 * Panel and RichTextBox controls. Most methods return quietly when the target is null rather than
 * throwing. The RichTextBox search methods share the three static colour fields and rely on the
 * caller keeping the word index between calls: MarkNextSearch leaves it one past the start of the
 * hit, and UnmarkLastSearch and MarkPrevSearch read it from there. HighlightText calls
 * ChangeColortable on the RTF before replacing words, so the offsets it computes still match the
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace ObdeVik
{
    /// <summary>
    /// Row and column loaders for DataTable; every dictionary-based loader funnels into the
    /// single-row AddFromDictionary.
    /// </summary>
    public static class ExtDataTable
    {
        /// <summary>
        /// Builds one row by looking up each column name as a key, so keys with no matching column
        /// are ignored and columns with no matching key get null from GetValue. For example,
        /// columns A,B and {A:"1", C:"3"} give the row ["1", null].
        /// </summary>
        public static void AddFromDictionary(this DataTable dt, Dictionary<string, string> dic)
        {
            if (dt == null || dic == null || dic.Count == 0)
                return;

            // BeginLoadData suspends notifications, index maintenance and constraints until
            // EndLoadData; the values are read by column ordinal, so the array lines up with the
            // table regardless of dictionary order.
            dt.BeginLoadData();

            string[] values = new string[dt.Columns.Count];
            values.Initialize();

            foreach (DataColumn dc in dt.Columns)
                values[dc.Ordinal] = dic.GetValue(dc.ColumnName);
            dt.Rows.Add(values);

            dt.EndLoadData();
        }

        /// <summary>
        /// Adds one row per list entry in list order. Each row also gets its own
        /// BeginLoadData/EndLoadData pair inside AddFromDictionary.
        /// </summary>
        public static void AddFromListDictionary(this DataTable dt, List<Dictionary<string, string>> l)
        {
            if (dt == null || l == null || l.Count == 0)
                return;

            dt.BeginLoadData();
            foreach (var item in l)
                dt.AddFromDictionary(item);
            dt.EndLoadData();
        }

        /// <summary>
        /// Rows are added in the dictionary's enumeration order, which is not sorted by the int
        /// key; the key itself is not stored in the row.
        /// </summary>
        public static void AddFromDictionary(this DataTable dt, Dictionary<int,Dictionary<string, string>> dic)
        {
            if (dt == null || dic == null || dic.Count == 0)
                return;

            dt.BeginLoadData();
            foreach (int key in dic.Keys)
            {
                dt.AddFromDictionary(dic[key]);
            }
            dt.EndLoadData();
        }

        /// <summary>
        /// Each array is passed to Rows.Add as positional values, first element to the first
        /// column; an array with more elements than the table has columns makes Rows.Add throw. The
        /// long keys only select the arrays.
        /// </summary>
        public static void AddRowsFromDictionary(this DataTable dt, Dictionary<long, string[]> dic)
        {
            if (dt == null || dic == null || dic.Count == 0)
                return;

            dt.BeginLoadData();
            foreach (long key in dic.Keys)
            {
                dt.Rows.Add(dic[key]);
            }
            dt.EndLoadData();
        }
        
        /// <summary>
        /// Adds untyped (string) columns in list order; a name that already exists makes
        /// Columns.Add throw.
        /// </summary>
        public static void AddColumnsFromList(this DataTable dt, List<string> l)
        {
            if (dt == null || l == null)
                return;

            foreach (string s in l)
                dt.Columns.Add(s);
        }

        public static void SetAllColumnsReadOnly(this DataTable dt, bool readOnly)
        {
            if (dt == null)
                return;

            foreach (DataColumn dc in dt.Columns)
                dc.ReadOnly = readOnly;
        }

        /// <summary>
        /// Replaces the table's rows with the file's lines. With createColumns, the first line also
        /// defines the columns, but it is then read as data unless withoutHeader is set. An empty
        /// header name still makes a column, so the data fields stay in their places.
        /// </summary>
        public static void FromCSV(this System.Data.DataTable dt, string filePath, bool withoutHeader = false, bool createColumns = false)
        {
            if( dt != null && !string.IsNullOrEmpty(filePath))
            {
                // ReadLinesUTF returns the lines as a list; the existing rows are cleared before
                // any columns change.
                var l = FileIO.ReadLinesUTF(filePath);
                dt.Rows.Clear();

                if( createColumns && l.Count > 0)
                {
                    dt.Columns.Clear();
                    // StringSplitOptions.None keeps empty fields, so ";b" gives a first column
                    // with an empty name, which Columns.Add replaces with a generated name. A
                    // repeated non-empty header name makes Columns.Add throw.
                    var header = l[0].Split(new string[] { ";" }, StringSplitOptions.None);
                    foreach( string s in header)
                        dt.Columns.Add(s);
                }

                // Fixed here so every line is fitted to the final column count.
                int count = dt.Columns.Count;

                foreach (string line in l)
                {
                    // withoutHeader is consumed on the first line only, dropping that line; the
                    // change stays inside this method.
                    if (withoutHeader) { withoutHeader = false; continue; }
                    var values = line.Split(new string[] { ";" }, StringSplitOptions.None);
                    // Lines with exactly one field per column go straight in, outside the try
                    // below, so a failure here still propagates.
                    if( values.Length == count) dt.Rows.Add(values);// set all columns
                    else
                    {
                        var temp = new List<string>();
                        // Short lines are padded with empty strings and long lines truncated. With
                        // 3 columns, "a;b" becomes ["a","b",""] and "a;b;c;d" becomes
                        // ["a","b","c"].
                        for (int i = 0; i < count; i++){ if (values.Length > i) temp.Add(values[i]); else  temp.Add(""); }// set only columns that exist

                        // A row Rows.Add rejects, for example a field that does not convert to a
                        // typed column, is dropped without notice.
                        try { dt.Rows.Add(temp.ToArray()); } catch { }
                    }
                }
            }
        }
    }

    public static class ExtDateTime
    {
        public static string AsLogTime(this DateTime dt, string formatMilisek = ":000 ")
        {
            // ToLongTimeString follows the current culture; the custom format ":000 " adds a
            // colon, the milliseconds padded to three digits and a trailing space, so 42 ms
            // becomes ":042 ".
            return dt.ToLongTimeString() + dt.Millisecond.ToString(formatMilisek);
        }

        public static string AsIsoDate(this DateTime dt)
        {
            // InvariantCulture keeps the separators fixed whatever the user's culture; T is a
            // literal. The value is written as it stands, with no time zone.
            return dt.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string AsUTCDate(this DateTime dt)
        {
            // The Z is copied literally and no UTC conversion happens, so the caller must pass a
            // value that is already in UTC.
            return dt.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public static class ExtDictionary
    {
        #region lib

        /// <summary>
        /// A missing key starts at increment rather than at 0 plus increment; two calls with 2 on
        /// an empty dictionary leave 4.
        /// </summary>
        public static void IncValue<T1>(this Dictionary<T1, int>dic, T1 key, int increment)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, increment);
            else
                dic[key] += increment;
        }

        /// <summary>
        /// Adds or overwrites, the same outcome as assigning through the indexer.
        /// </summary>
        public static void SetValue<T1, T2>(this Dictionary<T1, T2> dic, T1 key, T2 value)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, value);
            else
                dic[key] = value;
        }

        /// <summary>
        /// Returns default(T2) for a missing key, so a caller cannot tell a missing key from a
        /// stored default such as null or 0.
        /// </summary>
        public static T2 GetValue<T1, T2>(this Dictionary<T1, T2> dic, T1 key)
        {
            if (dic == null || !dic.ContainsKey(key))
                return default(T2);

            return dic[key];
        }

        /// <summary>
        /// Linear scan in enumeration order; when several keys differ only by case, the first one
        /// found wins. A null key matches nothing and yields the default.
        /// </summary>
        public static T GetValueIgnoreCase<T>(this Dictionary<string, T> dic, string key)
        {
            if (dic == null)
                return default(T);

            foreach (string str in dic.Keys)
            {
                if (str.Equals(key, StringComparison.InvariantCultureIgnoreCase))
                    return dic[str];
            }
            return default(T);
        }

        /// <summary>
        /// The first value stored for a key is kept and later ones are discarded.
        /// </summary>
        public static void AddSkipDuplicate<T1, T2>(this Dictionary<T1, T2> dic, T1 key, T2 value)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, value);
        }

        /// <summary>
        /// A duplicate key is stored under the key plus the current entry count: with {"x"}
        /// present, adding "x" again stores "x1". If that suffixed key already exists, as with keys
        /// "x" and "x2", Add throws.
        /// </summary>
        public static void AddLabeled<T>(this Dictionary<string, T> dic, string key, T value)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, value);
            else
                dic.Add(key + dic.Count.ToString(), value);
        }

        /// <summary>
        /// The countdown c puts the separator only between pairs, never after the last. {a:1, b:2}
        /// with "=" and "," gives "a=1,b=2"; a null value throws in ToString.
        /// </summary>
        public static string AsString<T1,T2>(this Dictionary<T1, T2> dic, string pairator = "", string separator = "")
        {
            StringBuilder sb = new StringBuilder();
            if (dic != null && dic.Count > 0)
            {
                int c = dic.Count;
                foreach (KeyValuePair<T1, T2> kv in dic)
                {
                    c--;
                    sb.Append(kv.Key.ToString());
                    sb.Append(pairator);
                    sb.Append(kv.Value.ToString());
                    if (c > 0)
                        sb.Append(separator);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Replaces the contents with the source's entries, sharing the same key and value objects.
        /// If dicFrom is the same instance as dic, the Clear empties both and the result is empty.
        /// </summary>
        public static void FromDictionary<T1,T2>(this Dictionary<T1, T2> dic, Dictionary<T1, T2> dicFrom)
        {
            if (dic == null)
                return;

            dic.Clear();

            if( dicFrom != null)
            {
                foreach (var key in dicFrom.Keys)
                    dic.Add(key, dicFrom[key]);
            }
        }

        /// <summary>
        /// Same clear-then-fill rule as FromDictionary, but each key and value passes through
        /// ObjectExtensions.DeepCopy before insertion.
        /// </summary>
        public static void CopyFromDictionary<T1, T2>(this Dictionary<T1, T2> dic, Dictionary<T1, T2> dicFrom)
        {
            if (dic == null)
                return;

            dic.Clear();

            if (dicFrom != null)
            {
                foreach (var key in dicFrom.Keys)
                {
                    var keyOld = ObjectExtensions.DeepCopy<T1>(key);
                    var valOld = ObjectExtensions.DeepCopy<T2>(dicFrom[key]);

                    dic.Add(keyOld, valOld);
                }
            }
        }

        /// <summary>
        /// Only keys missing from dic are added; existing entries keep their values, so dic wins on
        /// conflicts.
        /// </summary>
        public static void Merge<T1, T2>(this Dictionary<T1, T2> dic, Dictionary<T1, T2> dic2)
        {
            if( dic != null && dic2 != null)
            {
                foreach(T1 key in dic2.Keys)
                {
                    if (!dic.ContainsKey(key))
                        dic.Add(key, dic2[key]);
                }
            }
        }

        #endregion

        #region sorted lib
        /// <summary>
        /// The sorted variants mirror the Dictionary ones, but enumeration follows the key
        /// comparer, so AsString output and the first case-insensitive match come in sorted key
        /// order.
        /// </summary>
        public static void IncValue<T1>(this SortedDictionary<T1, int> dic, T1 key, int increment)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, increment);
            else
                dic[key] += increment;
        }

        public static void SetValue<T1, T2>(this SortedDictionary<T1, T2> dic, T1 key, T2 value)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, value);
            else
                dic[key] = value;
        }

        public static T2 GetValue<T1, T2>(this SortedDictionary<T1, T2> dic, T1 key)
        {
            if (dic == null || !dic.ContainsKey(key))
                return default(T2);

            return dic[key];
        }

        public static T GetValueIgnoreCase<T>(this SortedDictionary<string, T> dic, string key)
        {
            if (dic == null)
                return default(T);

            foreach (string str in dic.Keys)
            {
                if (str.Equals(key, StringComparison.InvariantCultureIgnoreCase))
                    return dic[str];
            }
            return default(T);
        }

        public static void AddSkipDuplicate<T1, T2>(this SortedDictionary<T1, T2> dic, T1 key, T2 value)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, value);
        }

        /// <summary>
        /// Suffixed keys such as "x1" are sorted in among the others rather than kept next to the
        /// original.
        /// </summary>
        public static void AddLabeled<T>(this SortedDictionary<string, T> dic, string key, T value)
        {
            if (dic == null)
                return;

            if (!dic.ContainsKey(key))
                dic.Add(key, value);
            else
                dic.Add(key + dic.Count.ToString(), value);
        }

        public static string AsString<T1, T2>(this SortedDictionary<T1, T2> dic, string pairator = "", string separator = "")
        {
            StringBuilder sb = new StringBuilder();
            if (dic != null && dic.Count > 0)
            {
                int c = dic.Count;
                foreach (KeyValuePair<T1, T2> kv in dic)
                {
                    c--;
                    sb.Append(kv.Key.ToString());
                    sb.Append(pairator);
                    sb.Append(kv.Value.ToString());
                    if (c > 0)
                        sb.Append(separator);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The source is a plain Dictionary; its entries end up ordered by the target's comparer
        /// regardless of source order.
        /// </summary>
        public static void FromDictionary<T1, T2>(this SortedDictionary<T1, T2> dic, Dictionary<T1, T2> dicFrom)
        {
            if (dic == null)
                return;

            dic.Clear();

            if( dicFrom != null)
            {
                foreach (var key in dicFrom.Keys)
                    dic.Add(key, dicFrom[key]);
            }
        }

        public static void CopyFromDictionary<T1, T2>(this SortedDictionary<T1, T2> dic, SortedDictionary<T1, T2> dicFrom)
        {
            if (dic == null)
                return;

            dic.Clear();

            if (dicFrom != null)
            {
                foreach (var key in dicFrom.Keys)
                {
                    var keyOld = ObjectExtensions.DeepCopy<T1>(key);
                    var valOld = ObjectExtensions.DeepCopy<T2>(dicFrom[key]);

                    dic.Add(keyOld, valOld);
                }
            }
        }

        /// <summary>
        /// Takes a plain Dictionary as the source; as in the Dictionary version, existing keys in
        /// dic are not overwritten.
        /// </summary>
        public static void Merge<T1, T2>(this SortedDictionary<T1, T2> dic, Dictionary<T1, T2> dic2)
        {
            if (dic != null && dic2 != null)
            {
                foreach (T1 key in dic2.Keys)
                {
                    if (!dic.ContainsKey(key))
                        dic.Add(key, dic2[key]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the value of the first key, in enumeration order, that contains partialKey as an
        /// ordinal substring; "" when none matches. An empty partialKey matches the first key, and
        /// a null one makes Contains throw.
        /// </summary>
        public static string GetValueByPartialKey(this Dictionary<string, string> dic, string partialKey)
        {
            if (dic != null && dic.Count > 0)
            {
                foreach (string key in dic.Keys)
                {
                    if (key.Contains(partialKey)) return dic[key];
                }
            }
            return "";
        }

        /// <summary>
        /// Splits the value on spaces and returns the first token that parses as an int, so
        /// "Timeout 30 s" gives 30. Each failed TryParse resets val to 0, so a value with no
        /// numeric token gives 0, as does a missing key.
        /// </summary>
        public static int GetIntValue(this Dictionary<string, string> dic, string key)
        {
            int val = 0;
            if (dic != null && dic.ContainsKey(key))
            {
                string[] split = dic[key].Split(' ');
                foreach (string s in split)
                {
                    if (int.TryParse(s, out val))
                    {
                        break;
                    }
                }
            }

            return val;
        }

        public static bool GetBoolValue(this Dictionary<string, string> dic, string key)
        {
            bool val = false;
            if (dic != null && dic.ContainsKey(key))
            {
                // bool.TryParse accepts only "true" or "false", in any case and with surrounding
                // white space; "1" or "yes" leaves false.
                bool.TryParse(dic[key], out val);
            }

            return val;
        }

        /// <summary>
        /// The value is read as a Windows file time (100-ns ticks since 1601 UTC) and converted to
        /// local time; a missing or non-numeric value gives DateTime.MinValue, and a negative one
        /// makes FromFileTime throw.
        /// </summary>
        public static DateTime GetDateTimeValue(this Dictionary<string, string> dic, string key)
        {
            DateTime dtVal = DateTime.MinValue;
            if (dic != null && dic.ContainsKey(key))
            {
                long val = 0;
                if (long.TryParse(dic[key], out val))
                {
                    dtVal = DateTime.FromFileTime(val);
                }
            }

            return dtVal;
        }

        /// <summary>
        /// True once any value is non-empty; keys alone do not count.
        /// </summary>
        public static bool HasValues(this Dictionary<string, string> dic)
        {
            if (dic == null || dic.Count == 0) return false;
            bool returnValue = false;
            foreach (string key in dic.Keys)
            {
                if (!string.IsNullOrEmpty(dic[key]))
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Clears the dictionary and parses "key|value" pairs joined by ';'. Segments that do not
        /// split into exactly two parts are skipped, and a repeated key makes Add throw.
        /// </summary>
        public static bool FromSplitString(this Dictionary<string, string> dic, string input, char separatorKeyPair = ';', char separatorKeyValue = '|')
        {
            if (dic == null) dic = new Dictionary<string, string>();
            else dic.Clear();
            if (!string.IsNullOrEmpty(input))
            {
                string[] split = input.Split(separatorKeyPair);
                foreach (string s in split)
                {
                    string[] split2 = s.Split(separatorKeyValue);
                    if (split2.Length == 2)
                        dic.Add(split2[0], split2[1]);
                }
                // Reports whether the input held more than one segment, not how many pairs were
                // stored: "a|1;b|2" gives true, "a|1" gives false, and "a|1;" gives true with one
                // entry.
                return split.Length > 1;
            }
            else return false;
        }

        public static void AddToFileDictionary(this Dictionary<string, string> dic, string fileName)
        {
            // Maps the file's path beside the executable to its path under FileIO.PATH_STORE;
            // adding the same fileName twice throws.
            if(dic != null) dic.Add(Application.StartupPath + "\\" + fileName, FileIO.PATH_STORE + fileName);
        }
    }

    public static class ExtInt
    {
        /// <summary>
        /// BitConverter gives the bytes in machine order; the reverse puts the most significant
        /// byte first on a little-endian machine, so 0x01020304 becomes 01 02 03 04 there.
        /// </summary>
        public static byte[] AsBytes(this int number, bool isMSB, int numPlaces = 0)
        {
            byte[] intBytes = BitConverter.GetBytes(number);
            Array.Reverse(intBytes);

            // numPlaces 3, 2 and 1 call RemoveBytes from index 0, where the high-order bytes sit,
            // with counts 1, 2 and 3; 4, the default 0 and every other value keep all four bytes.
            switch (numPlaces)
            {
                case 4: break;
                case 3: intBytes = ExtBytes.RemoveBytes(intBytes, 0, 1); break;
                case 2: intBytes = ExtBytes.RemoveBytes(intBytes, 0, 2); break;
                case 1: intBytes = ExtBytes.RemoveBytes(intBytes, 0, 3); break;
                // default; nothing just minimum
            }

            // isMSB true reverses again, returning the bytes in BitConverter's own order.
            if (isMSB)
                Array.Reverse(intBytes);
            return intBytes;
        }

        public static string AsHex(this int number, bool isMSB, bool removeSplitter = false)
        {
            byte[] intBytes = BitConverter.GetBytes(number);
            Array.Reverse(intBytes);
            byte[] result;

            // Counts zero high-order bytes, up to three, so at least one byte is kept: 0x00001234
            // gives 00 00 12 34 and RemoveBytes removes 2. A negative number starts with FF and is
            // not trimmed.
            if (intBytes[0] == 0 && intBytes[1] == 0 && intBytes[2] == 0) result = ExtBytes.RemoveBytes(intBytes, 0, 3);
            else if (intBytes[0] == 0 && intBytes[1] == 0) result = ExtBytes.RemoveBytes(intBytes, 0, 2);
            else if (intBytes[0] == 0) result = ExtBytes.RemoveBytes(intBytes, 0, 1);
            else result = intBytes;

            if (isMSB)
                Array.Reverse(result);

            return ExtBytes.AsHex(result, removeSplitter);
        }

        public static int GetRandomValue(this int max, int min = 0)
        {
            using (RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider())
            {
                // AsBytes with numPlaces 0 always yields a 4-byte buffer, which GetBytes then
                // fills with cryptographic random bytes to seed Random.
                byte[] randomNumber = max.AsBytes(false, 0);
                rngCsp.GetBytes(randomNumber);
                Random rand = new Random(BitConverter.ToInt32(randomNumber, 0));
                // min is inclusive and max exclusive; min equal to max returns min, and min
                // greater than max makes Next throw.
                return rand.Next(min, max);
            }
        }
    }

    public static class ExtList
    {
        /// <summary>
        /// True when every item of lpart occurs in l, so an empty lpart is always contained and
        /// repeated items need only one match. Both null counts as contained; exactly one null does
        /// not.
        /// </summary>
        public static bool IsPartOf(this List<string> lpart, List<string> l)
        {
            if (lpart == null && l == null)
                return true;
            if (lpart == null || l == null)
                return false;

            bool returnValue = true;
            foreach (string s in lpart)
            {
                if (!l.Contains(s))
                    returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Same countdown as the dictionary AsString: the separator goes only between items, and a
        /// null item throws in ToString.
        /// </summary>
        public static string AsString<T>(this List<T> l, string separator = "")
        {
            StringBuilder sb = new StringBuilder();
            if (l != null && l.Count > 0)
            {
                int c = l.Count;
                foreach (T t in l)
                {
                    c--;
                    sb.Append(t.ToString());
                    if (c > 0)
                        sb.Append(separator);
                }
            }

            return sb.ToString();
        }
    }

    public static class ExtListBox
    {
        /// <summary>
        /// An item equal to one already in the list box is not added again, which also applies when
        /// distinct paths reduce to the same file name.
        /// </summary>
        public static void AddItemsFromList(this ListBox lb, List<string> l, bool fileNamesOnly = false)
        {
            if (lb != null && l != null)
            {
                foreach (string s in l)
                {
                    string temp = fileNamesOnly ? FileIO.ExtractFileName(s) : s;
                    if (!lb.Items.Contains(temp)) lb.Items.Add(temp);
                }
            }
        }

        /// <summary>
        /// Joins the items with no separator; each item is cast to string, so a non-string item
        /// throws.
        /// </summary>
        public static string ItemsToString(this ListBox lb)
        {
            string temp = "";

            if (lb != null)
            {
                foreach (string s in lb.Items)
                    temp += s;
            }

            return temp;
        }

        /// <summary>
        /// When the last item is empty and notEmpty is set, steps back exactly one item; an earlier
        /// empty item is returned as it is. An empty or null list box gives "".
        /// </summary>
        public static string GetLastLine(this ListBox lb, bool notEmpty)
        {
            if (lb != null && lb.Items.Count > 0)
            {
                string returnValue = lb.Items[lb.Items.Count - 1].ToString();
                if (notEmpty)
                {
                    if (string.IsNullOrEmpty(returnValue) && lb.Items.Count > 1)
                        returnValue = lb.Items[lb.Items.Count - 2].ToString();
                }
                return returnValue;
            }
            else return "";
        }

        /// <summary>
        /// Steps back one item only when minIndex is positive and the second-last index is at least
        /// minIndex. With 5 items and an empty last one, minIndex 3 returns item 3 while minIndex 4
        /// returns "". The default -1 never steps back, and a call with no argument binds to this
        /// overload.
        /// </summary>
        public static string GetLastLine(this ListBox lb, int minIndex = -1)
        {
            if (lb != null && lb.Items.Count > 0)
            {
                string returnValue = lb.Items[lb.Items.Count - 1].ToString();
                if (minIndex > 0) 
                {
                    if (string.IsNullOrEmpty(returnValue) && lb.Items.Count > 1 && (lb.Items.Count - 2) >= minIndex)
                        returnValue = lb.Items[lb.Items.Count - 2].ToString();
                }
                return returnValue;
            }
            else return "";
        }

        public static void AppendToLastLine(this ListBox lb, string value)
        {
            if (lb != null)
            {
                // The item is replaced by the string of its text plus value; an empty list box
                // gets value as its first item.
                if (lb.Items.Count > 0)
                    lb.Items[lb.Items.Count - 1] += value;
                else
                    lb.Items.Add(value);
            }
        }

        public static bool ItemEndsWith(this ListBox lb, int itemIndex, string ends)
        {
            // itemIndex must not be negative: the Count check lets it through and the indexer then
            // throws.
            if (lb != null && lb.Items.Count > itemIndex)
            {
                return lb.Items[itemIndex].ToString().EndsWith(ends);
            }
            else return false;
        }

        public static bool ItemContains(this ListBox lb, int itemIndex, string contains)
        {
            if (lb != null && lb.Items.Count > itemIndex)
            {
                return lb.Items[itemIndex].ToString().Contains(contains);
            }
            else return false;
        }
    }

    public static class ExtPanel
    {
        /// <summary>
        /// Toggles a panel between collapsed and its saved height, using the button text as the
        /// state: "1" means collapsed, any other text means open. Collapsing a 200-pixel panel
        /// stores 200 in Tag, sets the height to customSize and the text to "1"; the next call
        /// restores 200 and sets "0".
        /// </summary>
        public static void ResizeClapPanel(this Panel p, Button b, bool changeDock = false, int customSize = 20)
        {
            if (b == null || p == null) return;
            if (b.Text == "1")// its = open
            {
                // Tag is unboxed as int, so reopening needs an earlier collapse by this method; a
                // button whose text starts as "1" makes the cast fail.
                p.Size = new Size(p.Size.Width, (int)p.Tag);
                p.Dock = changeDock ? DockStyle.Fill : p.Dock;
                b.Text = "0";
            }
            else
            {
                p.Tag = p.Size.Height;
                p.Size = new Size(p.Size.Width, customSize);// 20 = Closed
                p.Dock = changeDock ? DockStyle.Top : p.Dock;
                b.Text = "1";
            }
        }
    }

    public static class ExtRichTextBox
    {
        /// <summary>
        /// Shared by every RichTextBox: colorSelect marks all hits, colorSingleSelect the current
        /// hit, colorDeselect is the cleared background.
        /// </summary>
        public static Color colorSelect = Color.Yellow;
        public static Color colorSingleSelect = Color.Red;
        public static Color colorDeselect = Color.White;

        /// <summary>
        /// Repaints the previous current hit in colorSelect. wortIndex is expected as
        /// MarkNextSearch left it, one past the hit's start, so the search restarts one character
        /// back; it is taken by value and not changed.
        /// </summary>
        public static void UnmarkLastSearch(this RichTextBox rtb, string suchwort, int wortIndex)
        {
            if (rtb != null && wortIndex > 0)
            {
                wortIndex--;
                wortIndex = rtb.Text.IndexOf(suchwort, wortIndex);
                if (wortIndex >= 0 && suchwort != null)
                {
                    rtb.Select(wortIndex, suchwort.Length);
                    rtb.SelectionBackColor = colorSelect;
                }
            }
        }

        /// <summary>
        /// The caller keeps wortIndex across calls. After a hit it becomes the hit's start plus
        /// one, so the next call finds the next occurrence, overlaps included: "aa" in "aaa" is
        /// found at 0, then 1, then not at all. A miss sets it to -1, after which calls do nothing
        /// until the caller resets it.
        /// </summary>
        public static void MarkNextSearch(this RichTextBox rtb, string suchwort, ref int wortIndex, bool doReplace = false, string replace = "")
        {
            if (rtb == null || suchwort == null) return;
            if (wortIndex >= 0)
            {
                // A replacement at the end can leave wortIndex past the shortened text.
                wortIndex = rtb.Text.IndexOf(suchwort, Math.Min(wortIndex, rtb.Text.Length));
                if (wortIndex >= 0) // gefunden
                {
                    rtb.Select(wortIndex, suchwort.Length);
                    if (doReplace)
                    {
                        // The replacement is then reselected by its own length so the colour
                        // covers the new text rather than the old word's length.
                        rtb.SelectedText = replace;
                        if (replace != null)
                            rtb.Select(wortIndex, replace.Length);
                    }

                    rtb.SelectionBackColor = colorSingleSelect;
                    rtb.ScrollToCaret();
                    wortIndex++;
                }
            }
        }

        public static void MarkPrevSearch(this RichTextBox rtb, string suchwort, ref int wortIndex)
        {
            if (rtb == null || suchwort == null) return;
            // Reversing both the text and the word lets a forward IndexOf find the last occurrence
            // that ends at or before wortIndex.
            char[] arrChar = rtb.Text.ToCharArray();
            Array.Reverse(arrChar);
            string newText = new string(arrChar);
            char[] arrCharFind = suchwort.ToCharArray();
            Array.Reverse(arrCharFind);
            string newSuchwort = new string(arrCharFind);

            // For "abcab" and "ab" with wortIndex 4, vorwortIndex is 1 and the reversed text
            // "bacba" holds "ba" at 3, so wortIndex becomes 5-3-2 = 0; the hit at 3 ends past 4
            // and is not found again. wortIndex 0 or less does nothing, and it must not exceed the
            // text length.
            int vorwortIndex = newText.Length - wortIndex;
            if (vorwortIndex < newText.Length)
            {
                int tempwortIndex = newText.IndexOf(newSuchwort, vorwortIndex);

                if (tempwortIndex >= 0) // gefunden
                {
                    wortIndex = newText.Length - tempwortIndex - suchwort.Length;
                    if (wortIndex >= 0)
                    {
                        rtb.Select(wortIndex, suchwort.Length);
                        rtb.SelectionBackColor = colorSingleSelect;
                        rtb.ScrollToCaret();
                    }
                }
                else // from last position to start
                {
                    // Jumps to the end so the next call searches from the last character and wraps
                    // around.
                    wortIndex = rtb.Text.Length;
                }
            }
        }

        /// <summary>
        /// Reads a semicolon-separated table from the lines: the line at startLineIdx gives the
        /// keys and each later line becomes one dictionary, numbered 0, 1, 2 in line order. Empty
        /// key names are skipped, a repeated key keeps its first column, short lines are padded
        /// with "" and extra fields ignored. Header "Index;Name;;Name" with line "1;A;x;B" gives
        /// {Index:"1", Name:"A"}.
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> ToDictionary(this RichTextBox rtb, int startLineIdx, out int endLineIdx)
        {
            Dictionary<int, Dictionary<string, string>> dic = new Dictionary<int, Dictionary<string, string>>();
            // Stays 0 when the box is null or startLineIdx is not below the line count.
            endLineIdx = 0;
            if (rtb == null) return dic;

            int count = rtb.Lines.Count();
            if (count > startLineIdx)
            {
                string[] keyArray = rtb.Lines[startLineIdx].Split(';');
                int keyCount = keyArray.Count();
                // If the loop runs to the end without a stop line, endLineIdx keeps this value,
                // the line count, one past the last line.
                endLineIdx = count;

                for (int i = startLineIdx + 1; i < count; i++)
                {
                    string[] values = rtb.Lines[i].Split(';');
                    int valueCount = values.Count();

                    if (valueCount > 0)
                    {
                        // A line whose first field is "index" in any case, or which has no ';' at
                        // all (an empty line included), ends the table; endLineIdx then points at
                        // it, so a following call can start there.
                        if (values[0].ToLower() == "index" || valueCount == 1)
                        {
                            endLineIdx = i;
                            break;
                        }

                        Dictionary<string, string> dicValues = new Dictionary<string, string>();

                        for (int j = 0; j < keyCount; j++)
                        {
                            if (j < valueCount)
                            {
                                if (!string.IsNullOrEmpty(keyArray[j]) && (!dicValues.Keys.Contains(keyArray[j])))
                                    dicValues.Add(keyArray[j], values[j]);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(keyArray[j]) && (!dicValues.Keys.Contains(keyArray[j])))
                                    dicValues.Add(keyArray[j], "");
                            }
                        }

                        dic.Add(dic.Keys.Count, dicValues);
                    }
                }
            }
            return dic;
        }

        public static void ClearSelectionColors(this RichTextBox myRtb)
        {
            if (myRtb == null) return;
            // Resets background and text colour over the whole text, then removes the selection so
            // the colours are not left applied to a live selection.
            myRtb.SelectAll();
            myRtb.SelectionBackColor = colorDeselect;
            myRtb.SelectionColor = Color.Black;
            myRtb.DeselectAll();
        }

        public static void HighlightXmlLike(this RichTextBox myRtb)
        {
        }

        public static void StopSelection(this RichTextBox myRtb)
        {
            if (myRtb == null) return;
            // With a zero-length selection at 0, the colour settings apply at the caret for text
            // typed there, not to existing text.
            myRtb.SelectionStart = 0;
            myRtb.SelectionLength = 0;
            myRtb.SelectionColor = Color.Black;
            myRtb.SelectionBackColor = Color.White;
        }

        /// <summary>
        /// Writes an RTF colour table whose entries are auto, black, white and the given colour, so
        /// colour index 3 is the one HighlightText's \highlight3 refers to.
        /// </summary>
        private static void ChangeColortable(this RichTextBox myRtb, ref StringBuilder sb, System.Drawing.Color color)
        {
            if (myRtb == null) return;
            // Change color
            string newTable = @"{\colortbl ;\red0\green0\blue0;\red255\green255\blue255;\red" +
                color.R.ToString() +
                @"\green" +
                color.G.ToString() +
                @"\blue" +
                color.B.ToString() +
                @";}" +
                "\r\n";

            // The offsets are taken from myRtb.Rtf but applied to sb, so sb must still equal that
            // RTF; HighlightText therefore calls this before its Replace.
            int firstLine = myRtb.Rtf.IndexOf("\r\n");
            if (firstLine >= 0)
            {
                int secondLine = myRtb.Rtf.IndexOf("\r\n", firstLine + 1);
                int viewKind = myRtb.Rtf.IndexOf("viewkind");

                // Remove only if existing
                if (viewKind > secondLine && secondLine != -1)
                {
                    // When "viewkind" appears after the second line break, the text between the
                    // first and second breaks is removed before the new table goes in at the first
                    // break; otherwise the table is only inserted.
                    sb.Remove(firstLine, secondLine - firstLine);
                }
                // Insert
                sb.Insert(firstLine, newTable);
            }
        }

        /// <summary>
        /// Replaces every case-sensitive occurrence of word in the raw RTF markup, not just in
        /// visible text, wrapping it in \highlight3 and \highlight0, then loads the result back and
        /// resets the selection.
        /// </summary>
        public static void HighlightText(this RichTextBox myRtb, string word, System.Drawing.Color color, bool backColor = false)
        {
            if (myRtb == null || string.IsNullOrEmpty(word)) return;

            // The whole RTF is rewritten and reloaded, so layout is suspended until ResumeLayout.
            myRtb.SuspendLayout();

            // Get Rtf
            System.Text.StringBuilder sb = new System.Text.StringBuilder(myRtb.Rtf);

            ChangeColortable(myRtb, ref sb, color);

            // Replace
            sb.Replace(word, @"\highlight3 " + word + @"\highlight0 ");

            // Again Rtf
            myRtb.Rtf = sb.ToString();

            // Loading new RTF leaves the selection in an unspecified state; StopSelection puts the
            // caret back at the start with black on white.
            myRtb.StopSelection();

            myRtb.ResumeLayout();
        }
    }
}
