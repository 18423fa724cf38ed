using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CameraController
{
    /// <summary>
    /// Reads and writes an ini file: "[Section]" lines, each followed by its "key=value" lines.
    /// Sections and keys match without regard to case. All instances share one lock, so a read
    /// never sees a write from another thread half done.
    /// </summary>
    public class IniManager
    {
        private static readonly object fileLock = new object();
        private static readonly Encoding encoding = new UTF8Encoding(false);
        private readonly string path;

        public IniManager(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The value stored for the key, or def when the file, the section or the key is missing.
        /// </summary>
        public string ReadIniFile(string section, string key, string def)
        {
            lock (fileLock)
            {
                if (!File.Exists(path)) return def;
                string[] lines = File.ReadAllLines(path, encoding);
                int index = FindKey(lines, section, key, out _);
                return index < 0 ? def : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section, or adds the section.
        /// </summary>
        public void WriteIniFile(string section, string key, string value)
        {
            lock (fileLock)
            {
                List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path, encoding) : new string[0]);
                int index = FindKey(lines, section, key, out int sectionEnd);
                string line = key + "=" + value;
                if (index >= 0)
                    lines[index] = line;
                else if (sectionEnd >= 0)
                    lines.Insert(sectionEnd, line);
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                File.WriteAllLines(path, lines, encoding);
            }
        }

        /// <summary>
        /// Creates the file when missing and gives the language ("en") and the remember-me flag ("0")
        /// a value when they have none. Values already there stay as they are.
        /// </summary>
        public void ini_Initial()
        {
            lock (fileLock)
            {
                if (!File.Exists(path)) File.WriteAllText(path, "", encoding);
                if (ReadIniFile("LanguageSetting", "Language", "") == "")
                    WriteIniFile("LanguageSetting", "Language", "en");
                if (ReadIniFile("RememberUser", "RemenberCheck", "") == "")
                    WriteIniFile("RememberUser", "RemenberCheck", "0");
            }
        }

        /// <summary>
        /// The index of the key's line in the section, or -1. sectionEnd is where a new key of the
        /// section goes (after its last non-empty line), or -1 when the section is missing.
        /// </summary>
        private static int FindKey(IList<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || line.Length == 0) continue;
                sectionEnd = i + 1;
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
