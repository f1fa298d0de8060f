/*
 * A form that lists the paper's true/false (type 1) and multiple-choice (type 2) questions from
 * Common.UserAnswer. It fetches each question's stem and its CRLF-separated choices from
 * JFT_Problem. Each question's buttons sit in their own panel whose Tag holds its TiMuInfo, and
 * any change in a check rewrites that question's answer as the letters of the checked buttons. The
 * remaining time arrives through the static SetTime.TimeChanged event. The back button hides this
 * form and shows TipFrm.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SystemHelpLibrary.BLL;
using DalsaVel;

namespace WEBExam
{
    /// <summary>
    /// 选择题窗体：本卷的是非题（1）和多选题（2），选中即记入考生答案（字母）；显示工具条的剩余时间
    /// </summary>
    public class ChoiceFrm : DalsaVel.BaseForm
    {
        public Label lblTime = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleRight };
        public Button btnBack = new Button { Text = "返回", Dock = DockStyle.Bottom, Height = 30 };
        public FlowLayoutPanel pnlQuestions = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        /// <summary>
        /// Choice i is labelled and answered with arrGroup[i], so the first choice is A and the
        /// third is C.
        /// </summary>
        char[] arrGroup = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();

        public ChoiceFrm()
        {
            Name = "ChoiceFrm";
            Text = "选择题";
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(pnlQuestions);
            Controls.Add(lblTime);
            Controls.Add(btnBack);
            int no = 1;
            // Numbering follows the order of UserAnswer and counts only the questions kept here,
            // so the first kept question is 1 even if questions of other types come before it.
            foreach (TiMuInfo info in Common.UserAnswer.FindAll(A => A.ProblemTypeId == 1 || A.ProblemTypeId == 2))
            {
                DataRow dr = new JFT_Problem().GetProblemById(info.ResID).Rows[0];
                pnlQuestions.Controls.Add(new Label { Text = no++ + ". " + dr["Stem"], AutoSize = true });
                // The group panel links the buttons back to their question: Choice_CheckedChanged
                // reads the TiMuInfo from the Tag of the sender's parent.
                FlowLayoutPanel group = new FlowLayoutPanel { AutoSize = true, Tag = info };
                string[] choices = dr["Choices"].ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < choices.Length; i++)
                {
                    // True/false takes one letter, multiple choice any number.
                    ButtonBase box = info.ProblemTypeId == 1 ? (ButtonBase)new RadioButton() : new CheckBox();
                    box.Text = arrGroup[i] + "." + choices[i];
                    box.Tag = arrGroup[i].ToString();
                    box.AutoSize = true;
                    if (box is RadioButton)
                        ((RadioButton)box).CheckedChanged += Choice_CheckedChanged;
                    else
                        ((CheckBox)box).CheckedChanged += Choice_CheckedChanged;
                    // Adding radio buttons to this per-question panel makes them mutually
                    // exclusive within that one question only.
                    group.Controls.Add(box);
                }
                pnlQuestions.Controls.Add(group);
            }
            SetTime.TimeChanged += ShowTime;
            // The event is static, so it would otherwise keep the closed form alive and keep
            // calling ShowTime on it.
            FormClosed += (sender, e) => SetTime.TimeChanged -= ShowTime;
            btnBack.Click += btnBack_Click;
        }

        private void Choice_CheckedChanged(object sender, EventArgs e)
        {
            Control group = ((Control)sender).Parent;
            TiMuInfo info = (TiMuInfo)group.Tag;
            // Checked buttons are read in panel order, so the answer always comes out in letter
            // order. For example, ticking D and then A gives "AD".
            info.Answers[0] = string.Concat(group.Controls.Cast<Control>().Where(c => c is CheckBox ? ((CheckBox)c).Checked : ((RadioButton)c).Checked).Select(c => c.Tag));
            // When nothing is checked the answer is an empty string, which marks the question as
            // unanswered again.
            info.isAnswered[0] = info.Answers[0] != "";
        }

        private void ShowTime(string text)
        {
            lblTime.Text = text;
        }

        /// <summary>
        /// 回到工具条
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Hide();
            // The toolbar is found by form name, so it must already be open under the name TipFrm.
            Application.OpenForms["TipFrm"].Show();
        }
    }
}
