using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Shows the message of an exception (FrmDefect, when the video cannot be played).
    /// </summary>
    public partial class FrmException : Form
    {
        public FrmException(string message)
        {
            InitializeComponent();

            txtMessage.Text = message;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
