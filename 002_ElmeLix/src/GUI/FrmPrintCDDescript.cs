/*
 * Lets the user pick a business and one of its CD numbers, lists the reports on that CD in a grid
 * and prints them as a table. The business list comes from OleGate, and the CD list and report
 * rows come from parameterised OleDb queries through GetRptTable. Selection changes rebind in
 * cascade: the business refills the CD list, and the CD refills the report grid. Preview and print
 * build a fresh PrintDocument. Its BeginPrint resets the row and page counters, which
 * printDoc_PrintPage then advances across pages while reading the business row and CD from the
 * current combo selections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using fenriza.daolib.core;
using ElmeLix.Apps;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Prints the description sheet of one CD: the reports of a business that carry the chosen
    /// CD번호, one line each.
    /// </summary>
    public partial class FrmPrintCDDescript : Form
    {
        #region 멤버정의

        /// <summary>
        /// Made on the first preview or print and then kept, so later clicks reuse the same page
        /// settings.
        /// </summary>
        private PageSettings m_pageSettings = null;
        private PrintDocument m_printDoc = null;

        /// <summary>
        /// Bound to cboBiz, so a combo index is also a row index of this table. BindCboCD,
        /// BindDgvRpt and the page header all depend on that.
        /// </summary>
        private DataTable m_dtBiz = null;
        /// <summary>
        /// Null when the selected business has no CD; CheckPrintOption then stops printing.
        /// </summary>
        private DataTable m_dtRpt = null;

        private string m_strTitle = "CD-ROM 보고 명세표";
        /// <summary>
        /// Columns read from the report table, in print order. m_arRptHead gives the heading for
        /// the same position, so both arrays must keep the same length.
        /// </summary>
        private string[] m_arRptCol = { "보고서번호", "관로번호", "맨홀번호", "맨홀번호2", "연장", "동영상파일" };
        private string[] m_arRptHead = { "보고서번호", "관로번호", "시작맨홀", "끝맨홀", "연장", "동영상파일" };
        // Widths in 1/20 of the printable width: No. first, then the columns above.
        private float[] m_arColUnit = { 1.5f, 3.5f, 3.5f, 2.5f, 2.5f, 2f, 4.5f };

        /// <summary>
        /// Progress through m_dtRpt and the page count. Both are kept between PrintPage calls and
        /// reset in BeginPrint.
        /// </summary>
        private int m_nCurRpt;
        private int m_nCurPage;

        /// <summary>
        /// Height of every printed row, header lines included, in the units of e.MarginBounds.
        /// </summary>
        private const float nCellHeight = 22f;
        private Font m_ftTitle, m_ftFore;
        private StringFormat m_sfCenter, m_sfLeft;

        #endregion

        #region 초기화

        public FrmPrintCDDescript()
        {
            InitializeComponent();
        }

        private void FrmPrintCDDescript_Load(object sender, EventArgs e)
        {
            // Fonts and formats are made first, and InitCboBiz must fill m_dtBiz before
            // InitControls selects a row of it.
            InitControlVals();
            InitCboBiz();
            InitControls();
        }

        /// <summary>
        /// A4 portrait with margins of 15 mm left and right and 12.7 mm top and bottom, as
        /// FrmPrintCom; FrmPrintCDLabel prints on the same page. Asking for the paper sizes fails
        /// when no printer is installed, so this runs when printing, where the message is shown.
        /// </summary>
        internal static PageSettings NewA4PageSettings()
        {
            PageSettings pageSettings = new PageSettings();
            pageSettings.PrinterSettings = new PrinterSettings();
            pageSettings.Landscape = false;

            // When no paper is named A4, the printer's default size stays.
            foreach (PaperSize paperSize in pageSettings.PrinterSettings.PaperSizes)
            {
                if (paperSize.PaperName == "A4")
                {
                    pageSettings.PaperSize = paperSize;
                    break;
                }
            }

            // Margins are in hundredths of an inch, so the inch value is scaled by 100 and
            // rounded; 0.5 inch gives 50.
            pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(15f) * 100);
            pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(15f) * 100);
            pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(12.7f) * 100);
            pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(12.7f) * 100);

            return pageSettings;
        }

        private void InitControlVals()
        {
            m_ftTitle = new Font("돋움체", 20f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFore = new Font(ResGUI.ForeFont, ResGUI.ForeFontSize, FontStyle.Regular, GraphicsUnit.Point);

            m_sfCenter = new StringFormat();
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            // NoWrap keeps each value on one line, so text too long for its cell is clipped to the
            // cell rectangle instead of wrapping.
            m_sfCenter.FormatFlags = StringFormatFlags.NoWrap;

            m_sfLeft = new StringFormat();
            m_sfLeft.Alignment = StringAlignment.Near;
            m_sfLeft.LineAlignment = StringAlignment.Center;
            m_sfLeft.FormatFlags = StringFormatFlags.NoWrap;
        }

        private void InitCboBiz()
        {
            // Loads the business table with the column list DBHelper keeps for it. The key column
            // serves as both the shown text and the value.
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(ResStrDB.TableBiz, DBHelper.dicColsString[ResStrDB.TableBiz], "", 0, "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = ResStrDB.PKColNameBiz;
            cboBiz.ValueMember = ResStrDB.PKColNameBiz;
        }

        private void InitControls()
        {
            // The last business is selected, as in the other print screens.
            if (cboBiz.Items.Count > 0)
            {
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                BindCboCD();
            }
        }

        #endregion

        #region 데이터

        /// <summary>
        /// Fills the CD numbers of the selected business and shows the reports of the first one.
        /// </summary>
        private void BindCboCD()
        {
            // Clearing drops the old selection, so with no CDs the index stays -1 and BindDgvRpt
            // empties the grid.
            cboCD.Items.Clear();
            foreach (string strCD in GetCDList(m_dtBiz.Rows[cboBiz.SelectedIndex][ResStrDB.PKColNameBiz].ToString()))
            {
                cboCD.Items.Add(strCD);
            }
            if (cboCD.Items.Count > 0)
            {
                cboCD.SelectedIndex = 0;
            }
            BindDgvRpt();
        }

        private void BindDgvRpt()
        {
            if (cboCD.SelectedIndex < 0)
            {
                m_dtRpt = null;
            }
            else
            {
                // The selected business key and CD number choose the rows, and only the columns of
                // m_arRptCol are read.
                m_dtRpt = GetRptOfCD(m_dtBiz.Rows[cboBiz.SelectedIndex][ResStrDB.PKColNameBiz].ToString(), cboCD.SelectedItem.ToString(), m_arRptCol);
            }
            dgvRpt.DataSource = m_dtRpt;
        }

        /// <summary>
        /// The distinct CD numbers of a business's reports, in order. Reports without one are on
        /// no CD and are left out.
        /// </summary>
        public static List<string> GetCDList(string strBizCode)
        {
            List<string> arCD = new List<string>();
            // DISTINCT with ORDER BY gives each CD number once, in ascending order, for the
            // business bound to the ? mark.
            DataTable dt = GetRptTable("SELECT DISTINCT [CD번호] FROM [" + ResStrDB.TableRpt + "] WHERE [사업코드]=? ORDER BY [CD번호] ASC",
                new string[] { "CD번호" }, strBizCode);

            foreach (DataRow dr in dt.Rows)
            {
                string strCD = ConvertDB.ToString(dr[0]);
                if (strCD.Length > 0)
                {
                    arCD.Add(strCD);
                }
            }
            return arCD;
        }

        /// <summary>
        /// The given columns of the reports of one CD of a business, by report number.
        /// </summary>
        public static DataTable GetRptOfCD(string strBizCode, string strCDNo, string[] arCols)
        {
            StringBuilder sSQL = new StringBuilder(256);
            sSQL.Append("SELECT [");
            // Each column name is bracketed, so {"A","B"} gives SELECT [A], [B] FROM ... The two ?
            // marks take the business key and then the CD number.
            sSQL.Append(string.Join("], [", arCols));
            sSQL.Append("] FROM [" + ResStrDB.TableRpt + "]");
            sSQL.Append(" WHERE [사업코드]=? AND [CD번호]=?");
            sSQL.Append(" ORDER BY [" + ResStrDB.PKColNameRpt + "] ASC");

            return GetRptTable(sSQL.ToString(), arCols, strBizCode, strCDNo);
        }

        /// <summary>
        /// Runs a query of the open project whose values are bound, in order, to its ? marks, and
        /// returns the named columns of its rows.
        /// </summary>
        private static DataTable GetRptTable(string strSQL, string[] arCols, params string[] arValues)
        {
            // Every column is typed object, so values keep the type the provider returns.
            DataTable dt = new DataTable(ResStrDB.TableRpt);
            foreach (string strCol in arCols)
            {
                dt.Columns.Add(strCol, typeof(object));
            }

            // A new connection per call, closed in the finally block even when the query throws.
            OleDbConnection conn = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + Constant.DataSource);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand(strSQL, conn);
                for (int i = 0; i < arValues.Length; i++)
                {
                    // OleDb binds ? marks by position, not by name, so arValues must follow the
                    // order of the marks; the @p names only tell them apart.
                    cmd.Parameters.AddWithValue("@p" + i, arValues[i]);
                }

                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    DataRow dr = dt.NewRow();
                    foreach (string strCol in arCols)
                    {
                        // Each listed column is read by name, so every name in arCols must be a
                        // column of the query's result.
                        dr[strCol] = reader[strCol];
                    }
                    dt.Rows.Add(dr);
                }
                reader.Close();
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            return dt;
        }

        #endregion

        #region Button Events

        private bool CheckPrintOption()
        {
            // Nothing is printed when no CD is chosen or the CD has no reports.
            if (m_dtRpt == null || m_dtRpt.Rows.Count < 1)
            {
                MessageBox.Show(ResStrMsg.NoSelectedItem, ResStrMsg.OK, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A new document for each click, so its handlers are attached once.
        /// </summary>
        private void NewPrintDoc()
        {
            // Page settings are built once and shared by every document of this form.
            if (m_pageSettings == null)
                m_pageSettings = NewA4PageSettings();

            m_printDoc = new PrintDocument();
            m_printDoc.PrinterSettings = m_pageSettings.PrinterSettings;
            m_printDoc.DefaultPageSettings = m_pageSettings;
            m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
            m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }

        private void btnPreviewPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption())
                return;

            // Failures while building the settings or printing, such as having no printer, are
            // shown as a message instead of ending the form.
            try
            {
                NewPrintDoc();

                ShowPreview(m_printDoc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResStrMsg.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrintPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption())
                return;

            try
            {
                NewPrintDoc();

                PrintWithDialog(m_printDoc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResStrMsg.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The preview window of a CD print (this sheet and FrmPrintCDLabel).
        /// </summary>
        internal static void ShowPreview(PrintDocument printDoc)
        {
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.StartPosition = FormStartPosition.CenterScreen;
            preview.Width = 700;
            preview.Height = 700;
            // Zoom 1 shows the page at full size in a 700 by 700 window.
            preview.PrintPreviewControl.Zoom = 1;
            preview.Document = printDoc;
            preview.ShowDialog();
        }

        /// <summary>
        /// Prints a CD print on the printer chosen in the print dialog.
        /// </summary>
        internal static void PrintWithDialog(PrintDocument printDoc)
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PrinterSettings = printDoc.PrinterSettings;
            // Printing starts only when the dialog is confirmed; Cancel prints nothing.
            if (printDialog.ShowDialog() == DialogResult.OK)
                printDoc.Print();
        }

        #endregion

        #region Printing Events

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each preview or print run starts over at the first report and page 1, because the
            // counters outlive the run.
            m_nCurRpt = 0;
            m_nCurPage = 0;
        }

        /// <summary>
        /// Each page has the title, the business and CD, and the table head; the reports follow
        /// one a line until the page is full.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The printable width is split into 20 units that m_arColUnit shares out. Its widths
            // add to 20, so the table fills the width: a width of 700 gives units of 35, a No.
            // column 52.5 wide and a last column 157.5 wide.
            float nUnit = e.MarginBounds.Width / 20f;
            float nLeft = e.MarginBounds.Left;
            float nTop = e.MarginBounds.Top;

            SizeF sizef = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter);
            // The title is centred by hand: with a width of 700 and a title 300 wide, it starts
            // 200 from the left margin.
            e.Graphics.DrawString(m_strTitle, m_ftTitle, Brushes.Black, nLeft + (e.MarginBounds.Width - sizef.Width) / 2, nTop);
            nTop += sizef.Height + 14f;

            // Read again on each page from the current selections of cboBiz and cboCD.
            DataRow drBiz = m_dtBiz.Rows[cboBiz.SelectedIndex];
            e.Graphics.DrawString("사업코드 : " + drBiz["사업코드"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, e.MarginBounds.Width, nCellHeight), m_sfLeft);
            nTop += nCellHeight;
            e.Graphics.DrawString("사 업 명 : " + drBiz["사업명"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, e.MarginBounds.Width, nCellHeight), m_sfLeft);
            nTop += nCellHeight;
            e.Graphics.DrawString("CD 번호 : " + cboCD.SelectedItem.ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, e.MarginBounds.Width, nCellHeight), m_sfLeft);
            nTop += nCellHeight + 14f;

            //-- 머리글
            e.Graphics.FillRectangle(Brushes.Gainsboro, nLeft, nTop, e.MarginBounds.Width, nCellHeight);
            // Index 0 is the No. column; each index i above 0 takes its heading from m_arRptHead[i
            // - 1].
            for (int i = 0; i < m_arColUnit.Length; i++)
            {
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * m_arColUnit[i], nCellHeight);
                e.Graphics.DrawString(i == 0 ? "No." : m_arRptHead[i - 1], m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * m_arColUnit[i], nCellHeight), m_sfCenter);
                nLeft += nUnit * m_arColUnit[i];
            }
            nTop += nCellHeight;

            //-- 보고서
            while (m_nCurRpt < m_dtRpt.Rows.Count && nTop + nCellHeight <= e.MarginBounds.Bottom)
            {
                // Rows are added only while a whole row still fits above the bottom margin, and
                // each row starts again at the left margin.
                nLeft = e.MarginBounds.Left;
                for (int i = 0; i < m_arColUnit.Length; i++)
                {
                    // The number counts on across pages, so the first row of page 2 follows the
                    // last row of page 1.
                    string str = (i == 0) ? (m_nCurRpt + 1).ToString() : ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt][m_arRptCol[i - 1]]);
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * m_arColUnit[i], nCellHeight);
                    e.Graphics.DrawString(str, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * m_arColUnit[i], nCellHeight), m_sfCenter);
                    nLeft += nUnit * m_arColUnit[i];
                }
                nTop += nCellHeight;
                m_nCurRpt++;
            }

            //-- 쪽번호
            string strPage = (m_nCurPage + 1).ToString();
            SizeF sizePage = e.Graphics.MeasureString(strPage, m_ftFore);
            // The page number sits 4 units below the bottom margin, in the margin area, centred
            // like the title.
            e.Graphics.DrawString(strPage, m_ftFore, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - sizePage.Width) / 2, e.MarginBounds.Bottom + 4);

            m_nCurPage++;
            // Another page is asked for while reports remain, and m_nCurRpt then carries on from
            // where this page stopped.
            e.HasMorePages = m_nCurRpt < m_dtRpt.Rows.Count;
        }

        #endregion

        #region 이벤트컨트롤

        private void cboBiz_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A new business refills the CD list and the grid.
            BindCboCD();
        }

        private void cboCD_SelectionChangeCommitted(object sender, EventArgs e)
        {
            BindDgvRpt();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
