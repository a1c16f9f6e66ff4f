/*
 * Static helpers for handling replies: strip CRLF pairs, cut out the text between two regex
 * matches, and turn hex byte text into bytes or ASCII. lisqueryParams is one static list shared by
 * the whole program.
 */
using ContentCore.Models;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ContentCore.Util
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public class publicFun
    {
        /// <summary>
        /// 查询到的参数
        /// </summary>
        public static List<QueryParam> lisqueryParams = new List<QueryParam>();

        /// <summary>
        /// 用 min..max 替换下拉框的选项
        /// </summary>
        public void cmbInit(int min, int max, ComboBox cmb)
        {
            // Clearing first makes repeated calls replace the choices instead of adding to them;
            // min greater than max leaves the box empty.
            cmb.Items.Clear();
            for (int i = min; i <= max; i++)
            {
                cmb.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// 去掉所有的"\r\n"，单独的"\n"保留
        /// </summary>
        public static string DelRN(string str)
        {
            // For example, "\r\n+MULTICAST:\n0,1,01020304\r\n\r\nOK\r\n" becomes
            // "+MULTICAST:\n0,1,01020304OK".
            return str.Replace("\r\n", "");
        }

        /// <summary>
        /// 取 start 第一次匹配之后、end 下一次匹配之前的文本，两者都是正则表达式；找不到时返回空串
        /// </summary>
        public static string MidStrEx_New(string source, string startstr, string endstr)
        {
            Match start = Regex.Match(source, startstr);
            if (!start.Success)
                return "";
            int from = start.Index + start.Length;
            // The end search starts after the start match, so an end pattern that also appears
            // earlier is ignored. Both arguments are regexes, so a literal '+' must be escaped, as
            // in "\\+MULTICAST:".
            Match end = new Regex(endstr).Match(source, from);
            if (!end.Success)
                return "";
            return source.Substring(from, end.Index - from);
        }

        /// <summary>
        /// 十六进制字节文本（可含空格）转为字符
        /// </summary>
        public static string ConvertHexToString(string hexString)
        {
            // Encoding.ASCII turns every byte above 0x7F into '?'.
            return Encoding.ASCII.GetString(HexToBytes(hexString));
        }

        /// <summary>
        /// 十六进制字节文本（可含空格）转为字节
        /// </summary>
        public static byte[] HexToBytes(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            // Spaces are removed first, so "41 54" and "4154" give the same bytes. An odd final
            // digit is dropped, for example "415" gives one byte. A pair that is not hex makes
            // Convert.ToByte throw FormatException.
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
