namespace ElmeLix.GUI
{
    partial class FrmPrintCDLabel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCD = new System.Windows.Forms.ComboBox();
            this.btnPreviewPage = new System.Windows.Forms.Button();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(624, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboBiz);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboCD);
            this.groupBox1.Controls.Add(this.btnPreviewPage);
            this.groupBox1.Controls.Add(this.btnPrintPage);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 90);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "출력범위 설정";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "사업정보 :";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(90, 24);
            this.cboBiz.MaxColCnt = 5;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(160, 21);
            this.cboBiz.TabIndex = 1;
            this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "CD번호 :";
            // 
            // cboCD
            // 
            this.cboCD.BackColor = System.Drawing.Color.LightYellow;
            this.cboCD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCD.FormattingEnabled = true;
            this.cboCD.Location = new System.Drawing.Point(345, 24);
            this.cboCD.Name = "cboCD";
            this.cboCD.Size = new System.Drawing.Size(160, 20);
            this.cboCD.TabIndex = 3;
            // 
            // btnPreviewPage
            // 
            this.btnPreviewPage.Image = global::ElmeLix.Properties.Resources.ico_doc;
            this.btnPreviewPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreviewPage.Location = new System.Drawing.Point(90, 54);
            this.btnPreviewPage.Name = "btnPreviewPage";
            this.btnPreviewPage.Size = new System.Drawing.Size(160, 26);
            this.btnPreviewPage.TabIndex = 4;
            this.btnPreviewPage.Text = " 미리 보기";
            this.btnPreviewPage.Click += new System.EventHandler(this.btnPreviewPage_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.Image = global::ElmeLix.Properties.Resources.ico_printdata;
            this.btnPrintPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintPage.Location = new System.Drawing.Point(345, 54);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(160, 26);
            this.btnPrintPage.TabIndex = 5;
            this.btnPrintPage.Text = " 라벨 출력";
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // FrmPrintCDLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(624, 136);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FrmPrintCDLabel";
            this.Text = "CD-ROM 라벨";
            this.Load += new System.EventHandler(this.FrmPrintCDLabel_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCD;
        private System.Windows.Forms.Button btnPreviewPage;
        private System.Windows.Forms.Button btnPrintPage;
    }
}
