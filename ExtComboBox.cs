/*
 * Extension methods that add strings to a ComboBox while skipping text already listed, so these
 * calls add no duplicates; a null box or list adds nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtComboBox
    {
        /// <summary>
        /// Adds the items not yet listed; null adds nothing.
        /// </summary>
        public static void AddItemsFromList(this ComboBox cb, IEnumerable<string> l)
        {
            if (cb != null && l != null)
            {
                foreach (string s in l)
                    cb.AddItem(s);
            }
        }

        public static void AddItem(this ComboBox cb, string item)
        {
            // Contains uses string equality, which is case-sensitive: "Abc" and "abc" are both
            // added. Because the check runs per item, a list repeating a string adds it once.
            if (cb != null && !cb.Items.Contains(item)) cb.Items.Add(item);
        }
    }
}
