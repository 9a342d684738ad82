// Stand-in for the host's library LA_02_00_DataAccessLib: INI, text and CSV file helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LA_02_00_DataAccessLib
{
    public static class FileHelp
    {
        /// <summary>The value of key in [section], "" when absent.</summary>
        public static string ReadIniFile(string section, string key, string file)
        {
            if (!File.Exists(file))
                return "";
            string current = "";
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == section && line.StartsWith(key + "="))
                    return line.Substring(key.Length + 1);
            }
            return "";
        }

        /// <summary>Sets key in [section], creating the file and the section when missing.</summary>
        public static void WriteIniFile(string section, string key, string value, string file)
        {
            List<string> lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
            int start = lines.FindIndex(o => o.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = lines.FindIndex(start + 1, o => o.Trim().StartsWith("["));
                if (end < 0) end = lines.Count;
                int at = lines.FindIndex(start + 1, end - start - 1, o => o.Trim().StartsWith(key + "="));
                if (at < 0)
                    lines.Insert(end, key + "=" + value);
                else
                    lines[at] = key + "=" + value;
            }
            File.WriteAllLines(file, lines);
        }

        public static string ReadTxtFile(string path)
        {
            return File.ReadAllText(path);
        }

        public static bool FileExist(string path)
        {
            return File.Exists(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>Writes the lines to path; "ok" or the error text.</summary>
        public static string WriteCSV(string path, string[] lines, FileMode mode)
        {
            try
            {
                using (var sw = new StreamWriter(new FileStream(path, mode), Encoding.UTF8))
                {
                    foreach (string line in lines)
                        sw.WriteLine(line);
                }
                return "ok";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
