/*
 * Reads and writes one ini file (Shift-JIS): [section] headers and key=value lines.
 * GetIniString gives "" (or the given default) for a missing file, section or key;
 * SetIniString writes the whole file back.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ALRIRIO.Class.CINIread
{
	public class cIni
	{
		private static readonly Encoding enc = Encoding.GetEncoding(932);
		private readonly string path;

		public cIni(string path)
		{
			this.path = (Path.DirectorySeparatorChar == '\\') ? path : path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public string GetIniString(string section, string key)
		{
			return GetIniString(section, key, "");
		}

		public string GetIniString(string section, string key, string defaultValue)
		{
			List<string> lines = ReadLines();
			int index = FindKey(lines, section, key);
			if (index < 0)
			{
				return defaultValue;
			}
			string line = lines[index];
			return line.Substring(line.IndexOf('=') + 1).Trim();
		}

		public void SetIniString(string section, string key, string value)
		{
			List<string> lines = ReadLines();
			int index = FindKey(lines, section, key);
			if (index >= 0)
			{
				lines[index] = key + "=" + value;
			}
			else
			{
				int sectionIndex = FindSection(lines, section);
				if (sectionIndex < 0)
				{
					lines.Add("[" + section + "]");
					lines.Add(key + "=" + value);
				}
				else
				{
					int end = sectionIndex + 1;
					while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
					{
						end++;
					}
					while (end > sectionIndex + 1 && lines[end - 1].Trim() == "")
					{
						end--;
					}
					lines.Insert(end, key + "=" + value);
				}
			}
			File.WriteAllLines(path, lines.ToArray(), enc);
		}

		private List<string> ReadLines()
		{
			return File.Exists(path) ? new List<string>(File.ReadAllLines(path, enc)) : new List<string>();
		}

		private static int FindSection(List<string> lines, string section)
		{
			for (int i = 0; i < lines.Count; i++)
			{
				string t = lines[i].Trim();
				if (t.StartsWith("[") && t.EndsWith("]") && string.Compare(t.Substring(1, t.Length - 2).Trim(), section, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		private static int FindKey(List<string> lines, string section, string key)
		{
			int start = FindSection(lines, section);
			if (start < 0)
			{
				return -1;
			}
			for (int i = start + 1; i < lines.Count; i++)
			{
				string t = lines[i].Trim();
				if (t.StartsWith("["))
				{
					break;
				}
				int eq = t.IndexOf('=');
				if (eq > 0 && !t.StartsWith(";") && string.Compare(t.Substring(0, eq).Trim(), key, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
