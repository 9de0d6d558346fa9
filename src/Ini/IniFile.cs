using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Settings file of "[section]" and "key=value" lines, read and written like the Windows
    /// profile-string calls: sections and keys match case-insensitively, a missing file, section
    /// or key reads as "", and a failed write is ignored.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// The trimmed value of key in section, or "" when the file, section or key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            try
            {
                List<string> lines = new List<string>(File.ReadAllLines(path));
                int end;
                int i = Find(lines, Section, Key, out end);
                return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Replaces the key's value, or adds the key at the end of its section, or adds the
        /// section at the end of the file (created if missing).
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            try
            {
                List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
                int end;
                int i = Find(lines, Section, Key, out end);
                if (i >= 0)
                {
                    lines[i] = lines[i].Substring(0, lines[i].IndexOf('=') + 1) + Value;
                }
                else if (end >= 0)
                {
                    lines.Insert(end, Key + "=" + Value);
                }
                else
                {
                    lines.Add("[" + Section + "]");
                    lines.Add(Key + "=" + Value);
                }
                File.WriteAllLines(path, lines.ToArray());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The line of key in section, or -1. end is the line after the section's last non-blank
        /// line, or -1 when the section is missing.
        /// </summary>
        static int Find(List<string> lines, string section, string key, out int end)
        {
            bool inSection = false;
            int found = -1;
            end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        end = i + 1;
                    }
                }
                else if (inSection && line != "")
                {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (found < 0 && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        found = i;
                    }
                }
            }
            return found;
        }
    }
}
