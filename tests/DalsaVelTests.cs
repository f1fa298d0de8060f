/*
 * Drives the DalsaVel theory practice and mock exam window end to end. Each test opens the form on
 * sample exam 1001 of course JSJ and acts on it by calling its event handlers, clicking answer
 * cards and raising onclick on elements of the question page. It then checks the controls, the
 * static Common.UserAnswer list, the results window found through Application.OpenForms, and rows
 * in the SQLite tables. State carries between the steps inside a test, so their order matters. One
 * test edits the question bank rows and then reopens the form to read them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DalsaVel;
using JFTUtility;
using SystemControls.Common;
using Xunit;
using Common = DalsaVel.Common;

namespace Exam.Tests
{
    /// <summary>
    /// The theory practice / mock exam window and its results.
    /// </summary>
    public class DalsaVelTests : Ui
    {
        /// <summary>
        /// The practice window of exam 1001 in course JSJ. Passing "exam" as a fourth argument, as
        /// the mock exam tests do, opens the same form without the practice tools.
        /// </summary>
        static ComputerExamFrm Practice()
        {
            return (ComputerExamFrm)Open("DalsaVel", "1001", "JSJ");
        }

        /// <summary>
        /// The document is fetched again on every call because the form redraws the page when the
        /// question changes, and elements taken before a redraw belong to the old page.
        /// </summary>
        static HtmlDocument Page(Form form)
        {
            return Get<WebBrowser>(form, "m_HTMLViewer").Document;
        }

        static BtnCard Card(Form form, string text)
        {
            // Cards are matched by the number they show. First throws when no card of the section
            // on screen has that text.
            return Get<Panel>(form, "m_cardGroup").Controls.Cast<BtnCard>().First(c => c.SetText == text);
        }

        /// <summary>
        /// Clicks the card of a question.
        /// </summary>
        static HtmlDocument Show(Form form, string resId)
        {
            // A card's Tag holds the question's ResID, so resId must belong to the section on
            // screen or First throws. The page returned is the one drawn after the click.
            Click(Get<Panel>(form, "m_cardGroup").Controls.Cast<BtnCard>().First(c => (string)c.Tag == resId));
            return Page(form);
        }

        static TiMuInfo Current(Form form)
        {
            // m_index is the number shown on the current card. For example, index 2 picks card
            // "2", and its Tag gives the ResID looked up in Common.UserAnswer, which yields null
            // when the ID is absent.
            string resId = Card(form, Get<int>(form, "m_index").ToString()).Tag.ToString();
            return Common.UserAnswer.Find(m => m.ResID == resId);
        }

        [Fact]
        public void PracticeOpensOnTheSampleExam()
        {
            Run(() =>
            {
                Form form = Practice();
                Assert.Contains("计算机应用一班", Get<Label>(form, "lblName").Text);
                Panel chapters = Get<Panel>(form, "m_YiJi");
                Assert.Equal("第一章 计算机基础(单选题)", chapters.Controls["lbl1"].Text);
                Assert.Equal("第二章 网络基础(判断题)", chapters.Controls["lbl4"].Text);
                Assert.Equal(new[] { "1", "2", "3" }, Get<Panel>(form, "m_cardGroup").Controls.Cast<BtnCard>().Select(c => c.SetText));
                // The answer box of a question has the id div_<ResID>_0, so finding it shows the
                // first question was drawn.
                Assert.NotNull(Page(form).GetElementById("div_" + Current(form).ResID + "_0"));
                // All ten questions of the exam are in the answer list, though only the three of
                // the first section have cards.
                Assert.Equal(10, Common.UserAnswer.Count);
                Tick(Get<Timer>(form, "timer"));
                // One tick takes one second off, so 59:59 after the first tick means the clock
                // started at 60:00.
                Assert.Equal("59:59", Get<Label>(form, "lbl_Time").Text);
                Assert.True(Get<Panel>(form, "m_Collection").Visible && Get<PictureBox>(form, "btn_Mark").Visible);
            });
        }

        [Fact]
        public void MockExamOpensWithoutPracticeTools()
        {
            Run(() =>
            {
                Form form = Open("DalsaVel", "1001", "JSJ", "exam");
                Assert.False(Get<Panel>(form, "m_Collection").Visible);
                // For example, 90*60+1 is 5401 seconds; one tick leaves 5400, shown as 90:00, so
                // minutes are not wrapped at 59.
                Common.TestTimeleft = 90 * 60 + 1;
                Tick(Get<Timer>(form, "timer"));
                Assert.Equal("90:00", Get<Label>(form, "lbl_Time").Text);
                Assert.Equal(3, Get<Panel>(form, "m_cardGroup").Controls.Count);
            });
        }

        [Fact]
        public void NavigatesAcrossSectionsCardsAndChapters()
        {
            Run(() =>
            {
                Form form = Practice();
                // From card 1, three steps of Next pass cards 2 and 3 and reach the first question
                // of section C, whose index continues the count at 4.
                Action next = () => Call(form, "Txt_next_Click", null, null);
                next();
                next();
                next();
                Assert.Equal("C", Get<string>(form, "m_Types"));
                Assert.Equal(4, Get<int>(form, "m_index"));
                // Going back from C's first question returns to section A's last question, index
                // 3.
                Call(form, "Txt_Up_Click", null, null);
                Assert.Equal("A", Get<string>(form, "m_Types"));
                Assert.Equal(3, Get<int>(form, "m_index"));
                Click(Card(form, "2"));
                Assert.Equal(2, Get<int>(form, "m_index"));
                Assert.NotNull(Page(form).GetElementById("div_" + Current(form).ResID + "_0"));
                // Chapter labels are clicked through Lb_Click with the label as sender. lbl4 leads
                // to section D and its label turns white.
                Call(form, "Lb_Click", Get<Panel>(form, "m_YiJi").Controls["lbl4"], null);
                Assert.Equal("D", Get<string>(form, "m_Types"));
                Assert.Equal(System.Drawing.Color.White, Get<Panel>(form, "m_YiJi").Controls["lbl4"].BackColor);
                next();
                // On the last question Next stays put and shows just this one message.
                Assert.Equal(new[] { "已经是最后一题了！" }, Answer(f => { }, next));
                // cctc_If_Click toggles the chapter panel: it is hidden after the first call and
                // shown again after the second.
                Call(form, "cctc_If_Click", null, null);
                Assert.False(Get<Panel>(form, "m_YiJi").Visible);
                Call(form, "cctc_If_Click", null, null);
                Assert.True(Get<Panel>(form, "m_YiJi").Visible);
                // A row of another type is left out, and a section with no questions is passed through.
                SystemHelpLibrary.SqliteHelper.ExecuteNonQuery("DELETE FROM ttwl2009_tk WHERE wlid IN (104, 105); INSERT INTO ttwl2009_tk (id, wlid, wlpid, typeid, typeode, parentid) VALUES (11, 111, 1001, 11, 3, 1)");
                // The form is opened again so that it reads the changed rows.
                form = Practice();
                // Ten questions less 104 and 105 gives 8, which shows the added row 111 is not
                // counted.
                Assert.Equal(8, Common.UserAnswer.Count);
                next();
                next();
                next();
                Assert.Equal("C", Get<string>(form, "m_Types"));
                Call(form, "Txt_Up_Click", null, null);
                Assert.Equal("A", Get<string>(form, "m_Types"));
                Assert.Equal(3, Get<int>(form, "m_index"));
            });
        }

        [Fact]
        public void SingleChoiceRecordsTheAnswerAndThePracticeRows()
        {
            Run(() =>
            {
                Form form = Practice();
                Show(form, "103");
                TiMuInfo question = Current(form);
                // Choice inputs have ids of the form <ResID>_<choice number>. One click answers a
                // single-choice question at once.
                Page(form).GetElementById(question.ResID + "_2").RaiseEvent("onclick");
                Assert.Equal("2", question.Answers[0]);
                Assert.True(question.isAnswered[0] && Card(form, Get<int>(form, "m_index").ToString()).IsAnswered);
                // Once the question is answered, its answer box shows the DefaultAnswerImg image.
                Assert.Contains(CommConstant.DefaultAnswerImg, Page(form).GetElementById("div_" + question.ResID + "_0").Style);
                // Each click counts on in the question's rows: they are updated, not added.
                Page(form).GetElementById(question.ResID + "_2").RaiseEvent("onclick");
                // Two clicks on choice 2, which is wrong, give Totals 2 and Wrongs 2 with IfRight
                // 0, and MemoryStep 2 in the memory table.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_Record WHERE ResId=" + question.ResID + " AND Totals=2 AND Wrongs=2 AND IfRight=0"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_Memory WHERE ResId=" + question.ResID + " AND MemoryStep=2"));
                Page(form).GetElementById(question.ResID + "_1").RaiseEvent("onclick");
                // Choice 1 is right: Totals goes to 3, Wrongs stays 2 and IfRight turns 1, while
                // the memory table still holds one row.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_Record WHERE ResId=" + question.ResID + " AND Totals=3 AND Wrongs=2 AND IfRight=1"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_Memory"));
            });
        }

        [Fact]
        public void MultipleChoiceNeedsTwoPicks()
        {
            Run(() =>
            {
                Form form = Practice();
                HtmlDocument page = Show(form, "102");
                TiMuInfo question = Current(form);
                // A single pick is not enough for a multiple-choice question to count as answered.
                page.GetElementById("102_1").RaiseEvent("onclick");
                Assert.False(question.isAnswered[0]);
                page.GetElementById("102_3").RaiseEvent("onclick");
                Assert.Equal("13", question.Answers[0]);
                Assert.True(question.isAnswered[0] && Card(form, Get<int>(form, "m_index").ToString()).IsAnswered);
                // Unpicking 1 leaves "3". With only one pick left, both the question and its card
                // go back to unanswered.
                page.GetElementById("102_1").RaiseEvent("onclick");
                Assert.Equal("3", question.Answers[0]);
                Assert.False(question.isAnswered[0] || Card(form, Get<int>(form, "m_index").ToString()).IsAnswered);
                Assert.Contains(CommConstant.DefaultAnswerImg1, page.GetElementById("div_102_0").Style);
                // Picked out of order, the answer keeps the choices' order; a redrawn page shows the picks.
                page.GetElementById("102_1").RaiseEvent("onclick");
                Show(form, "101");
                page = Show(form, "102");
                // After moving to 101 and back, the redrawn checkboxes show choices 1 and 3 as
                // checked.
                Assert.Equal(new[] { true, false, true }, new[] { 1, 2, 3 }.Select(n => page.GetElementById("102_" + n).OuterHtml.Contains("checked=")));
                page.GetElementById("102_1").RaiseEvent("onclick");
                Assert.Equal("3", question.Answers[0]);
                page.GetElementById("102_1").RaiseEvent("onclick");
                // Unpicking and then repicking 1 rebuilds the answer in choice order, "3" and then
                // "13", never "31".
                Assert.Equal("13", question.Answers[0]);
                // Handed in with "13", question 102 is marked right in the results.
                Answer(f => f.DialogResult = DialogResult.OK, () => Call(form, "btn_Inxam_Click", null, null));
                ListView list = Get<ListView>(Application.OpenForms["ExamResultFrm"], "listView1");
                Assert.Equal("√", list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == "102").Text);
            });
        }

        [Fact]
        public void MarkBoxMarksAndUnmarks()
        {
            Run(() =>
            {
                Form form = Practice();
                TiMuInfo question = Current(form);
                HtmlElement mark = Page(form).GetElementById("mark_" + question.ResID + "_0");
                mark.RaiseEvent("onclick");
                // pos holds the mark state of each answer box: 1 when marked and 0 when not. The
                // image switches between ChoicedAnswerImg1 and DefaultAnswerImg1 to match.
                Assert.Equal(1, question.pos[0]);
                Assert.Contains(CommConstant.ChoicedAnswerImg1, mark.Style);
                mark.RaiseEvent("onclick");
                Assert.Equal(0, question.pos[0]);
                Assert.Contains(CommConstant.DefaultAnswerImg1, mark.Style);
                // The page drawn again keeps the mark.
                mark.RaiseEvent("onclick");
                // Going to the next question and back makes the form draw this question's page
                // again.
                Call(form, "Txt_next_Click", null, null);
                Call(form, "Txt_Up_Click", null, null);
                Assert.Contains(CommConstant.ChoicedAnswerImg1, Page(form).GetElementById("div_" + question.ResID + "_0").Style);
            });
        }

        [Fact]
        public void RulerHidesAndShows()
        {
            Run(() =>
            {
                Form form = Practice();
                Call(form, "m_marketPageSearch_Click", null, null);
                // m_marketPageSearch_Click toggles the ruler. The first call gives both elements
                // visibility:hidden, and the second clears style1's style to an empty string.
                Assert.Equal("visibility:hidden", Page(form).GetElementById("style1").Style);
                Assert.Equal("visibility:hidden", Page(form).GetElementById("btnStyle1").Style);
                Call(form, "m_marketPageSearch_Click", null, null);
                Assert.Equal("", Page(form).GetElementById("style1").Style);
            });
        }

        [Fact]
        public void NotesShowAndSave()
        {
            Run(() =>
            {
                Form form = Practice();
                // The first opening of the note dialog saves a note. The second only reads the
                // text shown and cancels, so the single JFT_Note row comes from the first opening.
                Answer(f => { BijiFrame b = (BijiFrame)f; b.txtNote.Text = "易错"; b.btnSave.PerformClick(); }, () => Call(form, "btn_MarkClick", null, null));
                string shown = null;
                Answer(f => { shown = ((BijiFrame)f).txtNote.Text; f.DialogResult = DialogResult.Cancel; }, () => Call(form, "btn_MarkClick", null, null));
                Assert.Equal("易错", shown);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_Note WHERE Content='易错'"));
            });
        }

        [Fact]
        public void KnowledgeShowsOrSaysTheBankLacksIt()
        {
            Run(() =>
            {
                Form form = Practice();
                // The knowledge dialog's title carries the course sign JSJ.
                Assert.Equal(new[] { "知识同步 - JSJ" }, Answer(f => f.DialogResult = DialogResult.OK, () => Call(form, "WrongAnalysisClick", null, null)));
                Call(form, "Lb_Click", Get<Panel>(form, "m_YiJi").Controls["lbl4"], null);
                // The first question of chapter lbl4 is 109, which the bank holds no knowledge
                // for, so a message is shown instead of the dialog.
                Assert.Equal("109", Current(form).ResID);
                Assert.Equal(new[] { "题库数据错误,请下载更新!" }, Answer(f => { }, () => Call(form, "WrongAnalysisClick", null, null)));
            });
        }

        [Fact]
        public void CountdownWarnsThenHandsIn()
        {
            Run(() =>
            {
                Form form = Practice();
                Timer timer = Get<Timer>(form, "timer");
                Common.TestTimeleft = 301;
                // 301 seconds less one tick leaves 300, which is five minutes and brings up the
                // warning.
                Assert.Equal(new[] { "距离考试结束还有5分钟！" }, Answer(f => { }, () => Tick(timer)));
                Common.TestTimeleft = 1;
                // At 1 second, a tick reaches zero and opens the hand-in dialog. Cancelling it
                // leaves the timer running, so it is stopped before the test ends.
                Assert.Equal(new[] { "交卷" }, Answer(f => f.DialogResult = DialogResult.Cancel, () => Tick(timer)));
                Assert.True(timer.Enabled);
                timer.Stop();
            });
        }

        [Fact]
        public void HandInAsksThenOpensTheResults()
        {
            Run(() =>
            {
                Form form = Practice();
                // Cancel keeps the window open, while OK disposes of it and opens ExamResultFrm.
                Answer(f => f.DialogResult = DialogResult.Cancel, () => Call(form, "btn_Inxam_Click", null, null));
                Assert.False(form.IsDisposed);
                Answer(f => f.DialogResult = DialogResult.OK, () => Call(form, "btn_Inxam_Click", null, null));
                Assert.True(form.IsDisposed);
                Assert.NotNull(Application.OpenForms["ExamResultFrm"]);
            });
        }

        [Fact]
        public void FastApproachShowsTheDialog()
        {
            Run(() =>
            {
                Form form = Practice();
                // The minimise button also brings up the hand-in dialog.
                Assert.Equal(new[] { "交卷" }, Answer(f => f.DialogResult = DialogResult.OK, () => Call(form, "btn_minWindows_Click", null, null)));
            });
        }

        [Fact]
        public void ResultsGradeShowAndSaveOneLogPerName()
        {
            Run(() =>
            {
                // Two identical rounds are run so the check at the end can show that the second
                // hand-in adds no second log row for the same exam name.
                for (int round = 0; round < 2; round++)
                {
                    Form form = Practice();
                    // 103 gets choice 1, which is right, and 102 gets 1 and 2, which is wrong
                    // since its right answer is 13. Then 104, in the section of lbl3, gets choice
                    // 2.
                    Show(form, "103").GetElementById("103_1").RaiseEvent("onclick");
                    HtmlDocument page = Show(form, "102");
                    page.GetElementById("102_1").RaiseEvent("onclick");
                    page.GetElementById("102_2").RaiseEvent("onclick");
                    Call(form, "Lb_Click", Get<Panel>(form, "m_YiJi").Controls["lbl3"], null);
                    Show(form, "104").GetElementById("104_2").RaiseEvent("onclick");
                    Answer(f => f.DialogResult = DialogResult.OK, () => Call(form, "btn_Inxam_Click", null, null));
                    ExamResultFrm results = (ExamResultFrm)Application.OpenForms["ExamResultFrm"];
                    ListView list = Get<ListView>(results, "listView1");
                    // All ten questions are listed, whether answered or not.
                    Assert.Equal(10, list.Items.Count);
                    ListViewItem right = list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == "103");
                    Assert.Equal(new[] { "√", "是非", "是非", "1", "1" }, new[] { right.Text, right.SubItems[2].Text, right.SubItems[3].Text, right.SubItems[4].Text, right.SubItems[5].Text });
                    Assert.Equal("×", list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == "102").Text);
                    Assert.Equal("2", list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == "104").SubItems[5].Text);
                    Assert.Equal("得分：2 总分", Get<Label>(results, "lbl_Score").Text);
                    // Selecting only 103's row loads its text into both result browsers.
                    list.Items[0].Selected = false;
                    right.Selected = true;
                    Assert.Contains("操作系统属于？", Get<WebBrowser>(results, "webBrowser1").Document.Body.OuterHtml);
                    Assert.Contains("操作系统是系统软件", Get<WebBrowser>(results, "webBrowser2").Document.Body.OuterHtml);
                    // isCloseFrm is set to Close before the picture box is clicked, and after the
                    // click the results window is disposed.
                    results.isCloseFrm = BaseForm.StateOfFormClose.Close;
                    Click(Get<PictureBox>(results, "pictureBox1"));
                    Assert.True(results.IsDisposed);
                }
                // Wrapping Answers in | lets LIKE match one whole answer. "1|12|2" becomes
                // "|1|12|2|", which holds "|2|", whereas "12" alone would give "|12|", which does
                // not.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JFT_ExamLog WHERE Name='计算机基础模拟考试' AND Score=2 AND '|' || Answers || '|' LIKE '%|2|%'"));
                // An exam with no questions hands in to an empty list.
                Form none = Open("DalsaVel", "9", "JSJ", "exam");
                Answer(f => f.DialogResult = DialogResult.OK, () => Call(none, "btn_Inxam_Click", null, null));
                Assert.Empty(Get<ListView>(Application.OpenForms["ExamResultFrm"], "listView1").Items);
                // With no questions, the score reads 0.
                Assert.Equal("得分：0 总分", Get<Label>(Application.OpenForms["ExamResultFrm"], "lbl_Score").Text);
            });
        }

        [Fact]
        public void CreatePageBuildsItsPages()
        {
            // Sets the shared course sign before any page is built; this test runs without Run and
            // without opening the form.
            Common.CurrentCourse.Sign = "JSJ";
            CreatePage page = new CreatePage();
            // Text with </p> gets one anchor after each </p>. The numbers come from the two
            // arguments: 43 and 351 give Question51 and Question52, while 1 and 0 give Question0
            // and Question1.
            Assert.Equal("<li><td valign=\"top\">a</p><a name=Question51></a>b</p><a name=Question52></a>c</td></li>", page.CreateIsSubmit(43, 351, "a</p>b</p>c"));
            // Without </p>, the CRLF-separated lines become cells lettered A. and B.
            Assert.Equal("<li><td valign=\"top\">A.x</td><td valign=\"top\">B.y</td></li>", page.CreateIsSubmit(1, 0, "x\r\ny"));
            Assert.Equal("<li><td valign=\"top\">a</p><a name=Question0></a>b</p><a name=Question1></a>c</td></li>", page.CreateIsSubmit(1, 0, "a</p>b</p>c"));
            Assert.Contains("font-family: 宋体;", page.styleCss);
            DataTable dt = new DataTable();
            foreach (string c in new[] { "RESID", "examnumber", "Stem", "stempic", "Remark", "Choices", "TopicsType" })
            {
                dt.Columns.Add(c);
            }
            // The stem's image points under ServerInfo.IP. The drawn body must show it under the
            // program's folder with backslashes instead.
            dt.Rows.Add("7", "", "题干<img src=\"" + SystemHelpLibrary.Model.ServerInfo.IP + "/Data/SYNONIX/ImagesJSJ/Question7.png\">", "", "备注", "甲\r\n乙", "多选题");
            string[] answer = { "" };
            string[] image = { CommConstant.DefaultAnswerImg1 };
            // A 多选题 row gives checkboxes named check_<RESID>, with ids <RESID>_<n> and letters A
            // and B for the CRLF-separated choices.
            Assert.Equal("<td><input type=\"checkbox\"  name=\"check_7\" value=\"1\" id=\"7_1\"/>甲<p>A</td><td><input type=\"checkbox\"  name=\"check_7\" value=\"2\" id=\"7_2\"/>乙<p>B</td>", page.SplitChoice(dt.Rows[0], answer));
            string body = page.CreateBody(dt.Rows[0], 3, answer, image);
            Assert.Contains("id=\"div_7_0\"", body);
            Assert.Contains("答案解析：无解析", body);
            Assert.Contains("题干解析：备注", body);
            Assert.Contains("题干<img src=\"" + AppDomain.CurrentDomain.BaseDirectory + @"Data\SYNONIX\ImagesJSJ\Question7.png", body);
            string blank = page.CreateBlank(dt.Rows[0], 3, answer, image);
            Assert.Contains("题干解析：备注", blank);
            Assert.Contains("题干<img src=\"" + AppDomain.CurrentDomain.BaseDirectory, blank);
            // With no image entry, CreateBlank returns an empty string.
            Assert.Equal("", page.CreateBlank(dt.Rows[0], 3, answer, new string[0]));
        }
    }
}
