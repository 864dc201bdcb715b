/*
 * Plays a video file in pbxAvi and turns frames, or chosen image files, into rows of the defect
 * DataView. That view is shown in an XDataGrid in the lower panel. FrmDefect_Load must run before
 * any other handler, because it builds the grid, the 500 ms ticker and m_DShow. It then opens the
 * video stored for report m_FKCode, seeking to the capture time of row m_PKCode when that is set.
 * Each capture path scales its image to 640x360, stores it as JPEG bytes and records a HH:MM:SS
 * position. Grid edits keep the distance sign and a remark in step. Nothing is saved until tsbSave
 * calls SaveGridData.
 */
namespace ElmeLix.GUI
{
    using ElmeLix.Apps;
    using ElmeLix.Common;
    using ElmeLix.Control;
    using ElmeLix.Core;
    using ElmeLix.Data;
    using ElmeLix.Net;
    using ElmeLix.Properties;
    using fenriza.daolib.core;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public class FrmDefect : Form
    {
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        public PictureBox pbxCap;
        private Button btnOpen;
        private Button btnCapture;
        private Button btnFoward;
        private Button btnReward;
        public Label lblTime;
        private Button btnStop;
        private Button btnPause;
        private Button btnPlay;
        public TrackBar trackNow;
        public PictureBox pbxAvi;
        private Button btnRecapture;
        private Button btnImgCapture;
        private ToolStrip tsMain;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel tslPKColNameRpt;
        private ToolStripTextBox txtCategory1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbConfigAVI;
        private ToolStripButton tsbHelper;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDelete;
        private Button btnExit;
        private ToolStripButton tsbExit;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsbIncreBright;
        private ToolStripMenuItem tsbDecreBright;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem tsbOrgBright;
        private ToolStripMenuItem tsbIncreRate;
        private ToolStripMenuItem tsbDecreRate;
        private ToolStripMenuItem tsbOrgRate;
        /// <summary>
        /// Report number used as the key 보고서번호 when reading and writing the stored video path in
        /// 보고서정보. It is also shown in txtCategory1 and handed to the grid as its FKCode. Load reads
        /// it, so it must be set before the form is shown.
        /// </summary>
        private string m_FKCode = "";
        private Form m_parent = null;
        /// <summary>
        /// Created in InitDgvDefect during Load and null until then. AddCapFile, ReCapture and the
        /// grid handlers all read its DataSource or selection.
        /// </summary>
        private XDataGrid m_dgvDefect = null;
        /// <summary>
        /// View given by the caller. New capture rows are added to its Table, and InitDgvDefect
        /// binds the grid to it.
        /// </summary>
        private DataView m_dvDefect = null;
        /// <summary>
        /// Created in FrmDefect_Load. Before that, every playback handler would dereference null.
        /// </summary>
        private DShow m_DShow = null;
        /// <summary>
        /// When non-empty at Load, it names the row, by 이상번호, to select and whose stored time the
        /// video is opened at.
        /// </summary>
        private string m_PKCode = string.Empty;
        /// <summary>
        /// Direction text written into column 2 of each new capture row. CellValueChanged replaces
        /// it with the last direction the user set, so later captures inherit that direction.
        /// </summary>
        private string m_strOldDir = "순주행(시작->끝)";
        /// <summary>
        /// 500 ms timer that refreshes lblTime and trackNow. It is started and stopped alongside
        /// playback and disposed in tsbExit_Click.
        /// </summary>
        private System.Windows.Forms.Timer m_ticker = null;
        private ContextMenu ctxMenu = null;
        private MenuItem miDelete;

        /// <summary>
        /// Only builds the controls here. The grid, the ticker, the context menu and m_DShow come
        /// later in FrmDefect_Load.
        /// </summary>
        public FrmDefect(Form Parent, DataView dvData)
        {
            this.m_parent = Parent;
            this.m_dvDefect = dvData;
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted filter literal, for
        /// example a'b becomes a''b. Null gives back null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds one image file as a new defect row in the DataView behind the grid, whose
        /// DataSource must be a DataView. The extension check is made case-insensitive by ToUpper,
        /// and files other than BMP, JPG or GIF are skipped without a message.
        /// </summary>
        private void AddCapFile(string sFilePath)
        {
            string ext = Utility.GetFileExtFromFileName(sFilePath).ToUpper();
            if (((ext != "BMP") && (ext != "JPG")) && (ext != "GIF"))
            {
                return;
            }
            MemoryStream stream = null;
            try
            {
                Bitmap image = new Bitmap(sFilePath);
                Bitmap scaled = new Bitmap(image, 640, 360);
                stream = new MemoryStream();
                scaled.Save(stream, ImageFormat.Jpeg);
                image.Dispose();
                scaled.Dispose();
                // A fresh GUID in 이상번호 gives each capture a unique key, which ReCapture later uses
                // in Table.Select. Columns 4 to 6 get fixed starting values; InitDgvDefect makes 5
                // and 6 read-only.
                DataRow row = ((DataView) this.m_dgvDefect.DataSource).Table.NewRow();
                row["이상번호"] = Guid.NewGuid().ToString();
                row[2] = this.m_strOldDir;
                row[4] = "B";
                row[5] = "기타";
                row[6] = "없음";
                row[8] = stream.GetBuffer();
                // The time comes from the capture file. When Utility returns null, the position
                // falls back to 00:00:00.
                string capTime = Utility.GetTimeFromCapFile(sFilePath);
                if (capTime != null)
                {
                    row[9] = capTime;
                }
                else
                {
                    row[9] = "00:00:00";
                }
                ((DataView) this.m_dgvDefect.DataSource).Table.Rows.Add(row);
                stream.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
                stream = null;
            }
        }

        /// <summary>
        /// Grabs the player's current frame and adds it as a new row. If the buffer gives no
        /// bitmap, a blank 640x360 bitmap is stored instead, so a row is still added. Returns false
        /// only when an exception was caught and shown.
        /// </summary>
        private bool AVICapture()
        {
            bool bCaptured;
            try
            {
                Bitmap bmpFromBuffer;
                Bitmap frame;
                DataRow row;
                Image image = this.pbxCap.Image;
                bmpFromBuffer = this.m_DShow.GetBmpFromBuffer();
                if (bmpFromBuffer != null)
                {
                    frame = new Bitmap(bmpFromBuffer, 640, 360);
                }
                else
                {
                    frame = new Bitmap(640, 360);
                }
                // The new preview is assigned before the old image is disposed, so pbxCap never
                // points at a disposed image.
                this.pbxCap.Image = new Bitmap(frame, this.pbxCap.Width, this.pbxCap.Height);
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
                MemoryStream stream = new MemoryStream();
                frame.Save(stream, ImageFormat.Jpeg);
                if (bmpFromBuffer != null)
                {
                    bmpFromBuffer.Dispose();
                    bmpFromBuffer = null;
                }
                if (frame != null)
                {
                    frame.Dispose();
                    frame = null;
                }
                row = this.m_dvDefect.Table.NewRow();
                row["이상번호"] = Guid.NewGuid().ToString();
                row[2] = this.m_strOldDir;
                row[4] = "B";
                row[5] = "기타";
                row[6] = "없음";
                row[8] = stream.GetBuffer();
                // The position is in 10,000,000 units per second and is truncated to whole
                // seconds. Example: 37,230 s gives 10 h, 1,230 s left over gives 20 min, 30 s
                // remain, so the text is 10:20:30. The format pads to two digits, and hours above
                // 99 simply print more digits.
                long totalSec = this.m_DShow.GetCurPos() / 10000000L;
                int hours = (int) (totalSec / 3600L);
                int minutes = (int) ((totalSec % 3600L) / 60L);
                int seconds = (int) (totalSec % 60L);
                StringBuilder builder = new StringBuilder();
                builder.Append(string.Format("{0, 2:00}", hours));
                builder.Append(":");
                builder.Append(string.Format("{0, 2:00}", minutes));
                builder.Append(":");
                builder.Append(string.Format("{0, 2:00}", seconds));
                row[9] = builder.ToString();
                this.m_dvDefect.Table.Rows.Add(row);
                bCaptured = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                bCaptured = false;
            }
            return bCaptured;
        }

        /// <summary>
        /// Capture touches controls, so calls from another thread are re-sent through Invoke with
        /// the same arguments. AVICapture then runs on the form's thread.
        /// </summary>
        public void AutoFinder(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AutoFinderHandler(this.AutoFinder), new object[] { sender, e });
            }
            else
            {
                this.AVICapture();
            }
        }

        /// <summary>
        /// Flips m_DShow.ACActive between on and off.
        /// </summary>
        private void btnAutoFind_Click(object sender, EventArgs e)
        {
            if (this.m_DShow.ACActive)
            {
                this.m_DShow.ACActive = false;
            }
            else
            {
                this.m_DShow.ACActive = true;
            }
        }

        /// <summary>
        /// Refuses to capture while NetClient reports no connection. After the capture it calls the
        /// pause handler, which keeps the ticker in step with whatever state m_DShow reports after
        /// Pause.
        /// </summary>
        public void btnCapture_Click(object sender, EventArgs e)
        {
            if (!NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
            }
            else
            {
                this.AVICapture();
                this.btnPause_Click(this, null);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.tsbExit_Click(this, null);
        }

        private void btnFoward_Click(object sender, EventArgs e)
        {
            if (this.m_DShow.IsValid())
            {
                this.m_DShow.Forward(2L);
            }
        }

        /// <summary>
        /// Same connection check as the other capture buttons, then lets the user add image files
        /// through ImgCapture.
        /// </summary>
        private void btnImgCapture_Click(object sender, EventArgs e)
        {
            if (!NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
            }
            else
            {
                this.ImgCapture();
            }
        }

        /// <summary>
        /// Stops and releases any current media first, through btnStop_Click. The chosen file's
        /// folder is saved as AVIPath, so the next dialog opens there. OpenAVI is then called with
        /// no time, so playback starts at 0.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (!NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
            }
            else
            {
                this.btnStop_Click(this, null);
                try
                {
                    OpenFileDialogEx dialog = new OpenFileDialogEx();
                    dialog.Title = "Open Media File...";
                    dialog.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
                    dialog.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(dialog.FileName))
                    {
                        return;
                    }
                    string folderFromPath = Utility.GetFolderFromPath(dialog.FileName);
                    XmlData.Instance.SaveConfigString("Document", "AVIPath", folderFromPath);
                    this.OpenAVI(dialog.FileName, null);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Calls Pause, then starts the ticker only if the player reports Running afterwards and
        /// stops it otherwise.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (this.m_DShow.IsValid())
            {
                this.m_DShow.Pause();
                if (this.m_DShow.PlayStateProperty == DShow.PlayState.Running)
                {
                    this.m_ticker.Start();
                }
                else
                {
                    this.m_ticker.Stop();
                }
            }
        }

        /// <summary>
        /// With no valid media loaded, this opens the file dialog instead of playing.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (!this.m_DShow.IsValid())
            {
                this.btnOpen_Click(null, null);
            }
            else
            {
                this.m_DShow.Play();
                this.m_ticker.Start();
            }
        }

        private void btnRecapture_Click(object sender, EventArgs e)
        {
            if (!NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
            }
            else
            {
                this.ReCapture();
                this.btnPause_Click(this, null);
            }
        }

        private void btnReward_Click(object sender, EventArgs e)
        {
            if (this.m_DShow.IsValid())
            {
                this.m_DShow.Reward(2L);
            }
        }

        /// <summary>
        /// Stop is followed by Final, and trackNow goes back to 0. DoEvents lets pending window
        /// messages run before the caller continues.
        /// </summary>
        public void btnStop_Click(object sender, EventArgs e)
        {
            if (this.m_DShow.IsValid())
            {
                this.m_DShow.Stop();
                this.m_ticker.Stop();
                this.trackNow.Value = 0;
                this.m_DShow.Final();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shows a message when nothing is selected. Otherwise each selected grid row is removed,
        /// and removing a bound row also removes it from the bound DataView.
        /// </summary>
        private void DeleteDefectRows()
        {
            if (this.m_dgvDefect.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                foreach (DataGridViewRow row in this.m_dgvDefect.SelectedRows)
                {
                    this.m_dgvDefect.Rows.Remove(row);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns 0 for a negative position and -1 when the time lies past GetStopPos. OpenAVI
        /// treats any negative result as a sign that the file no longer matches. Example: 00:05:00
        /// is 3,000,000,000 units, which returns -1 on a 4 minute video.
        /// </summary>
        private long GetPosByTime(string strTime)
        {
            string[] strArray = strTime.Split(new char[] { ':' });
            // Converts "HH:MM:SS" to 100-nanosecond units, the unit GetCurPos and SetCurPos use
            // here (10,000,000 units per second). Example: "00:01:30" gives 90 s, which is
            // 900,000,000. The string must have at least three colon-separated numeric parts, or
            // Split and Convert throw.
            long pos = ((((Convert.ToInt32(strArray[0]) * 3600) + (Convert.ToInt32(strArray[1]) * 60)) + Convert.ToInt32(strArray[2])) * 10000000L);
            long stopPos = this.m_DShow.GetStopPos();
            if (pos < 0L)
            {
                return 0L;
            }
            if (pos > stopPos)
            {
                return -1L;
            }
            return pos;
        }

        /// <summary>
        /// Lets the user pick several images and adds one row per file, each with position
        /// 00:00:00. The names are sorted, so rows are added in sorted order. The first file's
        /// folder is saved as ImgPath.
        /// </summary>
        public void ImgCapture()
        {
            OpenFileDialogEx dialog = new OpenFileDialogEx();
            dialog.Title = "이미지파일을 선택하세요.(다중파일 선택 가능)";
            dialog.InitialDirectory = XmlData.Instance.GetConfigString("Document", "ImgPath");
            dialog.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string[] fileNames = dialog.FileNames;
                Array.Sort<string>(fileNames);
                string folderFromPath = Utility.GetFolderFromPath(fileNames[0]);
                XmlData.Instance.SaveConfigString("Document", "ImgPath", folderFromPath);
                MemoryStream stream = null;
                try
                {
                    // An exception stops the loop and shows a message. Rows already added for
                    // earlier files stay in the table.
                    foreach (string fileName in fileNames)
                    {
                        Bitmap image = new Bitmap(fileName);
                        Bitmap scaled = new Bitmap(image, 640, 360);
                        stream = new MemoryStream();
                        scaled.Save(stream, ImageFormat.Jpeg);
                        image.Dispose();
                        image = null;
                        scaled.Dispose();
                        scaled = null;
                        DataRow row = this.m_dvDefect.Table.NewRow();
                        row["이상번호"] = Guid.NewGuid().ToString();
                        row[2] = this.m_strOldDir;
                        row[4] = "B";
                        row[5] = "기타";
                        row[6] = "없음";
                        row[8] = stream.GetBuffer();
                        row[9] = "00:00:00";
                        this.m_dvDefect.Table.Rows.Add(row);
                        stream.Close();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    stream = null;
                }
            }
        }

        /// <summary>
        /// Builds a single-item menu whose 삭제 entry runs miDelete_Click. m_dgvDefect_MouseUp shows
        /// it.
        /// </summary>
        private void InitContextMenu()
        {
            this.ctxMenu = new ContextMenu();
            this.miDelete = new MenuItem();
            this.miDelete.Text = "삭제";
            this.miDelete.Click += new EventHandler(this.miDelete_Click);
            this.ctxMenu.MenuItems.Add(this.miDelete);
        }

        /// <summary>
        /// Creates the grid and styles columns by position. Column 9, the capture time, becomes a
        /// link that reopens the video. Column 1 is hidden, 3 is highlighted, 5 and 6 are read-only
        /// and 7 fills the remaining width. With AutoSave off, edits stay in the DataView until
        /// tsbSave_Click. Any failure is shown with its stack trace, and the grid may then be
        /// missing.
        /// </summary>
        private void InitDgvDefect()
        {
            try
            {
                this.m_dgvDefect = new XDataGrid("이상정보", fenriza.daolib.core.DBHelper.dicColsString["이상정보"], "", 1, "", false, true, true, XDataGrid.DataSourceType.OLE);
                this.m_dgvDefect.AddUserControlColumns();
                this.m_dgvDefect.ChangeToLinkColumn(9, null);
                this.m_dgvDefect.SetColVisible(1, false);
                this.m_dgvDefect.SetColBgColor(3, Color.LightYellow);
                this.m_dgvDefect.SetColReadOnly(5, true);
                this.m_dgvDefect.SetColReadOnly(6, true);
                this.m_dgvDefect.SetColFill(7);
                this.m_dgvDefect.AutoSave = false;
                this.m_dgvDefect.cellValueChangedEvent += new CellValueChangedHandler(this.m_dgvDefect_CellValueChanged);
                this.m_dgvDefect.SelectionChanged += new EventHandler(this.m_dgvDefect_SelectionChanged);
                this.m_dgvDefect.mouseUpEvent += new MouseUpEventHandler(this.m_dgvDefect_MouseUp);
                this.m_dgvDefect.linkClickedEvent += new CellLinkClickedHandler(this.m_dgvDefect_LinkClicked);
                this.splitContainer2.Panel2.Controls.Add(this.m_dgvDefect);
                this.m_dgvDefect.DataSource = this.m_dvDefect;
                this.m_dgvDefect.FKCode = this.m_FKCode;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + ":" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Lays out the toolbar, the two video and capture picture boxes and the control buttons,
        /// and wires their handlers. KeyPreview is on, so FrmDefect_KeyDown sees keys before child
        /// controls. tsbDelete is wired to miDelete_Click, and tsbConfigAVI is both disabled and
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDefect));
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.btnExit = new Button();
            this.btnImgCapture = new Button();
            this.btnRecapture = new Button();
            this.pbxCap = new PictureBox();
            this.btnOpen = new Button();
            this.btnCapture = new Button();
            this.btnFoward = new Button();
            this.btnReward = new Button();
            this.lblTime = new Label();
            this.btnStop = new Button();
            this.btnPause = new Button();
            this.btnPlay = new Button();
            this.pbxAvi = new PictureBox();
            this.trackNow = new TrackBar();
            this.tsMain = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tslPKColNameRpt = new ToolStripLabel();
            this.txtCategory1 = new ToolStripTextBox();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbDelete = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.tsbOrgBright = new ToolStripMenuItem();
            this.tsbIncreBright = new ToolStripMenuItem();
            this.tsbDecreBright = new ToolStripMenuItem();
            this.toolStripDropDownButton2 = new ToolStripDropDownButton();
            this.tsbOrgRate = new ToolStripMenuItem();
            this.tsbIncreRate = new ToolStripMenuItem();
            this.tsbDecreRate = new ToolStripMenuItem();
            this.tsbConfigAVI = new ToolStripButton();
            this.tsbHelper = new ToolStripButton();
            this.tsbExit = new ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)this.pbxCap).BeginInit();
            ((ISupportInitialize)this.pbxAvi).BeginInit();
            ((ISupportInitialize)this.trackNow).BeginInit();
            this.tsMain.SuspendLayout();
            base.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tsMain);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1124, 738);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer2.BackColor = SystemColors.AppWorkspace;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Margin = new Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.BackColor = Color.WhiteSmoke;
            this.splitContainer2.Panel1.Controls.Add(this.btnExit);
            this.splitContainer2.Panel1.Controls.Add(this.btnImgCapture);
            this.splitContainer2.Panel1.Controls.Add(this.btnRecapture);
            this.splitContainer2.Panel1.Controls.Add(this.pbxCap);
            this.splitContainer2.Panel1.Controls.Add(this.btnOpen);
            this.splitContainer2.Panel1.Controls.Add(this.btnCapture);
            this.splitContainer2.Panel1.Controls.Add(this.btnFoward);
            this.splitContainer2.Panel1.Controls.Add(this.btnReward);
            this.splitContainer2.Panel1.Controls.Add(this.lblTime);
            this.splitContainer2.Panel1.Controls.Add(this.btnStop);
            this.splitContainer2.Panel1.Controls.Add(this.btnPause);
            this.splitContainer2.Panel1.Controls.Add(this.btnPlay);
            this.splitContainer2.Panel1.Controls.Add(this.pbxAvi);
            this.splitContainer2.Panel1.Controls.Add(this.trackNow);
            this.splitContainer2.Panel2.BackColor = SystemColors.AppWorkspace;
            this.splitContainer2.Size = new Size(1124, 716);
            this.splitContainer2.SplitterDistance = 397;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            this.btnExit.BackColor = Color.WhiteSmoke;
            this.btnExit.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnExit.Image = Resources.ico_exit;
            this.btnExit.Location = new Point(1021, 348);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(89, 36);
            this.btnExit.TabIndex = 76;
            this.btnExit.Text = " 창닫기";
            this.btnExit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnImgCapture.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnImgCapture.ForeColor = SystemColors.ControlText;
            this.btnImgCapture.Image = Resources.ico_imgcapture;
            this.btnImgCapture.Location = new Point(832, 348);
            this.btnImgCapture.Name = "btnImgCapture";
            this.btnImgCapture.Size = new Size(89, 36);
            this.btnImgCapture.TabIndex = 73;
            this.btnImgCapture.Text = "이미지캡쳐";
            this.btnImgCapture.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImgCapture.UseVisualStyleBackColor = false;
            this.btnImgCapture.Click += new EventHandler(this.btnImgCapture_Click);
            this.btnRecapture.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnRecapture.ForeColor = SystemColors.ControlText;
            this.btnRecapture.Image = Resources.avi_recapture;
            this.btnRecapture.Location = new Point(738, 348);
            this.btnRecapture.Name = "btnRecapture";
            this.btnRecapture.Size = new Size(89, 36);
            this.btnRecapture.TabIndex = 60;
            this.btnRecapture.Text = " 재캡쳐";
            this.btnRecapture.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRecapture.UseVisualStyleBackColor = false;
            this.btnRecapture.Click += new EventHandler(this.btnRecapture_Click);
            this.pbxCap.BackColor = Color.Black;
            this.pbxCap.BorderStyle = BorderStyle.FixedSingle;
            this.pbxCap.Location = new Point(569, 12);
            this.pbxCap.Name = "pbxCap";
            this.pbxCap.Size = new Size(540, 320);
            this.pbxCap.TabIndex = 53;
            this.pbxCap.TabStop = false;
            this.btnOpen.BackColor = Color.WhiteSmoke;
            this.btnOpen.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnOpen.ForeColor = Color.SaddleBrown;
            this.btnOpen.Image = Resources.ico_fileopen;
            this.btnOpen.Location = new Point(926, 348);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(89, 36);
            this.btnOpen.TabIndex = 43;
            this.btnOpen.Text = "파일열기";
            this.btnOpen.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnCapture.BackColor = Color.LightYellow;
            this.btnCapture.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnCapture.ForeColor = Color.Firebrick;
            this.btnCapture.Image = Resources.avi_capture;
            this.btnCapture.Location = new Point(569, 348);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(163, 36);
            this.btnCapture.TabIndex = 51;
            this.btnCapture.Text = "   정지 영상 캡쳐";
            this.btnCapture.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCapture.UseVisualStyleBackColor = false;
            this.btnCapture.Click += new EventHandler(this.btnCapture_Click);
            this.btnFoward.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnFoward.Image = Resources.avi_foward;
            this.btnFoward.Location = new Point(264, 360);
            this.btnFoward.Name = "btnFoward";
            this.btnFoward.Size = new Size(59, 24);
            this.btnFoward.TabIndex = 50;
            this.btnFoward.UseVisualStyleBackColor = true;
            this.btnFoward.Click += new EventHandler(this.btnFoward_Click);
            this.btnReward.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnReward.Image = Resources.avi_reward;
            this.btnReward.Location = new Point(200, 360);
            this.btnReward.Name = "btnReward";
            this.btnReward.Size = new Size(59, 24);
            this.btnReward.TabIndex = 49;
            this.btnReward.UseVisualStyleBackColor = true;
            this.btnReward.Click += new EventHandler(this.btnReward_Click);
            this.lblTime.BackColor = Color.Navy;
            this.lblTime.Font = new Font("Dotum", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Location = new Point(424, 361);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(130, 22);
            this.lblTime.TabIndex = 48;
            this.lblTime.Text = "00:00:00 / 00:00:00";
            this.lblTime.TextAlign = ContentAlignment.MiddleCenter;
            this.btnStop.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnStop.Image = Resources.avi_stop;
            this.btnStop.Location = new Point(328, 360);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(88, 24);
            this.btnStop.TabIndex = 47;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            this.btnPause.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnPause.Image = Resources.avi_pause;
            this.btnPause.Location = new Point(137, 360);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new Size(59, 24);
            this.btnPause.TabIndex = 46;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            this.btnPlay.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 255, 192);
            this.btnPlay.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
            this.btnPlay.Font = new Font("Dotum", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.btnPlay.Image = Resources.avi_play;
            this.btnPlay.Location = new Point(14, 360);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new Size(115, 24);
            this.btnPlay.TabIndex = 45;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            this.pbxAvi.BackColor = Color.Black;
            this.pbxAvi.BorderStyle = BorderStyle.FixedSingle;
            this.pbxAvi.Location = new Point(14, 12);
            this.pbxAvi.Name = "pbxAvi";
            this.pbxAvi.Size = new Size(540, 320);
            this.pbxAvi.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbxAvi.TabIndex = 42;
            this.pbxAvi.TabStop = false;
            this.trackNow.AutoSize = false;
            this.trackNow.CausesValidation = false;
            this.trackNow.Location = new Point(14, 337);
            this.trackNow.Name = "trackNow";
            this.trackNow.Size = new Size(540, 20);
            this.trackNow.TabIndex = 44;
            this.trackNow.TabStop = false;
            this.trackNow.TickStyle = TickStyle.None;
            this.trackNow.Scroll += new EventHandler(this.trackNow_Scroll);
            this.tsMain.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.tslPKColNameRpt, this.txtCategory1, this.toolStripSeparator5, this.tsbDelete, this.tsbSave, this.toolStripDropDownButton1, this.toolStripDropDownButton2, this.tsbConfigAVI, this.tsbHelper, this.tsbExit });
            this.tsMain.Location = new Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new Size(1124, 25);
            this.tsMain.TabIndex = 7;
            this.tsMain.Text = "toolStrip1";
            this.toolStripLabel1.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.toolStripLabel1.ForeColor = Color.DimGray;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Padding = new Padding(8, 0, 0, 0);
            this.toolStripLabel1.Size = new Size(78, 22);
            this.toolStripLabel1.Text = "보고서번호";
            this.tslPKColNameRpt.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.tslPKColNameRpt.ForeColor = Color.DarkBlue;
            this.tslPKColNameRpt.Margin = new Padding(2, 1, 0, 2);
            this.tslPKColNameRpt.Name = "tslPKColNameRpt";
            this.tslPKColNameRpt.Size = new Size(0, 22);
            this.txtCategory1.AutoSize = false;
            this.txtCategory1.BackColor = Color.LightYellow;
            this.txtCategory1.BorderStyle = BorderStyle.FixedSingle;
            this.txtCategory1.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.txtCategory1.ForeColor = Color.Maroon;
            this.txtCategory1.Name = "txtCategory1";
            this.txtCategory1.Size = new Size(130, 21);
            this.txtCategory1.TextBoxTextAlign = HorizontalAlignment.Center;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            this.tsbDelete.Font = new Font("Arial", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            this.tsbDelete.ForeColor = Color.Firebrick;
            this.tsbDelete.Image = Resources.ico_delcapture;
            this.tsbDelete.ImageTransparentColor = Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new Size(82, 22);
            this.tsbDelete.Text = "캡쳐 삭제";
            this.tsbDelete.Click += new EventHandler(this.miDelete_Click);
            this.tsbSave.Font = new Font("Gulim", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.tsbSave.Image = Resources.ico_savedata;
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Margin = new Padding(2, 1, 0, 2);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(77, 22);
            this.tsbSave.Text = "저장하기";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { this.tsbOrgBright, this.tsbIncreBright, this.tsbDecreBright });
            this.toolStripDropDownButton1.Image = Resources.ico_increbright;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(106, 22);
            this.toolStripDropDownButton1.Text = "캡쳐밝기조절";
            this.toolStripDropDownButton1.ToolTipText = "캡쳐밝기조절";
            this.tsbOrgBright.Name = "tsbOrgBright";
            this.tsbOrgBright.Size = new Size(130, 22);
            this.tsbOrgBright.Text = "밝기초기화";
            this.tsbOrgBright.Click += new EventHandler(this.tsbOrgBright_Click);
            this.tsbIncreBright.Name = "tsbIncreBright";
            this.tsbIncreBright.Size = new Size(130, 22);
            this.tsbIncreBright.Text = "밝기증가 +";
            this.tsbIncreBright.Click += new EventHandler(this.tsbIncreBright_Click);
            this.tsbDecreBright.Name = "tsbDecreBright";
            this.tsbDecreBright.Size = new Size(130, 22);
            this.tsbDecreBright.Text = "밝기감소 -";
            this.tsbDecreBright.Click += new EventHandler(this.tsbDecreBright_Click);
            this.toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] { this.tsbOrgRate, this.tsbIncreRate, this.tsbDecreRate });
            this.toolStripDropDownButton2.Image = Resources.ico_refresh;
            this.toolStripDropDownButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new Size(106, 22);
            this.toolStripDropDownButton2.Text = "재생속도조절";
            this.tsbOrgRate.Name = "tsbOrgRate";
            this.tsbOrgRate.Size = new Size(130, 22);
            this.tsbOrgRate.Text = "속도초기화";
            this.tsbOrgRate.Click += new EventHandler(this.tsbOrgRate_Click);
            this.tsbIncreRate.Name = "tsbIncreRate";
            this.tsbIncreRate.Size = new Size(130, 22);
            this.tsbIncreRate.Text = "속도증가 +";
            this.tsbIncreRate.Click += new EventHandler(this.tsbIncreRate_Click);
            this.tsbDecreRate.Name = "tsbDecreRate";
            this.tsbDecreRate.Size = new Size(130, 22);
            this.tsbDecreRate.Text = "속도감소 -";
            this.tsbDecreRate.Click += new EventHandler(this.tsbDecreRate_Click);
            this.tsbConfigAVI.Enabled = false;
            this.tsbConfigAVI.Image = Resources.ico_config;
            this.tsbConfigAVI.ImageTransparentColor = Color.Magenta;
            this.tsbConfigAVI.Name = "tsbConfigAVI";
            this.tsbConfigAVI.Size = new Size(97, 22);
            this.tsbConfigAVI.Visible = false;
            this.tsbConfigAVI.Text = "영상제어설정";
            this.tsbConfigAVI.Click += new EventHandler(this.tsbConfigAVI_Click);
            this.tsbHelper.Image = Resources.ico_help;
            this.tsbHelper.ImageTransparentColor = Color.Magenta;
            this.tsbHelper.Name = "tsbHelper";
            this.tsbHelper.Size = new Size(61, 22);
            this.tsbHelper.Text = "도움말";
            this.tsbHelper.Click += new EventHandler(this.tsbHelper_Click);
            this.tsbExit.Image = Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = Color.Magenta;
            this.tsbExit.Margin = new Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new EventHandler(this.tsbExit_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(1124, 738);
            base.ControlBox = false;
            base.Controls.Add(this.splitContainer1);
            this.Font = new Font("Gulim", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "FrmDefect";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "이상정보 캡쳐";
            base.Load += new EventHandler(this.FrmDefect_Load);
            base.FormClosing += new FormClosingEventHandler(this.FrmDefect_FormClosing);
            base.KeyDown += new KeyEventHandler(this.FrmDefect_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)this.pbxCap).EndInit();
            ((ISupportInitialize)this.pbxAvi).EndInit();
            ((ISupportInitialize)this.trackNow).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            base.ResumeLayout(false);
        }

        private void m_dgvDefect_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Offers Move for a file drop when the source allows Move. A second check, with key state
        /// bit 8 set and Copy allowed, overrides the effect to Copy.
        /// </summary>
        private void m_dgvDefect_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && ((e.AllowedEffect & DragDropEffects.Move) != DragDropEffects.None))
            {
                e.Effect = DragDropEffects.Move;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && (((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.None) && ((e.KeyState & 8) != 0)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Same effect choice as DragEnter, repeated while the drag moves over the grid.
        /// </summary>
        private void m_dgvDefect_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && ((e.AllowedEffect & DragDropEffects.Move) != DragDropEffects.None))
            {
                e.Effect = DragDropEffects.Move;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && (((e.AllowedEffect & DragDropEffects.Copy) != DragDropEffects.None) && ((e.KeyState & 8) != 0)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Called by the grid with column and row indexes after a cell value changes. The first
        /// branch handles 주행방향 or 거리; the second rebuilds 비고 from 등급 and 이상항목.
        /// </summary>
        private void m_dgvDefect_CellValueChanged(int nCol, int nRow)
        {
            string columnName = this.m_dgvDefect.Columns[nCol].Name;
            if ((columnName == "주행방향") || (columnName == "거리"))
            {
                DataGridViewRow row = this.m_dgvDefect.Rows[nRow];
                // Keeps the sign of 거리 tied to the direction: non-negative for 순주행, negative for
                // 역주행. Example: 12.5 with 역주행 becomes -12.5. An empty distance, as a capture
                // leaves it, stays empty. The direction is then remembered for the next capture.
                if ((row.Cells["거리"].Value != DBNull.Value) && (((row.Cells["주행방향"].Value.ToString() == "순주행(시작->끝)") && (Convert.ToSingle(row.Cells["거리"].Value) < 0f)) || ((row.Cells["주행방향"].Value.ToString() == "역주행(끝->시작)") && (Convert.ToSingle(row.Cells["거리"].Value) >= 0f))))
                {
                    row.Cells["거리"].Value = -Convert.ToSingle(row.Cells["거리"].Value);
                }
                this.m_strOldDir = row.Cells["주행방향"].Value.ToString();
            }
            else if ((columnName == "등급") || (columnName == "이상항목"))
            {
                // 비고 is cleared first. 구조적내부결함 is searched before 운영적내부결함, so when both tables
                // hold the pair only the structural remark with its 등급점수 is shown. No match in
                // either leaves 비고 empty.
                DataGridViewRow row = this.m_dgvDefect.Rows[nRow];
                row.Cells["비고"].Value = "";
                DataTable structuralTable = XmlData.Instance.ExecuteQueryTable("구조적내부결함");
                string filter = "이상항목='" + row.Cells["이상항목"].Value.ToString() + "' AND 등급='" + row.Cells["등급"].Value.ToString() + "'";
                DataRow[] structuralRows = structuralTable.Select(filter);
                if (structuralRows.Length > 0)
                {
                    row.Cells["비고"].Value = "구조적내부결함(등급점수:" + structuralRows[0]["등급점수"].ToString() + ")";
                    return;
                }
                DataTable operationalTable = XmlData.Instance.ExecuteQueryTable("운영적내부결함");
                DataRow[] operationalRows = operationalTable.Select(filter);
                if (operationalRows.Length > 0)
                {
                    row.Cells["비고"].Value = "운영적내부결함(등급점수:" + operationalRows[0]["등급점수"].ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Reads the report's stored video path. If that file is gone, the user may pick another;
        /// declining either prompt returns. The seek time comes from the first selected row's
        /// 이상그림위치, and OpenAVI writes the chosen path back to the report.
        /// </summary>
        private void m_dgvDefect_LinkClicked(int nCol, int nRow)
        {
            string columnValue = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호=?", this.m_FKCode);
            if (!File.Exists(columnValue))
            {
                MessageBox.Show("파일이 존재하지 않습니다.");
                if (MessageBox.Show("폴더위치를 변경하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                OpenFileDialogEx dialog = new OpenFileDialogEx();
                dialog.Title = "Open Media File...";
                dialog.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
                dialog.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                columnValue = dialog.FileName;
            }
            string strTime = this.m_dgvDefect.SelectedRows[0].Cells["이상그림위치"].Value.ToString();
            this.OpenAVI(columnValue, strTime);
        }

        /// <summary>
        /// Any mouse-up on the grid shows the context menu at the cursor, converted from screen to
        /// grid coordinates.
        /// </summary>
        private void m_dgvDefect_MouseUp(int nCol, int nRow)
        {
            Point point = this.m_dgvDefect.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            this.ctxMenu.Show(this.m_dgvDefect, point);
        }

        /// <summary>
        /// Shows the first selected row's stored image scaled to pbxCap. A row without bytes shows
        /// noimage.bmp from the Image folder under AppPath, and FromFile throws if that file is
        /// absent. The old preview is disposed only after the new one is set.
        /// </summary>
        private void m_dgvDefect_SelectionChanged(object sender, EventArgs e)
        {
            if (this.m_dgvDefect.SelectedRows.Count >= 1)
            {
                Image image = this.pbxCap.Image;
                byte[] imageBytes = this.m_dgvDefect.SelectedRows[0].Cells["이상그림"].Value as byte[];
                if (imageBytes != null)
                {
                    using (Image source = Image.FromStream(new MemoryStream(imageBytes)))
                    {
                        this.pbxCap.Image = new Bitmap(source, this.pbxCap.Width, this.pbxCap.Height);
                    }
                }
                else
                {
                    using (Image source = Image.FromFile(Constant.AppPath + Path.DirectorySeparatorChar + "Image" + Path.DirectorySeparatorChar + "noimage.bmp"))
                    {
                        this.pbxCap.Image = new Bitmap(source, this.pbxCap.Width, this.pbxCap.Height);
                    }
                }
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends window message 0x100 with 0x2e to the grid's handle through Win32.SendMessage
        /// instead of calling DeleteDefectRows. tsbDelete_Click sends the same message.
        /// </summary>
        private void miDelete_Click(object sender, EventArgs e)
        {
            Win32.SendMessage(this.m_dgvDefect.Handle, 0x100, 0x2e, 0);
        }

        /// <summary>
        /// Records the path in 보고서정보 for the report, ignoring any failure there. It tries InitMP4
        /// and falls back to Init when that throws. With a time, it seeks there; without one, it
        /// seeks to 0. It then plays. Any other exception releases the player and shows
        /// FrmException.
        /// </summary>
        private void OpenAVI(string sFilePath, string strTime)
        {
            try
            {
                try
                {
                    OleMgr.Instance.UpdateRow(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일=?", "보고서번호=?", sFilePath, this.m_FKCode);
                }
                catch
                {
                }
                this.Text = "Video Capture - " + sFilePath;
                this.m_DShow.SavePath = XmlData.Instance.GetConfigString("Document", "AVIPath");
                this.m_DShow.FilePureName = Utility.GetPureNameFromFileName(Utility.GetFileNameFromPath(sFilePath));
                try
                {
                    this.m_DShow.InitMP4(sFilePath);
                }
                catch
                {
                    this.m_DShow.Init(sFilePath);
                }
                this.trackNow.Minimum = 0;
                // trackNow works in whole seconds. Example: a stop position of 1,800,000,000 units
                // gives a Maximum of 180.
                this.trackNow.Maximum = (int) (this.m_DShow.GetStopPos() / 10000000L);
                this.trackNow.Value = 0;
                if ((strTime != null) && (strTime != ""))
                {
                    long posByTime = this.GetPosByTime(strTime);
                    if (posByTime < 0L)
                    {
                        // The stored time lies past the end of this file. The user may pick
                        // another file, and declining or cancelling releases the player.
                        if (MessageBox.Show("동영상 파일 정보가 바뀌었습니다. 파일을 다시 선택 해 주세요", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            OpenFileDialogEx dialog = new OpenFileDialogEx();
                            dialog.Title = "Open Media File...";
                            dialog.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
                            dialog.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                // Recursion repeats the whole open with the same time, so a second
                                // file that is also too short asks again.
                                this.OpenAVI(dialog.FileName, strTime);
                            }
                            else
                            {
                                this.m_DShow.Final();
                            }
                        }
                        else
                        {
                            this.m_DShow.Final();
                        }
                        return;
                    }
                    else
                    {
                        this.m_DShow.SetCurPos(posByTime);
                    }
                }
                else
                {
                    this.m_DShow.SetCurPos(0L);
                }
                // Starts playback and the ticker, because the media is now valid.
                this.btnPlay_Click(null, null);
            }
            catch (Exception exception)
            {
                this.m_DShow.Final();
                FrmException frmException = new FrmException(exception.Message);
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Needs exactly one selected row. It replaces that row's image and position with the
        /// current frame and time, and adds no new row. The row is found in the DataView's table by
        /// its 이상번호.
        /// </summary>
        private void ReCapture()
        {
            if (this.m_dgvDefect.SelectedRows.Count != 1)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
            }
            else
            {
                Image image = this.pbxCap.Image;
                Bitmap bmpFromBuffer = this.m_DShow.GetBmpFromBuffer();
                Bitmap frame = null;
                if (bmpFromBuffer != null)
                {
                    frame = new Bitmap(bmpFromBuffer, 640, 360);
                }
                else
                {
                    frame = new Bitmap(640, 360);
                }
                this.pbxCap.Image = new Bitmap(frame, this.pbxCap.Width, this.pbxCap.Height);
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
                MemoryStream stream = new MemoryStream();
                frame.Save(stream, ImageFormat.Jpeg);
                if (bmpFromBuffer != null)
                {
                    bmpFromBuffer.Dispose();
                    bmpFromBuffer = null;
                }
                if (frame != null)
                {
                    frame.Dispose();
                    frame = null;
                }
                DataRow[] rowArray = ((DataView) this.m_dgvDefect.DataSource).Table.Select("이상번호='" + this.m_dgvDefect.SelectedRows[0].Cells["이상번호"].Value.ToString() + "'");
                // BeginEdit and EndEdit apply the image and position to the row as one edit.
                rowArray[0].BeginEdit();
                rowArray[0]["이상그림"] = stream.GetBuffer();
                long totalSec = this.m_DShow.GetCurPos() / 10000000L;
                int hours = (int) (totalSec / 3600L);
                int minutes = (int) ((totalSec % 3600L) / 60L);
                int seconds = (int) (totalSec % 60L);
                StringBuilder builder = new StringBuilder();
                builder.Append(string.Format("{0, 2:00}", hours));
                builder.Append(":");
                builder.Append(string.Format("{0, 2:00}", minutes));
                builder.Append(":");
                builder.Append(string.Format("{0, 2:00}", seconds));
                rowArray[0]["이상그림위치"] = builder.ToString();
                rowArray[0].EndEdit();
            }
        }

        /// <summary>
        /// Reached from the Space key. Unlike btnCapture_Click, it calls m_DShow.Pause directly and
        /// leaves the ticker as it is.
        /// </summary>
        private void tsbCapture_Click(object sender, EventArgs e)
        {
            if (!NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와의 연결이 끊겼습니다.", "확인");
            }
            else
            {
                this.AVICapture();
                this.m_DShow.Pause();
            }
        }

        /// <summary>
        /// Opens FrmConfigAVI modally on the same m_DShow instance and shows any exception as a
        /// message.
        /// </summary>
        private void tsbConfigAVI_Click(object sender, EventArgs e)
        {
            try
            {
                FrmConfigAVI avi = new FrmConfigAVI(this.m_DShow);
                avi.ShowDialog();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Brightness moves in steps of 10, tsbIncreBright_Click adds 10, and tsbOrgBright_Click
        /// resets it to 0.
        /// </summary>
        private void tsbDecreBright_Click(object sender, EventArgs e)
        {
            this.m_DShow.BrightDeg -= 10;
        }

        /// <summary>
        /// The rate moves by 0.5 per click, here down, and tsbOrgRate_Click sets it back to 1.0.
        /// </summary>
        private void tsbDecreRate_Click(object sender, EventArgs e)
        {
            this.m_DShow.ModifyRate(-0.5);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            Win32.SendMessage(this.m_dgvDefect.Handle, 0x100, 0x2e, 0);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            // Stops and releases the graph and the ticker before closing so playback does not
            // outlive the form.
            this.m_DShow.Stop();
            this.m_DShow.Final();
            this.m_ticker.Dispose();
            base.Close();
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.manual-host.example/help/Defect.html");
        }

        private void tsbIncreBright_Click(object sender, EventArgs e)
        {
            this.m_DShow.BrightDeg += 10;
        }

        private void tsbIncreRate_Click(object sender, EventArgs e)
        {
            this.m_DShow.ModifyRate(0.5);
        }

        private void tsbOrgBright_Click(object sender, EventArgs e)
        {
            this.m_DShow.BrightDeg = 0;
        }

        private void tsbOrgRate_Click(object sender, EventArgs e)
        {
            this.m_DShow.SetRate(1.0);
        }

        /// <summary>
        /// Moving focus to txtCategory1 takes it off the grid, which ends any cell edit in progress
        /// before SaveGridData writes the grid data.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.txtCategory1.Focus();
            this.m_dgvDefect.SaveGridData();
        }

        /// <summary>
        /// Formats the current position the same way capture does, appends m_DShow.StopTime and
        /// moves trackNow to the whole second. That value must stay within the 0 to Maximum range
        /// set in OpenAVI, or TrackBar throws.
        /// </summary>
        public void ticker_Tick(object sender, EventArgs e)
        {
            long totalSec = this.m_DShow.GetCurPos() / 10000000L;
            int hours = (int) (totalSec / 3600L);
            int minutes = (int) ((totalSec % 3600L) / 60L);
            int seconds = (int) (totalSec % 60L);
            StringBuilder builder = new StringBuilder();
            builder.Append(string.Format("{0, 2:00}", hours));
            builder.Append(":");
            builder.Append(string.Format("{0, 2:00}", minutes));
            builder.Append(":");
            builder.Append(string.Format("{0, 2:00}", seconds));
            builder.Append(" / ");
            builder.Append(this.m_DShow.StopTime);
            this.lblTime.Text = builder.ToString();
            this.trackNow.Value = (int) totalSec;
        }

        /// <summary>
        /// Converts the chosen second back to player units. Example: 75 becomes 750,000,000.
        /// </summary>
        private void trackNow_Scroll(object sender, EventArgs e)
        {
            this.m_DShow.SetCurPos(this.trackNow.Value * 10000000L);
        }

        protected override void WndProc(ref Message msg)
        {
            // 0x8001 is the value handed to the DShow constructor in FrmDefect_Load. Such messages
            // go to OnGraphNotify and then still reach the base handler.
            if (msg.Msg == 0x8001)
            {
                this.m_DShow.OnGraphNotify();
            }
            base.WndProc(ref msg);
        }

        /// <summary>
        /// Takes focus off the grid while closing, as tsbSave_Click does.
        /// </summary>
        private void FrmDefect_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.txtCategory1.Focus();
        }

        /// <summary>
        /// Right is matched by KeyCode, so it fires even with modifier keys held. Left is matched
        /// by KeyData, so it fires only when pressed alone. Space captures through
        /// tsbCapture_Click. Setting Handled stops each key from reaching the focused control.
        /// </summary>
        private void FrmDefect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                this.m_DShow.Forward(2);
                e.Handled = true;
            }
            else if (e.KeyData == Keys.Left)
            {
                this.m_DShow.Reward(2);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Space)
            {
                this.tsbCapture_Click(this, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The ticker and m_DShow must exist before OpenAVI, because playing starts the ticker.
        /// Without a stored path, or when the file is missing, no video opens.
        /// </summary>
        private void FrmDefect_Load(object sender, EventArgs e)
        {
            this.InitDgvDefect();
            this.txtCategory1.Text = this.m_FKCode;
            this.m_ticker = new System.Windows.Forms.Timer();
            this.m_ticker.Interval = 500;
            this.m_ticker.Tick += new EventHandler(this.ticker_Tick);
            this.InitContextMenu();
            this.m_DShow = new DShow(this, false, 0x8001, this.pbxAvi);
            string columnValue = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호=?", this.m_FKCode);
            if ((columnValue != null) && (columnValue.Length > 0))
            {
                // With PKCode set, it clears the selection, selects each grid row whose key column
                // equals it and opens the video at that row's stored time. The Select call expects
                // the row to exist in the table.
                if (this.m_PKCode.Length > 0)
                {
                    DataRow[] rowArray = this.m_dvDefect.Table.Select("이상번호='" + this.m_PKCode + "'");
                    string capTime = rowArray[0]["이상그림위치"].ToString();
                    foreach (DataGridViewRow row in this.m_dgvDefect.SelectedRows)
                    {
                        row.Selected = false;
                    }
                    for (int i = 0; i < this.m_dgvDefect.Rows.Count; i++)
                    {
                        if (this.m_dgvDefect[this.m_dgvDefect.PKColumnPos, i].Value.ToString() == this.m_PKCode)
                        {
                            this.m_dgvDefect.Rows[i].Selected = true;
                        }
                    }
                    if (File.Exists(columnValue))
                    {
                        this.OpenAVI(columnValue, capTime);
                    }
                }
                else if (File.Exists(columnValue))
                {
                    this.OpenAVI(columnValue, null);
                }
            }
        }

        public string FKCode
        {
            get
            {
                return this.m_FKCode;
            }
            set
            {
                this.m_FKCode = value;
            }
        }

        /// <summary>
        /// Write-only. FrmDefect_Load reads it to choose the row and start time.
        /// </summary>
        public string PKCode
        {
            set
            {
                this.m_PKCode = value;
            }
        }
    }
}
