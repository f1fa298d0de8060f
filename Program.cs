using System;
using System.IO;
using System.Windows.Forms;
using DalsaVel;
using SystemHelpLibrary;

namespace Exam
{
    /// <summary>
    /// 程序入口，代替原来的启动程序：按第一个参数打开理论部分（DalsaVel）或操作部分（WEBExam）
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// DalsaVel &lt;考试编号&gt; &lt;科目标志[|终端]&gt; [exam]，WEBExam &lt;考试编号&gt; &lt;科目标志[|终端]&gt; &lt;参数|exam&gt;
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // The bank is opened before a method that touches Common is compiled: Common's
            // fields read the bank as soon as the runtime initializes the class.
            OpenBank(args[2].Split('|')[0]);
            Start(args).Show();
            // Runs until a window closes with the Exit state: the results window outlives the exam windows.
            Application.Run();
        }

        /// <summary>
        /// 按模式建立该部分的窗体（题库已打开）
        /// </summary>
        public static Form Start(string[] args)
        {
            bool exam = args.Length > 3 && args[3] == "exam";
            if (exam)
            {
                Common.ExamNumber = args[1];
                Common.CurrentCourse.Sign = args[2];
            }
            if (args[0] == "WEBExam")
            {
                return exam ? new WEBExam.TipFrm() : new WEBExam.TipFrm(args[1], args[2], false, args.Length > 3 ? args[3] : "", null);
            }
            return exam ? new ComputerExamFrm() : new ComputerExamFrm(args[1], args[2], false, "T56EL", null);
        }

        /// <summary>
        /// 题库为 Tools\MsStandard\&lt;科目标志&gt;\tiku.db；第一次用时由同目录的 schema.sql 和 sample.sql 建立
        /// </summary>
        public static void OpenBank(string sign)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tools", "MsStandard");
            SqliteHelper.ConStr = Path.Combine(folder, sign, "tiku.db");
            if (!File.Exists(SqliteHelper.ConStr))
            {
                SqliteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(folder, "schema.sql")));
                SqliteHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(folder, sign, "sample.sql")));
            }
        }
    }
}
