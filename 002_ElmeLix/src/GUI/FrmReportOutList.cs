/*
 * Dialog that lists the entries held by the ReportOutList singleton and lets the user pick one.
 * Loading a file, deleting the selected entry or clearing all entries changes the singleton, and
 * each of these then refills the ListView from it. Choosing a report, by button or double-click,
 * stores its number in ReportNo and closes with OK. Cancel closes with Cancel, so callers should
 * read ReportNo only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElmeLix.Apps;
using ElmeLix.Data;


namespace ElmeLix.GUI
{
    public partial class FrmReportOutList : Form
    {
        /// <summary>
        /// 부모 Form For MDI
        /// </summary>
        private Form m_parent = null;

        private string m_reportNo;
        public string ReportNo
        {
            get { return m_reportNo; }
            set { m_reportNo = value; }
        }

        public FrmReportOutList(Form parent)
        {
            m_parent = parent;
            InitializeComponent();
        }


        private void FrmReportOutList_Load(object sender, EventArgs e)
        {
            FillReportOutList();
        }

        public void FillReportOutList()
        {
            // Rows are rebuilt from scratch on every call. Each entry fills the eight columns in
            // header order, and whenever any rows exist the first one ends up selected.
            this.lvReportOutList.Items.Clear();

            if (ReportOutList.Instance.ItemList == null)
                return;

            for (int i = 0; i < ReportOutList.Instance.Count; i++)
            {
                ListViewItem item = new ListViewItem(new string[]{
                    ReportOutList.Instance.Get(i).szReportNo,
                    ReportOutList.Instance.Get(i).szPipeNo,
                    ReportOutList.Instance.Get(i).szSurveyor,
                    ReportOutList.Instance.Get(i).szPipeType,
                    ReportOutList.Instance.Get(i).szDrainMethod,
                    ReportOutList.Instance.Get(i).szSido,
                    ReportOutList.Instance.Get(i).szGugun,
                    ReportOutList.Instance.Get(i).szDong
                    });
                this.lvReportOutList.Items.Add(item);

                if (this.lvReportOutList.Items.Count > 0)
                    this.lvReportOutList.Items[0].Selected = true;
            }
        }

        private void btnLoadReportList_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx ofd = new OpenFileDialogEx();
            ofd.Title = "Open Image File...";
            ofd.InitialDirectory = "C:\\DVR_WORK\\project";
            ofd.Filter = "보고서정보 파일(*.xml,*.dat)|*.xml;*.dat|모든파일(*.*)|*.*";

            // If the dialog is dismissed, the list is still refilled. A load that throws shows a
            // message and returns before the refill.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ReportOutList.Instance.Load(ofd.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show("읽을 수 없는 형식입니다.");
                    return;
                }
            }
            FillReportOutList();
        }

        private void btnDelReportList_Click(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection nums = this.lvReportOutList.SelectedIndices;

            // Removal runs from the highest selected index down, so earlier removals do not shift
            // the indices still to be removed. With MultiSelect off, there is at most one.
            for (int i = nums.Count - 1; i > -1; i--)
            {
                ReportOutList.Instance.Remove(nums[i]);
            }
            FillReportOutList();
        }

        private void btnDelReportListAll_Click(object sender, EventArgs e)
        {
            ReportOutList.Instance.Clear();
            FillReportOutList();
        }

        private void btnAddReport_Click(object sender, EventArgs e)
        {
            AddReport();
        }

        private void AddReport()
        {
            if (this.lvReportOutList.SelectedItems.Count > 0)
            {
                // Sub-item 0 is the report-number column. Setting DialogResult before Close is
                // what lets ShowDialog return OK to the caller.
                this.m_reportNo = this.lvReportOutList.SelectedItems[0].SubItems[0].Text;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                MessageBox.Show("보고서를 선택 해 주세요", "확인");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lvReportOutList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AddReport();
        }

    }
}
