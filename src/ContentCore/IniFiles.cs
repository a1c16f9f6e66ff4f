/*
 * Reads and writes key=value lines by loading the whole file, locating the key with FindKey, and,
 * for a write, rewriting every line. FindKey reports both the key's line and where a new key
 * belongs in its section. IniWriteValue uses that to replace a line, insert at the section end, or
 * append a new section. OperateIniFile reads the program's own settings through the same path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ContentCore.Util
{
    /// <summary>
    /// INI 文件读写，纯托管实现（节名和键名不区分大小写）
    /// </summary>
    public class IniFiles
    {
        private readonly string path;

        public IniFiles(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// 写入键值，文件或节不存在时创建，已有的键被替换
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // A missing file starts as an empty list, so the first write creates it.
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            int end;
            int index = FindKey(lines, Section, Key, out end);
            if (index >= 0)
            {
                lines[index] = Key + "=" + Value;
            }
            else if (end >= 0)
            {
                // end sits just after the section's last non-blank line. With
                // "[S]","A=1","[T]","A=x", writing S/B gives end 2, so "B=2" lands before "[T]"
                // rather than at the file's end.
                lines.Insert(end, Key + "=" + Value);
            }
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// 读取键值，文件、节或键不存在时返回空串
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            string[] lines = File.ReadAllLines(path);
            int end;
            int index = FindKey(lines, Section, Key, out end);
            if (index < 0)
                return "";
            string line = lines[index];
            // The value is everything after the first '=', trimmed: "A = 3 " gives "3", and
            // "K=b=c" gives "b=c".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 返回键所在行，没有时返回 -1；sectionEnd 为节末尾的插入位置，节不存在时为 -1
        /// </summary>
        private static int FindKey(IList<string> lines, string Section, string Key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Reaching the next header ends the search. Only the first matching section is
                    // searched, and a duplicate later section is ignored.
                    if (inSection)
                        return -1;
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || line == "")
                    continue;
                // Blank lines never move sectionEnd, so a new key goes right after the last entry
                // and ahead of any trailing blank lines.
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 skips lines that have no '=' or that start with one.
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// 程序自身的配置文件（可执行文件旁的 Setting.ini）
    /// </summary>
    public class OperateIniFile
    {
        public static string ReadInIPara(string section, string key)
        {
            // BaseDirectory is the folder of the running program, so the file is read next to the
            // executable whatever the working directory is.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini");
            return new IniFiles(file).IniReadValue(section, key);
        }
    }
}
