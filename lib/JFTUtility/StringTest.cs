/*
 * Keeps only the characters char.IsDigit accepts, which includes Unicode decimal digits. For
 * example, "a1-2b3" gives "123", and a null text throws.
 */
using System.Linq;

namespace JFTUtility
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public class StringTest
    {
        /// <summary>
        /// 只留下数字
        /// </summary>
        public static string RemoveNotNumber(string text)
        {
            return new string(text.Where(char.IsDigit).ToArray());
        }
    }
}
