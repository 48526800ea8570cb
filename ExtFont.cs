using System.ComponentModel;
using System.Drawing;

namespace ObdeVik
{
    public static class ExtFont
    {
        /// <summary>
        /// Invariant text such as "Arial, 12pt, style=Bold", read back by string.ToFont.
        /// </summary>
        public static string AsString(this Font f)
        {
            return TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(f);
        }
    }
}
