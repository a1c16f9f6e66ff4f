/*
 * Builds AT command lines into the static lisSendOrders queue and classifies module replies.
 * AddQuery and AddSave both go through Add, which starts each order as UnSent with DefaultSentNum
 * resends. GetQueryOrder and GetSaveOrder map a reply to Error, OK or Invalid. Invalid also logs a
 * warning through the logger given to the constructor. The queue is static, so every OrderCmd
 * instance shares it.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace L101_L_H20
{
    /// <summary>
    /// 指令队列：生成查询和设置指令，并判断模块的应答
    /// </summary>
    public class OrderCmd
    {
        /// <summary>
        /// 无应答时重发的次数
        /// </summary>
        private const int DefaultSentNum = 2;

        /// <summary>
        /// Shared by every instance and never cleared here; the tests clear it themselves.
        /// </summary>
        public static List<orderObject> lisSendOrders = new List<orderObject>();

        private readonly ISimpleLogger logger;

        public OrderCmd(ISimpleLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// 加入查询指令 "AT+CMD?"
        /// </summary>
        public void AddQuery(string cmd)
        {
            Add(orderType.查询, cmd, "AT+" + cmd + "?\r\n");
        }

        /// <summary>
        /// 加入设置指令 "AT+CMD=value"
        /// </summary>
        public void AddSave(string cmd, string value)
        {
            Add(orderType.设置, cmd, "AT+" + cmd + "=" + value + "\r\n");
        }

        private void Add(orderType type, string cmd, string text)
        {
            lisSendOrders.Add(new orderObject() { ordertype = type, ordercmd = cmd, orderstatus = orderStatus.UnSent, SentText = text, SentNum = DefaultSentNum });
        }

        /// <summary>
        /// 查询应答：ERR 为错误；含 "+CMD:" 的 OK 为成功（AUTOSET 为单独的 OK）；其他 OK 无效
        /// </summary>
        public orderStatus GetQueryOrder(string rcv, string cmd)
        {
            // An AUTOSET query is answered with a bare OK, so it goes to the set rules.
            if (cmd == Cmd.AT_AUTOSET)
            {
                return GetSaveOrder(rcv, cmd);
            }
            // ERR is checked first, so a reply containing both ERR and OK counts as Error.
            if (rcv.Contains("ERR"))
            {
                return orderStatus.Error;
            }
            // The echo must name this command. "+VER:V1.0.3 … OK" is OK for VER, but "+ADR:ON …
            // OK" for VER is Invalid.
            if (rcv.Contains("+" + cmd + ":") && rcv.Contains("OK"))
            {
                return orderStatus.OK;
            }
            return Invalid(rcv, cmd);
        }

        /// <summary>
        /// 设置应答：ERR 为错误；单独的 OK 为成功；带有查询结果的 OK 无效
        /// </summary>
        public orderStatus GetSaveOrder(string rcv, string cmd)
        {
            if (rcv.Contains("ERR"))
            {
                return orderStatus.Error;
            }
            // Any "+WORD:" line means the OK carries query data, for example "+ADR:ON … OK", so it
            // is not taken as a set acknowledgement.
            if (rcv.Contains("OK") && !Regex.IsMatch(rcv, @"\+\w+:"))
            {
                return orderStatus.OK;
            }
            return Invalid(rcv, cmd);
        }

        private orderStatus Invalid(string rcv, string cmd)
        {
            logger.Trace("Invalid reply to AT+" + cmd + ": " + rcv.Trim(), TraceType.Warning);
            return orderStatus.Invalid;
        }
    }
}
