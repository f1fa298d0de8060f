using System;
using JFTUtility;

namespace WEBExam
{
    /// <summary>
    /// 答题卡
    /// </summary>
    public class DaTiKaFrm
    {
        /// <summary>
        /// 界面文字，取自程序目录 Language\zh-CN.ini 的 [Text] 节
        /// </summary>
        public static class Lang
        {
            public static string GetText(string key)
            {
                return FileManage.ReadString("Text", key, key, AppDomain.CurrentDomain.BaseDirectory + @"Language\zh-CN.ini");
            }
        }
    }
}
