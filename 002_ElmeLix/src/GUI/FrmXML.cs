using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// The XML editor of the Tools menu. Its menu entry is disabled and nothing enables it, so the
    /// window has no content.
    /// </summary>
    public partial class FrmXML : Form
    {
        public FrmXML()
        {
            InitializeComponent();
        }
    }
}
