namespace JFTUtility
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public class CommConstant
    {
        /// <summary>
        /// 题目页答题框、标记框图片（样式中 "padding" 与 ")" 之间的文字）：已答、未答、已答且标记、未答且标记
        /// </summary>
        public const string DefaultAnswerImg = "_answered.png";
        public const string DefaultAnswerImg1 = "_unanswered.png";
        public const string ChoicedAnswerImg = "_answered_marked.png";
        public const string ChoicedAnswerImg1 = "_unanswered_marked.png";
        /// <summary>
        /// 页面模板中放样式表的位置
        /// </summary>
        public const string HtmlStyleDecPlaceholder = "@StyleDec";
    }
}
