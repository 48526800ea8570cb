namespace ObdeVik
{
    /// <summary>
    /// Telegramme nach IEC 62056-21 und ihre Prüfsumme.
    /// </summary>
    public static class Commands1107
    {
        /// <summary>
        /// BCC = XOR der Bytes 1..count-1 (das Startzeichen SOH/STX in d[0] zählt nicht, ETX/EOT zählt mit).
        /// </summary>
        public static byte CalculateBCC(byte[] d, int count)
        {
            byte bcc = 0;
            for (int i = 1; i < count; i++) { bcc ^= d[i]; }
            return bcc;
        }

        /// <summary>
        /// Anforderung "/?id!&lt;CR&gt;&lt;LF&gt;"; ohne id antwortet jeder Zähler.
        /// </summary>
        public static byte[] CreateIdRequest(string id)
        {
            return Transmission.TranslateToByteString("/?" + id + "!<CR><LF>");
        }

        /// <summary>
        /// Befehlstelegramm "&lt;SOH&gt;cmd&lt;STX&gt;data&lt;ETX&gt;BCC" (ohne data kein STX; last=false endet mit EOT für einen Teilblock).
        /// </summary>
        public static byte[] CreateCommand(string cmd, string data, bool last = true)
        {
            byte[] t = Transmission.TranslateToByteString("<SOH>" + cmd + (data == null ? "" : "<STX>" + data) + (last ? "<ETX>" : "<EOT>") + " ");
            t[t.Length - 1] = CalculateBCC(t, t.Length - 1);
            return t;
        }
    }
}
