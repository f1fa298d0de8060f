/*
 * Shows an exam's graded results and saves them as an exam log. Load walks Common.UserAnswer,
 * finds each answer's key in Common.TestAnswer by ResID, grades true/false and multi-choice items,
 * adds one list row per question and builds the running score. Selecting a row looks up that ResID
 * in the DataTable given to the constructor and writes the question and its analysis into the two
 * browsers. Clicking the close image saves the score and the joined answers through the exam log
 * BLL, then closes the form. A hook set on load is released on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalsaVel.Properties;
using JFTUtility;
using SystemHelpLibrary.Model;

namespace DalsaVel
{
    /// <summary>
    /// 成绩表
    /// </summary>
    public class ExamResultFrm : BaseForm  
    {
        /// <summary>
        /// Summed in Load from each matching key's Score, then saved by button1_Click as the log's
        /// Score.
        /// </summary>
        private double _score = 0.0;     //总分
        /// <summary>
        /// Looked up by ResId in the selection handler, which reads its BodyDiv, Section and
        /// Analysis columns.
        /// </summary>
        private DataTable _dt;           //包含此次考试所有小题的信息
        private byte _index;
        private string[] _answers;
        private Boolean tempIsAllRightRes;
        private string _isAllRightRes;

        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label label1;
        private Label lbl_Score;
        private TabPage tabPage1;
        private WebBrowser webBrowser2;
        private WebBrowser webBrowser1;
        private Label label3;
        private Label label2;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private TabControl tabControl1;

         /// <summary>
         /// The designer runs before the table is stored, so every control exists by the time Load
         /// fills the list.
         /// </summary>
         public ExamResultFrm(DataTable dt)
        {
            tempIsAllRightRes = false;
            _isAllRightRes = "";
            InitializeComponent();
            _dt = dt;            
           
        }

        /// <summary>
        /// The empty page loaded into each browser gives it a document that the selection handler
        /// can later overwrite with Document.Write.
        /// </summary>
        private void ExamResultFrm_Load(object sender, EventArgs e)
        {
            // The hook set here is released in FormClosed, so every opened form must also close to
            // undo it.
            Hook.Instance().SetHook ();
            webBrowser1.Navigate ( "Html/Empty.html" );//考试结果中的html
            webBrowser2.Navigate ( "Html/Empty.html" ); //考试结果中的html
            int typeId = -1;
            TiMuInfo fromAtsItem = null;
            TiMuInfo curUser = null;
            // Rows follow the order of Common.UserAnswer, so the question number shown is the
            // position plus one, not a value from the data.
            for (int i = 0; i < Common.UserAnswer.Count; i++)
            {
                ListViewItem item = new ListViewItem();                
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add((i + 1).ToString());
                curUser = Common.UserAnswer[i];
                typeId = curUser.ProblemTypeId;
                // Find returns null when the key has no entry with the same ResID, and the reads
                // of fromAtsItem.Answers below then throw, stopping the load.
                fromAtsItem = Common.TestAnswer.Find (x => x.ResID == curUser.ResID );
                // Type ids other than 1 and 2 still add a row, but it holds only the number, with
                // an empty mark and no verdict.
                switch (typeId)
                {
                    case 1://小题为是非
                        item.SubItems.Add("是非");
                        // Each element of the user's Answers is compared with the first key
                        // answer. A match adds the score again, and the last element sets the
                        // mark. With key "T" and user answers {"T"}, the row shows a blue √ and
                        // the score rises by the key's Score once.
                        for (int j = 0; j < curUser.Answers.Length; j++)
                        {
                            if (curUser.Answers[j] == fromAtsItem.Answers[0])
                            {
                                item.SubItems.Add("是非");
                                item.Text = "√";
                                item.ForeColor = Color.Blue;
                                _score += fromAtsItem.Score;//加分
                            }
                            else
                            {
                                item.SubItems.Add("非是");
                                item.Text = "×";
                                item.ForeColor = Color.Red;
                            }
                        }
                        // With one answer element, the sub-items line up with the six columns:
                        // mark, number, type, verdict, correct answer, user answer.
                        item.SubItems.Add(fromAtsItem.Answers[0]);
                        item.SubItems.Add(curUser.Answers[0]);
                        break;
                    case 2://小题是多选
                        item.SubItems.Add("多选");
                        for (int j = 0; j < curUser.Answers.Length; j++)
                        {
                            // Both answers are sorted before comparing, so letter order does not
                            // matter: "CA" and "AC" both become "AC".
                            char[] userChars = curUser.Answers[j].ToCharArray();
                            Array.Sort(userChars);
                            string userString = new string(userChars);
                            // A multi-choice answer of fewer than two letters counts as unanswered,
                            // as on the exam page; the record keeps the pick, so the list and the
                            // saved log show it. The comparison uses userString.
                            if (userString.Length < 2)
                            {
                                curUser.isAnswered[j] = false;
                            }

                            // The key is sorted the same way, so it may be stored in any letter
                            // order. For example, key "CAB" becomes "ABC", and the user's "BCA"
                            // also becomes "ABC", so the two match.
                            char[] chars = fromAtsItem.Answers[0].ToCharArray();
                            Array.Sort(chars);
                            if (userString==new string (chars))
                            {
                                item.SubItems.Add("多选");
                                item.Text = "√";
                                item.ForeColor = Color.Blue;
                                _score += fromAtsItem.Score;
                            }
                            else
                            {
                                item.SubItems.Add("非是");
                                item.Text = "×";
                                item.ForeColor = Color.Red;
                            }
                        }
                        // The list shows the unsorted key and the user's first answer, not the
                        // sorted strings that were compared.
                        item.SubItems.Add(fromAtsItem.Answers[0]);
                        item.SubItems.Add(curUser.Answers[0]);
                        break;
                   
                }
                // The ResID stored here is the key the selection handler uses to find both the
                // data row and the user's answer.
                item.Tag = curUser.ResID;
                listView1.Items.Add(item);
            }
            // Selecting the first row raises ItemSelectionChanged, which fills both browsers. With
            // no answers there is no row to select.
            if (listView1.Items.Count > 0)
                listView1.Items[0].Selected = true;
            // This appends to the designer text "得分：" rather than replacing it.
            lbl_Score.Text += _score .ToString () + " 总分"; //总分
        }

        private void ExamResultFrm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the close image's Click, so this is the only path in the form that saves the
        /// log.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Common.UserAnswer.Count != 0)
            {
                JFT_ExamLog examLog = new JFT_ExamLog();
                // Ids and answers are seeded from the first question and joined with "|" in the
                // same order, so position n in each string belongs to the same question. For
                // example, ids "12|15|20" pair with answers "T|AC|F".
                string ids = Common.UserAnswer[0].ResID;
                string answers = Common.UserAnswer[0].Answers[0];
                examLog.ExamNumber = Common.ExamNumber;
                // The log's name comes from the exam record for Common.ExamNumber. That name is
                // the key used below to replace an earlier log.
                examLog.Name = new SystemHelpLibrary.BLL.JFT_Exam().GetModelByNumber(Common.ExamNumber).Name;
                // The loop starts at 1 because index 0 already seeded both strings.
                for (int i = 1; i < Common.UserAnswer.Count; i++)
                {
                    ids += "|" + Common.UserAnswer[i].ResID;
                    answers += "|" + Common.UserAnswer[i].Answers[0];
                }
                examLog.ResIds = ids;
                examLog.Answers = answers;
                examLog.Score = _score;
                // The time is kept only to the minute.
                examLog.AddTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                examLog.IsSubmit = true;
                // The elapsed-time field stores the text form of Common.TestTimeleft.
                examLog.ElapsedTime = Common.TestTimeleft.ToString();
                // The total is fixed at 100 and is not derived from the question scores.
                examLog.TotalGoal = 100;
                SystemHelpLibrary.BLL.JFT_ExamLog bll = new SystemHelpLibrary.BLL.JFT_ExamLog();
                // Any existing record with this name is deleted first, so there is at most one
                // record per exam name.
                if (bll.CheckExistByExamName(examLog.Name))
                {
                    bll.DeleteByExamName(examLog.Name);
                }
                bll.Insert(examLog);
            }
           
            // The form closes whether or not anything was saved.
            this.Close();
        }

        /// <summary>
        /// Rows are matched to data only through the ResID in the Tag. The row number is used only
        /// for display and for the page builder.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires for the row losing selection. Only the newly selected row
            // redraws the pages.
            if (!e.IsSelected)
                return;
            // Any failure here leaves both browsers showing the previous question.
            try
            {
                object obj=listView1 .SelectedItems [0].Tag ;
                // The filter is built by concatenation, so ResId must be in a form the DataTable
                // expression accepts unquoted.
                var dr = _dt.Select("ResId=" + obj.ToString());

                // Sub-item 1 holds the question number; sub-item 0 is the result mark.
                string num = listView1 .SelectedItems [0].SubItems [1].Text;
                // This gives the question type for the page builder. If no answer has this ResID,
                // the result is null and the catch below swallows the error.
                TiMuInfo tempTiTuInfo = Common.UserAnswer.Find(m => m.ResID == obj.ToString());             
                CreatePage createPage = new CreatePage();

                // dr[0] assumes the filter matched at least one row. An empty result throws into
                // the catch.
                string html = createPage.CreateIsSubmit(Convert.ToInt32 (num), tempTiTuInfo.ProblemTypeId, new string[] { dr[0]["BodyDiv"].ToString(), dr[0]["Section"].ToString()});
                // Writing replaces the browser's current page, which is the empty page from Load
                // or the previous question.
                webBrowser1.Document.Write(html);
                webBrowser1.Refresh(); 

                // The same page builder renders the explanation, with only the Analysis column as
                // content.
                string html2 = createPage.CreateIsSubmit(Convert.ToInt32(num), tempTiTuInfo.ProblemTypeId, new string[] { dr[0]["Analysis"].ToString() });
                webBrowser2.Document.Write(html2);
                webBrowser2.Refresh ();
            }
            catch (Exception)
            {
            }
        }

       
        /// <summary>
        /// Pairs with SetHook in Load, so each opened form unhooks once when it closes.
        /// </summary>
        private void ExamResultFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Hook.Instance().UnHook();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events the form relies on: Load, Shown, FormClosed, the
        /// close image's Click to button1_Click, and the list's ItemSelectionChanged. The list's
        /// six columns match the sub-items added in Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExamResultFrm));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.lbl_Score = new Label();
            this.tabPage1 = new TabPage();
            this.webBrowser2 = new WebBrowser();
            this.webBrowser1 = new WebBrowser();
            this.label3 = new Label();
            this.label2 = new Label();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.tabControl1 = new TabControl();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = Resources.CloseButton;
            this.pictureBox1.Location = new Point(764, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(30, 24);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.label1.ForeColor = Color.White;
            this.label1.Image = (Image)resources.GetObject("label1.Image");
            this.label1.Location = new Point(40, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(130, 29);
            this.label1.TabIndex = 5;
            this.label1.Text = "考试结果";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Score
            // 
            this.lbl_Score.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbl_Score.BackColor = Color.Transparent;
            this.lbl_Score.Cursor = Cursors.Hand;
            this.lbl_Score.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lbl_Score.ForeColor = Color.White;
            this.lbl_Score.Image = (Image)resources.GetObject("lbl_Score.Image");
            this.lbl_Score.Location = new Point(219, 82);
            this.lbl_Score.Name = "lbl_Score";
            this.lbl_Score.Size = new Size(130, 29);
            this.lbl_Score.TabIndex = 10;
            this.lbl_Score.Text = "得分：";
            this.lbl_Score.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.webBrowser2);
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(777, 418);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "答题情况";
            // 
            // webBrowser2
            // 
            this.webBrowser2.Location = new Point(328, 245);
            this.webBrowser2.MinimumSize = new Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new Size(440, 167);
            this.webBrowser2.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(328, 24);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(440, 197);
            this.webBrowser1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.label3.Location = new Point(328, 228);
            this.label3.Name = "label3";
            this.label3.Size = new Size(112, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "试题解析";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.label2.Location = new Point(328, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "题目";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6 });
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(6, 6);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(316, 407);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "结果";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "题号";
            this.columnHeader2.Width = 37;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "题型";
            this.columnHeader3.Width = 39;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "判定";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "正确答案";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "你的答案";
            this.columnHeader6.Width = 70;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(9, 128);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(785, 444);
            this.tabControl1.TabIndex = 2;
            // 
            // ExamResultFrm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.BackgroundImage = Resources.ResultBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_Score);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ExamResultFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考试系统";
            this.Load += new EventHandler(this.ExamResultFrm_Load);
            this.Shown += new EventHandler(this.ExamResultFrm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.ExamResultFrm_FormClosed);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
