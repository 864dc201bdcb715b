/*
 * Shows the progress of an export in a small top-most window. InitControls sets the range and the
 * first message, then each UpdatePrg call moves the bar and the text, holding values above the
 * maximum at it.
 */
using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public partial class FrmPrgExcel : Form
    {
        #region 멤버정의

        /// <summary>
        /// Its only member casts straight to ProgressBarStyle, which InitControls applies to the
        /// bar.
        /// </summary>
        public enum enPrgStyle
        {
            Blocks = ProgressBarStyle.Blocks
        }

        #endregion

        #region 초기화

        public FrmPrgExcel()
        {
            InitializeComponent();
        }

        public void InitControls(enPrgStyle style, string strMsg, int nMax)
        {
            prgExcel.Style = (ProgressBarStyle)style;
            prgExcel.Minimum = 0;
            prgExcel.Maximum = nMax;
            prgExcel.Value = 0;
            lblMsg.Text = strMsg;
        }

        #endregion

        #region 진행상태

        /// <summary>
        /// The export runs on the UI thread, so the window is repainted here at once.
        /// </summary>
        public void UpdatePrg(string strMsg, int nValue)
        {
            lblMsg.Text = strMsg;
            prgExcel.Value = Math.Min(nValue, prgExcel.Maximum);
            this.Refresh();
        }

        #endregion
    }
}
