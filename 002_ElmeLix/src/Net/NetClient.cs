/*
 * Keeps one TCP connection to a login server. Connect opens it, posts a receive and sends the
 * login request; on a timeout or socket error it fetches a new server address and tries once more
 * through Connect2 on port 2010. Each reply flows through ReadCall to ProcData, which fills the
 * user fields and raises connectedEvent on success, or closes the socket and raises
 * disconnectedEvent on refusal. Once connected, a timer sends a periodic check message and
 * recomputes the coins left from the login time, closing the connection when they run out. Events
 * and timer updates reach the screen by casting m_parent to FrmMain, so SetParent must be called
 * first.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using System.Net;
using System.Net.Sockets;

using ElmeLix.Common;
using ElmeLix.GUI;
using ElmeLix.Data;
using fenriza.daolib;
using System.Runtime.CompilerServices;

namespace ElmeLix.Net
{
    /// <summary>
    /// 서버에 접속, 송수신, 채금 모듈을 다룬다.
    /// </summary>
    public class NetClient : IDisposable
    {
        #region variables
        /// <summary>
        /// Command codes are the first '#'-separated field of every message, written as decimal
        /// text: the login request starts with "0#" and the periodic check is "103#".
        /// </summary>
        private const byte CmdConnectLogin = 0;
        private const byte CmdConnectLoginOk = 10;
        private const byte CmdConnectLoginNo = 11;
        private const byte CmdCheckTimeOut = 103;

        /// <summary>
        /// OnConnected, OnDisconnected, OnException and the timer handler all cast this to FrmMain,
        /// so it must hold a FrmMain.
        /// </summary>
        public Form m_parent;
        /// <summary>
        /// Null whenever no connection is open. Dispose sets it back to null.
        /// </summary>
        private Socket m_sockClient;

        public string UserIP;
        public string UserName;
        public string UserID;
        public string UserPwd;
        
        public string UserDB;
        /// <summary>
        /// Set when the login reply arrives. Each timer tick charges the seconds elapsed since this
        /// time.
        /// </summary>
        public DateTime UserLoginTime;

        /// <summary>
        /// The balance from the login reply. Ticks never lower it; each one subtracts the whole
        /// elapsed time from this starting value.
        /// </summary>
        public int UserCoin;
        public byte UserLevel;

        private System.Timers.Timer m_tickCheckTimeOut;
        #endregion

        #region delegate event
        //서버연결, 종료, 예외시 event를 발생

        public event ConnectedHandler connectedEvent;
        public event DisconnectedHandler disconnectedEvent;
        public event ExceptionHandler exceptionEvent;

        public void SetParent(Form parent)
        {
            m_parent = parent;
        }

        #endregion

        #region Construct && Destroy
        private static NetClient m_instance = null;
        /// <summary>
        /// Created on first access. Every later access returns the same object until ResetInstance
        /// is called.
        /// </summary>
        public static NetClient Instance
        {

            get
            {
                if (m_instance == null)
                {
                    m_instance = new NetClient();
                }

                return m_instance;
            }

        }

        /// <summary>
        /// The next Instance access builds a new client with no user fields set.
        /// </summary>
        public static void ResetInstance()
        {
            m_instance = null;
        }


        /// <summary>
        /// The class subscribes its own handlers here, so the events always have a subscriber that
        /// forwards to the main form.
        /// </summary>
        public NetClient()
        {
            connectedEvent += new ConnectedHandler(OnConnected);
            disconnectedEvent += new DisconnectedHandler(OnDisconnected);
            exceptionEvent += new ExceptionHandler(OnException);
        }
        #endregion

        #region Properties
        public bool IsConnected
        {
            // False after Dispose, because the socket is set to null.
            get { return (m_sockClient != null && m_sockClient.Connected); }
        }

        private string m_strSendProjName;
        public string SendProjName
        {
            get { return m_strSendProjName; }
            set { m_strSendProjName = value; }
        }

        private string m_strSendFileName;
        public string SendFileName
        {
            get { return m_strSendFileName; }
            set { m_strSendFileName = value; }
        }
        #endregion

        #region Memeber Funtion
        /// <summary>
        /// Can be called repeatedly: each resource is closed once and its field set to null, so
        /// later calls find nulls. It raises no event itself.
        /// </summary>
        public void Dispose()
        {
            StopOnTickCheckTimeOut();

            if (m_sockClient != null)
            {
                m_sockClient.Close();
                m_sockClient = null;
            }

            if (m_tickCheckTimeOut != null)
            {
                m_tickCheckTimeOut.Stop();
                m_tickCheckTimeOut = null;
            }
        }

        //connect to server
        public static ManualResetEvent eventConn = new ManualResetEvent(false);
        /// <summary>
        /// Blocks the calling thread for up to 5 seconds while connecting, with the wait cursor
        /// shown.
        /// </summary>
        public void Connect(string strIP, int nPort, string sUserID, string sUserPwd)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_sockClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                IPAddress ipAddr = IPAddress.Parse(strIP);
                IAsyncResult ar = m_sockClient.BeginConnect(new IPEndPoint(ipAddr, nPort), null, null);
                // A timeout is turned into TimeoutException so that it reaches the fallback below.
                if (false == ar.AsyncWaitHandle.WaitOne(5000, false))
                {
                    throw (new TimeoutException());
                }

                // A refused connection raises SocketException here, which also leads to the
                // fallback.
                m_sockClient.EndConnect(ar);
                StartRead();

                // For example, id "abc" and password "123" send "0#abc&123#". String concatenation
                // writes the byte code as its decimal text.
                string data = CmdConnectLogin + "#" + sUserID + "&" + sUserPwd + "#";
                Write(data); //가입시도
            }
            catch (TimeoutException) //connect fail
            {
                Dispose();
                GetServerIP2();
                // The retry uses Constant.ServerIP as just fetched, port 2010, and the UserID and
                // UserPwd fields of Instance rather than the parameters.
                Connect2(Constant.ServerIP, 2010, NetClient.Instance.UserID, NetClient.Instance.UserPwd);
            }
            catch (SocketException) //connect fail
            {
                Dispose();
                GetServerIP2();
                Connect2(Constant.ServerIP, 2010, NetClient.Instance.UserID, NetClient.Instance.UserPwd);
            }
            catch (Exception ex) //connect fail
            {
                // Other errors, such as a FormatException from IPAddress.Parse on a malformed
                // address, get no retry and are reported through exceptionEvent.
                Dispose();
                if (exceptionEvent != null)
                {
                    NetEventArgs e = new NetEventArgs(ex.Message, "서버에 접속 할 수 없습니다.(" + ex.Message + ")");
                    exceptionEvent(this, e);
                }
                return;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            // Also reached after the fallback, whether or not Connect2 succeeded. If it failed,
            // each tick returns at once because IsConnected is false.
            StartOnTickCheckTimeOut();
        }


        /// <summary>
        /// Same steps as Connect without the fallback: every failure disposes and raises
        /// exceptionEvent.
        /// </summary>
        public void Connect2(string strIP, int nPort, string sUserID, string sUserPwd)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_sockClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                IPAddress ipAddr = IPAddress.Parse(strIP);
                IAsyncResult ar = m_sockClient.BeginConnect(new IPEndPoint(ipAddr, nPort), null, null);
                if (false == ar.AsyncWaitHandle.WaitOne(5000, false))
                {
                    throw (new TimeoutException());
                }

                m_sockClient.EndConnect(ar);
                StartRead();

                string data = CmdConnectLogin + "#" + sUserID + "&" + sUserPwd + "#";
                Write(data); //가입시도
            }
            catch (Exception ex) //connect fail
            {
                Dispose();
                if (exceptionEvent != null)
                {
                 NetEventArgs e = new NetEventArgs(ex.Message, "서버에 접속 할 수 없습니다.(" +ex.Message + ")");
                 exceptionEvent(this, e);
                }
                return;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            StartOnTickCheckTimeOut();
        }
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket s = (Socket)ar.AsyncState;
                s.EndConnect(ar);
                eventConn.Set();
            }

            catch (Exception ex) //connect fail
            {
                Dispose();
                if (exceptionEvent != null)
                {
                    NetEventArgs e = new NetEventArgs(ex.Message, "서버에 접속 할 수 없습니다.(" + ex.Message + ")");
                    exceptionEvent(this, e);
                }
                return;
            }
        }

        void StartOnTickCheckTimeOut()
        {
            // Stopping the old timer first keeps at most one timer from this class ticking.
            StopOnTickCheckTimeOut();

            m_tickCheckTimeOut = new System.Timers.Timer();
            // Interval is in milliseconds, so RefreshCoin is read as seconds; a value of 30 ticks
            // every 30,000 ms.
            m_tickCheckTimeOut.Interval = 1000 * Constant.RefreshCoin;
            m_tickCheckTimeOut.Elapsed += new ElapsedEventHandler(OnTickCheckTimeOut);

            m_tickCheckTimeOut.Start();
        }

        void StopOnTickCheckTimeOut()
        {
            if (m_tickCheckTimeOut != null)
            {
                m_tickCheckTimeOut.Stop();
                m_tickCheckTimeOut = null;
            }
        }

        /// <summary>
        /// One 1,024-byte buffer is reused by every receive. ProcData decodes all of it, not only
        /// the bytes received.
        /// </summary>
        byte[] m_byRecv = new byte[1024];
        public void StartRead()
        {
            try
            {
                // A failure to post the receive is reported as a disconnection, not as an
                // exception.
                m_sockClient.BeginReceive(m_byRecv, 0, m_byRecv.Length, SocketFlags.None, new AsyncCallback(ReadCall), m_sockClient);
            }
            catch (Exception ex)
            {
                Dispose();
                if (disconnectedEvent != null)
                {
                    NetEventArgs e = new NetEventArgs(ex.Message, ResStrTxt.Disconnected);
                    disconnectedEvent(this, e);
                }
            }
        }

        private void ReadCall(IAsyncResult ar)
        {
            try
            {
                Socket s = (Socket)ar.AsyncState;
                    int nSize = s.EndReceive(ar);
                    
                    // Zero bytes means the server closed the connection. The thrown
                    // SocketException routes this to the disconnect handling below.
                    if (nSize < 1)
                    {
                        throw (new SocketException());
                    }
                    else
                    {
                        ProcData(m_byRecv);
                        // A refused login disposes this socket in ProcData, and the login window
                        // it shows may already have connected a new one: stop reading this one.
                        if (s != m_sockClient)
                            return;
                        // Zeroing the buffer stops bytes of a longer earlier reply from being read
                        // as part of the next one.
                        Array.Clear(m_byRecv, 0, m_byRecv.Length);
                        s.BeginReceive(m_byRecv, 0, m_byRecv.Length, SocketFlags.None, new AsyncCallback(ReadCall), s);

                    }

            } 
            catch (SocketException ex)
            {
                Dispose();
                if (disconnectedEvent != null)
                {
                    NetEventArgs e = new NetEventArgs(ex.Message, ResStrTxt.Disconnected);
                    disconnectedEvent(this, e);
                }
            }
            catch (Exception ex)
            {
                // Errors from ProcData, such as a reply with no '#', land here and end the
                // connection in the same way.
                Dispose();
                if (disconnectedEvent != null)
                {
                    NetEventArgs e = new NetEventArgs(ex.Message, ResStrTxt.Disconnected);
                    disconnectedEvent(this, e);
                }
            }
        }

        /// <summary>
        /// Sends asynchronously and returns at once. Failures raised before the send is queued
        /// dispose the client and are rethrown.
        /// </summary>
        public void Write(string sData)
        {
            try
            {
                // ProcData decodes with the same Encoding.Default, so both directions share one
                // code page.
                byte[] byWrite = Encoding.Default.GetBytes(sData);

                m_sockClient.BeginSend(byWrite, 0, byWrite.Length, SocketFlags.None, new AsyncCallback(WriteCall), m_sockClient);

            }
            catch
            {
                Dispose();
                throw; 
            }
        }

        void WriteCall(IAsyncResult ar)
        {
            try
            {
                Socket s = (Socket)ar.AsyncState;
                s.EndSend(ar);
            }
            catch (Exception)
            {
                // A failed send closes the connection silently; no event is raised here.
                Dispose();

            }
        }


        /// <summary>
        /// Example: the reply "10#Name&amp;abc&amp;123&amp;500&amp;2#" splits on '#' into "10",
        /// "Name&amp;abc&amp;123&amp;500&amp;2" and the zero characters left in the buffer. The
        /// second part splits on '&amp;' into name, id, password, 500 coins and level 2.
        /// </summary>
        public void ProcData(byte[] byData)
        {
            try
            {

                String sData = Encoding.Default.GetString(byData);
                if (sData == null)
                {
                    return;//transmit data
                }



                string[] arMMEdata = sData.Split('#');

                // A reply without '#' has no second element. The resulting
                // IndexOutOfRangeException reaches ReadCall, which closes the connection.
                string[] firstData = arMMEdata[1].Split('&');

                // The code text is parsed as a byte. Codes other than 10 and 11 are ignored.
                switch (Convert.ToByte(arMMEdata[0]))
                {

                    #region PROCESS
                    case CmdConnectLoginOk:    //connection OK
                        // After login, UserDB always equals the user id.
                        this.UserName = firstData[0]; this.UserID = firstData[1]; this.UserPwd = firstData[2]; this.UserDB = this.UserID;
                        this.UserCoin = Convert.ToInt32(firstData[3]); UserLoginTime = DateTime.Now;
                        this.UserLevel = Convert.ToByte(firstData[4]);

                        NetEventArgs e = new NetEventArgs((string)"", (string)ResStrTxt.LoginOK);
                        if (connectedEvent!= null)
                        connectedEvent(this, e);

                        break;

                    case CmdConnectLoginNo:    //connection fail
                        // Disposing before the event means handlers already see IsConnected as
                        // false, and ReadCall stops reading this socket.
                        Dispose();
                        NetEventArgs e2 = new NetEventArgs((string)"", (string)ResStrTxt.LoginFail);
                        if(disconnectedEvent!=null)
                        disconnectedEvent(this, e2);
                        return;
                        #endregion

                }


            }
            catch
            {
                throw;
            }
        }


        public void OnConnected(object sender, NetEventArgs e)
        {
            ((FrmMain)m_parent).UpdateConnected(e.Message);
        }

        public void OnDisconnected(object sender, NetEventArgs e)
        {
            ((FrmMain)m_parent).UpdateDisconnected(e.Message);
        }

        public void OnException(object sender, NetEventArgs e)
        {
            ((FrmMain)m_parent).UpdateDisconnected(e.Message);
        }

        #endregion

        #region utility

        private void SaveUserInfo(string sServer, string sDatabase, string sUserID, string sUserPwd)
        {

        }
        #endregion

        #region User-define event call back
        /// <summary>
        /// Runs on a thread-pool thread, as System.Timers.Timer does when no SynchronizingObject is
        /// set.
        /// </summary>
        private void OnTickCheckTimeOut(object sender, ElapsedEventArgs args)
        {
            if (!IsConnected)
                return;

            Write(CmdCheckTimeOut + "#");

            TimeSpan t = DateTime.Now - UserLoginTime;
            // Example: UserCoin 500 and 120.7 seconds since login give 500 - 120 = 380, because
            // the cast drops the fraction.
            int newCoin = UserCoin - (int)t.TotalSeconds;

            if (newCoin < 0)
            {
                newCoin = 0;
                // Mono answers a message box only on the main window's thread, and shown there after
                // the connection is closed it would open inside the lost-connection message and its
                // login window: stop the ticks, tell, then close the connection.
                StopOnTickCheckTimeOut();

                ((FrmMain)m_parent).ShowMsgBox("코인이 부족합니다. 접속 종료됐습니다.");
                Dispose();

            }

            // N0 adds group separators and no decimals, so 12345 shows as "12,345" in English
            // cultures. After the balance runs out, "0" is still sent.
            String newCoinStr = String.Format("{0:N0}", newCoin);
            ((FrmMain)m_parent).UpdateCoinStatus(newCoinStr);

        }
        #endregion

        /// <summary>
        /// On failure the error is shown in a message box and Constant.ServerIP keeps its earlier
        /// value, which Connect2 then uses.
        /// </summary>
        private void GetServerIP2()
        {
            try
            {
                using (WebClient wcGetServerIP = new WebClient())
                    Constant.ServerIP = wcGetServerIP.DownloadString("https://www.server-directory.example/serverip.dat");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A UserLevel above 1 adds the suffix for completed training; 0 or 1 adds the suffix for
        /// not completed.
        /// </summary>
        public string GetSurveryorName()
        {
            string strSurveryor;

            if (UserLevel > 1)	
                strSurveryor = NetClient.Instance.UserName + "(교육이수)";
            else
                strSurveryor = NetClient.Instance.UserName + "(미이수)";

            return strSurveryor;
        }
    }
}
