using System;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Net;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Asks for the member id and password. FrmMain.ShowFrmLogin connects with them on OK and
    /// ends the program on Cancel.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // LoadCfgCommon has put the last saved account into the client.
            txtUserID.Text = NetClient.Instance.UserID;
            txtUserPwd.Text = NetClient.Instance.UserPwd;
        }

        /// <summary>
        /// Hands the account to the client and saves it for the next start. Returns false, saving
        /// nothing, when either field is empty.
        /// </summary>
        private bool SaveUserInfo()
        {
            string strUserID = txtUserID.Text.Trim();
            string strUserPwd = txtUserPwd.Text;

            if (strUserID.Length == 0 || strUserPwd.Length == 0)
                return false;

            NetClient.Instance.UserID = strUserID;
            NetClient.Instance.UserPwd = strUserPwd;

            XmlData.Instance.SaveConfigString("Network", "UserID", strUserID);
            XmlData.Instance.SaveConfigString("Network", "UserPwd", strUserPwd);

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open until both fields are given.
            if (!SaveUserInfo())
            {
                MessageBox.Show(ResStrMsg.IDNotExist, ResStrMsg.OK, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
