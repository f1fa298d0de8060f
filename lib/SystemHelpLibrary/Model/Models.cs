/*
 * Plain field-only records for rows of the exam tables, plus the server address. ServerInfo.IP is
 * read once from the ServerIP app setting when ServerInfo is first used, and a missing key leaves
 * it null. The types hold no logic and check nothing, so every field keeps its default until the
 * caller fills it.
 */
using System.Configuration;

namespace SystemHelpLibrary.Model
{
    /// <summary>
    /// 考试服务器
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// 服务器地址，题目页面的图片地址以它开头（App.config 的 ServerIP）
        /// </summary>
        public static string IP = ConfigurationManager.AppSettings["ServerIP"];
    }

    /// <summary>
    /// 班级
    /// </summary>
    public class JFT_Class
    {
        public string ClassName;
    }

    /// <summary>
    /// 试卷
    /// </summary>
    public class JFT_Exam
    {
        public string ExamNumber;
        public string Name;
        /// <summary>
        /// 考试时间（分钟）
        /// </summary>
        public int Time;
    }

    /// <summary>
    /// 章节类型
    /// </summary>
    public class JFT_Classify
    {
        public int Id;
        public string Name;
    }

    /// <summary>
    /// 配伍题：本试卷借用另一题组的某一题型
    /// </summary>
    public class JFT_Match
    {
        public string ExamNumber;
        public int ProblemTypeId;
        public string MatchExamNumber;
    }

    /// <summary>
    /// 题型
    /// </summary>
    public class JFT_ProblemType
    {
        public int Id;
        public string Name;
    }

    /// <summary>
    /// 答题统计
    /// </summary>
    public class JFT_Record
    {
        public int ResId;
        /// <summary>
        /// AddTime is kept as text, not as a DateTime, here and in the other records.
        /// </summary>
        public string AddTime;
        public int Totals;
        public bool IfRight;
        public int Wrongs;
        public string ExamId;
    }

    /// <summary>
    /// 错题记忆
    /// </summary>
    public class JFT_Memory
    {
        public int ResId;
        public string AddTime;
        public int MemoryStep;
    }

    /// <summary>
    /// 考试记录
    /// </summary>
    public class JFT_ExamLog
    {
        public string Name;
        public string ExamNumber;
        /// <summary>
        /// ResIds and Answers are each one string. The tests look for a single answer in Answers
        /// between | separators.
        /// </summary>
        public string ResIds;
        public string Answers;
        /// <summary>
        /// Score is a double while TotalGoal is an int, so a score can hold fractions that the
        /// total cannot.
        /// </summary>
        public double Score;
        public string AddTime;
        public bool IsSubmit;
        public string ElapsedTime;
        public int TotalGoal;
    }

    /// <summary>
    /// 做题笔记
    /// </summary>
    public class JFT_Note
    {
        public int ResId;
        public string Content;
        public string AddTime;
    }
}
