using System.ComponentModel;
using System.Drawing;

namespace ObdeVik
{
    public static class ExtColor
    {
        /// <summary>
        /// Invariant text such as "White" or "1, 2, 3", read back by string.AsColor.
        /// </summary>
        public static string AsString(this Color c)
        {
            return TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(c);
        }
    }
}
