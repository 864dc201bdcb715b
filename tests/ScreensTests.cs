/*
 * Each test works on a fresh copy of the template project database: the constructor points the
 * static Constant settings at the copy, resets the OleGate singleton so queries reach it, and
 * loads column lists for the three tables the helpers read. Forms are driven by reflection: Call
 * invokes their private handlers and Get reads their private control fields, so most tests never
 * show a form. Where a modal dialog does open, ModalDriver answers it. Table, Keys and Biz read
 * the database back after each step. The settings file is snapshotted before any test and written
 * back in Dispose.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;

namespace PipeData.Tests
{
    /// <summary>
    /// The job list, the business dialog, the code table editor, the login, the image preview and
    /// the defect screen, driven through their own handlers on a copy of the template project.
    /// Message boxes are not reached: the refusals are read from the method the OK handler asks.
    /// </summary>
    public class ScreensTests : IDisposable
    {
        /// <summary>
        /// The per-test copy of the project file. It is deleted in Dispose.
        /// </summary>
        private readonly string m_file;
        private readonly string m_settings;
        private readonly byte[] m_settingsBytes;

        public ScreensTests()
        {
            // The template path climbs two levels from the test's base directory into bin/DB. The
            // GUID in the copy's name keeps File.Copy from failing on an existing file.
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "DB", "pipedata.mdb.org");
            m_file = Path.Combine(Path.GetTempPath(), "screens_" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(template, m_file);

            // Provider and DataSource are static. ResetInstance drops a gate cached for an earlier
            // test's file, so the next OleGate.Instance call opens this copy.
            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";
            Constant.DataSource = m_file;
            OleGate.ResetInstance();
            // This fills DBHelper.dicColsString, which Table looks up by table name. A table not
            // listed here would fail that lookup.
            DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });

            // The login and the code table editor write the settings file: put it back afterwards.
            m_settings = Path.Combine(Constant.AppPath, "PipeData.xml");
            m_settingsBytes = File.ReadAllBytes(m_settings);
        }

        public void Dispose()
        {
            // The file is written back before LoadXml, so XmlData's in-memory settings match the
            // restored file. The gate is reset before the copy is deleted, so nothing keeps using
            // a gate for a deleted file.
            File.WriteAllBytes(m_settings, m_settingsBytes);
            XmlData.Instance.LoadXml();
            OleGate.ResetInstance();
            File.Delete(m_file);
        }

        private static object Call(object obj, string name, params object[] args)
        {
            // GetMethod returns null for an unknown name, so Invoke then throws. A method with
            // overloads under one name throws AmbiguousMatchException. The result is the method's
            // return value, or null for a void method.
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        private static T Get<T>(object obj, string name)
        {
            // Only non-public instance fields are searched, so a public field would not be found.
            // The cast throws if the control is of another type.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        private static DataTable Table(string table, int keyIndex)
        {
            // Biz calls Rows.Find on the result. DataTable allows Find only when a primary key is
            // set, so keyIndex must give the table its key.
            return OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(table, DBHelper.dicColsString[table], "", keyIndex);
        }

        private static string Keys(string table, int keyIndex, string column)
        {
            // The values are sorted before joining, so stored keys B2 then B1 come out as "B1,B2"
            // whatever order the database returns them in.
            return string.Join(",", Table(table, keyIndex).Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(k => k));
        }

        private static DataRow Biz(string code)
        {
            // Find returns null when no row has that code, so indexing the result then throws.
            return Table("사업정보", 0).Rows.Find(code);
        }

        private static FrmBizDetails OpenDetails(FormMode mode, DataRow row)
        {
            // The constructor alone does not fill the controls, because the form is never shown.
            // Calling the Load handler does that, for example copying the row's name into
            // txtBizName in Edit mode.
            FrmBizDetails frm = new FrmBizDetails(mode, row);
            Call(frm, "FrmBizDetails_Load", null, EventArgs.Empty);
            return frm;
        }

        private static FrmBizDetails Fill(FrmBizDetails frm, string code, string name)
        {
            Get<TextBox>(frm, "txtBizCode").Text = code;
            Get<TextBox>(frm, "txtBizName").Text = name;
            return frm;
        }

        [Fact]
        public void BizDetails_AddsBusiness_AndRefusesEmptyOrDuplicateCode()
        {
            FrmBizDetails frm = Fill(OpenDetails(FormMode.Add, null), "B1", "하수관로 조사");
            Get<ComboBox>(frm, "cboCustomer").Text = "서울시";
            // On a successful save the OK handler sets DialogResult to OK, which the next assert
            // reads.
            Call(frm, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("하수관로 조사", Biz("B1")["사업명"]);
            Assert.Equal("서울시", Biz("B1")["발주처"]);

            // SaveBiz returns the refusal text instead of showing it. A code of only spaces counts
            // as empty. Each case uses its own freshly loaded dialog.
            Assert.Equal("비어 있는 항목이 있습니다.", Call(Fill(OpenDetails(FormMode.Add, null), "  ", "x"), "SaveBiz"));
            Assert.Equal("동일한 사업코드가 존재합니다.", Call(Fill(OpenDetails(FormMode.Add, null), "B1", "x"), "SaveBiz"));
            // After the two refusals the table still holds only B1, and B1's name is unchanged.
            Assert.Equal("B1", Keys("사업정보", 0, "사업코드"));
            Assert.Equal("하수관로 조사", Biz("B1")["사업명"]);
        }

        [Fact]
        public void BizDetails_EditsTheGivenBusiness()
        {
            OleGate gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            // The rows are inserted straight through the gate, bypassing the form. ExecuteNonQuery
            // reports success as a bool.
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B1', 'old')"));
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드, 사업명) VALUES ('B2', 'other')"));

            FrmBizDetails frm = OpenDetails(FormMode.Edit, Biz("B1"));
            Assert.Equal("old", Get<TextBox>(frm, "txtBizName").Text);
            Get<TextBox>(frm, "txtBizName").Text = "new";
            Get<DateTimePicker>(frm, "dtpStart").Value = new DateTime(2024, 3, 1);
            Call(frm, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("new", Biz("B1")["사업명"]);
            Assert.Equal(new DateTime(2024, 3, 1), Biz("B1")["사업시작일"]);
            // B2 keeping its name shows that the update touched only the row with the edited code.
            Assert.Equal("other", Biz("B2")["사업명"]);
        }

        [Fact]
        public void Biz_DeletesBusinessWithItsReportsAndDefects()
        {
            OleGate gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            // Each business gets one report and one defect, linked by 사업코드 and then by 보고서번호.
            foreach (string b in new[] { "1", "2" })
            {
                Assert.True(gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드) VALUES ('B" + b + "')"));
                Assert.True(gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드, 보고서번호) VALUES ('B" + b + "', 'R" + b + "')"));
                Assert.True(gate.ExecuteNonQuery("INSERT INTO 이상정보 (보고서번호, 이상번호, 거리) VALUES ('R" + b + "', 'D" + b + "', 1.5)"));
            }

            // DeleteBiz is invoked directly with the code, so no confirmation is asked for. B1's
            // report R1 and its defect D1 must go with it.
            Call(new FrmBiz(null), "DeleteBiz", "B1");

            Assert.Equal("B2", Keys("사업정보", 0, "사업코드"));
            Assert.Equal("R2", Keys("보고서정보", 1, "보고서번호"));
            Assert.Equal("D2", Keys("이상정보", 1, "이상번호"));
        }

        [Fact]
        public void Biz_ClosedDetailsDialogs_AreNotLeftToTheFinalizer()
        {
            // The job list opens its details dialog several times; each time the dialog refuses an
            // empty code (a message box it owns, answered by a driver of its own while the first
            // waits in the click) and is cancelled.
            FrmBiz frm = new FrmBiz(null);
            // The list is shown so it exists as a window while ShowFrmBizDetails opens its
            // dialogs.
            frm.Show();
            // The nested driver clicks OK in the message box raised by the 확인 click. It is
            // disposed once that click returns.
            Action<Form> refuse = f => { using (new ModalDriver(ModalDriver.Click("OK"))) ModalDriver.Click("확인")(f); };
            // The outer driver handles each dialog in turn, running refuse and then clicking 취소.
            for (int i = 0; i < 8; i++)
                using (new ModalDriver(refuse, ModalDriver.Click("취소")))
                    frm.ShowFrmBizDetails(FormMode.Add);
            // Nulling the reference leaves nothing holding the form, so the collection below can
            // reach it.
            frm.Close();
            frm = null;

            // A dialog left undisposed is disposed on the finalizer thread (here, or when the run
            // unloads), where its layout meets fonts already finalized and the process ends.
            GC.Collect();
            // WaitForPendingFinalizers blocks until queued finalizers have run. The test passes
            // when the process survives them.
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void XMLCode_SavedRowIsOfferedInBusinessDialog()
        {
            // The editor is opened for the 발주처 code list, the list the business dialog's
            // cboCustomer is asserted to offer.
            FrmXMLCode frm = new FrmXMLCode(null, "발주처");
            Call(frm, "FrmXMLCode_Load", null, EventArgs.Empty);
            // Rows.Add with one value fills the first column of the table the Load handler built.
            Get<DataTable>(frm, "m_dt").Rows.Add("새발주처");
            Call(frm, "SaveCode");

            // Read back from the file, as at the next start.
            XmlData.Instance.LoadXml();
            // A business dialog loaded after the reload lists the saved value in cboCustomer.
            Assert.Contains("새발주처", Get<ComboBox>(OpenDetails(FormMode.Add, null), "cboCustomer").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void Login_EmptyFieldStaysOpen_ValuesAreSaved()
        {
            NetClient.Instance.UserID = "userid01";
            // The password starts empty, so the login has one empty field.
            NetClient.Instance.UserPwd = "";
            FrmLogin frm = new FrmLogin();
            Call(frm, "FrmLogin_Load", null, EventArgs.Empty);
            // The Load handler copies NetClient's UserID into the text box.
            Assert.Equal("userid01", Get<TextBox>(frm, "txtUserID").Text);

            // SaveUserInfo returns false with the password empty, and DialogResult stays None, so
            // the dialog would stay open.
            Assert.False((bool)Call(frm, "SaveUserInfo"));
            Assert.Equal(DialogResult.None, frm.DialogResult);

            Get<TextBox>(frm, "txtUserPwd").Text = "pw01";
            Call(frm, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("pw01", NetClient.Instance.UserPwd);
            // Reloading from the file shows both values reached the settings file, not only
            // NetClient.
            XmlData.Instance.LoadXml();
            Assert.Equal("userid01", XmlData.Instance.GetConfigString("Network", "UserID"));
            Assert.Equal("pw01", XmlData.Instance.GetConfigString("Network", "UserPwd"));
        }

        [Fact]
        public void Preview_GrayConfirmed_IsModified()
        {
            FrmPreview frm = new FrmPreview(true);
            frm.ImageSource = new Bitmap(640, 360);
            // Gray conversion and then OK make the dialog report Modified.
            Call(frm, "btnToGray_Click", null, EventArgs.Empty);
            Call(frm, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.True(frm.Modified);
        }

        [Fact]
        public void Preview_GifLoadedUnscaled_IsDrawnOn()
        {
            // The file dialog opens in an empty folder: Mono's dialog can hang making thumbnails.
            string dir = Path.Combine(Path.GetTempPath(), "preview_" + Guid.NewGuid().ToString("N"));
            // The GIF is written to dir itself, not to the empty subfolder where the dialog
            // starts. ModalDriver.File answers the dialog with its full path.
            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            XmlData.Instance.SaveConfigString("Document", "ImgPath", Path.Combine(dir, "empty"));
            string gif = Path.Combine(dir, "pipe.gif");
            // A 100×80 white image, so a red pixel can only come from the drawing.
            using (Bitmap bmp = new Bitmap(100, 80))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.White);
                bmp.Save(gif, ImageFormat.Gif);
            }
            FrmPreview frm = new FrmPreview(false);
            using (new ModalDriver(ModalDriver.File(gif)))
                Call(frm, "btnLoad_Click", null, EventArgs.Empty);

            // A line, the default tool, dragged from (10,20) to (60,20).
            Call(frm, "pbxImage_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            // Because the image was loaded unscaled, box coordinates are image pixels. The point
            // (30,20) lies between x=10 and x=60 on y=20, so it must be red.
            Call(frm, "pbxImage_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 60, 20, 0));

            Assert.True(frm.Modified);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)frm.ImageSource).GetPixel(30, 20).ToArgb());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Defect_DirectionSetOnACaptureWithNoDistance_IsTakenByTheNext()
        {
            OleGate gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 사업정보 (사업코드) VALUES ('B1')"));
            Assert.True(gate.ExecuteNonQuery("INSERT INTO 보고서정보 (사업코드, 보고서번호) VALUES ('B1', 'R1')"));
            string bmp = Path.Combine(Path.GetTempPath(), "capture_" + Guid.NewGuid().ToString("N") + ".bmp");
            new Bitmap(64, 36).Save(bmp, ImageFormat.Bmp);
            // The form edits this same table through its DefaultView, so the asserts read table
            // rows directly.
            DataTable table = Table("이상정보", 1);
            FrmDefect frm = new FrmDefect(null, table.DefaultView);
            // FKCode ties the captured rows to report R1.
            frm.FKCode = "R1";
            frm.Show();
            // The first capture adds row 0, which has no 거리.
            Call(frm, "AddCapFile", bmp);

            // The direction is set through the grid cell on row 0, before the second capture adds
            // row 1.
            Get<XDataGrid>(frm, "m_dgvDefect").Rows[0].Cells["주행방향"].Value = "역주행(끝->시작)";
            Call(frm, "AddCapFile", bmp);

            // Row 0 still has no distance, yet row 1 took its direction.
            Assert.Equal(DBNull.Value, table.Rows[0]["거리"]);
            Assert.Equal("역주행(끝->시작)", table.Rows[1]["주행방향"]);
            frm.Close();
            File.Delete(bmp);
        }
    }
}
