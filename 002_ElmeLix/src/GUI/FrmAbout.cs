using System;
using System.IO;
using System.Windows.Forms;

using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// The program's name, version and company. The version is the first line of version.dat,
    /// the regdate that the updater writes there.
    /// </summary>
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            string strVersion = string.Empty;
            string strPath = Constant.AppPath + Path.DirectorySeparatorChar + "version.dat";

            if (File.Exists(strPath))
            {
                StreamReader sr = File.OpenText(strPath);
                strVersion = sr.ReadLine();
                sr.Close();
            }

            lblAppName.Text = Constant.AppName;
            lblVersion.Text = "버전 : " + strVersion;
            lblCompany.Text = Constant.CompanyName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
