/*
 * Checks the shared utility library on its own: INI values written and read by section and key,
 * Win32-style results from ShellExecute, the key hook's filtering and holder count, and failure
 * when unpacking a missing archive.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JFTUtility;
using Xunit;

namespace Exam.Tests
{
    /// <summary>
    /// The rules of the shared utilities that both parts rest on.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void IniFilesAreWrittenAndReadBySectionAndKey()
        {
            // The folder is a new GUID and is never created here, so the first read finds no file
            // and gets its default, and the writes have to create the path themselves.
            string ini = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Memory.ini");
            Assert.Equal("none", FileManage.ReadString("JSJ", "multiple", "none", ini));
            FileManage.WritePrivateProfileString("JSJ", "multiple", "/a", ini);
            FileManage.WritePrivateProfileString("WPS", "multiple", "/b", ini);
            FileManage.WritePrivateProfileString("JSJ", "multiple", "/c", ini);
            FileManage.WritePrivateProfileString("JSJ", "other", "/d", ini);
            // Rewriting a key replaces its value in place, a new key joins the end of its section,
            // and sections keep the order of their first write: /c replaced /a without moving JSJ
            // below WPS.
            Assert.Equal(new[] { "[JSJ]", "multiple=/c", "other=/d", "[WPS]", "multiple=/b" }, File.ReadAllLines(ini));
            Assert.Equal("/b", FileManage.ReadString("WPS", "multiple", "", ini));
        }

        [Fact]
        public void ShellExecuteAnswersInWin32Terms()
        {
            // ShellExecute follows the Win32 rule that a result above 32 means success, so
            // /bin/true starts and a missing program returns 32 or less.
            Assert.True(JFTUtility.Common.ShellExecute(IntPtr.Zero, "open", "/bin/true", null, null, 1).ToInt32() > 32);
            Assert.True(JFTUtility.Common.ShellExecute(IntPtr.Zero, "open", "/no/such/program", null, null, 1).ToInt32() <= 32);
            Assert.ThrowsAny<Exception>(() => JFTUtility.Common.RunIE("http://127.0.0.1/"));
        }

        [Fact]
        public void HookSwallowsTheEscapeKeysUntilEveryHolderReleasesIt()
        {
            Hook hook = Hook.Instance();
            // 0x104 is WM_SYSKEYDOWN, which is how Alt+F4 arrives, and 0x100 is WM_KEYDOWN. A true
            // result from PreFilterMessage swallows the key, and the letter A must pass through.
            Message altF4 = Message.Create(IntPtr.Zero, 0x104, (IntPtr)(int)Keys.F4, IntPtr.Zero);
            Message letter = Message.Create(IntPtr.Zero, 0x100, (IntPtr)(int)Keys.A, IntPtr.Zero);
            Message win = Message.Create(IntPtr.Zero, 0x100, (IntPtr)(int)Keys.LWin, IntPtr.Zero);
            Assert.True(hook.PreFilterMessage(ref altF4) && hook.PreFilterMessage(ref win));
            Assert.False(hook.PreFilterMessage(ref letter));
            // The private count is read by reflection. Each SetHook adds a holder and each UnHook
            // removes one, so two sets and one release leave it one higher.
            int count = (int)typeof(Hook).GetField("count", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(hook);
            hook.SetHook();
            hook.SetHook();
            hook.UnHook();
            Assert.Equal(count + 1, (int)typeof(Hook).GetField("count", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(hook));
            hook.UnHook();
            hook.UnHook();
        }

        [Fact]
        public void UnpackingAMissingArchiveFails()
        {
            // The test accepts IOException or any subclass of it, so a missing archive has to fail
            // with an error rather than do nothing.
            Assert.ThrowsAny<IOException>(() => FileManage.UnRar("/no/such/2001.Rar", Path.GetTempPath()));
        }
    }
}
