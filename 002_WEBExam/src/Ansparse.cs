using System.Drawing;
using System.Windows.Forms;

namespace WEBExam
{
    /// <summary>
    /// 答案解析
    /// </summary>
    public class Ansparse : Form
    {
        public WebBrowser webBrowser = new WebBrowser { Dock = DockStyle.Fill };

        public Ansparse(string html)
        {
            Controls.Add(webBrowser);
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "答案解析";
            webBrowser.Navigate("about:blank");
            webBrowser.Document.Write(html);
        }
    }
}
