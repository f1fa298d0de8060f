/*
 * An application-wide message filter that swallows key-down messages for the Windows keys,
 * Alt+Tab, Alt+Esc, Alt+F4 and Ctrl+Esc before they reach this application's controls. One shared
 * instance is installed by reference count: the first SetHook adds the filter, and the matching
 * last UnHook removes it.
 */
using System.Windows.Forms;

namespace JFTUtility
{
    /// <summary>
    /// 键盘钩子：设置后屏蔽 Alt+Tab、Alt+Esc、Alt+F4、Ctrl+Esc 和 Windows 键，考生不能借此离开考试
    /// </summary>
    public class Hook : IMessageFilter
    {
        const int WM_KEYDOWN = 0x100;
        const int WM_SYSKEYDOWN = 0x104;
        static Hook instance;
        /// <summary>
        /// 每个窗体的 SetHook 由它自己的 UnHook 解除，计数归零才真正卸下
        /// </summary>
        int count;

        public static Hook Instance()
        {
            if (instance == null)
            {
                instance = new Hook();
            }
            return instance;
        }

        public void SetHook()
        {
            // The post-increment adds the filter only when the count goes from 0 to 1, so two
            // SetHook calls add it just once.
            if (count++ == 0)
            {
                Application.AddMessageFilter(this);
            }
        }

        public void UnHook()
        {
            // Extra UnHook calls at zero are ignored rather than pushing the count below zero.
            if (count > 0 && --count == 0)
            {
                Application.RemoveMessageFilter(this);
            }
        }

        /// <summary>
        /// 返回 true 的按键消息被吞掉
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
            {
                return false;
            }
            // WParam carries the virtual-key code, and masking with KeyCode strips any modifier
            // bits.
            Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
            // WM_SYSKEYDOWN is the key message sent while Alt is held.
            bool alt = m.Msg == WM_SYSKEYDOWN || (Control.ModifierKeys & Keys.Alt) != 0;
            bool ctrl = (Control.ModifierKeys & Keys.Control) != 0;
            return key == Keys.LWin || key == Keys.RWin
                || (alt && (key == Keys.Tab || key == Keys.Escape || key == Keys.F4))
                || (ctrl && key == Keys.Escape);
        }
    }
}
