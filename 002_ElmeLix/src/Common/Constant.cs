using System.IO;
using System.Reflection;
using ElmeLix.Data;

namespace ElmeLix.Common
{
    public class Constant
    {
        #region Folders
        public static string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string DBFolder = AppPath + Path.DirectorySeparatorChar + "DB";
        public static string OutputFolder = AppPath + Path.DirectorySeparatorChar + "Output";
        #endregion

        #region Project
        // Set by FrmMain from the settings when the program starts and when a project is opened.
        public static string Provider = string.Empty;
        public static string DataSource = string.Empty;
        #endregion

        #region Program
        public static string AppName = "PipeData";
        public static string CompanyName = "조사업체";
        public static string AppVersion = string.Empty;

        // Seconds between two coin ticks of NetClient.
        public static int RefreshCoin = 10;
        // updatefile.lang of this (Korean) program.
        public static int LocalLang = 0;

        public static bool ShowGroup;
        public static bool AutoUpdate;
        public static bool ShowBiz;
        public static bool AutoSave;
        #endregion

        #region Servers
        private static string m_strServerIP;

        /// <summary>
        /// Sign-in server. Read from the settings unless NetClient has set another address.
        /// </summary>
        public static string ServerIP
        {
            get
            {
                if (m_strServerIP != null)
                    return m_strServerIP;

                return XmlData.Instance.GetConfigString("Network", "ServerIP");
            }
            set { m_strServerIP = value; }
        }

        /// <summary>
        /// Database server, read from the settings.
        /// </summary>
        public static string DBServerIP
        {
            get { return XmlData.Instance.GetConfigString("Network", "DBServerIP"); }
        }
        #endregion
    }
}
