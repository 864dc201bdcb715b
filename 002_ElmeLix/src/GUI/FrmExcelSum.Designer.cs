namespace ElmeLix.GUI
{
    partial class FrmExcelSum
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExcelSum));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboRptSort2 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cboDrainType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsmiHelpSite = new System.Windows.Forms.ToolStripButton();
            this.gbSDefect = new System.Windows.Forms.GroupBox();
            this.chkDefectAll = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect = new System.Windows.Forms.CheckedListBox();
            this.gbMDefect = new System.Windows.Forms.GroupBox();
            this.chkDefectAll2 = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect2 = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDefectAll3 = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect3 = new System.Windows.Forms.CheckedListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkDefectAll4 = new System.Windows.Forms.CheckBox();
            this.chkLbxDefect4 = new System.Windows.Forms.CheckedListBox();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gbSDefect.SuspendLayout();
            this.gbMDefect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboRptSort2);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.cboDrainType);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Controls.Add(this.btnPrintPage);
            this.groupBox2.Controls.Add(this.cboStart);
            this.groupBox2.Controls.Add(this.cboEnd);
            this.groupBox2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(15, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(715, 158);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "출력범위 설정";
            // 
            // cboRptSort2
            // 
            this.cboRptSort2.AutoCompleteCustomSource.AddRange(new string[] {
            "분구",
            "조사일자",
            "구역별",
            "일자별",
            "지자체별로"});
            this.cboRptSort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRptSort2.FormattingEnabled = true;
            this.cboRptSort2.Items.AddRange(new object[] {
            "보고서번호(기본)",
            "배수분구",
            "조사일자",
            "배수구역",
            "시,도"});
            this.cboRptSort2.Location = new System.Drawing.Point(541, 34);
            this.cboRptSort2.Name = "cboRptSort2";
            this.cboRptSort2.Size = new System.Drawing.Size(140, 20);
            this.cboRptSort2.TabIndex = 34;
            this.cboRptSort2.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort2_SelectionChangeCommitted);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label17.Location = new System.Drawing.Point(474, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "출력순서 :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(293, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "배수방식 :";
            // 
            // cboDrainType
            // 
            this.cboDrainType.FormattingEnabled = true;
            this.cboDrainType.Items.AddRange(new object[] {
            "전체",
            "오수",
            "우수",
            "합류"});
            this.cboDrainType.Location = new System.Drawing.Point(359, 32);
            this.cboDrainType.Name = "cboDrainType";
            this.cboDrainType.Size = new System.Drawing.Size(100, 20);
            this.cboDrainType.TabIndex = 27;
            this.cboDrainType.SelectionChangeCommitted += new System.EventHandler(this.cboDrainType_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(28, 69);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "보고서 범위 :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(44, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "사업정보 :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(484, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "까지";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(275, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "부터";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(109, 32);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(160, 21);
            this.cboBiz.TabIndex = 1;
            this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPrintPage.ForeColor = System.Drawing.Color.Firebrick;
            this.btnPrintPage.Image = global::ElmeLix.Properties.Resources.ico_outexcel;
            this.btnPrintPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintPage.Location = new System.Drawing.Point(175, 109);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(365, 28);
            this.btnPrintPage.TabIndex = 22;
            this.btnPrintPage.Text = "  집계표 출력 (엑셀 파일)";
            this.btnPrintPage.UseVisualStyleBackColor = false;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.FormattingEnabled = true;
            this.cboStart.Location = new System.Drawing.Point(109, 65);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(160, 20);
            this.cboStart.TabIndex = 0;
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Location = new System.Drawing.Point(318, 65);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(160, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpSite,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(744, 25);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsmiHelpSite
            // 
            this.tsmiHelpSite.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsmiHelpSite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiHelpSite.Name = "tsmiHelpSite";
            this.tsmiHelpSite.Size = new System.Drawing.Size(61, 22);
            this.tsmiHelpSite.Text = "도움말";
            this.tsmiHelpSite.Click += new System.EventHandler(this.tsmiHelpSite_Click);
            // 
            // gbSDefect
            // 
            this.gbSDefect.Controls.Add(this.chkDefectAll);
            this.gbSDefect.Controls.Add(this.chkLbxDefect);
            this.gbSDefect.Location = new System.Drawing.Point(15, 208);
            this.gbSDefect.Name = "gbSDefect";
            this.gbSDefect.Size = new System.Drawing.Size(170, 294);
            this.gbSDefect.TabIndex = 27;
            this.gbSDefect.TabStop = false;
            this.gbSDefect.Text = "구조적 내부 결함";
            // 
            // chkDefectAll
            // 
            this.chkDefectAll.AutoSize = true;
            this.chkDefectAll.Checked = true;
            this.chkDefectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll.Location = new System.Drawing.Point(17, 27);
            this.chkDefectAll.Name = "chkDefectAll";
            this.chkDefectAll.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll.TabIndex = 1;
            this.chkDefectAll.Text = "모두 선택";
            this.chkDefectAll.UseVisualStyleBackColor = true;
            this.chkDefectAll.CheckedChanged += new System.EventHandler(this.chkDefectAll_CheckedChanged);
            // 
            // chkLbxDefect
            // 
            this.chkLbxDefect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect.FormattingEnabled = true;
            this.chkLbxDefect.Location = new System.Drawing.Point(15, 50);
            this.chkLbxDefect.Name = "chkLbxDefect";
            this.chkLbxDefect.Size = new System.Drawing.Size(140, 226);
            this.chkLbxDefect.TabIndex = 0;
            // 
            // gbMDefect
            // 
            this.gbMDefect.Controls.Add(this.chkDefectAll2);
            this.gbMDefect.Controls.Add(this.chkLbxDefect2);
            this.gbMDefect.Location = new System.Drawing.Point(197, 208);
            this.gbMDefect.Name = "gbMDefect";
            this.gbMDefect.Size = new System.Drawing.Size(170, 294);
            this.gbMDefect.TabIndex = 28;
            this.gbMDefect.TabStop = false;
            this.gbMDefect.Text = "운영적 내부 결함";
            // 
            // chkDefectAll2
            // 
            this.chkDefectAll2.AutoSize = true;
            this.chkDefectAll2.Checked = true;
            this.chkDefectAll2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll2.Location = new System.Drawing.Point(17, 27);
            this.chkDefectAll2.Name = "chkDefectAll2";
            this.chkDefectAll2.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll2.TabIndex = 2;
            this.chkDefectAll2.Text = "모두 선택";
            this.chkDefectAll2.UseVisualStyleBackColor = true;
            this.chkDefectAll2.CheckedChanged += new System.EventHandler(this.chkDefectAll2_CheckedChanged);
            // 
            // chkLbxDefect2
            // 
            this.chkLbxDefect2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect2.FormattingEnabled = true;
            this.chkLbxDefect2.Location = new System.Drawing.Point(15, 50);
            this.chkLbxDefect2.Name = "chkLbxDefect2";
            this.chkLbxDefect2.Size = new System.Drawing.Size(140, 226);
            this.chkLbxDefect2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDefectAll3);
            this.groupBox1.Controls.Add(this.chkLbxDefect3);
            this.groupBox1.Location = new System.Drawing.Point(378, 208);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 294);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "하수관거 결함 상태";
            // 
            // chkDefectAll3
            // 
            this.chkDefectAll3.AutoSize = true;
            this.chkDefectAll3.Checked = true;
            this.chkDefectAll3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll3.Location = new System.Drawing.Point(17, 28);
            this.chkDefectAll3.Name = "chkDefectAll3";
            this.chkDefectAll3.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll3.TabIndex = 2;
            this.chkDefectAll3.Text = "모두 선택";
            this.chkDefectAll3.UseVisualStyleBackColor = true;
            this.chkDefectAll3.CheckedChanged += new System.EventHandler(this.chkDefectAll3_CheckedChanged);
            // 
            // chkLbxDefect3
            // 
            this.chkLbxDefect3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect3.FormattingEnabled = true;
            this.chkLbxDefect3.Location = new System.Drawing.Point(15, 50);
            this.chkLbxDefect3.Name = "chkLbxDefect3";
            this.chkLbxDefect3.Size = new System.Drawing.Size(140, 226);
            this.chkLbxDefect3.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkDefectAll4);
            this.groupBox3.Controls.Add(this.chkLbxDefect4);
            this.groupBox3.Location = new System.Drawing.Point(560, 207);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(170, 294);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "구조 및 운영적 결함";
            // 
            // chkDefectAll4
            // 
            this.chkDefectAll4.AutoSize = true;
            this.chkDefectAll4.Checked = true;
            this.chkDefectAll4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefectAll4.Location = new System.Drawing.Point(17, 28);
            this.chkDefectAll4.Name = "chkDefectAll4";
            this.chkDefectAll4.Size = new System.Drawing.Size(76, 16);
            this.chkDefectAll4.TabIndex = 2;
            this.chkDefectAll4.Text = "모두 선택";
            this.chkDefectAll4.UseVisualStyleBackColor = true;
            // 
            // chkLbxDefect4
            // 
            this.chkLbxDefect4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkLbxDefect4.FormattingEnabled = true;
            this.chkLbxDefect4.Location = new System.Drawing.Point(15, 50);
            this.chkLbxDefect4.Name = "chkLbxDefect4";
            this.chkLbxDefect4.Size = new System.Drawing.Size(140, 226);
            this.chkLbxDefect4.TabIndex = 1;
            // 
            // FrmExcelSum
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(744, 516);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbMDefect);
            this.Controls.Add(this.gbSDefect);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmExcelSum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "하수관거 조사 집계표 - 엑셀 출력";
            this.Load += new System.EventHandler(this.FrmExcelSum_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbSDefect.ResumeLayout(false);
            this.gbSDefect.PerformLayout();
            this.gbMDefect.ResumeLayout(false);
            this.gbMDefect.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private System.Windows.Forms.ToolStripButton tsmiHelpSite;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ComboBox cboEnd;
        private System.Windows.Forms.ComboBox cboStart;
        private System.Windows.Forms.Button btnPrintPage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboDrainType;
        private System.Windows.Forms.GroupBox gbSDefect;
        private System.Windows.Forms.CheckedListBox chkLbxDefect;
        private System.Windows.Forms.GroupBox gbMDefect;
        private System.Windows.Forms.CheckedListBox chkLbxDefect2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox chkLbxDefect3;
        private System.Windows.Forms.CheckBox chkDefectAll;
        private System.Windows.Forms.CheckBox chkDefectAll2;
        private System.Windows.Forms.CheckBox chkDefectAll3;
        private System.Windows.Forms.ComboBox cboRptSort2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkDefectAll4;
        private System.Windows.Forms.CheckedListBox chkLbxDefect4;
    }
}
