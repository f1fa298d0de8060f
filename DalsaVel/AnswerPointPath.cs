using JFTUtility;

namespace DalsaVel
{
    /// <summary>
    /// 答题框图片
    /// </summary>
    public class AnswerPointPath
    {
        /// <summary>
        /// 未作答
        /// </summary>
        public const string NoAnswer = CommConstant.DefaultAnswerImg1;
    }
}
