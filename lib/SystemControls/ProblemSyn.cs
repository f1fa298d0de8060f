/*
 * Shows a problem's Analysis HTML in the browser window, titled with sign. It throws
 * InvalidOperationException when no row matches resId or the Analysis is empty, so callers must
 * catch it when creating the form.
 */
using System;
using System.Data;
using SystemHelpLibrary.BLL;

namespace SystemControls.Common
{
    /// <summary>
    /// 知识同步：内置浏览窗口中显示题库中本题的知识点；题库没有时抛出异常
    /// </summary>
    public class ProblemSyn : ExplorerFrame
    {
        public ProblemSyn(string resId, string sign) : base("about:blank")
        {
            DataTable dt = new JFT_Problem().GetProblemById(resId);
            if (dt.Rows.Count == 0 || string.IsNullOrEmpty(dt.Rows[0]["Analysis"].ToString()))
            {
                throw new InvalidOperationException("题库中没有题目 " + resId + " 的知识点");
            }
            Text = "知识同步 - " + sign;
            webBrowser.Document.Write(dt.Rows[0]["Analysis"].ToString());
        }
    }
}
