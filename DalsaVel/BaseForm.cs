/*
 * A borderless base form that can be dragged with the left mouse button held anywhere on its
 * client area, and whose close behaviour is set by isCloseFrm. Mouse-down records the grab point,
 * mouse-move shifts Location by the offset from it, and mouse-up ends the drag. A close request is
 * cancelled, or hidden, in OnFormClosing first. Only a close that gets through reaches
 * OnFormClosed, where Exit ends the application.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalsaVel
{
    /// <summary>
    /// 两部分共用的无边框窗体：按 isCloseFrm 决定关闭时隐藏、关闭还是退出程序，按住鼠标可拖动
    /// </summary>
    public partial class BaseForm : Form
    {
        /// <summary>
        /// 关闭时的处理：Hide 只隐藏，Cancel 不关，Close 和 None 关闭，Exit 关闭并退出程序
        /// </summary>
        public StateOfFormClose isCloseFrm;
        Point dragFrom;
        bool dragging;

        public BaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            MouseDown += BaseForm_MouseDown;
            // The grab point stays fixed in client coordinates, so moving the form by e minus
            // dragFrom puts the cursor back over the same spot. For example, a grab at (10,5) with
            // the mouse now at (14,8) moves the form by (4,3).
            MouseMove += (sender, e) => { if (dragging && e.Button == MouseButtons.Left) Location = new Point(Location.X + e.X - dragFrom.X, Location.Y + e.Y - dragFrom.Y); };
            MouseUp += (sender, e) => dragging = false;
        }

        /// <summary>
        /// 按下鼠标开始拖动窗体
        /// </summary>
        public virtual void BaseForm_MouseDown(object sender, MouseEventArgs e)
        {
            dragFrom = e.Location;
            // Only a left press starts a drag, and any other button clears it, so a right-click
            // cannot leave the form following the mouse.
            dragging = e.Button == MouseButtons.Left;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Handlers attached to FormClosing run inside base first. Hide and Cancel then force
            // Cancel to true, whatever those handlers set, and Hide also takes the form off
            // screen.
            if (isCloseFrm == StateOfFormClose.Hide || isCloseFrm == StateOfFormClose.Cancel)
            {
                e.Cancel = true;
                if (isCloseFrm == StateOfFormClose.Hide)
                {
                    Hide();
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // This runs only when the close was not cancelled, so Exit never fires for a form that
            // Hide or Cancel kept open.
            if (isCloseFrm == StateOfFormClose.Exit)
            {
                Application.Exit();
            }
        }
    }
}
