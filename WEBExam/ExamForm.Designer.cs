using SystemControls;

namespace WEBExam
{
    partial class ExamForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamForm));
            this.btnAll = new ExamBtn();
            this.btnDan = new ExamBtn();
            this.btnDuo = new ExamBtn();
            this.btnPan = new ExamBtn();
            this.panelMain = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lbldtk = new System.Windows.Forms.Label();
            this.panelTopDiv = new System.Windows.Forms.Panel();
            this.panelTool = new System.Windows.Forms.Panel();
            this.lblReadparse = new System.Windows.Forms.Label();
            this.lblSyn = new System.Windows.Forms.Label();
            this.lblSnip = new System.Windows.Forms.Label();
            this.lbl_DaTiQK = new System.Windows.Forms.Label();
            this.lblBiJi = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSubmit = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelTopDiv.SuspendLayout();
            this.panelTool.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.White;
            this.btnAll.Location = new System.Drawing.Point(0, 16);
            this.btnAll.Name = "btnAll";
            this.btnAll.SetBackColor = System.Drawing.Color.White;
            this.btnAll.SetContext = "全部";
            this.btnAll.SetForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAll.SetImage = ((System.Drawing.Image)(resources.GetObject("btnAll.SetImage")));
            this.btnAll.Sign = null;
            this.btnAll.Size = new System.Drawing.Size(100, 85);
            this.btnAll.TabIndex = 0;
            // 
            // btnDan
            // 
            this.btnDan.BackColor = System.Drawing.Color.Transparent;
            this.btnDan.ForeColor = System.Drawing.Color.White;
            this.btnDan.Location = new System.Drawing.Point(101, 16);
            this.btnDan.Name = "btnDan";
            this.btnDan.SetBackColor = System.Drawing.Color.Transparent;
            this.btnDan.SetContext = "单选";
            this.btnDan.SetForeColor = System.Drawing.Color.White;
            this.btnDan.SetImage = WEBExam.Properties.Resources.LoadBitmap18();
            this.btnDan.Sign = null;
            this.btnDan.Size = new System.Drawing.Size(100, 85);
            this.btnDan.TabIndex = 0;
            // 
            // btnDuo
            // 
            this.btnDuo.BackColor = System.Drawing.Color.Transparent;
            this.btnDuo.ForeColor = System.Drawing.Color.White;
            this.btnDuo.Location = new System.Drawing.Point(206, 16);
            this.btnDuo.Name = "btnDuo";
            this.btnDuo.SetBackColor = System.Drawing.Color.Transparent;
            this.btnDuo.SetContext = "多选";
            this.btnDuo.SetForeColor = System.Drawing.Color.White;
            this.btnDuo.SetImage = WEBExam.Properties.Resources.LoadBitmap19();
            this.btnDuo.Sign = null;
            this.btnDuo.Size = new System.Drawing.Size(100, 85);
            this.btnDuo.TabIndex = 0;
            // 
            // btnPan
            // 
            this.btnPan.BackColor = System.Drawing.Color.Transparent;
            this.btnPan.ForeColor = System.Drawing.Color.White;
            this.btnPan.Location = new System.Drawing.Point(311, 16);
            this.btnPan.Name = "btnPan";
            this.btnPan.SetBackColor = System.Drawing.Color.Transparent;
            this.btnPan.SetContext = "判断";
            this.btnPan.SetForeColor = System.Drawing.Color.White;
            this.btnPan.SetImage = WEBExam.Properties.Resources.LoadBitmap20();
            this.btnPan.Sign = null;
            this.btnPan.Size = new System.Drawing.Size(100, 85);
            this.btnPan.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Controls.Add(this.webBrowser1);
            this.panelMain.Controls.Add(this.pictureBox1);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Controls.Add(this.panelTopDiv);
            this.panelMain.Location = new System.Drawing.Point(0, 100);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(806, 487);
            this.panelMain.TabIndex = 1;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 33);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(806, 411);
            this.webBrowser1.TabIndex = 3;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 444);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(806, 3);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lbldtk);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTop.Location = new System.Drawing.Point(0, 447);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(806, 40);
            this.panelTop.TabIndex = 1;
            this.panelTop.Visible = false;
            // 
            // lbldtk
            // 
            this.lbldtk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbldtk.Image = WEBExam.Properties.Resources.LoadBitmap2();
            this.lbldtk.Location = new System.Drawing.Point(13, -1);
            this.lbldtk.Name = "lbldtk";
            this.lbldtk.Size = new System.Drawing.Size(36, 40);
            this.lbldtk.TabIndex = 0;
            this.lbldtk.Text = "0";
            this.lbldtk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTopDiv
            // 
            this.panelTopDiv.Controls.Add(this.panelTool);
            this.panelTopDiv.Controls.Add(this.lblSnip);
            this.panelTopDiv.Controls.Add(this.lbl_DaTiQK);
            this.panelTopDiv.Controls.Add(this.lblBiJi);
            this.panelTopDiv.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopDiv.Location = new System.Drawing.Point(0, 0);
            this.panelTopDiv.Name = "panelTopDiv";
            this.panelTopDiv.Size = new System.Drawing.Size(806, 33);
            this.panelTopDiv.TabIndex = 0;
            // 
            // panelTool
            // 
            this.panelTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTool.Controls.Add(this.lblReadparse);
            this.panelTool.Controls.Add(this.lblSyn);
            this.panelTool.Location = new System.Drawing.Point(621, 0);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(181, 31);
            this.panelTool.TabIndex = 0;
            // 
            // lblReadparse
            // 
            this.lblReadparse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReadparse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReadparse.ForeColor = System.Drawing.Color.White;
            this.lblReadparse.Image = WEBExam.Properties.Resources.LoadLabelBackground();
            this.lblReadparse.Location = new System.Drawing.Point(6, 0);
            this.lblReadparse.Name = "lblReadparse";
            this.lblReadparse.Size = new System.Drawing.Size(83, 29);
            this.lblReadparse.TabIndex = 4;
            this.lblReadparse.Text = "答案解析";
            this.lblReadparse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReadparse.Click += new System.EventHandler(this.ReadparseClick);
            // 
            // lblSyn
            // 
            this.lblSyn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSyn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSyn.ForeColor = System.Drawing.Color.White;
            this.lblSyn.Image = WEBExam.Properties.Resources.LoadLabelBackground();
            this.lblSyn.Location = new System.Drawing.Point(95, 1);
            this.lblSyn.Name = "lblSyn";
            this.lblSyn.Size = new System.Drawing.Size(83, 29);
            this.lblSyn.TabIndex = 3;
            this.lblSyn.Text = "知识同步";
            this.lblSyn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSyn.Click += new System.EventHandler(this.lblSyn_Click);
            // 
            // lblSnip
            // 
            this.lblSnip.ForeColor = System.Drawing.Color.White;
            this.lblSnip.Image = WEBExam.Properties.Resources.LoadLabelBackground();
            this.lblSnip.Location = new System.Drawing.Point(2, 2);
            this.lblSnip.Name = "lblSnip";
            this.lblSnip.Size = new System.Drawing.Size(83, 29);
            this.lblSnip.TabIndex = 0;
            this.lblSnip.Text = "截图上传";
            this.lblSnip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSnip.Visible = false;
            this.lblSnip.Click += new System.EventHandler(this.SnipExam);
            // 
            // lbl_DaTiQK
            // 
            this.lbl_DaTiQK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_DaTiQK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DaTiQK.ForeColor = System.Drawing.Color.White;
            this.lbl_DaTiQK.Image = WEBExam.Properties.Resources.LoadLabelBackground();
            this.lbl_DaTiQK.Location = new System.Drawing.Point(99, 2);
            this.lbl_DaTiQK.Name = "lbl_DaTiQK";
            this.lbl_DaTiQK.Size = new System.Drawing.Size(83, 29);
            this.lbl_DaTiQK.TabIndex = 3;
            this.lbl_DaTiQK.Text = "考生目录";
            this.lbl_DaTiQK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_DaTiQK.Visible = false;
            this.lbl_DaTiQK.Click += new System.EventHandler(this.lbl_DaTiQK_Click);
            // 
            // lblBiJi
            // 
            this.lblBiJi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBiJi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBiJi.ForeColor = System.Drawing.Color.White;
            this.lblBiJi.Image = WEBExam.Properties.Resources.LoadLabelBackground();
            this.lblBiJi.Location = new System.Drawing.Point(536, 0);
            this.lblBiJi.Name = "lblBiJi";
            this.lblBiJi.Size = new System.Drawing.Size(83, 29);
            this.lblBiJi.TabIndex = 3;
            this.lblBiJi.Text = "做题笔记";
            this.lblBiJi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBiJi.Visible = false;
            this.lblBiJi.Click += new System.EventHandler(this.lblBiJi_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(704, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "窗口置顶";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnFolder
            // 
            this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFolder.Location = new System.Drawing.Point(702, 39);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(92, 57);
            this.btnFolder.TabIndex = 3;
            this.btnFolder.Tag = "True";
            this.btnFolder.Text = DaTiKaFrm.Lang.GetText("DaTiKaFrm_lblDTK");
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnStudentFolder_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCheck,
            this.tsmiSubmit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // tsmiCheck
            // 
            this.tsmiCheck.Name = "tsmiCheck";
            this.tsmiCheck.Size = new System.Drawing.Size(124, 22);
            this.tsmiCheck.Text = "检验";
            this.tsmiCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // tsmiSubmit
            // 
            this.tsmiSubmit.Name = "tsmiSubmit";
            this.tsmiSubmit.Size = new System.Drawing.Size(124, 22);
            this.tsmiSubmit.Text = "提交";
            this.tsmiSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // ExamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackgroundImage = WEBExam.Properties.Resources.LoadBitmap35();
            this.ClientSize = new System.Drawing.Size(805, 587);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.btnPan);
            this.Controls.Add(this.btnDuo);
            this.Controls.Add(this.btnDan);
            this.Controls.Add(this.btnAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KaoShiUI";
            this.Text = "考试";
            this.Load += new System.EventHandler(this.KaoShiUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KaoShiUI_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KaoShiUI_FormClosing);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTopDiv.ResumeLayout(false);
            this.panelTool.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ExamBtn btnAll;
        private ExamBtn btnDan;
        private ExamBtn btnDuo;
        private ExamBtn btnPan;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelTopDiv;
        private System.Windows.Forms.Label lblSnip;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label lbldtk;
        private System.Windows.Forms.Label lblReadparse;
        private System.Windows.Forms.Label lbl_DaTiQK;
        private System.Windows.Forms.Label lblBiJi;
        private System.Windows.Forms.Label lblSyn;
        private System.Windows.Forms.Panel panelTool;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiSubmit;
    }
}
