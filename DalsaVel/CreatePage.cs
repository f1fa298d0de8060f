/*
 * Builds HTML fragments for the client's question pages from DataRow columns and answer arrays.
 * The constructor puts a fixed XHTML head into startTag and fills a 26-letter table used to label
 * options, and styleCss rebuilds a stylesheet string on each read. CreateIsSubmit turns question
 * strings into list items with named anchors. CreateBody hands off to CreateChoice, which, like
 * CreateBlank, lays out the stem, the options from SplitChoice and the explanations, then rewrites
 * server image links to local ones using Common.CurrentCourse.Sign. Both question builders return
 * an empty string on any exception.
 */
using System;
using System.Text;
using System.Data;
using SystemHelpLibrary.BLL;


namespace DalsaVel
{
    /// <summary>
    /// 创建练习，模拟考试，真实考试的界面（客户端）
    /// </summary>
    public class CreatePage
    {
        /// <summary>
        /// 客户端向服务器端请求练习题目时发送的字符。
        /// </summary>
        public StringBuilder startTag = null;
        /// <summary>
        /// 创建页面样式
        /// </summary>
        public string styleCss
        {
            // The stylesheet is rebuilt from scratch on every read and nothing is cached.
            get { return getStyleCss(); }
        }
        /// <summary>
        /// Maps an option index to its letter, from 0 for 'A' to 25 for 'Z'; an index of 26 or more
        /// throws IndexOutOfRangeException wherever it is read.
        /// </summary>
        char[] arrGroup;

        public CreatePage()
        {
            arrGroup = new char[26] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            #region startTag
            // The head ends after </head>, and no body or closing html tag is written here.
            startTag = new StringBuilder();
            startTag.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\n");
            startTag.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\">\n");
            startTag.Append("<head>");
            startTag.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/>");
            startTag.Append("<title>操作提示说明</title>\n");
            startTag.Append("</head>\n");
            #endregion
        }
        /// <summary>
        /// 动态生成网页格式
        /// </summary>
        /// <returns></returns>
        string getStyleCss()
        {
            // Sets 宋体 9pt text for body, p and td, red lists with square bullets, and a one-pixel
            // grey rule for the top_line div and its hr.
            StringBuilder sb = new StringBuilder();
            sb.Append("body\n");
            sb.Append("{\n");
            sb.Append("font-family: 宋体;\n");
            sb.Append("font-size: 9pt;\n");
            sb.Append("margin: 0,0,0,0\n");
            sb.Append("}\n");
            sb.Append("p\n");
            sb.Append("{\n");
            sb.Append("font-family: 宋体;\n");
            sb.Append("font-size: 9pt;\n");
            sb.Append("margin: 0,0,0,0\n");
            sb.Append("}\n");
            sb.Append("td\n");
            sb.Append("{\n");
            sb.Append("font-family: 宋体;\n");
            sb.Append("font-size: 9pt;\n");
            sb.Append("margin: 0,0,0,0\n");
            sb.Append("}\n");
            sb.Append("ul\n");
            sb.Append("{\n");
            sb.Append("font-family: Verdana;\n");
            sb.Append("font-size: 10px;\n");
            sb.Append("color: red;\n");
            sb.Append("line-height: 30px;\n");
            sb.Append("margin: 10 0 0 10;\n");
            sb.Append("padding: 0;\n");
            sb.Append("}\n");
            sb.Append("ul li\n");
            sb.Append("{\n");
            sb.Append("list-style-type: square;\n");
            sb.Append("margin: 0;\n");
            sb.Append("}\n");
            sb.Append("div#top_line\n");
            sb.Append("{\n");
            sb.Append("position:relative;\n");
            sb.Append("top:-4px;\n");
            sb.Append("width: 100%;\n");
            sb.Append("height: 1px;\n");
            sb.Append("text-align:left ;\n");
            sb.Append("overflow: hidden;\n");
            sb.Append("bottom: 0px;\n");
            sb.Append("margin: 0 0 0 0;\n");
            sb.Append("border: 0;\n");
            sb.Append("}\n");
            sb.Append("div#top_line hr\n");
            sb.Append("{\n");
            sb.Append("position: absolute;\n");
            sb.Append("margin: 0 0 0 0;\n");
            sb.Append("width: 100%;\n");
            sb.Append("height: 1px;\n");
            sb.Append("background-color: #d0d5db;\n");
            sb.Append("border: 0;\n");
            sb.Append("color: red;\n");
            sb.Append("z-index: 1;\n");
            sb.Append("overflow: hidden;\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// 创建题型字母组
        /// </summary>
        /// <param name="number"></param>
        /// <param name="probtype"></param>
        /// <param name="strQues"></param>
        /// <returns></returns>
        public string CreateIsSubmit(int number, int probtype, params string[] strQues)
        {
            // Each strQues entry becomes one <li>, and number matters only when probtype is 351.
            StringBuilder sb = new StringBuilder();
            string strItem = string.Empty;
            for (int i = 0; i < strQues.Length; i++)
            {
                strItem = strQues[i];
                if (i + 1 == strQues.Length)
                {
                    // Only the last entry is split on CRLF, with empty lines dropped, and each
                    // line becomes a top-aligned cell prefixed by its letter, so the lines x and y
                    // give cells A.x and B.y; more than 26 lines throws.
                    string[] strType = strQues[i].Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    strItem = "";
                    for (int j = 0; j < strType.Length; j++)
                    {
                        // A single line gets no letter prefix.
                        if (strType.Length == 1)
                        {
                            strItem = strItem + "<td valign=\"top\">" + strType[j] + "</td>";
                            break;
                        }
                        strItem = strItem + "<td valign=\"top\">" + arrGroup[j].ToString() + "." + strType[j] + "</td>";
                    }
                }
                //题干分割
                string[] arrQues = strItem.Split(new string[1] { "</p>" }, StringSplitOptions.RemoveEmptyEntries);

                // With the defaults iStep 1, anchorBase 0 and startNum 0, the loop runs snu from 0
                // to 1, giving anchors Question0 and Question1.
                int iStep = 1;
                int anchorBase = 0;
                int startNum = 0;
                // For 351 the start depends on number. Number 42 gives startNum 2, snu starts at
                // (2-1)*5+1 = 6, and the anchors are Question46, Question47 and so on. Number 40
                // gives startNum 0, snu -4 and a first anchor of Question36.
                if (probtype == 351)    //单选证书
                {
                    iStep = 5;
                    anchorBase = 40;
                    startNum = number % anchorBase;
                }
                else if (probtype == 352)   //多选证书
                {
                    // For 352, startNum 1 makes the first snu equal 1 whatever iStep is, so the
                    // anchors run Question61, Question62 onward and number is ignored.
                    iStep = arrQues.Length;
                    anchorBase = 60;
                    startNum = 1;
                }
                else                        //默认
                {
                    anchorBase = 0;
                }
                string strQuestions = string.Empty;
                // An entry that is empty or holds only </p> tags splits into nothing and yields an
                // empty <li></li>.
                if (arrQues.Length != 0)
                {
                    int fragment = 0;
                    // The loop runs until fragment reaches the last one, so no text is dropped.
                    // The final fragment never gets an anchor, and its closing </p> is not put
                    // back.
                    for (int snu = (startNum - 1) * iStep + 1; fragment < arrQues.Length; snu++)
                    {
                        // snu grows by one per fragment, so iStep only moves the first anchor and
                        // never the gap between anchors.
                        int anchor = anchorBase + snu;
                        strQuestions = strQuestions + arrQues[fragment];
                        if (fragment + 1 == arrQues.Length)
                        {
                            break;
                        }
                        strQuestions = strQuestions + "</p><a name=" + "Question" + anchor + ">" + "</a>";
                        fragment++;
                    }
                }
                strItem = strQuestions;
                sb.Append("<li>");
                sb.Append(strItem);
                sb.Append("</li>");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 创建题目
        /// </summary>
        /// <param name="dr">题目所在行</param>
        /// <param name="No">题号</param>
        /// <returns>内容</returns>
        public string CreateBody(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            // The choice layout is produced for every row, with nothing added here.
            return CreateChoice(dr, No, Answer, ImageName);
        }

        /// <summary>
        /// 创建填空题
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="No"></param>
        /// <param name="Answer"></param>
        /// <param name="ImageName"></param>
        /// <returns></returns>
        public string CreateBlank(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            // Any exception, such as a missing column, an empty ImageName or a null answer array
            // reaching SplitChoice, is swallowed and an empty string is returned.
            try
            {
                string NO = No.ToString();
                string Stem = dr["Stem"].ToString();
                string StemPic = dr["stempic"].ToString();
                string Remark = dr["Remark"].ToString();
                string Choices = SplitChoice(dr, Answer);
                // The examnumber column is inserted as raw markup at the start of the output,
                // ahead of the question image.
                string HTML = dr["examnumber"].ToString();

                #region 考生实际答题图片路径
                // old is the server image prefix built from ServerInfo.IP and the course Sign, and
                // path is the matching prefix under the program directory; with Sign X, each <img
                // src=" followed by the IP and /Data/SYNONIX/ImagesX/Question becomes <img src="
                // followed by the base directory and Data\SYNONIX\ImagesX\Question.
                string old = @"<img src=""" + SystemHelpLibrary.Model.ServerInfo.IP + @"/Data/SYNONIX/Images" + Common.CurrentCourse.Sign + @"/Question";//考生实际路径
                #endregion

                string path = AppDomain.CurrentDomain.BaseDirectory + @"Data\SYNONIX\Images" + Common.CurrentCourse.Sign + @"\Question";
                // ImageName[0] is appended directly after Question, with no separator.
                string image = path + ImageName[0];
                StringBuilder sb = new StringBuilder();
                sb.Append("<li>" + HTML + "<img src=\"" + image + "\"></li>");
                sb.Append(NO);
                sb.Append("</p><p>");
                sb.Append(Stem);
                sb.Append("</li>");
                sb.Append("<p><br/>");
                sb.Append(Choices);
                sb.Append("</li>");
                // The answer explanation comes from the stempic column, and 无解析 is shown when it
                // is empty.
                string resolve = string.IsNullOrEmpty(StemPic) ? "无解析" : StemPic;
                sb.Append("</p><hr/><b>");
                sb.Append("答案解析：");
                sb.Append(resolve);
                sb.Append("</li>");
                // The stem explanation comes from the Remark column, and "无解析" is shown when
                // that column is empty.
                string remark = string.IsNullOrEmpty(Remark) ? "无解析" : Remark;
                sb.Append("</p><hr/><b>");
                sb.Append("题干解析：");
                sb.Append(remark);
                sb.Append("</li>");
                // Replace runs last so it also rewrites image links inside the stem, the options
                // and both explanations; only links that match old exactly are changed.
                sb = sb.Replace(old, @"<img src=""" + path);
                return sb.ToString();
            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// 创建选择题
        /// </summary>
        /// <param name="dr">题目所在行</param>
        /// <param name="No">题号</param>
        /// <returns>内容</returns>
        public string CreateChoice(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            // Same layout, image rewriting and error handling as CreateBlank, plus an answer box
            // and a mark box after the options.
            try
            {
                string NO = No.ToString();
                string Stem = dr["Stem"].ToString();
                string StemPic = dr["stempic"].ToString();
                string Remark = dr["Remark"].ToString();
                string Choices = SplitChoice(dr, Answer);
                string HTML = dr["examnumber"].ToString();
                #region 考生实际答题图片路径
                string old = @"<img src=""" + SystemHelpLibrary.Model.ServerInfo.IP + @"/Data/SYNONIX/Images" + Common.CurrentCourse.Sign + @"/Question";//考生实际路径
                #endregion

                string path = AppDomain.CurrentDomain.BaseDirectory + @"Data\SYNONIX\Images" + Common.CurrentCourse.Sign + @"\Question";
                string image = path + ImageName[0];
                StringBuilder sb = new StringBuilder();
                sb.Append("<li>" + HTML + "<img src=\"" + image + "\"></li>");
                sb.Append(NO);
                sb.Append("</p><p>");
                sb.Append(Stem);
                sb.Append("</li>");
                sb.Append("<p><br/>");
                sb.Append(Choices);
                // The answer box and the mark box show ImageName[0]; the form restyles them.
                sb.Append("<div id=\"div_" + dr["RESID"] + "_0\" style=\"background:url(@PicPathpadding" + ImageName[0] + ") no-repeat\">答题</div>");
                sb.Append("<textarea name=\"editQuestion\" id=\"mark_" + dr["RESID"] + "_0\" style=\"background:url(@PicPathpadding" + ImageName[0] + ") no-repeat\">标记</textarea>");
                sb.Append("</li>");
                string resolve = string.IsNullOrEmpty(StemPic) ? "无解析" : StemPic;
                sb.Append("</p><hr/><b>");
                sb.Append("答案解析：");
                sb.Append(resolve);
                sb.Append("</li>");
                string remark = string.IsNullOrEmpty(Remark) ? "无解析" : Remark;
                sb.Append("</p><hr/><b>");
                sb.Append("题干解析：");
                sb.Append(remark);
                sb.Append("</li>");
                // This must follow every Append so image links in all parts are rewritten.
                sb = sb.Replace(old, @"<img src=""" + path);
                return sb.ToString();
            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// 增加选项组
        /// </summary>
        /// <param name="dr">题目所在行</param>
        /// <param name="UserAnswer">用户答案</param>
        /// <returns>内容</returns>
        public string SplitChoice(DataRow dr, string[] UserAnswer)
        {
            // Options are split on CRLF with empty lines dropped, so option i+1 is the i-th
            // non-empty line.
            string[] strArray = dr["Choices"].ToString().Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string str = "";
            for (int i = 0; i < strArray.Length; i++)
            {
                // The type is tested for each option, and a TopicsType other than 单选题 or 多选题
                // yields an empty string. All radios share the name rad_<RESID>, so only one per
                // question can be chosen, and each id is <RESID>_<position>.
                if (dr["TopicsType"].ToString() == "单选题")
                {
                    // Pre-checking uses only UserAnswer[0]. A choice counts as chosen if the value
                    // it records appears anywhere in that string, so "13" checks the first and the
                    // third. A null or empty array throws here.
                    str += string.Format("<td><input type=\"radio\" " + (UserAnswer[0].Contains((i + 1).ToString()) ? "checked=\"checked\"" : "") + " name=\"rad_{0}\" value=\"{1}\" id=\"{0}_{1}\"/>{2}<p>{2}</td>"
                       , dr["RESID"]
                       , i + 1
                       , strArray[i]);
                }
                // Past the 26th option the letter lookup throws, which the calling builders turn
                // into an empty string.
                if (dr["TopicsType"].ToString() == "多选题")
                {
                    // Each checkbox is named check_<ResID> and valued by its position from 1, so
                    // the boxes can be selected together. The letter is printed after the text.
                    str += string.Format("<td><input type=\"checkbox\" " + (UserAnswer[0].Contains((i + 1).ToString()) ? "checked=\"checked\"" : "") + " name=\"check_{0}\" value=\"{1}\" id=\"{0}_{1}\"/>{2}<p>{3}</td>"
                        , dr["RESID"]
                        , i + 1, strArray[i], this.arrGroup[i]);
                }
            }
            // Options are returned as bare td cells joined together, with no tr or table wrapper
            // added here.
            return str;
        }
    }
}
