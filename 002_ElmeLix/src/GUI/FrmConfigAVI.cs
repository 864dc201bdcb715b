using System;
using System.Windows.Forms;
using ElmeLix.Core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// Shows and sets the playback rate and the capture brightness of FrmDefect's video.
    /// </summary>
    public partial class FrmConfigAVI : Form
    {
        #region 멤버정의

        private DShow m_DShow = null;

        #endregion

        #region 초기화

        public FrmConfigAVI(DShow dshow)
        {
            InitializeComponent();

            m_DShow = dshow;
        }

        private void FrmConfigAVI_Load(object sender, EventArgs e)
        {
            // Values set outside the boxes' range with FrmDefect's step buttons are shown at the
            // nearest end.
            nmRate.Value = Math.Min(nmRate.Maximum, Math.Max(nmRate.Minimum, (decimal)m_DShow.Rate));
            nmBright.Value = Math.Min(nmBright.Maximum, Math.Max(nmBright.Minimum, m_DShow.BrightDeg));
        }

        #endregion

        #region 이벤트컨트롤

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_DShow.SetRate((double)nmRate.Value);
            m_DShow.BrightDeg = (int)nmBright.Value;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
