using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtCheckedListBox
    {
        /// <summary>
        /// Replaces the items with the list.
        /// </summary>
        public static void FromList(this CheckedListBox clb, List<string> l)
        {
            if (clb == null) return;
            clb.Items.Clear();
            clb.AddItemsFromList(l);
        }

        public static void SetAllItemsChecked(this CheckedListBox clb, bool check)
        {
            if (clb == null) return;
            for (int i = 0; i < clb.Items.Count; i++)
                clb.SetItemChecked(i, check);
        }

        /// <summary>
        /// Adds the keys not yet listed, unchecked; null adds nothing.
        /// </summary>
        public static void AppendFromDictionary(this CheckedListBox clb, Dictionary<string, string> dic)
        {
            if (clb == null || dic == null) return;
            clb.AddItemsFromList(dic.Keys.ToList());
        }
    }
}
