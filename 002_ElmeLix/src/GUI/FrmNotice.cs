using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Shows the program's notice, the file Notice.txt in the program folder. FrmMain opens it
    /// after each connection.
    /// </summary>
    public partial class FrmNotice : Form
    {
        public FrmNotice()
        {
            InitializeComponent();
        }

        private void FrmNotice_Load(object sender, EventArgs e)
        {
            string strPath = Constant.AppPath + Path.DirectorySeparatorChar + "Notice.txt";

            if (File.Exists(strPath))
                txtNotice.Lines = File.ReadAllLines(strPath, Encoding.UTF8);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
