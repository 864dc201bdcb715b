/*
 * Prints a summary table of defect counts by grade for a chosen range of sewer inspection reports,
 * either to a printer, to a preview window or through an image-exporting print controller. On load
 * the form reads the business list and then the report rows of the selected business into two
 * DataTables; the start and end combos hold report numbers whose indexes are row indexes into the
 * report table. Each print pass runs BeginPrint, which fixes the range and queries every count
 * into arrays, then one PrintPage call per page, and finally EndPrint. Page layout state is kept
 * in fields that persist between PrintPage calls. Defect columns are split into chapters, and the
 * whole report range is printed once per chapter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

using fenriza.daolib.core;
using ElmeLix.Common;
using ElmeLix.Apps;


namespace ElmeLix.GUI
{
    public partial class FrmPrintSum : Form
    {
        /// <summary>
        /// Export formats offered in cboImgType; their Name values fill the combo, and the chosen
        /// name is matched back here to get the ImageFormat.
        /// </summary>
        private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;

        /// <summary>
        /// One settings pair is shared by the page-setup dialog, the print dialog and every
        /// PrintDocument the form builds, so choices made in either dialog carry over to later
        /// prints.
        /// </summary>
        private PrinterSettings m_printerSettings = null;
        private PageSettings m_pageSettings = null;

        private PrintDocument m_printDoc = null;

        /// <summary>
        /// Business rows; cboBiz is bound to this table, and the combo's SelectedIndex is used
        /// directly as a row index into it.
        /// </summary>
        private DataTable m_dtBiz = null;
        /// <summary>
        /// Report rows of the current business and drain type, in the order BindCboRpt requested;
        /// cboStart and cboEnd list the same rows in the same order.
        /// </summary>
        private DataTable m_dtRpt = null;

        /// <summary>
        /// Drain-type filter text taken from cboDrainType; the value "전체" adds no filter to the
        /// report query.
        /// </summary>
        private string m_strDrainType = "전체";
        private List<string> m_arDefectName = new List<string>();
        /// <summary>
        /// The three grades counted for every defect; each defect column on the page is split into
        /// one cell per grade in this order.
        /// </summary>
        private string[] m_arLevel = new string[] { "A", "B", "C" };

        /// <summary>
        /// Width of one layout unit: the printable width divided into 60 units. Every column width
        /// on the page is a multiple of it.
        /// </summary>
        private float nUnit;
        private float nTitleHeight, nTitleWidth;
        private float nTop, nLeft;
        private const float nGap1 = 10.0f;
        /// <summary>
        /// Height of a table row; the defect-name header cells are three rows tall (3 × 22.5 =
        /// 67.5).
        /// </summary>
        private const float nCellHeight = 22.5f;
        /// <summary>
        /// The two heights below are used for the subtotal and total rows at the end of each
        /// chapter.
        /// </summary>
        private const float nCellHeight2 = 25.0f;
        private const float nCellHeight3 = 25.0f;

        /// <summary>
        /// Defect columns per chapter after the first, and also the number of A/B/C header triplets
        /// drawn on every page (11 × 3 = 33 units).
        /// </summary>
        private const int m_nColCntForPage = 11;
        /// <summary>
        /// Space that must stay free below a row before another row is drawn: one 22.5 row plus the
        /// two 25-high summary rows gives 72.5.
        /// </summary>
        private float m_nMarginBottomGap = 72.5f;
        /// <summary>
        /// Set per page: 10 on the first chapter, which also has a 합계 column, and m_nColCntForPage
        /// on later ones.
        /// </summary>
        private int m_nDefectCntForPage = 10;
        private bool m_bNewChapter = true;
        /// <summary>
        /// A chapter is one pass over the whole report range showing one slice of the defect
        /// columns; m_nChapterCnt is set by InitPrintGVals.
        /// </summary>
        private int m_nCurChapter, m_nChapterCnt;
        /// <summary>
        /// m_nCurRpt is the row being printed and is carried from one page to the next; m_nRptEnd
        /// is the last row index of the range.
        /// </summary>
        private int m_nCurRpt, m_nRptEnd, m_nRptCnt;
        private int m_nCurPage, m_nCurPageForChapter;
        /// <summary>
        /// Index into m_arDefectName of the first defect column of the current chapter.
        /// </summary>
        private int m_nStartDefect;

        /// <summary>
        /// Count per [report row, defect, grade]. The first index is the absolute row in m_dtRpt,
        /// so the array is sized to the whole table rather than only the range.
        /// </summary>
        private int[, ,] m_arSumOfRptLevel;
        /// <summary>
        /// Per [report row, grade] counts summed over all defects; printed in the 합계 column of
        /// chapter 0.
        /// </summary>
        private int[,] m_arSumOfRptLevel2;
        /// <summary>
        /// Per [defect, grade] counts summed over the range; printed in the subtotal row.
        /// </summary>
        private int[,] m_arSumOfDefectLevel;
        private int[] m_arSumOfDefectLevel2;
        /// <summary>
        /// Per-defect totals over all grades, then the grand total; printed in the total row and
        /// copied to the lblDefect labels after the last page.
        /// </summary>
        private int[] m_arSumOfDefect;
        private int m_nSumOfDefect2;

        private string m_strTitle = "하수관거 조사 집계표";
        private string m_strBizName, m_strRptRange, m_strSearchCondition;
        /// <summary>
        /// Sums of the 연장 and 총주행거리 columns over the selected range; filled by InitPrintVals.
        /// </summary>
        private float m_nTotalDistSum, m_nRunDistSum, m_nNotRunDistSum;

        // setting variables
        private Font m_ftTitle, m_ftFore, m_ftSmall, m_ftLogo;
        /// <summary>
        /// Drawing resources shared by every page; the fonts can be replaced by the font buttons
        /// between prints.
        /// </summary>
        private SolidBrush m_brFore, m_brCellDark;
        private StringFormat m_sfCenter, m_sfLeft, m_sfNumeric;
        private string m_strLogoStr;
        //------------

        public FrmPrintSum()
        {
            InitializeComponent();
        }
        private void FrmPrintSum_Load(object sender, EventArgs e)
        {
            // Order matters: InitControls sets cboPageStyle, whose handler writes to
            // m_pageSettings, and it reads the business table that InitCboBiz loads.
            InitPrinter();
            InitControlVals();
            InitCboBiz();
            InitControls();
        }
        /// <summary>
        /// Builds the shared printer and page settings with landscape orientation and A4 paper when
        /// the default printer lists a paper named "A4"; otherwise the printer's default paper
        /// stays.
        /// </summary>
        private void InitPrinter()
        {
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();
            m_pageSettings.PrinterSettings = m_printerSettings;
            m_pageSettings.Landscape = true;

            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }

            //-- 용지 여백 설정
            float nMarginLeft = 15f;    //mm
            float nMarginRight = 15f;   //mm
            float nMarginTop = 12f;     //mm
            float nMarginBottom = 12.7f;//mm

            // Margins are in hundredths of an inch: the converted millimetre value is scaled by 100
            // and rounded by Convert.ToInt32, which rounds halves to even.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(nMarginLeft) * 100);
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(nMarginRight) * 100);
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(nMarginTop) * 100);
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(nMarginBottom) * 100);
        }
        /// <summary>
        /// Creates the default fonts, brushes and text alignments used by the page drawing code,
        /// and the default footer text.
        /// </summary>
        private void InitControlVals()
        {
            m_ftTitle = new Font("돋움체", 21, System.Drawing.FontStyle.Bold, GraphicsUnit.Point);
            // The body font comes from application-wide settings; it is also the base of the bold
            // heading font made on every page.
            m_ftFore = new Font(ResGUI.ForeFont, ResGUI.ForeFontSize, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
            m_ftSmall = new Font("arial", 8, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
            m_ftLogo = new Font("굴림", 9, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);

            m_brFore = new SolidBrush(Color.Black);
            m_brCellDark = new SolidBrush(Color.Gainsboro);

            m_sfCenter = new StringFormat();
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            m_sfCenter.Trimming = StringTrimming.None;

            m_sfLeft = new StringFormat();
            m_sfLeft.Alignment = StringAlignment.Near;
            m_sfLeft.LineAlignment = StringAlignment.Center;
            m_sfLeft.Trimming = StringTrimming.None;

            m_sfNumeric = new StringFormat();
            m_sfNumeric.Alignment = StringAlignment.Far;
            m_sfNumeric.LineAlignment = StringAlignment.Center;
            m_sfNumeric.Trimming = StringTrimming.None;

            m_strLogoStr = Constant.CompanyName;
        }
        /// <summary>
        /// Loads every business row and binds cboBiz to it, showing and returning the 사업코드 column.
        /// </summary>
        private void InitCboBiz()
        {
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).
                ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");

            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";
        }
        /// <summary>
        /// Sets the form's initial choices and fills the report range for the last business in the
        /// list.
        /// </summary>
        private void InitControls()
        {
            // Index 0 is the landscape style; setting it raises SelectedIndexChanged, which sets
            // m_pageSettings.Landscape, so InitPrinter must already have run.
            cboPageStyle.SelectedIndex = 0;

            // Text-style footer is the default, so the image controls start disabled and the text
            // box shows the default footer text.
            rbLogo1.Checked = false;
            rbLogo2.Checked = true;
            pbxLogo.Enabled = false;
            btnSelLogo.Enabled = false;
            txtLogoStr.Enabled = true;
            txtLogoStr.Text = m_strLogoStr;

            lblFontTitle.Text = m_ftTitle.Name;
            lblFontFore.Text = m_ftFore.Name;
            lblFontLogo.Text = m_ftLogo.Name;

            //-- 이미지
            rbTypePrinter.Checked = true;
            rbTypeImg.Checked = false;

            // The format names are added in the order of m_formats; the loop below then selects
            // the entry named "jpeg" in any letter case.
            foreach (PrintControllerFormat fmt in m_formats)
            {
                cboImgType.Items.Add(fmt.Name);
            }
            // The loop does not stop at a match, so if two names match the last one is selected;
            // with no match nothing is selected and image output is refused later.
            for (int i = 0; i < cboImgType.Items.Count; i++)
            {
                if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
                {
                    cboImgType.SelectedIndex = i;
                }
            }

            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the report
            // list is bound explicitly below with these initial filter and sort choices.
            cboDrainType.SelectedIndex = 0;
            cboRptSort.SelectedIndex = 1;

            // The last business in the table is selected, and its 사업코드 is read from the same row
            // index to load its reports.
            if (cboBiz.Items.Count > 0)
            {
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
            }

            txtTitle.Text = m_strTitle;
        }
        /// <summary>
        /// Collects per-print settings from the form: the title, footer text, checked defect names,
        /// chapter count, business name and report range text.
        /// </summary>
        private void InitPrintGVals()
        {
            m_arDefectName.Clear();
            m_nTotalDistSum = 0;
            m_nRunDistSum = 0;
            m_nNotRunDistSum = 0;

            m_strTitle = txtTitle.Text.Trim();
            m_strLogoStr = txtLogoStr.Text;

            // Defects are read in the group box's control order, which follows the order the check
            // boxes were added; only controls whose type is exactly CheckBox are taken, and each
            // checked box contributes its text.
            System.Type checkType = chkDefect0.GetType();
            for (int i = 0; i < grbDefects.Controls.Count; i++)
            {
                if (grbDefects.Controls[i].GetType() == checkType)
                {
                    if (((CheckBox)grbDefects.Controls[i]).Checked)
                    {
                        m_arDefectName.Add(grbDefects.Controls[i].Text);
                    }
                }
            }
            // Chapter 0 fits 10 defects beside its 합계 column and later chapters fit 11, so the
            // count is taken over one more column in chapters of 11. For example, 18 checked
            // defects give ceil(19 / 11) = 2 chapters, and 11 give ceil(12 / 11) = 2.
            m_nChapterCnt = (int)Math.Ceiling((float)(m_arDefectName.Count + 1) / m_nColCntForPage);

            // Both combos are known to have a selection here because CheckPrintOption ran first.
            m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
            m_strRptRange = cboStart.SelectedItem.ToString() + "~" + cboEnd.SelectedItem.ToString();
        }
        /// <summary>
        /// Called at the start of every print pass to rewind the page and chapter state to the
        /// first page of chapter 0, set the report range from the combos and recompute all counts.
        /// </summary>
        private void InitPrintVals()
        {
            m_bNewChapter = true;
            m_nStartDefect = 0;
            m_nCurChapter = 0;
            m_nCurPageForChapter = 0;
            m_nCurPage = 0;

            // The combo indexes are row indexes into m_dtRpt; for example start 3 and end 7 give
            // five reports.
            m_nCurRpt = cboStart.SelectedIndex;
            m_nRptEnd = cboEnd.SelectedIndex;
            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;


            // Zeroed here as well, so a second pass (printing from the preview) does not add to the
            // sums of the first.
            m_nTotalDistSum = 0;
            m_nRunDistSum = 0;
            for (int i = m_nCurRpt; i <= m_nRptEnd; i++)
            {
                // Convert.ToSingle parses each cell; the not-run distance is recomputed after each
                // row, so it ends as total minus run over the whole range.
                m_nTotalDistSum += Convert.ToSingle(m_dtRpt.Rows[i]["연장"]);
                m_nRunDistSum += Convert.ToSingle(m_dtRpt.Rows[i]["총주행거리"]);
                m_nNotRunDistSum = m_nTotalDistSum - m_nRunDistSum;
            }
            // Must follow the range setup above, because the count queries loop over m_nCurRpt to
            // m_nRptEnd.
            CalculateSumData();
        }
        /// <summary>
        /// Reloads m_dtRpt for one business code with the current drain-type filter and sort order,
        /// then lists its report numbers in both range combos.
        /// </summary>
        private void BindCboRpt(string sFKCode)
        {
            // Both combos are emptied first, so on an empty result they stay with no selection and
            // CheckPrintOption stops any print.
            this.cboStart.Items.Clear(); this.cboStart.Text = "";
            this.cboEnd.Items.Clear(); this.cboEnd.Text = "";

            // Single quotes in the code and in the drain type are doubled, so a value containing a
            // quote stays inside its SQL string literal.
            string sql = "WHERE 사업코드='" + (sFKCode ?? string.Empty).Replace("'", "''") + "'";
            if (m_strDrainType != "전체")
            {
                sql = sql + " AND 배수방식='" + m_strDrainType.Replace("'", "''") + "'";
            }
            // cboRptSort2 (indexes 0 to 3 follow its designer items) sorts first, as FrmPrintCom and
            // FrmExcelSum do; cboRptSort picks 보고서번호 or 관로번호 after it, and 입력순서 keeps the
            // stored order unless cboRptSort2 is chosen.
            string order = "";
            if (cboRptSort2.SelectedIndex == 0)
            {
                order = "배수분구 ASC, ";
            }
            else if (cboRptSort2.SelectedIndex == 1)
            {
                order = "조사일자 ASC, ";
            }
            else if (cboRptSort2.SelectedIndex == 2)
            {
                order = "배수구역 ASC, ";
            }
            else if (cboRptSort2.SelectedIndex == 3)
            {
                order = "시군구 ASC, ";
            }
            // For example, cboRptSort2 at 1 and cboRptSort at 2 give "ORDER BY 조사일자 ASC, 관로번호
            // ASC"; cboRptSort at 0 with nothing chosen in cboRptSort2 adds no ORDER BY.
            if (cboRptSort.SelectedIndex == 2)
            {
                sql += " ORDER BY " + order + "관로번호 ASC";
            }
            else if (cboRptSort.SelectedIndex == 1 || order.Length > 0)
            {
                sql += " ORDER BY " + order + "보고서번호 ASC";
            }

            m_dtRpt = OleGate.Instance(Constant.Provider, Constant.DataSource).
                ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], sql, 1, "");

            if (m_dtRpt.Rows.Count < 1)
            {
                return;
            }

            // Both lists are filled from the same rows in the same order, so an index in either
            // combo is also the row index in m_dtRpt.
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                this.cboStart.Items.Add(dr["보고서번호"]);
            }
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                this.cboEnd.Items.Add(dr["보고서번호"]);
            }
            // The default range is the whole result: first row to last row.
            cboStart.SelectedIndex = 0;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
        }
        /// <summary>
        /// Checks the form before printing: both ends of the range must be chosen, the start must
        /// not come after the end in list order, and image-style footers need an image.
        /// </summary>
        private bool CheckPrintOption()
        {
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.", "확인",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // The comparison is by list position, not by report number, so it follows the sort
            // order chosen when the list was bound.
            if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.", "확인",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (rbLogo1.Checked)
            {
                if (pbxLogo.Image == null)
                {
                    MessageBox.Show("이미지타입의 로고출력 방식은\r\n로고 이미지를 선택하셔야 합니다.", "확인",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        #region Event Handler
        /// <summary>
        /// Index 0 is landscape and any other index portrait; the change goes into the shared page
        /// settings used by the next print.
        /// </summary>
        private void cboPageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPageStyle.SelectedIndex == 0)
            {
                m_pageSettings.Landscape = true;
            }
            else
            {
                m_pageSettings.Landscape = false;
            }
        }
        /// <summary>
        /// Builds a new PrintDocument for each click, so event handlers are never attached twice;
        /// in image mode it prints straight through the export controller, otherwise it first asks
        /// for a printer.
        /// </summary>
        private void btnPrintPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption())
            {
                return;
            }

            try
            {
                // Reads the form settings before the document exists; the counts themselves are
                // computed later, in BeginPrint.
                InitPrintGVals();

                m_printDoc = new PrintDocument();

                if (rbTypeImg.Checked)
                {
                    // This return happens inside the try before any handler is attached, so the
                    // new document is left unused.
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }

                    string ImgType = cboImgType.SelectedItem.ToString();
                    // Output goes to a subfolder of the output folder named after the business
                    // code shown in cboBiz; the scale value turns the percentage into a factor,
                    // for example 75 becomes 0.75.
                    string strFolder = Constant.OutputFolder + "\\" + cboBiz.Text;
                    float scale = (Convert.ToSingle(nmImgScale.Value) / 100);
                    long Quality = Convert.ToInt64(nmJpegQuality.Value);

                    ImageFormat imgformat = null;

                    // No break, so the last format whose name matches the chosen text is used.
                    foreach (PrintControllerFormat fmt in m_formats)
                    {
                        if (fmt.Name == ImgType)
                        {
                            imgformat = fmt.Format;
                        }
                    }

                    // The export controller is wrapped in the standard status-dialog controller,
                    // which shows progress under the caption "Exporting" while pages are produced.
                    PrintController PrnConExport =
                        new PrintControllerFile(this, imgformat, scale, Quality, strFolder);

                    m_printDoc.PrintController = new System.Windows.Forms.PrintControllerWithStatusDialog(PrnConExport, "Exporting");
                }
                // setting
                if (m_printerSettings != null)
                {
                    // The document uses the same settings objects as the dialogs, so a page setup
                    // or orientation chosen earlier applies here.
                    m_printDoc.PrinterSettings = m_printerSettings;
                }
                if (m_pageSettings != null)
                {
                    m_printDoc.DefaultPageSettings = m_pageSettings;
                }

                // BeginPrint resets state and computes counts, PrintPage draws one page per call,
                // and EndPrint opens the output folder in image mode.
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

                if (rbTypeImg.Checked)
                {
                    m_printDoc.Print();
                }
                else
                {
                    // The dialog is given the same PrinterSettings object the document holds, so a
                    // printer chosen in it is the one used by Print.
                    PrintDialog printDialog = new PrintDialog();
                    printDialog.PrinterSettings = m_printerSettings;
                    printDialog.AllowCurrentPage = true;
                    printDialog.AllowPrintToFile = true;
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        m_printDoc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Edits the shared page and printer settings in place; the result is not checked, and a
        /// cancelled dialog leaves the settings as they were.
        /// </summary>
        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSetup = new PageSetupDialog();
            pageSetup.EnableMetric = true;

            pageSetup.PrinterSettings = m_printerSettings;
            pageSetup.PageSettings = m_pageSettings;

            pageSetup.ShowDialog();
        }
        /// <summary>
        /// Same setup as btnPrintPage_Click, but in printer mode it shows a preview window instead
        /// of a print dialog; image mode still exports directly.
        /// </summary>
        private void btnPreviewPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption())
            {
                return;
            }

            try
            {
                InitPrintGVals();

                m_printDoc = new PrintDocument();


                if (rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }

                    string ImgType = cboImgType.SelectedItem.ToString();
                    string strFolder = Constant.OutputFolder + "\\" + cboBiz.Text;
                    float scale = (Convert.ToSingle(nmImgScale.Value) / 100);
                    long Quality = Convert.ToInt64(nmJpegQuality.Value);

                    ImageFormat imgformat = null;

                    foreach (PrintControllerFormat fmt in m_formats)
                    {
                        if (fmt.Name == ImgType)
                        {
                            imgformat = fmt.Format;
                        }
                    }

                    PrintController PrnConExport =
                        new PrintControllerFile(this, imgformat, scale, Quality, strFolder);
                    
                    m_printDoc.PrintController = new System.Windows.Forms.PrintControllerWithStatusDialog(PrnConExport, "Exporting");
                }
                // setting
                if (m_printerSettings != null)
                {
                    m_printDoc.PrinterSettings = m_printerSettings;
                }
                if (m_pageSettings != null)
                {
                    m_printDoc.DefaultPageSettings = m_pageSettings;
                }

                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

                if (rbTypeImg.Checked)
                {
                    m_printDoc.Print();
                }
                else
                {
                    // The preview runs the full print pass itself, so BeginPrint, every PrintPage
                    // call and EndPrint happen before the window shows pages; printing from the
                    // preview runs them again.
                    PrintPreviewDialog preview = new PrintPreviewDialog();
                    preview.StartPosition = FormStartPosition.CenterScreen;
                    preview.Width = 700;
                    preview.Height = 700;
                    preview.PrintPreviewControl.Zoom = 1;

                    preview.Document = m_printDoc;
                    preview.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// printing start event of PrintDocument object
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Runs once per pass, so preview and a later print from the preview each start from
            // the first page with fresh counts.
            InitPrintVals();
        }
        /// <summary>
        /// PrintPage event of PrintDocument object
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bold headings' font is made once per page and released when the page is done.
            Font ftBold = new Font(m_ftFore, FontStyle.Bold);
            try
            {
                // The first chapter gives one triplet of columns to the 합계 column, leaving room
                // for 10 defects; later chapters use all 11.
                if (m_nCurChapter == 0)
                {
                    m_nDefectCntForPage = 10;
                }
                else
                {
                    m_nDefectCntForPage = m_nColCntForPage;
                }
                nTop = e.MarginBounds.Top;
                nLeft = e.MarginBounds.Left;

                // For example, a printable width of 1050 gives a unit of 17.5; all positions below
                // are margin-relative multiples of this unit.
                nUnit = e.MarginBounds.Width / 60f;

                SizeF sizef = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter);
                nTitleHeight = sizef.Height;
                nTitleWidth = sizef.Width;

                // The title is measured with the title font and drawn so that its measured width
                // is centred within the margins.
                e.Graphics.DrawString(m_strTitle, m_ftTitle, Brushes.Black,
                    e.MarginBounds.Left + (e.MarginBounds.Width - nTitleWidth) / 2, nTop);

                nTop = nTop + nTitleHeight + nGap1;

                // The header block on the left uses 6 units for each label and 22 units for its
                // value, ending at unit 28, where the defect table begins.
                e.Graphics.DrawString("사      업      명:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(m_strBizName, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                nLeft = e.MarginBounds.Left;
                e.Graphics.DrawString("보고서번호범위:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(m_strRptRange, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                nLeft = e.MarginBounds.Left;
                e.Graphics.DrawString("보고서검색조건:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(m_strSearchCondition, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                // The 이상항목 band spans units 28 to 61, covering the 합계 column and 10 defect columns
                // in the first chapter (3 + 30 = 33 units).
                nLeft = e.MarginBounds.Left + nUnit * 28f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 33f, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 33f, nCellHeight);
                e.Graphics.DrawString("이   상   항   목", ftBold, m_brFore, new RectangleF(nLeft, nTop, nUnit * 33f, nCellHeight + 4), m_sfCenter);
                nTop += nCellHeight;

                nLeft = e.MarginBounds.Left;
                e.Graphics.DrawString("검   색   결   과:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(m_nRptCnt.ToString() + "건", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);

                nLeft += nUnit * 22f;
                // Every chapter but the last gets the 맨홀부, 지관부 and 본관부 group labels (3 + 6 + 6 +
                // 18 units); the last chapter gets 본관부 and 장애물 (3 + 30 units).
                if (m_nCurChapter < m_nChapterCnt - 1)
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3f, nCellHeight);
                    nLeft = nLeft + nUnit * 3f;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6f, nCellHeight);
                    e.Graphics.DrawString("맨홀부", ftBold, m_brFore,
                        new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfCenter);
                    nLeft = nLeft + nUnit * 6f;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6f, nCellHeight);
                    e.Graphics.DrawString("지관부", ftBold, m_brFore,
                        new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfCenter);
                    nLeft = nLeft + nUnit * 6f;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 18f, nCellHeight);
                    e.Graphics.DrawString("본관부", ftBold, m_brFore,
                        new RectangleF(nLeft, nTop, nUnit * 18f, nCellHeight + 4), m_sfCenter);
                }
                else
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3f, nCellHeight);
                    e.Graphics.DrawString("본관부", ftBold, m_brFore,
                        new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight + 4), m_sfCenter);
                    nLeft = nLeft + nUnit * 3f;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 30f, nCellHeight);
                    e.Graphics.DrawString("장애물", ftBold, m_brFore,
                        new RectangleF(nLeft, nTop, nUnit * 30f, nCellHeight + 4), m_sfCenter);
                }
                nTop += nCellHeight;

                nLeft = e.MarginBounds.Left;
                // Formatted with two decimals and group separators, for example 1234.5 becomes
                // "1,234.50m".
                string strTotalDist = String.Format("{0:N2}", m_nTotalDistSum) + "m";
                string strRunDist = String.Format("{0:N2}", m_nRunDistSum) + "m";
                string strNotRunDist = String.Format("{0:N2}", m_nTotalDistSum - m_nRunDistSum) + "m";

                e.Graphics.DrawString("연장거리   합계:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(strTotalDist, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                nLeft = e.MarginBounds.Left;
                e.Graphics.DrawString("주행거리   합계:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(strRunDist, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);
                nTop += nCellHeight;

                nLeft = e.MarginBounds.Left;
                e.Graphics.DrawString("미주행거리합계:", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 6f, nCellHeight + 4), m_sfLeft);
                nLeft += nUnit * 6f;
                e.Graphics.DrawString(strNotRunDist, m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 22f, nCellHeight + 4), m_sfLeft);

                // Moves back up to the row of the 연장거리 line, so the 67.5-high defect-name cells
                // (three 22.5 rows) stand beside the three distance lines.
                nTop -= nCellHeight * 2;

                nLeft = e.MarginBounds.Left + (nUnit * 28f);

                // Only chapter 0 has the extra 합계 column before the defect names.
                if (m_nCurChapter == 0)
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3f, 67.5f);
                    e.Graphics.DrawString("합계", ftBold, m_brFore,
                        new RectangleF(nLeft, nTop, nUnit * 3f, 67.5f), m_sfCenter);
                    nLeft = nLeft + nUnit * 3f;
                }

                // Empty cells are still outlined past the last defect, so the grid keeps its full
                // width on a chapter with fewer defects.
                for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3f, 67.5f);
                    if (i < m_arDefectName.Count)
                    {
                        e.Graphics.DrawString(m_arDefectName[i], m_ftFore, m_brFore,
                            new RectangleF(nLeft, nTop, nUnit * 3f, 67.5f), m_sfCenter);
                    }
                    nLeft = nLeft + nUnit * 3f;
                }

                nLeft = e.MarginBounds.Left;
                nTop += 67.5f;
                // Column header row for the left block: 2 + 4 + 4 + 4 + 4 + 4 + 3 + 3 units, 28 in
                // all.
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 2f, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 2f, nCellHeight);
                e.Graphics.DrawString("No.", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 2f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 2f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight));
                e.Graphics.DrawString("관로번호", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight));
                e.Graphics.DrawString("시작맨홀", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight));
                e.Graphics.DrawString("끝맨홀", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight));
                e.Graphics.DrawString("배수체계", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight));
                e.Graphics.DrawString("관종", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 4f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight));
                e.Graphics.DrawString("규격", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight + 4), m_sfCenter);
                nLeft += nUnit * 3f;
                e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight));
                e.Graphics.DrawString("연장", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight + 4), m_sfCenter);

                // Only horizontal rules are drawn across units 2 to 28, so the text columns after
                // the No. cell have no vertical separators.
                e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2f, nTop), new PointF(e.MarginBounds.Left + nUnit * 28f, nTop));
                e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2f, nTop + nCellHeight), new PointF(e.MarginBounds.Left + nUnit * 28f, nTop + nCellHeight));

                // Skips from the start of 연장 (unit 25) to unit 28, where the grade columns begin.
                nLeft = nLeft + nUnit * 3f;
                // The A/B/C headers are always drawn for 11 triplets, whether the chapter shows
                // the 합계 column or not.
                for (int i = 0; i < m_nColCntForPage; i++)
                {
                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                    e.Graphics.DrawString("A", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit;
                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                    e.Graphics.DrawString("B", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit;
                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                    e.Graphics.DrawString("C", m_ftFore, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit;
                }
                nLeft = e.MarginBounds.Left;
                nTop += nCellHeight;

                // Draws report rows starting at m_nCurRpt until the page is full or the last
                // report of the range is drawn; m_nCurRpt is left at the last row drawn.
                while (true)
                {
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 2f, nCellHeight);
                    // The No. cell shows the row's position in m_dtRpt plus one, not its position
                    // within the chosen range.
                    e.Graphics.DrawString((m_nCurRpt + 1).ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 2f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 2f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수체계"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관종"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 4f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 4f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight + 4), m_sfCenter);
                    nLeft += nUnit * 3f;
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["연장"].ToString(), m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight + 4), m_sfCenter);

                    e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2f, nTop), new PointF(e.MarginBounds.Left + nUnit * 28f, nTop));
                    e.Graphics.DrawLine(Pens.Black, new PointF(e.MarginBounds.Left + nUnit * 2f, nTop + nCellHeight), new PointF(e.MarginBounds.Left + nUnit * 28f, nTop + nCellHeight));

                    // Jumps over the 연장 column from unit 25 to unit 28, where the count cells
                    // start.
                    nLeft += nUnit * 3f;
                    if (m_nCurChapter == 0)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                            // Zero counts are left blank in every count cell of the table.
                            e.Graphics.DrawString(m_arSumOfRptLevel2[m_nCurRpt, j] == 0 ? "" : m_arSumOfRptLevel2[m_nCurRpt, j].ToString(),
                                m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfNumeric);
                            nLeft += nUnit;
                        }
                    }
                    for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight);
                            // Grid cells past the last defect are outlined but left empty, because
                            // the count arrays only have m_arDefectName.Count entries.
                            if (i < m_arDefectName.Count)
                            {
                                e.Graphics.DrawString(m_arSumOfRptLevel[m_nCurRpt, i, j] == 0 ? "" : m_arSumOfRptLevel[m_nCurRpt, i, j].ToString(),
                                    m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight + 4), m_sfNumeric);
                            }
                            nLeft += nUnit;
                        }
                    }

                    nTop += nCellHeight;

                    nLeft = e.MarginBounds.Left;
                    // Stops when the remaining room would not fit another row plus the two summary
                    // rows, or when the range is done.
                    if (nTop + m_nMarginBottomGap > e.MarginBounds.Bottom || m_nCurRpt == m_nRptEnd)
                    {
                        break;
                    }
                    else
                    {
                        m_nCurRpt++;
                    }
                }
                //--- 하단부 출력 ---//
                if (m_nCurRpt == m_nRptEnd)
                {
                    // Subtotal and total rows are drawn only on the page that ends the range, so
                    // they appear once at the end of each chapter.
                    e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 60f, nCellHeight2));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 28f, nCellHeight2);
                    e.Graphics.DrawString("소   계", ftBold, m_brFore, new RectangleF(nLeft, nTop, nUnit * 28f, nCellHeight3 + 4), m_sfCenter);
                    nLeft += nUnit * 28f;
                    if (m_nCurChapter == 0)
                    {
                        for (int k = 0; k < m_arLevel.Length; k++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight2);
                            // The length check never fails here, because both loops run over
                            // m_arLevel.Length.
                            if (k < m_arSumOfDefectLevel2.Length)
                            {
                                e.Graphics.DrawString(m_arSumOfDefectLevel2[k] == 0 ? "" : m_arSumOfDefectLevel2[k].ToString(),
                                m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight3 + 4), m_sfNumeric);
                            }
                            nLeft += nUnit;
                        }
                    }
                    for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit, nCellHeight2);
                            if (i < m_arDefectName.Count)
                            {
                                e.Graphics.DrawString(m_arSumOfDefectLevel[i, j] == 0 ? "" : m_arSumOfDefectLevel[i, j].ToString(),
                                    m_ftSmall, m_brFore, new RectangleF(nLeft, nTop, nUnit, nCellHeight3 + 4), m_sfNumeric);
                            }
                            nLeft += nUnit;
                        }
                    }
                    nLeft = e.MarginBounds.Left;
                    nTop += nCellHeight2;

                    // The total row shows each defect's sum over all grades in its 3-unit column;
                    // the 합계 column holds the grand total of chapter 0.
                    e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 28f, nCellHeight2));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 28f, nCellHeight2);
                    e.Graphics.DrawString("합   계", ftBold, m_brFore, new RectangleF(nLeft, nTop, nUnit * 28f, nCellHeight3 + 4), m_sfCenter);
                    nLeft += nUnit * 28f;

                    if (m_nCurChapter == 0)
                    {
                        e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight2));
                        e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3f, nCellHeight2);
                        e.Graphics.DrawString(m_nSumOfDefect2 == 0 ? "" : m_nSumOfDefect2.ToString(), m_ftSmall, m_brFore,
                            new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight3 + 4), m_sfNumeric);
                        nLeft += nUnit * 3f;
                    }
                    for (int i = m_nStartDefect; i < m_nStartDefect + m_nDefectCntForPage; i++)
                    {
                        e.Graphics.FillRectangle(m_brCellDark, new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight2));
                        e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3f, nCellHeight2);
                        if (i < m_arDefectName.Count)
                        {
                            e.Graphics.DrawString(m_arSumOfDefect[i] == 0 ? "" : m_arSumOfDefect[i].ToString(), m_ftSmall, m_brFore,
                                new RectangleF(nLeft, nTop, nUnit * 3f, nCellHeight3 + 4), m_sfNumeric);
                        }
                        nLeft += nUnit * 3f;
                    }
                }
                // The footer is drawn on every page, including the ones that end a chapter.
                DrawPageFooter(e);

                // More rows remain in this chapter: the next page starts one row after the last
                // row drawn here.
                if (m_nCurRpt < m_nRptEnd)
                {
                    m_bNewChapter = false;
                    m_nCurPageForChapter++;
                    m_nCurRpt++;
                    m_nCurPage++;
                    e.HasMorePages = true;
                    return;
                }
                else if (m_nCurChapter < m_nChapterCnt - 1)
                {
                    // Range done but more chapters remain: the next page restarts from the first
                    // report with the next slice of defects, for example defects 10 to 20 after
                    // the first 10.
                    m_bNewChapter = true;
                    m_nStartDefect += m_nDefectCntForPage;
                    m_nCurRpt = cboStart.SelectedIndex;
                    m_nCurPageForChapter = 0;
                    m_nCurPage++;
                    m_nCurChapter++;
                    e.HasMorePages = true;
                    return;
                }
                else
                {
                    // Last page of the last chapter: the per-defect totals are copied into the
                    // labels next to the check boxes.
                    e.HasMorePages = false;

                    // The i-th checked defect's total goes to the label of its box: box chkDefectN,
                    // found by its text, has the label lblDefectN.
                    for (int i = 0; i < m_arDefectName.Count; i++)
                    {
                        foreach (System.Windows.Forms.Control chk in grbDefects.Controls)
                        {
                            if (chk is CheckBox && chk.Text == m_arDefectName[i])
                            {
                                System.Windows.Forms.Control[] ctrl = grbDefects.Controls.Find(chk.Name.Replace("chkDefect", "lblDefect"), false);
                                if (ctrl.Length > 0)
                                {
                                    ctrl[0].Text = m_arSumOfDefect[i].ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the job, because HasMorePages is false unless set above; the
                // bold font is still disposed.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                ftBold.Dispose();
            }
        }
        /// <summary>
        /// printing end event of PrintDocument object
        /// </summary>
        private void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Opens the output root, not the business subfolder the export writes into.
            if (rbTypeImg.Checked)
            {
                System.Diagnostics.Process.Start("explorer.exe", Constant.OutputFolder);
            }
        }
        #endregion

        // 하수관거 집계 산출 관련 메서드
        #region 1. Calculate sum of data
        private void CalculateSumData()
        {
            //--oleDB conn.
            OleDbConnection DBConn = new OleDbConnection(ConnString(Constant.DataSource));
            // One connection serves every count query of the pass and is closed in the finally
            // block below.
            DBConn.Open();

            // Every array is allocated again and starts at zero on each pass, so the sums below
            // start fresh.
            m_arSumOfRptLevel = new int[m_dtRpt.Rows.Count, m_arDefectName.Count, m_arLevel.Length];
            m_arSumOfRptLevel2 = new int[m_dtRpt.Rows.Count, m_arLevel.Length];
            m_arSumOfDefectLevel = new int[m_arDefectName.Count, m_arLevel.Length];
            m_arSumOfDefectLevel2 = new int[m_arLevel.Length];
            m_arSumOfDefect = new int[m_arDefectName.Count];
            m_nSumOfDefect2 = 0;
            OleDbCommand cmd;
            int nRows = 0;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Runs one COUNT query per report, defect and grade; for example 50 reports with
                // 18 defects run 50 × 18 × 3 = 2,700 queries.
                for (int rpt = m_nCurRpt; rpt <= m_nRptEnd; rpt++)
                {
                    for (int i = 0; i < m_arDefectName.Count; i++)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            StringBuilder sql = new StringBuilder(128);
                            sql.Append("SELECT COUNT(*) FROM ");
                            sql.Append("이상정보");
                            sql.Append(" WHERE ");
                            sql.Append("보고서번호=?");
                            sql.Append(" AND ");
                            sql.Append("이상항목=?");
                            sql.Append(" AND ");
                            sql.Append("등급=?");

                            cmd = new OleDbCommand(sql.ToString(), DBConn);
                            // OLE DB parameters are bound by position, not by name, so they must
                            // be added in the order of the question marks: report number, defect
                            // name, grade.
                            cmd.Parameters.AddWithValue("@rptNo", m_dtRpt.Rows[rpt]["보고서번호"].ToString());
                            cmd.Parameters.AddWithValue("@defect", m_arDefectName[i]);
                            cmd.Parameters.AddWithValue("@level", m_arLevel[j]);
                            nRows = (int)cmd.ExecuteScalar();
                            // One count feeds all six totals: per report, defect and grade; per
                            // report and grade; per defect and grade; per grade; per defect; and
                            // the grand total.
                            m_arSumOfRptLevel[rpt, i, j] = nRows;
                            m_arSumOfRptLevel2[rpt, j] += nRows;
                            m_arSumOfDefectLevel[i, j] += nRows;
                            m_arSumOfDefectLevel2[j] += nRows;
                            m_arSumOfDefect[i] += nRows;
                            m_nSumOfDefect2 += nRows;
                        }
                    }
                }
            }
            catch
            {
                // Rethrows the original exception unchanged; it reaches the catch in PrintPage's
                // caller chain, while the finally block still closes the connection and restores
                // the cursor.
                throw;
            }
            finally
            {
                if (DBConn != null)
                {
                    if (DBConn.State != ConnectionState.Closed)
                    {
                        DBConn.Close();
                    }
                    DBConn = null;
                }
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds an OLE DB connection string from the configured provider and the given data
        /// source.
        /// </summary>
        private string ConnString(string sDatasource)
        {
            StringBuilder connstr = new StringBuilder(100);
            connstr.Append("Provider=");
            connstr.Append(Constant.Provider);
            connstr.Append(";Data Source=");
            connstr.Append(sDatasource);
            return connstr.ToString();
        }
        #endregion

        /// <summary>
        /// Draws the page number centred just below the bottom margin, and the footer image or text
        /// right-aligned on the same line.
        /// </summary>
        private void DrawPageFooter(PrintPageEventArgs e)
        {
            // The page number runs on across chapters because m_nCurPage is never reset within a
            // pass.
            string str = (m_nCurPage + 1).ToString();

            using (Font ftRegular = new Font(m_ftFore, FontStyle.Regular))
            {
                e.Graphics.DrawString(str, m_ftFore, Brushes.Black,
                    e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(str, ftRegular, e.MarginBounds.Width).Width) / 2,
                    e.MarginBounds.Top + e.MarginBounds.Height + 4);
            }
            // The image is drawn at its own pixel size, so its right edge meets the right margin.
            if (rbLogo1.Checked)
            {
                e.Graphics.DrawImage(pbxLogo.Image,
                    new RectangleF(e.MarginBounds.Left + (e.MarginBounds.Width - pbxLogo.Image.Width),
                        e.MarginBounds.Top + e.MarginBounds.Height + 4, pbxLogo.Image.Width, pbxLogo.Image.Height)
                    );
            }
            else
            {
                // The text width is measured with the footer font, so the text ends at the right
                // margin.
                e.Graphics.DrawString(m_strLogoStr, m_ftLogo, Brushes.Black,
                    e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(m_strLogoStr, m_ftLogo, e.MarginBounds.Width).Width),
                    e.MarginBounds.Top + e.MarginBounds.Height + 4);
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.manual-host.example/help/PrintSum.html");
        }
        /// <summary>
        /// Switches the footer to image mode: the picture box and image button are enabled and the
        /// text box is disabled.
        /// </summary>
        private void rbLogo1_CheckedChanged(object sender, EventArgs e)
        {
            pbxLogo.Enabled = true;
            btnSelLogo.Enabled = true;
            txtLogoStr.Enabled = false;
        }
        private void rbLogo2_CheckedChanged(object sender, EventArgs e)
        {
            pbxLogo.Enabled = false;
            btnSelLogo.Enabled = false;
            txtLogoStr.Enabled = true;
        }
        /// <summary>
        /// The chosen font replaces the body font for later prints; cancelling the dialog leaves it
        /// unchanged.
        /// </summary>
        private void btnSelFontFore_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.ShowColor = true;
            dlg.Font = m_ftFore;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_ftFore = dlg.Font;
            lblFontFore.Text = m_ftFore.Name;
        }
        private void btnSelFontTitle_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.ShowColor = true;
            dlg.Font = m_ftTitle;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            m_ftTitle = dlg.Font;
            lblFontTitle.Text = m_ftTitle.Name;
        }
        /// <summary>
        /// Loads a footer image; the file bytes are copied into memory first, so the image does not
        /// keep the file open after the using block closes it.
        /// </summary>
        private void btnSelLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx dlg = new OpenFileDialogEx();
            dlg.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (pbxLogo.Image != null)
                {
                    pbxLogo.Image = null;
                }
                using (FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] imgSource = new byte[(int)fs.Length];
                    fs.Read(imgSource, 0, (int)fs.Length);
                    MemoryStream memoryStream = new MemoryStream(imgSource);
                    Image image = Image.FromStream(memoryStream);

                    // An image wider or taller than the picture box is stretched to exactly the
                    // box size (246 × 22 in the designer); a smaller image is kept as loaded.
                    if (image.Width > pbxLogo.Width || image.Height > pbxLogo.Height)
                    {
                        pbxLogo.Image =
                            image.GetThumbnailImage(pbxLogo.Width, pbxLogo.Height, null, IntPtr.Zero);
                    }
                    else
                    {
                        pbxLogo.Image = image;
                    }
                }
            }
        }
        private void btnSelFontLogo_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.ShowColor = true;
            dlg.Font = m_ftLogo;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            m_ftLogo = dlg.Font;
            lblFontLogo.Text = m_ftLogo.Name;
        }
        /// <summary>
        /// Reloads the report list for the newly selected business, resetting the range to the
        /// whole list.
        /// </summary>
        private void cboBiz_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }
        /// <summary>
        /// Stores the new drain-type filter before rebinding, because BindCboRpt reads it from
        /// m_strDrainType.
        /// </summary>
        private void cboDrainType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_strDrainType = cboDrainType.SelectedItem.ToString();
            BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }
        /// <summary>
        /// Shared by both sort combos; rebinding reorders the report list and resets the range to
        /// the first and last rows.
        /// </summary>
        private void cboRptSort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BindCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }
    }
}
