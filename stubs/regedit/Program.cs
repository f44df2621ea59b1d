// Stand-in for Windows' regedit.exe as the update core calls it (Reg.InsertRegfile):
// "regedit.exe /s <file.reg>" imports a .reg file silently into the registry, here Mono's.
// It reads keys ([HKEY_...\key], [-HKEY_...\key] to delete) and values given as strings,
// dword:, hex: (binary), hex(2): (an expandable string) or - (delete); "@" names the default value.
// Exit code 0 when every line was imported, 1 otherwise.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace RegeditStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            bool ok = true;
            foreach (string arg in args)
                // Switches are one letter (/s); a Unix path starts with / as well.
                if (!(arg.Length == 2 && arg[0] == '/'))
                    ok &= Import(arg);
            return ok ? 0 : 1;
        }

        private static bool Import(string file)
        {
            bool ok = true;
            string key = null;
            List<string> lines = new List<string>();
            // Long hex values go on over lines ending with a backslash.
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (lines.Count > 0 && lines[lines.Count - 1].EndsWith("\\") && !lines[lines.Count - 1].StartsWith("["))
                    lines[lines.Count - 1] = lines[lines.Count - 1].TrimEnd('\\') + line;
                else
                    lines.Add(line);
            }

            // Header lines are skipped wherever they stand, so a file without a header is imported
            // too; Windows' regedit refuses a file whose first line is not such a header.
            foreach (string line in lines)
            {
                try
                {
                    if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("Windows Registry Editor") || line == "REGEDIT4")
                        continue;
                    if (line.StartsWith("[-"))
                    {
                        string name = line.Substring(2, line.Length - 3);
                        int sep = name.IndexOf('\\');
                        Hive(name.Substring(0, sep)).DeleteSubKeyTree(name.Substring(sep + 1), false);
                        key = null;
                    }
                    else if (line.StartsWith("["))
                    {
                        key = line.Substring(1, line.Length - 2);
                        int sep = key.IndexOf('\\');
                        Hive(key.Substring(0, sep)).CreateSubKey(key.Substring(sep + 1)).Close();
                    }
                    else
                        ok &= SetValue(key, line);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(file + ": " + line + ": " + e.Message);
                    ok = false;
                }
            }
            return ok;
        }

        private static bool SetValue(string key, string line)
        {
            string name;
            int pos;
            if (line.StartsWith("@"))
            {
                name = "";
                pos = 1;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                pos = ReadQuoted(line, 0, sb);
                name = sb.ToString();
            }
            string data = line.Substring(pos).TrimStart();
            if (key == null || !data.StartsWith("="))
                return false;
            data = data.Substring(1).Trim();

            // Only -, quoted strings, dword:, hex: and hex(2): are taken here. hex(7):
            // multi-strings, hex(b): qwords and other hex(n): types, which Windows' regedit
            // imports, make this return false.
            if (data == "-")
            {
                using (RegistryKey k = Open(key))
                    k.DeleteValue(name, false);
            }
            else if (data.StartsWith("\""))
            {
                StringBuilder sb = new StringBuilder();
                ReadQuoted(data, 0, sb);
                Registry.SetValue(key, name, sb.ToString(), RegistryValueKind.String);
            }
            else if (data.StartsWith("dword:"))
                Registry.SetValue(key, name, unchecked((int)Convert.ToUInt32(data.Substring(6), 16)), RegistryValueKind.DWord);
            else if (data.StartsWith("hex:") || data.StartsWith("hex(2):"))
            {
                string[] bytes = data.Substring(data.IndexOf(':') + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] value = new byte[bytes.Length];
                for (int i = 0; i < bytes.Length; i++)
                    value[i] = Convert.ToByte(bytes[i].Trim(), 16);
                // hex(2): bytes are always decoded as UTF-16 here, as in version 5.00 files, while
                // Windows' regedit reads them as ANSI in a REGEDIT4 file.
                if (data.StartsWith("hex:"))
                    Registry.SetValue(key, name, value, RegistryValueKind.Binary);
                else
                    Registry.SetValue(key, name, Encoding.Unicode.GetString(value).TrimEnd('\0'), RegistryValueKind.ExpandString);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Reads a quoted string with \\ and \" escapes from start; returns the position after it.
        /// </summary>
        private static int ReadQuoted(string s, int start, StringBuilder sb)
        {
            int i = start + 1;
            for (; i < s.Length && s[i] != '"'; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                    i++;
                sb.Append(s[i]);
            }
            return i + 1;
        }

        private static RegistryKey Open(string key)
        {
            int sep = key.IndexOf('\\');
            return Hive(key.Substring(0, sep)).OpenSubKey(key.Substring(sep + 1), true);
        }

        /// <summary>
        /// HKEY_CURRENT_CONFIG, a root that Windows' regedit accepts, throws here, and the line
        /// counts as failed.
        /// </summary>
        private static RegistryKey Hive(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "HKEY_LOCAL_MACHINE": return Registry.LocalMachine;
                case "HKEY_CURRENT_USER": return Registry.CurrentUser;
                case "HKEY_CLASSES_ROOT": return Registry.ClassesRoot;
                case "HKEY_USERS": return Registry.Users;
                default: throw new ArgumentException("Unknown hive " + name);
            }
        }
    }
}
