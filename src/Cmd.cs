/*
 * Holds the command words that OrderCmd puts after "AT+" to build query and set lines, and that
 * GetQueryOrder looks for in replies as "+WORD:". Each value is exactly the text sent on the line.
 */
namespace L101_L_H20
{
    /// <summary>
    /// AT 指令字，值即线路上的指令名
    /// </summary>
    public static class Cmd
    {
        public const string AT_DEVEUI = "DEVEUI";
        /// <summary>
        /// The member name differs from the wire word: only "VER" is sent, so AddQuery turns this
        /// into "AT+VER?\r\n".
        /// </summary>
        public const string AT_Firmware_Version = "VER";
        public const string AT_REGION = "REGION";
        public const string AT_PNM = "PNM";
        public const string AT_JOIN = "JOIN";
        public const string AT_APPEUI = "APPEUI";
        public const string AT_APPKEY = "APPKEY";
        public const string AT_DEVADDR = "DEVADDR";
        public const string AT_NWKSKEY = "NWKSKEY";
        public const string AT_APPSKEY = "APPSKEY";
        public const string AT_ADR = "ADR";
        public const string AT_TXP = "TXP";
        public const string AT_RX2 = "RX2";
        public const string AT_CHS = "CHS";
        public const string AT_RETRY = "RETRY";
        public const string AT_ISM = "ISM";
        public const string AT_RFTO = "RFTO";
        public const string AT_UART = "UART";
        public const string AT_ENABLE = "ENABLE";
        public const string AT_HEARTCFG = "HEARTCFG";
        public const string AT_MULTICAST = "MULTICAST";
        public const string AT_INFO = "INFO";
        public const string AT_FCHECK = "FCHECK";
        public const string AT_POWER = "POWER";
        public const string AT_PWRCFG = "PWRCFG";
        /// <summary>
        /// GetQueryOrder judges a query of this word like a set, so its reply must be a bare OK
        /// with no "+WORD:" line.
        /// </summary>
        public const string AT_AUTOSET = "AUTOSET";
    }
}
