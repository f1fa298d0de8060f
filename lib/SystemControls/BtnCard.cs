/*
 * A small question-card control in which a centred label shows the number over a stretched
 * background image; callers swap the image to show the card's state. Clicks on the label are
 * forwarded to the control's own OnClick, so both Click and btnClick fire whichever part is hit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SystemControls.Common
{
    /// <summary>
    /// 题卡按钮：显示题号，图片表示当前、已答、标记
    /// </summary>
    public class BtnCard : UserControl
    {
        Label lblText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent, Cursor = Cursors.Hand };

        /// <summary>
        /// 点击题卡
        /// </summary>
        public event EventHandler btnClick;

        public BtnCard()
        {
            Size = new Size(36, 45);
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(lblText);
            // The label fills the whole control and would otherwise take every click, so without
            // this forwarding btnClick would never fire.
            lblText.Click += (sender, e) => OnClick(e);
        }

        /// <summary>
        /// 题号
        /// </summary>
        public string SetText { get { return lblText.Text; } set { lblText.Text = value; } }

        public Image SetImage { get { return BackgroundImage; } set { BackgroundImage = value; } }

        /// <summary>
        /// 是否已答
        /// </summary>
        public bool IsAnswered { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            btnClick?.Invoke(this, e);
        }
    }
}
