/*
 * Wraps one OpenFileDialog and passes the title, starting folder, filter and multiselect setting
 * straight through to it. After ShowDialog returns, FileName and FileNames read the chosen paths
 * back from the same dialog instance.
 */
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// The program's file-open dialog. OpenFileDialog is sealed, so this wraps one.
    /// </summary>
    public class OpenFileDialogEx
    {
        /// <summary>
        /// Created once with the wrapper, so the settings stay in place across repeated ShowDialog
        /// calls.
        /// </summary>
        private OpenFileDialog m_dlg = new OpenFileDialog();

        public string Title
        {
            get { return m_dlg.Title; }
            set { m_dlg.Title = value; }
        }

        public string InitialDirectory
        {
            get { return m_dlg.InitialDirectory; }
            set { m_dlg.InitialDirectory = value; }
        }

        public string Filter
        {
            get { return m_dlg.Filter; }
            set { m_dlg.Filter = value; }
        }

        public bool Multiselect
        {
            get { return m_dlg.Multiselect; }
            set { m_dlg.Multiselect = value; }
        }

        public string FileName
        {
            get { return m_dlg.FileName; }
        }

        /// <summary>
        /// Read after ShowDialog; with Multiselect set it holds every chosen path.
        /// </summary>
        public string[] FileNames
        {
            get { return m_dlg.FileNames; }
        }

        public DialogResult ShowDialog()
        {
            return m_dlg.ShowDialog();
        }
    }
}
