using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ini
{
    /// <summary>
    /// Profile (INI) file access in managed code, with the behaviour of the Win32 profile calls the
    /// callers were written for: a read leaves exactly the value, or the default when the file,
    /// section or key is missing, in the builder; a write creates the file, section and key or
    /// replaces the value. Section and key names match without regard to case.
    /// </summary>
    public static class INIIO
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// Switches the dynamometer log of saveDynLogInf on and off.
        /// </summary>
        public static bool isSaveDyn = false;

        /// <summary>
        /// The speed|force log of the dynamometer, beside dyn.ini.
        /// </summary>
        public static string dynLogFile = "D:/环检配置文件/dynlog.txt";

        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def ?? "";
            lock (fileLock)
            {
                if (File.Exists(filePath))
                {
                    List<string> lines = new List<string>(File.ReadAllLines(filePath, Encoding.UTF8));
                    int keyLine = findKey(lines, section, key);
                    if (keyLine >= 0)
                    {
                        string line = lines[keyLine];
                        value = line.Substring(line.IndexOf('=') + 1).Trim();
                    }
                }
            }
            if (size > 0 && value.Length > size - 1)
                value = value.Substring(0, size - 1);
            retVal.Clear();
            retVal.Append(value);
            return value.Length;
        }

        public static bool WritePrivateProfileString(string section, string key, string value, string filePath)
        {
            lock (fileLock)
            {
                string dir = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                List<string> lines = File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath, Encoding.UTF8)) : new List<string>();
                string entry = key + "=" + value;
                int keyLine = findKey(lines, section, key);
                if (keyLine >= 0)
                {
                    lines[keyLine] = entry;
                }
                else
                {
                    int sectionLine = findSection(lines, section);
                    if (sectionLine < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(entry);
                    }
                    else
                    {
                        int end = sectionLine + 1;
                        while (end < lines.Count && !isSectionLine(lines[end]))
                            end++;
                        while (end > sectionLine + 1 && lines[end - 1].Trim().Length == 0)
                            end--;
                        lines.Insert(end, entry);
                    }
                }
                File.WriteAllLines(filePath, lines.ToArray(), new UTF8Encoding(false));
            }
            return true;
        }

        /// <summary>
        /// Appends the speed|force lines to the dynamometer log while isSaveDyn is on.
        /// </summary>
        public static void saveDynLogInf(string text)
        {
            if (!isSaveDyn)
                return;
            lock (fileLock)
            {
                string dir = Path.GetDirectoryName(dynLogFile);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                File.AppendAllText(dynLogFile, text + "\r\n", Encoding.UTF8);
            }
        }

        private static bool isSectionLine(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.IndexOf(']') > 0;
        }

        private static int findSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (isSectionLine(t) && string.Equals(t.Substring(1, t.IndexOf(']') - 1).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int findKey(List<string> lines, string section, string key)
        {
            int sectionLine = findSection(lines, section);
            if (sectionLine < 0)
                return -1;
            for (int i = sectionLine + 1; i < lines.Count && !isSectionLine(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
