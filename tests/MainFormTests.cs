/*
 * Drives the program's main window end to end: each test makes a scratch folder holding a copy of
 * the template database as the open project, writes that path into the settings file, and shows
 * FrmMain, whose Load opens the login window that a ModalDriver answers from queued actions. A
 * sign-in server, started once and shared by every test in the class, supplies the coin count each
 * test sets. State lives in static singletons (Constant, XmlData, NetClient, OleGate), so the
 * constructor saves what it changes and Dispose puts it back. Events reach the form through
 * Invoke, so tests call Pump to run the message loop while they wait, and helpers reach private
 * controls by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using SignIn;
using Xunit;

namespace PipeData.Tests
{
    /// <summary>
    /// The jobs of FrmMain, run as the program runs them: the form is shown (its Load asks for the
    /// login), NetClient signs in to the sign-in stand-in, run in this process at the settings'
    /// address, and the menu items are clicked. The open project is a copy of the template in a scratch DB
    /// folder; the settings file is put back afterwards.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Built by the static initializer on first use of the class and never stopped here, so
        /// values a test sets on it, such as Coin, are reset in Dispose.
        /// </summary>
        private static readonly SignInServer Server = StartServer();

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test instance gets a folder
        /// of its own.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "main_" + Guid.NewGuid().ToString("N"));
        private readonly string m_project;
        /// <summary>
        /// Read at field initialisation, before the constructor points DBFolder at the scratch
        /// folder, so Dispose can restore the real value.
        /// </summary>
        private readonly string m_dbFolder = Constant.DBFolder;
        private readonly string m_settings = Path.Combine(Constant.AppPath, "PipeData.xml");
        /// <summary>
        /// The settings file's exact bytes, restored in Dispose. It is read before SaveConfigString
        /// rewrites the file.
        /// </summary>
        private readonly byte[] m_settingsBytes;
        /// <summary>
        /// Stays null until Start runs; Dispose checks for that.
        /// </summary>
        private FrmMain m_frm;

        private static SignInServer StartServer()
        {
            SignInServer server = new SignInServer(Constant.ServerIP, 2010, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"));
            server.Start();
            return server;
        }

        public MainFormTests()
        {
            Directory.CreateDirectory(m_dir);
            // The template is taken from bin/DB, two levels above the test binaries. It is copied
            // first so that the project, and the DB folder set below, both work from the scratch
            // copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "DB", "pipedata.mdb.org"), Path.Combine(m_dir, "pipedata.mdb.org"));
            m_project = Path.Combine(m_dir, "project.mdb");
            File.Copy(Path.Combine(m_dir, "pipedata.mdb.org"), m_project);
            Constant.DBFolder = m_dir;

            m_settingsBytes = File.ReadAllBytes(m_settings);
            // The stored project path that the program opens at start; the first test expects it
            // as Constant.DataSource.
            XmlData.Instance.SaveConfigString("Network", "Database", m_project);
            // A fresh client singleton, so no connection state carries over from an earlier test.
            NetClient.ResetInstance();
        }

        public void Dispose()
        {
            // The client is taken off the form before it closes its socket: no message is left
            // for a later test's message loop.
            foreach (string ev in new string[] { "connectedEvent", "disconnectedEvent", "exceptionEvent" })
                typeof(NetClient).GetField(ev, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(NetClient.Instance, null);
            // Dispose runs only after the three event fields above are cleared, so closing the
            // socket raises nothing on the form.
            NetClient.Instance.Dispose();
            NetClient.ResetInstance();
            if (m_frm != null)
                m_frm.Dispose();
            // Handles messages still queued from disposing the client and the form before the next
            // test starts its own loop.
            Application.DoEvents();

            // Puts the shared server and the coin interval back to the values the other tests
            // assume.
            Server.Coin = 0;
            Constant.RefreshCoin = 10;
            Constant.DBFolder = m_dbFolder;
            File.WriteAllBytes(m_settings, m_settingsBytes);
            // Reloads the restored file so the in-memory settings match it again.
            XmlData.Instance.LoadXml();
            // Drops the gate bound to the scratch project before the folder holding it is deleted.
            OleGate.ResetInstance();
            Directory.Delete(m_dir, true);
        }

        private static T Field<T>(object obj, string name)
        {
            // Looks up public and private instance fields on the object's runtime type. GetField
            // returns null for an unknown name, so a wrong control name fails here with a
            // NullReferenceException.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        private void Click(string item)
        {
            // PerformClick runs the item's handler at once, so any modal window it opens is
            // answered by whichever ModalDriver is live at the time.
            Field<ToolStripItem>(m_frm, item).PerformClick();
        }

        private string Label(string label)
        {
            return Field<ToolStripItem>(m_frm, label).Text;
        }

        // Names of the menu bar's and toolbar's items, and the login entry, that are set enabled
        // (or disabled). The items' own setting is read: while a modal window is open, Mono reports
        // every item of the main window as disabled.
        private string Items(bool enabled)
        {
            // The order is menu bar, then toolbar, then the login entry. For example, when only
            // the toolbar's login button and the menu's login entry match, the result is
            // "tsbNetLogin,tsmiNetLogin".
            return string.Join(",", Field<MenuStrip>(m_frm, "msMain").Items.Cast<ToolStripItem>()
                .Concat(Field<ToolStrip>(m_frm, "tsMain").Items.Cast<ToolStripItem>())
                .Concat(new ToolStripItem[] { Field<ToolStripItem>(m_frm, "tsmiNetLogin") })
                .Where(i => (bool)typeof(ToolStripItem).GetField("enabled", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(i) == enabled)
                .Select(i => i.Name));
        }

        // Runs the message loop (NetClient's events reach the form through Invoke) until the condition holds.
        private static bool Pump(Func<bool> until, int ms = 10000)
        {
            // Polls every 20 ms until the deadline (10 s by default). The result is checked once
            // more after the loop, so a condition met on the last pass still counts.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        private bool Online()
        {
            return Label("tslblNetwork") == "온라인 상태";
        }

        private static Action<Form> Login(string pwd)
        {
            // Builds an answer for a ModalDriver: it fills the login window's ID and password
            // boxes and then presses its confirm button.
            return f =>
            {
                Field<TextBox>(f, "txtUserID").Text = "userid01";
                Field<TextBox>(f, "txtUserPwd").Text = pwd;
                ModalDriver.Click("확인")(f);
            };
        }

        // Starts the program's main window; its Load shows the login window, answered by the driver.
        private ModalDriver Start(params Action<Form>[] answers)
        {
            // The driver is created before Show, because Show runs Load, which opens the login
            // window at once.
            ModalDriver driver = new ModalDriver(answers);
            m_frm = new FrmMain();
            m_frm.Show();
            return driver;
        }

        private void StartOnline()
        {
            // Disposing the driver ends answering once the status label shows online.
            using (Start(Login("pass01")))
                Assert.True(Pump(Online));
        }

        private string[] Children()
        {
            // Sorted by name, so the order in which the child windows opened does not matter.
            return m_frm.MdiChildren.Select(f => f.Name).OrderBy(n => n).ToArray();
        }

        // After a project switch: the file is the project everywhere, its columns were brought up
        // to date through the rebuilt gate, and the child windows were closed (the job list opened again).
        private void AssertSwitchedTo(string file, Form oldJobList)
        {
            Assert.Equal(file, Constant.DataSource);
            Assert.Equal(file, XmlData.Instance.GetConfigString("Network", "Database"));
            Assert.Equal("프로젝트 : " + file, Label("tslblProject"));
            // Asks a gate for the file for the report table. The latitude column appears only if
            // the columns were brought up to date on the new file.
            Assert.True(OleGate.Instance(Constant.Provider, file).ExecuteQueryTable("보고서정보", "*", "").Columns.Contains("시작맨홀위도"));
            Assert.Equal(new string[] { "FrmBiz" }, Children());
            // After the check above, the only child is the job list. NotSame shows it was opened
            // again rather than kept.
            Assert.NotSame(oldJobList, m_frm.MdiChildren[0]);
        }

        private static void Sql(string sql, long regdate)
        {
            // Each call opens its own connection to the local server's master database and binds
            // @lang and @regdate, whether or not the statement uses them.
            using (MySqlConnection conn = new MySqlConnection("SERVER=127.0.0.1;PORT=3306;DATABASE=Sicasmaster;UID=root;PASSWORD=DB_PASSWORD_PLACEHOLDER;"))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@lang", Constant.LocalLang);
                cmd.Parameters.AddWithValue("@regdate", regdate);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Start_OpensStoredProjectWithUpdatedColumns_AndCancelledLoginEndsTheProgram()
        {
            // The program runs on a thread of its own: Application.Run leaves its thread's context behind.
            string[] seen = null;
            Exception error = null;
            Thread program = new Thread(() =>
            {
                using (ModalDriver driver = new ModalDriver(ModalDriver.Click("취소")))
                {
                    try
                    {
                        // Main is static and non-public, so it is reached by reflection.
                        // Cancelling the login makes it return, which lets the thread end.
                        typeof(FrmMain).Assembly.GetType("ElmeLix.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    seen = driver.Seen.ToArray();
                }
            });
            // WinForms windows and modal dialogs need a single-threaded apartment.
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // Join returns false after 30 s if Main has not ended, which fails the test instead of
            // hanging it.
            Assert.True(program.Join(30000));

            // An exception from Main is caught on the program thread and stored, because it would
            // otherwise never reach the test thread.
            Assert.Null(error);
            Assert.Equal(new string[] { "회원로그인" }, seen);
            Assert.Equal(m_project, Constant.DataSource);
            Assert.Equal(m_project, XmlData.Instance.GetConfigString("Network", "Database"));
            // The column list loaded at start must include the start and end manhole coordinate
            // columns and must not include the plain latitude column.
            string[] cols = DBHelper.dicColsString["보고서정보"].Split(',');
            Assert.Contains("시작맨홀위도", cols);
            Assert.Contains("끝맨홀경도", cols);
            Assert.DoesNotContain("위도", cols);
        }

        [Fact]
        public void LogIn_WrongPasswordAsksAgain_RightPasswordGoesOnlineWithJobListAndNotice()
        {
            // Shown with a group separator: 12345 becomes "12,345".
            Server.Coin = 12345;
            string offlineItems = null;
            // The answers are: the login with a wrong password, OK on the failure message, then a
            // snapshot of the items enabled while offline, followed by the right login.
            using (ModalDriver driver = Start(Login("wrong"), ModalDriver.Click("OK"), f => { offlineItems = Items(true); Login("pass01")(f); }))
            {
                Assert.True(Pump(Online));
                Assert.Equal(new string[] { "회원로그인", "로그인 인증 실패", "회원로그인" }, driver.Seen);
            }

            // While offline, only the toolbar's and the menu's login items are enabled.
            Assert.Equal("tsbNetLogin,tsmiNetLogin", offlineItems);
            Assert.Equal("서버와 연결 되었습니다.", Label("tslblWork"));
            Assert.Equal("12,345", Label("tslbCoin"));
            // Once online, those two are the only items that are disabled.
            Assert.Equal("tsbNetLogin,tsmiNetLogin", Items(false));
            Assert.Equal(new string[] { "FrmBiz", "FrmNotice" }, Children());
        }

        [Fact]
        public void Coins_EachTickShowsCoinsLeft_NoneLeftLogsOut()
        {
            // The server holds 2 coins: the label shows 2 after login and 1 after one refresh, and
            // the next refresh runs out.
            Server.Coin = 2;
            Constant.RefreshCoin = 1;
            StartOnline();
            Constant.RefreshCoin = 10; // for the login at the end
            Assert.Equal("2", Label("tslbCoin"));
            Assert.True(Pump(() => Label("tslbCoin") == "1"));

            // With none left: the message, then the lost connection and the login window again.
            string network = null;
            // Three windows follow: OK on the out-of-coins message, OK on the lost-connection
            // message, then the login, which first records the network label.
            using (ModalDriver driver = new ModalDriver(ModalDriver.Click("OK"), ModalDriver.Click("OK"), f => { network = Label("tslblNetwork"); Login("pass01")(f); }))
            {
                // Both conditions are needed: the third window has been seen and the re-login has
                // brought the status back to online.
                Assert.True(Pump(() => driver.Seen.Count == 3 && Online()));
                Assert.Equal(new string[] { "코인이 부족합니다. 접속 종료됐습니다.", "서버와의 연결이 끊겼습니다.", "회원로그인" }, driver.Seen);
            }
            Assert.Equal("오프라인 상태", network);
        }

        [Fact]
        public void LogOut_ByMenuAndToolbar_GoesOfflineWithOnlyLoginEnabled()
        {
            StartOnline();
            List<string> offline = new List<string>();
            // Records the network label and the enabled items at the moment the login window opens
            // after each logout, then logs in again.
            Action<Form> relogin = f => { offline.Add(Label("tslblNetwork") + " " + Items(true)); Login("pass01")(f); };
            // Each logout brings up a message answered with OK and then the login window, so the
            // answers repeat in pairs.
            using (ModalDriver driver = new ModalDriver(ModalDriver.Click("OK"), relogin, ModalDriver.Click("OK"), relogin))
            {
                Click("tsmiNetLogout");
                Assert.True(Pump(() => offline.Count == 1 && Online()));
                Click("tsbNetLogout");
                Assert.True(Pump(() => offline.Count == 2 && Online()));
                // The third window is the message shown after the toolbar logout.
                Assert.Equal("서버와의 연결이 끊겼습니다.", driver.Seen[2]);
            }

            Assert.Equal(new string[] { "오프라인 상태 tsbNetLogin,tsmiNetLogin", "오프라인 상태 tsbNetLogin,tsmiNetLogin" }, offline);
        }

        [Fact]
        public void NewProject_CopiesTheTemplateAndSwitchesToIt_RefusesAnExistingName()
        {
            StartOnline();
            Form jobList = m_frm.MdiChildren.First(f => f.Name == "FrmBiz");
            string file = Path.Combine(m_dir, "new.mdb");
            // The answers are: the new file for the first New, the current project's path for the
            // second, then OK on the refusal.
            using (ModalDriver driver = new ModalDriver(ModalDriver.File(file), ModalDriver.File(m_project), ModalDriver.Click("OK")))
            {
                Click("tsmiProjNew");
                AssertSwitchedTo(file, jobList);

                Click("tsmiProjNew");
                // The third window seen is the refusal message.
                Assert.Contains("already exists", driver.Seen[2]);
            }
            // After the refusal, the project is still the file made by the first New.
            Assert.Equal(file, Constant.DataSource);
        }

        [Fact]
        public void OpenProject_RefusesTheCurrentOne_SwitchesToAnother()
        {
            StartOnline();
            Form jobList = m_frm.MdiChildren.First(f => f.Name == "FrmBiz");
            string other = Path.Combine(m_dir, "other.mdb");
            // A second project made from the template, so it has the old columns until the switch
            // brings them up to date.
            File.Copy(Path.Combine(m_dir, "pipedata.mdb.org"), other);
            // The first Open picks the current project and is refused (OK). The second picks the
            // other file.
            using (ModalDriver driver = new ModalDriver(ModalDriver.File(m_project), ModalDriver.Click("OK"), ModalDriver.File(other)))
            {
                Click("tsmiProjOpen");
                Assert.Equal("현재 사용중인 프로젝트(*.mdb)입니다. 다른 프로젝트(*.mdb)를 선택해주세요", driver.Seen[1]);
                // After the refusal, the children from login are unchanged.
                Assert.Equal(new string[] { "FrmBiz", "FrmNotice" }, Children());

                Click("tsmiProjOpen");
            }
            AssertSwitchedTo(other, jobList);
        }

        [Fact]
        public void SaveProjectAs_WritesACopy_AndKeepsTheProjectOpen()
        {
            StartOnline();
            string copy = Path.Combine(m_dir, "backup.mdb");
            using (new ModalDriver(ModalDriver.File(copy)))
                Click("tsmiProjSaveAs");

            // The copy has the same bytes as the open project.
            Assert.Equal(File.ReadAllBytes(m_project), File.ReadAllBytes(copy));
            Assert.Equal(m_project, Constant.DataSource);
        }

        [Fact]
        public void DeleteTempFiles_EmptiesTheTempFolderAfterTheQuestion()
        {
            StartOnline();
            string temp = Path.Combine(Constant.AppPath, "Temp");
            string log = Path.Combine(m_dir, "explorer.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            // The scratch tools folder goes first on PATH (":" is the Unix separator), so the
            // explorer program that is launched is the one there, which logs the folder it was
            // given to the file named by EXPLORER_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "Explorer")) + ":" + path);
            Directory.CreateDirectory(temp);
            File.WriteAllText(Path.Combine(temp, "download.mdb"), "x");
            // The finally block restores PATH and the variable and removes the Temp folder even
            // when an assert fails.
            try
            {
                using (ModalDriver driver = new ModalDriver(ModalDriver.Click("Yes")))
                {
                    Click("tsmiToolTrash");
                    Assert.Equal(new[] { "다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?" }, driver.Seen);
                }
                Assert.Empty(Directory.GetFiles(temp));
                // The folder is then shown in the folder window.
                Assert.True(Pump(() => File.Exists(log) && File.ReadAllText(log).Trim() == temp));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("EXPLORER_LOG", null);
                Directory.Delete(temp, true);
            }
        }

        [Fact]
        public void Window_TilesHorizontallyAndVertically_AndCascades()
        {
            StartOnline();
            // The two children are the job list and the notice opened at login.
            Form a = m_frm.MdiChildren[0], b = m_frm.MdiChildren[1];

            Click("tsmiWinHCheckers");
            Assert.True(a.Left == b.Left && a.Top != b.Top);
            Click("tsmiWinVCheckers");
            Assert.True(a.Top == b.Top && a.Left != b.Left);
            Click("tsmiWinStairs");
            Assert.True(a.Left != b.Left && a.Top != b.Top);
        }

        [Fact]
        public void Sites_AreOpenedInTheBrowser()
        {
            StartOnline();
            string log = Path.Combine(m_dir, "browser.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "Browser")) + ":" + path);
            try
            {
                // Each of these four items opens one page in the browser found on the changed
                // PATH, and each page becomes one line in the log.
                foreach (string item in new string[] { "tsmiHelpSite", "tsmiPrintEquipSpec", "tsmiSitePipedata", "tsmiSiteTap" })
                    Click(item);
                // Waits for all four lines, because the launches end on their own time.
                Assert.True(Pump(() => File.Exists(log) && File.ReadAllLines(log).Length == 4));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("BROWSER_LOG", null);
            }

            // Sorted by ordinal comparison, since the launches can finish in any order.
            Assert.Equal(new string[] { "http://www.association.example/", "http://www.product-site.example/",
                "http://www.product-site.example/download/장비사양서.doc", "http://www.product-site.example/help" },
                File.ReadAllLines(log).OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void CheckUpdate_AsksWhenANewerVersionIsThere_OtherwiseSaysUpToDate()
        {
            StartOnline();
            // The installed version is the first line of version.dat, read as a number.
            long version = long.Parse(File.ReadAllLines(Path.Combine(Constant.AppPath, "version.dat"))[0]);
            // A row dated one past the installed version, so the server appears to hold a newer
            // build.
            Sql("INSERT INTO updatefile (lang, regdate, filename, folderpath, image) VALUES (@lang, @regdate, 'PipeData.exe', '', '')", version + 1);
            try
            {
                // Answers No, so no update is started.
                using (ModalDriver driver = new ModalDriver(ModalDriver.Click("No")))
                {
                    Click("tsmiHelpUpdate");
                    Assert.Equal(new string[] { "최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?" }, driver.Seen);
                }
            }
            finally
            {
                // Removes the row even when an assert fails, so the second check sees no newer
                // build.
                Sql("DELETE FROM updatefile WHERE lang=@lang AND regdate=@regdate", version + 1);
            }

            using (ModalDriver driver = new ModalDriver(ModalDriver.Click("OK")))
            {
                Click("tsmiHelpUpdate");
                Assert.Equal(new string[] { "현재 프로그램은 최신 버젼입니다." }, driver.Seen);
            }
        }

        [Fact]
        public void About_ShowsNameVersionAndCompany()
        {
            StartOnline();
            string shown = null;
            // Records the three labels joined by "|", then closes the window with its confirm
            // button.
            using (new ModalDriver(f => { shown = string.Join("|", new string[] { "lblAppName", "lblVersion", "lblCompany" }.Select(l => Field<Label>(f, l).Text)); ModalDriver.Click("확인")(f); }))
                Click("tsmiHelpAbout");

            string version = File.ReadAllLines(Path.Combine(Constant.AppPath, "version.dat"))[0];
            Assert.Equal(Constant.AppName + "|버전 : " + version + "|" + Constant.CompanyName, shown);
        }
    }
}
