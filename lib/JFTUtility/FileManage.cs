/*
 * Filesystem helpers for recursive delete, directory creation, archive extraction with
 * SharpCompress, opening a folder in the shell, and a small INI reader and writer. The INI pair
 * works on plain text lines. ReadIni flattens the file into a dictionary keyed by section and key
 * joined with a newline. WritePrivateProfileString edits the list of lines and then rewrites the
 * whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace JFTUtility
{
    /// <summary>
    /// 文件和目录操作
    /// </summary>
    public class FileManage
    {
        public static void DirectoryDeleted(string path)
        {
            // Checking first means a missing path does nothing instead of throwing; true deletes
            // all contents recursively.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 解压考试压缩包到目录
        /// </summary>
        public static void UnRar(string archive, string folder)
        {
            using (IArchive rar = ArchiveFactory.Open(archive))
            {
                foreach (IArchiveEntry entry in rar.Entries)
                {
                    // Directory entries are skipped because ExtractFullPath recreates the folders
                    // each file needs; Overwrite replaces files that already exist.
                    if (!entry.IsDirectory)
                    {
                        entry.WriteToDirectory(folder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    }
                }
            }
        }

        /// <summary>
        /// 在桌面的文件管理器中打开目录（没有时先建立）
        /// </summary>
        public static void openFolder(string path)
        {
            // The folder is created first so the shell always has something to open;
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(path);
            Common.ShellExecute(IntPtr.Zero, "open", path, null, null, 1);
        }

        /// <summary>
        /// 读 INI 文件的值，没有时返回 def
        /// </summary>
        public static string ReadString(string section, string key, string def, string path)
        {
            string value;
            // A newline cannot occur inside one INI line, so joining with it keeps every section
            // and key pair distinct. For example, section Exam with key Time looks up
            // "Exam\nTime". The match is case-sensitive.
            return ReadIni(path).TryGetValue(section + "\n" + key, out value) ? value : def;
        }

        /// <summary>
        /// 写 INI 文件的值，文件不存在时建立
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            // Section headers are matched after trimming; a section that is missing is appended at
            // the end of the file.
            int at = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (at < 0)
            {
                lines.Add("[" + section + "]");
                at = lines.Count - 1;
            }
            // The section ends at the next line starting with [ or at the end of the file. For
            // example, a header at index 2 and the next header at 5 give end 5, and the key search
            // covers indexes 3 and 4 (count 5-2-1=2).
            int end = lines.FindIndex(at + 1, l => l.Trim().StartsWith("["));
            end = end < 0 ? lines.Count : end;
            // A key is matched on the trimmed text before the first =. An existing line is
            // rewritten as key=value without spaces; otherwise the new pair goes just before the
            // next section.
            int old = lines.FindIndex(at + 1, end - at - 1, l => l.Split('=')[0].Trim() == key);
            if (old >= 0)
            {
                lines[old] = key + "=" + value;
            }
            else
            {
                lines.Insert(end, key + "=" + value);
            }
            // The folder is created before writing. The method always returns true; any failure
            // comes out as an exception.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines);
            return true;
        }

        static Dictionary<string, string> ReadIni(string path)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            string section = "";
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    // Lines before any header fall under the empty section name.
                    section = text.Substring(1, text.Length - 2);
                }
                else if (text.Contains("="))
                {
                    // Only the first = splits the line, so values may contain =. For example,
                    // "Path = a=b" stores key Path with value "a=b". A later duplicate key
                    // overwrites an earlier one.
                    values[section + "\n" + text.Substring(0, text.IndexOf('=')).Trim()] = text.Substring(text.IndexOf('=') + 1).Trim();
                }
            }
            return values;
        }
    }
}
