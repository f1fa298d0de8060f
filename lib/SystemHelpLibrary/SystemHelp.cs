/*
 * Gathers the Word and Excel files from a whole folder tree into one target folder and leaves
 * every other file where it is.
 */
using System.IO;

namespace SystemHelpLibrary
{
    /// <summary>
    /// 系统辅助操作
    /// </summary>
    public class SystemHelp
    {
        /// <summary>
        /// 将解压出的考试 Word、Excel 文件移到基础资料目录
        /// </summary>
        public static void MoveTwoMsStandardFiles(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*.*", SearchOption.AllDirectories))
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                // Checking the lower-cased start of the extension takes .doc, .docx, .xls and
                // .xlsx in any letter case. Files from subfolders all land directly in to, so a
                // name already there makes File.Move throw and ends the loop.
                if (ext.StartsWith(".doc") || ext.StartsWith(".xls"))
                {
                    File.Move(file, Path.Combine(to, Path.GetFileName(file)));
                }
            }
        }
    }
}
