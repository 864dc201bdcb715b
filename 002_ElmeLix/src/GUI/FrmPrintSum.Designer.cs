namespace ElmeLix.GUI
{
    partial class FrmPrintSum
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintSum));
            this.btnPreviewPage = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPageStyle = new System.Windows.Forms.ComboBox();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.btnSetupPage = new System.Windows.Forms.Button();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cboRptSort2 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboRptSort = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cboDrainType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grbDefects = new System.Windows.Forms.GroupBox();
            this.chkDefect0 = new System.Windows.Forms.CheckBox();
            this.chkDefect1 = new System.Windows.Forms.CheckBox();
            this.chkDefect2 = new System.Windows.Forms.CheckBox();
            this.chkDefect3 = new System.Windows.Forms.CheckBox();
            this.chkDefect4 = new System.Windows.Forms.CheckBox();
            this.chkDefect5 = new System.Windows.Forms.CheckBox();
            this.chkDefect6 = new System.Windows.Forms.CheckBox();
            this.chkDefect7 = new System.Windows.Forms.CheckBox();
            this.chkDefect8 = new System.Windows.Forms.CheckBox();
            this.chkDefect9 = new System.Windows.Forms.CheckBox();
            this.chkDefect10 = new System.Windows.Forms.CheckBox();
            this.chkDefect11 = new System.Windows.Forms.CheckBox();
            this.chkDefect12 = new System.Windows.Forms.CheckBox();
            this.chkDefect13 = new System.Windows.Forms.CheckBox();
            this.chkDefect14 = new System.Windows.Forms.CheckBox();
            this.chkDefect15 = new System.Windows.Forms.CheckBox();
            this.chkDefect16 = new System.Windows.Forms.CheckBox();
            this.chkDefect17 = new System.Windows.Forms.CheckBox();
            this.lblDefect0 = new System.Windows.Forms.Label();
            this.lblDefect1 = new System.Windows.Forms.Label();
            this.lblDefect2 = new System.Windows.Forms.Label();
            this.lblDefect3 = new System.Windows.Forms.Label();
            this.lblDefect4 = new System.Windows.Forms.Label();
            this.lblDefect5 = new System.Windows.Forms.Label();
            this.lblDefect6 = new System.Windows.Forms.Label();
            this.lblDefect7 = new System.Windows.Forms.Label();
            this.lblDefect8 = new System.Windows.Forms.Label();
            this.lblDefect9 = new System.Windows.Forms.Label();
            this.lblDefect10 = new System.Windows.Forms.Label();
            this.lblDefect11 = new System.Windows.Forms.Label();
            this.lblDefect12 = new System.Windows.Forms.Label();
            this.lblDefect13 = new System.Windows.Forms.Label();
            this.lblDefect14 = new System.Windows.Forms.Label();
            this.lblDefect15 = new System.Windows.Forms.Label();
            this.lblDefect16 = new System.Windows.Forms.Label();
            this.lblDefect17 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkTelephone = new System.Windows.Forms.CheckBox();
            this.chkAddr = new System.Windows.Forms.CheckBox();
            this.chkCustomer = new System.Windows.Forms.CheckBox();
            this.chkCustomerID = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblFontLogo = new System.Windows.Forms.Label();
            this.btnSelFontLogo = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.txtLogoStr = new System.Windows.Forms.TextBox();
            this.btnSelLogo = new System.Windows.Forms.Button();
            this.rbLogo1 = new System.Windows.Forms.RadioButton();
            this.rbLogo2 = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblFontCoverTitle = new System.Windows.Forms.Label();
            this.btnSelFontCoverTitle = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCoverTitle = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblFontTitle = new System.Windows.Forms.Label();
            this.btnSelFontTitle = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnSelFontFore = new System.Windows.Forms.Button();
            this.lblFontFore = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.nmJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nmImgScale = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImgType = new System.Windows.Forms.ComboBox();
            this.rbTypeImg = new System.Windows.Forms.RadioButton();
            this.rbTypePrinter = new System.Windows.Forms.RadioButton();
            this.groupBox3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grbDefects.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreviewPage
            // 
            this.btnPreviewPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPreviewPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPreviewPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPreviewPage.Location = new System.Drawing.Point(493, 63);
            this.btnPreviewPage.Name = "btnPreviewPage";
            this.btnPreviewPage.Size = new System.Drawing.Size(169, 25);
            this.btnPreviewPage.TabIndex = 15;
            this.btnPreviewPage.Text = "미리보기";
            this.btnPreviewPage.UseVisualStyleBackColor = false;
            this.btnPreviewPage.Click += new System.EventHandler(this.btnPreviewPage_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboPageStyle);
            this.groupBox3.Location = new System.Drawing.Point(14, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(286, 54);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "보고서양식";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "형태로 출력";
            // 
            // cboPageStyle
            // 
            this.cboPageStyle.FormattingEnabled = true;
            this.cboPageStyle.Items.AddRange(new object[] {
            "가로양식",
            "세로양식"});
            this.cboPageStyle.Location = new System.Drawing.Point(19, 21);
            this.cboPageStyle.Name = "cboPageStyle";
            this.cboPageStyle.Size = new System.Drawing.Size(134, 20);
            this.cboPageStyle.TabIndex = 13;
            this.cboPageStyle.SelectedIndexChanged += new System.EventHandler(this.cboPageStyle_SelectedIndexChanged);
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Location = new System.Drawing.Point(295, 56);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(148, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.Location = new System.Drawing.Point(105, 56);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(148, 20);
            this.cboStart.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(674, 25);
            this.toolStrip1.TabIndex = 21;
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
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new System.Drawing.Point(493, 91);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new System.Drawing.Size(169, 25);
            this.btnSetupPage.TabIndex = 22;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrintPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPrintPage.ForeColor = System.Drawing.Color.Firebrick;
            this.btnPrintPage.Image = global::ElmeLix.Properties.Resources.ico_printdata;
            this.btnPrintPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintPage.Location = new System.Drawing.Point(493, 35);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(169, 25);
            this.btnPrintPage.TabIndex = 23;
            this.btnPrintPage.Text = "출력/인쇄";
            this.btnPrintPage.UseVisualStyleBackColor = false;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 127);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(652, 353);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cboRptSort2);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.cboRptSort);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.cboDrainType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cboBiz);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.cboEnd);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cboStart);
            this.tabPage1.Controls.Add(this.grbDefects);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(644, 327);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "출력범위 설정";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cboRptSort2
            // 
            this.cboRptSort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRptSort2.FormattingEnabled = true;
            this.cboRptSort2.Items.AddRange(new object[] {
            "배수분구",
            "조사일자",
            "배수구역",
            "시,도"});
            this.cboRptSort2.Location = new System.Drawing.Point(527, 26);
            this.cboRptSort2.Name = "cboRptSort2";
            this.cboRptSort2.Size = new System.Drawing.Size(100, 20);
            this.cboRptSort2.TabIndex = 32;
            this.cboRptSort2.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort_SelectionChangeCommitted);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label17.Location = new System.Drawing.Point(285, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 12);
            this.label17.TabIndex = 31;
            this.label17.Text = "정렬순서 :";
            // 
            // cboRptSort
            // 
            this.cboRptSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRptSort.FormattingEnabled = true;
            this.cboRptSort.Items.AddRange(new object[] {
            "입력순서",
            "보고서번호",
            "관로번호"});
            this.cboRptSort.Location = new System.Drawing.Point(352, 26);
            this.cboRptSort.Name = "cboRptSort";
            this.cboRptSort.Size = new System.Drawing.Size(100, 20);
            this.cboRptSort.TabIndex = 30;
            this.cboRptSort.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort_SelectionChangeCommitted);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label16.Location = new System.Drawing.Point(462, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(61, 12);
            this.label16.TabIndex = 29;
            this.label16.Text = "출력순서 :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(498, 60);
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
            this.cboDrainType.Location = new System.Drawing.Point(563, 56);
            this.cboDrainType.Name = "cboDrainType";
            this.cboDrainType.Size = new System.Drawing.Size(64, 20);
            this.cboDrainType.TabIndex = 27;
            this.cboDrainType.SelectionChangeCommitted += new System.EventHandler(this.cboDrainType_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(448, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "까지";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(259, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "부터";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(105, 25);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(148, 21);
            this.cboBiz.TabIndex = 1;
            this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(25, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 24;
            this.label14.Text = "보고서 범위 :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(40, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "사업정보 :";
            // 
            // grbDefects
            // 
            this.grbDefects.Controls.Add(this.chkDefect0);
            this.grbDefects.Controls.Add(this.chkDefect1);
            this.grbDefects.Controls.Add(this.chkDefect2);
            this.grbDefects.Controls.Add(this.chkDefect3);
            this.grbDefects.Controls.Add(this.chkDefect4);
            this.grbDefects.Controls.Add(this.chkDefect5);
            this.grbDefects.Controls.Add(this.chkDefect6);
            this.grbDefects.Controls.Add(this.chkDefect7);
            this.grbDefects.Controls.Add(this.chkDefect8);
            this.grbDefects.Controls.Add(this.chkDefect9);
            this.grbDefects.Controls.Add(this.chkDefect10);
            this.grbDefects.Controls.Add(this.chkDefect11);
            this.grbDefects.Controls.Add(this.chkDefect12);
            this.grbDefects.Controls.Add(this.chkDefect13);
            this.grbDefects.Controls.Add(this.chkDefect14);
            this.grbDefects.Controls.Add(this.chkDefect15);
            this.grbDefects.Controls.Add(this.chkDefect16);
            this.grbDefects.Controls.Add(this.chkDefect17);
            this.grbDefects.Controls.Add(this.lblDefect0);
            this.grbDefects.Controls.Add(this.lblDefect1);
            this.grbDefects.Controls.Add(this.lblDefect2);
            this.grbDefects.Controls.Add(this.lblDefect3);
            this.grbDefects.Controls.Add(this.lblDefect4);
            this.grbDefects.Controls.Add(this.lblDefect5);
            this.grbDefects.Controls.Add(this.lblDefect6);
            this.grbDefects.Controls.Add(this.lblDefect7);
            this.grbDefects.Controls.Add(this.lblDefect8);
            this.grbDefects.Controls.Add(this.lblDefect9);
            this.grbDefects.Controls.Add(this.lblDefect10);
            this.grbDefects.Controls.Add(this.lblDefect11);
            this.grbDefects.Controls.Add(this.lblDefect12);
            this.grbDefects.Controls.Add(this.lblDefect13);
            this.grbDefects.Controls.Add(this.lblDefect14);
            this.grbDefects.Controls.Add(this.lblDefect15);
            this.grbDefects.Controls.Add(this.lblDefect16);
            this.grbDefects.Controls.Add(this.lblDefect17);
            this.grbDefects.Location = new System.Drawing.Point(17, 105);
            this.grbDefects.Name = "grbDefects";
            this.grbDefects.Size = new System.Drawing.Size(611, 202);
            this.grbDefects.TabIndex = 19;
            this.grbDefects.TabStop = false;
            this.grbDefects.Text = "집계할 이상항목";
            // 
            // chkDefect0
            // 
            this.chkDefect0.AutoSize = true;
            this.chkDefect0.Checked = true;
            this.chkDefect0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect0.Enabled = false;
            this.chkDefect0.Location = new System.Drawing.Point(48, 38);
            this.chkDefect0.Name = "chkDefect0";
            this.chkDefect0.Size = new System.Drawing.Size(96, 16);
            this.chkDefect0.TabIndex = 0;
            this.chkDefect0.Text = "맨홀뚜껑파손";
            this.chkDefect0.UseVisualStyleBackColor = true;
            // 
            // chkDefect1
            // 
            this.chkDefect1.AutoSize = true;
            this.chkDefect1.Checked = true;
            this.chkDefect1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect1.Enabled = false;
            this.chkDefect1.Location = new System.Drawing.Point(48, 61);
            this.chkDefect1.Name = "chkDefect1";
            this.chkDefect1.Size = new System.Drawing.Size(96, 16);
            this.chkDefect1.TabIndex = 1;
            this.chkDefect1.Text = "맨홀연결파손";
            this.chkDefect1.UseVisualStyleBackColor = true;
            // 
            // chkDefect2
            // 
            this.chkDefect2.AutoSize = true;
            this.chkDefect2.Checked = true;
            this.chkDefect2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect2.Enabled = false;
            this.chkDefect2.Location = new System.Drawing.Point(48, 83);
            this.chkDefect2.Name = "chkDefect2";
            this.chkDefect2.Size = new System.Drawing.Size(84, 16);
            this.chkDefect2.TabIndex = 2;
            this.chkDefect2.Text = "연결관돌출";
            this.chkDefect2.UseVisualStyleBackColor = true;
            // 
            // chkDefect3
            // 
            this.chkDefect3.AutoSize = true;
            this.chkDefect3.Checked = true;
            this.chkDefect3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect3.Enabled = false;
            this.chkDefect3.Location = new System.Drawing.Point(48, 105);
            this.chkDefect3.Name = "chkDefect3";
            this.chkDefect3.Size = new System.Drawing.Size(96, 16);
            this.chkDefect3.TabIndex = 3;
            this.chkDefect3.Text = "연결관접합부";
            this.chkDefect3.UseVisualStyleBackColor = true;
            // 
            // chkDefect4
            // 
            this.chkDefect4.AutoSize = true;
            this.chkDefect4.Checked = true;
            this.chkDefect4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect4.Enabled = false;
            this.chkDefect4.Location = new System.Drawing.Point(48, 127);
            this.chkDefect4.Name = "chkDefect4";
            this.chkDefect4.Size = new System.Drawing.Size(60, 16);
            this.chkDefect4.TabIndex = 4;
            this.chkDefect4.Text = "이음부";
            this.chkDefect4.UseVisualStyleBackColor = true;
            // 
            // chkDefect5
            // 
            this.chkDefect5.AutoSize = true;
            this.chkDefect5.Checked = true;
            this.chkDefect5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect5.Enabled = false;
            this.chkDefect5.Location = new System.Drawing.Point(48, 150);
            this.chkDefect5.Name = "chkDefect5";
            this.chkDefect5.Size = new System.Drawing.Size(60, 16);
            this.chkDefect5.TabIndex = 23;
            this.chkDefect5.Text = "침입수";
            this.chkDefect5.UseVisualStyleBackColor = true;
            // 
            // chkDefect6
            // 
            this.chkDefect6.AutoSize = true;
            this.chkDefect6.Checked = true;
            this.chkDefect6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect6.Location = new System.Drawing.Point(230, 38);
            this.chkDefect6.Name = "chkDefect6";
            this.chkDefect6.Size = new System.Drawing.Size(60, 16);
            this.chkDefect6.TabIndex = 29;
            this.chkDefect6.Text = "유출수";
            this.chkDefect6.UseVisualStyleBackColor = true;
            // 
            // chkDefect7
            // 
            this.chkDefect7.AutoSize = true;
            this.chkDefect7.Checked = true;
            this.chkDefect7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect7.Location = new System.Drawing.Point(230, 61);
            this.chkDefect7.Name = "chkDefect7";
            this.chkDefect7.Size = new System.Drawing.Size(48, 16);
            this.chkDefect7.TabIndex = 30;
            this.chkDefect7.Text = "부식";
            this.chkDefect7.UseVisualStyleBackColor = true;
            // 
            // chkDefect8
            // 
            this.chkDefect8.AutoSize = true;
            this.chkDefect8.Checked = true;
            this.chkDefect8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect8.Location = new System.Drawing.Point(230, 83);
            this.chkDefect8.Name = "chkDefect8";
            this.chkDefect8.Size = new System.Drawing.Size(96, 16);
            this.chkDefect8.TabIndex = 31;
            this.chkDefect8.Text = "관파손및크랙";
            this.chkDefect8.UseVisualStyleBackColor = true;
            // 
            // chkDefect9
            // 
            this.chkDefect9.AutoSize = true;
            this.chkDefect9.Checked = true;
            this.chkDefect9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect9.Location = new System.Drawing.Point(230, 105);
            this.chkDefect9.Name = "chkDefect9";
            this.chkDefect9.Size = new System.Drawing.Size(60, 16);
            this.chkDefect9.TabIndex = 32;
            this.chkDefect9.Text = "곡관로";
            this.chkDefect9.UseVisualStyleBackColor = true;
            // 
            // chkDefect10
            // 
            this.chkDefect10.AutoSize = true;
            this.chkDefect10.Checked = true;
            this.chkDefect10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect10.Location = new System.Drawing.Point(230, 127);
            this.chkDefect10.Name = "chkDefect10";
            this.chkDefect10.Size = new System.Drawing.Size(60, 16);
            this.chkDefect10.TabIndex = 33;
            this.chkDefect10.Text = "관침하";
            this.chkDefect10.UseVisualStyleBackColor = true;
            // 
            // chkDefect11
            // 
            this.chkDefect11.AutoSize = true;
            this.chkDefect11.Checked = true;
            this.chkDefect11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect11.Location = new System.Drawing.Point(230, 150);
            this.chkDefect11.Name = "chkDefect11";
            this.chkDefect11.Size = new System.Drawing.Size(60, 16);
            this.chkDefect11.TabIndex = 39;
            this.chkDefect11.Text = "관구배";
            this.chkDefect11.UseVisualStyleBackColor = true;
            // 
            // chkDefect12
            // 
            this.chkDefect12.AutoSize = true;
            this.chkDefect12.Checked = true;
            this.chkDefect12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect12.Location = new System.Drawing.Point(411, 38);
            this.chkDefect12.Name = "chkDefect12";
            this.chkDefect12.Size = new System.Drawing.Size(72, 16);
            this.chkDefect12.TabIndex = 41;
            this.chkDefect12.Text = "타관통과";
            this.chkDefect12.UseVisualStyleBackColor = true;
            // 
            // chkDefect13
            // 
            this.chkDefect13.AutoSize = true;
            this.chkDefect13.Checked = true;
            this.chkDefect13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect13.Location = new System.Drawing.Point(411, 61);
            this.chkDefect13.Name = "chkDefect13";
            this.chkDefect13.Size = new System.Drawing.Size(48, 16);
            this.chkDefect13.TabIndex = 42;
            this.chkDefect13.Text = "폐유";
            this.chkDefect13.UseVisualStyleBackColor = true;
            // 
            // chkDefect14
            // 
            this.chkDefect14.AutoSize = true;
            this.chkDefect14.Checked = true;
            this.chkDefect14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect14.Location = new System.Drawing.Point(411, 83);
            this.chkDefect14.Name = "chkDefect14";
            this.chkDefect14.Size = new System.Drawing.Size(72, 16);
            this.chkDefect14.TabIndex = 43;
            this.chkDefect14.Text = "모르타르";
            this.chkDefect14.UseVisualStyleBackColor = true;
            // 
            // chkDefect15
            // 
            this.chkDefect15.AutoSize = true;
            this.chkDefect15.Checked = true;
            this.chkDefect15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect15.Location = new System.Drawing.Point(411, 105);
            this.chkDefect15.Name = "chkDefect15";
            this.chkDefect15.Size = new System.Drawing.Size(72, 16);
            this.chkDefect15.TabIndex = 44;
            this.chkDefect15.Text = "토사퇴적";
            this.chkDefect15.UseVisualStyleBackColor = true;
            // 
            // chkDefect16
            // 
            this.chkDefect16.AutoSize = true;
            this.chkDefect16.Checked = true;
            this.chkDefect16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect16.Location = new System.Drawing.Point(411, 127);
            this.chkDefect16.Name = "chkDefect16";
            this.chkDefect16.Size = new System.Drawing.Size(48, 16);
            this.chkDefect16.TabIndex = 45;
            this.chkDefect16.Text = "기타";
            this.chkDefect16.UseVisualStyleBackColor = true;
            // 
            // chkDefect17
            // 
            this.chkDefect17.AutoSize = true;
            this.chkDefect17.Checked = true;
            this.chkDefect17.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefect17.Location = new System.Drawing.Point(411, 150);
            this.chkDefect17.Name = "chkDefect17";
            this.chkDefect17.Size = new System.Drawing.Size(60, 16);
            this.chkDefect17.TabIndex = 51;
            this.chkDefect17.Text = "관변형";
            this.chkDefect17.UseVisualStyleBackColor = true;
            // 
            // lblDefect0
            // 
            this.lblDefect0.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect0.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect0.Location = new System.Drawing.Point(151, 38);
            this.lblDefect0.Name = "lblDefect0";
            this.lblDefect0.Size = new System.Drawing.Size(30, 16);
            this.lblDefect0.TabIndex = 18;
            this.lblDefect0.Text = "0";
            this.lblDefect0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect1
            // 
            this.lblDefect1.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect1.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect1.Location = new System.Drawing.Point(151, 60);
            this.lblDefect1.Name = "lblDefect1";
            this.lblDefect1.Size = new System.Drawing.Size(30, 16);
            this.lblDefect1.TabIndex = 19;
            this.lblDefect1.Text = "0";
            this.lblDefect1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect2
            // 
            this.lblDefect2.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect2.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect2.Location = new System.Drawing.Point(151, 82);
            this.lblDefect2.Name = "lblDefect2";
            this.lblDefect2.Size = new System.Drawing.Size(30, 16);
            this.lblDefect2.TabIndex = 20;
            this.lblDefect2.Text = "0";
            this.lblDefect2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect3
            // 
            this.lblDefect3.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect3.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect3.Location = new System.Drawing.Point(151, 104);
            this.lblDefect3.Name = "lblDefect3";
            this.lblDefect3.Size = new System.Drawing.Size(30, 16);
            this.lblDefect3.TabIndex = 21;
            this.lblDefect3.Text = "0";
            this.lblDefect3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect4
            // 
            this.lblDefect4.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect4.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect4.Location = new System.Drawing.Point(151, 126);
            this.lblDefect4.Name = "lblDefect4";
            this.lblDefect4.Size = new System.Drawing.Size(30, 16);
            this.lblDefect4.TabIndex = 22;
            this.lblDefect4.Text = "0";
            this.lblDefect4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect5
            // 
            this.lblDefect5.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect5.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect5.Location = new System.Drawing.Point(151, 149);
            this.lblDefect5.Name = "lblDefect5";
            this.lblDefect5.Size = new System.Drawing.Size(30, 16);
            this.lblDefect5.TabIndex = 28;
            this.lblDefect5.Text = "0";
            this.lblDefect5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect6
            // 
            this.lblDefect6.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect6.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect6.Location = new System.Drawing.Point(333, 38);
            this.lblDefect6.Name = "lblDefect6";
            this.lblDefect6.Size = new System.Drawing.Size(30, 16);
            this.lblDefect6.TabIndex = 34;
            this.lblDefect6.Text = "0";
            this.lblDefect6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect7
            // 
            this.lblDefect7.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect7.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect7.Location = new System.Drawing.Point(333, 60);
            this.lblDefect7.Name = "lblDefect7";
            this.lblDefect7.Size = new System.Drawing.Size(30, 16);
            this.lblDefect7.TabIndex = 35;
            this.lblDefect7.Text = "0";
            this.lblDefect7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect8
            // 
            this.lblDefect8.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect8.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect8.Location = new System.Drawing.Point(333, 82);
            this.lblDefect8.Name = "lblDefect8";
            this.lblDefect8.Size = new System.Drawing.Size(30, 16);
            this.lblDefect8.TabIndex = 36;
            this.lblDefect8.Text = "0";
            this.lblDefect8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect9
            // 
            this.lblDefect9.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect9.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect9.Location = new System.Drawing.Point(333, 104);
            this.lblDefect9.Name = "lblDefect9";
            this.lblDefect9.Size = new System.Drawing.Size(30, 16);
            this.lblDefect9.TabIndex = 37;
            this.lblDefect9.Text = "0";
            this.lblDefect9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect10
            // 
            this.lblDefect10.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect10.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect10.Location = new System.Drawing.Point(333, 126);
            this.lblDefect10.Name = "lblDefect10";
            this.lblDefect10.Size = new System.Drawing.Size(30, 16);
            this.lblDefect10.TabIndex = 38;
            this.lblDefect10.Text = "0";
            this.lblDefect10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect11
            // 
            this.lblDefect11.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect11.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect11.Location = new System.Drawing.Point(333, 149);
            this.lblDefect11.Name = "lblDefect11";
            this.lblDefect11.Size = new System.Drawing.Size(30, 16);
            this.lblDefect11.TabIndex = 40;
            this.lblDefect11.Text = "0";
            this.lblDefect11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect12
            // 
            this.lblDefect12.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect12.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect12.Location = new System.Drawing.Point(514, 38);
            this.lblDefect12.Name = "lblDefect12";
            this.lblDefect12.Size = new System.Drawing.Size(30, 16);
            this.lblDefect12.TabIndex = 46;
            this.lblDefect12.Text = "0";
            this.lblDefect12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect13
            // 
            this.lblDefect13.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect13.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect13.Location = new System.Drawing.Point(514, 60);
            this.lblDefect13.Name = "lblDefect13";
            this.lblDefect13.Size = new System.Drawing.Size(30, 16);
            this.lblDefect13.TabIndex = 47;
            this.lblDefect13.Text = "0";
            this.lblDefect13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect14
            // 
            this.lblDefect14.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect14.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect14.Location = new System.Drawing.Point(514, 82);
            this.lblDefect14.Name = "lblDefect14";
            this.lblDefect14.Size = new System.Drawing.Size(30, 16);
            this.lblDefect14.TabIndex = 48;
            this.lblDefect14.Text = "0";
            this.lblDefect14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect15
            // 
            this.lblDefect15.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect15.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect15.Location = new System.Drawing.Point(514, 104);
            this.lblDefect15.Name = "lblDefect15";
            this.lblDefect15.Size = new System.Drawing.Size(30, 16);
            this.lblDefect15.TabIndex = 49;
            this.lblDefect15.Text = "0";
            this.lblDefect15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect16
            // 
            this.lblDefect16.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect16.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect16.Location = new System.Drawing.Point(514, 126);
            this.lblDefect16.Name = "lblDefect16";
            this.lblDefect16.Size = new System.Drawing.Size(30, 16);
            this.lblDefect16.TabIndex = 50;
            this.lblDefect16.Text = "0";
            this.lblDefect16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefect17
            // 
            this.lblDefect17.BackColor = System.Drawing.Color.Transparent;
            this.lblDefect17.ForeColor = System.Drawing.Color.Maroon;
            this.lblDefect17.Location = new System.Drawing.Point(514, 149);
            this.lblDefect17.Name = "lblDefect17";
            this.lblDefect17.Size = new System.Drawing.Size(30, 16);
            this.lblDefect17.TabIndex = 52;
            this.lblDefect17.Text = "0";
            this.lblDefect17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(644, 327);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "출력형식 설정";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkTelephone);
            this.groupBox10.Controls.Add(this.chkAddr);
            this.groupBox10.Controls.Add(this.chkCustomer);
            this.groupBox10.Controls.Add(this.chkCustomerID);
            this.groupBox10.Location = new System.Drawing.Point(14, 142);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(286, 74);
            this.groupBox10.TabIndex = 32;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "표지에 출력 할 항목";
            // 
            // chkTelephone
            // 
            this.chkTelephone.Location = new System.Drawing.Point(102, 45);
            this.chkTelephone.Name = "chkTelephone";
            this.chkTelephone.Size = new System.Drawing.Size(131, 16);
            this.chkTelephone.TabIndex = 5;
            this.chkTelephone.Text = "공사기간(사업기간)";
            this.chkTelephone.UseVisualStyleBackColor = true;
            // 
            // chkAddr
            // 
            this.chkAddr.Location = new System.Drawing.Point(18, 45);
            this.chkAddr.Name = "chkAddr";
            this.chkAddr.Size = new System.Drawing.Size(100, 16);
            this.chkAddr.TabIndex = 2;
            this.chkAddr.Text = "발주처";
            this.chkAddr.UseVisualStyleBackColor = true;
            // 
            // chkCustomer
            // 
            this.chkCustomer.Location = new System.Drawing.Point(102, 25);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Size = new System.Drawing.Size(122, 16);
            this.chkCustomer.TabIndex = 1;
            this.chkCustomer.Text = "사업명";
            this.chkCustomer.UseVisualStyleBackColor = true;
            // 
            // chkCustomerID
            // 
            this.chkCustomerID.Location = new System.Drawing.Point(18, 25);
            this.chkCustomerID.Name = "chkCustomerID";
            this.chkCustomerID.Size = new System.Drawing.Size(100, 16);
            this.chkCustomerID.TabIndex = 0;
            this.chkCustomerID.Text = "사업코드";
            this.chkCustomerID.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblFontLogo);
            this.groupBox6.Controls.Add(this.btnSelFontLogo);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.pbxLogo);
            this.groupBox6.Controls.Add(this.txtLogoStr);
            this.groupBox6.Controls.Add(this.btnSelLogo);
            this.groupBox6.Controls.Add(this.rbLogo1);
            this.groupBox6.Controls.Add(this.rbLogo2);
            this.groupBox6.Location = new System.Drawing.Point(13, 229);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(615, 86);
            this.groupBox6.TabIndex = 27;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "하단 회사명/로고 삽입";
            // 
            // lblFontLogo
            // 
            this.lblFontLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontLogo.Location = new System.Drawing.Point(367, 51);
            this.lblFontLogo.Name = "lblFontLogo";
            this.lblFontLogo.Size = new System.Drawing.Size(134, 20);
            this.lblFontLogo.TabIndex = 28;
            this.lblFontLogo.Text = "lblLogoFont";
            this.lblFontLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelFontLogo
            // 
            this.btnSelFontLogo.Location = new System.Drawing.Point(507, 50);
            this.btnSelFontLogo.Name = "btnSelFontLogo";
            this.btnSelFontLogo.Size = new System.Drawing.Size(66, 23);
            this.btnSelFontLogo.TabIndex = 27;
            this.btnSelFontLogo.Text = "폰트선택";
            this.btnSelFontLogo.UseVisualStyleBackColor = true;
            this.btnSelFontLogo.Click += new System.EventHandler(this.btnSelFontLogo_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(466, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "160*22 사이즈";
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxLogo.Location = new System.Drawing.Point(115, 23);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(246, 22);
            this.pbxLogo.TabIndex = 25;
            this.pbxLogo.TabStop = false;
            // 
            // txtLogoStr
            // 
            this.txtLogoStr.Location = new System.Drawing.Point(115, 52);
            this.txtLogoStr.Name = "txtLogoStr";
            this.txtLogoStr.Size = new System.Drawing.Size(246, 21);
            this.txtLogoStr.TabIndex = 23;
            // 
            // btnSelLogo
            // 
            this.btnSelLogo.Location = new System.Drawing.Point(367, 21);
            this.btnSelLogo.Name = "btnSelLogo";
            this.btnSelLogo.Size = new System.Drawing.Size(93, 23);
            this.btnSelLogo.TabIndex = 22;
            this.btnSelLogo.Text = "이미지선택";
            this.btnSelLogo.UseVisualStyleBackColor = true;
            this.btnSelLogo.Click += new System.EventHandler(this.btnSelLogo_Click);
            // 
            // rbLogo1
            // 
            this.rbLogo1.AutoSize = true;
            this.rbLogo1.Location = new System.Drawing.Point(15, 26);
            this.rbLogo1.Name = "rbLogo1";
            this.rbLogo1.Size = new System.Drawing.Size(87, 16);
            this.rbLogo1.TabIndex = 19;
            this.rbLogo1.TabStop = true;
            this.rbLogo1.Text = "이미지 방식";
            this.rbLogo1.UseVisualStyleBackColor = true;
            this.rbLogo1.CheckedChanged += new System.EventHandler(this.rbLogo1_CheckedChanged);
            // 
            // rbLogo2
            // 
            this.rbLogo2.AutoSize = true;
            this.rbLogo2.Location = new System.Drawing.Point(15, 54);
            this.rbLogo2.Name = "rbLogo2";
            this.rbLogo2.Size = new System.Drawing.Size(87, 16);
            this.rbLogo2.TabIndex = 20;
            this.rbLogo2.TabStop = true;
            this.rbLogo2.Text = "텍스트 방식";
            this.rbLogo2.UseVisualStyleBackColor = true;
            this.rbLogo2.CheckedChanged += new System.EventHandler(this.rbLogo2_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lblFontCoverTitle);
            this.groupBox8.Controls.Add(this.btnSelFontCoverTitle);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.txtCoverTitle);
            this.groupBox8.Location = new System.Drawing.Point(313, 119);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Size = new System.Drawing.Size(316, 96);
            this.groupBox8.TabIndex = 31;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "표지 제목";
            // 
            // lblFontCoverTitle
            // 
            this.lblFontCoverTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontCoverTitle.Location = new System.Drawing.Point(81, 51);
            this.lblFontCoverTitle.Name = "lblFontCoverTitle";
            this.lblFontCoverTitle.Size = new System.Drawing.Size(134, 21);
            this.lblFontCoverTitle.TabIndex = 23;
            this.lblFontCoverTitle.Text = "label6";
            this.lblFontCoverTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelFontCoverTitle
            // 
            this.btnSelFontCoverTitle.Location = new System.Drawing.Point(221, 50);
            this.btnSelFontCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelFontCoverTitle.Name = "btnSelFontCoverTitle";
            this.btnSelFontCoverTitle.Size = new System.Drawing.Size(66, 23);
            this.btnSelFontCoverTitle.TabIndex = 22;
            this.btnSelFontCoverTitle.Text = "폰트선택";
            this.btnSelFontCoverTitle.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "제목 폰트";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(17, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 15);
            this.label12.TabIndex = 19;
            this.label12.Text = "표지 제목";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCoverTitle
            // 
            this.txtCoverTitle.Location = new System.Drawing.Point(81, 22);
            this.txtCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCoverTitle.Name = "txtCoverTitle";
            this.txtCoverTitle.Size = new System.Drawing.Size(206, 21);
            this.txtCoverTitle.TabIndex = 18;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.lblFontTitle);
            this.groupBox5.Controls.Add(this.btnSelFontTitle);
            this.groupBox5.Controls.Add(this.txtTitle);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Location = new System.Drawing.Point(313, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(316, 96);
            this.groupBox5.TabIndex = 26;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "문서 제목 설정";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "제목 폰트";
            // 
            // lblFontTitle
            // 
            this.lblFontTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontTitle.Location = new System.Drawing.Point(81, 54);
            this.lblFontTitle.Name = "lblFontTitle";
            this.lblFontTitle.Size = new System.Drawing.Size(134, 20);
            this.lblFontTitle.TabIndex = 20;
            this.lblFontTitle.Text = "label6";
            this.lblFontTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelFontTitle
            // 
            this.btnSelFontTitle.Location = new System.Drawing.Point(221, 52);
            this.btnSelFontTitle.Name = "btnSelFontTitle";
            this.btnSelFontTitle.Size = new System.Drawing.Size(66, 23);
            this.btnSelFontTitle.TabIndex = 19;
            this.btnSelFontTitle.Text = "폰트선택";
            this.btnSelFontTitle.UseVisualStyleBackColor = true;
            this.btnSelFontTitle.Click += new System.EventHandler(this.btnSelFontTitle_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(81, 24);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(206, 21);
            this.txtTitle.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "문서 제목";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnSelFontFore);
            this.groupBox7.Controls.Add(this.lblFontFore);
            this.groupBox7.Location = new System.Drawing.Point(14, 76);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(286, 54);
            this.groupBox7.TabIndex = 25;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "메인 폰트 설정";
            // 
            // btnSelFontFore
            // 
            this.btnSelFontFore.Location = new System.Drawing.Point(158, 19);
            this.btnSelFontFore.Name = "btnSelFontFore";
            this.btnSelFontFore.Size = new System.Drawing.Size(66, 23);
            this.btnSelFontFore.TabIndex = 22;
            this.btnSelFontFore.Text = "폰트선택";
            this.btnSelFontFore.UseVisualStyleBackColor = true;
            this.btnSelFontFore.Click += new System.EventHandler(this.btnSelFontFore_Click);
            // 
            // lblFontFore
            // 
            this.lblFontFore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontFore.Location = new System.Drawing.Point(18, 21);
            this.lblFontFore.Name = "lblFontFore";
            this.lblFontFore.Size = new System.Drawing.Size(134, 20);
            this.lblFontFore.TabIndex = 21;
            this.lblFontFore.Text = "label6";
            this.lblFontFore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.nmJpegQuality);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.nmImgScale);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.cboImgType);
            this.groupBox9.Controls.Add(this.rbTypeImg);
            this.groupBox9.Controls.Add(this.rbTypePrinter);
            this.groupBox9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(12, 29);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(466, 87);
            this.groupBox9.TabIndex = 25;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력 형태";
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new System.Drawing.Point(377, 50);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new System.Drawing.Size(47, 20);
            this.nmJpegQuality.TabIndex = 8;
            this.nmJpegQuality.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(316, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 14);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new System.Drawing.Point(229, 50);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new System.Drawing.Size(47, 20);
            this.nmImgScale.TabIndex = 6;
            this.nmImgScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(280, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 14);
            this.label10.TabIndex = 5;
            this.label10.Text = "(%)";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(155, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지 크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(325, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new System.Drawing.Point(229, 23);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new System.Drawing.Size(90, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new System.Drawing.Point(131, 25);
            this.rbTypeImg.Name = "rbTypeImg";
            this.rbTypeImg.Size = new System.Drawing.Size(94, 18);
            this.rbTypeImg.TabIndex = 1;
            this.rbTypeImg.TabStop = true;
            this.rbTypeImg.Text = "이미지 파일";
            this.rbTypeImg.UseVisualStyleBackColor = true;
            // 
            // rbTypePrinter
            // 
            this.rbTypePrinter.AutoSize = true;
            this.rbTypePrinter.Checked = true;
            this.rbTypePrinter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypePrinter.Location = new System.Drawing.Point(25, 25);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new System.Drawing.Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // FrmPrintSum
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(674, 492);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.btnPreviewPage);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnSetupPage);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmPrintSum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "하수관거 조사 집계표";
            this.Load += new System.EventHandler(this.FrmPrintSum_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grbDefects.ResumeLayout(false);
            this.grbDefects.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPreviewPage;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cboPageStyle;
        private System.Windows.Forms.ComboBox cboEnd;
        private System.Windows.Forms.ComboBox cboStart;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.Button btnSetupPage;
        private System.Windows.Forms.Button btnPrintPage;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnSelFontFore;
        private System.Windows.Forms.Label lblFontFore;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblFontLogo;
        private System.Windows.Forms.Button btnSelFontLogo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pbxLogo;
        private System.Windows.Forms.TextBox txtLogoStr;
        private System.Windows.Forms.Button btnSelLogo;
        private System.Windows.Forms.RadioButton rbLogo1;
        private System.Windows.Forms.RadioButton rbLogo2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblFontTitle;
        private System.Windows.Forms.Button btnSelFontTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.NumericUpDown nmJpegQuality;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nmImgScale;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboImgType;
        private System.Windows.Forms.RadioButton rbTypeImg;
        private System.Windows.Forms.RadioButton rbTypePrinter;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkTelephone;
        private System.Windows.Forms.CheckBox chkAddr;
        private System.Windows.Forms.CheckBox chkCustomer;
        private System.Windows.Forms.CheckBox chkCustomerID;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblFontCoverTitle;
        private System.Windows.Forms.Button btnSelFontCoverTitle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCoverTitle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboDrainType;
        private System.Windows.Forms.ComboBox cboRptSort;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grbDefects;
        private System.Windows.Forms.CheckBox chkDefect0;
        private System.Windows.Forms.CheckBox chkDefect1;
        private System.Windows.Forms.CheckBox chkDefect2;
        private System.Windows.Forms.CheckBox chkDefect3;
        private System.Windows.Forms.CheckBox chkDefect4;
        private System.Windows.Forms.CheckBox chkDefect5;
        private System.Windows.Forms.CheckBox chkDefect6;
        private System.Windows.Forms.CheckBox chkDefect7;
        private System.Windows.Forms.CheckBox chkDefect8;
        private System.Windows.Forms.CheckBox chkDefect9;
        private System.Windows.Forms.CheckBox chkDefect10;
        private System.Windows.Forms.CheckBox chkDefect11;
        private System.Windows.Forms.CheckBox chkDefect12;
        private System.Windows.Forms.CheckBox chkDefect13;
        private System.Windows.Forms.CheckBox chkDefect14;
        private System.Windows.Forms.CheckBox chkDefect15;
        private System.Windows.Forms.CheckBox chkDefect16;
        private System.Windows.Forms.CheckBox chkDefect17;
        private System.Windows.Forms.Label lblDefect0;
        private System.Windows.Forms.Label lblDefect1;
        private System.Windows.Forms.Label lblDefect2;
        private System.Windows.Forms.Label lblDefect3;
        private System.Windows.Forms.Label lblDefect4;
        private System.Windows.Forms.Label lblDefect5;
        private System.Windows.Forms.Label lblDefect6;
        private System.Windows.Forms.Label lblDefect7;
        private System.Windows.Forms.Label lblDefect8;
        private System.Windows.Forms.Label lblDefect9;
        private System.Windows.Forms.Label lblDefect10;
        private System.Windows.Forms.Label lblDefect11;
        private System.Windows.Forms.Label lblDefect12;
        private System.Windows.Forms.Label lblDefect13;
        private System.Windows.Forms.Label lblDefect14;
        private System.Windows.Forms.Label lblDefect15;
        private System.Windows.Forms.Label lblDefect16;
        private System.Windows.Forms.Label lblDefect17;
        private System.Windows.Forms.ComboBox cboRptSort2;
        private System.Windows.Forms.Label label17;
    }
}
