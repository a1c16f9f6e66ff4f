/*
 * Data types for the command queue. An orderObject carries one AT line with its kind, status and
 * resend count. QueryParam pairs a command word with a queried value, and structMULTICAST holds
 * one multicast group's switch, address and keys.
 */
namespace ContentCore.Models
{
    public enum orderType
    {
        查询,
        设置
    }

    /// <summary>
    /// OrderCmd.Add starts every order as UnSent. GetQueryOrder and GetSaveOrder return only OK,
    /// Error or Invalid.
    /// </summary>
    public enum orderStatus
    {
        UnSent,
        Sent,
        OK,
        Error,
        Invalid,
        Timeout
    }

    /// <summary>
    /// 发送队列中的一条指令
    /// </summary>
    public class orderObject
    {
        public orderType ordertype { get; set; }
        /// <summary>
        /// 指令字，Cmd 中的一个值
        /// </summary>
        public string ordercmd { get; set; }
        public orderStatus orderstatus { get; set; }
        /// <summary>
        /// 写到串口的整行，含回车换行
        /// </summary>
        public string SentText { get; set; }
        /// <summary>
        /// 无应答时重发的次数，之后超时
        /// </summary>
        public int SentNum { get; set; }
    }

    /// <summary>
    /// 查询到的参数值
    /// </summary>
    public class QueryParam
    {
        public string cmd { get; set; }
        public string param { get; set; }
    }

    /// <summary>
    /// 一个组播组
    /// </summary>
    public struct structMULTICAST
    {
        public int N0;
        public bool ONOFF;
        public string addr;
        public string appskey;
        public string nwkskey;
    }
}
