using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ObdeVik
{
    public static class XmlIO
    {
        /// <summary>
        /// Builds &lt;root&gt;&lt;rowName&gt;&lt;Header&gt;value&lt;/Header&gt;...&lt;/rowName&gt;...&lt;/root&gt;. Keys are
        /// encoded into valid element names, and ToChildDictionary decodes them again.
        /// </summary>
        public static XmlDocument CreateXMLDocumentFromDic(Dictionary<int, Dictionary<string, string>> rows, string rootName, string nameSpace, string rowName)
        {
            XmlDocument xDoc = new XmlDocument();
            // windows-1252, the encoding FromXML reads files with.
            xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "windows-1252", null));
            XmlElement root = xDoc.CreateElement(XmlConvert.EncodeLocalName(rootName), nameSpace);
            xDoc.AppendChild(root);

            if (rows != null)
            {
                foreach (int key in rows.Keys)
                {
                    XmlElement row = xDoc.CreateElement(XmlConvert.EncodeLocalName(rowName), nameSpace);
                    foreach (string col in rows[key].Keys)
                    {
                        XmlElement cell = xDoc.CreateElement(XmlConvert.EncodeLocalName(col), nameSpace);
                        cell.InnerText = rows[key][col] ?? "";
                        row.AppendChild(cell);
                    }
                    root.AppendChild(row);
                }
            }
            return xDoc;
        }

        /// <summary>
        /// The node as XML text; for a document it starts with the XML declaration.
        /// </summary>
        public static string AsString(this XmlNode n)
        {
            return n == null ? "" : n.OuterXml;
        }

        public static XmlDocument GetXmlDocumentFromString(string xml)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xml);
            return xDoc;
        }

        /// <summary>
        /// Adds every descendant with the (decoded) name to found.
        /// </summary>
        public static void FindNodesByName(this XmlNode n, ref List<XmlNode> found, string name)
        {
            if (n == null) return;
            foreach (XmlNode child in n.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && XmlConvert.DecodeName(child.LocalName) == name) found.Add(child);
                child.FindNodesByName(ref found, name);
            }
        }

        /// <summary>
        /// Child element name (decoded) to its text; the first of equal names wins. skipEmpty
        /// leaves out children without text.
        /// </summary>
        public static Dictionary<string, string> ToChildDictionary(this XmlNode n, bool skipEmpty)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (n == null) return dic;
            foreach (XmlNode child in n.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element) continue;
                if (skipEmpty && string.IsNullOrEmpty(child.InnerText)) continue;
                dic.AddSkipDuplicate(XmlConvert.DecodeName(child.LocalName), child.InnerText);
            }
            return dic;
        }

        /// <summary>
        /// Shows the XML in a browser control, as a dialog when modal is set.
        /// </summary>
        public static void ShowXml(string title, string xml, bool modal)
        {
            Form frm = new Form();
            frm.Text = title;
            WebBrowser wb = new WebBrowser();
            wb.Dock = DockStyle.Fill;
            frm.Controls.Add(wb);
            wb.DocumentText = xml;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Size = new Size(640, 700);
            if (modal)
            {
                using (frm) frm.ShowDialog();
            }
            else frm.Show();
        }
    }
}
