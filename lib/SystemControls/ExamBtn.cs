/*
 * A button with a picture above a caption, used on the exam form. Clicks on either child are
 * routed into the control's OnClick, which raises BtnClick with the control itself as sender. A
 * handler can therefore read Sign or SetContext to tell the buttons apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SystemControls
{
    /// <summary>
    /// 考试窗体的题型按钮：图片在上，文字在下
    /// </summary>
    public class ExamBtn : UserControl
    {
        PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, Cursor = Cursors.Hand };
        Label caption = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };

        /// <summary>
        /// 点击按钮，sender 为按钮本身
        /// </summary>
        public event EventHandler BtnClick;

        public ExamBtn()
        {
            Controls.Add(picture);
            Controls.Add(caption);
            // The caption docks to the bottom and the picture fills the rest, so the two children
            // cover the whole surface; these forwards are the only way a click reaches OnClick.
            picture.Click += (sender, e) => OnClick(e);
            caption.Click += (sender, e) => OnClick(e);
        }

        /// <summary>
        /// SetBackColor colours the whole control, while SetForeColor changes only the caption's
        /// text colour.
        /// </summary>
        public Color SetBackColor { get { return BackColor; } set { BackColor = value; } }
        public Color SetForeColor { get { return caption.ForeColor; } set { caption.ForeColor = value; } }
        public string SetContext { get { return caption.Text; } set { caption.Text = value; } }
        public Image SetImage { get { return picture.Image; } set { picture.Image = value; } }
        public string Sign { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            BtnClick?.Invoke(this, e);
        }
    }
}
