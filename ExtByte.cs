namespace ObdeVik
{
    public static class ExtByte
    {
        /// <summary>
        /// Exactly two upper-case hex digits, e.g. 24 gives "18".
        /// </summary>
        public static string AsHex2(this byte b)
        {
            return b.ToString("X2");
        }

        public static string AsHex(this byte b)
        {
            return b.AsHex2();
        }
    }
}
