/*
 * Shows an exam paper in a window. On load it reads the exam's question rows, plus rows linked
 * through matching entries, into ExamDt, and fills the shared Common.UserAnswer and
 * Common.TestAnswer lists with one entry per answerable question. The four ExamBtn tabs all go
 * through button_Click, which picks a problem type, restyles the tabs and writes generated HTML
 * into the WebBrowser with Document.Write. Each write raises DocumentCompleted, which wires click
 * handlers onto the page's "4list" and "commitInfo" elements: the first toggles a completed mark
 * recorded in Common.Target, and the second starts an external screenshot tool. A global Hook is
 * set on load and removed on close.
 */
using JFTUtility;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System;
using System.Data;
using SystemHelpLibrary.BLL;
using SystemHelpLibrary.Model;
using System.IO;
using SystemControls;
using DalsaVel;
using Common = DalsaVel.Common;

namespace WEBExam
{
    public partial class ExamForm : BaseForm
    {

        #region 成员变量及委托
        //存试卷考题的
        public DataTable ExamDt;
        
        /// <summary>
        /// Set only by button_Click and btnStudentFolder_Click, and 0 in the "all" view. Handlers
        /// use it to find the first UserAnswer entry whose ProblemTypeId matches, and
        /// btnCheck_Click derives the sid query value from it.
        /// </summary>
        int currentProblemType = 0;
        /// <summary>
        /// Passed to Htmls.Create, shown as the text of lbldtk, and compared against the numbers
        /// kept in Common.Target to pick the completed or uncompleted look.
        /// </summary>
        int currentSingleProblemType = 0;
        /// <summary>
        /// Remembered so btnStudentFolder_Click can rebuild the same view by calling button_Click
        /// with a fresh ExamBtn that carries this name.
        /// </summary>
        string currentBtnName = "";
        //截图上传
        string typeName = "";
        /// <summary>
        /// TipFrm.ShowHide matches this signature; KaoShiUI_FormClosing calls it through a variable
        /// of this type.
        /// </summary>
        public delegate void ShowHideEventHandler(bool isShow);

        #endregion
        public ExamForm()
        {
            InitializeComponent();
            // All four tabs share one handler, which switches on the sender's Name, so a tab's
            // Name must stay "btnAll", "btnDan", "btnDuo" or "btnPan".
            btnAll.BtnClick += new EventHandler(button_Click);
            btnDan.BtnClick += new EventHandler(button_Click);
            btnDuo.BtnClick += new EventHandler(button_Click);
            btnPan.BtnClick += new EventHandler(button_Click);
            // Replaces the shared lists with new ones, so entries from an earlier exam window do
            // not carry over. KaoShiUI_Load fills them afterwards.
            Common.UserAnswer = new List<TiMuInfo>();
            Common.TestAnswer = new List<TiMuInfo>();
            Common.Target = new List<int>();


            this.isCloseFrm = BaseForm.StateOfFormClose.Hide;
        }
        
        #region 窗体加载
        private void KaoShiUI_Load(object sender, EventArgs e)
        {
            //判断登陆权限
            if (Common.iTerminal == -1) {
                lblBiJi.Visible = Common.Practice;
            }

            Hook.Instance().SetHook();
            loadUI();
            // The start page has no "4list" element, so webBrowser1_DocumentCompleted returns
            // early for it.
            webBrowser1.Navigate("htm/initPage.htm");
            //查找考试相关的match
            List<SystemHelpLibrary.Model.JFT_Match> matchs = new SystemHelpLibrary.BLL.JFT_Match().Select().FindAll(A => A.ExamNumber == Common.ExamNumber);
            // Builds an extra OR clause so rows of linked exams are loaded as well. For example,
            // matches (1,"A") and (2,"B") give OR (ProblemTypeID, QuestionsID) IN ( (1, "A"), ( 2,
            // "B")) . With no matches the clause stays empty and only the exam number filters the
            // query.
            string matchsWhere = "";
            if (matchs.Count > 0)
            {
                // Each MatchExamNumber goes inside double quotes, which is why EscapeSqlText
                // doubles any quote inside it.
                matchsWhere += "(" + matchs[0].ProblemTypeId.ToString() + ", \"" + EscapeSqlText(matchs[0].MatchExamNumber) + "\")";
                for (int i = 1; i < matchs.Count; i++)
                {
                    matchsWhere += ", ( " + matchs[i].ProblemTypeId.ToString() + ", \"" + EscapeSqlText(matchs[i].MatchExamNumber) + "\")";
                }
                matchsWhere = "OR (ProblemTypeID, QuestionsID) IN ( " + matchsWhere + ") ";
            }
            //查找试卷考题
            ExamDt = new SystemHelpLibrary.BLL.JFT_Problem().GetProblem("SELECT * FROM JFT_Problem WHERE EXAMNUMBER=\"" + EscapeSqlText(Common.ExamNumber) + "\" " + matchsWhere + "ORDER BY ProblemTypeId,ProblemIndex");
            //加载全部按钮的内容
            button_Click(new ExamBtn() { Name = "btnAll" }, null);

            // A row whose UPPROBLEMID is -1 is treated as a parent: its children, fetched by the
            // parent's RESID, become the entries, and the parent itself gets none. Every other row
            // becomes one entry. Both lists receive an entry in the same step, so they keep the
            // same count and ResID order.
            for (int i = 0; i < ExamDt.Rows.Count; i++)
            {
                if (Convert.ToInt32(ExamDt.Rows[i]["UPPROBLEMID"]) == -1)
                {
                    DataTable dt = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemByUpId(ExamDt.Rows[i]["RESID"].ToString());
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // A child entry records the parent's PROBLEMTYPE as ParentProblemTypeID
                        // and the child's UPPROBLEMID as ParentID. ReadparseClick uses ParentID to
                        // find the parent row again.
                        Common.UserAnswer.Add(new TiMuInfo(1)
                        {
                            ParentProblemTypeID = Convert.ToInt32(ExamDt.Rows[i]["PROBLEMTYPE"].ToString()),
                            ResID = dt.Rows[j]["RESID"].ToString(),
                            ProblemTypeId = Convert.ToInt32(dt.Rows[j]["PROBLEMTYPE"]),
                            ParentID = Convert.ToInt32(dt.Rows[j]["UPPROBLEMID"])
                        });
                        // The expected answer has the marker prefixes stripped, so "{X_a}|||B"
                        // becomes "B". Answers = { [0] = ... } assigns index 0 of the Answers
                        // collection that TiMuInfo(1) already holds.
                        Common.TestAnswer.Add(new TiMuInfo(1)
                        {
                            ResID = dt.Rows[j]["RESID"].ToString(),
                            Answers = { [0] = dt.Rows[j]["XKAnswers"].ToString().Replace("{X_a}|||", "").Replace("{X_b}|||", "").Replace("【题目正确答案】：", "").Replace("{解析}:|||", "") },
                            Score = Convert.ToDouble(dt.Rows[j]["PROBLEMSCORE"])
                        });
                    }
                }
                else
                {
                    Common.UserAnswer.Add(new TiMuInfo(1)
                    {
                        ResID = ExamDt.Rows[i]["RESID"].ToString(),
                        ProblemTypeId = Convert.ToInt32(ExamDt.Rows[i]["PROBLEMTYPE"].ToString())
                    });
                    Common.TestAnswer.Add(new TiMuInfo(1)
                    {
                        ResID = ExamDt.Rows[i]["RESID"].ToString(),
                        Answers = { [0] = ExamDt.Rows[i]["XKAnswers"].ToString().Replace("{X_a}|||", "").Replace("{X_b}|||", "").Replace("【题目正确答案】：", "").Replace("{解析}:|||", "") },
                        Score = Convert.ToDouble(ExamDt.Rows[i]["PROBLEMSCORE"])
                    });
                }
            }
        }

        /// <summary>
        /// 转义SQL文本中的引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null becomes an empty string, and each double quote is doubled (a"b becomes a""b),
            // so the value stays inside a double-quoted SQL literal.
            return value == null ? "" : value.Replace("\"", "\"\"");
        }

        /// <summary>
        /// UI初始化
        /// </summary>
        private void loadUI()
        {
            // Places the window 45 px below the top of the screen and sizes it to the working area
            // minus those 45 px. A 1080 px tall working area gives a height of 1035.
            Location = new Point(0, 45);
            Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height - 45);
        }

        /// <summary>
        /// 获取考题
        /// </summary>
        /// <param name="ID"></param>
        private void getProblem(string ID)
        {
            SystemHelpLibrary.BLL.JFT_Problem problem = new SystemHelpLibrary.BLL.JFT_Problem();
            problem.GetProblemById(ID);
        }


        /// <summary>
        /// 公共button事件处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            // The sender must be an ExamBtn. A name outside the four cases leaves currentRows null
            // and both type fields at 0.
            ExamBtn currentButton = sender as ExamBtn;
            DataRow[] currentRows = null;
            Htmls currentHtml = new Htmls();
            string currentHtmlstr = "";
            // Resetting both types first means the "all" view always leaves them at 0.
            currentSingleProblemType = 0;
            currentProblemType = 0;
            currentBtnName = currentButton.Name;
            switch (currentButton.Name)
            {
                case "btnAll":
                    //设置div为空
                    string emptyStr = @"<div style='text-align:center;'></div>";
                    // Document.Write replaces the current question page. The DocumentCompleted it
                    // raises finds no "4list" and returns.
                    webBrowser1.Document.Write(emptyStr);
                    webBrowser1.Refresh();

                    panelTopDiv.Visible = false;
                    panelTop.Visible = false;
                    btnFolder.Tag = true;
                    btnFolder.Text = DaTiKaFrm.Lang.GetText("DaTiKaFrm_lblDTK");
                    break;
                case "btnDan":
                    panelTopDiv.Visible = true;
                    panelTop.Visible = true;
                    panelTool.Visible = Common.Practice;
                    // Here the rows are filtered by PROBLEMTYPE 641. The other two tabs filter by
                    // 2 and 3 while setting currentProblemType to 642 and 643.
                    currentProblemType = 641;
                    currentRows = ExamDt.Select("PROBLEMTYPE=" + currentProblemType.ToString());
                    currentSingleProblemType = 41;
                    typeName = "单选";
                    break;
                case "btnDuo":
                    panelTopDiv.Visible = true;
                    panelTop.Visible = true;
                    panelTool.Visible = Common.Practice;
                    currentRows = ExamDt.Select("PROBLEMTYPE=" + 2);
                    currentProblemType = 642;
                    currentSingleProblemType = 42;
                    typeName = "多选";
                    break;
                case "btnPan":
                    panelTopDiv.Visible = true;
                    panelTop.Visible = true; 
                    panelTool.Visible = Common.Practice;
                    currentRows = ExamDt.Select("PROBLEMTYPE=" + 3);
                    currentProblemType = 643;
                    currentSingleProblemType = 43;
                    typeName = "判断";
                    break;


            }
            // btnFolder.Tag is the mode flag read by btnStudentFolder_Click: true in the "all"
            // view opens ChoiceFrm, and false in a type view marks the type answered and opens the
            // folder.
            if (currentButton.Name == "btnAll")
            {
                btnFolder.Tag = true;
                btnFolder.Text = DaTiKaFrm.Lang.GetText("DaTiKaFrm_lblDTK");
                CheckBtnDesign(currentButton);
            }
            else
            {
                btnFolder.Tag = false;
                btnFolder.Text = DaTiKaFrm.Lang.GetText("DaTiKaFrm_btnFolderOpen");
                CheckBtnDesign(currentButton);

                string currentAnswerType = "";
                // isAnswered[0] of the first entry of this type selects the "compl/uncompl" pair,
                // otherwise the "compl2/uncompl2" pair. List<int>.Find returns 0 when nothing
                // matches, so a type absent from Target gets the "uncompl" look. For example, 41
                // in Target with the type answered gives "compl" and LoadBitmap47.
                if (Common.UserAnswer.Find(A => A.ProblemTypeId == currentProblemType).isAnswered[0])
                {
                    currentAnswerType = Common.Target.Find(A => A == currentSingleProblemType) == 0 ? "uncompl" : "compl";
                    lbldtk.Image = Common.Target.Find(A => A == currentSingleProblemType) == 0 ? WEBExam.Properties.Resources.LoadBitmap28() : WEBExam.Properties.Resources.LoadBitmap47();
                }
                else
                {
                    currentAnswerType = Common.Target.Find(A => A == currentSingleProblemType) == 0 ? "uncompl2" : "compl2";
                    lbldtk.Image = Common.Target.Find(A => A == currentSingleProblemType) == 0 ? WEBExam.Properties.Resources.LoadBitmap2() : WEBExam.Properties.Resources.LoadBitmap46();
                }
                lbldtk.Text = currentSingleProblemType.ToString();


                // Only the first row of the selected type is rendered, so at least one such row
                // must exist. The CSS class chosen above is passed into the HTML, where
                // NextQuestion reads it back.
                currentHtmlstr = currentHtml.Create(currentRows[0], currentSingleProblemType, currentAnswerType);
                webBrowser1.Document.Write(currentHtmlstr.Replace("{index}", typeName));
                webBrowser1.Refresh();
            }

           

        }
        /// <summary>
        /// 设置按钮样式
        /// </summary>
        /// <param name="button"></param>
        private void CheckBtnDesign(ExamBtn button)
        {
            // Only direct children of the form are visited; all four tabs are added to
            // this.Controls in the designer. A Control's ToString starts with its full type name,
            // which is what the "ExamBtn" test matches.
            foreach (var item in this.Controls)//遍历窗体中的控件
            {
                if (item.ToString().Contains("ExamBtn"))
                {
                    ExamBtn btn = item as ExamBtn;
                    if (btn.Name == button.Name)
                    {
                        btn.SetBackColor = Color.White;
                        btn.SetForeColor = Color.Black;
                    }
                    else
                    {
                        btn.SetBackColor = Color.Transparent;
                        btn.SetForeColor = Color.White;
                    }

                }
                
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KaoShiUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with SetHook in KaoShiUI_Load.
            Hook.Instance().UnHook();
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns contextMenuStrip1, which is created with this container in
                // InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void KaoShiUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A form named "TipFrm" must be open. Closing this window shows it again through its
            // ShowHide method.
            TipFrm tipFormNew = (TipFrm)Application.OpenForms["TipFrm"];

            ExamForm.ShowHideEventHandler ShowHide = tipFormNew.ShowHide;
            ShowHide(true);
        }

        public void btnStudentFolder_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // A sender named btnAll forces folder mode, and a zero type becomes 641, so the
            // answered flag below has an entry to update.
            if (btn.Name == "btnAll")
            {
                btnFolder.Tag = false;
                if (currentProblemType == 0)
                    currentProblemType = 641;
            }
            if (Convert.ToBoolean(btnFolder.Tag))
            {
                // Outside practice mode, Common.entryChoice allows ChoiceFrm to be entered once:
                // the first pass sets it, and later passes show a message and stop.
                if (!Common.Practice)
                {
                    if (Common.entryChoice)
                    {
                        MessageBox.Show(this, DaTiKaFrm.Lang.GetText("KaoShiUI_OnlyOneExam"), "提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                    Common.entryChoice = true;
                }
               

                // Hides this window and TipFrm. TipFrm's close state is set to Hide, and an open
                // ChoiceFrm is reused or a new one is created.
                this.Hide();
                TipFrm mainFormNew = (TipFrm)Application.OpenForms["TipFrm"];//获取打开的主窗口
                mainFormNew.isCloseFrm = StateOfFormClose.Hide;
                mainFormNew.Hide();


                ChoiceFrm f = (ChoiceFrm)Application.OpenForms["ChoiceFrm"];//获取打开的主窗口  
                if (f != null)
                {
                    f.Show();
                }
                else//不存在，则新建窗体并显示
                {
                    f = new ChoiceFrm();
                    f.Show();
                }
            
            
            }
            else
            {
                //修改当前用户答案
                Common.UserAnswer.Find(A => A.ProblemTypeId == currentProblemType).isAnswered[0] = true;
                // After the current type is marked answered, the view is rebuilt through
                // button_Click. This makes the page switch from the "compl2/uncompl2" classes to
                // the "compl/uncompl" pair, before the Choices folder under Common.Volume is
                // opened.
                ExamBtn _btn = new ExamBtn();
                _btn.Name = currentBtnName;

                button_Click(_btn, null);

                JFTUtility.FileManage.openFolder(Common.Volume + @"\Cqvip\TempData\Choices");
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps this form and TipFrm in the same TopMost state, so neither covers the other. A
            // form named "TipFrm" must be open.
            if (checkBox1.Checked)
            {
                TopMost = true;
                TipFrm tipFormNew = (TipFrm)Application.OpenForms["TipFrm"];//强制转换，只有TipFormNew类才有的
                tipFormNew.TopMost = true;
            }
            else
            {
                TopMost = false;
                TipFrm tipFormNew = (TipFrm)Application.OpenForms["TipFrm"];//强制转换，只有TipFormNew类才有的
                tipFormNew.TopMost = false;
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlElement list = webBrowser1.Document.GetElementById("4list");
            // Document.Write replaces the page and raises DocumentCompleted again, so the handlers
            // are attached to the new elements each time. A question page has elements with ids
            // "4list" and "commitInfo"; the start page and the "all" view have neither.
            if (list == null)
                return;
            list.Click += new HtmlElementEventHandler(NextQuestion);

            HtmlElement submitInfo = webBrowser1.Document.GetElementById("commitInfo");
            submitInfo.Click += new HtmlElementEventHandler(SubmitInfoClick);
        }

        
        #region 下一题
        /// <summary>
        /// Reads the element's class from OuterHtml, from the text after the first class=" up to
        /// the first "&gt;, so class must be the last attribute in the opening tag. For example,
        /// class="uncompl2"&gt; gives "uncompl2". Each of the four states flips to its partner, and
        /// the lbldtk image follows the same mapping as button_Click. InnerHtml must parse as an
        /// int. When checked, that number is added to Common.Target; when unchecked, the value that
        /// Find returned is removed. An unmatched class leaves isCheck false and the image null.
        /// </summary>
        private void NextQuestion(object sender, HtmlElementEventArgs e)
        {
            HtmlElement answer = (HtmlElement)sender;
            string htmlAn = answer.OuterHtml;
            string htmlTr = htmlAn.Substring(htmlAn.IndexOf("class=\"") + "class=\"".Length);
            htmlTr = htmlTr.Substring(0, htmlTr.IndexOf("\">"));
            bool isCheck = false;
            Image img = null;
            switch (htmlTr)
            {
                case "uncompl2":
                    answer.Style = answer.Style.Replace(htmlTr, "compl2");
                    img = WEBExam.Properties.Resources.LoadBitmap46();
                    isCheck = true;
                    break;
                case "compl2":
                    isCheck = false;
                    answer.Style = answer.Style.Replace(htmlTr, "uncompl2");
                    img = WEBExam.Properties.Resources.LoadBitmap2();
                    break;
                case "uncompl":
                    isCheck = true;
                    answer.Style = answer.Style.Replace(htmlTr, "compl");
                    img = WEBExam.Properties.Resources.LoadBitmap47();
        
                    break;
                case "compl":
                    isCheck = false;
                    answer.Style = answer.Style.Replace(htmlTr, "uncompl");
                    img = WEBExam.Properties.Resources.LoadBitmap28();
                    break;
            }
            // The class is what the next click reads, so it turns with the style.
            answer.SetAttribute("class", isCheck ? htmlTr.Replace("uncompl", "compl") : "un" + htmlTr);
            //获取已完成查看的Dt是第几行数据
            int index = Common.Target.Find(delegate(int test) { return test == int.Parse(answer.InnerHtml); });
            //若标记已经查看过，则visited
            if (isCheck) Common.Target.Add(int.Parse(answer.InnerHtml));
            else Common.Target.Remove(index);
            lbldtk.Image = img;

        }
        #endregion





        #region 截图上传
        /// <summary>
        /// The page's commitInfo element starts the same screenshot flow as lblSnip.
        /// </summary>
        private void SubmitInfoClick(object sender, HtmlElementEventArgs e)
        {
            SnipExam(null, null);
        }


        /// <summary>
        /// 截图上传函数
        /// </summary>
        private void SnipExam(object sender, EventArgs e)
        {
            // Any exception in the screenshot flow is shown to the student.
            try
            {
                // 调用截屏工具截屏上传
                string name = JFTUtility.Common.Run(Common.CurrentCourse.Sign);
                // The tool path is resolved in this order: Run's result, then the "multiple" key
                // in section Common.CurrentCourse.Sign of FileName\Memory.ini, then a file chosen
                // by the user, which is saved back to that key. Answering No stops the flow.
                if (string.IsNullOrEmpty(name))
                {
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FileName\\Memory.ini"))
                    {
                        name = JFTUtility.FileManage.ReadString(Common.CurrentCourse.Sign, "multiple", "",
                            AppDomain.CurrentDomain.BaseDirectory + "FileName\\Memory.ini");
                    }
                    if (string.IsNullOrEmpty(name))
                    {
                        if (DialogResult.Yes == MessageBox.Show(this, "请选择截图工具应用！", "错误", MessageBoxButtons.YesNo))
                        {
                            OpenFileDialog openFileDialog = new OpenFileDialog();
                            if (DialogResult.OK == openFileDialog.ShowDialog())
                            {
                                JFTUtility.FileManage.WritePrivateProfileString(Common.CurrentCourse.Sign, "multiple", openFileDialog.FileName, AppDomain.CurrentDomain.BaseDirectory + "FileName\\Memory.ini");
                                name = openFileDialog.FileName;
                            }
                        }
                        else
                        {
                            return;
                        }

                    }
                }
                // ShellExecute returns a value above 32 on success. The TempSubmit subfolder for
                // typeName is the working directory. On failure the saved path is cleared, so the
                // next attempt asks for the tool again.
                if (JFTUtility.Common.ShellExecute(this.Handle, "open", name, Common.Volume + @"\Cqvip\TempData\TempSubmit\" + typeName, null, 1).ToInt32() <= 32)
                {
                    MessageBox.Show("请选择截图工具运行", "错误");
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FileName\\Memory.ini"))
                    {
                        JFTUtility.FileManage.WritePrivateProfileString(Common.CurrentCourse.Sign, "multiple", "",
    AppDomain.CurrentDomain.BaseDirectory + "FileName\\Memory.ini");

                    }

                    return;
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message in a dialog owned by this window.
                MessageBox.Show(this, ex.Message, "错误");
            }
        }
        #endregion





        #region "答案解析"点击事件
        /// <summary>
        /// 答案解析事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadparseClick(object sender, EventArgs e)
        {
            // The row is the parent question of the current type's first UserAnswer entry, and its
            // PROBLEMANALYSIS HTML is shown in a dialog.
            DataRow[] rows = ExamDt.Select("RESID=" + Common.UserAnswer.Find(A => A.ProblemTypeId == currentProblemType).ParentID);
            string decodeHtml = rows[0]["PROBLEMANALYSIS"].ToString();

            // The analysis HTML is passed to Ansparse as it is stored, and the dialog is modal.
            Ansparse frm1 = new Ansparse(decodeHtml);
            frm1.ShowDialog();
        }
        #endregion

        #region 考生目录点击事件
        private void lbl_DaTiQK_Click(object sender, EventArgs e)
        {
            // Opens the menu just under the label; Height - 2 lets it overlap the label's bottom
            // edge by 2 px.
            contextMenuStrip1.Show(this.lbl_DaTiQK, new Point(0, lbl_DaTiQK.Height - 2));
        }
        #endregion

        #region "标记--->做题笔记"
        private void lblBiJi_Click(object sender, EventArgs e)
        {
            // Notes are keyed by the ResID of the first UserAnswer entry of the current type.
            TiMuInfo info = Common.UserAnswer.Find(A => A.ProblemTypeId == currentProblemType);
            SystemControls.Common.BijiFrame biji = new SystemControls.Common.BijiFrame(info.ResID);
            biji.ShowDialog();

        }
        #endregion

        #region "标记--->知识同步"

        private void lblSyn_Click(object sender, EventArgs e)
        {
            // Uses the same first-entry ResID as the notes dialog, together with the current
            // course's Sign.
            TiMuInfo info = Common.UserAnswer.Find(A => A.ProblemTypeId == currentProblemType);
            SystemControls.Common.ProblemSyn syn = new SystemControls.Common.ProblemSyn(info.ResID, Common.CurrentCourse.Sign);
            syn.ShowDialog();
        }
        #endregion

        #region 检验和上传答案按钮

        /// <summary>
        /// 检查试卷和答案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // ExamNumber goes through StringTest.RemoveNotNumber and is parsed as an int for eid.
            // sid is currentProblemType minus 240, so 641 gives 401. If RunIE throws, the page
            // opens in an ExplorerFrame.
            int examId = Convert.ToInt32(JFTUtility.StringTest.RemoveNotNumber(Common.ExamNumber));
            string url = "http://exam.example/login.aspx?eid=" + examId + "&isonlyid=YOUR_ISONLY_ID&sid=" + (currentProblemType - 240) + "&retUrl=KaoShi";
            try
            {
                JFTUtility.Common.RunIE(url);
            }
            catch
            {
                new SystemControls.ExplorerFrame(url).Show();
            }
        }




        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The eid and sid here are fixed values, independent of the current exam or tab. The
            // fallback is the same as in btnCheck_Click.
            string url = "http://exam.example/kjdf_login.aspx?eid=" + 111 + "&sid=3676&isonlyid=YOUR_ISONLY_ID";
            try
            {
                JFTUtility.Common.RunIE(url);
            }
            catch
            {
                new SystemControls.ExplorerFrame(url).Show();
            }
        }
        #endregion
    }
}
