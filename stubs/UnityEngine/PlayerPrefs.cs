// Stand-in for the engine's PlayerPrefs: kept in a plain text file, one `key=value` line each.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string filePath;
        static Dictionary<string, string> values;

        /// <summary>The file read at first use and written by Save; null keeps the values in memory only.
        /// Setting it drops what was read.</summary>
        public static string FilePath
        {
            get { return filePath; }
            set { filePath = value; values = null; }
        }

        internal static void DropCache() { values = null; }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (filePath != null && File.Exists(filePath))
                {
                    foreach (string line in File.ReadAllLines(filePath))
                    {
                        int eq = line.IndexOf('=');
                        // A key that holds '=' or a line break does not read back as written;
                        // Unity keeps any key.
                        if (eq > 0) values[line.Substring(0, eq)] = Unescape(line.Substring(eq + 1));
                    }
                }
                return values;
            }
        }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length) sb.Append(s[++i] == 'n' ? '\n' : s[i]);
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out string s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }

        public static void DeleteKey(string key) { Values.Remove(key); }

        /// <summary>Writes every value to FilePath (sorted by key).</summary>
        public static void Save()
        {
            if (filePath == null) return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(filePath, Values.OrderBy(p => p.Key, System.StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value.Replace("\\", "\\\\").Replace("\n", "\\n")));
        }
    }
}
