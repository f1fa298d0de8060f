/*
 * An 800 by 600 form filled by a WebBrowser that starts navigating to url and shows the url as its
 * title. Subclasses pass about:blank and write their own HTML into webBrowser.Document.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SystemControls
{
    /// <summary>
    /// 内置浏览窗口
    /// </summary>
    public class ExplorerFrame : Form
    {
        public WebBrowser webBrowser = new WebBrowser { Dock = DockStyle.Fill };

        public ExplorerFrame(string url)
        {
            Controls.Add(webBrowser);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Text = url;
            webBrowser.Navigate(url);
        }
    }
}
