using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SystemHelpLibrary.BLL;

namespace SystemControls.Common
{
    /// <summary>
    /// 知识同步：题库中本题的知识点页面；题库没有时抛出异常
    /// </summary>
    public class ProblemSyn : Form
    {
        public WebBrowser webBrowser = new WebBrowser { Dock = DockStyle.Fill };

        public ProblemSyn(string resId, string sign)
        {
            DataTable dt = new JFT_Problem().GetProblemById(resId);
            if (dt.Rows.Count == 0 || string.IsNullOrEmpty(dt.Rows[0]["Analysis"].ToString()))
            {
                throw new InvalidOperationException("题库中没有题目 " + resId + " 的知识点");
            }
            Controls.Add(webBrowser);
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "知识同步 - " + sign;
            webBrowser.Navigate("about:blank");
            webBrowser.Document.Write(dt.Rows[0]["Analysis"].ToString());
        }
    }
}
