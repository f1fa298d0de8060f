/*
 * A fixed-size confirmation dialog for handing in the paper; mode 2 shows the operation-exam
 * wording and any other value shows the general one. The buttons set DialogResult directly, so
 * ShowDialog returns OK or Cancel without click handlers. Enter and Esc map to the two buttons
 * through AcceptButton and CancelButton.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JFTUtility
{
    /// <summary>
    /// 交卷确认：1 为理论练习、模拟考试，2 为操作考试；确定返回 OK，取消返回 Cancel
    /// </summary>
    public class ProgressFrm : Form
    {
        public Label lblQuestion;
        public Button btnOK;
        public Button btnCancel;

        public ProgressFrm(int mode)
        {
            lblQuestion = new Label { Location = new Point(12, 20), Size = new Size(296, 50), TextAlign = ContentAlignment.MiddleCenter };
            lblQuestion.Text = mode == 2 ? "确定要交卷吗？交卷后不能再修改操作题的答案。" : "确定要结束答题并交卷吗？";
            btnOK = new Button { Text = "确定", Location = new Point(70, 85), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "取消", Location = new Point(175, 85), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblQuestion, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "交卷";
        }
    }
}
