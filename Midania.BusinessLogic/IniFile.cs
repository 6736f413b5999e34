using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Reads and writes an INI file ([Section] lines, Key=Value lines, ';' comments) the way the
	/// Windows profile functions GetPrivateProfileString and WritePrivateProfileString do:
	/// section and key names are case-insensitive, values are trimmed, and quotes around a
	/// value are dropped.
	/// </summary>
	public class IniFile
	{
		/// <summary>
		/// Static, so writes through any IniFile instance are serialized within the process. Reads
		/// take no lock.
		/// </summary>
		private static readonly object s_WriteLock = new object();
		private string m_Path;

		public IniFile(string path)
		{
			m_Path = path;
		}

		/// <summary>
		/// The value of a key, or an empty string when the file, the section or the key is missing.
		/// </summary>
		public string GetPrivateProfileString(string section, string key)
		{
			return GetPrivateProfileString(section, key, string.Empty);
		}

		/// <summary>
		/// The value of a key, or defaultValue when the file, the section or the key is missing.
		/// With a null key: the names of the section's keys, each followed by '\0', and one more '\0' at the end.
		/// </summary>
		public string GetPrivateProfileString(string section, string key, string defaultValue)
		{
			string[] lines = ReadLines();
			int sectionLine = FindSection(lines, section);

			if (key == null)
			{
				StringBuilder keys = new StringBuilder();
				if (sectionLine != -1)
				{
					for (int i = sectionLine + 1; i < lines.Length && !IsSection(lines[i]); i++)
					{
						string name = GetKeyName(lines[i]);
						if (name != null)
						{
							keys.Append(name).Append('\0');
						}
					}
				}
				// For example, keys A and B give "A\0B\0\0". A missing section gives just "\0".
				return keys.Append('\0').ToString();
			}

			int keyLine = FindKey(lines, sectionLine, key);
			if (keyLine == -1)
			{
				return defaultValue;
			}

			string line = lines[keyLine];
			// Only the first '=' splits the line, so "K=a=b" yields "a=b".
			string value = line.Substring(line.IndexOf('=') + 1).Trim();
			// Quotes are dropped only when the first and last characters are the same quote. A
			// lone quote or mismatched quotes such as "x' are kept as they are.
			if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
			{
				value = value.Substring(1, value.Length - 2);
			}
			return value;
		}

		/// <summary>
		/// Sets a key, adding the key, the section or the file when missing.
		/// </summary>
		public void WritePrivateProfileString(string section, string key, string value)
		{
			lock (s_WriteLock)
			{
				List<string> lines = new List<string>(ReadLines());
				string keyLine = key + "=" + value;
				// When a section appears twice, only the first occurrence is found and written to.
				int sectionLine = FindSection(lines.ToArray(), section);

				if (sectionLine == -1)
				{
					// A new section is appended at the end of the file.
					lines.Add("[" + section + "]");
					lines.Add(keyLine);
				}
				else
				{
					int existingLine = FindKey(lines.ToArray(), sectionLine, key);
					if (existingLine != -1)
					{
						lines[existingLine] = keyLine;
					}
					else
					{
						// after the last line of the section that is not blank
						int insertAt = sectionLine + 1;
						// A new key goes after the last non-blank line, so trailing blank lines
						// stay between it and the next section.
						for (int i = sectionLine + 1; i < lines.Count && !IsSection(lines[i]); i++)
						{
							if (lines[i].Trim().Length != 0)
							{
								insertAt = i + 1;
							}
						}
						lines.Insert(insertAt, keyLine);
					}
				}

				// The whole file is rewritten with CRLF line endings, whatever endings it had
				// before.
				File.WriteAllText(m_Path, string.Join("\r\n", lines.ToArray()) + "\r\n");
			}
		}

		private string[] ReadLines()
		{
			if (!File.Exists(m_Path))
			{
				return new string[0];
			}
			return File.ReadAllLines(m_Path);
		}

		private static bool IsSection(string line)
		{
			string trimmed = line.Trim();
			// A line such as "[a]b" counts as section "a".
			return trimmed.StartsWith("[") && trimmed.IndexOf(']') != -1;
		}

		private static int FindSection(string[] lines, string section)
		{
			for (int i = 0; i < lines.Length; i++)
			{
				if (IsSection(lines[i]))
				{
					string trimmed = lines[i].Trim();
					string name = trimmed.Substring(1, trimmed.IndexOf(']') - 1).Trim();
					if (string.Compare(name, section, StringComparison.OrdinalIgnoreCase) == 0)
					{
						return i;
					}
				}
			}
			return -1;
		}

		private static int FindKey(string[] lines, int sectionLine, string key)
		{
			if (sectionLine == -1)
			{
				return -1;
			}
			for (int i = sectionLine + 1; i < lines.Length && !IsSection(lines[i]); i++)
			{
				string name = GetKeyName(lines[i]);
				if (name != null && string.Compare(name, key.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		// The key of a Key=Value line; null for comments and other lines.
		private static string GetKeyName(string line)
		{
			string trimmed = line.Trim();
			int equals = trimmed.IndexOf('=');
			// equals <= 0 rejects lines with no '=' and lines starting with '=', which would have
			// an empty key.
			if (trimmed.StartsWith(";") || equals <= 0)
			{
				return null;
			}
			return trimmed.Substring(0, equals).Trim();
		}
	}
}
