/*
 * Runs a timed exam in a full-screen form. On load it queries the question bank for this exam and
 * any matched exams, and fills Common.UserAnswer (the student's state) and Common.TestAnswer (the
 * correct answers) in step, sorting rows into sections A, C, B and D by chapter position and
 * question type. RefreshBtn rebuilds one section's cards. BtnFind finds a card by its global
 * number and repaints the images, and DownIndex writes the question into the browser, whose
 * DocumentCompleted handler wires up the answer clicks. Section counts must be known before
 * RefreshBtn runs, because card numbering depends on them. A one-second timer counts down and
 * starts the hand-in at zero.
 */
using JFTUtility;
using SystemControls.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BLL = SystemHelpLibrary.BLL;
using Model = SystemHelpLibrary.Model;

namespace DalsaVel
{
    /// <summary>
    /// State that other forms read, such as the answer lists, the time left, the exam number and
    /// the course sign, lives in the static Common class rather than on the form. Constructing a
    /// second instance therefore replaces those lists for every reader. isCloseFrm and
    /// StateOfFormClose come from BaseForm.
    /// </summary>
    public class ComputerExamFrm : BaseForm
    {
        /// <summary>
        /// 模拟题试卷的生成类
        /// </summary>
        CreatePage _ctPage = new CreatePage();
        /// <summary>
        /// 模拟题模板
        /// </summary>
        string _template = string.Empty;
        /// <summary>
        /// 标志题目序号
        /// </summary>
        int m_index = 1;
        /// <summary>
        /// 记录做题本上次文档
        /// </summary>
        List<Model.JFT_Record> List_jft_records = new List<Model.JFT_Record>();
        /// <summary>
        /// Cache of memory rows with one entry per ResId, used by JFT_MemoryRecord the same way
        /// List_jft_records is used by UserTimuInfoRecord. The entry is replaced by the saved copy
        /// after each write.
        /// </summary>
        List<Model.JFT_Memory> List_jft_memorys = new List<Model.JFT_Memory>();
        /// <summary>
        /// 考试计时器
        /// </summary>
        Timer timer = new Timer();
        /// <summary>
        /// 按下准备考试按钮后，考试题目
        /// </summary>
        public DataTable ExamDt = null;
        /// <summary>
        /// 试题类型
        /// </summary>
        public DataTable classifyDt = null;
        /// <summary>
        /// 当前显示的题目类型
        /// </summary>
        string m_Types = "A";
        /// <summary>
        /// 各题型当前题目序号及题目数量
        /// </summary>
        int m_typeIndexA = 1;
        /// <summary>
        /// The m_record fields hold the number of questions loaded into each section and are
        /// counted in Load. The m_typeIndex fields hold the global question number each section
        /// opens at; A starts at 1 and the others are set at the end of Load.
        /// </summary>
        int m_recordA = 0;
        /// <summary>
        /// Zero until Load sets it to recA + 1. Txt_Up can move it to C's last question just before
        /// C is opened.
        /// </summary>
        int m_typeIndexC = 0;
        int m_recordC = 0;
        int m_typeIndexB = 0;
        int m_recordB = 0;
        int m_typeIndexD = 0;
        int m_recordD = 0;
        /// <summary>
        /// 作为临时记录
        /// </summary>
        TiMuInfo tmpUserAnswer = null;
        /// <summary>
        /// 系统参数
        /// </summary>
        string m_Paras = "";

        /// <summary>
        /// Designer component container. InitializeComponent never assigns it, so Dispose finds it
        /// null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 构造函数

        /// <summary>
        /// Sets up an exam with no exam record or course sign. The Tick handler is timer_Tick and
        /// practice mode is off. Common.ExamNumber is not touched here, so Load queries with
        /// whatever number Common already holds.
        /// </summary>
        public ComputerExamFrm()
        {
            // Must run first, because the lines below touch designer controls such as
            // m_Collection.
            InitializeComponent();

            #region 偷梁换柱

            // Without an exam record the countdown defaults to 90 minutes.
            Common.TestTimeleft = 90 * 60;
            // One tick per second, and each tick removes one second from Common.TestTimeleft.
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            Common.Practice = false;
            // None is not Close, so FormClosing will stop the timer when this form closes.
            isCloseFrm = StateOfFormClose.None;
            // Practice is set false just above, so the collection panel is always hidden in this
            // path.
            if (!Common.Practice)
                m_Collection.Visible = false;

            #endregion

            // Types, UserAnswer and TestAnswer are replaced on every construction, so answers from
            // an earlier exam form do not leak into Load.
            Common.Types = GetTypesModel();
            Common.UserAnswer = new List<TiMuInfo>();
            Common.TestAnswer = new List<TiMuInfo>();

        }
        /// <summary>
        /// 传值特殊类
        /// </summary>
        /// <param name="ExamNumber">模拟考试编号</param>
        /// <param name="Sign">标志身份验证</param>
        /// <param name="IsActived">标志训练系统是否开通</param>
        /// <param name="Paras">参数</param>
        /// <param name="MainFrm">主窗体指针</param>
        public ComputerExamFrm(string ExamNumber, string Sign, bool IsActived, string Paras, Form MainFrm)
        {
            // InitializeComponent runs before anything else because lblName is appended to on the
            // next line.
            InitializeComponent();

            #region 偷梁换柱

            // The user name from Common is appended after the designer text of the label.
            lblName.Text += Common.lblName;
            timer.Interval = 1000;
            // This path attaches timer_Tick1 instead of timer_Tick; each constructor wires exactly
            // one of the two handlers.
            timer.Tick += new EventHandler(timer_Tick1);

            #endregion

            //注入Common静态类
            Common.CurrentCourse.Sign = Sign;
            try
            {
                // The sign may carry a terminal number after '|'. For example, "abc|3" stores sign
                // "abc" and terminal 3. A sign with no second part leaves iTerminal as it was, and
                // a terminal that does not parse sets it to -1.
                string[] codearr = Sign.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (codearr.Length > 1)
                {
                    // int.Parse throws on a part that is not a number, and the catch then sets -1.
                    // In that case the assignment on the next line never runs, so the course sign
                    // keeps its full text including the '|' part.
                    Common.iTerminal = int.Parse(codearr[1]);
                    Common.CurrentCourse.Sign = codearr[0];
                }             
            }
            catch 
            {
                Common.iTerminal = -1;            
            }
            //训练系统是否开通
            Common.CurrentCourse.IsActive = IsActived;
            //系统参数
            this.m_Paras = Paras;
            //添加模拟试卷后获取编号，保存到程序内存中
            Common.ExamNumber = ExamNumber;
            //将主窗体的指针存放到静态类中
            Common.MainFrm = MainFrm;

            //练习题背题
            Common.Practice = true;
            // Same close state as the other constructor, so FormClosing stops the timer on close.
            isCloseFrm = StateOfFormClose.None;
            // Practice was just set true, so in this path the collection panel with analysis,
            // ruler and notes stays visible.
            if (!Common.Practice)
                m_Collection.Visible = false;
            // The exam row is read here, before Load, so the countdown length is already known
            // when Load starts the timer.
            Model.JFT_Exam exam = new BLL.JFT_Exam().GetModelByNumber(Common.ExamNumber);
            // The exam's time is in minutes; the countdown works in seconds.
            Common.TestTimeleft = exam.Time * 60;           
            // As in the other constructor, the shared lists start empty so that Load fills them
            // for this exam alone.
            Common.Types = GetTypesModel();
            Common.UserAnswer = new List<TiMuInfo>();
            Common.TestAnswer = new List<TiMuInfo>();
        }
        #endregion

        #region 窗体事件

        #region Init
        /// <summary>
        /// 窗体启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComputerExamFrm_Load(object sender, EventArgs e)
        {
            //打开计时器
            timer.Start();
            // The note button follows the practice flag only when no terminal number was parsed
            // from the sign.
            if (Common.iTerminal==-1)
            {
                btn_Mark.Visible = Common.Practice;                
            }
            //钩子启动
            Hook.Instance().SetHook();
            //记录启动窗体
            m_HTMLViewer.Navigate("初始加载页面.htm");
            //获得课程类型
            classifyDt = new BLL.JFT_Classify().GetClassify();
            //获得一级类型
            List<Model.JFT_Classify> list_YiJi = new BLL.JFT_Classify().GetChapterGroup("1", 0);
            // When the chapter list is null no section labels are created.
            if (list_YiJi != null)
            {
                // Single-choice labels are named lbl1, lbl2 (index counts up from 0) and
                // true/false labels lbl3, lbl4 (lblindex counts up from 2). So lbl1 = A, lbl3 = C,
                // lbl2 = B and lbl4 = D, which is the mapping Lb_Click, Txt_Up_Click and
                // Txt_next_Click rely on.
                int index = 0;
                int lblindex = 2;
                int index3 = 0;
                // Each chapter makes two labels, single choice first and then true/false. Only
                // chapters 0 and 1 get a section letter, so labels for later chapters carry a
                // LabelModel with no type.
                for (int i = 0; i < list_YiJi.Count; i++)
                {
                    Label lbl = null;
                    LabelModel lblmodel = null;
                    for (int k = 0; k < 2; k++)
                    {
                        #region 初始化Label
                        lbl = new Label();
                        if (i == 0 && k == 0)
                        {
                            lbl.BackColor = Color.White;
                        }
                        if (k == 0)
                        {
                            
                            lblmodel = new LabelModel();
                            index++;
                            // Single-choice labels use the judgment1 image and true/false labels
                            // use judgment2; the image sits at the left edge of the label.
                            lbl.Image = global::DalsaVel.Properties.Resources.judgment1;
                            lbl.Name = "lbl" + index;                            
                            lbl.Text = list_YiJi[i].Name + "(单选题)";
                            if (i == 0)
                            {
                                lblmodel.type = "A";
                            }
                            else if (i == 1)
                            {
                                lblmodel.type = "B";
                            }
                            lblmodel.lblName = lbl.Text;
                            // Each label's text and section letter are appended to Common.lblList.
                            // The list is added to here and not cleared first.
                            Common.lblList.Add(lblmodel);
                        }
                        else if (k == 1)
                        {
                            
                            lblmodel = new LabelModel();
                            lblindex++;
                            lbl.Image = global::DalsaVel.Properties.Resources.judgment2;
                            lbl.Name = "lbl" + lblindex;                            
                            lbl.Text = list_YiJi[i].Name + "(判断题)";
                            if (i == 0)
                            {
                                lblmodel.type = "C";
                            }
                            else if (i == 1)
                            {
                                lblmodel.type = "D";
                            }
                            lblmodel.lblName = lbl.Text;
                            Common.lblList.Add(lblmodel);
                        }
                        lbl.Font = new System.Drawing.Font("Tahoma", 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        lbl.ImageAlign = ContentAlignment.MiddleLeft;
                        // index3 counts every label created, so each one sits 45 px below the
                        // previous one and 1 px further right. For example, the fourth label
                        // (index3 = 3) lands at (4, 166).
                        lbl.Location = new Point(1 + index3, 31 + index3 * 45);
                        lbl.Size = new System.Drawing.Size(247, 44);
                        // AutoSize is off so the fixed 247 by 44 size holds and the text can
                        // centre inside it.
                        lbl.AutoSize = false;
                        lbl.TextAlign = ContentAlignment.MiddleCenter;
                        // Every generated label routes to Lb_Click, which works out the section
                        // from the label's Name and not from its text.
                        lbl.Click += new EventHandler(Lb_Click);
                        // The labels go into m_YiJi, the same panel Lb_Click walks to reset their
                        // colours and Txt_Up and Txt_next search by name.
                        m_YiJi.Controls.Add(lbl);
                        lbl.Refresh();
                        #endregion
                        index3++;
                    }
                }
            }
            //获得配伍题类型
            List<Model.JFT_Match> list_match = new BLL.JFT_Match().Select();
            List<Model.JFT_Match> list_match1 = list_match.FindAll(m => m.ExamNumber == Common.ExamNumber);
            string pw = "";
            if (list_match1.Count > 0)
            {
                // Builds the extra filter only when match rows exist for this exam; otherwise pw
                // stays empty and only the exam number filters the query.
                pw = ",'" + list_match1[0].MatchExamNumber + "'";
                // For example, match rows with numbers 12 and 15 give pw = ",'12','15'". This text
                // is appended inside IN( ) after the exam number itself.
                for (int i = 1; i < list_match1.Count;i++ )
                {
                    pw = pw + ",'" + list_match1[i].MatchExamNumber + "'";
                }
            }

            // Only the numeric form of the exam number reaches the query text; ToSqlNumber turns
            // anything that does not parse into 0.
            ExamDt = new BLL.JFT_Problem().GetProblem("SELECT * FROM dbo.ttwl2009_tk WHERE wlpid IN(" + ToSqlNumber(Common.ExamNumber) + pw + ") ORDER BY id DESC ");
            int typeCode = -1;
            TiMuInfo UserTimuInfo = null;
            TiMuInfo Answertiminfo = null;
            string AnswersStr = string.Empty;
            // Each chapter's rows are picked by its child type ids. Section membership comes from
            // the chapter position i, so questions of chapter 0 go to A or C and those of chapter
            // 1 to B or D.
            for (int i = 0; i < list_YiJi.Count; i++)
            {
                // SonId lists the chapter's child type ids, each followed by a comma, and TrimEnd
                // removes the last comma before the text goes into the IN filter.
                string SonId = GetSJWLSonsId(this.classifyDt, list_YiJi[i].Id.ToString());
                // Rows are selected from the already loaded ExamDt, so each chapter pass reads
                // nothing more from the database.
                DataRow[] dr = ExamDt.Select("typeid IN(" + SonId.TrimEnd(',') + ")");
                foreach (DataRow row in dr)
                {
                    // typeode 1 is single choice and 2 is true/false. A row of any other type is
                    // skipped.
                    typeCode = Convert.ToInt32(row["typeode"]);
                    switch (typeCode)
                    {
                        case 1:
                            // The student-side entry takes ResID, type and knowledge id from the
                            // row but no answer; radio_Click or check_Click fill its answer later.
                            UserTimuInfo = new TiMuInfo(1);
                            UserTimuInfo.ResID = row["wlid"].ToString();
                            UserTimuInfo.ProblemTypeId = Convert.ToInt32(row["typeode"].ToString());                            
                            UserTimuInfo.KnowId = Convert.ToInt32(row["parentid"]);
                            // Rows from chapters after the second get no section letter here and
                            // add to no section count.
                            if (i == 0)
                            {
                                UserTimuInfo.TopicsType = "A";
                                m_recordA++;
                            }
                            else if (i == 1)
                            {
                                UserTimuInfo.TopicsType = "B";
                                m_recordB++;
                            }

                            Answertiminfo = new TiMuInfo(1);
                            Answertiminfo.ResID = row["wlid"].ToString();
                            // The stored answer has the letters A to D stripped before it is
                            // compared with what the student picks. For example, a stored "A1"
                            // becomes "1".
                            AnswersStr = row["daan"].ToString().Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "");
                            Answertiminfo.Answers = new string[] { AnswersStr };
                            Answertiminfo.Score=Convert.ToDouble(row["fzkf"]);
                            break;
                        // Same steps as case 1, except that the question goes to section C or D
                        // and bumps their counts.
                        case 2:
                            UserTimuInfo = new TiMuInfo(1);
                            UserTimuInfo.ResID = row["wlid"].ToString();
                            UserTimuInfo.ProblemTypeId = Convert.ToInt32(row["typeode"].ToString());
                            UserTimuInfo.KnowId = Convert.ToInt32(row["parentid"]);
                            if (i == 0)
                            {
                                UserTimuInfo.TopicsType = "C";
                                m_recordC++;
                            }
                            else if (i == 1)
                            {
                                UserTimuInfo.TopicsType = "D";
                                m_recordD++;
                            }

                            Answertiminfo = new TiMuInfo(1);
                            Answertiminfo.ResID = row["wlid"].ToString();
                            AnswersStr = row["daan"].ToString().Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "");
                            Answertiminfo.Answers = new string[] { AnswersStr };
                            Answertiminfo.Score = Convert.ToDouble(row["fzkf"]);
                            break;
                        default:
                            // Inside the foreach, continue moves on to the next row. The two Add
                            // calls below are skipped, so the entries built for the previous row
                            // are not added a second time.
                            continue;
                    }
                    // UserAnswer and TestAnswer are filled in step, one entry per kept row, and both
                    // are keyed by ResID. Later lookups use Find on ResID, so if a wlid appears
                    // twice only its first entry is ever used.
                    Common.UserAnswer.Add(UserTimuInfo);
                    Common.TestAnswer.Add(Answertiminfo);
                }
            }
            // The form is resized to the working area and the timer panel is centred before the
            // first section is drawn.
            Common_Form_Size();
            // Questions are numbered across sections in the order A, C, B, D. With recA = 30, recC
            // = 20 and recB = 25, section C starts at 31, B at 51 and D at 76. These start values
            // must agree with the numbering in RefreshBtn.
            m_typeIndexC = m_recordA + 1;
            m_typeIndexB = m_recordA + m_recordC + 1;
            m_typeIndexD = m_recordA + m_recordC + m_recordB + 1;
            // The first section shown is always A, so the first A label was painted white above to
            // match it.
            RefreshBtn("A");
        }
        #endregion
        /// <summary>
        /// 窗体解绑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComputerExamFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the hook that Load installed, so it does not outlive the form.
            Hook.Instance().UnHook();
        }

        /// <summary>
        /// 将考试编号转换为SQL中可用的数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ToSqlNumber(string value)
        {
            // For example, "2031" gives "2031", and "12a" or null gives "0", because TryParse
            // fails on them. A leading minus sign is kept, so "-5" gives "-5".
            long number;
            return long.TryParse(value, out number) ? number.ToString(CultureInfo.InvariantCulture) : "0";
        }

        #endregion

        #region 记录和记忆


        /// <summary>
        /// 记录答题次数、对错情况
        /// </summary>
        /// <param name="resId">题目id</param>
        private void UserTimuInfoRecord(string resId)
        {
            //将数据库中得到记录记录入List中
            Model.JFT_Record model = new BLL.JFT_Record().GetModelByIdAndExamNumber(resId, Common.ExamNumber);
            // A cached record is reused per question, so the database is read into the list only
            // once per ResID.
            Model.JFT_Record modelRecord = new Model.JFT_Record();
            if (model != null)//判断数据库中是否有记录
            {
                // Even when the database has a row, an entry already cached for this ResId wins,
                // because it holds the counts saved earlier in this session.
                modelRecord = List_jft_records.Find(m => m.ResId.ToString() == resId);
                if (modelRecord == null)
                {
                    modelRecord = model;
                    List_jft_records.Add(modelRecord);
                }
            }
            else
            {
                modelRecord = List_jft_records.Find(m => m.ResId.ToString() == resId);
                if (modelRecord == null)
                {
                    // A record made here starts with zero totals and zero wrongs, so the first
                    // answer saves Totals 1.
                    modelRecord = new Model.JFT_Record
                    {
                        ResId = Convert.ToInt32(resId),
                        AddTime = DateTime.Now.ToString("yyyy-MM-dd"),
                        Totals = 0,
                        IfRight = true,
                        Wrongs = 0,
                        ExamId = Common.ExamNumber                        
                    };
                    List_jft_records.Add(modelRecord);
                }
            }
            //获得将要添加的项
            Model.JFT_Record myNewRecord = new Model.JFT_Record()
            {
                ResId = modelRecord.ResId,
                AddTime = modelRecord.AddTime,
                Totals = modelRecord.Totals,
                IfRight = modelRecord.IfRight,
                Wrongs = modelRecord.Wrongs,
                ExamId = Common.ExamNumber
            };
            //获得按钮
            BtnCard btncard = BtnFind(m_index.ToString());
            //获取用户答题情况
            TiMuInfo tempAnwserTiminfo = Common.UserAnswer.Find(m => m.ResID == resId);
            //获得系统答题情况
            TiMuInfo tempTrueAnwserTiminfo = Common.TestAnswer.Find(m => m.ResID == resId);
            // Only the first answer slot is compared, as both question types hold a single answer
            // string.
            if (tempAnwserTiminfo.Answers[0] == tempTrueAnwserTiminfo.Answers[0])
            {
                // The copy, not the cached record, is changed, so the cached entry is swapped for
                // it below rather than edited in place.
                myNewRecord.Totals += 1;
                myNewRecord.IfRight = true;                
            }
            else
            {
                // For example, a cached record with Totals 3 and Wrongs 1 that is answered wrong
                // is saved as Totals 4, Wrongs 2 and IfRight false.
                myNewRecord.Totals += 1;
                myNewRecord.IfRight = false;
                myNewRecord.Wrongs += 1;
            }

            // The cached record follows what is saved, so the next answer counts on from it.
            List_jft_records[List_jft_records.IndexOf(modelRecord)] = myNewRecord;
            // The existence check uses both the question and the exam number, so the same question
            // in another exam keeps its own row.
            BLL.JFT_Record recordBll = new BLL.JFT_Record();
            // Updates when a row for this question and exam exists, otherwise inserts one.
            if (recordBll.ExistsByResidAndExamId(resId, Common.ExamNumber))
            {
                recordBll.UpdateModel(myNewRecord);
            }
            else
            {
                recordBll.InsertModel(myNewRecord);
            }
        }

        /// <summary>
        /// 典型错题
        /// </summary>
        /// <param name="resId"></param>
        private void JFT_MemoryRecord(string resId)
        {
            //拿到数据库中的记忆题目
            Model.JFT_Memory model = new BLL.JFT_Memory().GetModel(resId);
            Model.JFT_Memory modelRecord = new Model.JFT_Memory();
            if (model != null)//判断数据库中是否有记忆记录
            {
                //拿到内存中的记录
                modelRecord = List_jft_memorys.Find(m => m.ResId.ToString() == resId);
                if (modelRecord == null)
                {
                    modelRecord = model;
                    List_jft_memorys.Add(modelRecord);
                }
            }
            else
            {
                modelRecord = List_jft_memorys.Find(m => m.ResId.ToString() == resId);
                if (modelRecord == null)
                {
                    // A new memory entry starts at MemoryStep 0, so the first wrong answer saves
                    // 1.
                    modelRecord = new Model.JFT_Memory
                    {
                        ResId = Convert.ToInt32(resId),
                        AddTime = DateTime.Now.ToString("yyyy-MM-dd"),
                        MemoryStep = 0
                    };
                    List_jft_memorys.Add(modelRecord);
                }
            }
            //获得将要添加的项
            Model.JFT_Memory trueModelRecord = new Model.JFT_Memory()
            {
                ResId = modelRecord.ResId,
                AddTime = modelRecord.AddTime,
                MemoryStep = modelRecord.MemoryStep
            };
            //获取用户答题情况
            TiMuInfo tempAnwserTiminfo = Common.UserAnswer.Find(m => m.ResID == resId);
            //获得系统答题情况
            TiMuInfo tempTrueAnwserTiminfo = Common.TestAnswer.Find(m => m.ResID == resId);
            // A correct answer writes nothing; only wrong answers raise MemoryStep and are saved.
            if (tempAnwserTiminfo.Answers[0] == tempTrueAnwserTiminfo.Answers[0])
                return;
            //如果用户答错，记忆次数加1
            trueModelRecord.MemoryStep += 1;
            // For example, a cached MemoryStep of 2 and a wrong answer store 3, both in the cache
            // and in the table.
            List_jft_memorys[List_jft_memorys.IndexOf(modelRecord)] = trueModelRecord;
            BLL.JFT_Memory memoryBll = new BLL.JFT_Memory();
            // Unlike answer records, memory rows are looked up by question id alone, so wrong
            // answers count across exams.
            if (memoryBll.Exists(resId))
            {
                memoryBll.update(trueModelRecord);
            }
            else
            {
                memoryBll.Insert(trueModelRecord);
            }
        }
        #endregion

        #region 跳转题目窗口

        /// <summary>
        /// 窗体重新布置位置
        /// </summary>
        private void Common_Form_Size()
        {
            this.Location = new Point(0, 0);
            // The form fills the working area, not the whole screen, so the taskbar stays visible.
            this.Size = new System.Drawing.Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
            // The timer panel is centred horizontally at the top.
            m_timerPnl.Location = new Point((this.Width - m_timerPnl.Width) / 2, 0);
        }

        /// <summary>
        /// 根据题目序号获取题卡按钮，并刷新上一题、下一题及题卡的图片
        /// </summary>
        /// <param name="TimuIndex"></param>
        /// <returns></returns>
        private BtnCard BtnFind(string TimuIndex)
        {
            // Question 1 greys out Previous and gives it the default cursor, because Txt_Up
            // returns at once there.
            if (TimuIndex == "1")//是否为考试的第一题
            {
                Txt_Up.Image = global::DalsaVel.Properties.Resources.TipUp1;
                Txt_Up.Cursor = Cursors.Default;
                Txt_next.Image = global::DalsaVel.Properties.Resources.index_next;
                Txt_next.Cursor = Cursors.Hand;
            }
            else if (TimuIndex == (m_cardGroup.Controls.Count + m_recordA + m_recordC + m_recordB).ToString())
            {
                // This branch matches the paper's last number. Card count plus recA, recC and recB
                // only equals that number while section D is shown, because only then is the count
                // recD. For example, 15 D cards with 30, 20 and 25 in the other sections give 90.
                Txt_Up.Image = global::DalsaVel.Properties.Resources.index_up;
                Txt_Up.Cursor = Cursors.Hand;
                Txt_next.Image = global::DalsaVel.Properties.Resources.TipDown2;
                Txt_next.Cursor = Cursors.Default;
            }
            else if (m_cardGroup.Controls.Count == 0 || TimuIndex == ((BtnCard)m_cardGroup.Controls[0]).SetText)
            {
                // This branch also matches when the panel is empty, so Controls[0] is never read
                // then. On a section's first card both buttons stay active, because Previous can
                // cross into the earlier section.
                Txt_Up.Image = global::DalsaVel.Properties.Resources.index_up;
                Txt_Up.Cursor = Cursors.Hand;
                Txt_next.Image = global::DalsaVel.Properties.Resources.index_next;
                Txt_next.Cursor = Cursors.Hand;
            }
            else if ((TimuIndex == ((BtnCard)m_cardGroup.Controls[m_cardGroup.Controls.Count - 1]).SetText && m_Types == "A") || (TimuIndex == ((BtnCard)m_cardGroup.Controls[m_cardGroup.Controls.Count - 1]).SetText && m_Types == "B"))
            {
                // On the last card of A or B, Next gets the netxt_msg image, because Next there
                // moves into another section. The last card of C falls through to the plain branch
                // below.
                Txt_Up.Image = global::DalsaVel.Properties.Resources.Upclick;
                Txt_Up.Cursor = Cursors.Hand;
                Txt_next.Image = global::DalsaVel.Properties.Resources.netxt_msg;
                Txt_next.Cursor = Cursors.Hand;
            }
            else
            {
                Txt_Up.Image = global::DalsaVel.Properties.Resources.Upclick;
                Txt_next.Image = global::DalsaVel.Properties.Resources.index_next;
                Txt_Up.Cursor = Cursors.Hand;
                Txt_next.Cursor = Cursors.Hand;
            }
            BtnCard resultBtn = null;
            TiMuInfo ResultTiminfo = null;
            // Every card's image is reset on each call, so the current card gets the highlighted
            // (W) variant and the others get the B or G variants.
            foreach (BtnCard item in m_cardGroup.Controls)
            {
                // Card names have the form "resId_pos". pos selects the slot in the question's pos
                // array, where 1 means marked, which picks the Error images, and 0 means unmarked.
                string[] arrIds = item.Name.Split(new char[] { '_' });//arrIds[0]记录resId，arrIds[1]记录pos
                // The student entry is looked up for every card, because each card's image depends
                // on its own answered state and mark.
                ResultTiminfo = Common.UserAnswer.Find(m => m.ResID == arrIds[0]);
                if (item.SetText == TimuIndex)
                {
                    resultBtn = item;
                    // Answered cards get the B images whether or not they are current. Unanswered
                    // cards get CorrectW when current and CorrectG otherwise. A marked unanswered
                    // card shows ErrorW in both cases.
                    if (resultBtn.IsAnswered)
                        resultBtn.SetImage = ResultTiminfo.pos[Convert.ToInt32(arrIds[1])] == 0 ? global::DalsaVel.Properties.Resources.CorrectB : global::DalsaVel.Properties.Resources.ErrorB;
                    else
                        resultBtn.SetImage = ResultTiminfo.pos[Convert.ToInt32(arrIds[1])] == 0 ? global::DalsaVel.Properties.Resources.CorrectW : global::DalsaVel.Properties.Resources.ErrorW;
                }
                else
                {
                    if (item.IsAnswered)
                        item.SetImage = ResultTiminfo.pos[Convert.ToInt32(arrIds[1])] == 0 ? global::DalsaVel.Properties.Resources.CorrectB : global::DalsaVel.Properties.Resources.ErrorB;
                    else
                        item.SetImage = ResultTiminfo.pos[Convert.ToInt32(arrIds[1])] == 0 ? global::DalsaVel.Properties.Resources.CorrectG : global::DalsaVel.Properties.Resources.ErrorW;
                }
            }
            // Returns null when the number is not in the current section; callers check for that
            // before loading the page.
            return resultBtn;
        }

        /// <summary>
        /// 点击题卡，跳转至该题目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CardEvent(object sender, EventArgs e)
        {
            BtnCard btn = sender as BtnCard;
            // m_index moves to the clicked number before BtnFind, so the answer and mark handlers
            // that follow act on this question.
            m_index = System.Convert.ToInt32(btn.SetText);
            BtnCard resultBtn = BtnFind(m_index.ToString());
            if (resultBtn != null)
            {
                DownIndex(resultBtn.Tag.ToString(), resultBtn.SetText);
            }
        }

        /// <summary>
        /// 显示或隐藏章节列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cctc_If_Click(object sender, EventArgs e)
        {
            // Tag starts as the string "true", which Convert.ToBoolean accepts. Hiding the list
            // moves the toggle onto the top panel so it can still be clicked.
            if (System.Convert.ToBoolean(cctc_If.Tag) == true)
            {
                m_YiJi.Visible = false;
                // The picture box is moved out of m_YiJi because a child of a hidden panel cannot
                // be seen. The top panel keeps it reachable so the list can be reopened.
                cctc_If.Parent = m_TopPanel;
                cctc_If.BringToFront();
                cctc_If.Location = new Point(0, 51);
                // Tag holds a real bool from here on; Convert.ToBoolean accepts both this and the
                // designer's starting string.
                cctc_If.Tag = false;
                cctc_If.Image = global::DalsaVel.Properties.Resources.TipDown;
            }
            else
            {
                m_YiJi.Visible = true;
                cctc_If.Parent = m_YiJi;
                cctc_If.BringToFront();
                cctc_If.Location = new Point(231, 1);
                cctc_If.Tag = true;
                cctc_If.Image = global::DalsaVel.Properties.Resources.TipUp2;
            }
        }

        /// <summary>
        /// 上一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_Up_Click(object sender, EventArgs e)
        {
            // Question 1 is the first question of the whole paper, so there is nothing before it.
            if (m_index == 1)
            {
                return;
            }
            switch (m_Types)
            {
                case "A":
                    // Within A, moving back only needs m_index above 1, which the check above
                    // ensures.
                    m_index--;
                    break;
                case "C":
                    // On the first card of C, going back moves to the end of A. m_typeIndexA is
                    // set before Lb_Click so A opens on its last question. Lb_Click only resets
                    // the index of the section being left (C here), so this value survives.
                    if (m_cardGroup.Controls.Count == 0 || m_index.ToString() == ((BtnCard)m_cardGroup.Controls[0]).SetText)
                    {
                        // Find with searchAllChildren false looks only at m_YiJi's direct
                        // children, which is where Load placed the section labels. lbl1 is section
                        // A.
                        Control[] lbls = m_YiJi.Controls.Find("lbl1", false);
                        m_typeIndexA = m_index - 1;
                        Lb_Click(lbls[0], null);
                        return;
                    }
                    m_index--;
                    break;
                case "B":
                    if (m_cardGroup.Controls.Count == 0 || m_index.ToString() == ((BtnCard)m_cardGroup.Controls[0]).SetText)
                    {
                        // B's first card steps back into C, whose last number is m_index minus 1;
                        // lbl3 is section C.
                        Control[] lbls = m_YiJi.Controls.Find("lbl3", false);
                        m_typeIndexC = m_index - 1;
                        Lb_Click(lbls[0], null);
                        return;
                    }
                    m_index--;
                    break;
                case "D":
                    if (m_cardGroup.Controls.Count == 0 || m_index.ToString() == ((BtnCard)m_cardGroup.Controls[0]).SetText)
                    {
                        // D's first card steps back into B through lbl2, with B set to open on its
                        // last number.
                        Control[] lbls = m_YiJi.Controls.Find("lbl2", false);
                        m_typeIndexB = m_index - 1;
                        Lb_Click(lbls[0], null);
                        return;
                    }
                    m_index--;
                    break;
            }
            // BtnFind repaints the cards and buttons for the new number before DownIndex loads the
            // page.
            BtnCard temp = BtnFind(m_index.ToString());
            if (temp != null)
            {
                DownIndex(temp.Tag.ToString(), temp.SetText);
            }
        }

        /// <summary>
        /// 下一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_next_Click(object sender, EventArgs e)
        {
            switch (m_Types)
            {
                case "A":
                    // In A the card count equals recA, so m_index == count means the last A
                    // question; moving on opens C (lbl3).
                    if (m_index == m_cardGroup.Controls.Count)
                    {
                        Control[] lbls = m_YiJi.Controls.Find("lbl3", false);
                        // Lb_Click resets A's stored index to 1 and opens C at its stored start.
                        Lb_Click(lbls[0], null);
                        return;
                    }
                    m_index++;
                    break;
                case "C":
                    // The boundary is the section's card count plus the numbers used by the
                    // sections before it. For example, with recA = 30 and 20 C cards, C ends at
                    // 50.
                    if (m_index == m_cardGroup.Controls.Count + m_recordA)
                    {
                        // The end of C continues into B (lbl2), following the A, C, B, D numbering
                        // order.
                        Control[] lbls = m_YiJi.Controls.Find("lbl2", false);
                        Lb_Click(lbls[0], null);
                        return;
                    }
                    m_index++;
                    break;
                case "B":
                    if (m_index == m_cardGroup.Controls.Count + m_recordA + m_recordC)
                    {
                        // The end of B continues into D (lbl4).
                        Control[] lbls = m_YiJi.Controls.Find("lbl4", false);
                        Lb_Click(lbls[0], null);
                        return;
                    }
                    m_index++;
                    break;
                case "D":
                    if (m_index == m_cardGroup.Controls.Count + m_recordA + m_recordC + m_recordB)
                    {
                        // The end of D is the end of the paper, so Next only shows a message and
                        // changes nothing.
                        MessageBox.Show("已经是最后一题了！");
                        return;
                    }
                    m_index++;
                    break;
            }
            // A section reached through Next opens at its stored start, which Lb_Click reset to
            // the first number when that section was last left.
            BtnCard temp = BtnFind(m_index.ToString());
            if (temp != null)
            {
                DownIndex(temp.Tag.ToString(), temp.SetText);
            }
        }

        /// <summary>
        /// 切换章节题型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lb_Click(object sender, EventArgs e)
        {
            // Only Label children are repainted, so the cctc_If picture box in the same panel
            // keeps its look.
            foreach (object item in m_YiJi.Controls)
            {
                if (item is Label)
                {
                    ((Label)item).BackColor = SystemColors.ControlDark;
                }
            }
            ((Label)sender).BackColor = Color.White;
            // The section being left is reset to its first question, so returning to it later
            // starts from the top. m_Types still holds the old section here because RefreshBtn
            // changes it afterwards.
            switch (m_Types)
            {
                case "A":
                    m_typeIndexA = 1;
                    break;
                case "C":
                    m_typeIndexC = m_recordA + 1;
                    break;
                case "B":
                    m_typeIndexB = m_recordA + m_recordC + 1;
                    break;
                case "D":
                    m_typeIndexD = m_recordA + m_recordC + m_recordB + 1;
                    break;
            }
            string type = "";
            // Label names map to section letters as set up in Load. Any other label leaves type
            // empty, and RefreshBtn then shows no cards.
            switch (((Label)sender).Name)
            {
                case "lbl1":
                    type = "A";
                    break;
                case "lbl3":
                    type = "C";
                    break;
                case "lbl2":
                    type = "B";
                    break;
                case "lbl4":
                    type = "D";
                    break;
            }
            RefreshBtn(type);
        }
        #endregion

        #region HTMLActionWithAWebBrowser控件
        /// <summary>
        /// 各个题类型的刷新
        /// </summary>
        /// <param name="cseType"></param>
        private void RefreshBtn(string cseType)
        {
            // The card panel only ever holds the current section's cards. Count-based checks
            // elsewhere depend on that.
            m_cardGroup.Controls.Clear();
            // m_Types is switched before the cards are built, so BtnFind below and the next
            // Lb_Click see the new section.
            m_Types = cseType;
            switch (cseType)
            {
                case "A":
                    // The cards follow the order in which Load added the questions to UserAnswer.
                    List<TiMuInfo> list_A = Common.UserAnswer.FindAll(m => m.TopicsType == "A");
                    int j = 0;
                    int k = 0;
                    for (int i = 0; i < list_A.Count; i++)
                    {
                        // Cards are laid out 20 to a row, 36 px apart, on 45 px rows. For example,
                        // card index 20 starts the second row at (0, 45).
                        if (i != 0 && i % 20 == 0)
                        {
                            k += 45;
                            j = 0;
                        }
                        BtnCard tibtn = new BtnCard();
                        tibtn.Location = new Point(j, k);
                        // In A the card text is simply the position plus one, because A is
                        // numbered first.
                        tibtn.SetText = (i + 1).ToString();
                        // Tag holds the ResID that DownIndex, the notes dialog and the analysis
                        // dialog use.
                        tibtn.Tag = list_A[i].ResID.ToString();
                        tibtn.btnClick += CardEvent;
                        // IsAnswered comes from the stored answer state, so a section shown again
                        // keeps the cards of questions already answered.
                        tibtn.IsAnswered = list_A[i].isAnswered[0];
                        m_cardGroup.Controls.Add(tibtn);
                        // BtnFind splits this name into the ResID and the pos slot, which is 0 on
                        // every card built here.
                        tibtn.Name = list_A[i].ResID.ToString() + "_" + 0;
                        j += 36;
                    }
                    // The section opens at its stored start, which Txt_Up may have moved to the
                    // last question just before calling Lb_Click.
                    m_index = m_typeIndexA;
                    break;
                case "C":
                    List<TiMuInfo> list_C = Common.UserAnswer.FindAll(m => m.TopicsType == "C");
                    int j1 = 0;
                    int k1 = 0;
                    for (int i = 0; i < list_C.Count; i++)
                    {
                        if (i != 0 && i % 20 == 0)
                        {
                            k1 += 45;
                            j1 = 0;
                        }
                        BtnCard tibtn = new BtnCard();
                        tibtn.Location = new Point(j1, k1);
                        // Card text is the global question number, offset by the sizes of the
                        // sections before C. BtnFind and the navigation compare against this text.
                        tibtn.SetText = (m_recordA + i + 1).ToString();
                        tibtn.Tag = list_C[i].ResID.ToString();
                        tibtn.Name = list_C[i].ResID.ToString() + "_" + 0;
                        tibtn.IsAnswered = list_C[i].isAnswered[0];
                        tibtn.btnClick += CardEvent;
                        m_cardGroup.Controls.Add(tibtn);                        
                        j1 += 36;
                    }
                    m_index = m_typeIndexC;
                    break;
                case "B":
                    List<TiMuInfo> list_B = Common.UserAnswer.FindAll(m => m.TopicsType == "B");
                    int j2 = 0;
                    int k2 = 0;
                    for (int i = 0; i < list_B.Count; i++)
                    {
                        if (i != 0 && i % 20 == 0)
                        {
                            k2 += 45;
                            j2 = 0;
                        }
                        BtnCard tibtn = new BtnCard();
                        tibtn.Location = new Point(j2, k2);
                        // B numbers follow A and C. For example, with recA 30 and recC 20 the
                        // first B card reads 51.
                        tibtn.SetText = (m_recordA + m_recordC + i + 1).ToString();
                        tibtn.Tag = list_B[i].ResID.ToString();                        
                        tibtn.btnClick += CardEvent;
                        tibtn.IsAnswered = list_B[i].isAnswered[0];
                        m_cardGroup.Controls.Add(tibtn);
                        tibtn.Name = list_B[i].ResID.ToString() + "_" + 0;
                        j2 += 36;
                    }
                    m_index = m_typeIndexB;
                    break;
                case "D":
                    List<TiMuInfo> list_D = Common.UserAnswer.FindAll(m => m.TopicsType == "D");
                    // Here k3 is the x offset and j3 the row offset, the reverse of the names used
                    // in the other cases.
                    for (int k3 = 0, j3 = 0, i = 0; i < list_D.Count; i++)
                    {
                        if (i != 0 && i % 20 == 0)
                        {
                            j3 += 45;
                            k3 = 0;
                        }
                        BtnCard tibtn = new BtnCard();
                        tibtn.Location = new Point(k3, j3);
                        // D numbers follow A, C and B. For example, with 30, 20 and 25 the first D
                        // card reads 76.
                        tibtn.SetText = (m_recordA + m_recordC + m_recordB + i + 1).ToString();
                        tibtn.Tag = list_D[i].ResID.ToString();
                        tibtn.Name = list_D[i].ResID.ToString() + "_" + 0;
                        tibtn.IsAnswered = list_D[i].isAnswered[0];
                        tibtn.btnClick += CardEvent;
                        m_cardGroup.Controls.Add(tibtn);
                        k3 += 36;
                    }
                    m_index = m_typeIndexD;
                    break;
            }
            // An empty section matches no card, so the previous question's page stays on screen.
            BtnCard temp = BtnFind(m_index.ToString());
            if (temp != null)
            {
                DownIndex(temp.Tag.ToString(), temp.SetText);
            }
        }
        /// <summary>
        /// 加载题目页面
        /// </summary>
        ///<param name="ResId"></param>
        /// <param name="SetText"></param>
        private void DownIndex(string ResId, string SetText)
        {
            // temp is the student entry; its stored answers and rebuilt images go into CreateBody
            // so the page shows earlier choices and marks.
            TiMuInfo temp = Common.UserAnswer.Find(m => m.ResID == ResId);
            // Rebuilds the HTML answer-box images from the answered and marked state, so a
            // reloaded page shows what the student already did.
            for (int i = 0; i < temp.isAnswered.Length; i++)
            {
                if (temp.isAnswered[i])
                    temp.AnswersImg[i] = temp.pos[i] == 0 ? CommConstant.DefaultAnswerImg : CommConstant.ChoicedAnswerImg;
                else
                    temp.AnswersImg[i] = temp.pos[i] == 0 ? CommConstant.DefaultAnswerImg1 : CommConstant.ChoicedAnswerImg1;
            }
            // The question row is read fresh from the database on every load. If the lookup
            // returns no rows, Rows[0] throws.
            DataTable dt = new BLL.JFT_Problem().GetProblemById(ResId);
            // m_index is passed as the displayed number; writeQuestion_Click adds the sub-question
            // position to it when locating the card.
            string strbody = _ctPage.CreateBody(dt.Rows[0], m_index, temp.Answers, temp.AnswersImg);
            // The template is rebuilt on each call from startTag plus Question.htm, which is read
            // from the Html folder under the application base directory.
            _template = _ctPage.startTag.ToString() + System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + @"Html\Question.htm");
            _template = _template.Replace(CommConstant.HtmlStyleDecPlaceholder, _ctPage.styleCss);
            // Pictures resolve under TikuData\<course sign>\html\ in the application folder. The
            // sign was split off from the terminal part in the constructor.
            string HTMLPath = AppDomain.CurrentDomain.BaseDirectory + "TikuData\\" + Common.CurrentCourse.Sign + @"\" + "html\\";
            // @Body takes the generated question markup and @PicPath the picture folder, so image
            // references in the body resolve to local files.
            _template = _template.Replace("@Body", strbody);
            _template = _template.Replace("@PicPath", HTMLPath);
            // Writing the document replaces the page, and DocumentCompleted then re-attaches the
            // input handlers.
            m_HTMLViewer.Document.Write(_template);
            // The page written here fires DocumentCompleted, which attaches the click handlers for
            // the new inputs.
            m_HTMLViewer.Refresh();
        }

        #endregion

        #region 其他事件

        /// <summary>
        /// 打开笔记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MarkClick(object sender, EventArgs e)
        {
            // The current card's Tag gives the ResID for the notes dialog. The countdown keeps
            // running while the dialog is open, because the forms timer still ticks inside the
            // dialog's message loop.
            BtnCard tempBtn = BtnFind(m_index.ToString());
            new SystemControls.Common.BijiFrame(tempBtn.Tag.ToString()).ShowDialog();
        }
        /// <summary>
        /// 弹出解析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WrongAnalysisClick(object sender, EventArgs e)
        {
            // Any exception from finding the card or opening the analysis is reported as a
            // question-bank data message, and the exam carries on.
            try
            {
                BtnCard tempBtn = BtnFind(m_index.ToString());
                // The course sign is passed along with the ResID; it is the same sign that
                // DownIndex uses for the picture folder.
                new SystemControls.Common.ProblemSyn(tempBtn.Tag.ToString(), Common.CurrentCourse.Sign).ShowDialog();
            }
            catch 
            {
                MessageBox.Show(this,"题库数据错误,请下载更新!");
            }
        }

        private void m_Head_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 交卷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Inxam_Click(object sender, EventArgs e)
        {
            // Cancelling the confirmation dialog leaves the exam running.
            if (new ProgressFrm(1).ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The timer is stopped before the results form opens so no tick can submit a second
            // time.
            timer.Enabled = false;
            // The results form receives ExamDt, the rows Load queried.
            new ExamResultFrm(ExamDt).Show();
            // Close raises FormClosing, which stops the timer unless the state is Close, and
            // FormClosed, which removes the hook.
            this.Close();
        }

        private void btn_minWindows_Click(object sender, EventArgs e)
        {
            // Shows the same ProgressFrm(1) dialog as hand-in but ignores its result, so nothing
            // is handed in from this button.
            new ProgressFrm(1).ShowDialog();
        }

        private void btn_Inxam_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image lasts only until MouseUp restores the normal one.
            btn_Inxam.Image = global::DalsaVel.Properties.Resources.close_down;
        }

        private void btn_Inxam_MouseUp(object sender, MouseEventArgs e)
        {
            btn_Inxam.Image = global::DalsaVel.Properties.Resources.close;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComputerExamFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the close state is Close the timer is left as it is; any other close stops it.
            if (isCloseFrm.Equals(StateOfFormClose.Close))
            {
                return;
            }
            timer.Enabled = false;
        }
        /// <summary>
        /// 网页浏览器加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_HTMLViewer_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted also fires for frames; only the top-level document is wired up.
            if (e.Url.ToString() != m_HTMLViewer.Url.ToString())
            {
                return;
            }
            // Handlers attach by name substring. "rad" inputs record a single answer, "check"
            // inputs build a multi-value answer, and "editQuestion" textareas toggle the mark.
            foreach (HtmlElement item in m_HTMLViewer.Document.GetElementsByTagName("input"))
            {
                if (item.Name.Contains("rad"))
                {
                    item.Click += radio_Click;
                }
                if (item.Name.Contains("check"))
                {
                    item.Click += check_Click;
                }
            }
            foreach (HtmlElement item in m_HTMLViewer.Document.GetElementsByTagName("textarea"))
            {
                if (item.Name.Contains("editQuestion"))
                {
                    item.Click += writeQuestion_Click;
                }
            }
            // A freshly loaded page has the ruler elements visible again, so the toggle state is
            // reset to match.
            m_marketPageSearch.Tag = 0;
        }
        /// <summary>
        /// 多选框点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void check_Click(object sender, EventArgs e)
        {
            HtmlElement el = (HtmlElement)sender;
            string inner = el.OuterHtml;
            // The option value is cut out of the element's outer HTML, from after value=" up to
            // the next quote.
            string pos = inner.Substring(inner.IndexOf("value") + "value=\"".Length);
            pos = pos.Substring(0, pos.IndexOf("\""));
            // The card is found from m_index, so the click always applies to the question
            // currently shown, and BtnFind repaints the cards as a side effect.
            BtnCard lab = this.BtnFind(m_index.ToString());
            tmpUserAnswer = Common.UserAnswer.Find(m => m.ResID == lab.Tag.ToString());

            if (inner.Contains("checked"))
            {
                // A checked box adds its value to the answer string and an unchecked box
                // removes it. The answer holds the selected option values joined together in the
                // order of the choices, for example "13".
                pos = string.Concat((tmpUserAnswer.Answers[0] + pos).OrderBy(c => c));
                // Adding a value marks the question answered at once; the length check below can
                // undo that when fewer than two values remain.
                tmpUserAnswer.isAnswered[0] = true;
                lab.IsAnswered = true;

            }
            else
            {
                // For example, unchecking "3" when the answer is "13" leaves "1", which the check
                // below then treats as unanswered.
                pos = tmpUserAnswer.Answers[0].Replace(pos, "");
            }
            String[] arrId = el.GetAttribute("id").Split(new char[] { '_' });//arrId[0]存放WLID
            // The answer box id is built from the WLID and sub-question 0, matching the ids the
            // page template gives the answer div.
            HtmlElement heobj = m_HTMLViewer.Document.GetElementById("div_" + arrId[0] + "_" + 0);
            string tmpInner = heobj.OuterHtml;
            // The image constant in the div style is read as the text between "padding" and the
            // next ")"; it is then replaced in place.
            string tmpPos = tmpInner.Substring(tmpInner.IndexOf("padding") + "padding".Length);
            tmpPos = tmpPos.Substring(0, tmpPos.IndexOf(")"));

            // The new answer is stored before the checks below, which read its length.
            tmpUserAnswer.Answers[0] = pos;
            // A marked question keeps its current image here, because this branch needs pos[0] ==
            // 0.
            if (tmpUserAnswer.pos[0] == 0 && pos.Length > 1)
            {
                heobj.Style = heobj.Style.Replace(tmpPos, CommConstant.DefaultAnswerImg);
                lab.SetImage = global::DalsaVel.Properties.Resources.CorrectB;
            }
            // Fewer than two selected options count as unanswered, so the card goes back to the
            // unanswered state.
            if (tmpUserAnswer.Answers[0].Length < 2)
            {
                heobj.Style = heobj.Style.Replace(tmpPos, CommConstant.DefaultAnswerImg1);
                lab.SetImage = global::DalsaVel.Properties.Resources.CorrectW;
                tmpUserAnswer.isAnswered[0] = false;
                lab.IsAnswered = false;
            }
        }
        /// <summary>
        /// 标记或取消标记题目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void writeQuestion_Click(object sender, HtmlElementEventArgs e)
        {
            String[] arrPos = null;
            string pos;
            HtmlElement htmlElement = (HtmlElement)sender;
            string inner = htmlElement.OuterHtml;
            // The current image constant is read from the textarea's own style, the text between
            // "padding" and the next ")".
            pos = inner.Substring(inner.IndexOf("padding") + "padding".Length);
            pos = pos.Substring(0, pos.IndexOf(")"));
            bool right = false;
            Image img = null;
            TiMuInfo ti = null;
            // Each click toggles between the plain and marked image of the same answered or
            // unanswered style; right means the question is now marked.
            switch (pos)
            {
                // Text matching none of the four constants leaves right false and img null, so the
                // mark is cleared and the card image is set to null.
                case CommConstant.DefaultAnswerImg1:
                    htmlElement.Style = htmlElement.Style.Replace(pos, CommConstant.ChoicedAnswerImg1);
                    img = global::DalsaVel.Properties.Resources.ErrorW;
                    right = true;
                    break;
                case CommConstant.ChoicedAnswerImg1:
                    right = false;
                    htmlElement.Style = htmlElement.Style.Replace(pos, CommConstant.DefaultAnswerImg1);
                    img = global::DalsaVel.Properties.Resources.CorrectW;
                    break;
                case CommConstant.DefaultAnswerImg:
                    right = true;
                    htmlElement.Style = htmlElement.Style.Replace(pos, CommConstant.ChoicedAnswerImg);
                    img = global::DalsaVel.Properties.Resources.ErrorB;
                    break;
                case CommConstant.ChoicedAnswerImg:
                    right = false;
                    htmlElement.Style = htmlElement.Style.Replace(pos, CommConstant.DefaultAnswerImg);
                    img = global::DalsaVel.Properties.Resources.CorrectB;
                    break;
            }
            arrPos = htmlElement.GetAttribute("id").Split(new char[] { '_' });//arrPos[1]记录题目id，arrPos[2]记录小题序号
            ti = Common.UserAnswer.Find(m => m.ResID == arrPos[1]);
            // Marking sets pos to 1 at the sub-question index taken from the element id; BtnFind
            // and DownIndex read 1 as marked and pick the Error or Choiced images.
            if (right)
                ti.pos[Convert.ToInt32(arrPos[2])] = 1;
            else
                ti.pos[Convert.ToInt32(arrPos[2])] = 0;
            // The card number is the shown question plus the sub-question index taken from the
            // element id, whose second part is the ResID.
            BtnCard temp = BtnFind((m_index + Convert.ToInt32(arrPos[2])).ToString());
            temp.SetImage = img;
        }
        /// <summary>
        /// 单选按钮点击，记录答案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radio_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement htmlElement = (HtmlElement)sender;
            string inner = htmlElement.OuterHtml;
            // The option value is cut from the outer HTML. For example, an element with value="2"
            // gives "2".
            string posInner = inner.Substring(inner.IndexOf("value") + "value=\"".Length);
            posInner = posInner.Substring(0, posInner.IndexOf("\""));
            // As with check boxes, the card comes from m_index and BtnFind repaints the cards
            // before the answer is stored.
            BtnCard lab = this.BtnFind(m_index.ToString());
            TiMuInfo ti = Common.UserAnswer.Find(m => m.ResID == lab.Tag.ToString());
            // A single choice overwrites the answer with one value and always counts as answered.
            ti.Answers[0] = posInner;
            ti.isAnswered[0] = true;
            lab.IsAnswered = true;

            string[] arrId = htmlElement.GetAttribute("id").Split(new char[] { '_' });//arrId[0]存放WLID
            HtmlElement heobj = m_HTMLViewer.Document.GetElementById("div_" + arrId[0] + "_" + 0);
            string tmpInner = heobj.OuterHtml;
            string tmpPos = tmpInner.Substring(tmpInner.IndexOf("padding") + "padding".Length);
            tmpPos = tmpPos.Substring(0, tmpPos.IndexOf(")"));
            // The marked state decides which answered image is shown, so choosing an option does
            // not clear a mark.
            if (ti.pos[0] == 0)
            {
                heobj.Style = heobj.Style.Replace(tmpPos, CommConstant.DefaultAnswerImg);
                lab.SetImage = global::DalsaVel.Properties.Resources.CorrectB;
            }
            else
            {
                heobj.Style = heobj.Style.Replace(tmpPos, CommConstant.ChoicedAnswerImg);
                lab.SetImage = global::DalsaVel.Properties.Resources.ErrorB;
            }
            // Records and memory rows are written only in practice mode, and on every radio click.
            if (Common.Practice)
            {
                // The record is written before the memory row. Both compare ti's answer with the
                // TestAnswer entry of the same ResID.
                UserTimuInfoRecord(ti.ResID);
                JFT_MemoryRecord(ti.ResID);
            }
        }
        /// <summary>
        /// 使用标尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_marketPageSearch_Click(object sender, EventArgs e)
        {
            // Tag 0 means the ruler is shown; a click hides it, and the next click shows it again.
            if (Convert.ToInt32(m_marketPageSearch.Tag) == 0)
            {
                // The Tag value becomes a real int here after starting as the designer string "1".
                Timu_Content_Style1();
                m_marketPageSearch.Tag = 1;
            }
            else
            {
                Timu_Content_Sale_Style1();
                m_marketPageSearch.Tag = 0;
            }
        }
        /// <summary>
        /// 隐藏标尺元素
        /// </summary>
        private void Timu_Content_Style1()
        {
            // Both ruler elements must exist in the written page, because GetElementById returns
            // null for an unknown id and setting Style on it would throw.
            HtmlElement heobj = m_HTMLViewer.Document.GetElementById("style1");
            heobj.Style = "visibility:hidden";
            heobj = m_HTMLViewer.Document.GetElementById("btnStyle1");
            heobj.Style = "visibility:hidden";
        }
        /// <summary>
        /// 显示标尺元素
        /// </summary>
        private void Timu_Content_Sale_Style1()
        {
            HtmlElement heobj = m_HTMLViewer.Document.GetElementById("style1");
            heobj.Style = "";
            heobj = m_HTMLViewer.Document.GetElementById("btnStyle1");
            heobj.Style = "";
        }

        /// <summary>
        /// 考试倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The value is decremented before display, so the first tick after 5400 shows "89:59".
            Common.TestTimeleft--;
            // Remaining seconds are shown as mm:ss. For example, 5400 shows "90:00" and 299 shows
            // "04:59".
            lbl_Time.Text = string.Format("{0:00}:{1:00}", Common.TestTimeleft / 60, Common.TestTimeleft % 60);
            // Reaching zero stops the timer while the hand-in asks, so its dialog is not opened
            // again on the next tick; a cancelled hand-in counts on and asks again.
            if (Common.TestTimeleft <= 0)
            {
                timer.Enabled = false;
                btn_Inxam_Click(null, null);
                // The timer starts again only if the hand-in's Close has not disposed the form.
                timer.Enabled = !IsDisposed;
            }
            // Fires only on the tick where exactly 300 seconds remain, so the five-minute warning
            // shows once.
            if (Common.TestTimeleft == 300)
            {
                // The message box is modal, but the timer keeps ticking while it is shown.
                MessageBox.Show(this, "距离考试结束还有5分钟！", "提示");
            }
        }

        /// <summary>
        /// 练习倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick1(object sender, EventArgs e)
        {
            // Same countdown as timer_Tick; the constructor with parameters attaches this handler
            // instead.
            Common.TestTimeleft--;
            lbl_Time.Text = string.Format("{0:00}:{1:00}", Common.TestTimeleft / 60, Common.TestTimeleft % 60);
            if (Common.TestTimeleft <= 0)
            {
                timer.Enabled = false;
                btn_Inxam_Click(null, null);
                timer.Enabled = !IsDisposed;
            }
            if (Common.TestTimeleft == 300)
            {
                MessageBox.Show(this, "距离考试结束还有5分钟！", "提示");
            }
        }
        #endregion

        #region 获取类型

        /// <summary>
        /// 获取题目类型
        /// </summary>
        /// <returns></returns>
        public List<string> GetTypesModel()
        {
            try
            {
                // The order A, C, B, D is the same order in which questions are numbered.
                List<string> list = new List<string>();
                list.Add("A");
                list.Add("C");
                list.Add("B");
                list.Add("D");
                return list;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获得所有子类型的id
        /// </summary>
        /// <param name="dt">classifydt</param>
        /// <param name="ParentId"></param>
        /// <returns></returns>
        public string GetSJWLSonsId(DataTable dt, string ParentId)
        {
            string str = "";
            // Returns the child ids followed by a comma each. For example, children 3 and 5 give
            // "3,5,". No children gives an empty string.
            DataRow[] drs = dt.Select("WLPID=" + ParentId);          
            foreach (DataRow dr in drs)
            {
                // ParentId goes straight into the Select filter text, so it must be a value the
                // DataTable expression accepts. Load passes a chapter Id.
                str = str + dr["id"].ToString() + ",";
            }
            return str;
        }

        #endregion

        /// <summary>
        /// Standard designer dispose: releases the component container when disposing, then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a chapter panel docked left, the question browser filling the middle
        /// with the card panel and navigation buttons docked below it, and a top bar with name,
        /// timer, hand-in button and logo. Load later adds the section labels to m_YiJi and resizes
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputerExamFrm));
            this.m_YiJi = new System.Windows.Forms.Panel();
            this.lb_Details_content = new System.Windows.Forms.Label();
            this.lb_Settings_content = new System.Windows.Forms.Label();
            this.lb_StudyHistory_content = new System.Windows.Forms.Label();
            this.lb_Settings_img = new System.Windows.Forms.Label();
            this.cctc_If = new System.Windows.Forms.PictureBox();
            this.m_HTMLPanel = new System.Windows.Forms.Panel();
            this.m_HTMLViewer = new System.Windows.Forms.WebBrowser();
            this.m_ExamPnl = new System.Windows.Forms.Panel();
            this.m_cardGroup = new System.Windows.Forms.Panel();
            this.m_BtnPanel = new System.Windows.Forms.Panel();
            this.pic_Line = new System.Windows.Forms.PictureBox();
            this.m_Collection = new System.Windows.Forms.Panel();
            this.WrongAnalysis = new System.Windows.Forms.PictureBox();
            this.m_marketPageSearch = new System.Windows.Forms.PictureBox();
            this.btn_Mark = new System.Windows.Forms.PictureBox();
            this.Txt_next = new System.Windows.Forms.PictureBox();
            this.Txt_Up = new System.Windows.Forms.PictureBox();
            this.m_Panel1 = new System.Windows.Forms.Panel();
            this.m_TopPanel = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.m_Head = new System.Windows.Forms.PictureBox();
            this.btn_minWindows = new System.Windows.Forms.PictureBox();
            this.btn_Inxam = new System.Windows.Forms.PictureBox();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.m_timerPnl = new System.Windows.Forms.Panel();
            this.lbl_MouthYear = new System.Windows.Forms.Label();
            this.lbl_YearMouth = new System.Windows.Forms.Label();
            this.lbl_MouthTo = new System.Windows.Forms.Label();
            this.lbl_MouthFrom = new System.Windows.Forms.Label();
            this.lbl_Education_Year = new System.Windows.Forms.Label();
            this.lbl_Education_EducationTo = new System.Windows.Forms.Label();
            this.m_topLogo = new System.Windows.Forms.PictureBox();
            this.m_YiJi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cctc_If)).BeginInit();
            this.m_HTMLPanel.SuspendLayout();
            this.m_ExamPnl.SuspendLayout();
            this.m_BtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Line)).BeginInit();
            this.m_Collection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WrongAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_marketPageSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Mark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Txt_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Txt_Up)).BeginInit();
            this.m_Panel1.SuspendLayout();
            this.m_TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Head)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Inxam)).BeginInit();
            this.m_timerPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_topLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_YiJi
            // 
            this.m_YiJi.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_YiJi.Controls.Add(this.lb_Details_content);
            this.m_YiJi.Controls.Add(this.lb_Settings_content);
            this.m_YiJi.Controls.Add(this.lb_StudyHistory_content);
            this.m_YiJi.Controls.Add(this.lb_Settings_img);
            this.m_YiJi.Controls.Add(this.cctc_If);
            this.m_YiJi.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_YiJi.Location = new System.Drawing.Point(0, 79);
            this.m_YiJi.Name = "m_YiJi";
            this.m_YiJi.Size = new System.Drawing.Size(257, 554);
            this.m_YiJi.TabIndex = 1;
            // 
            // lb_Details_content
            // 
            this.lb_Details_content.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lb_Details_content.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Details_content.Image = ((System.Drawing.Image)(resources.GetObject("lb_Details_content.Image")));
            this.lb_Details_content.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Details_content.Location = new System.Drawing.Point(1, 163);
            this.lb_Details_content.Name = "lb_Details_content";
            this.lb_Details_content.Size = new System.Drawing.Size(206, 44);
            this.lb_Details_content.TabIndex = 1;
            this.lb_Details_content.Text = "第一章 全部";
            this.lb_Details_content.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Details_content.Visible = false;
            this.lb_Details_content.Click += new System.EventHandler(this.Lb_Click);
            // 
            // lb_Settings_content
            // 
            this.lb_Settings_content.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lb_Settings_content.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Settings_content.Image = ((System.Drawing.Image)(resources.GetObject("lb_Settings_content.Image")));
            this.lb_Settings_content.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Settings_content.Location = new System.Drawing.Point(1, 119);
            this.lb_Settings_content.Name = "lb_Settings_content";
            this.lb_Settings_content.Size = new System.Drawing.Size(206, 44);
            this.lb_Settings_content.TabIndex = 1;
            this.lb_Settings_content.Text = "第二章 章节";
            this.lb_Settings_content.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Settings_content.Visible = false;
            this.lb_Settings_content.Click += new System.EventHandler(this.Lb_Click);
            // 
            // lb_StudyHistory_content
            // 
            this.lb_StudyHistory_content.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lb_StudyHistory_content.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_StudyHistory_content.Image = ((System.Drawing.Image)(resources.GetObject("lb_StudyHistory_content.Image")));
            this.lb_StudyHistory_content.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_StudyHistory_content.Location = new System.Drawing.Point(1, 75);
            this.lb_StudyHistory_content.Name = "lb_StudyHistory_content";
            this.lb_StudyHistory_content.Size = new System.Drawing.Size(206, 44);
            this.lb_StudyHistory_content.TabIndex = 1;
            this.lb_StudyHistory_content.Text = "第三章 章节 ";
            this.lb_StudyHistory_content.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_StudyHistory_content.Visible = false;
            this.lb_StudyHistory_content.Click += new System.EventHandler(this.Lb_Click);
            // 
            // lb_Settings_img
            // 
            this.lb_Settings_img.BackColor = System.Drawing.Color.White;
            this.lb_Settings_img.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Settings_img.Image = global::DalsaVel.Properties.Resources.judgment1;
            this.lb_Settings_img.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Settings_img.Location = new System.Drawing.Point(1, 31);
            this.lb_Settings_img.Name = "lb_Settings_img";
            this.lb_Settings_img.Size = new System.Drawing.Size(237, 44);
            this.lb_Settings_img.TabIndex = 1;
            this.lb_Settings_img.Text = "第一章未选中状态";
            this.lb_Settings_img.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Settings_img.Visible = false;
            this.lb_Settings_img.Click += new System.EventHandler(this.Lb_Click);
            // 
            // cctc_If
            // 
            this.cctc_If.Image = global::DalsaVel.Properties.Resources.TipUp2;
            this.cctc_If.Location = new System.Drawing.Point(231, 0);
            this.cctc_If.Name = "cctc_If";
            this.cctc_If.Size = new System.Drawing.Size(26, 26);
            this.cctc_If.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.cctc_If.TabIndex = 0;
            this.cctc_If.TabStop = false;
            this.cctc_If.Tag = "true";
            this.cctc_If.Click += new System.EventHandler(this.cctc_If_Click);
            // 
            // m_HTMLPanel
            // 
            this.m_HTMLPanel.Controls.Add(this.m_HTMLViewer);
            this.m_HTMLPanel.Controls.Add(this.m_ExamPnl);
            this.m_HTMLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_HTMLPanel.Location = new System.Drawing.Point(257, 79);
            this.m_HTMLPanel.Name = "m_HTMLPanel";
            this.m_HTMLPanel.Size = new System.Drawing.Size(888, 554);
            this.m_HTMLPanel.TabIndex = 2;
            // 
            // m_HTMLViewer
            // 
            this.m_HTMLViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_HTMLViewer.Location = new System.Drawing.Point(0, 0);
            this.m_HTMLViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_HTMLViewer.Name = "m_HTMLViewer";
            this.m_HTMLViewer.Size = new System.Drawing.Size(888, 447);
            this.m_HTMLViewer.TabIndex = 1;
            this.m_HTMLViewer.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_HTMLViewer_DocumentCompleted);
            // 
            // m_ExamPnl
            // 
            this.m_ExamPnl.Controls.Add(this.m_cardGroup);
            this.m_ExamPnl.Controls.Add(this.m_BtnPanel);
            this.m_ExamPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ExamPnl.Location = new System.Drawing.Point(0, 447);
            this.m_ExamPnl.Name = "m_ExamPnl";
            this.m_ExamPnl.Size = new System.Drawing.Size(888, 107);
            this.m_ExamPnl.TabIndex = 0;
            // 
            // m_cardGroup
            // 
            this.m_cardGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cardGroup.Location = new System.Drawing.Point(0, 0);
            this.m_cardGroup.Name = "m_cardGroup";
            this.m_cardGroup.Size = new System.Drawing.Size(648, 107);
            this.m_cardGroup.TabIndex = 1;
            // 
            // m_BtnPanel
            // 
            this.m_BtnPanel.Controls.Add(this.pic_Line);
            this.m_BtnPanel.Controls.Add(this.m_Collection);
            this.m_BtnPanel.Controls.Add(this.Txt_next);
            this.m_BtnPanel.Controls.Add(this.Txt_Up);
            this.m_BtnPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_BtnPanel.Location = new System.Drawing.Point(648, 0);
            this.m_BtnPanel.Name = "m_BtnPanel";
            this.m_BtnPanel.Size = new System.Drawing.Size(240, 107);
            this.m_BtnPanel.TabIndex = 0;
            // 
            // pic_Line
            // 
            this.pic_Line.BackColor = System.Drawing.Color.DarkGray;
            this.pic_Line.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_Line.Location = new System.Drawing.Point(0, 0);
            this.pic_Line.Name = "pic_Line";
            this.pic_Line.Size = new System.Drawing.Size(1, 107);
            this.pic_Line.TabIndex = 10;
            this.pic_Line.TabStop = false;
            // 
            // m_Collection
            // 
            this.m_Collection.Controls.Add(this.WrongAnalysis);
            this.m_Collection.Controls.Add(this.m_marketPageSearch);
            this.m_Collection.Controls.Add(this.btn_Mark);
            this.m_Collection.Location = new System.Drawing.Point(12, 55);
            this.m_Collection.Name = "m_Collection";
            this.m_Collection.Size = new System.Drawing.Size(225, 39);
            this.m_Collection.TabIndex = 9;
            // 
            // WrongAnalysis
            // 
            this.WrongAnalysis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WrongAnalysis.Image = global::DalsaVel.Properties.Resources.wrongTI;
            this.WrongAnalysis.Location = new System.Drawing.Point(151, 5);
            this.WrongAnalysis.Name = "WrongAnalysis";
            this.WrongAnalysis.Size = new System.Drawing.Size(70, 30);
            this.WrongAnalysis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WrongAnalysis.TabIndex = 2;
            this.WrongAnalysis.TabStop = false;
            this.WrongAnalysis.Tag = "1";
            this.WrongAnalysis.Click += new System.EventHandler(this.WrongAnalysisClick);
            // 
            // m_marketPageSearch
            // 
            this.m_marketPageSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_marketPageSearch.Image = global::DalsaVel.Properties.Resources.icon_note4;
            this.m_marketPageSearch.Location = new System.Drawing.Point(5, 5);
            this.m_marketPageSearch.Name = "m_marketPageSearch";
            this.m_marketPageSearch.Size = new System.Drawing.Size(70, 30);
            this.m_marketPageSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_marketPageSearch.TabIndex = 2;
            this.m_marketPageSearch.TabStop = false;
            this.m_marketPageSearch.Tag = "1";
            this.m_marketPageSearch.Click += new System.EventHandler(this.m_marketPageSearch_Click);
            // 
            // btn_Mark
            // 
            this.btn_Mark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Mark.Image = global::DalsaVel.Properties.Resources.saveQuestions1;
            this.btn_Mark.Location = new System.Drawing.Point(78, 5);
            this.btn_Mark.Name = "btn_Mark";
            this.btn_Mark.Size = new System.Drawing.Size(70, 30);
            this.btn_Mark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_Mark.TabIndex = 2;
            this.btn_Mark.TabStop = false;
            this.btn_Mark.Tag = "1";
            this.btn_Mark.Visible = false;
            this.btn_Mark.Click += new System.EventHandler(this.btn_MarkClick);
            // 
            // Txt_next
            // 
            this.Txt_next.Image = global::DalsaVel.Properties.Resources.index_next;
            this.Txt_next.Location = new System.Drawing.Point(117, 18);
            this.Txt_next.Name = "Txt_next";
            this.Txt_next.Size = new System.Drawing.Size(91, 30);
            this.Txt_next.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Txt_next.TabIndex = 0;
            this.Txt_next.TabStop = false;
            this.Txt_next.Click += new System.EventHandler(this.Txt_next_Click);
            // 
            // Txt_Up
            // 
            this.Txt_Up.Image = global::DalsaVel.Properties.Resources.TipUp1;
            this.Txt_Up.Location = new System.Drawing.Point(28, 18);
            this.Txt_Up.Name = "Txt_Up";
            this.Txt_Up.Size = new System.Drawing.Size(91, 30);
            this.Txt_Up.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Txt_Up.TabIndex = 0;
            this.Txt_Up.TabStop = false;
            this.Txt_Up.Click += new System.EventHandler(this.Txt_Up_Click);
            // 
            // m_Panel1
            // 
            this.m_Panel1.BackgroundImage = global::DalsaVel.Properties.Resources.topbackground;
            this.m_Panel1.Controls.Add(this.m_TopPanel);
            this.m_Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_Panel1.Location = new System.Drawing.Point(0, 0);
            this.m_Panel1.Name = "m_Panel1";
            this.m_Panel1.Size = new System.Drawing.Size(1145, 79);
            this.m_Panel1.TabIndex = 0;
            // 
            // m_TopPanel
            // 
            this.m_TopPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_TopPanel.BackgroundImage = global::DalsaVel.Properties.Resources.TikuWindow;
            this.m_TopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_TopPanel.Controls.Add(this.lblName);
            this.m_TopPanel.Controls.Add(this.m_Head);
            this.m_TopPanel.Controls.Add(this.btn_minWindows);
            this.m_TopPanel.Controls.Add(this.btn_Inxam);
            this.m_TopPanel.Controls.Add(this.lbl_Time);
            this.m_TopPanel.Controls.Add(this.m_timerPnl);
            this.m_TopPanel.Controls.Add(this.m_topLogo);
            this.m_TopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TopPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TopPanel.Name = "m_TopPanel";
            this.m_TopPanel.Size = new System.Drawing.Size(1145, 79);
            this.m_TopPanel.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(84, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(500, 24);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "用户";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_Head
            // 
            this.m_Head.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Head.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_Head.Image = global::DalsaVel.Properties.Resources.Examset1;
            this.m_Head.Location = new System.Drawing.Point(965, 5);
            this.m_Head.Name = "m_Head";
            this.m_Head.Size = new System.Drawing.Size(59, 22);
            this.m_Head.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_Head.TabIndex = 7;
            this.m_Head.TabStop = false;
            this.m_Head.Visible = false;
            this.m_Head.Click += new System.EventHandler(this.m_Head_Click);
            // 
            // btn_minWindows
            // 
            this.btn_minWindows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_minWindows.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_minWindows.Image = global::DalsaVel.Properties.Resources.fast_approach;
            this.btn_minWindows.Location = new System.Drawing.Point(879, 5);
            this.btn_minWindows.Name = "btn_minWindows";
            this.btn_minWindows.Size = new System.Drawing.Size(78, 22);
            this.btn_minWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_minWindows.TabIndex = 7;
            this.btn_minWindows.TabStop = false;
            this.btn_minWindows.Click += new System.EventHandler(this.btn_minWindows_Click);
            // 
            // btn_Inxam
            // 
            this.btn_Inxam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Inxam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Inxam.Image = global::DalsaVel.Properties.Resources.close;
            this.btn_Inxam.Location = new System.Drawing.Point(1068, 8);
            this.btn_Inxam.Name = "btn_Inxam";
            this.btn_Inxam.Size = new System.Drawing.Size(66, 60);
            this.btn_Inxam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_Inxam.TabIndex = 6;
            this.btn_Inxam.TabStop = false;
            this.btn_Inxam.Click += new System.EventHandler(this.btn_Inxam_Click);
            this.btn_Inxam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Inxam_MouseDown);
            this.btn_Inxam.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Inxam_MouseUp);
            // 
            // lbl_Time
            // 
            this.lbl_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Time.AutoSize = true;
            this.lbl_Time.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Time.ForeColor = System.Drawing.Color.White;
            this.lbl_Time.Location = new System.Drawing.Point(963, 48);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(53, 16);
            this.lbl_Time.TabIndex = 5;
            this.lbl_Time.Text = "做题倒计时";
            // 
            // m_timerPnl
            // 
            this.m_timerPnl.BackColor = System.Drawing.Color.Transparent;
            this.m_timerPnl.Controls.Add(this.lbl_MouthYear);
            this.m_timerPnl.Controls.Add(this.lbl_YearMouth);
            this.m_timerPnl.Controls.Add(this.lbl_MouthTo);
            this.m_timerPnl.Controls.Add(this.lbl_MouthFrom);
            this.m_timerPnl.Controls.Add(this.lbl_Education_Year);
            this.m_timerPnl.Controls.Add(this.lbl_Education_EducationTo);
            this.m_timerPnl.Location = new System.Drawing.Point(362, 5);
            this.m_timerPnl.Name = "m_timerPnl";
            this.m_timerPnl.Size = new System.Drawing.Size(372, 64);
            this.m_timerPnl.TabIndex = 4;
            // 
            // lbl_MouthYear
            // 
            this.lbl_MouthYear.BackColor = System.Drawing.Color.Gray;
            this.lbl_MouthYear.Location = new System.Drawing.Point(197, 57);
            this.lbl_MouthYear.Name = "lbl_MouthYear";
            this.lbl_MouthYear.Size = new System.Drawing.Size(141, 2);
            this.lbl_MouthYear.TabIndex = 4;
            // 
            // lbl_YearMouth
            // 
            this.lbl_YearMouth.BackColor = System.Drawing.Color.Gray;
            this.lbl_YearMouth.Location = new System.Drawing.Point(197, 30);
            this.lbl_YearMouth.Name = "lbl_YearMouth";
            this.lbl_YearMouth.Size = new System.Drawing.Size(141, 2);
            this.lbl_YearMouth.TabIndex = 3;
            // 
            // lbl_MouthTo
            // 
            this.lbl_MouthTo.AutoSize = true;
            this.lbl_MouthTo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MouthTo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MouthTo.ForeColor = System.Drawing.Color.White;
            this.lbl_MouthTo.Location = new System.Drawing.Point(197, 12);
            this.lbl_MouthTo.Name = "lbl_MouthTo";
            this.lbl_MouthTo.Size = new System.Drawing.Size(57, 12);
            this.lbl_MouthTo.TabIndex = 2;
            this.lbl_MouthTo.Text = "至--------";
            // 
            // lbl_MouthFrom
            // 
            this.lbl_MouthFrom.AutoSize = true;
            this.lbl_MouthFrom.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MouthFrom.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MouthFrom.ForeColor = System.Drawing.Color.White;
            this.lbl_MouthFrom.Location = new System.Drawing.Point(197, 41);
            this.lbl_MouthFrom.Name = "lbl_MouthFrom";
            this.lbl_MouthFrom.Size = new System.Drawing.Size(117, 12);
            this.lbl_MouthFrom.TabIndex = 2;
            this.lbl_MouthFrom.Text = "自--------------";
            // 
            // lbl_Education_Year
            // 
            this.lbl_Education_Year.AutoSize = true;
            this.lbl_Education_Year.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Education_Year.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Education_Year.ForeColor = System.Drawing.Color.White;
            this.lbl_Education_Year.Location = new System.Drawing.Point(106, 12);
            this.lbl_Education_Year.Name = "lbl_Education_Year";
            this.lbl_Education_Year.Size = new System.Drawing.Size(70, 12);
            this.lbl_Education_Year.TabIndex = 2;
            this.lbl_Education_Year.Text = "--------距";
            // 
            // lbl_Education_EducationTo
            // 
            this.lbl_Education_EducationTo.AutoSize = true;
            this.lbl_Education_EducationTo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Education_EducationTo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Education_EducationTo.ForeColor = System.Drawing.Color.White;
            this.lbl_Education_EducationTo.Location = new System.Drawing.Point(106, 41);
            this.lbl_Education_EducationTo.Name = "lbl_Education_EducationTo";
            this.lbl_Education_EducationTo.Size = new System.Drawing.Size(70, 12);
            this.lbl_Education_EducationTo.TabIndex = 2;
            this.lbl_Education_EducationTo.Text = "--------至";
            // 
            // m_topLogo
            // 
            this.m_topLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_topLogo.Image = global::DalsaVel.Properties.Resources._110x53;
            this.m_topLogo.Location = new System.Drawing.Point(691, 0);
            this.m_topLogo.Name = "m_topLogo";
            this.m_topLogo.Size = new System.Drawing.Size(454, 79);
            this.m_topLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_topLogo.TabIndex = 3;
            this.m_topLogo.TabStop = false;
            // 
            // ComputerExamFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1145, 633);
            this.Controls.Add(this.m_HTMLPanel);
            this.Controls.Add(this.m_YiJi);
            this.Controls.Add(this.m_Panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ComputerExamFrm";
            this.Text = "全真演练";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComputerExamFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ComputerExamFrm_FormClosed);
            this.Load += new System.EventHandler(this.ComputerExamFrm_Load);
            this.m_YiJi.ResumeLayout(false);
            this.m_YiJi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cctc_If)).EndInit();
            this.m_HTMLPanel.ResumeLayout(false);
            this.m_ExamPnl.ResumeLayout(false);
            this.m_BtnPanel.ResumeLayout(false);
            this.m_BtnPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Line)).EndInit();
            this.m_Collection.ResumeLayout(false);
            this.m_Collection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WrongAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_marketPageSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Mark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Txt_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Txt_Up)).EndInit();
            this.m_Panel1.ResumeLayout(false);
            this.m_TopPanel.ResumeLayout(false);
            this.m_TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_Head)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_minWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Inxam)).EndInit();
            this.m_timerPnl.ResumeLayout(false);
            this.m_timerPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_topLogo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 一级目录选项卡
        /// </summary>
        private System.Windows.Forms.Panel m_YiJi;
        /// <summary>
        /// These designer labels start hidden and are wired to Lb_Click. Their names match none of
        /// lbl1 to lbl4, so a click on one would open an empty section.
        /// </summary>
        private System.Windows.Forms.Label lb_Details_content;
        private System.Windows.Forms.Label lb_Settings_content;
        private System.Windows.Forms.Label lb_StudyHistory_content;
        private System.Windows.Forms.Label lb_Settings_img;
        /// <summary>
        /// Toggle for the chapter panel; its Tag carries whether the panel is shown, and
        /// cctc_If_Click moves it between two parents.
        /// </summary>
        private System.Windows.Forms.PictureBox cctc_If;
        /// <summary>
        /// 答题选项卡
        /// </summary>
        private System.Windows.Forms.Panel m_HTMLPanel;
        /// <summary>
        /// Receives every question page through Document.Write in DownIndex; its DocumentCompleted
        /// handler wires the answer inputs.
        /// </summary>
        private System.Windows.Forms.WebBrowser m_HTMLViewer;
        /// <summary>
        /// 题卡区域
        /// </summary>
        private System.Windows.Forms.Panel m_ExamPnl;
        /// <summary>
        /// 题卡按钮
        /// </summary>
        private System.Windows.Forms.Panel m_cardGroup;
        /// <summary>
        /// 右方按钮选项卡
        /// </summary>
        private System.Windows.Forms.Panel m_BtnPanel;
        private System.Windows.Forms.PictureBox pic_Line;
        /// <summary>
        /// Holds the analysis, ruler and note buttons; the default constructor hides it by turning
        /// practice mode off.
        /// </summary>
        private System.Windows.Forms.Panel m_Collection;
        private System.Windows.Forms.PictureBox WrongAnalysis;
        /// <summary>
        /// The ruler toggle. Its Tag is 0 while the ruler is shown and 1 while it is hidden, and it
        /// is reset to 0 on each page load.
        /// </summary>
        private System.Windows.Forms.PictureBox m_marketPageSearch;
        /// <summary>
        /// Hidden in the designer; Load shows it only in practice mode when no terminal number was
        /// parsed.
        /// </summary>
        private System.Windows.Forms.PictureBox btn_Mark;
        /// <summary>
        /// Next button; BtnFind swaps its image and cursor according to the current question's
        /// position.
        /// </summary>
        private System.Windows.Forms.PictureBox Txt_next;
        /// <summary>
        /// Previous button; BtnFind greys it out on question 1, where Txt_Up_Click does nothing.
        /// </summary>
        private System.Windows.Forms.PictureBox Txt_Up;
        private System.Windows.Forms.Panel m_Panel1;
        /// <summary>
        /// 计时器选项卡
        /// </summary>
        private System.Windows.Forms.Panel m_TopPanel;
        /// <summary>
        /// Shows the designer text followed by the user name added in the constructor with
        /// parameters.
        /// </summary>
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox m_Head;
        private System.Windows.Forms.PictureBox btn_minWindows;
        /// <summary>
        /// Hand-in button; Click asks for confirmation, and MouseDown and MouseUp swap its pressed
        /// image.
        /// </summary>
        private System.Windows.Forms.PictureBox btn_Inxam;
        /// <summary>
        /// Shows the remaining time as mm:ss, written on every timer tick.
        /// </summary>
        private System.Windows.Forms.Label lbl_Time;
        /// <summary>
        /// Centred horizontally at the top by Common_Form_Size once the form has its final width.
        /// </summary>
        private System.Windows.Forms.Panel m_timerPnl;
        private System.Windows.Forms.Label lbl_MouthYear;
        private System.Windows.Forms.Label lbl_YearMouth;
        private System.Windows.Forms.Label lbl_MouthTo;
        private System.Windows.Forms.Label lbl_MouthFrom;
        private System.Windows.Forms.Label lbl_Education_Year;
        private System.Windows.Forms.Label lbl_Education_EducationTo;
        private System.Windows.Forms.PictureBox m_topLogo;
    }
}
