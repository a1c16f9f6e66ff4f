/*
 * Unit tests for the parts that need no port: OrderCmd's lines and reply rules, the reply text
 * helpers, and IniFiles on a temporary file. ListLogger records log calls, so a test can count the
 * warnings. The assembly attribute turns off parallel test runs because tests share static state
 * such as OrderCmd.lisSendOrders, CommandSender.Instance and BaseContent.SendManua.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace L101_L_H20.Tests
{
    /// <summary>
    /// Collects what the code logs.
    /// </summary>
    public class ListLogger : ISimpleLogger
    {
        public readonly List<string> Lines = new List<string>();

        public void Trace(string msg, TraceType type)
        {
            // The lock keeps Lines intact when Trace is called from more than one thread.
            lock (Lines) { Lines.Add(type + ": " + msg); }
        }
    }

    public class CoreTests
    {
        [Fact]
        public void OrderCmdQueuesQueryAndSetLines()
        {
            // The queue is static, so orders left by other tests are cleared before the check and
            // again at the end.
            OrderCmd.lisSendOrders.Clear();
            OrderCmd oc = new OrderCmd(new ListLogger());
            oc.AddQuery(Cmd.AT_Firmware_Version);
            oc.AddSave(Cmd.AT_ADR, "ON");
            Assert.Equal(new[] { "AT+VER?\r\n", "AT+ADR=ON\r\n" }, OrderCmd.lisSendOrders.ConvertAll(o => o.SentText));
            Assert.Equal(orderType.查询, OrderCmd.lisSendOrders[0].ordertype);
            Assert.Equal(orderType.设置, OrderCmd.lisSendOrders[1].ordertype);
            Assert.All(OrderCmd.lisSendOrders, o => Assert.Equal(orderStatus.UnSent, o.orderstatus));
            // Each queued order starts with at least one resend.
            Assert.All(OrderCmd.lisSendOrders, o => Assert.True(o.SentNum > 0));
            OrderCmd.lisSendOrders.Clear();
        }

        [Fact]
        public void OrderCmdJudgesReplies()
        {
            ListLogger log = new ListLogger();
            OrderCmd oc = new OrderCmd(log);
            Assert.Equal(orderStatus.OK, oc.GetQueryOrder("\r\n+VER:V1.0.3\r\n\r\nOK\r\n", "VER"));
            Assert.Equal(orderStatus.Error, oc.GetQueryOrder("\r\nERR:-1\r\n", "VER"));
            Assert.Equal(orderStatus.OK, oc.GetQueryOrder("\r\nOK\r\n", Cmd.AT_AUTOSET));
            Assert.Equal(orderStatus.Error, oc.GetQueryOrder("\r\nERR:-1\r\n", Cmd.AT_AUTOSET));
            Assert.Equal(orderStatus.OK, oc.GetSaveOrder("\r\nOK\r\n", "ADR"));
            Assert.Equal(orderStatus.Error, oc.GetSaveOrder("\r\nERR:-2\r\n", "ADR"));
            // Valid and error replies log nothing; only Invalid writes a line.
            Assert.Empty(log.Lines);

            // An OK that answers another order is invalid and is logged.
            Assert.Equal(orderStatus.Invalid, oc.GetQueryOrder("\r\n+ADR:ON\r\n\r\nOK\r\n", "VER"));
            // AUTOSET is judged by the set rules, so a reply that carries "+VER:" data is Invalid
            // even though it is a good VER answer.
            Assert.Equal(orderStatus.Invalid, oc.GetQueryOrder("\r\n+VER:V1.0.3\r\n\r\nOK\r\n", Cmd.AT_AUTOSET));
            Assert.Equal(orderStatus.Invalid, oc.GetSaveOrder("\r\n+ADR:ON\r\n\r\nOK\r\n", "ADR"));
            // One warning for each of the three Invalid results above.
            Assert.Equal(3, log.Lines.Count);
        }

        [Fact]
        public void ReplyTextHelpers()
        {
            string reply = publicFun.DelRN("\r\n+MULTICAST:\n0,1,01020304\r\n\r\nOK\r\n");
            // DelRN keeps the lone "\n" after "MULTICAST:" and removes only CRLF pairs.
            Assert.Equal("+MULTICAST:\n0,1,01020304OK", reply);
            Assert.Equal("\n0,1,01020304", publicFun.MidStrEx_New(reply, "\\+MULTICAST:", "OK"));
            Assert.Equal("", publicFun.MidStrEx_New(reply, "\\+VER:", "OK"));
            // The start pattern matches, but no "OK" follows it, so the result is empty.
            Assert.Equal("", publicFun.MidStrEx_New("+VER:V1", "\\+VER:", "OK"));
            Assert.Equal("AT\r\n", publicFun.ConvertHexToString("41 54 0D 0A"));
            Assert.Equal("ok", publicFun.ConvertHexToString("6F6B"));
        }

        [Fact]
        public void IniFilesWriteReplaceAndRead()
        {
            string path = Path.GetTempFileName();
            // GetTempFileName creates the file. Deleting it lets the test cover both the
            // missing-file read and the first write creating the file.
            File.Delete(path);
            IniFiles ini = new IniFiles(path);
            Assert.Equal("", ini.IniReadValue("S", "A"));
            ini.IniWriteValue("S", "A", "1");
            ini.IniWriteValue("T", "A", "x");
            // S already exists, so B is inserted before "[T]" rather than appended; the line check
            // at the end proves this.
            ini.IniWriteValue("S", "B", "2");
            ini.IniWriteValue("S", "A", "3");
            Assert.Equal("3", ini.IniReadValue("S", "A"));
            Assert.Equal("2", ini.IniReadValue("S", "B"));
            Assert.Equal("x", ini.IniReadValue("T", "A"));
            Assert.Equal("", ini.IniReadValue("S", "C"));
            Assert.Equal("", ini.IniReadValue("U", "A"));
            // The final layout shows A replaced in place, B inserted at the end of S, and T left
            // as it was.
            Assert.Equal(new[] { "[S]", "A=3", "B=2", "[T]", "A=x" }, File.ReadAllLines(path));
            File.Delete(path);
        }
    }
}
