/*
 * Drives the operation-exam part end to end on top of Ui. Each test opens the toolbar with the
 * arguments WEBExam, exam 2001, a course sign and a mode, and this also opens the exam window
 * named KaoShiUI. Tests then act through private handlers, elements of the exam window's
 * WebBrowser page and the modal dialogs that follow. They check the static state in Common, the
 * sample database and files on disk. Choice questions are answered in a separate ChoiceFrm, and
 * handing in replaces all the windows with ExamResultFrm.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalsaVel;
using SystemControls;
using SystemControls.Common;
using WEBExam;
using Xunit;

namespace Exam.Tests
{
    /// <summary>
    /// The operation exam toolbar, its exam window and choice window.
    /// </summary>
    public class WEBExamTests : Ui
    {
        static TipFrm Toolbar(string paras = "T56EL", string sign = "JSJ")
        {
            // entryChoice is static and stays set once the choice window has been entered, so it
            // is reset here. Otherwise a later test could not open that window.
            Common.entryChoice = false;
            return (TipFrm)Open("WEBExam", "2001", sign, paras);
        }

        static ExamForm Exam()
        {
            // The window is found by its form name among the open forms. OpenForms gives null when
            // no open form has that name.
            return (ExamForm)Application.OpenForms["KaoShiUI"];
        }

        static void Tab(string name)
        {
            // The question-type tabs are ExamBtn fields of the exam window, and clicking one shows
            // the page for that type.
            Click(Get<ExamBtn>(Exam(), name));
        }

        static HtmlDocument Page()
        {
            return Get<WebBrowser>(Exam(), "webBrowser1").Document;
        }

        [Fact]
        public void ToolbarUnpacksTheExamAndOpensTheWindow()
        {
            Run(() =>
            {
                // The file is deleted first, so finding it afterwards shows that opening the
                // toolbar unpacked the exam again.
                string unpacked = Path.Combine(Common.Volume, "MYFILE", "readme.txt");
                File.Delete(unpacked);
                // A terminal that is not a number leaves the course sign and terminal -1.
                Common.iTerminal = 0;
                // The exam's time in minutes becomes the countdown, so 45 gives 2700 seconds in
                // TestTimeleft.
                SystemHelpLibrary.SqliteHelper.ExecuteNonQuery("UPDATE JFT_Exam SET Time=45 WHERE ExamNumber='2001'");
                TipFrm tip = Toolbar(sign: "JSJ|x");
                Pump(300);
                Assert.Equal("JSJ", Common.CurrentCourse.Sign);
                Assert.Equal(-1, Common.iTerminal);
                Assert.True(File.Exists(unpacked));
                // Opening also copies the two base documents into a folder under Tools next to the
                // program.
                Assert.Equal(new[] { "Excel.xlsx", "Word.docx" }, Directory.GetFiles(Path.Combine(Dir, "Tools", "基础资料")).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal("办公软件应用", Common.CurrentCourse.Name);
                Assert.Equal("office", Common.CurrentCourse.Css);
                Assert.Equal(45 * 60, Common.TestTimeleft);
                Assert.Equal(6, Common.ProblemTypeS.Count);
                // The toolbar spans the full width of the screen's working area.
                Assert.Equal(SystemInformation.WorkingArea.Width, tip.Width);
                Assert.True(Exam().Visible);
                // One tick takes a second off the countdown: 2700 − 1 = 2699 seconds, shown as
                // 44:59.
                Tick(Get<Timer>(tip, "timer1"));
                Assert.Equal("剩余时间：44:59", Get<Label>(tip, "lbTimes").Text);
            });
        }

        [Fact]
        public void PracticeWithOtherParasEndsTheProgram()
        {
            // The program runs as its own process under mono, off the UI thread. With the mode
            // OTHER it must exit by itself within 60 seconds.
            ProcessStartInfo start = new ProcessStartInfo("mono", "Exam.exe WEBExam 2001 JSJ OTHER") { WorkingDirectory = Dir, UseShellExecute = false };
            using (Process program = Process.Start(start))
            {
                Assert.True(program.WaitForExit(60000));
            }
        }

        [Fact]
        public void ToolbarShowsAndHidesTheExamWindow()
        {
            Run(() =>
            {
                TipFrm tip = Toolbar();
                // btnShow_Click toggles the exam window: the first call hides it and the second
                // shows it again.
                Call(tip, "btnShow_Click", null, null);
                Assert.False(Exam().Visible);
                Call(tip, "btnShow_Click", null, null);
                Assert.True(Exam().Visible);
                // Closing the exam window only hides it. The form is not disposed, and the toolbar
                // button goes back to its show label.
                Exam().Close();
                Assert.False(Exam().IsDisposed || Exam().Visible);
                Assert.Equal("显示", Get<Label>(tip, "btnShow").Text);
            });
        }

        [Fact]
        public void ExamWindowLoadsQuestionsAndTypedPages()
        {
            Run(() =>
            {
                Toolbar();
                // There is one answer slot per question, keyed by ResID. Question 6412 belongs to
                // type 641.
                Assert.Equal(new[] { "6411", "6412", "6421", "6431", "701", "702", "703", "704" }, Common.UserAnswer.Select(a => a.ResID).OrderBy(r => r));
                Assert.Equal(641, Common.UserAnswer.Find(a => a.ResID == "6412").ParentProblemTypeID);
                // TestAnswer holds the expected answers. A multiple-choice key such as AC is kept
                // as one string.
                Assert.Equal("AC", Common.TestAnswer.Find(a => a.ResID == "703").Answers[0]);
                Tab("btnAll");
                // The all-questions page has no 4list element. The btnDuo page has one, and its
                // content matches the lbldtk label.
                Assert.Null(Page().GetElementById("4list"));
                Tab("btnDuo");
                Assert.Equal("42", Page().GetElementById("4list").InnerHtml);
                Assert.Contains("<b>多选</b>", Page().Body.OuterHtml);
                Assert.Equal("42", Get<Label>(Exam(), "lbldtk").Text);
                Tab("btnPan");
                Assert.Contains("综合操作", Page().Body.OuterHtml);
            });
        }

        [Fact]
        public void DoneMarkerToggles()
        {
            Run(() =>
            {
                Toolbar();
                Tab("btnDan");
                // Clicking the done marker adds 41 to Common.Target and swaps the marker's
                // background image. A second click removes the entry and restores the image.
                Page().GetElementById("4list").RaiseEvent("onclick");
                Assert.Equal(new[] { 41 }, Common.Target);
                Assert.Contains("url(compl2.png)", Page().GetElementById("4list").Style);
                Page().GetElementById("4list").RaiseEvent("onclick");
                Assert.Empty(Common.Target);
                Assert.Contains("url(uncompl2.png)", Page().GetElementById("4list").Style);
            });
        }

        [Fact]
        public void ScreenshotAsksRemembersRunsAndForgets()
        {
            string ini = Path.Combine(Dir, "FileName", "Memory.ini");
            string script = Path.Combine(Dir, "snip.sh");
            string output = Path.Combine(Dir, "snip.out");
            File.Delete(ini);
            File.Delete(output);
            // The script appends its first argument to snip.out, so each start leaves exactly one
            // line there.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> '" + output + "'\n");
            // chmod makes the script executable so it can be started by its path.
            Process.Start("chmod", "+x " + script).WaitForExit();
            Run(() =>
            {
                Toolbar();
                Tab("btnDan");
                // Each click asks once, even after a dialog over the page.
                Assert.Equal(new[] { "请选择截图工具应用！" }, Answer(f => f.DialogResult = DialogResult.No, () => Page().GetElementById("commitInfo").RaiseEvent("onclick")));
                // A kept program that does not start is forgotten.
                JFTUtility.FileManage.WritePrivateProfileString("JSJ", "multiple", "/no/such/snip", ini);
                // An empty answer lets the message box close with OK.
                Assert.Equal(new[] { "请选择截图工具运行" }, Answer(f => { }, () => Page().GetElementById("commitInfo").RaiseEvent("onclick")));
                // After the failed start the key remains with an empty value, so the read returns
                // an empty string rather than the default.
                Assert.Equal("", JFTUtility.FileManage.ReadString("JSJ", "multiple", "?", ini));
                // None known: the student is asked, picks one in the file dialog, and it is kept and run.
                // (Dialogs are answered before any program starts: after a child process Mono's timers
                // in a new modal loop wait for an X event, which a person's click would give.)
                Assert.Equal(new[] { "请选择截图工具应用！", "Open" }, Answer(f =>
                {
                    // The script path goes into the file dialog's editable file-name box, and Open
                    // accepts it. The recorded texts are the prompt and the dialog title Open.
                    foreach (ComboBox name in f.Controls.OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList))
                    {
                        name.Text = script;
                    }
                    f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open")?.PerformClick();
                }, () => Page().GetElementById("commitInfo").RaiseEvent("onclick")));
                Assert.Equal(script, JFTUtility.FileManage.ReadString("JSJ", "multiple", "", ini));
            });
            // The script runs outside the UI thread, so the test polls up to 100 × 100 ms = 10 s
            // for its output. It then waits 500 ms more, so a second start would appear as a
            // second line.
            for (int i = 0; i < 100 && !File.Exists(output); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            System.Threading.Thread.Sleep(500);
            string[] runs = File.ReadAllLines(output);
            Assert.Single(runs);
            // The tool received the btnDan type's submit folder, under Common.Volume.
            Assert.EndsWith(Path.Combine("TempData", "TempSubmit", "单选"), runs[0]);
            Assert.StartsWith(Common.Volume, runs[0]);
        }

        [Fact]
        public void AnalysisDialogShowsTheAnalysis()
        {
            Run(() =>
            {
                // The analysis is the shown question's, whose id is not the type's number.
                SystemHelpLibrary.SqliteHelper.ExecuteNonQuery("UPDATE JFT_Problem SET RESID=601 WHERE RESID=641; UPDATE JFT_Problem SET UPPROBLEMID=601 WHERE UPPROBLEMID=641");
                Toolbar();
                Tab("btnDan");
                string shown = null;
                // The page is read while the dialog is still open, before OK closes it.
                Answer(f => { shown = ((Ansparse)f).webBrowser.Document.Body.OuterHtml; f.DialogResult = DialogResult.OK; }, () => Call(Exam(), "ReadparseClick", null, null));
                Assert.Contains("答案解析：<p>文字处理", shown);
            });
        }

        [Fact]
        public void NotesAndKnowledgeOfTheTypesQuestion()
        {
            Run(() =>
            {
                Toolbar();
                Tab("btnDuo");
                // The note dialog is filled in and saved. The note is stored under the shown
                // question 6421, not under its type.
                Answer(f => { BijiFrame b = (BijiFrame)f; b.txtNote.Text = "求和用 SUM"; b.btnSave.PerformClick(); }, () => Call(Exam(), "lblBiJi_Click", null, null));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_Note WHERE ResId=6421"));
                string shown = null;
                // The knowledge dialog for the same question must show its SUM function text.
                Answer(f => { shown = ((ProblemSyn)f).webBrowser.Document.Body.OuterHtml; f.DialogResult = DialogResult.OK; }, () => Call(Exam(), "lblSyn_Click", null, null));
                Assert.Contains("SUM 函数", shown);
            });
        }

        [Fact]
        public void CheckAndSubmitOpenTheSitesPage()
        {
            Run(() =>
            {
                Toolbar();
                Tab("btnDan");
                // Check and submit each open one ExplorerFrame. The index checks below expect
                // OpenForms to list them in the order they were opened.
                Call(Exam(), "btnCheck_Click", null, null);
                Call(Exam(), "btnSubmit_Click", null, null);
                string[] urls = Application.OpenForms.OfType<ExplorerFrame>().Select(f => f.webBrowser.Url.ToString()).ToArray();
                Assert.Equal(2, urls.Length);
                Assert.Contains("login.aspx?eid=2001&isonlyid=YOUR_ISONLY_ID&sid=401", urls[0]);
                Assert.Contains("kjdf_login.aspx?eid=111", urls[1]);
            });
        }

        [Fact]
        public void KeepOnTopAppliesToBothWindows()
        {
            Run(() =>
            {
                TipFrm tip = Toolbar();
                // checkBox1 sets TopMost on the toolbar and the exam window together, both on and
                // off.
                Get<CheckBox>(Exam(), "checkBox1").Checked = true;
                Assert.True(tip.TopMost && Exam().TopMost);
                Get<CheckBox>(Exam(), "checkBox1").Checked = false;
                Assert.False(tip.TopMost || Exam().TopMost);
            });
        }

        [Fact]
        public void StudentFolderOpensChoicesOrTheAnswersFolder()
        {
            Run(() =>
            {
                TipFrm tip = Toolbar();
                // Choices folders left on the volume by earlier tests are removed first, so
                // exactly one can be found afterwards.
                Func<string[]> folders = () => Directory.GetDirectories(Common.Volume, "Choices", SearchOption.AllDirectories);
                Array.ForEach(folders(), d => Directory.Delete(d, true));
                Tab("btnPan");
                // On the btnPan page the folder button marks type 643 as answered and creates the
                // TempData Choices folder.
                Click(Get<Button>(Exam(), "btnFolder"));
                Assert.True(Common.UserAnswer.Find(a => a.ProblemTypeId == 643).isAnswered[0]);
                Assert.EndsWith(Path.Combine("TempData", "Choices"), Assert.Single(folders()));
                Tab("btnAll");
                // On the all-questions page the same button opens the choice window and hides both
                // the toolbar and the exam window.
                Click(Get<Button>(Exam(), "btnFolder"));
                Assert.True(Application.OpenForms["ChoiceFrm"].Visible);
                Assert.False(tip.Visible || Exam().Visible);
            });
        }

        [Fact]
        public void ChoiceWindowAnswersTheChoiceQuestions()
        {
            Run(() =>
            {
                Toolbar();
                // A new Button named btnFolder is passed as the sender, and the handler opens the
                // choice window just as the real button does.
                Call(Exam(), "btnStudentFolder_Click", new Button { Name = "btnFolder" }, null);
                ChoiceFrm choice = (ChoiceFrm)Application.OpenForms["ChoiceFrm"];
                FlowLayoutPanel[] groups = choice.pnlQuestions.Controls.OfType<FlowLayoutPanel>().ToArray();
                // There is one FlowLayoutPanel per choice question, each tagged with its TiMuInfo,
                // in the order 701 to 704.
                Assert.Equal(new[] { "701", "702", "703", "704" }, groups.Select(g => ((TiMuInfo)g.Tag).ResID));
                ((RadioButton)groups[0].Controls[1]).Checked = true;
                ((CheckBox)groups[2].Controls[0]).Checked = true;
                ((CheckBox)groups[2].Controls[2]).Checked = true;
                // Checking the second radio button of 701 records B straight away. Checking the
                // first and third boxes of 703 records AC and marks it answered.
                Assert.Equal("B", Common.UserAnswer.Find(a => a.ResID == "701").Answers[0]);
                TiMuInfo many = Common.UserAnswer.Find(a => a.ResID == "703");
                Assert.True(many.isAnswered[0]);
                Assert.Equal("AC", many.Answers[0]);
                // SetTime.OnTimeChange passes the new time text to the choice window's time label.
                SetTime.OnTimeChange("剩余时间：10:00");
                Assert.Equal("剩余时间：10:00", choice.lblTime.Text);
            });
        }

        [Fact]
        public void HandInClosesTheWindowsAndOpensTheResults()
        {
            Run(() =>
            {
                TipFrm tip = Toolbar();
                Call(Exam(), "btnStudentFolder_Click", new Button { Name = "btnFolder" }, null);
                ChoiceFrm choice = (ChoiceFrm)Application.OpenForms["ChoiceFrm"];
                ((RadioButton)choice.pnlQuestions.Controls.OfType<FlowLayoutPanel>().First().Controls[0]).Checked = true;
                ExamForm exam = Exam();
                // Cancelling the hand-in dialog keeps the exam going, and its window is not
                // disposed.
                Answer(f => f.DialogResult = DialogResult.Cancel, () => Call(tip, "btnJiaoJuan_Click", null, null));
                Assert.False(exam.IsDisposed);
                // Only the progress window is answered by hand. The other dialogs are left to
                // Answer's default of Yes or OK, so the hand-in and the report question are both
                // accepted.
                Assert.Equal(new[] { "交卷", "是否现在就生成一份\n体检记录 \"我的成绩\" \n记录本次测试情况" }, Answer(f => { if (f is JFTUtility.ProgressFrm) f.DialogResult = DialogResult.OK; }, () => Call(tip, "btnJiaoJuan_Click", null, null)));
                Assert.True(tip.IsDisposed && exam.IsDisposed && choice.IsDisposed);
                ExamResultFrm results = (ExamResultFrm)Application.OpenForms["ExamResultFrm"];
                // Only 701 was answered, with its first option. The results show a score of 5 and
                // mark 701 with a tick.
                Assert.Equal("得分：5 总分", Get<Label>(results, "lbl_Score").Text);
                Assert.Equal("√", Get<ListView>(results, "listView1").Items.Cast<ListViewItem>().First(i => (string)i.Tag == "701").Text);
            });
        }

        [Fact]
        public void NoReportEndsTheProgram()
        {
            Run(() =>
            {
                TipFrm tip = Toolbar();
                // Answering No to the report question ends the program. The toolbar is disposed
                // with the Exit close state, and no window stays visible.
                Answer(f => f.DialogResult = f is JFTUtility.ProgressFrm ? DialogResult.OK : DialogResult.No, () => Call(tip, "btnJiaoJuan_Click", null, null));
                Assert.True(tip.IsDisposed);
                Assert.Equal(BaseForm.StateOfFormClose.Exit, tip.isCloseFrm);
                Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible));
            });
        }

        [Fact]
        public void PracticeDialogAltF4AndTheCountdown()
        {
            Run(() =>
            {
                TipFrm tip = Toolbar();
                // The practice button opens the hand-in dialog. OK closes it, and the toolbar
                // stays in use for the checks below.
                Assert.Equal(new[] { "交卷" }, Answer(f => f.DialogResult = DialogResult.OK, () => Call(tip, "btnGotoPraces_Click", null, null)));
                KeyEventArgs altF4 = new KeyEventArgs(Keys.F4 | Keys.Alt);
                // The key handler marks Alt+F4 as handled, so the key does not close the toolbar.
                Call(tip, "屏蔽Alt_F4", tip, altF4);
                Assert.True(altF4.Handled);
                Timer timer = Get<Timer>(tip, "timer1");
                // With a 7200-second limit, 7200 − 301 = 6899 ticks leave 301 seconds. The next
                // tick reaches 300 seconds, five minutes, and raises the warning.
                for (int i = 0; i < 7200 - 301; i++)
                {
                    Tick(timer);
                }
                Assert.Equal(new[] { "您还需要 5分钟交卷！" }, Answer(f => { }, () => Tick(timer)));
                // 299 more ticks leave 1 second. The tick to 0 opens the hand-in dialog, and
                // cancelling it leaves the timer running.
                for (int i = 0; i < 299; i++)
                {
                    Tick(timer);
                }
                Assert.Equal(new[] { "交卷" }, Answer(f => f.DialogResult = DialogResult.Cancel, () => Tick(timer)));
                Assert.True(timer.Enabled);
                timer.Stop();
            });
        }

        [Fact]
        public void ExamModeHasNoPracticeToolsAndOneChoiceEntry()
        {
            Run(() =>
            {
                // The flag is reset here because this test opens the part itself instead of
                // through Toolbar.
                Common.entryChoice = false;
                // The mode exam turns practice off, which hides the tool panel and the notes
                // label.
                Open("WEBExam", "2001", "JSJ", "exam");
                Assert.False(Common.Practice);
                Tab("btnDan");
                Assert.False(Get<Panel>(Exam(), "panelTool").Visible || Get<Label>(Exam(), "lblBiJi").Visible);
                Tab("btnAll");
                Click(Get<Button>(Exam(), "btnFolder"));
                Assert.NotNull(Application.OpenForms["ChoiceFrm"]);
                // The exam window is shown again so its folder button can be clicked a second
                // time. That click only brings the message that the choice window can be entered
                // once.
                Exam().Show();
                Assert.Equal(new[] { "选择题只能进入一次！" }, Answer(f => { }, () => Click(Get<Button>(Exam(), "btnFolder"))));
            });
        }
    }
}
