/*
 * Each test gets its own database copy, scratch output folder and environment, then drives the
 * report and summary print screens through reflection while ModalDriver answers the windows they
 * open. The constructor saves the Constant values and PATH it changes, and Dispose puts them back,
 * resets the gate and deletes the copy and the folder. Exports are checked through the files
 * written and the explorer log. Printing is checked through the count of completed jobs, previews
 * by printing the previewed document again into page images. GetDefectGrade is called directly on
 * small in-memory tables built by Grade.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using fenriza.daolib.core;
using Xunit;

namespace PipeData.Tests
{
    /// <summary>
    /// The report print (FrmPrintCom) and the summary print (FrmPrintSum) through their own
    /// handlers, on a copy of the template project set up as FrmMain_Load does. The output folder
    /// is a scratch folder; the folder window the screens open after an export is the Explorer
    /// stand-in, which writes the folders it is asked to show into a log there. The printer is
    /// the CUPS queue that tests/run.sh makes.
    /// </summary>
    public class PrintTests : IDisposable
    {
        private readonly string m_file;
        private readonly string m_output;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// this test changed them, and Dispose restores them for later tests.
        /// </summary>
        private readonly string m_oldProvider = Constant.Provider;
        private readonly string m_oldDataSource = Constant.DataSource;
        private readonly string m_oldOutput = Constant.OutputFolder;
        private readonly string m_oldPath = Environment.GetEnvironmentVariable("PATH");
        private readonly OleGate m_gate;

        public PrintTests()
        {
            string top = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..");
            m_file = Path.Combine(Path.GetTempPath(), "print_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(top, "bin", "DB", "pipedata.mdb.org"), m_file);
            // Exports and the explorer log go here; Dispose removes it recursively with all its
            // contents.
            m_output = Path.Combine(Path.GetTempPath(), "print_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_output);
            Constant.OutputFolder = m_output;
            // The stubs/Explorer folder goes in front of the saved PATH so that a folder window
            // started by name resolves there first, and EXPLORER_LOG names the file it appends to.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(top, "stubs", "Explorer")) + Path.PathSeparator + m_oldPath);
            Environment.SetEnvironmentVariable("EXPLORER_LOG", Path.Combine(m_output, "explorer.log"));

            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";
            Constant.DataSource = m_file;
            OleGate.ResetInstance();
            ReportOutList.Instance.CreateLatAndLngCols();
            DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });
            m_gate = OleGate.Instance(Constant.Provider, Constant.DataSource);

            // B1 (the screens start on the last business): R1 with seven defects, six photos a
            // page, so two pages; R2 with none, one page. B2 has no report.
            Exec("INSERT INTO 사업정보 VALUES ('B2', '빈 사업', '시청', '2024-01-01', '2024-12-31')");
            Exec("INSERT INTO 사업정보 VALUES ('B1', '하수관거 조사', '시청', '2024-03-01', '2024-09-30')");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 조사일자, 배수방식, 배수분구, 배수구역, 시군구, 맨홀번호, 맨홀번호2, 연장, 총주행거리) " +
                 "VALUES ('B1', 'R1', 'P1', '2024-03-05', '오수', '분구2', '구역1', '다', 'M1', 'M2', 30, 25)");
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 조사일자, 배수방식, 배수분구, 배수구역, 시군구, 맨홀번호, 맨홀번호2, 연장, 총주행거리) " +
                 "VALUES ('B1', 'R2', 'P2', '2024-03-04', '우수', '분구1', '구역2', '가', 'M2', 'M3', 20, 20)");
            // The JPEG goes into the SQL as an X'..' hex literal; BitConverter separates byte
            // pairs with dashes, which are removed.
            string photo = "X'" + BitConverter.ToString(Photo()).Replace("-", "") + "'";
            string[] items = { "파손", "균열", "침입수", "이상없음", "토사퇴적", "파손", "보수완료" };
            // Seven defects, D0 to D6, lie at 0, 4.5, 9, 13.5, 18, 22.5 and 27; D5 and D6 run in
            // reverse, and D3 has no photo, which leaves six photos.
            for (int i = 0; i < items.Length; i++)
                Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목, 사분면, 이상그림위치, 이상그림) VALUES ('R1', 'D" + i + "', '" +
                     (i < 5 ? "순주행(시작->끝)" : "역주행(끝->시작)") + "', " + (i * 4.5) + ", '중', '" + items[i] + "', '1사분면', '상단', " + (i == 3 ? "NULL" : photo) + ")");
        }

        /// <summary>
        /// Restores Constant and the environment before deleting, so a failed delete still leaves
        /// later tests with their original settings.
        /// </summary>
        public void Dispose()
        {
            Constant.OutputFolder = m_oldOutput;
            Constant.Provider = m_oldProvider;
            Constant.DataSource = m_oldDataSource;
            Environment.SetEnvironmentVariable("PATH", m_oldPath);
            Environment.SetEnvironmentVariable("EXPLORER_LOG", null);
            OleGate.ResetInstance();
            File.Delete(m_file);
            Directory.Delete(m_output, true);
        }

        private void Exec(string sql)
        {
            Assert.True(m_gate.ExecuteNonQuery(sql), sql);
        }

        /// <summary>A defect photo: orange on steel blue.</summary>
        private static byte[] Photo()
        {
            // Orange is the only colour HasPhoto looks for, and the steel blue background fails
            // its red test, so only drawn photos can match.
            using (Bitmap bmp = new Bitmap(352, 240))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.Orange, 60, 40, 230, 160);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Samples every fourth pixel in both directions for orange (red over 220, green 130 to
        /// 200, blue under 60); a range is needed because JPEG compression shifts the exact colour.
        /// </summary>
        private static bool HasPhoto(string page)
        {
            using (Bitmap bmp = new Bitmap(page))
            {
                for (int y = 0; y < bmp.Height; y += 4)
                    for (int x = 0; x < bmp.Width; x += 4)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.R > 220 && c.G > 130 && c.G < 200 && c.B < 60)
                            return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Unlike the helper in the sheet tests, this one also finds public fields and casts to T,
        /// which lets it read value-type fields such as m_nCurPage.
        /// </summary>
        private static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        private static void Call(object obj, string name)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, new object[] { obj, EventArgs.Empty });
        }

        /// <summary>
        /// Returns the bare file names in a folder under m_output, sorted so that the page files
        /// compare in order.
        /// </summary>
        private string[] Files(string folder)
        {
            string[] files = Directory.GetFiles(Path.Combine(m_output, folder));
            Array.Sort(files);
            return Array.ConvertAll(files, Path.GetFileName);
        }

        /// <summary>The folders the Explorer stand-in was asked to show (it runs on its own).</summary>
        private string[] Opened(int count)
        {
            string log = Path.Combine(m_output, "explorer.log");
            // Polls up to 50 times at 100 ms, about five seconds, until the log has count lines,
            // then returns whatever is there so that the assertion shows any shortfall.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
                Thread.Sleep(100);
            string[] opened = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
            // Sorted because the folders may be logged in either order.
            Array.Sort(opened);
            return opened;
        }

        /// <summary>Jobs completed by the CUPS queue PDF.</summary>
        private static int PrintedJobs()
        {
            // Each completed job on the PDF queue is one output line, so a count taken before and
            // after a print gives the jobs that print added.
            ProcessStartInfo psi = new ProcessStartInfo("lpstat", "-W completed -o PDF") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        /// <summary>
        /// Queues the given number of OK clicks; answers never used stay in the queue and are
        /// dropped when the driver is disposed.
        /// </summary>
        private static ModalDriver Driver(int answers)
        {
            Action<Form>[] ok = new Action<Form>[answers];
            for (int i = 0; i < answers; i++)
                ok[i] = ModalDriver.Click("OK");
            return new ModalDriver(ok);
        }

        [Fact]
        public void PrintCom_ImageExport_WritesOneJpegPerPageWithThePhotos()
        {
            // One OK is queued, yet Seen must stay empty: the image export must finish without
            // opening any window.
            using (FrmPrintCom frm = new FrmPrintCom())
            using (ModalDriver driver = Driver(1))
            {
                frm.Show();
                Field<RadioButton>(frm, "rbTypeImg").Checked = true;
                Call(frm, "btnPrintPage_Click");
                Assert.Empty(driver.Seen);
            }

            // R1's seven defects at six photos a page take two pages, and R2 takes one, which
            // gives three files.
            Assert.Equal(new[] { "Page_001.jpg", "Page_002.jpg", "Page_003.jpg" }, Files("B1"));
            string b1 = Path.Combine(m_output, "B1");
            using (Image page = Image.FromFile(Path.Combine(b1, "Page_001.jpg")))
                Assert.Equal(ImageFormat.Jpeg.Guid, page.RawFormat.Guid);
            // Photos on the two pages of R1, none on the page of R2; the six photos also saved.
            Assert.True(HasPhoto(Path.Combine(b1, "Page_001.jpg")));
            Assert.True(HasPhoto(Path.Combine(b1, "Page_002.jpg")));
            Assert.False(HasPhoto(Path.Combine(b1, "Page_003.jpg")));
            // Six, not seven, because D3 was inserted with a NULL picture.
            Assert.Equal(6, Files(Path.Combine("B1", "images")).Length);
            // Both the page folder and its images subfolder are expected to be shown, in sorted
            // order.
            Assert.Equal(new[] { b1, Path.Combine(b1, "images") }, Opened(2));
        }

        /// <summary>Prints the previewed document once more, as the preview's print button does, into page images.</summary>
        private static int PrintAgain(PrintPreviewDialog preview)
        {
            // A PreviewPrintController renders the pages to images instead of a printer, and
            // GetPreviewPageInfo has one entry per page drawn, so its length is the page count.
            PreviewPrintController pages = new PreviewPrintController();
            preview.Document.PrintController = pages;
            preview.Document.Print();
            return pages.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void PrintCom_Preview_DrawsEveryPage()
        {
            int printed = 0;
            using (FrmPrintCom frm = new FrmPrintCom())
            using (ModalDriver driver = new ModalDriver(ModalDriver.Fill(f =>
            {
                ((PrintPreviewDialog)f).PrintPreviewControl.Refresh();
                // The preview is refreshed and then printed again while still open; the count
                // comes from that second run, and Cancel then closes the dialog.
                printed = PrintAgain((PrintPreviewDialog)f);
            }, DialogResult.Cancel)))
            {
                frm.Show();
                Field<CheckBox>(frm, "chkPrintCover").Checked = true;
                Call(frm, "btnPreviewPage_Click");

                // Exactly one window was answered, the preview itself, so no message box came up.
                Assert.Single(driver.Seen);
                // Printed from the preview: the cover and the three report pages again.
                Assert.Equal(4, printed);
                // The last page drawn is the third, of the last report.
                Assert.Equal(2, Field<int>(frm, "m_nCurPage"));
                // Both page and report indexes are zero-based, so 2 and 1 are the third page and
                // the second report, R2.
                Assert.Equal(1, Field<int>(frm, "m_nCurRpt"));
            }
            // A preview must write no page images anywhere under the output folder.
            Assert.Empty(Directory.GetFiles(m_output, "Page_*", SearchOption.AllDirectories));
        }

        [Fact]
        public void PrintCom_Print_SendsThePagesToThePrinter()
        {
            int before = PrintedJobs();
            using (FrmPrintCom frm = new FrmPrintCom())
            using (ModalDriver driver = Driver(2))
            {
                frm.Show();
                // The printer found at load: the default queue, with A4 paper and the margins.
                PrintDocument doc = new PrintDocument();
                // A fresh PrintDocument picks the system default printer, so this checks that the
                // form loaded that same queue.
                Assert.Equal(doc.PrinterSettings.PrinterName, Field<PrinterSettings>(frm, "m_printerSettings").PrinterName);
                PageSettings page = Field<PageSettings>(frm, "m_pageSettings");
                Assert.Equal("A4", page.PaperSize.PaperName);
                Assert.Equal(59, page.Margins.Left);

                Call(frm, "btnPrintPage_Click");
                // Two OKs are queued, but only one window, captioned Print, is expected.
                Assert.Equal(new[] { "Print" }, driver.Seen);
            }
            // The queue finishes jobs on its own, so the count is polled for up to ten seconds
            // before the final check.
            for (int i = 0; i < 100 && PrintedJobs() == before; i++)
                Thread.Sleep(100);
            Assert.Equal(before + 1, PrintedJobs());
        }

        [Fact]
        public void PrintCom_ChecksBeforePrinting_RefuseWithTheirMessages()
        {
            using (FrmPrintCom frm = new FrmPrintCom())
            using (ModalDriver driver = Driver(3))
            {
                frm.Show();
                ComboBox cboBiz = Field<ComboBox>(frm, "cboBiz");
                ComboBox cboStart = Field<ComboBox>(frm, "cboStart");
                ComboBox cboEnd = Field<ComboBox>(frm, "cboEnd");

                // Index 0 is B2, inserted first and without reports, which gives the first message
                // about setting the start and end reports.
                cboBiz.SelectedIndex = 0;
                Call(frm, "cboBiz_SelectionChangeCommitted");
                Call(frm, "btnPrintPage_Click");

                // For B1, a start at R2 (index 1) with an end at R1 (index 0) puts the end before
                // the start, which gives the second message.
                cboBiz.SelectedIndex = 1;
                Call(frm, "cboBiz_SelectionChangeCommitted");
                cboStart.SelectedIndex = 1;
                cboEnd.SelectedIndex = 0;
                Call(frm, "btnPrintPage_Click");

                cboEnd.SelectedIndex = 1;
                // With the range fixed, an image logo chosen with no image selected gives the
                // third message; the check applies to preview as well as print.
                Field<RadioButton>(frm, "rbLogo1").Checked = true;
                Call(frm, "btnPreviewPage_Click");

                Assert.Equal(new[] {
                    "출력할 시작보고서와 끝보고서를 설정하셔야 합니다.",
                    "끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.",
                    "이미지타입의 로고출력 방식은\r\n로고 이미지를 선택하셔야 합니다." }, driver.Seen);
            }
            // Every check refused before any output, so not even the explorer log was created.
            Assert.Empty(Directory.GetFileSystemEntries(m_output));
        }

        [Fact]
        public void GetDefectGrade_GradesByTheLargestMeterSumAndTheRunAverage()
        {
            // Structural max, structural average, operational max, operational average.
            // Nothing scored (no table row for 이상없음, none for a grade left empty).
            Assert.Equal(new[] { "매우좋음", "매우좋음", "매우좋음", "매우좋음" }, Grade(10, "이상없음", "대", 1f, "파손", "", 2f));
            // Two 파손 대 (20 each) in one meter: 40, 부실; 40 / 20 = 2.0, 부실.
            Assert.Equal(new[] { "부실", "부실", "매우좋음", "매우좋음" }, Grade(20, "파손", "대", 3.1f, "파손", "대", 3.7f));
            // The same two in two meters: 20, 양호.
            Assert.Equal(new[] { "양호", "부실", "매우좋음", "매우좋음" }, Grade(20, "파손", "대", 3.1f, "파손", "대", 4.7f));
            // Three in one meter: 60, 불량; 60 / 10 = 6, 불량.
            Assert.Equal(new[] { "불량", "불량", "매우좋음", "매우좋음" }, Grade(10, "파손", "대", 1.1f, "파손", "대", 1.2f, "파손", "대", 1.3f));
            // 10 and 1.0 in each table fall in other bands: structural 좋음/양호, operational 양호/좋음.
            Assert.Equal(new[] { "좋음", "양호", "양호", "좋음" }, Grade(10, "균열", "대", 0.5f, "침입수", "대", 5.5f));
            // No run distance: a score over 0 m averages to infinity (불량), no score to NaN (매우좋음).
            Assert.Equal(new[] { "매우좋음", "불량", "매우좋음", "매우좋음" }, Grade(0, "표면손상", "소", 0f));
        }

        /// <summary>
        /// Builds a one-row report table holding the run distance and a defect table from triples
        /// of item, grade and distance, then returns the four grades in GetDefectGrade's out order.
        /// </summary>
        private static string[] Grade(float run, params object[] defects)
        {
            DataTable rpt = new DataTable();
            rpt.Columns.Add("총주행거리", typeof(float));
            DataTable dt = new DataTable();
            dt.Columns.Add("이상항목");
            dt.Columns.Add("등급");
            dt.Columns.Add("거리", typeof(float));
            // Defects must come in whole triples; one or two values left over would index past the
            // end of the array.
            for (int i = 0; i < defects.Length; i += 3)
                dt.Rows.Add(defects[i], defects[i + 1], defects[i + 2]);

            string max, avg, max2, avg2;
            FrmPrintCom.GetDefectGrade(rpt.Rows.Add(run), dt, out max, out avg, out max2, out avg2);
            return new[] { max, avg, max2, avg2 };
        }

        [Fact]
        public void PrintSum_ImageExport_WritesOneJpegPerPageAndCountsTheDefects()
        {
            // Two more 침입수 rows, on R2 and R1, with grades A and C, for the count on lblDefect5.
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 거리, 등급, 이상항목) VALUES ('R2', 'S1', 1, 'A', '침입수')");
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 거리, 등급, 이상항목) VALUES ('R1', 'S2', 2, 'C', '침입수')");
            using (FrmPrintSum frm = new FrmPrintSum())
            using (ModalDriver driver = Driver(1))
            {
                frm.Show();
                Field<RadioButton>(frm, "rbTypeImg").Checked = true;
                Call(frm, "btnPrintPage_Click");

                Assert.Empty(driver.Seen);
                // Eighteen defect items: ten on the first page, the rest on the second.
                Assert.Equal(new[] { "Page_001.jpg", "Page_002.jpg" }, Files("B1"));
                Assert.Equal("2", Field<Label>(frm, "lblDefect5").Text);
            }
            // The table is laid out on a landscape page.
            using (Image page = Image.FromFile(Path.Combine(m_output, "B1", "Page_001.jpg")))
                Assert.True(page.Width > page.Height);
            // Unlike the report export, the summary export asks to show the output folder itself.
            Assert.Equal(new[] { m_output }, Opened(1));
        }

        [Fact]
        public void PrintSum_Print_SendsThePagesToThePrinter()
        {
            int before = PrintedJobs();
            using (FrmPrintSum frm = new FrmPrintSum())
            using (ModalDriver driver = Driver(2))
            {
                frm.Show();
                // The page settings are read straight after Show, so they are loaded with the
                // form.
                PageSettings page = Field<PageSettings>(frm, "m_pageSettings");
                Assert.Equal("A4", page.PaperSize.PaperName);
                Assert.True(page.Landscape);

                Call(frm, "btnPrintPage_Click");
                Assert.Equal(new[] { "Print" }, driver.Seen);
            }
            for (int i = 0; i < 100 && PrintedJobs() == before; i++)
                Thread.Sleep(100);
            Assert.Equal(before + 1, PrintedJobs());
        }

        [Fact]
        public void PrintSum_Preview_DrawsEveryPage()
        {
            // Adds a 토사퇴적 defect on R2 for the count that lblDefect15 shows.
            Exec("INSERT INTO 이상정보 (보고서번호, 이상번호, 거리, 등급, 이상항목) VALUES ('R2', 'S1', 1, 'B', '토사퇴적')");
            using (FrmPrintSum frm = new FrmPrintSum())
            using (ModalDriver driver = new ModalDriver(ModalDriver.Fill(f =>
            {
                ((PrintPreviewDialog)f).PrintPreviewControl.Refresh();
                PrintAgain((PrintPreviewDialog)f);
            }, DialogResult.Cancel)))
            {
                frm.Show();
                Field<CheckBox>(frm, "chkDefect6").Checked = false;
                Call(frm, "btnPreviewPage_Click");

                Assert.Single(driver.Seen);
                // The labels get their counts when the last page is drawn, each beside its own box.
                Assert.Equal("1", Field<Label>(frm, "lblDefect15").Text);
                Assert.Equal("0", Field<Label>(frm, "lblDefect14").Text);
                // Printed from the preview, the distances of R1 and R2 are summed once.
                Assert.Equal(50f, Field<float>(frm, "m_nTotalDistSum"));
                Assert.Equal(45f, Field<float>(frm, "m_nRunDistSum"));
            }
        }

        [Fact]
        public void PrintSum_SecondPreview_WithElevenDefects_HasTwoChapters()
        {
            using (FrmPrintSum frm = new FrmPrintSum())
            using (ModalDriver driver = new ModalDriver(
                ModalDriver.Fill(f => ((PrintPreviewDialog)f).PrintPreviewControl.Refresh(), DialogResult.Cancel),
                ModalDriver.Fill(f => ((PrintPreviewDialog)f).PrintPreviewControl.Refresh(), DialogResult.Cancel)))
            {
                frm.Show();
                // Eighteen defects: two chapters of one page each.
                Call(frm, "btnPreviewPage_Click");
                // m_nCurPage is zero-based, so 1 means the second page was the last one drawn.
                Assert.Equal(1, Field<int>(frm, "m_nCurPage"));

                // Eleven: ten in chapter 0, the eleventh in chapter 1.
                for (int i = 6; i < 13; i++)
                    Field<CheckBox>(frm, "chkDefect" + i).Checked = false;
                // The second preview runs on the same form; the queued Fill answers it, and a page
                // index of 1 again shows that the eleventh defect got its own page.
                Call(frm, "btnPreviewPage_Click");
                Assert.Equal(2, driver.Seen.Count);
                Assert.Equal(1, Field<int>(frm, "m_nCurPage"));
            }
        }

        [Fact]
        public void PrintSum_SortChoices_OrderTheReports()
        {
            // R0 sorts first by report number, last by 조사일자, and in the middle by 관로번호, since P15
            // comes between P1 and P2 as text.
            Exec("INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 조사일자, 배수분구, 배수구역, 시군구) VALUES ('B1', 'R0', 'P15', '2024-03-06', '분구1', '구역2', '나')");
            using (FrmPrintSum frm = new FrmPrintSum())
            {
                frm.Show();
                ComboBox cboRptSort = Field<ComboBox>(frm, "cboRptSort");
                ComboBox cboRptSort2 = Field<ComboBox>(frm, "cboRptSort2");
                ComboBox cboStart = Field<ComboBox>(frm, "cboStart");
                // Sets both sort choices, runs the handler once, and returns the start report list
                // in the order it was filled.
                Func<int, int, string> order = (sort, sort2) =>
                {
                    cboRptSort.SelectedIndex = sort;
                    cboRptSort2.SelectedIndex = sort2;
                    Call(frm, "cboRptSort_SelectionChangeCommitted");
                    object[] items = new object[cboStart.Items.Count];
                    cboStart.Items.CopyTo(items, 0);
                    return string.Join(",", items);
                };

                // 입력순서, 보고서번호, 관로번호 alone.
                Assert.Equal("R1,R2,R0", order(0, -1));
                Assert.Equal("R0,R1,R2", order(1, -1));
                Assert.Equal("R1,R0,R2", order(2, -1));
                // 배수분구, 조사일자, 배수구역, 시,도 first, then 보고서번호.
                Assert.Equal("R0,R2,R1", order(1, 0));
                // By 조사일자, R2 has the earliest date, then R1, and R0 the latest.
                Assert.Equal("R2,R1,R0", order(1, 1));
                Assert.Equal("R1,R0,R2", order(1, 2));
                // By 시군구, 가 (R2), 나 (R0), then 다 (R1).
                Assert.Equal("R2,R0,R1", order(1, 3));
            }
        }
    }
}
