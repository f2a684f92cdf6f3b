/*
 * Small helpers for settings files: a settings folder under the user's application data, existence
 * checks, an ASCII line reader that can drop blank lines, and a comma splitter that honours double
 * quotes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class MainWorker
    {
        /// <summary>
        /// Set once when the class is first used, but it is public and writable, so other code can
        /// point it somewhere else.
        /// </summary>
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GA-QSO-Party";
    }

    public static class ApplicationPath
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }
    }

    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path, Encoding.ASCII))
            {
                // When skipBlankLines is true, a line holding only whitespace counts as blank and
                // is dropped; otherwise every line is kept as read.
                if (!skipBlankLines || line.Trim() != "")
                {
                    lines.Add(line);
                }
            }
            return lines;
        }
    }

    public static class StringFunctions
    {
        public static List<string> ParseCommaDelimitedData(string line)
        {
            List<string> values = new List<string>();
            string field = "";
            bool quoted = false;
            foreach (char c in line)
            {
                // Quotes only toggle the state and are never copied, so W1AW,"Club station, HQ"
                // gives W1AW and Club station, HQ.
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    values.Add(field);
                    field = "";
                }
                else
                {
                    field += c;
                }
            }
            // Adding the last field after the loop means an empty line gives one empty field, and
            // a trailing comma gives a final empty one.
            values.Add(field);
            return values;
        }
    }
}
