/*
 * Opens a blank built-in browser window titled for answer analysis and writes the given HTML into
 * its document.
 */
using SystemControls;

namespace WEBExam
{
    /// <summary>
    /// 答案解析：内置浏览窗口中显示解析的 HTML
    /// </summary>
    public class Ansparse : ExplorerFrame
    {
        public Ansparse(string html) : base("about:blank")
        {
            Text = "答案解析";
            webBrowser.Document.Write(html);
        }
    }
}
