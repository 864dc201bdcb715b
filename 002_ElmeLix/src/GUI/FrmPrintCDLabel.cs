/*
 * Lets the user pick a business and one of its CDs, then previews or prints one label for that CD.
 * On load the fonts and centring format are built, the business table is read into m_dtBiz and
 * bound to cboBiz, and the last business is selected so cboCD is filled with its CD list. Each
 * button press checks that a CD is chosen, computes the survey period, and builds a fresh
 * PrintDocument whose page handler reads the current selections. Business rows are looked up in
 * m_dtBiz by cboBiz.SelectedIndex.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using fenriza.daolib.core;
using ElmeLix.Apps;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Prints the label of one CD: the business code and name, the CD번호 and the survey period
    /// of the reports on it, on a disc outline.
    /// </summary>
    public partial class FrmPrintCDLabel : Form
    {
        #region 멤버정의

        /// <summary>
        /// Created on the first preview or print and reused by every later document this form
        /// builds.
        /// </summary>
        private PageSettings m_pageSettings = null;
        private PrintDocument m_printDoc = null;

        private DataTable m_dtBiz = null;

        private string m_strTitle = "하수관거 현황 조사 보고서";
        /// <summary>
        /// Set by InitPrintVals just before each document is built, so it always matches the CD
        /// chosen at that moment.
        /// </summary>
        private string m_strPeriod;

        // A 120 mm disc with a 40 mm hub, in 1/100 inch.
        private const float nDiscRadius = 236f;
        private const float nHubRadius = 79f;
        /// <summary>
        /// Height of each text band drawn by DrawCenterLine, and the step between the lines under
        /// the hub.
        /// </summary>
        private const float nLineHeight = 24f;
        private Font m_ftTitle, m_ftFore, m_ftForeb;
        /// <summary>
        /// Centres both ways with NoWrap, so a long business name stays on one line and is clipped
        /// to the band instead of wrapping.
        /// </summary>
        private StringFormat m_sfCenter;

        #endregion

        #region 초기화

        public FrmPrintCDLabel()
        {
            InitializeComponent();
        }

        private void FrmPrintCDLabel_Load(object sender, EventArgs e)
        {
            // Fonts must exist before any print, and cboBiz must be bound before InitControls
            // reads its items.
            InitControlVals();
            InitCboBiz();
            InitControls();
        }

        private void InitControlVals()
        {
            m_ftTitle = new Font("돋움체", 14f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFore = new Font(ResGUI.ForeFont, 10f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForeb = new Font(ResGUI.ForeFont, 11f, FontStyle.Bold, GraphicsUnit.Point);

            m_sfCenter = new StringFormat();
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            m_sfCenter.FormatFlags = StringFormatFlags.NoWrap;
        }

        private void InitCboBiz()
        {
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(ResStrDB.TableBiz, DBHelper.dicColsString[ResStrDB.TableBiz], "", 0, "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = ResStrDB.PKColNameBiz;
            cboBiz.ValueMember = ResStrDB.PKColNameBiz;
        }

        private void InitControls()
        {
            if (cboBiz.Items.Count > 0)
            {
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the CD
                // list is bound explicitly here.
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                BindCboCD();
            }
        }

        #endregion

        #region 데이터

        private void BindCboCD()
        {
            cboCD.Items.Clear();
            foreach (string strCD in FrmPrintCDDescript.GetCDList(m_dtBiz.Rows[cboBiz.SelectedIndex][ResStrDB.PKColNameBiz].ToString()))
            {
                cboCD.Items.Add(strCD);
            }
            // With no CDs the list stays empty and CheckPrintOption blocks printing.
            if (cboCD.Items.Count > 0)
            {
                cboCD.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The first and last 조사일자 of the reports on the chosen CD; empty when none has one.
        /// </summary>
        private void InitPrintVals()
        {
            DataTable dt = FrmPrintCDDescript.GetRptOfCD(m_dtBiz.Rows[cboBiz.SelectedIndex][ResStrDB.PKColNameBiz].ToString(), cboCD.SelectedItem.ToString(), new string[] { "조사일자" });

            // Seeds that any real date replaces; if no row has a date, dtFirst stays greater than
            // dtLast, which gives an empty period below.
            DateTime dtFirst = DateTime.MaxValue;
            DateTime dtLast = DateTime.MinValue;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0] == DBNull.Value)
                    continue;

                DateTime dtSurvey = Convert.ToDateTime(dr[0]);
                if (dtSurvey < dtFirst)
                    dtFirst = dtSurvey;
                if (dtSurvey > dtLast)
                    dtLast = dtSurvey;
            }

            // Two dated rows d1 < d2 give "d1 ~ d2"; a single dated row gives the same day on both
            // sides. The format follows the current culture.
            m_strPeriod = (dtFirst > dtLast) ? "" : dtFirst.ToShortDateString() + " ~ " + dtLast.ToShortDateString();
        }

        #endregion

        #region Button Events

        private bool CheckPrintOption()
        {
            // Also keeps a null cboCD.SelectedItem away from InitPrintVals and printDoc_PrintPage.
            if (cboCD.SelectedIndex < 0)
            {
                MessageBox.Show(ResStrMsg.NoSelectedItem, ResStrMsg.OK, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void NewPrintDoc()
        {
            if (m_pageSettings == null)
                m_pageSettings = FrmPrintCDDescript.NewA4PageSettings();

            // Runs before the document exists so the page handler prints the period of the current
            // CD.
            InitPrintVals();

            // A new document per press gets exactly one PrintPage handler.
            m_printDoc = new PrintDocument();
            m_printDoc.PrinterSettings = m_pageSettings.PrinterSettings;
            m_printDoc.DefaultPageSettings = m_pageSettings;
            m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }

        private void btnPreviewPage_Click(object sender, EventArgs e)
        {
            if (!CheckPrintOption())
                return;

            try
            {
                NewPrintDoc();

                FrmPrintCDDescript.ShowPreview(m_printDoc);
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

                FrmPrintCDDescript.PrintWithDialog(m_printDoc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResStrMsg.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Printing Events

        /// <summary>
        /// One label at the top centre of the page: the title and the business name above the
        /// hub, the business code, CD번호 and survey period below it.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // cy sits one disc radius below the top margin, so the disc touches it; e.g. margin
            // left 100 and width 627 give cx = 413.5. Title and name at cy-165 and cy-120 lie
            // above the hub top at cy-79; the lower lines at cy+99, cy+123 and cy+147 stay inside
            // the disc edge at cy+236.
            float cx = e.MarginBounds.Left + e.MarginBounds.Width / 2f;
            float cy = e.MarginBounds.Top + nDiscRadius;

            e.Graphics.DrawEllipse(Pens.Black, cx - nDiscRadius, cy - nDiscRadius, nDiscRadius * 2, nDiscRadius * 2);
            e.Graphics.DrawEllipse(Pens.Black, cx - nHubRadius, cy - nHubRadius, nHubRadius * 2, nHubRadius * 2);

            DataRow drBiz = m_dtBiz.Rows[cboBiz.SelectedIndex];
            DrawCenterLine(e, m_strTitle, m_ftTitle, cx, cy - 165f);
            DrawCenterLine(e, drBiz["사업명"].ToString(), m_ftForeb, cx, cy - 120f);

            float nTop = cy + nHubRadius + 20f;
            DrawCenterLine(e, "사업코드 : " + drBiz["사업코드"].ToString(), m_ftFore, cx, nTop);
            nTop += nLineHeight;
            DrawCenterLine(e, "CD 번호 : " + cboCD.SelectedItem.ToString(), m_ftFore, cx, nTop);
            nTop += nLineHeight;
            DrawCenterLine(e, "조사기간 : " + m_strPeriod, m_ftFore, cx, nTop);

            // The label always fits on one page.
            e.HasMorePages = false;
        }

        private void DrawCenterLine(PrintPageEventArgs e, string str, Font ft, float cx, float cy)
        {
            // The band is the disc diameter wide (472) and one line high, centred on (cx, cy), so
            // cy is the vertical middle of the text.
            e.Graphics.DrawString(str, ft, Brushes.Black, new RectangleF(cx - nDiscRadius, cy - nLineHeight / 2, nDiscRadius * 2, nLineHeight), m_sfCenter);
        }

        #endregion

        #region 이벤트컨트롤

        private void cboBiz_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only user changes arrive here; each refills cboCD and reselects its first CD.
            BindCboCD();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
