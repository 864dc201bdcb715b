namespace ElmeLix.GUI
{
    partial class FrmManageRptNet
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하면 안 됩니다.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageRptNet));
            this.lbl_bizoutcode = new System.Windows.Forms.Label();
            this.lbl_outproj = new System.Windows.Forms.Label();
            this.lbl_curproj = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.prgWork = new System.Windows.Forms.ToolStripProgressBar();
            this.lbl_bizcurcode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lnkDelOutRpt = new System.Windows.Forms.LinkLabel();
            this.lnkDelOutCustomer = new System.Windows.Forms.LinkLabel();
            this.txtCurProj = new System.Windows.Forms.TextBox();
            this.lnkSelAllCurRpt = new System.Windows.Forms.LinkLabel();
            this.lnkSelAllOutRpt = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.cboOutBiz = new ElmeLix.Control.MultiComboBox();
            this.cboCurBiz = new ElmeLix.Control.MultiComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_bizoutcode
            // 
            this.lbl_bizoutcode.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizoutcode.Location = new System.Drawing.Point(504, 65);
            this.lbl_bizoutcode.Name = "lbl_bizoutcode";
            this.lbl_bizoutcode.Size = new System.Drawing.Size(89, 12);
            this.lbl_bizoutcode.TabIndex = 47;
            this.lbl_bizoutcode.Text = "사업정보";
            this.lbl_bizoutcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_outproj
            // 
            this.lbl_outproj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_outproj.Location = new System.Drawing.Point(483, 33);
            this.lbl_outproj.Name = "lbl_outproj";
            this.lbl_outproj.Size = new System.Drawing.Size(110, 25);
            this.lbl_outproj.TabIndex = 45;
            this.lbl_outproj.Text = "원격 프로젝트\r\n데이터베이스 계정";
            this.lbl_outproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_curproj
            // 
            this.lbl_curproj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_curproj.Location = new System.Drawing.Point(11, 39);
            this.lbl_curproj.Name = "lbl_curproj";
            this.lbl_curproj.Size = new System.Drawing.Size(89, 12);
            this.lbl_curproj.TabIndex = 43;
            this.lbl_curproj.Text = "현재 프로젝트";
            this.lbl_curproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(458, 234);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 26);
            this.label2.TabIndex = 51;
            this.label2.Text = "가져오기";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbExit,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.toolStripLabel1,
            this.prgWork});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(954, 25);
            this.toolStrip1.TabIndex = 42;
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
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripLabel2.Size = new System.Drawing.Size(87, 12);
            this.toolStripLabel2.Text = "toolStripLabel2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = global::ElmeLix.Properties.Resources.ico_trans;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(69, 22);
            this.toolStripLabel1.Text = "진행상태";
            // 
            // prgWork
            // 
            this.prgWork.AutoSize = false;
            this.prgWork.Margin = new System.Windows.Forms.Padding(4, 2, 4, 1);
            this.prgWork.Name = "prgWork";
            this.prgWork.Size = new System.Drawing.Size(244, 15);
            // 
            // lbl_bizcurcode
            // 
            this.lbl_bizcurcode.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizcurcode.Location = new System.Drawing.Point(11, 65);
            this.lbl_bizcurcode.Name = "lbl_bizcurcode";
            this.lbl_bizcurcode.Size = new System.Drawing.Size(89, 12);
            this.lbl_bizcurcode.TabIndex = 40;
            this.lbl_bizcurcode.Text = "사업정보";
            this.lbl_bizcurcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(500, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(442, 486);
            this.panel2.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(11, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 486);
            this.panel1.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(458, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 26);
            this.label1.TabIndex = 50;
            this.label1.Text = "내보내기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnConnect.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnConnect.ForeColor = System.Drawing.Color.Firebrick;
            this.btnConnect.Location = new System.Drawing.Point(807, 32);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(133, 24);
            this.btnConnect.TabIndex = 52;
            this.btnConnect.Text = "인터넷 서버 접속";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnMerge
            // 
            this.btnMerge.BackColor = System.Drawing.SystemColors.Control;
            this.btnMerge.ForeColor = System.Drawing.Color.Firebrick;
            this.btnMerge.Image = global::ElmeLix.Properties.Resources.ico_projin;
            this.btnMerge.Location = new System.Drawing.Point(459, 264);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(34, 34);
            this.btnMerge.TabIndex = 41;
            this.btnMerge.UseVisualStyleBackColor = false;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.SystemColors.Control;
            this.btnExport.ForeColor = System.Drawing.Color.Firebrick;
            this.btnExport.Image = global::ElmeLix.Properties.Resources.ico_projout;
            this.btnExport.Location = new System.Drawing.Point(459, 184);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(34, 34);
            this.btnExport.TabIndex = 49;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lnkDelOutRpt
            // 
            this.lnkDelOutRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkDelOutRpt.Image = global::ElmeLix.Properties.Resources.sico_delete;
            this.lnkDelOutRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkDelOutRpt.LinkColor = System.Drawing.Color.BlueViolet;
            this.lnkDelOutRpt.Location = new System.Drawing.Point(636, 97);
            this.lnkDelOutRpt.Name = "lnkDelOutRpt";
            this.lnkDelOutRpt.Size = new System.Drawing.Size(130, 16);
            this.lnkDelOutRpt.TabIndex = 335;
            this.lnkDelOutRpt.TabStop = true;
            this.lnkDelOutRpt.Text = "  선택 보고서 삭제";
            this.lnkDelOutRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDelOutRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelOutRpt_LinkClicked);
            // 
            // lnkDelOutCustomer
            // 
            this.lnkDelOutCustomer.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkDelOutCustomer.Image = global::ElmeLix.Properties.Resources.sico_delete;
            this.lnkDelOutCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkDelOutCustomer.LinkColor = System.Drawing.Color.BlueViolet;
            this.lnkDelOutCustomer.Location = new System.Drawing.Point(806, 65);
            this.lnkDelOutCustomer.Name = "lnkDelOutCustomer";
            this.lnkDelOutCustomer.Size = new System.Drawing.Size(112, 16);
            this.lnkDelOutCustomer.TabIndex = 334;
            this.lnkDelOutCustomer.TabStop = true;
            this.lnkDelOutCustomer.Text = "  사업정보 삭제";
            this.lnkDelOutCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkDelOutCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelOutBiz_LinkClicked);
            // 
            // txtCurProj
            // 
            this.txtCurProj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurProj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtCurProj.Location = new System.Drawing.Point(107, 35);
            this.txtCurProj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCurProj.Name = "txtCurProj";
            this.txtCurProj.Size = new System.Drawing.Size(200, 21);
            this.txtCurProj.TabIndex = 336;
            // 
            // lnkSelAllCurRpt
            // 
            this.lnkSelAllCurRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkSelAllCurRpt.Image = ((System.Drawing.Image)(resources.GetObject("lnkSelAllCurRpt.Image")));
            this.lnkSelAllCurRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllCurRpt.Location = new System.Drawing.Point(12, 97);
            this.lnkSelAllCurRpt.Name = "lnkSelAllCurRpt";
            this.lnkSelAllCurRpt.Size = new System.Drawing.Size(130, 16);
            this.lnkSelAllCurRpt.TabIndex = 329;
            this.lnkSelAllCurRpt.TabStop = true;
            this.lnkSelAllCurRpt.Text = "  모든 보고서 선택";
            this.lnkSelAllCurRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllCurRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllCurRpt_LinkClicked);
            // 
            // lnkSelAllOutRpt
            // 
            this.lnkSelAllOutRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkSelAllOutRpt.Image = ((System.Drawing.Image)(resources.GetObject("lnkSelAllOutRpt.Image")));
            this.lnkSelAllOutRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllOutRpt.Location = new System.Drawing.Point(501, 97);
            this.lnkSelAllOutRpt.Name = "lnkSelAllOutRpt";
            this.lnkSelAllOutRpt.Size = new System.Drawing.Size(130, 16);
            this.lnkSelAllOutRpt.TabIndex = 330;
            this.lnkSelAllOutRpt.TabStop = true;
            this.lnkSelAllOutRpt.Text = "  모든 보고서 선택";
            this.lnkSelAllOutRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllOutRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllOutRpt_LinkClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(807, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 11);
            this.label3.TabIndex = 337;
            this.label3.Text = "(하위보고서도 삭제됨)";
            // 
            // txtDBName
            // 
            this.txtDBName.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtDBName.Location = new System.Drawing.Point(599, 34);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.ReadOnly = true;
            this.txtDBName.Size = new System.Drawing.Size(200, 21);
            this.txtDBName.TabIndex = 338;
            // 
            // cboOutBiz
            // 
            this.cboOutBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboOutBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboOutBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboOutBiz.FormattingEnabled = true;
            this.cboOutBiz.ItemHeight = 15;
            this.cboOutBiz.Location = new System.Drawing.Point(599, 60);
            this.cboOutBiz.MaxColCnt = 7;
            this.cboOutBiz.MaxDropDownItems = 10;
            this.cboOutBiz.Name = "cboOutBiz";
            this.cboOutBiz.Size = new System.Drawing.Size(200, 21);
            this.cboOutBiz.TabIndex = 39;
            this.cboOutBiz.SelectedIndexChanged += new System.EventHandler(this.cboOutBiz_SelectedIndexChanged);
            // 
            // cboCurBiz
            // 
            this.cboCurBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboCurBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboCurBiz.FormattingEnabled = true;
            this.cboCurBiz.ItemHeight = 15;
            this.cboCurBiz.Location = new System.Drawing.Point(107, 61);
            this.cboCurBiz.MaxColCnt = 7;
            this.cboCurBiz.MaxDropDownItems = 10;
            this.cboCurBiz.Name = "cboCurBiz";
            this.cboCurBiz.Size = new System.Drawing.Size(200, 21);
            this.cboCurBiz.TabIndex = 38;
            this.cboCurBiz.SelectedIndexChanged += new System.EventHandler(this.cboCurBiz_SelectedIndexChanged);
            // 
            // FrmManageRptNet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(954, 614);
            this.Controls.Add(this.txtDBName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCurProj);
            this.Controls.Add(this.lnkDelOutRpt);
            this.Controls.Add(this.lnkDelOutCustomer);
            this.Controls.Add(this.lnkSelAllOutRpt);
            this.Controls.Add(this.lnkSelAllCurRpt);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lbl_bizoutcode);
            this.Controls.Add(this.lbl_outproj);
            this.Controls.Add(this.lbl_curproj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cboOutBiz);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lbl_bizcurcode);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cboCurBiz);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmManageRptNet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "프로젝트 내보내기/합치기 (인터넷)";
            this.Load += new System.EventHandler(this.FrmManageRptNet_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmManageRptNet_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_bizoutcode;
        private System.Windows.Forms.Label lbl_outproj;
        private System.Windows.Forms.Label lbl_curproj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnExport;
        private Control.MultiComboBox cboOutBiz;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.Label lbl_bizcurcode;
        private System.Windows.Forms.Panel panel2;
        private Control.MultiComboBox cboCurBiz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.LinkLabel lnkDelOutRpt;
        private System.Windows.Forms.LinkLabel lnkDelOutCustomer;
        private System.Windows.Forms.TextBox txtCurProj;
        private System.Windows.Forms.LinkLabel lnkSelAllCurRpt;
        private System.Windows.Forms.LinkLabel lnkSelAllOutRpt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDBName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripProgressBar prgWork;
    }
}
