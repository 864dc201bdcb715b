/*
 * Lists the capture pictures in the folder named by ImgPath in the Document settings section,
 * along with the time read from each file name, and keeps the list current while the form is open.
 * Load fills the list once from the folder's files. It then starts a FileSystemWatcher that passes
 * each newly created file through the same AddCapImgToList on the UI thread. FormClosed stops and
 * disposes the watcher.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    public partial class FrmAutoFinder : Form
    {
        #region 멤버정의

        /// <summary>
        /// Stays null if Load finds no usable folder, and is set back to null in FormClosed.
        /// </summary>
        private FileSystemWatcher m_watcher = null;

        #endregion

        #region 초기화

        public FrmAutoFinder()
        {
            InitializeComponent();
        }

        private void FrmAutoFinder_Load(object sender, EventArgs e)
        {
            string strImgPath = XmlData.Instance.GetConfigString("Document", "ImgPath");
            // A missing or empty folder setting ends loading here, so neither the list nor the
            // watcher is set up.
            if (strImgPath == "" || !Directory.Exists(strImgPath))
            {
                MessageBox.Show(ResStrMsg.NoFolder, ResStrMsg.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            lblImgPath.Text = strImgPath;

            DirectoryInfo di = new DirectoryInfo(strImgPath);
            foreach (FileInfo fi in di.GetFiles())
            {
                AddCapImgToList(fi);
            }

            // Pictures saved into the folder later are added as they appear.
            m_watcher = new FileSystemWatcher(strImgPath);
            // Only file name changes are watched, and only Created is handled, so a file renamed
            // inside the folder is not added.
            m_watcher.NotifyFilter = NotifyFilters.FileName;
            m_watcher.Created += new FileSystemEventHandler(m_watcher_Created);
            m_watcher.EnableRaisingEvents = true;
        }

        #endregion

        #region 캡쳐 이미지 목록

        /// <summary>
        /// Only BMP, JPG and GIF files are listed, as FrmDefect imports them.
        /// </summary>
        public void AddCapImgToList(FileInfo fileInfo)
        {
            // The extension is upper-cased before the check, so a.jpg and A.JPG are both listed.
            string strExt = Utility.GetFileExtFromFileName(fileInfo.Name).ToUpper();
            if (strExt != "BMP" && strExt != "JPG" && strExt != "GIF")
            {
                return;
            }

            ListViewItem item = new ListViewItem(fileInfo.Name);
            // A file name from which no time can be read gets an empty time cell instead of null.
            item.SubItems.Add(Utility.GetTimeFromCapFile(fileInfo.Name) ?? "");
            lvCapImg.Items.Add(item);
        }

        /// <summary>
        /// Raised on a worker thread of the watcher, so the list is changed through Invoke.
        /// </summary>
        private void m_watcher_Created(object sender, FileSystemEventArgs e)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            // Invoke blocks the watcher's thread until the UI thread has added the item.
            this.Invoke(new AddCapImgToListHandler(AddCapImgToList), new object[] { new FileInfo(e.FullPath) });
        }

        #endregion

        #region 이벤트컨트롤

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAutoFinder_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_watcher != null)
            {
                // Events are switched off before disposing, so no Created handler runs against the
                // closing form.
                m_watcher.EnableRaisingEvents = false;
                m_watcher.Dispose();
                m_watcher = null;
            }
        }

        #endregion
    }
}
