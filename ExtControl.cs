using System;
using System.Reflection;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtControl
    {
        /// <summary>
        /// Sets the protected DoubleBuffered property on the control and all its descendants.
        /// </summary>
        public static void DoubleBufferRecursive(this Control c, bool on)
        {
            if (c == null) return;
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, on, null);
            foreach (Control child in c.Controls)
                child.DoubleBufferRecursive(on);
        }

        /// <summary>
        /// Depth-first search of the descendants; the first control of type t wins, with
        /// includeSubclasses also one of a derived type. Null when none is found.
        /// </summary>
        public static Control GetControlByType(this Control root, Type t, bool includeSubclasses)
        {
            if (root == null) return null;
            foreach (Control child in root.Controls)
            {
                if (includeSubclasses ? t.IsInstanceOfType(child) : child.GetType() == t) return child;
                Control found = child.GetControlByType(t, includeSubclasses);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// The innermost descendant holding the focus, or null.
        /// </summary>
        public static Control GetFocused(this Control root)
        {
            if (root == null) return null;
            foreach (Control child in root.Controls)
            {
                if (child.Focused) return child;
                if (child.ContainsFocus) return child.GetFocused() ?? child;
            }
            return null;
        }

        /// <summary>
        /// CSV text (header texts as keys) of the first grid inside the control, or "" without one.
        /// </summary>
        public static string ToStringCSV(this Control c)
        {
            DataGridView dgv = c.GetControlByType(typeof(DataGridView), true) as DataGridView;
            return dgv == null ? "" : dgv.ToCSVString(false);
        }
    }
}
