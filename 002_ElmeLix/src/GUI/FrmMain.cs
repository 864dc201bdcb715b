/*
 * Acts as the application's MDI shell, tying local project databases, a persistent server
 * connection and the child windows together. On load it checks for a playback codec, reads the XML
 * config, picks the project database, prepares column metadata, and then blocks on a login dialog
 * until the user signs in or the application exits. Connection callbacks such as UpdateConnected,
 * UpdateDisconnected and UpdateCoinStatus may arrive off the UI thread, so each one re-invokes
 * itself on the form thread first. ChangeConnStatus then enables or disables the whole UI from
 * NetClient.IsConnected. Switching projects rewrites Constant.DataSource and the config, closes
 * every child window, and rebuilds the shared OleGate instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElmeLix.Apps;
using System.Diagnostics;
using System.IO;
using System.Data.OleDb;
using ElmeLix.Common;
using ElmeLix.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using fenriza.daolib.core;
using ElmeLix.Core;

namespace ElmeLix.GUI
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Builds the designer layout, then registers this form with the shared network client
        /// before Load tries to connect.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            Net.NetClient.Instance.SetParent(this);
        }

        #region Event Handler
        /// <summary>
        /// Runs the startup sequence; the steps inside the try depend on each other's order, and
        /// any failure ends the application.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = Constant.AppName + " (파이프에셋 프리미엄)";

            // When the playback filter is missing and the user accepts, the bundled installer
            // under Utility\LAVFilters is launched and the application exits. Declining lets
            // startup continue without it.
            if (!DShow.CheckDShowFilter())
            {
                if (MessageBox.Show("동영상 재생을 위한 필수코덱이 필요합니다.\r\n프로그램을 종료하고 코덱설치를 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(Constant.AppPath + Path.DirectorySeparatorChar + "Utility" + Path.DirectorySeparatorChar + "LAVFilters" + Path.DirectorySeparatorChar + "LAVFilters-0.68.exe");
                    Process.Start(startInfo);
                    Application.Exit();
                }
            }

            // Configures the MySQL helper on port 3306 against Constant.DBServerIP; CheckUpdate
            // later queries the update table through it.
            MySqlAdmin.Instance.SetDBConnString(Constant.DBServerIP, "3306", "Sicasmaster", "root", "DB_PASSWORD_PLACEHOLDER");

            try
            {
                // The XML config must be loaded first, because LoadCfgCommon and
                // LoadDatasourceString both read values from it.
                XmlData.Instance.LoadXml();

                LoadCfgCommon();

                LoadDatasourceString();

                // Writes the resolved path back, so a fallback chosen in LoadDatasourceString
                // becomes the stored project for the next start.
                XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);

                ReportOutList.Instance.CreateLatAndLngCols();

                // Loads column type information for three fixed tables of the selected database,
                // using the provider set just above.
                DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });

                // Blocks on the login dialog; cancelling it disposes the network client and exits.
                ShowFrmLogin();

                // Brings menus and toolbar into line with the connection state, disabling them if
                // the connection has not come up yet.
                ChangeConnStatus();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);

                // Any startup exception is treated as a possibly missing database engine: the user
                // is offered the bundled x64 installer, and the application exits either way.
                if (MessageBox.Show("OLE DB 연동을 위한 필수유틸이 필요합니다..\r\n프로그램을 종료하고 유틸설치를 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(Constant.AppPath + Path.DirectorySeparatorChar + "x64" + Path.DirectorySeparatorChar + "AccessDatabaseEngine.exe");
                    Process.Start(startInfo);
                }

                Application.Exit();
            }
        }

        /// <summary>
        /// Tears down the shared network client whenever the main window closes, whatever the
        /// reason.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Net.NetClient.Instance.Dispose();
        }
        #endregion

        #region Public Implementation
        /// <summary>
        /// Compares the local version stamp with the server's update table and, on the user's
        /// consent, hands over to the external updater.
        /// </summary>
        public void CheckUpdate()
        {
            MySqlConnection cn = null;
            MySqlDataReader dr = null;

            StreamReader sr = null;

            try
            {
                // Only the first line of version.dat is used; an empty file makes ReadLine return
                // null, which is reported below.
                sr = File.OpenText(Constant.AppPath + Path.DirectorySeparatorChar + "version.dat");

                string strCurrentVer = sr.ReadLine();

                sr.Close();

                if (strCurrentVer == null)
                {
                    MessageBox.Show("can't read 'version.dat' file");
                    return;
                }

                // The stamp is compared numerically in the filter, e.g. a first line of 120 with
                // LocalLang L gives "lang=L AND regdate > 120".
                string strOpt = "lang=" + Constant.LocalLang + " AND regdate > " + strCurrentVer;

                // Any matching row counts as a newer release; the count decides, and no row
                // content is read.
                if (MySqlAdmin.Instance.GetRowCnt("updatefile", strOpt) > 0)
                {
                    if (MessageBox.Show("최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo(Constant.AppPath + Path.DirectorySeparatorChar + "AutoUpdate.exe");
                        // The updater receives one '#'-separated argument, e.g. server S, stamp
                        // 120 and language L give "S#120#L".
                        startInfo.Arguments = Constant.ServerIP + "#" + strCurrentVer + "#" + Constant.LocalLang;

                        Process.Start(startInfo);

                        // Application.Exit only asks the message loop to close, so execution still
                        // falls through and records the version below.
                        Application.Exit();
                    }
                }
                else
                {
                    // On this branch the method returns early, so Constant.AppVersion is left
                    // unchanged.
                    MessageBox.Show("현재 프로그램은 최신 버젼입니다.", "확인", MessageBoxButtons.OK);

                    return;
                }

                // Reached only when newer rows exist; the current stamp is stored whether or not
                // the user chose to update.
                Constant.AppVersion = strCurrentVer;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

                return;
            }
            finally
            {
                if (sr != null)
                    sr.Close();

                if(dr != null)
                    dr.Close();

                dr = null;

                if(cn!=null)
                    cn.Close();

                cn = null;
            }
        }

        /// <summary>
        /// Copies the stored login credentials into the network client and fixes the feature flags.
        /// ShowBiz = true makes UpdateConnected open the project list after each connect.
        /// </summary>
        public static void LoadCfgCommon()
        {
            Net.NetClient.Instance.UserID = XmlData.Instance.GetConfigString("Network", "UserID");
            Net.NetClient.Instance.UserPwd = XmlData.Instance.GetConfigString("Network", "UserPwd");

            Constant.ShowGroup = false;

            Constant.AutoUpdate = false;
            Constant.ShowBiz = true;
            Constant.AutoSave = true;
        }

        /// <summary>
        /// Chooses the project database: the path stored in the config if that file exists,
        /// otherwise the default under DBFolder.
        /// </summary>
        private void LoadDatasourceString()
        {
            // The ACE OLE DB provider is used for both .mdb and .accdb files.
            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";

            string strDS = XmlData.Instance.GetConfigString("Network", "Database");

            // An empty config value or a path to a deleted file both fall back, e.g. a stored path
            // to a missing file becomes DBFolder plus "\pipedata.mdb".
            if (strDS.Length > 0 & File.Exists(strDS))
            {
                Constant.DataSource = strDS;
            }
            else
            {
                Constant.DataSource = Constant.DBFolder + Path.DirectorySeparatorChar + "pipedata.mdb";
            }

            tslblProject.Text = "프로젝트 : " + Constant.DataSource;
        }

        /// <summary>
        /// Does nothing while connected. Otherwise it shows the modal login form and, on OK, starts
        /// connecting to Constant.ServerIP on port 2010.
        /// </summary>
        public void ShowFrmLogin()
        {
            if (!Net.NetClient.Instance.IsConnected)
            {
                FrmLogin frm = new FrmLogin();
                DialogResult result = frm.ShowDialog();
                frm.Dispose();
                if (result == DialogResult.OK)
                {
                    tslbUserID.Text = "사용자 : " + Net.NetClient.Instance.UserID;
                    // Connects with the credentials held by the network client, which
                    // LoadCfgCommon seeds from the config.
                    Net.NetClient.Instance.Connect(Constant.ServerIP, 2010, Net.NetClient.Instance.UserID, Net.NetClient.Instance.UserPwd);
                }
                else
                {
                    // Cancelling the login closes the whole application; no offline mode is
                    // reached from here.
                    Net.NetClient.Instance.Dispose();

                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; "No" leaves everything running.
        /// </summary>
        public void AppExit()
        {
            if (MessageBox.Show("종료하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Net.NetClient.Instance.Dispose();

                Application.Exit();
            }
        }

        /// <summary>
        /// Creates a project by copying the template pipedata.mdb.org to a name the user picks,
        /// then switches the application to it.
        /// </summary>
        private void NewProject()
        {
            try
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.InitialDirectory = Constant.DBFolder;
                // With the prompt off and the overwrite flag false below, choosing an existing
                // file makes File.Copy throw; the message is shown and the current project stays
                // active.
                saveFileDlg.OverwritePrompt = false;
                saveFileDlg.FileName = "pipedata_" + Utility.GetDateNowStringLY();
                saveFileDlg.Filter = "프로젝트(*.mdb)|*.mdb";

                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    File.Copy(Constant.DBFolder + Path.DirectorySeparatorChar + "pipedata.mdb.org", saveFileDlg.FileName, false);

                    Constant.DataSource = saveFileDlg.FileName;

                    XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);

                    tslblProject.Text = "프로젝트 : " + Constant.DataSource;

                    // Children are closed before the shared OleGate instance is replaced, so no
                    // window outlives the database it was opened on.
                    Utility.CloseAllMdiChild(this);

                    OleGate.ResetInstance();

                    OleGate.Instance(Constant.Provider, Constant.DataSource);

                    // Runs against the newly created database before the project list opens on it.
                    ReportOutList.Instance.CreateLatAndLngCols();

                    ShowFrmBiz();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Switches to an existing .mdb or .accdb file, following the same reset order as
        /// NewProject.
        /// </summary>
        private void OpenProject()
        {
            try
            {
                OpenFileDialogEx openFileDlg = new OpenFileDialogEx();

                openFileDlg.Title = "Open Project File...";
                openFileDlg.InitialDirectory = Constant.DBFolder;
                openFileDlg.Filter = "프로젝트(*.mdb;*.accdb)|*.mdb;*.accdb";

                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // This is a plain string comparison, so the same file reached by a differently
                    // written path is treated as another project.
                    if (openFileDlg.FileName == Constant.DataSource)
                    {
                        MessageBox.Show("현재 사용중인 프로젝트(*.mdb)입니다. 다른 프로젝트(*.mdb)를 선택해주세요");

                        return;
                    }

                    Constant.DataSource = openFileDlg.FileName;

                    XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);

                    tslblProject.Text = "프로젝트 : " + Constant.DataSource;

                    Utility.CloseAllMdiChild(this);

                    OleGate.ResetInstance();

                    OleGate.Instance(Constant.Provider, Constant.DataSource);

                    ReportOutList.Instance.CreateLatAndLngCols();

                    ShowFrmBiz();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Copies the active database file to a chosen path and leaves the active project
        /// unchanged. The dialog's default overwrite prompt guards the replacing copy.
        /// </summary>
        private void SaveProjAs()
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();

            saveFileDlg.InitialDirectory = Constant.DBFolder;

            saveFileDlg.FileName = "backup_" + Utility.GetDateNowStringLY();

            saveFileDlg.Filter = "프로젝트(*.mdb)|*.mdb";

            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    File.Copy(Constant.DataSource, saveFileDlg.FileName, true);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Connection-established callback, marshalled to the UI thread before it touches any
        /// controls.
        /// </summary>
        public void UpdateConnected(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateConnectedHandler(UpdateConnected), new object[] { msg });
                return;
            }

            tslblWork.Text = "서버와 연결 되었습니다.";
            tslblNetwork.Text = "온라인 상태";
            tslblNetwork.ForeColor = Color.Red;

            // The N0 format adds group separators and drops decimals, e.g. 12345 shows as "12,345"
            // in a culture that uses commas.
            string strCoin = string.Format("{0:N0}", Net.NetClient.Instance.UserCoin);

            tslbCoin.Text = strCoin;

            ChangeConnStatus();

            if (Constant.ShowBiz)
            {
                ShowFrmBiz();
            }

            ShowFrmNotice();
        }

        /// <summary>
        /// Connection-lost callback. After updating the status bar and showing the message, it
        /// reopens the login dialog, so cancelling that dialog exits.
        /// </summary>
        public void UpdateDisconnected(string msg)
        {
            if (this.InvokeRequired)
            {
                // Invoke throws once the form's handle is gone, e.g. while the application is
                // closing; the callback is then dropped silently.
                try
                {
                    this.Invoke(new UpdateDisconnectedHandler(UpdateDisconnected), new object[] { msg });
                }
                catch
                {
                }
                
                return;
            }

            tslblWork.Text = "서버와의 연결이 끊겼습니다.";
            tslblNetwork.Text = "오프라인 상태";
            tslblNetwork.ForeColor = Color.Black;

            MessageBox.Show(msg);

            ChangeConnStatus();

            ShowFrmLogin();
        }

        /// <summary>
        /// Opens the project list as an MDI child unless one named FrmBiz is already open, so at
        /// most one instance exists through this path.
        /// </summary>
        private void ShowFrmBiz()
        {
            if (Utility.HasMdiChild(this, "FrmBiz"))
                return;

            try
            {
                FrmBiz frm = new FrmBiz(this);
                frm.MdiParent = this;
                frm.Show();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Runs local export/merge as a modal dialog. It first closes every child after a
        /// confirmation, then reopens the project list.
        /// </summary>
        private void ShowFrmManageRptPC()
        {
            if (Utility.HasMdiChild(this, "FrmManageRptPC"))
                return;

            if (MessageBox.Show("현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Utility.CloseAllMdiChild(this);

            try
            {
                FrmManageRptPC frm = new FrmManageRptPC();
                frm.ShowDialog();
                frm.Dispose();

                ShowFrmBiz();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The network counterpart of ShowFrmManageRptPC, with the same confirm-close-reopen
        /// sequence.
        /// </summary>
        private void ShowFrmManageRptNet()
        {
            if (Utility.HasMdiChild(this, "FrmManageRptNet"))
                return;

            if (MessageBox.Show("현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Utility.CloseAllMdiChild(this);

            try
            {
                FrmManageRptNet frm = new FrmManageRptNet();
                frm.ShowDialog();
                frm.Dispose();

                ShowFrmBiz();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Opens the code editor for the named table; unlike the other openers it has no
        /// single-instance check, so repeated clicks stack windows.
        /// </summary>
        private void ShowFrmXMLCode(string sTable)
        {
            try
            {
                FrmXMLCode frm = new FrmXMLCode(this, sTable);
                frm.MdiParent = this;
                frm.Show();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void ShowFrmPrintCom()
        {
            if (Utility.HasMdiChild(this, "FrmPrintCom"))
                return;

            try
            {
                FrmPrintCom frm = new FrmPrintCom();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void ShowFrmPrintSum()
        {
            if (Utility.HasMdiChild(this, "FrmPrintSum"))
                return;

            try
            {
                FrmPrintSum frm = new FrmPrintSum();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// The duplicate check uses the child form's name, FrmExcelSum, rather than the method's
        /// naming.
        /// </summary>
        private void ShowFrmPrintSumExcel()
        {
            if (Utility.HasMdiChild(this, "FrmExcelSum"))
                return;

            try
            {
                FrmExcelSum frmExcelSum = new FrmExcelSum();
                frmExcelSum.MdiParent = this;
                frmExcelSum.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void ShowFrmPrintCDLabel()
        {
            if (Utility.HasMdiChild(this, "FrmPrintCDLabel"))
                return;

            try
            {
                FrmPrintCDLabel frm = new FrmPrintCDLabel();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void ShowFrmPrintCDDescript()
        {
            if (Utility.HasMdiChild(this, "FrmPrintCDDescript"))
                return;

            try
            {
                FrmPrintCDDescript frm = new FrmPrintCDDescript();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void ShowGroup()
        {
        }

        private void ShowFrmConfig()
        {
            if (Utility.HasMdiChild(this, "FrmConfig"))
                return;

            try
            {
                FrmConfig frm = new FrmConfig();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void ShowFrmNotice()
        {
            if (Utility.HasMdiChild(this, "FrmNotice"))
                return;

            try
            {
                FrmNotice frm = new FrmNotice();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Deletes only the files directly inside AppPath\Temp; subfolders stay. A missing Temp
        /// folder throws, and the message is shown.
        /// </summary>
        private void DeleteTempFiles()
        {
            if (MessageBox.Show("다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(Constant.AppPath + Path.DirectorySeparatorChar + "Temp");

                    foreach (FileInfo file in dir.GetFiles())
                    {
                        file.Delete();
                    }

                    // Opens the folder in Explorer so the user can see what is left.
                    Process.Start("explorer.exe", Constant.AppPath + Path.DirectorySeparatorChar + "Temp");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Enables or disables all MDI children and every top-level menu and toolbar item together,
        /// then sets login, logout and network export to match the state.
        /// </summary>
        public void ChangeConnStatus()
        {
            if (InvokeRequired)
            {
                this.Invoke(new EnableAppHandler(ChangeConnStatus));

                return;
            }

            if (Net.NetClient.Instance.IsConnected)
            {
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    MdiChildren[i].Enabled = true;
                }

                // Only top-level items are touched; dropdown entries such as the XML editor keep
                // their designer Enabled state.
                foreach (ToolStripItem item in msMain.Items)
                {
                    item.Enabled = true;
                }

                foreach (ToolStripItem item in tsMain.Items)
                {
                    item.Enabled = true;
                }

                // These come after the loops so they override the blanket setting: login is
                // offered only while offline, and logout and network export only while online.
                tsmiNetLogin.Enabled = false;
                tsbNetLogin.Enabled = false;
                tsmiNetLogout.Enabled = true;
                tsbNetLogout.Enabled = true;

                tsbProjManageRptNet.Enabled = true;
                tsmiProjManageRptNet.Enabled = true;
            }
            else
            {
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    MdiChildren[i].Enabled = false;
                }

                foreach (ToolStripItem item in msMain.Items)
                {
                    item.Enabled = false;
                }

                foreach (ToolStripItem item in tsMain.Items)
                {
                    item.Enabled = false;
                }

                tsmiNetLogin.Enabled = true;
                tsbNetLogin.Enabled = true;
                tsmiNetLogout.Enabled = false;
                tsbNetLogout.Enabled = false;

                tsbProjManageRptNet.Enabled = false;
                tsmiProjManageRptNet.Enabled = false;
            }
        }

        /// <summary>
        /// Lets other threads show a message box on the UI thread.
        /// </summary>
        public void ShowMsgBox(string strMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowMsgBoxHandler(ShowMsgBox), strMsg);
                return;
            }

            MessageBox.Show(strMsg);
        }

        /// <summary>
        /// No duplicate check or error handling here, so each call opens another finder window.
        /// </summary>
        public void ShowAutoFinder()
        {
            FrmAutoFinder frm = new FrmAutoFinder();

            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Coin-count callback; any failure, including Invoke on a closing form, is swallowed and
        /// the label keeps its last value.
        /// </summary>
        public void UpdateCoinStatus(string strNewCoin)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateCoinStatusHandler(UpdateCoinStatus), new object[] { strNewCoin });

                    return;
                }

                tslbCoin.Text = strNewCoin;
            }
            catch
            {
            }
        }
        #endregion

        #region Event Handler

        #region Menu Strip
        /// <summary>
        /// Each handler below is shared by a menu item and, where one exists, its toolbar button;
        /// the designer wires both to the same method.
        /// </summary>
        private void tsmiProjNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void tsmiProjOpen_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void tsmiProjSaveAs_Click(object sender, EventArgs e)
        {
            SaveProjAs();
        }

        private void tsmiProjManageRptPC_Click(object sender, EventArgs e)
        {
            ShowFrmManageRptPC();
        }

        private void tsmiProjManageRptNet_Click(object sender, EventArgs e)
        {
            ShowFrmManageRptNet();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            AppExit();
        }

        /// <summary>
        /// Makes sure the project list exists, then looks it up again by name and opens its detail
        /// view in Add mode.
        /// </summary>
        private void tsmiBizNew_Click(object sender, EventArgs e)
        {
            if (Utility.FindMdiChild(this, "FrmBiz") == null)
            {
                ShowFrmBiz();
            }

            FrmBiz frm = (FrmBiz)Utility.FindMdiChild(this, "FrmBiz");

            frm.ShowFrmBizDetails(FormMode.Add);
        }

        private void tsmiBizList_Click(object sender, EventArgs e)
        {
            ShowFrmBiz();
        }

        private void tsmiPrintRptCom_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCom();
        }

        private void tsmiPrintRptSumPrint_Click(object sender, EventArgs e)
        {
            ShowFrmPrintSum();
        }

        private void tsmiPrintEquipSpec_Click(object sender, EventArgs e)
        {
            Apps.Utility.NavigateURL(@"http://www.product-site.example/download/장비사양서.doc");
        }

        private void tsmiPrintRptSumExcel_Click(object sender, EventArgs e)
        {
            ShowFrmPrintSumExcel();
        }

        private void tsmiPrintCDLabel_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCDLabel();
        }

        private void tsmiPrintCDDescript_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCDDescript();
        }

        /// <summary>
        /// Avoids reconnecting when a connection already exists; the message just reports the
        /// online state.
        /// </summary>
        private void tsmiNetLogin_Click(object sender, EventArgs e)
        {
            if (Net.NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와 연결 되었습니다.");

                return;
            }

            ShowFrmLogin();
        }

        /// <summary>
        /// Logging out is done by disposing the shared client; the UI follows through the
        /// connection callbacks.
        /// </summary>
        private void tsmiNetLogout_Click(object sender, EventArgs e)
        {
            Net.NetClient.Instance.Dispose();
        }

        private void tsmiCustomers_Click(object sender, EventArgs e)
        {
            ShowFrmXMLCode("발주처");
        }

        private void tsmiToolXML_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXML frm = new FrmXML();
                frm.MdiParent = this;
                frm.Show();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void tsmiAutoFinder_Click(object sender, EventArgs e)
        {
            ShowAutoFinder();
        }

        private void tsmiCreateCD_Click(object sender, EventArgs e)
        {
        }

        private void tsmiConfigComm_Click(object sender, EventArgs e)
        {
            ShowFrmConfig();
        }

        private void tsmiToolTrash_Click(object sender, EventArgs e)
        {
            DeleteTempFiles();
        }

        /// <summary>
        /// The three arrangement handlers apply the standard MDI layouts to the open child windows.
        /// </summary>
        private void tsmiWinHCheckers_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tsmiWinVCheckers_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void tsmiWinStairs_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tsmiHelpSite_Click(object sender, EventArgs e)
        {
            Apps.Utility.NavigateURL("http://www.product-site.example/help");
        }

        /// <summary>
        /// Runs the update check synchronously on the UI thread, including its database query.
        /// </summary>
        private void tsmiHelpUpdate_Click(object sender, EventArgs e)
        {
            CheckUpdate();
        }

        /// <summary>
        /// Shows the about box modally.
        /// </summary>
        private void tsmiHelpAbout_Click(object sender, EventArgs e)
        {
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog();
        }
        private void tsmiSitePipedata_Click(object sender, EventArgs e)
        {
            Apps.Utility.NavigateURL("http://www.association.example/");
        }

        private void tsmiSiteTap_Click(object sender, EventArgs e)
        {
            Apps.Utility.NavigateURL("http://www.product-site.example/");
        }
        #endregion
        #endregion
    }
}
