using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class FileIO
    {
        #region Application attributes
        public static readonly string APP_ATTRIBUTE_TITLE = GetAttribute<AssemblyTitleAttribute>(a => a.Title);
        public static readonly string APP_ATTRIBUTE_PRODUCT = GetAttribute<AssemblyProductAttribute>(a => a.Product);
        public static readonly string APP_ATTRIBUTE_VERSION = GetAppAssembly().GetName().Version.ToString();
        public static readonly string APP_ATTRIBUTE_COPYRIGHT = GetAttribute<AssemblyCopyrightAttribute>(a => a.Copyright);
        public static readonly string APP_ATTRIBUTE_COMPANY = GetAttribute<AssemblyCompanyAttribute>(a => a.Company);
        public static readonly string APP_ATTRIBUTE_DESCRIPTION = GetAttribute<AssemblyDescriptionAttribute>(a => a.Description);

        public static readonly string APP_NAME_AND_VERISON = APP_ATTRIBUTE_PRODUCT + " " + APP_ATTRIBUTE_VERSION;
        #endregion

        #region Paths
        /// <summary>
        /// Per-user data folder (settings, meter databases, serial logs). It ends with the directory
        /// separator, so file names are appended directly.
        /// </summary>
        public static readonly string PATH_STORE = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_ATTRIBUTE_COMPANY, APP_ATTRIBUTE_PRODUCT) + Path.DirectorySeparatorChar;

        /// <summary>Start folder of the file dialogs.</summary>
        public static readonly string DIR_START = Application.StartupPath;
        #endregion

        private static Assembly GetAppAssembly()
        {
            // The exe carries the attributes; without an entry assembly (e.g. a test host) this
            // library's own assembly is read.
            return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        }

        private static string GetAttribute<T>(Func<T, string> value) where T : Attribute
        {
            object[] attributes = GetAppAssembly().GetCustomAttributes(typeof(T), false);
            return attributes.Length > 0 ? value((T)attributes[0]) : "";
        }

        #region Files
        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        public static string ExtractFileName(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Returns all lines read as UTF-8; a missing file gives an empty list.
        /// </summary>
        public static List<string> ReadLinesUTF(string path)
        {
            if (!File.Exists(path)) return new List<string>();
            return File.ReadAllLines(path, Encoding.UTF8).ToList();
        }

        public static string ReadAsString1252(string path)
        {
            return File.ReadAllBytes(path).AsString1252();
        }

        /// <summary>
        /// Appends the bytes, creating the file if needed. Errors are swallowed, so logging never
        /// stops the caller.
        /// </summary>
        public static void WriteAppend(string path, byte[] data)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A missing file is fine. IO errors are swallowed, because a just closed database file may
        /// still be locked.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path)) File.Delete(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the file in its associated program.
        /// </summary>
        public static void OpenFile(string path)
        {
            Process.Start(path);
        }

        /// <summary>
        /// Nothing of the program writes temporary files, so there is nothing to remove.
        /// </summary>
        public static void DeleteTemporaryToolFiles()
        {
        }
        #endregion

        #region Directories
        public static void CheckOrCreateDir(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Full paths of the files matching pattern; a missing folder gives an empty list.
        /// </summary>
        public static List<string> GetDirFileList(string dir, string pattern, bool recursive)
        {
            if (!Directory.Exists(dir)) return new List<string>();
            return Directory.GetFiles(dir, pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).ToList();
        }
        #endregion

        #region Dialogs
        /// <summary>
        /// Save dialog for files ending in ext; the bytes are written on OK, nothing on cancel.
        /// </summary>
        public static void SaveFile(byte[] data, string ext, string title, string fileName = "")
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = title;
                sfd.Filter = ext.ToUpper() + "-Datei|*." + ext;
                sfd.DefaultExt = ext;
                sfd.FileName = fileName;
                sfd.InitialDirectory = DIR_START;
                if (sfd.ShowDialog() == DialogResult.OK) File.WriteAllBytes(sfd.FileName, data);
            }
        }

        /// <summary>
        /// File dialog for one extension ("csv", ".csv" or "*.csv"); OK writes the path into tb.
        /// </summary>
        public static string ChooseFile(TextBox tb, string ext)
        {
            ext = ext.TrimStart('*', '.');
            return ChooseFile(DIR_START, "*." + ext, ext.ToUpper() + "-Datei|*." + ext, "Datei auswählen", tb);
        }

        /// <summary>
        /// Returns the chosen path, or "" on cancel. With a text box, OK also writes the path into it.
        /// </summary>
        public static string ChooseFile(string dir, string pattern, string filter, string title, TextBox tb = null)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.InitialDirectory = dir;
                ofd.Filter = filter;
                ofd.DefaultExt = pattern.TrimStart('*', '.');
                ofd.Title = title;
                if (ofd.ShowDialog() != DialogResult.OK) return "";
                if (tb != null) tb.Text = ofd.FileName;
                return ofd.FileName;
            }
        }

        /// <summary>
        /// Returns the chosen folder, or "" on cancel. OK also writes the folder into tb.
        /// </summary>
        public static string ChooseDirectory(string start, TextBox tb)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = start;
                if (fbd.ShowDialog() != DialogResult.OK) return "";
                if (tb != null) tb.Text = fbd.SelectedPath;
                return fbd.SelectedPath;
            }
        }
        #endregion
    }
}
