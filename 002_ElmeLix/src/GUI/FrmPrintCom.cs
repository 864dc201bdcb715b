/*
 * Prints or exports, as image files, a multi-page survey report for a chosen range of report rows
 * of one project. It can start with a cover page, then gives each report a header table and a
 * vertical pipe diagram with its defect photos linked by leader lines. Load sets up printer and
 * page settings, fonts, string formats and pipe pictures, then fills the project combo, the report
 * grid and the start/end range lists. Print and preview each build a PrintDocument whose
 * BeginPrint resets the shared cursors (m_nCurRpt, m_nCurDefect and the page counters). PrintPage
 * then draws one page per call, advancing those cursors and setting HasMorePages until the last
 * report in the range is done. GetDefectGrade turns per-defect scores into the structural and
 * operational grade words shown in each header.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

using System.Data.OleDb;
using System.Diagnostics;


using ElmeLix.Apps; 
using ElmeLix.Common;
using ElmeLix.Control ;
using ElmeLix.Data ;
using ElmeLix.Net;

using fenriza.daolib;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
	/// <summary>
	/// FrmPrintCom에 대한 요약 설명입니다.
	/// </summary>
	public class FrmPrintCom : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnPreviewPage;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private Button btnSetupPage;
        private Button btnPrintPage;
        private TabPage tabPage2;
        private GroupBox groupBox7;
        private Button btnSelFontFore;
        private Label lblFontFore;
        private GroupBox groupBox3;
        private Label label3;
        private ComboBox cboPicCnt;
        private GroupBox groupBox6;
        private Label lblFontLogo;
        private Button btnSelFontLogo;
        private Label label7;
        private PictureBox pbxLogo;
        private TextBox txtLogoStr;
        private Button btnSelLogo;
        private RadioButton rbLogo1;
        private RadioButton rbLogo2;
        private GroupBox groupBox5;
        private Label lblFontTitle;
        private Button btnSelFontTitle;
        private TextBox txtTitle;
        private Label label5;
        private Label label4;
        private GroupBox groupBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private RadioButton rbType3;
        private RadioButton rbType2;
        private RadioButton rbType1;
        private TabPage tabPage1;
        private Label label2;
        private Label label1;
        private ComboBox cboEnd;
        private ComboBox cboStart;
        private Panel panel1;
        private TabControl tab보고서;
        private GroupBox groupBox9;
        private NumericUpDown nmJpegQuality;
        private Label label11;
        private NumericUpDown nmImgScale;
        private Label label10;
        private Label label8;
        private Label label6;
        private ComboBox cboImgType;
        private RadioButton rbTypeImg;
        private RadioButton rbTypePrinter;
        private GroupBox gbPrintCover;
        private CheckBox chkPeriod;
        private CheckBox chkCustomer;
        private CheckBox chkBizName;
        private CheckBox chkBizCode;
        private GroupBox groupBox8;
        private Label lblFontCoverTitle;
        private Button btnSelFontCoverTitle;
        private Label label9;
        private Label label12;
        private TextBox txtCoverTitle;
        private ComboBox cboDrainType;
        private Label label13;
        private Label label14;
        private Label label15;
        private CheckBox chkPrintCover;
        private CheckBox chkSaveImage;
        private ComboBox cboRptSort2;
        private Label label17;

        #region Constants

        /// <summary>
        /// Width and height of the photo aspect used for every defect picture cell. Only the ratio
        /// matters: the cell height comes from the page and the width follows as height / 240 *
        /// 352, so a 120-unit-high cell is 176 units wide.
        /// </summary>
        private const float nAviWidth = 352f;
        private const float nAviHeight = 240f;

        /// <summary>
        /// nGap1 is the space below the page title, nGap2 is extra height added to each text
        /// rectangle so single-line text is not clipped, and nGap3 serves three roles: the gap
        /// above the pipe diagram, the length of the long tick marks, and the 16-unit width of each
        /// grade value cell.
        /// </summary>
        private const float nGap1 = 14f;
        private const float nGap2 = 4f;
        private const float nGap3 = 16f;

        /// <summary>
        /// Height kept free at the top and the bottom of the pipe column for the manhole cover
        /// pictures; defect positions are spread only over what remains between them (nLenY).
        /// </summary>
        private const float m_nPipeCoverHeight = 40f;
        /// <summary>
        /// Space left under the last row of photos when the photo area height is worked out in
        /// PrintPage.
        /// </summary>
        private const float m_nPicPadHeight = 20f; 

        /// <summary>
        /// Pipe column width and the leader geometry: each leader runs 40 units diagonally from the
        /// pipe and carries a 60-unit distance label beside the pipe.
        /// </summary>
        private const float m_nPipeWidth = 50f ;
        private const float m_nLine1Width = 40f ;
        private const float m_nDirWidth = 20f ;
        private const float m_nLengthWidth = 60f ;
        private const float m_nQuadWidth = 20f;
        private const float m_nQuadHeight = 20f;

        #endregion

        #region Enumerations
        
        private enum DrawLineAndTextType
        {
            TextTop,
            TextBottom
        }

        /// <summary>
        /// Which side of the page the pipe column is drawn on; set from rbType1/2/3 just before
        /// printing and used to place the pipe, the two photo columns and the direction of every
        /// leader line.
        /// </summary>
        private enum enPipePos
        {
            PipeLeft,
            PipeRight,
            PipeCenter
        }

        #endregion

        #region Member Fields

        /// <summary>
        /// Drain type of the report being printed, read from its 배수방식 column when the report
        /// starts; "오수" and "우수" pick their own pipe and cover pictures, and any other value uses
        /// the default set.
        /// </summary>
        private string m_sDrainType = "전체";
        private enPipePos m_pipePos;
        /// <summary>
        /// Printer and page settings are created once at load and shared by the page setup dialog,
        /// the print dialog and every PrintDocument, so changes made in one dialog carry over to
        /// later prints and previews.
        /// </summary>
        private System.Drawing.Printing.PrinterSettings m_printerSettings ;
        private System.Drawing.Printing.PageSettings m_pageSettings ;
        private System.Drawing.Printing.PrintDocument m_printDoc;
        /// <summary>
        /// Project rows bound to cboBiz; the combo's SelectedIndex is used directly as a row index
        /// into this table.
        /// </summary>
        private System.Data.DataTable m_dtBiz;
        /// <summary>
        /// One-row view of the selected project made at BeginPrint; the header reads its columns by
        /// position 1 to 4, so the column order of the 사업정보 query decides what lands in the project
        /// name, client and period cells.
        /// </summary>
        private System.Data.DataView m_dvBiz;  
        private XDataGrid m_dgvRpt;
        /// <summary>
        /// Report rows behind the grid; BindCboRpt fills the start/end combos from the grid's view
        /// in query order, and printing reads Rows[i] with the same indices, so combo index i and
        /// row i name the same report.
        /// </summary>
        public System.Data.DataTable m_dtRpt;
        /// <summary>
        /// Defect rows of the report being printed: forward-run rows sorted by distance, followed
        /// by reverse-run rows sorted by distance. Rebuilt each time a report starts (m_nCurDefect
        /// == 0) and set to null when the next report is taken.
        /// </summary>
        private System.Data.DataTable m_dtDefect;
        /// <summary>
        /// One plotted position per row of m_dtDefect, in the same order. Forward rows keep their
        /// distance; reverse rows continue after the last forward distance plus 5, stepping by the
        /// gaps between reverse distances. Forward 0, 3.2, 10 and reverse 2, 5.5 give 0, 3.2, 10,
        /// 15, 18.5.
        /// </summary>
        private List<float> m_arFakeDist = new List<float>();
        /// <summary>
        /// Index in m_dtDefect of the first reverse-run row, where a green bar is drawn across the
        /// pipe; -1 after a report advance means no such row.
        /// </summary>
        private int m_nRevRunStart = -1;

        // use for printing
        private int m_nCurRpt = 0;
        /// <summary>
        /// Index of the last report to print, inclusive; m_nCurRpt runs from the start index up to
        /// this value.
        /// </summary>
        private int m_nEndRpt = 0;
        /// <summary>
        /// Page count across the whole job; it only grows as pages are finished.
        /// </summary>
        private int m_nCurPage = 0;
        /// <summary>
        /// Zero-based page number within the current report; the footer shows it plus one, and it
        /// decides whether the current page is the report's last, partly filled page.
        /// </summary>
        private int m_nCurPageForRpt = 0;
        /// <summary>
        /// Index into m_dtDefect of the photo being drawn. A value of 0 at the top of PrintPage
        /// means a new report is starting, so its defects are queried and the plot positions
        /// rebuilt.
        /// </summary>
        private int m_nCurDefect = 0;
        
            // use for printing guage
        public int m_nCurPageForRptPC = 0;
        /// <summary>
        /// Public snapshot of the report index and the one-based page number, taken at the start of
        /// every PrintPage call before anything is drawn.
        /// </summary>
        public int m_nCurRptPC = 0;
        /// <summary>
        /// Grade words for the current report filled by GetDefectGrade; the plain pair is
        /// structural, the pair ending in 2 is operational.
        /// </summary>
        private string m_sMaxGrade = "";
        private string m_sAvgGrade = "";

        private string m_sMaxGrade2 = "";
        private string m_sAvgGrade2 = "";

        // graphic member fields
        private float nTop = 0f;
        private float nLeft = 0f;
        /// <summary>
        /// Vertical gap between photo rows and the height of the caption box under each photo: 60,
        /// 30 or 20 for 6, 8 or 10 photos per page.
        /// </summary>
        private float m_nPicGapHeight ;
        /// <summary>
        /// One fortieth of the printable width. Every header row is built from column widths that
        /// add up to 40 units, for example 4 + 22 + 4 + 10.
        /// </summary>
        private float nUnit ;
        /// <summary>
        /// Row height of the header table, recomputed on every page as the height of one line in
        /// the body font plus 1, so a larger font chosen in the dialog gives taller rows.
        /// </summary>
        private float nCellHeight = 17f;
        /// <summary>
        /// Photos per page (6, 8 or 10), laid out in two columns, so a page has this many divided
        /// by 2 rows of photos.
        /// </summary>
        private int m_nPicCntForPage = 0;
        /// <summary>
        /// Page count of the current report, the ceiling of its defect count divided by photos per
        /// page; PrintPage also works the same count out locally per page.
        /// </summary>
        private int m_nPageCntForRpt = 0;

        /// <summary>
        /// Green 4-unit pen for the bar that marks where the reverse run begins on the pipe.
        /// </summary>
        private Pen m_penRev = new Pen(Brushes.Green,4f);
        private Pen m_penBox = new Pen(Brushes.Black,1f);
        private Pen m_penBoxb = new Pen(Brushes.Black,2f);

        /// <summary>
        /// Fonts made in InitControlVals; the font buttons replace the body, cover title, page
        /// title and logo fonts with the dialog's choice, and the next print uses it.
        /// </summary>
        private Font m_ftCoverTitle;
        private Font m_ftCoverFore;
        private Font m_ftTitle;
        private Font m_ftFore;
        private Font m_ftForeb;
        private Font m_ftFores ;
        private Font m_ftForesb ;
        private Font m_ftLogo;

        /// <summary>
        /// Tiling brush for the pipe body; a new one is made from the drain type's picture on each
        /// diagram page and disposed right after the fill.
        /// </summary>
        private TextureBrush m_brPipe;

        /// <summary>
        /// Pipe pictures read from the application's Image folder: covers for the top (T) and
        /// bottom (B) manhole plus a tiled body, in a default set, an O set for "오수" and a U set
        /// for "우수"; the two run pictures mark forward and reverse direction at each defect point.
        /// </summary>
        private Image m_imgPipeCoverT;
        private Image m_imgPipeCoverB;
        private Image m_imgPipe ;
        private Image m_imgOrderRun;
        private Image m_imgRevRun;

        private Image m_imgPipeOCoverT;
        private Image m_imgPipeOCoverB;
        private Image m_imgPipeO;

        private Image m_imgPipeUCoverT;
        private Image m_imgPipeUCoverB;
        private Image m_imgPipeU;

        /// <summary>
        /// Text layouts shared by all drawing: the NoWrap formats keep table cells on one line,
        /// m_sfNumeric right-aligns numbers, and the Top variants align to the upper edge.
        /// </summary>
        private StringFormat m_sfCenter;
        private StringFormat m_sfCenterTop;
        private StringFormat m_sfLeft;
        private StringFormat m_sfLeftTop;
        private StringFormat m_sfLeftTop2;
        private StringFormat m_sfNumeric ;
        
        /// <summary>
        /// Quadrant table with 사분면 and 이미지 columns; DrawLineAndText looks up a defect's quadrant
        /// value here and draws the stored picture beside its distance label.
        /// </summary>
        private System.Data.DataTable m_dtXML;

        /// <summary>
        /// Default cover and page titles; copied into the text boxes at load and read back,
        /// trimmed, each time printing starts.
        /// </summary>
        private string m_sCoverTitle = "하수관거 현황 조사 보고서";
        private string m_sTitle = "하수관거 현황 조사 보고서";
        /// <summary>
        /// Which project fields the cover page lists; shown in the check boxes at load and
        /// refreshed from them before each print.
        /// </summary>
        private bool m_bBizCode = true;
        private bool m_bBizName = true;
        private bool m_bCustomer  = true;
        private bool m_bPeriod  = true ;

        private float m_nLine2Width = 300f;

        /// <summary>
        /// True while the cover page is still to be printed; the first PrintPage call draws the
        /// cover and clears it.
        /// </summary>
        private bool m_bPrintCover;

        /// <summary>
        /// Named image formats offered for export; the combo lists their names and the print button
        /// maps the chosen name back to its ImageFormat.
        /// </summary>
        private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;
        /// <summary>
        /// Export folder for this project, the output folder plus the project combo text; image
        /// export and saved photos go here.
        /// </summary>
        private string m_sOutput = "";
        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the controls; printer settings, fonts, pictures and data are set up in the
        /// Load handler.
        /// </summary>
        public FrmPrintCom()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

		}
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The pictures read from the Image folder keep their files open until disposed; they
			// and the fonts made in InitControlVals are released with the form.
			if (disposing)
			{
				foreach (Image img in new Image[] { m_imgPipeCoverT, m_imgPipeCoverB, m_imgPipe, m_imgOrderRun, m_imgRevRun, m_imgPipeOCoverT, m_imgPipeOCoverB, m_imgPipeO, m_imgPipeUCoverT, m_imgPipeUCoverB, m_imgPipeU })
					if (img != null) img.Dispose();
				foreach (Font ft in new Font[] { m_ftCoverTitle, m_ftCoverFore, m_ftTitle, m_ftFore, m_ftForeb, m_ftFores, m_ftForesb, m_ftLogo })
					if (ft != null) ft.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Constructors

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintCom));
            this.btnSetupPage = new System.Windows.Forms.Button();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.btnPreviewPage = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkPrintCover = new System.Windows.Forms.CheckBox();
            this.gbPrintCover = new System.Windows.Forms.GroupBox();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.chkCustomer = new System.Windows.Forms.CheckBox();
            this.chkBizName = new System.Windows.Forms.CheckBox();
            this.chkBizCode = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblFontCoverTitle = new System.Windows.Forms.Label();
            this.btnSelFontCoverTitle = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCoverTitle = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnSelFontFore = new System.Windows.Forms.Button();
            this.lblFontFore = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPicCnt = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblFontLogo = new System.Windows.Forms.Label();
            this.btnSelFontLogo = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.txtLogoStr = new System.Windows.Forms.TextBox();
            this.btnSelLogo = new System.Windows.Forms.Button();
            this.rbLogo1 = new System.Windows.Forms.RadioButton();
            this.rbLogo2 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblFontTitle = new System.Windows.Forms.Label();
            this.btnSelFontTitle = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rbType3 = new System.Windows.Forms.RadioButton();
            this.rbType2 = new System.Windows.Forms.RadioButton();
            this.rbType1 = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cboRptSort2 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cboDrainType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tab보고서 = new System.Windows.Forms.TabControl();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkSaveImage = new System.Windows.Forms.CheckBox();
            this.nmJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nmImgScale = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImgType = new System.Windows.Forms.ComboBox();
            this.rbTypeImg = new System.Windows.Forms.RadioButton();
            this.rbTypePrinter = new System.Windows.Forms.RadioButton();
            this.toolStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbPrintCover.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tab보고서.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Image = global::ElmeLix.Properties.Resources.ico_config;
            this.btnSetupPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetupPage.Location = new System.Drawing.Point(570, 94);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new System.Drawing.Size(159, 25);
            this.btnSetupPage.TabIndex = 16;
            this.btnSetupPage.Text = "  페이지 설정";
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
            this.btnPrintPage.Location = new System.Drawing.Point(570, 36);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(159, 25);
            this.btnPrintPage.TabIndex = 15;
            this.btnPrintPage.Text = " 보고서 출력";
            this.btnPrintPage.UseVisualStyleBackColor = false;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // btnPreviewPage
            // 
            this.btnPreviewPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPreviewPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPreviewPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPreviewPage.Image = global::ElmeLix.Properties.Resources.ico_doc;
            this.btnPreviewPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreviewPage.Location = new System.Drawing.Point(570, 65);
            this.btnPreviewPage.Name = "btnPreviewPage";
            this.btnPreviewPage.Size = new System.Drawing.Size(159, 25);
            this.btnPreviewPage.TabIndex = 10;
            this.btnPreviewPage.Text = " 미리 보기";
            this.btnPreviewPage.UseVisualStyleBackColor = false;
            this.btnPreviewPage.Click += new System.EventHandler(this.btnPreviewPage_Click);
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
            this.toolStrip1.Size = new System.Drawing.Size(744, 25);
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
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkPrintCover);
            this.tabPage2.Controls.Add(this.gbPrintCover);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(712, 406);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "출력형식 설정";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkPrintCover
            // 
            this.chkPrintCover.AutoSize = true;
            this.chkPrintCover.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkPrintCover.Location = new System.Drawing.Point(28, 213);
            this.chkPrintCover.Name = "chkPrintCover";
            this.chkPrintCover.Size = new System.Drawing.Size(125, 16);
            this.chkPrintCover.TabIndex = 6;
            this.chkPrintCover.Text = "보고서 표지 출력";
            this.chkPrintCover.UseVisualStyleBackColor = true;
            this.chkPrintCover.CheckedChanged += new System.EventHandler(this.chkPrintCover_CheckedChanged);
            // 
            // gbPrintCover
            // 
            this.gbPrintCover.Controls.Add(this.chkPeriod);
            this.gbPrintCover.Controls.Add(this.chkCustomer);
            this.gbPrintCover.Controls.Add(this.chkBizName);
            this.gbPrintCover.Controls.Add(this.chkBizCode);
            this.gbPrintCover.Location = new System.Drawing.Point(14, 215);
            this.gbPrintCover.Name = "gbPrintCover";
            this.gbPrintCover.Size = new System.Drawing.Size(327, 76);
            this.gbPrintCover.TabIndex = 30;
            this.gbPrintCover.TabStop = false;
            // 
            // chkPeriod
            // 
            this.chkPeriod.Location = new System.Drawing.Point(144, 47);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(141, 16);
            this.chkPeriod.TabIndex = 5;
            this.chkPeriod.Text = "공사기간(사업기간)";
            this.chkPeriod.UseVisualStyleBackColor = true;
            // 
            // chkCustomer
            // 
            this.chkCustomer.Location = new System.Drawing.Point(43, 47);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Size = new System.Drawing.Size(79, 16);
            this.chkCustomer.TabIndex = 2;
            this.chkCustomer.Text = "발주처";
            this.chkCustomer.UseVisualStyleBackColor = true;
            // 
            // chkBizName
            // 
            this.chkBizName.Location = new System.Drawing.Point(144, 23);
            this.chkBizName.Name = "chkBizName";
            this.chkBizName.Size = new System.Drawing.Size(79, 16);
            this.chkBizName.TabIndex = 1;
            this.chkBizName.Text = "사업명";
            this.chkBizName.UseVisualStyleBackColor = true;
            // 
            // chkBizCode
            // 
            this.chkBizCode.Location = new System.Drawing.Point(43, 23);
            this.chkBizCode.Name = "chkBizCode";
            this.chkBizCode.Size = new System.Drawing.Size(79, 16);
            this.chkBizCode.TabIndex = 0;
            this.chkBizCode.Text = "사업코드";
            this.chkBizCode.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lblFontCoverTitle);
            this.groupBox8.Controls.Add(this.btnSelFontCoverTitle);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.txtCoverTitle);
            this.groupBox8.Location = new System.Drawing.Point(358, 197);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox8.Size = new System.Drawing.Size(339, 94);
            this.groupBox8.TabIndex = 26;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "표지 제목";
            // 
            // lblFontCoverTitle
            // 
            this.lblFontCoverTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontCoverTitle.Location = new System.Drawing.Point(88, 55);
            this.lblFontCoverTitle.Name = "lblFontCoverTitle";
            this.lblFontCoverTitle.Size = new System.Drawing.Size(142, 21);
            this.lblFontCoverTitle.TabIndex = 23;
            this.lblFontCoverTitle.Text = "label6";
            this.lblFontCoverTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelFontCoverTitle
            // 
            this.btnSelFontCoverTitle.Location = new System.Drawing.Point(236, 54);
            this.btnSelFontCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelFontCoverTitle.Name = "btnSelFontCoverTitle";
            this.btnSelFontCoverTitle.Size = new System.Drawing.Size(74, 23);
            this.btnSelFontCoverTitle.TabIndex = 22;
            this.btnSelFontCoverTitle.Text = "폰트선택";
            this.btnSelFontCoverTitle.UseVisualStyleBackColor = true;
            this.btnSelFontCoverTitle.Click += new System.EventHandler(this.btnSelFontCoverTitle_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "제목 폰트";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(19, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 15);
            this.label12.TabIndex = 19;
            this.label12.Text = "표지 제목";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCoverTitle
            // 
            this.txtCoverTitle.Location = new System.Drawing.Point(88, 25);
            this.txtCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCoverTitle.Name = "txtCoverTitle";
            this.txtCoverTitle.Size = new System.Drawing.Size(222, 21);
            this.txtCoverTitle.TabIndex = 18;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnSelFontFore);
            this.groupBox7.Controls.Add(this.lblFontFore);
            this.groupBox7.Location = new System.Drawing.Point(358, 13);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(339, 64);
            this.groupBox7.TabIndex = 24;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "페이지 기본 폰트";
            // 
            // btnSelFontFore
            // 
            this.btnSelFontFore.Location = new System.Drawing.Point(180, 24);
            this.btnSelFontFore.Name = "btnSelFontFore";
            this.btnSelFontFore.Size = new System.Drawing.Size(74, 23);
            this.btnSelFontFore.TabIndex = 22;
            this.btnSelFontFore.Text = "폰트선택";
            this.btnSelFontFore.UseVisualStyleBackColor = true;
            this.btnSelFontFore.Click += new System.EventHandler(this.btnSelFontFore_Click);
            // 
            // lblFontFore
            // 
            this.lblFontFore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontFore.Location = new System.Drawing.Point(27, 26);
            this.lblFontFore.Name = "lblFontFore";
            this.lblFontFore.Size = new System.Drawing.Size(142, 20);
            this.lblFontFore.TabIndex = 21;
            this.lblFontFore.Text = "label6";
            this.lblFontFore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboPicCnt);
            this.groupBox3.Location = new System.Drawing.Point(16, 140);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(327, 63);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "페이지당 출력 사진 개수";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(149, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "장씩 출력";
            // 
            // cboPicCnt
            // 
            this.cboPicCnt.BackColor = System.Drawing.SystemColors.Window;
            this.cboPicCnt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboPicCnt.FormattingEnabled = true;
            this.cboPicCnt.Items.AddRange(new object[] {
            "6",
            "8",
            "10"});
            this.cboPicCnt.Location = new System.Drawing.Point(41, 26);
            this.cboPicCnt.Name = "cboPicCnt";
            this.cboPicCnt.Size = new System.Drawing.Size(100, 20);
            this.cboPicCnt.TabIndex = 15;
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
            this.groupBox6.Location = new System.Drawing.Point(14, 302);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(683, 90);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "하단 회사명/로고 삽입";
            // 
            // lblFontLogo
            // 
            this.lblFontLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontLogo.Location = new System.Drawing.Point(400, 51);
            this.lblFontLogo.Name = "lblFontLogo";
            this.lblFontLogo.Size = new System.Drawing.Size(142, 20);
            this.lblFontLogo.TabIndex = 28;
            this.lblFontLogo.Text = "lblLogoFont";
            this.lblFontLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelFontLogo
            // 
            this.btnSelFontLogo.Location = new System.Drawing.Point(549, 49);
            this.btnSelFontLogo.Name = "btnSelFontLogo";
            this.btnSelFontLogo.Size = new System.Drawing.Size(74, 23);
            this.btnSelFontLogo.TabIndex = 27;
            this.btnSelFontLogo.Text = "폰트선택";
            this.btnSelFontLogo.UseVisualStyleBackColor = true;
            this.btnSelFontLogo.Click += new System.EventHandler(this.btnSelFontLogo_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(485, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(185, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "160*22사이즈 넘을 경우 자동보정";
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxLogo.Location = new System.Drawing.Point(111, 24);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(278, 22);
            this.pbxLogo.TabIndex = 25;
            this.pbxLogo.TabStop = false;
            // 
            // txtLogoStr
            // 
            this.txtLogoStr.Location = new System.Drawing.Point(111, 51);
            this.txtLogoStr.Name = "txtLogoStr";
            this.txtLogoStr.Size = new System.Drawing.Size(278, 21);
            this.txtLogoStr.TabIndex = 23;
            // 
            // btnSelLogo
            // 
            this.btnSelLogo.Location = new System.Drawing.Point(399, 23);
            this.btnSelLogo.Name = "btnSelLogo";
            this.btnSelLogo.Size = new System.Drawing.Size(81, 23);
            this.btnSelLogo.TabIndex = 22;
            this.btnSelLogo.Text = "이미지선택";
            this.btnSelLogo.UseVisualStyleBackColor = true;
            this.btnSelLogo.Click += new System.EventHandler(this.btnSelLogo_Click);
            // 
            // rbLogo1
            // 
            this.rbLogo1.AutoSize = true;
            this.rbLogo1.Location = new System.Drawing.Point(21, 27);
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
            this.rbLogo2.Location = new System.Drawing.Point(21, 53);
            this.rbLogo2.Name = "rbLogo2";
            this.rbLogo2.Size = new System.Drawing.Size(87, 16);
            this.rbLogo2.TabIndex = 20;
            this.rbLogo2.TabStop = true;
            this.rbLogo2.Text = "텍스트 방식";
            this.rbLogo2.UseVisualStyleBackColor = true;
            this.rbLogo2.CheckedChanged += new System.EventHandler(this.rbLogo2_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblFontTitle);
            this.groupBox5.Controls.Add(this.btnSelFontTitle);
            this.groupBox5.Controls.Add(this.txtTitle);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Location = new System.Drawing.Point(358, 90);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(339, 94);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "문서 제목";
            // 
            // lblFontTitle
            // 
            this.lblFontTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFontTitle.Location = new System.Drawing.Point(87, 55);
            this.lblFontTitle.Name = "lblFontTitle";
            this.lblFontTitle.Size = new System.Drawing.Size(142, 20);
            this.lblFontTitle.TabIndex = 20;
            this.lblFontTitle.Text = "label6";
            this.lblFontTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelFontTitle
            // 
            this.btnSelFontTitle.Location = new System.Drawing.Point(235, 53);
            this.btnSelFontTitle.Name = "btnSelFontTitle";
            this.btnSelFontTitle.Size = new System.Drawing.Size(74, 23);
            this.btnSelFontTitle.TabIndex = 19;
            this.btnSelFontTitle.Text = "폰트선택";
            this.btnSelFontTitle.UseVisualStyleBackColor = true;
            this.btnSelFontTitle.Click += new System.EventHandler(this.btnSelFontTitle_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(87, 26);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(222, 21);
            this.txtTitle.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "문서 제목";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "제목 폰트";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox3);
            this.groupBox4.Controls.Add(this.pictureBox2);
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.rbType3);
            this.groupBox4.Controls.Add(this.rbType2);
            this.groupBox4.Controls.Add(this.rbType1);
            this.groupBox4.Location = new System.Drawing.Point(16, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(327, 118);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "출력 형식";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(234, 43);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(54, 60);
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(140, 43);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(54, 60);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(41, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 60);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // rbType3
            // 
            this.rbType3.AutoSize = true;
            this.rbType3.Location = new System.Drawing.Point(222, 21);
            this.rbType3.Name = "rbType3";
            this.rbType3.Size = new System.Drawing.Size(75, 16);
            this.rbType3.TabIndex = 4;
            this.rbType3.Text = "가운데 관";
            this.rbType3.UseVisualStyleBackColor = true;
            // 
            // rbType2
            // 
            this.rbType2.AutoSize = true;
            this.rbType2.Location = new System.Drawing.Point(132, 21);
            this.rbType2.Name = "rbType2";
            this.rbType2.Size = new System.Drawing.Size(63, 16);
            this.rbType2.TabIndex = 1;
            this.rbType2.Text = "우측 관";
            this.rbType2.UseVisualStyleBackColor = true;
            // 
            // rbType1
            // 
            this.rbType1.AutoSize = true;
            this.rbType1.Checked = true;
            this.rbType1.Location = new System.Drawing.Point(34, 21);
            this.rbType1.Name = "rbType1";
            this.rbType1.Size = new System.Drawing.Size(63, 16);
            this.rbType1.TabIndex = 0;
            this.rbType1.TabStop = true;
            this.rbType1.Text = "좌측 관";
            this.rbType1.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cboRptSort2);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.cboDrainType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cboBiz);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cboEnd);
            this.tabPage1.Controls.Add(this.cboStart);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(712, 406);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "출력범위 설정";
            this.tabPage1.UseVisualStyleBackColor = true;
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
            this.cboRptSort2.Location = new System.Drawing.Point(544, 22);
            this.cboRptSort2.Name = "cboRptSort2";
            this.cboRptSort2.Size = new System.Drawing.Size(140, 20);
            this.cboRptSort2.TabIndex = 27;
            this.cboRptSort2.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort2_SelectionChangeCommitted);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label17.Location = new System.Drawing.Point(477, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 12);
            this.label17.TabIndex = 26;
            this.label17.Text = "출력순서 :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(288, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 12);
            this.label15.TabIndex = 23;
            this.label15.Text = "배수방식 :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(24, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 22;
            this.label14.Text = "보고서 범위 :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(40, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "사업정보 :";
            // 
            // cboDrainType
            // 
            this.cboDrainType.FormattingEnabled = true;
            this.cboDrainType.Items.AddRange(new object[] {
            "전체",
            "오수",
            "우수",
            "합류"});
            this.cboDrainType.Location = new System.Drawing.Point(355, 22);
            this.cboDrainType.Name = "cboDrainType";
            this.cboDrainType.Size = new System.Drawing.Size(101, 20);
            this.cboDrainType.TabIndex = 0;
            this.cboDrainType.SelectionChangeCommitted += new System.EventHandler(this.cboDrainType_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(478, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "까지";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(104, 22);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(160, 21);
            this.cboBiz.TabIndex = 20;
            this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(269, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "부터";
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.ItemHeight = 12;
            this.cboEnd.Location = new System.Drawing.Point(312, 53);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(160, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.ItemHeight = 12;
            this.cboStart.Location = new System.Drawing.Point(104, 53);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(160, 20);
            this.cboStart.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel1.Location = new System.Drawing.Point(12, 93);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 299);
            this.panel1.TabIndex = 1;
            // 
            // tab보고서
            // 
            this.tab보고서.Controls.Add(this.tabPage1);
            this.tab보고서.Controls.Add(this.tabPage2);
            this.tab보고서.Location = new System.Drawing.Point(13, 128);
            this.tab보고서.Name = "tab보고서";
            this.tab보고서.SelectedIndex = 0;
            this.tab보고서.Size = new System.Drawing.Size(720, 432);
            this.tab보고서.TabIndex = 1;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkSaveImage);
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
            this.groupBox9.Location = new System.Drawing.Point(15, 31);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(544, 89);
            this.groupBox9.TabIndex = 23;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력물 형태";
            // 
            // chkSaveImage
            // 
            this.chkSaveImage.AutoSize = true;
            this.chkSaveImage.Checked = true;
            this.chkSaveImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveImage.ForeColor = System.Drawing.Color.Firebrick;
            this.chkSaveImage.Location = new System.Drawing.Point(27, 54);
            this.chkSaveImage.Name = "chkSaveImage";
            this.chkSaveImage.Size = new System.Drawing.Size(199, 19);
            this.chkSaveImage.TabIndex = 9;
            this.chkSaveImage.Text = "이상항목(HD)이미지 따로 저장";
            this.chkSaveImage.UseVisualStyleBackColor = true;
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new System.Drawing.Point(461, 52);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new System.Drawing.Size(46, 20);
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
            this.label11.Location = new System.Drawing.Point(401, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 14);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new System.Drawing.Point(319, 52);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new System.Drawing.Size(46, 20);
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
            this.label10.Location = new System.Drawing.Point(368, 55);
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
            this.label8.Location = new System.Drawing.Point(249, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(340, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new System.Drawing.Point(230, 24);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new System.Drawing.Size(100, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new System.Drawing.Point(133, 25);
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
            this.rbTypePrinter.Location = new System.Drawing.Point(28, 25);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new System.Drawing.Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // FrmPrintCom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(744, 572);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.btnSetupPage);
            this.Controls.Add(this.tab보고서);
            this.Controls.Add(this.btnPreviewPage);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmPrintCom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "종합 보고서";
            this.Load += new System.EventHandler(this.FrmPrintCom_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gbPrintCover.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tab보고서.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region Event Handlers

        #region General Events

        /// <summary>
        /// Order matters: InitControls fills labels from the fonts made in InitControlVals and
        /// binds the grid that InitDgvRpt adds, using the project table loaded by InitCboBiz, so it
        /// has to run last.
        /// </summary>
        private void FrmPrintCom_Load(object sender, System.EventArgs e)
        {
            InitPrinter();		
            InitControlVals();
            InitCboBiz();
            InitDgvRpt();
            InitControls();
        }

        /// <summary>
        /// Sets the defaults used until the user opens page setup: all pages, portrait, A4 if the
        /// printer offers it, and fixed margins.
        /// </summary>
        private void InitPrinter()
        {
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();

            m_printerSettings.PrintRange = PrintRange.AllPages;
            m_pageSettings.PrinterSettings = m_printerSettings;
            m_pageSettings.Landscape = false;

            // set paper size
            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i ++ )
            {
                // Takes the first paper size named exactly "A4"; if the printer lists none, the
                // page keeps the printer's default paper.
                if ( m_printerSettings.PaperSizes[i].PaperName == "A4" )
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i] ;
                    break ;
                }
            }

            // set margin ( 좌우 15, 상하 12.7 mm )
            float fLeft = 15f;
            float fRight = 15f;
            float fTop = 12.7f;
            float fBottom = 12.7f;
            // Margins are in hundredths of an inch, hence the factor of 100 after converting
            // millimetres to inches, with Convert.ToInt32 rounding to the nearest whole hundredth;
            // 12.7 mm is half an inch, so top and bottom become 50.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(fLeft) * 100);
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(fRight) * 100);
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(fTop) * 100);
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(fBottom) * 100);
        }


        /// <summary>
        /// Creates every font, string format and picture the pages need. The pictures are read from
        /// fixed file names under the application folder, so a missing file makes Image.FromFile
        /// throw inside Load.
        /// </summary>
        private void InitControlVals()
        {
            m_ftCoverTitle = new Font("돋움체", 24f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftCoverFore = new Font("돋움체", 10f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftTitle = new Font("돋움체", 20f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFore = new Font(ResGUI.ForeFont, ResGUI.ForeFontSize, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForeb = new Font(ResGUI.ForeFont, ResGUI.ForeFontSize, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFores = new Font("돋움", 8f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForesb = new Font("돋움", 8f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftLogo = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point);

            // Centred, no-wrap format used for header labels and captions; the Top variants below
            // allow wrapping.
            m_sfCenter = new StringFormat();
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            m_sfCenter.Trimming = StringTrimming.None;
            m_sfCenter.FormatFlags = StringFormatFlags.NoWrap;

            m_sfCenterTop = new StringFormat();
            m_sfCenterTop.Alignment = StringAlignment.Center;
            m_sfCenterTop.LineAlignment = StringAlignment.Near;
            m_sfCenterTop.Trimming = StringTrimming.None;

            m_sfLeft = new StringFormat();
            m_sfLeft.Alignment = StringAlignment.Near;
            m_sfLeft.LineAlignment = StringAlignment.Center;
            m_sfLeft.Trimming = StringTrimming.None;
            m_sfLeft.FormatFlags = StringFormatFlags.NoWrap;

            m_sfLeftTop = new StringFormat();
            m_sfLeftTop.Alignment = StringAlignment.Near;
            m_sfLeftTop.LineAlignment = StringAlignment.Near;
            m_sfLeftTop.Trimming = StringTrimming.None;

            m_sfLeftTop2 = new StringFormat();
            m_sfLeftTop2.Alignment = StringAlignment.Near;
            m_sfLeftTop2.LineAlignment = StringAlignment.Near;
            m_sfLeftTop2.Trimming = StringTrimming.None;
            m_sfLeftTop2.FormatFlags = StringFormatFlags.NoWrap;

            m_sfNumeric = new StringFormat();
            m_sfNumeric.Alignment = StringAlignment.Far;
            m_sfNumeric.LineAlignment = StringAlignment.Center;
            m_sfNumeric.Trimming = StringTrimming.None;
            m_sfNumeric.FormatFlags = StringFormatFlags.NoWrap ;

            // Each file is read once here and kept until the form is disposed.
            m_imgPipeCoverT = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipe_covert.gif");
            m_imgPipeCoverB = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipe_coverb.gif");
            m_imgPipe = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipe_bg.gif");
            m_imgOrderRun = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "downstream.gif");
            m_imgRevRun = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "upstream.gif");

            m_imgPipeOCoverT = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipeo_covert.gif");
            m_imgPipeOCoverB = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipeo_coverb.gif");
            m_imgPipeO = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipeo_bg.gif");

            m_imgPipeUCoverT = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipeu_covert.gif");
            m_imgPipeUCoverB = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipeu_coverb.gif");
            m_imgPipeU = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "pipeu_bg.gif");

            // Quadrant pictures come from the application's XML data rather than the database.
            m_dtXML = XmlData.Instance.ExecuteQueryTable("사분면");
        }


        /// <summary>
        /// Loads every project row and binds the combo to it; on failure the message is shown and
        /// the combo stays empty, so InitControls skips selecting a project.
        /// </summary>
        private void InitCboBiz()
        {
            try
            {
                m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
                cboBiz.DataSource = m_dtBiz;
                cboBiz.DisplayMember = "사업코드";
                cboBiz.ValueMember = "사업코드";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ":" + ex.StackTrace);
            }
        }


        /// <summary>
        /// The grid shows the 보고서정보 rows of the selected project; all columns are read-only and the
        /// grid sits inside panel1.
        /// </summary>
        private void InitDgvRpt()
        {
            this.m_dgvRpt = new XDataGrid("보고서정보",DBHelper.dicColsString["보고서정보"],"",1,"", false, true, false,XDataGrid.DataSourceType.OLE);
            this.m_dgvRpt.AddUserControlColumns();
            this.m_dgvRpt.SetAllColReadOnly();
            panel1.Controls.Add(this.m_dgvRpt);
        }


        /// <summary>
        /// Puts the field defaults into the controls and selects a project; text logo mode is the
        /// default, so the image picker starts disabled.
        /// </summary>
        private void InitControls()
        {            
            txtCoverTitle.Text = m_sCoverTitle ;
            txtTitle.Text = m_sTitle ;
            rbLogo1.Checked = false;
            rbLogo2.Checked = true ;
            pbxLogo.Enabled = false;
            btnSelLogo.Enabled = false;
            txtLogoStr.Enabled = true;
            // The footer text defaults to the surveyor name supplied by the network client.
            txtLogoStr.Text = NetClient.Instance.GetSurveryorName();

            lblFontCoverTitle.Text = m_ftCoverTitle.Name + "," + m_ftCoverTitle.Size + "pt";
            lblFontTitle.Text = m_ftTitle.Name + "," + m_ftTitle.Size + "pt";
            lblFontFore.Text = m_ftFore.Name + "," + m_ftFore.Size + "pt";
            lblFontLogo.Text = m_ftLogo.Name + "," + m_ftLogo.Size + "pt";

            chkPrintCover.Checked = m_bPrintCover;
            chkBizCode.Checked = m_bBizCode ;
            chkBizName.Checked = m_bBizName ;
            chkCustomer.Checked = m_bCustomer ;
            chkPeriod.Checked = m_bPeriod ;

            // Setting Checked to the value it already has raises no CheckedChanged, so the group's
            // enabled state is set here instead of being left to the handler.
            if (chkPrintCover.Checked)
                gbPrintCover.Enabled = true;
            else
                gbPrintCover.Enabled = false;

            rbTypePrinter.Checked = true;
            rbTypeImg.Checked = false;


            // Lists every export format by name, then preselects the one whose name is "jpeg" in
            // any case; if several matched, the last one would win.
            foreach (PrintControllerFormat pcf in this.m_formats)
                cboImgType.Items.Add(pcf.Name);

            for (int i = 0; i < cboImgType.Items.Count; i++)
                if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
                    cboImgType.SelectedIndex = i;

            // Index 0 in each combo means 6 photos per page, all drain types and report-number
            // order.
            cboPicCnt.SelectedIndex = 0;
            cboDrainType.SelectedIndex = 0;
            cboRptSort2.SelectedIndex = 0;

            // Picks the last project. A SelectedIndex set from code does not raise
            // SelectionChangeCommitted, so the grid and the range combos are bound explicitly.
            if( this.cboBiz.Items.Count > 0 )
            {
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1 ;
                BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString()) ;
                BindCboRpt();
            } 
        }

        /// <summary>
        /// Copies the form's choices into the fields the page drawing reads, and prepares the
        /// export folder; called by print and preview before a PrintDocument is made.
        /// </summary>
        private void InitPrintPageVals()
        {
            m_sCoverTitle = this.txtCoverTitle.Text.Trim();
            m_sTitle = this.txtTitle.Text.Trim();
            m_bPrintCover = this.chkPrintCover.Checked;
            m_bBizCode = this.chkBizCode.Checked ;
            m_bBizName = this.chkBizName.Checked ;
            m_bCustomer = this.chkCustomer.Checked ;
            m_bPeriod = this.chkPeriod.Checked ;

            // If no pipe position button is checked, m_pipePos keeps its previous value, which
            // starts as PipeLeft.
            if (rbType1.Checked)
                m_pipePos = enPipePos.PipeLeft;
            else if (rbType2.Checked)
                m_pipePos = enPipePos.PipeRight;
            else if (rbType3.Checked)
                m_pipePos = enPipePos.PipeCenter;

            // Maps the combo index to the photo count; an index of -1 (nothing selected) falls
            // through to 10, and text typed into the box is ignored.
            if (cboPicCnt.SelectedIndex == 0)
                m_nPicCntForPage = 6;
            else if (cboPicCnt.SelectedIndex == 1)
                m_nPicCntForPage = 8;
            else
                m_nPicCntForPage = 10;

            // The project combo text becomes the folder name, so each project writes to its own
            // folder.
            m_sOutput = Constant.OutputFolder + Path.DirectorySeparatorChar + cboBiz.Text;

            // The images subfolder is created only when saving photos is asked for, before any
            // page tries to save into it.
            if (chkSaveImage.Checked)
                Utility.CreateDirIfNotExist(m_sOutput + "\\images");
        }


        /// <summary>
        /// Runs in BeginPrint, so every print pass, including printing from the preview window,
        /// starts again at the first report of the range with fresh counters and the cover flag
        /// restored from the check box.
        /// </summary>
        private void InitBeginPrintVals()
        {
            m_dvBiz = new DataView(m_dtBiz);
            // Filters the project table down to the selected project, whose row the header reads
            // as m_dvBiz[0].
            m_dvBiz.RowFilter = "사업코드='" + m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString() + "'" ;
            m_dtRpt = ((DataView)m_dgvRpt.DataSource).Table ;            
            // The range combos were filled in row order, so their selected indices are the first
            // and last row indices of m_dtRpt to print.
            m_nCurRpt = cboStart.SelectedIndex;
            m_nEndRpt = cboEnd.SelectedIndex;
            m_nCurDefect = 0;
            m_nCurPage = 0;
            m_nCurPageForRpt = 0;
            m_bPrintCover = this.chkPrintCover.Checked;
            m_nCurRptPC = cboStart.SelectedIndex;
        }


        #endregion

        #region Cbo Events

        /// <summary>
        /// All three combo handlers rebuild the grid from the current project, drain type and sort
        /// order, then refill the start/end range to cover every report.
        /// </summary>
        private void cboBiz_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
            BindCboRpt();
        }


        private void cboDrainType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
            BindCboRpt();
        }

        private void cboRptSort2_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            BindDgvRptByFKCode(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
            BindCboRpt();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is passed through unchanged.
        /// </summary>
        private static string EscapeSqlValue(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Queries the project's reports into the grid. For project code P, drain type 오수 and sort
        /// index 2 the clause is: WHERE 사업코드='P' AND 배수방식='오수' ORDER BY 조사일자 ASC, 보고서번호 ASC.
        /// </summary>
        private void BindDgvRptByFKCode(string FKCode)
        {
            string strWhere = "WHERE 사업코드='" + EscapeSqlValue(FKCode) + "'";

            // "전체" adds no drain filter; any other item restricts the rows to that 배수방식.
            if (cboDrainType.SelectedItem.ToString() != "전체")
                strWhere += " AND 배수방식='" + EscapeSqlValue(cboDrainType.SelectedItem.ToString()) + "'";

            strWhere += " ORDER BY ";
            // Index 0 sorts by report number alone; indices 1 to 4 add a first key and keep report
            // number as the tie-breaker.
            if (cboRptSort2.SelectedIndex == 0)
                strWhere += "보고서번호 ASC";
            
            if (cboRptSort2.SelectedIndex == 1)
                strWhere += "배수분구 ASC, 보고서번호 ASC";
            else if (cboRptSort2.SelectedIndex == 2)
                strWhere += "조사일자 ASC, 보고서번호 ASC";

            else if (cboRptSort2.SelectedIndex == 3)
                strWhere += "배수구역 ASC, 보고서번호 ASC";

            else if (cboRptSort2.SelectedIndex == 4)
            {
                strWhere += "시군구 ASC, 보고서번호 ASC";
            }
            
            // The grid is bound to the result's DefaultView; BindCboRpt and InitBeginPrintVals
            // both read it back through DataSource.
            m_dgvRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], strWhere, 1, "").DefaultView;
        }

        /// <summary>
        /// Fills the start and end combos with the same report numbers in grid order and selects
        /// the full range. With no rows both stay empty with no selection, which CheckPrintOption
        /// then refuses.
        /// </summary>
        private void BindCboRpt()
        {
            cboStart.Items.Clear();
            cboStart.Text = string.Empty;
            cboEnd.Items.Clear();
            cboEnd.Text = string.Empty;

            DataView dv = (DataView)m_dgvRpt.DataSource;

            if (dv.Count < 1)
                return;

            for (int i = 0; i < dv.Count; i++)
                cboStart.Items.Add(dv[i]["보고서번호"]);

            for (int i = 0; i < dv.Count; i++)
                cboEnd.Items.Add(dv[i]["보고서번호"]);

            cboStart.SelectedIndex = 0 ;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Checks that a range is chosen, that the start does not come after the end, and that
        /// image logo mode has a picture; shows a warning and returns false on the first failure.
        /// </summary>
        private bool CheckPrintOption()
        {
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (this.rbLogo1.Checked)
            {
                if (this.pbxLogo.Image == null)
                {
                    MessageBox.Show("이미지타입의 로고출력 방식은\r\n" + "로고 이미지를 선택하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a PrintDocument for printer or image output. In image mode a file print
        /// controller, wrapped in the standard status dialog, replaces the default controller so
        /// pages go to files in m_sOutput. EndPrint, which opens the output folders, is attached
        /// only here.
        /// </summary>
        private void btnPrintPage_Click(object sender, System.EventArgs e)
        {
            if (!CheckPrintOption())
                return;

            try
            {
                InitPrintPageVals();
                m_printDoc = new PrintDocument();

                if (this.rbTypeImg.Checked)
                {
                    // Image mode needs a chosen format; without one nothing is printed.
                    if (this.cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }
                    string imgType = this.cboImgType.SelectedItem.ToString();
                    // The size box is a percentage, so 75 gives a scale of 0.75; quality runs from
                    // the box's minimum of 50 up to 100.
                    float scale = (float)this.nmImgScale.Value / 100;
                    long q = Convert.ToInt64(this.nmJpegQuality.Value);
                    ImageFormat imageFormat = null;

                    // Maps the chosen name back to its format; a name with no match leaves
                    // imageFormat null.
                    foreach (PrintControllerFormat pcf in this.m_formats)
                        if (pcf.Name == imgType)
                            imageFormat = pcf.Format;

                    PrintController controller = new PrintControllerFile(this,imageFormat,scale,q,m_sOutput);
                    m_printDoc.PrintController = new PrintControllerWithStatusDialog(controller, "Exporting");
                }

                // The shared settings objects are handed to the document, so page setup choices
                // and the A4 default apply.
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

                // Printer mode asks for a printer through a dialog bound to the same settings and
                // prints only on OK; image mode prints straight away.
                if (this.rbTypePrinter.Checked)
                {
                    PrintDialog printDialog = new PrintDialog();
                    printDialog.PrinterSettings = m_printerSettings;                
                    printDialog.AllowCurrentPage = true ;
                    printDialog.AllowPrintToFile = true ;
                    if (printDialog.ShowDialog() == DialogResult.OK)
                        m_printDoc.Print();
                }
                else if (this.rbTypeImg.Checked)
                    m_printDoc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the report in a preview window. The preview runs BeginPrint and PrintPage itself,
        /// so the same cursors drive it; EndPrint is not attached, so no folders are opened.
        /// </summary>
        private void btnPreviewPage_Click(object sender, System.EventArgs e)
        {
            if (!CheckPrintOption())
                return;

            try
            {
                InitPrintPageVals();
                m_printDoc = new PrintDocument();

                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);

                PrintPreviewDialog previewDlg = new PrintPreviewDialog();
                previewDlg.StartPosition = FormStartPosition.CenterScreen;
                previewDlg.Width = 700;
                previewDlg.Height = 700;
                // Zoom 1 shows the page at full size.
                previewDlg.PrintPreviewControl.Zoom = 1;
                previewDlg.Document = this.m_printDoc;
                previewDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The dialog edits the shared printer and page settings in place, so its changes take
        /// effect for the next print or preview; an exception here, such as when no printer can be
        /// found, is shown as a message.
        /// </summary>
        private void btnSetupPage_Click(object sender, System.EventArgs e)
        {
            try
            {
                PageSetupDialog pageSetupDialog = new PageSetupDialog();
                pageSetupDialog.EnableMetric = true;
                pageSetupDialog.PrinterSettings = m_printerSettings;
                pageSetupDialog.PageSettings = m_pageSettings;

                pageSetupDialog.AllowMargins = true;
                pageSetupDialog.AllowOrientation = true;
                pageSetupDialog.AllowPaper = true;
                pageSetupDialog.AllowPrinter = true;

                pageSetupDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Can't  find printer :" + ex.Message);
            }		
        }

        #endregion

        #region Printing Events

        /// <summary>
        /// Resets the range and counters at the start of every pass, so a preview followed by
        /// printing from the preview starts again from the first report.
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            InitBeginPrintVals();
        }

        /// <summary>
        /// Draws one page per call. The first call may draw the cover; otherwise it draws the
        /// header table of m_nCurRpt and then either a footer-only page for a report without
        /// defects or one page of photos around the pipe. It then moves the cursors on and sets
        /// HasMorePages. Any exception is caught at the end, shown, and leaves HasMorePages false,
        /// so the job stops after that page.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.m_nCurPageForRptPC = this.m_nCurPageForRpt + 1;
            this.m_nCurRptPC = this.m_nCurRpt;

            try
            {
                ///---------------------------------------------------------------
                ///-> 보고서 표지 출력                
                if (this.m_bPrintCover)
                {
                    // The cover takes the whole first page. Clearing the flag makes the next call
                    // start the first report. BeginPrint sets it again, so a second pass (printing
                    // from the preview) starts with the cover too.
                    this.PrintCover(e);
                    e.HasMorePages = true;
                    this.m_bPrintCover = false;

                    return;
                }

                // Layout values are recomputed on every page from the margins, so page setup
                // changes and new fonts take effect.
                this.nTop = e.MarginBounds.Top;
                this.nLeft = e.MarginBounds.Left;
                // A 709-unit-wide margin area gives a unit of about 17.7, so a 4-unit label cell
                // is about 71 units wide.
                this.nUnit = e.MarginBounds.Width / 40f; // 40줄
                this.nCellHeight = e.Graphics.MeasureString("가", this.m_ftFore).Height + 1;

                // At the start of a report its defects are queried, sorted by direction, distance
                // and picture position, its grades worked out, and the plotting order and
                // positions rebuilt.
                if (m_nCurDefect == 0)
                {
                    string sWhere = "WHERE 보고서번호='" + EscapeSqlValue(m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString()) + "' ORDER BY [주행방향] ASC, [거리] ASC, [이상그림위치] ASC";
                    DataTable dt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], sWhere, 1, "");

                    // sMaxGrade, sAvgGrade 산출
                    GetDefectGrade(m_dtRpt.Rows[m_nCurRpt], dt, out m_sMaxGrade, out m_sAvgGrade , out m_sMaxGrade2, out m_sAvgGrade2);

                    // 배수방식 설정
                    m_sDrainType = m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString();

                    // Clone copies only the columns, so the ordered rows can be added one by one
                    // below.
                    m_dtDefect = dt.Clone();
                    m_arFakeDist.Clear();

                    // Forward-run rows come first, in rising distance, and each keeps its real
                    // distance as its plotted position.
                    DataRow[] drOrder = dt.Select("주행방향='순주행(시작->끝)'", "거리 ASC");
                    foreach (DataRow drOTemp in drOrder)
                    {
                        DataRow drNewO = m_dtDefect.NewRow();

                        foreach (DataColumn dc in dt.Columns)
                            drNewO[dc.ColumnName] = drOTemp[dc.ColumnName];

                        m_dtDefect.Rows.Add(drNewO);

                        m_arFakeDist.Add(ConvertDB.ToSingle(drNewO["거리"]));
                    }
                    
                    // Reverse-run rows follow the forward ones; m_nRevRunStart remembers where
                    // they begin so the green bar can be drawn at that row.
                    DataRow[] drRev = dt.Select("주행방향='역주행(끝->시작)'", "거리 ASC");
                    if (drRev.Length > 0)
                    {
                        m_nRevRunStart = m_dtDefect.Rows.Count;

                        // The first reverse row is plotted 5 past the last forward distance, or at
                        // 0 if there are no forward rows, which keeps the two runs apart on the
                        // pipe.
                        float fCurDist = 0f;
                        if (m_dtDefect.Rows.Count > 0)
                            fCurDist = ConvertDB.ToSingle(m_dtDefect.Rows[m_dtDefect.Rows.Count - 1]["거리"]) + 5;
                        m_arFakeDist.Add(fCurDist);

                        foreach (DataRow drRTemp in drRev)
                        {
                            DataRow drNewR = m_dtDefect.NewRow();

                            foreach (DataColumn dc in dt.Columns)
                                drNewR[dc.ColumnName] = drRTemp[dc.ColumnName];

                            m_dtDefect.Rows.Add(drNewR);
                        }

                        // Each later reverse row adds the gap from the previous reverse distance,
                        // so 2 and 5.5 after a start of 15 give 15 and 18.5.
                        for (int i = 1; i < drRev.Length; i++)
                        {
                            fCurDist += ConvertDB.ToSingle(drRev[i]["거리"]) - ConvertDB.ToSingle(drRev[i - 1]["거리"]);
                            m_arFakeDist.Add(fCurDist);
                        }                        
                    }

                    // E.g. 13 defects at 6 per page give ceiling(2.17) = 3 pages.
                    m_nPageCntForRpt = (int)Math.Ceiling((double)m_dtDefect.Rows.Count / m_nPicCntForPage);

                    dt.Dispose();
                }

                ///--------------------------------------------------------------
                /// --> Title
                float nHeight = e.Graphics.MeasureString(m_sTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Height;
                float nWidth = e.Graphics.MeasureString(m_sTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Width;
                // Centres the title by starting at the left margin plus half of the space the text
                // leaves free.
                e.Graphics.DrawString(m_sTitle, m_ftTitle, Brushes.Black, e.MarginBounds.Left + ((e.MarginBounds.Width - nWidth) / 2), nTop);
                nTop += (nHeight + nGap1);


                 // Each header cell is a Gainsboro label box followed by a white value box; nLeft
                 // moves right by the cell width and is reset to the margin at the start of each
                 // row.
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit*4, nCellHeight ));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight );
                 e.Graphics.DrawString("사업명", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2 ), m_sfCenter);
                 
                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                 // Position 1 of the project row fills the project name cell, position 2 the
                 // client cell below.
                 e.Graphics.DrawString(m_dvBiz[0][1].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 22;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("보고서번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString(), m_ftForeb, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("발주처", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                 e.Graphics.DrawString(m_dvBiz[0][2].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 22;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("사업기간", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 // Positions 3 and 4 are cast straight to DateTime, so a missing date throws and
                 // ends the job through the catch below.
                 string sPeriod = ((DateTime)m_dvBiz[0][3]).ToShortDateString() + "~" + ((DateTime)m_dvBiz[0][4]).ToShortDateString();
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(sPeriod, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);


                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("처리구역", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["처리구역"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 9;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("배수구역", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 9;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("배수분구", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수분구"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("조사위치", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 // Joins lot number, district, town, remark and CD number. Lot 12-3, district A
                 // and town B with empty remark and CD give "[지번:12-3]A B " with a trailing space.
                 string sPosition = "";
                 string sMsnNo = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["지번"]);
                 if (sMsnNo.Length > 0)
                     sPosition += "[지번:" + sMsnNo + "]";
                 string szG = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["시군구"]);
                 sPosition += szG;
                 string szE = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["읍면동리"]);
                 sPosition += " " + szE;
                 string szRemark = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["비고"]);
                 sPosition += " " + szRemark;
                 string sCdNo = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["CD번호"]);
                 if (sCdNo.Length > 0)
                     sPosition += " " + sCdNo;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                 e.Graphics.DrawString(sPosition, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 22;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("시공자", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["시공자"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("조사목적", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 11, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사목적"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 11, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 11;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("조사일자", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                 // The survey date is also cast directly and must not be empty.
                 e.Graphics.DrawString(((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfLeft);

                 nLeft += nUnit * 6;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("조사자", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 // The surveyor cell is filled from the network client, not from the report row.
                 e.Graphics.DrawString(NetClient.Instance.GetSurveryorName(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfLeft);

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString("관로번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("관종", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("규격", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("배수방식", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("연장", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("총주행거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString("미주행거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);


                 // The values row, under the column labels drawn above; lengths are right-aligned
                 // with two decimals and an m suffix.
                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(), m_ftForeb, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10 , nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관종"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 5;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 string szLength = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"])) + "m";
                 e.Graphics.DrawString(szLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 5;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 string szRunLength = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["총주행거리"])) + "m";
                 e.Graphics.DrawString(szRunLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 5;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                 // Unrun length is the section length minus the driven distance, e.g. 50 - 42.5
                 // prints as 7.50m; it is negative if more was driven than the length.
                 float fUnRun = ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]) - ConvertDB.ToSingle( m_dtRpt.Rows[m_nCurRpt]["총주행거리"]);
                 string szUnDist = String.Format("{0:N2}", fUnRun) + "m";
                 e.Graphics.DrawString(szUnDist, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight + nGap2), m_sfNumeric);

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("맨홀부", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString("번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("맨홀E.L", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("관저고", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("깊이", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                 e.Graphics.DrawString("맨홀뚜껑", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 6;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("인버트", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("유향", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 // Start and end manhole rows read the plain columns and the columns ending in 2
                 // respectively.
                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("시작맨홀", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 string sEL = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀EL"])) + "m";
                 e.Graphics.DrawString(sEL, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 string sInvertHgt = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀관저고"])) + "m";
                 e.Graphics.DrawString(sInvertHgt, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 string sDepth = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀깊이"])) + "m";
                 e.Graphics.DrawString(sDepth, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀뚜껑"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 6;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀인버트"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀유향"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("끝맨홀", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 string sEL2 = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀EL2"])) + "m";
                 e.Graphics.DrawString(sEL2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 string sInvertHgt2 = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀관저고2"])) + "m";
                 e.Graphics.DrawString(sInvertHgt2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 string sDepth2 = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["맨홀깊이2"])) + "m";
                 e.Graphics.DrawString(sDepth2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀뚜껑2"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 6;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀인버트2"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀유향2"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);


                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("구조적등급", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 // Grade value cells are nGap3 = 16 units wide, so each grade row adds up to 4 +
                 // 16 + 4 + 16 = 40 units.
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nGap3, nCellHeight);
                 e.Graphics.DrawString("최대값:" + this.m_sMaxGrade + " / 평균값:" + this.m_sAvgGrade, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * nGap3, nCellHeight + nGap2), m_sfLeft);
                
                 nLeft += nUnit * nGap3;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("운영적등급", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nGap3, nCellHeight);
                 e.Graphics.DrawString("최대값:" + this.m_sMaxGrade2 + " / 평균값:" + this.m_sAvgGrade2 , m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * nGap3, nCellHeight + nGap2), m_sfLeft);
                

                 nTop += nCellHeight;
                 nLeft = e.MarginBounds.Left;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("미주행방향", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("발생지점", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString("미주행사유", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                 e.Graphics.DrawString("미주행사유에 대한 설명 / 비고", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfCenter);

                 nTop += nCellHeight;                
                 nLeft = e.MarginBounds.Left;
                                  
                 // The distance and reason cells stay blank unless the reason is neither "없음" nor
                 // empty; the note is printed in any case.
                 string szDist1 = "", szReason1 = "", szNote1 = "";
                 if (m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString() != "없음" && m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString().Length != 0)
                 {
                     szDist1 = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["미주행발생지점"])) + "m";
                     szReason1 = m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString();
                 }
                 // A DBNull value is not null, so it passes this check and prints as an empty
                 // string.
                 if (m_dtRpt.Rows[m_nCurRpt]["미주행비고"] != null)
                     szNote1 = m_dtRpt.Rows[m_nCurRpt]["미주행비고"].ToString();
                 e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("시작->끝", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString(szDist1, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(szReason1,m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                 e.Graphics.DrawString(szNote1, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

                 nTop += nCellHeight;                
                 nLeft = e.MarginBounds.Left;

                 string szDist2 = "", szReason2 = "", szNote2 = "";
                 if (m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString() != "없음" && m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString().Length != 0)
                 {
                     szDist2 = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["미주행발생지점2"])) + "m";
                     szReason2 = m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString();
                 }
                 if (m_dtRpt.Rows[m_nCurRpt]["미주행비고2"] != null)
                     szNote2 = m_dtRpt.Rows[m_nCurRpt]["미주행비고2"].ToString();
                 e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString("끝->시작", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                 e.Graphics.DrawString(szDist2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight + nGap2), m_sfNumeric);

                 nLeft += nUnit * 4;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 10, nCellHeight);
                 e.Graphics.DrawString(szReason2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 10, nCellHeight + nGap2), m_sfCenter);

                 nLeft += nUnit * 10;
                 e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                 e.Graphics.DrawLine(Pens.White, nLeft + 1, nTop, nLeft + nUnit * 22, nTop);
                 e.Graphics.DrawString(szNote2, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight + nGap2), m_sfLeft);

                 nTop += nCellHeight;

                ///-----------------------------------------------------------
                ///--> 직선출력
                if (m_nCurDefect == 0 && m_dtDefect.Rows.Count == 0)
                {
                    DrawPageFooter(e);

                    if (m_nCurRpt < m_nEndRpt)
                    {
                        m_dtDefect = null;
                        m_nCurRpt++;
                        m_nCurPage++;
                        m_nCurPageForRpt = 0;
                        m_nCurDefect = 0;
                        m_nRevRunStart = -1 ;

                        e.HasMorePages = true;
                    }

                    return;
                }

                // The diagram fills the space from below the header to the bottom margin. nLenY is
                // that height less the two cover heights; e.g. nTop 416 and margin bottom 1119
                // give a remaining height of 703 and an nLenY of 623.
                nTop += nGap3;
                nLeft = e.MarginBounds.Left;
                float nRemainHeight = e.MarginBounds.Bottom - nTop;
                float nLenY = e.MarginBounds.Bottom - nTop - 2 * m_nPipeCoverHeight;

                float nPicCellWidth = 0f, nPicCellHeight = 0f ;
                // 우측 , 좌측, 가운데 배관
                if (m_nPicCntForPage == 6)
                {
                    m_nPicGapHeight = m_nLengthWidth;
                }
                else if (m_nPicCntForPage == 8)
                {
                    m_nPicGapHeight = 30f;
                }
                else
                {
                    m_nPicGapHeight = 20f;
                }

                // With the heights above and 6 photos: 703 - 20 - 3 * 60 = 503 for 3 rows, so each
                // cell is about 167.7 high and 167.7 / 240 * 352 ≈ 245.9 wide.
                float nPicAreaHeight = nRemainHeight - m_nPicPadHeight - (m_nPicCntForPage / 2) * m_nPicGapHeight; // 하단 여유 20f, m_nPicGapHeight 간격조정
                         
                nPicCellHeight = nPicAreaHeight / (m_nPicCntForPage / 2 );
                nPicCellWidth =  nPicCellHeight / nAviHeight * nAviWidth;

                // Only the report's last page can hold fewer photos; 13 defects at 6 per page
                // leave 13 - 6 * 2 = 1 photo on page index 2.
                int nPageCnt = (int) Math.Ceiling((float)m_dtDefect.Rows.Count / m_nPicCntForPage);
                int nCurPicCnt;
                if (m_nCurPageForRpt == nPageCnt - 1)
                    nCurPicCnt = m_dtDefect.Rows.Count - m_nPicCntForPage * m_nCurPageForRpt;
                else
                    nCurPicCnt = m_nPicCntForPage;

                // Each page scales only its own span of plotted positions onto the pipe: the first
                // and last photo of the page set the ends, so the same distance can sit at
                // different heights on different pages.
                float nMinDist, nMaxDist;
                if (m_dtDefect.Rows.Count != 0)
                {
                    nMinDist = this.m_arFakeDist[m_nCurDefect];
                    nMaxDist = this.m_arFakeDist[m_nCurDefect + nCurPicCnt - 1];
                }
                else
                {
                    nMinDist = 0;
                    nMaxDist = 0;
                }
                float nDistance = nMaxDist - nMinDist;

                /// case enPipePos.PipeLeft
                float nPipeX = 0;

                // Left puts the pipe at the left margin, right puts it against the right margin,
                // and centre puts it in the middle of the printable width.
                if (m_pipePos == enPipePos.PipeLeft)
                    nPipeX = nLeft;
                else if (m_pipePos == enPipePos.PipeRight)
                    nPipeX = e.MarginBounds.Right - m_nPipeWidth;
                else
                    nPipeX = nLeft + ((e.MarginBounds.Width - m_nPipeWidth) / 2);

                float nPipeY = nTop + m_nPipeCoverHeight;

                if (m_sDrainType == "오수")
                    m_brPipe = new TextureBrush(m_imgPipeO, new Rectangle(0, 0, m_imgPipeO.Width, m_imgPipeO.Height));
                else if (m_sDrainType == "우수")
                    m_brPipe = new TextureBrush(m_imgPipeU, new Rectangle(0, 0, m_imgPipeU.Width, m_imgPipeU.Height));
                else
                    m_brPipe = new TextureBrush(m_imgPipe, new Rectangle(0, 0, m_imgPipe.Width, m_imgPipe.Height));

                // Moving the brush origin to the pipe's corner makes the tiled picture start at
                // the pipe's edge rather than at the page origin.
                m_brPipe.TranslateTransform(nPipeX, nPipeY);
                e.Graphics.FillRectangle(m_brPipe, new RectangleF(nPipeX, nTop + 2, m_nPipeWidth, nRemainHeight - 4));
                m_brPipe.Dispose();

                ///---------------------------------------
                ///--> 파이프 단위
                float nLine1Height = nRemainHeight / 10;
                float nLine2Height = nRemainHeight / 20;
                
                for (int i = 0; i < 10 + 1; i++)
                    e.Graphics.DrawLine(Pens.Goldenrod, new PointF(nPipeX, nTop + i * nLine1Height), new PointF(nPipeX + nGap3, nTop + i * nLine1Height));
                for (int i = 0; i < 20; i++)
                    e.Graphics.DrawLine(Pens.Goldenrod, new PointF(nPipeX, nTop + i * nLine2Height), new PointF(nPipeX + 8, nTop + i * nLine2Height));
                //파이프 위치 
                e.Graphics.DrawLine(Pens.Goldenrod, new PointF(nPipeX, nTop), new PointF(nPipeX, nTop + nRemainHeight));

                //nPicY 그림 위치
                float nPicX;
                // Photos start half a leader width below the top of the diagram.
                float nPicY = nTop + m_nLine1Width / 2;

                // 이상 그림 출력
                int nPicIndex = 0;
                // One pass per photo. The loop stops on the report's last defect or the page's
                // last photo, leaving m_nCurDefect on the last photo drawn; the code after the
                // loop moves it on by one.
                for (;;)
                {
                    // Maps the plotted position onto the pipe. With a span of 3.2 to 18.5 and
                    // nLenY 623, the position 10 lands 6.8 / 15.3 * 623 ≈ 277 below the top cover.
                    // A page whose first and last positions match puts every point at the top
                    // cover.
                    if (nDistance != 0f)
                        nPipeY = nTop + m_nPipeCoverHeight + (this.m_arFakeDist[m_nCurDefect] - nMinDist) / nDistance * nLenY;
                    else
                        nPipeY = nTop + m_nPipeCoverHeight;
                    // 순서
                    bool bPicOdd;// 홀수
                    // Pages start at multiples of 6, 8 or 10, all even, so even indices always
                    // take the first column of a row and odd indices the second.
                    if (m_nCurDefect % 2 == 0)
                        bPicOdd = true;
                    else
                        bPicOdd = false;

                    // case enPipePos.PipeLeft
                    if (m_pipePos == enPipePos.PipeLeft)
                    {
                        // With the pipe on the left both photo columns sit at the right margin,
                        // the first one photo width plus 14 further left; the right-pipe layout
                        // mirrors this, and the centre layout puts one column at each margin.
                        if (bPicOdd)
                            nPicX = e.MarginBounds.Right - nPicCellWidth*2 - 14 ;
                        else
                            nPicX = e.MarginBounds.Right - nPicCellWidth;
                    }
                    else if (m_pipePos == enPipePos.PipeRight)
                    {
                        if (bPicOdd)
                            nPicX = e.MarginBounds.Left;
                        else
                            nPicX = e.MarginBounds.Left + 14 + nPicCellWidth;
                    }
                    else
                    {
                        if (bPicOdd)
                            nPicX = e.MarginBounds.Left;
                        else
                            nPicX = e.MarginBounds.Right - nPicCellWidth;
                    }

                    // 그림 출력
                    DataRow dr = m_dtDefect.Rows[m_nCurDefect];

                    // A DBNull photo is not a byte array, so the cell is drawn as an empty box
                    // instead.
                    byte[] btImg = dr["이상그림"] as byte[];
                    if (btImg != null)
                    {
                        using (MemoryStream msPic = new MemoryStream(btImg))
                        using (Image imgPic = Image.FromStream(msPic))
                        {
                            e.Graphics.DrawImage(imgPic, new RectangleF(nPicX, nPicY, nPicCellWidth, nPicCellHeight));

                            // 이미지 화일로 저장
                            if (this.chkSaveImage.Checked)
                                imgPic.Save(m_sOutput + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + m_dtDefect.Rows[m_nCurDefect]["보고서번호"].ToString() + "_" + nPicIndex.ToString("000") + "_" + m_dtDefect.Rows[m_nCurDefect]["거리"].ToString() + "m.jpg", ImageFormat.Jpeg);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawRectangle(Pens.Black, nPicX, nPicY, nPicCellWidth, nPicCellHeight);
                    }
                    // Captions show the item and picture position; blank, 이상없음 and 보수완료 are
                    // printed in dark red without a grade, and other items get their grade, so
                    // item X, grade 2 and position 3 read "X(2) [3]".
                    string szText1 = dr["이상항목"].ToString();

                    if (szText1 == "" || szText1 == "이상없음" || szText1 == "보수완료")
                    {
                        szText1 += " [" + dr["이상그림위치"].ToString() + "]";
                        e.Graphics.DrawString(szText1, m_ftFore, Brushes.DarkRed, new RectangleF(nPicX, nPicY + nPicCellHeight, nPicCellWidth, m_nPicGapHeight), m_sfCenter);
                    }
                    else
                    {
                        szText1 = szText1 + "(" + dr["등급"].ToString() + ") [" + dr["이상그림위치"].ToString() + "]";
                        e.Graphics.DrawString(szText1, m_ftFore, Brushes.DarkBlue, new RectangleF(nPicX, nPicY + nPicCellHeight, nPicCellWidth, m_nPicGapHeight), m_sfCenter);
                    }
                    
                    //맨홀 박스 그리기
                    if (m_nCurDefect == 0)
                    {
                        if (m_sDrainType == "오수")
                            e.Graphics.DrawImage(m_imgPipeOCoverT, new RectangleF(nPipeX, nTop, m_imgPipeOCoverT.Width, m_imgPipeOCoverT.Height));
                        else if (m_sDrainType == "우수")
                            e.Graphics.DrawImage(m_imgPipeUCoverT, new RectangleF(nPipeX, nTop, m_imgPipeUCoverT.Width, m_imgPipeUCoverT.Height));
                        else
                            e.Graphics.DrawImage(m_imgPipeCoverT, new RectangleF(nPipeX, nTop, (float)m_imgPipeCoverT.Width, (float)m_imgPipeCoverT.Height));

                        DrawLineAndTextAtCover(e, m_nCurRpt, nPipeX + m_nPipeWidth / 2, nTop, true);
                    }
                    // The bottom cover goes on the page holding the report's last defect; its
                    // marker sits at nTop + 40 + nLenY + 40, the bottom of the diagram area.
                    if (m_nCurDefect == m_dtDefect.Rows.Count - 1)
                    {
                        if (m_sDrainType == "오수")
                            e.Graphics.DrawImage(m_imgPipeOCoverB, new RectangleF(nPipeX, nTop + m_nPipeCoverHeight + nLenY, (float)m_imgPipeOCoverB.Width, (float)m_imgPipeOCoverB.Height));
                        else if (m_sDrainType == "우수")
                            e.Graphics.DrawImage(m_imgPipeUCoverB, new RectangleF(nPipeX, nTop + m_nPipeCoverHeight + nLenY, (float)m_imgPipeUCoverB.Width, (float)m_imgPipeUCoverB.Height));
                        else
                            e.Graphics.DrawImage(m_imgPipeCoverB, new RectangleF(nPipeX, nTop + m_nPipeCoverHeight + nLenY, (float)m_imgPipeCoverB.Width, (float)m_imgPipeCoverB.Height));

                        DrawLineAndTextAtCover(e, m_nCurRpt, nPipeX + m_nPipeWidth / 2, nTop + m_nPipeCoverHeight + nLenY + m_nPipeCoverHeight, false);
                    }

                    // Leaders end at the photo's inner edge, a quarter of its height above centre
                    // for the first photo of a row and a quarter below for the second, so the two
                    // lines of a row do not meet.
                    if (m_pipePos == enPipePos.PipeLeft)
                    {
                        if (bPicOdd)
                            DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicOdd, nPipeX + m_nPipeWidth / 2, nPipeY, nPicX, nPicY + nPicCellHeight / 2 - nPicCellHeight / 4);
                        else
                            DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicOdd, nPipeX + m_nPipeWidth / 2, nPipeY, nPicX, nPicY + nPicCellHeight / 2 + nPicCellHeight / 4);
                    }
                    else if (m_pipePos == enPipePos.PipeRight)
                    {
                        if (bPicOdd)
                            DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicOdd, nPipeX + m_nPipeWidth / 2, nPipeY, nPicX + nPicCellWidth, nPicY + nPicCellHeight / 2 - nPicCellHeight / 4);
                        else
                            DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicOdd, nPipeX + m_nPipeWidth / 2, nPipeY, nPicX + nPicCellWidth, nPicY + nPicCellHeight / 2 + nPicCellHeight / 4);
                    }
                    else
                    {
                        if (bPicOdd)
                            DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicOdd, nPipeX + m_nPipeWidth / 2, nPipeY, nPicX + nPicCellWidth, nPicY + nPicCellHeight / 2 - nPicCellHeight / 4);
                        else
                            DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicOdd, nPipeX + m_nPipeWidth / 2, nPipeY, nPicX, nPicY + nPicCellHeight / 2 + nPicCellHeight / 4);
                    }

                    // 미주행 표시
                    if (m_nCurDefect == this.m_nRevRunStart)
                        e.Graphics.DrawLine(m_penRev, nPipeX, nPipeY, nPipeX + m_nPipeWidth, nPipeY);


                    e.Graphics.DrawString("전체거리:", m_ftFore, Brushes.DarkBlue, new PointF(nPipeX + m_nPipeWidth / 2, nTop + nRemainHeight / 2), m_sfCenter);
                    e.Graphics.DrawString(szLength, m_ftFore, Brushes.DarkBlue, new PointF(nPipeX + m_nPipeWidth / 2, nTop + nRemainHeight / 2 + 20), m_sfCenter);

                    if (m_nCurDefect == m_dtDefect.Rows.Count - 1 || nPicIndex == nCurPicCnt - 1)
                        break;
                
                    m_nCurDefect++;
                    nPicIndex++;
                    if (bPicOdd == false)
                        nPicY += (nPicCellHeight + m_nPicGapHeight);
                }

                DrawPageFooter(e);
               
                // 다음 페이지 출력
                if (m_nCurDefect < m_dtDefect.Rows.Count - 1)
                {
                    m_nCurPage++;
                    m_nCurPageForRpt++;
                    m_nCurDefect++;                    

                    e.HasMorePages = true;
                }
                else
                {
                    if (m_nCurDefect >= m_dtDefect.Rows.Count - 1 && m_nCurRpt < m_nEndRpt)
                    {
                        m_dtDefect = null;
                        m_nCurRpt++;
                        m_nCurPage++;
                        m_nCurPageForRpt = 0;
                        m_nCurDefect = 0;
                        m_nRevRunStart = -1;

                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         /// <summary>
         /// Opens the export folder and, when photos were saved, the images folder, in Explorer
         /// (explorer.exe).
         /// </summary>
         private void printDoc_EndPrint(object sender, PrintEventArgs e)
         {
             if (this.rbTypeImg.Checked)
                 System.Diagnostics.Process.Start("explorer.exe", m_sOutput);
             if (this.chkSaveImage.Checked)
                 System.Diagnostics.Process.Start("explorer.exe", m_sOutput + Path.DirectorySeparatorChar + "images");
         }

        #endregion

        #region Page Printing

        /// <summary>
        /// Draws a manhole marker: a red dot, a short line, the distance (0.00m at the start, the
        /// section length at the end) and the manhole number. nCurRpt is the row of m_dtRpt to
        /// read.
        /// </summary>
        private void DrawLineAndTextAtCover(PrintPageEventArgs e, int nCurRpt, float nPipeX, float nPipeY, bool bStart)
        {
            // Left and centre layouts draw the marker to the right of the pipe centre; the right
            // layout draws it to the left, measuring the manhole text width so the label ends
            // right at the distance box.
            if (bStart == true)
            {
                string szText1 = "0.00m"; string szText2 = "시작맨홀: " + m_dtRpt.Rows[nCurRpt]["맨홀번호"].ToString();
                float nW2 = e.Graphics.MeasureString(szText2, m_ftForeb, e.MarginBounds.Width, m_sfCenter).Width;

                if (m_pipePos == enPipePos.PipeLeft || m_pipePos == enPipePos.PipeCenter)
                {
                    e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX-3, nPipeY-3, 6, 6));
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPipeY);
                    e.Graphics.DrawString(szText1, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX + m_nLine1Width, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);
                    e.Graphics.DrawString(szText2, m_ftForeb, Brushes.DarkGreen, new RectangleF(nPipeX + m_nLine1Width + m_nLengthWidth, nPipeY - nCellHeight / 2, nW2, nCellHeight), m_sfCenter);
                }
                else if (m_pipePos == enPipePos.PipeRight)
                {
                    e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPipeY);
                    e.Graphics.DrawString(szText1, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);
                    e.Graphics.DrawString(szText2, m_ftForeb, Brushes.DarkGreen, new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth - nW2, nPipeY - nCellHeight / 2, nW2, nCellHeight), m_sfCenter);
                }
            }
            else
            {
                string szText1 = String.Format("{0:N2}", ConvertDB.ToSingle(m_dtRpt.Rows[nCurRpt]["연장"])) + "m";
                string szText2 = "끝맨홀: " + m_dtRpt.Rows[nCurRpt]["맨홀번호2"].ToString();
                float nW2 = e.Graphics.MeasureString(szText2, m_ftForeb, e.MarginBounds.Width, m_sfCenter).Width;

                if (m_pipePos == enPipePos.PipeLeft || m_pipePos == enPipePos.PipeCenter)
                {
                    e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPipeY);
                    e.Graphics.DrawString(szText1, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX + m_nLine1Width, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);
                    e.Graphics.DrawString(szText2, m_ftForeb, Brushes.DarkGreen, new RectangleF(nPipeX + m_nLine1Width + m_nLengthWidth, nPipeY - nCellHeight / 2, nW2, nCellHeight), m_sfCenter);
                }
                else if (m_pipePos == enPipePos.PipeRight)
                {
                    e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPipeY);
                    e.Graphics.DrawString(szText1, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth, nPipeY - nCellHeight / 2, m_nLengthWidth, nCellHeight), m_sfCenter);
                    e.Graphics.DrawString(szText2, m_ftForeb, Brushes.DarkGreen, new RectangleF(nPipeX - m_nLine1Width - m_nLengthWidth - nW2, nPipeY - nCellHeight / 2, nW2, nCellHeight), m_sfCenter);
                }
            }
        }

        /// <summary>
        /// Draws the link between a defect's point on the pipe and its photo: a red dot on the
        /// pipe, a diagonal 40-unit segment, a horizontal run to the photo edge with a second dot,
        /// a direction picture at the pipe point, the distance label and, for real defects, the
        /// quadrant picture. The leader goes right or left by pipe position, and for the centre
        /// layout by photo column.
        /// </summary>
        private void DrawLineAndText(PrintPageEventArgs e, int nCurDefect, int nPicIndex, bool bPicOdd, float nPipeX, float nPipeY, float nPicX, float nPicY)
        {
            // The caller passes m_nCurDefect as nCurDefect, so the field and the parameter point
            // at the same row.
            float nDist = ConvertDB.ToSingle(m_dtDefect.Rows[m_nCurDefect]["거리"]);

            string szText = String.Format("{0:N2}", nDist) + "m";
            string szText1 = m_dtDefect.Rows[m_nCurDefect]["사분면"].ToString();

            // 순주행(O)=> 0.00m , 역주행(X)=> 연장
            if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
            {
                if (nDist == 0)
                    nPipeY = nTop;
                else if (nDist == ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
                    nPipeY = e.MarginBounds.Bottom;
            }
            else
            {
                if (nDist == 0)
                    nPipeY = e.MarginBounds.Bottom;
            }

            m_nLine2Width = Math.Abs(nPipeX - nPicX) - m_nLine1Width;
            // On leftward leaders the 60-wide distance label is placed 120 left of the pipe
            // centre, filling x - 120 to x - 60, and the quadrant picture is centred 10 past the
            // label's right edge.
            float nLabelOffset = 120;

            e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
            if (m_pipePos == enPipePos.PipeLeft)
            {
                e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPicY);
                e.Graphics.DrawLine(Pens.Sienna, nPipeX + m_nLine1Width, nPicY, nPicX, nPicY);
                e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));
                if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
                {
                    // At the snapped end points the direction picture is centred on the dot;
                    // elsewhere it sits just above a forward point and just below a reverse one.
                    if (nDist == 0 || nDist == ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
                        e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                    else
                        e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                }
                else
                {
                    if (nDist == 0)
                        e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgRevRun.Height / 2, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                    else
                        e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                }

                nPipeX += m_nLine1Width;
                e.Graphics.DrawString(szText, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

                // Only blank and 이상없음 stop here; unlike the caption test in PrintPage, 보수완료 still
                // gets a quadrant picture.
                string szText2 = m_dtDefect.Rows[nCurDefect]["이상항목"].ToString();
                if (szText2 == "" || szText2 == "이상없음")
                    return;

                nPipeX = nPipeX + m_nLengthWidth;
                Image imgQuadrant = null ;
                // Finds the quadrant row whose 사분면 matches this defect's value and draws its
                // stored picture centred just right of the distance label; no match or no picture
                // draws nothing.
                if (m_dtXML != null)
                {
                    DataView dv = new DataView(m_dtXML);
                    dv.RowFilter = "사분면='" + szText1 + "'" ;
                
                    // Making Image
                    byte[] btImg = dv.Count > 0 ? dv[0]["이미지"] as byte[] : null;
                    if (btImg != null)
                    {
                        imgQuadrant = Image.FromStream(new MemoryStream(btImg));
                        e.Graphics.DrawImage(imgQuadrant, new RectangleF(nPipeX + 10 - imgQuadrant.Width / 2, nPicY - nCellHeight, imgQuadrant.Width, imgQuadrant.Height));
                        imgQuadrant.Dispose();
                    }
                }                
            }
            else if (m_pipePos == enPipePos.PipeRight)
            {
                e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPicY);
                e.Graphics.DrawLine(Pens.Sienna, nPipeX - m_nLine1Width, nPicY, nPicX, nPicY);
                e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));
                if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
                {
                    if (nDist == 0 || nDist == ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
                        e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                    else
                        e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                }
                else
                {
                    if (nDist == 0)
                        e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgRevRun.Height / 2, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                    else
                        e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                }

                nPipeX -= nLabelOffset;
                e.Graphics.DrawString(szText, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

                string szText2 = m_dtDefect.Rows[nCurDefect]["이상항목"].ToString();
                if (szText2 == "" || szText2 == "이상없음")
                    return;

                nPipeX = nPipeX + m_nLengthWidth;
                Image imgQuadrant = null;
                if (m_dtXML != null)
                {
                    DataView dv = new DataView(m_dtXML);
                    dv.RowFilter = "사분면='" + szText1 + "'";

                    // Making Image
                    byte[] btImg = dv.Count > 0 ? dv[0]["이미지"] as byte[] : null;
                    if (btImg != null)
                    {
                        imgQuadrant = Image.FromStream(new MemoryStream(btImg));
                        e.Graphics.DrawImage(imgQuadrant, new RectangleF(nPipeX + 10 - imgQuadrant.Width / 2, nPicY - nCellHeight, imgQuadrant.Width, imgQuadrant.Height));
                        imgQuadrant.Dispose();
                    }
                }                
            }
            else if (m_pipePos == enPipePos.PipeCenter)
            {
                // In the centre layout the second photo of a row sits on the right, so its leader
                // runs right; the first photo's leader runs left.
                if (bPicOdd == false)
                {
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX + m_nLine1Width, nPicY);
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX + m_nLine1Width, nPicY, nPicX, nPicY);
                    e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));
                    if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
                    {
                        if (nDist == 0 || nDist == ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
                            e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                        else
                            e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                    }
                    else
                    {
                        if (nDist == 0)
                            e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgRevRun.Height / 2, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                        else
                            e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                    }

                    nPipeX += m_nLine1Width;
                    e.Graphics.DrawString(szText, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

                    string szText2 = m_dtDefect.Rows[nCurDefect]["이상항목"].ToString();
                    if (szText2 == "" || szText2 == "이상없음")
                        return;

                    nPipeX = nPipeX + m_nLengthWidth;
                    Image imgQuadrant = null;
                    if (m_dtXML != null)
                    {
                        DataView dv = new DataView(m_dtXML);
                        dv.RowFilter = "사분면='" + szText1 + "'";

                        // Making Image
                        byte[] btImg = dv.Count > 0 ? dv[0]["이미지"] as byte[] : null;
                        if (btImg != null)
                        {
                            imgQuadrant = Image.FromStream(new MemoryStream(btImg));
                            e.Graphics.DrawImage(imgQuadrant, new RectangleF(nPipeX + 10 - imgQuadrant.Width / 2, nPicY - nCellHeight, imgQuadrant.Width, imgQuadrant.Height));
                            imgQuadrant.Dispose();
                        }
                    }                    
                }
                else
                {
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX, nPipeY, nPipeX - m_nLine1Width, nPicY);
                    e.Graphics.DrawLine(Pens.Sienna, nPipeX - m_nLine1Width, nPicY, nPicX, nPicY);
                    e.Graphics.FillEllipse(Brushes.Red, new RectangleF(nPicX - 3, nPicY - 3, 6, 6));
                    if (m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
                    {
                        if (nDist == 0 || nDist == ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]))
                            e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height / 2, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                        else
                            e.Graphics.DrawImage(m_imgOrderRun, new RectangleF(nPipeX - m_imgOrderRun.Width / 2, nPipeY - m_imgOrderRun.Height - 4, (float)m_imgOrderRun.Width, (float)m_imgOrderRun.Height));
                    }
                    else
                    {
                        if (nDist == 0)
                            e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY - m_imgRevRun.Height / 2, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                        else
                            e.Graphics.DrawImage(m_imgRevRun, new RectangleF(nPipeX - m_imgRevRun.Width / 2, nPipeY + 4, (float)m_imgRevRun.Width, (float)m_imgRevRun.Height));
                    }

                    nPipeX -= nLabelOffset;
                    e.Graphics.DrawString(szText, m_ftForeb, Brushes.MediumBlue, new RectangleF(nPipeX, nPicY - nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);

                    string szText2 = m_dtDefect.Rows[nCurDefect]["이상항목"].ToString();
                    if (szText2 == "" || szText2 == "이상없음")
                        return;

                    nPipeX = nPipeX + m_nLengthWidth;
                    Image imgQuadrant = null;
                    if (m_dtXML != null)
                    {
                        DataView dv = new DataView(m_dtXML);
                        dv.RowFilter = "사분면='" + szText1 + "'";

                        // Making Image
                        byte[] btImg = dv.Count > 0 ? dv[0]["이미지"] as byte[] : null;
                        if (btImg != null)
                        {
                            imgQuadrant = Image.FromStream(new MemoryStream(btImg));
                            e.Graphics.DrawImage(imgQuadrant, new RectangleF(nPipeX + 10 - imgQuadrant.Width / 2, nPicY - nCellHeight, imgQuadrant.Width, imgQuadrant.Height));
                            imgQuadrant.Dispose();
                        }
                    }                    
                }
            }
        } 

        /// <summary>
        /// Draws the footer 8 units below the bottom margin: report number, pipe number and the
        /// page number within the report on the left, and the logo picture or logo text
        /// right-aligned to the margin.
        /// </summary>
        private void DrawPageFooter(PrintPageEventArgs e)
        {
            // Page Number
            string szFooter = "보고서번호:" +
                m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString() +
                " / 관로번호:" +
                m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString() +
                " - (" + (this.m_nCurPageForRpt + 1).ToString() + ")";

            e.Graphics.DrawString(szFooter, m_ftFores, Brushes.Black, (float)e.MarginBounds.Left, e.MarginBounds.Top + e.MarginBounds.Height + 8);

            // Text or Image
            if (this.rbLogo1.Checked)
                e.Graphics.DrawImage(this.pbxLogo.Image, new RectangleF(e.MarginBounds.Left + (e.MarginBounds.Width - this.pbxLogo.Image.Width), e.MarginBounds.Top + e.MarginBounds.Height + 8, this.pbxLogo.Image.Width, this.pbxLogo.Image.Height));
            else
            {
                // Text mode draws the footer text box (the surveyor name unless edited), right-aligned
                // to the margin.
                e.Graphics.DrawString(this.txtLogoStr.Text, m_ftLogo, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(this.txtLogoStr.Text, m_ftLogo, e.MarginBounds.Width).Width), (float)(e.MarginBounds.Top + e.MarginBounds.Height + 8));
            }
        }

        /// <summary>
        /// Draws the cover page: the cover title centred horizontally at two tenths of the margin
        /// height, and the chosen project fields from nine tenths down, 20 units apart. Both
        /// heights are measured from the page top, not the top margin; a margin height of 1069 puts
        /// the title at y 213.8 and the fields from 962.1.
        /// </summary>
        private void PrintCover(PrintPageEventArgs e)
        {
            // Print Cover Title
            float nGap = e.MarginBounds.Height / 10;
            float nHeight = e.Graphics.MeasureString(m_sCoverTitle, m_ftCoverTitle, e.MarginBounds.Width, m_sfCenter).Height;
            float nWidth = e.Graphics.MeasureString(m_sCoverTitle, m_ftCoverTitle, e.MarginBounds.Width, m_sfCenter).Width;
            e.Graphics.DrawString(m_sCoverTitle, m_ftCoverTitle, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - nWidth) / 2, nGap * 2);

            // Print Cover Info
            DataTable dt = (DataTable)this.cboBiz.DataSource;
            nTop = nGap * 9;

            if (this.m_bBizCode)
            {
                e.Graphics.DrawString("사업코드 : " + dt.Rows[this.cboBiz.SelectedIndex]["사업코드"].ToString(), m_ftCoverFore, Brushes.Black, (float)e.MarginBounds.Left, nTop);
                nTop += 20;
            }
            if (this.m_bBizName)
            {
                e.Graphics.DrawString("사 업 명 : " + dt.Rows[this.cboBiz.SelectedIndex]["사업명"].ToString(), m_ftCoverFore, Brushes.Black, (float)e.MarginBounds.Left, nTop);
                nTop += 20;
            }
            if (this.m_bCustomer)
            {
                e.Graphics.DrawString("발 주 처 : " + dt.Rows[this.cboBiz.SelectedIndex]["발주처"].ToString(), m_ftCoverFore, Brushes.Black, (float)e.MarginBounds.Left, nTop);
                nTop += 20;
            }
            if (this.m_bPeriod)
            {
                e.Graphics.DrawString("사업기간 : " + ((DateTime)dt.Rows[this.cboBiz.SelectedIndex]["사업시작일"]).ToShortDateString() + " ~ " + ((DateTime)dt.Rows[this.cboBiz.SelectedIndex]["사업완료일"]).ToShortDateString(), m_ftCoverFore, Brushes.Black, (float)e.MarginBounds.Left, nTop);
                nTop += 20;
            }
        }

        #endregion



        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close() ;
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.help-portal.example/help/PrintComm.html") ;
        }

        private void rbLogo1_CheckedChanged(object sender, EventArgs e)
        {
            this.pbxLogo.Enabled = true;
            this.btnSelLogo.Enabled = true;
            this.txtLogoStr.Enabled = false;
        }

        private void rbLogo2_CheckedChanged(object sender, EventArgs e)
        {
            this.pbxLogo.Enabled = false;
            this.btnSelLogo.Enabled = false;
            this.txtLogoStr.Enabled = true;
        }

        /// <summary>
        /// The cover field options can be edited only while cover printing is checked.
        /// </summary>
        private void chkPrintCover_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPrintCover.Checked)
                gbPrintCover.Enabled = true;
            else
                gbPrintCover.Enabled = false;
        }

        /// <summary>
        /// The chosen font replaces the body font and takes effect on the next print; the label
        /// shows its name and size.
        /// </summary>
        private void btnSelFontFore_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftFore;

            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftFore = fontDlg.Font;
            lblFontFore.Text = m_ftFore.Name + "," + m_ftFore.Size + "pt";
        }

        private void btnSelFontCoverTitle_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftCoverTitle;

            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftCoverTitle = fontDlg.Font;
            lblFontCoverTitle.Text = m_ftCoverTitle.Name + "," + m_ftCoverTitle.Size + "pt";
        }

        private void btnSelFontTitle_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftTitle;

            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftTitle = fontDlg.Font;
            lblFontTitle.Text = m_ftTitle.Name + "," + m_ftTitle.Size + "pt";
        }

        /// <summary>
        /// Loads a logo picture from a file. Reading the whole file into memory first leaves the
        /// file free afterwards; a picture larger than the box is shrunk to exactly the box size,
        /// which can change its proportions.
        /// </summary>
        private void btnSelLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx ofDlg = new OpenFileDialogEx();
            ofDlg.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
            if (ofDlg.ShowDialog() == DialogResult.OK)
            {
                // Drops the current logo before the new one is set.
                if (pbxLogo.Image != null)
                    pbxLogo.Image = null;

                using (FileStream fs = new FileStream(ofDlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Byte[] btRead = new Byte[fs.Length];
                    fs.Read(btRead, 0, (int)fs.Length);
                    MemoryStream msBlob = new MemoryStream(btRead);
                    Image imgPic = Image.FromStream(msBlob);

                    //PictureBox Size 보정
                    if (imgPic.Width > pbxLogo.Width || imgPic.Height > pbxLogo.Height)
                        pbxLogo.Image = imgPic.GetThumbnailImage(pbxLogo.Width, pbxLogo.Height, null, System.IntPtr.Zero);
                    else
                        pbxLogo.Image = imgPic;
                }
            }
        }

        private void btnSelFontLogo_Click(object sender, EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftLogo;

            if (fontDlg.ShowDialog() != DialogResult.OK)
                return;

            m_ftLogo = fontDlg.Font;
            lblFontLogo.Text = m_ftLogo.Name + "," + m_ftLogo.Size + "pt";
        }

        #endregion

        #region Grade Calc

        /// <summary>
        /// Grades a report's defects twice, against structural and then operational score tables.
        /// Rows matching a table on item and grade score points; scores are summed per whole metre
        /// over consecutive rows, and the largest metre sum gives the max grade. The total score
        /// divided by the driven distance gives the average grade. Rows with no match are skipped.
        /// </summary>
        public static void GetDefectGrade(DataRow drRpt, DataTable _dtDefect, out string sMaxGrade, out string sAvgGrade,out string sMaxGrade2, out string sAvgGrade2)
        {
            // Both score tables are read again for every report.
            DataTable dtStructuralGrades = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
            DataTable dtOperationalGrades = XmlData.Instance.ExecuteQueryTable("운영적내부결함");
            DataRow[] drGrade = null;
            DataRow[] drGrade2 = null;

            sMaxGrade = "";
            sMaxGrade2 = "";
            sAvgGrade = "";
            sAvgGrade2 = "";

            #region 구조적 (1)
            double fScore = 0;
            int nIntDist = 0;
            // A start of -1000 can never equal a real metre, so the first scored row always opens
            // a new bucket.
            int nIntPrevDist = -1000;
            double fCurSum = 0;
            double fMaxSum = 0;
            double fSum = 0;
            int nCnt = 0;
            double fAvgGrade = 0;

            // 1M당 합
            foreach (DataRow dr in _dtDefect.Rows)
            {

                drGrade = dtStructuralGrades.Select("이상항목='" + dr["이상항목"].ToString() + "' AND 등급='" + dr["등급"].ToString() + "'");
                if (drGrade.Length < 1)
                    continue;

                fScore = ConvertDB.ToDouble(drGrade[0]["등급점수"]);
                // Rows arrive sorted by direction and distance, so rows in the same metre are
                // neighbours. Scores 5 at 3.2 m and 10 at 3.8 m share metre 3 and sum to 15; a
                // later 1 at 7.1 m starts a new sum of 1.
                nIntDist = ConvertDB.ToInt32(Math.Floor(ConvertDB.ToDouble(dr["거리"])));

                if (nIntDist == nIntPrevDist)
                {
                    fCurSum += fScore;
                }
                else
                {
                    fCurSum = fScore;
                    nIntPrevDist = nIntDist;
                }

                if (fCurSum > fMaxSum)
                    fMaxSum = fCurSum;

                fSum += fScore;
                nCnt++;
            }

            //총주행거리
            fAvgGrade = fSum / ConvertDB.ToDouble(drRpt["총주행거리"]);
            // 소수이하 계산
            fMaxSum = Math.Round(fMaxSum, 1);
            // Rounding to one and two decimals puts the values on the grid the bands use, so
            // limits like 2 and 2.1 or 0.5 and 0.51 leave no gap. The example's max of 15 and
            // average of 0.8 both read 좋음.
            fAvgGrade = Math.Round(fAvgGrade, 2);
            // 
            if (fMaxSum >= 0.0 && fMaxSum <= 2)
                sMaxGrade = "매우좋음";
            else if (fMaxSum >= 2.1 && fMaxSum <= 15.0)
                sMaxGrade = "좋음";
            else if (fMaxSum >= 15.1 && fMaxSum <= 30.0)
                sMaxGrade = "양호";
            else if (fMaxSum >= 30.1 && fMaxSum <= 50.0)
                sMaxGrade = "부실";
            else if (fMaxSum > 50.0)
                sMaxGrade = "불량";
            else
                sMaxGrade = "매우좋음";

            // 
            if (fAvgGrade >= 0.0 && fAvgGrade <= 0.5)
                sAvgGrade = "매우좋음";
            else if (fAvgGrade >= 0.51 && fAvgGrade <= 0.9)
                sAvgGrade = "좋음";
            else if (fAvgGrade >= 0.91 && fAvgGrade <= 1.7)
                sAvgGrade = "양호";
            else if (fAvgGrade >= 1.71 && fAvgGrade <= 3.0)
                sAvgGrade = "부실";
            else if (fAvgGrade > 3.0)
                sAvgGrade = "불량";
            else
                sAvgGrade = "매우좋음";
            #endregion 

            #region 2. 운영적

            // The same steps run again against the operational table, with its own max and average
            // bands.
            fScore = 0;
            nIntDist = 0;
            nIntPrevDist = -1000;
            fCurSum = 0;
            fMaxSum = 0;
            fSum = 0;
            nCnt = 0;

            // 1M당 합
            foreach (DataRow dr in _dtDefect.Rows)
            {

                drGrade2 = dtOperationalGrades.Select("이상항목='" + dr["이상항목"].ToString() + "' AND 등급='" + dr["등급"].ToString() + "'");
                if (drGrade2.Length < 1)
                    continue;

                fScore = ConvertDB.ToDouble(drGrade2[0]["등급점수"]);
                nIntDist = ConvertDB.ToInt32(Math.Floor(ConvertDB.ToDouble(dr["거리"])));

                if (nIntDist == nIntPrevDist)
                {
                    fCurSum += fScore;
                }
                else
                {
                    fCurSum = fScore;
                    nIntPrevDist = nIntDist;
                }

                if (fCurSum > fMaxSum)
                    fMaxSum = fCurSum;

                fSum += fScore;
                nCnt++;
            }

            //총주행거리
            fAvgGrade = fSum / ConvertDB.ToDouble(drRpt["총주행거리"]);
            // 소수이하 계산
            fMaxSum = Math.Round(fMaxSum, 1);
            fAvgGrade = Math.Round(fAvgGrade, 2);
            // 
            if (fMaxSum >= 0.0 && fMaxSum <= 3)
                sMaxGrade2 = "매우좋음";
            else if (fMaxSum >= 3.1 && fMaxSum <= 7.0)
                sMaxGrade2 = "좋음";
            else if (fMaxSum >= 7.1 && fMaxSum <= 15.0)
                sMaxGrade2 = "양호";
            else if (fMaxSum >= 15.1 && fMaxSum <= 30.0)
                sMaxGrade2 = "부실";
            else if (fMaxSum > 30.0)
                sMaxGrade2 = "불량";
            else
                sMaxGrade2 = "매우좋음";

            // 
            if (fAvgGrade >= 0.0 && fAvgGrade <= 0.5)
                sAvgGrade2 = "매우좋음";
            else if (fAvgGrade >= 0.51 && fAvgGrade <= 1.09)
                sAvgGrade2 = "좋음";
            else if (fAvgGrade >= 1.10 && fAvgGrade <= 2.09)
                sAvgGrade2 = "양호";
            else if (fAvgGrade >= 2.10 && fAvgGrade <= 5.0)
                sAvgGrade2 = "부실";
            else if (fAvgGrade > 5.0)
                sAvgGrade2 = "불량";
            else
                sAvgGrade2 = "매우좋음";
            #endregion 

      
        }
        #endregion



    
    }
}
