/*
 * Copies report data between the current project database (Constant.DataSource) and an external
 * project file, in either direction. On load it builds two report grids and fills the current
 * business combo. Opening or creating an external file fills the second combo, and each combo
 * selection reloads its grid with the 보고서정보 rows of that 사업코드. The export button runs ExportProj
 * (current to external) and the merge button runs ImportProj (external to current). Both insert
 * the business row if the destination lacks it, then each selected report with its 이상정보 rows, all
 * in one transaction on the destination, and afterwards rebind the destination combo to the same
 * business code.
 */
using System;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using ElmeLix.Common;
using ElmeLix.Apps;
using ElmeLix.Control;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
	/// <summary>
	/// Dialog form whose state is the two grids, the two business combos and the external path held
	/// in txtOutProj, which every external query reads.
	/// </summary>
	public class FrmManageRptPC : Form
	{
		/// <summary>
		/// Report grid for the current project, built in code by InitDgvCurRpt and placed in panel1
		/// rather than created by the designer.
		/// </summary>
		private XDataGrid m_dgvCurRpt;
		/// <summary>
		/// Report grid for the external project, built by InitDgvOutRpt and placed in panel2; its
		/// row selection decides what ImportProj copies.
		/// </summary>
		private XDataGrid m_dgvOutRpt;
		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbExit;
		private ToolStripButton tsbHelp;
		private Button btnOpenDBFile;
		private Label lbl_bizoutcode;
		private Label lbl_outproj;
		private Label lbl_curproj;
		private Label label2;
		private Button btnMerge;
		private Button btnExport;
		private MultiComboBox cboOutBiz;
		private Label lbl_bizcurcode;
		private Panel panel2;
		private MultiComboBox cboCurBiz;
		private Panel panel1;
		private Label label1;
		private Button btnCreateNewDB;
		private LinkLabel lnkSelAllCurRpt;
		private LinkLabel lnkSelAllOutRpt;
		private TextBox txtCurProj;
		private TextBox txtOutProj;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripLabel toolStripLabel1;
		/// <summary>
		/// Progress bar that ExportProj and ImportProj reset and advance once per selected report.
		/// </summary>
		private ToolStripProgressBar prgWork;

		public FrmManageRptPC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The grids must exist before BindCboCurBiz runs, because binding the combo calls
		/// cboCurBiz_SelectedIndexChanged, which assigns m_dgvCurRpt.DataSource.
		/// </summary>
		private void FrmManageRptPC_Load(object sender, EventArgs e)
		{
			InitDgvCurRpt();
			InitDgvOutRpt();

			BindCboCurBiz();

			// Only shows the current path; the queries read Constant.DataSource directly, not this
			// text box.
			txtCurProj.Text = Constant.DataSource;
		}

		#region 초기화 관련 함수들

		private void InitDgvCurRpt()
		{
			// This initial filter only sets up the grid; BindDgvCurRptByFKCode replaces its
			// DataSource once a business is selected.
			string filter = "WHERE 사업코드=''";
			m_dgvCurRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"],
					filter, 1, "", false, true, false, XDataGrid.DataSourceType.OLE);

			m_dgvCurRpt.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			m_dgvCurRpt.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			m_dgvCurRpt.AddUserControlColumns();
			m_dgvCurRpt.SetAllColReadOnly();

			panel1.Controls.Add(m_dgvCurRpt);
		}

		private void InitDgvOutRpt()
		{
			string filter = "WHERE 사업코드=''";
			m_dgvOutRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"],
					filter, 1, "", false, true, true, XDataGrid.DataSourceType.OLE);

			m_dgvOutRpt.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			m_dgvOutRpt.DefaultCellStyle.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			m_dgvOutRpt.AddUserControlColumns();
			m_dgvOutRpt.SetAllColReadOnly();

			panel2.Controls.Add(m_dgvOutRpt);
		}
		#endregion

		#region 데이터 바인딩 함수

		private void BindCboCurBiz()
		{
			// The combo's DataTable holds every 사업정보 row of the current project, and ExportProj
			// reads the selected row back out of it for the insert.
			cboCurBiz.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], "", 0, "");
			cboCurBiz.DisplayMember = "사업코드";
			cboCurBiz.ValueMember = "사업코드";

			if(cboCurBiz.Items.Count > 0)
			{
				// Selects the last row and calls the handler directly, so the grid is rebound even
				// when the assignment leaves the index unchanged and raises no event.
				cboCurBiz.SelectedIndex = cboCurBiz.Items.Count - 1;
				cboCurBiz_SelectedIndexChanged(null, null);
			}
		}

		private void BindCboOutBiz()
		{
			// Reads 사업정보 from the file named in txtOutProj and binds the first table of the
			// returned DataSet; ImportProj later filters this table for the row to insert.
			cboOutBiz.DataSource = OleMgr.Instance.GetDataSet(Constant.Provider, txtOutProj.Text.Trim(),
							"사업정보", DBHelper.dicColsString["사업정보"]).Tables[0];
			cboOutBiz.DisplayMember = "사업코드";
			cboOutBiz.ValueMember = "사업코드";

			if(cboOutBiz.Items.Count > 0)
			{
				cboOutBiz.SelectedIndex = cboOutBiz.Items.Count - 1;
				cboOutBiz_SelectedIndexChanged(null, null);
			}
		}

		private void BindDgvCurRptByFKCode(string FKCode)
		{
			// Quotes are doubled for the SQL literal, so a code A'1 becomes WHERE 사업코드='A''1'; a
			// null code becomes an empty literal.
			string filter = String.Format("WHERE 사업코드='{0}'", (FKCode ?? "").Replace("'", "''"));

			m_dgvCurRpt.DataSource = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보",
								DBHelper.dicColsString["보고서정보"], filter, 1, "").DefaultView;
		}

		private void BindDgvOutRptByFKCode(string FKCode)
		{
			// GetDataSet takes the bare condition without WHERE; the code goes in as a parameter.
			m_dgvOutRpt.DataSource = OleMgr.Instance.GetDataSet(Constant.Provider, txtOutProj.Text.Trim(),
								"보고서정보", DBHelper.dicColsString["보고서정보"], "사업코드=?", FKCode ?? "").Tables[0].DefaultView;
		}
		#endregion

		#region 컨트롤 이벤트 함수들

		private void cboCurBiz_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Convert.ToString turns a null SelectedValue into an empty string, so the grid is
			// then queried with an empty code.
			BindDgvCurRptByFKCode(Convert.ToString(cboCurBiz.SelectedValue));
		}

		private void cboOutBiz_SelectedIndexChanged(object sender, EventArgs e)
		{
			BindDgvOutRptByFKCode(Convert.ToString(cboOutBiz.SelectedValue));
		}
		#endregion

		#region 로직처리 함수들

		/// <summary>
		/// Source is the current project and destination is the external file; this body mirrors
		/// ImportProj with the two connection strings and the two grid/combo pairs swapped.
		/// </summary>
		private void ExportProj()
		{
			DataView dv;

			// With 3 selected rows, Maximum is 2 and Value starts at 0; each of the three
			// PerformStep calls adds 1, and ProgressBar keeps Value from passing Maximum.
			prgWork.Maximum = m_dgvCurRpt.SelectedRows.Count - 1;
			prgWork.Step = 1;
			prgWork.Value = 0;

			string cons = OleMgr.Instance.CreateDBConnString(Constant.Provider, Constant.DataSource);
			OleDbConnection srcTmpCon = null;
			OleDbCommand selectTmpCmd = null;
			OleDbCommand selectTmpCmd2 = null;
			OleDbDataReader readerTmp = null;
			OleDbDataReader readerTmp2 = null;

			string consOut = OleMgr.Instance.CreateDBConnString(Constant.Provider, txtOutProj.Text.Trim());
			OleDbConnection destConn = null;
			OleDbCommand insertCmd = null;
			OleDbCommand insertCmd2 = null;
			OleDbCommand insertCmd3 = null;
			OleDbConnection countConn = null;
			OleDbCommand selectCmd = null;

			OleDbTransaction transaction = null;

			try
			{
				srcTmpCon = new OleDbConnection(cons);
				destConn = new OleDbConnection(consOut);
				countConn = new OleDbConnection(consOut);

				srcTmpCon.Open();
				destConn.Open();
				countConn.Open();

				// Every insert goes through destConn inside this transaction, so the whole export
				// commits or rolls back as one unit. The count checks run on countConn, a second
				// connection to the same file that is outside the transaction.
				transaction = destConn.BeginTransaction();

				//사업정보 insert
				selectCmd = new OleDbCommand(DBHelper.dicCountQuery["사업정보"], countConn);
				// The count query runs on countConn against the destination, and the business row
				// is inserted only when the count is 0.
				DBHelper.GetCmdParams("사업정보", "사업코드", cboCurBiz.SelectedValue.ToString(), selectCmd);
				if(Convert.ToInt32(selectCmd.ExecuteScalar()) == 0)
				{
					insertCmd = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], destConn);
					insertCmd.Transaction = transaction;
					// The view filters the combo's own table to the selected code, so dv[0] is the
					// row just chosen in cboCurBiz.
					dv = new DataView((DataTable)cboCurBiz.DataSource);
					// Single quotes are doubled because RowFilter takes the code as a quoted
					// literal.
					dv.RowFilter = "사업코드='" + cboCurBiz.SelectedValue.ToString().Replace("'", "''") + "'";
					DBHelper.GetCmdParams("사업정보", dv[0], insertCmd);
					insertCmd.ExecuteNonQuery();
				}

				// Walks every grid row in grid order and acts only on selected ones, so the
				// transfer order follows the grid and not the click order.
				foreach(DataGridViewRow r in m_dgvCurRpt.Rows)
				{
					if(r.Selected)
					{
						//보고서정보 insert
						selectTmpCmd = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], srcTmpCon);
						DBHelper.GetCmdParams("보고서정보", "보고서번호", r.Cells["보고서번호"].Value, selectTmpCmd);
						readerTmp = selectTmpCmd.ExecuteReader();
						if(readerTmp.Read())
						{
							selectCmd = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], countConn);
							DBHelper.GetCmdParams("보고서정보", "보고서번호", readerTmp["보고서번호"], selectCmd);
							// A report is copied only when no row with the same 보고서번호 exists in
							// the destination.
							if(Convert.ToInt32(selectCmd.ExecuteScalar()) == 0)
							{
								insertCmd2 = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], destConn);
								insertCmd2.Transaction = transaction;
								DBHelper.GetCmdParams("보고서정보", readerTmp, insertCmd2);
								insertCmd2.ExecuteNonQuery();

								//이상정보
								selectTmpCmd2 = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", srcTmpCon);
								DBHelper.GetCmdParams("이상정보", "보고서번호", readerTmp["보고서번호"], selectTmpCmd2);
								readerTmp2 = selectTmpCmd2.ExecuteReader();
								while(readerTmp2.Read())
								{
									insertCmd3 = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], destConn);
									insertCmd3.Transaction = transaction;
									DBHelper.GetCmdParams("이상정보", readerTmp2, insertCmd3);
									insertCmd3.ExecuteNonQuery();
								}
								readerTmp2.Close();
							}
							else
							{
								// A duplicate report is skipped with its 이상정보 rows, and the loop
								// continues; the other reports still commit.
								MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						// Closed on every selected row because the next iteration opens a new
						// reader in the same variable.
						readerTmp.Close();

						prgWork.PerformStep();
						// Each selected row adds a 10 ms pause after its progress step.
						System.Threading.Thread.Sleep(10);
					}
				}

				// Nothing written on destConn becomes permanent until every selected row has been
				// handled.
				transaction.Commit();
			}
			catch
			{
				// transaction is still null when opening a connection failed, so there is nothing
				// to roll back.
				if (transaction != null)
				{
					transaction.Rollback();
				}

				// Rethrown so btnExport_Click shows the message after the rollback.
				throw;
			}
			finally
			{
				// Runs after commit or rollback alike; readers are closed before the connections
				// they were opened on.
				if (readerTmp != null)
				{
					if (!readerTmp.IsClosed)
						readerTmp.Close();

					readerTmp = null;
				}

				if (readerTmp2 != null)
				{
					if (!readerTmp2.IsClosed)
						readerTmp2.Close();

					readerTmp2 = null;
				}

				if (srcTmpCon != null)
				{
					if (srcTmpCon.State != ConnectionState.Closed)
						srcTmpCon.Close();

					srcTmpCon = null;
				}

				if (destConn != null)
				{
					if (destConn.State != ConnectionState.Closed)
						destConn.Close();

					destConn = null;
				}

				if (countConn != null)
				{
					if (countConn.State != ConnectionState.Closed)
						countConn.Close();

					countConn = null;
				}
			}
		}

		/// <summary>
		/// Source is the external file and destination is the current project; the business row
		/// comes from cboOutBiz and the reports from m_dgvOutRpt.
		/// </summary>
		private void ImportProj()
		{
			DataView dv;

			prgWork.Maximum = m_dgvOutRpt.SelectedRows.Count - 1;
			prgWork.Step = 1;
			prgWork.Value = 0;

			string cons = OleMgr.Instance.CreateDBConnString(Constant.Provider, txtOutProj.Text.Trim());
			OleDbConnection srcTmpCon = null;
			OleDbCommand selectTmpCmd = null;
			OleDbCommand selectTmpCmd2 = null;
			OleDbDataReader readerTmp = null;
			OleDbDataReader readerTmp2 = null;

			string consOut = OleMgr.Instance.CreateDBConnString(Constant.Provider, Constant.DataSource);
			OleDbConnection destConn = null;
			OleDbCommand insertCmd = null;
			OleDbCommand insertCmd2 = null;
			OleDbCommand insertCmd3 = null;
			OleDbConnection countConn = null;
			OleDbCommand selectCmd = null;

			OleDbTransaction transaction = null;

			try
			{
				srcTmpCon = new OleDbConnection(cons);
				destConn = new OleDbConnection(consOut);
				countConn = new OleDbConnection(consOut);

				srcTmpCon.Open();
				destConn.Open();
				countConn.Open();

				transaction = destConn.BeginTransaction();

				//사업정보 insert
				selectCmd = new OleDbCommand(DBHelper.dicCountQuery["사업정보"], countConn);
				// The business code is taken from the external combo, and the count is checked in
				// the current project through countConn.
				DBHelper.GetCmdParams("사업정보", "사업코드", cboOutBiz.SelectedValue.ToString(), selectCmd);
				if(Convert.ToInt32(selectCmd.ExecuteScalar()) == 0)
				{
					insertCmd = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], destConn);
					insertCmd.Transaction = transaction;
					// Filters the external combo's table, so the inserted 사업정보 row carries the
					// external project's column values.
					dv = new DataView((DataTable)cboOutBiz.DataSource);
					dv.RowFilter = "사업코드='" + cboOutBiz.SelectedValue.ToString().Replace("'", "''") + "'";
					DBHelper.GetCmdParams("사업정보", dv[0], insertCmd);
					insertCmd.ExecuteNonQuery();
				}

				foreach(DataGridViewRow r in m_dgvOutRpt.Rows)
				{
					if(r.Selected)
					{
						//보고서정보 insert
						selectTmpCmd = new OleDbCommand(DBHelper.dicSelectQuery["보고서정보"], srcTmpCon);
						DBHelper.GetCmdParams("보고서정보", "보고서번호", r.Cells["보고서번호"].Value, selectTmpCmd);
						readerTmp = selectTmpCmd.ExecuteReader();
						if(readerTmp.Read())
						{
							selectCmd = new OleDbCommand(DBHelper.dicCountQuery["보고서정보"], countConn);
							DBHelper.GetCmdParams("보고서정보", "보고서번호", readerTmp["보고서번호"], selectCmd);
							if(Convert.ToInt32(selectCmd.ExecuteScalar()) == 0)
							{
								insertCmd2 = new OleDbCommand(DBHelper.dicInsertQuery["보고서정보"], destConn);
								insertCmd2.Transaction = transaction;
								DBHelper.GetCmdParams("보고서정보", readerTmp, insertCmd2);
								insertCmd2.ExecuteNonQuery();

								//이상정보
								selectTmpCmd2 = new OleDbCommand(DBHelper.dicSelectQueryAll["이상정보"] + " WHERE 보고서번호=@보고서번호", srcTmpCon);
								DBHelper.GetCmdParams("이상정보", "보고서번호", readerTmp["보고서번호"], selectTmpCmd2);
								readerTmp2 = selectTmpCmd2.ExecuteReader();
								while(readerTmp2.Read())
								{
									insertCmd3 = new OleDbCommand(DBHelper.dicInsertQuery["이상정보"], destConn);
									insertCmd3.Transaction = transaction;
									DBHelper.GetCmdParams("이상정보", readerTmp2, insertCmd3);
									insertCmd3.ExecuteNonQuery();
								}
								readerTmp2.Close();
							}
							else
							{
								// As in ExportProj, an existing 보고서번호 in the current project skips
								// only that report.
								MessageBox.Show("같은 이름의 보고서가 존재합니다.\r\n기존 보고서를 삭제하셔야 합니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						readerTmp.Close();

						prgWork.PerformStep();
						System.Threading.Thread.Sleep(10);
					}
				}

				// Commits the whole merge at once; any exception above rolls back every insert
				// into the current project.
				transaction.Commit();
			}
			catch
			{
				if (transaction != null)
				{
					transaction.Rollback();
				}

				throw;
			}
			finally
			{
				if (readerTmp != null)
				{
					if (!readerTmp.IsClosed)
						readerTmp.Close();

					readerTmp = null;
				}

				if (readerTmp2 != null)
				{
					if (!readerTmp2.IsClosed)
						readerTmp2.Close();

					readerTmp2 = null;
				}

				if (srcTmpCon != null)
				{
					if (srcTmpCon.State != ConnectionState.Closed)
						srcTmpCon.Close();

					srcTmpCon = null;
				}

				if (destConn != null)
				{
					if (destConn.State != ConnectionState.Closed)
						destConn.Close();

					destConn = null;
				}

				if (countConn != null)
				{
					if (countConn.State != ConnectionState.Closed)
						countConn.Close();

					countConn = null;
				}
			}
		}

		#endregion

		#region 버튼 이벤트 함수들

		private void btnCreateDBFile_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();
			fd.InitialDirectory = Constant.DBFolder;
			// File.Copy below is called with overwrite true, so picking an existing file replaces it
			// with the blank template once the user confirms the overwrite prompt.
			fd.OverwritePrompt = true;
			// Default name is the prefix plus the date string from Utility.GetDateNowStringLY; the
			// user may change it in the dialog.
			fd.FileName = "pipedata_" + Utility.GetDateNowStringLY();
			fd.Filter = "프로젝트(*.mdb)|*.mdb";

			if(fd.ShowDialog() == DialogResult.OK)
			{
				// The new project is a copy of the template file kept in Constant.DBFolder.
				File.Copy(Constant.DBFolder + @"\pipedata.mdb.org", fd.FileName, true);

				txtOutProj.Text = fd.FileName;
				// Loads the new file's businesses, which also rebinds the external grid through
				// the combo handler.
				BindCboOutBiz();
			}
		}

		private void btnOpenDBFile_Click(object sender, EventArgs e)
		{
			OpenFileDialogEx ofd = new OpenFileDialogEx();
			ofd.Title = "Open Project File...";
			ofd.InitialDirectory = Constant.DBFolder;
			// Accepts both .mdb and .accdb, while btnCreateDBFile_Click only creates .mdb copies.
			ofd.Filter = "프로젝트(*.mdb;*.accdb)|*.mdb;*.accdb";

			if(ofd.ShowDialog() == DialogResult.OK)
			{
				txtOutProj.Text = ofd.FileName;
				BindCboOutBiz();
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			// All three checks must pass before ExportProj runs, since it reads the combo value,
			// the selected rows and the external path.
			if(cboCurBiz.SelectedIndex < 0)
			{
				MessageBox.Show("선택된 사업정보가 없습니다.");
				return;
			}

			if(m_dgvCurRpt.SelectedRows.Count == 0)
			{
				MessageBox.Show("선택된 보고서가 없습니다.");
				return;
			}

			if(txtOutProj.Text.Trim().Length == 0)
			{
				MessageBox.Show("선택된 프로젝트파일이 없습니다. 새로생성하거나 선택해주세요.");
				return;
			}

			try
			{
				// The wait cursor is restored in finally whether the export succeeds or fails.
				Cursor.Current = Cursors.WaitCursor;

				ExportProj();
				// The external list is rebound so that a newly inserted business entry appears.
				// The same code is then selected there. FindStringExact returns -1 when no item
				// matches, which clears the selection.
				BindCboOutBiz();

				cboOutBiz.SelectedIndex = cboOutBiz.FindStringExact(cboCurBiz.SelectedValue.ToString());

				MessageBox.Show("내보내기 작업 완료.");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnMerge_Click(object sender, EventArgs e)
		{
			// Guards the selected business and reports; ImportProj reads cboOutBiz.SelectedValue
			// and the selected rows of m_dgvOutRpt.
			if(cboOutBiz.SelectedIndex < 0)
			{
				MessageBox.Show("선택된 사업정보가 없습니다.");
				return;
			}

			if(m_dgvOutRpt.SelectedRows.Count == 0)
			{
				MessageBox.Show("선택된 보고서가 없습니다.");
				return;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				ImportProj();
				// Rebinding lets a newly merged business appear; FindStringExact then returns -1
				// when the code is not found, which clears the selection.
				BindCboCurBiz();

				cboCurBiz.SelectedIndex = cboCurBiz.FindStringExact(cboOutBiz.SelectedValue.ToString());

				MessageBox.Show("합치기 작업 완료.");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void lnkSelAllCurRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The export and import loops test each row's Selected flag, so this marks every
			// listed current report for the next export.
			m_dgvCurRpt.SelectAll();
		}

		private void lnkSelAllOutRpt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Marks every external report for the next merge.
			m_dgvOutRpt.SelectAll();
		}
		#endregion

		private void tsbExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tsbHelp_Click(object sender, EventArgs e)
		{
			// Opens the help page for this form through Utility.NavigateURL.
			Utility.NavigateURL("http://www.docs-host.example/help/ManageRptPC.html");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit dispose, then lets Form release its
			// own resources.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManageRptPC));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.prgWork = new System.Windows.Forms.ToolStripProgressBar();
            this.btnOpenDBFile = new System.Windows.Forms.Button();
            this.lbl_bizoutcode = new System.Windows.Forms.Label();
            this.lbl_outproj = new System.Windows.Forms.Label();
            this.lbl_curproj = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_bizcurcode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCreateNewDB = new System.Windows.Forms.Button();
            this.lnkSelAllCurRpt = new System.Windows.Forms.LinkLabel();
            this.lnkSelAllOutRpt = new System.Windows.Forms.LinkLabel();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtCurProj = new System.Windows.Forms.TextBox();
            this.txtOutProj = new System.Windows.Forms.TextBox();
            this.cboOutBiz = new ElmeLix.Control.MultiComboBox();
            this.cboCurBiz = new ElmeLix.Control.MultiComboBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbExit,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.prgWork});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(954, 25);
            this.toolStrip1.TabIndex = 42;
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Image = global::ElmeLix.Properties.Resources.ico_trans;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(69, 22);
            this.toolStripLabel1.Text = "진행상태";
            // 
            // prgWork
            // 
            this.prgWork.AutoSize = false;
            this.prgWork.Margin = new System.Windows.Forms.Padding(4, 2, 4, 1);
            this.prgWork.Name = "prgWork";
            this.prgWork.Size = new System.Drawing.Size(244, 15);
            // 
            // btnOpenDBFile
            // 
            this.btnOpenDBFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpenDBFile.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOpenDBFile.ForeColor = System.Drawing.Color.Firebrick;
            this.btnOpenDBFile.Location = new System.Drawing.Point(803, 60);
            this.btnOpenDBFile.Name = "btnOpenDBFile";
            this.btnOpenDBFile.Size = new System.Drawing.Size(137, 23);
            this.btnOpenDBFile.TabIndex = 326;
            this.btnOpenDBFile.Text = "프로젝트파일 열기";
            this.btnOpenDBFile.UseVisualStyleBackColor = false;
            this.btnOpenDBFile.Click += new System.EventHandler(this.btnOpenDBFile_Click);
            // 
            // lbl_bizoutcode
            // 
            this.lbl_bizoutcode.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizoutcode.Location = new System.Drawing.Point(499, 65);
            this.lbl_bizoutcode.Name = "lbl_bizoutcode";
            this.lbl_bizoutcode.Size = new System.Drawing.Size(88, 12);
            this.lbl_bizoutcode.TabIndex = 321;
            this.lbl_bizoutcode.Text = "사업정보";
            this.lbl_bizoutcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_outproj
            // 
            this.lbl_outproj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_outproj.Location = new System.Drawing.Point(499, 39);
            this.lbl_outproj.Name = "lbl_outproj";
            this.lbl_outproj.Size = new System.Drawing.Size(88, 12);
            this.lbl_outproj.TabIndex = 320;
            this.lbl_outproj.Text = "외부 프로젝트";
            this.lbl_outproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_curproj
            // 
            this.lbl_curproj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_curproj.Location = new System.Drawing.Point(14, 39);
            this.lbl_curproj.Name = "lbl_curproj";
            this.lbl_curproj.Size = new System.Drawing.Size(86, 12);
            this.lbl_curproj.TabIndex = 318;
            this.lbl_curproj.Text = "현재 프로젝트";
            this.lbl_curproj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(459, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 24);
            this.label2.TabIndex = 325;
            this.label2.Text = "가져\r\n오기";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_bizcurcode
            // 
            this.lbl_bizcurcode.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_bizcurcode.Location = new System.Drawing.Point(14, 65);
            this.lbl_bizcurcode.Name = "lbl_bizcurcode";
            this.lbl_bizcurcode.Size = new System.Drawing.Size(86, 12);
            this.lbl_bizcurcode.TabIndex = 316;
            this.lbl_bizcurcode.Text = "사업정보";
            this.lbl_bizcurcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(500, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(442, 486);
            this.panel2.TabIndex = 313;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(11, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 486);
            this.panel1.TabIndex = 312;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(459, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 26);
            this.label1.TabIndex = 324;
            this.label1.Text = "내보\r\n내기";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCreateNewDB
            // 
            this.btnCreateNewDB.BackColor = System.Drawing.SystemColors.Control;
            this.btnCreateNewDB.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCreateNewDB.ForeColor = System.Drawing.Color.Firebrick;
            this.btnCreateNewDB.Location = new System.Drawing.Point(803, 33);
            this.btnCreateNewDB.Name = "btnCreateNewDB";
            this.btnCreateNewDB.Size = new System.Drawing.Size(137, 23);
            this.btnCreateNewDB.TabIndex = 328;
            this.btnCreateNewDB.Text = "프로젝트파일 생성";
            this.btnCreateNewDB.UseVisualStyleBackColor = false;
            this.btnCreateNewDB.Click += new System.EventHandler(this.btnCreateDBFile_Click);
            // 
            // lnkSelAllCurRpt
            // 
            this.lnkSelAllCurRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkSelAllCurRpt.Image = global::ElmeLix.Properties.Resources.sico_add;
            this.lnkSelAllCurRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllCurRpt.LinkColor = System.Drawing.Color.Blue;
            this.lnkSelAllCurRpt.Location = new System.Drawing.Point(12, 97);
            this.lnkSelAllCurRpt.Name = "lnkSelAllCurRpt";
            this.lnkSelAllCurRpt.Size = new System.Drawing.Size(130, 16);
            this.lnkSelAllCurRpt.TabIndex = 330;
            this.lnkSelAllCurRpt.TabStop = true;
            this.lnkSelAllCurRpt.Text = "  모든 보고서 선택";
            this.lnkSelAllCurRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllCurRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllCurRpt_LinkClicked);
            // 
            // lnkSelAllOutRpt
            // 
            this.lnkSelAllOutRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lnkSelAllOutRpt.Image = global::ElmeLix.Properties.Resources.sico_add;
            this.lnkSelAllOutRpt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkSelAllOutRpt.Location = new System.Drawing.Point(501, 97);
            this.lnkSelAllOutRpt.Name = "lnkSelAllOutRpt";
            this.lnkSelAllOutRpt.Size = new System.Drawing.Size(130, 16);
            this.lnkSelAllOutRpt.TabIndex = 331;
            this.lnkSelAllOutRpt.TabStop = true;
            this.lnkSelAllOutRpt.Text = "  모든 보고서 선택";
            this.lnkSelAllOutRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkSelAllOutRpt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelAllOutRpt_LinkClicked);
            // 
            // btnMerge
            // 
            this.btnMerge.BackColor = System.Drawing.SystemColors.Control;
            this.btnMerge.ForeColor = System.Drawing.Color.Firebrick;
            this.btnMerge.Image = global::ElmeLix.Properties.Resources.ico_projin;
            this.btnMerge.Location = new System.Drawing.Point(459, 264);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(34, 34);
            this.btnMerge.TabIndex = 317;
            this.btnMerge.UseVisualStyleBackColor = false;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.SystemColors.Control;
            this.btnExport.ForeColor = System.Drawing.Color.Firebrick;
            this.btnExport.Image = global::ElmeLix.Properties.Resources.ico_projout;
            this.btnExport.Location = new System.Drawing.Point(459, 184);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(34, 34);
            this.btnExport.TabIndex = 323;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtCurProj
            // 
            this.txtCurProj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCurProj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtCurProj.Location = new System.Drawing.Point(107, 35);
            this.txtCurProj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCurProj.Name = "txtCurProj";
            this.txtCurProj.ReadOnly = true;
            this.txtCurProj.Size = new System.Drawing.Size(200, 21);
            this.txtCurProj.TabIndex = 332;
            // 
            // txtOutProj
            // 
            this.txtOutProj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOutProj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtOutProj.Location = new System.Drawing.Point(595, 35);
            this.txtOutProj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOutProj.Name = "txtOutProj";
            this.txtOutProj.Size = new System.Drawing.Size(200, 21);
            this.txtOutProj.TabIndex = 333;
            // 
            // cboOutBiz
            // 
            this.cboOutBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboOutBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboOutBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboOutBiz.FormattingEnabled = true;
            this.cboOutBiz.ItemHeight = 15;
            this.cboOutBiz.Location = new System.Drawing.Point(595, 61);
            this.cboOutBiz.MaxColCnt = 7;
            this.cboOutBiz.MaxDropDownItems = 10;
            this.cboOutBiz.Name = "cboOutBiz";
            this.cboOutBiz.Size = new System.Drawing.Size(200, 21);
            this.cboOutBiz.TabIndex = 315;
            this.cboOutBiz.SelectedIndexChanged += new System.EventHandler(this.cboOutBiz_SelectedIndexChanged);
            // 
            // cboCurBiz
            // 
            this.cboCurBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboCurBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboCurBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboCurBiz.FormattingEnabled = true;
            this.cboCurBiz.ItemHeight = 15;
            this.cboCurBiz.Location = new System.Drawing.Point(107, 61);
            this.cboCurBiz.MaxColCnt = 7;
            this.cboCurBiz.MaxDropDownItems = 10;
            this.cboCurBiz.Name = "cboCurBiz";
            this.cboCurBiz.Size = new System.Drawing.Size(200, 21);
            this.cboCurBiz.TabIndex = 314;
            this.cboCurBiz.SelectedIndexChanged += new System.EventHandler(this.cboCurBiz_SelectedIndexChanged);
            // 
            // FrmManageRptPC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(954, 614);
            this.Controls.Add(this.txtOutProj);
            this.Controls.Add(this.txtCurProj);
            this.Controls.Add(this.lnkSelAllOutRpt);
            this.Controls.Add(this.lnkSelAllCurRpt);
            this.Controls.Add(this.btnCreateNewDB);
            this.Controls.Add(this.btnOpenDBFile);
            this.Controls.Add(this.lbl_bizoutcode);
            this.Controls.Add(this.lbl_outproj);
            this.Controls.Add(this.lbl_curproj);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cboOutBiz);
            this.Controls.Add(this.lbl_bizcurcode);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cboCurBiz);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmManageRptPC";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "프로젝트 내보내기/합치기 (내컴퓨터)";
            this.Load += new System.EventHandler(this.FrmManageRptPC_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
