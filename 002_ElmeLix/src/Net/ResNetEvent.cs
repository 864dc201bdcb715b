/*
 * Delegates for receiving and sending a file over a file port, passing the prior data size.
 */
namespace ElmeLix.Net
{
        internal delegate void RecvFileHandler(string strClientIP, int nFilePort, string sFilePath, int nOldDataSize);
        internal delegate void SendFileHandler(string sServerIP, int nFilePort, string sFilePath, int nOldDataSize);

}
