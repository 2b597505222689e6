// Stand-in for the host application's library (TagSourceLibrary): not the host's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TagSourceLibrary.Config
{
    /// <summary>
    /// Settings of one source, kept as key=value lines in the section [sourceName] of an INI file.
    /// </summary>
    public class SourceConfig : ISourceConfig
    {
        public enum CommunicationMethod
        {
            NIC
        }

        private string _fileName;
        private readonly string _sourceName;

        public SourceConfig(string configPath, string fileName, string sourceName)
        {
            ConfigPath = configPath;
            _fileName = fileName;
            _sourceName = sourceName;
        }

        public string ConfigPath { get; private set; }

        /// <summary>
        /// The INI file: the file name inside ConfigPath.
        /// </summary>
        public virtual string SourceFile
        {
            get { return Path.Combine(ConfigPath, _fileName); }
            set { _fileName = value; }
        }

        public string DriverName
        {
            get { return ReadSetting<string>("DriverName", string.Empty); }
            set { WriteSetting<string>("DriverName", value); }
        }

        public string DriverStation
        {
            get { return ReadSetting<string>("DriverStation", string.Empty); }
            set { WriteSetting<string>("DriverStation", value); }
        }

        public CommunicationMethod CommMethod
        {
            get { return ReadSetting<CommunicationMethod>("CommMethod", CommunicationMethod.NIC); }
            set { WriteSetting<CommunicationMethod>("CommMethod", value); }
        }

        /// <summary>
        /// Value of key in this source's section; defaultValue when the file, section or key is missing.
        /// </summary>
        protected T ReadSetting<T>(string key, T defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, FindSection(lines), key);
            if (index == -1)
            {
                return defaultValue;
            }
            string value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            if (typeof(T).IsEnum)
            {
                return (T)Enum.Parse(typeof(T), value, true);
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets key in this source's section, keeping every other section and key.
        /// </summary>
        protected void WriteSetting<T>(string key, T value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
            int section = FindSection(lines);
            int index = FindKey(lines, section, key);
            if (index != -1)
            {
                lines[index] = line;
            }
            else if (section == -1)
            {
                lines.Add("[" + _sourceName + "]");
                lines.Add(line);
            }
            else
            {
                lines.Insert(SectionEnd(lines, section), line);
            }
            File.WriteAllLines(SourceFile, lines.ToArray());
        }

        private List<string> ReadLines()
        {
            return File.Exists(SourceFile) ? new List<string>(File.ReadAllLines(SourceFile)) : new List<string>();
        }

        private int FindSection(List<string> lines)
        {
            return lines.FindIndex(l => string.Equals(l.Trim(), "[" + _sourceName + "]", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Index of the line after the section's last line: the next header, or the end.
        /// </summary>
        private static int SectionEnd(List<string> lines, int section)
        {
            int next = lines.FindIndex(section + 1, l => l.TrimStart().StartsWith("["));
            return next == -1 ? lines.Count : next;
        }

        private static int FindKey(List<string> lines, int section, string key)
        {
            if (section == -1)
            {
                return -1;
            }
            int end = SectionEnd(lines, section);
            for (int i = section + 1; i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
