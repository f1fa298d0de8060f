/*
 * A static event relay: OnTimeChange passes the time text to every TimeChanged subscriber, and
 * does nothing when there are none.
 */
using System;

namespace WEBExam
{
    /// <summary>
    /// 把工具条的剩余时间传给它隐藏时显示时间的窗体（选择题窗体）
    /// </summary>
    public class SetTime
    {
        public static event Action<string> TimeChanged;

        public static void OnTimeChange(string text)
        {
            TimeChanged?.Invoke(text);
        }
    }
}
