using System;
using System.Text;

namespace ObdeVik
{
    public static class ExtBytes
    {
        /// <summary>
        /// A new array without count bytes at index.
        /// </summary>
        public static byte[] RemoveBytes(this byte[] b, int index, int count)
        {
            byte[] result = new byte[b.Length - count];
            Array.Copy(b, 0, result, 0, index);
            Array.Copy(b, index + count, result, index, b.Length - index - count);
            return result;
        }

        /// <summary>
        /// Two upper-case digits per byte, separated by a space ("01 2C"), or joined ("012C") with
        /// removeSplitter.
        /// </summary>
        public static string AsHex(this byte[] b, bool removeSplitter = false)
        {
            if (b == null) return "";
            return BitConverter.ToString(b).Replace("-", removeSplitter ? "" : " ");
        }

        /// <summary>
        /// The bytes from start to the end.
        /// </summary>
        public static byte[] SubBytes(this byte[] b, int start)
        {
            if (b == null || start >= b.Length) return new byte[0];
            byte[] result = new byte[b.Length - start];
            Array.Copy(b, start, result, 0, result.Length);
            return result;
        }

        public static bool IsNullOrEmpty(this byte[] b)
        {
            return b == null || b.Length == 0;
        }

        public static string AsString1252(this byte[] b)
        {
            if (b == null) return "";
            return Encoding.GetEncoding(1252).GetString(b);
        }
    }
}
