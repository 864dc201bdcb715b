/*
 * Runs a one-time application update on a worker thread that starts when the form loads. UpdateApp
 * reads the last applied registration date from version.dat and asks a MySQL table how many newer
 * rows exist for the local language. It writes each row's binary blob to a file under the
 * application folder, in date order, and saves the newest date back to version.dat. It then starts
 * PipeData.exe while holding a named mutex. UpdateLog marshals progress onto the UI thread, and
 * the finally block always disposes the form and exits the application.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using AutoUpdate.Common;

namespace AutoUpdate
{
	public class FrmUpdate : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs UpdateApp; as a background thread it does not keep the process alive on its own.
        /// </summary>
        private Thread m_threadUpdate;
        
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ProgressBar prgUpdate;
        private System.Windows.Forms.ListBox lstUpdate;
		
		public FrmUpdate()
		{
			//
			// Windows Form Designer support
			//			
			InitializeComponent();
		}

		private void FrmUpdate_Load(object sender, System.EventArgs e)
		{
            // Moving the work off the UI thread keeps the form free to repaint while the database
            // and file work blocks.
            m_threadUpdate = new Thread(new ThreadStart(UpdateApp));
            m_threadUpdate.IsBackground = true;
            m_threadUpdate.Start();
        }

        #region 업데이트
        private void UpdateApp()
        {
            int updateCnt = 0;
            int curcnt = 0;

            FileStream fsRD_VersionFile = null;
            FileStream fsWR_UpdateFile  = null;
            FileStream fsWR_VersionFile = null;

            StreamReader srText     = null;
            StreamWriter swWText    = null;

            MySqlConnection conn    = null;
            MySqlDataReader reader  = null;

            string sRegDate = string.Empty;
            string sFileName = string.Empty;
            string sFilePath = string.Empty;

            try
            {
                UpdateLog(0, "connecting update server...");
                System.Threading.Thread.Sleep(3000);

                fsRD_VersionFile = new FileStream(Constants.AppPath + "\\version.dat", FileMode.Open);
               
                srText = new StreamReader(fsRD_VersionFile);
                // The first line of version.dat is the lower bound for both queries, so only rows
                // with a strictly later regdate are fetched; a missing file makes FileMode.Open
                // throw, which reaches the catch.
                Constants.OldVersion = srText.ReadLine();
                fsRD_VersionFile.Close();
                srText.Close();

                conn = new MySqlConnection(GetDBConnString(Constants.ServerIP, "3306", "Sicasmaster", "root", "DB_PASSWORD_PLACEHOLDER"));

                string whereClause = "lang=" + Constants.LocalLang + " AND regdate > @regdate";

                string query = "SELECT COUNT(*) FROM updatefile WHERE " + whereClause;

                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@regdate", Constants.OldVersion);

                cmd.CommandType = CommandType.Text;
                conn.Open();

                // The count is the divisor for the progress percentage, and the zero case never
                // reaches that division.
                updateCnt = Convert.ToInt32(cmd.ExecuteScalar());

                if (updateCnt > 0)
                {
                    query = "SELECT regdate,filename,folderpath,image FROM updatefile WHERE " + whereClause + " ORDER BY regdate";
                    cmd = new MySqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@regdate", Constants.OldVersion);
                    cmd.CommandType = CommandType.Text;

                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        sFileName = reader["filename"].ToString();
                        // Stored folder paths use backslashes and the file name is appended
                        // directly, so folderpath must end with a separator or be empty:
                        // folderpath bin\ with a.dll gives AppPath/bin/a.dll.
                        sFilePath = Path.Combine(Constants.AppPath, reader["folderpath"].ToString().Replace('\\', Path.DirectorySeparatorChar) + sFileName);
                        // A row resolving outside AppPath aborts the whole loop; files already
                        // written in earlier iterations stay in place.
                        if (!IsInsideFolder(Constants.AppPath, sFilePath))
                            throw new IOException("invalid update file path : " + sFilePath);
                        // Rows arrive ordered by regdate, so after the loop this holds the newest
                        // date, which is the one saved.
                        sRegDate = reader["regdate"].ToString();
                        byte[] bytefile = (byte[])reader["image"];

                        // FileMode.Create truncates an existing file, so each row fully replaces
                        // the installed copy.
                        fsWR_UpdateFile = new FileStream(sFilePath, FileMode.Create);
                        fsWR_UpdateFile.Write(bytefile, 0, bytefile.Length);
                        fsWR_UpdateFile.Close();

                        curcnt += 1;
                        // With 4 rows, the second gives (int)(2/4f*100) = 50 and the last gives
                        // exactly 100.
                        UpdateLog((int)((float)curcnt / updateCnt * 100), sFileName + "...updating files.");
                    }

                    fsWR_VersionFile = new FileStream(Constants.AppPath + "\\version.dat", FileMode.OpenOrCreate);
                    swWText = new StreamWriter(fsWR_VersionFile);
                    // The writer buffers; the date reaches disk when the finally block closes it.
                    swWText.WriteLine(sRegDate);
                }
                else 
                    UpdateLog(100, "no files updated..");
                
                System.Threading.Mutex mutexChkDuple = new System.Threading.Mutex(false, "PipeData");
                // Waits up to 5 seconds for the mutex; on timeout the program is still started,
                // only without ownership.
                bool bOwned = mutexChkDuple.WaitOne(5000);

                System.Threading.Thread.Sleep(2000);

                Process pr_start = new Process();
                pr_start.StartInfo.FileName = Constants.AppPath + Path.DirectorySeparatorChar + "PipeData.exe";
                pr_start.Start();

                if (bOwned)
                    mutexChkDuple.ReleaseMutex();
                mutexChkDuple.Close();
            } catch (Exception ex) {
                // Any failure in reading, querying, writing or launching lands here, and the
                // finally block still shuts the application down.
                MessageBox.Show("update error !! : " + ex.Message);
            } finally {
                if (fsRD_VersionFile != null) {
                    fsRD_VersionFile.Close();
                    fsRD_VersionFile.Dispose();
                }
                if (fsWR_UpdateFile != null) {
                    fsWR_UpdateFile.Close();
                    fsWR_UpdateFile.Dispose();
                }
                if (swWText != null) {
                    swWText.Close();
                    swWText.Dispose();
                }
                if (fsWR_VersionFile != null) {
                    fsWR_VersionFile.Close();
                    fsWR_VersionFile.Dispose();
                }
                if (srText != null) {
                    srText.Close();
                    srText.Dispose();
                }
                if (reader != null) {
                    reader.Close();
                    reader.Dispose();
                }
                if (conn != null) {
                    conn.Close();
                    conn.Dispose();
                }
                // The form's handle belongs to the UI thread, so Dispose is invoked there before
                // Application.Exit ends the message loop.
                this.Invoke(new MethodInvoker(this.Dispose));
                Application.Exit();
            }
        }
        #endregion
         
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // Appending a separator before normalizing makes a sibling such as AppX fail to match
            // the prefix App\; the comparison ignores case.
            string root = Path.GetFullPath(baseFolder + Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #region GetDBConnString (Connection String 만들기)
        /// <summary>
        /// Connection String 만들기
        /// </summary>
        public string GetDBConnString(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
        {
	        //Connection String 오브젝트
	        System.Text.StringBuilder oSB = new System.Text.StringBuilder(100);

	        //Connection String
	        oSB.Append("SERVER=" + sServer);   
	        // For example, (host, 3306, db, u, p) yields
	        // SERVER=host;PORT=3306;DATABASE=db;UID=u;PASSWORD=p;
	        oSB.Append(";PORT=" + sPort);
	        oSB.Append(";DATABASE=" + sDatabase);
	        oSB.Append(";UID=" + sUserID);
	        oSB.Append(";PASSWORD=" + sUserPwd);
	        oSB.Append(";");

	        //Connection String 리턴
	        return oSB.ToString();
        }
        #endregion

        #region UpdateLog (프로그래스바 및 로그 표시)
        /// <summary>
        /// 프로그래스바 및 로그 표시
        /// </summary>
        private void UpdateLog(int nCur, string strMsg)
        {
            // When called from the worker, Invoke re-enters this method on the UI thread and
            // blocks the worker until the controls are updated.
            if (this.InvokeRequired)
            {
                UpdateLogDelegate del = new UpdateLogDelegate(UpdateLog);
                
                this.Invoke(del, new object[] { nCur, strMsg });
                return;
            }

            // Value must stay within the bar's default range of 0 to 100, otherwise the
            // ProgressBar throws ArgumentOutOfRangeException.
            prgUpdate.Value = nCur;
            lstUpdate.Items.Add(strMsg);        
        }
        #endregion

        protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.prgUpdate = new System.Windows.Forms.ProgressBar();
            this.lstUpdate = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // prgUpdate
            // 
            this.prgUpdate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prgUpdate.Location = new System.Drawing.Point(0, 166);
            this.prgUpdate.Name = "prgUpdate";
            this.prgUpdate.Size = new System.Drawing.Size(324, 16);
            this.prgUpdate.Step = 5;
            this.prgUpdate.TabIndex = 2;
            // 
            // lstUpdate
            // 
            this.lstUpdate.BackColor = System.Drawing.SystemColors.Window;
            this.lstUpdate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstUpdate.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lstUpdate.ForeColor = System.Drawing.Color.Gray;
            this.lstUpdate.FormattingEnabled = true;
            this.lstUpdate.ItemHeight = 11;
            this.lstUpdate.Location = new System.Drawing.Point(11, 11);
            this.lstUpdate.Margin = new System.Windows.Forms.Padding(10);
            this.lstUpdate.Name = "lstUpdate";
            this.lstUpdate.Size = new System.Drawing.Size(302, 143);
            this.lstUpdate.TabIndex = 4;
            this.lstUpdate.TabStop = false;
            this.lstUpdate.Tag = "";
            // 
            // FrmUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(324, 182);
            this.ControlBox = false;
            this.Controls.Add(this.lstUpdate);
            this.Controls.Add(this.prgUpdate);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "updating application...";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.ResumeLayout(false);

		}
	}
}
