/*
 * Shows the two server addresses when the form opens and, on Save, writes the trimmed text back to
 * the "Network" section of the settings through XmlData, reporting any failure in a message box.
 */
using System;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// The communication settings: the sign-in server and the database server addresses, which
    /// Constant.ServerIP and Constant.DBServerIP read from the settings file.
    /// </summary>
    public partial class FrmConfig : Form
    {
        public FrmConfig()
        {
            InitializeComponent();
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
            txtServerIP.Text = Constant.ServerIP;
            txtDBServerIP.Text = Constant.DBServerIP;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimmed so spaces typed around an address are not stored; an empty box is saved
                // as an empty string.
                XmlData.Instance.SaveConfigString("Network", "ServerIP", txtServerIP.Text.Trim());
                XmlData.Instance.SaveConfigString("Network", "DBServerIP", txtDBServerIP.Text.Trim());

                MessageBox.Show(ResStrMsg.IsSaved, ResStrMsg.OK);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
