/*
 * Builds the HTML page for one operation question from a problem row. The page has a header table
 * holding the completion marker cell, the {index} placeholder and a span for uploading a
 * screenshot, followed by the question stem.
 */
using System.Data;
using System.Text;

namespace WEBExam
{
    /// <summary>
    /// 操作题页面
    /// </summary>
    public class Htmls
    {
        /// <summary>
        /// 题目页面：完成标记 4list（文字为题号，class 放最后，样式中含同名图片）、截图上传 commitInfo，{index} 处放题型名称
        /// </summary>
        public string Create(DataRow row, int number, string cls)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/><title>{index}</title></head><body>");
            // cls serves both as the background image file name and as the class, and number is
            // the cell text. For example, cls "done" with number 3 gives url(done.png),
            // class="done" and the text 3.
            sb.Append("<table><tr><td id=\"4list\" style=\"background:url(" + cls + ".png) no-repeat;cursor:pointer\" class=\"" + cls + "\">" + number + "</td>");
            sb.Append("<td><b>{index}</b></td><td><span id=\"commitInfo\" style=\"cursor:pointer\">截图上传</span></td></tr></table>");
            // The stem is inserted as it is, so any HTML in it is rendered as markup. The {index}
            // tokens stay literal, because this method never replaces them.
            sb.Append("<div>" + row["Stem"] + "</div>");
            sb.Append("</body></html>");
            return sb.ToString();
        }
    }
}
