/*
 * Runs a thin bar across the top of the screen alongside an exam window, showing a countdown and
 * offering hide/show, student-folder and hand-in actions. The five-argument constructor puts the
 * course sign, terminal, exam number and main form into the shared Common state and turns practice
 * mode on. Load then reads course and exam data, shows a new ExamForm and starts the one-second
 * countdown, while a one-shot timer unpacks the exam's files. When the count reaches zero or the
 * hand-in label is clicked, btnJiaoJuan_Click closes the other exam windows and then this bar.
 * Later handlers look the ExamForm up again through Application.OpenForms by the name "KaoShiUI".
 */
using SystemHelpLibrary;
using SystemHelpLibrary.BLL;
using SystemHelpLibrary.Model;
using JFTUtility;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL = SystemHelpLibrary.BLL.JFT_Exam;
using System.ComponentModel;
using DalsaVel;
using Common = DalsaVel.Common;

namespace WEBExam
{
    
    public class TipFrm : BaseForm
    {
        /// <summary>
        /// Holds the Paras constructor argument, which Load compares with "T56EL" in practice mode.
        /// </summary>
        private String paras;
        private Timer timer1;
        /// <summary>
        /// Set to the ExamForm that Load creates, and reassigned by ShowHide from
        /// Application.OpenForms.
        /// </summary>
        public ExamForm operModel;
        /// <summary>
        /// One-shot 10 ms timer; its tick handler is attached only by the five-argument
        /// constructor.
        /// </summary>
        private Timer ASyn;
        private IContainer components;
        private PictureBox picLogo;
        private Label btnShow;
        private Label btnGotoPraces;
        private Label btnMyCourse;
        private Label btnJiaoJuan;
        private Label btnStudentFolder;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label lbTimes;
        private Label lbZhunKaoZheng;
        private Label lbTitle;
        private Panel pMyCourse;

        public TipFrm()
        {
            this.paras = "";
            this.timer1 = new Timer();
            this.ASyn = new Timer();
            this.InitializeComponent();
            int TestTimeleft = 7200;
            this.timer1.Interval = 1000;
            this.timer1.Tick += delegate (object sender, EventArgs args) {
                TestTimeleft--;
                // Minutes are not wrapped into hours. For example, 7199 seconds shows as 119:59,
                // since 7199/60=119 and 7199%60=59.
                this.lbTimes.Text = string.Format("剩余时间：{0:00}:{1:00}", TestTimeleft / 60, TestTimeleft % 60);
                SetTime.OnTimeChange(this.lbTimes.Text);
                if (TestTimeleft == 300)
                {
                    MessageBox.Show(this, "您还需要 5分钟交卷！", "提醒!");
                }
                // The timer is stopped during the forced hand-in so that the modal dialogs shown
                // there do not let further ticks re-enter it; a cancelled hand-in counts on.
                if(TestTimeleft <= 0)
                {
                    this.timer1.Enabled = false;
                    this.btnJiaoJuan_Click(null, null);
                    this.timer1.Enabled = !this.IsDisposed;
                }
            };
            // With Practice false, Load skips the parameter check and the database reads, so this
            // countdown always starts from 7200 seconds whatever the exam.
            Common.Practice = false;
        }

        /// <summary>
        /// The Sign argument may be "course|terminal". The part after '|' becomes Common.iTerminal,
        /// and only the first part stays as the course sign.
        /// </summary>
        public TipFrm(String ExamNumber, string Sign,  bool IsActived, String Paras,Form MainFrm)
        {
            this.paras = "";
            this.timer1 = new Timer();
            this.ASyn = new Timer();
            this.InitializeComponent();
            Common.TestTimeleft = 7200;
            this.timer1.Interval = 1000;
            // This constructor counts down the exam's own time, which Load reads, one second a
            // tick.
            this.timer1.Tick += delegate (object sender, EventArgs args) {
                Common.TestTimeleft--;
                this.lbTimes.Text = string.Format("剩余时间：{0:00}:{1:00}", Common.TestTimeleft / 60, Common.TestTimeleft % 60);
                SetTime.OnTimeChange(this.lbTimes.Text);
                if (Common.TestTimeleft == 300)
                {
                    MessageBox.Show(this, "您还需要 5分钟交卷！", "提醒!");
                }
                if (Common.TestTimeleft <= 0)
                {
                    this.timer1.Enabled = false;
                    this.btnJiaoJuan_Click(null, null);
                    this.timer1.Enabled = !this.IsDisposed;
                }
            };
            Common.CurrentCourse.Sign = Sign;
            try
            {
                // With no '|', the whole Sign is kept and iTerminal is left unchanged. The sign is
                // taken first; a terminal part that is not a number makes int.Parse throw, and
                // iTerminal becomes -1.
                string[] strs = Sign.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length > 1)
                {
                    Common.CurrentCourse.Sign = strs[0];
                    Common.iTerminal = int.Parse(strs[1]);
                }
            }
            catch { 
                Common.iTerminal = -1;
            }
           
            Common.CurrentCourse.IsActive = IsActived;
            this.paras = Paras;
            Common.ExamNumber = ExamNumber;
            Common.MainFrm = MainFrm;
            this.ASyn.Interval = 10;
            this.ASyn.Tick += new EventHandler(this.ASyn_Tick);
            // Practice mode makes Load demand the "T56EL" parameter and replace
            // Common.TestTimeleft with the exam's own time.
            Common.Practice = true;
        }

        private void ASyn_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the unpack run once. Because the tick is handled on the UI
            // thread after Load returns, the work starts after the bar and ExamForm are shown.
            this.ASyn.Stop();
            FileManage.DirectoryDeleted(Common.Volume + @"\MYFILE");
            FileManage.CreateDirectory(Common.Volume + @"\MYFILE");
            // The archive is Tools\MsStandard\<sign>\<exam number>.Rar under the program folder,
            // unpacked into the freshly emptied MYFILE folder on Common.Volume.
            FileManage.UnRar(AppDomain.CurrentDomain.BaseDirectory + @"Tools\MsStandard\" + Common.CurrentCourse.Sign + @"\" + Common.ExamNumber + ".Rar", Common.Volume + @"\MYFILE");
            FileManage.DirectoryDeleted(AppDomain.CurrentDomain.BaseDirectory + @"Tools\基础资料");
            FileManage.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Tools\基础资料");
            // Tools\基础资料 is emptied the same way before SystemHelp.MoveTwoMsStandardFiles moves
            // files into it from MYFILE.
            SystemHelp.MoveTwoMsStandardFiles(Common.Volume + @"\MYFILE", AppDomain.CurrentDomain.BaseDirectory + @"Tools\基础资料");
        }

        private void TipFrm_Load(object sender, EventArgs e)
        {
            // In practice mode, only the "T56EL" parameter lets the toolbar stay open. Any other
            // value closes it with the Exit state, before anything is unpacked.
            if (this.paras != "T56EL" && Common.Practice)
            {
                this.isCloseFrm = StateOfFormClose.Exit;
                this.Close();
                return;
            }
            // ASyn is started in both modes, but only the five-argument constructor gave it a tick
            // handler.
            this.ASyn.Start();
            if (Common.Practice)
            {
                // Each course sign has its own tiku.db, and the first row of tbl_TestInformation
                // supplies the course name and Css, so the table must hold at least one row.
                SqliteHelper.ConStr = AppDomain.CurrentDomain.BaseDirectory + @"Tools\MsStandard\" + Common.CurrentCourse.Sign + @"\tiku.db";
                DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM tbl_TestInformation");
                Common.CurrentCourse.Name = dt.Rows[0]["Name"].ToString();
                Common.CurrentCourse.Css = dt.Rows[0]["Css"].ToString();

                Common.zhunkaozheng = "1010010000i";
                SystemHelpLibrary.Model.JFT_Exam exam = new BLL().GetModelByNumber(Common.ExamNumber);
                // The exam's Time is in minutes. For example, 120 becomes 7200 seconds, which
                // overrides the 7200 set in the constructor.
                Common.TestTimeleft = exam.Time * 60;
                Common.ProblemTypeS = new SystemHelpLibrary.BLL.JFT_ProblemType().GetModels();
            }
            base.Location = new System.Drawing.Point(0, 0);
            // Spans the full working-area width while keeping the designer height of 45.
            this.Size = new System.Drawing.Size(SystemInformation.WorkingArea.Width, base.Height);
            // gap is the space between the title's right edge and pictureBox1, and the panel is
            // centred in that gap. Example: with width 1382, the title ends at 82+184=266 and
            // pictureBox1 sits at 850. That gives gap=584, so the panel x is 266+(584-200)/2=458.
            var gap = base.Width - (lbTitle.Location.X + lbTitle.Width + (base.Width - pictureBox1.Location.X));
            pMyCourse.Location = new System.Drawing.Point(lbTitle.Location.X + lbTitle.Width + (gap - pMyCourse.Width) / 2, pMyCourse.Location.Y);
            // The countdown starts only after the exam window is shown, so the bar's clock and the
            // exam begin together.
            this.operModel = new ExamForm();
            this.operModel.Show();
            this.timer1.Start();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The designer sets Tag to the string "true", and later clicks store a bool.
            // Convert.ToBoolean accepts both.
            this.ShowHide(Convert.ToBoolean(this.btnShow.Tag));
        }

        public void ShowHide(Boolean isShow)
        {
            // Requires an open form named "KaoShiUI". If there is none, the cast gives null and
            // the Hide or Show call throws.
            this.operModel = (ExamForm)Application.OpenForms["KaoShiUI"];
            // isShow means the exam window is visible now, so it is hidden and the label switches
            // to offer "显示".
            if (isShow)
            {
                this.btnShow.Text = "显示";
                this.btnShow.Tag = false;
                this.operModel.Hide();
                return;
            }
            this.btnShow.Text = "隐藏";
            this.btnShow.Tag = true;
            this.operModel.Show();
        }

        private void btnStudentFolder_Click(object sender, EventArgs e)
        {
            ExamForm operModel = (ExamForm)Application.OpenForms["KaoShiUI"];
            DeleStudentFolder delOpenStudentFolderTmp = new DeleStudentFolder(operModel.btnStudentFolder_Click);
            // The handler in ExamForm receives a new Button named "btnStudentFolder" as its
            // sender, not the label that was clicked.
            delOpenStudentFolderTmp(new Button() { Name = "btnStudentFolder" }, e);
        }

        private void 屏蔽Alt_F4(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt)
            {
                // Handled stops further processing of this Alt+F4 KeyDown.
                e.Handled = true;
            }
        }

        private void btnJiaoJuan_Click(object sender, EventArgs e)
        {
            if (new ProgressFrm(2).ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Once past the progress dialog, the countdown stops for good; the Yes/No question is
            // asked before any window closes.
            this.timer1.Enabled = false;
            DialogResult Yesorno = MessageBox.Show(this,
                                                   "是否现在就生成一份" + "\n" + "体检记录" +
                                                       @" ""我的成绩"" " +
                                                       "\n" + "记录本次测试情况", "询问",
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question);
            // ChoiceFrm may not be open, so it is closed only when found. Both it and the exam
            // form are given the Close state before closing.
            ChoiceFrm choice = (ChoiceFrm)Application.OpenForms["ChoiceFrm"];
            if (choice != null)
            {
                choice.isCloseFrm = StateOfFormClose.Close;
                choice.Close();
            }
            ExamForm operModel = (ExamForm)Application.OpenForms["KaoShiUI"];
            operModel.isCloseFrm = StateOfFormClose.Close;
            operModel.Close();
            if (Yesorno == DialogResult.Yes)
            {
                // The result form gets the ExamDt of the exam form that was just closed. Yes
                // leaves this bar with the Close state, and No gives it Exit.
                new ExamResultFrm(operModel.ExamDt).Show();
                this.isCloseFrm = StateOfFormClose.Close;
            }
            else
            {
                this.isCloseFrm = StateOfFormClose.Exit;
            }
            this.Close();
        }

        private void btnGotoPraces_Click(object sender, EventArgs e)
        {
            // The dialog's result is ignored, and the countdown keeps running while it is open.
            new ProgressFrm(1).ShowDialog();
        }

        /// <summary>
        /// The empty body replaces BaseForm's mouse-down behaviour on this bar.
        /// </summary>
        public override void BaseForm_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pMyCourse_Click(object sender, EventArgs e)
        {
        }

        private void TipFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 1382×45 bar whose actions are clickable Labels anchored top-right. The 我的课程
        /// label is wired to the empty pMyCourse_Click, and KeyDown to 屏蔽Alt_F4.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TipFrm));
            this.picLogo = new PictureBox();
            this.btnShow = new Label();
            this.btnGotoPraces = new Label();
            this.btnMyCourse = new Label();
            this.btnJiaoJuan = new Label();
            this.btnStudentFolder = new Label();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.lbTimes = new Label();
            this.lbZhunKaoZheng = new Label();
            this.lbTitle = new Label();
            this.pMyCourse = new Panel();
            ((ISupportInitialize)this.picLogo).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.pMyCourse.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = Properties.Resources.LoadBitmap38();
            this.picLogo.Location = new Point(0, 6);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(72, 34);
            this.picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnShow.Cursor = Cursors.Hand;
            this.btnShow.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.btnShow.ForeColor = Color.White;
            this.btnShow.Image = Properties.Resources.LoadBitmap31();
            this.btnShow.Location = new Point(1049, 8);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(83, 29);
            this.btnShow.TabIndex = 1;
            this.btnShow.Tag = "true";
            this.btnShow.Text = "隐藏";
            this.btnShow.TextAlign = ContentAlignment.MiddleCenter;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // btnGotoPraces
            // 
            this.btnGotoPraces.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGotoPraces.Cursor = Cursors.Hand;
            this.btnGotoPraces.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.btnGotoPraces.ForeColor = Color.White;
            this.btnGotoPraces.Image = Properties.Resources.VAbcuIiZC3();
            this.btnGotoPraces.Location = new Point(1132, 8);
            this.btnGotoPraces.Name = "btnGotoPraces";
            this.btnGotoPraces.Size = new Size(83, 29);
            this.btnGotoPraces.TabIndex = 1;
            this.btnGotoPraces.Text = "练习";
            this.btnGotoPraces.TextAlign = ContentAlignment.MiddleCenter;
            this.btnGotoPraces.Click += new EventHandler(this.btnGotoPraces_Click);
            // 
            // btnMyCourse
            // 
            this.btnMyCourse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMyCourse.Cursor = Cursors.Default;
            this.btnMyCourse.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.btnMyCourse.ForeColor = Color.White;
            this.btnMyCourse.Image = Properties.Resources.VAbcuIiZC3();
            this.btnMyCourse.Location = new Point(1215, 8);
            this.btnMyCourse.Name = "btnMyCourse";
            this.btnMyCourse.Size = new Size(83, 29);
            this.btnMyCourse.TabIndex = 1;
            this.btnMyCourse.Text = "我的课程";
            this.btnMyCourse.TextAlign = ContentAlignment.MiddleCenter;
            this.btnMyCourse.Click += new EventHandler(this.pMyCourse_Click);
            // 
            // btnJiaoJuan
            // 
            this.btnJiaoJuan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnJiaoJuan.Cursor = Cursors.Hand;
            this.btnJiaoJuan.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.btnJiaoJuan.ForeColor = Color.White;
            this.btnJiaoJuan.Image = Properties.Resources.VAbcuIiZC3();
            this.btnJiaoJuan.Location = new Point(1298, 8);
            this.btnJiaoJuan.Name = "btnJiaoJuan";
            this.btnJiaoJuan.Size = new Size(83, 29);
            this.btnJiaoJuan.TabIndex = 1;
            this.btnJiaoJuan.Text = "交卷";
            this.btnJiaoJuan.TextAlign = ContentAlignment.MiddleCenter;
            this.btnJiaoJuan.Click += new EventHandler(this.btnJiaoJuan_Click);
            // 
            // btnStudentFolder
            // 
            this.btnStudentFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStudentFolder.Cursor = Cursors.Hand;
            this.btnStudentFolder.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.btnStudentFolder.ForeColor = Color.White;
            this.btnStudentFolder.Image = Properties.Resources.VAbcuIiZC3();
            this.btnStudentFolder.Location = new Point(966, 8);
            this.btnStudentFolder.Name = "btnStudentFolder";
            this.btnStudentFolder.Size = new Size(83, 29);
            this.btnStudentFolder.TabIndex = 1;
            this.btnStudentFolder.Text = "考生文件夹";
            this.btnStudentFolder.TextAlign = ContentAlignment.MiddleCenter;
            this.btnStudentFolder.Click += new EventHandler(this.btnStudentFolder_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.LoadBitmap32();
            this.pictureBox2.Location = new Point(10, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(41, 32);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Image = Properties.Resources.LoadBitmap53();
            this.pictureBox1.Location = new Point(850, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(35, 31);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lbTimes
            // 
            this.lbTimes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbTimes.AutoSize = true;
            this.lbTimes.BackColor = Color.Transparent;
            this.lbTimes.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lbTimes.ForeColor = Color.White;
            this.lbTimes.Location = new Point(891, 16);
            this.lbTimes.Name = "lbTimes";
            this.lbTimes.Size = new Size(55, 14);
            this.lbTimes.TabIndex = 3;
            this.lbTimes.Text = "剩余时间";
            // 
            // lbZhunKaoZheng
            // 
            this.lbZhunKaoZheng.AutoSize = true;
            this.lbZhunKaoZheng.BackColor = Color.Transparent;
            this.lbZhunKaoZheng.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lbZhunKaoZheng.ForeColor = Color.White;
            this.lbZhunKaoZheng.Location = new Point(57, 12);
            this.lbZhunKaoZheng.Name = "lbZhunKaoZheng";
            this.lbZhunKaoZheng.Size = new Size(135, 14);
            this.lbZhunKaoZheng.TabIndex = 3;
            this.lbZhunKaoZheng.Text = "1010010000i";
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(82, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(184, 19);
            this.lbTitle.TabIndex = 3;
            this.lbTitle.Text = "考试";
            // 
            // pMyCourse
            // 
            this.pMyCourse.BackColor = Color.Transparent;
            this.pMyCourse.Controls.Add(this.pictureBox2);
            this.pMyCourse.Controls.Add(this.lbZhunKaoZheng);
            this.pMyCourse.Location = new Point(407, 2);
            this.pMyCourse.Name = "pMyCourse";
            this.pMyCourse.Size = new Size(200, 35);
            this.pMyCourse.TabIndex = 4;
            // 
            // TipFrm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.BackgroundImage = Properties.Resources.LoadBitmap54();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1382, 45);
            this.Controls.Add(this.pMyCourse);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbTimes);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnJiaoJuan);
            this.Controls.Add(this.btnMyCourse);
            this.Controls.Add(this.btnGotoPraces);
            this.Controls.Add(this.btnStudentFolder);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.picLogo);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "TipFrm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.TipFrm_Load);
            this.FormClosed += new FormClosedEventHandler(this.TipFrm_FormClosed);
            this.KeyDown += new KeyEventHandler(this.屏蔽Alt_F4);
            ((ISupportInitialize)this.picLogo).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.pMyCourse.ResumeLayout(false);
            this.pMyCourse.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Matches the signature of ExamForm.btnStudentFolder_Click, which btnStudentFolder_Click
        /// calls through it.
        /// </summary>
        public delegate void DeleStudentFolder(object sender, EventArgs e);
    }
}
