/*
 * A note editor for one question. On opening, it loads the stored note for resId into the text
 * box, or empty text if there is none. Save writes the text back with INSERT OR REPLACE and
 * today's date, then closes the dialog with OK. Close returns Cancel and saves nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SystemHelpLibrary.BLL;

namespace SystemControls.Common
{
    /// <summary>
    /// 做题笔记：显示本题已存的笔记，保存修改
    /// </summary>
    public class BijiFrame : Form
    {
        string resId;
        public TextBox txtNote = new TextBox { Multiline = true, Location = new Point(8, 8), Size = new Size(384, 220), ScrollBars = ScrollBars.Vertical };
        public Button btnSave = new Button { Text = "保存", Location = new Point(236, 236) };
        public Button btnClose = new Button { Text = "关闭", Location = new Point(317, 236), DialogResult = DialogResult.Cancel };

        public BijiFrame(string resId)
        {
            this.resId = resId;
            Controls.AddRange(new Control[] { txtNote, btnSave, btnClose });
            ClientSize = new Size(400, 268);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "做题笔记";
            SystemHelpLibrary.Model.JFT_Note note = new JFT_Note().GetModel(resId);
            txtNote.Text = note == null ? "" : note.Content;
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // resId must be numeric, because Convert.ToInt32 throws FormatException otherwise; the
            // date is stored as text in yyyy-MM-dd form.
            new JFT_Note().Save(new SystemHelpLibrary.Model.JFT_Note { ResId = Convert.ToInt32(resId), Content = txtNote.Text, AddTime = DateTime.Now.ToString("yyyy-MM-dd") });
            DialogResult = DialogResult.OK;
        }
    }
}
