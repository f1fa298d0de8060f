/*
 * Keeps the exam client's session state in static fields of Common, which every caller in the
 * process shares, alongside plain data classes for one question's answers, label entries and a
 * course's settings. TiMuInfo keeps its per-answer data in parallel arrays sized by its
 * constructor. The static initializers run once, on first use of Common. One reads the class name
 * through the business layer; the other combines the program directory with the Volume app
 * setting, and Path.Combine returns that setting alone when it is an absolute path. An exception
 * in either surfaces as a TypeInitializationException at that first use. Most of the lists start
 * null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalsaVel
{
	/// <summary>
	/// 代理操作接口类
	/// </summary>
	public class Common
	{
		/// <summary>
        /// 窗体对像，主要是为了让客户端隐藏窗体
		/// </summary>
        public static Form MainFrm = null;
        /// <summary>
        /// 当前登录的考生的终端。
        /// </summary>
        public static int iTerminal = -1;
        /// <summary>
        /// 考试编号
        /// </summary>
        public static string ExamNumber;
        /// <summary>
        /// 考试剩余时间
        /// </summary>
        public static int TestTimeleft = 0;
        /// <summary>
        /// 真实考试考生的准考证号
        /// </summary>
        public static string zhunkaozheng;
        /// <summary>
        /// 当前登录的科目..
        /// </summary>
        public static Course CurrentCourse = new Course();
        /// <summary>
        /// 是否练习模式
        /// </summary>
        public static bool Practice;
        /// <summary>
        /// 当前班级名称
        /// </summary>
        public static string lblName = new SystemHelpLibrary.BLL.JFT_Class().GetModel().ClassName;
        /// <summary>
        /// 用户所有的选择的列表
        /// </summary>
        public static List<TiMuInfo> UserAnswer = null;
        /// <summary>
        /// Like UserAnswer, these lists start null, so each must be assigned before any member is
        /// called on it; lblList alone starts as an empty list that can be added to at once.
        /// </summary>
        public static List<TiMuInfo> TestAnswer = null;
        public static List<TiMuInfo> OperAnswer = null;
        public static List<string> Types = null;
        public static List<SystemHelpLibrary.Model.JFT_ProblemType> ProblemTypeS = null;
        public static List<LabelModel> lblList = new List<LabelModel>();
        /// <summary>
        /// 已标记完成的操作题题型
        /// </summary>
        public static List<int> Target = null;
        /// <summary>
        /// 非练习时选择题只能进入一次
        /// </summary>
        public static bool entryChoice;
        /// <summary>
        /// 考生盘：答案和解压的考试文件所在（App.config 的 Volume，相对程序目录）
        /// </summary>
        public static string Volume = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["Volume"]);
        /// <summary>
        /// Every member is static, so an instance carries no state and constructing one has no
        /// effect.
        /// </summary>
        public Common()
        {
        }
    }
    /// <summary>
    /// 10D文件中每个考试题型和题号的
    /// </summary>
    public class LabelModel
    {
        public string type;
        public string lblName;
    }
    public class TypesModel
    {
        public string typeName;
    }
    /// <summary>
    /// 题目答案结构
    /// </summary>
    public class TiMuInfo
    {
        /// <summary>
        /// //对应多个答案
        /// </summary>
        public string[] Answers;
        /// <summary>
        /// 本题的得分
        /// </summary>
        public double Score;
        public string ResID;
        public int KnowId;
        public string kaodian;
        public int ProblemTypeId;
        public int ParentProblemTypeID;
        public int ParentID;
        public bool isTag;
        /// <summary>
        /// //是否作过　
        /// </summary>
        public bool[] isAnswered;
        /// <summary>
        /// //对应的图片名称
        /// </summary>
        public string[] AnswersImg;
        /// <summary>
        /// //控件的位置
        /// </summary>
        public int[] pos;

        /// <summary>
        /// //题型
        /// </summary>
        public string TopicsType;
        /// <summary>
        /// Asize sets the length of all four parallel arrays, so index i in each describes the same
        /// answer; a size of 0 gives empty arrays and a negative size throws OverflowException.
        /// </summary>
        public TiMuInfo(int Asize)
        {
            Answers = new string[Asize];
            AnswersImg = new string[Asize];
            pos = new int[Asize];
            isAnswered = new bool[Asize];
            for (int i = 0; i < Asize; i++)
            {
                // Each slot starts unanswered, with empty text, the NoAnswer image, position 0 and
                // a false flag.
                Answers[i] = "";             
                AnswersImg[i] = AnswerPointPath.NoAnswer;
                pos[i] = 0;
                isAnswered[i] = false;
            }
            isTag = false;
        }
    }
    //科目
    public class Course
    {
        /// <summary>
        /// //科目名称
        /// </summary>
        public string Name;
        public string Sign;
        public bool IsActive;
        public string ParentName;
        /// <summary>
        /// 科目状态
        /// </summary>
        public string Status;
        public string Sn;
        public string List;
        public string Css;
    }
}
