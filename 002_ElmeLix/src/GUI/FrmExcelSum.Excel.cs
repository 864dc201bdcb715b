/*
 * Exports the summary table as an .xlsx workbook with EPPlus, from report rows and count arrays
 * that must already be filled. ExcelOut lays the sheet out top to bottom by moving the shared
 * nCurRow and nCurCol fields, and SetInfoRow, SetCount, SetBorder and SetCellDark write or style
 * cells at those positions. Progress goes to m_frmPrgExcel at 20, rises through the report loop
 * and ends at 100. Borders and shading are applied after all values, over ranges that rely on
 * m_nTotalRowCnt and m_nTotalColCnt matching the rows and columns written.
 */
using System;
using System.Drawing;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ElmeLix.Apps;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    public partial class FrmExcelSum
    {
        #region 엑셀출력

        /// <summary>
        /// Writes the table that FrmPrintSum draws, from the values InitPrintGVals and
        /// CalculateSumData collected, into a new workbook in the output folder. Columns: 11 for
        /// the report, then 대/중/소 for the 합계 and for each checked defect (m_nTotalColCnt).
        /// Rows: title, seven summary lines, a blank line, two header rows, one row per report,
        /// 소계 and 합계 (m_nTotalRowCnt).
        /// </summary>
        private void ExcelOut()
        {
            m_frmPrgExcel.UpdatePrg(ResStrTxt.PrgMsgExcel2, 20);

            Utility.CreateDirIfNotExist(Constant.OutputFolder);
            // The name joins the title, the 사업코드 of the m_dtBiz row at the combo's selected index,
            // and a timestamp to the second. cboBiz's items must therefore line up with m_dtBiz's
            // rows.
            string strFile = Path.Combine(Constant.OutputFolder,
                strTitle + "_" + m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");

            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.Add("집계표");
                // The sheet-wide font is set first so that the per-cell sizes and bold set later,
                // such as the title's 20 points, override it.
                ws.Cells.Style.Font.Name = ResGUI.ForeFont;
                ws.Cells.Style.Font.Size = ResGUI.ForeFontSize;

                //-- 제목
                ws.Cells[1, 1, 1, m_nTotalColCnt].Merge = true;
                ws.Cells[1, 1].Value = strTitle;
                ws.Cells[1, 1].Style.Font.Size = 20;
                ws.Cells[1, 1].Style.Font.Bold = true;
                ws.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

                //-- 검색정보
                nCurRow = 2;
                // The seven info rows fill rows 2 to 8, and each call advances nCurRow, so it is 9
                // afterwards and the header starts at row 10.
                SetInfoRow(ws, "사      업      명:", m_strBizName);
                SetInfoRow(ws, "보고서번호범위:", m_strRptRange);
                SetInfoRow(ws, "보고서검색조건:", m_strSearchCondition);
                SetInfoRow(ws, "검   색   결   과:", m_nRptCnt.ToString() + "건");
                SetInfoRow(ws, "연장거리   합계:", m_nTotalDistSum);
                SetInfoRow(ws, "주행거리   합계:", m_nRunDistSum);
                SetInfoRow(ws, "미주행거리합계:", m_nNotRunDistSum);

                //-- 머리글
                int nHeadRow = nCurRow + 1;
                // Row 9 stays blank under the report columns; over the defect columns, from 12 to
                // the last, it carries the merged group caption.
                ws.Cells[nHeadRow - 1, 12, nHeadRow - 1, m_nTotalColCnt].Merge = true;
                ws.Cells[nHeadRow - 1, 12].Value = "이   상   항   목";

                string[] arRptHead = { "No.", "보고서번호", "관로번호", "시작맨홀", "끝맨홀", "연장", "총주행거리" };
                // Columns 1 to 7 each merge down over both header rows, while columns 8 to 11 get
                // a caption row and a 최대값/평균값 row below it.
                for (nCurCol = 1; nCurCol <= arRptHead.Length; nCurCol++)
                {
                    ws.Cells[nHeadRow, nCurCol, nHeadRow + 1, nCurCol].Merge = true;
                    ws.Cells[nHeadRow, nCurCol].Value = arRptHead[nCurCol - 1];
                }
                ws.Cells[nHeadRow, 8, nHeadRow, 9].Merge = true;
                ws.Cells[nHeadRow, 8].Value = "구조적 등급";
                ws.Cells[nHeadRow, 10, nHeadRow, 11].Merge = true;
                ws.Cells[nHeadRow, 10].Value = "운영적 등급";
                ws.Cells[nHeadRow + 1, 8].Value = "최대값";
                ws.Cells[nHeadRow + 1, 9].Value = "평균값";
                ws.Cells[nHeadRow + 1, 10].Value = "최대값";
                ws.Cells[nHeadRow + 1, 11].Value = "평균값";

                // The pass with i = -1 writes the 합계 block. Each block is m_arLevel.Length columns
                // wide and starts at 12 + (i + 1) * width, so with three levels 합계 is 12-14, the
                // first defect 15-17 and the second 18-20.
                for (int i = -1; i < m_arDefectName.Count; i++)
                {
                    nCurCol = 12 + (i + 1) * m_arLevel.Length;
                    ws.Cells[nHeadRow, nCurCol, nHeadRow, nCurCol + m_arLevel.Length - 1].Merge = true;
                    ws.Cells[nHeadRow, nCurCol].Value = (i < 0) ? "합계" : m_arDefectName[i];
                    for (int j = 0; j < m_arLevel.Length; j++)
                    {
                        ws.Cells[nHeadRow + 1, nCurCol + j].Value = m_arLevel[j];
                    }
                }

                //-- 보고서별
                nCurRow = nHeadRow + 2;
                // No. is the table row index plus one, so when m_nCurRpt is above zero the
                // numbering follows the table rather than starting at 1.
                for (int rpt = m_nCurRpt; rpt <= m_nRptEnd; rpt++)
                {
                    ws.Cells[nCurRow, 1].Value = rpt + 1;
                    ws.Cells[nCurRow, 2].Value = m_dtRpt.Rows[rpt]["보고서번호"].ToString();
                    ws.Cells[nCurRow, 3].Value = m_dtRpt.Rows[rpt]["관로번호"].ToString();
                    ws.Cells[nCurRow, 4].Value = m_dtRpt.Rows[rpt]["맨홀번호"].ToString();
                    ws.Cells[nCurRow, 5].Value = m_dtRpt.Rows[rpt]["맨홀번호2"].ToString();
                    ws.Cells[nCurRow, 6].Value = ConvertDB.ToSingle(m_dtRpt.Rows[rpt]["연장"]);
                    ws.Cells[nCurRow, 7].Value = ConvertDB.ToSingle(m_dtRpt.Rows[rpt]["총주행거리"]);
                    ws.Cells[nCurRow, 8].Value = m_arMaxGrade[rpt];
                    ws.Cells[nCurRow, 9].Value = m_arAvgGrade[rpt];
                    ws.Cells[nCurRow, 10].Value = m_arMaxGrade2[rpt];
                    ws.Cells[nCurRow, 11].Value = m_arAvgGrade2[rpt];

                    // The columns headed 합계 take m_arSumOfRptLevel2 for this report, and each
                    // defect block takes m_arSumOfRptLevel for that defect and level.
                    for (int j = 0; j < m_arLevel.Length; j++)
                    {
                        SetCount(ws, nCurRow, 12 + j, m_arSumOfRptLevel2[rpt, j]);
                    }
                    for (int i = 0; i < m_arDefectName.Count; i++)
                    {
                        for (int j = 0; j < m_arLevel.Length; j++)
                        {
                            SetCount(ws, nCurRow, 12 + (i + 1) * m_arLevel.Length + j, m_arSumOfRptLevel[rpt, i, j]);
                        }
                    }
                    nCurRow++;

                    // The arithmetic is integer: with four reports the value goes 37, 55, 72, 90,
                    // and it reaches 90 when m_nRptCnt equals the number of rows looped.
                    m_frmPrgExcel.UpdatePrg(ResStrTxt.PrgMsgExcel2, 20 + 70 * (rpt - m_nCurRpt + 1) / m_nRptCnt);
                }
                // The two-decimal format covers only the 연장 and 총주행거리 cells of the report rows.
                ws.Cells[nHeadRow + 2, 6, nCurRow - 1, 7].Style.Numberformat.Format = "#,##0.00";

                //-- 소계
                ws.Cells[nCurRow, 1, nCurRow, 11].Merge = true;
                // The 소계 row repeats the per-level layout with sums over all reports.
                ws.Cells[nCurRow, 1].Value = "소   계";
                for (int j = 0; j < m_arLevel.Length; j++)
                {
                    SetCount(ws, nCurRow, 12 + j, m_arSumOfDefectLevel2[j]);
                }
                for (int i = 0; i < m_arDefectName.Count; i++)
                {
                    for (int j = 0; j < m_arLevel.Length; j++)
                    {
                        SetCount(ws, nCurRow, 12 + (i + 1) * m_arLevel.Length + j, m_arSumOfDefectLevel[i, j]);
                    }
                }
                nCurRow++;

                //-- 합계
                ws.Cells[nCurRow, 1, nCurRow, 11].Merge = true;
                // Here each block is merged into one cell holding a single count across all its
                // levels.
                ws.Cells[nCurRow, 1].Value = "합   계";
                for (int i = -1; i < m_arDefectName.Count; i++)
                {
                    nCurCol = 12 + (i + 1) * m_arLevel.Length;
                    ws.Cells[nCurRow, nCurCol, nCurRow, nCurCol + m_arLevel.Length - 1].Merge = true;
                    SetCount(ws, nCurRow, nCurCol, (i < 0) ? m_nSumOfDefect2 : m_arSumOfDefect[i]);
                }

                //-- 서식
                SetBorder(ws, nHeadRow - 1, 12, nHeadRow - 1, m_nTotalColCnt);
                // The whole table, from the first header row to m_nTotalRowCnt, is bordered and
                // centred. This must run before the right alignment below, which overrides the
                // centring for the count cells.
                SetBorder(ws, nHeadRow, 1, m_nTotalRowCnt, m_nTotalColCnt);
                ws.Cells[nHeadRow - 1, 12].Style.Font.Bold = true;
                ws.Cells[nHeadRow + 2, 12, m_nTotalRowCnt, m_nTotalColCnt].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                SetCellDark(ws, nHeadRow, 1, nHeadRow + 1, m_nTotalColCnt);
                // The last two rows, 소계 and 합계, are shaded like the header. This holds only while
                // m_nTotalRowCnt is the row the 합계 was written on.
                SetCellDark(ws, m_nTotalRowCnt - 1, 1, m_nTotalRowCnt, m_nTotalColCnt);
                ws.Column(1).Width = 6;
                for (nCurCol = 2; nCurCol <= 11; nCurCol++)
                {
                    ws.Column(nCurCol).Width = 12;
                }
                for (nCurCol = 12; nCurCol <= m_nTotalColCnt; nCurCol++)
                {
                    ws.Column(nCurCol).Width = 5;
                }

                package.SaveAs(new FileInfo(strFile));
            }

            m_frmPrgExcel.UpdatePrg(ResStrTxt.WorkComplete, 100);
        }

        private void SetInfoRow(ExcelWorksheet ws, string strLabel, object value)
        {
            ws.Cells[nCurRow, 1, nCurRow, 3].Merge = true;
            ws.Cells[nCurRow, 1].Value = strLabel;
            ws.Cells[nCurRow, 4, nCurRow, 11].Merge = true;
            ws.Cells[nCurRow, 4].Value = value;
            ws.Cells[nCurRow, 4].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
            // Only float values get the metre format, so 1234.5 shows as 1,234.50m, while the 검색결과
            // string stays plain text.
            if (value is float)
                ws.Cells[nCurRow, 4].Style.Numberformat.Format = "#,##0.00\"m\"";
            nCurRow++;
        }

        private void SetBorder(ExcelWorksheet ws, int nFromRow, int nFromCol, int nToRow, int nToCol)
        {
            ExcelStyle style = ws.Cells[nFromRow, nFromCol, nToRow, nToCol].Style;
            style.Border.Top.Style = ExcelBorderStyle.Thin;
            style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            style.Border.Left.Style = ExcelBorderStyle.Thin;
            style.Border.Right.Style = ExcelBorderStyle.Thin;
            style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
        }

        private void SetCellDark(ExcelWorksheet ws, int nFromRow, int nFromCol, int nToRow, int nToCol)
        {
            ExcelStyle style = ws.Cells[nFromRow, nFromCol, nToRow, nToCol].Style;
            style.Font.Bold = true;
            style.Fill.PatternType = ExcelFillStyle.Solid;
            style.Fill.BackgroundColor.SetColor(Color.Gainsboro);
        }

        /// <summary>
        /// Zero counts stay blank, as in the printed table.
        /// </summary>
        private void SetCount(ExcelWorksheet ws, int nRow, int nCol, int nCnt)
        {
            if (nCnt != 0)
                ws.Cells[nRow, nCol].Value = nCnt;
        }

        #endregion
    }
}
