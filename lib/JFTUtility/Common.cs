using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace JFTUtility
{
    /// <summary>
    /// 外部程序的启动
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 科目的截图工具；在科目目录 Tools\MsStandard\&lt;科目标志&gt;\Course.ini 的 [Run] Snip 中设置，没有时为 ""
        /// </summary>
        public static string Run(string sign)
        {
            return FileManage.ReadString("Run", "Snip", "", AppDomain.CurrentDomain.BaseDirectory + @"Tools\MsStandard\" + sign + @"\Course.ini");
        }

        /// <summary>
        /// 启动文件或程序；与 Win32 相同，成功时返回值大于 32，失败时不大于 32
        /// </summary>
        public static IntPtr ShellExecute(IntPtr hwnd, string verb, string file, string parameters, string directory, int show)
        {
            // SE_ERR_FNF: there is no such program or file.
            if (!File.Exists(Local(file)) && !Directory.Exists(Local(file)))
            {
                return new IntPtr(2);
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(Local(file), parameters == null ? "" : "\"" + Local(parameters) + "\"");
                info.UseShellExecute = true;
                info.WorkingDirectory = directory ?? "";
                Process.Start(info);
                return new IntPtr(42);
            }
            catch (Win32Exception)
            {
                // SE_ERR_NOASSOC: nothing could start it.
                return new IntPtr(31);
            }
        }

        /// <summary>
        /// 用 Internet Explorer 打开网址；不能启动时抛出异常
        /// </summary>
        public static void RunIE(string url)
        {
            Process.Start("iexplore.exe", url);
        }

        static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
