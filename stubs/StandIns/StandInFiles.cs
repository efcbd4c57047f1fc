// Part of the stand-ins for outside libraries: the folder where they keep their state and read
// what stands for this machine's installed software and for other machines. The folder is named
// by the environment variable CIMIOROOT, or is "cimio" in the user's home when that is unset.
// Files are plain key=value or one-entry-per-line text, so that a person or a test can write them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BelneLia.CIMIO.API
{
    internal static class StandInFiles
    {
        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("CIMIOROOT");
                return string.IsNullOrEmpty(root) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "cimio") : root;
            }
        }

        public static string PathOf(params string[] parts)
        {
            return Path.Combine(Root, Path.Combine(parts));
        }

        /// <summary>
        /// Lines of a file without blanks and #-comments; an absent file has none.
        /// </summary>
        public static List<string> ReadLines(string file)
        {
            if (!File.Exists(file))
            {
                return new List<string>();
            }
            return File.ReadAllLines(file).Select(l => l.TrimStart().TrimEnd('\r')).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToList();
        }

        /// <summary>
        /// key=value lines of a file, in file order; keys are matched ignoring case, values are kept
        /// as written.
        /// </summary>
        public static List<KeyValuePair<string, string>> ReadPairs(string file)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            foreach (string line in ReadLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    pairs.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1)));
                }
            }
            return pairs;
        }

        public static void WritePairs(string file, IEnumerable<KeyValuePair<string, string>> pairs)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, pairs.Select(p => p.Key + "=" + p.Value).ToArray());
        }

        public static string Get(string file, string key, string defaultValue)
        {
            foreach (KeyValuePair<string, string> pair in ReadPairs(file))
            {
                if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value;
                }
            }
            return defaultValue;
        }

        public static void Set(string file, string key, string value)
        {
            List<KeyValuePair<string, string>> pairs = ReadPairs(file).Where(p => !string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)).ToList();
            if (value != null)
            {
                pairs.Add(new KeyValuePair<string, string>(key, value));
            }
            WritePairs(file, pairs);
        }

        /// <summary>
        /// The folder that stands for another machine on the network (nodes/NAME, any letter
        /// case); null when no such machine is known.
        /// </summary>
        public static string NodeFolder(string node)
        {
            string nodes = PathOf("nodes");
            if (string.IsNullOrEmpty(node) || !Directory.Exists(nodes))
            {
                return null;
            }
            return Directory.GetDirectories(nodes).FirstOrDefault(d => string.Equals(Path.GetFileName(d), node.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
