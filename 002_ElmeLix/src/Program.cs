using System;
using System.Windows.Forms;
using ElmeLix.GUI;

namespace ElmeLix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmMain frm = new FrmMain();
            try
            {
                Application.Run(frm);
            }
            catch (ObjectDisposedException) when (frm.IsDisposed)
            {
                // Cancelling the login in FrmMain's Load ends the program with Application.Exit,
                // which under Mono disposes the form while Application.Run is still showing it.
            }
        }
    }
}
