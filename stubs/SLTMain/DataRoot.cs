// Stand-in for the SLTMain COM library (the case server): where the server keeps its data. The product keeps it
// in its own database; the stand-in keeps plain files under the data root that the host's configuration names
// (appSettings "DataRoot"): the users file, the settings, and the cases under \Cases and \CaseData.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;

namespace SLTMain
{
    internal static class DataRoot
    {
        public static string Path
        {
            get
            {
                string root = ConfigurationManager.AppSettings["DataRoot"];
                if (string.IsNullOrEmpty(root))
                    throw new InvalidOperationException("The setting DataRoot names no data folder.");
                return root;
            }
        }

        public static string Combine(params string[] parts)
        {
            return System.IO.Path.Combine(Path, System.IO.Path.Combine(parts));
        }

        // The callers build Windows-style paths (<root>\Cases\..., <root>\CaseData\<case>): the stand-in opens them
        // with this machine's separator.
        public static string LocalPath(string windowsPath)
        {
            return windowsPath.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }
    }

    /// <summary>A file of [section] key=value lines, read and written whole.</summary>
    internal class IniStore
    {
        private static readonly object s_Lock = new object();
        private readonly string m_Path;

        public IniStore(string path)
        {
            m_Path = path;
        }

        public string Read(string section, string key)
        {
            lock (s_Lock)
            {
                Dictionary<string, string> entries;
                if (Load().TryGetValue(section, out entries) && entries.ContainsKey(key))
                    return entries[key];
                return string.Empty;
            }
        }

        public IEnumerable<string> Sections()
        {
            lock (s_Lock)
                return new List<string>(Load().Keys);
        }

        public void Write(string section, string key, string value)
        {
            lock (s_Lock)
            {
                Dictionary<string, Dictionary<string, string>> sections = Load();
                Dictionary<string, string> entries;
                if (!sections.TryGetValue(section, out entries))
                    sections[section] = entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                entries[key] = value ?? string.Empty;

                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, Dictionary<string, string>> s in sections)
                {
                    text.Append('[').Append(s.Key).Append("]\r\n");
                    foreach (KeyValuePair<string, string> e in s.Value)
                        text.Append(e.Key).Append('=').Append(e.Value).Append("\r\n");
                }
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(m_Path));
                File.WriteAllText(m_Path, text.ToString());
            }
        }

        private Dictionary<string, Dictionary<string, string>> Load()
        {
            Dictionary<string, Dictionary<string, string>> sections =
                new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(m_Path))
                return sections;
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(m_Path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    if (!sections.TryGetValue(name, out current))
                        sections[name] = current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }
                else if (current != null && line.IndexOf('=') > 0)
                {
                    int eq = line.IndexOf('=');
                    current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return sections;
        }
    }
}
